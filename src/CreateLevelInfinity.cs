/*
 * Runs the endless mode's level flow. Awake sets the singleton, shows the scene's UI objects and
 * zeroes the stored game level, then Start launches LevelUp. LevelUp spawns a copy of the
 * InfinityLevel prefab to the right and slides it into place. If a level is already running,
 * LevelUp first freezes every cup tagged Cup, stops all tweens and destroys the old level.
 * RestartLevel instead fades in a game-over overlay with score, best score and title, then shows
 * the result button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class CreateLevelInfinity : MonoBehaviour
{
    /// <summary>
    /// Set to true at the start of each LevelUp and never cleared in this class.
    /// </summary>
    public static bool ifLevelUpStall = false;
    public static Color myRed = new Color(1f, 0.39215687f, 0.39215687f);
    public static int thisGameLevel = 0;
    public static CreateLevelInfinity instance;
    public GameObject WhiteImage;
    public GameObject InfinityLevel;
    public GameObject LevelBlock;
    public GameObject LevelBlockText;
    public GameObject LevelBlockText2;
    public GameObject ResultButton;
    public GameObject GameOverPoint;
    public GameObject HighPoint;
    public GameObject GameOverTitle;
    public GameObject[] FloorPrefab;
    public GameObject[] CocktailFloorPrefab;
    public static GameObject CurrentLevel;
    public static GameObject PrevLevel;

    void Awake()
    {
        instance = this;
        GameScene.instance.UIObjects.SetActive(true);
        TechMgr.Datastore.GameDb.GameLevel = 0;
    }

    void Start()
    {
        thisGameLevel = 0;
        StartCoroutine(LevelUp());
    }

    public void RestartLevel()
    {
        // Gives the ball the same PassBall tag that LevelUp gives it when swapping levels.
        GlassBallInfinity.instance.transform.tag = "PassBall";
        StartCoroutine(WhiteAni());
    }

    IEnumerator LevelUp()
    {
        // The attempt counter is reset before the label is written, so the Try text always reads
        // Try : 0 at this point.
        GameScene.oneStageAnyliticsAttempNumber = 0;
        GameScene.oneStageAttempNumber++;
        GameScene.instance.TopTryText.transform.GetComponent<UnityEngine.UI.Text>().text = string.Format("Try : {0}", GameScene.oneStageAnyliticsAttempNumber);
        GameScene.rubberBandingExtraTime = 0f;
        ifLevelUpStall = true;
        // On the first call there is no level yet, so the else branch only waits a frame;
        // otherwise the running level is frozen and kept in PrevLevel.
        if (CurrentLevel != null)
        {
            GlassBallInfinity.instance.transform.tag = "PassBall";
            if (GlassBallInfinity.instance.Hand != null)
            {
                GlassBallInfinity.instance.Hand.SetActive(false);
            }
            foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Cup"))
            {
                obj.transform.GetComponent<PlayerCup>().Stop = true;
            }
            // cancelAll stops every LeanTween tween, including any still playing on the old level,
            // before the slide-in tween below is created.
            LeanTween.cancelAll();
            PrevLevel = CurrentLevel;
        }
        else
        {
            yield return new WaitForEndOfFrame();
        }
        CurrentLevel = Instantiate(InfinityLevel, transform);
        // The new level starts Tuner.screenAspect local units right of centre and slides to x = 0
        // over 0.3 s.
        CurrentLevel.transform.localPosition = new Vector3(Tuner.screenAspect, 0f, 0f);
        LeanTween.moveLocalX(CurrentLevel, 0f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        // The previous level is destroyed at once, while the new one is still sliding in.
        Destroy(PrevLevel);
    }

    IEnumerator WhiteAni()
    {
        // After 0.2 s the texts are filled and faded in over 0.3 s; the result button appears once
        // that second wait has covered those tweens.
        yield return new WaitForSeconds(.2f);
        GameOverPoint.transform.GetComponent<UnityEngine.UI.Text>().text = "<size= 420>" + GlassBallInfinity.gamePoint.ToString() + "</size>";
        HighPoint.transform.GetComponent<UnityEngine.UI.Text>().text = "BEST: " + TechMgr.Datastore.GameDb.endlessHighestScore.ToString();
        WhiteImage.SetActive(true);
        LeanTween.alpha(WhiteImage.transform.GetComponent<RectTransform>(), 0.97f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        LeanTween.textAlpha(GameOverPoint.transform.GetComponent<RectTransform>(), 1f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        LeanTween.textAlpha(HighPoint.transform.GetComponent<RectTransform>(), 1f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        LeanTween.textAlpha(this.GameOverTitle.transform.GetComponent<RectTransform>(), 1f, 0.3f).setEase(LeanTweenType.easeInOutSine);

        
        yield return new WaitForSeconds(.3f);
        ResultButton.SetActive(true);
    }


}
