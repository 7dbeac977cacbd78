/*
 * When the glass ball enters this trigger, turns back on the listed circle and box colliders,
 * which Floor turns off.
 */
using UnityEngine;

public class EnableBar : MonoBehaviour
{
    public GameObject[] CupCollidersBox;
    public GameObject[] CupCollidersCircle;

    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "GlassBall")
        {
            foreach (var Collider in CupCollidersCircle)
            {
                // Each listed object must carry the collider type of its array, or GetComponent
                // returns null.
                Collider.transform.GetComponent<CircleCollider2D>().enabled = true;
            }

            foreach (var Collider in CupCollidersBox)
            {
                Collider.transform.GetComponent<BoxCollider2D>().enabled = true;
            }
        }
    }
}
