/*
 * Bobs the object up and down with LeanTween and, when a falling GlassBall-tagged collider enters
 * its trigger, reparents its parent under the ball's parent and shrinks it to zero over 0.2
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ComboStar : MonoBehaviour
{
    public static ComboStar instance;
    private void Start()
    {
        // The last star to run Start overwrites this static reference.
        instance = this;
        StartCoroutine("StarFloat");
    }
    private void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "GlassBall")
        {
            // Only a downward-moving ball counts; a rising one passes through.
            if (target.transform.GetComponent<Rigidbody2D>().velocity.y < 0)
            {
                transform.parent.transform.parent = target.transform.parent;
                LeanTween.scale(gameObject, Vector3.zero, 0.2f).setEase(LeanTweenType.easeOutSine);
            }
        }
    }
    public void StopStar()
    {
        // Stopping by name works only because Start launched the coroutine by the same string.
        StopCoroutine("StarFloat");
    }
    public IEnumerator StarFloat()
    {
        yield return new WaitForEndOfFrame();
        while (true)
        {
            LeanTween.moveLocalY(gameObject, transform.localPosition.y + 50, 1f).setEase(LeanTweenType.easeOutSine);
            yield return new WaitForSeconds(1f);
            LeanTween.moveLocalY(gameObject, transform.localPosition.y - 50, 1f).setEase(LeanTweenType.easeOutSine);
            yield return new WaitForSeconds(1f);
        }
    }
}
