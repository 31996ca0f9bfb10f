// Plain stand-in for the card game Inscryption (namespace DiskCardGame), which cannot run here: its data
// (cards, abilities, decks, the run, ascension) with only the members the plug-in calls. Where the
// modding library patches the game, the stand-in reads the replacement in stubs/InscryptionAPI.cs directly.
using System;
using System.Collections.Generic;
using System.Linq;
using InscryptionAPI.Card;
using UnityEngine;

namespace DiskCardGame
{
    public enum Ability
    {
        None, AdditionalTail, BoneDigger, Brittle, BuffEnemy, BuffNeighbours, ConduitNull, Deathtouch, DebuffEnemy,
        DoubleStrike, DrawCopy, DrawRabbits, Evolve, ExplodeOnDeath, FirstStrike, Flying, GainAttackOnKill, GainBattery,
        GiftBearer, GuardDog, IceCube, InfiniteScaler, MadScientist, MultiStrike, Odorless, QuadrupleBones, RandomAbility,
        Reach, Sacrificial, Sentry, Sharp, SkeletonStrafe, SplitStrike, Strafe, StrafePush, Submerge, SubmergeSquid,
        SwapStats, TailOnHit, Transformer, TriStrike, WhackAMole
    }

    public enum AbilityMetaCategory { Part1Rulebook, Part1Modular }

    public enum Tribe { None, Squirrel, Bird, Canine, Hooved, Reptile, Insect }

    public enum Trait { None, Terrain }

    public enum CardMetaCategory { ChoiceNode, TraderOffer, Rare, GBCPack }

    public enum SpecialTriggeredAbility { None, BellProximity }

    public enum SpecialStatIcon { None, Bell }

    public enum AscensionChallenge { None }

    public class CardModificationInfo
    {
        public int attackAdjustment, healthAdjustment;
        public List<Ability> abilities = new List<Ability>();

        public CardModificationInfo() { }

        public CardModificationInfo(Ability ability) => abilities.Add(ability);
    }

    public class CardInfo : ScriptableObject
    {
        public string displayedName, description;
        public int baseAttack, baseHealth, cost, bonesCost, energyCost;
        public Sprite portraitTex;
        public List<Ability> abilities = new List<Ability>();
        public List<SpecialTriggeredAbility> specialAbilities = new List<SpecialTriggeredAbility>();
        public List<CardMetaCategory> metaCategories = new List<CardMetaCategory>();
        public List<Tribe> tribes = new List<Tribe>();
        public List<Trait> traits = new List<Trait>();
        public List<CardAppearanceBehaviour.Appearance> appearanceBehaviour = new List<CardAppearanceBehaviour.Appearance>();
        public SpecialStatIcon specialStatIcon;
        // The game links these cards by reference; here they are kept by name, as the modding library sets them.
        public string evolveIntoName, iceCubeName, tailName;
        public int turnsToEvolve;
        public Dictionary<string, object> extendedProperties = new Dictionary<string, object>();
        public bool onePerDeck, flipPortraitForStrafe, hideAttackAndHealth;
        public List<CardModificationInfo> Mods = new List<CardModificationInfo>();
        public List<Texture> TempDecals = new List<Texture>();

        public int Attack => baseAttack + Mods.Sum(mod => mod.attackAdjustment);

        public int Health => baseHealth + Mods.Sum(mod => mod.healthAdjustment);

        public List<Ability> Abilities => abilities.Concat(Mods.SelectMany(mod => mod.abilities)).ToList();

        // A copy starts without mods and decals, which play adds to it alone.
        public object Clone()
        {
            CardInfo copy = (CardInfo)MemberwiseClone();
            copy.Mods = new List<CardModificationInfo>();
            copy.TempDecals = new List<Texture>();
            return copy;
        }
    }

    public class AbilityInfo : ScriptableObject
    {
        public Ability ability;
        public string rulebookName, rulebookDescription;
        public bool canStack, passive, activated, opponentUsable;
        public int powerLevel;
        public List<AbilityMetaCategory> metaCategories = new List<AbilityMetaCategory>();
        public Sprite pixelIcon;
    }

    public static class CardLoader
    {
        /// <summary>
        /// Only these two of the game's cards are known here, beside the added ones; any other name
        /// throws.
        /// </summary>
        private static readonly List<CardInfo> gameCards = new List<CardInfo>
        {
            new CardInfo { name = "!GIANTCARD_MOON", displayedName = "The Moon", baseAttack = 1, baseHealth = 40 },
            new CardInfo { name = "Magpie", displayedName = "Magpie", baseAttack = 1, baseHealth = 1, cost = 2 },
        };

        public static CardInfo GetCardByName(string name)
        {
            CardInfo card = CardManager.NewCards.Concat(gameCards).FirstOrDefault(c => c.name == name)
                ?? throw new KeyNotFoundException("No card named " + name);
            return (CardInfo)card.Clone();
        }
    }

    public class DeckInfo
    {
        public List<CardInfo> Cards = new List<CardInfo>();

        public void AddCard(CardInfo card) => Cards.Add(card);

        public void RemoveCard(CardInfo card) => Cards.Remove(card);

        public void RemoveCardByName(string name) => Cards.Remove(Cards.Find(card => card.name == name));

        public void ModifyCard(CardInfo card, CardModificationInfo mod) => card.Mods.Add(mod);
    }

    public class RunState
    {
        public static RunState Run { get; } = new RunState();

        public DeckInfo playerDeck = new DeckInfo();
    }

    public class StarterDeckInfo : ScriptableObject
    {
        public string title;
        public Sprite iconSprite;
        public List<CardInfo> cards;
    }

    public class AscensionChallengeInfo : ScriptableObject
    {
        public string title, description;
        public int pointValue;
        public Sprite iconSprite, activatedSprite;
        public AscensionChallenge challengeType;
    }

    public static class SaveFile
    {
        public static bool IsAscension { get; set; }
    }

    public class AscensionSaveData
    {
        public static AscensionSaveData Data { get; } = new AscensionSaveData();

        public List<AscensionChallenge> activeChallenges = new List<AscensionChallenge>();

        public bool ChallengeIsActive(AscensionChallenge challenge) => activeChallenges.Contains(challenge);
    }

    public static class ChallengeActivationUI
    {
        /// <summary>
        /// Prints a line instead of showing the challenge's icon on screen as the game does.
        /// </summary>
        public static void TryShowActivation(AscensionChallenge challenge) => Console.WriteLine($"Challenge {(int)challenge} activated");
    }
}
