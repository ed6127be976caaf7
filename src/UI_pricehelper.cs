/*
 * Writes an in-app item's start price into a label once at Start. The price comes from the Prices
 * table row named after the item and is scaled by multiplier.
 */
using UnityEngine;

public class UI_pricehelper : MonoBehaviour
{

    public InAppPurchaseItems _itemID;
    public UILabel priceLabel;
    public float multiplier = 1;

    private void Start()
    {        
        priceLabel.text = GetInAppPrice(_itemID,multiplier).ToString();
    }


    private int GetInAppPrice(InAppPurchaseItems _itemID, float _multiplier)
    {      
        int _value = int.Parse(Google2u.Prices.Instance.GetRow(_itemID.ToString())._STARTPRICE);
        // The int cast truncates: a start price of 199 with multiplier 0.5 gives 99.
        _value = (int)( _value * multiplier);
        return _value;
    }

}
