/*
 * Spends 1 health of the card to make it MIVARO_Pucci6 permanently. Activate refuses at 1 health
 * with a message. Otherwise it damages the card by 1 and calls BreakCage, which edits the run
 * deck, transforms the in-play card and displays a caption before a short pause.
 */
using System.Collections;
using SolneMex;
using DiskCardGame;
using UnityEngine;
using static SolneMex.Plugin;

namespace MelsaLor;
    public class Tran5 : ActivatedAbilityBehaviour
    {
        /// <summary>
        /// One value for the whole class; the Ability property returns it for every instance.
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
            // Exactly 1 health shows only the message, with no damage or transform.
            if (base.Card.Health == 1)
            {
                yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]灵魂力量[c:]（生命值）[c:bR]不足[c:]", -2.5f, 0.5f, Emotion.Neutral, TextDisplayer.LetterAnimation.None);
            }
            if(base.Card.Health > 1)
            {
                // Self-damage of 1, with the card as source. Health 4 leaves 3 before the
                // transform.
                yield return base.Card.TakeDamage(1, base.Card);
                yield return this.BreakCage(true);
            }
        }

        private IEnumerator BreakCage(bool fromBattle)
        {
			string creatureWithinId = "MIVARO_Pucci6";
			if (fromBattle)
			{
                // The card's own Info goes first, then fourteen removals by name covering
                // MIVARO_Pucci1 to MIVARO_Pucci14.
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
                // The order matters: adding MIVARO_Pucci6 after its own removal keeps this fresh
                // copy in the deck.
                RunState.Run.playerDeck.AddCard(CardLoader.GetCardByName(creatureWithinId));
				yield return base.Card.TransformIntoCard(CardLoader.GetCardByName(creatureWithinId));
                yield return Singleton<TextDisplayer>.Instance.ShowUntilInput("[c:bR]独角仙[c:]", -2.5f, 0.5f, Emotion.Neutral, TextDisplayer.LetterAnimation.None);
			}
			// Both values of fromBattle reach this one-second wait before the coroutine ends.
			yield return new WaitForSeconds(1f);
			yield break;
		}

    }
