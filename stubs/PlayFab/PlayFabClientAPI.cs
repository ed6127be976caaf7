// Stand-in for PlayFab's PlayFabClientAPI: the game's back end, one for the Players on this machine. Its accounts, with
// their user data and statistics, are kept in playfab-accounts.json in the matchmaking folder (MATCHMAKING_PATH, through
// the engine matchmaker's store, as the matches and rooms are); the cloud-script calls and player events this process
// sent are kept in it. It answers each call from what it holds; callbacks run at once.
using System;
using System.Collections.Generic;
using System.Linq;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.Networking.Match;

namespace PlayFab
{
	/// <summary>
	/// Each call reads or changes the shared account file and runs its callback before returning,
	/// where the PlayFab SDK sends a web request and calls back later. Code that expects the
	/// callback to come after the call returns behaves differently here. The cloud-script calls and
	/// player events are held in lists in this process only, not in the file, so other Players on
	/// the machine do not see them.
	/// </summary>
	public static class PlayFabClientAPI
	{
		public class Account
		{
			public string playFabId;
			public string customId;
			public string username;
			public string email;
			public string password;
			public Dictionary<string, UserDataRecord> userData = new Dictionary<string, UserDataRecord>();
			public Dictionary<string, int> statistics = new Dictionary<string, int>();
		}

		public class Accounts
		{
			public int lastId;
			public Dictionary<string, Account> byCustomId = new Dictionary<string, Account>();
		}

		public class CloudScriptCall
		{
			public string playFabId;
			public string functionName;
			public object functionParameter;
			public bool generatePlayStreamEvent;
		}

		public class PlayerEvent
		{
			public string eventId;
			public string playFabId;
			public string eventName;
			public Dictionary<string, object> body;
		}

		// The accounts as the store holds them now, by custom id.
		public static Dictionary<string, Account> accounts { get { return Store(false, store => store.byCustomId); } }
		public static readonly List<CloudScriptCall> cloudScriptCalls = new List<CloudScriptCall>();
		public static readonly List<PlayerEvent> playerEvents = new List<PlayerEvent>();
		// The custom id this process logged in with.
		static string loggedInId;

		public static void LoginWithCustomID(LoginWithCustomIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			if (string.IsNullOrEmpty(request.CustomId))
			{
				Fail("LoginWithCustomID", PlayFabErrorCode.InvalidParams, "CustomId is required", errorCallback);
				return;
			}
			bool created = false;
			Account account = Store(true, store =>
			{
				Account found;
				if (!store.byCustomId.TryGetValue(request.CustomId, out found) && request.CreateAccount)
				{
					found = new Account { playFabId = (++store.lastId).ToString("X16"), customId = request.CustomId };
					store.byCustomId[request.CustomId] = found;
					created = true;
				}
				return found;
			});
			if (account == null)
			{
				Fail("LoginWithCustomID", PlayFabErrorCode.AccountNotFound, "User not found", errorCallback);
				return;
			}
			loggedInId = account.customId;
			var result = new LoginResult { NewlyCreated = created, InfoResultPayload = new GetPlayerCombinedInfoResultPayload() };
			var info = request.InfoRequestParameters;
			if (info != null && info.GetUserData)
				result.InfoResultPayload.UserData = CopyData(account, null);
			Debug.Log("[PlayFab] logged in " + account.playFabId + " (custom id " + account.customId + (created ? ", new)" : ")"));
			Answer(resultCallback, result);
		}

		public static void AddUsernamePassword(AddUsernamePasswordRequest request, Action<AddUsernamePasswordResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			bool taken = false;
			if (!WithAccount("AddUsernamePassword", true, errorCallback, (store, account) =>
			{
				taken = store.byCustomId.Values.Any(a => a != account && a.username == request.Username);
				if (taken)
					return;
				account.username = request.Username;
				account.password = request.Password;
				account.email = request.Email;
			}))
				return;
			if (taken)
				Fail("AddUsernamePassword", PlayFabErrorCode.UsernameNotAvailable, "Username not available", errorCallback);
			else
				Answer(resultCallback, new AddUsernamePasswordResult());
		}

		public static void UpdateUserData(UpdateUserDataRequest request, Action<UpdateUserDataResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			if (!WithAccount("UpdateUserData", true, errorCallback, (store, account) =>
			{
				if (request.Data == null)
					return;
				foreach (var pair in request.Data)
				{
					if (pair.Value == null)
						account.userData.Remove(pair.Key);
					else
						account.userData[pair.Key] = new UserDataRecord { Value = pair.Value };
				}
			}))
				return;
			Answer(resultCallback, new UpdateUserDataResult());
		}

