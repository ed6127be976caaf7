/*
 * Analytics enums that each start with Undefined = 0, so an unset value reads as Undefined. The
 * other members have fixed numbers, for example Source 1 and Sink 2.
 */
using UnityEngine;

namespace GameAnalyticsSDK
{
#region enums
	public enum GAResourceFlowType
	{
		Undefined = 0,
		Source    = 1,
		Sink      = 2,
	}
	public enum GAProgressionStatus
	{
		Undefined = 0,
		Start     = 1,
		Complete  = 2,
		Fail      = 3,
	}
	/// <summary>
	/// Severity values rise from Debug at 1 to Critical at 5.
	/// </summary>
	public enum GAErrorSeverity
	{
		Undefined = 0,
		Debug     = 1,
		Info      = 2,
		Warning   = 3,
		Error     = 4,
		Critical  = 5,
	}
	public enum GAGender
	{
		Undefined = 0,
		male      = 1,
		female    = 2,
	}
#endregion
}
