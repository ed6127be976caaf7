/*
 * Binds up to two input devices to player slots as players press a face button, and frees a slot
 * when its device is detached. Update polls InControl's active device while fewer than two players
 * have joined. CreatePlayer fills player1 before player2. The players list and the actualPlayers
 * counter both track occupied slots. Start creates both slots and must run before any join.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using InControl;

public class GutsChooseControllers: MonoBehaviour {
    /// <summary>
    /// Caps both the actualPlayers check in Update and the list count check in CreatePlayer.
    /// </summary>
    const int maxPlayers = 2;
    public int actualPlayers;
    public List<GutsPlayers> players = new List<GutsPlayers>(maxPlayers);
    GutsPlayers player1;
    GutsPlayers player2;
    /// <summary>
    /// Becomes true on the first GetEmptyDevice call and is never reset. Later calls return
    /// player2's device.
    /// </summary>
    bool usingFirst = false;

    void Start() {
        InputManager.OnDeviceDetached += OnDeviceDetached;
        player1 = new GutsPlayers();
        player2 = new GutsPlayers();
    }

    public InputDevice GetEmptyDevice() {
        if (usingFirst)
        {
            return player2.Device;
        }

        usingFirst = true;
        return player1.Device;
    }

    /// <summary>
    /// Linear scan of the joined players comparing devices by reference. Returns null when no slot
    /// holds the device.
    /// </summary>
    GutsPlayers FindPlayerUsingDevice(InputDevice inputDevice) {
        var playersCount = players.Count;
        for (int i = 0; i < playersCount; i++) {
            var player = players[i];
            if (player.Device == inputDevice) {
                return player;
            }
        }

        return null;
    }


    void OnDeviceDetached(InputDevice inputDevice) {
        var player = FindPlayerUsingDevice(inputDevice);
        if (player != null) {
            RemovePlayer(player);
        }
    }

    /// <summary>
    /// The device is cleared so the slot can take a new controller. actualPlayers is lowered.
    /// </summary>
    void RemovePlayer(GutsPlayers player) {
        players.Remove(player);
        player.Device = null;
        actualPlayers = actualPlayers - 1;
    }

    void Update() {
        if (actualPlayers < maxPlayers) {
            // ActiveDevice is the device InControl most recently saw input from, so one device is
            // checked per frame.
            var inputDevice = InputManager.ActiveDevice;
            if (JoinButtonWasPressedOnDevice(inputDevice)) {
                // Keeps one device from holding both slots.
                if (ThereIsNoPlayerUsingDevice(inputDevice)) {
                    CreatePlayer(inputDevice);
                }
            }
        }
    }

    void Load() {
        // Loads the scene at build index 0.
        SceneManager.LoadScene(0);
    }

    bool JoinButtonWasPressedOnDevice(InputDevice inputDevice) {
        return inputDevice.Action1.WasPressed || inputDevice.Action2.WasPressed || inputDevice.Action3.WasPressed || inputDevice.Action4.WasPressed;
    }

    bool ThereIsNoPlayerUsingDevice(InputDevice inputDevice) {
        return FindPlayerUsingDevice(inputDevice) == null;
    }

    GutsPlayers CreatePlayer(InputDevice inputDevice) {
        // Returns null when both slots are already in the list.
        if (players.Count < maxPlayers) {
            // The first free slot, player 1 before player 2, takes the join, so a second join
            // fills player 2.
            if (!players.Contains(player1)) {
                player1.Device = inputDevice;
                players.Add(player1);
                player1.name = "player1";
                actualPlayers = actualPlayers + 1;

                return player1;
            }
            else
            {
                player2.Device = inputDevice;
                player2.name = "player2";
                players.Add(player2);
                actualPlayers = actualPlayers + 1;

                return player2;
            }
        }

        return null;
    }
}
