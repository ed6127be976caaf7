/*
 * Shows whether player one and player two are connected, based on flags in the GutsPlayerManager
 * held by FlowControl. Start gives both slots the grey "Disconnected" look. Update repaints a slot
 * only when the manager's flag differs from the cached p1Connected or p2Connected value, so the
 * colours and text change once per connect or disconnect, not on every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_PlayersConnected : MonoBehaviour
{
    GutsPlayerManager gutsPlayerManager;

    public Image spriteP1;
    public Text labelP1;
    public Image spriteP2;
    public Text labelP2;

    /// <summary>
    /// Last state drawn for each slot; Update compares it with the manager every frame.
    /// </summary>
    bool p1Connected;
    bool p2Connected;

    // Use this for initialization
    void Start()
    {
        // Fetched in Start, which Unity runs before this component's first Update, so Update can
        // read it without a null check.
        gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
        spriteP1.color = Color.gray;
        labelP1.color = Color.white;
        labelP1.text = "P1 Disconnected";
        p1Connected = false;

        spriteP2.color = Color.gray;
        labelP2.color = Color.white;
        labelP2.text = "P2 Disconnected";
        p2Connected = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (gutsPlayerManager.hasPlayer01 && !p1Connected)
        {
            spriteP1.color = Color.white;
            labelP1.color = Color.black;
            labelP1.text = "P1 Connected";          
            p1Connected = true;
        }
        else if (!gutsPlayerManager.hasPlayer01 && p1Connected)
        {
            spriteP1.color = Color.gray;
            labelP1.color = Color.white;
            labelP1.text = "P1 Disconnected";
            p1Connected = false;
        }

        if (gutsPlayerManager.hasPlayer02 && !p2Connected)
        {
            spriteP2.color = Color.white;
            labelP2.color = Color.black;
            labelP2.text = "P2 Connected";    
            p2Connected = true;
        }
        else if (!gutsPlayerManager.hasPlayer02 && p2Connected)
        {
            spriteP2.color = Color.gray;
            labelP2.color = Color.white;
            labelP2.text = "P2 Disconnected";
            p2Connected = false;
        }
    }
}
