/*
 * Runs the level-select map screen: a horizontal swipe asks for the next or previous map, level
 * buttons are locked or unlocked by saved progress, and each of nine map scenes is animated with
 * LeanTween tweens driven by coroutines. Start records every scene object's scale and world
 * rotation into a per-map list, matched by index to that map's MapN_All array. OpenMap restores
 * objects from those records and starts an open coroutine that pops them in with elastic easing
 * and then calls PlayMapAni for the looping idle animation. CloseMap stops both, fades and
 * restores the objects, crossfades the background through changeBg and slides the button group off
 * screen. Coroutines are started by string name so that StopCoroutine with the same string can end
 * them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelMenu : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the last LevelMenu to wake is the one other scripts reach through this
    /// field.
    /// </summary>
    public static LevelMenu instance;

    /// <summary>
    /// Indexed by TechMgr.Datastore.GameDb.targetMapID in changeBg, so it needs an entry at that
    /// index for every map id except 3 and 7, which use a flat colour instead.
    /// </summary>
    public Sprite[] MapBgSprite;
    //MAP1
    public GameObject Map1_Light, Map1_LightBg, Map1_Chandelier;
    public GameObject Map1_Faucet, Map1_LowCup, Map1_HighCup, Map1_Wine;
    public GameObject Map1_Table, Map1_Chair;

    //MAP2
    public GameObject Map2_Sun;
    /// <summary>
    /// Map2OpenAni pops these in one after another, 0.05 s apart, so any number of entries works.
    /// </summary>
    public GameObject[] Map2_Cactus;
    public GameObject Map2_Hat;
    /// <summary>
    /// Map2Ani indexes Map2_HatDots 0 to 7, so it needs at least eight entries. Map2OpenAni reads
    /// Map2_Banner[0] and [1].
    /// </summary>
    public GameObject[] Map2_HatDots, Map2_Banner;
    public GameObject Map2_Floor;

    //MAP3
    public GameObject Map3_LightImage, Map3_LightBg;
    public GameObject Map3_Chair, Map3_Chair2, Map3_DarkChair2;
    public GameObject Map3_Umberlla;
    public GameObject Map3_Cup, Map3_Cup2;
    public GameObject Map3_Wine, Map3_Plant, Map3_Food;
    public GameObject Map3_Table, Map3_Floor;

    //MAP4
    public GameObject Map4_Mirror;
    /// <summary>
    /// Map4OpenAni pairs entries 0 to 3 with the same indices of Map4_Cosmic. Open and restart set
    /// each one's alpha to 0.7.
    /// </summary>
    public GameObject[] Map4_MirrorCosmic;
    public GameObject Map4_LightImage, Map4_LightImage2;
    public GameObject Map4_Mirrorhanger;
    public GameObject[] Map4_Cosmic;
    public GameObject Map4_Table, Map4_Hanger, Map4_Chair;
    public GameObject Map4_Floor;

    //MAP5
    public GameObject Map5_LightImage, Map5_LightBgImage;
    public GameObject Map5_BeerMachine, Map5_Chandelier;
    /// <summary>
    /// Map5Ani needs indices 0 to 5 and animates the even and the odd indices as two groups, offset
    /// by 0.4 s.
    /// </summary>
    public GameObject[] Map5_Fire;
    public GameObject Map5_Box, Map5_Cloth;
    public GameObject Map5_Wine, Map5_Cup;
    public GameObject Map5_Floor;

    //MAP6
    public GameObject[] Map6_Cloth;
    public GameObject Map6_Coffin;
    /// <summary>
    /// Map6OpenAni and Map6Ani use indices 0 and 1 of Map6_Candle and Map6_Fire.
    /// </summary>
    public GameObject[] Map6_Candle, Map6_Fire;
    public GameObject[] Map6_Parchment;
    public GameObject Map6_Quill;
    public GameObject Map6_Table;
    public GameObject Map6_Ink;

    //MAP7
    public GameObject Map7_DrinkGroup;
    public GameObject Map7_DrinkLeaf;
    public GameObject Map7_Drum, Map7_Uklele;
    public GameObject Map7_Roof;
    public GameObject Map7_Bulb;
    /// <summary>
    /// Map7Ani recolours indices 0 to 2 each second.
    /// </summary>
    public GameObject[] Map7_BulbSplit;
    public GameObject Map7_Table;
    public GameObject Map7_Chair;

    //MAP8
    public GameObject[] Map8_Cloud;
    /// <summary>
    /// Map8OpenAni uses Mountain indices 0 to 5. Index 1 of Castal, Ground, Bridge, Tree and
    /// Ground2 is the layer that is kept at alpha 0.2.
    /// </summary>
    public GameObject[] Map8_Mountain;
    public GameObject[] Map8_Castal;
    public GameObject[] Map8_Ground;
    public GameObject[] Map8_Bridge;
    public GameObject[] Map8_Tree;
    public GameObject Map8_Tree2;
    public GameObject[] Map8_Ground2;

    //MAP9
    public GameObject[] Map9_Mountain;
    /// <summary>
    /// Map9OpenAni reads Map9_Tree indices 0 to 4 and Map9_House 0 and 1.
    /// </summary>
    public GameObject[] Map9_Tree;
    public GameObject Map9_Boat;
    public GameObject[] Map9_House;
    /// <summary>
    /// Map9Ani sways indices 0 to 5 at three different angles.
    /// </summary>
    public GameObject[] Map9_TreeLeaf;

    /// <summary>
    /// Every object that open, close and restart reset for map 1. Entry i is restored from
    /// MapDataList1[i], so reordering this array without rerunning getOriginalData would give
    /// objects each other's scale and rotation.
    /// </summary>
    public GameObject[] Map1_All;
    public GameObject[] Map2_All;
    public GameObject[] Map3_All;
    public GameObject[] Map4_All;
    public GameObject[] Map5_All;
    public GameObject[] Map6_All;
    public GameObject[] Map7_All;
    public GameObject[] Map8_All;
    public GameObject[] Map9_All;

    /// <summary>
    /// Two full-screen background layers that changeBg swaps. Once a crossfade finishes, only the
    /// new layer is still active.
    /// </summary>
    public GameObject Bg1, Bg2;

    /// <summary>
    /// Duration in seconds of each elastic pop-in tween in the open coroutines.
    /// </summary>
    float elasticTime = 0.75f;
    Vector3 fp;   //First finger position
    Vector3 lp;   //Last finger position
    /// <summary>
    /// Minimum horizontal travel, in pixels, for a touch to count as a swipe. Start sets it.
    /// </summary>
    float dragDistance;

    /// <summary>
    /// Base stagger in seconds between pop-ins. The open coroutines wait for multiples or halves of
    /// it, such as 0.2 s or 0.05 s.
    /// </summary>
    float GapTime = 0.1f;
    /// <summary>
    /// LockLevel uses alphaWhite, alphaGray and alphaBlack. All three share the same partial alpha,
    /// so a locked button reads as dimmed.
    /// </summary>
    Color alphaWhite = new Color(1, 1, 1, 0.6862745f);
    Color alphaGray = new Color(0.5882353f, 0.5882353f, 0.5882353f, 0.6862745f);
    Color alphaBlack = new Color(0, 0, 0, 0.6862745f);

    /// <summary>
    /// Snapshot of one scene object. originRotation comes from eulerAngles, so it is a world
    /// rotation and is written back as one.
    /// </summary>
    public class MapObjOriginData
    {
        public Vector3 originScale;
        public Vector3 originRotation;
    }
    /// <summary>
    /// Filled once by getOriginalData in the same order as Map1_All, then read by position in
    /// CloseMap, Map1OpenAni and Map1Restart. MapDataList2 to MapDataList9 follow the same pattern
    /// for their maps.
    /// </summary>
    List<MapObjOriginData> MapDataList1 = new List<MapObjOriginData>();
    List<MapObjOriginData> MapDataList2 = new List<MapObjOriginData>();
    List<MapObjOriginData> MapDataList3 = new List<MapObjOriginData>();
    List<MapObjOriginData> MapDataList4 = new List<MapObjOriginData>();
    List<MapObjOriginData> MapDataList5 = new List<MapObjOriginData>();
    List<MapObjOriginData> MapDataList6 = new List<MapObjOriginData>();
    List<MapObjOriginData> MapDataList7 = new List<MapObjOriginData>();
    List<MapObjOriginData> MapDataList8 = new List<MapObjOriginData>();
    List<MapObjOriginData> MapDataList9 = new List<MapObjOriginData>();

    /// <summary>
    /// Sets the static handle in Awake, so other scripts can use it from their own Start.
    /// </summary>
    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// The snapshot must be taken before any open, close or restart runs, because those index into
    /// the MapDataList lists and would go out of range on empty lists.
    /// </summary>
    void Start()
    {
        getOriginalData();
        // The expression uses integer arithmetic on the screen height: a 1920-pixel-high screen
        // gives 19200 / 100 = 192 pixels, and 1925 gives 19250 / 100 = 192 as well.
        dragDistance = (Screen.height * 10) / 100;
    }

    /// <summary>
    /// Reads swipes only while GameScene reports that the map view is shown and no map change is
    /// under way. This stops a swipe from starting a second transition during the first.
    /// </summary>
    void Update()
    {
        if (GameScene.inMap && !GameScene.changing)
        {
            // Only a single finger counts, and only the Began and Ended phases are used. Moved and
            // Stationary touches leave fp and lp alone.
            if (Input.touchCount == 1)
            {
                Touch touch = Input.GetTouch(0);
                switch (touch.phase)
                {
                    case TouchPhase.Began:
                        fp = touch.position;
                        lp = touch.position;
                        break;
                    case TouchPhase.Ended:
                        // Report that a direction has been chosen when the finger is lifted.
                        lp = touch.position;
                        // Only the X distance is tested, so a mostly vertical drag with enough
                        // sideways travel still counts. For example, with dragDistance 192, fp.x
                        // 100 and lp.x 400, the distance of 300 passes and the swipe is to the
                        // right.
                        if (Mathf.Abs(lp.x - fp.x) > dragDistance)
                        {
                            // A swipe to the right calls MapDown and a swipe to the left calls
                            // MapUp. Both branches adjust the GameDb counters in the same way.
                            if (lp.x > fp.x)
                            {
                                TechMgr.Datastore.GameDb.swapChangeMap++;
                                TechMgr.Datastore.GameDb.clickChangeMap -= 1;
                                NoBlurCanvus.instance.MapDown();
                            }
                            else
                            {
                                TechMgr.Datastore.GameDb.swapChangeMap++;
                                TechMgr.Datastore.GameDb.clickChangeMap -= 1;
                                NoBlurCanvus.instance.MapUp();
                            }
                        }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Enables the button and gives it its unlocked colours. The owning MapGroup is read from the
    /// button's grandparent, so the hierarchy must stay button, then container, then MapGroup.
    /// </summary>
    public void UnlockLevel(GameObject levelButton)
    {
        levelButton.transform.GetComponent<UnityEngine.UI.Button>().interactable = true;
        //檢查按鈕在當前地圖是第幾個
        for (int i = 0; i < levelButton.transform.parent.parent.GetComponent<MapGroup>().Buttons.Length; i++)
        {
            if (levelButton.transform.parent.parent.GetComponent<MapGroup>().Buttons[i] == levelButton)
            {
                if (i == levelButton.transform.parent.parent.GetComponent<MapGroup>().Buttons.Length - 1)
                {
                    // GetComponentsInChildren also returns the button's own Image, so the loop
                    // tints it as well. Palette entry 11 comes from the row that Tuner picks for
                    // this group's number.
                    foreach (UnityEngine.UI.Image img in levelButton.transform.GetComponentsInChildren<UnityEngine.UI.Image>())
                    {
                        img.color = Tuner.UIColors[Tuner.instance.thisButtonGroup(levelButton.transform.parent.parent.GetComponent<MapGroup>().thisGroupNumber)][11];
                    }
                    // Must come after the loop so the root Image ends white, while the child
                    // Images keep entry 11 and the text takes entry 10.
                    levelButton.transform.GetComponent<UnityEngine.UI.Image>().color = Color.white;
                    levelButton.transform.GetComponentInChildren<Text>().color = Tuner.UIColors[Tuner.instance.thisButtonGroup(levelButton.transform.parent.parent.GetComponent<MapGroup>().thisGroupNumber)][10];
                }
                else
                {
                    // Any button other than the last gets a white background and text in palette
                    // entry 9 of the group's row.
                    levelButton.transform.GetComponent<UnityEngine.UI.Image>().color = Color.white;
                    levelButton.transform.GetComponentInChildren<Text>().color = Tuner.UIColors[Tuner.instance.thisButtonGroup(levelButton.transform.parent.parent.GetComponent<MapGroup>().thisGroupNumber)][9];
                }
            }
        }
    }

    /// <summary>
    /// The locked counterpart of UnlockLevel. It makes the button non-interactable and uses the
    /// fixed translucent colours instead of the Tuner palette. The button is located the same way.
    /// </summary>
    public void LockLevel(GameObject levelButton)
    {
        levelButton.transform.GetComponent<UnityEngine.UI.Button>().interactable = false;
        //檢查按鈕在當前地圖是第幾個
        for (int i = 0; i < levelButton.transform.parent.parent.GetComponent<MapGroup>().Buttons.Length; i++)
        {
            if (levelButton.transform.parent.parent.GetComponent<MapGroup>().Buttons[i] == levelButton)
            {
                if (i == levelButton.transform.parent.parent.GetComponent<MapGroup>().Buttons.Length - 1)
                {
                    // As in UnlockLevel, the child loop also hits the root Image, which is then
                    // set to alphaWhite. Only the children stay alphaBlack.
                    foreach (UnityEngine.UI.Image img in levelButton.transform.GetComponentsInChildren<UnityEngine.UI.Image>())
                    {
                        img.color = alphaBlack;
                    }
                    levelButton.transform.GetComponent<UnityEngine.UI.Image>().color = alphaWhite;
                    levelButton.transform.GetComponentInChildren<Text>().color = alphaWhite;
                }
                else
                {
                    // A locked button other than the last has a translucent white background and
                    // grey text.
                    levelButton.transform.GetComponent<UnityEngine.UI.Image>().color = alphaWhite;
                    levelButton.transform.GetComponentInChildren<Text>().color = alphaGray;
                }
            }
        }
    }

    /// <summary>
    /// Recomputes every button's state from UnlockedLevel. The outer loop runs over
    /// ButtonGroup.Length but indexes maps[i], so maps needs at least that many entries.
    /// </summary>
    public void UnlockLevelAllCheck()
    {
        for (int i = 0; i < GameScene.instance.ButtonGroup.Length; i++)
        {
            for (int j = 0; j < GameScene.instance.maps[i].GetComponent<MapGroup>().Buttons.Length; j++)
            {
                // thisGroupNumber works as the level number of the group's first button, so button
                // j stands for level thisGroupNumber + j. For example, with group number 10 and j
                // = 3 (level 13), UnlockedLevel 12 locks the button and 13 unlocks it.
                if (GameScene.instance.maps[i].GetComponent<MapGroup>().thisGroupNumber + j <= TechMgr.Datastore.GameDb.UnlockedLevel)
                {
                    UnlockLevel(GameScene.instance.maps[i].GetComponent<MapGroup>().Buttons[j]);
                }
                else
                {
                    LockLevel(GameScene.instance.maps[i].GetComponent<MapGroup>().Buttons[j]);
                }
            }
        }
    }

    /// <summary>
    /// Maps a zero-based map id to its idle coroutine, so id 0 starts Map1Ani. An id outside 0 to 8
    /// does nothing. Starting the same id again runs a second copy alongside the first.
    /// </summary>
    public void PlayMapAni(int mapID)
    {
        switch (mapID)
        {
            case 0:
                StartCoroutine("Map1Ani");
                break;
            case 1:
                StartCoroutine("Map2Ani");
                break;
            case 2:
                StartCoroutine("Map3Ani");
                break;
            case 3:
                StartCoroutine("Map4Ani");
                break;
            case 4:
                StartCoroutine("Map5Ani");
                break;
            case 5:
                StartCoroutine("Map6Ani");
                break;
            case 6:
                StartCoroutine("Map7Ani");
                break;
            case 7:
                StartCoroutine("Map8Ani");
                break;
            case 8:
                StartCoroutine("Map9Ani");
                break;
        }

    }

    /// <summary>
    /// StopCoroutine with a string ends every coroutine started with that name. Tweens that are
    /// already running go on without their coroutine, so the looping ones are cancelled here by
    /// object.
    /// </summary>
    public void StopMapAni(int mapID)
    {
        switch (mapID)
        {
            case 0:
                StopCoroutine("Map1Ani");
                StopCoroutine("Map1OpenAni");
                LeanTween.cancel(Map1_Light);
                LeanTween.cancel(Map1_Chandelier);
                break;
            case 1:
                StopCoroutine("Map2Ani");
                StopCoroutine("Map2OpenAni");
                break;
            case 2:
                StopCoroutine("Map3Ani");
                StopCoroutine("Map3OpenAni");
                break;
            case 3:
                StopCoroutine("Map4Ani");
                StopCoroutine("Map4OpenAni");
                break;
            case 4:
                LeanTween.cancel(Map5_LightBgImage);
                StopCoroutine("Map5Ani");
                StopCoroutine("Map5OpenAni");
                break;
            case 5:
                LeanTween.cancel(Map6_Quill);
                StopCoroutine("Map6Ani");
                StopCoroutine("Map6OpenAni");
                break;
            case 6:
                LeanTween.cancel(Map7_DrinkLeaf);
                StopCoroutine("Map7Ani");
                StopCoroutine("Map7OpenAni");
                break;
            case 7:
                // Map8Ani ends right after it starts the cloud loops. Stopping the coroutine would
                // therefore leave the clouds drifting, so each cloud's tweens are cancelled
                // directly.
                foreach (GameObject cloud in Map8_Cloud)
                {
                    LeanTween.cancel(cloud);
                }
                StopCoroutine("Map8Ani");
                StopCoroutine("Map8OpenAni");
                break;
            case 8:
                LeanTween.cancel(Map9_Boat);
                StopCoroutine("Map9Ani");
                StopCoroutine("Map9OpenAni");
                break;
        }
    }

    /// <summary>
    /// Restarts a map's idle animation without the pop-in sequence, using the same id-to-name
    /// mapping as PlayMapAni.
    /// </summary>
    public void restartAni(int mapId)
    {
        switch (mapId)
        {
            case 0:
                StartCoroutine("Map1Restart");
                break;
            case 1:
                StartCoroutine("Map2Restart");
                break;
            case 2:
                StartCoroutine("Map3Restart");
                break;
            case 3:
                StartCoroutine("Map4Restart");
                break;
            case 4:
                StartCoroutine("Map5Restart");
                break;
            case 5:
                StartCoroutine("Map6Restart");
                break;
            case 6:
                StartCoroutine("Map7Restart");
                break;
            case 7:
                StartCoroutine("Map8Restart");
                break;
            case 8:
                StartCoroutine("Map9Restart");
                break;
        }
    }

    /// <summary>
    /// Runs once from Start. It records each map object's local scale and world rotation in the
    /// order of its MapN_All array.
    /// </summary>
    void getOriginalData()
    {
        foreach (GameObject obj in Map1_All)
        {
            // Because rotation is stored in world space, restoring it later reproduces the same
            // world rotation only if the object's parents have not rotated in between.
            MapDataList1.Add(new MapObjOriginData()
            {
                originScale = obj.transform.localScale,
                originRotation = obj.transform.eulerAngles
            });
        }
        foreach (GameObject obj in Map2_All)
        {
            MapDataList2.Add(new MapObjOriginData()
            {
                originScale = obj.transform.localScale,
                originRotation = obj.transform.eulerAngles
            });
        }
        foreach (GameObject obj in Map3_All)
        {
            MapDataList3.Add(new MapObjOriginData()
            {
                originScale = obj.transform.localScale,
                originRotation = obj.transform.eulerAngles
            });
        }
        foreach (GameObject obj in Map4_All)
        {
            MapDataList4.Add(new MapObjOriginData()
            {
                originScale = obj.transform.localScale,
                originRotation = obj.transform.eulerAngles
            });
        }
        foreach (GameObject obj in Map5_All)
        {
            MapDataList5.Add(new MapObjOriginData()
            {
                originScale = obj.transform.localScale,
                originRotation = obj.transform.eulerAngles
            });
        }
        foreach (GameObject obj in Map6_All)
        {
            MapDataList6.Add(new MapObjOriginData()
            {
                originScale = obj.transform.localScale,
                originRotation = obj.transform.eulerAngles
            });
        }
        foreach (GameObject obj in Map7_All)
        {
            MapDataList7.Add(new MapObjOriginData()
            {
                originScale = obj.transform.localScale,
                originRotation = obj.transform.eulerAngles
            });
        }
        foreach (GameObject obj in Map8_All)
        {
            MapDataList8.Add(new MapObjOriginData()
            {
                originScale = obj.transform.localScale,
                originRotation = obj.transform.eulerAngles
            });
        }
        foreach (GameObject obj in Map9_All)
        {
            MapDataList9.Add(new MapObjOriginData()
            {
                originScale = obj.transform.localScale,
                originRotation = obj.transform.eulerAngles
            });
        }
        // Also records each cloud's starting local X, which Map8OpenAni and Map8Restart use to
        // reset the drift. More than nine clouds would overflow CloudLocalPositionX.
        int CloudId = 0;
        foreach (GameObject cloud in Map8_Cloud)
        {
            CloudLocalPositionX[CloudId] = cloud.transform.localPosition.x;
            CloudId++;
        }
    }

    //OpenMap / CloseMap
    public void OpenMap(int mapID)
    {
        // Starts the map's open coroutine, then slides that map's button group to local X 0 over
        // 0.3 s. For maps 3, 4 and 5 it first clears the state that their idle loop leaves on
        // objects outside the reset list.
        switch (mapID)
        {
            case 0:
                StartCoroutine("Map1OpenAni");
                break;
            case 1:
                StartCoroutine("Map2OpenAni");
                break;
            case 2:
                // Map3Ani fades Map3_LightBg and Map3_DarkChair2 in opposite directions. Both are
                // reset to the loop's starting state, with the chair opaque and the light clear,
                // and any fade still pending is cancelled so it cannot override the reset.
                Map3_DarkChair2.GetComponent<UnityEngine.UI.Image>().color = Color.white;
                Map3_LightBg.GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1, 0);
                LeanTween.cancel(Map3_LightBg);
                StartCoroutine("Map3OpenAni");
                break;
            case 3:
                // Cancels any tween on the hanger and puts back the 0.7 alpha that Map4OpenAni
                // also applies.
                LeanTween.cancel(Map4_Mirrorhanger);
                Map4_Mirrorhanger.GetComponent<UnityEngine.UI.Image>().color = new Color(Map4_Mirrorhanger.GetComponent<UnityEngine.UI.Image>().color.r, Map4_Mirrorhanger.GetComponent<UnityEngine.UI.Image>().color.g, Map4_Mirrorhanger.GetComponent<UnityEngine.UI.Image>().color.b, 0.7f);
                StartCoroutine("Map4OpenAni");
                break;
            case 4:
                // Clears the light background to transparent and cancels its endless ping-pong.
                // Map5OpenAni fades it back in and Map5Ani restarts the pulse.
                Map5_LightBgImage.GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1, 0);
                LeanTween.cancel(Map5_LightBgImage);
                StartCoroutine("Map5OpenAni");
                break;
            case 5:
                StartCoroutine("Map6OpenAni");
                break;
            case 6:
                StartCoroutine("Map7OpenAni");
                break;
            case 7:
                StartCoroutine("Map8OpenAni");
                break;
            case 8:
                StartCoroutine("Map9OpenAni");
                break;
        }
        // The switch ignores an id outside 0 to 8, but this line still indexes maps[mapID], so
        // callers must pass a valid id.
        LeanTween.moveLocalX(GameScene.instance.maps[mapID].GetComponent<MapGroup>().ButtonGroup, 0, 0.3f).setEase(LeanTweenType.easeOutSine);
    }

    public void CloseMap(int mapID, bool toLeft)
    {
        // Each case walks its MapN_All array in the same order as getOriginalData. ObjId is the
        // shared index into the matching MapDataList and advances once per object in both
        // branches.
        int ObjId = 0;
        switch (mapID)
        {
            case 0:
                StopMapAni(0);
                // Deactivates the map after 0.3 s so that the fades below, which last 0.3 s, can
                // finish while it is still visible.
                LeanTween.delayedCall(0.3f, () =>
                {
                    GameScene.instance.maps[0].SetActive(false);
                });
                foreach (GameObject all in Map1_All)
                {
                    LeanTween.cancel(all);
                    if (all.GetComponent<UnityEngine.UI.Image>() != null)
                    {
                        // The index is copied into id because the completion callback runs 0.3 s
                        // later, when ObjId has moved past the whole array. With three objects,
                        // the first callback would otherwise read index 3 and throw.
                        int id = ObjId++;
                        // Objects with an Image fade to alpha 0 and get their scale and rotation
                        // restored only when the fade ends. The open coroutine later sets their
                        // alpha back to 1.
                        LeanTween.alpha(all.GetComponent<RectTransform>(), 0, 0.3f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() =>
                        {
                            all.transform.localScale = MapDataList1[id].originScale;
                            all.transform.eulerAngles = MapDataList1[id].originRotation;
                        });
                    }
                    else
                    {
                        // Objects without an Image cannot be faded, so their scale and rotation
                        // are restored at once.
                        all.transform.localScale = MapDataList1[ObjId].originScale;
                        all.transform.eulerAngles = MapDataList1[ObjId].originRotation;
                        ObjId++;
                    }
                }
                // The lights are cancelled and straightened here, and Map1_Light is hidden until
                // Map1OpenAni or Map1Restart enables it again.
                LeanTween.cancel(Map1_Light);
                LeanTween.cancel(Map1_LightBg);
                Map1_Light.transform.eulerAngles = Vector3.zero;
                Map1_LightBg.transform.eulerAngles = Vector3.zero;
                Map1_Light.SetActive(false);
                // The new background is picked from TechMgr.Datastore.GameDb.targetMapID rather
                // than from mapID, so it follows whichever map that field names at this point.
                changeBg();
                break;
            case 1:
                StopMapAni(1);
                LeanTween.delayedCall(0.3f, () =>
                {
                    GameScene.instance.maps[1].SetActive(false);
                });
                LeanTween.cancel(Map2_Floor);
                // The floor gets its own fade here. Map2OpenAni fades it back to 1 over 0.3 s.
                LeanTween.alpha(Map2_Floor.GetComponent<RectTransform>(), 0, 0.3f).setEase(LeanTweenType.easeInOutSine);
                foreach (GameObject all in Map2_All)
                {
                    LeanTween.cancel(all);
                    if (all.GetComponent<UnityEngine.UI.Image>() != null)
                    {
                        int id = ObjId++;
                        LeanTween.alpha(all.GetComponent<RectTransform>(), 0, 0.3f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() =>
                        {
                            all.transform.localScale = MapDataList2[id].originScale;
                            all.transform.eulerAngles = MapDataList2[id].originRotation;
                        });
                    }
                    else
                    {
                        all.transform.localScale = MapDataList2[ObjId].originScale;
                        all.transform.eulerAngles = MapDataList2[ObjId].originRotation;
                        ObjId++;
                    }
                }
                changeBg();
                break;
            case 2:
                StopMapAni(2);
                LeanTween.delayedCall(0.3f, () =>
                {
                    GameScene.instance.maps[2].SetActive(false);
                });
                // Hidden while the map closes. Map3OpenAni and Map3Restart turn it back on.
                Map3_LightImage.SetActive(false);
                LeanTween.cancel(Map3_Floor);
                LeanTween.alpha(Map3_Floor.GetComponent<RectTransform>(), 0, 0.3f).setEase(LeanTweenType.easeInOutSine);
                foreach (GameObject all in Map3_All)
                {
                    LeanTween.cancel(all);
                    if (all.GetComponent<UnityEngine.UI.Image>() != null)
                    {
                        int id = ObjId++;
                        LeanTween.alpha(all.GetComponent<RectTransform>(), 0, 0.3f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() =>
                        {
                            all.transform.localScale = MapDataList3[id].originScale;
                            all.transform.eulerAngles = MapDataList3[id].originRotation;
                        });
                    }
                    else
                    {
                        all.transform.localScale = MapDataList3[ObjId].originScale;
                        all.transform.eulerAngles = MapDataList3[ObjId].originRotation;
                        ObjId++;
                    }
                }
                changeBg();
                break;
            case 3:
                StopMapAni(3);
                LeanTween.delayedCall(0.3f, () =>
                {
                    GameScene.instance.maps[3].SetActive(false);
                });
                LeanTween.cancel(Map4_Floor);
                LeanTween.alpha(Map4_Floor.GetComponent<RectTransform>(), 0, 0.3f).setEase(LeanTweenType.easeInOutSine);
                foreach (GameObject all in Map4_All)
                {
                    LeanTween.cancel(all);
                    if (all.GetComponent<UnityEngine.UI.Image>() != null)
                    {
                        int id = ObjId++;
                        LeanTween.alpha(all.GetComponent<RectTransform>(), 0, 0.3f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() =>
                        {
                            all.transform.localScale = MapDataList4[id].originScale;
                            all.transform.eulerAngles = MapDataList4[id].originRotation;
                        });
                    }
                    else
                    {
                        all.transform.localScale = MapDataList4[ObjId].originScale;
                        all.transform.eulerAngles = MapDataList4[ObjId].originRotation;
                        ObjId++;
                    }
                }
                changeBg();
                break;
            case 4:
                StopMapAni(4);
                LeanTween.delayedCall(0.3f, () =>
                {
                    GameScene.instance.maps[4].SetActive(false);
                });
                // As with map 3, the light image stays off until Map5OpenAni or Map5Restart turns
                // it on.
                Map5_LightImage.SetActive(false);
                LeanTween.cancel(Map5_Floor);
                LeanTween.alpha(Map5_Floor.GetComponent<RectTransform>(), 0, 0.3f).setEase(LeanTweenType.easeInOutSine);
                foreach (GameObject all in Map5_All)
                {
                    LeanTween.cancel(all);
                    if (all.GetComponent<UnityEngine.UI.Image>() != null)
                    {
                        int id = ObjId++;
                        LeanTween.alpha(all.GetComponent<RectTransform>(), 0, 0.3f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() =>
                        {
                            all.transform.localScale = MapDataList5[id].originScale;
                            all.transform.eulerAngles = MapDataList5[id].originRotation;
                        });
                    }
                    else
                    {
                        all.transform.localScale = MapDataList5[ObjId].originScale;
                        all.transform.eulerAngles = MapDataList5[ObjId].originRotation;
                        ObjId++;
                    }
                }
                changeBg();
                break;
            case 5:
                StopMapAni(5);
                LeanTween.delayedCall(0.3f, () =>
                {
                    GameScene.instance.maps[5].SetActive(false);
                });
                foreach (GameObject all in Map6_All)
                {
                    LeanTween.cancel(all);
                    if (all.GetComponent<UnityEngine.UI.Image>() != null)
                    {
                        int id = ObjId++;
                        LeanTween.alpha(all.GetComponent<RectTransform>(), 0, 0.3f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() =>
                        {
                            all.transform.localScale = MapDataList6[id].originScale;
                            all.transform.eulerAngles = MapDataList6[id].originRotation;
                        });
                    }
                    else
                    {
                        all.transform.localScale = MapDataList6[ObjId].originScale;
                        all.transform.eulerAngles = MapDataList6[ObjId].originRotation;
                        ObjId++;
                    }
                }
                changeBg();
                break;
            case 6:
                StopMapAni(6);
                LeanTween.delayedCall(0.3f, () =>
                {
                    GameScene.instance.maps[6].SetActive(false);
                });
                foreach (GameObject all in Map7_All)
                {
                    LeanTween.cancel(all);
                    if (all.GetComponent<UnityEngine.UI.Image>() != null)
                    {
                        int id = ObjId++;
                        LeanTween.alpha(all.GetComponent<RectTransform>(), 0, 0.3f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() =>
                        {
                            all.transform.localScale = MapDataList7[id].originScale;
                            all.transform.eulerAngles = MapDataList7[id].originRotation;
                        });
                    }
                    else
                    {
                        all.transform.localScale = MapDataList7[ObjId].originScale;
                        all.transform.eulerAngles = MapDataList7[ObjId].originRotation;
                        ObjId++;
                    }
                }
                changeBg();
                break;
            case 7:
                StopMapAni(7);
                LeanTween.delayedCall(0.3f, () =>
                {
                    GameScene.instance.maps[7].SetActive(false);
                });
                foreach (GameObject all in Map8_All)
                {
                    LeanTween.cancel(all);
                    if (all.GetComponent<UnityEngine.UI.Image>() != null)
                    {
                        int id = ObjId++;
                        LeanTween.alpha(all.GetComponent<RectTransform>(), 0, 0.3f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() =>
                        {
                            all.transform.localScale = MapDataList8[id].originScale;
                            all.transform.eulerAngles = MapDataList8[id].originRotation;
                        });
                    }
                    else
                    {
                        all.transform.localScale = MapDataList8[ObjId].originScale;
                        all.transform.eulerAngles = MapDataList8[ObjId].originRotation;
                        ObjId++;
                    }
                }
                changeBg();
                break;
            case 8:
                StopMapAni(8);
                LeanTween.delayedCall(0.3f, () =>
                {
                    GameScene.instance.maps[8].SetActive(false);
                });
                foreach (GameObject all in Map9_All)
                {
                    LeanTween.cancel(all);
                    if (all.GetComponent<UnityEngine.UI.Image>() != null)
                    {
                        int id = ObjId++;
                        LeanTween.alpha(all.GetComponent<RectTransform>(), 0, 0.3f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() =>
                        {
                            all.transform.localScale = MapDataList9[id].originScale;
                            all.transform.eulerAngles = MapDataList9[id].originRotation;
                        });
                    }
                    else
                    {
                        all.transform.localScale = MapDataList9[ObjId].originScale;
                        all.transform.eulerAngles = MapDataList9[ObjId].originRotation;
                        ObjId++;
                    }
                }
                changeBg();
                break;
        }
        // Closing toward the left moves the group to +Tuner.screenAspect and otherwise to
        // −screenAspect. OpenMap later brings a group back to 0.
        if (toLeft)
        {
            LeanTween.moveLocalX(GameScene.instance.maps[mapID].GetComponent<MapGroup>().ButtonGroup, Tuner.screenAspect, 0.3f).setEase(LeanTweenType.easeOutSine);
        }
        else
        {
            LeanTween.moveLocalX(GameScene.instance.maps[mapID].GetComponent<MapGroup>().ButtonGroup, -Tuner.screenAspect, 0.3f).setEase(LeanTweenType.easeOutSine);
        }
    }

    /// <summary>
    /// Crossfades between the two background layers. Whichever layer is hidden is given the new
    /// look at alpha 0, turned on and faded in over 0.3 s, and then the old layer is turned off.
    /// Bg1.activeSelf therefore decides the direction on the next call.
    /// </summary>
    void changeBg()
    {
        if (Bg1.activeSelf)
        {
            // Map ids 3 and 7 get a flat colour with no sprite. Every other id takes MapBgSprite
            // at that index on white. All three paths start at alpha 0 so the fade can raise it.
            if(TechMgr.Datastore.GameDb.targetMapID == 3)
            {
                Bg2.GetComponent<UnityEngine.UI.Image>().sprite = null;
                Bg2.GetComponent<UnityEngine.UI.Image>().color = new Color(0.05882353f, 0.16862746f, 0.24705882f, 0);
            }
            else if(TechMgr.Datastore.GameDb.targetMapID == 7)
            {
                Bg2.GetComponent<UnityEngine.UI.Image>().sprite = null;
                Bg2.GetComponent<UnityEngine.UI.Image>().color = new Color(0.15294118f, 0.2f, 0.11372549f, 0);
            }
            else
            {
                Bg2.GetComponent<UnityEngine.UI.Image>().sprite = MapBgSprite[TechMgr.Datastore.GameDb.targetMapID];
                Bg2.GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1, 0);
            }
            Bg2.SetActive(true);
            // Puts the incoming layer into the outgoing layer's slot in the hierarchy. When the
            // two are adjacent siblings, this swaps which of them is drawn on top.
            Bg2.transform.SetSiblingIndex(Bg1.transform.GetSiblingIndex());
            // Cancelling first keeps an earlier fade on the same layer from fighting this one when
            // maps are changed in quick succession.
            LeanTween.cancel(Bg2);
            LeanTween.alpha(Bg2.GetComponent<RectTransform>(), 1, 0.3f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() =>
            {
                Bg1.SetActive(false);
            });
        }
        else
        {
            // The mirror of the branch above with Bg1 and Bg2 swapped. The id 3 and id 7 colours
            // must be kept in step with that branch.
            if (TechMgr.Datastore.GameDb.targetMapID == 3)
            {
                Bg1.GetComponent<UnityEngine.UI.Image>().sprite = null;
                Bg1.GetComponent<UnityEngine.UI.Image>().color = new Color(0.05882353f, 0.16862746f, 0.24705882f, 0);
            }
            else if (TechMgr.Datastore.GameDb.targetMapID == 7)
            {
                Bg1.GetComponent<UnityEngine.UI.Image>().sprite = null;
                Bg1.GetComponent<UnityEngine.UI.Image>().color = new Color(0.15294118f, 0.2f, 0.11372549f, 0);
            }
            else
            {
                Bg1.GetComponent<UnityEngine.UI.Image>().sprite = MapBgSprite[TechMgr.Datastore.GameDb.targetMapID];
                Bg1.GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1, 0);
            }
            
            Bg1.SetActive(true);
            Bg1.transform.SetSiblingIndex(Bg2.transform.GetSiblingIndex());
            LeanTween.cancel(Bg1);
            LeanTween.alpha(Bg1.GetComponent<RectTransform>(), 1, 0.3f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() =>
            {
                Bg2.SetActive(false);
            });
        }
    }

    //MapMenuAnimation
    IEnumerator Map1Ani()
    {
        // Waits until the end of the frame, then swings the light and chandelier to +3 degrees in
        // 1.5 s and from there ping-pongs them to −3 degrees every 3 s, with no end. The loop then
        // holds Map1_LightBg at zero world rotation every frame, cancelling any rotation it would
        // inherit.
        yield return new WaitForEndOfFrame();
        LeanTween.rotateZ(Map1_Light, 3, 1.5f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() => { LeanTween.rotateZ(Map1_Light, -3, 3f).setLoopPingPong(-1).setEase(LeanTweenType.easeInOutSine); });
        LeanTween.rotateZ(Map1_Chandelier, 3, 1.5f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() => { LeanTween.rotateZ(Map1_Chandelier, -3, 3f).setLoopPingPong(-1).setEase(LeanTweenType.easeInOutSine); });
        while (true)
        {
            Map1_LightBg.transform.rotation = Quaternion.Euler(Vector3.zero);
            yield return null;
        }
    }
    /// <summary>
    /// One cycle lasts 6 s (0.5 + 2.5 + 0.5 + 2.5). The hat tilts to 8 and then 13.2 degrees, and
    /// 0.5 s later each of the eight dots turns to the same angle in the opposite direction in
    /// local space. Each 3 s tween ends exactly when the next tilt starts.
    /// </summary>
    IEnumerator Map2Ani()
    {
        yield return new WaitForEndOfFrame();
        while (true)
        {
            LeanTween.rotateZ(Map2_Hat, 8, 3).setEase(LeanTweenType.easeInOutSine);
            yield return new WaitForSeconds(0.5f);
            for (int i = 0; i < 8; i++)
            {
                LeanTween.rotateLocal(Map2_HatDots[i], new Vector3(0, 0, -8), 3).setEase(LeanTweenType.easeInOutSine);
            }
            yield return new WaitForSeconds(2.5f);
            LeanTween.rotateZ(Map2_Hat, 13.2f, 3).setEase(LeanTweenType.easeInOutSine);
            yield return new WaitForSeconds(0.5f);
            for (int i = 0; i < 8; i++)
            {
                LeanTween.rotateLocal(Map2_HatDots[i], new Vector3(0, 0, -13.2f), 3).setEase(LeanTweenType.easeInOutSine);
            }
            yield return new WaitForSeconds(2.5f);
        }
    }
    /// <summary>
    /// Sets both images to their starting alphas, then loops every 10 s: the light fades in while
    /// the chair fades out over 3 s, holds for 2 s, and then reverses.
    /// </summary>
    IEnumerator Map3Ani()
    {
        yield return new WaitForEndOfFrame();
        Map3_LightBg.GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1, 0);
        Map3_DarkChair2.GetComponent<UnityEngine.UI.Image>().color = Color.white;
        while (true)
        {
            LeanTween.alpha(Map3_LightBg.GetComponent<RectTransform>(), 1, 3).setEase(LeanTweenType.easeInOutSine);
            LeanTween.alpha(Map3_DarkChair2.GetComponent<RectTransform>(), 0, 3).setEase(LeanTweenType.easeInOutSine);
            yield return new WaitForSeconds(5);
            LeanTween.alpha(Map3_LightBg.GetComponent<RectTransform>(), 0, 3).setEase(LeanTweenType.easeInOutSine);
            LeanTween.alpha(Map3_DarkChair2.GetComponent<RectTransform>(), 1, 3).setEase(LeanTweenType.easeInOutSine);
            yield return new WaitForSeconds(5);
        }
    }
    /// <summary>
    /// Every 5 s the light sweeps to (515, −522) while stretching to Y scale 2 and dimming both
    /// images to 0.1 over 0.6 s. It then jumps to (−534, 543), snaps scale and alpha back with
    /// zero-length tweens, and slides to its rest point (−362, 368) in 0.2 s.
    /// </summary>
    IEnumerator Map4Ani()
    {
        yield return new WaitForEndOfFrame();
        while (true)
        {
            LeanTween.scaleY(Map4_LightImage, 2, 0.6f);
            LeanTween.alpha(Map4_LightImage.GetComponent<RectTransform>(), 0.1f, 0.6f);
            LeanTween.alpha(Map4_LightImage2.GetComponent<RectTransform>(), 0.1f, 0.6f);
            LeanTween.moveLocal(Map4_LightImage, new Vector3(515, -522, 0), 0.6f).setOnComplete(() =>
            {
                Map4_LightImage.transform.localPosition = new Vector3(-534, 543, 0);
                LeanTween.scaleY(Map4_LightImage, 1, 0);
                LeanTween.alpha(Map4_LightImage.GetComponent<RectTransform>(), 1, 0);
                LeanTween.alpha(Map4_LightImage2.GetComponent<RectTransform>(), 1, 0);
                LeanTween.moveLocal(Map4_LightImage, new Vector3(-362, 368, 0), 0.2f).setEase(LeanTweenType.easeOutSine);
            }).setEase(LeanTweenType.easeInSine);
            yield return new WaitForSeconds(5);
        }
    }
    IEnumerator Map5Ani()
    {
        yield return new WaitForEndOfFrame();
        // The light background starts fully white and then pulses down to alpha 0.2 and back,
        // taking 5 s each way, until StopMapAni or OpenMap cancels it.
        Map5_LightBgImage.GetComponent<UnityEngine.UI.Image>().color = Color.white;
        LeanTween.alpha(Map5_LightBgImage.GetComponent<RectTransform>(), 0.2f, 5).setLoopPingPong(-1).setEase(LeanTweenType.easeInOutSine);
        // Even-indexed flames stretch at t = 0, odd ones at 0.4, even ones shrink at 0.6, odd ones
        // at 1.0, and the loop restarts at 1.2 s. Each tween lasts 0.6 s, so a flame finishes
        // stretching just as its shrink begins.
        while (true)
        {
            LeanTween.scale(Map5_Fire[0], new Vector3(0.9f, 1.2f, 1), 0.6f).setEase(LeanTweenType.easeInOutSine);
            LeanTween.scale(Map5_Fire[2], new Vector3(0.9f, 1.2f, 1), 0.6f).setEase(LeanTweenType.easeInOutSine);
            LeanTween.scale(Map5_Fire[4], new Vector3(0.9f, 1.2f, 1), 0.6f).setEase(LeanTweenType.easeInOutSine);
            yield return new WaitForSeconds(0.4f);
            LeanTween.scale(Map5_Fire[1], new Vector3(0.9f, 1.2f, 1), 0.6f).setEase(LeanTweenType.easeInOutSine);
            LeanTween.scale(Map5_Fire[3], new Vector3(0.9f, 1.2f, 1), 0.6f).setEase(LeanTweenType.easeInOutSine);
            LeanTween.scale(Map5_Fire[5], new Vector3(0.9f, 1.2f, 1), 0.6f).setEase(LeanTweenType.easeInOutSine);
            yield return new WaitForSeconds(0.2f);
            LeanTween.scale(Map5_Fire[0], Vector3.one, 0.6f).setEase(LeanTweenType.easeInOutSine);
            LeanTween.scale(Map5_Fire[2], Vector3.one, 0.6f).setEase(LeanTweenType.easeInOutSine);
            LeanTween.scale(Map5_Fire[4], Vector3.one, 0.6f).setEase(LeanTweenType.easeInOutSine);
            yield return new WaitForSeconds(0.4f);
            LeanTween.scale(Map5_Fire[1], Vector3.one, 0.6f).setEase(LeanTweenType.easeInOutSine);
            LeanTween.scale(Map5_Fire[3], Vector3.one, 0.6f).setEase(LeanTweenType.easeInOutSine);
            LeanTween.scale(Map5_Fire[5], Vector3.one, 0.6f).setEase(LeanTweenType.easeInOutSine);
            yield return new WaitForSeconds(0.2f);
        }
    }
    /// <summary>
    /// The quill ping-pongs to −10 degrees every 3 s. The two flames follow the same 1.2 s
    /// stretch-and-shrink timing as the map 5 fire.
    /// </summary>
    IEnumerator Map6Ani()
    {
        yield return new WaitForEndOfFrame();
        LeanTween.rotateZ(Map6_Quill, -10, 3f).setLoopPingPong(-1).setEase(LeanTweenType.easeInOutSine);
        while (true)
        {
            LeanTween.scale(Map6_Fire[0], new Vector3(0.9f, 1.2f, 1), 0.6f).setEase(LeanTweenType.easeInOutSine);
            yield return new WaitForSeconds(0.4f);
            LeanTween.scale(Map6_Fire[1], new Vector3(0.9f, 1.2f, 1), 0.6f).setEase(LeanTweenType.easeInOutSine);
            yield return new WaitForSeconds(0.2f);
            LeanTween.scale(Map6_Fire[0], Vector3.one, 0.6f).setEase(LeanTweenType.easeInOutSine);
            yield return new WaitForSeconds(0.4f);
            LeanTween.scale(Map6_Fire[1], Vector3.one, 0.6f).setEase(LeanTweenType.easeInOutSine);
            yield return new WaitForSeconds(0.2f);
        }
    }
    /// <summary>
    /// The drink leaf ping-pongs to −10 degrees every 2 s. The three bulb segments pass the same
    /// three colours along by one position each second, so the pattern repeats every 3 s.
    /// </summary>
    IEnumerator Map7Ani()
    {
        yield return new WaitForEndOfFrame();
        LeanTween.rotateZ(Map7_DrinkLeaf, -10, 2f).setLoopPingPong(-1).setEase(LeanTweenType.easeInOutSine);
        while (true)
        {
            Map7_BulbSplit[0].GetComponent<UnityEngine.UI.Image>().color = new Color(0.9411765f, 0.34901962f, 0.25490198f);
            Map7_BulbSplit[1].GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1);
            Map7_BulbSplit[2].GetComponent<UnityEngine.UI.Image>().color = new Color(0.003921569f, 0.7411765f, 0.94509804f);
            yield return new WaitForSeconds(1);
            Map7_BulbSplit[0].GetComponent<UnityEngine.UI.Image>().color = new Color(0.003921569f, 0.7411765f, 0.94509804f);
            Map7_BulbSplit[1].GetComponent<UnityEngine.UI.Image>().color = new Color(0.9411765f, 0.34901962f, 0.25490198f);
            Map7_BulbSplit[2].GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1);
            yield return new WaitForSeconds(1);
            Map7_BulbSplit[0].GetComponent<UnityEngine.UI.Image>().color = new Color(1, 1, 1);
            Map7_BulbSplit[1].GetComponent<UnityEngine.UI.Image>().color = new Color(0.003921569f, 0.7411765f, 0.94509804f);
            Map7_BulbSplit[2].GetComponent<UnityEngine.UI.Image>().color = new Color(0.9411765f, 0.34901962f, 0.25490198f);
            yield return new WaitForSeconds(1);
        }
    }
    /// <summary>
    /// Each cloud first drifts from its current X to −1200 over its own first duration. It then
    /// jumps to 1200 and loops from 1200 to −1200 with a second duration. For example, cloud 3
    /// takes 12 s for its first pass and then 52 s for every later one. The coroutine ends once
    /// these tweens are started.
    /// </summary>
    IEnumerator Map8Ani()
    {
        yield return new WaitForEndOfFrame();
        LeanTween.moveLocalX(Map8_Cloud[1], -1200, 54).setOnComplete(() => { Map8_Cloud[1].transform.localPosition = new Vector3(1200, Map8_Cloud[1].transform.localPosition.y, 0); LeanTween.moveLocalX(Map8_Cloud[1], -1200, 48).setLoopClamp(); });
        LeanTween.moveLocalX(Map8_Cloud[3], -1200, 12).setOnComplete(() => { Map8_Cloud[3].transform.localPosition = new Vector3(1200, Map8_Cloud[3].transform.localPosition.y, 0); LeanTween.moveLocalX(Map8_Cloud[3], -1200, 52).setLoopClamp(); });
        LeanTween.moveLocalX(Map8_Cloud[2], -1200, 72).setOnComplete(() => { Map8_Cloud[2].transform.localPosition = new Vector3(1200, Map8_Cloud[2].transform.localPosition.y, 0); LeanTween.moveLocalX(Map8_Cloud[2], -1200, 64).setLoopClamp(); });
        LeanTween.moveLocalX(Map8_Cloud[6], -1200, 16).setOnComplete(() => { Map8_Cloud[6].transform.localPosition = new Vector3(1200, Map8_Cloud[6].transform.localPosition.y, 0); LeanTween.moveLocalX(Map8_Cloud[6], -1200, 56).setLoopClamp(); });
        LeanTween.moveLocalX(Map8_Cloud[5], -1200, 58).setOnComplete(() => { Map8_Cloud[5].transform.localPosition = new Vector3(1200, Map8_Cloud[5].transform.localPosition.y, 0); LeanTween.moveLocalX(Map8_Cloud[5], -1200, 58).setLoopClamp(); });
        LeanTween.moveLocalX(Map8_Cloud[4], -1200, 58).setOnComplete(() => { Map8_Cloud[4].transform.localPosition = new Vector3(1200, Map8_Cloud[4].transform.localPosition.y, 0); LeanTween.moveLocalX(Map8_Cloud[4], -1200, 68).setLoopClamp(); });
        LeanTween.moveLocalX(Map8_Cloud[0], -1200, 46).setOnComplete(() => { Map8_Cloud[0].transform.localPosition = new Vector3(1200, Map8_Cloud[0].transform.localPosition.y, 0); LeanTween.moveLocalX(Map8_Cloud[0], -1200, 50).setLoopClamp(); });
        LeanTween.moveLocalX(Map8_Cloud[7], -1200, 66).setOnComplete(() => { Map8_Cloud[7].transform.localPosition = new Vector3(1200, Map8_Cloud[7].transform.localPosition.y, 0); LeanTween.moveLocalX(Map8_Cloud[7], -1200, 66).setLoopClamp(); });
        LeanTween.moveLocalX(Map8_Cloud[8], -1200, 62).setOnComplete(() => { Map8_Cloud[8].transform.localPosition = new Vector3(1200, Map8_Cloud[8].transform.localPosition.y, 0); LeanTween.moveLocalX(Map8_Cloud[8], -1200, 60).setLoopClamp(); });

    }
    /// <summary>
    /// Six leaves sway back and forth at 5, 7 or 10 degrees with a 3 s ping-pong. The boat drifts
    /// from the X that open or restart gave it to −1200 in 18 s, then loops from 1200 to −1200
    /// every 35 s.
    /// </summary>
    IEnumerator Map9Ani()
    {
        yield return new WaitForEndOfFrame();
        LeanTween.rotateZ(Map9_TreeLeaf[0], 5f, 3f).setLoopPingPong(-1).setEase(LeanTweenType.easeInOutSine);
        LeanTween.rotateZ(Map9_TreeLeaf[1], 7f, 3f).setLoopPingPong(-1).setEase(LeanTweenType.easeInOutSine);
        LeanTween.rotateZ(Map9_TreeLeaf[2], 10f, 3f).setLoopPingPong(-1).setEase(LeanTweenType.easeInOutSine);
        LeanTween.rotateZ(Map9_TreeLeaf[3], 5f, 3f).setLoopPingPong(-1).setEase(LeanTweenType.easeInOutSine);
        LeanTween.rotateZ(Map9_TreeLeaf[4], 7f, 3f).setLoopPingPong(-1).setEase(LeanTweenType.easeInOutSine);
        LeanTween.rotateZ(Map9_TreeLeaf[5], 10f, 3f).setLoopPingPong(-1).setEase(LeanTweenType.easeInOutSine);
        LeanTween.moveLocalX(Map9_Boat, -1200, 18).setOnComplete(() => { Map9_Boat.transform.localPosition = new Vector3(1200, Map9_Boat.transform.localPosition.y, 0); LeanTween.moveLocalX(Map9_Boat, -1200, 35).setLoopClamp(); });
    }

    //MapAnimation
    IEnumerator Map1OpenAni()
    {
        // Cancels leftover tweens, sets every Image back to full alpha (CloseMap had faded them to
        // 0) and restores the recorded scale and rotation, all before the first wait so the reset
        // lands in the same frame.
        int ObjId = 0;
        foreach (GameObject all in Map1_All)
        {
            LeanTween.cancel(all);
            if (all.GetComponent<UnityEngine.UI.Image>() != null)
            {
                all.GetComponent<UnityEngine.UI.Image>().color = new Color(all.GetComponent<UnityEngine.UI.Image>().color.r, all.GetComponent<UnityEngine.UI.Image>().color.g, all.GetComponent<UnityEngine.UI.Image>().color.b, 1);
            }
            all.transform.localScale = MapDataList1[ObjId].originScale;
            all.transform.eulerAngles = MapDataList1[ObjId].originRotation;
            ObjId++;
        }
        // This 0.3 s wait matches the button-group slide that OpenMap starts, so the pop-ins begin
        // once the slide is over.
        yield return new WaitForSeconds(0.3f);

        // Each pop-in tweens an object's Y scale from its recorded value to 1. The timeline is 0.3
        // s for the table and chandelier, 0.5 s for the chair, 0.6 s for the faucet, then 0.8, 0.9
        // and 1.0 s for the wine, high cup and low cup.
        LeanTween.scaleY(Map1_Table, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleY(Map1_Chandelier, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime * 2.0f);

        LeanTween.scaleY(Map1_Chair, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);

        LeanTween.scaleY(Map1_Faucet, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime * 2.0f);

        LeanTween.scaleY(Map1_Wine, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map1_HighCup, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map1_LowCup, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);

        // The light comes on at 1.1 s, and the idle animation starts at 1.2 s.
        Map1_Light.SetActive(true);
        yield return new WaitForSeconds(GapTime);

        // Started by name through PlayMapAni so that StopMapAni(0) can end it.
        PlayMapAni(0);
    }
    IEnumerator Map2OpenAni()
    {
        int ObjId = 0;
        foreach (GameObject all in Map2_All)
        {
            LeanTween.cancel(all);
            if (all.GetComponent<UnityEngine.UI.Image>() != null)
            {
                all.GetComponent<UnityEngine.UI.Image>().color = new Color(all.GetComponent<UnityEngine.UI.Image>().color.r, all.GetComponent<UnityEngine.UI.Image>().color.g, all.GetComponent<UnityEngine.UI.Image>().color.b, 1);
            }
            all.transform.localScale = MapDataList2[ObjId].originScale;
            all.transform.eulerAngles = MapDataList2[ObjId].originRotation;
            ObjId++;
        }
        // The floor fades in alongside the reset, reversing the fade-out in CloseMap.
        LeanTween.alpha(Map2_Floor.GetComponent<RectTransform>(), 1, 0.3f).setEase(LeanTweenType.easeInOutSine);
        //Wait
        yield return new WaitForSeconds(0.3f);

        LeanTween.scaleY(Map2_Sun, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        // Each cactus pops 0.05 s after the one before it. The sun starts at the same moment as
        // the first cactus.
        foreach (GameObject cactus in Map2_Cactus)
        {
            LeanTween.scaleY(cactus, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
            yield return new WaitForSeconds(GapTime / 2);
        }
        LeanTween.scaleY(Map2_Banner[0], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map2_Banner[1], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);

        PlayMapAni(1);
    }
    IEnumerator Map3OpenAni()
    {
        int ObjId = 0;
        foreach (GameObject all in Map3_All)
        {
            LeanTween.cancel(all);
            if (all.GetComponent<UnityEngine.UI.Image>() != null)
            {
                all.GetComponent<UnityEngine.UI.Image>().color = new Color(all.GetComponent<UnityEngine.UI.Image>().color.r, all.GetComponent<UnityEngine.UI.Image>().color.g, all.GetComponent<UnityEngine.UI.Image>().color.b, 1);
            }
            all.transform.localScale = MapDataList3[ObjId].originScale;
            all.transform.eulerAngles = MapDataList3[ObjId].originRotation;
            ObjId++;
        }
        LeanTween.alpha(Map3_Floor.GetComponent<RectTransform>(), 1, 0.3f).setEase(LeanTweenType.easeInOutSine);
        //Wait
        yield return new WaitForSeconds(0.3f);

        // The light image comes back first, then the two chairs scale uniformly to one. The
        // umbrella grows on X rather than Y.
        Map3_LightImage.SetActive(true);
        LeanTween.scale(Map3_Chair, Vector3.one, elasticTime).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scale(Map3_Chair2, Vector3.one, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map3_Table, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleX(Map3_Umberlla, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime * 2);
        // The cup, plant, wine, second cup and food follow one another at 0.05 s intervals.
        LeanTween.scaleY(Map3_Cup, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime / 2);
        LeanTween.scaleY(Map3_Plant, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime / 2);
        LeanTween.scaleY(Map3_Wine, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime / 2);
        LeanTween.scaleY(Map3_Cup2, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime / 2);
        LeanTween.scaleY(Map3_Food, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime / 2);

        PlayMapAni(2);
    }
    IEnumerator Map4OpenAni()
    {
        int ObjId = 0;
        foreach (GameObject all in Map4_All)
        {
            LeanTween.cancel(all);
            if (all.GetComponent<UnityEngine.UI.Image>() != null)
            {
                all.GetComponent<UnityEngine.UI.Image>().color = new Color(all.GetComponent<UnityEngine.UI.Image>().color.r, all.GetComponent<UnityEngine.UI.Image>().color.g, all.GetComponent<UnityEngine.UI.Image>().color.b, 1);
            }
            all.transform.localScale = MapDataList4[ObjId].originScale;
            all.transform.eulerAngles = MapDataList4[ObjId].originRotation;
            ObjId++;
        }
        // Each mirror cosmic image has its tweens cancelled and its alpha set to 0.7 directly, so
        // the reset above that sets alpha to 1 does not leave it fully opaque.
        foreach (GameObject obj in Map4_MirrorCosmic)
        {
            LeanTween.cancel(obj);
            obj.GetComponent<UnityEngine.UI.Image>().color = new Color(obj.GetComponent<UnityEngine.UI.Image>().color.r, obj.GetComponent<UnityEngine.UI.Image>().color.g, obj.GetComponent<UnityEngine.UI.Image>().color.b, 0.7f);
        }
        LeanTween.cancel(Map4_Mirrorhanger);
        // A zero-length alpha tween applies 0.7 to the hanger. Map4OpenAni cancels the hanger's
        // tweens first so nothing left over can override that value.
        LeanTween.alpha(Map4_Mirrorhanger.GetComponent<RectTransform>(), 0.7f, 0).setEase(LeanTweenType.easeInOutSine);
        LeanTween.alpha(Map4_Floor.GetComponent<RectTransform>(), 1, 0.3f).setEase(LeanTweenType.easeInOutSine);
        //Wait
        yield return new WaitForSeconds(0.3f);

        LeanTween.scaleX(Map4_Table, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map4_Chair, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scale(Map4_Mirror, Vector3.one, elasticTime).setEase(LeanTweenType.easeOutElastic);
        // A 0.3 s pause after the mirror. The four cosmic pairs then grow 0.05 s apart, and the
        // hanger pair comes 0.1 s after the last of them.
        yield return new WaitForSeconds(GapTime * 3);

        LeanTween.scaleY(Map4_MirrorCosmic[0], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleY(Map4_Cosmic[0], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime / 2);
        LeanTween.scaleY(Map4_MirrorCosmic[1], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleY(Map4_Cosmic[1], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime / 2);
        LeanTween.scaleY(Map4_MirrorCosmic[2], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleY(Map4_Cosmic[2], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime / 2);
        LeanTween.scaleY(Map4_MirrorCosmic[3], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleY(Map4_Cosmic[3], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);

        LeanTween.scaleY(Map4_Mirrorhanger, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleY(Map4_Hanger, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);

        PlayMapAni(3);
    }
    IEnumerator Map5OpenAni()
    {
        int ObjId = 0;
        foreach (GameObject all in Map5_All)
        {
            LeanTween.cancel(all);
            if (all.GetComponent<UnityEngine.UI.Image>() != null)
            {
                all.GetComponent<UnityEngine.UI.Image>().color = new Color(all.GetComponent<UnityEngine.UI.Image>().color.r, all.GetComponent<UnityEngine.UI.Image>().color.g, all.GetComponent<UnityEngine.UI.Image>().color.b, 1);
            }
            all.transform.localScale = MapDataList5[ObjId].originScale;
            all.transform.eulerAngles = MapDataList5[ObjId].originRotation;
            ObjId++;
        }
        LeanTween.alpha(Map5_Floor.GetComponent<RectTransform>(), 1, 0.3f).setEase(LeanTweenType.easeInOutSine);
        //Wait
        yield return new WaitForSeconds(0.3f);

        // The light image is turned back on here because CloseMap hid it. The beer machine is then
        // tweened on X.
        Map5_LightImage.SetActive(true);
        LeanTween.scaleX(Map5_BeerMachine, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleX(Map5_BeerMachine, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map5_Box, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map5_Chandelier, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        // The light background fades from the 0 that OpenMap set up to full over 0.3 s. Map5Ani
        // then sets it to white and starts its pulse.
        LeanTween.alpha(Map5_LightBgImage.GetComponent<RectTransform>(), 1, 0.3f).setEase(LeanTweenType.easeInOutSine);
        // The six flames pop 0.05 s apart in array order, unlike the paired order of the idle
        // loop.
        foreach (GameObject fire in Map5_Fire)
        {
            LeanTween.scaleY(fire, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
            yield return new WaitForSeconds(GapTime / 2);
        }
        LeanTween.scaleY(Map5_Cloth, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map5_Wine, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map5_Cup, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);

        PlayMapAni(4);
    }
    IEnumerator Map6OpenAni()
    {
        int ObjId = 0;
        foreach (GameObject all in Map6_All)
        {
            LeanTween.cancel(all);
            if (all.GetComponent<UnityEngine.UI.Image>() != null)
            {
                all.GetComponent<UnityEngine.UI.Image>().color = new Color(all.GetComponent<UnityEngine.UI.Image>().color.r, all.GetComponent<UnityEngine.UI.Image>().color.g, all.GetComponent<UnityEngine.UI.Image>().color.b, 1);
            }
            all.transform.localScale = MapDataList6[ObjId].originScale;
            all.transform.eulerAngles = MapDataList6[ObjId].originRotation;
            ObjId++;
        }
        //Wait
        yield return new WaitForSeconds(0.3f);

        // Cloth 0 comes first, and cloths 1 and 2 follow together 0.1 s later. After that the
        // coffin grows on X and the rest grow on Y, one group per 0.1 s step.
        LeanTween.scaleY(Map6_Cloth[0], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map6_Cloth[1], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleY(Map6_Cloth[2], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleX(Map6_Coffin, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map6_Table, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map6_Candle[0], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleY(Map6_Candle[1], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map6_Fire[0], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleY(Map6_Fire[1], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map6_Parchment[0], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleY(Map6_Parchment[1], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map6_Ink, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map6_Quill, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);

        PlayMapAni(5);
    }
    IEnumerator Map7OpenAni()
    {
        int ObjId = 0;
        foreach (GameObject all in Map7_All)
        {
            LeanTween.cancel(all);
            if (all.GetComponent<UnityEngine.UI.Image>() != null)
            {
                all.GetComponent<UnityEngine.UI.Image>().color = new Color(all.GetComponent<UnityEngine.UI.Image>().color.r, all.GetComponent<UnityEngine.UI.Image>().color.g, all.GetComponent<UnityEngine.UI.Image>().color.b, 1);
            }
            all.transform.localScale = MapDataList7[ObjId].originScale;
            all.transform.eulerAngles = MapDataList7[ObjId].originRotation;
            ObjId++;
        }
        //Wait
        yield return new WaitForSeconds(0.3f);

        // One element per 0.1 s step. The drum, bulb and drink leaf grow on X, the ukulele
        // uniformly, and the rest on Y.
        LeanTween.scaleY(Map7_Table, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map7_Chair, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map7_Roof, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleX(Map7_Drum, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scale(Map7_Uklele, Vector3.one, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleX(Map7_Bulb, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map7_DrinkGroup, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleX(Map7_DrinkLeaf, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);

        PlayMapAni(6);
    }
    IEnumerator Map8OpenAni()
    {
        int ObjId = 0;
        foreach (GameObject all in Map8_All)
        {
            LeanTween.cancel(all);
            if (all.GetComponent<UnityEngine.UI.Image>() != null)
            {
                all.GetComponent<UnityEngine.UI.Image>().color = new Color(all.GetComponent<UnityEngine.UI.Image>().color.r, all.GetComponent<UnityEngine.UI.Image>().color.g, all.GetComponent<UnityEngine.UI.Image>().color.b, 1);
            }
            all.transform.localScale = MapDataList8[ObjId].originScale;
            all.transform.eulerAngles = MapDataList8[ObjId].originRotation;
            ObjId++;
        }
        // Puts each cloud back at the X recorded in getOriginalData, so the first leg of Map8Ani
        // starts from the same place every time the map opens.
        int CloudId = 0;
        foreach (GameObject cloud in Map8_Cloud)
        {
            cloud.transform.transform.localPosition = new Vector3(CloudLocalPositionX[CloudId], cloud.transform.transform.localPosition.y, 0);
            CloudId++;
        }
        LeanTween.cancel(Map8_Castal[1]);
        // Index 1 of the castle, ground, second ground, tree and bridge is set to 0.2 alpha with
        // zero-length tweens. These run after the full-alpha reset above, so they replace it.
        LeanTween.alpha(Map8_Castal[1].GetComponent<RectTransform>(), 0.2f, 0).setEase(LeanTweenType.easeInOutSine);
        LeanTween.cancel(Map8_Ground[1]);
        LeanTween.alpha(Map8_Ground[1].GetComponent<RectTransform>(), 0.2f, 0).setEase(LeanTweenType.easeInOutSine);
        LeanTween.cancel(Map8_Ground2[1]);
        LeanTween.alpha(Map8_Ground2[1].GetComponent<RectTransform>(), 0.2f, 0).setEase(LeanTweenType.easeInOutSine);
        LeanTween.cancel(Map8_Tree[1]);
        LeanTween.alpha(Map8_Tree[1].GetComponent<RectTransform>(), 0.2f, 0).setEase(LeanTweenType.easeInOutSine);
        LeanTween.cancel(Map8_Bridge[1]);
        LeanTween.alpha(Map8_Bridge[1].GetComponent<RectTransform>(), 0.2f, 0).setEase(LeanTweenType.easeInOutSine);
        //Wait
        yield return new WaitForSeconds(0.3f);

        // The four mountains grow 0.05 s apart. Mountains 4 and 5 grow on X later in the sequence.
        LeanTween.scaleY(Map8_Mountain[0], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime / 2);
        LeanTween.scaleY(Map8_Mountain[1], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime / 2);
        LeanTween.scaleY(Map8_Mountain[2], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime / 2);
        LeanTween.scaleY(Map8_Mountain[3], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime / 2);

        CloudId = 0;
        foreach (GameObject cloud in Map8_Cloud)
        {
            // Clouds grow to their own uniform size from CloudLocalScale rather than to 1. Cloud
            // 0, for example, ends at 0.45 in X and Y.
            LeanTween.scale(cloud, new Vector3(CloudLocalScale[CloudId], CloudLocalScale[CloudId], 1), elasticTime).setEase(LeanTweenType.easeOutElastic);
            CloudId++;
        }
        // Each layer pair (ground, second ground, tree) pops together, 0.1 s apart. They are
        // followed by the single tree, the side mountains, the castle pair and the bridge pair.
        LeanTween.scaleY(Map8_Ground[0], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleY(Map8_Ground[1], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map8_Ground2[0], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleY(Map8_Ground2[1], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map8_Tree[0], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleY(Map8_Tree[1], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map8_Tree2, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleX(Map8_Mountain[4], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleX(Map8_Mountain[5], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map8_Castal[0], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleY(Map8_Castal[1], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleX(Map8_Bridge[0], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleX(Map8_Bridge[1], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        PlayMapAni(7);
    }
    IEnumerator Map9OpenAni()
    {
        int ObjId = 0;
        foreach (GameObject all in Map9_All)
        {
            LeanTween.cancel(all);
            if (all.GetComponent<UnityEngine.UI.Image>() != null)
            {
                all.GetComponent<UnityEngine.UI.Image>().color = new Color(all.GetComponent<UnityEngine.UI.Image>().color.r, all.GetComponent<UnityEngine.UI.Image>().color.g, all.GetComponent<UnityEngine.UI.Image>().color.b, 1);
            }
            all.transform.localScale = MapDataList9[ObjId].originScale;
            all.transform.eulerAngles = MapDataList9[ObjId].originRotation;
            ObjId++;
        }
        // The boat is placed at local X 100 so that Map9Ani's first 18 s leg starts from there.
        Map9_Boat.transform.localPosition = new Vector3(100, Map9_Boat.transform.localPosition.y, Map9_Boat.transform.localPosition.z);
        //Wait
        yield return new WaitForSeconds(0.3f);

        LeanTween.scaleY(Map9_Mountain[0], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        LeanTween.scaleY(Map9_Mountain[1], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        // Trees 0 to 3 grow on X 0.1 s apart. Tree 4 pops later, after the houses and the boat.
        for (int i = 0; i < 4; i++)
        {
            LeanTween.scaleX(Map9_Tree[i], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
            yield return new WaitForSeconds(GapTime);
        }
        LeanTween.scaleY(Map9_House[0], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map9_House[1], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleY(Map9_Boat, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        LeanTween.scaleX(Map9_Tree[4], 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(GapTime);
        // All leaves pop together, followed by a single 0.1 s wait before the idle sway starts.
        foreach (GameObject tree in Map9_TreeLeaf)
        {
            LeanTween.scaleY(tree, 1, elasticTime).setEase(LeanTweenType.easeOutElastic);
        }
        yield return new WaitForSeconds(GapTime);
        PlayMapAni(8);
    }

    //restartAnimation
    IEnumerator Map1Restart()
    {
        // Skips the pop-in. Objects are set straight to scale one rather than their recorded
        // scale, and only their rotation comes from the snapshot. Alpha is left as it is.
        int ObjId = 0;
        foreach (GameObject all in Map1_All)
        {
            LeanTween.cancel(all);
            all.transform.localScale = Vector3.one;
            all.transform.eulerAngles = MapDataList1[ObjId].originRotation;
            ObjId++;
        }
        // The light is turned on at once, then the idle loop starts 0.1 s later.
        Map1_Light.SetActive(true);
        yield return new WaitForSeconds(GapTime);

        PlayMapAni(0);
    }
    IEnumerator Map2Restart()
    {
        int ObjId = 0;
        foreach (GameObject all in Map2_All)
        {
            LeanTween.cancel(all);
            all.transform.localScale = Vector3.one;
            all.transform.eulerAngles = MapDataList2[ObjId].originRotation;
            ObjId++;
        }
        yield return new WaitForSeconds(GapTime);

        PlayMapAni(1);
    }
    /// <summary>
    /// Same reset as the other restarts, but the light image is turned on only after a 0.3 s wait,
    /// and the idle loop starts 0.1 s after that.
    /// </summary>
    IEnumerator Map3Restart()
    {
        int ObjId = 0;
        foreach (GameObject all in Map3_All)
        {
            LeanTween.cancel(all);
            all.transform.localScale = Vector3.one;
            all.transform.eulerAngles = MapDataList3[ObjId].originRotation;
            ObjId++;
        }
        //Wait
        yield return new WaitForSeconds(0.3f);

        Map3_LightImage.SetActive(true);
        yield return new WaitForSeconds(GapTime);

        PlayMapAni(2);
    }
    IEnumerator Map4Restart()
    {
        int ObjId = 0;
        foreach (GameObject all in Map4_All)
        {
            LeanTween.cancel(all);
            all.transform.localScale = Vector3.one;
            all.transform.eulerAngles = MapDataList4[ObjId].originRotation;
            ObjId++;
        }
        // Reapplies the 0.7 alpha to the mirror cosmic images and the hanger, the same values
        // Map4OpenAni sets.
        foreach (GameObject obj in Map4_MirrorCosmic)
        {
            LeanTween.cancel(obj);
            obj.GetComponent<UnityEngine.UI.Image>().color = new Color(obj.GetComponent<UnityEngine.UI.Image>().color.r, obj.GetComponent<UnityEngine.UI.Image>().color.g, obj.GetComponent<UnityEngine.UI.Image>().color.b, 0.7f);
        }
        LeanTween.cancel(Map4_Mirrorhanger);
        LeanTween.alpha(Map4_Mirrorhanger.GetComponent<RectTransform>(), 0.7f, 0).setEase(LeanTweenType.easeInOutSine);
        yield return new WaitForSeconds(GapTime);

        PlayMapAni(3);
    }
    IEnumerator Map5Restart()
    {
        int ObjId = 0;
        foreach (GameObject all in Map5_All)
        {
            LeanTween.cancel(all);
            all.transform.localScale = Vector3.one;
            all.transform.eulerAngles = MapDataList5[ObjId].originRotation;
            ObjId++;
        }
        // Map5Ani sets the light background itself, so only the light image needs to be turned
        // back on.
        Map5_LightImage.SetActive(true);
        yield return new WaitForSeconds(GapTime);

        PlayMapAni(4);
    }
    IEnumerator Map6Restart()
    {
        int ObjId = 0;
        foreach (GameObject all in Map6_All)
        {
            LeanTween.cancel(all);
            all.transform.localScale = Vector3.one;
            all.transform.eulerAngles = MapDataList6[ObjId].originRotation;
            ObjId++;
        }
        yield return new WaitForSeconds(GapTime);

        PlayMapAni(5);
    }
    IEnumerator Map7Restart()
    {
        int ObjId = 0;
        foreach (GameObject all in Map7_All)
        {
            LeanTween.cancel(all);
            all.transform.localScale = Vector3.one;
            all.transform.eulerAngles = MapDataList7[ObjId].originRotation;
            ObjId++;
        }
        yield return new WaitForSeconds(GapTime);

        PlayMapAni(6);
    }
    IEnumerator Map8Restart()
    {
        int ObjId = 0;
        foreach (GameObject all in Map8_All)
        {
            LeanTween.cancel(all);
            all.transform.localScale = Vector3.one;
            all.transform.eulerAngles = MapDataList8[ObjId].originRotation;
            ObjId++;
        }
        int CloudId = 0;
        // The clouds' scales come from CloudLocalScale and override the scale of one set by the
        // loop above. Their X goes back to the recorded start so the drift begins from the same
        // point as after an open.
        foreach (GameObject cloud in Map8_Cloud)
        {
            cloud.transform.transform.localPosition = new Vector3(CloudLocalPositionX[CloudId], cloud.transform.transform.localPosition.y, 0);
            cloud.transform.localScale = new Vector3(CloudLocalScale[CloudId], CloudLocalScale[CloudId], 1);
            CloudId++;
        }
        yield return new WaitForSeconds(GapTime);

        PlayMapAni(7);
    }
    IEnumerator Map9Restart()
    {
        int ObjId = 0;
        foreach (GameObject all in Map9_All)
        {
            LeanTween.cancel(all);
            all.transform.localScale = Vector3.one;
            all.transform.eulerAngles = MapDataList9[ObjId].originRotation;
            ObjId++;
        }
        // Puts the boat back at X 100, matching Map9OpenAni, before the drift tween starts again.
        Map9_Boat.transform.localPosition = new Vector3(100, Map9_Boat.transform.localPosition.y, Map9_Boat.transform.localPosition.z);
        yield return new WaitForSeconds(GapTime);

        PlayMapAni(8);
    }
    /// <summary>
    /// The starting local X of each cloud, filled by getOriginalData. It has nine slots, matched by
    /// index to Map8_Cloud.
    /// </summary>
    float[] CloudLocalPositionX = new float[9];
    /// <summary>
    /// The final uniform X and Y scale for each cloud, matched by index to Map8_Cloud. Map8OpenAni
    /// tweens the clouds to these sizes, and Map8Restart sets them directly.
    /// </summary>
    float[] CloudLocalScale = new float[] { 0.45f, 1, 0.45f, 0.5f, 0.6f, 0.9f, 0.6f, 0.45f, 0.6f };
}
