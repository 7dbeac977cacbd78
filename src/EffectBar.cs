/*
 * Plays a two-phase flash on a UI bar. The bar's y scale grows, then it is flipped 180 degrees and
 * shifted by its height so it shrinks toward the other end. Finally it hides and is rotated and
 * shifted again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EffectBar : MonoBehaviour
{

    /// <summary>
    /// Each phase of EffectAni lasts 0.1 s; EffectAniSlow doubles this to 0.2 s and grows to scale
    /// 2 instead of 1.
    /// </summary>
    private float aniDuration = 0.1f;

    public IEnumerator EffectAni()
    {
        gameObject.SetActive(true);
        LeanTween.scaleY(transform.gameObject, 1f, aniDuration).setEase(LeanTweenType.easeOutSine);
        yield return new WaitForSeconds(aniDuration);
        transform.Rotate(0f, 0f, 180f);
        // The shift is the bar height divided by 100 along the flipped local y axis; the slow
        // version divides by 50 to match its doubled scale.
        transform.Translate(0f, -transform.GetComponent<RectTransform>().sizeDelta.y / 100f, 0f);
        LeanTween.scaleY(transform.gameObject, 0f, aniDuration).setEase(LeanTweenType.easeInSine);
        yield return new WaitForSeconds(aniDuration);
        gameObject.SetActive(false);
        transform.Rotate(0f, 0f, 180f);
        transform.Translate(0f, -transform.GetComponent<RectTransform>().sizeDelta.y / 100f, 0f);
    }

    public IEnumerator EffectAniSlow()
    {
        gameObject.SetActive(true);
        LeanTween.scaleY(transform.gameObject, 2, aniDuration * 2).setEase(LeanTweenType.easeOutSine);
        yield return new WaitForSeconds(aniDuration * 2);
        transform.Rotate(0f, 0f, 180f);
        transform.Translate(0f, -transform.GetComponent<RectTransform>().sizeDelta.y / 50f, 0f);
        LeanTween.scaleY(transform.gameObject, 0f, aniDuration * 2).setEase(LeanTweenType.easeInSine);
        yield return new WaitForSeconds(aniDuration * 2);
        gameObject.SetActive(false);
        transform.Rotate(0f, 0f, 180f);
        transform.Translate(0f, -transform.GetComponent<RectTransform>().sizeDelta.y / 50f, 0f);
    }
}
