/*
 * Drives one group of level buttons on the map. Start labels each button and wires it to enter its
 * level through CreateLevel.instance.EnterTheLevel. OpenButton resets the buttons to zero scale
 * and pops them in one after another. If this group isn't Datastore.GameDb.targetMapID, it then
 * collapses them again through CloseButton. FastOpenButton shows every button at full size
 * immediately.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TechMgr;

public class MapGroup : MonoBehaviour
{
    /// <summary>
    /// Offset of this group's first level index. The button at position i maps to level i +
    /// thisGroupNumber.
    /// </summary>
    public int thisGroupNumber;
    public int GroupId;
    public GameObject ButtonGroup;
    public GameObject[] Buttons;

    void Start()
    {
        for (int i = 0; i < Buttons.Length; i++)
        {
            // Shows a 1-based, two-digit label. For example, thisGroupNumber 10 and i 2 give "13"
            // and levelIndex 12.
            Buttons[i].transform.GetComponentInChildren<Text>().text = (1 + i + thisGroupNumber).ToString("00");
            // Copied into locals because the lambda would otherwise capture the shared loop
            // variable i and read its final value.
            int levelIndex = i + thisGroupNumber;

            GameObject levelButton = Buttons[i];


            Buttons[i].transform.GetComponent<Button>().onClick.AddListener(() =>
            {
                CreateLevel.instance.EnterTheLevel(levelIndex, levelButton);
            });
        }
    }

    public IEnumerator OpenButton()
    {
        StopCoroutine("CloseButton");
        yield return new WaitForEndOfFrame();
        for (int i = 0; i < Buttons.Length; i++)
        {
            Buttons[i].transform.localScale = Vector3.zero;
            LeanTween.cancel(Buttons[i]);
        }
        yield return new WaitForEndOfFrame();
        for (int i = 0; i < Buttons.Length; i++)
        {
            LeanTween.scale(Buttons[i], Vector3.one, 0.5f).setEase(LeanTweenType.easeOutElastic);
            // Spreads the start times across 0.3 s in total. Five buttons start 0.06 s apart.
            yield return new WaitForSeconds(0.3f / Buttons.Length);
        }
        yield return new WaitForSeconds(0.5f);
        // Collapses the group again only when it isn't the target map and is still active.
        if (Datastore.GameDb.targetMapID != GroupId && gameObject.activeSelf == true)
        {
            StartCoroutine(CloseButton());
        }
    }

    public IEnumerator CloseButton()
    {
        StopCoroutine("OpenButton");
        yield return new WaitForEndOfFrame();
        for (int i = 0; i < Buttons.Length; i++)
        {
            LeanTween.cancel(Buttons[i]);
            Buttons[i].transform.localScale = Vector3.zero;
        }
    }
    public void FastOpenButton()
    {
        for (int i = 0; i < Buttons.Length; i++)
        {
            Buttons[i].transform.localScale = Vector3.one;
        }
    }
}
