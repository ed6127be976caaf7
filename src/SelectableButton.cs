/*
 * A node in a hand-wired menu grid where each button stores an integer value and up to four
 * neighbours. Per-player highlight images let several players move over the same grid. Moving
 * clears the mover's highlight and returns the neighbour, or this button when that side has no
 * link; the caller then highlights the returned button.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectableButton : MonoBehaviour
{

    [SerializeField]
    private int value;
    [SerializeField]
    private SelectableButton selectableLeft;
    [SerializeField]
    private SelectableButton selectableRight;
    [SerializeField]
    private SelectableButton selectableUp;
    [SerializeField]
    private SelectableButton selectableDown;
    [SerializeField]
    private Image[] highlights = new Image[2];

    /// <summary>
    /// Clears every player's highlight so a re-enabled menu starts unmarked.
    /// </summary>
    private void OnDisable()
    {
        for (int i = 0; i < highlights.Length; i++)
        {
            highlights[i].enabled = false;
        }
    }
    public int GetValue()
    {
        return value;
    }

    /// <summary>
    /// playerIndex selects the highlight image and must be below the array length, which is two by
    /// default.
    /// </summary>
    public void Highlight(int playerIndex)
    {
        highlights[playerIndex].enabled = true;
    }

    public void Select(int playerIndex)
    {
        highlights[playerIndex].enabled = false;
    }

    public SelectableButton NextLeft(int playerIndex)
    {
        if (selectableLeft == null)
        {
            return this;
        }
        highlights[playerIndex].enabled = false;
        return selectableLeft;
    }

    public SelectableButton NextRight(int playerIndex)
    {
        if (selectableRight == null)
        {
            return this;
        }
        highlights[playerIndex].enabled = false;
        return selectableRight;
    }

    public SelectableButton NextUp(int playerIndex)
    {
        if (selectableUp == null)
        {
            return this;
        }
        highlights[playerIndex].enabled = false;
        return selectableUp;
    }

    public SelectableButton NextDown(int playerIndex)
    {
        if (selectableDown == null)
        {
            return this;
        }
        highlights[playerIndex].enabled = false;
        return selectableDown;
    }

}
