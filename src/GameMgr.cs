using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What the main scene holds: loads the saved progress, builds the two screens through Scenes and
/// keeps them, owns the sound manager, and saves the progress when the app pauses or quits.
/// </summary>
public class GameMgr : Singleton<GameMgr> {

    public AudioMgr Audios;
    public Scenes TheScenes;
    public GameObject TheGameScene;
    public GameObject TheHomeScene;

    void Awake() {
        TechMgr.Datastore.Load();
    }

    void Start() {
        Init();
    }

    public void Init() {
        Tuner.interstitialShowLogic = new List<int> { 5, 0, 3, 120, 2, 240 };
        TheScenes.Init();
        TheScenes.PopupAndShowScene<GameScene>();
        TheScenes.PopupAndHideScene<HomeScene>();
        StartCoroutine(KeepScenes());
    }

    IEnumerator KeepScenes() {
        while (FindObjectOfType<GameScene>() == null || FindObjectOfType<HomeScene>() == null) {
            yield return new WaitForEndOfFrame();
        }
        TheGameScene = FindObjectOfType<GameScene>().gameObject;
        TheHomeScene = FindObjectOfType<HomeScene>().gameObject;
    }

    void OnApplicationPause(bool paused) {
        if (paused) TechMgr.Datastore.Save();
    }

    void OnApplicationQuit() {
        TechMgr.Datastore.Save();
    }
}
