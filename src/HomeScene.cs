/*
 * Drives the title screen. Enabling the view starts a looping two-strip colour scroll, slides the
 * world and title into place and pulses the tap prompt; disabling it stops the loop, cancels the
 * strip tweens and puts every moved object back at its start, so the next enable replays the same
 * entrance. TapToStart hands control to GameScene, and the static Stop flag ends the prompt loop.
 */
using UnityEngine;
using System.Collections;

public class HomeScene : BaseScene {
    public static HomeScene instance;

    //first one is the front one
    public GameObject[] ColorObj;
    public GameObject TapText;
    public GameObject TitleText;
    public GameObject World;

    public GameObject[] Liqueur;
    public GameObject[] Item;
    /// <summary>
    /// Cleared when the prompt animation starts and set by TapToStart; the pulse loop checks it
    /// once per second.
    /// </summary>
    public static bool Stop;

    /// <summary>
    /// Seconds per strip move; a full ColorRotate cycle takes twice this, 6 s.
    /// </summary>
    private float colorFlowTime = 3f;

    protected override void OnViewDisable(){
        // Stopping by name only works because ColorRotate is also started by its string name.
        StopCoroutine("ColorRotate");
        LeanTween.cancel(ColorObj[0]);
        LeanTween.cancel(ColorObj[1]);
        // Strip 0 at 0 and strip 1 one width to its right, the layout ColorRotate starts from.
        ColorObj[0].transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        ColorObj[1].transform.localPosition = new Vector3(3055.0f, 0.0f, 0.0f);
        // World back at x 20 and the title at y 14, which StartAni tweens to x 0 and y 4.5.
        World.transform.position = new Vector3(20.0f, World.transform.position.y,World.transform.position.z);
        TitleText.transform.position = new Vector3(0.0f, 14.0f, TitleText.transform.position.z);
    }

    protected override void OnViewEnable(){
        StartCoroutine(StartAni());
    }

    /// <summary>
    /// Tap to start: an endless run. isInLevelMode is cleared before GameScene's view is enabled, so
    /// its OnViewEnable starts the run instead of a level.
    /// </summary>
    public void TapToStart(){
        Stop = true;
        GameScene.isInLevelMode = false;
        SetViewActive(false);
        Singleton<GameMgr>.Instance.TheGameScene.SetActive(true);
        Singleton<GameMgr>.Instance.TheGameScene.GetComponent<GameScene>().SetViewActive(true);
    }

    IEnumerator StartAni(){
        yield return new WaitForEndOfFrame();
        StartCoroutine("ColorRotate");
        yield return new WaitForSeconds(0.2f);
        LeanTween.moveX(World, 0.0f, 0.4f).setEase(LeanTweenType.easeOutBack);
        LeanTween.moveY(TitleText, TitleText.transform.position.y-9.5f, 0.6f).setEase(LeanTweenType.easeOutBack);
        StartCoroutine(TapTextAni());
    }

    IEnumerator ColorRotate()
    {
        yield return new WaitForEndOfFrame();
        while(true)
        {

            // The two 3055-wide strips leapfrog: both slide one width left, then the one that left
            // the view snaps back to 3055 on the right.
            LeanTween.moveLocalX(ColorObj[0], -3055.0f, colorFlowTime);
            LeanTween.moveLocalX(ColorObj[1], 0.0f, colorFlowTime);
            yield return new WaitForSeconds(colorFlowTime);
            ColorObj[0].transform.localPosition = new Vector3(3055.0f, ColorObj[0].transform.localPosition.y, ColorObj[0].transform.localPosition.z);
            LeanTween.moveLocalX(ColorObj[0], 0, colorFlowTime);
            LeanTween.moveLocalX(ColorObj[1], -3055.0f, colorFlowTime);
            yield return new WaitForSeconds(colorFlowTime);
            ColorObj[1].transform.localPosition = new Vector3(3055.0f, ColorObj[1].transform.localPosition.y, ColorObj[1].transform.localPosition.z);
        }
    }

    /// <summary>
    /// After 1.5 s the prompt fades to half alpha, then pulses scale 1 to 1.1 and alpha 0.5 to 0.7
    /// each second until Stop is set, and fades out in 0.2 s.
    /// </summary>
    IEnumerator TapTextAni()
    {
        Stop = false;
        yield return new WaitForSeconds(1.5f);
        LeanTween.textAlpha(TapText.transform.GetComponent<RectTransform>(), 0.5f, 0.5f).setEase(LeanTweenType.easeInOutSine);
        yield return new WaitForSeconds(0.5f);
        while(!Stop){
            LeanTween.scale(TapText, new Vector3(1.1f, 1.1f, 1.1f), 0.5f).setEase(LeanTweenType.easeInOutSine);
            LeanTween.textAlpha(TapText.transform.GetComponent<RectTransform>(), 0.7f, 0.5f).setEase(LeanTweenType.easeInOutSine);
            yield return new WaitForSeconds(0.5f);
            LeanTween.scale(TapText, Vector3.one, 0.5f).setEase(LeanTweenType.easeInOutSine);
            LeanTween.textAlpha(TapText.transform.GetComponent<RectTransform>(), 0.5f, 0.5f).setEase(LeanTweenType.easeInOutSine);
            yield return new WaitForSeconds(0.5f);
        }
        LeanTween.textAlpha(TapText.transform.GetComponent<RectTransform>(), 0.0f, 0.2f).setEase(LeanTweenType.easeInOutSine);
    }
}
