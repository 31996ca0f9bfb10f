/*
 * Registers custom cards through InscryptionAPI, one private method per card. Each method builds a
 * CardInfo with a fluent chain of stats, costs, sigils, tribe and appearances, then passes it to
 * CardManager.Add under PluginPrefix. Some cards name other cards as ice-cube targets (jrjf1 to
 * jrjf2 to jrjf3, hbwc to hbwc_gz) or as evolutions (lst1 to lst2, ssdm1 to ssdm2, and the calm1
 * to calm5 chain), so those name strings must match the registered names. Sigils and the
 * ColoredPortrait appearance from other mods are looked up through GuidManager by the owning mod's
 * GUID and the entry's name.
 */
using UnityEngine;
using BepInEx;                   // 核心框架
using InscryptionAPI.Card;       // 卡牌系统
using System.Reflection.Emit;
using DiskCardGame;
using InscryptionAPI.Helpers;
using HarmonyLib;
using InscryptionAPI.Guid;

namespace SolneMex
{
    public partial class Plugin:BaseUnityPlugin
    {
        //剑刃解放II
        private void Addjrjf2()
        {
            // CardManager.New takes the prefix, internal name, display name, attack, health and
            // flavour text, so jrjf2 is a 2/3 with empty flavour text. It costs 3 bones plus 2
            // energy. It has no meta category, so it enters none of the pools that categories
            // select, and it links on to jrjf3 as its own ice-cube target.
            CardInfo cardInfo = CardManager.New(PluginPrefix, "jrjf2", "剑刃解放II", 2, 3, "")
                .SetPortrait("MIVARO_jrjf2.png")
                .SetCost(bloodCost: 0, bonesCost: 3, energyCost: 2)
                .AddAbilities(
                    GuidManager.GetEnumValue<Ability>("bitty45.inscryption.sigils", "Pyrophobia"),
                    GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils", "Box"))
                .SetIceCube("MIVARO_jrjf3")
                .AddTribes(wu_tribe)
                .AddAppearances(Plugin.LogoAppearance,
                    GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait")
                    );
            // Puts the finished card into the API's card pool under PluginPrefix, where the
            // name-based ice-cube and evolve lookups on other cards can resolve it.
            CardManager.Add(PluginPrefix, cardInfo);
        }

        //剑刃解放I
        private void Addjrjf1()
        {
            // jrjf1 is a 1/1 for 2 bones plus 1 energy and is the only Rare of the jrjf cards. Its
            // ice-cube target is jrjf2, which in turn names jrjf3, so renaming any step in the
            // chain breaks the link from the step before it.
            CardInfo cardInfo = CardManager.New(PluginPrefix, "jrjf1", "剑刃解放I", 1, 1, "真正的强者往往会受到各种考验，时间就是其中之一")
                .SetPortrait("MIVARO_jrjf1.png")
                .SetCost(bloodCost: 0, bonesCost: 2, energyCost: 1)
                .AddAbilities(
                    GuidManager.GetEnumValue<Ability>("bitty45.inscryption.sigils", "Pyrophobia"),
                    GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils", "Box"))
                .SetIceCube("MIVARO_jrjf2")
                .AddMetaCategories(CardMetaCategory.Rare)
                .AddTribes(wu_tribe)
                .AddAppearances(Plugin.LogoAppearance,
                    GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait")
                    );
            CardManager.Add(PluginPrefix, cardInfo);
        }

        //钩子
        private void Addhbwc_gz()
        {
            // hbwc_gz is a free 0/0 with no flavour text and no meta category, and it is the card
            // that hbwc names as its ice-cube target. Both of its sigils come from other mods and
            // resolve only if the GUID and name strings match those mods exactly.
            CardInfo cardInfo = CardManager.New(PluginPrefix, "hbwc_gz", "钩子", 0, 0, "")
                .SetPortrait("MIVARO_hbwc_gz.png")
                .SetCost(bloodCost: 0, bonesCost: 0, energyCost: 0)
                .AddAbilities(
                    GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils", "Fish Hook"),
                    GuidManager.GetEnumValue<Ability>("org.memez4life.inscryption.customsigils", "Instant"))

                .AddTribes(wu_tribe)
                .AddAppearances(CardAppearanceBehaviour.Appearance.AlternatingBloodDecal,
                    Plugin.LogoAppearance,
                    GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait")
                    );
            CardManager.Add(PluginPrefix, cardInfo);
        }

        //黑白无常
        private void Addhbwc()
        {
            // hbwc is a 2/2 that costs both 2 blood and 4 bones. The vanilla IceCube sigil
            // replaces the card on death with its ice-cube target, which is set below to hbwc_gz.
            // QuadrupleBones also changes the bones gained when it dies.
            CardInfo cardInfo = CardManager.New(PluginPrefix, "hbwc", "黑白无常", 2, 2, "来自地府的勾魂使者")
                .SetPortrait("MIVARO_hbwc.png")
                .SetCost(bloodCost: 2, bonesCost: 4, energyCost: 0)
                .AddAbilities(Ability.QuadrupleBones, Ability.IceCube)
                .SetIceCube("MIVARO_hbwc_gz")
                .AddMetaCategories(CardMetaCategory.Rare)
                .AddTribes(wu_tribe)
                .AddAppearances(CardAppearanceBehaviour.Appearance.AlternatingBloodDecal,
                    Plugin.LogoAppearance,
                    GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait")
                    );
            // The hbwc_gz target is only a name string, so both cards must keep matching names for
            // the IceCube link to resolve.
            CardManager.Add(PluginPrefix, cardInfo);
        }

        //不稳定的祭品
        private void Addbwdjp()
        {
            // bwdjp is a 0/1 for a single bone that pairs DrawCopy with ExplodeOnDeath. ChoiceNode
            // and TraderOffer let it be offered at card choices and by the trader.
            CardInfo cardInfo = CardManager.New(PluginPrefix, "bwdjp", "不稳定的祭品", 0, 1, "小心使用")
                .SetPortrait("MIVARO_bwdjp.png")
                .SetCost(bloodCost: 0, bonesCost: 1, energyCost: 0)
                .AddAbilities(Ability.DrawCopy, Ability.ExplodeOnDeath)
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddTribes(wu_tribe)
                .AddAppearances(CardAppearanceBehaviour.Appearance.AlternatingBloodDecal,
                    Plugin.LogoAppearance,
                    GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait")
                    );
            CardManager.Add(PluginPrefix, cardInfo);
        }

        //迷雾

        private void Addmw()
        {
            // mw is a 0/1 for 1 bone plus 1 energy carrying SplitStrike, TriStrike and the
            // Poisonous sigil from the void sigils mod. With 0 base attack, these strike sigils
            // depend on attack from elsewhere.
            CardInfo cardInfo = CardManager.New(PluginPrefix, "mw", "迷雾", 0, 1, "旧数据中的产物？它怎么会在这？")
                .SetPortrait("MIVARO_mw.png")
                .SetCost(bloodCost: 0, bonesCost: 1, energyCost: 1)
                .AddAbilities(Ability.SplitStrike, Ability.TriStrike, GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils", "Poisonous"))
                .AddMetaCategories(CardMetaCategory.Rare)
                .AddTribes(wu_tribe)
                .AddAppearances(CardAppearanceBehaviour.Appearance.AlternatingBloodDecal,
                    Plugin.LogoAppearance,
                    GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait")
                    );
            CardManager.Add(PluginPrefix, cardInfo);
        }

        //神•莱斯特
        private void Addlst2()
        {
            // lst2 is a 3/4 at 4 blood plus 3 energy with DoubleStrike. It has no meta category,
            // so lst1's evolution is the route to it that this code sets up. It reuses lst1's
            // portrait file.
            CardInfo cardInfo = CardManager.New(PluginPrefix, "lst2", "神•莱斯特", 3, 4, "")
                .SetPortrait("MIVARO_lst.png")
                .SetCost(bloodCost: 4, bonesCost: 0, energyCost: 3)
                .AddAbilities(Ability.DoubleStrike)
                .AddTribes(wu_tribe)
                .AddAppearances(Plugin.LogoAppearance,
                    GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait")
                    );
            CardManager.Add(PluginPrefix, cardInfo);
        }

        //莱斯特
        private void Addlst1()
        {
            // lst1 is a 0/4 for 2 blood plus 1 energy. SetEvolve names lst2 with a count of 2, so
            // the card evolves into lst2 after two turns in play.
            CardInfo cardInfo = CardManager.New(PluginPrefix, "lst1", "莱斯特", 0, 4, "一个很屑的屑")
                .SetPortrait("MIVARO_lst.png")
                .SetCost(bloodCost: 2, bonesCost: 0, energyCost: 1)
                .AddAbilities(Ability.TailOnHit, GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils", "Regen 2"))
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .SetEvolve("MIVARO_lst2", 2)
                .AddTribes(wu_tribe)
                .AddAppearances(CardAppearanceBehaviour.Appearance.AlternatingBloodDecal,
                    Plugin.LogoAppearance,
                    GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait")
                    );
            CardManager.Add(PluginPrefix, cardInfo);
        }

        //汹涌怒火
        private void Addcalm5()
        {
            // calm5 ends the calm chain as an 8/6 for 4 blood plus 4 energy with QuadrupleBones.
            // It swaps the TailOnHit of earlier steps for this sigil and uses the calm2 portrait,
            // while calm1 to calm4 share the calm1 portrait.
            CardInfo cardInfo = CardManager.New(PluginPrefix, "calm5", "汹涌怒火hell", 8, 6, "")
                .SetPortrait("MIVARO_calm2.png")
                .SetCost(bloodCost: 4, bonesCost: 0, energyCost: 4)
                .AddAbilities(Ability.QuadrupleBones)
                .AddTribes(wu_tribe)
                .AddAppearances(CardAppearanceBehaviour.Appearance.AlternatingBloodDecal,
                    Plugin.LogoAppearance,
                    GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            CardManager.Add(PluginPrefix, cardInfo);
        }

        //calm？
        private void Addcalm4()
        {
            // calm4 keeps the 0/6 body at 4 blood plus 2 energy and evolves into calm5 after one
            // turn.
            CardInfo cardInfo = CardManager.New(PluginPrefix, "calm4", "calm？", 0, 6, "")
                .SetPortrait("MIVARO_calm1.png")
                .SetCost(bloodCost: 4, bonesCost: 0, energyCost: 2)
                .AddAbilities(Ability.TailOnHit)
                .SetEvolve("MIVARO_calm5", 1)
                .AddTribes(wu_tribe)
                .AddAppearances(CardAppearanceBehaviour.Appearance.AlternatingBloodDecal,
                    Plugin.LogoAppearance,
                    GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            CardManager.Add(PluginPrefix, cardInfo);
        }

        //沉着冷静calm
        private void Addcalm3()
        {
            // calm3 is a 0/6 at 3 blood plus 2 energy and evolves into calm4 after one turn.
            CardInfo cardInfo = CardManager.New(PluginPrefix, "calm3", "沉着冷静calm", 0, 6, "")
                .SetPortrait("MIVARO_calm1.png")
                .SetCost(bloodCost: 3, bonesCost: 0, energyCost: 2)
                .AddAbilities(Ability.TailOnHit)
                .SetEvolve("MIVARO_calm4", 1)
                .AddTribes(wu_tribe)
                .AddAppearances(CardAppearanceBehaviour.Appearance.AlternatingBloodDecal,
                    Plugin.LogoAppearance,
                    GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            CardManager.Add(PluginPrefix, cardInfo);
        }

        //泠静calm
        private void Addcalm2()
        {
            // calm2 is a 0/6 at 2 blood plus 2 energy and evolves into calm3 after one turn. Like
            // calm3 to calm5, it adds no meta category.
            CardInfo cardInfo = CardManager.New(PluginPrefix, "calm2", "泠静calm", 0, 6, "")
                .SetPortrait("MIVARO_calm1.png")
                .SetCost(bloodCost: 2, bonesCost: 0, energyCost: 2)
                .AddAbilities(Ability.TailOnHit)
                .SetEvolve("MIVARO_calm3", 1)
                .AddTribes(wu_tribe)
                .AddAppearances(CardAppearanceBehaviour.Appearance.AlternatingBloodDecal,
                    Plugin.LogoAppearance,
                    GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            CardManager.Add(PluginPrefix, cardInfo);
        }

        //沉着calm
        private void Addcalm1()
        {
            // calm1 is the entry point of the chain: a Rare 0/3 for 1 blood plus 2 energy. Each
            // step evolves after one turn, so calm1 becomes calm2 (health 3 to 6), then calm3,
            // calm4 and finally calm5 (attack 0 to 8) after four evolutions. Each SetEvolve string
            // must match the next card's registered name.
            CardInfo cardInfo = CardManager.New(PluginPrefix, "calm1", "沉着calm", 0, 3, "")
                .SetPortrait("MIVARO_calm1.png")
                .SetCost(bloodCost: 1, bonesCost: 0, energyCost: 2)
                .AddAbilities(Ability.TailOnHit)
                .SetEvolve("MIVARO_calm2", 1)
                .AddMetaCategories(CardMetaCategory.Rare)
                .AddTribes(wu_tribe)
                .AddAppearances(CardAppearanceBehaviour.Appearance.AlternatingBloodDecal,
                    Plugin.LogoAppearance,
                    GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            CardManager.Add(PluginPrefix, cardInfo);
        }

        //熟睡的猫
        private void Addssdm1()
        {
            // ssdm1 is a Rare 1/5 for 1 blood plus 4 bones. It evolves into ssdm2 after three
            // turns.
            CardInfo cardInfo = CardManager.New(PluginPrefix, "ssdm1", "熟睡的猫", 1, 5, "它真的很可爱")
                .SetPortrait("MIVARO_ssdm1.png")
                .SetCost(bloodCost: 1, bonesCost: 4, energyCost: 0)
                .AddAbilities(Ability.TailOnHit)
                .SetEvolve("MIVARO_ssdm2", 3)
                .AddMetaCategories(CardMetaCategory.Rare)
                .AddTribes(wu_tribe)
                .AddAppearances(CardAppearanceBehaviour.Appearance.AlternatingBloodDecal,
                    Plugin.LogoAppearance,
                    GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            CardManager.Add(PluginPrefix, cardInfo);
        }

        //小黄     
        private void Addssdm2()
        {
            // ssdm2 is a 4/5 for 4 blood plus 4 bones with QuadrupleBones and Sacrificial. Its
            // chain ends at the tribe, so, unlike the other cards here, it gets no blood decal,
            // logo or ColoredPortrait appearance and no meta category.
            CardInfo cardInfo = CardManager.New(PluginPrefix, "ssdm2", "小黄", 4, 5, "")
                .SetPortrait("MIVARO_ssdm2.png")
                .SetCost(bloodCost: 4, bonesCost: 4, energyCost: 0)
                .AddAbilities(Ability.QuadrupleBones, Ability.Sacrificial)
                .AddTribes(wu_tribe);
            // Registered like the others so that ssdm1's evolve target can resolve by name.
            CardManager.Add(PluginPrefix, cardInfo);
        }

        //家猪
        private void Addjz()
        {
            // jz is a 0/1 for 4 bones with the Superior Sacrifice sigil from the custom sigils
            // mod. It uses the vanilla Hooved tribe rather than wu_tribe.
            CardInfo cardInfo = CardManager.New(PluginPrefix, "jz", "家猪", 0, 1, "家猪，马上就要被端上餐桌")
                .SetPortrait("MIVARO_jz.png")
                .SetCost(bloodCost: 0, bonesCost: 4, energyCost: 0)
                .AddAbilities(GuidManager.GetEnumValue<Ability>("org.memez4life.inscryption.customsigils", "Superior Sacrifice"))
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddTribes(Tribe.Hooved)
                .AddAppearances(Plugin.LogoAppearance,
                    GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            CardManager.Add(PluginPrefix, cardInfo);
        }

        //homo
        private void Addhomo()
        {
            // homo is a 0/1 for 1 bone with BoneDigger and SwapStats. It uses the vanilla Insect
            // tribe and is offered at card choices and by the trader.
            CardInfo cardInfo = CardManager.New(PluginPrefix, "homo", "homo", 0, 1, "这么臭的牌，还是扔掉吧（恼）")
                .SetPortrait("MIVARO_homo.png")
                .SetCost(bloodCost: 0, bonesCost: 1, energyCost: 0)
                .AddAbilities(Ability.BoneDigger, Ability.SwapStats)
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddTribes(Tribe.Insect)
                .AddAppearances(Plugin.LogoAppearance,
                    GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            CardManager.Add(PluginPrefix, cardInfo);
        }

        //赌徒
        private void Adddt()
        {
            // dt is a 0/1 for 1 blood that combines the vanilla Brittle sigil with Life Gambler
            // from the void sigils mod. It uses the vanilla Canine tribe.
            CardInfo cardInfo = CardManager.New(PluginPrefix, "dt", "赌徒", 0, 1, "是输？是赢？谁知道呢")
                .SetPortrait("MIVARO_dt.png")
                .SetCost(bloodCost: 1, bonesCost: 0, energyCost: 0)
                .AddAbilities(Ability.Brittle, GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils", "Life Gambler"))
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddTribes(Tribe.Canine)
                .AddAppearances(Plugin.LogoAppearance,
                    GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            CardManager.Add(PluginPrefix, cardInfo);
        }

        //蟾蜍
        private void Addcc()
        {
            // cc is a 1/3 for 4 bones with TriStrike. It is offered at card choices and by the
            // trader, and it has the logo and ColoredPortrait appearances but no blood decal.
            CardInfo cardInfo = CardManager.New(PluginPrefix, "cc", "蟾蜍", 1, 3, "哦，它真恶心")
                .SetPortrait("MIVARO_cc.png")
                .SetCost(bloodCost: 0, bonesCost: 4, energyCost: 0)
                .AddAbilities(Ability.TriStrike)
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddTribes(wu_tribe)
                .AddAppearances(Plugin.LogoAppearance,
                    GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            CardManager.Add(PluginPrefix, cardInfo);
        }

        //龙？
        private void Addbbfdl2()
        {
            // bbfdl2 is a 2/1 for 1 blood with BoneDigger and StrafePush. It shares the choice and
            // trader categories and the appearance set used by cc.
            CardInfo cardInfo = CardManager.New(PluginPrefix, "bbfdl2", "龙？", 2, 1, "它已经很脆弱了")
                .SetPortrait("MIVARO_bbfdl2.png")
                .SetCost(bloodCost: 1, bonesCost: 0, energyCost: 0)
                .AddAbilities(Ability.BoneDigger, Ability.StrafePush)
                .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                .AddTribes(wu_tribe)
                .AddAppearances(Plugin.LogoAppearance,
                    GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"));
            CardManager.Add(PluginPrefix, cardInfo);
        }
    }
}
