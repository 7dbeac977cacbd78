/*
 * Holds the game's tuning values as static fields, the per-level data lists, nine UI colour
 * palettes and the display strings. CupSpeed copies cup timings from the current level's levelData
 * entry. CupSpeedInfinity derives them from the endless score and A/B-selected limits in GameDb.
 * Both write into the shared static PlayerCupTime and PlayerCupFastTime. thisButtonGroup and
 * thisButtonNumber run the same search over GameDb.BossPlace to split a level number into a group
 * index and a position inside that group. LevelList must be filled before CupSpeed is called.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class Tuner : MonoBehaviour
{

    /// <summary>
    /// Indexed directly by GameDb.GameLevel in CupSpeed, so it needs an entry for every level that
    /// can be played.
    /// </summary>
    public List<levelData> LevelList = new List<levelData>();
    public List<levelData> EndlessList = new List<levelData>();
    public static Tuner instance;
    /// <summary>
    /// Computed once, when the class's static fields are first initialized, so a later resolution
    /// change is not picked up. It scales the width to a 2272-unit-high reference: on a 1080x2160
    /// screen, 2160/2272 ≈ 0.9507 and 1080/0.9507 ≈ 1136.
    /// </summary>
    public static float screenAspect = Screen.width / (Screen.height / 2272f);
    public static float basicBallForce = 46;
    public static float highBallForce = 58;
    public static float narrowBallForce = 44;
    /// <summary>
    /// These defaults (2 and 1.2) match the base values CupSpeedInfinity subtracts from. Both
    /// methods overwrite them, and every Tuner instance shares them.
    /// </summary>
    public static float PlayerCupTime = 2f;
    public static float PlayerCupFastTime = 1.2f;
    public static float PlayerCupSize = 1f;
    public static float MovingCupTime = 3.5f;
    public static float PunchTime = 0.05f;
    public static float tileAngle = 15;
    public static float delayTime = 0.5f;
    public static int flyFloor = 8;
    public static int springFloor = 8;
    public static int rocketFloor = 24;
    public static int RocketRate = 2;
    public static int SpringRate = 8;
    public static int SpringRateUnderHigh = 7;
    public static int comboNumber = 12;
    public static int rubberBandingType = 0;
    /// <summary>
    /// Both rubber-banding arrays have four entries, with entry 0 set to zero in each.
    /// </summary>
    public static float[] rubberBandingExtraTimeMax = new float[] { 0, 1, 1, 1 };
    public static float[] rubberBandingMaxTry = new float[] { 0, 10, 20, 50 };
    public static int infinityFloorCount = 16;
    public static int DoubleNoFloorRate = 10;
    public static int LeftNoFloorRate = 20;
    public static int RightNoFloorRate = 20;

    public static int BossStartAt = 20;
    public static int unleashTheEvilLevel = 150;
    public static int environmentFloor = 8;
    public static int DoubleFloorRate = 15;
    public static int SpecialCupRate = 3;
    public static int AllFastWheelFloor = 300;
    public static List<int> interstitialShowLogic = new List<int>();
    /// <summary>
    /// Throws ArgumentOutOfRangeException if GameLevel is negative or not below LevelList.Count. If
    /// a levelData never had its speeds set, the class defaults of 1.5 and 1 are used.
    /// </summary>
    public void CupSpeed() {
        PlayerCupTime = LevelList[TechMgr.Datastore.GameDb.GameLevel].BasicSpeed;
        PlayerCupFastTime = LevelList[TechMgr.Datastore.GameDb.GameLevel].FastCupSpeed;
    }
    /// <summary>
    /// endlessABTestType2 picks one slot in each of three GameDb arrays: SpeedupLevelLimit,
    /// SpeedupReduceLimit and SpeedupReduceFastWheelLimit. All three must be at least that long.
    /// </summary>
    public void CupSpeedInfinity() {
        // If the selected limit is 0, a non-negative score never passes this test. Control then
        // goes to the capped branch, so the division below never sees a zero limit.
        if (GlassBallInfinity.gamePoint < TechMgr.Datastore.GameDb.SpeedupLevelLimit[TechMgr.Datastore.GameDb.endlessABTestType2])
        {
            // Timings drop in a straight line from 2 and 1.2 as the score nears the limit. The
            // float casts force a fractional ratio. Example: limit 100, reduce 0.8, score 50 gives
            // 2 - 0.8 * 0.5 = 1.6.
            PlayerCupTime = 2f - TechMgr.Datastore.GameDb.SpeedupReduceLimit[TechMgr.Datastore.GameDb.endlessABTestType2] * ((float)GlassBallInfinity.gamePoint / (float)TechMgr.Datastore.GameDb.SpeedupLevelLimit[TechMgr.Datastore.GameDb.endlessABTestType2]);
            PlayerCupFastTime = 1.2f - TechMgr.Datastore.GameDb.SpeedupReduceFastWheelLimit[TechMgr.Datastore.GameDb.endlessABTestType2] * ((float)GlassBallInfinity.gamePoint / (float)TechMgr.Datastore.GameDb.SpeedupLevelLimit[TechMgr.Datastore.GameDb.endlessABTestType2]);
        }
        else
        {
            // Once the score reaches the limit, the full reduction applies and stays fixed. With
            // reduce 0.8, PlayerCupTime stays at 1.2 however high the score goes.
            PlayerCupTime = 2f - TechMgr.Datastore.GameDb.SpeedupReduceLimit[TechMgr.Datastore.GameDb.endlessABTestType2];
            PlayerCupFastTime = 1.2f - TechMgr.Datastore.GameDb.SpeedupReduceFastWheelLimit[TechMgr.Datastore.GameDb.endlessABTestType2];
        }
    }
    /// <summary>
    /// Settings for one level. BasicSpeed and FastCupSpeed are the values CupSpeed copies into the
    /// static cup timings.
    /// </summary>
    public class levelData
    {
        public List<floorData> FloorList = new List<floorData>();
        public bool isBoss;
        public bool ifDark;
        public bool ifWind;
        public bool ifEdge;
        public int cocktailType;
        public bool windZoneZigzag;
        public float BasicSpeed = 1.5f;
        public float CupSize = 1f;
        public float FastCupSpeed = 1f;
        public string specialName = string.Empty;
    }

    /// <summary>
    /// Nine palettes of twenty colours each, the same count as MapTitleText. Channels are divided
    /// by 255 to fit Unity's 0–1 range, so a bare 1 means full intensity. The integer expression 0
    /// / 255 is simply 0.
    /// </summary>
    public static List<List<Color>> UIColors = new List<List<Color>>() {
    new List<Color>() {
        new Color (28.0f / 255, 181.0f / 255, 141.0f / 255, 1),
        new Color (241.0f / 255, 113.0f / 255, 69.0f / 255,  1),
        new Color (242.0f / 255, 112.0f / 255, 68.0f / 255,  1),
        new Color (28.0f / 255, 181.0f / 255, 141.0f / 255, 1),
        new Color (242.0f / 255, 112.0f / 255, 68.0f / 255,  1),
        new Color (28.0f / 255, 181.0f / 255, 141.0f / 255, 1),
        new Color (28.0f / 255, 181.0f / 255, 141.0f / 255, 1),
        new Color (0 , 130.0f / 255, 120.0f / 255, 1),
        new Color (241.0f / 255, 113.0f / 255, 69.0f / 255,  1),
        new Color (0 , 73.0f / 255, 121.0f / 255, 1),
        new Color (28.0f / 255, 181.0f / 255, 141.0f / 255, 1),
        new Color (0 , 42.0f / 255, 76.0f / 255, 1),
        new Color (0 , 29.0f / 255, 57.0f / 255, 1),
        new Color (228.0f / 255, 239.0f / 255, 244.0f / 255, 1),
        new Color (1 , 1 , 1, 1),
        new Color (0 , 73.0f / 255, 121.0f / 255, 1),
        new Color (0 , 98.0f / 255, 153.0f / 255, 1),
        new Color (64.0f / 255, 86.0f / 255, 107.0f / 255, 1),
        new Color (13.0f / 255, 41.0f / 255, 67.0f / 255, 1),
        new Color (0 , 98.0f / 255, 153.0f / 255, 1)
    },
    new List<Color>() {
        new Color (245.0f / 255, 236.0f / 255, 185.0f / 255, 1),
        new Color (225.0f / 255, 67.0f / 255, 40.0f / 255,   1),
        new Color (225.0f / 255, 67.0f / 255, 40.0f / 255,   1),
        new Color (245.0f / 255, 236.0f / 255, 185.0f / 255, 1),
        new Color (225.0f / 255, 67.0f / 255, 40.0f / 255,   1),
        new Color (245.0f / 255, 236.0f / 255, 185.0f / 255, 1),
        new Color (225.0f / 255, 67.0f / 255, 40.0f / 255,   1),
        new Color (152.0f / 255, 31.0f / 255, 35.0f / 255,   1),
        new Color (245.0f / 255, 236.0f / 255, 185.0f / 255, 1),
        new Color (32.0f / 255, 1.0f / 255, 0 / 255, 1),
        new Color (245.0f / 255, 236.0f / 255, 185.0f / 255, 1),
        new Color (150.0f / 255, 39.0f / 255, 43.0f / 255,   1),
        new Color (32.0f / 255, 1.0f / 255, 0 / 255, 1),
        new Color (245.0f / 255, 236.0f / 255, 145.0f / 255, 1),
        new Color (1 , 1 , 1, 1),
        new Color (152.0f / 255, 31.0f / 255, 35.0f / 255,   1),
        new Color (225.0f / 255, 67.0f / 255, 40.0f / 255,   1),
        new Color (88.0f / 255, 65.0f / 255, 64.0f / 255, 1),
        new Color (43.0f / 255, 14.0f / 255, 13.0f / 255, 1),
        new Color (152.0f / 255, 31.0f / 255, 35.0f / 255,   1)
    },
    new List<Color>() {
        new Color (127.0f / 255, 246.0f / 255, 240.0f / 255, 1),
        new Color (1 , 84.0f / 255, 44.0f / 255, 1),
        new Color (0 , 141.0f / 255, 137.0f / 255, 1),
        new Color (1 , 84.0f / 255, 44.0f / 255, 1),
        new Color (0 , 141.0f / 255, 137.0f / 255, 1),
        new Color (1 , 84.0f / 255, 44.0f / 255, 1),
        new Color (0 , 141.0f / 255, 137.0f / 255, 1),
        new Color (0 , 89.0f / 255, 84.0f / 255,   1),
        new Color (127.0f / 255, 246.0f / 255, 240.0f / 255, 1),
        new Color (0 , 141.0f / 255, 137.0f / 255, 1),
        new Color (127.0f / 255, 241.0f / 255, 235.0f / 255, 1),
        new Color (1 , 84.0f / 255, 44.0f / 255, 1),
        new Color (63.0f / 255, 43.0f / 255, 20.0f / 255, 1),
        new Color (1 , 84.0f / 255, 44.0f / 255, 1),
        new Color (1 , 1 , 1, 1),
        new Color (0 , 141.0f / 255, 137.0f / 255, 1),
        new Color (123.0f / 255, 243.0f / 255, 137.0f / 255, 1),
        new Color (111.0f / 255, 96.0f / 255, 79.0f / 255, 1),
        new Color (73.0f / 255, 54.0f / 255, 32.0f / 255, 1),
        new Color (123.0f / 255, 243.0f / 255, 137.0f / 255, 1)
    },
    new List<Color>() {
        new Color (225.0f / 255, 57.0f / 255, 90.0f / 255, 1),
        new Color (1 , 1 , 1, 1),
        new Color (225.0f / 255, 57.0f / 255, 90.0f / 255, 1),
        new Color (228.0f / 255, 120.0f / 255, 106.0f / 255, 1),
        new Color (83.0f / 255, 137.0f / 255, 233.0f / 255, 1),
        new Color (228.0f / 255, 120.0f / 255, 106.0f / 255, 1),
        new Color (225.0f / 255, 57.0f / 255, 90.0f / 255, 1),
        new Color (147.0f / 255, 28.0f / 255, 68.0f / 255, 1),
        new Color (54.0f / 255, 83.0f / 255, 99.0f / 255, 1),
        new Color (225.0f / 255, 57.0f / 255, 90.0f / 255, 1),
        new Color (15.0f / 255, 43.0f / 255, 63.0f / 255, 1),
        new Color (1.0f, 57.0f / 255, 90.0f / 255, 1),
        new Color (15.0f / 255, 43.0f / 255, 63.0f / 255, 1),
        new Color (226.0f / 255, 57.0f / 255, 90.0f / 255,  1),
        new Color (1 , 1 , 1, 1),
        new Color (54.0f / 255, 83.0f / 255, 99.0f / 255, 1),
        new Color (229.0f / 255, 120.0f / 255, 106.0f / 255, 1),
        new Color (75.0f / 255, 96.0f / 255, 111.0f / 255, 1),
        new Color (27.0f / 255, 54.0f / 255, 73.0f / 255, 1),
        new Color (54.0f / 255, 83.0f / 255, 99.0f / 255, 1)
    },
    new List<Color>() {
        new Color (1 , 235.0f / 255, 95.0f / 255, 1),
        new Color (83.0f / 255, 138.0f / 255, 234.0f / 255, 1),
        new Color (83.0f / 255, 137.0f / 255, 233.0f / 255, 1),
        new Color (1 , 235.0f / 255, 95.0f / 255, 1),
        new Color (83.0f / 255, 137.0f / 255, 233.0f / 255, 1),
        new Color (1 , 235.0f / 255, 95.0f / 255, 1),
        new Color (83.0f / 255, 137.0f / 255, 233.0f / 255, 1),
        new Color (39.0f / 255, 95.0f / 255, 175.0f / 255, 1),
        new Color (1 , 235.0f / 255, 95.0f / 255, 1),
        new Color (83.0f / 255, 137.0f / 255, 233.0f / 255, 1),
        new Color (58.0f / 255, 57.0f / 255, 53.0f / 255, 1),
        new Color (1 , 235.0f / 255, 95.0f / 255, 1),
        new Color (51.0f / 255, 50.0f / 255, 48.0f / 255, 1),
        new Color (1.0f, 236.0f / 255, 95.0f / 255, 1),
        new Color (1 , 1 , 1, 1),
        new Color (96.0f / 255, 92.0f / 255, 80.0f / 255, 1),
        new Color (83.0f / 255, 138.0f / 255, 234.0f / 255, 1),
        new Color (102.0f / 255, 101.0f / 255, 100.0f / 255, 1),
        new Color (61.0f / 255, 60.0f / 255, 59.0f / 255, 1),
        new Color (96.0f / 255, 92.0f / 255, 80.0f / 255, 1)
    },
    new List<Color>() {
        new Color (88.0f / 255, 218.0f / 255, 167.0f / 255, 1),
        new Color (1 , 111.0f / 255, 100.0f / 255, 1),
        new Color (88.0f / 255, 218.0f / 255, 167.0f / 255, 1),
        new Color (1 , 111.0f / 255, 100.0f / 255, 1),
        new Color (88.0f / 255, 218.0f / 255, 167.0f / 255, 1),
        new Color (1 , 111.0f / 255, 100.0f / 255, 1),
        new Color (88.0f / 255, 218.0f / 255, 167.0f / 255, 1),
        new Color (31.0f / 255, 147.0f / 255, 97.0f / 255, 1),
        new Color (1 , 111.0f / 255, 100.0f / 255, 1),
        new Color (1 , 111.0f / 255, 100.0f / 255, 1),
        new Color (86.0f / 255, 7.0f / 255, 35.0f / 255, 1),
        new Color (88.0f / 255, 218.0f / 255, 167.0f / 255, 1),
        new Color (86.0f / 255, 7.0f / 255, 35.0f / 255, 1),
        new Color (1.0f, 1.0f, 1.0f, 1),
        new Color (1.0f, 211.0f / 255, 102.0f / 255, 1),
        new Color (1.0f, 211.0f / 255, 102.0f / 255, 1),
        new Color (1 , 111.0f / 255, 100.0f / 255, 1),
        new Color (128.0f / 255, 69.0f / 255, 90.0f / 255, 1),
        new Color (95.0f / 255, 20.0f / 255, 46.0f / 255, 1),
        new Color (1.0f, 211.0f / 255, 102.0f / 255, 1)
    },
    new List<Color>() {
        new Color (241.0f / 255, 89.0f / 255, 65.0f / 255, 1),
        new Color (0 , 190.0f / 255, 241.0f / 255, 1),
        new Color (0 , 189.0f / 255, 241.0f / 255, 1),
        new Color (240.0f / 255, 89.0f / 255, 65.0f / 255, 1),
        new Color (0 , 189.0f / 255, 241.0f / 255, 1),
        new Color (240.0f / 255, 89.0f / 255, 65.0f / 255, 1),
        new Color (240.0f / 255, 89.0f / 255, 65.0f / 255, 1),
        new Color (196.0f / 255, 51.0f / 255, 35.0f / 255, 1),
        new Color (0 , 189.0f / 255, 241.0f / 255, 1),
        new Color (1.0f / 255, 189.0f / 255, 241.0f / 255, 1),
        new Color (253.0f / 255, 231.0f / 255, 230.0f / 255, 1),
        new Color (240.0f / 255, 89.0f / 255, 65.0f / 255, 1),
        new Color (0, 0, 0, 1),
        new Color (1.0f / 255, 190.0f / 255, 242.0f / 255, 1),
        new Color (254.0f / 255, 232.0f / 255, 231.0f / 255, 1),
        new Color (0 , 89.0f / 255, 104.0f / 255, 1),
        new Color (1.0f / 255, 190.0f / 255, 242.0f / 255, 1),
        new Color (64.0f / 255, 64.0f / 255, 64.0f / 255, 1),
        new Color (13.0f / 255, 13.0f / 255, 13.0f / 255, 1),
        new Color (0 , 89.0f / 255, 104.0f / 255, 1)
    },
    new List<Color>() {
        new Color (246.0f / 255, 116.0f / 255, 163.0f / 255, 1),
        new Color (105.0f / 255, 248.0f / 255, 211.0f / 255, 1),
        new Color (246.0f / 255, 116.0f / 255, 163.0f / 255, 1),
        new Color (105.0f / 255, 248.0f / 255, 211.0f / 255, 1),
        new Color (246.0f / 255, 116.0f / 255, 163.0f / 255, 1),
        new Color (105.0f / 255, 248.0f / 255, 211.0f / 255, 1),
        new Color (246.0f / 255, 116.0f / 255, 163.0f / 255, 1),
        new Color (197.0f / 255, 60.0f / 255, 116.0f / 255, 1),
        new Color (115.0f / 255, 146.0f / 255, 85.0f / 255, 1),
        new Color (115.0f / 255, 146.0f / 255, 85.0f / 255, 1),
        new Color (39.0f / 255, 51.0f / 255, 29.0f / 255, 1),
        new Color (246.0f / 255, 116.0f / 255, 163.0f / 255, 1),
        new Color (39.0f / 255, 51.0f / 255, 29.0f / 255, 1),
        new Color (246.0f / 255, 116.0f / 255, 163.0f / 255, 1),
        new Color (1 , 1 , 1, 1),
        new Color (115.0f / 255, 146.0f / 255, 85.0f / 255, 1),
        new Color (105.0f / 255, 248.0f / 255, 221.0f / 255, 1),
        new Color (93.0f / 255, 106.0f / 255, 86.0f / 255, 1),
        new Color (50.0f / 255, 61.0f / 255, 41.0f / 255, 1),
        new Color (115.0f / 255, 146.0f / 255, 85.0f / 255, 1)
    },
    new List<Color>() {
        new Color (210.0f / 255, 210.0f / 255, 210.0f / 255, 1),
        new Color (246.0f / 255, 86.0f / 255, 41.0f / 255,  1),
        new Color (245.0f / 255, 86.0f / 255, 41.0f / 255,  1),
        new Color (225.0f / 255, 221.0f / 255, 59.0f / 255, 1),
        new Color (245.0f / 255, 86.0f / 255, 41.0f / 255,  1),
        new Color (225.0f / 255, 221.0f / 255, 59.0f / 255, 1),
        new Color (209.0f / 255, 209.0f / 255, 209.0f / 255, 1),
        new Color (135.0f / 255, 135.0f / 255, 135.0f / 255, 1),
        new Color (225.0f / 255, 221.0f / 255, 59.0f / 255, 1),
        new Color (7.0f / 255, 60.0f / 255, 63.0f / 255, 1),
        new Color (245.0f / 255, 86.0f / 255, 41.0f / 255,  1),
        new Color (221.0f / 255, 217.0f / 255, 62.0f / 255, 1),
        new Color (7.0f / 255, 60.0f / 255, 63.0f / 255, 1),
        new Color (246.0f / 255, 86.0f / 255, 41.0f / 255,  1),
        new Color (226.0f / 255, 222.0f / 255, 59.0f / 255, 1),
        new Color (226.0f / 255, 222.0f / 255, 59.0f / 255, 1),
        new Color (246.0f / 255, 86.0f / 255, 41.0f / 255,  1),
        new Color (69.0f / 255, 109.0f / 255, 111.0f / 255, 1),
        new Color (20.0f / 255, 70.0f / 255, 73.0f / 255, 1),
        new Color (69.0f / 255, 109.0f / 255, 111.0f / 255, 1)
    }
};

    /// <summary>
    /// Settings for one entry in levelData.FloorList. The three ifRandom flags and specialIfRandom
    /// default to true, and FloorType defaults to 2.
    /// </summary>
    public class floorData
    {
        public bool ifRandom = true;
        public bool specialIfRandom = true;
        public bool ifRandomFall = true;
        public bool ifRandomWind = true;
        public bool ifRandomFloorType;
        public bool windToLeft;
        public bool darkStartplace;
        public int FloorType = 2;
        public int fallType;
        public bool ifDark;
        public bool ifWind;
        public bool ifEdge;
        public float nextFloor;
        public float specialPlace;
        public float place;
    }
    /// <summary>
    /// Nine titles, one for each palette count in UIColors.
    /// </summary>
    public static string[] MapTitleText = new string[]{
        "Late Night Bar",
        "Desert Dawn",
        "Lovely Bistro",
        "Dressing Room",
        "Aromatic Cellar",
        "Scarlet Room",
        "By The Sea",
        "In The Clouds",
        "Summer Paradise"
    };
    /// <summary>
    /// Three entries. The first is built from several concatenated literals and uses Unity
    /// rich-text colour tags. The commas, not the line breaks, separate the entries.
    /// </summary>
    public static string[] JohnOrFBText = new string[]{
        "Hi rookie,\n\n" +
        "I'm <color=#fff16eff>JOHN</color> the bartender.\n\n" +
        "Thanks for joining us! To be honest, we're really running out of help here.\n\n" +

        "Look, if you can help me to deliver all the ice cubes to the the top floor, I'll teach you how to make some amazing cocktail.\n\n" +
        "Deal?",
        "Wow, you are really good at this!\n" +
        "Here's your first cocktail.",
        "Rate Us, please?",
    };

    /// <summary>
    /// Ten entries, as in FBText. Entry 0 differs from the rest, and the others repeat one title.
    /// </summary>
    public static string[] FBTitleText = new string[]{
        "Like Us",
        "Like this cocktail?",
        "Like this cocktail?",
        "Like this cocktail?",
        "Like this cocktail?",
        "Like this cocktail?",
        "Like this cocktail?",
        "Like this cocktail?",
        "Like this cocktail?",
        "Like this cocktail?"
    };
    /// <summary>
    /// Entry 0 is a sentence fragment rather than a full question, unlike the other nine entries.
    /// </summary>
    public static string[] FBText = new string[]{
        "on FaceBook, please?",
        "Wanna know the story behind this cocktail & secret agent?",
        "Learn the secret recipe of this cocktail!",
        "Wanna know the story behind this cocktail & Rock Band?",
        "Wanna know the story behind this cocktail & Stage?",
        "Wanna know the story behind this cocktail & Bar manner?",
        "Wanna know the story behind this cocktail & Old Legend?",
        "Wanna know the story behind this cocktail & Hawaii?",
        "Wanna know the story behind this cocktail & Bartender?",
        "Wanna know the story behind this cocktail & Island culture?"
    };

    /// <summary>
    /// Three alternative share prompts.
    /// </summary>
    public static string[] ShareText = new string[]{
        "You've got an amazing post card! Share it with your friends :)",
        "Don't you wanna share this lovely post card with you friends?",
        "Beautiful post card! Share it with your friends, we promise they'll love it!"
    };

    /// <summary>
    /// Treats BossPlace as boundaries in ascending order. A level at or below BossPlace[0] is group
    /// 0, and one in (BossPlace[i], BossPlace[i+1]] is group i+1. With {20, 40, 60}, level 15 gives
    /// 0, 25 gives 1 and 60 gives 2. BossPlace must not be empty, or the first index throws.
    /// </summary>
    public int thisButtonGroup(int levelNumber) {
        if (levelNumber <= TechMgr.Datastore.GameDb.BossPlace[0])
        {
            return 0;

        }
        else {
            for (int i = 0; i < TechMgr.Datastore.GameDb.BossPlace.Length - 1; i++)
            {
                if (levelNumber > TechMgr.Datastore.GameDb.BossPlace[i] && levelNumber <= TechMgr.Datastore.GameDb.BossPlace[i + 1])
                {
                    return i + 1;
                }
            }
            // Levels above the last boundary (61 in the example) also return 0, the same as the
            // first group.
            return 0;
        }
    }

    /// <summary>
    /// Uses the same boundary search as thisButtonGroup but returns the position inside the group.
    /// Levels in the first group come back unchanged; with {20, 40}, level 5 returns 5.
    /// </summary>
    public int thisButtonNumber(int levelNumber)
    {
        if (levelNumber <= TechMgr.Datastore.GameDb.BossPlace[0])
        {
            return levelNumber;
        }
        else {
            for (int i = 0; i < TechMgr.Datastore.GameDb.BossPlace.Length - 1; i++)
            {
                if (levelNumber > TechMgr.Datastore.GameDb.BossPlace[i] && levelNumber <= TechMgr.Datastore.GameDb.BossPlace[i + 1])
                {
                    // Counts from 0 just past the boundary. With {20, 40}, level 21 gives 0 and
                    // level 40 gives 19.
                    return levelNumber - TechMgr.Datastore.GameDb.BossPlace[i] - 1;

                }
            }
            // Above the last boundary the result is 0, matching thisButtonGroup's fallback.
            return 0;
        }
    }
}
