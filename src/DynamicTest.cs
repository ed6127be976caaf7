/*
 * Drives adaptive gameplay music in Wwise from dismember counts. Awake loads two sound banks.
 * Start plays the intro and, one second later, moves to the first part. Each Dismember call raises
 * the member_count game parameter and may move the music state on to later parts or to the end.
 * Keys 1 and 2 fire menu and stage-select voice events through the inherited switch helpers.
 */
using UnityEngine;

public class DynamicTest : AudioUIController
{
    [Header("DISMEMBER COUNT")]
    public int dismembercountP1 = 0;

    public int dismembercountP2 = 0;

    public int dismembercountTotal = 0;

    public int statepart = 0;

    public int rtpcValue = 0;

    bool partOne = false;
    bool partTwo = false;

    public int uValueChangeDuration = 1000;

    void Awake()
    {
        AkBankManager.LoadBank("last_resort", false, false);
        AkBankManager.LoadBank("ui_menu_vo", false, false);
    }

    void Start()
    {
        IntroMusic();
        Invoke("StartMusic",1f);
    }

    void IntroMusic()
    {
        PlayEvent("Play_music_gameplay_last_resort");
        SetState("music_gameplay_system", "intro");
    }

    void StartMusic()
    {
        // statepart is shared with ChangeStatePart, so state names run part_01, part_02 and
        // part_03 in call order.
        statepart++;
        SetState("music_gameplay_system", "part_0" + statepart);
    }

    void Dismember(bool _isP1)
    {
        rtpcValue++;


        if (_isP1)
        { 
            dismembercountP1++;
        }
        else
        { 
          dismembercountP2++;
        }

        dismembercountTotal = dismembercountP1 + dismembercountP2;

        // _porRound is the higher of the two players' counts. On a tie, player 2's count is used,
        // which equals player 1's.
        int _porRound ;

        if (dismembercountP1 > dismembercountP2) 
        { 
            _porRound=dismembercountP1;
        } 
        else
        {
            _porRound=dismembercountP2;
        }

        AkSoundEngine.SetRTPCValue("member_count", rtpcValue     , this.gameObject, uValueChangeDuration);


        // Example: player 1 reaches 2 while player 2 has 1, so part one fires once and the
        // parameter resets to 0. Part two fires once, when the leader reaches 4 or the combined
        // total reaches 7, such as 3 and 4.
        if (_porRound == 2 && !partOne)
        {
            partOne = true;
            ChangeStatePart(false);
        }

        else if (_porRound == 4 || dismembercountTotal >=7)
        {
            if(!partTwo)
            {
                partTwo = true;
                ChangeStatePart(true);
            }
        }

        // From the leader's fifth dismember onward, every call sets the end state again.
        if (_porRound >4)
        {
            EndingMusic();
        }
          

    }

    void ChangeStatePart(bool _lastPart)
    {
        // For the last part, the parameter restarts from the trailing player's count, so 4 against
        // 2 gives 2. For part one it restarts from 0.
        if(_lastPart)
        {
            if (dismembercountP1 > dismembercountP2)
            {
                rtpcValue = dismembercountP2;
            }
            else
            {
                rtpcValue = dismembercountP1;
            }
        }
        else
        {
            rtpcValue = 0;
        }

        AkSoundEngine.SetRTPCValue("member_count", rtpcValue, this.gameObject, uValueChangeDuration);

        statepart++;
        SetState("music_gameplay_system", "part_0"+ statepart);
    }

    void EndingMusic()
    {
        SetState("music_gameplay_system", "end");
    }

    void Update()
    {

		if (Input.GetKeyDown (KeyCode.Alpha1)) 
		{
            PlaySwitchEvent(hostMainMenuEvent, hostMainMenuSwitchGroup, hostGoToStage);
        }

		if (Input.GetKeyDown (KeyCode.Alpha2)) 
		{
            PlayEvent(hostMainMenuStopEvent);
            PlaySwitchEvent(menuAudioEvent , menuSwitchGroup, actionMenuSwitchName);
            PlaySwitchEvent(hostStageSelectEvent , hostStageSelectSwitchGroup, hostLastResortSwitchName);
        } 
    }
}
