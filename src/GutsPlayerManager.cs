/*
 * Tracks two player slots and binds each player to a keyboard, controller, AI or network input
 * set. Join presses are polled in FixedUpdate while time runs and in Update while Time.timeScale
 * is 0. They go through JoystickInitialization, which either reclaims a slot for a returning
 * device, moves a slot off the keyboard, or calls CreatePlayer. The paired flags hasPlayer0N,
 * pNDisconnected and pNKeyboard must stay in step with the players list across CreatePlayer,
 * RemovePlayer and RemovePlayerDisconnectClean. Changes are announced through the Fire methods,
 * and WriteClassSerializedData snapshots part of this state for the game-state collector.
 */
using System.Collections.Generic;
using UnityEngine;
using InControl;
using Assets.Scripts.GameState;
using Assets.Scripts.GameState.Serializers;


public class GutsPlayerManager : MonoBehaviour, IPrivateSerliazedClass<SerializedDataGutsPlayerManager>
{
    /// <summary>
    /// Handler with no payload, used for the connect, disconnect and reconnect events.
    /// </summary>
    public delegate void DeviceConnectHandler();
    /// <summary>
    /// Handler that receives a player number; callers here pass playerControl_ID or the literal 1.
    /// </summary>
    public delegate void DeviceCleanDisconnectHandler(int playerNum);


    /// <summary>
    /// Slot count; also sizes playerReconnect, which is indexed by playerControl_ID - 1.
    /// </summary>
    private const int maxPlayers = 2;

    /// <summary>
    /// Set by the first keyboard join or any controller join; CreatePlayer refuses a
    /// second-keyboard join until then, and JoystickInitialization clears it when slot 1 moves off
    /// the keyboard.
    /// </summary>
    private bool firstKeyboardSetup;
    /// <summary>
    /// Only ever increases, so object names keep counting across reconnects (Player_1, Player_2,
    /// Player_3).
    /// </summary>
    private int numberOfPlayersCreated;
    public List<GutsPlayer> players = new List<GutsPlayer>(maxPlayers);

    /// <summary>
    /// RemovePlayer pushes each removed player's position onto the front, and the whole list is
    /// serialized.
    /// </summary>
    private List<Vector3> playerPositions = new List<Vector3>()
    {
        new Vector3(-1, 1, -10),
        new Vector3(1, 1, -10),
        new Vector3(-1, -1, -10),
        new Vector3(1, -1, -10)
    };


    /// <summary>
    /// Keyboard players use these listener instances directly as their Actions, so
    /// FindPlayerUsingKeyboard matches by reference and recreating a listener unbinds it from its
    /// old player.
    /// </summary>
    private GutsPlayerActions keyboardListener_first;
    private GutsPlayerActions keyboardListener_second;


    /// <summary>
    /// Polled only to detect a controller join; each joining controller gets its own new listener
    /// in CreatePlayer.
    /// </summary>
    private GutsPlayerActions joystickListener;

    /// <summary>
    /// Shared by every AI player; it uses joystick bindings but is never given a device here.
    /// </summary>
    private GutsPlayerActions aiListener;

    /// <summary>
    /// Shared by every remote player; built with the plain constructor instead of a binding
    /// factory.
    /// </summary>
    private GutsPlayerActions networkListener;


    /// <summary>
    /// Online clean disconnects leave these set, so the slot stays reserved for the returning
    /// device.
    /// </summary>
    public bool hasPlayer01;
    public bool hasPlayer02;

    /// <summary>
    /// True means CreatePlayer may fill the slot; both slots start free.
    /// </summary>
    public bool p1Disconnected = true;
    public bool p2Disconnected = true;

    /// <summary>
    /// Whether the slot's current player joined by keyboard; lets a controller press take that slot
    /// over.
    /// </summary>
    public bool p1Keyboard;
    public bool p2Keyboard;

    /// <summary>
    /// The player that Activate enables; set by CreatePlayer calls from the join paths.
    /// </summary>
    private GutsPlayer lastConnectedPlayer;
    private GutsPlayer currentPlayerListened;
    private GutsPlayer currentReserveListened;




    //boolean to tell if the online player's gameobjects have been removed from the gutsplayermanager
    private bool[] playerReconnect = new bool[maxPlayers];



