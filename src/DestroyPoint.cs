/*
 * Destroys objects whose trigger colliders enter this point, choosing what to remove by tag.
 */
using UnityEngine;

public class DestroyPoint : MonoBehaviour
{

    void OnTriggerEnter2D(Collider2D target)
    {
        if (target.tag == "Floor")
        {
            // Removes the first cupList entry, so floors must reach this point in the order they
            // were added.
            BuildFloors.instance.cupList.RemoveAt(0);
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
