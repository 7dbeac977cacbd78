/*
 * Base for a screen whose root canvas is shown or hidden through SetViewActive, which then runs
 * the enable or disable hook that subclasses override.
 */
using UnityEngine;

public abstract class BaseScene : MonoBehaviour {

    public GameObject m_canvas;

    public virtual void Init() {

    }

    /// <summary>
    /// 附屬的class的disable狀態
    /// </summary>
    protected virtual void OnViewDisable(){

    }

    /// <summary>
    /// 附屬的class的enable狀態
    /// </summary>
    protected virtual void OnViewEnable(){

    }

    public void SetViewActive(bool active){
        m_canvas.SetActive(active);
        if(active) OnViewEnable();
        else OnViewDisable();
    }

}
