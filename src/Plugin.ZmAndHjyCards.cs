/*
 * Registers a set of custom cards with the InscryptionAPI card manager, one private method per
 * card. Each method builds a CardInfo from a name, display name, attack, health and description.
 * It then sets the portrait, cost, sigils, meta categories, appearances and tribe, and passes the
 * card to CardManager.Add. Several cards point to each other by their prefixed names: hjydm1, sy1,
 * ysmj1 and xg2 name an ice-cube card, and xg1 evolves into xg2, so those two loop. Cards with no
 * meta category (hjydm2, xg2, sy2, ysmj2, zm2, zm3, zm4) are not put into the rare, choice or
 * trader pools.
 */
using BepInEx;
using DiskCardGame;
using HarmonyLib;
using InscryptionAPI.Card;
using InscryptionAPI.Guid;
using InscryptionAPI.Helpers;
using UnityEngine;

namespace SolneMex
{
    public partial class Plugin : BaseUnityPlugin
    {
        /// <summary>
        /// Builds the 0 attack, 1 health card that hjydm1 names as its ice cube. It costs 1 blood
        /// and carries three sigils taken from two other plugins by GUID and name. It has no meta
        /// category, so no rare, choice or trader node offers it.
        /// </summary>
        private void Addhjydm2()
        {
            //Add a playable card
            CardInfo hjydm2 = CardManager.New(PluginPrefix, "hjydm2", "花京院典明", 0, 1, "");
            hjydm2.SetPortrait("MIVARO_hjydm2.png");
            hjydm2.SetCost(bloodCost: 1, bonesCost: 0, energyCost: 0);
            // Each GuidManager lookup needs a GUID and ability name that match exactly what the
            // other plugin registers. The compiler cannot check these strings.
            hjydm2.AddAbilities(
                GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils", "Dying"),
                GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils", "Injured"),
                GuidManager.GetEnumValue<Ability>("bitty45.inscryption.sigils", "Strong Soul"));
            hjydm2.AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, hjydm2);}
        /// <summary>
        /// Builds a rare 1/3 card that costs 3 blood and is limited to one copy per deck. It
        /// carries a special triggered ability named hjydm1 under the mivaro.sigil.fans GUID,
        /// alongside Submerge, Odorless and a Familiar sigil from another plugin.
        /// </summary>
        private void Addhjydm1()
        {
            //Add a playable card
            CardInfo hjydm1 = CardManager.New(PluginPrefix, "hjydm1", "花京院典明", 1, 3, "");
            hjydm1.SetPortrait("MIVARO_hjydm1.png");
            hjydm1.SetCost(bloodCost: 3, bonesCost: 0, energyCost: 0);
            hjydm1.AddSpecialAbilities(GuidManager.GetEnumValue<SpecialTriggeredAbility>("mivaro.sigil.fans", "hjydm1"));
            hjydm1.AddMetaCategories(CardMetaCategory.Rare);
            // The ice-cube target is written in full prefixed form, MIVARO_hjydm2. This is the
            // name the card built by Addhjydm2 is registered under, and the same prefix the
            // portrait file names use.
            hjydm1.SetIceCube("MIVARO_hjydm2");
            hjydm1.AddAbilities(Ability.Submerge,
                Ability.Odorless,
                GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils", "Familiar"));
            // Every Rare card in this set adds GoldEmission. The choice and trader cards (xe,
            // zscz, gtad, xk, xxq) leave it out and keep only LogoAppearance and the
            // colored-portrait appearance.
            hjydm1.AddAppearances(
                CardAppearanceBehaviour.Appearance.GoldEmission,
                LogoAppearance,
                GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            hjydm1.AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, hjydm1);
            // Marks the card so a deck can hold only one copy.
            hjydm1.onePerDeck = true;
        }
        
        /// <summary>
        /// Builds a rare 11/2 card whose cost combines two resources, 4 blood and 6 energy, so both
        /// must be paid to play it. It carries StrafePush and ExplodeOnDeath.
        /// </summary>
        private void Addby_White_Night() {
            CardInfo by_White_Night = CardManager.New(PluginPrefix, "by_White_Night", "白夜 White Night", 11, 2, "冒牌货，你觉得你有机会召唤它吗");
            by_White_Night.SetPortrait("MIVARO_by_White_Night.png");
            by_White_Night.SetCost(bloodCost: 4, bonesCost: 0, energyCost: 6);
            by_White_Night.AddAbilities(Ability.StrafePush,
                Ability.ExplodeOnDeath);
            by_White_Night.AddMetaCategories(CardMetaCategory.Rare);
            by_White_Night.AddAppearances(
                CardAppearanceBehaviour.Appearance.GoldEmission,
                LogoAppearance,
                GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            by_White_Night.AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, by_White_Night);}
        
        /// <summary>
        /// Builds the free 3/3 Canine card that xg1 evolves into. Its IceCube sigil and the
        /// MIVARO_xg1 target leave an xg1 behind when it dies. That makes a loop: xg1 (1/1, 1
        /// blood) grows into xg2 after 2 turns, and xg2 dies back into a fresh xg1. It has no meta
        /// category, so it is only reached through xg1.
        /// </summary>
        private void Addxg2() {//小狗成年体
            CardInfo xg2 = CardManager.New(PluginPrefix, "xg2", "阿努比斯", 3, 3, "");
            xg2.SetPortrait("MIVARO_xg2.png");
            xg2.SetCost(bloodCost: 0, bonesCost: 0, energyCost: 0);
            xg2.AddAbilities(Ability.Submerge,
                Ability.IceCube);
            xg2.SetIceCube("MIVARO_xg1");
            xg2.AddAppearances(
                CardAppearanceBehaviour.Appearance.GoldEmission,
                LogoAppearance,
                GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            xg2.AddTribes(Tribe.Canine);
            CardManager.Add(PluginPrefix, xg2);
        }
        /// <summary>
        /// Builds the rare 1/1 Strafe card for 1 blood that starts the xg1/xg2 loop.
        /// </summary>
        private void Addxg1() {//小狗幼体
            CardInfo xg1 = CardManager.New(PluginPrefix, "xg1", "小狗", 1, 1, "它真的只是一只人畜无害的小狗崽吗？");
            xg1.SetPortrait("MIVARO_xg1.png");
            xg1.SetCost(bloodCost: 1, bonesCost: 0, energyCost: 0);
            xg1.AddAbilities(Ability.Strafe);
            xg1.AddMetaCategories(CardMetaCategory.Rare);
            // The second argument is the number of turns before evolving. Here, two turns on the
            // board turn this 1/1 into the 3/3 MIVARO_xg2.
            xg1.SetEvolve("MIVARO_xg2", 2);
            xg1.AddAppearances(
                CardAppearanceBehaviour.Appearance.GoldEmission,
                LogoAppearance,
                GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            xg1.AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, xg1);
        }
        
        /// <summary>
        /// Builds a 1/5 card priced at 3 blood plus 2 bones, so both costs must be met together. It
        /// is offered at choice and trader nodes and carries two sigils from another plugin.
        /// </summary>
        private void Addxe() {
            CardInfo xe = CardManager.New(PluginPrefix, "xe", "熊二", 1, 5, "熊大，俺想吃蜂蜜");
            xe.SetPortrait("MIVARO_xe.png");
            xe.SetCost(bloodCost: 3, bonesCost: 2, energyCost: 0);
            xe.AddAbilities(GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils", "BloodGuzzler"),
                GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils", "Regen 1"));
            xe.AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer);
            xe.AddAppearances(
                LogoAppearance,
                GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            xe.AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, xe);}
        
        /// <summary>
        /// Builds a rare 2/4 card for 3 blood. It combines SplitStrike and DrawRabbits with a
        /// Caustic sigil from another plugin.
        /// </summary>
        private void Addtt() {
            CardInfo tt = CardManager.New(PluginPrefix, "tt", "兔兔", 2, 4, "...");
            tt.SetPortrait("MIVARO_tt.png");
            tt.SetCost(bloodCost: 3, bonesCost: 0, energyCost: 0);
            tt.AddAbilities(
                Ability.SplitStrike,
                Ability.DrawRabbits,
                GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils", "Caustic"));
            tt.AddAppearances(
                CardAppearanceBehaviour.Appearance.GoldEmission,
                LogoAppearance,
                GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            tt.AddMetaCategories(CardMetaCategory.Rare);
            tt.AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, tt);}
        /// <summary>
        /// Builds the 3/2 card that sy1 names as its ice cube. It costs 1 blood and has
        /// MadScientist plus the special triggered ability named ysy under mivaro.sigil.fans. It
        /// has no meta category.
        /// </summary>
        private void Addsy2()
        {
            //Add a playable card
            CardInfo sy2 = CardManager.New(PluginPrefix, "sy2", "忆", 3, 2, "");
            sy2.SetPortrait("MIVARO_sy2.png");
            sy2.SetCost(bloodCost: 1, bonesCost: 0, energyCost: 0);
            sy2.AddAbilities(
                Ability.MadScientist);
            sy2.AddSpecialAbilities(GuidManager.GetEnumValue<SpecialTriggeredAbility>("mivaro.sigil.fans", "ysy"));
            sy2.AddAppearances(
                CardAppearanceBehaviour.Appearance.GoldEmission,
                LogoAppearance,
                GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            sy2.AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, sy2);
        }
        /// <summary>
        /// Builds a rare 3/3 card for 2 blood with Weak Soul and Odorless.
        /// </summary>
        private void Addsy1()
        {
            //Add a playable card
            CardInfo sy1 = CardManager.New(PluginPrefix, "sy1", "神宇", 3, 3, "哦，这张卡#*+@.另×na/+，她有/+#@");
            sy1.SetPortrait("MIVARO_sy1.png");
            sy1.SetCost(bloodCost: 2, bonesCost: 0, energyCost: 0);
            sy1.AddAbilities(GuidManager.GetEnumValue<Ability>("bitty45.inscryption.sigils", "Weak Soul"),
                Ability.Odorless);
            // Points at sy2 through its prefixed name, MIVARO_sy2, matching the name Addsy2
            // registers.
            sy1.SetIceCube("MIVARO_sy2");
            sy1.AddMetaCategories(CardMetaCategory.Rare);
            sy1.AddAppearances(
                CardAppearanceBehaviour.Appearance.GoldEmission,
                LogoAppearance,
                GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            sy1.AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, sy1);}
        
        /// <summary>
        /// Builds a 3/2 Deathtouch card that costs both 2 blood and 3 energy and is offered at
        /// choice and trader nodes.
        /// </summary>
        private void Addzscz()
        {
            CardInfo zscz = CardManager.New(PluginPrefix, "zscz", "一刀毙命不留痕迹", 3, 2, "一刀毙命不留痕迹");
            zscz.SetPortrait("MIVARO_zscz.png");
            zscz.SetCost(bloodCost: 2, bonesCost: 0, energyCost: 3);
            zscz.AddAbilities(Ability.Deathtouch);
            zscz.AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer);
            zscz.AddAppearances(LogoAppearance,
                GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            zscz.AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, zscz);}
        
        /// <summary>
        /// Builds a 0/5 card costing 2 blood plus 4 bones, with WhackAMole and a Mirror Counter
        /// sigil from another plugin. It is offered at choice and trader nodes.
        /// </summary>
        private void Addgtad()
        {
            CardInfo gtad = CardManager.New(PluginPrefix, "gtad", "钢铁阿丹", 0, 5, "说实话，他的替身「恋人」的力量并不强，连一根头发都没法撼动，是史上最弱的替身，可是，杀人不需要力量！明白了吗，诸位");
            gtad.SetPortrait("MIVARO_gtad.png");
            gtad.SetCost(bloodCost: 2, bonesCost: 4, energyCost: 0);
            gtad.AddAbilities(Ability.WhackAMole,
                GuidManager.GetEnumValue<Ability>("bitty45.inscryption.sigils", "Mirror Counter"));
            gtad.AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer);
            gtad.AddAppearances(LogoAppearance,
                GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            gtad.AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, gtad);}
        
        /// <summary>
        /// Builds a 2/1 card paid only in bones (4), with StrafePush and MadScientist. It is
        /// offered at choice and trader nodes.
        /// </summary>
        private void Addxk()
        {
            CardInfo xk = CardManager.New(PluginPrefix, "xk", "小卡", 2, 1, "");
            xk.SetPortrait("MIVARO_xk.png");
            xk.SetCost(bloodCost: 0, bonesCost: 4, energyCost: 0);
            xk.AddAbilities(Ability.StrafePush, 
                Ability.MadScientist);
            xk.AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer);
            xk.AddAppearances(LogoAppearance,
                GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            xk.AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, xk);
        }
    
