/*
 * Checks what the plug-in registers on load: one tribe, fifteen sigils in order, 108 uniquely
 * named cards, three starter decks and one challenge. It also checks that every evolution,
 * ice-cube and tail name on a new card resolves to a real card. A card holding an ice-cube card
 * must also carry a sigil that can spawn it.
 */
using System;
using System.Linq;
using DiskCardGame;
using InscryptionAPI.Ascension;
using InscryptionAPI.Card;
using Xunit;

public class LoadTests : GameTest
{
    [Fact]
    public void AwakeRegistersTribeSigilsCardsDecksAndChallenge()
    {
        Assert.Contains("Loaded SolneMex!", LoadLog.ToString());
        Assert.Equal("wu_tribe", TribeManager.NewTribes.Single().name);
        Assert.Equal(new[] { "螺旋阶梯", "独角仙", "废墟街道", "无花果塔", "独角仙", "德蕾莎之道", "独角仙", "特异点", "乔托", "天使", "绣球花", "独角仙", "特异点", "秘密皇帝", "天堂制造" },
            AbilityManager.AllAbilities.Select(full => full.Info.rulebookName));
        // Rulebook names repeat (独角仙 appears four times and 特异点 twice), yet there must still be 15
        // distinct ability values.
        Assert.Equal(15, AbilityManager.AllAbilities.Select(full => full.Info.ability).Distinct().Count());

        string[] names = CardManager.AllCardsCopy.Select(card => card.name).ToArray();
        Assert.Equal(108, names.Length);
        // Distinct drops later repeats, so this comparison fails as soon as any card name appears
        // twice.
        Assert.Equal(names.Distinct(), names);
        Assert.Subset(names.ToHashSet(), new[] { "MIVARO_bbfdl2", "MIVARO_MOON1", "MIVARO_cs", "MIVARO_wdzy", "!GIANTCARD_MOON" }.ToHashSet());
        CardInfo fujizhe = CardLoader.GetCardByName("MIVARO_fujizhe");
        // The tuple is attack, health, bones cost and energy cost, in that order.
        Assert.Equal((4, 2, 6, 4), (fujizhe.Attack, fujizhe.Health, fujizhe.bonesCost, fujizhe.energyCost));

        Assert.Equal(new[] { "zm: MIVARO_jz MIVARO_zm1 MIVARO_xxq", "hjy: MIVARO_jz MIVARO_hjydm1 MIVARO_xxq", "Pucci: MIVARO_jz MIVARO_Pucci1 MIVARO_xxq" },
            StarterDeckManager.NewDecks.Select(deck => deck.title + ": " + string.Join(" ", deck.cards.Select(card => card.name))));
        AscensionChallengeInfo challenge = ChallengeManager.NewChallenges.Single();
        Assert.Equal(("封魔之月", 100), (challenge.title, challenge.pointValue));
    }

    // A card shows its own portrait, not the one named for the card it evolves into.
    [Fact]
    public void EveryEvolutionIceCubeAndTailIsACard()
    {
        foreach (CardInfo card in CardManager.NewCards)
        {
            foreach (string name in new[] { card.evolveIntoName, card.iceCubeName, card.tailName }.Where(name => name != null))
                Assert.Equal(name, CardLoader.GetCardByName(name).name);
            // The card name is passed as the message, so a failure says which card broke the rule.
            Assert.True(card.evolveIntoName == null || card.evolveIntoName != card.portraitTex.texture.name, card.name);
        }
    }

    // Of the game's own sigils only IceCube spawns the card within; another mod's sigil (a value the game's enum lacks) may too.
    [Fact]
    public void EveryIceCubeHasACardWithinAndEveryCardWithinASigilToSpawnIt()
    {
        foreach (CardInfo card in CardManager.NewCards)
            if (card.abilities.Contains(Ability.IceCube))
                Assert.True(card.iceCubeName != null, card.name);
            else if (card.iceCubeName != null)
                Assert.True(card.abilities.Any(ability => !Enum.IsDefined(ability)), card.name);
    }
}
