/*
 * Drives the Pucci chain. Activating the sigil on Pucci 1 to 14 turns the card into the next one
 * on the board and in the deck, and prints a line. At 1 health the activation is refused. Pucci16
 * dying and Pucci17 resolving both carry on to Pucci18, whose timing sigil trades bones and health
 * for faster time. Time returns to normal when that card dies.
 */
using System.Linq;
using DiskCardGame;
using UnityEngine;
using Xunit;

public class PucciTests : GameTest
{
    [Fact]
    public void TranSigilsTurnEachPucciIntoTheNextOnBoardAndInDeck()
    {
        // Entry n-1 is the last line that activating Pucci n must print.
        string[] lines = { "螺旋阶梯", "独角仙", "废墟街道", "无花果塔", "独角仙", "德蕾莎之道", "独角仙", "特异点", "乔托", "天使", "绣球花", "独角仙", "特异点" };
        for (int n = 1; n <= 13; n++)
        {
            // The base constructor runs once per test and not once per loop step, so the deck is
            // cleared by hand each round.
            RunState.Run.playerDeck.Cards.Clear();
            RunState.Run.playerDeck.AddCard(CardLoader.GetCardByName("MIVARO_Pucci" + n));
            PlayableCard card = Place("MIVARO_Pucci" + n);
            Activate(card, 1);
            Assert.Equal("MIVARO_Pucci" + (n + 1), Board.PlayerSlotsCopy[0].Card.Info.name);
            Assert.Equal(2, card.Health);
            // A deck of exactly one name shows the old card was removed, not just the new one
            // added.
            Assert.Equal(new[] { "MIVARO_Pucci" + (n + 1) }, DeckNames);
            Assert.Equal(lines[n - 1], LastLineShown);
        }
    }

    [Fact]
    public void Tran1KeepsTheGrownStatsOnTheNewDeckCard()
    {
        CardInfo grown = CardLoader.GetCardByName("MIVARO_Pucci1");
        // The +1 attack and +2 health mod must reach the new deck card, which is checked as 3
        // attack and 5 health.
        grown.Mods.Add(new CardModificationInfo { attackAdjustment = 1, healthAdjustment = 2 });
        Activate(Place(grown), 1);
        CardInfo inDeck = RunState.Run.playerDeck.Cards.Single();
        Assert.Equal(("MIVARO_Pucci2", 3, 5), (inDeck.name, inDeck.Attack, inDeck.Health));
    }

    [Fact]
    public void Tran14MakesPucci15AndHandsOverGreenBaby()
    {
        RunState.Run.playerDeck.AddCard(CardLoader.GetCardByName("MIVARO_Pucci14"));
        Activate(Place("MIVARO_Pucci14"), 1);
        Assert.Equal("MIVARO_Pucci15", Board.PlayerSlotsCopy[0].Card.Info.name);
        Assert.Equal(new[] { "MIVARO_Pucci15", "MIVARO_Gbaby" }, DeckNames);
        CardInfo inHand = Singleton<PlayerHand>.Instance.CardsInHand.Single().Info;
        // Green baby goes into the deck and also into the hand, where it must cost no blood.
        Assert.Equal(("MIVARO_Gbaby", 0), (inHand.name, inHand.cost));
        Assert.Contains("秘密皇帝", Shown.ToString());
    }

    [Fact]
    public void TranAtOneHealthOnlyShowsTheRefusal()
    {
        PlayableCard card = Place("MIVARO_Pucci1");
        // Two damage leaves 1 health, so the activation must keep the name and health unchanged
        // and show only the refusal line.
        Run(card.TakeDamage(2, null));
        Activate(card, 1);
        Assert.Equal(("MIVARO_Pucci1", 1), (Board.PlayerSlotsCopy[0].Card.Info.name, card.Health));
        Assert.Equal("灵魂力量（生命值）不足", LastLineShown);
    }

    [Fact]
    public void Pucci16DyingBecomesPucci17ThenPucci18()
    {
        RunState.Run.playerDeck.AddCard(CardLoader.GetCardByName("MIVARO_Pucci16"));
        PlayableCard card = Place("MIVARO_Pucci16");
        // One death runs the whole chain: Pucci16 becomes Pucci17, which resolves into Pucci18.
        // The deck ends with Pucci18 alone.
        Run(card.Die(false));
        string[] shown = Shown.ToString().TrimEnd().Split('\n');
        Assert.StartsWith("The table changes", shown[0]);
        // Index 0 is the table-change notice, and the dialogue runs from index 1, so index 9 is
        // its ninth line.
        Assert.Equal(("将我普奇引至天堂的就是你们", "那个位置！就在这里！"), (shown[1], shown[9]));
        Assert.Equal("MIVARO_Pucci18", Board.PlayerSlotsCopy[0].Card.Info.name);
        Assert.Equal(new[] { "MIVARO_Pucci18" }, DeckNames);
    }

    [Fact]
    public void Pucci17ResolvingBecomesPucci18()
    {
        RunState.Run.playerDeck.AddCard(CardLoader.GetCardByName("MIVARO_Pucci17"));
        // Placing the card is enough, with no activation: Pucci17 turns into Pucci18 as it
        // resolves on the board.
        Place("MIVARO_Pucci17");
        Assert.Equal("MIVARO_Pucci18", Board.PlayerSlotsCopy[0].Card.Info.name);
        Assert.Equal(new[] { "MIVARO_Pucci18" }, DeckNames);
    }

    [Fact]
    public void TimingSpeedsTimeUpForTurnEndAttackAndUntilDeath()
    {
        PlayableCard pucci = Place("MIVARO_Pucci18");
        PlayableCard other = Place("MIVARO_jz", 1);
        Run(pucci.TriggerHandler.OnTrigger(Trigger.TurnEnd, true));
        // Before timing is on, a turn end gives no InfiniteScaler to the card in slot 1.
        Assert.False(Board.PlayerSlotsCopy[1].Card.HasAbility(Ability.InfiniteScaler));

        // Example: 5 bones and 5 health become 0 bones and 4 health. The time scale doubles from 1
        // to 2, and fixedDeltaTime doubles from its recorded starting value.
        Activate(pucci, 5);
        Assert.Equal((4, 0), (pucci.Health, Singleton<ResourcesManager>.Instance.PlayerBones));
        Assert.Contains("时间要开始加速了", Shown.ToString());
        Assert.Equal("当前为2倍", LastLineShown);
        Assert.Equal((2f, SolneMex.Plugin.StartingFixedDeltaTime * 2), (Time.timeScale, Time.fixedDeltaTime));

        Run(pucci.TriggerHandler.OnTrigger(Trigger.TurnEnd, true));
        // Once time is sped up, a turn end gives InfiniteScaler to the other card but not to Pucci
        // itself.
        Assert.True(other.HasAbility(Ability.InfiniteScaler));
        Assert.False(pucci.HasAbility(Ability.InfiniteScaler));
        Run(pucci.TriggerHandler.OnTrigger(Trigger.AttackEnded));
        // The attack ending moves the life balance from its reset value of 0 to 2.
        Assert.Equal(2, Singleton<LifeManager>.Instance.Balance);
        Run(pucci.Die(false));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void TimingWithTooFewBonesDoesNothing()
    {
        PlayableCard pucci = Place("MIVARO_Pucci18");
        // One bone fewer than the five used above is refused: health, bones and time scale stay
        // the same and nothing is printed.
        Activate(pucci, 4);
        Assert.Equal((5, 4, 1f), (pucci.Health, Singleton<ResourcesManager>.Instance.PlayerBones, Time.timeScale));
        Assert.Empty(Shown.ToString());
    }
}