        /// <summary>
        /// Builds the 1/3 GiftBearer card for 2 blood that ysmj1 names as its ice cube. It has no
        /// meta category.
        /// </summary>
        private void Addysmj2() {
            CardInfo ysmj2 = CardManager.New(PluginPrefix, "ysmj2", "答辩糕", 1, 3, "");
            ysmj2.SetPortrait("MIVARO_ysmj2.png");
            ysmj2.SetCost(bloodCost: 2, bonesCost: 0, energyCost: 0);
            ysmj2.AddAbilities(Ability.GiftBearer);
            ysmj2.AddAppearances(
                CardAppearanceBehaviour.Appearance.GoldEmission,
                LogoAppearance,
                GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            ysmj2.AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, ysmj2);
        }
        /// <summary>
        /// Builds a rare, free 0/1 Odorless card.
        /// </summary>
        private void Addysmj1() {
            CardInfo ysmj1 = CardManager.New(PluginPrefix, "ysmj1", "", 0, 1, "");
            ysmj1.SetPortrait("MIVARO_ysmj1.png");
            ysmj1.SetCost(bloodCost: 0, bonesCost: 0, energyCost: 0);
            // The IceCube sigil and the MIVARO_ysmj2 target together replace this card with ysmj2
            // when it dies.
            ysmj1.AddAbilities(Ability.Odorless,
                Ability.IceCube);
            ysmj1.SetIceCube("MIVARO_ysmj2");
            ysmj1.AddMetaCategories(CardMetaCategory.Rare);
            ysmj1.AddAppearances(
                CardAppearanceBehaviour.Appearance.GoldEmission,
                LogoAppearance,
                GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            ysmj1.AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, ysmj1);
        }
        
