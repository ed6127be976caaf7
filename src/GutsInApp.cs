/*
 * Holds the price and locked state of one purchasable item. Awake sets a price only while the item
 * is locked. HasMoney spends TotalPrice and stores the unlock under inappID.
 */
using UnityEngine;

public class GutsInApp : MonoBehaviour {
    public InAppPurchaseItems InAppItem;
    public bool isLocked;

    int totalPrice = 0;
    public int TotalPrice {
        get { return totalPrice; }
        set { totalPrice = value; }
    }

    [SerializeField]
    public string inappID;
    public float multiplier = 1;

    void Awake() {
        isLocked = !FlowControl.instance.GetUnlockableData(inappID);
        if (isLocked) {
            TotalPrice = int.Parse(Google2u.Prices.Instance.GetRow(InAppItem.ToString())._STARTPRICE);
            // The cast truncates toward zero, so a start price of 99 with multiplier 0.5 becomes
            // 49.
            TotalPrice = (int)(TotalPrice * multiplier);
        }
    }

    public bool HasMoney() {
        if (FlowControl.instance.GetIntData("gen_Money") >= TotalPrice) {
            FlowControl.instance.Debit(-TotalPrice);
            isLocked = false;
            FlowControl.instance.SetUnlockableData(inappID, true);
            return true;
        }
        return false;
    }
}
