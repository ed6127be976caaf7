/*
 * Fills one move-list row with the move name, frame data, knockback values and a chain of input
 * icons instantiated from a command list. Populate sizes the start-up, active and recovery bars in
 * proportion to each phase's share of the total frame count. PopulateCombo hides the frame-data
 * and knockback parts and shows only a name and inputs joined by plus signs. After either call,
 * Reposition lays out the inner, row and master tables, and PauseItemObject pairs a tab item with
 * its move items.
 */
using UnityEngine;

public class UI_PauseMovesetlistItem : MonoBehaviour {

    [Header("Move Infos")]
    public UILabel moveNameLabel;
    public UILabel KnockbackLabel;
    public UILabel startUpLabel;
    public UILabel activeLabel;
    public UILabel recoveryLabel;
    public UILabel hitsLabel;

    public GameObject prefabArrows;
    public GameObject prefabCommandName;
    public GameObject prefabPlus;
    public Transform moveParent;

    public UITable table;
    public UITable innerTable;
    public UITable masterTable;

    public UISprite startUpSprite;
    public UISprite activeSprite;
    public UISprite recoverySprite;
    public GameObject multiHitContainer;
    public GameObject knockbackContainer;
    public GameObject bgKnockback;

    /// <summary>
    /// Combined pixel width that the three frame-data sprites share.
    /// </summary>
    int maxSpriteTableValue = 810;

    public void Populate(string _moveName, float _knockbackX, float _knockbackY, int _startUp, int _active, int _recovery, string[] _commandList, int _hits)
    {
        moveNameLabel.text = _moveName;
        KnockbackLabel.text = _knockbackX + " / " + _knockbackY;
        startUpLabel.text = _startUp.ToString();
        activeLabel.text = _active.ToString();
        recoveryLabel.text = _recovery.ToString();

        // Worked example: start-up 6, active 3 and recovery 21 give a total of 30, so the shares
        // are 20%, 10% and 70%, and the widths are 162, 81 and 567 out of 810.
        int _total = _startUp + _active + _recovery;

        float _startUpP = 100f * _startUp / _total;
        float _activeP = 100f * _active / _total;
        float _recoveryP = 100f * _recovery / _total;

        // The int cast truncates, so for splits that do not divide evenly the three widths can add
        // up to slightly less than 810.
        startUpSprite.width = (int)(maxSpriteTableValue * _startUpP / 100f);
        activeSprite.width = (int)(maxSpriteTableValue * _activeP / 100f);
        recoverySprite.width = (int)(maxSpriteTableValue * _recoveryP / 100f);

        // Each non-empty entry becomes one child of moveParent. An entry containing "DPad" becomes
        // an arrow whose sprite name is the entry itself, one containing "+" becomes a plus icon,
        // and anything else becomes a text label. Null or empty entries add nothing.
        for (int i = 0; i < _commandList.Length; i++)
        {
            if (!string.IsNullOrEmpty(_commandList[i]))
            {
                if (_commandList[i].Contains("DPad"))
                {
                    GameObject _objArrow = Instantiate(prefabArrows, moveParent);
                    _objArrow.GetComponentInChildren<UISprite>().spriteName = _commandList[i];
                    _objArrow.transform.SetParent(moveParent);
                }
                else
                {
                    if (_commandList[i].Contains("+"))
                    {
                        GameObject _objInput = Instantiate(prefabPlus, moveParent);
                        _objInput.transform.SetParent(moveParent);
                    } else
                    {
                        GameObject _objInput = Instantiate(prefabCommandName, moveParent);
                        _objInput.GetComponentInChildren<UILabel>().text = _commandList[i];
                        _objInput.transform.SetParent(moveParent);
                    }
                }
            }
        }
        // The hit counter only shows for two or more hits; for example, 3 hits shows "X 3".
        if (_hits > 1)
        {
            multiHitContainer.SetActive(true);
            hitsLabel.text = "X " + _hits;
        } else
        {
            multiHitContainer.SetActive(false);
        }
    }
    public void PopulateCombo(string _moveName, string[] _commandList)
    {
        // A combo row hides frame data, knockback and the inner table, because it shows only a
        // name and its inputs.
        knockbackContainer.SetActive(false);
        multiHitContainer.SetActive(false);
        bgKnockback.SetActive(false);
        innerTable.gameObject.SetActive(false);

        moveNameLabel.text = _moveName;

        for (int i = 0; i < _commandList.Length; i++)
        {
            // A plus icon goes before every entry after the first, even an empty one, so ["A",
            // "B"] produces A, plus, B.
            if (i != 0)
            {
                GameObject _objInput = Instantiate(prefabPlus, moveParent);
                _objInput.transform.SetParent(moveParent);
            }
            if (!string.IsNullOrEmpty(_commandList[i]))
            {
                if (_commandList[i].Contains("DPad"))
                {
                    GameObject _objArrow = Instantiate(prefabArrows, moveParent);
                    _objArrow.GetComponentInChildren<UISprite>().spriteName = _commandList[i];
                    _objArrow.transform.SetParent(moveParent);
                }
                else
                {
                    if (_commandList[i].Contains("+"))
                    {
                        GameObject _objInput = Instantiate(prefabPlus, moveParent);
                        _objInput.transform.SetParent(moveParent);
                    }
                    else
                    {
                        GameObject _objInput = Instantiate(prefabCommandName, moveParent);
                        _objInput.GetComponentInChildren<UILabel>().text = _commandList[i];
                        _objInput.transform.SetParent(moveParent);
                    }
                }
            }
        }
    }
    public void Reposition()
    {
        // Inner tables are repositioned before the tables that contain them, and each is snapped
        // back to its parent's origin before masterTable lays out the whole row.
        innerTable.Reposition();
        innerTable.transform.localPosition = Vector3.zero;

        table.Reposition();
        table.transform.localPosition = Vector3.zero;

        masterTable.Reposition();
    }

    public void SelfDestroy()
    {
        Destroy(gameObject);
    }
}
/// <summary>
/// Serializable, so instances held in a MonoBehaviour field can be set up in the Unity inspector.
/// </summary>
[System.Serializable]
public class PauseItemObject {
    public UI_PauseItem tabItem;
    public UI_PauseItem[] moveListItems;
}