        /// <summary>
        /// Builds a rare 0/1 card for 3 blood with StrafePush and two sigils from other plugins,
        /// Nonexistent Soul and Hourglass.
        /// </summary>
        private void Addttn() {
            CardInfo ttn = CardManager.New(PluginPrefix, "ttn", "天堂鸟", 0, 1, "");
            ttn.SetPortrait("MIVARO_ttn.png");
            ttn.SetCost(bloodCost: 3, bonesCost: 0, energyCost: 0);
            ttn.AddAbilities(Ability.StrafePush,
                GuidManager.GetEnumValue<Ability>("bitty45.inscryption.sigils", "Nonexistent Soul"),
                GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils", "Hourglass"));
            ttn.AddAppearances(
                CardAppearanceBehaviour.Appearance.GoldEmission,
                LogoAppearance,
                GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            ttn.AddMetaCategories(CardMetaCategory.Rare);
            ttn.AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, ttn);
        }
        
        /// <summary>
        /// Builds a 0/1 Bird-tribe card for 1 blood with Sharp, offered at choice and trader nodes.
        /// </summary>
        private void Addxxq() {
            CardInfo xxq = CardManager.New(PluginPrefix, "xxq", "喜鹊宝宝", 0, 1, "喜鹊宝宝");
            xxq.SetPortrait("MIVARO_xxq.png");
            xxq.SetCost(bloodCost: 1, bonesCost: 0, energyCost: 0);
            xxq.AddAbilities(Ability.Sharp);
            xxq.AddAppearances(
                LogoAppearance,
                GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            xxq.AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer);
            // The target Magpie has no MIVARO_ prefix, so it names a card outside this set. The
            // count of 1 evolves it after a single turn.
            xxq.SetEvolve("Magpie", 1);
            // This card and xg2 are the only ones here not placed in wu_tribe.
            xxq.AddTribes(Tribe.Bird);
            CardManager.Add(PluginPrefix, xxq);}

        /// <summary>
        /// Builds a rare 1/1 card for 4 blood, limited to one copy per deck, with no standard
        /// sigils. Its behaviour comes from the special triggered ability named zm1 under
        /// mivaro.sigil.fans, and it carries the Terrain trait.
        /// </summary>
        private void Addzm1()
        {
            CardInfo zm1 = CardManager.New(PluginPrefix, "zm1", "Lori", 1, 1, "我的天！她怎么会来到这里！");
            zm1.SetPortrait("MIVARO_zm1.png");
            zm1.SetCost(bloodCost: 4, bonesCost: 0, energyCost: 0);
            zm1.AddSpecialAbilities(GuidManager.GetEnumValue<SpecialTriggeredAbility>("mivaro.sigil.fans", "zm1"));
            zm1.AddMetaCategories(CardMetaCategory.Rare);
            zm1.AddTraits(Trait.Terrain);
            zm1.AddAppearances(
                CardAppearanceBehaviour.Appearance.GoldEmission,
                LogoAppearance,
                GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            zm1.AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, zm1);
            zm1.onePerDeck = true;
        }
        /// <summary>
        /// Builds a 3/3 card for 4 blood that pairs Deathtouch with the mivaro.sigil.fans sigil
        /// named zm2. zm2, zm3 and zm4 share this cost and shape: each carries the sigil of its own
        /// name and has no meta category.
        /// </summary>
        private void Addzm2() {
            CardInfo zm2 = CardManager.New(PluginPrefix, "zm2", "斩击姿态", 3, 3, "");
            zm2.SetPortrait("MIVARO_zm2.png");
            zm2.SetCost(bloodCost: 4, bonesCost: 0, energyCost: 0);
            zm2.AddAbilities(Ability.Deathtouch,
                GuidManager.GetEnumValue<Ability>("mivaro.sigil.fans", "zm2"));
            zm2.AddAppearances(
                CardAppearanceBehaviour.Appearance.GoldEmission,
                LogoAppearance,
                GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            zm2.AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, zm2);
        }
        
        /// <summary>
        /// Builds a 2/3 card for 4 blood that pairs MultiStrike with the mivaro.sigil.fans sigil
        /// named zm3.
        /// </summary>
        private void Addzm3() {
            CardInfo zm3 = CardManager.New(PluginPrefix, "zm3", "穿刺姿态", 2, 3, "");
            zm3.SetPortrait("MIVARO_zm3.png");
            zm3.SetCost(bloodCost: 4, bonesCost: 0, energyCost: 0);
            zm3.AddAbilities(Ability.MultiStrike,
                GuidManager.GetEnumValue<Ability>("mivaro.sigil.fans", "zm3"));
            zm3.AddAppearances(
                CardAppearanceBehaviour.Appearance.GoldEmission,
                LogoAppearance,
                GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            zm3.AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, zm3);
        }
        
        /// <summary>
        /// Builds a 2/3 card for 4 blood that pairs an Electric sigil from another plugin with the
        /// mivaro.sigil.fans sigil named zm4.
        /// </summary>
        private void Addzm4() {
            CardInfo zm4 = CardManager.New(PluginPrefix, "zm4", "打击姿态", 2, 3, "");
            zm4.SetPortrait("MIVARO_zm4.png");
            zm4.SetCost(bloodCost: 4, bonesCost: 0, energyCost: 0);
            zm4.AddAbilities(GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils", "Electric"),
                GuidManager.GetEnumValue<Ability>("mivaro.sigil.fans", "zm4"));
            zm4.AddAppearances(
                CardAppearanceBehaviour.Appearance.GoldEmission,
                LogoAppearance,
                GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            zm4.AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, zm4);}
    }
}
