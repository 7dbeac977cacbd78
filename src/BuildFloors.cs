using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level-mode twin of BuildInfinity: builds the floors of Tuner.LevelList[GameLevel] bottom-up,
/// FloorList in index order, one floor per climb. Its transform is the build cursor, so it must
/// have a parent (the level's World); floors, wind zones and curtains are moved onto that parent.
/// </summary>
public class BuildFloors : MonoBehaviour
{
    public static BuildFloors instance;
    public static int nowFloorCount;
    public List<GameObject> cupList = new List<GameObject>();
    public List<GameObject> windZoneList = new List<GameObject>();
    public GameObject SpecialText;

    GameObject nowFloor;
    int floorText;
    bool inDark;
    bool lastWindToLeft;

    /// <summary>
    /// Set in Awake: CreateLevel starts BuildFirst on the new level before its Start has run.
    /// </summary>
    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Applies the level-wide settings, then builds the start floor and three floors above it.
    /// The rest come one at a time from BuildFloor as the ball climbs.
    /// </summary>
    public IEnumerator BuildFirst()
    {
        yield return new WaitForEndOfFrame();

        Tuner.levelData level = Tuner.instance.LevelList[TechMgr.Datastore.GameDb.GameLevel];
        nowFloorCount = 0;
        floorText = 0;
        nowFloor = null;
        inDark = false;
        lastWindToLeft = Random.Range(0, 2) == 0;
        cupList.Clear();
        windZoneList.Clear();
        // PlayerCup caches its waits when it is created, so the level's cup speeds must be in
        // place before the first floor is instantiated.
        Tuner.instance.CupSpeed();
        Tuner.PlayerCupSize = level.CupSize;
        SpecialText.GetComponent<Text>().text = level.specialName;

        for (int i = 0; i < 4 && nowFloorCount < level.FloorList.Count; i++)
        {
            BuildOneFloor(level);
        }
    }

    /// <summary>
    /// Builds the next howManyFloors entries of FloorList, one per frame, and stops at the top.
    /// </summary>
    public IEnumerator BuildFloor(int howManyFloors)
    {
        Tuner.levelData level = Tuner.instance.LevelList[TechMgr.Datastore.GameDb.GameLevel];
        for (int i = 0; i < howManyFloors; i++)
        {
            yield return new WaitForEndOfFrame();
            if (nowFloorCount >= level.FloorList.Count) yield break;
            BuildOneFloor(level);
        }
    }

