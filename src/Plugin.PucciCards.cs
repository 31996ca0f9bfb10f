/*
 * Part of the plugin class: private methods that each build one card with InscryptionAPI and
 * register it under PluginPrefix. Each method creates a CardInfo with CardManager.New, then adds
 * portrait, cost, sigils, meta categories, evolve target, appearances and tribe, and passes the
 * result to CardManager.Add. The methods read the shared fields PluginPrefix, LogoAppearance and
 * wu_tribe, and the Pucci methods read the MelsaLor.Tran1 to Tran14 abilities, so those need their
 * values before any of these methods runs. Sigils and appearances from other plugins are looked up
 * through GuidManager by GUID and name when each method runs.
 */
using BepInEx;
using HarmonyLib;

using InscryptionAPI.Card;
using InscryptionAPI.Guid;
using UnityEngine;

using DiskCardGame;

namespace SolneMex
{
	// 主插件类型
	public partial class Plugin : BaseUnityPlugin
	{
		// 防御姿态
		private void Addzm5()
		{
			// The nested calls run from the inside out. New makes a 1/3 card, then the portrait is
			// set, SetCost with one argument makes the cost 4 blood, and two sigils from other
			// plugins are added. Last come three appearances and the wu_tribe tribe. No meta
			// category is added, so nothing in this code offers zm5 at choice, trader or rare
			// nodes.
			CardInfo cardInfo = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "zm5", "防御姿态", 1, 3, ""
					), "MIVARO_zm5.png"), 4), new Ability[2]
					{
						GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils", "Regen 2"),
						GuidManager.GetEnumValue<Ability>("mivaro.sigil.fans", "zm5")
					}), new CardAppearanceBehaviour.Appearance[3]
					{
						CardAppearanceBehaviour.Appearance.RareCardBackground,
						LogoAppearance,
						GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait")
					}), wu_tribe);
			CardManager.Add(PluginPrefix, cardInfo);
		}

		/// <summary>
		/// MOON1 is a bare 0/1 card with only a portrait. No cost, sigil, appearance or tribe is
		/// set here.
		/// </summary>
		private void AddMOON1()
		{
			CardInfo cardInfo = CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "MOON1", "MOON1", 0, 1, ""), "MIVARO_MOON1.png");
			CardManager.Add(PluginPrefix, cardInfo);
		}

		/// <summary>
		/// 阿尔忒弥斯
		/// </summary>
		private void Addabl2()
		{
			// 新增卡牌·阿尔忒弥斯
			CardInfo cardInfo = CardExtensions.AddTribes(
				//	添加外观
				CardExtensions.AddAppearances(
					//	进化目标
					CardExtensions.SetEvolve(
						//	能力
						CardExtensions.AddAbilities(
							//	血骨能：5血+8骨+3能
							CardExtensions.SetCost(
								//	图片路径MIVARO_abl2.png
								CardExtensions.SetPortrait(
									//	【PluginPrefix，abl2，阿尔忒弥斯，5攻，8血】
									CardManager.New(PluginPrefix, "abl2", "阿尔忒弥斯", 5, 8, ""
									), "MIVARO_abl2.png"), 5, 8, 3),
							//	Ability:: 能力
							new Ability[]
							{
								(Ability)61,
								(Ability)53,
								GuidManager.GetEnumValue<Ability>("bitty45.inscryption.sigils", "Nonexistent Soul")
							}
						// 变形选项：变成MIVARO_abl1，变形数：1
						), "MIVARO_abl1", 1
					// 添加外观
					), new CardAppearanceBehaviour.Appearance[2]
					{
						LogoAppearance,
						GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait")
					}
				// 添加种族
				), wu_tribe
			);
			// abl2 gets no meta category, so the code here never offers it directly. Its evolve
			// target, MIVARO_abl1, and abl1's target, MIVARO_abl2, each use a count of 1, so the
			// two evolve settings point at each other in a cycle.
			CardManager.Add(PluginPrefix, cardInfo);
		}

		/// <summary>
		/// 阿波罗
		/// </summary>
		private void Addabl1()
		{
			// 新增卡牌·阿波罗
			CardInfo cardInfo = CardExtensions.AddTribes(
				//	添加外观
				CardExtensions.AddAppearances(
					//	进化目标
					CardExtensions.SetEvolve(
						//	元类
						CardExtensions.AddMetaCategories(
							//	能力
							CardExtensions.AddAbilities(
								//	血骨能：5血+8骨+3能
								CardExtensions.SetCost(
									//	图片路径MIVARO_abl1.png
									CardExtensions.SetPortrait(
										//	【PluginPrefix，abl1，阿波罗，5攻，8血】
										CardManager.New(PluginPrefix, "abl1", "阿波罗", 5, 8, "嘉登那快如闪电般的星流之眼"
										), "MIVARO_abl1.png"), 5, 8, 3),
								//	Ability:: 能力
								new Ability[]
								{
									(Ability)61,
									(Ability)25,
									GuidManager.GetEnumValue<Ability>("bitty45.inscryption.sigils", "Nonexistent Soul")
								}),
						//	元类
						new CardMetaCategory[2]
						{
							CardMetaCategory.ChoiceNode,
							CardMetaCategory.TraderOffer
						}
					// 变形选项：变成MIVARO_abl2，变形数：1
					), "MIVARO_abl2", 1
					// 添加外观
					), new CardAppearanceBehaviour.Appearance[2]
					{
						LogoAppearance,
						GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait")
					}
					// 添加种族
				), wu_tribe
			);
			// Of the pair, only abl1 carries ChoiceNode and TraderOffer. Both evolve names are
			// string literals and are not built from PluginPrefix. If abl1, abl2 or the prefix is
			// renamed, those strings must be updated to match the registered names.
			CardManager.Add(PluginPrefix, cardInfo);

		}

		/// <summary>
		/// BT
		/// </summary>
		private void AddBT()
		{
			// BT is a 4/2 card that costs 3 blood, with the single numeric sigil 54 cast straight
			// to Ability. Its Rare meta category goes together with the RareCardBackground
			// appearance, the same pairing Pucci1 uses.
			CardInfo cardInfo = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddMetaCategories(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "BT", "BT", 4, 2, ""), "MIVARO_BT.png"), 3, 0, 0), new Ability[1]
			{
				(Ability)54
			}), new CardMetaCategory[1]
			{
				CardMetaCategory.Rare
			}), new CardAppearanceBehaviour.Appearance[3]
			{
				CardAppearanceBehaviour.Appearance.RareCardBackground,
				LogoAppearance,
				GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait")
			}), wu_tribe);
			CardManager.Add(PluginPrefix, cardInfo);
		}

		/// <summary>
		/// 一百年的时光
		/// </summary>
		private void Addybn()
		{
			// SetCost(2, 4) gives 2 blood and 4 bones; energy is not passed. ybn is a 1/1 with
			// numeric sigils 4 and 25. abl1 also has 25 and abl also has 4.
			CardInfo cardInfo = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddMetaCategories(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "ybn", "一百年的时光", 1, 1, "..."), "MIVARO_ybn.png"), 2, 4), new Ability[2]
			{
				(Ability)4,
				(Ability)25
			}), new CardMetaCategory[2]
			{
				CardMetaCategory.ChoiceNode,
				CardMetaCategory.TraderOffer
			}), new CardAppearanceBehaviour.Appearance[2]
			{
				LogoAppearance,
				GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait")
			}), wu_tribe);
			CardManager.Add(PluginPrefix, cardInfo);
		}

		// 帝皇蟹
		private void Addxpx2()
		{
			// xpx2 is the evolve target of xpx1. It is a 2/4 that costs 2 blood and 3 bones, with
			// sigil 15 and one sigil from another plugin. It has no meta category, so nothing here
			// offers it directly.
			CardInfo cardInfo = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "xpx2", "帝皇蟹", 2, 4, ""), "MIVARO_xpx2.png"), 2, 3), new Ability[2]
			{
				(Ability)15,
				GuidManager.GetEnumValue<Ability>("extraVoid.inscryption.voidSigils", "Thick Shell")
			}), new CardAppearanceBehaviour.Appearance[2]
			{
				LogoAppearance,
				GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait")
			}), wu_tribe);
			CardManager.Add(PluginPrefix, cardInfo);
		}
		
		// 小螃蟹，进化为帝皇蟹
		private void Addxpx1()
		{
			// xpx1 is a 1/2 that costs 1 blood and 2 bones, with sigils 5 and 13, and it is
			// offered at choice and trader nodes. SetEvolve names MIVARO_xpx2 with a count of 1.
			// That literal has to match the name registered for xpx2 whenever either one changes.
			CardInfo cardInfo = CardExtensions.AddTribes(
					// 添加外观
					CardExtensions.AddAppearances(
					// 定义进化目标帝皇蟹
					CardExtensions.SetEvolve(
					// 元类：选择节点、交易
					CardExtensions.AddMetaCategories(
					// 定义卡面能力
					CardExtensions.AddAbilities(
					// 调整卡面数值：1血+2骨
					CardExtensions.SetCost(
					// 设置卡面图片路径MIVARO_xpx1.png
					CardExtensions.SetPortrait(
						// 通过插件prefix前缀+xpx1识别为xpx1，xpx1的名字为“小螃蟹”，1基础攻击+2基础血量，附带介绍
						CardManager.New(PluginPrefix, "xpx1", "小螃蟹", 1, 2, "一只可爱的小螃蟹，长大之后变成什么呢？"), "MIVARO_xpx1.png"), 1, 2, 0), new Ability[2]
						{
							(Ability)5,
							(Ability)13,
						}), new CardMetaCategory[2]
						{
							CardMetaCategory.ChoiceNode,
							CardMetaCategory.TraderOffer
						}), "MIVARO_xpx2", 1), new CardAppearanceBehaviour.Appearance[2]
					{
						LogoAppearance,
						GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait")
					}), wu_tribe);
					CardManager.Add(PluginPrefix, cardInfo);
		}

		/// <summary>
		/// 恶魔
		/// </summary>
		private void Addem()
		{
			// em is a 5/5 for 4 blood with the single numeric sigil 24, offered at choice and
			// trader nodes.
			CardInfo cardInfo = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddMetaCategories(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "em", "恶魔", 5, 5, "..."), "MIVARO_em.png"), 4, 0, 0), new Ability[1]
			{
				(Ability)24
			}), new CardMetaCategory[2]
			{
				CardMetaCategory.ChoiceNode,
				CardMetaCategory.TraderOffer
			}), new CardAppearanceBehaviour.Appearance[2]
			{
				LogoAppearance,
				GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait")
			}), wu_tribe);
			CardManager.Add(PluginPrefix, cardInfo);
		}

		/// <summary>
		/// 奥伯龙
		/// </summary>
		private void Addabl()
		{
			// abl is a 1/1 that costs 2 blood and 2 bones. Every other card here that gets a tribe
			// gets wu_tribe, but abl gets Tribe.Insect. Its second sigil comes from another
			// plugin.
			CardInfo cardInfo = CardExtensions.AddTribes(CardExtensions.AddAppearances(CardExtensions.AddMetaCategories(CardExtensions.AddAbilities(CardExtensions.SetCost(CardExtensions.SetPortrait(CardManager.New(PluginPrefix, "abl", "奥伯龙", 1, 1, ""), "MIVARO_abl.png"), 2, 2, 0), new Ability[2]
			{
				(Ability)4,
				GuidManager.GetEnumValue<Ability>("org.memez4life.inscryption.customsigils","Song of sleep")//催眠曲
			}), new CardMetaCategory[2]
			{
				CardMetaCategory.ChoiceNode,
				CardMetaCategory.TraderOffer
			}), new CardAppearanceBehaviour.Appearance[2]
			{
				LogoAppearance,
				GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait")
			}), Tribe.Insect);
			CardManager.Add(PluginPrefix, cardInfo);

		}

		/// <summary>
		/// 声明 普奇
		/// </summary>
		private void AddPucci1()
		{
			// 新增卡牌
			CardInfo cardInfo = CardManager.New(PluginPrefix, "Pucci1", "普奇神父", 2, 3, "美国佛罗里达州绿海豚监狱的教诲师，通称“普奇神父”")
			//   设置图片路径MIVARO_Pucci1.png，血骨能：2血+0骨+0能
			.SetPortrait("MIVARO_Pucci1.png").SetCost(2, 0, 0)
			//   能力与元类
			.AddAbilities(MelsaLor.Tran1.ability).AddMetaCategories(CardMetaCategory.Rare)
			//   外观
			.AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance,
				GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"));
			// The same extension methods are called in chained form here, so the steps read left
			// to right instead of inside out. Pucci1 is the only Pucci card with a description and
			// a meta category (Rare). Pucci2 to Pucci15 copy its display name, 2/3 stats, 2-blood
			// cost, portrait and appearances.
			CardManager.Add(PluginPrefix, cardInfo);
			// onePerDeck limits a deck to one copy of this card. It is set on the same object
			// after the Add call rather than inside the builder chain.
			cardInfo.onePerDeck = true;
		}

		/// <summary>
		/// Pucci2 differs from Pucci1 in three ways: it takes MelsaLor.Tran2's ability, has an
		/// empty description and has no meta category. Each PucciN through 14 takes
		/// MelsaLor.TranN's ability in the same way.
		/// </summary>
		private void AddPucci2()
		{
			CardInfo cardInfo = CardManager.New(PluginPrefix, "Pucci2", "普奇神父", 2, 3, "")
			.SetPortrait("MIVARO_Pucci1.png").SetCost(2, 0, 0)
			.AddAbilities(MelsaLor.Tran2.ability)
			.AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance,
				GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"));
			CardManager.Add(PluginPrefix, cardInfo);
			// Each Pucci card sets onePerDeck separately, so the limit is per card id: a deck
			// could hold Pucci1 and Pucci2 together.
			cardInfo.onePerDeck = true;
		}

		/// <summary>
		/// Pucci3 reads MelsaLor.Tran3.ability at the moment this method runs. A value assigned
		/// later is not seen by the registered card.
		/// </summary>
		private void AddPucci3()
		{
			CardInfo cardInfo = CardManager.New(PluginPrefix, "Pucci3", "普奇神父", 2, 3, "")
			.SetPortrait("MIVARO_Pucci1.png").SetCost(2, 0, 0)
			.AddAbilities(MelsaLor.Tran3.ability)
			.AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance,
				GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"));
			CardManager.Add(PluginPrefix, cardInfo);
			cardInfo.onePerDeck = true;
		}

		/// <summary>
		/// Pucci4 reuses the MIVARO_Pucci1.png portrait, as every Pucci card does. A different
		/// image for this card would need a change to this string only.
		/// </summary>
		private void AddPucci4()
		{
			CardInfo cardInfo = CardManager.New(PluginPrefix, "Pucci4", "普奇神父", 2, 3, "")
			.SetPortrait("MIVARO_Pucci1.png").SetCost(2, 0, 0)
			.AddAbilities(MelsaLor.Tran4.ability)
			.AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance,
				GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"));
			CardManager.Add(PluginPrefix, cardInfo);
			cardInfo.onePerDeck = true;
		}

		/// <summary>
		/// Pucci5 follows the same template and pairs with MelsaLor.Tran5.
		/// </summary>
		private void AddPucci5()
		{
			CardInfo cardInfo = CardManager.New(PluginPrefix, "Pucci5", "普奇神父", 2, 3, "")
			.SetPortrait("MIVARO_Pucci1.png").SetCost(2, 0, 0)
			.AddAbilities(MelsaLor.Tran5.ability)
			.AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance,
				GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"));
			CardManager.Add(PluginPrefix, cardInfo);
			cardInfo.onePerDeck = true;
		}

		private void AddPucci6()
		{
			CardInfo cardInfo = CardManager.New(PluginPrefix, "Pucci6", "普奇神父", 2, 3, "")
			.SetPortrait("MIVARO_Pucci1.png").SetCost(2, 0, 0)
			.AddAbilities(MelsaLor.Tran6.ability)
			.AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance,
				GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"));
			CardManager.Add(PluginPrefix, cardInfo);
			cardInfo.onePerDeck = true;
		}

		/// <summary>
		/// Pucci7 has no meta category, so like Pucci2 to Pucci15 it is not added to any choice,
		/// trader or rare pool by this code.
		/// </summary>
		private void AddPucci7()
		{
			CardInfo cardInfo = CardManager.New(PluginPrefix, "Pucci7", "普奇神父", 2, 3, "")
			.SetPortrait("MIVARO_Pucci1.png").SetCost(2, 0, 0)
			.AddAbilities(MelsaLor.Tran7.ability)
			.AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance,
				GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"));
			CardManager.Add(PluginPrefix, cardInfo);
			cardInfo.onePerDeck = true;
		}

		private void AddPucci8()
		{
			CardInfo cardInfo = CardManager.New(PluginPrefix, "Pucci8", "普奇神父", 2, 3, "")
			.SetPortrait("MIVARO_Pucci1.png").SetCost(2, 0, 0)
			.AddAbilities(MelsaLor.Tran8.ability)
			.AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance,
				GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"));
			CardManager.Add(PluginPrefix, cardInfo);
			cardInfo.onePerDeck = true;
		}

		private void AddPucci9()
		{
			CardInfo cardInfo = CardManager.New(PluginPrefix, "Pucci9", "普奇神父", 2, 3, "")
			.SetPortrait("MIVARO_Pucci1.png").SetCost(2, 0, 0)
			.AddAbilities(MelsaLor.Tran9.ability)
			.AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance,
				GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"));
			CardManager.Add(PluginPrefix, cardInfo);
			cardInfo.onePerDeck = true;
		}

		/// <summary>
		/// Pucci10 follows the same template, with MelsaLor.Tran10's ability.
		/// </summary>
		private void AddPucci10()
		{
			CardInfo cardInfo = CardManager.New(PluginPrefix, "Pucci10", "普奇神父", 2, 3, "")
			.SetPortrait("MIVARO_Pucci1.png").SetCost(2, 0, 0)
			.AddAbilities(MelsaLor.Tran10.ability)
			.AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance,
				GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"));
			CardManager.Add(PluginPrefix, cardInfo);
			cardInfo.onePerDeck = true;
		}

		private void AddPucci11()
		{
			CardInfo cardInfo = CardManager.New(PluginPrefix, "Pucci11", "普奇神父", 2, 3, "")
			.SetPortrait("MIVARO_Pucci1.png").SetCost(2, 0, 0)
			.AddAbilities(MelsaLor.Tran11.ability)
			.AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance,
				GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"));
			CardManager.Add(PluginPrefix, cardInfo);
			cardInfo.onePerDeck = true;
		}

		private void AddPucci12()
		{
			CardInfo cardInfo = CardManager.New(PluginPrefix, "Pucci12", "普奇神父", 2, 3, "")
			.SetPortrait("MIVARO_Pucci1.png").SetCost(2, 0, 0)
			.AddAbilities(MelsaLor.Tran12.ability)
			.AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance,
				GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"));
			CardManager.Add(PluginPrefix, cardInfo);
			cardInfo.onePerDeck = true;
		}

		/// <summary>
		/// Pucci13 follows the same template, with MelsaLor.Tran13's ability.
		/// </summary>
		private void AddPucci13()
		{
			CardInfo cardInfo = CardManager.New(PluginPrefix, "Pucci13", "普奇神父", 2, 3, "")
			.SetPortrait("MIVARO_Pucci1.png").SetCost(2, 0, 0)
			.AddAbilities(MelsaLor.Tran13.ability)
			.AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance,
				GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"));
			CardManager.Add(PluginPrefix, cardInfo);
			cardInfo.onePerDeck = true;
		}

		/// <summary>
		/// Pucci14 is the last card that takes a Tran ability. It uses MelsaLor.Tran14.
		/// </summary>
		private void AddPucci14()
		{
			CardInfo cardInfo = CardManager.New(PluginPrefix, "Pucci14", "普奇神父", 2, 3, "")
			.SetPortrait("MIVARO_Pucci1.png").SetCost(2, 0, 0)
			.AddAbilities(MelsaLor.Tran14.ability)
			.AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance,
				GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"));
			CardManager.Add(PluginPrefix, cardInfo);
			cardInfo.onePerDeck = true;
		}

		private void AddPucci15()
		{
			// AddAbilities is called here with no arguments, which passes an empty array, so
			// Pucci15 ends up with no sigil at all. All its other settings match the other Pucci
			// cards.
			CardInfo cardInfo = CardManager.New(PluginPrefix, "Pucci15", "普奇神父", 2, 3, "")
			.SetPortrait("MIVARO_Pucci1.png").SetCost(2, 0, 0)
			.AddAbilities()
			.AddAppearances(CardAppearanceBehaviour.Appearance.RareCardBackground, LogoAppearance,
				GuidManager.GetEnumValue<CardAppearanceBehaviour.Appearance>("spapi.inscryption.coloredportraits","ColoredPortrait"));
			CardManager.Add(PluginPrefix, cardInfo);
			cardInfo.onePerDeck = true;
		}
	}
}
