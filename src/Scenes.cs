/*
 * Loads and swaps screens that derive from BaseScene. A screen is found among live objects by
 * type, or instantiated from Resources at Prefabs/Scenes/ plus the type name under this object,
 * with its canvases pointed at the main camera. GoToScene shows the target, waits until it can be
 * found and then destroys every other screen; the popup methods add a screen without removing any.
 */
using UnityEngine;
using System.Collections;

public class Scenes : MonoBehaviour {

    public Camera HomeCamera;

    public void Init() {
        DisableAllScenes();
    }

    public void GoToScene<T>() where T : BaseScene {
        StartCoroutine(DisableAndGoToScene<T>());
    }

    IEnumerator DisableAndGoToScene<T>() where T : BaseScene {
        bool isTargetSceneShown = false;
        yield return new WaitForEndOfFrame();
        ShowScene<T>();
        // Polls each frame until an object of the target type exists, then waits one more frame
        // before destroying the rest.
        while(!isTargetSceneShown){
            if(FindObjectOfType<T>()!=null){
                isTargetSceneShown = true;
            }
            yield return new WaitForEndOfFrame();
        }
        yield return new WaitForEndOfFrame();
        DisableAllScenesExceptScene<T>();
    }

    public void PopupAndShowScene<T>() where T : BaseScene {
        StartCoroutine(WaitAndPopupScene<T>());
    }

    public void PopupAndHideScene<T>() where T : BaseScene {
        StartCoroutine(WaitPopupAnidHideSnene<T>());
    }

    IEnumerator WaitAndPopupScene<T>() where T : BaseScene {
        yield return new WaitForEndOfFrame();
        ShowScene<T>();
    }

    public void CloseScene<T>() where T : BaseScene {
        BaseScene scene = FindObjectOfType<T>();
        if (scene != null) {
            scene.SetViewActive(false);
            Destroy(scene.gameObject);
        }
    }

    void DisableAllScenes () {
        BaseScene[] scenes = FindObjectsOfType<BaseScene>();
        for (int i = 0; i < scenes.Length; i++) {
            Destroy(scenes[i].gameObject);
        }
    }

    void DisableAllScenesExceptScene<T>() where T : BaseScene {
        BaseScene[] scenes = FindObjectsOfType<BaseScene>();
        for (int i = 0; i < scenes.Length; i++) {
            // Matched by type name, so only screens of the requested type survive.
            if(scenes[i].GetType().Name == typeof(T).Name) continue;
            Destroy(scenes[i].gameObject);
        }
    }

    /// <summary>
    /// An existing screen is simply re-enabled; a new one is enabled right after instantiation,
    /// before its canvas cameras are set.
    /// </summary>
    void ShowScene<T>() where T : BaseScene {
        BaseScene scene = FindObjectOfType<T>();
        if (scene == null) {
            GameObject prefab = GameObject.Instantiate(Resources.Load("Prefabs/Scenes/" + typeof(T).Name), transform, false) as GameObject;
            prefab.name = typeof(T).Name;
            prefab.GetComponentInChildren<BaseScene>().SetViewActive(true);
            // GetComponentInChildren skips inactive objects, so when no active Canvas is found the
            // BaseScene's m_canvas is used directly.
            if (prefab.GetComponentInChildren<Canvas>() == null)
                prefab.GetComponentInChildren<BaseScene>().m_canvas.GetComponent<Canvas>().worldCamera = Camera.main;
            else{
                Canvas[] newCanvas = prefab.GetComponentsInChildren<Canvas>();
                foreach(Canvas c in newCanvas){
                    c.worldCamera = Camera.main;
                }
            }
        } else {
            scene.SetViewActive(true);
        }
    }

    /// <summary>
    /// Unlike ShowScene, a newly loaded screen stays hidden and its OnViewEnable is not run.
    /// </summary>
    IEnumerator WaitPopupAnidHideSnene<T>() where T : BaseScene {
        yield return new WaitForEndOfFrame();
        BaseScene scene = FindObjectOfType<T>();
        if (scene == null) {
            GameObject prefab = GameObject.Instantiate(Resources.Load("Prefabs/Scenes/" + typeof(T).Name), transform, false) as GameObject;
            prefab.name = typeof(T).Name;
            //預先套用效果 不然畫面會閃一下
            prefab.GetComponentInChildren<BaseScene>().m_canvas.SetActive(false);
            if (prefab.GetComponentInChildren<Canvas>() == null)
                prefab.GetComponentInChildren<BaseScene>().m_canvas.GetComponent<Canvas>().worldCamera = Camera.main;
            else{
                Canvas[] newCanvas = prefab.GetComponentsInChildren<Canvas>();
                foreach(Canvas c in newCanvas){
                    c.worldCamera = Camera.main;
                }
            }
        } else {
            scene.SetViewActive(true);
        }
    }

    public void RestartScenes () {
        DisableAllScenes();
        Singleton<GameMgr>.Instance.Init();
    }
}
