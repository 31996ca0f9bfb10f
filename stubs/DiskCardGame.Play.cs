// Plain stand-in for the card game Inscryption (namespace DiskCardGame) in play: the board, the cards on
// it with their sigils' behaviours, triggers, and the managers the plug-in calls. Animations, views and
// waits do nothing; dialogue and table colours print a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using InscryptionAPI.Card;
using UnityEngine;

namespace DiskCardGame
{
    public enum Trigger { None, ResolveOnBoard, ActivatedAbility, TurnEnd, AttackEnded, Die }

    public enum View { Default, Board }

    public enum Emotion { Neutral }

    public class DialogueEvent
    {
        public enum Speaker { Single }
    }

    public class Singleton<T> : MonoBehaviour where T : Singleton<T>, new()
    {
        private static T instance;

        /// <summary>
        /// Here the first call creates the instance with new; in the game the instance is an object
        /// already in the scene.
        /// </summary>
        public static T Instance => instance ??= new T();
    }

    public abstract class TriggerReceiver : MonoBehaviour
    {
        internal PlayableCard card;

        public virtual bool RespondsToResolveOnBoard() => false;

        public virtual IEnumerator OnResolveOnBoard() { yield break; }

        public virtual bool RespondsToOtherCardResolve(PlayableCard otherCard) => false;

        public virtual bool RespondsToTurnEnd(bool playerTurnEnd) => false;

        public virtual IEnumerator OnTurnEnd(bool playerTurnEnd) { yield break; }

        public virtual bool RespondsToAttackEnded() => false;

        public virtual IEnumerator OnAttackEnded() { yield break; }

        public virtual bool RespondsToDie(bool wasSacrifice, PlayableCard killer) => false;

        public virtual IEnumerator OnDie(bool wasSacrifice, PlayableCard killer) { yield break; }
    }

    public abstract class AbilityBehaviour : TriggerReceiver
    {
        public PlayableCard Card => card;

        public abstract Ability Ability { get; }

        protected IEnumerator PreSuccessfulTriggerSequence() { yield break; }
    }

    public abstract class ActivatedAbilityBehaviour : AbilityBehaviour
    {
        public virtual int BonesCost => 0;

        public abstract IEnumerator Activate();

        // The player pays the bones first; with too few, nothing happens.
        public IEnumerator OnActivatedAbility()
        {
            ResourcesManager resources = Singleton<ResourcesManager>.Instance;
            if (resources.PlayerBones < BonesCost)
                yield break;
            resources.PlayerBones -= BonesCost;
            yield return Activate();
        }
    }

    public abstract class SpecialCardBehaviour : TriggerReceiver
    {
        public PlayableCard PlayableCard => card;
    }

    public abstract class CardAppearanceBehaviour : MonoBehaviour
    {
        public enum Appearance { None, AltPortrait, AlternatingBloodDecal, GoldEmission, RareCardBackground }

        public PlayableCard Card { get; internal set; }

        public abstract void ApplyAppearance();
    }

    public class CardRenderInfo
    {
        public bool forceEmissivePortrait;
    }

    public class CardAnimationController
    {
        /// <summary>
        /// Each effect does nothing here, while in the game these play the card's animations.
        /// </summary>
        public void LightNegationEffect() { }

        public void StrongNegationEffect() { }

        public void PlayTransformAnimation() { }
    }

    public class CardTriggerHandler
    {
        private readonly PlayableCard card;

        public CardTriggerHandler(PlayableCard card) => this.card = card;

        public IEnumerator OnTrigger(Trigger trigger, params object[] otherArgs)
        {
            foreach (TriggerReceiver receiver in card.Behaviours.ToList())
            {
                if (trigger == Trigger.ResolveOnBoard && receiver.RespondsToResolveOnBoard())
                    yield return receiver.OnResolveOnBoard();
                else if (trigger == Trigger.ActivatedAbility && receiver is ActivatedAbilityBehaviour activated && activated.Ability == (Ability)otherArgs[0])
                    yield return activated.OnActivatedAbility();
                else if (trigger == Trigger.TurnEnd && receiver.RespondsToTurnEnd((bool)otherArgs[0]))
                    yield return receiver.OnTurnEnd((bool)otherArgs[0]);
                else if (trigger == Trigger.AttackEnded && receiver.RespondsToAttackEnded())
                    yield return receiver.OnAttackEnded();
                else if (trigger == Trigger.Die && receiver.RespondsToDie((bool)otherArgs[0], (PlayableCard)otherArgs[1]))
                    yield return receiver.OnDie((bool)otherArgs[0], (PlayableCard)otherArgs[1]);
            }
        }
    }

    public class PlayableCard : MonoBehaviour
    {
        private int damage;

        /// <summary>
        /// Here the card is built with new from its data; in Unity a MonoBehaviour is a component
        /// on a game object and is not made with a constructor.
        /// </summary>
        public PlayableCard(CardInfo info)
        {
            TriggerHandler = new CardTriggerHandler(this);
            SetInfo(info);
        }

        public CardInfo Info { get; private set; }
        public CardSlot Slot { get; set; }
        public bool Dead { get; private set; }
        public List<TriggerReceiver> Behaviours { get; private set; }
        public CardTriggerHandler TriggerHandler { get; }
        public CardAnimationController Anim { get; } = new CardAnimationController();
        public CardRenderInfo RenderInfo { get; } = new CardRenderInfo();
        public int MaxHealth => Info.Health;
        public int Health => MaxHealth - damage;
        public int Attack => Info.Attack;

        public bool HasAbility(Ability ability) => Info.Abilities.Contains(ability);

        public bool IsPlayerCard() => Slot == null || Slot.IsPlayerSlot;

