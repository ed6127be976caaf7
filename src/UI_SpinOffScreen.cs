/*
 * Mirrors SpinOffManager navigation and purchase events onto spinOffItems, using each event's
 * index into spinOffItems, inappPrices and the manager's inappItems. lastIndex holds the
 * previously highlighted item, so a selection change can turn it off in the style it was drawn
 * with: blocked with a price if its inapp item is locked, plain otherwise. Both exit events reset
 * lastIndex to 0.
 */
using UnityEngine;

public class UI_SpinOffScreen : MonoBehaviour {

    [Header("Selectables")]
    public UI_SpinOffItem[] spinOffItems;

    private SpinOffManager spinOffManager;
    private string[] inappPrices;
    private int lastIndex;

    void Awake() {
        // Found by type in the scene; when none exists no handlers are attached, but prices are
        // still filled below.
        spinOffManager = FindObjectOfType<SpinOffManager>();
        if (spinOffManager != null) {
            spinOffManager.OnChangeSelected += OnChangeSelected;
            spinOffManager.OnChangeSelectedLocked += SpinOffManager_OnChangeSelectedLocked;
            spinOffManager.OnSelectButton += OnSelectButton;
            spinOffManager.OnEnterScreen += OnEnterScreen;
            spinOffManager.OnEnterScreenLocked += SpinOffManager_OnEnterScreenLocked;
            spinOffManager.OnExitScreen += OnExitScreen;
            spinOffManager.OnExitScreenLocked += SpinOffManager_OnExitScreenLocked;
            spinOffManager.OnBuy += SpinOffManager_OnBuy;
            spinOffManager.OnBuyFailed += SpinOffManager_OnBuyFailed;

        } else {
            print("No Manager in UI_SpinOffScreen");
        }

        // One price per item so navigation indices line up; every slot reads the start price of
        // the same gamemode row.
        inappPrices = new string[spinOffItems.Length];
        for (int i=0; i<inappPrices.Length; i++) {
            print(Google2u.Prices.Instance.GetRow(InAppPurchaseItems.gamemode.ToString())._STARTPRICE);
            inappPrices[i] = Google2u.Prices.Instance.GetRow(InAppPurchaseItems.gamemode.ToString())._STARTPRICE;
        }

    }

    void SpinOffManager_OnExitScreenLocked(int navigationIndex) {
        spinOffItems[navigationIndex].HighlightBlocked(false, inappPrices[navigationIndex]);
        // Resets so the next selection change compares against the first item.
        lastIndex = 0;
    }

    void SpinOffManager_OnEnterScreenLocked(int navigationIndex) {
        spinOffItems[navigationIndex].HighlightBlocked(true, inappPrices[navigationIndex]);
    }

    void SpinOffManager_OnChangeSelectedLocked(int navigationIndex) {
        // The previous item is cleared according to its own locked state, and the new target
        // always gets the blocked look with its price.
        if (spinOffManager.inappItems[lastIndex].isLocked) {
            spinOffItems[lastIndex].HighlightBlocked(false, inappPrices[lastIndex]);
            spinOffItems[navigationIndex].HighlightBlocked(true, inappPrices[navigationIndex]);
        } else {
            spinOffItems[lastIndex].Highlight(false);
            spinOffItems[navigationIndex].HighlightBlocked(true, inappPrices[navigationIndex]);
        }


        lastIndex = navigationIndex;
    }

    /// <summary>
    /// Purchase results only swap the item's animation; lastIndex is left as is.
    /// </summary>
    void SpinOffManager_OnBuyFailed(int navigationIndex) {
        spinOffItems[navigationIndex].NoCoins();
    }

    void SpinOffManager_OnBuy(int navigationIndex) {
        spinOffItems[navigationIndex].UnlockedItem();
    }

    public void OnChangeSelected(int _index) {
        // Same unhighlight rule as the locked variant, but here the new target gets a plain
        // highlight.
        if (spinOffManager.inappItems[lastIndex].isLocked) {     
            spinOffItems[lastIndex].HighlightBlocked(false, inappPrices[lastIndex]);            
            spinOffItems[_index].Highlight(true);
        } else {          
            spinOffItems[lastIndex].Highlight(false);
            spinOffItems[_index].Highlight(true);
        }
            

        lastIndex = _index;
    }

    public void OnSelectButton(int _index) {
        spinOffItems[_index].Select();
    }

    /// <summary>
    /// Entering highlights the given item without changing lastIndex.
    /// </summary>
    public void OnEnterScreen(int _index) {
        spinOffItems[_index].Highlight(true);

    }

    public void OnExitScreen(int _index) {       
        spinOffItems[_index].Highlight(false);
        lastIndex = 0;
    }

    void OnDestroy() {
        if (spinOffManager != null) {
            spinOffManager.OnChangeSelected -= OnChangeSelected;
            spinOffManager.OnChangeSelectedLocked -= SpinOffManager_OnChangeSelectedLocked;
            spinOffManager.OnSelectButton -= OnSelectButton;
            spinOffManager.OnEnterScreen -= OnEnterScreen;
            spinOffManager.OnExitScreen -= OnExitScreen;
            spinOffManager.OnBuy -= SpinOffManager_OnBuy;
            spinOffManager.OnBuyFailed -= SpinOffManager_OnBuyFailed;
        } else {
            print("No Manager in UI_MainMenuScreen");
        }
    }


}
