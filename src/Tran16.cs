/*
 * Registers a special triggered ability under the plug-in's GUID. Its coroutine swaps Pucci17 for
 * Pucci18 in the run's deck and turns the card on the board into Pucci18, but only when called
 * from battle. Either way it then pauses briefly.
 */
using System.Collections;
using DiskCardGame;
using InscryptionAPI.Card;
using UnityEngine;

namespace SolneMex
{
    public partial class Plugin
    {
    public partial class Tran16
    {
        public static readonly SpecialTriggeredAbility Heaven =
            SpecialTriggeredAbilityManager.Add(PluginGuid, "Heaven2", typeof(Tran16)).Id;

        private IEnumerator BreakCage(bool fromBattle)
        {
            if (fromBattle)
            {
                CardInfo pucci18 = CardLoader.GetCardByName("MIVARO_Pucci18");
                // The deck is changed as well as the card on the board, so the new form stays once
                // this battle ends.
                RunState.Run.playerDeck.RemoveCardByName("MIVARO_Pucci17");
                RunState.Run.playerDeck.AddCard(pucci18);
                yield return this.PlayableCard.TransformIntoCard(pucci18);
            }
            yield return new WaitForSeconds(0.5f);
            yield break;
        }
    }
    }
}
