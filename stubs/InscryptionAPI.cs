// Small working replacement for the modding library InscryptionAPI (cyantist.inscryption.api), which no
// registry serves: written from the plug-in's calls, with only the members it and the stand-in game use.
// It hands out enum values for new things, registers cards, sigils, tribes, decks and challenges, builds
// the card list the game reads, and loads the plug-in's art.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DiskCardGame;
using InscryptionAPI.Guid;
using InscryptionAPI.Helpers;
using UnityEngine;

namespace InscryptionAPI.Guid
{
    public static class GuidManager
    {
        // Above every value of the game's own enums.
        private const int FirstModValue = 10000;
        private static readonly Dictionary<(Type, string, string), int> values = new Dictionary<(Type, string, string), int>();

        // The same guid and name always give the same value; each other pair gets the next one.
        public static T GetEnumValue<T>(string guid, string value) where T : unmanaged, Enum
        {
            (Type, string, string) key = (typeof(T), guid, value);
            if (!values.TryGetValue(key, out int number))
                values[key] = number = FirstModValue + values.Keys.Count(k => k.Item1 == typeof(T));
            return (T)(object)number;
        }
    }
}

namespace InscryptionAPI.Helpers
{
    public static class TextureHelper
    {
        public enum SpriteType { ChallengeIcon, StarterDeckIcon }

        // Images are read from the plug-in's folder by file name.
        public static Texture2D GetImageAsTexture(string pathCocatenate)
        {
            string path = Path.Combine(Path.GetDirectoryName(typeof(TextureHelper).Assembly.Location), pathCocatenate);
            if (!File.Exists(path))
                throw new FileNotFoundException("Missing image " + pathCocatenate, path);
            // The file's pixels are never read: the texture is empty and carries only the file
            // name, while the library loads the image into it.
            return new Texture2D { name = Path.GetFileNameWithoutExtension(path) };
        }

        /// <summary>
        /// The sprite type is ignored here, while the library uses it to size and place the sprite.
        /// </summary>
        public static Sprite GetImageAsSprite(string pathCocatenate, SpriteType spriteType) => new Sprite { texture = GetImageAsTexture(pathCocatenate) };
    }
}

namespace InscryptionAPI.Card
{
    public static class CardManager
    {
        public static readonly List<CardInfo> NewCards = new List<CardInfo>();

        public static event Func<List<CardInfo>, List<CardInfo>> ModifyCardList;

        // The list the game reads: copies of the added cards, passed through each handler in turn.
        public static List<CardInfo> AllCardsCopy
        {
            get
            {
                // Only the added cards are listed here; the library's list also holds the game's
                // own cards.
                List<CardInfo> cards = NewCards.Select(card => (CardInfo)card.Clone()).ToList();
                foreach (Func<List<CardInfo>, List<CardInfo>> handler in ModifyCardList?.GetInvocationList() ?? Array.Empty<Delegate>())
                    cards = handler(cards);
                return cards;
            }
        }

        public static CardInfo New(string modPrefix, string name, string displayName, int attack, int health, string description = null)
        {
            return new CardInfo { name = modPrefix + "_" + name, displayedName = displayName, baseAttack = attack, baseHealth = health, description = description };
        }

        public static void Add(string modPrefix, CardInfo newCard) => NewCards.Add(newCard);
    }

    public static class CardExtensions
    {
        private static CardInfo AddTo<T>(CardInfo info, List<T> list, T[] items)
        {
            list.AddRange(items);
            return info;
        }

        public static CardInfo SetPortrait(this CardInfo info, string pathToArt)
        {
            info.portraitTex = new Sprite { texture = TextureHelper.GetImageAsTexture(pathToArt) };
            return info;
        }

        public static CardInfo SetCost(this CardInfo info, int bloodCost = 0, int bonesCost = 0, int energyCost = 0)
        {
            info.cost = bloodCost;
            info.bonesCost = bonesCost;
            info.energyCost = energyCost;
            return info;
        }

        public static CardInfo AddAbilities(this CardInfo info, params Ability[] abilities) => AddTo(info, info.abilities, abilities);

        public static CardInfo AddSpecialAbilities(this CardInfo info, params SpecialTriggeredAbility[] abilities) => AddTo(info, info.specialAbilities, abilities);

        public static CardInfo AddAppearances(this CardInfo info, params CardAppearanceBehaviour.Appearance[] appearances) => AddTo(info, info.appearanceBehaviour, appearances);

        public static CardInfo AddMetaCategories(this CardInfo info, params CardMetaCategory[] categories) => AddTo(info, info.metaCategories, categories);

        public static CardInfo AddTribes(this CardInfo info, params Tribe[] tribes) => AddTo(info, info.tribes, tribes);

