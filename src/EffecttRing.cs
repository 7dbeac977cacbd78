/*
 * Animates once, from Start: after a frame every bar in EffctionLine plays EffectAniSlow, and 0.3
 * s later Check scales to one with an elastic ease.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EffecttRing : MonoBehaviour
{
    public GameObject[] EffctionLine;
    public GameObject Check;

    void Start()
    {
        StartCoroutine(EffectRingAni());
    }

    IEnumerator EffectRingAni()
    {
        yield return new WaitForEndOfFrame();
        foreach (GameObject effectBar in EffctionLine)
        {
            StartCoroutine(effectBar.GetComponent<EffectBar>().EffectAniSlow());
        }
        yield return new WaitForSeconds(.3f);
        LeanTween.scale(Check, Vector3.one, .7f).setEase(LeanTweenType.easeOutElastic);
    }
}
