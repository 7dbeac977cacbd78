/*
 * Fades out the dark overlay images when the ball's cup is marked dark, or once the ball has risen
 * past this bar. darkDetect branches on GameScene.isInLevelMode. Level mode reads GlassBall and
 * levelDarkStartHere; endless mode reads GlassBallInfinity and ifDark. The static fading flag is
 * set when a dark transition starts and is reset here only by Start, so each transition starts
 * once per Start. Every coroutine clears darkAreaExist after its tweens begin.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class DarkAreaBar : MonoBehaviour
{
    public static DarkAreaBar instance;

    public GameObject DarkArea;
    public GameObject[] DarkAreaImage;

    public static bool fading;
    public static bool darkAreaExist;


    void Start()
    {
        instance = this;
        fading = false;
        darkAreaExist = false;
    }

    public void darkDetect()
    {
        if (GameScene.isInLevelMode)
        {
            if (!fading && GlassBall.instance.TheCup.GetComponent<PlayerCup>().levelDarkStartHere)
            {
                fading = true;
                StartCoroutine(intoTheDarkLevel(GlassBall.instance.gameObject));
            }
        }
        else
        {
            if (!fading && GlassBallInfinity.instance.TheCup.GetComponent<PlayerCup>().ifDark)
            {
                fading = true;
                StartCoroutine(intoTheDarkEndless(GlassBallInfinity.instance.gameObject));
            }
            // Runs when the current cup is not dark, this bar is below the ball and a dark area is
            // flagged. Because darkAreaExist is only cleared at the end of the frame, repeated
            // calls within that frame can each start overTheDark.
            if (GlassBallInfinity.instance.TheCup.GetComponent<PlayerCup>().ifDark == false)
            {
                if (transform.position.y < GlassBallInfinity.instance.transform.position.y && darkAreaExist == true)
                {
                    StartCoroutine(overTheDark());
                }
            }
        }
    }

    public IEnumerator intoTheDarkLevel(GameObject glassBall)
    {
        // Activates only the first light image but fades all five to full alpha over 0.3 s, so
        // LightImage needs at least five entries.
        glassBall.transform.GetComponent<GlassBall>().LightImage[0].gameObject.SetActive(true);
        LeanTween.alpha(glassBall.transform.GetComponent<GlassBall>().LightImage[0], 1f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        LeanTween.alpha(glassBall.transform.GetComponent<GlassBall>().LightImage[1], 1f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        LeanTween.alpha(glassBall.transform.GetComponent<GlassBall>().LightImage[2], 1f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        LeanTween.alpha(glassBall.transform.GetComponent<GlassBall>().LightImage[3], 1f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        LeanTween.alpha(glassBall.transform.GetComponent<GlassBall>().LightImage[4], 1f, 0.3f).setEase(LeanTweenType.easeInOutSine);

        // The overlay fade starts 0.2 s into the 0.3 s light fade, so the two overlap.
        yield return new WaitForSeconds(.2f);


        // Only the first tween's completion callback deactivates the dark images, and it
        // deactivates all three; the three tweens share duration and ease.
        LeanTween.alpha(DarkAreaImage[0].transform.GetComponent<RectTransform>(), 0f, 0.3f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() =>
        {
            DarkAreaImage[0].SetActive(false);
            DarkAreaImage[1].SetActive(false);
            DarkAreaImage[2].SetActive(false);
        });
        LeanTween.alpha(DarkAreaImage[1].transform.GetComponent<RectTransform>(), 0f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        LeanTween.alpha(DarkAreaImage[2].transform.GetComponent<RectTransform>(), 0f, 0.3f).setEase(LeanTweenType.easeInOutSine);

        // darkAreaExist is cleared after the end of the frame, not when the fade completes.
        yield return new WaitForEndOfFrame();

        darkAreaExist = false;
    }

    public IEnumerator intoTheDarkEndless(GameObject glassBall)
    {
        // Endless mode fades one light image, and its three dark images are left active at alpha
        // 0.
        glassBall.transform.GetComponent<GlassBallInfinity>().LightImage.gameObject.SetActive(true);
        LeanTween.alpha(glassBall.transform.GetComponent<GlassBallInfinity>().LightImage, 1f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        yield return new WaitForSeconds(.2f);
        LeanTween.alpha(DarkAreaImage[0].transform.GetComponent<RectTransform>(), 0f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        LeanTween.alpha(DarkAreaImage[1].transform.GetComponent<RectTransform>(), 0f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        LeanTween.alpha(DarkAreaImage[2].transform.GetComponent<RectTransform>(), 0f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        yield return new WaitForEndOfFrame();

        darkAreaExist = false;
    }

    /// <summary>
    /// Fades the overlay without touching the ball's light.
    /// </summary>
    public IEnumerator overTheDark()
    {
        LeanTween.alpha(DarkAreaImage[0].transform.GetComponent<RectTransform>(), 0f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        LeanTween.alpha(DarkAreaImage[1].transform.GetComponent<RectTransform>(), 0f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        LeanTween.alpha(DarkAreaImage[2].transform.GetComponent<RectTransform>(), 0f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        yield return new WaitForEndOfFrame();

        darkAreaExist = false;
    }
}
