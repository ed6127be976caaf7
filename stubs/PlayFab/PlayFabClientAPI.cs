// Stand-in for PlayFab's PlayFabClientAPI: the game's back end kept in this process. It keeps the accounts, their user data and statistics, the cloud-script calls and player events sent, and answers each call from what it holds; callbacks run at once.
using System;
using System.Collections.Generic;
using System.Linq;
using PlayFab.ClientModels;
using UnityEngine;

namespace PlayFab
{
	public static class PlayFabClientAPI
	{
		public class Account
		{
			public string playFabId;
			public string customId;
			public string username;
			public string email;
			public string password;
			public readonly Dictionary<string, UserDataRecord> userData = new Dictionary<string, UserDataRecord>();
			public readonly Dictionary<string, int> statistics = new Dictionary<string, int>();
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

		public static readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
		public static readonly List<CloudScriptCall> cloudScriptCalls = new List<CloudScriptCall>();
		public static readonly List<PlayerEvent> playerEvents = new List<PlayerEvent>();
		public static Account loggedIn;
		static int lastId;

		public static void LoginWithCustomID(LoginWithCustomIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Account account;
			bool created = false;
			if (string.IsNullOrEmpty(request.CustomId))
			{
				Fail("LoginWithCustomID", PlayFabErrorCode.InvalidParams, "CustomId is required", errorCallback);
				return;
			}
			if (!accounts.TryGetValue(request.CustomId, out account))
			{
				if (!request.CreateAccount)
				{
					Fail("LoginWithCustomID", PlayFabErrorCode.AccountNotFound, "User not found", errorCallback);
					return;
				}
				account = new Account { playFabId = (++lastId).ToString("X16"), customId = request.CustomId };
				accounts[request.CustomId] = account;
				created = true;
			}
			loggedIn = account;
			var result = new LoginResult { NewlyCreated = created, InfoResultPayload = new GetPlayerCombinedInfoResultPayload() };
			var info = request.InfoRequestParameters;
			if (info != null && info.GetUserData)
				result.InfoResultPayload.UserData = CopyData(account, null);
			Debug.Log("[PlayFab] logged in " + account.playFabId + " (custom id " + account.customId + (created ? ", new)" : ")"));
			Answer(resultCallback, result);
		}

		public static void AddUsernamePassword(AddUsernamePasswordRequest request, Action<AddUsernamePasswordResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			if (!LoggedIn("AddUsernamePassword", errorCallback))
				return;
			if (accounts.Values.Any(a => a != loggedIn && a.username == request.Username))
			{
				Fail("AddUsernamePassword", PlayFabErrorCode.UsernameNotAvailable, "Username not available", errorCallback);
				return;
			}
			loggedIn.username = request.Username;
			loggedIn.password = request.Password;
			loggedIn.email = request.Email;
			Answer(resultCallback, new AddUsernamePasswordResult());
		}

		public static void UpdateUserData(UpdateUserDataRequest request, Action<UpdateUserDataResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			if (!LoggedIn("UpdateUserData", errorCallback))
				return;
			if (request.Data != null)
			{
				foreach (var pair in request.Data)
				{
					if (pair.Value == null)
						loggedIn.userData.Remove(pair.Key);
					else
						loggedIn.userData[pair.Key] = new UserDataRecord { Value = pair.Value };
				}
			}
			Answer(resultCallback, new UpdateUserDataResult());
		}

		public static void GetUserData(GetUserDataRequest request, Action<GetUserDataResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			if (!LoggedIn("GetUserData", errorCallback))
				return;
			var account = string.IsNullOrEmpty(request.PlayFabId) ? loggedIn : accounts.Values.FirstOrDefault(a => a.playFabId == request.PlayFabId);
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
			if (!LoggedIn("GetLeaderboardAroundPlayer", errorCallback))
				return;
			var ranked = accounts.Values.Where(a => a.statistics.ContainsKey(request.StatisticName))
				.OrderByDescending(a => a.statistics[request.StatisticName]).ToList();
			if (!ranked.Contains(loggedIn))
				ranked.Add(loggedIn);
			int count = Math.Max(1, request.MaxResultsCount ?? 10);
			int first = Math.Max(0, Math.Min(ranked.IndexOf(loggedIn) - (count - 1) / 2, ranked.Count - count));
			var result = new GetLeaderboardAroundPlayerResult { Leaderboard = new List<PlayerLeaderboardEntry>() };
			for (int i = first; i < ranked.Count && i < first + count; i++)
			{
				int value;
				ranked[i].statistics.TryGetValue(request.StatisticName, out value);
				result.Leaderboard.Add(new PlayerLeaderboardEntry { Position = i, StatValue = value });
			}
			Answer(resultCallback, result);
		}

		// No cloud script is uploaded here (its code is not known): the call is kept and answered as by a title without one.
		public static void ExecuteCloudScript(ExecuteCloudScriptRequest request, Action<ExecuteCloudScriptResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			if (!LoggedIn("ExecuteCloudScript", errorCallback))
				return;
			cloudScriptCalls.Add(new CloudScriptCall { playFabId = loggedIn.playFabId, functionName = request.FunctionName, functionParameter = request.FunctionParameter, generatePlayStreamEvent = request.GeneratePlayStreamEvent });
			Debug.Log("[PlayFab] cloud script " + request.FunctionName + " " + request.FunctionParameter);
			Fail("ExecuteCloudScript", PlayFabErrorCode.CloudScriptNotFound, "No cloud script is uploaded for this title", errorCallback);
		}

		public static void WritePlayerEvent(WriteClientPlayerEventRequest request, Action<WriteEventResponse> resultCallback, Action<PlayFabError> errorCallback)
		{
			if (!LoggedIn("WritePlayerEvent", errorCallback))
				return;
			var playerEvent = new PlayerEvent { eventId = Guid.NewGuid().ToString("N"), playFabId = loggedIn.playFabId, eventName = request.EventName, body = request.Body };
			playerEvents.Add(playerEvent);
			Debug.Log("[PlayFab] player event " + request.EventName);
			Answer(resultCallback, new WriteEventResponse { EventId = playerEvent.eventId });
		}

		static Dictionary<string, UserDataRecord> CopyData(Account account, List<string> keys)
		{
			return account.userData.Where(p => keys == null || keys.Contains(p.Key))
				.ToDictionary(p => p.Key, p => new UserDataRecord { Value = p.Value.Value });
		}

		static bool LoggedIn(string api, Action<PlayFabError> errorCallback)
		{
			if (loggedIn != null)
				return true;
			Fail(api, PlayFabErrorCode.NotAuthenticated, "Must be logged in to call this method", errorCallback);
			return false;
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
