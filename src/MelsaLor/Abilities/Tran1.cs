/*
 * When this card's ability is activated for 1 bone and the card has more than 1 health, it deals 1
 * damage to itself and becomes MIVARO_Pucci2. Activate checks health and then calls BreakCage.
 * BreakCage first rewrites RunState.Run.playerDeck, and only then transforms the card on the
 * board. The new deck entry keeps the old card's attack and max health as stat adjustments.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DiskCardGame;
//变形组-激活能力-常态监狱~6生命
//点击活性（1骨头）后，如果生命值不足，显示“灵魂力量（生命值）不足”，如果超过1点，一次性减少1生命值，并将常态监狱变为下一形态。
namespace MelsaLor 
{	
	public class Tran1 : ActivatedAbilityBehaviour
	{
		/// <summary>
		/// Static, so every Tran1 instance reports the same Ability id through the Ability
		/// property.
		/// </summary>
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
			// At exactly 1 health the self-hit would be lethal, so only the warning text shows. A
			// health value below 1 matches neither branch and does nothing.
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
			CardInfo cardToTransformInto = CardLoader.GetCardByName("MIVARO_Pucci2");
			if (fromBattle)
			{
				// This card's own info is removed before the stage names, so the deck loses this
				// copy and any listed Pucci stage before the new form is added.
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
				RunState.Run.playerDeck.AddCard(cardToTransformInto);
				// The adjustments are measured from base values of 3 health and 2 attack. Example:
				// MaxHealth 6 and Attack 2 give +3 health and +0 attack.
				CardModificationInfo keptStats = new CardModificationInfo{healthAdjustment = base.Card.MaxHealth - 3, attackAdjustment = base.Card.Attack - 2};
				RunState.Run.playerDeck.ModifyCard(cardToTransformInto, keptStats);
				yield return base.Card.TransformIntoCard(cardToTransformInto);
				yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]螺旋阶梯[c:]");
				yield return new WaitForSeconds(1f);
			}
			yield return new WaitForSeconds(1f);
			yield break;
		}
		[SerializeField]
		private List<CardSlot> opponentSlots = new List<CardSlot>();

	}

}
