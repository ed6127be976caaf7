/*
 * Drives the visual side of the pause move-list screen by listening to events from a
 * PauseMovesetlistManager on the same GameObject. Tab events move the Highlighted flag on the
 * moveTabs animators from the remembered index to the new one. Most tab changes, and stance
 * changes that are not an intro, show one randomly picked loading limb with a loadingIn trigger
 * and hide it after a real-time delay. lastLimb and _actualRandomLimb record which limb is
 * showing, so a restart or a screen exit can hide the right one.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UI_PauseMovesetlist : MonoBehaviour {
    public Animator[] moveTabs;
    /// <summary>
    /// Fetched from this GameObject in Awake; every handler below is driven by its events.
    /// </summary>
    PauseMovesetlistManager movesetlistmanager;
    /// <summary>
    /// Index of the tab that is highlighted now, so the next tab change can turn it off first.
    /// </summary>
    int oldIndex = 0;
    int lastLimb = 0;

    public Animator pauseanim;

    public GameObject[] loadingLimbs;
    int _actualRandomLimb = 0;
    int a_Highlighted = Animator.StringToHash("Highlighted");
    int a_loadingIn = Animator.StringToHash("loadingIn");
    int a_loadingOut = Animator.StringToHash("loadingOut");

    private void Awake()
    {
        movesetlistmanager = GetComponent<PauseMovesetlistManager>();
        movesetlistmanager.OnTabChange += Movesetlistmanager_OnTabChange;
        movesetlistmanager.OnEnterScreen += Movesetlistmanager_OnEnterScreen;
        movesetlistmanager.OnExitScreen += Movesetlistmanager_OnExitScreen;
        movesetlistmanager.OnChangeStance += Movesetlistmanager_OnChangeStance;
    }

    /// <summary>
    /// Cancels any pending delayed hide and hides the last limb; an intro stance change stops there
    /// without starting a new loading animation.
    /// </summary>
    private void Movesetlistmanager_OnChangeStance(bool _isHeal, Limbs _limbs, bool _isIntro)
    {
        StopAllCoroutines();
        loadingLimbs[lastLimb].SetActive(false);
        if (!_isIntro)
        {
            OnLoadingIn();
        }
    }

    private void Movesetlistmanager_OnExitScreen(int _index)
    {
        moveTabs[_index].SetBool(a_Highlighted, false);
        LoadingOut(_actualRandomLimb);
    }

    private void Movesetlistmanager_OnEnterScreen(int _index)
    {
        oldIndex = _index;
        moveTabs[_index].SetBool(a_Highlighted, true);
    }

    private void Movesetlistmanager_OnTabChange(int _index, PauseMovesetlistManager.MoveSetTab _tab)
    {
        moveTabs[oldIndex].SetBool(a_Highlighted, false);
        oldIndex = _index;
        moveTabs[_index].SetBool(a_Highlighted, true);
        // For the Upoint tab no new limb is shown; the one already showing is hidden after half a
        // second instead.
        if (_tab != PauseMovesetlistManager.MoveSetTab.Upoint)
        {
            OnLoadingIn();
        }
        else
        {
            StartCoroutine(OnLoadingOut(_actualRandomLimb, 0.5f));
        }
    }

    void OnLoadingIn()
    {
        // Stopping coroutines first cancels a pending hide from an earlier call, so that older
        // LoadingOut cannot hide the limb picked below.
        StopAllCoroutines();
        loadingLimbs[lastLimb].SetActive(false);
        pauseanim.SetTrigger(a_loadingIn); 
        // The int overload of Random.Range excludes its upper bound, so passing the length lets
        // every entry of loadingLimbs be picked. With 5 limbs, the result is 0 to 4. With a single limb it
        // is always 0.
        int _rand = Random.Range(0, loadingLimbs.Length);
        lastLimb = _rand;
        loadingLimbs[_rand].SetActive(true);
        _actualRandomLimb = _rand;
        // The limb is hidden 4.5 seconds later unless another call stops this coroutine first.
        StartCoroutine(OnLoadingOut(_rand, 4.5f));
    }
    /// <summary>
    /// WaitForSecondsRealtime counts unscaled time, so the delay still runs out when Time.timeScale
    /// is zero.
    /// </summary>
    IEnumerator OnLoadingOut(int _limb, float _delay)
    {
        yield return new WaitForSecondsRealtime(_delay);
        LoadingOut(_limb);
    }

    void LoadingOut(int _limb)
    {

        pauseanim.SetTrigger(a_loadingOut);
        loadingLimbs[_limb].SetActive(false);
    }

    /// <summary>
    /// Detaches the tab, enter and exit handlers added in Awake, so the manager stops calling into
    /// this destroyed component.
    /// </summary>
    private void OnDestroy()
    {
        movesetlistmanager.OnTabChange -= Movesetlistmanager_OnTabChange;
        movesetlistmanager.OnEnterScreen -= Movesetlistmanager_OnEnterScreen;
        movesetlistmanager.OnExitScreen -= Movesetlistmanager_OnExitScreen;
    }
}
