/*
 * Watches the first player's buttons on each physics step once flow control has started, and
 * returns the game to the main menu on a press of A, B, X, Y or Start.
 */
using UnityEngine;

/// <summary>
/// Script que volta ao menu principal quando o jogador aperta um botão nos créditos.
/// </summary>
public class CreditHelper : MonoBehaviour {

    void FixedUpdate()
    {
        if (Singleton<FlowControl>.instance.flowControlStarted)
        {
            // Checking the manager and the player count first keeps players[0] from being read
            // before any player exists.
            if (Singleton<FlowControl>.instance.gutsPlayerManager != null && Singleton<FlowControl>.instance.gutsPlayerManager.players.Count > 0)
            {
                if (Singleton<FlowControl>.instance.gutsPlayerManager.players[0].Actions.ActionA.WasPressed || Singleton<FlowControl>.instance.gutsPlayerManager.players[0].Actions.ActionB.WasPressed || Singleton<FlowControl>.instance.gutsPlayerManager.players[0].Actions.ActionX.WasPressed || Singleton<FlowControl>.instance.gutsPlayerManager.players[0].Actions.ActionY.WasPressed || Singleton<FlowControl>.instance.gutsPlayerManager.players[0].Actions.Start.WasPressed)
                {
                    ChangeToMenu();
                }
            }
        }
    }

    public void ChangeToMenu()
    {
        Singleton<FlowControl>.instance.GoToMainMenu();
    }
}
