// Loads the plug-in once as the start does, and gives each test a clean stand-in game: an empty board,
// deck and hand, normal time, no ascension, and what the game prints.
using System.Collections;
using System.IO;
using System.Linq;
using BepInEx;
using DiskCardGame;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
    /// <summary>
    /// Static, so it lives for the whole test run and keeps only what was printed while the plug-in
    /// loaded.
    /// </summary>
    protected static readonly StringWriter LoadLog = new StringWriter();
    protected static readonly BaseUnityPlugin LoadedPlugin;
    protected readonly StringWriter Shown = new StringWriter();

    static GameTest()
    {
        // Console is redirected before loading, so the load log goes to LoadLog and not into any
        // test's Shown.
        System.Console.SetOut(LoadLog);
        LoadedPlugin = Host.Load();
    }

    protected GameTest()
    {
        // Every test instance points Console at its own writer, so Shown holds only that test's
        // output. The assembly turns off parallel tests because Console is shared by the whole
        // process.
        System.Console.SetOut(Shown);
        // The board, deck, hand, life balance, time scale and ascension state are shared
        // singletons or statics that outlive a test, so each is reset here.
        foreach (CardSlot slot in Board.PlayerSlotsCopy.Concat(Board.OpponentSlotsCopy))
            slot.Card = null;
        RunState.Run.playerDeck.Cards.Clear();
        Singleton<PlayerHand>.Instance.CardsInHand.Clear();
        Singleton<LifeManager>.Instance.Balance = 0;
        Time.timeScale = 1f;
        SaveFile.IsAscension = false;
        AscensionSaveData.Data.activeChallenges.Clear();
    }

    protected static BoardManager Board => Singleton<BoardManager>.Instance;

    protected static string[] DeckNames => RunState.Run.playerDeck.Cards.Select(card => card.name).ToArray();

    /// <summary>
    /// Example: output "a\nb\n" trims to "a\nb" and yields "b".
    /// </summary>
    protected string LastLineShown => Shown.ToString().TrimEnd().Split('\n').Last();

    protected static void Run(IEnumerator routine) => LoadedPlugin.StartCoroutine(routine);

    protected static PlayableCard Place(CardInfo info, int slot = 0)
    {
        Run(Board.CreateCardInSlot(info, Board.PlayerSlotsCopy[slot]));
        // The card is read back from the slot because CreateCardInSlot is a coroutine with no
        // result.
        return Board.PlayerSlotsCopy[slot].Card;
    }

    protected static PlayableCard Place(string name, int slot = 0) => Place(CardLoader.GetCardByName(name), slot);

    protected static void Activate(PlayableCard card, int bones)
    {
        // The bone total is set before the trigger so the ability sees exactly that amount. It is
        // always the card's first ability that gets triggered.
        Singleton<ResourcesManager>.Instance.PlayerBones = bones;
        Run(card.TriggerHandler.OnTrigger(Trigger.ActivatedAbility, card.Info.abilities[0]));
    }
}
