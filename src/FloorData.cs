/*
 * Holds references and values for one floor; CupColor and CupColorInfinity read its images and
 * texts to recolor it.
 */
using UnityEngine;
using LitJson;

public class FloorData : MonoBehaviour
{

    public GameObject Cup;
    public GameObject nextCup;
    public GameObject FakeFloor;
    public GameObject DoubleFloorText;
    public GameObject SpecialObj;
    public GameObject CupImage;
    public GameObject FloorImage;
    public UnityEngine.UI.Text FloorText;
    public int FloorPoint;
    public int cupType;
}
