/*
 * Builds the endless mode's tower of floors one floor at a time, moving each floor's cup sideways
 * and linking the previous floor's cup to it through FloorData.nextCup. Start resets the run state
 * and schedules rocket and spring floors below the saved best score through
 * decideWhereToButRocketAndSpring. It also sets how soon the first boss comes and the rest gap
 * between bosses. BuildFirst lays a start floor and two plain floors, then hands off to
 * BuildFloors. BuildFloors alternates rest stretches, whose floor types come from DecideLevel,
 * with boss stretches read from a Tuner.instance.EndlessList pattern chosen by DecideBoss. After
 * each floor the builder's own transform steps up, floorText advances, and the rocket and spring
 * schedules are shifted so they still name floor numbers yet to be built.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The builder's own transform acts as a cursor for the next floor's height. Floors, items and
/// special objects are created under it and then moved to its parent, which keeps their world
/// position. This way later Translate calls move only the cursor and leave the built pieces in
/// place.
/// </summary>
public class BuildInfinity : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start rather than Awake, so it stays unset until this component's first frame
	/// has begun.
	/// </summary>
	public static BuildInfinity instance;

	public GameObject GlassBall;
    /// <summary>
    /// Moved to the cursor when a dark boss starts; it is never moved back here, only repositioned
    /// at the next dark boss.
    /// </summary>
    public GameObject DarkArea;
    /// <summary>
    /// Needs at least three entries: when a dark boss starts, indexes 0 and 1 are set instantly to
    /// alpha 245/255 and index 2 to full alpha.
    /// </summary>
    public GameObject[] DarkAreaImage;

    /// <summary>
    /// Indexed by bossCount on wind floors, so it needs an entry for every floor index of the
    /// longest wind boss pattern. Each wind floor switches on the zone at its index and moves it
    /// onto that floor.
    /// </summary>
    public GameObject[] TheWindZone;

    public GameObject FallFloorGroup;
    /// <summary>
    /// Every cup built, the start cup first, is appended in build order; nothing in this class
    /// removes entries.
    /// </summary>
    public System.Collections.Generic.List<GameObject> cupList = new System.Collections.Generic.List<GameObject>();

    /// <summary>
    /// Prefab for the rocket item. Each copy and its cup point at each other, through Rocket.TheCup
    /// on the item and PlayerCup.CupRocket on the cup.
    /// </summary>
    public GameObject Rocket;
    /// <summary>
    /// Prefab for the spring item, linked to its cup the same way through Spring.TheCup and
    /// PlayerCup.CupSpring.
    /// </summary>
    public GameObject Spring;
    /// <summary>
    /// Modifiers of the boss in progress, copied from its EndlessList entry on entry and cleared on
    /// rest floors and at boss exit. Being static, they keep their values across scene loads, which
    /// is why Start clears them for each run.
    /// </summary>
    public static bool ifDark = false;
    public static bool ifWind = false;
    public static bool ifEdge = false;
    /// <summary>
    /// True from the boss entry floor until the floor on which bossCount drops below zero.
    /// </summary>
    bool inBossArea = false;
    /// <summary>
    /// Number of bosses started in this run; DecideBoss uses it to step through its tiers of boss
    /// types.
    /// </summary>
    private int howManyBoss = 0;
    /// <summary>
    /// Index into the current boss's FloorList. It is set to Count - 1 on entry and decremented
    /// once per floor, so a pattern is read from its last entry back to its first.
    /// </summary>
    private int bossCount = 0;
    /// <summary>
    /// Index into Tuner.instance.EndlessList and GameDb.createBossCount, chosen by DecideBoss at
    /// each boss entry.
    /// </summary>
    private int bossType = 0;
    /// <summary>
    /// Number the next floor shows and is scored with. It starts at 1 because the start floor shows
    /// 0, and a type 3 floor uses two numbers.
    /// </summary>
    int floorText = 1;
    /// <summary>
    /// Most recently built floor. Each new floor's cup is written into its FloorData.nextCup before
    /// this field moves on, forming a forward chain of cups.
    /// </summary>
    public GameObject nowFloor;
    /// <summary>
    /// Type of the previous floor built by BuildFloors. It blocks a type 6 floor right after a type
    /// 3, 4 or 5 floor on early floors, and keeps both sides of an edge floor solid after a type 3
    /// floor.
    /// </summary>
    int prevCupType = 0;
    int nowCupType = 0;
    int prevEnvironment;

    private int restFloorStart = 0;
    /// <summary>
    /// Gap in floors between a boss exit and the next boss start. It is cut by 5 at each exit while
    /// it is above 5.
    /// </summary>
    private int howManyRestFloor = 0;
    /// <summary>
    /// Boss entry happens on the first floor numbered strictly above this value; on entry it is
    /// overwritten with that floor's number, and on exit it is set to the next start.
    /// </summary>
    private int bossStartPlace = 0;
    
    /// <summary>
    /// Ascending floor numbers due a rocket while below the best score. It stays empty unless
    /// decideWhereToButRocketAndSpring fills it, and its entries are only ever raised, by item
    /// placement and by type 3 floors.
    /// </summary>
    private int[] RocketFloorArray = new int[0];
    /// <summary>
    /// Ascending floor numbers due a spring, kept in step with RocketFloorArray by the same shift
    /// steps.
    /// </summary>
    private int[] SpringFloorArray = new int[0];

    /// <summary>
    /// Runs once per scene load and sets up a fresh run: top bar text, singleton, counters and
    /// static flags, then the item schedule, then the opening floors, then the boss spacing.
    /// </summary>
    void Start()
	{
		// Writes the top bar before any floor exists. The best score shown here is the same value
		// that decides the item schedule and the boss spacing below.
		GameScene.instance.TopLevelText.GetComponent<Text>().text = "SCORE: 0";
		GameScene.instance.TopTryText.GetComponent<Text>().text = "BEST: " + TechMgr.Datastore.GameDb.endlessHighestScore;
		instance = this;
        floorText = 1;
        ifDark = false;
        ifWind = false;
        ifEdge = false;
        // Must run before BuildFirst reads the schedule arrays. When GlassBallInfinity.gamePoint
        // is not below the best score, it leaves both arrays empty.
        decideWhereToButRocketAndSpring();
        // Started before bossStartPlace and howManyRestFloor are assigned. BuildFirst first waits
        // for the end of the frame, so Start has finished before any floor reads those values.
        StartCoroutine(BuildFirst());
		// A better best score brings the first boss sooner and shortens the rest gap. For example,
		// if Tuner.BossStartAt were 30, a best of 60 gives boss entry after floor 20 and a gap of
		// 25, which becomes 20 when the first boss ends.
		if (TechMgr.Datastore.GameDb.endlessHighestScore < 25)
		{
			bossStartPlace = Tuner.BossStartAt;
			howManyRestFloor = Tuner.BossStartAt;
		}
		else if (TechMgr.Datastore.GameDb.endlessHighestScore < 50)
		{
			bossStartPlace = Tuner.BossStartAt - 5;
			howManyRestFloor = Tuner.BossStartAt;
		}
		else if (TechMgr.Datastore.GameDb.endlessHighestScore < 100)
		{
			bossStartPlace = Tuner.BossStartAt - 10;
			howManyRestFloor = Tuner.BossStartAt - 5;
		}
		else
		{
			bossStartPlace = Tuner.BossStartAt - 15;
			howManyRestFloor = Tuner.BossStartAt - 5;
		}
		
	}
    /// <summary>
    /// Lays the opening: a centred start floor numbered 0 and two plain type 2 floors numbered 1
    /// and 2. Only the second of those may get an item. It then starts BuildFloors for one more
    /// floor.
    /// </summary>
    private System.Collections.IEnumerator BuildFirst()
    {
        // Defers all building until the end of the current frame, after Start has returned.
        yield return new WaitForEndOfFrame();
        
            // The start floor uses prefab 0, and its cup is registered in cupList like every later
            // cup.
            GameObject CurrentFloorFirst = Instantiate(CreateLevelInfinity.instance.FloorPrefab[0], transform);
                cupList.Add(CurrentFloorFirst.GetComponent<FloorData>().Cup);
                // The start cup sits at x = 0 and keeps the y and z it has in the prefab.
                CurrentFloorFirst.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(0, (CurrentFloorFirst.GetComponent<FloorData>().Cup.transform.localPosition.y), (CurrentFloorFirst.GetComponent<FloorData>().Cup.transform.localPosition.z));
                CurrentFloorFirst.GetComponent<FloorData>().cupType = 0;
    
            // Reparenting to the builder's parent keeps the floor's world position, so later
            // Translate calls on the builder leave it in place. Sibling index 1 places it near the
            // back of the drawing order.
            CurrentFloorFirst.transform.SetParent(transform.parent);
            CurrentFloorFirst.transform.SetSiblingIndex(1);

            // Only the start cup gets this fixed tint; later cups are coloured through
            // CupColorInfinity.ColorTheCup.
            CurrentFloorFirst.GetComponentInParent<FloorData>().CupImage.GetComponent<Image>().color = new Color(255f / 255f, 90f / 255f, 90f / 255f);

            // The label reads 0 while FloorPoint is set to floorText, which is 1 at this point.
            CurrentFloorFirst.GetComponent<FloorData>().FloorText.text = "0";
            CurrentFloorFirst.GetComponent<FloorData>().FloorPoint = floorText;
            // The start floor heads the nextCup chain.
            nowFloor = CurrentFloorFirst;
        // One floor step is 5.4 units up in the builder's own space.
        transform.Translate(0, 5.4f, 0);
            // Both opening floors use type 2, so the type 3 branches further down this loop are
            // not taken here.
            int ThisFloorType = 2;

            // Runs twice; the item block inside runs only when c is 1, that is, on the floor
            // numbered 2.
            for (int c = 0; c < 2; c++)
            {
                bool ifHaveRocketAndSpring = false;

                GameObject CurrentFloor = Instantiate(CreateLevelInfinity.instance.FloorPrefab[ThisFloorType], transform);
                cupList.Add(CurrentFloor.GetComponent<FloorData>().Cup);
                CurrentFloor.GetComponent<FloorData>().cupType = ThisFloorType;
                // The integer Random.Range excludes its upper bound, so the factor is -100..100.
                // The cup's x therefore spans plus or minus half of (screenAspect minus the cup's
                // width). With screenAspect 1000 and a 200-wide cup, x lies in -400..400 in steps
                // of 4.
                CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(-100, 101) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200 - 0f, (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y), (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z));

                CurrentFloor.transform.SetParent(transform.parent);
                CurrentFloor.transform.SetSiblingIndex(1);

                CupColorInfinity.instance.ColorTheCup(CurrentFloor);
                // The previous cup must be linked before nowFloor moves on, or the chain would
                // skip this cup.
                nowFloor.GetComponent<FloorData>().nextCup = CurrentFloor.GetComponent<FloorData>().Cup;
                nowFloor = CurrentFloor;

                if (c != 0) //the first floor after the floor start
                {

                    // Below the best score, the schedule arrays choose the item, with a spring
                    // chance as fallback. At or above it, items come only from the rocket and
                    // spring rates.
                    if (floorText < TechMgr.Datastore.GameDb.endlessHighestScore)
                    {
                        // A coin flip decides which kind goes first. If a rocket and a spring are
                        // both due on this floor, the first one placed pushes the other off this
                        // number through its shift step.
                        if (Random.Range(0, 2) == 0) //rocket first
                        {
                            // Scans every entry rather than stopping at the first match. Entries
                            // only grow during the scan, so one pushed upward cannot match this
                            // floor again.
                            for (int a = 0; a < RocketFloorArray.Length; a++)
                            {
                                if (floorText == RocketFloorArray[a])
                                {
                                    ifHaveRocketAndSpring = true;
                                    // Created under the builder, moved to the parent like the
                                    // floors, and set to sibling index 999, which puts it last
                                    // among its siblings so it draws over the floors.
                                    GameObject thisRocket = Instantiate(Rocket, transform);
                                    thisRocket.transform.SetParent(transform.parent); //sethierarchy
                                    thisRocket.transform.SetSiblingIndex(999);
                                    // The component may sit on a child of the prefab, hence
                                    // GetComponentInChildren. The cup's PlayerCup gets the
                                    // matching back reference on the next line.
                                    thisRocket.GetComponentInChildren<Rocket>().TheCup = CurrentFloor.GetComponent<FloorData>().Cup;
                                    CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().CupRocket = thisRocket;
                                    // The item's x is chosen away from its cup, and its y is the
                                    // builder's local y plus 200. A cup right of screenAspect/6
                                    // gets the item on the left (factor -90..-1), and a cup left
                                    // of -screenAspect/6 gets it on the right (factor 0..90). With
                                    // a half-span of 400 units, each factor step is 4 units, so
                                    // -90 gives x = -360.
                                    if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x > Tuner.screenAspect / 6)
                                    {
                                        thisRocket.transform.localPosition = new Vector3(Random.Range(-90, 0) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                    }
                                    else if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x < -Tuner.screenAspect / 6)
                                    {
                                        thisRocket.transform.localPosition = new Vector3(Random.Range(0, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                    }
                                    else
                                    {
                                        // The cup is near the middle, so a coin flip sends the
                                        // item close to one edge: factor -91..-71 or 70..90.
                                        if (Random.Range(0, 2) == 0)
                                        {
                                            thisRocket.transform.localPosition = new Vector3(Random.Range(-91, -70) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                        }
                                        else
                                        {
                                            thisRocket.transform.localPosition = new Vector3(Random.Range(70, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                        }
                                    }
                                    // A placed rocket pushes every later rocket 12 floors up, and
                                    // pushes every spring on or after this floor up by 12 as well.
                                    // For example, rockets [5, 5, 9] and a spring at 5, at floor
                                    // 5, become rockets [5, 17, 21] and a spring at 17.
                                    for (int i = a + 1; i < RocketFloorArray.Length; i++)
                                    {
                                        RocketFloorArray[i] += 12;
                                    }
                                    // The comparison uses this rocket's own entry, which equals
                                    // floorText, so a spring due on this same floor is moved too.
                                    for (int b = 0; b < SpringFloorArray.Length; b++)
                                    {
                                        if (SpringFloorArray[b] >= RocketFloorArray[a])
                                        {
                                            SpringFloorArray[b] += 12;
                                        }
                                    }
                                }
                            }
                            // Any spring that was due here has already been pushed 12 up if a
                            // rocket took this floor, so this loop places only springs that had
                            // the floor to themselves.
                            for (int a = 0; a < SpringFloorArray.Length; a++)
                            {
                                if (floorText == SpringFloorArray[a])
                                {
                                    ifHaveRocketAndSpring = true;
                                    // Same creation, linking and three-zone positioning as the
                                    // rocket above, using the spring prefab and
                                    // PlayerCup.CupSpring.
                                    GameObject thisSpring = Instantiate(Spring, transform);
                                    thisSpring.transform.SetParent(transform.parent); //sethierarchy
                                    thisSpring.transform.SetSiblingIndex(999);
                                    thisSpring.GetComponentInChildren<Spring>().TheCup = CurrentFloor.GetComponent<FloorData>().Cup;
                                    CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().CupSpring = thisSpring;
                                    if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x > Tuner.screenAspect / 6)
                                    {
                                        thisSpring.transform.localPosition = new Vector3(Random.Range(-90, 0) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                    }
                                    else if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x < -Tuner.screenAspect / 6)
                                    {
                                        thisSpring.transform.localPosition = new Vector3(Random.Range(0, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                    }
                                    else
                                    {
                                        if (Random.Range(0, 2) == 0)
                                        {
                                            thisSpring.transform.localPosition = new Vector3(Random.Range(-91, -70) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                        }
                                        else
                                        {
                                            thisSpring.transform.localPosition = new Vector3(Random.Range(70, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                        }
                                    }
                                    // A placed spring pushes later springs, and rockets on or
                                    // after this floor, up by 3 rather than 12.
                                    for (int i = a + 1; i < SpringFloorArray.Length; i++)
                                    {
                                        SpringFloorArray[i] += 3;
                                    }
                                    // RocketFloorArray[b] >= SpringFloorArray[a] means at or above
                                    // the current floor, since the matched entry equals floorText.
                                    for (int b = 0; b < RocketFloorArray.Length; b++)
                                    {
                                        if (RocketFloorArray[b] >= SpringFloorArray[a])
                                        {
                                            RocketFloorArray[b] += 3;
                                        }
                                    }
                                }
                            }
                        }
                        else //spring first
                        {
                            
                            // Spring-first order mirrors the branch above with the two loops
                            // swapped. Here a rocket due on this floor is pushed 3 up by the
                            // spring.
                            for (int a = 0; a < SpringFloorArray.Length; a++)
                            {
                                if (floorText == SpringFloorArray[a])
                                {
                                    ifHaveRocketAndSpring = true;
                                    GameObject thisSpring = Instantiate(Spring, transform);
                                    thisSpring.transform.SetParent(transform.parent); //sethierarchy
                                    thisSpring.transform.SetSiblingIndex(999);
                                    thisSpring.GetComponentInChildren<Spring>().TheCup = CurrentFloor.GetComponent<FloorData>().Cup;
                                    CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().CupSpring = thisSpring;
                                    if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x > Tuner.screenAspect / 6)
                                    {
                                        thisSpring.transform.localPosition = new Vector3(Random.Range(-90, 0) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                    }
                                    else if(CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x < -Tuner.screenAspect / 6)
                                    {
                                        thisSpring.transform.localPosition = new Vector3(Random.Range(0, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                    }
                                    else
                                    {
                                        if (Random.Range(0, 2) == 0)
                                        {
                                            thisSpring.transform.localPosition = new Vector3(Random.Range(-91, -70) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                        }
                                        else
                                        {
                                            thisSpring.transform.localPosition = new Vector3(Random.Range(70, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                        }
                                    }
                                    for (int i = a + 1; i < SpringFloorArray.Length; i++)
                                    {
                                        SpringFloorArray[i] += 3;
                                    }
                                    for (int b = 0; b < RocketFloorArray.Length; b++)
                                    {
                                        if (RocketFloorArray[b] >= SpringFloorArray[a])
                                        {
                                            RocketFloorArray[b] += 3;
                                        }
                                    }
                                }
                            }
                            // Checked after the springs, so a rocket that shared this floor with a
                            // spring has already moved 3 up and does not match here.
                            for (int a = 0; a < RocketFloorArray.Length; a++)
                            {
                                if (floorText == RocketFloorArray[a])
                                {
                                    ifHaveRocketAndSpring = true;
                                    GameObject thisRocket = Instantiate(Rocket, transform);
                                    thisRocket.transform.SetParent(transform.parent); //sethierarchy
                                    thisRocket.transform.SetSiblingIndex(999);
                                    thisRocket.GetComponentInChildren<Rocket>().TheCup = CurrentFloor.GetComponent<FloorData>().Cup;
                                    CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().CupRocket = thisRocket;
                                    if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x > Tuner.screenAspect / 6)
                                    {
                                        thisRocket.transform.localPosition = new Vector3(Random.Range(-90, 0) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                    }
                                    else if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x < -Tuner.screenAspect / 6)
                                    {
                                        thisRocket.transform.localPosition = new Vector3(Random.Range(0, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                    }
                                    else
                                    {
                                        if (Random.Range(0, 2) == 0)
                                        {
                                            thisRocket.transform.localPosition = new Vector3(Random.Range(-91, -70) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                        }
                                        else
                                        {
                                            thisRocket.transform.localPosition = new Vector3(Random.Range(70, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                        }
                                    }
                                    // Same 12-floor push of later rockets and of springs on or
                                    // after this floor as in the rocket-first branch.
                                    for (int i = a + 1; i < RocketFloorArray.Length; i++)
                                    {
                                        RocketFloorArray[i] += 12;
                                    }
                                    for (int b = 0; b < SpringFloorArray.Length; b++)
                                    {
                                        if (SpringFloorArray[b] >= RocketFloorArray[a])
                                        {
                                            SpringFloorArray[b] += 12;
                                        }
                                    }
                                }
                            }
                        } 
                        // When neither schedule hits this floor, a roll below
                        // Tuner.SpringRateUnderHigh out of 0..99 still adds a spring. Springs
                        // added this way leave both schedules untouched.
                        if (ifHaveRocketAndSpring == false)
                        {
                            if (Random.Range(0, 100) < Tuner.SpringRateUnderHigh)
                            {
                                GameObject thisSpring = Instantiate(Spring, transform);
                                thisSpring.transform.SetParent(transform.parent); //sethierarchy
                                thisSpring.transform.SetSiblingIndex(999);
                                thisSpring.GetComponentInChildren<Spring>().TheCup = CurrentFloor.GetComponent<FloorData>().Cup;
                                CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().CupSpring = thisSpring;
                                if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x > Tuner.screenAspect / 6)
                                {
                                    thisSpring.transform.localPosition = new Vector3(Random.Range(-90, 0) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                }
                                else if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x < -Tuner.screenAspect / 6)
                                {
                                    thisSpring.transform.localPosition = new Vector3(Random.Range(0, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                }
                                else
                                {
                                    if (Random.Range(0, 2) == 0)
                                    {
                                        thisSpring.transform.localPosition = new Vector3(Random.Range(-91, -70) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                    }
                                    else
                                    {
                                        thisSpring.transform.localPosition = new Vector3(Random.Range(70, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // At or above the best score, a roll below Tuner.RocketRate adds a rocket.
                        // Otherwise a fresh roll against Tuner.SpringRate may add a spring, so a
                        // floor never gets both here.
                        if (Random.Range(0, 100) < Tuner.RocketRate)
                        {
                            GameObject thisRocket = Instantiate(Rocket, transform);
                            thisRocket.transform.SetParent(transform.parent); //sethierarchy
                            thisRocket.transform.SetSiblingIndex(999);
                            thisRocket.GetComponentInChildren<Rocket>().TheCup = CurrentFloor.GetComponent<FloorData>().Cup;
                            CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().CupRocket = thisRocket;
                            if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x > Tuner.screenAspect / 6)
                            {
                                thisRocket.transform.localPosition = new Vector3(Random.Range(-90, 0) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                            }
                            else if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x < -Tuner.screenAspect / 6)
                            {
                                thisRocket.transform.localPosition = new Vector3(Random.Range(0, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                            }
                            else
                            {
                                if (Random.Range(0, 2) == 0)
                                {
                                    thisRocket.transform.localPosition = new Vector3(Random.Range(-91, -70) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                }
                                else
                                {
                                    thisRocket.transform.localPosition = new Vector3(Random.Range(70, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                }
                            }
                        }
                        else if (Random.Range(0, 100) < Tuner.SpringRate)
                        {
                            // Rate-based spring: same setup and three-zone placement as the
                            // scheduled springs, without any schedule shift.
                            GameObject thisSpring = Instantiate(Spring, transform);
                            thisSpring.transform.SetParent(transform.parent); //sethierarchy
                            thisSpring.transform.SetSiblingIndex(999);
                            thisSpring.GetComponentInChildren<Spring>().TheCup = CurrentFloor.GetComponent<FloorData>().Cup;
                            CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().CupSpring = thisSpring;
                            if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x > Tuner.screenAspect / 6)
                            {
                                thisSpring.transform.localPosition = new Vector3(Random.Range(-90, 0) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                            }
                            else if(CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x < -Tuner.screenAspect / 6)
                            {
                                thisSpring.transform.localPosition = new Vector3(Random.Range(0, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                            }
                            else
                            {
                                if (Random.Range(0, 2) == 0)
                                {
                                    thisSpring.transform.localPosition = new Vector3(Random.Range(-91, -70) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                }
                                else
                                {
                                    thisSpring.transform.localPosition = new Vector3(Random.Range(70, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
                                }
                            }
                        }
                    }
                }

                // Moves the cursor to the next floor's height; a type 3 floor would take two
                // steps.
                transform.Translate(0, 5.4f, 0);
                if (ThisFloorType == 3)
                {
                    transform.Translate(0, 5.4f, 0);
                }

                // The label and FloorPoint both take the current number, unlike the start floor,
                // whose label is 0.
                CurrentFloor.GetComponent<FloorData>().FloorText.text = string.Format("{0}", floorText);
                CurrentFloor.GetComponent<FloorData>().FloorPoint = floorText;
                // A type 3 floor uses two numbers: its main label gets floorText, and
                // DoubleFloorText gets the next one. Schedule entries at or above that second
                // number move up by one, so they still land on a floor yet to be built. For
                // example, at floorText 10 a spring due at 11 moves to 12, the number of the next
                // floor.
                if (ThisFloorType == 3)
                {
                    floorText++;
                    CurrentFloor.GetComponent<FloorData>().DoubleFloorText.GetComponent<Text>().text = string.Format("{0}", floorText);
                
                    for (int a = 0; a < SpringFloorArray.Length; a++)
                    {
                        if (SpringFloorArray[a] >= floorText)
                        {
                            SpringFloorArray[a] += 1;
                        }
                    }
                    for (int a = 0; a < RocketFloorArray.Length; a++)
                    {
                        if (RocketFloorArray[a] >= floorText)
                        {
                            RocketFloorArray[a] += 1;
                        }
                    }
                }
                // Advances to the number the next floor will use.
                floorText++;
            }
        // Waits for one more frame end, then continues with the main builder; this call asks for a
        // single floor.
        yield return new WaitForEndOfFrame();
        StartCoroutine(BuildFloors(1));
        
    }
    /// <summary>
    /// Builds howManyFloors floors, one per frame end, continuing from whatever state the earlier
    /// floors left. For each floor it updates the boss state, picks a type and cup position, and
    /// may add a rocket or spring. It then applies the edge, special object, wind and dark
    /// modifiers, and finally steps the cursor and the floor number.
    /// </summary>
    public IEnumerator BuildFloors(int howManyFloors)
	{
		for (int i = 0; i < howManyFloors; i++)
		{
			// Below bossStartPlace, every floor is a rest floor with no modifiers.
			if (floorText < bossStartPlace)
			{
				ifDark = false;
				ifWind = false;
				ifEdge = false;
			}
			else
			{
				// Entry requires a floor strictly above bossStartPlace, so a floor numbered
				// exactly bossStartPlace is still built as a rest floor. A type 3 floor can also
				// step straight past that number. On entry, bossStartPlace becomes this floor's
				// number and bossCount becomes the pattern's last index.
				if (floorText > bossStartPlace && inBossArea == false)
				{
					bossStartPlace = floorText;
					inBossArea = true;
					bossType = DecideBoss();
					// Records how many times each boss type has been created in the saved data;
					// the array needs an entry for every index DecideBoss can return.
					TechMgr.Datastore.GameDb.createBossCount[bossType]++;
					ifDark = Tuner.instance.EndlessList[bossType].ifDark;
					ifWind = Tuner.instance.EndlessList[bossType].ifWind;
					ifEdge = Tuner.instance.EndlessList[bossType].ifEdge;
					// For a 4-entry FloorList, bossCount runs 3, 2, 1 and 0 over four boss floors
					// and reaches -1 on the fifth floor, which ends the boss.
					bossCount = Tuner.instance.EndlessList[bossType].FloorList.Count - 1;
					// Counted after DecideBoss runs, so the first boss is chosen with howManyBoss
					// at 0.
					howManyBoss++;
				}
				else
				{
					// Also reached on rest floors at or above bossStartPlace, where bossCount is
					// already negative; inBossArea keeps the exit from running a second time.
					bossCount--;
					if (bossCount < 0 && inBossArea)
					{
						// The gap shrinks by 5 at each exit but stops once it is 5 or less: 20
						// becomes 15, then 10, then 5, and 5 stays 5.
						if (howManyRestFloor > 5)
						{
							howManyRestFloor -= 5;
						}
						// The next boss start is counted from this exit floor, which is itself
						// built as a rest floor because inBossArea is now false.
						bossStartPlace = floorText + howManyRestFloor;
						ifDark = false;
						ifWind = false;
						ifEdge = false;
						inBossArea = false;
					}
				}
			}
			// Each floor waits for the end of a frame, which spreads the building over frames. The
			// boss state for this floor is already settled at this point.
			yield return new WaitForEndOfFrame();
            // Set when a scheduled rocket or spring lands on this floor, which blocks the fallback
            // spring and rocket rolls.
            bool haveAnItem = false;
			int ThisFloorType;
			// Outside a boss the type is random. Inside one, the pattern entry at bossCount either
			// fixes the type or asks for a random one.
			if (inBossArea == false) //not in boss area
			{
				ThisFloorType = DecideLevel();
			}
			else //in boss area
			{
				if (Tuner.instance.EndlessList[bossType].FloorList[bossCount].ifRandomFloorType == false) //in boss area but regular
				{
					ThisFloorType = Tuner.instance.EndlessList[bossType].FloorList[bossCount].FloorType;
				}
				else //in boss area but random type
				{
					ThisFloorType = DecideLevel();
				}
			}
			// On floors up to Tuner.unleashTheEvilLevel outside a boss, a type 6 floor becomes a
			// plain type 2 when the previous floor was type 3, 4 or 5, or while ifWind is set.
			if (floorText <= Tuner.unleashTheEvilLevel && inBossArea == false && ThisFloorType == 6)
			{
				if (prevCupType == 3 || prevCupType == 4 || prevCupType == 5 || ifWind)
				{
					ThisFloorType = 2;
				}
			}

			// The prefab index is the floor type, so CreateLevelInfinity.instance.FloorPrefab
			// needs an entry for every type DecideLevel or a boss pattern can produce.
			GameObject CurrentFloor = Instantiate(CreateLevelInfinity.instance.FloorPrefab[ThisFloorType], transform);
			cupList.Add(CurrentFloor.GetComponent<FloorData>().Cup);
            CurrentFloor.GetComponent<FloorData>().cupType = ThisFloorType;
			// The cup gets copies of the current modifiers, so it keeps them after the static
			// flags change on later floors.
			CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().ifDark = ifDark;
			CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().ifWind = ifWind;
			CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().ifEdge = ifEdge;
			// As in BuildFirst, the floor leaves the cursor's hierarchy but keeps its world
			// position, and sits near the back of the drawing order.
			CurrentFloor.transform.SetParent(transform.parent); //sethierarchy
			CurrentFloor.transform.SetSiblingIndex(1);

			CupColorInfinity.instance.ColorTheCup(CurrentFloor);

			// Links the previous floor's cup to this one before nowFloor moves on.
			nowFloor.GetComponent<FloorData>().nextCup = CurrentFloor.GetComponent<FloorData>().Cup;
			nowFloor = CurrentFloor;

			//fix floor position
			if (inBossArea == false) //not in boss area
			{
				// Outside a boss the cup's x is random over the full span, by the same formula as
				// in BuildFirst.
				CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(-100, 101) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
					CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
			}
			else //in boss area
			{
				
				// Boss cups record that they belong to a boss and which boss type it is.
				CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().inBoss = true;
				CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().bossType = bossType;
				// Pattern entries with ifRandom place the cup at a random x. Under wind the range
				// narrows to 70% of the half-span, or to 60% on a type 6 floor. With a half-span
				// of 400 units, the limits become plus or minus 280 and 240.
				if (Tuner.instance.EndlessList[bossType].FloorList[bossCount].ifRandom == true) //random cup position
				{
					if (ifWind == true)
					{
						if (ThisFloorType == 6) //moving floor
						{
							CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(-60, 61) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
								CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
						} else
						{
							CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(-70, 71) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
								CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
						}
					}
					else //regular
					{
                        CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(-100, 101) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
                            CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
					}
				}
				else //Boss Shape
				{
					// In a fixed boss shape, place is a percentage of the half-span. With a
					// half-span of 400 units, place 50 puts the cup at x = 200, and place -100
					// puts it at the left end of its range.
					CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Tuner.instance.EndlessList[bossType].FloorList[bossCount].place * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
						CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
				}
			}
			// When this call builds exactly Tuner.rocketFloor floors, the floor three before the
			// last is lined up under the glass ball: its cup takes the ball's local x. If
			// Tuner.rocketFloor were 12, that is i == 9, the tenth floor of the batch.
			if (howManyFloors == Tuner.rocketFloor && i == Tuner.rocketFloor - 3)
			{ 
				CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(GlassBallInfinity.instance.transform.localPosition.x, 
					CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
				
				// The cursor has not stepped yet, so this is the world height at which this floor
				// was built.
				GlassBallInfinity.instance.BuildPointY = transform.position.y;
				// A MovingCup's tween is cancelled and the cup is flagged to stop, so the cup
				// stays at the x it was just given.
				if(CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<MovingCup>() != null)
				{
					LeanTween.cancel(CurrentFloor.GetComponent<FloorData>().Cup);
					CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<MovingCup>().Stop = true;
				}
			}
			else if (howManyFloors == Tuner.flyFloor && i == Tuner.flyFloor - 3)
			{
				// Same alignment for a call that builds exactly Tuner.flyFloor floors. If the two
				// counts were equal, the branch above would handle the case with the same effect.
				CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(GlassBallInfinity.instance.transform.localPosition.x, 
					CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
				
				GlassBallInfinity.instance.BuildPointY = transform.position.y;
				if(CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<MovingCup>() != null)
				{
					LeanTween.cancel(CurrentFloor.GetComponent<FloorData>().Cup);
					CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<MovingCup>().Stop = true;
				}
			}
			// Items appear only outside bosses. The rules match BuildFirst, plus the special case
			// of the aligned floor.
			if (inBossArea == false)
			{
				// Below the best score, the schedules decide first; at or above it, only rate
				// rolls are made.
				if (floorText < TechMgr.Datastore.GameDb.endlessHighestScore)
				{
					// Coin flip for which kind is placed first when both are due here, as in
					// BuildFirst.
					if (Random.Range(0, 2) == 0)
					{
						for (int a = 0; a < RocketFloorArray.Length; a++)
						{
							if (floorText == RocketFloorArray[a])
							{
                                // Marks that this floor got a scheduled item, so the fallback
                                // rolls further down are skipped.
                                haveAnItem = true;
                                GameObject thisRocket = Instantiate(Rocket, transform);
								thisRocket.transform.SetParent(transform.parent); //sethierarchy
								thisRocket.transform.SetSiblingIndex(999);
								thisRocket.GetComponentInChildren<Rocket>().TheCup = CurrentFloor.GetComponent<FloorData>().Cup;
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().CupRocket = thisRocket;
								// On the aligned floor of a rocketFloor or flyFloor batch, the
								// item takes the glass ball's x, and the cup is moved again to the
								// other side of the centre.
								if (howManyFloors == Tuner.rocketFloor && i == Tuner.rocketFloor - 3 || howManyFloors == Tuner.flyFloor && i == Tuner.flyFloor - 3)
								{
									thisRocket.transform.localPosition = new Vector3(GlassBallInfinity.instance.transform.localPosition.x, transform.localPosition.y + 200, transform.localPosition.z);
									// An item right of 0 sends the cup to factor -90..-31;
									// otherwise the cup goes to factor 30..89. Either way, the
									// item and the cup end up on opposite sides.
									if (thisRocket.transform.localPosition.x > 0)
									{
										CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(-90, -30) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
						CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
									} else
									{
										CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(30, 90) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
						CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
									}
								}
								else
								{
									// Otherwise the item is placed away from the cup by the same
									// three-zone rule as in BuildFirst.
									if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x > Tuner.screenAspect / 6)
									{
										thisRocket.transform.localPosition = new Vector3(Random.Range(-90, 0) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
									}
									else if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x < -Tuner.screenAspect / 6)
									{
										thisRocket.transform.localPosition = new Vector3(Random.Range(0, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
									}
									else
									{
										if (Random.Range(0, 2) == 0)
										{
											thisRocket.transform.localPosition = new Vector3(Random.Range(-91, -70) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
										}
										else
										{
											thisRocket.transform.localPosition = new Vector3(Random.Range(70, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
										}
									}
									// Pushes later rockets 12 floors up, along with any spring due
									// on or after this floor.
									for (int j = a + 1; j < RocketFloorArray.Length; j++)
									{
										RocketFloorArray[j] += 12;
									}
									// The placed rocket's entry equals floorText, so a spring due
									// on this floor is moved off it too.
									for (int j = 0; j < SpringFloorArray.Length; j++)
									{
										if (SpringFloorArray[j] >= RocketFloorArray[a])
										{
											SpringFloorArray[j] += 12;
										}
									}
								}


							}
						}
						// Checked after the rockets. Outside the aligned case, a rocket placed on
						// this floor has already pushed any spring due here 12 floors up.
						for (int a = 0; a < SpringFloorArray.Length; a++)
						{
							if (floorText == SpringFloorArray[a])
							{
                                haveAnItem = true;
                                GameObject thisSpring = Instantiate(Spring, transform);
								thisSpring.transform.SetParent(transform.parent); //sethierarchy
								thisSpring.transform.SetSiblingIndex(999);
								thisSpring.GetComponentInChildren<Spring>().TheCup = CurrentFloor.GetComponent<FloorData>().Cup;
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().CupSpring = thisSpring;
								// Same aligned-floor handling as for rockets: the spring takes the
								// ball's x, and the cup moves to the opposite side.
								if (howManyFloors == Tuner.rocketFloor && i == Tuner.rocketFloor - 3 || howManyFloors == Tuner.flyFloor && i == Tuner.flyFloor - 3)
								{
									thisSpring.transform.localPosition = new Vector3(GlassBallInfinity.instance.transform.localPosition.x, transform.localPosition.y + 200, transform.localPosition.z);
									if (thisSpring.transform.localPosition.x > 0)
									{
										CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(-90, -30) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
						CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
									}
									else
									{
										CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(30, 90) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
						CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
									}
								}
								else
								{
									if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x > Tuner.screenAspect / 6)
									{
										thisSpring.transform.localPosition = new Vector3(Random.Range(-90, 0) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
									}
									else if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x < -Tuner.screenAspect / 6)
									{
										thisSpring.transform.localPosition = new Vector3(Random.Range(0, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
									}
									else
									{
										if (Random.Range(0, 2) == 0)
										{
											thisSpring.transform.localPosition = new Vector3(Random.Range(-91, -70) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
										}
										else
										{
											thisSpring.transform.localPosition = new Vector3(Random.Range(70, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
										}
									}
									// Pushes later springs, and rockets on or after this floor, 3
									// floors up.
									for (int j = a + 1; j < SpringFloorArray.Length; j++)
									{
										SpringFloorArray[j] += 3;
									}
									for (int j = 0; j < RocketFloorArray.Length; j++)
									{
										if (RocketFloorArray[j] >= SpringFloorArray[a])
										{
											RocketFloorArray[j] += 3;
										}
									}
								}		
							}
						}
					}
					else
					{
						// Spring-first order, mirroring the rocket-first branch with the two loops
						// swapped.
						for (int a = 0; a < SpringFloorArray.Length; a++)
						{
							if (floorText == SpringFloorArray[a])
							{
                                haveAnItem = true;
                                GameObject thisSpring = Instantiate(Spring, transform);
								thisSpring.transform.SetParent(transform.parent); //sethierarchy
								thisSpring.transform.SetSiblingIndex(999);
								thisSpring.GetComponentInChildren<Spring>().TheCup = CurrentFloor.GetComponent<FloorData>().Cup;
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().CupSpring = thisSpring;
								// Aligned-floor case for a spring placed first: it takes the
								// ball's x, and the cup is sent to the other side.
								if (howManyFloors == Tuner.rocketFloor && i == Tuner.rocketFloor - 3 || howManyFloors == Tuner.flyFloor && i == Tuner.flyFloor - 3)
								{
									thisSpring.transform.localPosition = new Vector3(GlassBallInfinity.instance.transform.localPosition.x, transform.localPosition.y + 200, transform.localPosition.z);
									if (thisSpring.transform.localPosition.x > 0)
									{
										CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(-90, -30) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
						CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
									}
									else
									{
										CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(30, 90) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
						CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
									}
								}
								else
								{
									if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x > Tuner.screenAspect / 6)
									{
										thisSpring.transform.localPosition = new Vector3(Random.Range(-90, 0) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
									}
									else if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x < -Tuner.screenAspect / 6)
									{
										thisSpring.transform.localPosition = new Vector3(Random.Range(0, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
									}
									else
									{
										if (Random.Range(0, 2) == 0)
										{
											thisSpring.transform.localPosition = new Vector3(Random.Range(-91, -70) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
										}
										else
										{
											thisSpring.transform.localPosition = new Vector3(Random.Range(70, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
										}
									}
									// For example, at floor 8 with springs [8, 8] and a rocket at
									// 8, the first spring is placed. The springs become [8, 11]
									// and the rocket moves to 11, so neither matches floor 8
									// again.
									for (int j = a + 1; j < SpringFloorArray.Length; j++)
									{
										SpringFloorArray[j] += 3;
									}
									for (int j = 0; j < RocketFloorArray.Length; j++)
									{
										if (RocketFloorArray[j] >= SpringFloorArray[a])
										{
											RocketFloorArray[j] += 3;
										}
									}
								}
							}
						}
						// Checked after the springs. Outside the aligned case, a rocket that
						// shared this floor with a spring has already moved 3 up and does not
						// match here.
						for (int a = 0; a < RocketFloorArray.Length; a++)
						{
							if (floorText == RocketFloorArray[a])
							{
                                haveAnItem = true;
                                GameObject thisRocket = Instantiate(Rocket, transform);
								thisRocket.transform.SetParent(transform.parent); //sethierarchy
								thisRocket.transform.SetSiblingIndex(999);
								thisRocket.GetComponentInChildren<Rocket>().TheCup = CurrentFloor.GetComponent<FloorData>().Cup;
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().CupRocket = thisRocket;
								// Aligned-floor case for the rocket, as in the rocket-first
								// branch.
								if (howManyFloors == Tuner.rocketFloor && i == Tuner.rocketFloor - 3 || howManyFloors == Tuner.flyFloor && i == Tuner.flyFloor - 3)
								{
									thisRocket.transform.localPosition = new Vector3(GlassBallInfinity.instance.transform.localPosition.x, transform.localPosition.y + 200, transform.localPosition.z);
									if (thisRocket.transform.localPosition.x > 0)
									{
										CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(-90, -30) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
						CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
									}
									else
									{
										CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(30, 90) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
						CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
									}
								}
								else
								{
									if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x > Tuner.screenAspect / 6)
									{
										thisRocket.transform.localPosition = new Vector3(Random.Range(-90, 0) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
									}
									else if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x < -Tuner.screenAspect / 6)
									{
										thisRocket.transform.localPosition = new Vector3(Random.Range(0, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
									}
									else
									{
										if (Random.Range(0, 2) == 0)
										{
											thisRocket.transform.localPosition = new Vector3(Random.Range(-91, -70) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
										}
										else
										{
											thisRocket.transform.localPosition = new Vector3(Random.Range(70, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
										}
									}
									// Same 12-floor push as in the rocket-first branch.
									for (int j = a + 1; j < RocketFloorArray.Length; j++)
									{
										RocketFloorArray[j] += 12;
									}
									for (int j = 0; j < SpringFloorArray.Length; j++)
									{
										if (SpringFloorArray[j] >= RocketFloorArray[a])
										{
											SpringFloorArray[j] += 12;
										}
									}
								}
							}
						}
					}

					// No scheduled item landed here. A roll below Tuner.SpringRateUnderHigh adds a
					// spring; otherwise a fresh roll below Tuner.RocketRate adds a rocket. Neither
					// shifts the schedules.
					if (haveAnItem == false)
					{
						if (Random.Range(0, 100) < Tuner.SpringRateUnderHigh)
						{
							GameObject thisSpring = Instantiate(Spring, transform);
							thisSpring.transform.SetParent(transform.parent); //sethierarchy
							thisSpring.transform.SetSiblingIndex(999);
							thisSpring.GetComponentInChildren<Spring>().TheCup = CurrentFloor.GetComponent<FloorData>().Cup;
							CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().CupSpring = thisSpring;
							// A fallback item on the aligned floor also takes the ball's x and
							// pushes the cup to the other side.
							if (howManyFloors == Tuner.rocketFloor && i == Tuner.rocketFloor - 3 || howManyFloors == Tuner.flyFloor && i == Tuner.flyFloor - 3)
							{
								thisSpring.transform.localPosition = new Vector3(GlassBallInfinity.instance.transform.localPosition.x, transform.localPosition.y + 200, transform.localPosition.z);
								if (thisSpring.transform.localPosition.x > 0)
								{
									CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(-90, -30) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
						CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
								}
								else
								{
									CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(30, 90) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
						CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
								}
							}
							else
							{
								if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x > Tuner.screenAspect / 6)
								{
									thisSpring.transform.localPosition = new Vector3(Random.Range(-90, 0) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
								}
								else if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x < -Tuner.screenAspect / 6)
								{
									thisSpring.transform.localPosition = new Vector3(Random.Range(0, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
								}
								else
								{
									if (Random.Range(0, 2) == 0)
									{
										thisSpring.transform.localPosition = new Vector3(Random.Range(-91, -70) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
									}
									else
									{
										thisSpring.transform.localPosition = new Vector3(Random.Range(70, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
									}
								}
							}
						}
						else if (Random.Range(0, 100) < Tuner.RocketRate)
						{
							// Fallback rocket: same setup as the scheduled rockets, with the
							// aligned-floor case and the three-zone placement.
							GameObject thisRocket = Instantiate(Rocket, transform);
							thisRocket.transform.SetParent(transform.parent); //sethierarchy
							thisRocket.transform.SetSiblingIndex(999);
							thisRocket.GetComponentInChildren<Rocket>().TheCup = CurrentFloor.GetComponent<FloorData>().Cup;
							CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().CupRocket = thisRocket;
							if (howManyFloors == Tuner.rocketFloor && i == Tuner.rocketFloor - 3 || howManyFloors == Tuner.flyFloor && i == Tuner.flyFloor - 3)
							{
								thisRocket.transform.localPosition = new Vector3(GlassBallInfinity.instance.transform.localPosition.x, transform.localPosition.y + 200, transform.localPosition.z);
								if (thisRocket.transform.localPosition.x > 0)
								{
									CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(-90, -30) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
						CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
								}
								else
								{
									CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(30, 90) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
						CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
								}
							}
							else
							{
								if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x > Tuner.screenAspect / 6)
								{
									thisRocket.transform.localPosition = new Vector3(Random.Range(-90, 0) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
								}
								else if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x < -Tuner.screenAspect / 6)
								{
									thisRocket.transform.localPosition = new Vector3(Random.Range(0, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
								}
								else
								{
									if (Random.Range(0, 2) == 0)
									{
										thisRocket.transform.localPosition = new Vector3(Random.Range(-91, -70) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
									}
									else
									{
										thisRocket.transform.localPosition = new Vector3(Random.Range(70, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
									}
								}
							}
						}
					}
				} else
				{
					// At or above the best score, a rocket roll comes first, then a separate
					// spring roll, each out of 0..99.
					if (Random.Range(0, 100) < Tuner.RocketRate)
					{
						GameObject thisRocket = Instantiate(Rocket, transform);
						thisRocket.transform.SetParent(transform.parent); //sethierarchy
						thisRocket.transform.SetSiblingIndex(999);
						thisRocket.GetComponentInChildren<Rocket>().TheCup = CurrentFloor.GetComponent<FloorData>().Cup;
						CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().CupRocket = thisRocket;
						// Even without a schedule, the aligned floor puts the item under the ball
						// and moves the cup across.
						if (howManyFloors == Tuner.rocketFloor && i == Tuner.rocketFloor - 3 || howManyFloors == Tuner.flyFloor && i == Tuner.flyFloor - 3)
						{
							thisRocket.transform.localPosition = new Vector3(GlassBallInfinity.instance.transform.localPosition.x, transform.localPosition.y + 200, transform.localPosition.z);
							if (thisRocket.transform.localPosition.x > 0)
							{
								CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(-90, -30) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
						CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
							}
							else
							{
								CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(30, 90) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
						CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
							}
						}
						else
						{
							if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x > Tuner.screenAspect / 6)
							{
								thisRocket.transform.localPosition = new Vector3(Random.Range(-90, 0) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
							}
							else if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x < -Tuner.screenAspect / 6)
							{
								thisRocket.transform.localPosition = new Vector3(Random.Range(0, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
							}
							else
							{
								if (Random.Range(0, 2) == 0)
								{
									thisRocket.transform.localPosition = new Vector3(Random.Range(-91, -70) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
								}
								else
								{
									thisRocket.transform.localPosition = new Vector3(Random.Range(70, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
								}
							}
						}
					}
					else if (Random.Range(0, 100) < Tuner.SpringRate)
					{
						// Rate-based spring above the best score, placed by the same rules as the
						// rocket above.
						GameObject thisSpring = Instantiate(Spring, transform);
						thisSpring.transform.SetParent(transform.parent); //sethierarchy
						thisSpring.transform.SetSiblingIndex(999);
						thisSpring.GetComponentInChildren<Spring>().TheCup = CurrentFloor.GetComponent<FloorData>().Cup;
						CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().CupSpring = thisSpring;
						if (howManyFloors == Tuner.rocketFloor && i == Tuner.rocketFloor - 3 || howManyFloors == Tuner.flyFloor && i == Tuner.flyFloor - 3)
						{
							thisSpring.transform.localPosition = new Vector3(GlassBallInfinity.instance.transform.localPosition.x, transform.localPosition.y + 200, transform.localPosition.z);
							if (thisSpring.transform.localPosition.x > 0)
							{
								CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(-90, -30) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
						CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
							}
							else
							{
								CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition = new Vector3(Random.Range(30, 90) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
						CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.y, CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.z);
							}
						}
						else
						{
							if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x > Tuner.screenAspect / 6)
							{
								thisSpring.transform.localPosition = new Vector3(Random.Range(-90, 0) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
							}
							else if (CurrentFloor.GetComponent<FloorData>().Cup.transform.localPosition.x < -Tuner.screenAspect / 6)
							{
								thisSpring.transform.localPosition = new Vector3(Random.Range(0, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
							}
							else
							{
								if (Random.Range(0, 2) == 0)
								{
									thisSpring.transform.localPosition = new Vector3(Random.Range(-91, -70) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
								}
								else
								{
									thisSpring.transform.localPosition = new Vector3(Random.Range(70, 91) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200, transform.localPosition.y + 200, transform.localPosition.z);
								}
							}
						}
					}
				}
			}

			// The edge modifier narrows the floor to 70% width, marks the cup fallable, and then
			// decides which sides are missing. LeftRightFallable 0 keeps both sides, 1 removes the
			// right, 2 the left and 3 both. The matching FallFloorGroup objects are switched off,
			// and ifLeftFalled and ifRightFalled are set to match.
			if (ifEdge == true)
			{
                CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().Floor.transform.localScale = new Vector3(0.7f, 1f, 1f);
				CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().fallable = true;
				// ifEdge is set only at boss entry, so bossCount is a valid pattern index here.
				if (Tuner.instance.EndlessList[bossType].FloorList[bossCount].ifRandomFall == true)
				{
					// After a type 3 floor, or on a type 5 floor, both sides stay solid.
					if (prevCupType == 3 || ThisFloorType == 5)
					{
						if (CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().fallable)
						{
							CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().LeftRightFallable = 0;
							CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().LeftFallFloorGroup.SetActive(true);
							CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().RightFallFloorGroup.SetActive(true);
						}
					} else
					{
						if (CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().fallable)
						{
							// One roll out of 0..99, kept in LeftRightFallableRate, is split into
							// bands in this order: both sides missing, left missing, right
							// missing, none. With rates of 10, 20 and 20, rolls 0-9 remove both
							// sides, 10-29 the left, 30-49 the right, and 50-99 neither.
							CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().LeftRightFallableRate = Random.Range(0, 100);
							if (CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().LeftRightFallableRate < Tuner.DoubleNoFloorRate)
							{
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().LeftRightFallable = 3;
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().ifLeftFalled = true;
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().ifRightFalled = true;
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().LeftFallFloorGroup.SetActive(false);
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().RightFallFloorGroup.SetActive(false);
							}
							else if (CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().LeftRightFallableRate < Tuner.DoubleNoFloorRate + Tuner.LeftNoFloorRate)
							{
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().LeftRightFallable = 2;
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().ifLeftFalled = true;
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().ifRightFalled = false;
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().LeftFallFloorGroup.SetActive(false);
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().RightFallFloorGroup.SetActive(true);
							}
							else if (CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().LeftRightFallableRate < Tuner.DoubleNoFloorRate + Tuner.LeftNoFloorRate + Tuner.RightNoFloorRate)
							{
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().LeftRightFallable = 1;
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().ifLeftFalled = false;
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().ifRightFalled = true;
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().LeftFallFloorGroup.SetActive(true);
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().RightFallFloorGroup.SetActive(false);
							}
							else
							{
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().LeftRightFallable = 0;
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().LeftFallFloorGroup.SetActive(true);
								CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().RightFallFloorGroup.SetActive(true);
							}
						}
					}
					
				} else
				{
					// A fixed pattern gives the missing sides directly through fallType 0 to 3,
					// with the same meaning as LeftRightFallable. Any other value sets nothing
					// here.
					if (Tuner.instance.EndlessList[bossType].FloorList[bossCount].fallType == 0)
					{
						CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().LeftRightFallable = 0;
						CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().LeftFallFloorGroup.SetActive(true);
						CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().RightFallFloorGroup.SetActive(true);
					}
					else if (Tuner.instance.EndlessList[bossType].FloorList[bossCount].fallType == 1)
					{
						CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().LeftRightFallable = 1;
						CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().ifLeftFalled = false;
						CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().ifRightFalled = true;
						CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().LeftFallFloorGroup.SetActive(true);
						CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().RightFallFloorGroup.SetActive(false);
					}
					else if (Tuner.instance.EndlessList[bossType].FloorList[bossCount].fallType == 2)
					{
						CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().LeftRightFallable = 2;
						CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().ifLeftFalled = true;
						CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().ifRightFalled = false;
						CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().LeftFallFloorGroup.SetActive(false);
						CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().RightFallFloorGroup.SetActive(true);
					}
					else if (Tuner.instance.EndlessList[bossType].FloorList[bossCount].fallType == 3)
					{
						CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().LeftRightFallable = 3;
						CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().ifLeftFalled = true;
						CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().ifRightFalled = true;
						CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().LeftFallFloorGroup.SetActive(false);
						CurrentFloor.GetComponent<FloorData>().Cup.GetComponent<PlayerCup>().Floor.GetComponent<Floor>().RightFallFloorGroup.SetActive(false);
					}
				}
				
			}
            // Type 8 floors carry a SpecialObj whose x follows the cup's rules. Its y is 540 times
            // a floor offset plus 150, so an offset of 0 gives 150 and an offset of 1 gives 690.
            if (ThisFloorType == 8)
            {
                if (inBossArea == false)
                {
                    // Outside a boss the x is random over the full span, and a coin flip picks an
                    // offset of 0 or 1.
                    CurrentFloor.GetComponent<FloorData>().SpecialObj.transform.localPosition = new Vector3(Random.Range(-100, 101) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
                                540 * Random.Range(0, 2) + 150, CurrentFloor.GetComponent<FloorData>().SpecialObj.transform.localPosition.z);
                }
                else
                {
                    // Inside a boss the offset comes from the pattern's nextFloor. The x is random
                    // when specialIfRandom is set, and otherwise specialPlace percent of the
                    // half-span.
                    if (Tuner.instance.EndlessList[bossType].FloorList[bossCount].specialIfRandom == true) //random cup position
                    {
                        CurrentFloor.GetComponent<FloorData>().SpecialObj.transform.localPosition = new Vector3(Random.Range(-100, 101) * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
                                    540 * Tuner.instance.EndlessList[bossType].FloorList[bossCount].nextFloor + 150, CurrentFloor.GetComponent<FloorData>().SpecialObj.transform.localPosition.z);
                    }
                    else //Boss Shape
                    {
                        CurrentFloor.GetComponent<FloorData>().SpecialObj.transform.localPosition = new Vector3(Tuner.instance.EndlessList[bossType].FloorList[bossCount].specialPlace * (Tuner.screenAspect - CurrentFloor.GetComponent<FloorData>().Cup.gameObject.GetComponent<RectTransform>().sizeDelta.x) / 200,
                            540 * Tuner.instance.EndlessList[bossType].FloorList[bossCount].nextFloor + 150, CurrentFloor.GetComponent<FloorData>().SpecialObj.transform.localPosition.z);
                    }
                }
                // Moved out of the floor to the builder's parent, keeping its world position, and
                // set to sibling index 99, which is after the floors at index 1.
                CurrentFloor.GetComponent<FloorData>().SpecialObj.transform.SetParent(transform.parent);
                CurrentFloor.GetComponent<FloorData>().SpecialObj.transform.SetSiblingIndex(99);
            }
			// Only wind bosses reach this, so bossCount indexes TheWindZone with a value from
			// Count - 1 down to 0.
			if (ifWind == true)
			{
				//setwind
				TheWindZone[bossCount].SetActive(true);
				// The zone takes this floor's world position.
				TheWindZone[bossCount].transform.position = CurrentFloor.transform.position;
			}

			// Steps the cursor to the next floor's height, adding a second step for a type 3
			// floor.
			transform.Translate(0, 5.4f, 0);
			if (ThisFloorType == 3)
			{
				transform.Translate(0, 5.4f, 0);
			}
			
			// A dark boss places the dark area once, on its first floor, where bossCount still has
			// its starting value. The area goes at the cursor, which has just stepped above this
			// floor.
			if (ifDark == true && bossCount == Tuner.instance.EndlessList[bossType].FloorList.Count - 1)
			{
				// DarkAreaBar is told the area exists and is not fading.
				DarkArea.transform.position = transform.position;
				DarkAreaBar.darkAreaExist = true;
				DarkAreaBar.fading = false;
				// A zero-duration tween sets each alpha at once.
				LeanTween.alpha(DarkAreaImage[0].GetComponent<RectTransform>(), 245f / 255, 0f);
				LeanTween.alpha(DarkAreaImage[1].GetComponent<RectTransform>(), 245f / 255, 0f);
				LeanTween.alpha(DarkAreaImage[2].GetComponent<RectTransform>(), 1, 0f);	
			}

			// The label and FloorPoint take the current number before any type 3 increment.
			CurrentFloor.GetComponent<FloorData>().FloorText.text = string.Format("{0}", floorText);
			CurrentFloor.GetComponent<FloorData>().FloorPoint = floorText;
			// Same two-number step and schedule shift as in BuildFirst.
			if (ThisFloorType == 3)
			{
				floorText++;
				CurrentFloor.GetComponent<FloorData>().DoubleFloorText.GetComponent<Text>().text = string.Format("{0}", floorText);
				
				for (int a = 0; a < SpringFloorArray.Length; a++)
				{
					if (SpringFloorArray[a] >= floorText)
					{
						SpringFloorArray[a] += 1;
					}
				}
				for (int a = 0; a < RocketFloorArray.Length; a++)
				{
					if (RocketFloorArray[a] >= floorText)
					{
						RocketFloorArray[a] += 1;
					}
				}
			}
			// The next floor uses the following number.
			floorText++;
			// Kept for the next floor's type 6 check and edge check.
			prevCupType = ThisFloorType;
		}
	}
    /// <summary>
    /// Picks a floor type with separate random rolls tried in order: special types 5 to 8, the
    /// double floor 3, type 4, and finally the plain type 2. The special-type thresholds come from
    /// GameDb.LevelUpPoint, for the group selected by endlessABTestType1, read at indexes 1 to 3.
    /// </summary>
    private int DecideLevel()
	{
        // Special types need a roll below Tuner.SpecialCupRate and a floor at or above
        // LevelUpPoint[...][1].
        if (Random.Range(0, 100) < Tuner.SpecialCupRate && floorText >= TechMgr.Datastore.GameDb.LevelUpPoint[TechMgr.Datastore.GameDb.endlessABTestType1][1])
        {
            // Up to threshold 2 only type 5 appears, and up to threshold 3 type 5 or 6; beyond
            // that, any of 5 to 8. This follows from the integer Random.Range excluding its upper
            // bound.
            if(floorText <= TechMgr.Datastore.GameDb.LevelUpPoint[TechMgr.Datastore.GameDb.endlessABTestType1][2])
            {
                return 5;
            }
            else if(floorText <= TechMgr.Datastore.GameDb.LevelUpPoint[TechMgr.Datastore.GameDb.endlessABTestType1][3])
            {
                return Random.Range(5, 7);
            }
            else
            {
                return Random.Range(5, 9);  //5, 6, 7, 8
            }
            
        }
        else if (Random.Range(0, 100) < Tuner.DoubleFloorRate * (floorText < TechMgr.Datastore.GameDb.endlessHighestScore ? 2 : 1))
        {
            // The chance for this return is doubled below the best score: a DoubleFloorRate of 10
            // gives a 20% chance there, when this roll is reached.
            return 3;
        }
        else if (Random.Range(0, Tuner.AllFastWheelFloor) < floorText)
        {
            // Type 4 grows likelier with height, with a chance of about floorText /
            // AllFastWheelFloor that becomes near certain once floorText is above
            // AllFastWheelFloor. If AllFastWheelFloor were 200, floor 50 would get type 4 about a
            // quarter of the times this roll is reached.
            return 4;
        }
        else
        {
            // Plain floor when every roll above fails.
            return 2;
        }        
    }
    /// <summary>
    /// Chooses the boss type by tiers, based on how many bosses have started: the first two come
    /// from 0-5, the next two from 6-11, the next two from 12-17, and later ones from all of 0-17.
    /// EndlessList and createBossCount therefore need at least 18 entries.
    /// </summary>
    private int DecideBoss()
	{
		if (howManyBoss < 2)
        {
			return Random.Range(0, 6);
        } else if (howManyBoss < 4)
        {
			return Random.Range(6, 12);
		}
        else if(howManyBoss < 6)
        {
			return Random.Range(12, 18);
		}
        else
        {
			return Random.Range(0, 18);
		}
	}
	/// <summary>
	/// Schedules rockets and springs on floors below the best score, but only when
	/// GlassBallInfinity.gamePoint is below it; otherwise both arrays stay empty.
	/// </summary>
	private void decideWhereToButRocketAndSpring()
    {
        // allGiftCount first holds the whole budget and then the remainder after rockets.
        int allGiftCount, howManyPoint;
        int howManyRocket = 0;
        int howManySpring = 0;
        if( GlassBallInfinity.gamePoint < TechMgr.Datastore.GameDb.endlessHighestScore)
        {
            // The budget is the floors between gamePoint and the best, minus 3, times
            // endlessGiftRate, truncated. Rockets take it in blocks of Tuner.rocketFloor, and the
            // remainder buys springs in blocks of Tuner.springFloor. With a best of 100, gamePoint
            // 0, rate 0.5, rocketFloor 12 and springFloor 3, the budget is 48, giving four rockets
            // and no springs.
            allGiftCount = (int)((TechMgr.Datastore.GameDb.endlessHighestScore - GlassBallInfinity.gamePoint - 3) * TechMgr.Datastore.GameDb.endlessGiftRate);
            howManyRocket = allGiftCount / Tuner.rocketFloor;
            allGiftCount = allGiftCount - howManyRocket * Tuner.rocketFloor;
            howManySpring = allGiftCount / Tuner.springFloor;
            // C# integer division truncates toward zero, so a small negative budget already gives
            // 0. This clamp covers larger negative results for springs.
            if(howManySpring < 0)
            {
                howManySpring = 0;
            }
            // Items are drawn from floors 3 up to howManyPoint - 1. Here howManyPoint is the best
            // minus 3, minus the floors the items span. In the example above it is 100 - 3 - 48 =
            // 49, so the items fall on floors 3 to 48.
            howManyPoint = TechMgr.Datastore.GameDb.endlessHighestScore - 3 - howManyRocket * Tuner.rocketFloor - howManySpring * Tuner.springFloor;

            int[] newRocketArray = new int[howManyRocket];
            int[] newSpringArray = new int[howManySpring];

            for (int a = 0; a < howManyRocket; a++)
            {
                // Draws may repeat. A repeated floor is separated later, when the first item on it
                // is placed and its shift step pushes the later entries up.
                newRocketArray[a] = Random.Range(3, howManyPoint);
            }
            for (int a = 0; a < howManySpring; a++)
            {
                newSpringArray[a] = Random.Range(3, howManyPoint);
            }
            // Sorting is required because the shift steps push only the entries after the placed
            // one's index, and that assumes ascending order.
            System.Array.Sort(newRocketArray);
            System.Array.Sort(newSpringArray);
            // Replaces the empty starting arrays; the builders only read and raise these entries
            // from here on.
            RocketFloorArray = newRocketArray;
            SpringFloorArray = newSpringArray;
        } 
    }
   
}
