/*
 * Registers this plugin's game content with the modding API when the plugin loads: a custom tribe,
 * a challenge with its two icons, activated abilities, cards and three starter decks. Awake is the
 * single entry point and runs every step in one fixed order, because later steps read static
 * fields that earlier ones fill (wu_tribe, art_sprites, devilmoonChallenge_info). The starter
 * decks look up cards by name, so those cards must already be added. Each ability writes the id
 * the API gave it back into a static field of its behaviour class. Each card is built with the
 * API's chained setters and then handed to CardManager.Add.
 */
using MelsaLor;
using DiskCardGame;
using BepInEx;
using HarmonyLib;
using System.Collections.Generic;
using InscryptionAPI.Card;
using InscryptionAPI.Helpers;
using System.Linq;
using UnityEngine;
using InscryptionAPI.Guid;
using InscryptionAPI.Ascension;

namespace SolneMex
{
    [BepInPlugin(PluginGuid, PluginName, PluginVersion)]
    [BepInDependency("cyantist.inscryption.api", BepInDependency.DependencyFlags.HardDependency)]
    public partial class Plugin : BaseUnityPlugin
    {
        /// <summary>
        /// Entry point that BepInEx calls once when the plugin object starts. The order of the
        /// calls below matters: the tribe comes before any card that uses it, the sprites come
        /// before the challenge that looks them up, and the starter decks come after all cards.
        /// </summary>
        private void Awake()
        {
            Logger.LogInfo("Loaded " + PluginName + "!");
            // The Harmony instance is keyed by PluginGuid. DevilMoon.Register receives this same
            // instance before the patch attributes on the Plugin type are applied, so all patches
            // share one Harmony id.
            Harmony harmony = new Harmony(PluginGuid);
            DevilMoon.Register(harmony);
            harmony.PatchAll(typeof(Plugin));
            // Has to run before Addyj and Addjrjf3, which pass wu_tribe to AddTribes and would
            // otherwise read a field that is still unset.
            Addwu_Tribe();
            // The list is rebuilt on each Awake. Each sprite is named right after it is loaded,
            // because AddDevilMoonChallenge finds the icons by these exact names.
            art_sprites = new List<Sprite>();
            art_sprites.Add(TextureHelper.GetImageAsSprite("DevilMoonChallenge.png", TextureHelper.SpriteType.ChallengeIcon));
            art_sprites.Last().name = "DevilMoonChallenge";
            art_sprites.Add(TextureHelper.GetImageAsSprite("DevilMoonChallenge_activated.png", TextureHelper.SpriteType.ChallengeIcon));
            art_sprites.Last().name = "DevilMoonChallenge_activated";
            // The challenge info has to be filled in before it is registered. AddSpecific returns
            // the registered info, which is kept in devilmoonChallenge.
            AddDevilMoonChallenge();
            devilmoonChallenge = ChallengeManager.AddSpecific(PluginGuid, devilmoonChallenge_info);
            // Stores the physics time step as it stood at load, in a public static field, so other
            // code can compare against it or restore it.
            StartingFixedDeltaTime = Time.fixedDeltaTime;

            // Each AddTranN below registers one activated ability and stores the resulting id in
            // the matching MelsaLor.TranN class, so each behaviour knows which ability it
            // represents.
            AddTran1();
            AddTran2();
            AddTran3();
            AddTran4();
            AddTran5();
            AddTran6();
            AddTran7();
            AddTran8();
            AddTran9();
            AddTran10();
            AddTran11();
            AddTran12();
            AddTran13();
            AddTran14();
            AddTiming();
            Addfujizhe();
            Addtiefen1();
            Addtiefen2();
            Addhbwc();
            Addhbwc_gz();
            Addjrjf1();
            Addjrjf2();
            Addjrjf3();
            Addlsj1();
            Addlsj2();
            Addyj();
            Addbwdjp();
            Addcalm1();
            Addcalm2();
            Addcalm3();
            Addcalm4();
            Addcalm5();
            Addlst1();
            Addlst2();
            Addmw();
            Addssdm1();
            Addssdm2();
            Addbbfdl1();
            Addbbfdl2();
            Addcc();
            Adddt();
            Addhomo();
            Addjz();
            Addlsx();
            Addpxj();
            Addwxykc();
            Addxh1();
            Addxh2();
            Addxdedm();
            Addsansper1();
            Addsansper2();
            Addlqs();
            Addqznl();
            Addjd1();
            Addjd2();
            Addbywz();
            Addll();
            Addsll1();
            Addsll2();
            Addby_White_Night();
            Addhjydm1();
            Addhjydm2();
            Addhjydm3();
            Addsghs();
            Addsy1();
            Addsy2();
            Addtt();
            Addxe();
            Addxg1();
            Addxg2();
            Addysmj1();
            Addysmj2();
            Addttn();
            Addxk();
            Addgtad();
            Addzscz();
            Addxxq();
            Addzm1();
            Addzm2();
            Addzm3();
            Addzm4();
            Addzm5();
            AddMOON1();
            Addabl();
            Addabl1();
            Addabl2();
            AddBT();
            Addybn();
            Addxpx1();
            Addxpx2();
            Addem();
            Addsszy();
            AddPucci1();
            AddPucci2();
            AddPucci3();
            AddPucci4();
            AddPucci5();
            AddPucci6();
            AddPucci7();
            AddPucci8();
            AddPucci9();
            AddPucci10();
            AddPucci11();
            AddPucci12();
            AddPucci13();
            AddPucci14();
            AddPucci15();
            AddPucci16();
            AddPucci17();
            AddPucci18();
            AddGbaby();
            Addms();
            Addcs();
            Addwdzy();
            Addzsjs1();
            Addzsjs2();
            AddXM_05_1();
            AddXM_05_2();
            AddXM_05_3();
            Addhzydyj();
            Addhglz();
            Addjizai();
            // The starter decks are built last because CardLoader.GetCardByName needs the cards to
            // be registered already. The names use the PluginPrefix plus underscore form that
            // CardManager gives cards created with that prefix.
            StarterDeckInfo zm = ScriptableObject.CreateInstance<StarterDeckInfo>();
            zm.title = "zm";
            zm.iconSprite = TextureHelper.GetImageAsSprite("zm_deck.png", TextureHelper.SpriteType.StarterDeckIcon);
            // Every deck holds three cards. The first and last, jz and xxq, are the same in all
            // three decks; only the middle card differs.
            zm.cards = new List<CardInfo>{CardLoader.GetCardByName("MIVARO_jz"),
                                          CardLoader.GetCardByName("MIVARO_zm1"),
                                          CardLoader.GetCardByName("MIVARO_xxq")};
            // Registered under PluginGuid, so the deck is tied to this plugin.
            StarterDeckManager.Add(PluginGuid, zm);
            StarterDeckInfo hjy = ScriptableObject.CreateInstance<StarterDeckInfo>();
            hjy.title = "hjy";
            hjy.iconSprite = TextureHelper.GetImageAsSprite("hjy_deck.png", TextureHelper.SpriteType.StarterDeckIcon);
            hjy.cards = new List<CardInfo>{CardLoader.GetCardByName("MIVARO_jz"),
                                          CardLoader.GetCardByName("MIVARO_hjydm1"),
                                          CardLoader.GetCardByName("MIVARO_xxq")};
            StarterDeckManager.Add(PluginGuid, hjy);
            StarterDeckInfo Pucci = ScriptableObject.CreateInstance<StarterDeckInfo>();
            Pucci.title = "Pucci";
            Pucci.iconSprite = TextureHelper.GetImageAsSprite("Pucci_deck.png", TextureHelper.SpriteType.StarterDeckIcon);
            Pucci.cards = new List<CardInfo>{CardLoader.GetCardByName("MIVARO_jz"),
                                          CardLoader.GetCardByName("MIVARO_Pucci1"),
                                          CardLoader.GetCardByName("MIVARO_xxq")};
            StarterDeckManager.Add(PluginGuid, Pucci);
        }
        /// <summary>
        /// Set once by Addwu_Tribe and then read by the card builders as their tribe.
        /// </summary>
        public static Tribe wu_tribe;
        /// <summary>
        /// Serves as the Harmony id, the owner GUID for abilities, the tribe, the challenge and the
        /// starter decks. The API derives ability and tribe ids from the GUID together with a name,
        /// so changing it gives everything registered under it new identities.
        /// </summary>
        private const string PluginGuid = "mivaro.fans";
        private const string PluginName = "SolneMex";
        private const string PluginVersion = "0.7.0";
        /// <summary>
        /// Prefix for card registration. Cards end up named "MIVARO_" plus their short name, which
        /// is the form used by SetEvolve targets and by starter-deck lookups.
        /// </summary>
        private const string PluginPrefix = "MIVARO";
        public static int randomSeed;
        /// <summary>
        /// Written once in Awake from Time.fixedDeltaTime. Being static, it can be read without a
        /// Plugin instance.
        /// </summary>
        public static float StartingFixedDeltaTime;
        /// <summary>
        /// Holds the challenge's icon sprites. It is searched by sprite name, not by index, so the
        /// order in which they are added does not matter.
        /// </summary>
        public static List<Sprite> art_sprites;
        /// <summary>
        /// Filled by AddDevilMoonChallenge and then passed to ChallengeManager.AddSpecific in
        /// Awake.
        /// </summary>
        private static AscensionChallengeInfo devilmoonChallenge_info;
        private static AscensionChallengeInfo devilmoonChallenge;
        /// <summary>
        /// Precondition: art_sprites must already contain the two named sprites. List.Find returns
        /// null when no name matches, which would leave that icon unset. pointValue 100 is the
        /// number of points this challenge contributes when it is active.
        /// </summary>
        private void AddDevilMoonChallenge()
        {
            devilmoonChallenge_info = ScriptableObject.CreateInstance<AscensionChallengeInfo>();
            devilmoonChallenge_info.title = "封魔之月";
            devilmoonChallenge_info.description = "月亮将拥有第二条命，在其诞生之际，你能做的只有祈祷";
            devilmoonChallenge_info.pointValue = 100;
            devilmoonChallenge_info.iconSprite = art_sprites.Find((Sprite texture) => texture.name.Equals("DevilMoonChallenge"));
            devilmoonChallenge_info.activatedSprite = art_sprites.Find((Sprite texture) => texture.name.Equals("DevilMoonChallenge_activated"));
        }
        /// <summary>
        /// The final argument true is passed through to TribeManager.Add as given. The tribe icon
        /// texture is loaded from the plugin's image file.
        /// </summary>
        private static void Addwu_Tribe()
        {
            wu_tribe = TribeManager.Add(Plugin.PluginGuid, "wu_tribe", 
                             TextureHelper.GetImageAsTexture("wu_tribe.png"), true);
        }
        /// <summary>
        /// Template followed by every AddTranN method and by AddTiming: activated true and passive
        /// false make this an ability the player triggers on a card. opponentUsable false keeps it
        /// off the opponent's cards, and canStack false lets one card carry it only once.
        /// </summary>
        private void AddTran1()
        {
            // The second argument to New is the name the API uses together with PluginGuid to make
            // the ability's id. Reassigning rulebookName below changes only the title shown in the
            // rulebook, not the id. SetDefaultPart1Ability puts the ability into the part-one
            // pools, and the pixel icon is the one used in the pixel-style part of the game.
            AbilityInfo ability = AbilityManager.New(Plugin.PluginGuid, "Tran1", "念出螺旋阶梯", typeof(Tran1), "ability_Tran.png").SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("TranAct2.png")).SetDefaultPart1Ability();
            ability.canStack = false;
            ability.passive = false;
            ability.activated = true;
            ability.opponentUsable = false;
            ability.powerLevel = 7;
            ability.rulebookName = "螺旋阶梯";
            // The behaviour class reads this static field to identify its own ability. If it is
            // left unset, the class cannot match itself to the registered id.
            MelsaLor.Tran1.ability = ability.ability;
        }
        private void AddTran2()
        {
            AbilityInfo ability = AbilityManager.New(Plugin.PluginGuid, "Tran2", "念出独角仙", typeof(Tran2), "ability_Tran.png").SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("TranAct2.png")).SetDefaultPart1Ability();
            ability.canStack = false;
            ability.passive = false;
            ability.activated = true;
            ability.opponentUsable = false;
            ability.powerLevel = 7;
            ability.rulebookName = "独角仙";
            MelsaLor.Tran2.ability = ability.ability;
        }
        private void AddTran3()
        {
            AbilityInfo ability = AbilityManager.New(Plugin.PluginGuid, "Tran3", "念出废墟街道", typeof(Tran3), "ability_Tran.png").SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("TranAct2.png")).SetDefaultPart1Ability();
            ability.canStack = false;
            ability.passive = false;
            ability.activated = true;
            ability.opponentUsable = false;
            ability.powerLevel = 7;
            ability.rulebookName = "废墟街道";
            MelsaLor.Tran3.ability = ability.ability;
        }
        private void AddTran4()
        {
            AbilityInfo ability = AbilityManager.New(Plugin.PluginGuid, "Tran4", "念出无花果塔", typeof(Tran4), "ability_Tran.png").SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("TranAct2.png")).SetDefaultPart1Ability();
            ability.canStack = false;
            ability.passive = false;
            ability.activated = true;
            ability.opponentUsable = false;
            ability.powerLevel = 7;
            ability.rulebookName = "无花果塔";
            MelsaLor.Tran4.ability = ability.ability;
        }
        private void AddTran5()
        {
            // Shares its rulebook title and description with Tran2, Tran7 and Tran12. The ids stay
            // separate because each uses a different first name ("Tran5" and so on).
            AbilityInfo ability = AbilityManager.New(Plugin.PluginGuid, "Tran5", "念出独角仙", typeof(Tran5), "ability_Tran.png").SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("TranAct2.png")).SetDefaultPart1Ability();
            ability.canStack = false;
            ability.passive = false;
            ability.activated = true;
            ability.opponentUsable = false;
            ability.powerLevel = 7;
            ability.rulebookName = "独角仙";
            MelsaLor.Tran5.ability = ability.ability;
        }
        private void AddTran6()
        {
            AbilityInfo ability = AbilityManager.New(Plugin.PluginGuid, "Tran6", "念出德蕾莎之道", typeof(Tran6), "ability_Tran.png").SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("TranAct2.png")).SetDefaultPart1Ability();
            ability.canStack = false;
            ability.passive = false;
            ability.activated = true;
            ability.opponentUsable = false;
            ability.powerLevel = 7;
            ability.rulebookName = "德蕾莎之道";
            MelsaLor.Tran6.ability = ability.ability;
        }
        private void AddTran7()
        {
            AbilityInfo ability = AbilityManager.New(Plugin.PluginGuid, "Tran7", "念出独角仙", typeof(Tran7), "ability_Tran.png").SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("TranAct2.png")).SetDefaultPart1Ability();
            ability.canStack = false;
            ability.passive = false;
            ability.activated = true;
            ability.opponentUsable = false;
            ability.powerLevel = 7;
            ability.rulebookName = "独角仙";
            MelsaLor.Tran7.ability = ability.ability;
        }
        private void AddTran8()
        {
            // Same title and description as Tran13; the ids differ through "Tran8" versus
            // "Tran13".
            AbilityInfo ability = AbilityManager.New(Plugin.PluginGuid, "Tran8", "念出特异点", typeof(Tran8), "ability_Tran.png").SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("TranAct2.png")).SetDefaultPart1Ability();
            ability.canStack = false;
            ability.passive = false;
            ability.activated = true;
            ability.opponentUsable = false;
            ability.powerLevel = 7;
            ability.rulebookName = "特异点";
            MelsaLor.Tran8.ability = ability.ability;
        }
        private void AddTran9()
        {
            AbilityInfo ability = AbilityManager.New(Plugin.PluginGuid, "Tran9", "念出乔托", typeof(Tran9), "ability_Tran.png").SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("TranAct2.png")).SetDefaultPart1Ability();
            ability.canStack = false;
            ability.passive = false;
            ability.activated = true;
            ability.opponentUsable = false;
            ability.powerLevel = 7;
            ability.rulebookName = "乔托";
            MelsaLor.Tran9.ability = ability.ability;
        }
        private void AddTran10()
        {
            AbilityInfo ability = AbilityManager.New(Plugin.PluginGuid, "Tran10", "念出天使", typeof(Tran10), "ability_Tran.png").SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("TranAct2.png")).SetDefaultPart1Ability();
            ability.canStack = false;
            ability.passive = false;
            ability.activated = true;
            ability.opponentUsable = false;
            ability.powerLevel = 7;
            ability.rulebookName = "天使";
            MelsaLor.Tran10.ability = ability.ability;
        }
        private void AddTran11()
        {
            AbilityInfo ability = AbilityManager.New(Plugin.PluginGuid, "Tran11", "念出绣球花", typeof(Tran11), "ability_Tran.png").SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("TranAct2.png")).SetDefaultPart1Ability();
            ability.canStack = false;
            ability.passive = false;
            ability.activated = true;
            ability.opponentUsable = false;
            ability.powerLevel = 7;
            ability.rulebookName = "绣球花";
            MelsaLor.Tran11.ability = ability.ability;
        }
        private void AddTran12()
        {
            AbilityInfo ability = AbilityManager.New(Plugin.PluginGuid, "Tran12", "念出独角仙", typeof(Tran12), "ability_Tran.png").SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("TranAct2.png")).SetDefaultPart1Ability();
            ability.canStack = false;
            ability.passive = false;
            ability.activated = true;
            ability.opponentUsable = false;
            ability.powerLevel = 7;
            ability.rulebookName = "独角仙";
            MelsaLor.Tran12.ability = ability.ability;
        }
        private void AddTran13()
        {
            AbilityInfo ability = AbilityManager.New(Plugin.PluginGuid, "Tran13", "念出特异点", typeof(Tran13), "ability_Tran.png").SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("TranAct2.png")).SetDefaultPart1Ability();
            ability.canStack = false;
            ability.passive = false;
            ability.activated = true;
            ability.opponentUsable = false;
            ability.powerLevel = 7;
            ability.rulebookName = "特异点";
            MelsaLor.Tran13.ability = ability.ability;
        }
        private void AddTran14()
        {
            // The last of the Tran abilities. It follows the same settings as the others, with its
            // own title.
            AbilityInfo ability = AbilityManager.New(Plugin.PluginGuid, "Tran14", "念出秘密皇帝", typeof(Tran14), "ability_Tran.png").SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("TranAct2.png")).SetDefaultPart1Ability();
            ability.canStack = false;
            ability.passive = false;
            ability.activated = true;
            ability.opponentUsable = false;
            ability.powerLevel = 7;
            ability.rulebookName = "秘密皇帝";
            MelsaLor.Tran14.ability = ability.ability;
        }
        private void AddTiming()
        {
            // Built on the same activated-ability template as the Tran abilities, but it has its
            // own icon and pixel icon, and its id is stored in MelsaLor.Timing.
            AbilityInfo ability = AbilityManager.New(Plugin.PluginGuid, "Timing", "最后再说一遍，时间要开始加速了", typeof(Timing), "ability_Timing.png").SetPixelAbilityIcon(TextureHelper.GetImageAsTexture("TimingAct2.png")).SetDefaultPart1Ability();
            ability.canStack = false;
            ability.passive = false;
            ability.activated = true;
            ability.opponentUsable = false;
            ability.powerLevel = 7;
            ability.rulebookName = "天堂制造";
            MelsaLor.Timing.ability = ability.ability;
        }
        private void Addfujizhe()
        {
            // The arguments are prefix, short name, display name, attack 4, health 2 and flavour
            // text. The card costs both 6 bones and 4 energy. Its appearances include AltPortrait,
            // LogoAppearance and a colour-portrait appearance that is looked up by another mod's
            // GUID and name. The GBCPack category marks it as a card for the pixel part's packs.
            CardInfo card = CardManager.New(PluginPrefix, "fujizhe", "伏击者", 4, 2, "这是众神创作的第一张卡牌，它的能级强到令人震惊")
                                       .SetPortrait("MIVARO_fujizhe.png")
                                       .SetCost(bonesCost: 6, energyCost: 4)
                                       .AddAbilities(Ability.FirstStrike, Ability.WhackAMole)
                                       .AddAppearances(CardAppearanceBehaviour.Appearance.AltPortrait, LogoAppearance,
                                       GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"))
                                       .AddMetaCategories(CardMetaCategory.GBCPack)
                                       .AddTribes(Tribe.Reptile);
            CardManager.Add(PluginPrefix, card);
        }
        private void Addtiefen1()
        {
            // The Evolve sigil together with SetEvolve("MIVARO_tiefen2", 1) turns this 1-attack,
            // 2-health card into tiefen2 after one turn on the board. The target string has to
            // match the prefixed name that Addtiefen2 produces exactly.
            CardInfo card = CardManager.New(PluginPrefix, "tiefen1", "铁粉", 1, 2, "这是。。？这是什么？")
                                       .SetPortrait("MIVARO_tiefen.png")
                                       .SetCost(bloodCost: 2)
                                       .AddAbilities(Ability.Evolve)
                                       .AddAppearances(LogoAppearance,
                                       GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"))
                                       .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                                       .SetEvolve("MIVARO_tiefen2", 1)
                                       .AddTribes(Tribe.Reptile);
            CardManager.Add(PluginPrefix, card);
        }
        private void Addtiefen2()
        {
            // Has no meta categories, so it is not offered at choice nodes or by the trader. It
            // has an empty description. Stats rise from 1/2 to 2/2 and the blood cost from 2 to 3
            // compared with tiefen1.
            CardInfo card = CardManager.New(PluginPrefix, "tiefen2", "长大后的铁粉", 2, 2, "")
                                       .SetPortrait("MIVARO_tiefen.png")
                                       .SetCost(bloodCost: 3)
                                       .AddAbilities(Ability.ConduitNull)
                                       .AddAppearances(LogoAppearance,
                                       GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"))
                                       .AddTribes(Tribe.Reptile);
            CardManager.Add(PluginPrefix, card);
        }
        private void Addyj()
        {
            // A 0-attack, 1-health card for one blood, with GainBattery. It uses the custom tribe,
            // which is why Addwu_Tribe runs first in Awake.
            CardInfo card = CardManager.New(PluginPrefix, "yj", "油井", 0, 1, "源源不断地提供能量")
                                       .SetPortrait("MIVARO_yj.png")
                                       .SetCost(bloodCost: 1)
                                       .AddAbilities(Ability.GainBattery)
                                       .AddAppearances(LogoAppearance,
                                       GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"))
                                       .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                                       .AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, card);
        }
        private void Addlsj2()
        {
            // The first sigil is resolved through GuidManager from another mod's GUID and name. It
            // matches the sigil that mod registers under the same pair. Brittle is paired with it
            // on this 3/4 card for four blood.
            CardInfo card = CardManager.New(PluginPrefix, "lsj2", "老三界", 3, 4, "真正的强者往往会受到各种考验，时间就是其中之一")
                                       .SetPortrait("MIVARO_lsj.png")
                                       .SetCost(bloodCost: 4)
                                       .AddAbilities(GuidManager.GetEnumValue<Ability>("bitty45.inscryption.sigils", "Nonexistent Soul"), Ability.Brittle)
                                       .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                                       .AddAppearances(LogoAppearance,
                                       GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"))
                                       .AddTribes(Tribe.Squirrel);
            CardManager.Add(PluginPrefix, card);
        }
        private void Addlsj1()
        {
            // Evolves after one turn into MIVARO_lsj2, which raises attack from 2 to 3 at the same
            // health of 4 and swaps Pyrophobia for the lsj2 sigils. The target is given by name as
            // a string, so nothing here checks it against a registered card.
            CardInfo card = CardManager.New(PluginPrefix, "lsj1", "老三界", 2, 4, "真正的强者往往会受到各种考验，时间就是其中之一")
                                       .SetPortrait("MIVARO_lsj.png")
                                       .SetCost(bloodCost: 3)
                                       .AddAbilities(GuidManager.GetEnumValue<Ability>("bitty45.inscryption.sigils", "Pyrophobia"), Ability.Evolve)
                                       .AddMetaCategories(CardMetaCategory.ChoiceNode, CardMetaCategory.TraderOffer)
                                       .SetEvolve("MIVARO_lsj2", 1)
                                       .AddAppearances(LogoAppearance,
                                       GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"))
                                       .AddTribes(Tribe.Squirrel);
            CardManager.Add(PluginPrefix, card);
        }
        private void Addjrjf3()
        {
            // A 4/4 card costing 3 bones and 4 energy, with a sigil taken from another mod by GUID
            // and name, plus Sharp. It has no meta categories, so it is not offered at choice
            // nodes or by the trader. Like yj, it belongs to the custom tribe.
            CardInfo card = CardManager.New(PluginPrefix, "jrjf3", "剑刃解放III", 4, 4, "")
                                       .SetPortrait("MIVARO_jrjf3.png")
                                       .SetCost(bonesCost: 3, energyCost: 4)
                                       .AddAbilities(GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils", "Pathetic Sacrifice"), Ability.Sharp)
                                       .AddAppearances(CardAppearanceBehaviour.Appearance.AltPortrait, LogoAppearance,
                                       GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits", "ColoredPortrait"))
                                       .AddTribes(wu_tribe);
            CardManager.Add(PluginPrefix, card);
        }
    }
}
