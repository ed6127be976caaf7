/*
 * Turns the player's fan count into a popularity level, using fan thresholds for levels 20 down to
 * 1 loaded from the popularity table, and applies a level's unlocks when it is reached. Setup must
 * run before CalculateCurrentPopularity, which reads popularityDict by level. LevelUp marks that
 * level's unlocks as set and raises OnLevelUp unless it is called during initialization.
 */
using UnityEngine;
using System.Collections.Generic;

public class PopularityManager : ScriptableObject
{
    #region Variables

    public delegate void LevelUpDelegate(int newLevel);

    public event LevelUpDelegate OnLevelUp;

    /// <summary>
    /// Maps a level from 1 to 20 to the _Total_Fans value parsed from row
    /// "Popularity_&lt;level&gt;".
    /// </summary>
    public Dictionary<int, long> popularityDict = new Dictionary<int, long>();
    private int tempCurrentLevel = 0;
    private bool initialized = false;

    #endregion Variables

    #region Initializers

    public void Setup()
    {
        // Stops repeated calls from adding the same keys again, which Dictionary.Add would reject
        // with an exception.
        if (initialized == true)
            return;

        //BUSCAR OS DADOS NO GOOGLE
        for (int i = 20; i > 0; i--)
        {
            popularityDict.Add(i, long.Parse(Google2u.G2U_Popularity.Instance.GetRow("Popularity_" + i)._Total_Fans));
        }

        initialized = true;
    }

    #endregion Initializers

    #region Common

    /// <summary>
    /// Scans down from the stored level (20 when it is 0) and returns i+1 for the first level i
    /// whose threshold is above the fan count, or 1 if the scan gets to level 1. For example, with
    /// stored level 5, 9000 fans and thresholds of 5000, 8000 and 10000 at levels 5, 4 and 3, the
    /// result is 4.
    /// </summary>
    public int CalculateCurrentPopularity(bool _initializeLevel)
    {
        if (Singleton<FlowControl>.instance.popularityLevel == 0)
        {
            tempCurrentLevel = 20;
        }
        else
        {
            tempCurrentLevel = Singleton<FlowControl>.instance.popularityLevel;
        }

        for (int i = tempCurrentLevel; i > 0; i--)
        {
            if (Singleton<FlowControl>.instance.GetLongData("gen_Fans") < popularityDict[i])
            {
                // A level-up happens only when the result is below the stored level (4 < 5 above),
                // or when no level is stored and the scan went past at least one level.
                if((i + 1) < Singleton<FlowControl>.instance.popularityLevel || (Singleton<FlowControl>.instance.popularityLevel == 0 && i < tempCurrentLevel))
                {
                    LevelUp((i + 1), _initializeLevel);
                }

                return (i + 1);
            }
            else if (i == 1)
            {
                return i;
            }
            else
            {
                continue;
            }
        }

        return 0;
    }

    #endregion Common

    #region LevelUp

    public void LevelUp(int newLevel, bool _initialized)
    {
        Singleton<FlowControl>.instance.SetUnlockableData(Google2u.G2U_Popularity.Instance.GetRow("Popularity_" + newLevel)._Unlocks, true);
        // When _initialized is true, the unlocks are applied without raising the event.
        if (!_initialized)
            FireLevelUp(newLevel);
    }

    public void FireLevelUp(int newLevel)
    {
        if (OnLevelUp != null)
        {
            OnLevelUp(newLevel);
        }
    }

    #endregion LevelUp
}
