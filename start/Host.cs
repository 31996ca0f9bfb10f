// The start: plays the host's part that Inscryption with BepInEx plays, and no more. It creates the class
// marked [BepInPlugin] in the plug-in's assembly as BepInEx does, runs its Awake as Unity does, and prints
// what the plug-in registered.
using System;
using System.Linq;
using System.Reflection;
using BepInEx;
using DiskCardGame;
using InscryptionAPI.Ascension;
using InscryptionAPI.Card;

public static class Host
{
    public static BaseUnityPlugin Load()
    {
        Type type = Assembly.Load("SolneMex").GetTypes().Single(t => t.GetCustomAttribute<BepInPlugin>() != null);
        BaseUnityPlugin plugin = (BaseUnityPlugin)Activator.CreateInstance(type);
        type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);
        return plugin;
    }

    public static void Main()
    {
        Load();
        foreach ((Tribe tribe, string name) in TribeManager.NewTribes)
            Console.WriteLine($"tribe {(int)tribe}: {name}");
        foreach (AbilityManager.FullAbility full in AbilityManager.AllAbilities)
            Console.WriteLine($"ability {(int)full.Info.ability}: {full.Info.rulebookName}");
        foreach (CardInfo card in CardManager.AllCardsCopy)
            Console.WriteLine($"card {card.name} {card.displayedName} {card.Attack}/{card.Health}, costs {card.cost} blood, {card.bonesCost} bones, {card.energyCost} energy");
        foreach (StarterDeckInfo deck in StarterDeckManager.NewDecks)
            Console.WriteLine($"deck {deck.title}: {string.Join(", ", deck.cards.Select(card => card.name))}");
        foreach (AscensionChallengeInfo challenge in ChallengeManager.NewChallenges)
            Console.WriteLine($"challenge {challenge.title}: {challenge.pointValue} points");
    }
}
