/*
 * Recolors a floor and its parts, either from the current map's palette or with a fixed gray
 * scheme. Each method reads FloorData on the passed object and the first Floor and PlayerCup found
 * among its children. Palette colors come from Tuner.UIColors, indexed first by targetMapID and
 * then by slot. Slots 15 and 16 give floor fill and shadow and slot 18 gives the text;
 * ColorFirstOrLastCup also uses 13, 14 and 17. The instance field is only set in Start.
 */
using UnityEngine;
using LitJson;

public class CupColor : MonoBehaviour
{
    public static CupColor instance;
    // Use this for initialization
    void Start () {
        instance = this;
	}

    public void ColorTheCup(GameObject floor)
    {
        // The main image takes fill slot 15 and shadow slot 16; FloorText is optional and only
        // recolored when assigned.
        floor.GetComponent<FloorData>().FloorImage.GetComponent<UnityEngine.UI.Image>().color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][15];
        floor.GetComponent<FloorData>().FloorImage.GetComponent<UnityEngine.UI.Shadow>().effectColor = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][16];
        if (floor.GetComponent<FloorData>().FloorText != null)
        {
            floor.GetComponent<FloorData>().FloorText.color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][18];
        }
        // The loop length comes from LeftFallFloor but also indexes RightFallFloor, so
        // RightFallFloor needs at least as many entries.
        for (int i = 0; i < floor.GetComponentInChildren<Floor>().LeftFallFloor.Length; i++)
        {
            floor.GetComponentInChildren<Floor>().LeftFallFloor[i].GetComponent<UnityEngine.UI.Image>().color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][15];
            floor.GetComponentInChildren<Floor>().LeftFallFloor[i].GetComponent<UnityEngine.UI.Shadow>().effectColor = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][16];
            floor.GetComponentInChildren<Floor>().RightFallFloor[i].GetComponent<UnityEngine.UI.Image>().color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][15];
            floor.GetComponentInChildren<Floor>().RightFallFloor[i].GetComponent<UnityEngine.UI.Shadow>().effectColor = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][16];
        }
        // FakeFloor and DoubleFloorText are recolored only when the first PlayerCup under the
        // floor has ifHigh set.
        if (floor.GetComponentInChildren<PlayerCup>().ifHigh)
        {
            floor.GetComponent<FloorData>().FakeFloor.GetComponent<UnityEngine.UI.Image>().color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][15];
            floor.GetComponent<FloorData>().FakeFloor.GetComponent<UnityEngine.UI.Shadow>().effectColor = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][16];
            if (floor.GetComponent<FloorData>().FloorText != null)
            {
                floor.GetComponent<FloorData>().DoubleFloorText.GetComponent<UnityEngine.UI.Text>().color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][18];
            }
        }
    }

    /// <summary>
    /// Same objects and conditions as ColorTheCup, but with fixed colors: fills at 235/255 gray,
    /// white shadows and text at 34/255.
    /// </summary>
    public void GrayScaleTheCup(GameObject floor)
    {
        floor.GetComponent<FloorData>().FloorImage.GetComponent<UnityEngine.UI.Image>().color = new Color(235f / 255f, 235f / 255f, 235f / 255f);
        floor.GetComponent<FloorData>().FloorImage.GetComponent<UnityEngine.UI.Shadow>().effectColor = Color.white;
        if (floor.GetComponent<FloorData>().FloorText != null)
        {
            floor.GetComponent<FloorData>().FloorText.color = new Color(34f / 255f, 34f / 255f, 34f / 255f);
        }
        // As in ColorTheCup, RightFallFloor must be at least as long as LeftFallFloor.
        for (int i = 0; i < floor.GetComponentInChildren<Floor>().LeftFallFloor.Length; i++)
        {
            floor.GetComponentInChildren<Floor>().LeftFallFloor[i].GetComponent<UnityEngine.UI.Image>().color = new Color(235f / 255f, 235f / 255f, 235f / 255f);
            floor.GetComponentInChildren<Floor>().LeftFallFloor[i].GetComponent<UnityEngine.UI.Shadow>().effectColor = Color.white;
            floor.GetComponentInChildren<Floor>().RightFallFloor[i].GetComponent<UnityEngine.UI.Image>().color = new Color(235f / 255f, 235f / 255f, 235f / 255f);
            floor.GetComponentInChildren<Floor>().RightFallFloor[i].GetComponent<UnityEngine.UI.Shadow>().effectColor = Color.white;
        }

        if (floor.GetComponentInChildren<PlayerCup>().ifHigh)
        {
            floor.GetComponent<FloorData>().FakeFloor.GetComponent<UnityEngine.UI.Image>().color = new Color(235f / 255f, 235f / 255f, 235f / 255f);
            floor.GetComponent<FloorData>().FakeFloor.GetComponent<UnityEngine.UI.Shadow>().effectColor = Color.white;
            if (floor.GetComponent<FloorData>().FloorText != null)
            {
                floor.GetComponent<FloorData>().DoubleFloorText.GetComponent<UnityEngine.UI.Text>().color = new Color(34f / 255f, 34f / 255f, 34f / 255f);
            }
        }
    }

    /// <summary>
    /// ifTop picks fill and shadow slots 15 and 16 and leaves the text alone; otherwise slots 13
    /// and 14 are used and the text takes slot 17.
    /// </summary>
    public void ColorFirstOrLastCup(GameObject floor, bool ifTop)
    {
        if (ifTop)
        {
            floor.GetComponent<FloorData>().FloorImage.GetComponent<UnityEngine.UI.Image>().color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][15];
            floor.GetComponent<FloorData>().FloorImage.GetComponent<UnityEngine.UI.Shadow>().effectColor = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][16];
        }
        else
        {
            floor.GetComponent<FloorData>().FloorImage.GetComponent<UnityEngine.UI.Image>().color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][13];
            floor.GetComponent<FloorData>().FloorImage.GetComponent<UnityEngine.UI.Shadow>().effectColor = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][14];
            // FloorText is not null-checked on this path, so a non-top floor passed here needs one
            // assigned.
            floor.GetComponent<FloorData>().FloorText.color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][17];
        }
    }
}
