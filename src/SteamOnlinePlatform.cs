/*
 * Implements IOnlinePlatform with Steamworks. Init makes sure a SteamManager exists and, if Steam
 * is initialised, registers lobby callbacks, reads a +connect_lobby launch argument and logs in to
 * PlayFab with the Steam ID and persona name. Lobby creation and joining are asynchronous:
 * SetCallResult binds the returned Steam call handle to a cached CallResult whose handler reports
 * success and lobby ID through the caller's Action. Steam events for join requests and lobby data
 * updates are forwarded to the two delegate properties, which callers assign. Init must succeed
 * before the other methods are used.
 */
using System;
using System.Collections.Generic;
using Steamworks;
using UnityEngine;

internal class SteamOnlinePlatform : IOnlinePlatform {
    /// <summary>
    /// One cached object per Steam result or event struct type, created on first use and reused
    /// after that.
    /// </summary>
    private Dictionary<Type, object> callResults = new Dictionary<Type, object>();
    private Dictionary<Type, object> callbacks = new Dictionary<Type, object>();

    /// <summary>
    /// Fired when the user accepts a lobby invite through Steam; while it is null, such requests
    /// are ignored.
    /// </summary>
    private OnlinePlatform.GameLobbyJoinRequested gameLobbyJoinRequested;
    public OnlinePlatform.GameLobbyJoinRequested GameLobbyJoinRequested
    {
        set
        {
            gameLobbyJoinRequested = value;
        }
        get
        {
            return gameLobbyJoinRequested;
        }
    }
    private OnlinePlatform.LobbyDataUpdate lobbyDataUpdate;
    public OnlinePlatform.LobbyDataUpdate LobbyDataUpdate
    {
        set
        {
            lobbyDataUpdate = value;
        }
        get
        {
            return lobbyDataUpdate;
        }
    }

    /// <summary>
    /// Stays 0 unless Init finds a parsable lobby ID after +connect_lobby.
    /// </summary>
    private ulong externalLobbyInviteId;
    public ulong ExternalLobbyInviteId
    {
        get
        {
            return externalLobbyInviteId;
        }
    }

    public void LeaveLobby( ulong lobbyId)
    {
        SteamMatchmaking.LeaveLobby( new CSteamID( lobbyId ) );
    }

    public void CreateLobby( LobbyType lobbyType, int lobbySize, Action<bool, ulong> callback)
    {
        // Defaults to public, so a LobbyType with no matching case creates a public lobby.
        var type = ELobbyType.k_ELobbyTypePublic;
        switch( lobbyType )
        {
            case LobbyType.Private: type = ELobbyType.k_ELobbyTypePrivate; break;
            case LobbyType.FriendsOnly: type = ELobbyType.k_ELobbyTypeFriendsOnly; break;
            case LobbyType.Public: type = ELobbyType.k_ELobbyTypePublic; break;
            case LobbyType.Invisible: type = ELobbyType.k_ELobbyTypeInvisible; break;
        }
        
        // On failure the callback gets false and lobby ID 0; on success it gets true and the new
        // lobby's ID.
        SetCallResult<LobbyCreated_t>( SteamMatchmaking.CreateLobby( type, lobbySize ), ( t, bIOFailure ) => 
        {
            if( t.m_eResult != EResult.k_EResultOK || bIOFailure )
            {
                Debug.LogError("Error creating lobby: " + t.m_eResult);
                callback( false, 0  );
            }
            else
            {
                Debug.Log( "Created lobby: " + t.m_ulSteamIDLobby );
                callback( true, t.m_ulSteamIDLobby );
            }
        } );


    }

    /// <summary>
    /// The first call for a type creates the CallResult; later calls reuse it and hand the new
    /// handler and call handle to Set, so overlapping requests of one type share one object.
    /// </summary>
    private void SetCallResult<T>( SteamAPICall_t steamAPICall_t, CallResult<T>.APIDispatchDelegate p) 
    {
        object callResultObject = null;
        if( !callResults.TryGetValue( typeof( T ), out callResultObject ) )
        {
            callResultObject = CallResult<T>.Create( p );
            callResults[typeof( T ) ] = callResultObject;
        }

        CallResult<T> callResult = ( CallResult<T> ) callResultObject;
        callResult.Set( steamAPICall_t, p );
    }

