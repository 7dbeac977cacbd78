/*
 * Runs the level lifecycle of a Unity scene: entering a level from the map, moving to the next
 * level, restarting after a loss, returning to the map, and the revive screen in between.
 * createLevel (also reached through FastWin) advances GameLevel and then either returns to the map
 * with BackToMenu or hands off to NewUnlockChecker, which picks BackToMenu, MapLevelUp or LevelUp;
 * a map tap goes through EnterTheLevel into LevelUp. A loss opens CreateReviveAni or
 * CreateFallReviveAni, and from there the revive button, Ad's OnVideoRewarded event, the decline
 * button or the countdown lead to reviveAni, fallReviveAni or noReviveAni, which restarts the
 * level through WhiteAni. The coroutines use the static GameScene.changing flag as an input lock,
 * pass the live level clone through the static CurrentLevel and PrevLevel, and read GameLevel,
 * UnlockedLevel and targetMapID from Datastore.GameDb. Level swaps are done behind a full-screen
 * cover, WhiteImage or LevelBlock, which is faded in first and out last.
 */
#region

using System.Collections;
using TechMgr;
using UnityEngine;
using UnityEngine.UI;
using TechMgr.Utility;

#endregion

public class CreateLevel : MonoBehaviour
{
    public static bool ifLevelUpStall;
    /// <summary>
    /// Set in Awake. FastWin and FastLose go through it, so if there is more than one CreateLevel,
    /// the last one to wake handles them.
    /// </summary>
    public static CreateLevel instance;
    /// <summary>
    /// The level clone made from ModelLevel under this object by LevelUp and WhiteAni. After
    /// BackToMenu or MapLevelUp destroys it, Unity's overloaded == makes it compare equal to null,
    /// and that is how LevelUp tells a start from the map apart from an advance during play.
    /// </summary>
    public static GameObject CurrentLevel;
    /// <summary>
    /// The level being replaced. It stays in the hierarchy behind the cover until Destroy is called
    /// on it, so the old and new clones are never both shown uncovered.
    /// </summary>
    public static GameObject PrevLevel;
    public static Color myRed = new(1f, 0.39215687f, 0.39215687f);
    /// <summary>
    /// fallReviveAni drops the cup from a local y 200 above this value.
    /// </summary>
    public float heightOfTheCup;
    public GameObject WhiteImage;
    public GameObject ModelLevel;
    public GameObject LevelBlock;
    public GameObject LevelBlockText;
    public GameObject LevelBlockText2;
    public GameObject ResultButton;
    public GameObject[] FloorPrefab;
    public GameObject[] CocktailFloorPrefab;
    public GameObject[] WindZone;

    /// <summary>
    /// Index 0 is moved, tilted, scaled and shown or hidden by BossCupClickAni. Index 1 is only
    /// recoloured and rotated there.
    /// </summary>
    public GameObject[] BossCup1Obj;
    public GameObject[] BossCup2Obj;
    /// <summary>
    /// Their EffectBar animations start at the very end of BossCupClickAni, after the cups have
    /// shrunk away.
    /// </summary>
    public GameObject[] BossCup1EffectBar;
    public GameObject[] BossCup2EffectBar;
    public GameObject BossCup1EffectBarGroup;
    public GameObject BossCup2EffectBarGroup;

    /// <summary>
    /// These take palette entry 5 and run their EffectBar animation when the boss cups meet in
    /// BossCupClickAni.
    /// </summary>
    public GameObject[] BossEffectBar;
    public GameObject BossEffectBarGroup;

    /// <summary>
    /// Records which revive screen opened last: false from CreateReviveAni and true from
    /// CreateFallReviveAni. OnVideoRewarded reads it to choose between reviveAni and fallReviveAni.
    /// </summary>
    private bool ifFall;

    /// <summary>
    /// Sets instance and calls Ad's load methods before any level runs, so the HasVideo and
    /// HasInterstitial checks later in this class have had a load requested.
    /// </summary>
    private void Awake()
    {
        instance = this;

        Ad.LoadVideo();
        Ad.LoadInterstitial();
        // Removing the handler before adding it keeps this component subscribed once, even if
        // Awake runs again on it. In C#, using -= with a handler that is not attached does
        // nothing.
        Ad.OnVideoRewarded -= OnVideoRewarded;
        Ad.OnVideoRewarded += OnVideoRewarded;
        Ad.OnInterstitialClosed -= OnInterstitialClosed;
        Ad.OnInterstitialClosed += OnInterstitialClosed;
    }

    /// <summary>
    /// Moves GameLevel one step forward and then picks one of three exits: back to the map when the
    /// last level is passed, NewUnlockChecker when the unlock calls changed UnlockedLevel, or back
    /// to the map otherwise, with a popup check first.
    /// </summary>
    public void createLevel()
    {
        // This is read before the unlock calls below, so the comparison further down shows whether
        // those calls changed UnlockedLevel.
        var previousUnlockedLevel = Datastore.GameDb.UnlockedLevel;
        Datastore.GameDb.GameLevel++;

        // GameLevel is a zero-based index into LevelList. With 10 levels, finishing index 9 makes
        // it 10, which is clamped back to 9 so the last level stays selected.
        if (Datastore.GameDb.GameLevel >= Tuner.instance.LevelList.Count) // game completed
        {
            Datastore.GameDb.GameLevel = Tuner.instance.LevelList.Count - 1;
            StartCoroutine(BackToMenu());
            Singleton<GameMgr>.Instance.Audios.PlayBgm(Singleton<GameMgr>.Instance.Audios.MapBGM);
        }
        else
        {
            // These calls run before the comparison so previousUnlockedLevel can differ from
            // UnlockedLevel. The button passed to LevelMenu belongs to the new GameLevel and is
            // found through Tuner's group and button lookups.
            GameScene.instance.UnlockLevel();
            LevelMenu.instance.UnlockLevel(GameScene.instance
                .LevelButtonGroup[Tuner.instance.thisButtonGroup(Datastore.GameDb.GameLevel)].GetComponent<MapGroup>()
                .Buttons[Tuner.instance.thisButtonNumber(Datastore.GameDb.GameLevel)]);

            // If UnlockedLevel changed, control goes to NewUnlockChecker. If not, the BGM is
            // stopped and the map is shown again, with the popup check first when either counter
            // passes its threshold.
            if (previousUnlockedLevel != Datastore.GameDb.UnlockedLevel)
            {
                StartCoroutine(NewUnlockChecker());
            }
            else
            {
                Singleton<GameMgr>.Instance.Audios.StopBgm();
                // Both tests use a strict >. With FBPostStraightWinNum at 3, the fourth straight
                // win is needed. Both counters are zeroed here, so the next popup needs a new run
                // of wins or attempts.
                if (GameScene.straightWinNumber > Remote.Config.FBPostStraightWinNum ||
                    GameScene.addUpAttempNumber > Remote.Config.FBPostAddUpLoseNum)
                {
                    // 連勝獎勵
                    GameScene.straightWinNumber = 0;
                    GameScene.addUpAttempNumber = 0;
                    // The popup coroutine is started before BackToMenu, and the two then run side
                    // by side.
                    FBLikePostCheck();


                    Singleton<GameMgr>.Instance.Audios.PlayBgm(Singleton<GameMgr>.Instance.Audios.MapBGM);

                    StartCoroutine(BackToMenu());
                }
                else
                {
                    Singleton<GameMgr>.Instance.Audios.PlayBgm(Singleton<GameMgr>.Instance.Audios.MapBGM);
                    // In this class, only this return path calls LeftRightButtonIn. It reverses
                    // the LeftRightButtonOut call made in EnterTheLevel.
                    NoBlurCanvus.instance.LeftRightButtonIn();
                    StartCoroutine(BackToMenu());
                }
            }
        }
    }

    /// <summary>
    /// Map button handler for starting targetLevel. The GameScene.changing check drops taps while
    /// any transition is running. GameLevel is written before LevelUp starts because LevelUp reads
    /// it for the titles, the colours and whether the level is a boss level.
    /// </summary>
    public void EnterTheLevel(int targetLevel, GameObject thisButton)
    {
        if (GameScene.changing) return;

        GameScene.StartGameTime = Time.time;
        Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.ButtonClick);
        NoBlurCanvus.instance.LeftRightButtonOut();
        Singleton<GameMgr>.Instance.Audios.StopBgm();
        GameScene.instance.SceneStatus = GameScene.StayInScene.Game;
        GameScene.inMap = false;
        // Stops the pulse on the UnlockedLevel button before leaving the map, so that button comes
        // to rest at scale 1.
        stopButtonAni();
        Datastore.GameDb.GameLevel = targetLevel;

        var startColor = thisButton.transform.GetComponent<Image>().color;
        // The button grows to 1.2 and rises 50 units in 0.15s, then bounces back over 0.6s. The
        // return target is read inside the completion callback, after the rise, so y + 50 - 50
        // lands back on the starting y.
        LeanTween.scale(thisButton, new Vector3(1.2f, 1.2f, 1.2f), 0.15f).setEase(LeanTweenType.easeOutSine)
            .setOnComplete(
                () => { LeanTween.scale(thisButton, Vector3.one, 0.6f).setEase(LeanTweenType.easeOutBounce); });
        LeanTween.moveLocalY(thisButton, thisButton.transform.localPosition.y + 50f, 0.15f)
            .setEase(LeanTweenType.easeOutSine).setOnComplete(() =>
            {
                LeanTween.moveLocalY(thisButton, thisButton.transform.localPosition.y - 50f, 0.6f)
                    .setEase(LeanTweenType.easeOutBounce);
            });

