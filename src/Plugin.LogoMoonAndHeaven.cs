/*
 * Extends the plugin with one custom card appearance, one board patch, two special card behaviours
 * and a set of card definitions for the Inscryption modding API. The appearance puts a logo decal
 * on a card and makes its portrait emissive. The DevilMoon class adds the moon giant card to the
 * API's card list. It also patches card creation so that placing the moon during an active
 * ascension challenge shows that challenge's banner. Tran15 runs when its card dies: it recolours
 * the table, plays dialogue, removes Pucci16 from the run deck and places a free Pucci17 in the
 * same slot. The Add methods each build one card with the API's fluent builders and register it
 * under PluginPrefix.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BepInEx;
using DiskCardGame;
using HarmonyLib;
using InscryptionAPI.Card;
using InscryptionAPI.Helpers;
using InscryptionAPI.Guid;
using UnityEngine;

using Object = UnityEngine.Object;

namespace SolneMex
{
    public partial class Plugin : BaseUnityPlugin
    {
        /// <summary>
        /// Registers LogoAppearanceBehaviour with the API under PluginGuid and keeps the returned
        /// enum value. Being static readonly, this registration runs once when Plugin's statics are
        /// initialised. The card builders below pass this value to AddAppearances.
        /// </summary>
        public static readonly CardAppearanceBehaviour.Appearance LogoAppearance = CardAppearanceBehaviourManager.Add(PluginGuid, "LogoAppearance", typeof(LogoAppearanceBehaviour)).Id;

        public class LogoAppearanceBehaviour : CardAppearanceBehaviour
        {
            /// <summary>
            /// The old temporary decals are cleared before the logo is added, so calling this more
            /// than once leaves exactly one logo decal rather than a stack of them.
            /// </summary>
            public override void ApplyAppearance()
            {
                Texture2D portrait = TextureHelper.GetImageAsTexture("logo.png");
                base.Card.Info.TempDecals.Clear();
                base.Card.Info.TempDecals.Add(portrait);
                // Forces the portrait to render as emissive, so it glows like a rare or special
                // card.
                base.Card.RenderInfo.forceEmissivePortrait = true;
            }
        }

        public static class DevilMoon
        {
            public const string MOON = "!GIANTCARD_MOON";

            public static void Register(Harmony harmony)
            {
                // The API raises this whenever it builds the card list, and each time it appends
                // the moon card found by MOON. This makes the moon available to lookups that go
                // through the API's list.
                CardManager.ModifyCardList += delegate (List<CardInfo> cards)
                {
                    cards.Add(CardLoader.GetCardByName(MOON));
                    return cards;
                };
                // Applies every Harmony patch declared in DevilMoon, which here is only the
                // CreateCardInSlot postfix below.
                harmony.PatchAll(typeof(DevilMoon));
            }

            [HarmonyPatch(typeof(BoardManager), nameof(BoardManager.CreateCardInSlot))]
            [HarmonyPostfix]
            private static IEnumerator ShowChallengeWhenMakingMoon(IEnumerator sequence, CardInfo info)
            {
                // In an enumerator postfix this check runs when the wrapper is first stepped,
                // before the original creation sequence yields anything. The banner shows only if
                // all three conditions hold: the card is the moon, the save is an ascension run
                // and the challenge is active. Any other card goes straight through to the
                // original sequence.
                if (info.name.Equals(MOON) && SaveFile.IsAscension && AscensionSaveData.Data.ChallengeIsActive(devilmoonChallenge.challengeType))
                    ChallengeActivationUI.TryShowActivation(devilmoonChallenge.challengeType);

                // Yielding the original enumerator lets the game still run the real card creation.
                // Without this line the card would never be placed.
                yield return sequence;
            }
        }

    public class Tran15 : SpecialCardBehaviour
    {
        /// <summary>
        /// Registers Tran15 as a special triggered ability named "Heaven1" and stores its id, which
        /// AddPucci16 attaches to Pucci16.
        /// </summary>
        public static readonly SpecialTriggeredAbility Heaven =
            SpecialTriggeredAbilityManager.Add(PluginGuid, "Heaven1", typeof(Tran15)).Id;

        public static SpecialTriggeredAbility specialAbility;

        /// <summary>
        /// Returning true means OnDie runs on every death, whether the card was sacrificed or
        /// killed in combat.
        /// </summary>
        public override bool RespondsToDie(bool wasSacrifice, PlayableCard killer)
        {
            return true;
        }

        public override IEnumerator OnDie(bool wasSacrifice, PlayableCard killer)
        {
            // This copy of nearWhite gets alpha 0.5 and is passed as the fourth table colour. The
            // other slots use the unaltered palette colours.
            Color translucentWhite = GameColors.Instance.nearWhite;
            translucentWhite.a = 0.5f;
            Singleton<TableVisualEffectsManager>.Instance.ChangeTableColors(GameColors.Instance.nearWhite, GameColors.Instance.marigold, GameColors.Instance.glowRed, translucentWhite, GameColors.Instance.nearWhite, GameColors.Instance.glowRed, GameColors.Instance.gray, GameColors.Instance.gray, GameColors.Instance.lightGray);
            yield return BreakCage(true);
            yield break;
        }

        private IEnumerator BreakCage(bool fromBattle)
        {
            // With fromBattle false, the method skips straight to the half-second wait, with no
            // dialogue and no card swap.
            if (fromBattle)
            {
                // Each ShowUntilInput waits for the player to dismiss the line before the next one
                // starts. The nine lines therefore play in order before any card changes.
                yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]将我普奇引至天堂的就是你们[c:]", -2.5f, 0.5f, Emotion.Neutral, TextDisplayer.LetterAnimation.None, DialogueEvent.Speaker.Single);
                yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]我的伙伴从身在监狱时就一直是你们！[c:]", -2.5f, 0.5f, Emotion.Neutral, TextDisplayer.LetterAnimation.None, DialogueEvent.Speaker.Single);
                yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]天上的主阿[c:]", -2.5f, 0.5f, Emotion.Neutral, TextDisplayer.LetterAnimation.None, DialogueEvent.Speaker.Single);
                yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]请指引我吧[c:]", -2.5f, 0.5f, Emotion.Neutral, TextDisplayer.LetterAnimation.None, DialogueEvent.Speaker.Single);
                yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]并且守望我[c:]", -2.5f, 0.5f, Emotion.Neutral, TextDisplayer.LetterAnimation.None, DialogueEvent.Speaker.Single);
                yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]不让我走上歧途[c:]", -2.5f, 0.5f, Emotion.Neutral, TextDisplayer.LetterAnimation.None, DialogueEvent.Speaker.Single);
                yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]我愿为我主奉献自己[c:]", -2.5f, 0.5f, Emotion.Neutral, TextDisplayer.LetterAnimation.None, DialogueEvent.Speaker.Single);
                yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]我感觉到了！[c:]", -2.5f, 0.5f, Emotion.Neutral, TextDisplayer.LetterAnimation.None, DialogueEvent.Speaker.Single);
                yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]那个位置！就在这里！[c:]", -2.5f, 0.5f, Emotion.Neutral, TextDisplayer.LetterAnimation.None, DialogueEvent.Speaker.Single);
                CardInfo pucci17 = CardLoader.GetCardByName("MIVARO_Pucci17");
                // Removes Pucci16 from the persistent run deck, so the transformation outlasts
                // this battle.
                RunState.Run.playerDeck.RemoveCardByName("MIVARO_Pucci16");
                //get card
                pucci17.cost = 0;
                // Puts Pucci17 into the slot the dying card occupied.
                yield return Singleton<BoardManager>.Instance.CreateCardInSlot(pucci17, this.PlayableCard.Slot);
            }
            yield return new WaitForSeconds(0.5f);
            yield break;
        }
    }

    public partial class Tran16 : SpecialCardBehaviour
    {
        public static SpecialTriggeredAbility specialAbility;
        public override bool RespondsToResolveOnBoard()
        {
            return true;
        }

        /// <summary>
        /// Fires when this card is played onto the board, and starts the BreakCage sequence with
        /// fromBattle true.
        /// </summary>
        public override IEnumerator OnResolveOnBoard()
        {
            yield return BreakCage(true);
        }
    }

        private void AddPucci16()
        {
            // CardManager.New takes prefix, internal name, display name, attack and health, so
            // Pucci16 is a 2/3 card. SetCost(2) makes it cost two blood. Tran15.Heaven supplies
            // the death-triggered swap into Pucci17.
            CardInfo card = CardManager.New(PluginPrefix, "Pucci16", "恩里克·普奇", 2, 3)
                 .SetPortrait("MIVARO_Pucci2.png")
                 .SetCost(2)
                 .AddSpecialAbilities(Tran15.Heaven)
                 .AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance, GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            CardManager.Add(PluginPrefix, card);
            // Marks the card as limited to a single copy per deck.
            card.onePerDeck = true;
        }

        private void AddPucci17()
        {
            // Pucci17 is a 2/3 card for two blood. When Pucci16 dies and places it on the board,
            // Tran15 sets that copy's cost to zero.
            CardInfo card = CardManager.New(PluginPrefix, "Pucci17", "恩里克·普奇", 2, 3)
                 .SetPortrait("MIVARO_Pucci3.png")
                 .SetCost(2)
                 .AddSpecialAbilities(Tran16.Heaven)
                 .AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance, GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            CardManager.Add(PluginPrefix, card);
            card.onePerDeck = true;
        }

        private void AddPucci18()
        {
            // A 2/5 card costing four blood. Its one sigil comes from MelsaLor.Timing.
            CardInfo card = CardManager.New(PluginPrefix, "Pucci18", "恩里克·普奇", 2, 5)
                 .SetPortrait("MIVARO_Pucci4.png")
                 .SetCost(4)
                 .AddAbilities(MelsaLor.Timing.ability)
                 .AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance, GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            CardManager.Add(PluginPrefix, card);
            card.onePerDeck = true;
        }

        private void AddGbaby()
        {
            // A 0/1 card for two blood with the TailOnHit sigil.
            CardInfo card = CardManager.New(PluginPrefix, "Gbaby", "绿色婴儿", 0, 1)
                 .SetPortrait("MIVARO_Gbaby.png")
                 .SetCost(2)
                 .AddAbilities(Ability.TailOnHit)
                 .AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance, GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"))
                 .SetExtendedProperty("MycoMerger", "MIVARO_Pucci15:MIVARO_Pucci16");
            CardManager.Add(PluginPrefix, card);
            card.onePerDeck = true;
        }

        private void Addms()
        {
            // The sixth argument is the card's flavour description. The sigil is fetched by
            // another plugin's GUID and name. ChoiceNode and TraderOffer let it appear in card
            // choices and trader stock.
            CardInfo card = CardManager.New(PluginPrefix, "ms", "墨水", 1, 3, "啪……又一个小伙子的墨水瓶遭殃了")
                .SetPortrait("MIVARO_ms.png")
                .SetCost(2)
                .AddAbilities(GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils", "Regen 1"))
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddAppearances(LogoAppearance, GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"))
                .AddTribes(Tribe.Reptile);
            CardManager.Add(PluginPrefix, card);
        }

        private void Addcs()
        {
            // A bare 0/1 card with a portrait only: no cost, sigils, meta categories or
            // appearances.
            CardInfo card = CardManager.New(PluginPrefix, "cs", "cs", 0, 1)
                .SetPortrait("MIVARO_cs.png");
            CardManager.Add(PluginPrefix, card);
        }

        private void Addwdzy()
        {
            CardInfo card = CardManager.New(PluginPrefix, "wdzy", "wdzy", 0, 1)
                .SetPortrait("MIVARO_wdzy.png");
            CardManager.Add(PluginPrefix, card);
        }

        private void Addzsjs1()
        {
            // SetEvolve names the card to evolve into and the number of turns to wait. After one
            // turn on the board, this 1/1 for one blood becomes the 3/3 zsjs2, which shares its
            // portrait.
            CardInfo card = CardManager.New(PluginPrefix, "zsjs1", "转瞬即逝", 1, 1)
                .SetPortrait("MIVARO_zsjs.png")
                .SetCost(1)
                .AddAbilities(Ability.Evolve)
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .SetEvolve("MIVARO_zsjs2", 1)
                .AddAppearances(LogoAppearance, GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"))
                .AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, card);
        }

        private void Addzsjs2()
        {
            CardInfo card = CardManager.New(PluginPrefix, "zsjs2", "转瞬即逝", 3, 3)
                .SetPortrait("MIVARO_zsjs.png")
                .SetCost(2)
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddAppearances(LogoAppearance, GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"))
                .AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, card);
        }

        private void AddXM_05_1()
        {
            // SetCost takes blood then bones, so this 3/5 costs four blood and ten bones.
            CardInfo card = CardManager.New(PluginPrefix, "XM_05_1", "XM-05", 3, 5, "精湛的工艺和最优化的成果，创造的目的只是为了毁灭。\u00A0")
                .SetPortrait("MIVARO_XM_05_1.png")
                .SetCost(4, 10)
                .AddAbilities(Ability.Submerge, GuidManager.GetEnumValue<Ability>("org.memez4life.inscryption.customsigils", "Spawner"))
                .SetTail("MIVARO_XM_05_3")
                .SetIceCube("MIVARO_XM_05_2")
                .AddMetaCategories(CardMetaCategory.GBCPack)
                .AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance, GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"))
                .AddTribes(wu_tribe);
            // Set directly on the CardInfo before registration so the portrait flips to match the
            // direction of a strafe.
            card.flipPortraitForStrafe = true;
            CardManager.Add(PluginPrefix, card);
        }

        private void AddXM_05_2()
        {
            // SetCost(0, 0, 6) makes this 2/3 cost six energy and no blood or bones.
            CardInfo card = CardManager.New(PluginPrefix, "XM_05_2", "塔尼托斯颈椎", 2, 3)
                .SetPortrait("MIVARO_XM_05_2.png")
                .SetCost(0, 0, 6)
                .AddAbilities(Ability.Sentry, GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils", "Electric"))
                .AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance, GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"))
                .AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, card);
        }

        private void AddXM_05_3()
        {
            // No SetCost call, so this 1/2 keeps the builder's default cost. It is normally
            // reached as XM_05_1's tail card.
            CardInfo card = CardManager.New(PluginPrefix, "XM_05_3", "塔尼托斯尾部", 1, 2)
                .SetPortrait("MIVARO_XM_05_3.png")
                .AddAbilities(GuidManager.GetEnumValue<Ability>("org.memez4life.inscryption.customsigils", "Double scratch"))
                .AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance, GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"))
                .AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, card);
        }

        private void Addhzydyj()
        {
            // SetCost(2, 0, 2) means two blood and two energy for this 2/6. It has three sigils:
            // Transformer, AdditionalTail and one looked up from another plugin.
            CardInfo card = CardManager.New(PluginPrefix, "hzydyj", "猴子与打印机", 2, 6, "我或许可以写出莎士比亚的歌剧或是哈姆雷特的著作，也可能什么也没有。")
                .SetPortrait("MIVARO_hzydyj.png")
                .SetCost(2, 0, 2)
                .AddAbilities(Ability.Transformer, Ability.AdditionalTail, GuidManager.GetEnumValue<Ability>("bitty45.inscryption.sigils", "Pyrophobia"))
                .AddMetaCategories(CardMetaCategory.GBCPack)
                .AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance, GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"))
                .AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, card);
        }

        private void Addjizai()
        {
            // SetCost(0, 2, 1) makes this 1/3 flying, reach card cost two bones and one energy.
            CardInfo card = CardManager.New(PluginPrefix, "jizai", "鸡仔", 1, 3)
                .SetCost(0, 2, 1)
                .SetPortrait("MIVARO_jizai.png")
                .AddAbilities(Ability.Flying, Ability.Reach)
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddAppearances(LogoAppearance, GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"))
                .AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, card);
        }

        private void Addhglz()
        {
            // The Bell stat icon shows an attack value computed by the game rather than the fixed
            // 0 given here. The BellProximity special ability, added twice in this call, is the
            // trigger that works that value out.
            CardInfo card = CardManager.New(PluginPrefix, "hglz", "骸骨领主", 0, 1)
                .SetPortrait("MIVARO_hglz.png")
                .SetCost(4)
                .SetStatIcon(SpecialStatIcon.Bell)
                .AddAbilities(Ability.Flying, Ability.SubmergeSquid, GuidManager.GetEnumValue<Ability>("org.memez4life.inscryption.customsigils", "Bone lord 6"))
                .AddSpecialAbilities(SpecialTriggeredAbility.BellProximity, SpecialTriggeredAbility.BellProximity)
                .AddMetaCategories(CardMetaCategory.GBCPack)
                .AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance, GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"))
                .AddTribes(Tribe.Bird);
            CardManager.Add(PluginPrefix, card);
        }

        /// <summary>
        /// A Harmony instance keyed to PluginGuid, of the kind DevilMoon.Register expects as its
        /// argument.
        /// </summary>
        private Harmony harmony = new Harmony(PluginGuid);
    }
}