    /// <summary>
    /// If a callback for this type already exists, it is returned and the new delegate is ignored,
    /// so running SetupCallbacks again does not register twice.
    /// </summary>
    private Callback<T> CreateCallback<T>( Callback<T>.DispatchDelegate p )
    {
        object callbackObject = null;
        if( !callbacks.TryGetValue( typeof( T ), out callbackObject ) )
        {
            callbackObject = Callback<T>.Create( p );
            callbacks[ typeof( T)] = callbackObject;
        }

        Callback<T> callback = (Callback<T>)callbackObject;
        return callback;
    }

    public bool Init()
    {
        // AddComponent runs SteamManager's Awake at once, so Initialized below already reflects
        // the attempt.
        if( !UnityEngine.Object.FindObjectOfType<SteamManager>() )
        {
            var go = new GameObject("SteamOnlinePlatform");
            go.AddComponent<SteamManager>();
            UnityEngine.Object.DontDestroyOnLoad( go );
        }

        if( SteamManager.Initialized )
        {
            var name = SteamFriends.GetPersonaName();
            Debug.Log( "LOGGED TO STEAM AS: " + name);

           

            SetupCallbacks();

            // This is how to check for the +connect_lobby command line argument
            var args = System.Environment.GetCommandLineArgs();
            for( int i = 0; i < args.Length; i++)
            {
                if( args[i].Equals( "+connect_lobby" ) )
                {
                    // If +connect_lobby is the last argument, args[i + 1] throws. If the value
                    // does not parse, the ID is left at 0.
                    ulong.TryParse(args[i + 1], out externalLobbyInviteId);
                }
            }

            // Requires PlayFabCommunicationController.Instance to be set already, so that
            // component's Awake must have run.
            PlayFabCommunicationController.Instance.LoginBySteam(SteamUser.GetSteamID().m_SteamID, name, false);
            return true;
        }
        Debug.LogError( "Steam not intialized!" );
        return false;
    }

    public void ShowLobbyInviteUI( ulong lobbyId )
    {
        SteamFriends.ActivateGameOverlayInviteDialog( new CSteamID( lobbyId ) );
    }

    private void SetupCallbacks()
    {
        // The Steam handlers read the delegate fields when an event arrives, so setting the
        // properties later still takes effect.
        CreateCallback<GameLobbyJoinRequested_t>( ( GameLobbyJoinRequested_t data ) =>
        {
            if( gameLobbyJoinRequested != null )
            {
                Debug.Log("GameLobbyJoinRequested_t " + data.m_steamIDLobby);
                gameLobbyJoinRequested( data.m_steamIDLobby.m_SteamID, data.m_steamIDFriend.m_SteamID );
            }
        } );
        CreateCallback<LobbyDataUpdate_t>( ( LobbyDataUpdate_t data ) =>
        {
            // Updates with m_bSuccess of zero are dropped.
            if( data.m_bSuccess != 0 && lobbyDataUpdate != null )
            {
                Debug.Log("LobbyDataUpdate_t " + data.m_ulSteamIDLobby);
                lobbyDataUpdate( data.m_ulSteamIDLobby );
            }
        } );
    }

    public void SetLobbyData( ulong lobbyId, string key, string value )
    {
        SteamMatchmaking.SetLobbyData( new CSteamID( lobbyId ), key, value );
    }

    public string GetLobbyData( ulong lobbyId, string key )
    {
        return SteamMatchmaking.GetLobbyData( new CSteamID( lobbyId ), key );
    }

    public void JoinLobby( ulong lobbyId, Action<bool, ulong> callback )
    {
        var cSteamApiCall = SteamMatchmaking.JoinLobby( new CSteamID( lobbyId ) );
        // Success is judged only from the enter response; the callback always echoes the lobby ID
        // that was requested.
        SetCallResult<LobbyEnter_t>( cSteamApiCall, ( t, IOFailure ) =>
        {
            if( t.m_EChatRoomEnterResponse != (uint)EChatRoomEnterResponse.k_EChatRoomEnterResponseSuccess )
            {
                Debug.Log( "Could not join Steam lobby "  +lobbyId+ " response: " + (EChatRoomEnterResponse) t.m_EChatRoomEnterResponse );
                callback( false, lobbyId );
            } 
            else
            {
                Debug.Log( "Joined Steam lobby " + lobbyId);
                callback( true, lobbyId );
            }
        } );
    }

    public int GetNumLobbyMembers( ulong lobbyId )
    {
        return SteamMatchmaking.GetNumLobbyMembers( new CSteamID( lobbyId ) );
    }
}
