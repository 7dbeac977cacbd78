/*
 * Drives the front-end UI of a map-based level selector: the home title screen, sliding between
 * maps, a lock overlay for maps past the player's progress, a post-card share screen after a map
 * is cleared, and modal text, input, rating and social panels. Nearly every transition is a
 * LeanTween animation or a coroutine with timed waits, and most of them blend the camera blur (the
 * static Bland fields) and a dimming board in or out. Progress and the current map live in
 * TechMgr.Datastore.GameDb, shared with GameScene, LevelMenu and CreateLevel, whose singletons
 * this class drives. The home, map and panel handlers do nothing while the static
 * GameScene.changing flag is set; animations set it and clear it when their last step ends.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Coroutines started by name (TapTextAni, LockMap, unLockMap, changeMapText and the four button
/// pulse loops) are also stopped by name in this class; Unity's StopCoroutine(string) only finds
/// coroutines started with the string overload, so these must keep being started that way.
/// </summary>
public class NoBlurCanvus : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake; other scripts reach this UI through it, and a later instance would
    /// replace an earlier one.
    /// </summary>
    public static NoBlurCanvus instance;
    public GameObject TapText;
    /// <summary>
    /// Three title pieces. Entries 0–2 slide down 13 units to show and up 13 units to hide, and the
    /// two offsets must stay equal or the titles drift on each home round trip.
    /// </summary>
    public GameObject[] TitleText;
    public GameObject BlandButton, BlandBoard;
    public GameObject BlockLock, BlockText;
    /// <summary>
    /// Index 0 is placed at negative x and index 1 at positive x; the arrow methods hide 0 on map 0
    /// and 1 on the last map, matching the bounds used by MapDown and MapUp.
    /// </summary>
    public GameObject[] LeftRightButton;
    /// <summary>
    /// MainCamera's object is used here only as the owner of the blur tweens, so cancelling tweens
    /// on it would also cancel any blur ramp in progress.
    /// </summary>
    public Camera MainCamera, HomeCamera;
    public GameObject PostCard;
    /// <summary>
    /// Entries 0–2 are tinted from palette slots 6–8 in MapPassAni; only entry 0 is shown, scaled
    /// and hidden by this class.
    /// </summary>
    public GameObject[] Banner;
    public GameObject ShareText;
    public GameObject ShareButton, ShareCloseButton;
    /// <summary>
    /// One sprite per map, indexed by targetMapID; MapPassAni shows it and Share encodes its
    /// texture.
    /// </summary>
    public Sprite[] PostCardSprite;
    public GameObject JohnGroup, JohnBoard, JohnText;
    public GameObject CloseJohnButton;
    /// <summary>
    /// Entries 0, 1 and 3 are used; entry 3 serves both the rating panel and the page panel.
    /// </summary>
    public GameObject[] John;
    public GameObject FakeFloor;
    public GameObject RateUsButton, RateUsText;
    public GameObject FBPageButton;
    public GameObject FBGroup, FBButton, FBButtonBG, FBButtonFloor;
    public GameObject FBCloseButton, FBTitleText, FBText;
    public GameObject[] FBCocktailImage;
    public GameObject ReviveGroup;
    public GameObject ReviveText;
    public GameObject ReviveBeer;
    public GameObject ReviveButton;
    public GameObject NoReviveButton;
    public GameObject[] ReviveBeerPart;

    /// <summary>
    /// Which panel openJohnOrFB built last (0–4). closeJohnOrFB tears down the matching elements,
    /// so this must be set before the panel can be closed.
    /// </summary>
    private int nowJohnType;

    /// <summary>
    /// Post id stored by openJohnOrFB cases 3 and 4. FB uses it to choose an address (0 is the
    /// fixed page, 1–9 remote posts); case 4 and its close use it minus one as an index, so there
    /// it must be at least 1.
    /// </summary>
    private int FBButtonID;

    /// <summary>
    /// Seconds for a newly selected map to slide to x = 0.
    /// </summary>
    private float changeSpeed = 0.3f;

    private Texture PosterTex;

    /// <summary>
    /// Exit flag for the TapTextAni loop. TapTextAni resets it to false when it starts, so setting
    /// it only takes effect once the loop is running.
    /// </summary>
    public static bool Stop;

    // Use this for initialization
    void Awake()
    {
        Singleton<GameMgr>.Instance.Audios.PlayBgm(Singleton<GameMgr>.Instance.Audios.MapBGM, true);
        // The three blur values start at the same values the blur-in tweens end on (1, 3, 3), so
        // the first blur-out in CloseHomeAni ramps down from a state that matches full blur.
        Bland.BlurRadius = 1f; // 1
        Bland.downSample = 3;
        Bland.iteration = 3; // 3
        

        // preGame is cleared inside this block, so it runs once until something sets the flag
        // again; it builds the analytics list and pins the tuning type and the two endless A/B
        // values to fixed choices.
        if (TechMgr.Datastore.GameDb.preGame)
        {
            TechMgr.Datastore.GameDb.preGame = false;
            TechMgr.Datastore.GameDb.BuildAnalyticsList();

            Tuner.rubberBandingType = 0;
            TechMgr.Datastore.GameDb.endlessABTestType1 = 2;
            TechMgr.Datastore.GameDb.endlessABTestType2 = 1;

        }
        instance = this;
        StartCoroutine(StartAni());
    }

	/// <summary>
	/// Leaves the home screen for the map. The TapText pulse is stopped by name and its tweens
	/// cancelled before CloseHomeAni moves the text off screen, so a running pulse cannot fight the
	/// move. The tap counter only rises when the guard passes.
	/// </summary>
	public void CloseHome()
    {
        if (!GameScene.changing)
        {
            Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.ButtonClick);
            GameScene.instance.SceneStatus = GameScene.StayInScene.Map;
            TechMgr.Datastore.GameDb.clickTapToStart++;
            StopCoroutine("TapTextAni");
            LeanTween.cancel(TapText);
            LeftRightButtonIn();
            StartCoroutine(CloseHomeAni());
        }
    }

    /// <summary>
    /// Returns to the home screen; the arrows start sliding out at once while OpenHomeAni runs its
    /// timed steps.
    /// </summary>
    public void OpenHome()
    {
        if (!GameScene.changing)
        {
            Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.ButtonClick);
            GameScene.instance.SceneStatus = GameScene.StayInScene.Home;
            StartCoroutine(OpenHomeAni());
            LeftRightButtonOut();
        }
    }

    /// <summary>
    /// Sets up the starting map with no slide. Maps 3 and 7 get no background sprite and a flat
    /// colour instead; every other id takes MapBgSprite[mapID] under a white tint. The chosen map
    /// is placed at the origin, every lower map's ButtonGroup is parked at x = −screenAspect/100
    /// and every higher one at +screenAspect/100. Example: with mapID 2 and five maps, maps 0–1 go
    /// left and 3–4 right.
    /// </summary>
    private void chooseBeginMap(int mapID)
    {
        TechMgr.Datastore.GameDb.targetMapID = mapID;

        if (TechMgr.Datastore.GameDb.targetMapID == 3)
        {
            LevelMenu.instance.Bg2.GetComponent<Image>().sprite = null;
            LevelMenu.instance.Bg2.GetComponent<Image>().color = new Color(15f / 255f, 43f / 255f, 63f / 255f, 1f);
        }
        else if (TechMgr.Datastore.GameDb.targetMapID == 7)
        {
            LevelMenu.instance.Bg2.GetComponent<Image>().sprite = null;
            LevelMenu.instance.Bg2.GetComponent<Image>().color = new Color(39f / 255f, 51f / 255f, 29f / 255f, 1f);
        }
        else
        {
            LevelMenu.instance.Bg2.GetComponent<Image>().sprite = LevelMenu.instance.MapBgSprite[TechMgr.Datastore.GameDb.targetMapID];
            LevelMenu.instance.Bg2.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        }

        GameScene.instance.maps[mapID].transform.position = Vector3.zero;
        // Icons take palette slot 0 and their shadows slot 1; IconShadow needs at least as many
        // entries as IconImage.
        for ( var i = 0 ; i < GameScene.instance.IconImage.Length ; i++) {
            GameScene.instance.IconImage[i].GetComponent<Image>().color = Tuner.UIColors[mapID][0];
            GameScene.instance.IconShadow[i].GetComponent<Image>().color = Tuner.UIColors[mapID][1];
        }
        
        GameScene.instance.maps[mapID].SetActive(true);
        for (int i = 0; i < mapID; i++)
        {
            // Dividing by 100 converts screenAspect to world units for the button groups, while
            // the arrows use screenAspect / 200.
            GameScene.instance.maps[i].GetComponent<MapGroup>().ButtonGroup.transform.position = new Vector3(-Tuner.screenAspect / 100, GameScene.instance.maps[i].GetComponent<MapGroup>().ButtonGroup.transform.position.y, 0);
        }
        for (int a = mapID + 1; a < GameScene.instance.maps.Length; a++)
        {
            GameScene.instance.maps[a].GetComponent<MapGroup>().ButtonGroup.transform.position = new Vector3(Tuner.screenAspect / 100, GameScene.instance.maps[a].GetComponent<MapGroup>().ButtonGroup.transform.position.y, 0);
        }
        LevelMenu.instance.OpenMap(mapID);
    }

    /// <summary>
    /// Moves one map up, to at most id 8. After the increment the id is compared with the map
    /// holding the unlocked level (thisButtonGroup). Landing exactly one past it opens the lock
    /// overlay; landing further past only retitles the overlay, which is already up; otherwise the
    /// name briefly shows. Example: with the unlocked group at 2, going from 2 to 3 runs LockMap
    /// and from 3 to 4 only changes BlockText.
    /// </summary>
    public void MapUp()
    {
        if (TechMgr.Datastore.GameDb.targetMapID < 8)
        {
            if (!GameScene.changing)
            {
                Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.ButtonClick);
                TechMgr.Datastore.GameDb.clickChangeMap++;
                TechMgr.Datastore.GameDb.targetMapID++;
                if (TechMgr.Datastore.GameDb.targetMapID == Tuner.instance.thisButtonGroup(TechMgr.Datastore.GameDb.UnlockedLevel) + 1)
                {
                    // Both title coroutines are stopped first so a running changeMapText or
                    // unLockMap cannot shrink or move BlockText while LockMap brings it in.
                    StopCoroutine("changeMapText");
                    StopCoroutine("unLockMap");
                    StartCoroutine("LockMap");
                    GameScene.instance.SceneStatus = GameScene.StayInScene.LockedMap;
                }
                else if (TechMgr.Datastore.GameDb.targetMapID > Tuner.instance.thisButtonGroup(TechMgr.Datastore.GameDb.UnlockedLevel) + 1)
                {
                    BlockText.GetComponent<Text>().text = Tuner.MapTitleText[TechMgr.Datastore.GameDb.targetMapID];
                }
                else
                {
                    // Stopping and restarting resets the 1.2 s display timer when the player taps
                    // several times in a row.
                    StopCoroutine("changeMapText");
                    StartCoroutine("changeMapText");
                }

                int mapID = TechMgr.Datastore.GameDb.targetMapID;
                // Palette slot 12 of the new map with alpha 0, so these images take the new colour
                // while staying invisible.
                CreateLevel.instance.WhiteImage.GetComponent<Image>().color = new Color(Tuner.UIColors[mapID][12].r, Tuner.UIColors[mapID][12].g, Tuner.UIColors[mapID][12].b, 0);
                CreateLevel.instance.LevelBlock.GetComponent<Image>().color = new Color(Tuner.UIColors[mapID][12].r, Tuner.UIColors[mapID][12].g, Tuner.UIColors[mapID][12].b, 0);
                GameScene.instance.maps[mapID].SetActive(true);
                LeftRightButtonCheck();
                LevelMenu.instance.OpenMap(mapID);
                // The map being left is closed with false here; MapDown passes true for the same
                // call, which is the only difference in how the two directions close the old map.
                LevelMenu.instance.CloseMap(mapID - 1, false);
                StartCoroutine(InAnimation(GameScene.instance.maps[mapID]));
                // InAnimation holds GameScene.changing while the new map slides to x = 0.
                LeanTween.moveX(GameScene.instance.maps[mapID], 0, changeSpeed).setEase(LeanTweenType.easeInOutSine);
            }
        }
    }

    /// <summary>
    /// Mirror of MapUp with a floor of 0. Reaching exactly the unlocked group removes the lock
    /// overlay and returns the status to Map; still being past it only retitles the overlay.
    /// Example: with the unlocked group at 2, going from 3 to 2 runs unLockMap and from 4 to 3 only
    /// changes BlockText.
    /// </summary>
    public void MapDown()
    {
        if (TechMgr.Datastore.GameDb.targetMapID > 0)
        {
            if (!GameScene.changing)
            {
                Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.ButtonClick);
                TechMgr.Datastore.GameDb.clickChangeMap++;
                TechMgr.Datastore.GameDb.targetMapID--;
                if (TechMgr.Datastore.GameDb.targetMapID == Tuner.instance.thisButtonGroup(TechMgr.Datastore.GameDb.UnlockedLevel))
                {
                    StopCoroutine("changeMapText");
                    StopCoroutine("LockMap");
                    StartCoroutine("unLockMap");
                    GameScene.instance.SceneStatus = GameScene.StayInScene.Map;

                }
                else if (TechMgr.Datastore.GameDb.targetMapID > Tuner.instance.thisButtonGroup(TechMgr.Datastore.GameDb.UnlockedLevel))
                {
                    BlockText.GetComponent<Text>().text = Tuner.MapTitleText[TechMgr.Datastore.GameDb.targetMapID];
                }
                else
                {
                    StopCoroutine("changeMapText");
                    StartCoroutine("changeMapText");
                }

                int mapID = TechMgr.Datastore.GameDb.targetMapID;
                CreateLevel.instance.WhiteImage.GetComponent<Image>().color = new Color(Tuner.UIColors[mapID][12].r, Tuner.UIColors[mapID][12].g, Tuner.UIColors[mapID][12].b, 0);
                CreateLevel.instance.LevelBlock.GetComponent<Image>().color = new Color(Tuner.UIColors[mapID][12].r, Tuner.UIColors[mapID][12].g, Tuner.UIColors[mapID][12].b, 0);
                GameScene.instance.maps[mapID].SetActive(true);
                LeftRightButtonCheck();
                LevelMenu.instance.OpenMap(mapID);
                LevelMenu.instance.CloseMap(mapID + 1, true);
                StartCoroutine(InAnimation(GameScene.instance.maps[mapID]));
                LeanTween.moveX(GameScene.instance.maps[mapID], 0, changeSpeed).setEase(LeanTweenType.easeInOutSine);
            }
        }
    }

    /// <summary>
    /// Jumps straight from any locked map back to the last playable one. The original id is kept in
    /// previousMapID so that map can still be closed after targetMapID has been overwritten.
    /// </summary>
    public void MapToUnlockMap()
    {
        // The click sound plays before the guards, so it is heard even when the jump is ignored.
        Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.ButtonClick);
        if (TechMgr.Datastore.GameDb.targetMapID > 0)
        {
            if (!GameScene.changing)
            {
                int previousMapID = TechMgr.Datastore.GameDb.targetMapID;
                TechMgr.Datastore.GameDb.targetMapID = Tuner.instance.thisButtonGroup(TechMgr.Datastore.GameDb.UnlockedLevel);
                StopCoroutine("changeMapText");
                StopCoroutine("LockMap");
                StartCoroutine("unLockMap");
                GameScene.instance.SceneStatus = GameScene.StayInScene.Map;
                
                int mapID = TechMgr.Datastore.GameDb.targetMapID;
                CreateLevel.instance.WhiteImage.GetComponent<Image>().color = new Color(Tuner.UIColors[mapID][12].r, Tuner.UIColors[mapID][12].g, Tuner.UIColors[mapID][12].b, 0);
                CreateLevel.instance.LevelBlock.GetComponent<Image>().color = new Color(Tuner.UIColors[mapID][12].r, Tuner.UIColors[mapID][12].g, Tuner.UIColors[mapID][12].b, 0);
                GameScene.instance.maps[mapID].SetActive(true);
                LeftRightButtonCheck();
                LevelMenu.instance.OpenMap(mapID);
                LevelMenu.instance.CloseMap(previousMapID, true);
                StartCoroutine(InAnimation(GameScene.instance.maps[mapID]));
                LeanTween.moveX(GameScene.instance.maps[mapID], 0, changeSpeed).setEase(LeanTweenType.easeInOutSine);
            }
        }
    }

    /// <summary>
    /// Counts a share for the current map, writes that map's post-card texture as PNG to
    /// Screenshot.png under persistentDataPath, replacing the previous file, and passes the file
    /// path to the native share call. The link comes from remote config on iOS and is a fixed
    /// address elsewhere. EncodeToPNG needs the texture to be readable on the CPU.
    /// </summary>
    public void Share()
    {
        TechMgr.Datastore.GameDb.sharePostCard[TechMgr.Datastore.GameDb.targetMapID]++;
        var bytes = PostCardSprite[TechMgr.Datastore.GameDb.targetMapID].texture.EncodeToPNG();
        File.WriteAllBytes(Application.persistentDataPath + "/Screenshot.png", bytes);
        TechMgr.NativeHelper.ShareCustomImage($"Share it with your friends :)", OGPlatform.IsIOS ? TechMgr.Remote.Config.iosLink : "https://app.example/share", Application.persistentDataPath + "/Screenshot.png");
    }

    /// <summary>
    /// Advances targetMapID and starts the share-close and slide sequence. Unlike MapUp, neither
    /// the upper bound nor GameScene.changing is checked here.
    /// </summary>
    public void MapUpAndUnlockNoShare()
    {
        TechMgr.Datastore.GameDb.targetMapID++;
        StartCoroutine(NoShareAndUnlockMap());
    }

    /// <summary>
    /// Slides both arrows past the screen edges and deactivates them on arrival. The target x is
    /// (Screen.width + 400 / (Screen.height / 2272)) / 200: for a 1080 × 2272 screen that is (1080
    /// + 400) / 200 = 7.4 units, and for 1080 × 1136 it is (1080 + 800) / 200 = 9.4.
    /// </summary>
    public void LeftRightButtonOut()
    {
        LeanTween.moveX(LeftRightButton[0], -((Screen.width + (400f / (Screen.height / 2272f))) / 200f), 0.3f).setEase(LeanTweenType.easeInOutSine).setOnComplete(()=> {
            LeftRightButton[0].SetActive(false);
        });
        LeanTween.moveX(LeftRightButton[1], ((Screen.width + (400f / (Screen.height / 2272f))) / 200f), 0.3f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() => {
            LeftRightButton[1].SetActive(false);
        });
    }

    /// <summary>
    /// Brings the arrows back to ±screenAspect/200, skipping the left one on map 0 and the right
    /// one on the last map (BossPlace.Length − 1), so an arrow hidden by LeftRightButtonOut stays
    /// hidden at the ends.
    /// </summary>
    public void LeftRightButtonIn()
    {
        if (TechMgr.Datastore.GameDb.targetMapID != 0)
        {
            LeftRightButton[0].SetActive(true);
            LeanTween.moveX(LeftRightButton[0], -Tuner.screenAspect / 200f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        }
        if (TechMgr.Datastore.GameDb.targetMapID != TechMgr.Datastore.GameDb.BossPlace.Length - 1)
        {
            LeftRightButton[1].SetActive(true);
            LeanTween.moveX(LeftRightButton[1], Tuner.screenAspect / 200f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        }
    }

    /// <summary>
    /// Called after each map change to fit the arrows to the new id. At map 0 the left arrow is
    /// tweened to its usual spot and deactivated when that tween ends; at the last map the right
    /// arrow leaves with the same off-screen x as LeftRightButtonOut, then deactivates. Any other
    /// id reactivates the arrow and moves it into place.
    /// </summary>
    public void LeftRightButtonCheck()
    {

        if (TechMgr.Datastore.GameDb.targetMapID == 0)
        {
            LeanTween.moveX(LeftRightButton[0], -Tuner.screenAspect / 200f, 0.3f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() => {
                LeftRightButton[0].SetActive(false);
            });
        }
        else
        {
            LeftRightButton[0].SetActive(true);
            LeanTween.moveX(LeftRightButton[0], -Tuner.screenAspect / 200f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        }

        if (TechMgr.Datastore.GameDb.targetMapID == TechMgr.Datastore.GameDb.BossPlace.Length - 1)
        {
            LeanTween.moveX(LeftRightButton[1], ((Screen.width + (400f / (Screen.height / 2272f))) / 200f), 0.3f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() => {
                LeftRightButton[1].SetActive(false);
            });
        }
        else
        {
            LeftRightButton[1].SetActive(true);
            LeanTween.moveX(LeftRightButton[1], Tuner.screenAspect / 200f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        }

    }

    /// <summary>
    /// Opens one modal panel chosen by JohnID: 0 a text panel, 1 a panel with the second figure and
    /// FakeFloor, 2 the rating panel, 3 the page panel, 4 a post panel whose texts depend on
    /// FBPostId. Each case holds GameScene.changing, dims with BlandBoard, ramps the blur in, waits
    /// 0.2 s, records nowJohnType and scales its elements in; the last tween's completion clears
    /// changing. An id outside 0–4 only sets the status. The scale-in tweens start from the current
    /// scale, so they rely on these elements resting at zero scale, as closeJohnOrFB leaves them.
    /// </summary>
    public IEnumerator openJohnOrFB(int JohnID, int FBPostId = 0)
    {
        yield return new WaitForEndOfFrame();
        GameScene.instance.SceneStatus = GameScene.StayInScene.JohnOrFB;
        switch (JohnID)
        {
            //開JohnText
            case 0:
                GameScene.changing = true;
                GameScene.inMap = false;
                BlandBoard.SetActive(true);
                // The board is reset to transparent black before fading to 0.7 alpha, because
                // MapPassAni also tints this board.
                BlandBoard.GetComponent<Image>().color = new Color(0, 0, 0, 0);
                LeanTween.alpha(BlandBoard.GetComponent<RectTransform>(), 0.7f, 0.2f).setEase(LeanTweenType.easeInOutSine);

                Bland.instance.enabled = true;
                // All three blur tweens run for 0.3 s on MainCamera's object. The int cast makes
                // the values step rather than glide: BlurRadius stays 0 until its tween reaches 1
                // at the end, while downSample and iteration pass 0, 1, 2, 3 about every 0.1 s.
                LeanTween.value(MainCamera.gameObject, 0, 1, 0.3f).setOnUpdate((float value) =>
                {
                    Bland.BlurRadius = (int)value;
                });
                LeanTween.value(MainCamera.gameObject, 0, 3, 0.3f).setOnUpdate((float value) =>
                {
                    Bland.downSample = (int)value;
                });
                LeanTween.value(MainCamera.gameObject, 0, 3, 0.3f).setOnUpdate((float value) =>
                {
                    Bland.iteration = (int)value;
                });
                yield return new WaitForSeconds(0.2f);



                JohnGroup.SetActive(true);
                JohnBoard.SetActive(true);
                John[0].SetActive(true);
                nowJohnType = 0;
                // Board height and text margins differ per case (1500 here, 590 in case 1), so
                // each case sets them itself rather than relying on the previous panel.
                JohnBoard.GetComponent<RectTransform>().sizeDelta = new Vector2(JohnBoard.GetComponent<RectTransform>().sizeDelta.x, 1500f);
                JohnText.GetComponent<Text>().text = Tuner.JohnOrFBText[0];
                JohnText.GetComponent<RectTransform>().offsetMin = new Vector2(120f, 300f);
                JohnBoard.transform.position = new Vector3(0, 2f, 0);


                // The figure grows first and the board 0.7 s later; changing is cleared only when
                // the board finishes, about 1.6 s after the call.
                LeanTween.scaleX(John[0], 1, 0.7f).setEase(LeanTweenType.easeOutElastic);

                yield return new WaitForSeconds(0.7f);

                LeanTween.scale(JohnBoard, Vector3.one, 0.7f).setEase(LeanTweenType.easeOutElastic).setOnComplete(() =>
                {
                    GameScene.changing = false;
                    GameScene.inMap = false;
                });
                break;

            //開JohnInput
            case 1:
                GameScene.changing = true;
                GameScene.inMap = false;
                BlandBoard.SetActive(true);
                BlandBoard.GetComponent<Image>().color = new Color(0, 0, 0, 0);
                LeanTween.alpha(BlandBoard.GetComponent<RectTransform>(), 0.7f, 0.2f).setEase(LeanTweenType.easeInOutSine);
                Bland.instance.enabled = true;
                LeanTween.value(MainCamera.gameObject, 0, 1, 0.3f).setOnUpdate((float value) =>
                {
                    Bland.BlurRadius = (int)value;
                });
                LeanTween.value(MainCamera.gameObject, 0, 3, 0.3f).setOnUpdate((float value) =>
                {
                    Bland.downSample = (int)value;
                });
                LeanTween.value(MainCamera.gameObject, 0, 3, 0.3f).setOnUpdate((float value) =>
                {
                    Bland.iteration = (int)value;
                });
                yield return new WaitForSeconds(0.2f);



                JohnGroup.SetActive(true);
                JohnBoard.SetActive(true);
                John[1].SetActive(true);
                FakeFloor.SetActive(true);
                nowJohnType = 1;
                JohnBoard.GetComponent<RectTransform>().sizeDelta = new Vector2(JohnBoard.GetComponent<RectTransform>().sizeDelta.x, 590f);
                JohnText.GetComponent<Text>().text = Tuner.JohnOrFBText[1];
                JohnText.GetComponent<RectTransform>().offsetMin = new Vector2(120f, 200f);
                JohnBoard.transform.position = new Vector3(0, 4.5f, 0);

                // Here the board enters before the figure, the reverse of case 0.
                LeanTween.scale(JohnBoard, Vector3.one, 0.7f).setEase(LeanTweenType.easeOutElastic);

                yield return new WaitForSeconds(0.7f);

                LeanTween.scaleY(John[1], 1, 0.7f).setEase(LeanTweenType.easeOutElastic).setOnComplete(() =>
                {
                    GameScene.inMap = false;
                    GameScene.changing = false;
                });
                break;

            // 開評分
            case 2:
                GameScene.inMap = false;
                GameScene.changing = true;
                BlandBoard.SetActive(true);
                // Only this case shows CloseJohnButton; closeJohnOrFB case 2 hides it again.
                CloseJohnButton.SetActive(true);
                BlandBoard.GetComponent<Image>().color = new Color(0, 0, 0, 0);
                LeanTween.alpha(BlandBoard.GetComponent<RectTransform>(), 0.7f, 0.2f).setEase(LeanTweenType.easeInOutSine);
                Bland.instance.enabled = true;
                LeanTween.value(MainCamera.gameObject, 0, 1, 0.3f).setOnUpdate((float value) =>
                {
                    Bland.BlurRadius = (int)value;
                });
                LeanTween.value(MainCamera.gameObject, 0, 3, 0.3f).setOnUpdate((float value) =>
                {
                    Bland.downSample = (int)value;
                });
                LeanTween.value(MainCamera.gameObject, 0, 3, 0.3f).setOnUpdate((float value) =>
                {
                    Bland.iteration = (int)value;
                });
                yield return new WaitForSeconds(0.2f);

                JohnGroup.SetActive(true);
                JohnBoard.SetActive(true);
                John[3].SetActive(true);
                RateUsButton.SetActive(true);
                RateUsText.SetActive(true);
                nowJohnType = 2;

                // The pulse loop starts only once the button has fully grown, so the two scale
                // animations do not overlap.
                LeanTween.scale(RateUsButton, Vector3.one, 0.7f).setEase(LeanTweenType.easeOutElastic).setOnComplete(() =>
                {
                    StartCoroutine("RateUsButtonAni");
                });



                yield return new WaitForSeconds(0.3f);

                LeanTween.scale(RateUsText, Vector3.one, 0.7f).setEase(LeanTweenType.easeOutElastic);

                yield return new WaitForSeconds(0.3f);
                LeanTween.scaleY(John[3], 1, 0.7f).setEase(LeanTweenType.easeOutElastic).setOnComplete(() =>
                {
                    GameScene.changing = false;
                    GameScene.inMap = false;
                });
                break;

            // 開FBPage
            case 3:
                GameScene.changing = true;
                GameScene.inMap = false;
                // With the default FBPostId of 0, FB later opens the fixed page address.
                FBButtonID = FBPostId;
                BlandBoard.SetActive(true);
                BlandBoard.GetComponent<Image>().color = new Color(0, 0, 0, 0);
                LeanTween.alpha(BlandBoard.GetComponent<RectTransform>(), 0.7f, 0.2f).setEase(LeanTweenType.easeInOutSine);
                Bland.instance.enabled = true;
                LeanTween.value(MainCamera.gameObject, 0, 1, 0.3f).setOnUpdate((float value) =>
                {
                    Bland.BlurRadius = (int)value;
                });
                LeanTween.value(MainCamera.gameObject, 0, 3, 0.3f).setOnUpdate((float value) =>
                {
                    Bland.downSample = (int)value;
                });
                LeanTween.value(MainCamera.gameObject, 0, 3, 0.3f).setOnUpdate((float value) =>
                {
                    Bland.iteration = (int)value;
                });
                yield return new WaitForSeconds(0.2f);

                FBGroup.SetActive(true);
                FBTitleText.SetActive(true);
                FBPageButton.SetActive(true);
                FBText.SetActive(true);
                John[3].SetActive(true);
                // John[3] is moved down one unit for this panel and closing case 3 moves it up by
                // the same amount, so each open must be paired with a close or the figure drifts.
                John[3].transform.Translate(new Vector3(0, -1f, 0));
                nowJohnType = 3;
                FBTitleText.GetComponent<Text>().text = TechMgr.Remote.Config.FBTitleText_000;
                FBText.GetComponent<Text>().text = TechMgr.Remote.Config.FBPostText_000;
                FBText.transform.position = new Vector3(0f, -2.5f, 0);

                LeanTween.scale(FBTitleText, Vector3.one, 0.7f).setEase(LeanTweenType.easeOutElastic);

                yield return new WaitForSeconds(0.3f);
                LeanTween.scale(FBPageButton, Vector3.one, 0.7f).setEase(LeanTweenType.easeOutElastic).setOnComplete(() =>
                {
                    StartCoroutine("FBPageButtonAni");
                });

                yield return new WaitForSeconds(0.3f);
                LeanTween.scale(FBText, Vector3.one, 0.7f).setEase(LeanTweenType.easeOutElastic).setOnComplete(() =>
                {
                    GameScene.changing = false;
                    GameScene.inMap = false;
                });
                LeanTween.scaleY(John[3], 1, 0.7f).setEase(LeanTweenType.easeOutElastic);
                break;

            case 4:
                GameScene.changing = true;
                GameScene.inMap = false;
                FBButtonID = FBPostId;
                BlandBoard.SetActive(true);
                BlandBoard.GetComponent<Image>().color = new Color(0, 0, 0, 0);
                LeanTween.alpha(BlandBoard.GetComponent<RectTransform>(), 0.7f, 0.2f).setEase(LeanTweenType.easeInOutSine);
                Bland.instance.enabled = true;
                LeanTween.value(MainCamera.gameObject, 0, 1, 0.3f).setOnUpdate((float value) =>
                {
                    Bland.BlurRadius = (int)value;
                });
                LeanTween.value(MainCamera.gameObject, 0, 3, 0.3f).setOnUpdate((float value) =>
                {
                    Bland.downSample = (int)value;
                });
                LeanTween.value(MainCamera.gameObject, 0, 3, 0.3f).setOnUpdate((float value) =>
                {
                    Bland.iteration = (int)value;
                });
                yield return new WaitForSeconds(0.2f);

                FBGroup.SetActive(true);
                FBTitleText.SetActive(true);
                FBButton.SetActive(true);
                FBText.SetActive(true);
                nowJohnType = 4;

                // Ids 1–9 pick the matching remote-config title and text; any other id leaves the
                // texts from the previous panel.
                switch (FBPostId)
                {
                    case 1:
                        FBTitleText.GetComponent<Text>().text = TechMgr.Remote.Config.FBTitleText_001;
                        FBText.GetComponent<Text>().text = TechMgr.Remote.Config.FBPostText_001;
                        break;
                    case 2:
                        FBTitleText.GetComponent<Text>().text = TechMgr.Remote.Config.FBTitleText_002;
                        FBText.GetComponent<Text>().text = TechMgr.Remote.Config.FBPostText_002;
                        break;
                    case 3:
                        FBTitleText.GetComponent<Text>().text = TechMgr.Remote.Config.FBTitleText_003;
                        FBText.GetComponent<Text>().text = TechMgr.Remote.Config.FBPostText_003;
                        break;
                    case 4:
                        FBTitleText.GetComponent<Text>().text = TechMgr.Remote.Config.FBTitleText_004;
                        FBText.GetComponent<Text>().text = TechMgr.Remote.Config.FBPostText_004;
                        break;
                    case 5:
                        FBTitleText.GetComponent<Text>().text = TechMgr.Remote.Config.FBTitleText_005;
                        FBText.GetComponent<Text>().text = TechMgr.Remote.Config.FBPostText_005;
                        break;
                    case 6:
                        FBTitleText.GetComponent<Text>().text = TechMgr.Remote.Config.FBTitleText_006;
                        FBText.GetComponent<Text>().text = TechMgr.Remote.Config.FBPostText_006;
                        break;
                    case 7:
                        FBTitleText.GetComponent<Text>().text = TechMgr.Remote.Config.FBTitleText_007;
                        FBText.GetComponent<Text>().text = TechMgr.Remote.Config.FBPostText_007;
                        break;
                    case 8:
                        FBTitleText.GetComponent<Text>().text = TechMgr.Remote.Config.FBTitleText_008;
                        FBText.GetComponent<Text>().text = TechMgr.Remote.Config.FBPostText_008;
                        break;
                    case 9:
                        FBTitleText.GetComponent<Text>().text = TechMgr.Remote.Config.FBTitleText_009;
                        FBText.GetComponent<Text>().text = TechMgr.Remote.Config.FBPostText_009;
                        break;
                }

                FBText.transform.position = new Vector3(0f, -3.5f, 0);
                // The button colours use palette slots 12–14 of entry FBPostId − 1, together with
                // the matching cocktail image, so FBPostId must be at least 1 and within UIColors
                // and FBCocktailImage. Example: FBPostId 3 uses UIColors[2] and
                // FBCocktailImage[2].
                FBButtonBG.GetComponent<Image>().color = Tuner.UIColors[FBButtonID - 1][12];
                FBButtonFloor.GetComponent<Image>().color = Tuner.UIColors[FBButtonID - 1][13];
                FBButtonFloor.GetComponent<Shadow>().effectColor = Tuner.UIColors[FBButtonID - 1][14];
                FBCocktailImage[FBButtonID - 1].SetActive(true);

                LeanTween.scale(FBTitleText, Vector3.one, 0.7f).setEase(LeanTweenType.easeOutElastic);

                yield return new WaitForSeconds(0.3f);
                LeanTween.scale(FBButton, Vector3.one, 0.7f).setEase(LeanTweenType.easeOutElastic).setOnComplete(() =>
                {
                    StartCoroutine("FBButtonAni");
                });

                yield return new WaitForSeconds(0.3f);
                LeanTween.scale(FBText, Vector3.one, 0.7f).setEase(LeanTweenType.easeOutElastic).setOnComplete(() =>
                {
                    GameScene.changing = false;
                    GameScene.inMap = false;
                    // This case sets the status a second time when its last tween ends.
                    GameScene.instance.SceneStatus = GameScene.StayInScene.JohnOrFB;
                });

                break;
        }
    }

	/// <summary>
	/// Reverses the panel recorded in nowJohnType. Each case shrinks the panel and, in the
	/// completion, fades the board and ramps the blur down; the final blur tween clears changing,
	/// disables the blur and deactivates the board. Cases 0 and 4 return to the map screen, while
	/// cases 1, 2 and 3 stop the music, build a level through CreateLevel and switch the status to
	/// Game, so closing those panels starts play.
	/// </summary>
	public void closeJohnOrFB()
    {
        if (!GameScene.changing)
        {
            GameScene.changing = true;


            switch (nowJohnType)
            {
                case 0:
                    // Case 0 restores the arrows at once, while the panel is still shrinking.
                    LeftRightButtonIn();
                    LeanTween.scaleX(John[0], 0, 0.3f).setEase(LeanTweenType.easeInBack);

                    LeanTween.scale(JohnBoard, Vector3.zero, 0.3f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
                    {
                        JohnGroup.SetActive(false);
                        JohnBoard.SetActive(false);
                        John[0].SetActive(false);
                        GameScene.inMap = true;

                        LeanTween.alpha(BlandBoard.GetComponent<RectTransform>(), 0, 0.2f).setEase(LeanTweenType.easeInOutSine);
                        LeanTween.value(MainCamera.gameObject, 1, 0, 0.3f).setOnUpdate((float value) =>
                        {
                            Bland.BlurRadius = (int)value;
                        });
                        LeanTween.value(MainCamera.gameObject, 3, 0, 0.3f).setOnUpdate((float value) =>
                        {
                            Bland.downSample = (int)value;
                        });
                        LeanTween.value(MainCamera.gameObject, 3, 0, 0.3f).setOnUpdate((float value) =>
                        {
                            Bland.iteration = (int)value;
                        }).setOnComplete(() =>
                        {
                            GameScene.changing = false;
                            BlandBoard.SetActive(false);
                            Bland.instance.enabled = false;
                            GameScene.inMap = true;
                            GameScene.instance.SceneStatus = GameScene.StayInScene.Map;
                        });
                    });
                    break;
                case 1:

                    LeanTween.scaleY(John[1], 0, 0.3f).setEase(LeanTweenType.easeInBack);

                    LeanTween.scale(JohnBoard, Vector3.zero, 0.3f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
                    {
                        JohnGroup.SetActive(false);
                        JohnBoard.SetActive(false);
                        John[1].SetActive(false);
                        FakeFloor.SetActive(false);

                        LeanTween.alpha(BlandBoard.GetComponent<RectTransform>(), 0, 0.2f).setEase(LeanTweenType.easeInOutSine);
                        LeanTween.value(MainCamera.gameObject, 1, 0, 0.3f).setOnUpdate((float value) =>
                        {
                            Bland.BlurRadius = (int)value;
                        });
                        LeanTween.value(MainCamera.gameObject, 3, 0, 0.3f).setOnUpdate((float value) =>
                        {
                            Bland.downSample = (int)value;
                        });
                        LeanTween.value(MainCamera.gameObject, 3, 0, 0.3f).setOnUpdate((float value) =>
                        {
                            Bland.iteration = (int)value;
                        }).setOnComplete(() =>
                        {
                            GameScene.changing = false;
                            BlandBoard.SetActive(false);
                            Bland.instance.enabled = false;
                            Singleton<GameMgr>.Instance.Audios.StopBgm();
                            CreateLevel.instance.createLevel();
                            GameScene.instance.SceneStatus = GameScene.StayInScene.Game;
                        });
                    });

                    break;
                case 2:

                    // The pulse coroutine is stopped and the button's tweens cancelled first, so a
                    // pulse step cannot regrow the button during its shrink.
                    CloseJohnButton.SetActive(false);
                    StopCoroutine("RateUsButtonAni");
                    LeanTween.cancel(RateUsButton);

                    LeanTween.scaleY(John[3], 0, 0.3f).setEase(LeanTweenType.easeInBack);
                    LeanTween.scale(RateUsText, Vector3.zero, 0.3f).setEase(LeanTweenType.easeInBack);
                    LeanTween.scale(RateUsButton, Vector3.zero, 0.3f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
                    {
                        JohnGroup.SetActive(false);
                        John[3].SetActive(false);
                        RateUsButton.SetActive(false);
                        RateUsText.SetActive(false);

                        LeanTween.alpha(BlandBoard.GetComponent<RectTransform>(), 0, 0.2f).setEase(LeanTweenType.easeInOutSine);
                        LeanTween.value(MainCamera.gameObject, 1, 0, 0.3f).setOnUpdate((float value) =>
                        {
                            Bland.BlurRadius = (int)value;
                        });
                        LeanTween.value(MainCamera.gameObject, 3, 0, 0.3f).setOnUpdate((float value) =>
                        {
                            Bland.downSample = (int)value;
                        });
                        LeanTween.value(MainCamera.gameObject, 3, 0, 0.3f).setOnUpdate((float value) =>
                        {
                            Bland.iteration = (int)value;
                        }).setOnComplete(() =>
                        {
                            GameScene.changing = false;
                            BlandBoard.SetActive(false);
                            Bland.instance.enabled = false;
                            Singleton<GameMgr>.Instance.Audios.StopBgm();
                            CreateLevel.instance.createLevel();
                            GameScene.instance.SceneStatus = GameScene.StayInScene.Game;
                        });
                    });

                    break;

                case 3:

                    // Same for the page button; the shrinks in cases 3 and 4 take 0.5 s against
                    // 0.3 s in cases 0–2.
                    StopCoroutine("FBPageButtonAni");
                    LeanTween.cancel(FBPageButton);

                    LeanTween.scaleY(John[3], 0, 0.3f).setEase(LeanTweenType.easeInBack);
                    LeanTween.scale(FBTitleText, Vector3.zero, 0.5f).setEase(LeanTweenType.easeInBack);
                    LeanTween.scale(FBPageButton, Vector3.zero, 0.5f).setEase(LeanTweenType.easeInBack);
                    LeanTween.scale(FBText, Vector3.zero, 0.5f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
                    {
                        FBGroup.SetActive(false);
                        FBTitleText.SetActive(false);
                        FBPageButton.SetActive(false);
                        FBText.SetActive(false);
                        John[3].SetActive(false);
                        // Undoes the one-unit drop applied when case 3 opened.
                        John[3].transform.Translate(new Vector3(0, 1f, 0));

                        LeanTween.alpha(BlandBoard.GetComponent<RectTransform>(), 0, 0.2f).setEase(LeanTweenType.easeInOutSine);
                        LeanTween.value(MainCamera.gameObject, 1, 0, 0.3f).setOnUpdate((float value) =>
                        {
                            Bland.BlurRadius = (int)value;
                        });
                        LeanTween.value(MainCamera.gameObject, 3, 0, 0.3f).setOnUpdate((float value) =>
                        {
                            Bland.downSample = (int)value;
                        });
                        LeanTween.value(MainCamera.gameObject, 3, 0, 0.3f).setOnUpdate((float value) =>
                        {
                            Bland.iteration = (int)value;
                        }).setOnComplete(() =>
                        {
                            GameScene.changing = false;
                            BlandBoard.SetActive(false);
                            Bland.instance.enabled = false;
                            Singleton<GameMgr>.Instance.Audios.StopBgm();
                            CreateLevel.instance.createLevel();
                            GameScene.instance.SceneStatus = GameScene.StayInScene.Game;
                        });
                    });

                    break;

                case 4:

                    StopCoroutine("FBButtonAni");

                    LeanTween.scale(FBTitleText, Vector3.zero, 0.5f).setEase(LeanTweenType.easeInBack);
                    LeanTween.scale(FBButton, Vector3.zero, 0.5f).setEase(LeanTweenType.easeInBack);
                    LeanTween.scale(FBText, Vector3.zero, 0.5f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
                    {
                        FBGroup.SetActive(false);
                        // The cocktail image is found again through FBButtonID − 1, so FBButtonID
                        // must still hold the id the panel was opened with.
                        FBCocktailImage[FBButtonID - 1].SetActive(false);
                        FBTitleText.SetActive(false);
                        FBButton.SetActive(false);
                        FBText.SetActive(false);

                        LeanTween.alpha(BlandBoard.GetComponent<RectTransform>(), 0, 0.2f).setEase(LeanTweenType.easeInOutSine);
                        LeanTween.value(MainCamera.gameObject, 1, 0, 0.3f).setOnUpdate((float value) =>
                        {
                            Bland.BlurRadius = (int)value;
                        });
                        LeanTween.value(MainCamera.gameObject, 3, 0, 0.3f).setOnUpdate((float value) =>
                        {
                            Bland.downSample = (int)value;
                        });
                        LeanTween.value(MainCamera.gameObject, 3, 0, 0.3f).setOnUpdate((float value) =>
                        {
                            Bland.iteration = (int)value;
                        }).setOnComplete(() =>
                        {
                            GameScene.changing = false;
                            BlandBoard.SetActive(false);
                            Bland.instance.enabled = false;
                            LeftRightButtonIn();
                            GameScene.inMap = true;
                            GameScene.instance.SceneStatus = GameScene.StayInScene.Map;
                        });
                    });

                    break;
            }

        }
    }

    /// <summary>
    /// Restores each button's label to full scale (MapPassAni shrinks labels to zero) and destroys
    /// the GameObject holding the button's EffecttRing. Each button needs an EffecttRing among its
    /// children, since GetComponentInChildren would otherwise give null. OutAnimation does the same
    /// work after a 0.3 s delay.
    /// </summary>
    private void MapButtonReset(GameObject map)
    {
        foreach (GameObject button in map.GetComponent<MapGroup>().Buttons)
        {
            button.GetComponentInChildren<Text>().gameObject.transform.localScale = Vector3.one;
            Destroy(button.GetComponentInChildren<EffecttRing>().gameObject);
        }
    }

    /// <summary>
    /// Counts the click and opens the fixed page address; it does not check GameScene.changing.
    /// </summary>
    public void FBPage()
    {
        TechMgr.Datastore.GameDb.clickFB++;

        Application.OpenURL("https://social.example/studio-page/");


    }

    /// <summary>
    /// Opens the address for FBButtonID: 0 is the fixed page and 1–9 come from remote config. Any
    /// other id does nothing and is not counted.
    /// </summary>
    public void FB()
    {
        if (!GameScene.changing)
        {
            switch (FBButtonID)
            {
                case 0:
                    TechMgr.Datastore.GameDb.clickFB++;

                    Application.OpenURL("https://social.example/studio-page/");
                    break;

                case 1:
                    TechMgr.Datastore.GameDb.clickFB++;
                    Application.OpenURL(TechMgr.Remote.Config.FBPostURL_001);
                    break;

                case 2:
                    TechMgr.Datastore.GameDb.clickFB++;
                    Application.OpenURL(TechMgr.Remote.Config.FBPostURL_002);
                    break;

                case 3:
                    TechMgr.Datastore.GameDb.clickFB++;
                    Application.OpenURL(TechMgr.Remote.Config.FBPostURL_003);
                    break;

                case 4:
                    TechMgr.Datastore.GameDb.clickFB++;
                    Application.OpenURL(TechMgr.Remote.Config.FBPostURL_004);
                    break;
                case 5:
                    TechMgr.Datastore.GameDb.clickFB++;
                    Application.OpenURL(TechMgr.Remote.Config.FBPostURL_005);
                    break;
                case 6:
                    TechMgr.Datastore.GameDb.clickFB++;
                    Application.OpenURL(TechMgr.Remote.Config.FBPostURL_006);
                    break;
                case 7:
                    TechMgr.Datastore.GameDb.clickFB++;
                    Application.OpenURL(TechMgr.Remote.Config.FBPostURL_007);
                    break;
                case 8:
                    TechMgr.Datastore.GameDb.clickFB++;
                    Application.OpenURL(TechMgr.Remote.Config.FBPostURL_008);
                    break;
                case 9:
                    TechMgr.Datastore.GameDb.clickFB++;
                    Application.OpenURL(TechMgr.Remote.Config.FBPostURL_009);
                    break;
            }
        }
    }

    // 進入圖鑑的動畫
    private IEnumerator InAnimation(GameObject Map)
    {
        // Holds GameScene.changing for about 0.3 s plus a frame. The icon colours fade to slots 0
        // and 1 of the palette given by the map's MapGroup.GroupId rather than targetMapID, and
        // they finish about 0.2 s after changing is released.
        GameScene.changing = true;
        yield return new WaitForEndOfFrame();

        yield return new WaitForSeconds(0.2f);
        for (var i = 0; i < GameScene.instance.IconImage.Length; i++)
        {
            LeanTween.color(GameScene.instance.IconImage[i].GetComponent<RectTransform>(), Tuner.UIColors[Map.GetComponent<MapGroup>().GroupId][0], 0.3f).setEase(LeanTweenType.easeInOutSine);
            LeanTween.color(GameScene.instance.IconShadow[i].GetComponent<RectTransform>(), Tuner.UIColors[Map.GetComponent<MapGroup>().GroupId][1], 0.3f).setEase(LeanTweenType.easeInOutSine);
        }

        yield return new WaitForSeconds(0.1f);
        
        GameScene.changing = false;
    }

    // 離開圖鑑的動畫
    private IEnumerator OutAnimation(GameObject Map)
    {
        // Waits 0.3 s so the slide can finish before the previous map's labels are restored and
        // their rings destroyed; each button has the same needs as in MapButtonReset.
        GameScene.changing = true;
        yield return new WaitForSeconds(0.3f);
        foreach (GameObject button in Map.GetComponent<MapGroup>().Buttons)
        {
            button.GetComponentInChildren<Text>().gameObject.transform.localScale = Vector3.one;
            Destroy(button.GetComponentInChildren<EffecttRing>().gameObject);
        }
        GameScene.changing = false;
    }

    /// <summary>
    /// Stops the level-button animation, lifts MapUIGroup 2 units and runs the map's CloseButton
    /// coroutine; after 0.2 s it shows BlandButton at alpha 150/255 and blurs in, and after another
    /// 0.2 s drops the three titles 13 units, 0.05 s apart, and brings TapText to y −8.11. changing
    /// is held for about 1 s; CloseHomeAni reverses the 2-unit and 13-unit offsets.
    /// </summary>
    private IEnumerator OpenHomeAni()
    {
        CreateLevel.instance.stopButtonAni();
        GameScene.changing = true;
        yield return new WaitForEndOfFrame();
        LeanTween.moveY(GameScene.instance.MapUIGroup, GameScene.instance.MapUIGroup.transform.position.y + 2f, 0.3f).setEase(LeanTweenType.easeInBack);
        StartCoroutine(GameScene.instance.maps[TechMgr.Datastore.GameDb.targetMapID].GetComponent<MapGroup>().CloseButton());
        yield return new WaitForSeconds(0.2f);
        GameScene.inMap = false;
        BlandButton.SetActive(true);
        LeanTween.alpha(BlandButton.GetComponent<RectTransform>(), 150f / 255f, 0.5f);
        Bland.instance.enabled = true;
        LeanTween.value(MainCamera.gameObject, 0, 1, 0.3f).setOnUpdate((float value) =>
        {
            Bland.BlurRadius = (int)value;
        });
        LeanTween.value(MainCamera.gameObject, 0, 3, 0.3f).setOnUpdate((float value) =>
        {
            Bland.downSample = (int)value;
        });
        // This ramp stops at iteration 2, while the other blur-in ramps in this class go to 3.
        LeanTween.value(MainCamera.gameObject, 0, 2, 0.3f).setOnUpdate((float value) =>
        {
            Bland.iteration = (int)value;
        });
        yield return new WaitForSeconds(0.2f);
        TitleText[0].SetActive(true);
        TitleText[1].SetActive(true);
        TitleText[2].SetActive(true);
        TapText.SetActive(true);
        LeanTween.moveY(TitleText[0], TitleText[0].transform.position.y - 13f, 0.5f).setEase(LeanTweenType.easeOutBack);
        LeanTween.moveY(TapText, -8.11f, 0.4f).setEase(LeanTweenType.easeOutBack);
        // Started by name so CloseHome can stop it by name.
        StartCoroutine("TapTextAni");
        yield return new WaitForSeconds(0.05f);
        LeanTween.moveY(TitleText[1], TitleText[1].transform.position.y - 13f, 0.5f).setEase(LeanTweenType.easeOutBack);
        yield return new WaitForSeconds(0.05f);
        LeanTween.moveY(TitleText[2], TitleText[2].transform.position.y - 13f, 0.5f).setEase(LeanTweenType.easeOutBack);
        yield return new WaitForSeconds(0.5f);
        GameScene.changing = false;
    }

    /// <summary>
    /// Runs once at scene start; waiting for end of frame lets the scene's other objects run Awake
    /// and Start first. It picks the map whose boss range holds UnlockedLevel: map 0 when
    /// UnlockedLevel ≤ BossPlace[0], otherwise map i when BossPlace[i − 1] &lt; UnlockedLevel ≤
    /// BossPlace[i]. Example: BossPlace {10, 20, 30} with UnlockedLevel 15 picks map 1. With
    /// ascending BossPlace at most one map matches; if UnlockedLevel is above every entry, none
    /// does and targetMapID keeps its stored value.
    /// </summary>
    private IEnumerator StartAni()
    {
        yield return new WaitForEndOfFrame();
        GameScene.changing = true;

        for (int i = 0; i < TechMgr.Datastore.GameDb.BossPlace.Length; i++)
        {
            if (i == 0)
            {
                if (TechMgr.Datastore.GameDb.UnlockedLevel <= TechMgr.Datastore.GameDb.BossPlace[0])
                {
                    chooseBeginMap(0);
                    TechMgr.Datastore.GameDb.targetMapID = 0;
                }
            }
            else if (TechMgr.Datastore.GameDb.UnlockedLevel > TechMgr.Datastore.GameDb.BossPlace[i - 1] && TechMgr.Datastore.GameDb.UnlockedLevel <= TechMgr.Datastore.GameDb.BossPlace[i])
            {
                chooseBeginMap(i);
                TechMgr.Datastore.GameDb.targetMapID = i;

            }
        }

        // The chosen map's buttons start at zero scale; CloseHomeAni later runs that map's
        // OpenButton coroutine.
        foreach (GameObject button in GameScene.instance.maps[TechMgr.Datastore.GameDb.targetMapID].GetComponent<MapGroup>().Buttons)
        {
            button.transform.localScale = Vector3.zero;

        }
            
        // Same title entry as OpenHomeAni, without the blur ramp.
        yield return new WaitForSeconds(0.1f);
        LeanTween.moveY(TitleText[0], TitleText[0].transform.position.y - 13f, 0.5f).setEase(LeanTweenType.easeOutBack);
        LeanTween.moveY(TapText, -8.11f, 0.4f).setEase(LeanTweenType.easeOutBack);
        StartCoroutine("TapTextAni");
        yield return new WaitForSeconds(0.05f);
        LeanTween.moveY(TitleText[1], TitleText[1].transform.position.y - 13f, 0.5f).setEase(LeanTweenType.easeOutBack);
        yield return new WaitForSeconds(0.05f);
        LeanTween.moveY(TitleText[2], TitleText[2].transform.position.y - 13f, 0.5f).setEase(LeanTweenType.easeOutBack);
        yield return new WaitForSeconds(0.5f);
        GameScene.changing = false;
    }

    /// <summary>
    /// After 0.5 s the prompt fades to alpha 0.5, then each second it pulses scale 1 → 1.1 → 1 and
    /// alpha 0.5 → 0.7 → 0.5. Stop is only read between pulses, so after it is set the loop can
    /// take up to 1 s to end before the text fades to 0 over 0.2 s. CloseHome instead stops the
    /// coroutine outright, which skips that final fade.
    /// </summary>
    private IEnumerator TapTextAni()
    {
        Stop = false;
        yield return new WaitForSeconds(0.5f);
        LeanTween.textAlpha(TapText.transform.GetComponent<RectTransform>(), 0.5f, 0.5f).setEase(LeanTweenType.easeInOutSine);

        yield return new WaitForSeconds(0.5f);

        while (!Stop)
        {
            LeanTween.scale(TapText, new Vector3(1.1f, 1.1f, 1.1f), 0.5f).setEase(LeanTweenType.easeInOutSine);
            LeanTween.textAlpha(TapText.transform.GetComponent<RectTransform>(), 0.7f, 0.5f).setEase(LeanTweenType.easeInOutSine); ;

            yield return new WaitForSeconds(0.5f);
            LeanTween.scale(TapText, Vector3.one, 0.5f).setEase(LeanTweenType.easeInOutSine);
            LeanTween.textAlpha(TapText.transform.GetComponent<RectTransform>(), 0.5f, 0.5f).setEase(LeanTweenType.easeInOutSine); ;

            yield return new WaitForSeconds(0.5f);
        }
        LeanTween.textAlpha(TapText.transform.GetComponent<RectTransform>(), 0, 0.2f).setEase(LeanTweenType.easeInOutSine);
    }

    /// <summary>
    /// Reverse of OpenHomeAni. The level images first take the target map's slot-12 colour and then
    /// the same colour with alpha 0, so they carry the right hue while invisible. The titles rise
    /// 13 units and all three are hidden when the first finishes; TapText flies to y 18. After 0.1
    /// s BlandButton fades and the blur ramps down; 0.3 s later MapUIGroup drops 2 units and the
    /// map's buttons open. changing is released after about 0.6 s, and the banner ad is shown last.
    /// </summary>
    private IEnumerator CloseHomeAni()
    {
        LevelMenu.instance.UnlockLevelAllCheck();
        CreateLevel.instance.WhiteImage.GetComponent<Image>().color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][12];
        CreateLevel.instance.LevelBlock.GetComponent<Image>().color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][12];
        CreateLevel.instance.WhiteImage.GetComponent<Image>().color = new Color(CreateLevel.instance.WhiteImage.GetComponent<Image>().color.r, CreateLevel.instance.WhiteImage.GetComponent<Image>().color.g, CreateLevel.instance.WhiteImage.GetComponent<Image>().color.b, 0);
        CreateLevel.instance.LevelBlock.GetComponent<Image>().color = new Color(CreateLevel.instance.LevelBlock.GetComponent<Image>().color.r, CreateLevel.instance.LevelBlock.GetComponent<Image>().color.g, CreateLevel.instance.LevelBlock.GetComponent<Image>().color.b, 0);
        GameScene.changing = true;
        yield return new WaitForEndOfFrame();

        LiqueurCollection.instance.collectionButtonRedDotCheck();

        LeanTween.moveY(TitleText[0], TitleText[0].transform.position.y + 13f, 0.4f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
        {
            TitleText[0].SetActive(false); TitleText[1].SetActive(false); TitleText[2].SetActive(false);
        });
        LeanTween.moveY(TitleText[1], TitleText[1].transform.position.y + 13f, 0.4f).setEase(LeanTweenType.easeInBack);
        LeanTween.moveY(TitleText[2], TitleText[2].transform.position.y + 13f, 0.4f).setEase(LeanTweenType.easeInBack);
        LeanTween.moveY(TapText, 18f, 0.4f).setEase(LeanTweenType.easeInBack).setOnComplete(() => {
            TapText.SetActive(false);
        });
        yield return new WaitForSeconds(0.1f);
        LeanTween.alpha(BlandButton.GetComponent<RectTransform>(), 0, 0.5f);
        LeanTween.value(MainCamera.gameObject, 1, 0, 0.3f).setOnUpdate((float value) =>
        {
            Bland.BlurRadius = (int)value;
        });
        LeanTween.value(MainCamera.gameObject, 3, 0, 0.3f).setOnUpdate((float value) =>
        {
            Bland.downSample = (int)value;
        });
        LeanTween.value(MainCamera.gameObject, 3, 0, 0.3f).setOnUpdate((float value) =>
        {
            Bland.iteration = (int)value;
        }).setOnComplete(() =>
        {
            Bland.instance.enabled = false;
        });
        yield return new WaitForSeconds(0.3f);
        LeanTween.moveY(GameScene.instance.MapUIGroup, GameScene.instance.MapUIGroup.transform.position.y - 2f, 0.3f).setEase(LeanTweenType.easeOutBack);
        StartCoroutine(GameScene.instance.maps[TechMgr.Datastore.GameDb.targetMapID].GetComponent<MapGroup>().OpenButton());
        yield return new WaitForSeconds(0.2f);
        CreateLevel.instance.startButtonAni();
        BlandButton.SetActive(false);
        // TapText is left fully transparent, so the next TapTextAni fades in from alpha 0.
        TapText.GetComponent<Text>().color = new Color(1, 1, 1, 0f);
        GameScene.inMap = true;
        GameScene.changing = false;
        TechMgr.Ad.ShowBanner();
    }

    /// <summary>
    /// Shows the lock overlay over a map past the unlocked group: dim board and blur in, then after
    /// 0.2 s the lock and the title grow in and the title moves down to y 0. Cancelling BlockText's
    /// tweens first drops any shrink or move left by changeMapText or unLockMap. It leaves
    /// GameScene.changing alone; MapUp sets the LockedMap status itself.
    /// </summary>
    public IEnumerator LockMap()
    {
        BlandBoard.SetActive(true);
        Bland.instance.enabled = true;
        LeanTween.value(MainCamera.gameObject, 0, 1, 0.3f).setOnUpdate((float value) =>
        {
            Bland.BlurRadius = (int)value;
        });
        LeanTween.value(MainCamera.gameObject, 0, 3, 0.3f).setOnUpdate((float value) =>
        {
            Bland.downSample = (int)value;
        });
        LeanTween.value(MainCamera.gameObject, 0, 3, 0.3f).setOnUpdate((float value) =>
        {
            Bland.iteration = (int)value;
        });
        LeanTween.alpha(BlandBoard.GetComponent<RectTransform>(), 0.7f, 0.2f).setEase(LeanTweenType.easeInOutSine);
        yield return new WaitForSeconds(0.2f);
        BlockText.SetActive(true);
        LeanTween.scale(BlockLock, Vector3.one, 0.6f).setEase(LeanTweenType.easeOutElastic);
        LeanTween.cancel(BlockText);
        BlockText.GetComponent<Text>().text = Tuner.MapTitleText[TechMgr.Datastore.GameDb.targetMapID];

        LeanTween.scale(BlockText, Vector3.one, 0.6f).setEase(LeanTweenType.easeOutElastic);
        LeanTween.moveY(BlockText, 0, 0.2f).setEase(LeanTweenType.easeOutSine);
    }

    /// <summary>
    /// Requires targetMapID ≥ 1, since the previous map (mapID − 1) is closed and reset.
    /// MapUpAndUnlockNoShare has already incremented the id.
    /// </summary>
    public IEnumerator NoShareAndUnlockMap()
    {
        // Tears down the share screen: stops the button pulse and cancels its tweens and its
        // label's, shrinks banner, text and button, then after 0.1 s sends the post card up to y
        // 20. After another 0.4 s the board fades and the blur ramps down, and then the usual map
        // switch runs, with OutAnimation restoring the old map's labels. GameScene.changing, held
        // since MapPassAni, is cleared only when the slide finishes.
        GameScene.changing = true;
        yield return new WaitForEndOfFrame();
        StopCoroutine("ShareButtonAni");
        LeanTween.cancel(ShareButton);
        LeanTween.cancel(ShareButton.GetComponentInChildren<Text>().transform.gameObject);
        ShareCloseButton.SetActive(false);
        LeanTween.scale(Banner[0], Vector3.zero, 0.5f).setEase(LeanTweenType.easeInBack).setOnComplete(() => {
            Banner[0].SetActive(false);
        });
   
        LeanTween.scale(ShareText, Vector3.zero, 0.5f).setEase(LeanTweenType.easeInBack).setOnComplete(() => {
            ShareText.SetActive(false);
        });
        LeanTween.scale(ShareButton, Vector3.zero, 0.5f).setEase(LeanTweenType.easeInBack).setOnComplete(() => {
            ShareButton.SetActive(false);
        });
        yield return new WaitForSeconds(0.1f);
        // MapPassAni leaves the card in an endless ping-pong tween, which would keep moving it if
        // not cancelled here.
        LeanTween.cancel(PostCard);
        LeanTween.moveY(PostCard, 20, 0.5f).setEase(LeanTweenType.easeInBack).setOnComplete(() => {
            PostCard.SetActive(false);
        });
        yield return new WaitForSeconds(0.4f);
        
        LeanTween.alpha(BlandBoard.GetComponent<RectTransform>(), 0f, 0.2f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() => {
            BlandBoard.SetActive(false);
        });
        LeanTween.value(MainCamera.gameObject, 1, 0, 0.3f).setOnUpdate((float value) =>
        {
            Bland.BlurRadius = (int)value;
        });
        LeanTween.value(MainCamera.gameObject, 3, 0, 0.3f).setOnUpdate((float value) =>
        {
            Bland.downSample = (int)value;
        });
        LeanTween.value(MainCamera.gameObject, 3, 0, 0.3f).setOnUpdate((float value) =>
        {
            Bland.iteration = (int)value;
        }).setOnComplete(() =>
        {
            Bland.instance.enabled = false;
        });
        yield return new WaitForSeconds(0.3f);

        int mapID = TechMgr.Datastore.GameDb.targetMapID;

        CreateLevel.instance.WhiteImage.GetComponent<Image>().color = new Color(Tuner.UIColors[mapID][12].r, Tuner.UIColors[mapID][12].g, Tuner.UIColors[mapID][12].b, 0);
        CreateLevel.instance.LevelBlock.GetComponent<Image>().color = new Color(Tuner.UIColors[mapID][12].r, Tuner.UIColors[mapID][12].g, Tuner.UIColors[mapID][12].b, 0);
        LiqueurCollection.instance.collectionButtonRedDotCheck();
        GameScene.instance.maps[mapID].SetActive(true);
        LeftRightButtonCheck();
        LevelMenu.instance.OpenMap(mapID);
        LevelMenu.instance.CloseMap(mapID - 1, false);
        StartCoroutine(InAnimation(GameScene.instance.maps[mapID]));
        StartCoroutine(OutAnimation(GameScene.instance.maps[mapID - 1]));
        LeanTween.moveX(GameScene.instance.maps[mapID], 0, changeSpeed).setEase(LeanTweenType.easeInOutSine).setOnComplete(() => {
            CreateLevel.instance.startButtonAni();
            GameScene.inMap = true;
            GameScene.instance.SceneStatus = GameScene.StayInScene.Map;
            GameScene.changing = false;
        });
    }

    /// <summary>
    /// Removes the lock overlay: fades the board (deactivated once the lock has shrunk, after 0.3
    /// s), moves the title back to y 1.67 with the new map's name and ramps the blur down; after
    /// 0.9 s the title shrinks and is hidden.
    /// </summary>
    private IEnumerator unLockMap()
    {

        LeanTween.alpha(BlandBoard.GetComponent<RectTransform>(), 0f, 0.2f).setEase(LeanTweenType.easeInOutSine);
        LeanTween.scale(BlockLock, Vector3.zero, 0.3f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
        {
            BlandBoard.SetActive(false);
        });

        LeanTween.cancel(BlockText);
        LeanTween.moveY(BlockText, 1.67f, 0.2f).setEase(LeanTweenType.easeOutSine);
        BlockText.GetComponent<Text>().text = Tuner.MapTitleText[TechMgr.Datastore.GameDb.targetMapID];



        LeanTween.value(MainCamera.gameObject, 1, 0, 0.3f).setOnUpdate((float value) =>
        {
            Bland.BlurRadius = (int)value;
        });
        LeanTween.value(MainCamera.gameObject, 3, 0, 0.3f).setOnUpdate((float value) =>
        {
            Bland.downSample = (int)value;
        });
        LeanTween.value(MainCamera.gameObject, 3, 0, 0.3f).setOnUpdate((float value) =>
        {
            Bland.iteration = (int)value;
        }).setOnComplete(()=> {
            Bland.instance.enabled = false;
        });
        yield return new WaitForSeconds(0.9f);
        LeanTween.scale(BlockText, Vector3.zero, 0.3f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
        {
            BlockText.SetActive(false);
        });

    }

    /// <summary>
    /// Shows the current map's name at y 1.67 for 1.2 s, then shrinks and hides it. Its tweens are
    /// cancelled first, so a restart leaves no older shrink pending.
    /// </summary>
    private IEnumerator changeMapText()
    {
        BlockText.SetActive(true);
        LeanTween.cancel(BlockText);
        LeanTween.moveY(BlockText, 1.67f, 0.2f).setEase(LeanTweenType.easeOutSine);
        BlockText.GetComponent<Text>().text = Tuner.MapTitleText[TechMgr.Datastore.GameDb.targetMapID];
        LeanTween.scale(BlockText, Vector3.one, 0.6f).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(1.2f);
        LeanTween.scale(BlockText, Vector3.zero, 0.3f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
        {
            BlockText.SetActive(false);
        });
    }

    /// <summary>
    /// Plays after a map is cleared and leads into the share screen. Each button of the current map
    /// pops to 1.2 and back in 0.15 s steps, started 0.1 s apart, with a tick; the last button gets
    /// createEffect with true and the rest with false, and each label then shrinks to zero. After
    /// 0.7 s a white flash with a snap sound runs on BlandBoard, the blur ramps in, the banner
    /// takes palette slots 6–8 and the board darkens to 235/255 before card, banner, text and share
    /// button enter.
    /// </summary>
    public IEnumerator MapPassAni()
    {
        // changing is set here and not cleared anywhere in this coroutine.
        GameScene.changing = true;
        GameScene.instance.SceneStatus = GameScene.StayInScene.Share;
        BlandBoard.transform.GetComponent<Image>().color = new Color(1, 1, 1, 0f);
        BlandBoard.SetActive(true);
        foreach (GameObject button in GameScene.instance.maps[TechMgr.Datastore.GameDb.targetMapID].GetComponent<MapGroup>().Buttons)
        {
            LeanTween.scale(button, new Vector3(1.2f, 1.2f, 1.2f), 0.15f).setEase(LeanTweenType.easeInSine).setOnComplete(() =>
            {
                Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.Tick);
                // The last button is found by comparing with Buttons[Length − 1] of the current
                // map when each callback runs, so targetMapID must not change while the pops play.
                if (button == GameScene.instance.maps[TechMgr.Datastore.GameDb.targetMapID].GetComponent<MapGroup>().Buttons[GameScene.instance.maps[TechMgr.Datastore.GameDb.targetMapID].GetComponent<MapGroup>().Buttons.Length - 1])
                {
                    EffectlineCreater.instance.createEffect(button, true);
                }
                else
                {
                    EffectlineCreater.instance.createEffect(button, false);
                }
                LeanTween.scale(button, Vector3.one, 0.15f).setEase(LeanTweenType.easeInSine).setOnComplete(() => {
                    LeanTween.scale(button.GetComponentInChildren<Text>().gameObject, Vector3.zero, 0.15f).setEase(LeanTweenType.easeOutSine);
                });
            });
            yield return new WaitForSeconds(0.1f);
        }
        
        yield return new WaitForSeconds(0.7f);
        BlandBoard.transform.GetComponent<Image>().color = new Color(1, 1, 1, 0f);
        Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.Snap);
        
        // The flash reaches full white in 0.1 s and returns to transparent over 0.5 s, after which
        // the board is reset to transparent black.
        LeanTween.alpha(BlandBoard.GetComponent<RectTransform>(), 1f, 0.1f).setEase(LeanTweenType.easeOutSine).setOnComplete(() => {
            LeanTween.alpha(BlandBoard.GetComponent<RectTransform>(), 0f, 0.5f).setEase(LeanTweenType.easeInOutSine).setOnComplete(()=> {
                BlandBoard.transform.GetComponent<Image>().color = new Color(0, 0, 0, 0);
            });
        }); 
        
        yield return new WaitForSeconds(0.5f);
        Bland.instance.enabled = true;
        LeanTween.value(MainCamera.gameObject, 0, 1, 0.3f).setOnUpdate((float value) =>
        {
            Bland.BlurRadius = (int)value;
        });
        LeanTween.value(MainCamera.gameObject, 0, 3, 0.3f).setOnUpdate((float value) =>
        {
            Bland.downSample = (int)value;
        });
        LeanTween.value(MainCamera.gameObject, 0, 3, 0.3f).setOnUpdate((float value) =>
        {
            Bland.iteration = (int)value;
        });
        yield return new WaitForSeconds(0.1f);
        ShareCloseButton.SetActive(true);
        Banner[0].GetComponent<Image>().color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][6];
        Banner[1].GetComponent<Image>().color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][7];
        Banner[2].GetComponent<Image>().color = Tuner.UIColors[TechMgr.Datastore.GameDb.targetMapID][8];
        PostCard.GetComponent<Image>().sprite = PostCardSprite[TechMgr.Datastore.GameDb.targetMapID];
        BlandBoard.transform.GetComponent<Image>().color = new Color(0, 0, 0, 0f);
        LeanTween.alpha(BlandBoard.GetComponent<RectTransform>(), 235f / 255f, 0.3f).setEase(LeanTweenType.easeInOutSine);
        yield return new WaitForSeconds(0.4f);
        Banner[0].SetActive(true);
        ShareText.SetActive(true);
        ShareButton.SetActive(true);
        PostCard.SetActive(true);
        // Random.Range with int bounds excludes the upper one, so only ShareText entries 0, 1 and
        // 2 are used.
        ShareText.GetComponent<Text>().text = Tuner.ShareText[Random.Range(0, 3)];
        // The card drops to y 1.7, rises to 2.2 over 1 s, then bobs between 2.2 and 1.2 forever
        // (ping-pong with loop −1) until NoShareAndUnlockMap cancels it.
        LeanTween.moveY(PostCard, 1.7f, 0.5f).setEase(LeanTweenType.easeOutBack).setOnComplete(() => {
            LeanTween.moveY(PostCard, PostCard.transform.position.y + 0.5f, 1f).setEase(LeanTweenType.easeInOutSine).setOnComplete(() => {
                LeanTween.moveY(PostCard, PostCard.transform.position.y - 1f, 2f).setLoopPingPong(-1).setEase(LeanTweenType.easeInOutSine);
            });
        });
        yield return new WaitForSeconds(0.5f);
        LeanTween.scale(Banner[0], Vector3.one, 0.7f).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(0.1f);
        LeanTween.scale(ShareText, Vector3.one, 0.7f).setEase(LeanTweenType.easeOutElastic);
        yield return new WaitForSeconds(0.1f);
        LeanTween.scale(ShareButton, Vector3.one, 0.7f).setEase(LeanTweenType.easeOutElastic).setOnComplete(()=> {
            StartCoroutine("ShareButtonAni");
        });
    }

    /// <summary>
    /// Endless pulse of the button and its label between scale 1 and 1.1, one cycle per second; it
    /// ends only when stopped by name, and its last scale tweens must be cancelled separately.
    /// </summary>
    private IEnumerator ShareButtonAni()
    {
        while (true)
        {
            LeanTween.scale(ShareButton, new Vector3(1.1f, 1.1f, 1.1f), 0.5f).setEase(LeanTweenType.easeOutSine);
            LeanTween.scale(ShareButton.GetComponentInChildren<Text>().transform.gameObject, new Vector3(1.1f, 1.1f, 1.1f), 0.5f).setEase(LeanTweenType.easeOutSine);
            yield return new WaitForSeconds(0.5f);
            LeanTween.scale(ShareButton, Vector3.one, 0.5f).setEase(LeanTweenType.easeInSine);
            LeanTween.scale(ShareButton.GetComponentInChildren<Text>().transform.gameObject, Vector3.one, 0.5f).setEase(LeanTweenType.easeInSine);
            yield return new WaitForSeconds(0.5f);
        }
    }

    /// <summary>
    /// Same one-second pulse for the rating button; closeJohnOrFB case 2 stops it and cancels its
    /// tweens.
    /// </summary>
    private IEnumerator RateUsButtonAni()
    {
        while (true)
        {
            LeanTween.scale(RateUsButton, new Vector3(1.1f, 1.1f, 1.1f), 0.5f).setEase(LeanTweenType.easeOutSine);
            yield return new WaitForSeconds(0.5f);
            LeanTween.scale(RateUsButton, Vector3.one, 0.5f).setEase(LeanTweenType.easeInSine);
            yield return new WaitForSeconds(0.5f);
        }
    }

    /// <summary>
    /// Same pulse for the post button; closeJohnOrFB case 4 stops it.
    /// </summary>
    private IEnumerator FBButtonAni()
    {
        while (true)
        {
            LeanTween.scale(FBButton, new Vector3(1.1f, 1.1f, 1.1f), 0.5f).setEase(LeanTweenType.easeOutSine);
            yield return new WaitForSeconds(0.5f);
            LeanTween.scale(FBButton, Vector3.one, 0.5f).setEase(LeanTweenType.easeInSine);
            yield return new WaitForSeconds(0.5f);
        }
    }

    /// <summary>
    /// Same pulse for the page button; closeJohnOrFB case 3 stops it and cancels its tweens.
    /// </summary>
    private IEnumerator FBPageButtonAni()
    {
        while (true)
        {
            LeanTween.scale(FBPageButton, new Vector3(1.1f, 1.1f, 1.1f), 0.5f).setEase(LeanTweenType.easeOutSine);
            yield return new WaitForSeconds(0.5f);
            LeanTween.scale(FBPageButton, Vector3.one, 0.5f).setEase(LeanTweenType.easeInSine);
            yield return new WaitForSeconds(0.5f);
        }
    }
}