    /// <summary>
    /// Copies hashed fields into the record; name is stored without hashing, and transform,
    /// gameObject and players go through ClassSerializer.
    /// </summary>
    public void WriteClassSerializedData(ref SerializedDataGutsPlayerManager data, GameStateCollector collector)
    {
        data.firstKeyboardSetup = collector.HashAndCollect("firstKeyboardSetup", firstKeyboardSetup);
        data.hasPlayer01 = collector.HashAndCollect("hasPlayer01", hasPlayer01);
        data.hasPlayer02 = collector.HashAndCollect("hasPlayer02", hasPlayer02);
        data.useGUILayout = collector.HashAndCollect("useGUILayout", useGUILayout);
        data.enabled = collector.HashAndCollect("enabled", enabled);
        data.isActiveAndEnabled = collector.HashAndCollect("isActiveAndEnabled", isActiveAndEnabled);
        collector.HashAndCollectArray("playerPositions", ref data.playerPositions, playerPositions);
        data.transform = ClassSerializer.Serialize("transform", transform, collector);
        data.name = name;
        data.gameObject = ClassSerializer.Serialize("gameObject", gameObject, collector);
        ClassSerializer.SerializeArray("players", ref data.players, players, collector);
    }







    /// <summary>
    /// OnDeviceConnect fires at the end of every successful CreatePlayer, OnDeviceDisconnect from
    /// RemovePlayer, and OnDeviceReconnect when CreatePlayer replaces a stale player object.
    /// </summary>
    public event DeviceConnectHandler OnDeviceConnect;
    public event DeviceConnectHandler OnDeviceDisconnect;
    public event DeviceConnectHandler OnDeviceReconnect;

    /// <summary>
    /// Raised from RemovePlayerDisconnectClean, and on rejoin of a slot flagged in playerReconnect.
    /// </summary>
    public event DeviceCleanDisconnectHandler OnDeviceCleanDisconnect;
    public event DeviceCleanDisconnectHandler OnDeviceCleanReconnect;

    /// <summary>
    /// Polling in Update and FixedUpdate needs these listeners; Unity runs Start before either. The
    /// AI listener is a separate instance from the joystick one, though both use joystick bindings.
    /// </summary>
    public void Start()
    {
        InputManager.OnDeviceDetached += OnDeviceDetached;
        keyboardListener_first = GutsPlayerActions.CreateWithFirstKeyboardBindings();
        keyboardListener_second = GutsPlayerActions.CreateWithSecondKeyboardBindings();
        joystickListener = GutsPlayerActions.CreateWithJoystickBindings();
        aiListener = GutsPlayerActions.CreateWithJoystickBindings();

        networkListener = new GutsPlayerActions();
    }
    /// <summary>
    /// Private parameterless method, distinct from the Object.Destroy(Object) calls elsewhere;
    /// unhooks the detach handler and releases two of the listeners.
    /// </summary>
    void Destroy()
    {
        InputManager.OnDeviceDetached -= OnDeviceDetached;
        joystickListener.Destroy();
        keyboardListener_first.Destroy();
    }
    /// <summary>
    /// joystickListener is non-null only once Start has run, so teardown is skipped for an object
    /// destroyed before starting.
    /// </summary>
    void OnDestroy()
    {
        if (joystickListener != null)
            Destroy();
    }
    bool JoinButtonWasPressedOnListener(GutsPlayerActions actions)
    {
        return actions.AnyButtonWasPressed();
    }

