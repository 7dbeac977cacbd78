/*
 * Moves a cup back and forth along local X and tilts its parent ±2 degrees, repeating forever
 * through LeanTween. Every duration is Tuner.MovingCupTime plus GameScene.rubberBandingExtraTime,
 * read fresh each time, so changes take effect at the next step. The Stop field is checked before
 * each step. Once it is set, no new tween starts and the string-started CupMove routine is
 * stopped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using UnityEngine.UI;

public class MovingCup : MonoBehaviour
{
    public bool Stop;

    void Start()
    {
        // Started by name so that the StopCoroutine("CupMove") calls inside refer to this routine.
        StartCoroutine("CupMove");
    }

    public IEnumerator CupMove()
    {
        if (Stop)
        {
            StopCoroutine("CupMove");
        }
        else if (!Stop)
        {
            // The first leg to the right edge is scaled by the fraction of travel left: T ×
            // (Screen.width − w/2 − (x + Screen.width/2)) / (Screen.width − w). For example, width
            // 1000, cup 200 and x 0 give 400/800, or half of T.
            LeanTween.rotateZ(transform.parent.transform.gameObject, 2f, (Tuner.MovingCupTime + GameScene.rubberBandingExtraTime) *
           (Screen.width - transform.GetComponent<RectTransform>().sizeDelta.x / 2f - (transform.localPosition.x + Screen.width / 2)) /
           (Screen.width - transform.GetComponent<RectTransform>().sizeDelta.x)).setEase(LeanTweenType.easeInSine);

            LeanTween.moveLocalX(transform.gameObject, (Tuner.screenAspect - transform.GetComponent<RectTransform>().sizeDelta.x) / 2f,
            (Tuner.MovingCupTime + GameScene.rubberBandingExtraTime) *
            (Screen.width - transform.GetComponent<RectTransform>().sizeDelta.x / 2f - (transform.localPosition.x + Screen.width / 2)) /
            (Screen.width - transform.GetComponent<RectTransform>().sizeDelta.x)).setEase(LeanTweenType.easeInOutSine);
        }

        // Waits for that partial first leg to finish before the regular cycle starts.
        yield return new WaitForSeconds((Tuner.MovingCupTime + GameScene.rubberBandingExtraTime) *
           (Screen.width - transform.GetComponent<RectTransform>().sizeDelta.x / 2f - (transform.localPosition.x + Screen.width / 2)) /
           (Screen.width - transform.GetComponent<RectTransform>().sizeDelta.x));

        // Each pass is two full legs of length T. Each leg starts a move, then tilts the parent at
        // the halfway point, so one cycle lasts 2T.
        while (true)
        {
            if (Stop)
            {
                StopCoroutine("CupMove");
            }
            else if (!Stop)
            {
                LeanTween.moveLocalX(transform.gameObject, (-Tuner.screenAspect + transform.GetComponent<RectTransform>().sizeDelta.x) / 2f,
                Tuner.MovingCupTime + GameScene.rubberBandingExtraTime).setEase(LeanTweenType.easeInOutSine);
            }

            yield return new WaitForSeconds((Tuner.MovingCupTime + GameScene.rubberBandingExtraTime) / 2);

            if (Stop)
            {
                StopCoroutine("CupMove");
            }
            else if (!Stop)
            {
                LeanTween.rotateZ(transform.parent.transform.gameObject, -2f,
                (Tuner.MovingCupTime + GameScene.rubberBandingExtraTime) / 2).setEase(LeanTweenType.easeInSine);
            }

            yield return new WaitForSeconds((Tuner.MovingCupTime + GameScene.rubberBandingExtraTime) / 2);

            if (Stop)
            {
                StopCoroutine("CupMove");
            }
            else if (!Stop)
            {
                LeanTween.moveLocalX(transform.gameObject, (Tuner.screenAspect - transform.GetComponent<RectTransform>().sizeDelta.x) / 2f,
                Tuner.MovingCupTime + GameScene.rubberBandingExtraTime).setEase(LeanTweenType.easeInOutSine);
            }

            yield return new WaitForSeconds((Tuner.MovingCupTime + GameScene.rubberBandingExtraTime) / 2);

            if (Stop)
            {
                StopCoroutine("CupMove");
            }
            else if (!Stop)
            {
                LeanTween.rotateZ(transform.parent.transform.gameObject, 2f,
                (Tuner.MovingCupTime + GameScene.rubberBandingExtraTime) / 2).setEase(LeanTweenType.easeInSine);
            }

            yield return new WaitForSeconds((Tuner.MovingCupTime + GameScene.rubberBandingExtraTime) / 2);
        }
    }
}
