/*
 * Same tag rules as DestroyPoint, but floors are removed from BuildInfinity's list.
 */
using UnityEngine;

public class DestroyPointInfinity : MonoBehaviour
{

    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "Floor")
        {
            // RemoveAt(0) throws on an empty list, so each Floor-tagged collider needs a matching
            // entry.
            BuildInfinity.instance.cupList.RemoveAt(0);
            Destroy(target.transform.parent.gameObject);
        }
        else if (target.tag == "Rocket" || target.tag == "Spring")
        {
            Destroy(target.transform.parent.gameObject);
        }
        else if (target.tag == "BlockItem")
        {
            Destroy(target.gameObject);
        }
    }
}
