/*
 * Pushes a ball sideways for as long as it stays inside this trigger, adding 0.5 to its horizontal
 * velocity in the direction toLeft sets. In level mode, only a ball whose GlassBall reports it is
 * not in a cup is pushed. In endless mode the GlassBallInfinity inCup flag and the static
 * instance's fly flag decide.
 */
using UnityEngine;

public class WindZoneScript : MonoBehaviour {

    public bool toLeft;

    /// <summary>
    /// Unity calls this on every physics step while the overlap lasts, so pushes add up: ten steps
    /// add 5 units per second.
    /// </summary>
    void OnTriggerStay2D(Collider2D target)
    {
        if (target.tag == "GlassBall")
        {
            if (GameScene.isInLevelMode)
            {
                if (target.transform.GetComponent<GlassBall>().inCup == false)
                {
                    if (toLeft)
                    {
                        target.transform.GetComponent<Rigidbody2D>().velocity += new Vector2(-0.5f, 0);
                    }
                    else
                    {
                        target.transform.GetComponent<Rigidbody2D>().velocity += new Vector2(0.5f, 0);
                    }
                }
            }
            else
            {
                // fly is read from the static GlassBallInfinity.instance, not from the component
                // on the colliding object.
                if (target.transform.GetComponent<GlassBallInfinity>().inCup == false && !GlassBallInfinity.instance.fly)
                {
                    if (toLeft)
                    {
                        target.transform.GetComponent<Rigidbody2D>().velocity += new Vector2(-0.5f, 0);
                    }
                    else
                    {
                        target.transform.GetComponent<Rigidbody2D>().velocity += new Vector2(0.5f, 0);
                    }
                }
            }
        }

    }
}
