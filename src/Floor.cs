/*
 * Manages a floor's cup colliders, temporary red bars and falling side pieces. When the glass ball
 * enters the floor trigger, the cup colliders are disabled. The two red-bar methods spawn a RedBar
 * copy at a given x, grow it, fade it after a second and destroy it. The fall coroutines drop the
 * side pieces one by one. Rebuld snaps them back and bounces both groups in from outside.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Floor : MonoBehaviour
{
    public GameObject[] CupCollidersBox;
    public GameObject[] CupCollidersCircle;
    public GameObject LeftFallFloorGroup;
    public GameObject RightFallFloorGroup;
    public GameObject[] LeftFallFloor;
    public GameObject[] RightFallFloor;
    public GameObject RedBar;

    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "GlassBall")
        {
            foreach (var Collider in CupCollidersCircle)
            {
                Collider.transform.GetComponent<CircleCollider2D>().enabled = false;
            }

            foreach (var Collider in CupCollidersBox)
            {
                Collider.transform.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
    }

    public void CreateRedBar(GameObject glass)
    {
        GameObject newRedBar = Instantiate(RedBar, transform);
        newRedBar.transform.position = new Vector3(glass.transform.position.x, transform.position.y + 0.1f, transform.position.z);
        StartCoroutine(selfGrowAndDistruct(newRedBar));
    }

    /// <summary>
    /// Unlike CreateRedBar, takes the x directly, keeps the floor's own height and grows only to
    /// half width.
    /// </summary>
    public void CreateRedBar2(float glassPlace)
    {
        GameObject newRedBar = Instantiate(RedBar, new Vector3(glassPlace, transform.position.y, transform.position.z), transform.rotation, transform);
        StartCoroutine(selfGrowAndDistruct2(newRedBar));
    }

    /// <summary>
    /// After one second the bar fades out over 0.3 s and is then destroyed.
    /// </summary>
    IEnumerator selfGrowAndDistruct(GameObject bar)
    {
        // Grows to full width in 0.03 s; Destroy is chained to the fade, so the bar is removed
        // only once it reaches alpha 0.
        LeanTween.scaleX(bar, 1f, .03f);
        yield return new WaitForSeconds(1f);
        LeanTween.alpha(bar.transform.GetComponent<RectTransform>(), 0f, .3f).setOnComplete(() => Destroy(bar));
    }

    IEnumerator selfGrowAndDistruct2(GameObject bar)
    {
        LeanTween.scaleX(bar, .5f, .05f);
        yield return new WaitForSeconds(1f);
        LeanTween.alpha(bar.transform.GetComponent<RectTransform>(), 0f, .3f).setOnComplete(() => Destroy(bar));
    }

    public IEnumerator leftFloorFall()
    {
        // Pieces fall from the last index to the first. The 0.05 s wait is skipped for pieces
        // whose world x times 100 is not past -screenAspect/2. With screenAspect 10 the limit is
        // -5, so a piece at x -0.06 (-6) drops with no delay.
        for (int i = LeftFallFloor.Length - 1; i >= 0; i--)
        {
            LeanTween.moveLocalY(LeftFallFloor[i], LeftFallFloor[i].transform.localPosition.y - 800f, 1f).setEase(LeanTweenType.easeInSine);
            if (LeftFallFloor[i].transform.position.x * 100f > -(Tuner.screenAspect / 2))
            { yield return new WaitForSeconds(.05f); }
        }
    }

    public IEnumerator rightFloorFall()
    {
        for (int i = RightFallFloor.Length - 1; i >= 0; i--)
        {
            LeanTween.moveLocalY(RightFallFloor[i], RightFallFloor[i].transform.localPosition.y - 800f, 1f).setEase(LeanTweenType.easeInSine);
            // Mirror of the left fall: the wait applies only while world x times 100 is below
            // screenAspect/2.
            if (RightFallFloor[i].transform.position.x * 100f < (Tuner.screenAspect / 2))
            { yield return new WaitForSeconds(.05f); }
        }
    }

    public IEnumerator Rebuld()
    {
        // Uses LeftFallFloor's length for both arrays. Running fall tweens are cancelled first, or
        // they would keep moving pieces after the reset.
        for (int i = LeftFallFloor.Length - 1; i >= 0; i--)
        {
            LeanTween.cancel(LeftFallFloor[i]);
            LeanTween.cancel(RightFallFloor[i]);
            LeftFallFloor[i].transform.position = new Vector3(LeftFallFloor[i].transform.position.x, transform.position.y, LeftFallFloor[i].transform.position.z);
            RightFallFloor[i].transform.position = new Vector3(RightFallFloor[i].transform.position.x, transform.position.y, RightFallFloor[i].transform.position.z);
        }
        LeftFallFloorGroup.SetActive(true);
        RightFallFloorGroup.SetActive(true);
        // Each group is pushed 3 units outward, then tweened back 3 units over 0.5 s, ending where
        // it started.
        LeftFallFloorGroup.transform.Translate(-3f, 0, 0);
        RightFallFloorGroup.transform.Translate(3f, 0, 0);
        LeanTween.moveX(LeftFallFloorGroup, LeftFallFloorGroup.transform.position.x + 3f, .5f).setEase(LeanTweenType.easeOutBounce);
        LeanTween.moveX(RightFallFloorGroup, RightFallFloorGroup.transform.position.x - 3f, .5f).setEase(LeanTweenType.easeOutBounce);
        yield return new WaitForEndOfFrame();
    }
}
