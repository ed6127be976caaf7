/*
 * Plays one sticker at a time by chaining its StickerObject.StickerRuntime onto a delegate that
 * Update invokes every frame. SetSticker checks the index, points a MAIN sticker's raw image at
 * one of two render textures, then starts the display. Further requests are ignored while a
 * sticker plays. When the delegate returns false, or FinishStickerDisplay is called, it resets to
 * a stub that always returns true.
 */
using UnityEngine;

public class StickersManager : MonoBehaviour
{
    public RenderTexture renderTexture02;
    public RenderTexture renderTexture03;

    public Texture2D texture;
    public GameObject[] stickerObject = new GameObject[0];

    public delegate bool RunSticker();


    RunSticker UpdateSticker;

    bool isPlaying = false;

    private void Start()
    {
        UpdateSticker += Empty;
    }

    bool Empty()
    {
        return true;
    }

    private void Update()
    {
        // For a multicast delegate, only the last handler's return value is kept, and Start adds
        // Empty first, so the sticker's result decides.
        bool active = UpdateSticker();

        if (active == false)
        {
            isPlaying = false;
            UpdateSticker = Empty;
        }
    }

    public void SetSticker(StickerType _type, int stickerID)
    {
        if(isPlaying == true)
        {
            return;
        }

        if (stickerObject.Length == 0 || stickerID >= stickerObject.Length)
        {
            return;
        }
        
        if( stickerObject[stickerID] == null)
        {
            return;
        }

        StickerObject _sticker = stickerObject[stickerID].GetComponent<StickerObject>();

        if (_sticker != null)
        {
            bool _isCamera02 = _sticker.isCamera02;

            switch (_type)
            {
                case StickerType.MAIN:
                        if( _isCamera02 == true )
                        {
                            _sticker.rawImageDisplay.texture = renderTexture02;
                        }
                        else
                        {
                            _sticker.rawImageDisplay.texture = renderTexture03;
                        }
                    break;
            }

            StartStickerDisplay(stickerID);
        }
        else
        {
            Debug.LogWarning("'StickerObject' not found!");
        }
    }

    public void StartStickerDisplay(int stickerID)
    {
        stickerObject[stickerID].SetActive(true);
        // StartStickerDisplay skips SetSticker's checks, so callers must pass a valid index whose
        // object has a StickerObject.
        UpdateSticker += stickerObject[stickerID].GetComponent<StickerObject>().StickerRuntime;
        isPlaying = true;
    }

    public void FinishStickerDisplay()
    {
        isPlaying = false;
        UpdateSticker = Empty;
    }
}
