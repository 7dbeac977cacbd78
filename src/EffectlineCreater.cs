/*
 * Spawns an effect ring on a button and tints the ring's check mark from the current map palette:
 * slot 10 for boss buttons, slot 9 otherwise.
 */
using UnityEngine;

public class EffectlineCreater : MonoBehaviour
{
    public static EffectlineCreater instance;
    public GameObject EffectLineRing;

    void Start()
    {
        instance = this;
    }

    public void createEffect(GameObject targetButton, bool ifBoss)
    {
        transform.position = targetButton.transform.position;
        GameObject singleRing = Instantiate(EffectLineRing, transform);
        // The ring is created under this object and reparented to the button; SetSiblingIndex(99)
        // moves it after the button's other children, so it draws above them.
        singleRing.transform.SetParent(targetButton.transform);
        singleRing.transform.SetSiblingIndex(99);
        if (ifBoss)
        {
            singleRing.GetComponent<EffecttRing>().Check.GetComponent<UnityEngine.UI.Image>().color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][10];
        }
        else
        {
            singleRing.GetComponent<EffecttRing>().Check.GetComponent<UnityEngine.UI.Image>().color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][9];
        }
    }

}