		public static void GetUserData(GetUserDataRequest request, Action<GetUserDataResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Account account = null;
			if (!WithAccount("GetUserData", false, errorCallback, (store, loggedIn) =>
				account = string.IsNullOrEmpty(request.PlayFabId) ? loggedIn : store.byCustomId.Values.FirstOrDefault(a => a.playFabId == request.PlayFabId)))
				return;
			if (account == null)
			{
				Fail("GetUserData", PlayFabErrorCode.AccountNotFound, "User not found", errorCallback);
				return;
			}
			Answer(resultCallback, new GetUserDataResult { Data = CopyData(account, request.Keys) });
		}

		// Ranked by value, highest first; a player without a value for the statistic comes last with 0.
		public static void GetLeaderboardAroundPlayer(GetLeaderboardAroundPlayerRequest request, Action<GetLeaderboardAroundPlayerResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			var result = new GetLeaderboardAroundPlayerResult { Leaderboard = new List<PlayerLeaderboardEntry>() };
			if (!WithAccount("GetLeaderboardAroundPlayer", false, errorCallback, (store, loggedIn) =>
			{
				var ranked = store.byCustomId.Values.Where(a => a.statistics.ContainsKey(request.StatisticName))
					.OrderByDescending(a => a.statistics[request.StatisticName]).ToList();
				if (!ranked.Contains(loggedIn))
					ranked.Add(loggedIn);
				int count = Math.Max(1, request.MaxResultsCount ?? 10);
				int first = Math.Max(0, Math.Min(ranked.IndexOf(loggedIn) - (count - 1) / 2, ranked.Count - count));
				for (int i = first; i < ranked.Count && i < first + count; i++)
				{
					int value;
					ranked[i].statistics.TryGetValue(request.StatisticName, out value);
					result.Leaderboard.Add(new PlayerLeaderboardEntry { Position = i, StatValue = value });
				}
			}))
				return;
			Answer(resultCallback, result);
		}

		// No cloud script is uploaded here (its code is not known): the call is kept and answered as by a title without one.
		public static void ExecuteCloudScript(ExecuteCloudScriptRequest request, Action<ExecuteCloudScriptResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			string playFabId = null;
			if (!WithAccount("ExecuteCloudScript", false, errorCallback, (store, account) => playFabId = account.playFabId))
				return;
			cloudScriptCalls.Add(new CloudScriptCall { playFabId = playFabId, functionName = request.FunctionName, functionParameter = request.FunctionParameter, generatePlayStreamEvent = request.GeneratePlayStreamEvent });
			Debug.Log("[PlayFab] cloud script " + request.FunctionName + " " + request.FunctionParameter);
			Fail("ExecuteCloudScript", PlayFabErrorCode.CloudScriptNotFound, "No cloud script is uploaded for this title", errorCallback);
		}

		public static void WritePlayerEvent(WriteClientPlayerEventRequest request, Action<WriteEventResponse> resultCallback, Action<PlayFabError> errorCallback)
		{
			string playFabId = null;
			if (!WithAccount("WritePlayerEvent", false, errorCallback, (store, account) => playFabId = account.playFabId))
				return;
			var playerEvent = new PlayerEvent { eventId = Guid.NewGuid().ToString("N"), playFabId = playFabId, eventName = request.EventName, body = request.Body };
			playerEvents.Add(playerEvent);
			Debug.Log("[PlayFab] player event " + request.EventName);
			Answer(resultCallback, new WriteEventResponse { EventId = playerEvent.eventId });
		}

		static Dictionary<string, UserDataRecord> CopyData(Account account, List<string> keys)
		{
			return account.userData.Where(p => keys == null || keys.Contains(p.Key))
				.ToDictionary(p => p.Key, p => new UserDataRecord { Value = p.Value.Value });
		}

		static T Store<T>(bool write, Func<Accounts, T> use)
		{
			return MatchStore.Use("playfab-accounts.json", write, use);
		}

		// Uses (and, when asked, changes) the logged-in account in the store; answers NotAuthenticated when there is none.
		static bool WithAccount(string api, bool write, Action<PlayFabError> errorCallback, Action<Accounts, Account> use)
		{
			bool found = Store(write, store =>
			{
				Account account;
				if (loggedInId == null || !store.byCustomId.TryGetValue(loggedInId, out account))
					return false;
				use(store, account);
				return true;
			});
			// Without a login, this stub answers NotAuthenticated through errorCallback, where the
			// PlayFab SDK throws an exception instead of calling back.
			if (!found)
				Fail(api, PlayFabErrorCode.NotAuthenticated, "Must be logged in to call this method", errorCallback);
			return found;
		}

		static void Fail(string api, PlayFabErrorCode code, string message, Action<PlayFabError> errorCallback)
		{
			Answer(errorCallback, new PlayFabError { ApiEndpoint = "/Client/" + api, Error = code, ErrorMessage = message });
		}

		static void Answer<T>(Action<T> callback, T result)
		{
			if (callback == null)
				return;
			try
			{
				callback(result);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}
	}
}
