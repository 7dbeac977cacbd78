/*
 * Moves a cup back and forth between two horizontal edges. Each time the cup reaches an edge, it
 * decides whether the floor under that side falls or the cup itself falls off. Start runs the
 * CupMove coroutine unless ifFirst is set; in that case startCup starts it later. CupMove is
 * started and stopped by name, which lets stopCup halt it. A cup fall takes one of two paths
 * chosen by GameScene.isInLevelMode. Endless mode revives through GlassBallInfinity or restarts
 * through GameOverAniEndless; level mode offers a video revive or runs GameOverAniLevel.
 * RainbowAni separately scrolls the two combo strips in a loop.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System.Collections;
using UnityEngine.UI;

public class PlayerCup : MonoBehaviour
{
    GameObject This;
    public GameObject Floor;
    public GameObject LevelText;
    public GameObject EnableBar;
    public GameObject BlockItem;
    public GameObject Conveyor;
    public GameObject[] Spring;
    public GameObject TheStarPoint;
    public GameObject[] ComboObj;
    public GameObject CupSpring;
    public GameObject CupRocket;
    public RectTransform ThisCupRect;
    /// <summary>
    /// Edge position set in Start; the cup tweens between plus and minus this value.
    /// </summary>
    float cupMoveTargetX = 0;
    public bool toRight;
    public bool Stop;
    public bool ifFirst;
    public bool ifFast;
    public bool ifHigh;
    public bool ifTilt = false;
    public bool ifTiltLeft;
    public bool ifBlock;
    public bool ifNarrow;
    public bool fallable;
    /// <summary>
    /// Record which edge floor has already been told to fall; reaching a side whose flag is set
    /// drops the cup instead.
    /// </summary>
    public bool ifLeftFalled = false;
    public bool ifRightFalled = false;
    public int LeftRightFallableRate = 0;
    public int LeftRightFallable = 0;
    public bool ifDark;
    public bool ifWind;
    public bool ifEdge;
    public bool inBoss;
    public int bossType;
    public bool levelDarkStartHere;
    float colorFlowTime = 2.0f;
    public bool keepCombo = true;

    /// <summary>
    /// Cached waits. The two move waits add GameScene.rubberBandingExtraTime as it is when the
    /// component is created, while the move tweens in CupMove read it again at each call.
    /// </summary>
    WaitForSeconds waitForSeconds_0_05 = new WaitForSeconds(0.05f);
    WaitForSeconds waitForSeconds_0_2 = new WaitForSeconds(0.2f);
    WaitForSeconds waitForSeconds_OneFastMove = new WaitForSeconds(Tuner.PlayerCupFastTime + GameScene.rubberBandingExtraTime);
    WaitForSeconds waitForSeconds_OneMove = new WaitForSeconds(Tuner.PlayerCupTime + GameScene.rubberBandingExtraTime);

    // Use this for initialization
    void Start()
    {
        this.This = this.gameObject;
        // For a screenAspect of 800 and a cup width of 200, the edge is (800 - 200) / 200 = 3.
        this.cupMoveTargetX = (Tuner.screenAspect - GetComponent<RectTransform>().sizeDelta.x) / 200;
        this.ThisCupRect = GetComponent<RectTransform>();
        // A cup marked ifFirst stays still until startCup is called.
        if (!this.ifFirst)
        {
            StartCoroutine("CupMove");
        }
    }

    public void stopCup()
    {
        // The string overload of StopCoroutine only stops a coroutine started with the same
        // string, which is why every start in this class passes the name.
        StopCoroutine("CupMove");
    }
    public void startCup()
    {
        StartCoroutine("CupMove");
    }

    public IEnumerator CupMove()
    {
        // Cleared on each start, so a restarted cup moves again after an earlier fall set it.
        Stop = false;
        // Tilts toward the travel direction: negative tileAngle with ifTiltLeft false when moving
        // right, positive with ifTiltLeft true when moving left; every later tilt keeps this
        // pairing.
        if (ifTilt)
        {
            if (toRight)
            {
                LeanTween.rotateZ(This, -Tuner.tileAngle, .1f);
                ifTiltLeft = false;
            }
            else
            {
                LeanTween.rotateZ(This, Tuner.tileAngle, .1f);
                ifTiltLeft = true;
            }
        }
        if (ifBlock)
        {
            LeanTween.scaleX(BlockItem, 1, .5f).setEase(LeanTweenType.easeInOutSine);
        }
        Floor.GetComponent<BoxCollider2D>().isTrigger = false;
        yield return new WaitForEndOfFrame();

        // The first leg runs from wherever the cup is to the edge in its direction. Its time is
        // the full leg time scaled by the share of the width W = screenAspect - cup width still to
        // travel: (W/2 - x) / W moving right, (W/2 + x) / W moving left. With W = 600 and x = 150
        // moving right, (300 - 150) / 600 = 0.25 of the leg time; from the far edge it is 1, from
        // the centre 0.5.
        LeanTween.moveX(this.This, (this.toRight ? 1 : -1) * this.cupMoveTargetX, ((ifFast ? Tuner.PlayerCupFastTime : Tuner.PlayerCupTime) + GameScene.rubberBandingExtraTime) * (((this.toRight ? -1 : 1) * this.transform.localPosition.x + (Tuner.screenAspect - ThisCupRect.sizeDelta.x) / 2) / (Tuner.screenAspect - ThisCupRect.sizeDelta.x))).setEase(LeanTweenType.easeInOutSine);
        // Waits exactly the tween time computed above, so the checks below run as the cup arrives.
        yield return new WaitForSeconds(((ifFast ? Tuner.PlayerCupFastTime : Tuner.PlayerCupTime) + GameScene.rubberBandingExtraTime) * (((toRight ? -1 : 1) * this.transform.localPosition.x + (Tuner.screenAspect - ThisCupRect.sizeDelta.x) / 2) / (Tuner.screenAspect - ThisCupRect.sizeDelta.x)));
        // On arrival the floor on that side falls the first time; if it already fell, the cup
        // itself falls.
        if (fallable)
        {
            if (toRight ? !ifRightFalled : !ifLeftFalled)
            {
                if (toRight)
                {
                    ifRightFalled = true;
                    StartCoroutine(Floor.GetComponent<Floor>().rightFloorFall());
                }
                else
                {
                    ifLeftFalled = true;
                    StartCoroutine(Floor.GetComponent<Floor>().leftFloorFall());
                }
            }
            else if (fallable && !GameScene.GameOver)
            {
                if (!GameScene.isInLevelMode)
                {
                    // In endless mode the cup only drops when the ball is in this cup, and Stop is
                    // set here only when no extra life is left.
                    if (GlassBallInfinity.instance.inCup && GlassBallInfinity.instance.TheCup == This)
                    {
                        LeanTween.moveY(This, this.transform.position.y - 10, .7f).setEase(LeanTweenType.easeInSine);
                        // The tip direction follows the edge: -90 degrees at the positive-x edge
                        // and +90 at the negative-x edge, the same rule as in the two later
                        // arrival checks.
                        LeanTween.rotateZ(This, (toRight ? -1 : 1) * 90, .7f).setEase(LeanTweenType.easeOutSine);
                        if (GlassBallInfinity.extraLife > 0)
                        {
                            Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.TouchFloor);
                            StartCoroutine(GlassBallInfinity.instance.fallRevive());
                        }
                        else
                        {
                            Stop = true;
                            this.GameOverAniEndless();
                            GameScene.GameOver = true;
                        }

                    }
                }
                else
                {
                    // Level mode cancels the cup's running tweens and stops the cup whether or not
                    // the ball is in it; only the ball check below decides between revive and game
                    // over.
                    LeanTween.cancel(This);
                    LeanTween.moveLocalY(This, this.transform.localPosition.y - 1000, .7f).setEase(LeanTweenType.easeInSine);
                    LeanTween.rotateZ(This, (toRight ? -1 : 1) * 90, .7f).setEase(LeanTweenType.easeOutSine);
                    Stop = true;
                    // Stores the height of the cup the ball is in, read from GlassBall rather than
                    // from this cup.
                    CreateLevel.instance.heightOfTheCup = GlassBall.instance.TheCup.transform.localPosition.y;
                    {
                        yield return this.waitForSeconds_0_2;
                        if (GlassBall.instance.inCup && GlassBall.instance.TheCup == This)
                        {
                            // A revive is offered only before the halfway cup of the level, past
                            // level 4, while canRevive is still true (it is cleared below), and
                            // when a video is ready. With 10 floors, nowCupNumber 0 to 4 qualifies
                            // and 5 does not.
                            if ((float)GlassBall.nowCupNumber < (float)(Tuner.instance.LevelList[TechMgr.Datastore.GameDb.GameLevel].FloorList.Count) / 2f &&
                           TechMgr.Datastore.GameDb.GameLevel > 4 && GlassBall.instance.canRevive &&
                           TechMgr.Ad.HasVideo())
                            {
                                GlassBall.instance.canRevive = false;
                                Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.Fail);
                                GameScene.GameOver = true;
                                GameScene.changing = false;
                                StartCoroutine(CreateLevel.instance.CreateFallReviveAni());
                            }
                            else
                            {
                                TechMgr.Ad.LoadVideo();
                                GameOverAniLevel();
                                GameScene.GameOver = true;
                            }
                        }
                    }

                }
            }
        }
        // Presets the tilt for the return leg that the loop starts with.
        if (ifTilt)
        {
            LeanTween.rotateZ(This, (toRight ? 1 : -1) * Tuner.tileAngle, .1f);
            yield return waitForSeconds_0_05;
            ifTiltLeft = toRight ? true : false;
        }
        // Each pass runs two full legs: first to the edge opposite the starting direction, then
        // back to the starting-direction edge. Each leg takes the full leg time, plus 0.05 s when
        // tilting.
        while (true)
        {
            // StopCoroutine on itself halts CupMove at its next yield, and the !Stop check keeps
            // this pass from starting a move before then.
            if (Stop)
            {
                StopCoroutine("CupMove");
            }
            if (!Stop)
            {
                LeanTween.moveX(This,
                (toRight ? -1 : 1) * cupMoveTargetX,
                (ifFast ? Tuner.PlayerCupFastTime : Tuner.PlayerCupTime) + GameScene.rubberBandingExtraTime).setEase(LeanTweenType.easeInOutSine);
                if (ifTilt)
                {
                    LeanTween.rotateZ(This, (toRight ? 1 : -1) * Tuner.tileAngle, .1f);
                    yield return waitForSeconds_0_05;
                    ifTiltLeft = toRight ? true : false;
                }
            }
            // These cached waits can differ from the tween time if rubberBandingExtraTime changed
            // after the component was created.
            yield return ifFast ? waitForSeconds_OneFastMove : waitForSeconds_OneMove;
            if (fallable)
            {
                // This leg ends at the opposite edge, so the opposite side's floor flag is
                // checked: the left flag when the cup started moving right.
                if (toRight ? !ifLeftFalled : !ifRightFalled)
                {
                    if (toRight)
                    {
                        ifLeftFalled = true;
                        StartCoroutine(Floor.GetComponent<Floor>().leftFloorFall());
                    }
                    else
                    {
                        ifRightFalled = true;
                        StartCoroutine(Floor.GetComponent<Floor>().rightFloorFall());
                    }
                }
                else if (fallable && !GameScene.GameOver)
                {
                    if (!GameScene.isInLevelMode)
                    {
                        if (GlassBallInfinity.instance.inCup && GlassBallInfinity.instance.TheCup == This)
                        {
                            LeanTween.moveY(This, this.transform.position.y - 10, .7f).setEase(LeanTweenType.easeInSine);
                            LeanTween.rotateZ(This, (toRight ? 1 : -1) * 90, .7f).setEase(LeanTweenType.easeOutSine);
                            if (GlassBallInfinity.extraLife > 0)
                            {
                                Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.TouchFloor);
                                StartCoroutine(GlassBallInfinity.instance.fallRevive());
                            }
                            else
                            {
                                Stop = true;
                                this.GameOverAniEndless();
                                GameScene.GameOver = true;
                            }

                        }
                    }
                    else
                    {
                        LeanTween.cancel(This);
                        LeanTween.moveLocalY(This, this.transform.localPosition.y - 1000, .7f).setEase(LeanTweenType.easeInSine);
                        LeanTween.rotateZ(This, (toRight ? 1 : -1) * 90, .7f).setEase(LeanTweenType.easeOutSine);
                        Stop = true;
                        CreateLevel.instance.heightOfTheCup = GlassBall.instance.TheCup.transform.localPosition.y;
                        {
                            yield return this.waitForSeconds_0_2;
                            if (GlassBall.instance.inCup && GlassBall.instance.TheCup == This)
                            {
                                if ((float)GlassBall.nowCupNumber < (float)(Tuner.instance.LevelList[TechMgr.Datastore.GameDb.GameLevel].FloorList.Count) / 2f &&
                               TechMgr.Datastore.GameDb.GameLevel > 4 && GlassBall.instance.canRevive &&
                               TechMgr.Ad.HasVideo())
                                {
                                    GlassBall.instance.canRevive = false;
                                    Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.Fail);
                                    GameScene.GameOver = true;
                                    GameScene.changing = false;
                                    StartCoroutine(CreateLevel.instance.CreateFallReviveAni());
                                }
                                else
                                {
                                    TechMgr.Ad.LoadVideo();
                                    GameOverAniLevel();
                                    GameScene.GameOver = true;
                                }
                            }
                        }

                    }
                }
            }
            // Cleared after every first loop leg; nothing in this class sets it back to true.
            this.keepCombo = false;
            if (Stop)
            {
                StopCoroutine("CupMove");
            }
            if (!Stop)
            {
                LeanTween.moveX(This,
                (toRight ? 1 : -1) * cupMoveTargetX,
                (ifFast ? Tuner.PlayerCupFastTime : Tuner.PlayerCupTime) + GameScene.rubberBandingExtraTime).setEase(LeanTweenType.easeInOutSine);
                if (ifTilt)
                {
                    LeanTween.rotateZ(This, (toRight ? -1 : 1) * Tuner.tileAngle, .1f);
                    yield return waitForSeconds_0_05;
                    ifTiltLeft = toRight ? false : true;
                }
            }
            yield return ifFast ? waitForSeconds_OneFastMove : waitForSeconds_OneMove;
            // Unlike the two earlier arrival checks, this one tests no floor flag: reaching the
            // starting-direction edge with fallable set and no game over always drops the cup.
            if (fallable && !GameScene.GameOver)
            {
                if (!GameScene.isInLevelMode)
                {
                    if (GlassBallInfinity.instance.inCup && GlassBallInfinity.instance.TheCup == This)
                    {
                        LeanTween.moveY(This, this.transform.position.y - 10, .7f).setEase(LeanTweenType.easeInSine);
                        LeanTween.rotateZ(This, (toRight ? -1 : 1) * 90, .7f).setEase(LeanTweenType.easeOutSine);
                        if (GlassBallInfinity.extraLife > 0)
                        {
                            Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.TouchFloor);
                            StartCoroutine(GlassBallInfinity.instance.fallRevive());
                        }
                        else
                        {
                            Stop = true;
                            this.GameOverAniEndless();
                            GameScene.GameOver = true;
                        }

                    }
                }
                else
                {
                    LeanTween.cancel(This);
                    LeanTween.moveLocalY(This, this.transform.localPosition.y - 1000, .7f).setEase(LeanTweenType.easeInSine);
                    LeanTween.rotateZ(This, (toRight ? -1 : 1) * 90, .7f).setEase(LeanTweenType.easeOutSine);
                    Stop = true;
                    CreateLevel.instance.heightOfTheCup = GlassBall.instance.TheCup.transform.localPosition.y;
                    {
                        yield return this.waitForSeconds_0_2;
                        if (GlassBall.instance.inCup && GlassBall.instance.TheCup == This)
                        {
                            if ((float)GlassBall.nowCupNumber < (float)(Tuner.instance.LevelList[TechMgr.Datastore.GameDb.GameLevel].FloorList.Count) / 2f &&
                           TechMgr.Datastore.GameDb.GameLevel > 4 && GlassBall.instance.canRevive &&
                           TechMgr.Ad.HasVideo())
                            {
                                GlassBall.instance.canRevive = false;
                                Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.Fail);
                                GameScene.GameOver = true;
                                GameScene.changing = false;
                                StartCoroutine(CreateLevel.instance.CreateFallReviveAni());
                            }
                            else
                            {
                                TechMgr.Ad.LoadVideo();
                                GameOverAniLevel();
                                GameScene.GameOver = true;
                            }
                        }

                    }

                }
            }
        }
    }

    /// <summary>
    /// Only a score strictly above the stored best replaces it and is saved flagged as a new
    /// record; an equal score is saved unflagged. Either way the level restarts.
    /// </summary>
    void GameOverAniEndless()
    {
        if (GlassBallInfinity.gamePoint > TechMgr.Datastore.GameDb.endlessHighestScore)
        {
            TechMgr.Datastore.GameDb.endlessHighestScore = GlassBallInfinity.gamePoint;
            GameScene.instance.saveEndlessData(true,
                                      GlassBallInfinity.instance.howManyCombo,
                                      GlassBallInfinity.instance.rocketCount,
                                      GlassBallInfinity.instance.balloonCount);
        }
        else
        {
            GameScene.instance.saveEndlessData(false,
                                      GlassBallInfinity.instance.howManyCombo,
                                      GlassBallInfinity.instance.rocketCount,
                                      GlassBallInfinity.instance.balloonCount);
        }
        CreateLevelInfinity.instance.RestartLevel();
    }

    /// <summary>
    /// The on-screen try count shows oneStageAnyliticsAttempNumber, not the other two counters
    /// raised alongside it; the ball is taken out of the cup and can no longer punch before the
    /// white animation starts.
    /// </summary>
    void GameOverAniLevel()
    {
        Handheld.Vibrate();
        GlassBall.instance.canPunch = false;
        GlassBall.instance.inCup = false;
        GameScene.instance.saveLoseData();
        GameScene.instance.saveRetryData(false);
        GameScene.oneStageAttempNumber += 1;
        GameScene.oneStageAnyliticsAttempNumber += 1;
        GameScene.addUpAttempNumber += 1;
        GameScene.instance.TopTryText.transform.GetComponent<Text>().text = "Try : " + GameScene.oneStageAnyliticsAttempNumber;
        StartCoroutine(CreateLevel.instance.WhiteAni());
    }

    /// <summary>
    /// Fades both combo strips in, then leapfrogs them indefinitely: every colorFlowTime (2 s) one
    /// strip slides from 0 to -760 while the other slides into 0, and the strip that left is
    /// snapped to 760 to follow. It ends only when the coroutine is stopped or its object is
    /// disabled.
    /// </summary>
    public IEnumerator RainbowAni()
    {
        yield return new WaitForEndOfFrame();
        LeanTween.alpha(ComboObj[0].GetComponent<RectTransform>(), 1.0f, .3f).setEase(LeanTweenType.easeInOutSine);
        LeanTween.alpha(ComboObj[1].GetComponent<RectTransform>(), 1.0f, .3f).setEase(LeanTweenType.easeInOutSine);
        while (true)
        {
            LeanTween.moveLocalX(ComboObj[0], -760.0f, colorFlowTime);
            LeanTween.moveLocalX(ComboObj[1], 0.0f, colorFlowTime);
            yield return new WaitForSeconds(colorFlowTime);
            // An exception while repositioning is printed and the loop goes on with the next step.
            try
            {
                ComboObj[0].transform.localPosition = new Vector3(760, ComboObj[0].transform.localPosition.y, ComboObj[0].transform.localPosition.z);
                LeanTween.moveLocalX(ComboObj[0], 0.0f, colorFlowTime);
                LeanTween.moveLocalX(ComboObj[1], -760.0f, colorFlowTime);
            }
            catch (System.Exception e)
            {
                print(e);
            }
            yield return new WaitForSeconds(colorFlowTime);
            try
            {
                ComboObj[1].transform.localPosition = new Vector3(760, ComboObj[1].transform.localPosition.y, ComboObj[1].transform.localPosition.z);

            }
            catch (System.Exception e)
            {
                print(e);
            }
        }
    }
}