        public static CardInfo AddTraits(this CardInfo info, params Trait[] traits) => AddTo(info, info.traits, traits);

        public static CardInfo SetEvolve(this CardInfo info, string evolveInto, int numberOfTurns)
        {
            info.evolveIntoName = evolveInto;
            info.turnsToEvolve = numberOfTurns;
            return info;
        }

        public static CardInfo SetIceCube(this CardInfo info, string iceCubeName)
        {
            info.iceCubeName = iceCubeName;
            return info;
        }

        public static CardInfo SetTail(this CardInfo info, string tailName)
        {
            info.tailName = tailName;
            return info;
        }

        public static CardInfo SetStatIcon(this CardInfo info, SpecialStatIcon statIcon)
        {
            info.specialStatIcon = statIcon;
            return info;
        }

        public static CardInfo SetExtendedProperty(this CardInfo info, string propertyName, object value)
        {
            info.extendedProperties[propertyName] = value;
            return info;
        }

        public static AbilityInfo SetPixelAbilityIcon(this AbilityInfo info, Texture2D icon)
        {
            info.pixelIcon = new Sprite { texture = icon };
            return info;
        }

        // Shown in the first act's rulebook and offered there as a sigil.
        public static AbilityInfo SetDefaultPart1Ability(this AbilityInfo info)
        {
            info.metaCategories.AddRange(new[] { AbilityMetaCategory.Part1Rulebook, AbilityMetaCategory.Part1Modular });
            return info;
        }
    }

    public static class AbilityManager
    {
        public record FullAbility(AbilityInfo Info, Type AbilityBehavior, Texture2D Texture);

        public static readonly List<FullAbility> AllAbilities = new List<FullAbility>();

        public static AbilityInfo New(string guid, string rulebookName, string rulebookDescription, Type behavior, string pathToArt)
        {
            AbilityInfo info = ScriptableObject.CreateInstance<AbilityInfo>();
            info.ability = GuidManager.GetEnumValue<Ability>(guid, rulebookName);
            info.rulebookName = rulebookName;
            info.rulebookDescription = rulebookDescription;
            AllAbilities.Add(new FullAbility(info, behavior, TextureHelper.GetImageAsTexture(pathToArt)));
            return info;
        }
    }

    // A new special ability or appearance: its value and the behaviour type the game creates for it.
    public record FullBehaviour<T>(T Id, Type Behaviour) where T : unmanaged, Enum
    {
        private static readonly List<FullBehaviour<T>> all = new List<FullBehaviour<T>>();

        internal static FullBehaviour<T> Add(string guid, string name, Type behaviour)
        {
            FullBehaviour<T> full = new FullBehaviour<T>(GuidManager.GetEnumValue<T>(guid, name), behaviour);
            all.Add(full);
            return full;
        }

        public static Type BehaviourOf(T id) => all.Find(full => full.Id.Equals(id))?.Behaviour;
    }

    public static class SpecialTriggeredAbilityManager
    {
        public static FullBehaviour<SpecialTriggeredAbility> Add(string guid, string abilityName, Type behavior) =>
            FullBehaviour<SpecialTriggeredAbility>.Add(guid, abilityName, behavior);
    }

    public static class CardAppearanceBehaviourManager
    {
        public static FullBehaviour<CardAppearanceBehaviour.Appearance> Add(string guid, string name, Type behavior) =>
            FullBehaviour<CardAppearanceBehaviour.Appearance>.Add(guid, name, behavior);
    }

    public static class TribeManager
    {
        public static readonly List<(Tribe tribe, string name)> NewTribes = new List<(Tribe tribe, string name)>();

        /// <summary>
        /// The icon and the tribe-choice flag are ignored here, while the library uses them for the
        /// tribe's icon and for offering it in tribe choices.
        /// </summary>
        public static Tribe Add(string guid, string name, Texture2D tribeIcon = null, bool appearInTribeChoices = false)
        {
            Tribe tribe = GuidManager.GetEnumValue<Tribe>(guid, name);
            NewTribes.Add((tribe, name));
            return tribe;
        }
    }
}

namespace InscryptionAPI.Ascension
{
    public static class ChallengeManager
    {
        public static readonly List<AscensionChallengeInfo> NewChallenges = new List<AscensionChallengeInfo>();

        public static AscensionChallengeInfo AddSpecific(string pluginGuid, AscensionChallengeInfo info)
        {
            info.challengeType = GuidManager.GetEnumValue<AscensionChallenge>(pluginGuid, info.title);
            NewChallenges.Add(info);
            return info;
        }
    }

    public static class StarterDeckManager
    {
        public static readonly List<StarterDeckInfo> NewDecks = new List<StarterDeckInfo>();

        public static void Add(string pluginGuid, StarterDeckInfo deck) => NewDecks.Add(deck);
    }
}
