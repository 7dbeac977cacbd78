/*
 * Shrinks a balloon: the bubble, this object and the first balloon image scale to zero over half a
 * second with the collider off, and the parent object is destroyed when the balloon tween
 * completes.
 */
using UnityEngine;

public class Spring : MonoBehaviour
{
    public static Spring instance;
    public GameObject TheCup;
    public GameObject[] BalloonImage;
    public GameObject Bubble;
    public GameObject[] EffectBar;
    void Start()
    {
        instance = this;
    }

    public void shrink()
    {
        LeanTween.scale(Bubble, Vector3.zero, 0.5f).setEase(LeanTweenType.easeInBack);
        transform.GetComponent<CircleCollider2D>().enabled = false;
        LeanTween.scale(transform.gameObject, Vector3.zero, 0.5f).setEase(LeanTweenType.easeInBack);
        LeanTween.scale(BalloonImage[0], Vector3.zero, 0.5f)
        .setEase(LeanTweenType.easeInBack).setOnComplete(()=> 
        {
          if (transform.gameObject != null)
          {
              Destroy(transform.parent.transform.gameObject);
          }
          return;
        });
    }
}
