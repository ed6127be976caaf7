/*
 * Serializable profile of a matchmaking player with ranking, coin and match-record fields, plus
 * derived level and win, defeat and quit percentages; the percentages use integer division and so
 * truncate.
 */
using UnityEngine;

[System.Serializable]
public class NetworkingPlayer{
	[SerializeField]
	int level;
	public string id = string.Empty;
	public string playFabID = string.Empty;
	public string nickName = "Anonymous";
	public int rankingPoints;
	public int rankingPointsOwned;
	public int coins;
	public int coinsOwned;
	public int position;
	public string leagueName = string.Empty;
	public int victories;
	public int quits;
	public int defeats;
	public bool isClient;
	public bool isReceived;
	public MainNavigation currentNavigation;

	public int currentLevel
	{
		get {
			// An unset level of 0 reads as 20.
			if(level == 0) return 20;
			return level;
		}
	}

	public int totalMatches{
		get{ return victories + quits + defeats;}
	}

	public int winRatio{
		get{
			// With no matches the win ratio is 100; e.g. 3 victories, 1 quit, 0 defeats gives 300
			// / 4 = 75.
			if(totalMatches == 0) return 100;
			return (victories * 100) / totalMatches;
		}
	}

	public int defeatRatio{
		get{
			// Returning 0 for a zero count also means the division below only runs when
			// totalMatches is non-zero.
			if(defeats == 0) return 0;
			return (defeats * 100) / totalMatches;
		}
	}

	public int quitRatio{
		get{
			if(quits == 0) return 0;
			return (quits * 100) / totalMatches;
		}
	}

	public void updateRankingPoints(int pointsOwned)
	{
		// Stores the sum in rankingPointsOwned and leaves rankingPoints unchanged.
		rankingPointsOwned = rankingPoints + pointsOwned;
	}

	public bool isAtCharSelection()
	{
		return currentNavigation == MainNavigation.CharacterSelect;
	}

	public bool isAtStageSelection()
	{
		return currentNavigation == MainNavigation.StageSelect;
	}
}