    /// <summary>
    /// Called by name through Invoke in FixedUpdate, so renaming it silently stops the delayed
    /// controller join.
    /// </summary>
    void DelayedJoystickInitialization()
    {
        JoystickInitialization(true, false, false);
    }
    /// <summary>
    /// Handles one join press: delayed chooses how Activate is scheduled, isKeyboard chooses the
    /// keyboard path, and isSecondKeyboard picks which keyboard listener.
    /// </summary>
    void JoystickInitialization(bool delayed, bool isKeyboard, bool isSecondKeyboard)
    {
        // Offline only: a controller press from a device no player owns can take slot 1 or 2 away
        // from a keyboard player.
        if(!isKeyboard)
        {
            if (Singleton<FlowControl>.instance.GetGeneralGameType() != GeneralGameType.Online)
            {
                if (p1Keyboard && FindPlayerUsingJoystick(InputManager.ActiveDevice) == null)
                {
                    // In local versus or menu binding with slot 2 free, slot 1 keeps its keyboard
                    // and the controller falls through below to fill slot 2.
                    if ((Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus || Singleton<FlowControl>.instance.menuBindingState) && p2Disconnected)
                    {
                    }
                    else
                    {
                        // Freeing slot 1 and recreating the first keyboard listener leaves the old
                        // keyboard player unmatched by FindPlayerUsingKeyboard; CreatePlayer can
                        // then destroy and replace it.
                        p1Disconnected = true;
                        firstKeyboardSetup = false;
                        print("Swapping P1 from keyboard to controller!");
                        keyboardListener_first = GutsPlayerActions.CreateWithFirstKeyboardBindings();
                    }
                }
                else if (p2Keyboard && FindPlayerUsingJoystick(InputManager.ActiveDevice) == null)
                {
                    p2Disconnected = true;
                    print("Swapping P2 from keyboard to controller!");
                    keyboardListener_first = GutsPlayerActions.CreateWithFirstKeyboardBindings();
                }
            }
        }

        // Continues only if slot 1 is free, or slot 2 is free in a mode that allows two local
        // players.
        if ((p1Disconnected || (p2Disconnected && (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus || Singleton<FlowControl>.instance.menuBindingState))))
        {
            // InControl's ActiveDevice is the device that most recently gave input, taken here as
            // the one that pressed join.
            InputDevice inputDevice = InputManager.ActiveDevice;

            currentPlayerListened = null;


            if (isKeyboard)
            {
                if (isSecondKeyboard)
                {
                    currentPlayerListened = FindPlayerUsingKeyboard(keyboardListener_second);
                }
                else
                {
                    currentPlayerListened = FindPlayerUsingKeyboard(keyboardListener_first);
                }
            }
            else
            {
                currentPlayerListened = FindPlayerUsingJoystick(inputDevice);
            }

            // No player owns this input yet, so a new one is created; otherwise the returning
            // device is handled below.
            if (currentPlayerListened == null)
            {
                if (isKeyboard)
                {
                    lastConnectedPlayer = CreatePlayer(null, isSecondKeyboard);
                }
                else
                {
                    lastConnectedPlayer = CreatePlayer(inputDevice, false);
                }

                // Null means CreatePlayer found no free slot or refused an early second-keyboard
                // join; nothing else changes then.
                if (lastConnectedPlayer == null)
                {
                    return;
                }
                // Input stays off until Activate runs: 0.05 s later when delayed, otherwise at
                // once within this call.
                lastConnectedPlayer.Actions.Enabled = false;
                if (delayed)
                {
                    Invoke("Activate", 0.05f);
                }
                else
                {
                    Activate();
                }
            }
            else
            {
                // Same device with slot 1 still free: the slot is reclaimed without a new object,
                // and a pending online clean reconnect is raised and cleared.
                if (p1Disconnected && currentPlayerListened.playerControl_ID == 1)
                {
                    Debug.LogWarning("Reconnnecting the same controller P1");
                    p1Disconnected = false;
                    hasPlayer01 = true;

                    //this will make clean reconnects happen
                    if (playerReconnect[0])
                    {
                        Debug.LogWarning("Clean reconnect Player 1");
                        FireDeviceCleanReconnect(1);
                        playerReconnect[0] = false;
                    }
                }
                else if (p2Disconnected && currentPlayerListened.playerControl_ID == 2)
                {
                    // Slot 2 is reclaimed only where two local players are allowed.
                    if (Singleton<FlowControl>.instance.gameMode == GameModeType.Multiplayer_LocalVersus || Singleton<FlowControl>.instance.menuBindingState)
                    {
                        Debug.LogWarning("Reconnnecting the same controller P2");
                        p2Disconnected = false;
                        hasPlayer02 = true;

                        //this will make clean reconnects happen
                        if (playerReconnect[1])
                        {
                            Debug.LogWarning("Clean reconnect Player 2");
                            FireDeviceCleanReconnect(1);
                            playerReconnect[1] = false;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs directly or by name through Invoke; depends on lastConnectedPlayer from the
    /// CreatePlayer call just before.
    /// </summary>
    void Activate()
    {
        lastConnectedPlayer.Actions.Enabled = true;
    }

    /// <summary>
    /// Runs the keyboard join at once; the 0.3 s wait, when there is one, comes from the Invoke in
    /// FixedUpdate.
    /// </summary>
    void DelayedKey1Initialization()
    {
        JoystickInitialization(false, true, false);
    }

    void DelayedKey2Initialization()
    {
        JoystickInitialization(false, true, true);
    }


    /// <summary>
    /// Handles join presses while time runs; Update covers the case Time.timeScale == 0, so each
    /// check belongs to one of the two.
    /// </summary>
    void FixedUpdate()
    {
        if (Time.timeScale == 0)
            return;

        if (JoinButtonWasPressedOnListener(joystickListener))
        {
            // Outside the main menu a controller join waits 0.3 s and goes through the full slot
            // logic; in the main menu a player is created at once for any device no player holds.
            if(Singleton<FlowControl>.instance.currentScene != Scenes.mainMenu)
                Invoke("DelayedJoystickInitialization",0.3f);
            else
            {
                InputDevice inputDevice = InputManager.ActiveDevice;

                if (ThereIsNoPlayerUsingJoystick(inputDevice))
                {
                    lastConnectedPlayer = CreatePlayer(inputDevice,false);
                } 
            }
        }

        if (JoinButtonWasPressedOnListener(keyboardListener_first))
        {
            Invoke("DelayedKey1Initialization", 0.3f);
        }

        if (JoinButtonWasPressedOnListener(keyboardListener_second))
        {
            Invoke("DelayedKey2Initialization", 0.3f);
        }
    }





    /// <summary>
    /// Paused counterpart of FixedUpdate: the same checks, but the handlers are called directly
    /// with no delay.
    /// </summary>
    void Update()
    {
        if (Time.timeScale != 0)
            return;

        if (JoinButtonWasPressedOnListener(joystickListener))
        {
            if (Singleton<FlowControl>.instance.currentScene != Scenes.mainMenu)
                JoystickInitialization(false, false, false);
            else
            {
                InputDevice inputDevice = InputManager.ActiveDevice;

                if (ThereIsNoPlayerUsingJoystick(inputDevice))
                {
                    lastConnectedPlayer = CreatePlayer(inputDevice,false);
                }
            }
        }

        if (JoinButtonWasPressedOnListener(keyboardListener_first))
        {
            DelayedKey1Initialization();
        }

        if (JoinButtonWasPressedOnListener(keyboardListener_second))
        {
            DelayedKey2Initialization();
        }
    }


    /// <summary>
    /// Linear search by device reference; returns the first match, or null.
    /// </summary>
    GutsPlayer FindPlayerUsingJoystick(InputDevice inputDevice)
    {
        var playerCount = players.Count;

        for (var i = 0; i < playerCount; i++)
        {
            var player = players[i];
            if (player.Actions.Device == inputDevice)
            {
                return player;
            }
        }

        return null;
    }


    bool ThereIsNoPlayerUsingJoystick(InputDevice inputDevice)
    {
        return FindPlayerUsingJoystick(inputDevice) == null;
    }

    /// <summary>
    /// Compares listener references, not bindings, so a recreated keyboard listener matches no
    /// player.
    /// </summary>
    GutsPlayer FindPlayerUsingKeyboard(GutsPlayerActions actions)
    {
        var playerCount = players.Count;

        for (var i = 0; i < playerCount; i++)
        {
            var player = players[i];
            if (player.Actions == actions)
            {
                return player;
            }
        }

        return null;
    }


    bool ThereIsNoPlayerUsingKeyboard(GutsPlayerActions actions)
    {
        return FindPlayerUsingKeyboard(actions) == null;
    }


    /// <summary>
    /// InControl detach callback: the player stays in the list with its ID, and only its slot flags
    /// change through RemovePlayerDisconnectClean.
    /// </summary>
    void OnDeviceDetached(InputDevice inputDevice)
    {
        var player = FindPlayerUsingJoystick(inputDevice);
        if (player != null)
        {
            RemovePlayerDisconnectClean(player);
        }
    }

    public GutsPlayer CreateAIPlayer()
    {
        // Clears any slot 2 occupant first. The lookup assumes a player with ID 2 exists whenever
        // hasPlayer02 is set.
        if (hasPlayer02)
        {
            RemovePlayer(players.Find(p => p.playerControl_ID == 2));
        }

        // Named from the list count after any removal, so one remaining player gives Player_2.
        var gameObject = new GameObject("Player_" + (players.Count + 1));
        gameObject.AddComponent<GutsPlayer>();
        gameObject.transform.SetParent(transform);


        var player = gameObject.GetComponent<GutsPlayer>();


        // Assigns the shared aiListener; p2Disconnected is left unchanged here.
        player.Actions = aiListener;
        // After the removal above hasPlayer02 is false, so the new player gets ID 2.
        if (!hasPlayer02) {
            hasPlayer02 = true;
            player.playerControl_ID = 2;
        }

        players.Add(player);

        return player;
    }


    public GutsPlayer CreateRemotePlayer()
    {
        // Same flow as CreateAIPlayer, but with the shared networkListener.
        if (hasPlayer02)
        {
            RemovePlayer(players.Find(p => p.playerControl_ID == 2));
        }

        var gameObject = new GameObject("Player_" + (players.Count + 1));
        gameObject.AddComponent<GutsPlayer>();
        gameObject.transform.SetParent(transform);


        var player = gameObject.GetComponent<GutsPlayer>();


        player.Actions = networkListener;
        if (!hasPlayer02)
        {
            hasPlayer02 = true;
            player.playerControl_ID = 2;
        }

        players.Add(player);

        return player;
    }

    /// <summary>
    /// Fills the first disconnected slot, replacing the stale player object if one is still in the
    /// list. Returns null when both slots are taken, or for a second-keyboard join before the first
    /// keyboard or a controller has been set up.
    /// </summary>
    public GutsPlayer CreatePlayer(InputDevice inputDevice, bool secondKeyboard)
    {
        if (secondKeyboard && !firstKeyboardSetup)
        {
            return null;
        }

        if (!p1Disconnected && !p2Disconnected)
        {
            return null;
        }

		bool destroyed = false;
        bool isKeyboard = false;

        // Frees a stale object: slot 1's old player if it sits at index 0, otherwise the player at
        // index 1 when slot 2 is free. Only the GameObject is destroyed; its list entry is
        // overwritten below.
        if (players.Count > 0 && p1Disconnected && players[0].playerControl_ID == 1)
        {
            Destroy(players[0].gameObject);
            destroyed = true;
        }
        else if (players.Count > 1 && p2Disconnected)
        {
            Destroy(players[1].gameObject);
            destroyed = true;
        }

        numberOfPlayersCreated++;

        var gameObject = new GameObject("Player_" + numberOfPlayersCreated);
        gameObject.AddComponent<GutsPlayer>();
        gameObject.transform.SetParent(transform);


        var player = gameObject.GetComponent<GutsPlayer>();

        // A null device means a keyboard join; the first keyboard join also sets
        // firstKeyboardSetup.
        if (inputDevice == null)
        {
            if (secondKeyboard && firstKeyboardSetup)
            {
                player.Actions = keyboardListener_second;
            }
            else
            {
                player.Actions = keyboardListener_first;
                firstKeyboardSetup = true;
            } 
            isKeyboard = true;
        }
        else
        {
            // A new device-bound listener per controller lets FindPlayerUsingJoystick find this
            // player by its device.
            GutsPlayerActions newListener = GutsPlayerActions.CreateWithJoystickBindings();
            newListener.Device = inputDevice;
            player.Actions = newListener;
            // A controller join also unlocks the second keyboard.
            firstKeyboardSetup = true;
        }

        // Slot 1 is filled first when both slots are free.
        if (p1Disconnected)
        {
            hasPlayer01 = true;
            player.playerControl_ID = 1;
        }
        else if (p2Disconnected)
        {
            hasPlayer02 = true;
            player.playerControl_ID = 2;
        }

        // Replacement keeps the stale object's list index. With [old1, p2], Add gives [old1, p2,
        // new], the next two steps give [new, p2, new], and RemoveAt leaves [new, p2].
        if (destroyed)
        {
            if (p1Disconnected)
            {
                players.Add(player);
                players[0] = players[players.Count - 1];
                players[players.Count - 1] = players[0];
                players.RemoveAt(players.Count - 1);

                // The reconnect fires before p1Disconnected is cleared, so handlers still see slot
                // 1 as free.
                FireDeviceReconnect();

                p1Disconnected = false;
            }
            else if (p2Disconnected)
            {
                players.Add(player);
                players[1] = players[players.Count - 1];
                players[players.Count - 1] = players[1];
                players.RemoveAt(players.Count - 1);


                FireDeviceReconnect();

                p2Disconnected = false;
            }
        }
        else
        {
            if (p1Disconnected)
            {
                p1Disconnected = false;   
            }
            else if (p2Disconnected)
            {
                p2Disconnected = false;
            }
            players.Add(player);
        }
        // playerControl_ID is 1 or 2 here because a slot was free; a flag left by an online clean
        // disconnect is consumed on rejoin.
        if(playerReconnect[player.playerControl_ID-1])
        {
            FireDeviceCleanReconnect(1);
            playerReconnect[player.playerControl_ID - 1] = false;
        }

        // Recorded so a later controller press can take this slot from a keyboard player.
        if(player.playerControl_ID == 1)
        {
            p1Keyboard = isKeyboard;
        }
        else if(player.playerControl_ID == 2)
        {
            p2Keyboard = isKeyboard;
        }

		player.isKeyboard = isKeyboard;

        // Only device-bound listeners get a 0.5 lower dead zone on all four left-stick directions.
        if (player.Actions.Device != null)
        {
			player.Actions.Device.LeftStickLeft.LowerDeadZone = 0.5f;
			player.Actions.Device.LeftStickRight.LowerDeadZone = 0.5f;
			player.Actions.Device.LeftStickUp.LowerDeadZone = 0.5f;
			player.Actions.Device.LeftStickDown.LowerDeadZone = 0.5f;
        }

        // Raised for fresh joins and replacements alike, after any reconnect event.
        FireDeviceConnected();

        return player;
    }

    /// <summary>
    /// Full removal: frees the slot, drops the player from the list and destroys its object. A null
    /// player throws at the first check.
    /// </summary>
    public void RemovePlayer(GutsPlayer player)
    {


        if (player.playerControl_ID == 1)
        {
            hasPlayer01 = false;
            p1Disconnected = true;
            p1Keyboard = false;
        }
        else if (player.playerControl_ID == 2)
        {
            hasPlayer02 = false;
            p2Disconnected = true;
            p2Keyboard = false;
        }
        // Each removal adds one entry, so playerPositions grows beyond its four starting
        // positions.
        playerPositions.Insert(0, player.transform.position);
        players.Remove(player);
        player.Actions = null;
        Destroy(player.gameObject);

        FireDeviceDisconnect();
    }

    /// <summary>
    /// Soft removal for a detached device, with the player kept in the list. Offline the slot is
    /// released; online hasPlayer stays set and playerReconnect marks the slot for a clean
    /// reconnect.
    /// </summary>
    public void RemovePlayerDisconnectClean(GutsPlayer player)
    {
        if (player.playerControl_ID == 1)
        {
            Debug.LogWarning("Player 1 Disconnected Clean! ");
            if (Singleton<FlowControl>.instance.GetGeneralGameType() != GeneralGameType.Online)
            {
                hasPlayer01 = false;
            }
            else
            {
                playerReconnect[0] = true;
            }
            p1Disconnected = true;
            p1Keyboard = false;
        }
        else if (player.playerControl_ID == 2)
        {
            Debug.LogWarning("Player 2 Disconnected Clean! ");
            if (Singleton<FlowControl>.instance.GetGeneralGameType() != GeneralGameType.Online)
            {
                hasPlayer02 = false;
            }
            else
            {
                playerReconnect[1] = true;
            }
            p2Disconnected = true;
            p2Keyboard = false;
        }
        // Raised for any ID, including one other than 1 or 2, for which no flags change.
        FireDeviceCleanDisconnect(player.playerControl_ID);
    }

    /// <summary>
    /// Removes players[0] twice because the first removal shifts the second player to index 0; an
    /// empty list throws at players[0].
    /// </summary>
    public void RemoveAllPlayers()
    {
        if (players.Count == 2)
        {
            RemovePlayer(players[0]);
            RemovePlayer(players[0]);
        }
        else
        {
            RemovePlayer(players[0]);
        }
    }

    /// <summary>
    /// Each Fire method does nothing when no handler is subscribed.
    /// </summary>
    public void FireDeviceConnected()
    {
        if (OnDeviceConnect != null)
            OnDeviceConnect();
    }

    public void FireDeviceDisconnect()
    {
        if (OnDeviceDisconnect != null)
            OnDeviceDisconnect();
    }

    public void FireDeviceReconnect()
    {
        if (OnDeviceReconnect != null)
            OnDeviceReconnect();
    }
    public void FireDeviceCleanDisconnect(int _playerNum)
    {
        if (OnDeviceCleanDisconnect != null)
            OnDeviceCleanDisconnect(_playerNum);
    }

    public void FireDeviceCleanReconnect(int _playerNum)
    {
        if (OnDeviceCleanReconnect != null)
            OnDeviceCleanReconnect(_playerNum);
    }
}
