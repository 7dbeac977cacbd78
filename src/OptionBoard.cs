/*
 * Drives the options panel: it opens and closes the board with a slide and a camera blur, toggles
 * sound effects and music, shows a self-scrolling credits panel, and forwards the share and rating
 * buttons. Every public handler first checks GameScene.changing. The open, close and credits
 * transitions set that flag while their tweens run and clear it in a completion callback, so
 * presses are ignored until a transition ends. Opening and closing also write
 * GameScene.instance.SceneStatus, and closing picks the map or game state by whether the level
 * menu board is active.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class OptionBoard : MonoBehaviour
{

    /// <summary>
    /// Set in Start, so it stays null until this component's first frame; if several OptionBoards
    /// start, the last one wins.
    /// </summary>
    public static OptionBoard instance;
    public GameObject TheBoard;
    public GameObject OptionBlockItem;
    /// <summary>
    /// Two-state toggle: element 0 is shown while sound effects are on and element 1 while they are
    /// muted; Mute and UnMute set both, so exactly one is active after either call.
    /// </summary>
    public GameObject[] MuteButton;
    /// <summary>
    /// Same two-element layout as MuteButton, for music: element 0 while music plays, element 1
    /// while it is muted.
    /// </summary>
    public GameObject[] MusicMuteButton;
    public GameObject RateUsButton;
    public GameObject CreditsPanel;

    void Start()
    {
        instance = this;
    }
    public void OpenBoard()
    {
        // Ignored while any transition holds GameScene.changing; OpenBoardAni sets the flag before
        // the slide starts.
        if (!GameScene.changing)
        {
            // Nothing in this class shows the rating button again, so once hidden here it stays
            // hidden.
            if (TechMgr.Remote.Config.IsNewIOSApp)
            {
                RateUsButton.SetActive(false);
            }
            GameScene.instance.SceneStatus = GameScene.StayInScene.OptionBoard;
            Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.ButtonClick);
            TechMgr.Datastore.GameDb.clickOption++;
            TheBoard.SetActive(true);
            OptionBlockItem.SetActive(true);
            StartCoroutine(OpenBoardAni());
        }
    }

    public void CloseBoard()
    {
        if (!GameScene.changing)
        {
            // Returns to the map state when the level menu board is up underneath, otherwise to
            // gameplay; CloseBoardAni later sets GameScene.inMap from the same check.
            if (GameScene.instance.LevelMenuBoard.activeSelf)
            {
                GameScene.instance.SceneStatus = GameScene.StayInScene.Map;
            }
            else
            {
                GameScene.instance.SceneStatus = GameScene.StayInScene.Game;
            }
            Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.ButtonClick);
            StartCoroutine(CloseBoardAni());
        }
    }

    public void Mute()
    {
        if (!GameScene.changing)
        {
            // Unlike the other three toggles, Mute plays no click sound.
            Singleton<GameMgr>.Instance.Audios.SetSFXVolume(0);
            MuteButton[0].SetActive(false);
            MuteButton[1].SetActive(true);
        }
    }

    public void UnMute()
    {
        if (!GameScene.changing)
        {
            Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.ButtonClick);
            Singleton<GameMgr>.Instance.Audios.SetSFXVolume(1);
            MuteButton[0].SetActive(true);
            MuteButton[1].SetActive(false);
        }
    }

    public void MusicMute()
    {
        if (!GameScene.changing)
        {
            Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.ButtonClick);
            Singleton<GameMgr>.Instance.Audios.SetBGMVolume(0);
            MusicMuteButton[0].SetActive(false);
            MusicMuteButton[1].SetActive(true);
        }
    }

    public void MusicUnMute()
    {
        if (!GameScene.changing)
        {
            Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.ButtonClick);
            // Music comes back at 0.4, not full volume, while UnMute restores effects to 1.
            Singleton<GameMgr>.Instance.Audios.SetBGMVolume(.4f);
            MusicMuteButton[1].SetActive(false);
            MusicMuteButton[0].SetActive(true);
        }
    }

    public void OpenCredit()
    {
        if (!GameScene.changing)
        {
            GameScene.instance.SceneStatus = GameScene.StayInScene.Credits;
            Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.ButtonClick);
            // The flag is held until the credits panel has faded in; that fade's completion clears
            // it and only then starts the auto-scroll.
            GameScene.changing = true;
            LeanTween.moveY(TheBoard, 14.36f, 0.5f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
            {
                TheBoard.SetActive(false);
            });

            // A normalized vertical position of 1 is the top of a ScrollRect, so the credits
            // always start from the top.
            CreditsPanel.GetComponent<ScrollRect>().verticalNormalizedPosition = 1.0f;
            CreditsPanel.SetActive(true);
            LeanTween.moveY(GameScene.instance.MapUIGroup, 13.36f, 0.3f).setEase(LeanTweenType.easeInBack);
            StartCoroutine(GameScene.instance.maps[TechMgr.Datastore.GameDb.targetMapID].GetComponent<MapGroup>().CloseButton());

            // The auto-scroll tween is attached to CreditsPanel, so LeanTween.cancel(CreditsPanel)
            // in CloseCredit stops it; it runs from 1 to 0, top to bottom, over 20 seconds.
            LeanTween.alpha(CreditsPanel.GetComponent<RectTransform>(), .7f, 0.5f).setOnComplete(() =>
            {
                GameScene.changing = false;

                LeanTween.value(CreditsPanel, (float value) =>
                {
                    CreditsPanel.GetComponent<ScrollRect>().verticalNormalizedPosition = value;

                }, 1.0f, 0.0f, 20.0f);
            }).setEase(LeanTweenType.easeInOutSine);
        }

    }

    public void CloseCredit()
    {
        if (!GameScene.changing)
        {
            GameScene.instance.SceneStatus = GameScene.StayInScene.OptionBoard;
            Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.ButtonClick);
            GameScene.changing = true;
            TheBoard.SetActive(true);
            OptionBlockItem.SetActive(true);
            LeanTween.moveY(TheBoard, 8.26f, 0.5f).setEase(LeanTweenType.easeOutBack);
            // Stops the credits scroll and any unfinished fade before the panel is hidden.
            LeanTween.cancel(CreditsPanel);
            // changing is released when this 0.3 s map slide ends, not when the 0.5 s board slide
            // does.
            LeanTween.moveY(GameScene.instance.MapUIGroup, 11.36f, 0.3f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
            {
                GameScene.changing = false;
            });
            StartCoroutine(GameScene.instance.maps[TechMgr.Datastore.GameDb.targetMapID].GetComponent<MapGroup>().OpenButton());
            CreditsPanel.SetActive(false);
            // Resets the panel colour to fully transparent black, so the next OpenCredit fade to
            // 0.7 alpha starts from invisible.
            CreditsPanel.transform.GetComponent<Image>().color = new Color(0, 0, 0, 0);
        }
    }

    public void FB()
    {
        if (!GameScene.changing)
        {
            Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.ButtonClick);
            // The click is counted in the saved game data before the external page is opened.
            TechMgr.Datastore.GameDb.clickFB++;
            Application.OpenURL("https://www.facebook.com/SampleGamePage/");
        }
    }

    public void RateUs()
    {
        if (!GameScene.changing)
        {
            Singleton<GameMgr>.Instance.Audios.PlaySfx(Singleton<GameMgr>.Instance.Audios.ButtonClick);
            TechMgr.Datastore.GameDb.clickRateUs++;
            TechMgr.RateUs.ShowRateUs();
        }
    }

    IEnumerator OpenBoardAni()
    {
        // Set before the first yield, so a second press in the same frame is already rejected by
        // the public handlers.
        GameScene.changing = true;
        // inMap is cleared here and only set again, on the map, when the close animation completes.
        GameScene.inMap = false;
        yield return new WaitForEndOfFrame();
        // The side buttons are moved away only in level mode after a game over, and CloseBoardAni
        // brings them back under the same condition.
        if (GameScene.isInLevelMode && GameScene.GameOver)
        {
            NoBlurCanvus.instance.LeftRightButtonOut();
        }
        LeanTween.moveY(TheBoard, 8.26f, 0.5f).setEase(LeanTweenType.easeOutBack).setOnComplete(() =>
        {
            GameScene.changing = false;
        });
        // The blur is enabled here and disabled only when the close slide completes. Each value is
        // cast to int on every update, so over 0.3 s the radius stays 0 until the tween reaches 1
        // at its end, while downSample and iteration step through 0, 1, 2 and 3.
        Bland.instance.enabled = true;
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 0, 1, 0.3f).setOnUpdate((float value) =>
         {
             Bland.BlurRadius = (int)value;
         });
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 0, 3, 0.3f).setOnUpdate((float value) =>
        {
            Bland.downSample = (int)value;
        });
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 0, 3, 0.3f).setOnUpdate((float value) =>
        {
            Bland.iteration = (int)value;
        });
    }

    IEnumerator CloseBoardAni()
    {
        GameScene.changing = true;
        yield return new WaitForEndOfFrame();
        if (GameScene.isInLevelMode && GameScene.GameOver)
        {
            NoBlurCanvus.instance.LeftRightButtonIn();
        }
        // The board and its block item are deactivated, changing is released and the blur is
        // disabled only after this 0.5 s slide. The blur values reach 0 after 0.3 s, and the int
        // cast drops the radius to 0 on the first update below 1.
        LeanTween.moveY(TheBoard, 14.36f, 0.5f).setEase(LeanTweenType.easeInBack).setOnComplete(() =>
        {
            TheBoard.SetActive(false);
            OptionBlockItem.SetActive(false);
            GameScene.changing = false;
            GameScene.inMap = GameScene.instance.LevelMenuBoard.activeSelf;
            Bland.instance.enabled = false;
        });
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 1, 0, 0.3f).setOnUpdate((float value) =>
         {
             Bland.BlurRadius = (int)value;
         });
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 3, 0, 0.3f).setOnUpdate((float value) =>
         {
             Bland.downSample = (int)value;
         });
        LeanTween.value(NoBlurCanvus.instance.MainCamera.gameObject, 3, 0, 0.3f).setOnUpdate((float value) =>
         {
             Bland.iteration = (int)value;
         });
    }
}
