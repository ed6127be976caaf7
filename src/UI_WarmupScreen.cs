/*
 * Mirrors the WarmupManager on the same GameObject onto the warmupItems array. The navigation
 * index from each event picks the item to highlight or select, and lastIndex remembers the last
 * item touched so the next change can clear its highlight.
 */
using UnityEngine;

public class UI_WarmupScreen : MonoBehaviour 
{

    public UI_WarmupItem[] warmupItems;

    // Reference to the Warmup Manager
    private WarmupManager warmupmanager;

    // Store the last menu item selected
    private int lastIndex;


    private void Awake()
    {
        warmupmanager = GetComponent<WarmupManager>();
        warmupmanager.OnChangeSelected += warmupmanager_OnChangeSelected;
        warmupmanager.OnEnterScreen += warmupmanager_OnEnterScreen;
        warmupmanager.OnExitScreen += warmupmanager_OnExitScreen;
        warmupmanager.OnSelectButton += warmupmanager_OnSelectButton;
    }

    void warmupmanager_OnSelectButton (int navigationIndex)
    {
        // Selecting only sets the Selected bool and leaves the highlight on; every index must lie
        // within warmupItems.
        warmupItems [navigationIndex].Select ();
        lastIndex = navigationIndex;
    }

    void warmupmanager_OnExitScreen (int navigationIndex)
    {
    }

    void warmupmanager_OnChangeSelected (int navigationIndex)
    {
        // Turning the old item off before turning the new one on keeps one highlight when both
        // indices are equal.
        warmupItems[lastIndex].Highlight(false);
        warmupItems[navigationIndex].Highlight(true);
        lastIndex = navigationIndex;
    }

    void warmupmanager_OnEnterScreen (int navigationIndex)
    {
        warmupItems[navigationIndex].Highlight(true);
        lastIndex = navigationIndex;
    }

    void OnDestroy()
    {
        warmupmanager.OnChangeSelected -= warmupmanager_OnChangeSelected;
        warmupmanager.OnEnterScreen -= warmupmanager_OnEnterScreen;
        warmupmanager.OnExitScreen -= warmupmanager_OnExitScreen;
        warmupmanager.OnSelectButton -= warmupmanager_OnSelectButton;
    }
}