    void BuildOneFloor(Tuner.levelData level)
    {
        Tuner.floorData data = level.FloorList[nowFloorCount];
        bool ifTop = nowFloorCount == level.FloorList.Count - 1;
        int ThisFloorType = data.FloorType;

        // A boss level's top floor is its cocktail cup instead of the plain end floor.
        GameObject CurrentFloor = Instantiate(ifTop && level.isBoss
            ? CreateLevel.instance.CocktailFloorPrefab[level.cocktailType]
            : CreateLevel.instance.FloorPrefab[ThisFloorType], transform);
        FloorData floor = CurrentFloor.GetComponent<FloorData>();
        PlayerCup cup = floor.Cup.GetComponent<PlayerCup>();
        float freeWidth = Tuner.screenAspect - floor.Cup.GetComponent<RectTransform>().sizeDelta.x;
        cupList.Add(floor.Cup);
        floor.cupType = ThisFloorType;

        // Level-wide wind and edges apply to the play floors, not to the start and top floors.
        bool ifWind = data.ifWind || (level.ifWind && nowFloorCount > 0 && !ifTop);
        bool ifEdge = data.ifEdge || (level.ifEdge && nowFloorCount > 0 && !ifTop);
        // The dark starts at the floor flagged darkStartplace (every ifDark level has one) and
        // lasts to the top.
        if (data.darkStartplace)
        {
            inDark = true;
            cup.levelDarkStartHere = true;
        }
        cup.ifDark = inDark;
        cup.ifWind = ifWind;
        cup.ifEdge = ifEdge;

        CurrentFloor.transform.SetParent(transform.parent);
        CurrentFloor.transform.SetSiblingIndex(1);

        // place is read on the same -100..100 scale as the random draw; wind narrows the random
        // spread as in BuildInfinity, to ±60 for a moving cup and ±70 for the others.
        float place = data.place;
        if (data.ifRandom)
        {
            int spread = !ifWind ? 100 : floor.Cup.GetComponent<MovingCup>() != null ? 60 : 70;
            place = Random.Range(-spread, spread + 1);
        }
        floor.Cup.transform.localPosition = new Vector3(place * freeWidth / 200, floor.Cup.transform.localPosition.y, floor.Cup.transform.localPosition.z);

        if (nowFloorCount == 0 || ifTop)
        {
            CupColor.instance.ColorFirstOrLastCup(CurrentFloor, ifTop);
        }
        else
        {
            CupColor.instance.ColorTheCup(CurrentFloor);
        }

        if (nowFloor != null)
        {
            nowFloor.GetComponent<FloorData>().nextCup = floor.Cup;
        }

        if (ifEdge)
        {
            SetEdge(cup, data);
        }

        // A curtain is placed nextFloor floors up (540 each) plus 150, then left behind on the
        // builder's parent so it no longer moves with its floor.
        if (ThisFloorType == 8)
        {
            floor.SpecialObj.transform.localPosition = new Vector3((data.specialIfRandom ? Random.Range(-100, 101) : data.specialPlace) * freeWidth / 200,
                540 * data.nextFloor + 150, floor.SpecialObj.transform.localPosition.z);
            floor.SpecialObj.transform.SetParent(transform.parent);
            floor.SpecialObj.transform.SetSiblingIndex(99);
        }

        if (ifWind)
        {
            // A fixed direction comes from the data; otherwise zigzag levels alternate and the
            // rest draw at random.
            bool toLeft = !data.ifRandomWind ? data.windToLeft : level.windZoneZigzag ? !lastWindToLeft : Random.Range(0, 2) == 0;
            lastWindToLeft = toLeft;
            GameObject windZone = Instantiate(CreateLevel.instance.WindZone[0], transform);
            windZone.transform.SetParent(transform.parent);
            windZone.transform.position = CurrentFloor.transform.position;
            windZone.GetComponent<WindZoneScript>().toLeft = toLeft;
            windZoneList.Add(windZone);
        }

        transform.Translate(0, 5.4f, 0);
        if (cup.ifHigh)
        {
            transform.Translate(0, 5.4f, 0);
        }

        // The dark area starts one floor above the dark start cup and is reset to fully visible.
        if (cup.levelDarkStartHere)
        {
            DarkAreaBar darkArea = transform.parent.GetComponentInChildren<DarkAreaBar>();
            darkArea.transform.position = transform.position;
            DarkAreaBar.darkAreaExist = true;
            DarkAreaBar.fading = false;
            foreach (GameObject image in darkArea.DarkAreaImage)
            {
                image.SetActive(true);
            }
            LeanTween.alpha(darkArea.DarkAreaImage[0].GetComponent<RectTransform>(), 245f / 255, 0f);
            LeanTween.alpha(darkArea.DarkAreaImage[1].GetComponent<RectTransform>(), 245f / 255, 0f);
            LeanTween.alpha(darkArea.DarkAreaImage[2].GetComponent<RectTransform>(), 1, 0f);
        }

        floor.FloorText.text = string.Format("{0}", floorText);
        if (cup.ifHigh)
        {
            floorText++;
            floor.DoubleFloorText.GetComponent<Text>().text = string.Format("{0}", floorText);
        }
        floorText++;
        nowFloor = CurrentFloor;
        nowFloorCount++;
    }

    /// <summary>
    /// Edge floors are cut to 70% width and marked fallable. LeftRightFallable codes: 0 both sides
    /// stay, 1 right side gone, 2 left side gone, 3 both gone; fallType gives the code directly,
    /// ifRandomFall rolls it against Tuner's stacked rates.
    /// </summary>
    void SetEdge(PlayerCup cup, Tuner.floorData data)
    {
        cup.Floor.transform.localScale = new Vector3(0.7f, 1f, 1f);
        cup.fallable = true;
        int fall = data.fallType;
        if (data.ifRandomFall)
        {
            // As in BuildInfinity, both sides stay after a high floor and on a tilt floor.
            if ((nowFloor != null && nowFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().ifHigh) || cup.ifTilt)
            {
                fall = 0;
            }
            else
            {
                cup.LeftRightFallableRate = Random.Range(0, 100);
                if (cup.LeftRightFallableRate < Tuner.DoubleNoFloorRate)
                    fall = 3;
                else if (cup.LeftRightFallableRate < Tuner.DoubleNoFloorRate + Tuner.LeftNoFloorRate)
                    fall = 2;
                else if (cup.LeftRightFallableRate < Tuner.DoubleNoFloorRate + Tuner.LeftNoFloorRate + Tuner.RightNoFloorRate)
                    fall = 1;
                else
                    fall = 0;
            }
        }
        if (fall < 0 || fall > 3) return;
        cup.LeftRightFallable = fall;
        cup.ifLeftFalled = fall >= 2;
        cup.ifRightFalled = fall == 1 || fall == 3;
        cup.Floor.GetComponent<Floor>().LeftFallFloorGroup.SetActive(!cup.ifLeftFalled);
        cup.Floor.GetComponent<Floor>().RightFallFloorGroup.SetActive(!cup.ifRightFalled);
    }
}
