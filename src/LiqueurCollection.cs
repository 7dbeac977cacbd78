/*
 * Shows the liqueur collection board, where each slot's look comes from its entry in
 * Datastore.GameDb.LiqueurOpen: 0 is hidden, 1 is unlocked but not yet revealed, and 2 is
 * revealed. Opening the board slides it in, refreshes every slot, and plays a delayed pop-in for
 * each slot at state 1, which then moves it to 2 and refreshes the red-dot badges. The badges
 * count the slots still at 1. Open and close share the GameScene.changing flag, which blocks a
 * second transition until the current slide tween finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TechMgr;


public class LiqueurCollection : MonoBehaviour {

    /// <summary>
    /// Set in Start. openLiqueur calls the red-dot check through this reference, so Start must have
    /// run before any reveal.
    /// </summary>
    public static LiqueurCollection instance;

    /// <summary>
    /// Panel that open and close slide vertically with moveY and turn on or off.
    /// </summary>
    public GameObject CollectionBoard;
    public GameObject CloseButton;
    /// <summary>
    /// LiqueurButton, LiqueurImage and BlankLiqueurImage are parallel arrays indexed by liqueur
    /// slot. LiqueurOpen must have at least as many entries as LiqueurButton.
    /// </summary>
    public GameObject[] LiqueurButton;
    public GameObject[] LiqueurImage;
    public GameObject[] BlankLiqueurImage;

    Color myGray = new Color(0.2078431f, 0.2078431f, 0.2078431f);


    void Start () {
        // Publishes the instance and then hides this object, so the collection starts out
        // invisible.
        instance = this;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Applies each slot's LiqueurOpen state. State 2 enables the button and image, state 1 starts
    /// the reveal coroutine, and any other value shows the blank placeholder with the button
    /// disabled.
    /// </summary>
    public void showLiqueurCheck()
    {
        for(int i = 0; i < LiqueurButton.Length; i++)
        {
            if(Datastore.GameDb.LiqueurOpen[i] == 2)
            {
                LiqueurButton[i].transform.GetComponent<Button>().interactable = true;
                LiqueurImage[i].SetActive(true);
                BlankLiqueurImage[i].SetActive(false);
            }
            else if (Datastore.GameDb.LiqueurOpen[i] == 1)
            {
                StartCoroutine(openLiqueur(i));
            }
            else
            {
                LiqueurButton[i].transform.GetComponent<Button>().interactable = false;
                LiqueurImage[i].SetActive(false);
                BlankLiqueurImage[i].SetActive(true);
            }

        }

    }

    /// <summary>
    /// Reveals one state-1 slot. The image starts at zero scale and the blank is hidden, so the
    /// slot looks empty during the wait. The 0.8 s wait is longer than the 0.7 s slide in
    /// showLiqueurCollection, so the elastic pop runs after the board has arrived.
    /// </summary>
    public IEnumerator openLiqueur(int target)
    {
        LiqueurImage[target].transform.localScale = Vector3.zero;
        BlankLiqueurImage[target].SetActive(false);
        yield return new WaitForSeconds(0.8f);
        LiqueurButton[target].transform.GetComponent<Button>().interactable = true;
        LiqueurImage[target].SetActive(true);
        LeanTween.scale(LiqueurImage[target], Vector3.one, 0.8f).setEase(LeanTweenType.easeOutElastic);
        // Marks the slot as revealed before recounting, so this slot no longer adds to the badge
        // number.
        Datastore.GameDb.LiqueurOpen[target] = 2;
        instance.collectionButtonRedDotCheck();
    }

    public void showLiqueurCollection()
    {
        // Ignored while another transition is running. The flag is cleared only in the tween's
        // completion callback.
        if (GameScene.changing == false)
        {
            GameScene.changing = true;
            GameScene.instance.SceneStatus = GameScene.StayInScene.Collection;
            GameMgr.Instance.Audios.PlaySfx(GameMgr.Instance.Audios.ButtonClick);
            // Counts how many times the collection has been opened.
            Datastore.GameDb.intoCollectionTime++;
            GameScene.inMap = false;
            NoBlurCanvus.instance.LeftRightButtonOut();
            CollectionBoard.SetActive(true);
            LeanTween.moveY(CollectionBoard, 1.5f, 0.7f).setEase(LeanTweenType.easeOutBack).setOnComplete(()=>
            {
                Backdoor.EnableKnob();
                GameScene.changing = false;
            });
            Analytics.PostDataToServerIfOk();
            // Runs in the same frame the slide starts, so the reveal coroutines begin their delay
            // together with the slide.
            showLiqueurCheck();
        }
	}

    public void closeLiqueurCollection()
    {
        if (GameScene.changing == false)
        {
            GameScene.changing = true;
            GameMgr.Instance.Audios.PlaySfx(GameMgr.Instance.Audios.ButtonClick);

            // Slides the board up to 25 and turns it off only when the tween completes. Scene
            // status is then set from GameScene.GameOver.
            LeanTween.moveY(CollectionBoard, 25f, 0.7f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
            {
                Backdoor.DisableKnob();
                CollectionBoard.SetActive(false);
                GameScene.changing = false;

                if (GameScene.GameOver) //게임 오버되어서 열렸다가 닫히는 거면..
                {
                    GameScene.inMap = true;
                    GameScene.instance.SceneStatus = GameScene.StayInScene.Map;
                    NoBlurCanvus.instance.LeftRightButtonIn();
                }
                else
                {
                    GameScene.instance.SceneStatus = GameScene.StayInScene.Game;
                }
            });
        }

    }

    /// <summary>
    /// Counts the slots at state 1 and updates both badge objects in GameScene.LiqueurRedDot. For
    /// example, LiqueurOpen {2,1,0,1} gives 2: both dots pulse to 2x over 0.3 s, ease back to 1x
    /// over 1 s, and show "2".
    /// </summary>
    public void collectionButtonRedDotCheck()
    {        
        int redDotCount = 0;

        for (int i = 0; i < Datastore.GameDb.LiqueurOpen.Length; i++)
        {
            if (Datastore.GameDb.LiqueurOpen[i] == 1)
                redDotCount++;            
        }

        if(redDotCount > 0)
        {
            LeanTween.scale(GameScene.instance.LiqueurRedDot[0], new Vector3(2.0f,2.0f,2.0f), 0.3f).setEase(LeanTweenType.easeOutSine).setOnComplete(()=> {
                LeanTween.scale(GameScene.instance.LiqueurRedDot[0], Vector3.one, 1.0f).setEase(LeanTweenType.easeOutSine);
            });
            
            LeanTween.scale(GameScene.instance.LiqueurRedDot[1], new Vector3(2.0f,2.0f,2.0f), 0.3f).setEase(LeanTweenType.easeOutSine).setOnComplete(()=> {
                LeanTween.scale(GameScene.instance.LiqueurRedDot[1], Vector3.one, 1.0f).setEase(LeanTweenType.easeInSine);
            });

            GameScene.instance.LiqueurRedDot[0].SetActive(true);
            GameScene.instance.LiqueurRedDot[1].SetActive(true);

            GameScene.instance.LiqueurRedDotText[0].GetComponent<Text>().text = redDotCount.ToString();
            GameScene.instance.LiqueurRedDotText[1].GetComponent<Text>().text = redDotCount.ToString();

        }

        else
        {
            // With nothing pending, both dots shrink to zero over 0.3 s. The first tween's
            // completion then hides both dots.
            LeanTween.scale(GameScene.instance.LiqueurRedDot[0], Vector3.zero, 0.3f).setEase(LeanTweenType.easeOutSine).setOnComplete(()=> {
                GameScene.instance.LiqueurRedDot[0].SetActive(false);
                GameScene.instance.LiqueurRedDot[1].SetActive(false);
            });

            LeanTween.scale(GameScene.instance.LiqueurRedDot[1], Vector3.zero, 0.3f).setEase(LeanTweenType.easeOutSine);
        }
    }

}