        // LevelUp sets changing at once, so further taps on any level button are ignored from here
        // on.
        StartCoroutine(LevelUp());
    }


    /// <summary>
    /// Started by name because stopButtonAni stops it with StopCoroutine(string), and that overload
    /// only matches coroutines that were started from a string.
    /// </summary>
    public void startButtonAni()
    {
        StartCoroutine("nowButtonAni");
    }

    /// <summary>
    /// Cancelling the tweens can leave the button and its label partway through a scale-up, so
    /// their scale is forced back to 1 afterwards.
    /// </summary>
    public void stopButtonAni()
    {
        StopCoroutine("nowButtonAni");
        LeanTween.cancel(GameScene.instance.LevelButtonGroup[Tuner.instance.thisButtonGroup(Datastore.GameDb.UnlockedLevel)]
            .GetComponent<MapGroup>()
            .Buttons[Tuner.instance.thisButtonNumber(Datastore.GameDb.UnlockedLevel)]);
        GameScene.instance.LevelButtonGroup[Tuner.instance.thisButtonGroup(Datastore.GameDb.UnlockedLevel)]
            .GetComponent<MapGroup>()
            .Buttons[Tuner.instance.thisButtonNumber(Datastore.GameDb.UnlockedLevel)].transform.localScale =
            new Vector3(1f, 1f, 1f);
        GameObject label = GameScene.instance.LevelButtonGroup[Tuner.instance.thisButtonGroup(Datastore.GameDb.UnlockedLevel)]
            .GetComponent<MapGroup>()
            .Buttons[Tuner.instance.thisButtonNumber(Datastore.GameDb.UnlockedLevel)].GetComponentInChildren<Text>().gameObject;
        LeanTween.cancel(label);
        label.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    /// <summary>
    /// Revive button handler. Pausing both ReviveBeerPart tweens halts the countdown built in
    /// CreateReviveAni, whose end starts noReviveAni, so the timer cannot end the attempt while the
    /// choice is handled. The button then shrinks away over 0.3s.
    /// </summary>
    public void reviveButton()
    {
        if (GameScene.changing) return;

        LeanTween.pause(NoBlurCanvus.instance.ReviveBeerPart[0]);
        LeanTween.pause(NoBlurCanvus.instance.ReviveBeerPart[1]);
        LeanTween.cancel(NoBlurCanvus.instance.ReviveButton);
        LeanTween.scaleY(NoBlurCanvus.instance.ReviveButton, 0f, 0.3f).setEase(LeanTweenType.easeInBack);

        // reviveCount goes up on both branches. When Ad.HasVideo() is false, Ad.LoadVideo() is
        // called and the attempt ends through noReviveAni, the same path noReviveButton takes.
        if (Ad.HasVideo())
        {
            Datastore.GameDb.reviveCount++;
            // The revive itself runs later, from OnVideoRewarded, which Awake subscribed.
            Ad.ShowVideo();
        }
        else
        {
            Datastore.GameDb.reviveCount++;
            Ad.LoadVideo();
            StartCoroutine(noReviveAni());
        }
    }

    /// <summary>
    /// Decline button handler. Because of the changing check, it does nothing until the revive
    /// screen has finished its 0.7s pop-in.
    /// </summary>
    public void noReviveButton()
    {
        if (GameScene.changing) return;

        StartCoroutine(noReviveAni());
    }

    /// <summary>
    /// For the one i whose map holds UnlockedLevel (past BossPlace[i-1], at or below BossPlace[i]),
    /// one popup variant is picked from 1..i, the posts of the cocktails won. Random.Range(int,int)
    /// excludes its upper bound, so for example i = 3 gives 0..2, which maps to variants 1..3.
    /// </summary>
    public void FBLikePostCheck()
    {
        // If UnlockedLevel is at or below BossPlace[0], or above the last entry, no range matches
        // and nothing opens. If BossPlace is in ascending order, at most one i matches.
        for (var i = 1; i < Datastore.GameDb.BossPlace.Length; i++)
            if (Datastore.GameDb.UnlockedLevel > Datastore.GameDb.BossPlace[i - 1] &&
                Datastore.GameDb.UnlockedLevel <= Datastore.GameDb.BossPlace[i])
                switch (Random.Range(0, i))
                {
                    case 0:
                        StartCoroutine(NoBlurCanvus.instance.openJohnOrFB(4, 1));
                        break;
                    case 1:
                        StartCoroutine(NoBlurCanvus.instance.openJohnOrFB(4, 2));
                        break;
                    case 2:
                        StartCoroutine(NoBlurCanvus.instance.openJohnOrFB(4, 3));
                        break;
                    case 3:
                        StartCoroutine(NoBlurCanvus.instance.openJohnOrFB(4, 4));
                        break;
                    case 4:
                        StartCoroutine(NoBlurCanvus.instance.openJohnOrFB(4, 5));
                        break;
                    case 5:
                        StartCoroutine(NoBlurCanvus.instance.openJohnOrFB(4, 6));
                        break;
                    case 6:
                        StartCoroutine(NoBlurCanvus.instance.openJohnOrFB(4, 7));
                        break;
                    case 7:
                        StartCoroutine(NoBlurCanvus.instance.openJohnOrFB(4, 8));
                        break;
                    case 8:
                        StartCoroutine(NoBlurCanvus.instance.openJohnOrFB(4, 9));
                        break;
                }
    }

    /// <summary>
    /// Treated the same as a win: createLevel advances GameLevel and chooses the next screen.
    /// </summary>
    public void FastWin()
    {
        instance.createLevel();
    }

    /// <summary>
    /// Works like a declined revive without the save calls. Both per-level counters go up,
    /// addUpAttempNumber does not, and WhiteAni rebuilds the level. For example, Try : 4 becomes
    /// Try : 5.
    /// </summary>
    public void FastLose()
    {
        GameScene.oneStageAnyliticsAttempNumber++;
        GameScene.oneStageAttempNumber++;

        GameScene.instance.TopTryText.GetComponent<Text>().text = $"Try : {GameScene.oneStageAnyliticsAttempNumber}";
        StartCoroutine(instance.WhiteAni());
    }

    /// <summary>
    /// Builds and shows GameLevel, either from the map when there is no live level or straight from
    /// play when one exists. It swaps the clones behind WhiteImage and LevelBlock, starts
    /// BuildFloors.BuildFirst, plays the boss intro for boss levels, and runs the interstitial test
    /// for other levels.
    /// </summary>
    private IEnumerator LevelUp()
    {
        // Stays true until the last line, so EnterTheLevel, reviveButton and noReviveButton ignore
        // input during the whole transition.
        GameScene.changing = true;
        yield return new WaitForSeconds(0.5f);

        // GameLevel is zero-based, so index 4 shows Level : 5.
        GameScene.instance.TopLevelText.transform.GetComponent<Text>().text =
            $"Level : {Datastore.GameDb.GameLevel + 1}";
        yield return new WaitForEndOfFrame();

        // oneStageAttempNumber keeps counting across levels for the interstitial test below.
        // oneStageAnyliticsAttempNumber starts again at zero, so a new level shows Try : 0.
        GameScene.oneStageAttempNumber++;
        GameScene.oneStageAnyliticsAttempNumber = 0;
        GameScene.instance.TopTryText.transform.GetComponent<Text>().text =
            $"Try : {GameScene.oneStageAnyliticsAttempNumber}";
        GameScene.rubberBandingExtraTime = 0.0f;

        ifLevelUpStall = true;

        // If a level is live, the ball is retagged PassBall, its Hand is hidden and every
        // Cup-tagged PlayerCup is stopped before the level is handed to PrevLevel. When coming
        // from the map, BackToMenu or MapLevelUp has destroyed the clone, Unity's == treats it as
        // null, and the code just waits a frame.
        if (CurrentLevel != null)
        {
            GlassBall.instance.transform.tag = "PassBall";

            if (GlassBall.instance.Hand != null) GlassBall.instance.Hand.SetActive(false);

            foreach (var thisCup in GameObject.FindGameObjectsWithTag("Cup"))
                thisCup.transform.GetComponent<PlayerCup>().Stop = true;
            PrevLevel = CurrentLevel;
        }

        else
        {
            yield return new WaitForEndOfFrame();
        }

        // The same distinction picks the path here. A previous level gets the white flash and the
        // map-button bounce, while a start from the map only stops the map animation for
        // targetMapID.
        if (PrevLevel != null)
        {
            // The alpha is set to zero but r, g and b are kept, so the flash fades in from clear
            // in whatever colour WhiteImage holds. WhiteAni may have left it tinted to palette
            // entry 12.
            WhiteImage.transform.GetComponent<Image>().color = new Color(
                WhiteImage.transform.GetComponent<Image>().color.r,
                WhiteImage.transform.GetComponent<Image>().color.g,
                WhiteImage.transform.GetComponent<Image>().color.b, 0.0f);
            WhiteImage.SetActive(true);
            LeanTween.alpha(WhiteImage.transform.GetComponent<RectTransform>(), 1f, 0.3f).setEase(LeanTweenType.easeInOutSine);
            yield return new WaitForSeconds(0.3f);

            // The map board is switched on under the full white cover and the game UI is switched
            // off, so the change is hidden. The cover then fades out over 0.3s and disables itself
            // when the fade completes.
            GameScene.instance.LevelMenuBoard.SetActive(true);
            yield return new WaitForSeconds(0.3f);

            GameScene.instance.FadeImage.SetActive(false);
            GameScene.instance.UIObjects.SetActive(false);
            LeanTween.alpha(WhiteImage.transform.GetComponent<RectTransform>(), 0f, 0.3f)
                .setEase(LeanTweenType.easeInOutSine).setOnComplete(() => { WhiteImage.SetActive(false); });
            yield return new WaitForSeconds(0.4f);

            // Bounces the new level's map button the same way a tap does in EnterTheLevel, so an
            // advance from play looks like a tap. The 0.85s wait covers the 0.15s rise and the
            // 0.6s bounce, with 0.1s to spare.
            var thisButton = GameScene.instance.LevelButtonGroup[
                    Tuner.instance.thisButtonGroup(Datastore.GameDb.GameLevel)].GetComponent<MapGroup>()
                .Buttons[Tuner.instance.thisButtonNumber(Datastore.GameDb.GameLevel)];
            var tmpColor = thisButton.transform.GetComponent<Image>().color;

            LeanTween.scale(thisButton, new Vector3(1.2f, 1.2f, 1.2f), 0.15f).setEase(LeanTweenType.easeOutSine)
                .setOnComplete(
                    () => { LeanTween.scale(thisButton, Vector3.one, 0.6f).setEase(LeanTweenType.easeOutBounce); });
            LeanTween.moveLocalY(thisButton, thisButton.transform.localPosition.y + 50f, 0.15f)
                .setEase(LeanTweenType.easeOutSine).setOnComplete(() =>
                {
                    LeanTween.moveLocalY(thisButton, thisButton.transform.localPosition.y - 50f, 0.6f)
                        .setEase(LeanTweenType.easeOutBounce);
                });

            yield return new WaitForSeconds(0.85f);
        }
        else
        {
            LevelMenu.instance.StopMapAni(Datastore.GameDb.targetMapID);
        }

        // The background and fade image take palette entry 12 of the current map, the same entry
        // that WhiteAni and the revive routines set.
        GameScene.instance.BGPanel.GetComponent<Image>().color =
            Tuner.UIColors[Datastore.GameDb.targetMapID][12];
        GameScene.instance.FadeImage.GetComponent<Image>().color =
            Tuner.UIColors[Datastore.GameDb.targetMapID][12];

        // The new clone is made under this object while PrevLevel still exists. The old clone is
        // destroyed only after LevelBlock has faded in over it.
        CurrentLevel = Instantiate(ModelLevel, transform);

        // LevelBlock starts transparent, keeping its colour, and fades to full over 0.3s before
        // the destroy step below.
        LevelBlock.transform.GetComponent<Image>().color = new Color(LevelBlock.transform.GetComponent<Image>().color.r,
            LevelBlock.transform.GetComponent<Image>().color.g,
            LevelBlock.transform.GetComponent<Image>().color.b, 0.0f);
        LevelBlock.SetActive(true);

        // Boss levels swap the UI group and colour the banner and titles from palette entries 2,
        // 3, 6, 7 and 8. The map label is targetMapID + 1 padded to two digits, so map 2 gives
        // #03.
        if (Tuner.instance.LevelList[Datastore.GameDb.GameLevel].isBoss)
        {
            GameScene.instance.LevelUIGroup.SetActive(false);
            GameScene.instance.BossLevelUIGroup.SetActive(true);

            GameScene.instance.BossBannerObj[0].GetComponent<Image>().color = Tuner.UIColors[Datastore.GameDb.targetMapID][6];
            GameScene.instance.BossBannerObj[1].GetComponent<Image>().color = Tuner.UIColors[Datastore.GameDb.targetMapID][7];
            GameScene.instance.BossBannerObj[2].GetComponent<Image>().color = Tuner.UIColors[Datastore.GameDb.targetMapID][8];
            GameScene.instance.BossBannerObj[3].GetComponent<Text>().text = "#" + ((Datastore.GameDb.targetMapID + 1)).ToString("00");

            LevelBlockText.transform.GetComponent<Text>().color = Color.white;
            LevelBlockText2.transform.GetComponent<Text>().color = Tuner.UIColors[Datastore.GameDb.targetMapID][3];

            LevelBlockText.transform.GetComponent<Text>().fontSize = 230;
            LevelBlockText2.transform.GetComponent<Text>().fontSize = 115;

            LevelBlockText.transform.GetComponent<Text>().text = "BOSS";
            LevelBlockText2.transform.GetComponent<Text>().text = "#" + (Datastore.GameDb.targetMapID + 1).ToString("00");

            LevelBlockText.transform.GetComponent<Shadow>().effectColor =
                Tuner.UIColors[Datastore.GameDb.targetMapID][2];
            LevelBlockText.transform.GetComponent<Shadow>().enabled = true;
        }
        else
        {
            GameScene.instance.LevelUIGroup.SetActive(true);
            GameScene.instance.BossLevelUIGroup.SetActive(false);

            LevelBlockText.transform.GetComponent<Text>().color = Color.white;
            LevelBlockText2.transform.GetComponent<Text>().color = GameScene.halfWhite;

            LevelBlockText.transform.GetComponent<Text>().fontSize = 180;
            LevelBlockText2.transform.GetComponent<Text>().fontSize = 100;

            // Normal levels show the one-based number. For example, index 4 gives LEVEL 5 and 5 of
            // 90.
            LevelBlockText.transform.GetComponent<Text>().text = $"LEVEL {Datastore.GameDb.GameLevel + 1}";
            LevelBlockText2.transform.GetComponent<Text>().text = (Datastore.GameDb.GameLevel + 1) + " of 90";

            LevelBlockText.transform.GetComponent<Shadow>().enabled = false;
        }

        // Both titles start at local x = Tuner.screenAspect and slide to x 0 with an elastic ease,
        // so they come in from the side.
        LevelBlockText.transform.localPosition = new Vector3(Tuner.screenAspect,
            LevelBlockText.transform.localPosition.y);
        LevelBlockText2.transform.localPosition = new Vector3(Tuner.screenAspect,
            LevelBlockText2.transform.localPosition.y);

        LeanTween.alpha(LevelBlock.transform.GetComponent<RectTransform>(), 1f, 0.3f)
            .setEase(LeanTweenType.easeInOutSine);

        yield return new WaitForSeconds(0.2f);

        // When starting from the map there is no PrevLevel to remove, so the level BGM starts 0.3s
        // later instead. Boss levels stop that music again and switch to BossBGM inside
        // BossCupClickAni.
        if (PrevLevel != null)
        {
            Destroy(PrevLevel);
        }
        else
        {
            LeanTween.delayedCall(0.3f, () =>
            {
                Singleton<GameMgr>.Instance.Audios.PlayBgm(Singleton<GameMgr>.Instance.Audios.LevelBGM);
            });
        }


        LeanTween.moveX(LevelBlockText, 0f, 0.8f).setEase(LeanTweenType.easeOutElastic);
        LeanTween.moveX(LevelBlockText2, 0f, 0.8f).setEase(LeanTweenType.easeOutElastic);

        yield return new WaitForSeconds(0.3f);

        // The game UI comes back and the map board goes away while LevelBlock still covers the
        // screen. BuildFirst is then started on the new clone.
        GameScene.instance.UIObjects.SetActive(true);
        GameScene.instance.FadeImage.SetActive(true);
        GameScene.instance.LevelMenuBoard.SetActive(false);

        StartCoroutine(BuildFloors.instance.BuildFirst());

        // Boss levels hold the titles for 0.3 + 1.6 = 1.9s while the boss intro plays. Normal
        // levels hold them for 0.7s.
        if (Tuner.instance.LevelList[Datastore.GameDb.GameLevel].isBoss)
        {
            yield return new WaitForSeconds(0.3f);

            Singleton<GameMgr>.Instance.Audios.StopBgm();
            StartCoroutine(BossCupClickAni());

            yield return new WaitForSeconds(1.6f);
        }
        else
        {
            yield return new WaitForSeconds(0.7f);
        }

        LeanTween.textAlpha(LevelBlockText.transform.GetComponent<RectTransform>(), 0f, 0.5f)
            .setEase(LeanTweenType.easeInOutSine);
        LeanTween.textAlpha(LevelBlockText2.transform.GetComponent<RectTransform>(), 0f, 0.5f)
            .setEase(LeanTweenType.easeInOutSine);

        yield return new WaitForSeconds(0.3f);

        // In LevelUp, boss levels skip this test. Because && binds tighter than ||, the test
        // passes when attempts reach interstitialShowLogic[0], or when more than [3] seconds have
        // passed since StartGameTime with at least [2] attempts, or more than [5] seconds with at
        // least [4] attempts.
        if (!Tuner.instance.LevelList[Datastore.GameDb.GameLevel].isBoss)
            if (GameScene.oneStageAttempNumber >= Tuner.interstitialShowLogic[0] ||
                Time.time - GameScene.StartGameTime > Tuner.interstitialShowLogic[3] &&
                GameScene.oneStageAttempNumber >= Tuner.interstitialShowLogic[2] ||
                Time.time - GameScene.StartGameTime > Tuner.interstitialShowLogic[5] &&
                GameScene.oneStageAttempNumber >= Tuner.interstitialShowLogic[4])
            {
                // Random.Range(0, 100) returns 0 to 99, so crossCellRate works as a percentage: 30
                // sends 30 of every 100 rolls into this branch. With EnableOGCrossSell off, this
                // branch falls back to the same interstitial check as the else path.
                if (Random.Range(0, 100) < Remote.Config.crossCellRate)
                {
                    if (Remote.Config.EnableOGCrossSell)
                    {
                        CrossSell.ShowFullAd();
                    }
                    else if (Ad.HasInterstitial())
                    {
                        // Showing an interstitial resets both the time count and the attempt
                        // count, so the thresholds above are measured from this showing.
                        GameScene.StartGameTime = Time.time;
                        GameScene.oneStageAttempNumber = 0;
                        Ad.ShowInterstitial();
                    }
                    else
                    {
                        // When Ad.HasInterstitial() is false, only Ad.LoadInterstitial() is called
                        // and the counters are left unchanged, so the test can pass again the next
                        // time it runs.
                        Ad.LoadInterstitial();
                    }
                }
                else if (Ad.HasInterstitial())
                {
                    GameScene.StartGameTime = Time.time;
                    GameScene.oneStageAttempNumber = 0;
                    Ad.ShowInterstitial();
                }
                else
                {
                    Ad.LoadInterstitial();
                }
            }


        // changing is cleared as this fade starts, not when it ends. LevelBlock disables itself in
        // the completion callback.
        LeanTween.alpha(LevelBlock.transform.GetComponent<RectTransform>(), 0f, 0.5f)
            .setEase(LeanTweenType.easeInOutSine).setOnComplete(() => { LevelBlock.SetActive(false); });
        GameScene.changing = false;
    }

    /// <summary>
    /// Returns from play to the map. It starts the pulse on the UnlockedLevel button, sets the
    /// scene to Map and the game to over, stops the ball and cups, and removes the clone behind
    /// WhiteImage. changing is held from the second step to the end.
    /// </summary>
    public IEnumerator BackToMenu()
    {
        yield return new WaitForEndOfFrame();

        Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.ButtonClick);

        // The pulse starts before the cover fades in, so the button is already moving when the map
        // appears.
        startButtonAni();
        GameScene.changing = true;

        WhiteImage.transform.GetComponent<Image>().color = new Color(
            WhiteImage.transform.GetComponent<Image>().color.r,
            WhiteImage.transform.GetComponent<Image>().color.g,
            WhiteImage.transform.GetComponent<Image>().color.b, 0.0f);
        WhiteImage.SetActive(true);
        LeanTween.alpha(WhiteImage.transform.GetComponent<RectTransform>(), 1f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        yield return new WaitForSeconds(0.3f);

        LiqueurCollection.instance.collectionButtonRedDotCheck();

        GameScene.instance.SceneStatus = GameScene.StayInScene.Map;
        GameScene.inMap = true;
        GameScene.GameOver = true;
        ifLevelUpStall = true;

        // The same stop-and-hand-off steps as in LevelUp.
        if (CurrentLevel != null)
        {
            GlassBall.instance.transform.tag = "PassBall";

            if (GlassBall.instance.Hand != null) GlassBall.instance.Hand.SetActive(false);

            foreach (var thisCup in GameObject.FindGameObjectsWithTag("Cup"))
                thisCup.transform.GetComponent<PlayerCup>().Stop = true;
            PrevLevel = CurrentLevel;
        }

        GameScene.instance.FadeImage.SetActive(false);
        GameScene.instance.UIObjects.SetActive(false);

        // When there is a clone to remove, the map board is switched on. After 0.3s the clone is
        // moved left by screenAspect, and it is destroyed in the same frame that the cover starts
        // to fade.
        if (PrevLevel != null)
        {
            GameScene.instance.LevelMenuBoard.SetActive(true);
            yield return new WaitForSeconds(0.3f);
            LeanTween.moveLocalX(PrevLevel, -Tuner.screenAspect, 0.3f).setEase(LeanTweenType.easeInOutSine);
        }

        // Resumes the map animation that LevelUp stops with StopMapAni when a level is entered
        // from the map.
        LevelMenu.instance.restartAni(Datastore.GameDb.targetMapID);

        LeanTween.alpha(WhiteImage.transform.GetComponent<RectTransform>(), 0f, 0.5f)
            .setEase(LeanTweenType.easeInOutSine).setOnComplete(() => { WhiteImage.SetActive(false); });
        Destroy(PrevLevel);

        GameScene.changing = false;
    }

    /// <summary>
    /// Restarts the current level after a loss. A quick cover fades in and is tinted to palette
    /// entry 12, a new ModelLevel clone replaces the old one, the interstitial test runs for all
    /// level types, and the cover fades out. This coroutine does not change GameScene.changing.
    /// </summary>
    public IEnumerator WhiteAni()
    {
        // This dark grey lasts only for the 0.15s fade-in. After that the cover is tinted to the
        // map's palette entry.
        WhiteImage.transform.GetComponent<Image>().color = new Color(0.09019608f, 0.09019608f, 0.09019608f, 0.0f);
        GameScene.instance.TopLevelText.transform.GetComponent<Text>().text =
            $"Level : {Datastore.GameDb.GameLevel + 1}";
        GlassBall.instance.transform.tag = "PassBall";
        WhiteImage.transform.GetComponent<Image>().color = new Color(
            WhiteImage.transform.GetComponent<Image>().color.r,
            WhiteImage.transform.GetComponent<Image>().color.g,
            WhiteImage.transform.GetComponent<Image>().color.b, 0.0f);
        WhiteImage.SetActive(true);
        LeanTween.alpha(WhiteImage.transform.GetComponent<RectTransform>(), 1f, 0.15f).setEase(LeanTweenType.easeInOutSine);
        yield return new WaitForSeconds(0.15f);

        LeanTween.color(WhiteImage.transform.GetComponent<RectTransform>(),
            Tuner.UIColors[Datastore.GameDb.targetMapID][12], 0.1f).setEase(LeanTweenType.easeInOutSine);
        yield return new WaitForSeconds(0.1f);

        // The old clone is kept in PrevLevel, the new one is made, a frame passes, BuildFirst
        // starts, and only then is the old clone destroyed. All of this happens under the cover.
        PrevLevel = CurrentLevel;
        CurrentLevel = Instantiate(ModelLevel, transform);

        yield return new WaitForEndOfFrame();

        StartCoroutine(BuildFloors.instance.BuildFirst());

        Destroy(PrevLevel.transform.gameObject);

        GameScene.instance.BGPanel.transform.GetComponent<Image>().color =
            Tuner.UIColors[Datastore.GameDb.targetMapID][12];
        GameScene.instance.FadeImage.transform.GetComponent<Image>().color =
            Tuner.UIColors[Datastore.GameDb.targetMapID][12];

        // The same test as in LevelUp, but here boss levels are included. Every retry through
        // noReviveAni or FastLose adds to oneStageAttempNumber, so repeated losses move it toward
        // interstitialShowLogic[0].
        if (GameScene.oneStageAttempNumber >= Tuner.interstitialShowLogic[0] ||
            Time.time - GameScene.StartGameTime > Tuner.interstitialShowLogic[3] &&
            GameScene.oneStageAttempNumber >= Tuner.interstitialShowLogic[2] ||
            Time.time - GameScene.StartGameTime > Tuner.interstitialShowLogic[5] &&
            GameScene.oneStageAttempNumber >= Tuner.interstitialShowLogic[4])
        {
            if (Random.Range(0, 100) < Remote.Config.crossCellRate)
            {
                if (Remote.Config.EnableOGCrossSell)
                {
                    CrossSell.ShowFullAd();
                }
                else if (Ad.HasInterstitial())
                {
                    GameScene.StartGameTime = Time.time;
                    GameScene.oneStageAttempNumber = 0;
                    Ad.ShowInterstitial();
                }
                else
                {
                    Ad.LoadInterstitial();
                }
            }
            else if (Ad.HasInterstitial())
            {
                GameScene.StartGameTime = Time.time;
                GameScene.oneStageAttempNumber = 0;
                Ad.ShowInterstitial();
            }
            else
            {
                Ad.LoadInterstitial();
            }
        }

        LeanTween.alpha(WhiteImage.transform.GetComponent<RectTransform>(), 0f, 0.15f)
            .setEase(LeanTweenType.easeInOutSine).setOnComplete(() => { WhiteImage.SetActive(false); });
    }

    /// <summary>
    /// Opens the revive screen for a loss where the ball stays near its cup. It freezes the ball
    /// and cup, blurs the scene, pops in the revive UI and starts a countdown. When the countdown
    /// runs out, noReviveAni follows, unless reviveButton pauses it or a revive coroutine cancels
    /// it first.
    /// </summary>
    public IEnumerator CreateReviveAni()
    {
        // Recorded for OnVideoRewarded, which then chooses reviveAni.
        ifFall = false;
        // Ball physics is turned off so the ball can be tweened up 2 units over 0.3s without the
        // simulation moving it.
        GlassBall.instance.transform.gameObject.GetComponent<Rigidbody2D>().simulated = false;
        GlassBall.instance.canPunch = false;

        LeanTween.moveY(GlassBall.instance.transform.gameObject, GlassBall.instance.transform.position.y + 2f, 0.3f)
            .setEase(LeanTweenType.easeOutSine);

        GlassBall.instance.TheCup.GetComponent<PlayerCup>().stopCup();
        GlassBall.instance.TheCup.GetComponent<PlayerCup>().Stop = true;
        LeanTween.cancel(GlassBall.instance.TheCup);
        yield return new WaitForSeconds(0.5f);

        // When the cup has ifHigh set, Spring[0] is shown and Spring[1] is hidden. reviveAni and
        // fallReviveAni repeat this swap.
        if (GlassBall.instance.TheCup.GetComponent<PlayerCup>().ifHigh)
        {
            GlassBall.instance.TheCup.GetComponent<PlayerCup>().Spring[1].SetActive(false);
            GlassBall.instance.TheCup.GetComponent<PlayerCup>().Spring[0].SetActive(true);
        }

        // toRight is true when the cup is at or to the left of the floor's nextCup. A cup at x -1
        // with nextCup at x 1 gets true; a cup at x 2 gets false.
        if (GlassBall.instance.TheCup.transform.position.x <=
            GlassBall.instance.TheCup.GetComponentInParent<FloorData>().nextCup.transform.position.x)
            GlassBall.instance.TheCup.GetComponent<PlayerCup>().toRight = true;
        else
            GlassBall.instance.TheCup.GetComponent<PlayerCup>().toRight = false;

        // The blur fades in through three value tweens on the camera object, which drive Bland's
        // static settings up to 1, 3 and 3. The (int) cast truncates, so 2.7 becomes 2, and
        // BlurRadius reaches 1 only on the final update.
        NoBlurCanvus.instance.BlandBoard.SetActive(true);
        Bland.instance.enabled = true;
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 0.0f, 1.0f, 0.3f)
            .setOnUpdate(value => { Bland.BlurRadius = (int)value; });
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 0.0f, 3.0f, 0.3f)
            .setOnUpdate(value => { Bland.downSample = (int)value; });
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 0.0f, 3.0f, 0.3f)
            .setOnUpdate(value => { Bland.iteration = (int)value; });
        LeanTween.alpha(NoBlurCanvus.instance.BlandBoard.GetComponent<RectTransform>(), 0.7f, 0.2f)
            .setEase(LeanTweenType.easeInOutSine);

        // SceneStatus Revive marks the revive screen as open while the UI pops in.
        NoBlurCanvus.instance.ReviveGroup.SetActive(true);
        GameScene.instance.SceneStatus = GameScene.StayInScene.Revive;

        // The countdown fill starts again from full each time the screen opens.
        NoBlurCanvus.instance.ReviveBeerPart[0].transform.GetComponent<Image>().fillAmount = 1.0f;
        LeanTween.scaleY(NoBlurCanvus.instance.ReviveText, 1f, 0.7f).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleY(NoBlurCanvus.instance.ReviveBeer, 1f, 0.7f).setEase(LeanTweenType.easeOutElastic);
        // After popping in, the revive button pulses between scale 1 and 1.1 with loop count -1.
        // It keeps pulsing until a teardown cancels it and resets its scale.
        LeanTween.scaleY(NoBlurCanvus.instance.ReviveButton, 1f, 0.7f).setEase(LeanTweenType.easeOutElastic)
            .setOnComplete(() =>
            {
                LeanTween.scale(NoBlurCanvus.instance.ReviveButton, new Vector3(1.1f, 1.1f, 1.1f), 0.5f)
                    .setLoopPingPong(-1).setEase(LeanTweenType.easeOutSine);
            });
        // changing is cleared here, once the decline button has popped in, so taps during the 0.7s
        // entry are ignored. ReviveBeerPart[1] then collapses over 1s and ReviveBeerPart[0] drains
        // from full to empty over 9s, so the countdown ends about 10.7s after the entry starts and
        // then runs noReviveAni.
        LeanTween.scaleY(NoBlurCanvus.instance.NoReviveButton, 1f, 0.7f).setEase(LeanTweenType.easeOutElastic)
            .setOnComplete(() =>
            {
                GameScene.changing = false;

                LeanTween.scaleY(NoBlurCanvus.instance.ReviveBeerPart[1], 0.0f, 1f).setEase(LeanTweenType.easeInBack)
                    .setOnComplete(() =>
                    {
                        LeanTween.value(NoBlurCanvus.instance.ReviveBeerPart[0], fill =>
                        {
                            NoBlurCanvus.instance.ReviveBeerPart[0].transform.GetComponent<Image>().fillAmount =
                                fill;
                        }, 1.0f, 0f, 9f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() => StartCoroutine(noReviveAni()));
                    });
            });
    }

    /// <summary>
    /// Revive screen for a fall. It has the same blur, UI and 9s countdown as CreateReviveAni, but
    /// does not lift the ball or set the springs and direction. It sets ifFall to true so
    /// OnVideoRewarded picks fallReviveAni.
    /// </summary>
    public IEnumerator CreateFallReviveAni()
    {
        ifFall = true;
        GlassBall.instance.canPunch = false;
        GlassBall.instance.transform.gameObject.GetComponent<Rigidbody2D>().simulated = false;
        yield return new WaitForSeconds(0.1f);

        // Tweens on ExtraLifeHeart are cancelled and the cup is halted. The screen then appears
        // after a further 0.6s.
        LeanTween.cancel(GameScene.instance.ExtraLifeHeart);
        GlassBall.instance.TheCup.GetComponent<PlayerCup>().stopCup();
        GlassBall.instance.TheCup.GetComponent<PlayerCup>().Stop = true;
        yield return new WaitForSeconds(0.6f);

        NoBlurCanvus.instance.BlandBoard.SetActive(true);
        Bland.instance.enabled = true;
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 0.0f, 1.0f, 0.3f)
            .setOnUpdate(value => { Bland.BlurRadius = (int)value; });
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 0.0f, 3.0f, 0.3f)
            .setOnUpdate(value => { Bland.downSample = (int)value; });
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 0.0f, 3.0f, 0.3f)
            .setOnUpdate(value => { Bland.iteration = (int)value; });
        LeanTween.alpha(NoBlurCanvus.instance.BlandBoard.GetComponent<RectTransform>(), 0.7f, 0.2f)
            .setEase(LeanTweenType.easeInOutSine);

        NoBlurCanvus.instance.ReviveGroup.SetActive(true);
        GameScene.instance.SceneStatus = GameScene.StayInScene.Revive;

        NoBlurCanvus.instance.ReviveBeerPart[0].transform.GetComponent<Image>().fillAmount = 1.0f;
        LeanTween.scaleY(NoBlurCanvus.instance.ReviveText, 1f, 0.7f).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleY(NoBlurCanvus.instance.ReviveBeer, 1f, 0.7f).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleY(NoBlurCanvus.instance.ReviveButton, 1f, 0.7f).setEase(LeanTweenType.easeOutElastic)
            .setOnComplete(() =>
            {
                LeanTween.scale(NoBlurCanvus.instance.ReviveButton, new Vector3(1.1f, 1.1f, 1.1f), 0.5f)
                    .setLoopPingPong(-1).setEase(LeanTweenType.easeOutSine);
            });
        LeanTween.scaleY(NoBlurCanvus.instance.NoReviveButton, 1f, 0.7f).setEase(LeanTweenType.easeOutElastic)
            .setOnComplete(() =>
            {
                GameScene.changing = false;

                LeanTween.scaleY(NoBlurCanvus.instance.ReviveBeerPart[1], 0.0f, 1f).setEase(LeanTweenType.easeInBack)
                    .setOnComplete(() =>
                    {
                        LeanTween.value(NoBlurCanvus.instance.ReviveBeerPart[0], fill =>
                        {
                            NoBlurCanvus.instance.ReviveBeerPart[0].transform.GetComponent<Image>().fillAmount =
                                fill;
                        }, 1.0f, 0f, 9f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() => StartCoroutine(noReviveAni()));
                    });
            });
    }

    /// <summary>
    /// Handler for Ad.OnVideoRewarded, attached in Awake. ifFall, set by whichever revive screen
    /// opened last, picks the revive sequence, and Ad.LoadVideo() is called afterwards.
    /// </summary>
    public void OnVideoRewarded(string str, double value)
    {
        if (ifFall)
            StartCoroutine(fallReviveAni());
        else
            StartCoroutine(reviveAni());

        Ad.LoadVideo();
    }

    /// <summary>
    /// Handler for Ad.OnInterstitialClosed, attached in Awake. It calls Ad.LoadInterstitial() after
    /// each close.
    /// </summary>
    public void OnInterstitialClosed()
    {
        Ad.LoadInterstitial();
    }

    /// <summary>
    /// Puts the ball back in its cup after a rewarded revive where the cup stayed in place. It
    /// holds changing, removes the revive UI and blur, recolours the cups, rebuilds the cup's
    /// floor, then turns physics and input back on and restarts the cup.
    /// </summary>
    public IEnumerator reviveAni()
    {
        GameScene.changing = true;
        GameScene.instance.SceneStatus = GameScene.StayInScene.Game;
        yield return new WaitForEndOfFrame();

        // Cancelling every revive tween, including the ReviveBeerPart ones, stops the countdown,
        // so its completion cannot start noReviveAni during the revive.
        LeanTween.cancel(NoBlurCanvus.instance.ReviveText);
        LeanTween.cancel(NoBlurCanvus.instance.ReviveBeer);
        LeanTween.cancel(NoBlurCanvus.instance.ReviveButton);
        // The ping-pong pulse may have left the button at up to 1.1, so its scale is set to 1
        // before the scaleY-only shrink. Without this, x and z would keep the pulse size.
        NoBlurCanvus.instance.ReviveButton.transform.localScale = Vector3.one;
        LeanTween.cancel(NoBlurCanvus.instance.NoReviveButton);
        LeanTween.cancel(NoBlurCanvus.instance.ReviveBeerPart[0]);
        LeanTween.cancel(NoBlurCanvus.instance.ReviveBeerPart[1]);

        LeanTween.scaleY(NoBlurCanvus.instance.ReviveText, 0.0f, 0.3f).setEase(LeanTweenType.easeInBack);
        LeanTween.scaleY(NoBlurCanvus.instance.ReviveBeer, 0.0f, 0.3f).setEase(LeanTweenType.easeInBack);
        LeanTween.scaleY(NoBlurCanvus.instance.ReviveButton, 0.0f, 0.3f).setEase(LeanTweenType.easeInBack);
        LeanTween.scaleY(NoBlurCanvus.instance.NoReviveButton, 0.0f, 0.3f).setEase(LeanTweenType.easeInBack)
            .setOnComplete(() => { NoBlurCanvus.instance.ReviveGroup.SetActive(false); });

        yield return new WaitForSeconds(0.2f);

        // Palette entry 12 again, for the background and the fade image.
        GameScene.instance.BGPanel.transform.GetComponent<Image>().color =
            Tuner.UIColors[Datastore.GameDb.targetMapID][12];
        GameScene.instance.FadeImage.transform.GetComponent<Image>().color =
            Tuner.UIColors[Datastore.GameDb.targetMapID][12];

        // Every entry in cupList is recoloured through its parent object.
        foreach (var thisCup in BuildFloors.instance.cupList)
            CupColor.instance.ColorTheCup(thisCup.transform.parent.gameObject);

        // The blur fades out the reverse way, from 1 to 0 and from 3 to 0 over 0.3s. Bland is
        // disabled in the last tween's completion callback, after its values have reached 0.
        LeanTween.alpha(NoBlurCanvus.instance.BlandBoard.GetComponent<RectTransform>(), 0f, 0.2f)
            .setEase(LeanTweenType.easeInOutSine)
            .setOnComplete(() => { NoBlurCanvus.instance.BlandBoard.SetActive(false); });
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 1.0f, 0.0f, 0.3f)
            .setOnUpdate(value => { Bland.BlurRadius = (int)value; });
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 3.0f, 0.0f, 0.3f)
            .setOnUpdate(value => { Bland.downSample = (int)value; });
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 3.0f, 0.0f, 0.3f)
            .setOnUpdate(value => { Bland.iteration = (int)value; })
            .setOnComplete(() => { Bland.instance.enabled = false; });

        // The same spring swap and toRight rule as in CreateReviveAni are applied again before the
        // cup restarts.
        if (GlassBall.instance.TheCup.GetComponent<PlayerCup>().ifHigh)
        {
            GlassBall.instance.TheCup.GetComponent<PlayerCup>().Spring[1].SetActive(false);
            GlassBall.instance.TheCup.GetComponent<PlayerCup>().Spring[0].SetActive(true);
        }

        if (GlassBall.instance.TheCup.transform.position.x <=
            GlassBall.instance.TheCup.GetComponentInParent<FloorData>().nextCup.transform.position.x)
            GlassBall.instance.TheCup.GetComponent<PlayerCup>().toRight = true;
        else
            GlassBall.instance.TheCup.GetComponent<PlayerCup>().toRight = false;

        yield return new WaitForSeconds(0.3f);

        // Rebuld on the cup's Floor runs as its own coroutine. If the cup is fallable, both side
        // fall flags are cleared.
        StartCoroutine(GlassBall.instance.TheCup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().Rebuld());

        if (GlassBall.instance.TheCup.GetComponent<PlayerCup>().fallable)
        {
            GlassBall.instance.TheCup.GetComponent<PlayerCup>().ifLeftFalled = false;
            GlassBall.instance.TheCup.GetComponent<PlayerCup>().ifRightFalled = false;
        }

        yield return new WaitForSeconds(0.5f);

        // The ball image shrinks to 0 in 0.3s. After 0.4s physics comes back, the ball is flagged
        // inCup with its CircleCollider2D off, intoCup is called and punching is allowed again,
        // and then startCup restarts the cup.
        LeanTween.scale(GlassBall.instance.GlassBallImage, Vector3.zero, 0.3f).setEase(LeanTweenType.easeInBack);
        yield return new WaitForSeconds(0.4f);

        GlassBall.instance.transform.gameObject.GetComponent<Rigidbody2D>().simulated = true;

        GlassBall.instance.inCup = true;
        GlassBall.instance.transform.gameObject.GetComponent<CircleCollider2D>().enabled = false;
        GlassBall.instance.intoCup();
        GlassBall.instance.canPunch = true;

        GlassBall.instance.TheCup.GetComponent<PlayerCup>().startCup();
        Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.Revive);

        yield return new WaitForSeconds(0.1f);

        // changing and GameOver clear 0.1s after the revive sound. Then the ball's EffectBars
        // replay and its image grows back to 1 over 0.5s.
        GameScene.changing = false;
        GameScene.GameOver = false;

        foreach (var tmpEffectBar in GlassBall.instance.EffectBar) StartCoroutine(tmpEffectBar.GetComponent<EffectBar>().EffectAni());

        LeanTween.scale(GlassBall.instance.GlassBallImage, Vector3.one, 0.5f).setEase(LeanTweenType.easeOutBack);
    }

    /// <summary>
    /// Revive after a fall. The UI and blur teardown match reviveAni. The cup and ball are then
    /// reset to scale 0, the cup is dropped in from above, both are popped back to full size, and
    /// physics, punching and the cup start again.
    /// </summary>
    public IEnumerator fallReviveAni()
    {
        GameScene.changing = true;
        GameScene.instance.SceneStatus = GameScene.StayInScene.Game;
        yield return new WaitForEndOfFrame();

        LeanTween.cancel(NoBlurCanvus.instance.ReviveText);
        LeanTween.cancel(NoBlurCanvus.instance.ReviveBeer);
        LeanTween.cancel(NoBlurCanvus.instance.ReviveButton);
        NoBlurCanvus.instance.ReviveButton.transform.localScale = Vector3.one;
        LeanTween.cancel(NoBlurCanvus.instance.NoReviveButton);
        LeanTween.cancel(NoBlurCanvus.instance.ReviveBeerPart[0]);
        LeanTween.cancel(NoBlurCanvus.instance.ReviveBeerPart[1]);

        LeanTween.scaleY(NoBlurCanvus.instance.ReviveText, 0.0f, 0.3f).setEase(LeanTweenType.easeInBack);
        LeanTween.scaleY(NoBlurCanvus.instance.ReviveBeer, 0.0f, 0.3f).setEase(LeanTweenType.easeInBack);
        LeanTween.scaleY(NoBlurCanvus.instance.ReviveButton, 0.0f, 0.3f).setEase(LeanTweenType.easeInBack);
        LeanTween.scaleY(NoBlurCanvus.instance.NoReviveButton, 0.0f, 0.3f).setEase(LeanTweenType.easeInBack)
            .setOnComplete(() => { NoBlurCanvus.instance.ReviveGroup.SetActive(false); });

        yield return new WaitForSeconds(0.2f);

        GameScene.instance.BGPanel.transform.GetComponent<Image>().color =
            Tuner.UIColors[Datastore.GameDb.targetMapID][12];
        GameScene.instance.FadeImage.transform.GetComponent<Image>().color =
            Tuner.UIColors[Datastore.GameDb.targetMapID][12];

        foreach (var thisCup in BuildFloors.instance.cupList)
            CupColor.instance.ColorTheCup(thisCup.transform.parent.gameObject);

        LeanTween.alpha(NoBlurCanvus.instance.BlandBoard.GetComponent<RectTransform>(), 0f, 0.2f)
            .setEase(LeanTweenType.easeInOutSine)
            .setOnComplete(() => { NoBlurCanvus.instance.BlandBoard.SetActive(false); });
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 1.0f, 0.0f, 0.3f)
            .setOnUpdate(value => { Bland.BlurRadius = (int)value; });
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 3.0f, 0.0f, 0.3f)
            .setOnUpdate(value => { Bland.downSample = (int)value; });
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 3.0f, 0.0f, 0.3f)
            .setOnUpdate(value => { Bland.iteration = (int)value; })
            .setOnComplete(() => { Bland.instance.enabled = false; });

        if (GlassBall.instance.TheCup.GetComponent<PlayerCup>().ifHigh)
        {
            GlassBall.instance.TheCup.GetComponent<PlayerCup>().Spring[1].SetActive(false);
            GlassBall.instance.TheCup.GetComponent<PlayerCup>().Spring[0].SetActive(true);
        }

        if (GlassBall.instance.TheCup.transform.position.x <=
            GlassBall.instance.TheCup.GetComponentInParent<FloorData>().nextCup.transform.position.x)
            GlassBall.instance.TheCup.GetComponent<PlayerCup>().toRight = true;
        else
            GlassBall.instance.TheCup.GetComponent<PlayerCup>().toRight = false;

        yield return new WaitForSeconds(0.3f);

        StartCoroutine(GlassBall.instance.TheCup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().Rebuld());

        if (GlassBall.instance.TheCup.GetComponent<PlayerCup>().fallable)
        {
            GlassBall.instance.TheCup.GetComponent<PlayerCup>().ifLeftFalled = false;
            GlassBall.instance.TheCup.GetComponent<PlayerCup>().ifRightFalled = false;
        }


        // Both start at scale 0 with their tweens cancelled. The cup is placed at local (0,
        // heightOfTheCup + 200) and tilted by Random.Range(-21, 20); the int overload excludes the
        // upper bound, so the tilt is a whole number from -21 to 19 degrees.
        GlassBall.instance.TheCup.transform.localScale = Vector3.zero;
        GlassBall.instance.transform.localScale = Vector3.zero;
        LeanTween.cancel(GlassBall.instance.transform.gameObject);
        LeanTween.cancel(GlassBall.instance.TheCup);
        GlassBall.instance.TheCup.transform.localPosition = new Vector3(0f, heightOfTheCup + 200f);
        GlassBall.instance.TheCup.transform.eulerAngles =
            new Vector3(0.0f, 0.0f, Random.Range(-21, 20));

        // The cup has been moved, so toRight is worked out again from its new x compared with
        // nextCup.
        if (GlassBall.instance.TheCup.transform.position.x <=
            GlassBall.instance.TheCup.GetComponentInParent<FloorData>().nextCup.transform.position.x)
            GlassBall.instance.TheCup.GetComponent<PlayerCup>().toRight = true;
        else
            GlassBall.instance.TheCup.GetComponent<PlayerCup>().toRight = false;

        yield return new WaitForEndOfFrame();

        Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.Revive);

        // Ball and cup grow to 1 over 0.8s. After 0.2s the cup drops 2 units with a bounce and
        // rotates back to 0 degrees over 0.5s.
        LeanTween.scale(GlassBall.instance.transform.gameObject, Vector3.one, 0.8f)
            .setEase(LeanTweenType.easeOutElastic);
        LeanTween.scale(GlassBall.instance.TheCup.transform.gameObject, Vector3.one, 0.8f)
            .setEase(LeanTweenType.easeOutElastic);

        yield return new WaitForSeconds(0.2f);

        LeanTween.moveY(GlassBall.instance.TheCup, GlassBall.instance.TheCup.transform.position.y - 2f, 0.5f)
            .setEase(LeanTweenType.easeOutBounce);
        LeanTween.rotateZ(GlassBall.instance.TheCup, 0f, 0.5f).setEase(LeanTweenType.easeInOutSine);

        yield return new WaitForSeconds(0.5f);

        // The spring swap runs again after the drop.
        if (GlassBall.instance.TheCup.GetComponent<PlayerCup>().ifHigh)
        {
            GlassBall.instance.TheCup.GetComponent<PlayerCup>().Spring[1].SetActive(false);
            GlassBall.instance.TheCup.GetComponent<PlayerCup>().Spring[0].SetActive(true);
        }

        // Unlike reviveAni, this path does not call intoCup or change the ball's collider. It
        // restores physics and punching, clears GameOver and changing, and then restarts the cup.
        GlassBall.instance.transform.gameObject.GetComponent<Rigidbody2D>().simulated = true;

        GlassBall.instance.canPunch = true;

        GameScene.GameOver = false;
        GameScene.changing = false;
        GlassBall.instance.TheCup.GetComponent<PlayerCup>().startCup();
    }

    /// <summary>
    /// The decline path, reached from noReviveButton, from reviveButton when no video is ready, or
    /// from the countdown ending. It removes the revive UI and blur, marks the game over, saves the
    /// loss, counts the attempt and restarts the level through WhiteAni.
    /// </summary>
    private IEnumerator noReviveAni()
    {
        GameScene.changing = true;
        GameScene.instance.SceneStatus = GameScene.StayInScene.Game;

        // The same teardown as in reviveAni, but without recolouring the cups.
        LeanTween.cancel(NoBlurCanvus.instance.ReviveText);
        LeanTween.cancel(NoBlurCanvus.instance.ReviveBeer);
        LeanTween.cancel(NoBlurCanvus.instance.ReviveButton);
        NoBlurCanvus.instance.ReviveButton.transform.localScale = Vector3.one;
        LeanTween.cancel(NoBlurCanvus.instance.NoReviveButton);
        LeanTween.cancel(NoBlurCanvus.instance.ReviveBeerPart[0]);
        LeanTween.cancel(NoBlurCanvus.instance.ReviveBeerPart[1]);

        LeanTween.scaleY(NoBlurCanvus.instance.ReviveText, 0.0f, 0.3f).setEase(LeanTweenType.easeInBack);
        LeanTween.scaleY(NoBlurCanvus.instance.ReviveBeer, 0.0f, 0.3f).setEase(LeanTweenType.easeInBack);
        LeanTween.scaleY(NoBlurCanvus.instance.ReviveButton, 0.0f, 0.3f).setEase(LeanTweenType.easeInBack);
        LeanTween.scaleY(NoBlurCanvus.instance.NoReviveButton, 0.0f, 0.3f).setEase(LeanTweenType.easeInBack)
            .setOnComplete(() => { NoBlurCanvus.instance.ReviveGroup.SetActive(false); });

        yield return new WaitForSeconds(0.2f);

        LeanTween.alpha(NoBlurCanvus.instance.BlandBoard.GetComponent<RectTransform>(), 0f, 0.2f)
            .setEase(LeanTweenType.easeInOutSine)
            .setOnComplete(() => { NoBlurCanvus.instance.BlandBoard.SetActive(false); });
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 1.0f, 0.0f, 0.3f)
            .setOnUpdate(value => { Bland.BlurRadius = (int)value; });
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 3.0f, 0.0f, 0.3f)
            .setOnUpdate(value => { Bland.downSample = (int)value; });
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 3.0f, 0.0f, 0.3f)
            .setOnUpdate(value => { Bland.iteration = (int)value; })
            .setOnComplete(() => { Bland.instance.enabled = false; });
        yield return new WaitForSeconds(0.3f);

        // changing is cleared before WhiteAni starts, and WhiteAni does not set it again.
        GameScene.GameOver = true;
        GameScene.changing = false;

        // saveLoseData and saveRetryData(false) run before the counters go up. addUpAttempNumber
        // feeds the FBPostAddUpLoseNum test in createLevel and NewUnlockChecker. Here Try : 2
        // becomes Try : 3.
        GameScene.instance.saveLoseData();
        GameScene.instance.saveRetryData(false);
        GameScene.oneStageAnyliticsAttempNumber++;
        GameScene.oneStageAttempNumber++;
        GameScene.addUpAttempNumber++;

        GameScene.instance.TopTryText.GetComponent<Text>().text = $"Try : {GameScene.oneStageAnyliticsAttempNumber}";
        StartCoroutine(WhiteAni());
    }

    /// <summary>
    /// Leaves play for the map in the same way as BackToMenu, but without the button pulse, the Map
    /// status, GameOver or restartAni. It ends by starting NoBlurCanvus.MapPassAni 0.5s after the
    /// cover begins to fade.
    /// </summary>
    private IEnumerator MapLevelUp()
    {
        GameScene.changing = true;
        GameScene.inMap = false;

        yield return new WaitForEndOfFrame();

        WhiteImage.transform.GetComponent<Image>().color = new Color(
            WhiteImage.transform.GetComponent<Image>().color.r,
            WhiteImage.transform.GetComponent<Image>().color.g,
            WhiteImage.transform.GetComponent<Image>().color.b, 0.0f);
        WhiteImage.SetActive(true);
        LeanTween.alpha(WhiteImage.transform.GetComponent<RectTransform>(), 1f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        
        yield return new WaitForSeconds(0.3f);

        // From here on the steps match BackToMenu: the ball and cups are stopped and the live
        // clone is handed to PrevLevel.
        ifLevelUpStall = true;

        if (CurrentLevel != null)
        {
            GlassBall.instance.transform.tag = "PassBall";

            if (GlassBall.instance.Hand != null) GlassBall.instance.Hand.SetActive(false);

            foreach (var thisCup in GameObject.FindGameObjectsWithTag("Cup"))
                thisCup.transform.GetComponent<PlayerCup>().Stop = true;
            PrevLevel = CurrentLevel;
        }

        GameScene.instance.FadeImage.SetActive(false);
        GameScene.instance.UIObjects.SetActive(false);

        // The same board, slide and destroy steps as in BackToMenu.
        if (PrevLevel != null)
        {
            GameScene.instance.LevelMenuBoard.SetActive(true);
            yield return new WaitForSeconds(0.3f);
            LeanTween.moveLocalX(PrevLevel, -Tuner.screenAspect, 0.3f).setEase(LeanTweenType.easeInOutSine);
        }

        LeanTween.alpha(WhiteImage.transform.GetComponent<RectTransform>(), 0f, 0.5f)
            .setEase(LeanTweenType.easeInOutSine).setOnComplete(() => { WhiteImage.SetActive(false); });
        Destroy(PrevLevel);

        yield return new WaitForSeconds(0.5f);

        StartCoroutine(NoBlurCanvus.instance.MapPassAni());
    }

    /// <summary>
    /// Endless pulse on the UnlockedLevel map button and its Text child. Each pass scales both up
    /// to 1.1 and back twice, 0.5s per half, so one pass takes 2s. The button is looked up again at
    /// every step, so a change to UnlockedLevel moves the pulse to the new button. It runs until
    /// stopButtonAni stops it by name.
    /// </summary>
    public IEnumerator nowButtonAni()
    {
        while (true)
        {
            LeanTween.scale(GameScene.instance.LevelButtonGroup[
                    Tuner.instance.thisButtonGroup(Datastore.GameDb.UnlockedLevel)].GetComponent<MapGroup>()
                .Buttons[Tuner.instance.thisButtonNumber(Datastore.GameDb.UnlockedLevel)], new Vector3(1.1f, 1.1f, 1.1f),
                0.5f).setEase(LeanTweenType.easeOutSine);
            LeanTween.scale(GameScene.instance.LevelButtonGroup[
                        Tuner.instance.thisButtonGroup(Datastore.GameDb.UnlockedLevel)].GetComponent<MapGroup>().Buttons[
                        Tuner.instance.thisButtonNumber(Datastore.GameDb.UnlockedLevel)].GetComponentInChildren<Text>()
                    .transform.gameObject, new Vector3(1.1f, 1.1f, 1.1f), 0.5f)
                .setEase(LeanTweenType.easeOutSine);
            yield return new WaitForSeconds(0.5f);

            LeanTween.scale(GameScene.instance.LevelButtonGroup[
                    Tuner.instance.thisButtonGroup(Datastore.GameDb.UnlockedLevel)].GetComponent<MapGroup>()
                .Buttons[Tuner.instance.thisButtonNumber(Datastore.GameDb.UnlockedLevel)], Vector3.one, 0.5f)
                .setEase(LeanTweenType.easeInSine);
            LeanTween.scale(GameScene.instance.LevelButtonGroup[
                        Tuner.instance.thisButtonGroup(Datastore.GameDb.UnlockedLevel)].GetComponent<MapGroup>().Buttons[
                        Tuner.instance.thisButtonNumber(Datastore.GameDb.UnlockedLevel)].GetComponentInChildren<Text>()
                    .transform.gameObject, Vector3.one, 0.5f)
                .setEase(LeanTweenType.easeInSine);
            yield return new WaitForSeconds(0.5f);

            LeanTween.scale(GameScene.instance.LevelButtonGroup[
                    Tuner.instance.thisButtonGroup(Datastore.GameDb.UnlockedLevel)].GetComponent<MapGroup>()
                .Buttons[Tuner.instance.thisButtonNumber(Datastore.GameDb.UnlockedLevel)], new Vector3(1.1f, 1.1f, 1.1f),
                0.5f).setEase(LeanTweenType.easeOutSine);
            LeanTween.scale(GameScene.instance.LevelButtonGroup[
                        Tuner.instance.thisButtonGroup(Datastore.GameDb.UnlockedLevel)].GetComponent<MapGroup>().Buttons[
                        Tuner.instance.thisButtonNumber(Datastore.GameDb.UnlockedLevel)].GetComponentInChildren<Text>()
                    .transform.gameObject, new Vector3(1.1f, 1.1f, 1.1f), 0.5f)
                .setEase(LeanTweenType.easeOutSine);
            yield return new WaitForSeconds(0.5f);

            LeanTween.scale(GameScene.instance.LevelButtonGroup[
                    Tuner.instance.thisButtonGroup(Datastore.GameDb.UnlockedLevel)].GetComponent<MapGroup>()
                .Buttons[Tuner.instance.thisButtonNumber(Datastore.GameDb.UnlockedLevel)], Vector3.one, 0.5f)
                .setEase(LeanTweenType.easeInSine);
            LeanTween.scale(GameScene.instance.LevelButtonGroup[
                        Tuner.instance.thisButtonGroup(Datastore.GameDb.UnlockedLevel)].GetComponent<MapGroup>().Buttons[
                        Tuner.instance.thisButtonNumber(Datastore.GameDb.UnlockedLevel)].GetComponentInChildren<Text>()
                    .transform.gameObject, Vector3.one, 0.5f)
                .setEase(LeanTweenType.easeInSine);
            yield return new WaitForSeconds(0.5f);
        }
    }


    /// <summary>
    /// Boss intro, started by LevelUp after it stops the BGM. Two cups start 10 units off each
    /// side, tilted by ±15 degrees, and slide in to x ±1.1 over 0.6s. On the Ding they spring out
    /// to ±1.8 and straighten, BossBGM starts 0.2s later, and after another 0.6s the cups shrink
    /// away and their effect bars run.
    /// </summary>
    private IEnumerator BossCupClickAni()
    {
        BossCup1EffectBarGroup.SetActive(true);
        BossCup2EffectBarGroup.SetActive(true);
        // World x is set directly each time so the intro replays from the same place. The scale is
        // reset because the previous run left both cups at 0.
        BossCup1Obj[0].transform.position = new Vector3(-10f, BossCup1Obj[0].transform.position.y, BossCup1Obj[0].transform.position.z);
        BossCup2Obj[0].transform.position = new Vector3(10f, BossCup2Obj[0].transform.position.y, BossCup2Obj[0].transform.position.z);

        BossCup1Obj[0].transform.eulerAngles = new Vector3(0, 0, -15);
        BossCup2Obj[0].transform.eulerAngles = new Vector3(0, 0, 15);

        BossCup1Obj[1].transform.eulerAngles = new Vector3(0, 0, 0);
        BossCup2Obj[1].transform.eulerAngles = new Vector3(0, 0, 0);

        BossCup1Obj[0].transform.localScale = Vector3.one;
        BossCup2Obj[0].transform.localScale = Vector3.one;

        // Part 1 of both cups takes palette entry 4. After a frame, every bar in the three bar
        // arrays takes entry 5.
        BossCup1Obj[1].GetComponent<Image>().color = Tuner.UIColors[Datastore.GameDb.targetMapID][4];
        BossCup2Obj[1].GetComponent<Image>().color = Tuner.UIColors[Datastore.GameDb.targetMapID][4];


        BossEffectBarGroup.SetActive(true);

        BossCup1Obj[0].SetActive(true);
        BossCup2Obj[0].SetActive(true);

        yield return new WaitForEndOfFrame();

        foreach (var thisBar in BossEffectBar) thisBar.GetComponent<Image>().color = Tuner.UIColors[Datastore.GameDb.targetMapID][5];
        foreach (var thisBar in BossCup1EffectBar) thisBar.GetComponent<Image>().color = Tuner.UIColors[Datastore.GameDb.targetMapID][5];
        foreach (var thisBar in BossCup2EffectBar) thisBar.GetComponent<Image>().color = Tuner.UIColors[Datastore.GameDb.targetMapID][5];



        LeanTween.moveX(BossCup1Obj[0], -1.1f, 0.6f).setEase(LeanTweenType.easeInSine);
        LeanTween.moveX(BossCup2Obj[0], 1.1f, 0.6f).setEase(LeanTweenType.easeInSine);


        yield return new WaitForSeconds(0.6f);
        Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.Ding);

        foreach (var tmpEffectBar in BossEffectBar) StartCoroutine(tmpEffectBar.GetComponent<EffectBar>().EffectAni());

        LeanTween.moveX(BossCup1Obj[0], -1.8f, 3f).setEase(LeanTweenType.easeOutElastic);
        LeanTween.moveX(BossCup2Obj[0], 1.8f, 3f).setEase(LeanTweenType.easeOutElastic);
        LeanTween.rotateZ(BossCup1Obj[0], 0f, 2f).setEase(LeanTweenType.easeOutElastic);
        LeanTween.rotateZ(BossCup2Obj[0], 0f, 2f).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(0.2f);

        Singleton<GameMgr>.Instance.Audios.PlayBgm(Singleton<GameMgr>.Instance.Audios.BossBGM);

        LeanTween.rotateZ(BossCup1Obj[1], 0f, 2f).setEase(LeanTweenType.easeOutElastic);
        LeanTween.rotateZ(BossCup2Obj[1], 0f, 2f).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(0.6f);

        // Timing adds up to 0.6 + 0.2 + 0.6 + 0.3 = 1.7s, plus a frame, before the last effect
        // bars start. LevelUp waits 1.6s after starting this before fading its titles. The shrink
        // tweens hide the cups when they complete.
        LeanTween.scale(BossCup1Obj[0], Vector3.zero, 0.4f).setEase(LeanTweenType.easeInBack)
            .setOnComplete(() => { BossCup1Obj[0].SetActive(false); });
        LeanTween.scale(BossCup2Obj[0], Vector3.zero, 0.4f).setEase(LeanTweenType.easeInBack)
            .setOnComplete(() => { BossCup2Obj[0].SetActive(false); });

        yield return new WaitForSeconds(0.3f);

        foreach (var tmpEffectBar in BossCup1EffectBar) StartCoroutine(tmpEffectBar.GetComponent<EffectBar>().EffectAni());
        foreach (var tmpEffectBar in BossCup2EffectBar) StartCoroutine(tmpEffectBar.GetComponent<EffectBar>().EffectAni());
    }

    /// <summary>
    /// Runs when createLevel saw UnlockedLevel change. After a frame it takes the first case that
    /// matches, in this order: the first level won, a boss entry just below UnlockedLevel, the
    /// popup thresholds, or a direct move to the next level through LevelUp.
    /// </summary>
    private IEnumerator NewUnlockChecker()
    {
        yield return new WaitForEndOfFrame();

        // createLevel has already added one, so GameLevel 1 means index 0 was just won. The popup
        // opens 1s after BackToMenu starts.
        if (Datastore.GameDb.GameLevel == 1
        ) // win first level
        {
            Singleton<GameMgr>.Instance.Audios.StopBgm();
            Singleton<GameMgr>.Instance.Audios.PlayBgm(Singleton<GameMgr>.Instance.Audios.MapBGM);


            StartCoroutine(BackToMenu());
            yield return new WaitForSeconds(1f);

            StartCoroutine(NoBlurCanvus.instance.openJohnOrFB(0, 0));
        }
        else if (Tuner.instance.LevelList[Datastore.GameDb.UnlockedLevel - 1].isBoss
        ) // boss level
        {
            // This branch tests LevelList[UnlockedLevel - 1]; for example, UnlockedLevel 10 checks
            // index 9. If that entry is a boss, control goes through MapLevelUp instead of
            // BackToMenu.
            Singleton<GameMgr>.Instance.Audios.StopBgm();
            Singleton<GameMgr>.Instance.Audios.PlayBgm(Singleton<GameMgr>.Instance.Audios.MapBGM);
            StartCoroutine(MapLevelUp());
        }
        else if (GameScene.straightWinNumber > Remote.Config.FBPostStraightWinNum ||
                 GameScene.addUpAttempNumber > Remote.Config.FBPostAddUpLoseNum
        ) // Like Page ad journey
        {
            // 連勝獎勵
            GameScene.straightWinNumber = 0;
            GameScene.addUpAttempNumber = 0;
            // The counters are zeroed first, then the map music, BackToMenu and the popup follow,
            // the same as in the replay branch of createLevel.
            Singleton<GameMgr>.Instance.Audios.StopBgm();
            Singleton<GameMgr>.Instance.Audios.PlayBgm(Singleton<GameMgr>.Instance.Audios.MapBGM);

            StartCoroutine(BackToMenu());
            FBLikePostCheck();
        }
        else
        {
            // Otherwise the next level is built directly from play, without going back to the map.
            StartCoroutine(LevelUp());
        }
    }
}
