/*
 * Animates a rocket pickup: RocketAni plays a 1.15 s thrust shake with smoke, and shrink collapses
 * the rocket and removes its parent object. Start records the latest rocket in instance and keeps
 * the smoke off until RocketAni plays it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Rocket : MonoBehaviour
{

    public static Rocket instance;
    public GameObject TheCup;
    public GameObject[] Fire;
    public GameObject Bubble;
    public ParticleSystem Smoke;
    public GameObject[] EffectBar;
    // Use this for initialization
    void Start()
    {
        instance = this;
        Smoke.Stop();
    }

    public void shrink()
    {
        // The collider is turned off first, so the shrinking rocket no longer collides.
        transform.GetComponent<CircleCollider2D>().enabled = false;
        LeanTween.scale(Bubble, Vector3.zero, 0.5f).setEase(LeanTweenType.easeInBack);
        LeanTween.scale(transform.gameObject, Vector3.zero, 0.5f).setEase(LeanTweenType.easeInBack);
        LeanTween.scale(Fire[0], Vector3.zero, 0.5f).setEase(LeanTweenType.easeInBack);
        // Only the Fire[1] tween carries the completion; all four tweens share the 0.5 s duration
        // and finish together. The whole parent object is destroyed, not just this one.
        LeanTween.scale(Fire[1], Vector3.zero, 0.5f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
        {
            if (transform.gameObject != null)
            {
                Destroy(transform.transform.parent.transform.gameObject);

            }

        });
    }

    public IEnumerator RocketAni()
    {
        Fire[0].SetActive(true);
        Fire[1].SetActive(true);

        // Each tween reads the current position, and the following wait equals its duration, so
        // the offsets add up. Both flames move by -4 and -64 here, net zero in each shake pass,
        // and +4 and +64 at the end bring them back. Total time is 0.1 + 3 × 0.3 + 0.15 = 1.15 s.
        LeanTween.moveLocalY(Fire[0], Fire[0].transform.localPosition.y - 4, .1f).setEase(LeanTweenType.easeInOutSine);
        LeanTween.moveLocalY(Fire[1], Fire[1].transform.localPosition.y - 64, .1f).setEase(LeanTweenType.easeInOutSine);

        yield return new WaitForSeconds(.1f);

        Smoke.Play();
        // Three passes shake the two flames 60 units in opposite directions and back.
        for (var i = 0; i < 3; i++)
        {
            LeanTween.moveLocalY(Fire[0], Fire[0].transform.localPosition.y - 60, .15f).setEase(LeanTweenType.easeInOutSine);
            LeanTween.moveLocalY(Fire[1], Fire[1].transform.localPosition.y + 60, .15f).setEase(LeanTweenType.easeInOutSine);

            yield return new WaitForSeconds(.15f);

            LeanTween.moveLocalY(Fire[0], Fire[0].transform.localPosition.y + 60, .15f).setEase(LeanTweenType.easeInOutSine);
            LeanTween.moveLocalY(Fire[1], Fire[1].transform.localPosition.y - 60, .15f).setEase(LeanTweenType.easeInOutSine);

            yield return new WaitForSeconds(.15f);
        }
        LeanTween.moveLocalY(Fire[0], Fire[0].transform.localPosition.y + 4, .15f).setEase(LeanTweenType.easeInOutSine);
        LeanTween.moveLocalY(Fire[1], Fire[1].transform.localPosition.y + 64, .15f).setEase(LeanTweenType.easeInOutSine);

        yield return new WaitForSeconds(.15f);

        Fire[0].SetActive(false);
        Fire[1].SetActive(false);
        Smoke.Stop();
    }
}
