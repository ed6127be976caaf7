using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Times one sticker. Each StickerRuntime call adds the frame time, shows the sticker after
/// delayTimer, and hides it after a further liveTimer.
/// </summary>
public class StickerObject : MonoBehaviour
{

    public GameObject sticker;
    public UnityEngine.UI.RawImage rawImageDisplay;

    public float liveTimer;
    public float delayTimer;
    public bool isCamera02;

    private float timer;
    private bool isDisplaying;

    // Use this for initialization
    void Start()
    {

    }

    public void ResetSticker()
    {
        timer = 0;
        isDisplaying = false;
    }

    public bool StickerRuntime()
    {
        timer += Time.deltaTime;

        // For example, a delay of 1 and a live time of 2 show the sticker from 1 s until 3 s, when
        // it hides, resets the timer and returns false.
        if (timer >= liveTimer + delayTimer)
        {
            timer = 0;
            isDisplaying = false;
            sticker.SetActive(false);
            return false;
        }
        else if (timer >= delayTimer)
        {
            sticker.SetActive(true);
        }
        return true;
    }
}
