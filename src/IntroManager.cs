/*
 * Waits on the intro screen for player one to press any of the listed buttons. It then announces
 * the Intro menu state, raises OnPress and, 1.75 seconds later, asks GeneralManager to go to the
 * menu. FixedUpdate does the polling and ChangeToMenu does the transition. The startIntro flag
 * they share stops the polling after the first accepted press.
 */
using UnityEngine;

public class IntroManager : MonoBehaviour {

  private GeneralManager gm;

  private bool startIntro=true;

  public delegate void IntroHandler ();
  public event IntroHandler OnPress;

  private void FireOnPress ()
  {
    if (OnPress != null) {
      OnPress ();
    }
  }

  private void Awake(){
    gm = FindObjectOfType<GeneralManager> ();
  }

  private void FixedUpdate(){

    if (startIntro == false)
      return;
    
    // Three checks must pass before players[0] is indexed: the flow control has started, the
    // player manager exists, and it holds at least one player.
    if (Singleton<FlowControl> .instance.flowControlStarted && Singleton<FlowControl>.instance.gutsPlayerManager!=null && Singleton<FlowControl>.instance.gutsPlayerManager.players.Count>0)
      if (Singleton<FlowControl>.instance.gutsPlayerManager.players [0].Actions.ActionA.WasPressed || 
        Singleton<FlowControl>.instance.gutsPlayerManager.players[0].Actions.ActionB.WasPressed ||
        Singleton<FlowControl> .instance.gutsPlayerManager.players [0].Actions.ActionX.WasPressed ||
        Singleton<FlowControl> .instance.gutsPlayerManager.players [0].Actions.ActionY.WasPressed ||
        Singleton<FlowControl> .instance.gutsPlayerManager.players [0].Actions.Start.WasPressed ||
        Singleton<FlowControl> .instance.gutsPlayerManager.players [0].Actions.RightBumper.WasPressed ||
        Singleton<FlowControl> .instance.gutsPlayerManager.players [0].Actions.LeftBumper.WasPressed ||
        Singleton<FlowControl> .instance.gutsPlayerManager.players [0].Actions.Left.WasPressed ||
        Singleton<FlowControl> .instance.gutsPlayerManager.players [0].Actions.Right.WasPressed ||
        Singleton<FlowControl> .instance.gutsPlayerManager.players [0].Actions.Up.WasPressed ||
        Singleton<FlowControl> .instance.gutsPlayerManager.players [0].Actions.Down.WasPressed ||
        Singleton<FlowControl> .instance.gutsPlayerManager.players [0].Actions.LeftTrigger.WasPressed ||
        Singleton<FlowControl> .instance.gutsPlayerManager.players [0].Actions.RightTrigger.WasPressed) {
        ChangeToMenu ();
      }
    
  }

  /// <summary>
  /// The state event fires first. GoToMenu is then queued by name through Invoke, so that method
  /// must keep its name. Polling is switched off before OnPress listeners run.
  /// </summary>
  public void ChangeToMenu(){
    FireNewState ();
    Invoke ("GoToMenu", 1.75f);
    startIntro = false;
    FireOnPress ();
  }

  private void GoToMenu(){
    gm.GoToMenu ();
  }

  private void FireNewState(){
    Singleton<FlowControl>.instance.FireOnNewState (MenuStates.Intro);
  }



}
