/*
 * Holds everything Datastore writes to and reads from the JSON save: campaign progress, nine-entry
 * per-slot arrays, the endless-mode tuning rows that the two endlessABTestType fields select, and
 * counters and session lists kept for analytics. The field initialisers are the defaults, so a new
 * GameDb is a fresh save. BuildAnalyticsList sizes the per-level and per-boss lists from Tuner's
 * LevelList and EndlessList.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The player's saved progress and play statistics (TechMgr.Datastore.GameDb). A new GameDb holds
/// the first-run defaults.
/// </summary>
public class GameDb {

    /// <summary>
    /// Starts true on a fresh save.
    /// </summary>
    public bool preGame = true;
    public int GameLevel;
    public int UnlockedLevel;
    public int targetMapID;
    /// <summary>
    /// Has nine entries, the same length as LiqueurOpen and sharePostCard.
    /// </summary>
    public int[] BossPlace = new int[] { 2, 9, 19, 29, 39, 49, 59, 74, 89 };
    /// <summary>
    /// A new int array starts all zero, so on a fresh save every entry here and in sharePostCard is
    /// 0.
    /// </summary>
    public int[] LiqueurOpen = new int[9];
    public int[] sharePostCard = new int[9];

    public int endlessABTestType1;
    public int endlessABTestType2;
    public int endlessHighestScore;
    /// <summary>
    /// Starts at 0.5 on a fresh save.
    /// </summary>
    public float endlessGiftRate = 0.5f;
    // Rows are picked by endlessABTestType1: entries 1 to 3 are the endless floors from which
    // special cups may appear and widen.
    public int[][] LevelUpPoint = new int[][] {
        new int[] { 0, 10, 20, 30 },
        new int[] { 0, 15, 30, 45 },
        new int[] { 0, 20, 40, 60 }
    };
    // Indexed by endlessABTestType2.
    public int[] SpeedupLevelLimit = new int[] { 100, 150 };
    /// <summary>
    /// Has two entries, like SpeedupLevelLimit and the array below.
    /// </summary>
    public float[] SpeedupReduceLimit = new float[] { 0.8f, 0.8f };
    public float[] SpeedupReduceFastWheelLimit = new float[] { 0.5f, 0.5f };
    public List<int> createBossCount = new List<int>();
    public List<int> dieInBossCount = new List<int>();

    /// <summary>
    /// After BuildAnalyticsList there is one gameData per entry of Tuner.LevelList, so an index
    /// here lines up with a level index.
    /// </summary>
    public List<gameData> levelList = new List<gameData>();
    public List<retrySession> retrySessionList = new List<retrySession>();
    public List<endlessRetrySession> endlessRetrySessionList = new List<endlessRetrySession>();
    /// <summary>
    /// The counters from here down start at 0 on a fresh save.
    /// </summary>
    public int totalRetryTimeWholeGame;
    public int reviveCount;
    public int intoCollectionTime;
    public float clickChangeMap;
    public float swapChangeMap;
    public int clickFB;
    public int clickRateUs;
    public int clickTapToStart;
    public int clickOption;

    /// <summary>
    /// One record per campaign level and one boss counter per endless boss type (18).
    /// </summary>
    public void BuildAnalyticsList() {
        // Replaces the lists rather than extending them, so any records they held are dropped.
        levelList = new List<gameData>();
        for (int i = 0; i < Tuner.instance.LevelList.Count; i++) levelList.Add(new gameData());
        // new int[n] holds n zeros, so every boss counter starts at 0, one per entry of Tuner's
        // EndlessList.
        createBossCount = new List<int>(new int[Tuner.instance.EndlessList.Count]);
        dieInBossCount = new List<int>(new int[Tuner.instance.EndlessList.Count]);
    }

    [Serializable]
    public class gameData {
        public int passedCount;
        public int retryFirstPass;
        public int retrySubsequentPass;
        public float timeSpentFirstPass;
        public int finalBandLevelFirstPass;
        public int enterLevelAppTime;
    }

    [Serializable]
    public class retrySession {
        public int retryNumber;
        public int levelNumber;
        public int reachFloorNumber;
        public string reachCupBottom;
        public string reachCupTop;
        public bool isFail;
        public bool ifDark;
        public bool ifWind;
        public bool ifEdge;
        public float speed;
        public float cupSize;
    }

    [Serializable]
    public class endlessRetrySession {
        public int score;
        public bool newHigh;
        public string reachCupTop;
        public bool ifDark;
        public bool ifWind;
        public bool ifEdge;
        public int comboCount;
        public int rocketCount;
        public int balloonCount;
        public float giftRate;
        public string reachCupBottom;
    }
}
