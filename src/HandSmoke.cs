/*
 * Spawns a smoke particle at a spot, re-parents it, and destroys it half a second later through a
 * coroutine.
 */
using UnityEngine;

public class HandSmoke : MonoBehaviour
{
    public GameObject ParticalSpot;
    public GameObject SmokePartical;

    private void Start()
    {
    }

    public void CreateSmoke()
    {
        GameObject go;

        go = Instantiate(SmokePartical, ParticalSpot.transform);
        // Moves the smoke under the first child of the spawn spot's grandparent.
        go.transform.SetParent(go.transform.parent.transform.parent.transform.parent.transform.GetChild(0));
        StartCoroutine(selfDistruct(go));
    }

    System.Collections.IEnumerator selfDistruct(GameObject smoke)
    {
        yield return new WaitForSeconds(0.5f);
        Destroy(smoke);
    }
}