        // One behaviour for each ability and special ability that the modding library registered a type for.
        public void SetInfo(CardInfo info)
        {
            Info = info;
            IEnumerable<Type> types = info.Abilities.Distinct().Select(a => AbilityManager.AllAbilities.Find(full => full.Info.ability == a)?.AbilityBehavior)
                .Concat(info.specialAbilities.Distinct().Select(FullBehaviour<SpecialTriggeredAbility>.BehaviourOf));
            Behaviours = types.Where(type => type != null).Select(type =>
            {
                TriggerReceiver receiver = (TriggerReceiver)Activator.CreateInstance(type);
                receiver.card = this;
                return receiver;
            }).ToList();
        }

        public void RenderCard()
        {
            foreach (Type type in Info.appearanceBehaviour.Select(FullBehaviour<CardAppearanceBehaviour.Appearance>.BehaviourOf).Where(type => type != null))
            {
                CardAppearanceBehaviour appearance = (CardAppearanceBehaviour)Activator.CreateInstance(type);
                appearance.Card = this;
                appearance.ApplyAppearance();
            }
        }

        public IEnumerator TakeDamage(int damage, PlayableCard attacker)
        {
            this.damage += damage;
            if (Health <= 0)
                yield return Die(false, attacker);
        }

        public IEnumerator Die(bool wasSacrifice, PlayableCard killer = null)
        {
            Dead = true;
            if (Slot != null && Slot.Card == this)
                Slot.Card = null;
            yield return TriggerHandler.OnTrigger(Trigger.Die, wasSacrifice, killer);
        }

        public IEnumerator TransformIntoCard(CardInfo evolvedInfo, Action preTransformCallback = null, Action onTransformedCallback = null)
        {
            preTransformCallback?.Invoke();
            SetInfo(evolvedInfo);
            RenderCard();
            onTransformedCallback?.Invoke();
            yield break;
        }
    }

    public class CardSlot : MonoBehaviour
    {
        public PlayableCard Card;
        public bool IsPlayerSlot;
    }

    public class BoardManager : Singleton<BoardManager>
    {
        private readonly List<CardSlot> playerSlots = Enumerable.Range(0, 4).Select(_ => new CardSlot { IsPlayerSlot = true }).ToList();
        private readonly List<CardSlot> opponentSlots = Enumerable.Range(0, 4).Select(_ => new CardSlot()).ToList();

        public View CombatView => View.Board;
        public List<CardSlot> PlayerSlotsCopy => new List<CardSlot>(playerSlots);
        public List<CardSlot> OpponentSlotsCopy => new List<CardSlot>(opponentSlots);

        // Patched by the plug-in through Harmony: kept out of line, with its parameter named info.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator CreateCardInSlot(CardInfo info, CardSlot slot)
        {
            PlayableCard card = new PlayableCard(info) { Slot = slot };
            slot.Card = card;
            card.RenderCard();
            yield return card.TriggerHandler.OnTrigger(Trigger.ResolveOnBoard);
        }
    }

    public class ResourcesManager : Singleton<ResourcesManager>
    {
        public int PlayerBones;
    }

    public class PlayerHand : Singleton<PlayerHand>
    {
        public List<PlayableCard> CardsInHand = new List<PlayableCard>();
    }

    public class CardSpawner : Singleton<CardSpawner>
    {
        public IEnumerator SpawnCardToHand(CardInfo info, List<CardModificationInfo> temporaryMods = null, float onDrawnTriggerDelay = 0f)
        {
            // The temporary mods and the draw delay are ignored here; the game applies the mods to
            // the spawned card.
            Singleton<PlayerHand>.Instance.CardsInHand.Add(new PlayableCard(info));
            yield break;
        }
    }

    public class TurnManager : Singleton<TurnManager>
    {
        public bool IsPlayerTurn { get; set; } = true;
    }

    public class LifeManager : Singleton<LifeManager>
    {
        // Damage dealt to the opponent tips the scale up, damage to the player down.
        public int Balance;

        public IEnumerator ShowDamageSequence(int damage, int numWeights, bool toPlayer, float waitAfter = 0.125f,
            object alternateWeightPrefab = null, float spawnDelay = 0f, bool changeView = true)
        {
            Balance += toPlayer ? -damage : damage;
            yield break;
        }
    }

    public class TextDisplayer : Singleton<TextDisplayer>
    {
        public enum LetterAnimation { None }

        // Prints the message without its colour and size tags.
        public IEnumerator ShowUntilInput(string message, float effectFOVOffset = -2.5f, float effectEyelidIntensity = 0.5f,
            Emotion emotion = Emotion.Neutral, LetterAnimation letterAnimation = LetterAnimation.None,
            DialogueEvent.Speaker speaker = DialogueEvent.Speaker.Single)
        {
            // Returns at once, where the game keeps the text on screen until the player gives
            // input.
            Console.WriteLine(Regex.Replace(message, @"\[[^\]]*\]", ""));
            yield break;
        }
    }

    public class ViewManager : Singleton<ViewManager>
    {
        /// <summary>
        /// Does nothing here; in the game it moves the camera to the given view.
        /// </summary>
        public void SwitchToView(View view, bool immediate = false, bool lockAfterSwitch = false) { }
    }

    public class GameColors : Singleton<GameColors>
    {
        public Color nearWhite = new Color(0.9f, 0.9f, 0.85f), marigold = new Color(0.9f, 0.6f, 0.1f),
            glowRed = new Color(1f, 0.2f, 0.2f), gray = new Color(0.5f, 0.5f, 0.5f), lightGray = new Color(0.7f, 0.7f, 0.7f);
    }

    public class TableVisualEffectsManager : Singleton<TableVisualEffectsManager>
    {
        public void ChangeTableColors(params Color[] colors) => Console.WriteLine($"The table changes to {colors.Length} new colours");
    }
}
