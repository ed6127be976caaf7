/*
 * Backs one UI list entry: it shows a model name, joins its toggle to the nearest parent
 * ToggleGroup on enable, and reads a number from an input field.
 */
using UnityEngine;
using UnityEngine.UI;

public class FBXObjectSupport : MonoBehaviour {

    public Text textFbxName;
    public Toggle myToggle;
    public InputField inputField;

    private void OnEnable()
    {
        if (myToggle.group == null)
            SearchToogleGroup();
    }

    //Getters
    public float GetInputFieldText 
    {
        get
        {
            // Empty or non-numeric text gives the same value as a missing field.
            float value;
            // Parsing uses the current culture, so "2.5" gives 2.5 where the decimal separator is
            // a dot.
            if (inputField != null && float.TryParse(inputField.text, out value))
                return value;
            else
                return 1;
        }
    }

    public void SearchToogleGroup()
    {
        myToggle.group = GetComponentInParent<ToggleGroup>();
    }

    public void SetFBXName(string name)
    {
        textFbxName.text = name;
    }
}
