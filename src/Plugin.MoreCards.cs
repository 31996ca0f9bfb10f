/*
 * Registers a set of custom cards with the Inscryption API's card manager, one private method per
 * card. Each method builds a CardInfo by nesting CardExtensions calls: the innermost
 * CardManager.New runs first, and each outer call configures the card returned by the inner one.
 * The method then passes the finished card to CardManager.Add under PluginPrefix. All methods
 * share PluginPrefix and LogoAppearance from elsewhere in the partial class, and most also use its
 * wu_tribe. Several resolve abilities and appearances added by other plugins through GuidManager,
 * using that plugin's id and a name. Cards that evolve or freeze into another card refer to it by
 * a full name string rather than by object.
 */
using DiskCardGame;
using BepInEx;
using HarmonyLib;
using InscryptionAPI.Card;
using InscryptionAPI.Guid;
using UnityEngine;

namespace SolneMex;

public partial class Plugin : BaseUnityPlugin 
{
    /// <summary>
    /// Builds and registers a card that starts with Ice Cube, so the card named by SetIceCube
    /// replaces it when it dies.
    /// </summary>
    private void Addbbfdl1()
    {
        // Reading from the inside out: CardManager.New takes prefix, short name, display name,
        // attack, health and description, so this card is 0/1. SetCost's numbers are blood, bones
        // and energy, here 1 blood. AddAppearances gets two entries: the plugin's own logo
        // appearance, and the ColoredPortrait appearance looked up from the coloredportraits
        // plugin. wu_tribe is applied last.
        CardInfo card = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddMetaCategories(CardExtensions.SetIceCube(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "bbfdl1", "被冰封的龙", 0, 1, "它还活着吗？"), "MIVARO_bbfdl1.png"), 1, 0, 0),Ability.BuffNeighbours,Ability.GuardDog,Ability.IceCube), "MIVARO_bbfdl2"), CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer), new CardAppearanceBehaviour.Appearance[2]
        {
            LogoAppearance,
            GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"),
        }), wu_tribe);
        // The card has to be fully configured before this call, because registration is what adds
        // it to the game's card pool.
        CardManager.Add(PluginPrefix, card);
    }

    /// <summary>
    /// Builds the evolved form of the card from Addxh1, a 1/1 that costs 2 blood and has Draw Copy.
    /// </summary>
    private void Addxh2()
    {
        // The display name and description are shown in game as written. The bracketed tags inside
        // the description are the game's own text formatting codes and must stay paired.
        CardInfo card = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddMetaCategories(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "xh2", "四季豆", 1, 1, "哦，爬点点[c:R] [size:7]不喜欢[size:][c:]这个"), "MIVARO_xh2.png"), 2, 0, 0),Ability.DrawCopy), CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer), new CardAppearanceBehaviour.Appearance[2]
        {
            LogoAppearance,
            GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"),
        }), wu_tribe);
        CardManager.Add(PluginPrefix, card);
    }

    /// <summary>
    /// Builds a 0/1 card with Evolve. SetEvolve names its evolved form and the number of turns it
    /// takes, here 1.
    /// </summary>
    private void Addxh1()
    {
        // The string "MIVARO_xh2" is a full card name and has to equal the name the card built in
        // Addxh2 ends up with. If it does not, the evolve target will not resolve to that card.
        CardInfo card = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddMetaCategories(CardExtensions.SetEvolve(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "xh1", "小花", 0, 1, "它会变成什么？"), "MIVARO_xh1.png"), 1, 0, 0),Ability.Evolve), "MIVARO_xh2", 1), CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer), new CardAppearanceBehaviour.Appearance[2]
        {
            LogoAppearance,
            GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"),
        }), wu_tribe);
        CardManager.Add(PluginPrefix, card);
    }

    /// <summary>
    /// Builds a 0/1 card whose SetCost arguments 0, 0, 2 mean a cost of 2 energy and no blood or
    /// bones. It has Explode On Death and Skeleton Strafe.
    /// </summary>
    private void Addwxykc()
    {
        CardInfo card = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddMetaCategories(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "wxykc", "歌莉娅", 0, 1, "危险遥控车"), "MIVARO_wxykc.png"), 0, 0, 2),Ability.ExplodeOnDeath,Ability.SkeletonStrafe), CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer), new CardAppearanceBehaviour.Appearance[2]
        {
            LogoAppearance,
            GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"),
        }), wu_tribe);
        CardManager.Add(PluginPrefix, card);
    }

    /// <summary>
    /// Builds a 1/2 card that costs 4 bones, in the Squirrel tribe instead of wu_tribe. Paralysis
    /// comes from the voidSigils plugin and is looked up by id and name.
    /// </summary>
    private void Addpxj()
    {
        // GuidManager.GetEnumValue returns the enum value that the named plugin registered under
        // that name. This makes the card's abilities depend on that plugin being loaded.
        CardInfo card = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddMetaCategories(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "pxj", "皮小姐", 1, 2, "她要是肯和我约会的话，我或许可以下手轻一点"), "MIVARO_pxj.png"), 0, 4, 0),Ability.Deathtouch,GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils","Paralysis")), CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer), new CardAppearanceBehaviour.Appearance[2]
        {
            LogoAppearance,
            GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"),
        }), Tribe.Squirrel);
        CardManager.Add(PluginPrefix, card);
    }

    /// <summary>
    /// Builds a 0/2 card with Buff Neighbours and the voidSigils Thick Shell sigil.
    /// </summary>
    private void Addlsx()
    {
        CardInfo card = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddMetaCategories(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "lsx", "李素香", 0, 2, "我对此表示很抱歉"), "MIVARO_lsx.png"), 1, 0, 0),Ability.BuffNeighbours,GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils","Thick Shell")), CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer), new CardAppearanceBehaviour.Appearance[2]
        {
            LogoAppearance,
            GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"),
        }), wu_tribe);
        CardManager.Add(PluginPrefix, card);
    }

    /// <summary>
    /// Builds a rare card. It gets only the Rare meta category, so it is not placed in the regular
    /// choice or trader pools. Its appearance list starts with RareCardBackground.
    /// </summary>
    private void Addqznl()
    {
        // Both abilities come from the customsigils plugin. The appearance array is sized 3 to
        // hold the rare background plus the two shared appearances.
        CardInfo card = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddMetaCategories(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "qznl", "钱之奴隶", 1, 3, "见钱眼开"), "MIVARO_qznl.png"), 3, 0, 0),GuidManager.GetEnumValue<Ability>("org.memez4life.inscryption.customsigils","Double scratch"),GuidManager.GetEnumValue<Ability>("org.memez4life.inscryption.customsigils","Charge")), CardMetaCategory.Rare), new CardAppearanceBehaviour.Appearance[3]
        {
            CardAppearanceBehaviour.Appearance.RareCardBackground,
            LogoAppearance,
            GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"),
        }), wu_tribe);
        CardManager.Add(PluginPrefix, card);
    }

    /// <summary>
    /// Builds a rare 3/4 Reptile that costs 3 blood and 3 bones and has Split Strike and Brittle.
    /// </summary>
    private void Addlqs()
    {
        CardInfo card = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddMetaCategories(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "lqs", "鹿骑士", 3, 4, "从小生活在森林中的骑士，这可能是你最后一次见他"), "MIVARO_lqs.png"), 3, 3, 0),Ability.SplitStrike,Ability.Brittle), CardMetaCategory.Rare), new CardAppearanceBehaviour.Appearance[3]
        {
            CardAppearanceBehaviour.Appearance.RareCardBackground,
            LogoAppearance,
            GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"),
        }), Tribe.Reptile);
        CardManager.Add(PluginPrefix, card);
        // onePerDeck and flipPortraitForStrafe are assigned on this same CardInfo reference after
        // CardManager.Add, not through the extension chain.
        card.onePerDeck = true;
        card.flipPortraitForStrafe = true;
    }

    /// <summary>
    /// Builds the first stage of a two-stage card: a 3/2 costing 2 blood and 2 energy that evolves
    /// after 1 turn.
    /// </summary>
    private void Addsansper1()
    {
        // Here SetEvolve wraps AddMetaCategories instead of the other way round. Each call returns
        // the same card, so the order in the chain does not change the result.
        CardInfo card = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.SetEvolve(CardExtensions.AddMetaCategories(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "sansper1", "sansper", 3, 2, "真是个粗鲁的家伙，和我的恶狼比起来又如何呢？"), "MIVARO_sansper.png"), 2, 0, 2),Ability.Evolve,GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils","Blight")), CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer), "MIVARO_sansper2", 1), new CardAppearanceBehaviour.Appearance[2]
        {
            LogoAppearance,
            GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"),
        }), wu_tribe);
        CardManager.Add(PluginPrefix, card);
    }

    /// <summary>
    /// Builds the second stage, a 6-health card with Gain Attack On Kill and Blight. It has no meta
    /// categories, so this code offers it in no choice, trader or rare pool.
    /// </summary>
    private void Addsansper2()
    {
        // It shares its display name and portrait file with the first stage. Its own SetEvolve
        // also points at the name "MIVARO_sansper2".
        CardInfo card = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.SetEvolve(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "sansper2", "sansper", 3, 6, "真是个粗鲁的家伙，和我的恶狼比起来又如何呢？"), "MIVARO_sansper.png"), 4, 0, 4), Ability.GainAttackOnKill,GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils","Blight")), "MIVARO_sansper2", 1), new CardAppearanceBehaviour.Appearance[2]
        {
            LogoAppearance,
            GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"),
        }), wu_tribe);
        CardManager.Add(PluginPrefix, card);
    }

    /// <summary>
    /// Builds a 1/1 Squirrel card that costs 3 bones and has Sacrificial and the voidSigils
    /// Withering sigil.
    /// </summary>
    private void Addxdedm()
    {
        CardInfo card = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddMetaCategories(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "xdedm", "薛定谔的猫", 1, 1, "它看起来有点恐怖，不是吗？"), "MIVARO_xdedm.png"), 0, 3, 0),Ability.Sacrificial,GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils","Withering")), CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer), new CardAppearanceBehaviour.Appearance[2]
        {
            LogoAppearance,
            GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"),
        }), Tribe.Squirrel);
        CardManager.Add(PluginPrefix, card);
    }

    /// <summary>
    /// Builds a 1/4 card that costs 3 blood and evolves after 1 turn into the card registered in
    /// Addsll2.
    /// </summary>
    private void Addsll1()
    {
        CardInfo card = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.SetEvolve(CardExtensions.AddMetaCategories(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "sll1", "森林幼龙", 1, 4, "古老的森林中，一只幼龙悄然诞生"), "MIVARO_sll1.png"), 3, 0, 0),Ability.Evolve), CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer), "MIVARO_sll2", 1), new CardAppearanceBehaviour.Appearance[2]
        {
            LogoAppearance,
            GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"),
        }), wu_tribe);
        CardManager.Add(PluginPrefix, card);
    }

    /// <summary>
    /// Builds the evolved 2/5 form with Flying and the voidSigils Regen 3 sigil. It has an empty
    /// description and no meta categories.
    /// </summary>
    private void Addsll2()
    {
        CardInfo card = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "sll2", "森林龙", 2, 5, ""), "MIVARO_sll2.png"), 4, 0, 0),Ability.Flying,GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils","Regen 3")), new CardAppearanceBehaviour.Appearance[2]
        {
            LogoAppearance,
            GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"),
        }), wu_tribe);
        CardManager.Add(PluginPrefix, card);
    }

    /// <summary>
    /// Builds the evolved form of the card from Addjd1. AddAppearances is called here with the
    /// values listed directly instead of as an array, which gives the same three appearances, rare
    /// background included.
    /// </summary>
    private void Addjd2()
    {
        CardInfo card = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "jd2", "坤坤", 1, 1, ""), "MIVARO_jd2.png"), 1, 0, 0),Ability.BuffNeighbours,Ability.RandomAbility), CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance,
            GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait")),wu_tribe);
        CardManager.Add(PluginPrefix, card);
    }

    /// <summary>
    /// Builds a rare 0/1 card that costs 1 blood and evolves after 1 turn into the card registered
    /// in Addjd2.
    /// </summary>
    private void Addjd1()
    {
        CardInfo card = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.SetEvolve(CardExtensions.AddMetaCategories(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "jd1", "鸡蛋", 0, 1, "你干嘛~哎呦~~"), "MIVARO_jd1.png"), 1, 0, 0),Ability.Evolve), CardMetaCategory.Rare), "MIVARO_jd2", 1), new CardAppearanceBehaviour.Appearance[3]
        {
            CardAppearanceBehaviour.Appearance.RareCardBackground,
            LogoAppearance,
            GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"),
        }), wu_tribe);
        CardManager.Add(PluginPrefix, card);
    }

    /// <summary>
    /// Builds a 4/4 card that costs 3 blood. It has no abilities because no AddAbilities call
    /// appears in its chain.
    /// </summary>
    private void Addll()
    {
        CardInfo card = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddMetaCategories(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "ll", "蕾拉", 4, 4, "千面魅影"), "MIVARO_ll.png"), 3, 0, 0), CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer), new CardAppearanceBehaviour.Appearance[2]
        {
            LogoAppearance,
            GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"),
        }), wu_tribe);
        CardManager.Add(PluginPrefix, card);
    }

    /// <summary>
    /// Builds a rare 2/1 Canine that costs 1 blood and 2 bones. Its three abilities mix a base-game
    /// sigil with sigils from the voidSigils and bitty45 plugins.
    /// </summary>
    private void Addbywz()
    {
        CardInfo card = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddMetaCategories(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "bywz", "被遗忘者", 2, 1, "我能闻到他身上那恶心的臭味"), "MIVARO_bywz.png"), 1, 2, 0),Ability.DebuffEnemy,GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils","Sickness"),GuidManager.GetEnumValue<Ability>("bitty45.inscryption.sigils","Wildlife Camera")), CardMetaCategory.Rare), new CardAppearanceBehaviour.Appearance[3]
        {
            CardAppearanceBehaviour.Appearance.RareCardBackground,
            LogoAppearance,
            GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"),
        }), Tribe.Canine);
        CardManager.Add(PluginPrefix, card);
    }

    /// <summary>
    /// Builds a 1/2 card that costs 2 blood, with Buff Enemy and the voidSigils Predator sigil.
    /// </summary>
    private void Addsszy()
    {
        CardInfo card = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddMetaCategories(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "sszy", "数学作业", 1, 2, "我不需要写这个，快拿开"), "MIVARO_sszy.png"), 2, 0, 0),Ability.BuffEnemy,GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils","Predator")), CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer), new CardAppearanceBehaviour.Appearance[2]
        {
            LogoAppearance,
            GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"),
        }), wu_tribe);
        CardManager.Add(PluginPrefix, card);
    }

    /// <summary>
    /// Builds a rare 0/8 card that costs 1 blood and has two sigils from the bitty45 plugin.
    /// </summary>
    private void Addsghs()
    {
        CardInfo card = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddMetaCategories(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "sghs", "上古化石", 0, 8, "千年的沉积使它异常坚固，但火焰可是它的克星"), "MIVARO_sghs.png"), 1, 0, 0),GuidManager.GetEnumValue<Ability>("bitty45.inscryption.sigils","Repulsion"),GuidManager.GetEnumValue<Ability>("bitty45.inscryption.sigils","Pyrophobia")), CardMetaCategory.Rare), new CardAppearanceBehaviour.Appearance[3]
        {
            CardAppearanceBehaviour.Appearance.RareCardBackground,
            LogoAppearance,
            GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"),
        }), wu_tribe);
        CardManager.Add(PluginPrefix, card);
    }

    /// <summary>
    /// Builds a nameless 0/1 card at zero cost that carries a special triggered ability from the
    /// fans sigil plugin instead of a normal sigil.
    /// </summary>
    private void Addhjydm3()
    {
        // SetExtendedProperty stores customBackground = tm.png on the card. The
        // ConfigurableBackground appearance from the configemissions plugin is added in the same
        // chain to go with that property.
        CardInfo card = CardExtensions.AddTribes(CardExtensions.SetExtendedProperty(CardExtensions.AddAppearances(CardExtensions.AddSpecialAbilities(CardExtensions.SetCost(CardManager.New(PluginPrefix, "hjydm3", "", 0, 1, ""), 0, 0, 0),GuidManager.GetEnumValue<SpecialTriggeredAbility>("mivaro.sigil.fans","hjydm2")), GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.configemissions","ConfigurableBackground")), "customBackground","tm.png"), wu_tribe);
        CardManager.Add(PluginPrefix, card);
        // Like onePerDeck in Addlqs, this flag is assigned directly on the card after
        // registration, here to hide the attack and health numbers.
        card.hideAttackAndHealth = true;
    }

}
