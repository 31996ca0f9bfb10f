/*
 * Paying 1 bone on a card with more than 1 health deals it 1 self-damage and turns it into
 * MIVARO_Pucci15. It also grants a MIVARO_Gbaby card. BreakCage first removes this card and the
 * Pucci1 to Pucci14 names from the run deck, then adds Pucci15. It then transforms the board card,
 * adds Gbaby to the deck, spawns that same info into the hand, and shows two text lines in turn.
 */
using System.Collections;
using DiskCardGame;
using UnityEngine;

namespace MelsaLor 
{	
	public class Tran14 : ActivatedAbilityBehaviour
	{
		public static Ability ability;

		public override Ability Ability
		{
			get
			{
				return ability;
			}
		}

		public override int BonesCost
		{
			get
			{
				return 1;
			}
		}
		
		public override IEnumerator Activate()
		{
			// A card at 1 health only gets the warning, so no Gbaby is granted.
			if (base.Card.Health == 1)
			{
				yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]灵魂力量[c:]（生命值）[c:bR]不足[c:]");
			}
			else
			{
				if (base.Card.Health > 1)
				{
					yield return base.Card.TakeDamage(1, base.Card);
					yield return BreakCage(true);
				}
			}
			yield break;
		}
		private IEnumerator BreakCage(bool fromBattle)
		{
			// Pucci15 is not among the names removed below, so any copy already in the deck stays.
			string creatureWithinId = "MIVARO_Pucci15";
			if (fromBattle)
			{
				RunState.Run.playerDeck.RemoveCard(base.Card.Info);
				RunState.Run.playerDeck.RemoveCardByName("MIVARO_Pucci1");
				RunState.Run.playerDeck.RemoveCardByName("MIVARO_Pucci2");
				RunState.Run.playerDeck.RemoveCardByName("MIVARO_Pucci3");
				RunState.Run.playerDeck.RemoveCardByName("MIVARO_Pucci4");
				RunState.Run.playerDeck.RemoveCardByName("MIVARO_Pucci5");
				RunState.Run.playerDeck.RemoveCardByName("MIVARO_Pucci6");
				RunState.Run.playerDeck.RemoveCardByName("MIVARO_Pucci7");
				RunState.Run.playerDeck.RemoveCardByName("MIVARO_Pucci8");
				RunState.Run.playerDeck.RemoveCardByName("MIVARO_Pucci9");
				RunState.Run.playerDeck.RemoveCardByName("MIVARO_Pucci10");
				RunState.Run.playerDeck.RemoveCardByName("MIVARO_Pucci11");
				RunState.Run.playerDeck.RemoveCardByName("MIVARO_Pucci12");
				RunState.Run.playerDeck.RemoveCardByName("MIVARO_Pucci13");
				RunState.Run.playerDeck.RemoveCardByName("MIVARO_Pucci14");
				RunState.Run.playerDeck.AddCard(CardLoader.GetCardByName(creatureWithinId));
				yield return base.Card.TransformIntoCard(CardLoader.GetCardByName(creatureWithinId));
				yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]秘密皇帝[c:]");
				CardInfo gbaby = CardLoader.GetCardByName("MIVARO_Gbaby");
				RunState.Run.playerDeck.AddCard(gbaby);
				// The cost is set on the same CardInfo object that is spawned to hand below, so
				// the hand copy costs 0.
				gbaby.cost = 0;
				// The camera returns to the default view before the card is spawned into the hand.
				Singleton<ViewManager>.Instance.SwitchToView(View.Default, false, false);
				yield return Singleton<CardSpawner>.Instance.SpawnCardToHand(gbaby, null, 0.25f);
				yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]这下就可以揭开一切的序幕了?[c:]");
			}
			yield return new WaitForSeconds(1f);
			yield break;
		}		
	}
}
