/*
 * Shows a loading screen while the next scene loads. It activates one random limb object and plays
 * the intro or normal loading animation, depending on whether the intro has been passed. After
 * timeBeforeLoad it starts an asynchronous load of the scene chosen from FlowControl.currentScene.
 * Meanwhile Update runs a single countdown that first reveals the tips and then shows a new random
 * tip each time it expires.
 */
using UnityEngine;
using Google2u;
using System.Collections;
using UnityEngine.SceneManagement;

public class LoadingManager : MonoBehaviour {

  [Header ("Time Before Loading")]
  public float timeBeforeLoad;

  [Header ("Tips times")]
  public float timeToAppearTips;
  public float timeBetweenTips;
  public bool enableTips;
  bool tipsActive=false;
  /// <summary>
  /// Shared countdown for both tip phases. It starts at timeToAppearTips and is reset to
  /// timeBetweenTips after each expiry.
  /// </summary>
  float currentTimer;


  [Header ("References")]
  public Animator loadingAnimator;
  private int a_loadingNormal = Animator.StringToHash ("loadingNormal");
  private int a_loadingIntro = Animator.StringToHash ("loadingIntro");
  private int a_activateTips = Animator.StringToHash ("activateTips");
  private int a_nextTip = Animator.StringToHash ("nextTip");
  public UILabel tipsLabel;
  public GameObject[] loadingLimbs;
  public AsyncOperation async;

  LanguageManager lang;


  int lastTip;
  int currentRandomTip;
  int currentRandomLimb = 0;
  int maxNumberOfTips;

  [Header ("DEMO QUOTES")]
  public UILabel demoquotesLabel;

  void Start()
  {
    LoadRandomLimb ();

    if (Singleton<FlowControl>.instance.introPassed == true) {
      ActivateAnimation (1);
    } else {
      ActivateAnimation (0);
    }

    Invoke ("LoadNextSceneInvoke", timeBeforeLoad);

    currentTimer = timeToAppearTips;

    Resources.UnloadUnusedAssets ();
  }

  void Update ()
  {
    if (tipsActive == false) {
      RunTimer (0);
    } else {
      RunTimer (1);
    }
  }

  /// <summary>
  /// Example: with timeToAppearTips 3 and timeBetweenTips 5, tips appear about 3 seconds in and
  /// then change about every 5 seconds. Each reset happens on the frame the timer reaches zero or
  /// below.
  /// </summary>
  void RunTimer (int type)
  {
    if (currentTimer > 0) {
      currentTimer -= Time.deltaTime;
    } else {
      if (type == 0) {
        ActivateTips ();
      } else if (type == 1) {
        NextTip ();
      }
      currentTimer = timeBetweenTips;
    }
  }

  void LoadRandomLimb ()
  {
    if (loadingLimbs.Length > 0) {
      // Random.Range with ints excludes the upper bound, so the index is 0 to 8 whatever the array
      // length. A null slot leaves no limb shown.
      currentRandomLimb = UnityEngine.Random.Range (0, 9);
      if (loadingLimbs [currentRandomLimb] != null) {
        loadingLimbs [currentRandomLimb].SetActive (true);
      }
    }
  }

  void ActivateTips ()
  {
    loadingAnimator.SetTrigger (a_activateTips);
    SetNewRandomTip ();

    tipsActive = true;
  }

  void NextTip ()
  {
    loadingAnimator.SetTrigger (a_nextTip);
    SetNewRandomTip ();
  }

  public void SetNewRandomTip ()
  {
    if (lang == null) {
      lang = new LanguageManager ();
    }

    maxNumberOfTips = Mathf.FloorToInt (Tips.Instance.Rows.Count);

    // Picks come from Random.Range(1, count), so tips run from 1 to count - 1. The loop repeats
    // until the pick differs from the previous one, and lastTip starts at 0, so the first pick is
    // always accepted.
    while (true) {
      currentRandomTip = UnityEngine.Random.Range (1, maxNumberOfTips);

      if (currentRandomTip != lastTip) {
        lastTip = currentRandomTip;
        print (currentRandomTip);
        break;
      }
    }
    // The tip row holds a localization key, which is looked up again to get the displayed text.
    tipsLabel.text = lang.UIGetRow (Tips.Instance.GetRow ("Tip_" + currentRandomTip)._Tip)._TEXT;
  }

  public void SetDemoTexts(){
    if (lang == null) {
      lang = new LanguageManager ();
    }

    // Picks demo1 to demo10, because the upper bound of 11 is excluded.
    demoquotesLabel.text = lang.UIGetRow ("demo"+UnityEngine.Random.Range (1, 11))._TEXT;
  }

  private void ActivateAnimation (int type)
  {
    if (type == 0) {
      loadingAnimator.SetTrigger (a_loadingIntro);
    } else if (type == 1) {
      loadingAnimator.SetTrigger (a_loadingNormal);
    }
  }

  IEnumerator ChangeScene (string scene)
  {
    // The load's AsyncOperation is stored in the public async field.
    async = SceneManager.LoadSceneAsync (scene);
    yield return null;
  }

  void LoadNextSceneInvoke ()
  {
    print ("LOADING");
    // Any scene value not listed, including the main menu itself, loads mainMenuScene.
    switch (Singleton<FlowControl>.instance.currentScene) {
    case Scenes.GamePlay:
      StartCoroutine (ChangeScene (Singleton<FlowControl>.instance.gameplayScene));
      break;
    case Scenes.StoryModeFlow:
      StartCoroutine (ChangeScene (Singleton<FlowControl>.instance.storyModeFlowScene));
      break;
    case Scenes.Extras:
      StartCoroutine (ChangeScene (Singleton<FlowControl>.instance.extrasScene));
      break;
    case Scenes.Credits:
      StartCoroutine (ChangeScene (Singleton<FlowControl>.instance.creditScene));
      break;
    default:
      StartCoroutine (ChangeScene (Singleton<FlowControl>.instance.mainMenuScene));

      break;
    }
    print ("LOADING NEXT");
  }


}
