/*
 * Implements an activated card ability that speeds up the game clock and, while sped up, makes
 * cards act again at turn end. Each activation costs the card 1 health, raises Speed by one and
 * writes it to Time.timeScale through SetTimeScale. When Speed is above 1, each turn end re-fires
 * end-of-turn triggers on the living cards of the side whose turn ended and gives each of them an
 * InfiniteScaler mod. After each attack the card deals Speed damage, and its death sets the scale
 * back to 1.
 */
using DiskCardGame;
using InscryptionAPI.Card;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace MelsaLor
{
	public class Timing : ActivatedAbilityBehaviour
	{
		public static Ability ability;

		/// <summary>
		/// Taken from the time scale when the behaviour is created and truncated, so a scale of 1.5
		/// starts Speed at 1.
		/// </summary>
		private int Speed = (int)Time.timeScale;
		/// <summary>
		/// Counts paid activations and is only read to pick the first one for extra dialogue.
		/// </summary>
		private int Activations;

		private void SetTimeScale(float speed)
		{
			Time.timeScale = speed;
			// The physics step is scaled with the time scale, so at scale 3 it becomes three times
			// the plugin's starting step.
			Time.fixedDeltaTime = SolneMex.Plugin.StartingFixedDeltaTime * Time.timeScale;
		}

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
				return 5;
			}
		}
		
		public override bool RespondsToDie(bool wasSacrifice, PlayableCard killer)
		{
			return true;
		}
		
		public override bool RespondsToAttackEnded()
		{
			return true;
		}
		
		public override bool RespondsToTurnEnd(bool playerTurnEnd)
		{
			return true;
		}
		
		public override bool RespondsToOtherCardResolve(PlayableCard otherCard)
		{
			return true;
		}
		
		public override IEnumerator OnTurnEnd(bool playerTurnEnd)
		{
			// At Speed 1 the whole turn-end sequence is skipped.
			if (Speed > 1)
			{
				Singleton<ViewManager>.Instance.SwitchToView(Singleton<BoardManager>.Instance.CombatView, false, false);
				base.Card.Anim.LightNegationEffect();
				yield return PreSuccessfulTriggerSequence();

				if(playerTurnEnd)
				{
					foreach (CardSlot playerSlot in Singleton<BoardManager>.Instance.PlayerSlotsCopy)
					{
						// This card is excluded from the player side, and the base.Card check
						// stops the loop's effects once this card is gone.
						if (playerSlot.Card != null && !playerSlot.Card.Dead && base.Card && playerSlot.Card != base.Card)
						{
							base.Card.Anim.LightNegationEffect();
							yield return new WaitForSeconds(0.2f);
							base.Card.Anim.StrongNegationEffect();
							yield return new WaitForSeconds(0.2f);
							base.Card.Anim.StrongNegationEffect();
							yield return new WaitForSeconds(0.3f);
							playerSlot.Card.Anim.PlayTransformAnimation();
							// A card that already has InfiniteScaler first gets a Trigger.None
							// pass. Every card then gets TurnEnd fired again, flagged by whether
							// it belongs to the side whose turn it is.
							if (playerSlot.Card.HasAbility(Ability.InfiniteScaler))
							{
								yield return playerSlot.Card.TriggerHandler.OnTrigger(Trigger.None, playerSlot.Card.IsPlayerCard() == TurnManager.Instance.IsPlayerTurn);
							}
							yield return playerSlot.Card.TriggerHandler.OnTrigger(Trigger.TurnEnd, playerSlot.Card.IsPlayerCard() == TurnManager.Instance.IsPlayerTurn);
							yield return new WaitForSeconds(0.3f);
							playerSlot.Card.Anim.PlayTransformAnimation();
							// The original mods are appended to the clone, then InfiniteScaler is
							// added, before SetInfo swaps the info in and RenderCard redraws it.
							CardInfo cardInfo = playerSlot.Card.Info.Clone() as CardInfo;
							foreach (CardModificationInfo mod in playerSlot.Card.Info.Mods)
							{
								cardInfo.Mods.Add(mod);
							}
							cardInfo.Mods.Add(new CardModificationInfo(Ability.InfiniteScaler));
							playerSlot.Card.SetInfo(cardInfo);
							playerSlot.Card.RenderCard();
							yield return new WaitForSeconds(0.3f);
						}
					}
				}
				if(!playerTurnEnd)
				{
					// The opponent side runs the same steps without excluding this card and
					// flashes the target card first.
					foreach (CardSlot opponentSlot in Singleton<BoardManager>.Instance.OpponentSlotsCopy)
					{
						if (opponentSlot.Card != null && !opponentSlot.Card.Dead)
						{
							opponentSlot.Card.Anim.LightNegationEffect();
							yield return new WaitForSeconds(0.2f);
							base.Card.Anim.StrongNegationEffect();
							yield return new WaitForSeconds(0.2f);
							base.Card.Anim.StrongNegationEffect();
							yield return new WaitForSeconds(0.3f);
							opponentSlot.Card.Anim.PlayTransformAnimation();
							if (opponentSlot.Card.HasAbility(Ability.InfiniteScaler))
							{
								yield return opponentSlot.Card.TriggerHandler.OnTrigger(Trigger.None, opponentSlot.Card.IsPlayerCard() == TurnManager.Instance.IsPlayerTurn);
							}
							yield return opponentSlot.Card.TriggerHandler.OnTrigger(Trigger.TurnEnd, opponentSlot.Card.IsPlayerCard() == TurnManager.Instance.IsPlayerTurn);
							yield return new WaitForSeconds(0.3f);
							opponentSlot.Card.Anim.PlayTransformAnimation();
							CardInfo cardInfo = opponentSlot.Card.Info.Clone() as CardInfo;
							foreach (CardModificationInfo mod in opponentSlot.Card.Info.Mods)
							{
								cardInfo.Mods.Add(mod);
							}
							cardInfo.Mods.Add(new CardModificationInfo(Ability.InfiniteScaler));
							opponentSlot.Card.SetInfo(cardInfo);
							opponentSlot.Card.RenderCard();
							yield return new WaitForSeconds(0.3f);
						}
					}
				}
				yield return new WaitForSeconds(0.2f);
			}
		}
		
		public override IEnumerator OnAttackEnded()
		{
			// Two dialogue lines appear only above Speed 5.
			if(Speed > 5)
			{
				yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]我将创造一个新的世界！[c:]");
				yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]而你！莱西！将永远迷失在历史的长河中！[c:]");
			}
			// Speed serves as both the damage and the weight count, with toPlayer false, so Speed
			// 3 means 3 damage shown as 3 weights.
			yield return Singleton<LifeManager>.Instance.ShowDamageSequence(Speed, Speed, false, 0.125f, null, 0f, true);
		}

		public override IEnumerator OnDie(bool wasSacrifice, PlayableCard killer)
		{
			yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]这！不可能！[c:]");
			// Runs after the dialogue, putting the time scale and physics step back to normal
			// speed.
			SetTimeScale(1f);
		}
		
		public override IEnumerator Activate()
		{
			// Exactly 1 health only shows a message and nothing changes, while 0 or less matches
			// neither branch.
			if (base.Card.Health == 1)
			{
				yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]灵魂力量[c:]（生命值）[c:bR]不足[c:]");
			}
			if (base.Card.Health > 1)
			{
				yield return base.Card.TakeDamage(1, base.Card);
				Speed++;
				Activations++;
				// Only the first activation shows these lines, and only while Speed stays below 5,
				// so starting from scale 1 it reaches Speed 2.
				if(Activations == 1 && Speed < 5)
				{
				yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]再说一次[c:]");
				yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]时间要开始加速了[c:]");
				}
			yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]当前为[c:]" + Speed + "倍");
				// The new Speed is shown to the player before it is applied as the time scale.
				SetTimeScale(Speed);
			}
		}
	}
}
