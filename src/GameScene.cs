/*
 * Runs the in-game screen. Awake stores the single static instance, and the Escape key, or a
 * Clicky call, is routed by the current SceneStatus to the panel action that backs out of it.
 * Enabling the view turns on the game canvases, resets per-run flags and starts either a level or
 * a fresh endless run, as isInLevelMode says; HomeScene clears that flag before enabling this
 * view. Leaving a run writes results into TechMgr.Datastore.GameDb, asks Analytics to post them,
 * then slides a cover image in and swaps to the home view.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameScene : BaseScene {
    /// <summary>
    /// Assigned in Awake; other classes and this class's own save methods reach the scene through
    /// it.
    /// </summary>
    public static GameScene instance;
    /// <summary>
    /// While true, Update, Clicky and GoMenuOrHome ignore input; no method of this class sets it.
    /// </summary>
    public static bool changing = false;
    /// <summary>
    /// Picks startLevel or startEndless in OnViewEnable and the level or endless exit path in
    /// GoMenuOrHome; HomeScene.TapToStart sets it false.
    /// </summary>
    public static bool isInLevelMode = true;

    public GameObject[] gameCanvas;

    //some level objects
    public GameObject[] maps;

    public GameObject BGPanel;

    public GameObject CreateLevelPoint;
    public GameObject CreateEndlessPoint;

    //UI group
    public GameObject OptionButton;
    public GameObject FadeImage;
    public GameObject TopLevelText;
    public GameObject TopTryText;
    public GameObject HomeSceneBlockImage;
    public GameObject UIObjects;

    public GameObject ExtraLifeEmptyHeart;
    public GameObject ExtraLifeHeart;
    public GameObject ExtraLifeCircle;
    public GameObject ExtraLifeCircleRainbow;
    /// <summary>
    /// Grey with each channel at 180 of 255, about 0.71.
    /// </summary>
    public static Color halfWhite = new Color(180.0f / 255.0f, 180.0f / 255.0f, 180.0f / 255.0f);
    /// <summary>
    /// Darker grey, each channel 49 of 255, about 0.19.
    /// </summary>
    public static Color quarterWhite = new Color(49.0f/255.0f,49.0f/255.0f,49.0f/255.0f);

    public GameObject NewHighText;
    public GameObject NewHighLight;

    public GameObject HeartGroup;

    public GameObject[] ExtraLifeLittleHeart;

    /// <summary>
    /// Zeroed in OnViewEnable and stored as speed in every retry session.
    /// </summary>
    public static float rubberBandingExtraTime = 0.0f;
    /// <summary>
    /// Stored as cupSize in every retry session; not reset in this class.
    /// </summary>
    public static float rubberBandingExtraSize = 0.0f;
    public static bool inMap = false;

    public GameObject ShootButton;

    public GameObject LiqueurBoard;
    public GameObject LevelMenuBoard;
    public GameObject MapUIGroup;
    public GameObject[] ButtonGroup;
    public GameObject[] IconImage;
    public GameObject[] IconShadow;
    public static bool ifOptionOn = false;

    public GameObject LevelUIGroup;
    public GameObject BossLevelUIGroup;
    public GameObject[] BossBannerObj;

    public GameObject[] LiqueurRedDot;
    public GameObject[] LiqueurRedDotText;

    public GameObject CheatButtonGroup;

    public static bool ifFade = false;
    public static int oneStageAttempNumber = 0;
    /// <summary>
    /// Copied to finalBandLevelFirstPass only when a level is won for the first time.
    /// </summary>
    public static int oneStageAnyliticsAttempNumber = 0;
    public static float StartGameTime;


    //Game
    public static bool GameOver = true;
    public PhysicsMaterial2D BallMaterial;
    public GameObject[] LevelButtonGroup;

    public static int addUpAttempNumber = 0;
    public static int straightWinNumber = 0;
    /// <summary>
    /// Which panel is on top; each value except Null has one back-out action in Update and Clicky,
    /// Game opening the option board and Home quitting.
    /// </summary>
    public enum StayInScene
    {
        Null,
        Game,
        Pause,
        Home,
        Map,
        LockedMap,
        Collection,
        JohnOrFB,
        OptionBoard,
        Credits,
        Share,
        Revive
    }
    /// <summary>
    /// Start sets Home; startEndless sets Game.
    /// </summary>
    public StayInScene SceneStatus;

    
    /// <summary>
    /// Set in Awake so the instance exists before Start methods run.
    /// </summary>
    void Awake()
    {
        instance = this;
    }
    void Start()
    {
        // Requests the ad banner once; status starts at Home, so the first Escape quits.
        TechMgr.Ad.LoadBanner();
        SceneStatus = StayInScene.Home;
    }


    void Update()
    {
        // Escape is ignored entirely while changing is true, and Null status takes no action.
        if (!changing)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (SceneStatus == StayInScene.Null)
                {
                    return;
                }
                switch (SceneStatus)
                {
                    case StayInScene.Game:
                        OptionBoard.instance.OpenBoard();
                        break;

                    case StayInScene.Home:
                        // Application.Quit has no effect inside the editor.
                        Application.Quit();
                        break;

                    case StayInScene.Map:
                        NoBlurCanvus.instance.OpenHome();
                        break;

                    case StayInScene.LockedMap:
                        NoBlurCanvus.instance.MapToUnlockMap();
                        break;

                    case StayInScene.Collection:
                        LiqueurCollection.instance.closeLiqueurCollection();
                        break;

                    case StayInScene.JohnOrFB:
                        NoBlurCanvus.instance.closeJohnOrFB();
                        break;

                    case StayInScene.OptionBoard:
                        OptionBoard.instance.CloseBoard();
                        break;

                    case StayInScene.Credits:
                        OptionBoard.instance.CloseCredit();
                        break;

                    case StayInScene.Share:
                        NoBlurCanvus.instance.MapUpAndUnlockNoShare();
                        break;

                    case StayInScene.Revive:
                        CreateLevel.instance.noReviveButton();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Same dispatch as the Escape handler in Update, without reading the keyboard; a change to one
    /// table has to be copied to the other.
    /// </summary>
    public void Clicky()
    {
        if (!changing)
        {
            if (SceneStatus == StayInScene.Null)
            {
                return;
            }
            switch (SceneStatus)
            {
                case StayInScene.Game:
                    OptionBoard.instance.OpenBoard();
                    break;

                case StayInScene.Home:
                    Application.Quit();
                    break;

                case StayInScene.Map:
                    NoBlurCanvus.instance.OpenHome();
                    break;

                case StayInScene.LockedMap:
                    NoBlurCanvus.instance.MapToUnlockMap();
                    break;

                case StayInScene.Collection:
                    LiqueurCollection.instance.closeLiqueurCollection();
                    break;

                case StayInScene.JohnOrFB:
                    NoBlurCanvus.instance.closeJohnOrFB();
                    break;

                case StayInScene.OptionBoard:
                    OptionBoard.instance.CloseBoard();
                    break;

                case StayInScene.Credits:
                    OptionBoard.instance.CloseCredit();
                    break;

                case StayInScene.Share:
                    NoBlurCanvus.instance.MapUpAndUnlockNoShare();
                    break;

                case StayInScene.Revive:
                    CreateLevel.instance.noReviveButton();
                    break;
            }
        }
    }


    /// <summary>
    /// Runs through SetViewActive(true); the flags are reset before the run is started so each
    /// level or endless run begins with rubberBandingExtraTime at zero and the option flag off.
    /// </summary>
    protected override void OnViewEnable() {
        for (int i = 0; i < gameCanvas.Length; ++i) {
            gameCanvas[i].SetActive(true);
        }
        rubberBandingExtraTime = 0.0f;
        ifOptionOn = false;
        ifFade = true;
        // Level mode waits a frame in startLevel before showing the level point; endless mode
        // builds its run at once.
        if(isInLevelMode)
            StartCoroutine(startLevel());
        else
            startEndless();
    }

    /// <summary>
    /// Only hides the game canvases; run objects and static flags are left untouched.
    /// </summary>
    protected override void OnViewDisable() {
        for (int i = 0; i < gameCanvas.Length; ++i) {
            gameCanvas[i].SetActive(false);
        }
    }

    /// <summary>
    /// Leaves the current run. Level mode stops the music, starts CreateLevel.BackToMenu and
    /// switches to map music; endless mode first saves the run, marking it a new high only on a
    /// strictly higher score, then slides home.
    /// </summary>
    public void GoMenuOrHome()
    {
        if (!changing)
        {
            if (isInLevelMode)
            {
                if (Tuner.instance.LevelList[TechMgr.Datastore.GameDb.GameLevel].isBoss)
                {
                    Singleton<GameMgr>.Instance.Audios.StopBgm();
                }
                else
                {
                    Singleton<GameMgr>.Instance.Audios.StopBgm();
                }

                NoBlurCanvus.instance.LeftRightButtonIn();
                StartCoroutine(CreateLevel.instance.BackToMenu());
                // Map music starts as soon as BackToMenu reaches its first yield, not when it
                // finishes.
                Singleton<GameMgr>.Instance.Audios.PlayBgm(Singleton<GameMgr>.Instance.Audios.MapBGM, true);
            }
            else
            {
                // A score of 120 against a best of 120 is not a new high; 121 is, and becomes the
                // stored best before the session is saved.
                if (GlassBallInfinity.gamePoint > TechMgr.Datastore.GameDb.endlessHighestScore)
                {
                    TechMgr.Datastore.GameDb.endlessHighestScore = GlassBallInfinity.gamePoint;
                    instance.saveEndlessData(true, GlassBallInfinity.instance.howManyCombo, GlassBallInfinity.instance.rocketCount, GlassBallInfinity.instance.balloonCount);
                }
                else
                {
                    instance.saveEndlessData(false, GlassBallInfinity.instance.howManyCombo, GlassBallInfinity.instance.rocketCount, GlassBallInfinity.instance.balloonCount);
                }
                StartCoroutine(GoHomeAni());
            }
        }
    }
    /// <summary>
    /// Skips the endless save and the changing check that GoMenuOrHome applies.
    /// </summary>
    public void GoHome()
    {
        StartCoroutine(GoHomeAni());
    }
    /// <summary>
    /// Counts a failed try on the current level as a subsequent-pass retry if the level was passed
    /// before, otherwise as a first-pass retry; either way the seconds since GlassBall.startTime,
    /// say 42.5, are added to timeSpentFirstPass.
    /// </summary>
    public void saveLoseData()
    {
        if(TechMgr.Datastore.GameDb.levelList[TechMgr.Datastore.GameDb.GameLevel].passedCount > 0){
            TechMgr.Datastore.GameDb.levelList[TechMgr.Datastore.GameDb.GameLevel].retrySubsequentPass += 1;
        }else{
            TechMgr.Datastore.GameDb.levelList[TechMgr.Datastore.GameDb.GameLevel].retryFirstPass += 1;
            
        }
        TechMgr.Datastore.GameDb.levelList[TechMgr.Datastore.GameDb.GameLevel].timeSpentFirstPass += Time.time - GlassBall.startTime;
        TechMgr.Analytics.PostDataToServerIfOk();
    }

    /// <summary>
    /// Records a win. passedCount is raised last, so the check still sees the count from before
    /// this win: on a level's first win it is 0 and the attempt counter and elapsed time are stored
    /// as first-pass data; on the second win it is 1 and only a subsequent retry is counted.
    /// </summary>
    public void saveWinData()
    {
        if (TechMgr.Datastore.GameDb.levelList[TechMgr.Datastore.GameDb.GameLevel].passedCount > 0)
        {
            TechMgr.Datastore.GameDb.levelList[TechMgr.Datastore.GameDb.GameLevel].retrySubsequentPass += 1;
        }
        else
        {
            TechMgr.Datastore.GameDb.levelList[TechMgr.Datastore.GameDb.GameLevel].finalBandLevelFirstPass = GameScene.oneStageAnyliticsAttempNumber;
            TechMgr.Datastore.GameDb.levelList[TechMgr.Datastore.GameDb.GameLevel].retryFirstPass += 1;
            TechMgr.Datastore.GameDb.levelList[TechMgr.Datastore.GameDb.GameLevel].timeSpentFirstPass += Time.time - GlassBall.startTime;
        }
        TechMgr.Datastore.GameDb.levelList[TechMgr.Datastore.GameDb.GameLevel].passedCount += 1;
        TechMgr.Analytics.PostDataToServerIfOk();
    }

    /// <summary>
    /// Appends one endlessRetrySession for an ended endless run, holding score, new-high flag,
    /// current and next cup type names, the current cup's dark, wind and edge flags, the given
    /// counters and the gift rate; then counts a boss death, indexing dieInBossCount by bossType.
    /// </summary>
    public void saveEndlessData(bool ifNewHigh, int combo, int rocket, int balloon)
    {
        string FinalFloor = string.Empty;
        // Codes 0 to 8 become names; any other code leaves the empty string.
        switch ((GlassBallInfinity.nowCupType))
        {
            case 0:
                FinalFloor = "First";
                break;
            case 1:
                FinalFloor = "End";
                break;
            case 2:
                FinalFloor = "Basic";
                break;
            case 3:
                FinalFloor = "DoubleFloor";
                break;
            case 4:
                FinalFloor = "FastWheel";
                break;
            case 5:
                FinalFloor = "Tilt";
                break;
            case 6:
                FinalFloor = "Champagne";
                break;
            case 7:
                FinalFloor = "DoubleMoving";
                break;
            case 8:
                FinalFloor = "Curtain";
                break;
        }

        // Same table for the next cup, stored as reachCupTop.
        string FinalUpFloor = string.Empty;
        switch (GlassBallInfinity.nextCupType)
        {
            case 0:
                FinalUpFloor = "First";
                break;
            case 1:
                FinalUpFloor = "End";
                break;
            case 2:
                FinalUpFloor = "Basic";
                break;
            case 3:
                FinalUpFloor = "DoubleFloor";
                break;
            case 4:
                FinalUpFloor = "FastWheel";
                break;
            case 5:
                FinalUpFloor = "Tilt";
                break;
            case 6:
                FinalUpFloor = "Champagne";
                break;
            case 7:
                FinalUpFloor = "DoubleMoving";
                break;
            case 8:
                FinalUpFloor = "Curtain";
                break;
        }

        //玩家死掉時的狀態
        TechMgr.Datastore.GameDb.endlessRetrySessionList.Add(new GameDb.endlessRetrySession
        {
            score = GlassBallInfinity.gamePoint,
            newHigh = ifNewHigh,
            reachCupTop = FinalUpFloor,
            ifDark = GlassBallInfinity.instance.TheCup.transform.GetComponent<PlayerCup>().ifDark,
            ifWind = GlassBallInfinity.instance.TheCup.transform.GetComponent<PlayerCup>().ifWind,
            ifEdge = GlassBallInfinity.instance.TheCup.transform.GetComponent<PlayerCup>().ifEdge,
            comboCount = combo,
            rocketCount = rocket,
            balloonCount = balloon,
            giftRate = TechMgr.Datastore.GameDb.endlessGiftRate,
            reachCupBottom = FinalFloor

        });

        // The current cup is checked first, so one death is counted against at most one boss.
        if (GlassBallInfinity.instance.TheCup.transform.GetComponent<PlayerCup>().inBoss)
        {
            TechMgr.Datastore.GameDb.dieInBossCount[GlassBallInfinity.instance.TheCup.transform.GetComponent<PlayerCup>().bossType] += 1;
        }
        else if (GlassBallInfinity.instance.TheCup.GetComponentInParent<FloorData>().nextCup.GetComponent<PlayerCup>().inBoss)
        {
            // Needs TheCup to have a FloorData parent whose nextCup carries a PlayerCup.
            TechMgr.Datastore.GameDb.dieInBossCount[GlassBallInfinity.instance.TheCup.GetComponentInParent<FloorData>().nextCup.GetComponent<PlayerCup>().bossType] += 1;
        }

        TechMgr.Analytics.PostDataToServerIfOk();
    }

    /// <summary>
    /// Adds a retrySession for a level attempt. The bottom name comes from the floor before
    /// GlassBall.nowCupNumber, so that number must be at least 1. On a win the top is WIN and
    /// reachFloorNumber counts from the end: 10 floors with nowCupNumber 3 gives 7. On a loss the
    /// top name comes from floor nowCupNumber and reachFloorNumber is nowCupNumber itself.
    /// </summary>
    public void saveRetryData(bool ifWin)
    {
        //現在的階層type転string
        string FinalFloor = string.Empty;
        string FinalUpFloor = string.Empty;
        // Raised before the record is built, so the stored retryNumber already includes this
        // attempt.
        TechMgr.Datastore.GameDb.totalRetryTimeWholeGame += 1;
        switch ((Tuner.instance.LevelList[TechMgr.Datastore.GameDb.GameLevel].FloorList[GlassBall.nowCupNumber - 1].FloorType))
        {
            case 0:
                FinalFloor = "First";
                break;
            case 1:
                FinalFloor = "End";
                break;
            case 2:
                FinalFloor = "Basic";
                break;
            case 3:
                FinalFloor = "Champagne";
                break;
            case 4:
                FinalFloor = "FastWheel";
                break;
            case 5:
                FinalFloor = "DoubleMoving";
                break;
            case 6:
                FinalFloor = "DoubleFloor";
                break;
            case 7:
                FinalFloor = "Tilt";
                break;
            case 8:
                FinalFloor = "Curtain";
                break;
        }
        if(!ifWin)
        {
        // Here nowCupNumber must be below the level's floor count.
        switch ((Tuner.instance.LevelList[TechMgr.Datastore.GameDb.GameLevel].FloorList[GlassBall.nowCupNumber].FloorType))
        {
            case 0:
                FinalUpFloor = "First";
                break;
            case 1:
                FinalUpFloor = "End";
                break;
            case 2:
                FinalUpFloor = "Basic";
                break;
            case 3:
                FinalUpFloor = "Champagne";
                break;
            case 4:
                FinalUpFloor = "FastWheel";
                break;
            case 5:
                FinalUpFloor = "DoubleMoving";
                break;
            case 6:
                FinalUpFloor = "DoubleFloor";
                break;
            case 7:
                FinalUpFloor = "Tilt";
                break;
            case 8:
                FinalUpFloor = "Curtain";
                break;
        }
        }

        if(ifWin){
            TechMgr.Datastore.GameDb.retrySessionList.Add(new GameDb.retrySession
            {
                retryNumber = TechMgr.Datastore.GameDb.totalRetryTimeWholeGame,
                levelNumber = TechMgr.Datastore.GameDb.GameLevel,
                reachFloorNumber = (Tuner.instance.LevelList[TechMgr.Datastore.GameDb.GameLevel].FloorList.Count - GlassBall.nowCupNumber),
                reachCupBottom = FinalFloor,
                reachCupTop = "WIN",
                isFail = !ifWin,
                ifDark = GlassBall.instance.TheCup.transform.GetComponent<PlayerCup>().ifDark,
                ifWind = GlassBall.instance.TheCup.transform.GetComponent<PlayerCup>().ifWind,
                ifEdge = GlassBall.instance.TheCup.transform.GetComponent<PlayerCup>().ifEdge,
                speed = GameScene.rubberBandingExtraTime,
                cupSize = GameScene.rubberBandingExtraSize

            });
        }else{
            TechMgr.Datastore.GameDb.retrySessionList.Add(new GameDb.retrySession
            {
                retryNumber = TechMgr.Datastore.GameDb.totalRetryTimeWholeGame,
                levelNumber = TechMgr.Datastore.GameDb.GameLevel,
                reachFloorNumber = GlassBall.nowCupNumber,
                reachCupBottom = FinalFloor,
                reachCupTop = FinalUpFloor,
                isFail = !ifWin,
                ifDark = GlassBall.instance.TheCup.transform.GetComponent<PlayerCup>().ifDark,
                ifWind = GlassBall.instance.TheCup.transform.GetComponent<PlayerCup>().ifWind,
                ifEdge = GlassBall.instance.TheCup.transform.GetComponent<PlayerCup>().ifEdge,
                speed = GameScene.rubberBandingExtraTime,
                cupSize = GameScene.rubberBandingExtraSize

            });
        }
    }

    /// <summary>
    /// Raises UnlockedLevel only when GameLevel is higher, so with 5 unlocked, winning level 3
    /// leaves 5 and winning level 6 makes it 6.
    /// </summary>
    public void UnlockLevel()
    {//success

        if (TechMgr.Datastore.GameDb.GameLevel > TechMgr.Datastore.GameDb.UnlockedLevel)
        {
            TechMgr.Datastore.GameDb.UnlockedLevel = TechMgr.Datastore.GameDb.GameLevel;
        }
    }

    /// <summary>
    /// Moves the cover image to y 0 over 0.5 s and waits the same 0.5 s, so the switch from game
    /// view to home view happens under the cover.
    /// </summary>
    IEnumerator GoHomeAni()
    {
        yield return new WaitForEndOfFrame();
        HomeSceneBlockImage.SetActive(true);
        LeanTween.moveY(HomeSceneBlockImage, 0.0f, 0.5f).setEase(LeanTweenType.easeOutSine);
        yield return new WaitForSeconds(0.5f);
        this.gameObject.SetActive(false);
        Singleton<GameMgr>.Instance.TheGameScene.GetComponent<GameScene>().SetViewActive(false);
        Singleton<GameMgr>.Instance.TheHomeScene.GetComponent<HomeScene>().SetViewActive(true);
    }

    /// <summary>
    /// Flips NewHighText to New Best with a 0.1 s squash and elastic regrow while NewHighLight
    /// stretches to 3 in x and fades out; 7 seconds later the same flip shows the stored endless
    /// best.
    /// </summary>
    public IEnumerator ShowNewHigh()
    {
        
        LeanTween.scale(NewHighText, new Vector3(0.0f, 1.0f, 1.0f), 0.1f).setEase(LeanTweenType.easeInOutSine);
        yield return new WaitForSeconds(0.1f);
        instance.NewHighText.transform.GetComponent<UnityEngine.UI.Text>().text = "New Best";
        LeanTween.scale(NewHighText, Vector3.one, 0.8f).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleX(NewHighLight, 3.0f, 0.5f).setEase(LeanTweenType.easeOutCirc);
        // A zero-length tween sets full alpha at once so the fade below starts from 1.
        LeanTween.alpha(NewHighLight.transform.GetComponent<RectTransform>(), 1.0f, 0.0f);
        LeanTween.alpha(NewHighLight.transform.GetComponent<RectTransform>(), 0.0f, 0.6f).setEase(LeanTweenType.easeInOutSine);

        yield return new WaitForSeconds(7.0f);
        LeanTween.scale(NewHighText, new Vector3(0.0f, 1.0f, 1.0f), 0.1f).setEase(LeanTweenType.easeInOutSine);
        yield return new WaitForSeconds(0.1f);
        instance.NewHighText.transform.GetComponent<UnityEngine.UI.Text>().text = "Best: " + TechMgr.Datastore.GameDb.endlessHighestScore.ToString();
        LeanTween.scale(NewHighText, Vector3.one, 0.8f).setEase(LeanTweenType.easeOutElastic);
    }


    /// <summary>
    /// Endless mode, entered from the home screen: the cover and the map board go, and a fresh copy
    /// of CreateEndlessPoint (kept inactive in the view) replaces the last run's, so every run starts
    /// from CreateLevelInfinity's Start.
    /// </summary>
    void startEndless()
    {
        HomeSceneBlockImage.SetActive(false);
        LevelMenuBoard.SetActive(false);
        SceneStatus = StayInScene.Game;
        if (CreateLevelInfinity.instance != null)
            Destroy(CreateLevelInfinity.instance.gameObject);
        CreateLevelInfinity.CurrentLevel = null;
        Instantiate(CreateEndlessPoint, CreateEndlessPoint.transform.parent).SetActive(true);
    }

    /// <summary>
    /// Waits one frame after OnViewEnable has turned on the canvases before showing the level point
    /// and menu board.
    /// </summary>
    IEnumerator startLevel()
    {
        yield return new WaitForEndOfFrame();
        CreateLevelPoint.SetActive(true);
        LevelMenuBoard.SetActive(true);
        yield return new WaitForEndOfFrame();
    }

}
