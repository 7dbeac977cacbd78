/*
 * Makes the title solid once a GlassBall-tagged collider leaves its trigger.
 */
using UnityEngine;

public class TitleText : MonoBehaviour {
    void OnTriggerExit2D(Collider2D target)
    {
        if (target.tag == "GlassBall")
        {
            transform.GetComponent<CircleCollider2D>().isTrigger = false;
        }
    }
}
