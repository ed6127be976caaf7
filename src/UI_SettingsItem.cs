/*
 * Shows one settings row's value: a number drives the volume slider and label, and an on/off flag
 * colors the label yellow or gray beside the given text.
 */
using UnityEngine;


public class UI_SettingsItem : UI_PauseItem {
    public SettingsOption settingOption;
    public UILabel valueLabel;
    public UISlider volumeSlider;


    public void ChangeValue(int _value) {
        // The slider gets the value divided by 100, so 75 becomes 0.75, while the label, clamped
        // to 0 to 100, reads "75".
        float newValue = (float)_value/100;
        if (newValue > 100) {
            newValue = 100;
        } else if (newValue < 0) {
            newValue = 0;
        }

        if (_value > 100) {
            _value = 100;
        } else if (_value<0) {
            _value = 0;
        }


        volumeSlider.value = newValue;
        valueLabel.text = _value.ToString();
    }

    public void ChangeValue(bool _value, string _str) {
        if (_value) {
            valueLabel.color = Color.yellow;
        } else {
            valueLabel.color = Color.gray;
        }
        valueLabel.text = _str;
    }

}
