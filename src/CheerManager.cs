/*
 * Plays crowd cheer animations for two players by subscribing to UFE's cheer and dismember events
 * in Start and unsubscribing in OnDestroy.
 */
using UnityEngine;

public class CheerManager : MonoBehaviour 
	{

		public Animator cheerP1Animator;
		public Animator cheerP2Animator;

		UFE ufe;

		void Start () 
			{
			ufe = FindObjectOfType(typeof(UFE)) as UFE;
			ufe.OnCheer += OnCheer;
			ufe.OnDismember += OnDismember;
			}

		void OnDestroy ()
			{
			if (ufe != null)
				{
				ufe.OnCheer -= OnCheer;
				ufe.OnDismember -= OnDismember;
				}
			}

		/// <summary>
		/// A dismember counts as a good cheer for the opponent, so player 1's event triggers player
		/// 2's animator and the reverse.
		/// </summary>
		void OnDismember(GutsCharacterInfo player, Members member, bool debug)
			{
			// If Player1
			if (player.playerNum == 1)
				{
				OnCheer (CheerType.Good, 2);
				}

			// If Player2
			else if (player.playerNum == 2)
				{
				OnCheer (CheerType.Good, 1);
				}
			}


		void OnCheer(CheerType _cheerType, int _player)
			{
			switch (_player) 
				{
				case 1:
					// The trigger name joins "Cheer" with the enum name, so CheerType.Good gives
					// "CheerGood". Players other than 1 and 2 trigger nothing.
					cheerP1Animator.SetTrigger("Cheer" + _cheerType.ToString());
					break;
				case 2:
					cheerP2Animator.SetTrigger("Cheer" + _cheerType.ToString());
					break;
				}
			}
	}
