/*
 * Tints the cup image of each floor passed to ColorTheCup with the next of sixteen fixed colors,
 * starting over after the last.
 */
using UnityEngine;

public class CupColorInfinity : MonoBehaviour
{
    public static CupColorInfinity instance;

    private Color[] ColorList = new Color[16] {
    new Color(1f    ,0.3529412f,0.3529412f),
    new Color(1f    ,0.4f,0.54509807f),
    new Color(1f    ,0.37254903f,0.80784315f),
    new Color(0.8392157f    ,0.4509804f,1f),
    new Color(0.7137255f    ,0.44313726f,1f),
    new Color(0.5019608f    ,0.43137255f,1f),
    new Color(0.4117647f    ,0.49803922f,1f),
    new Color(0.33333334f   ,0.5882353f,1f),
    new Color(0.22352941f   ,0.9098039f,1f),
    new Color(0.2f  ,1f,0.69411767f),
    new Color(0.16470589f   ,0.9098039f,0.16470589f),
    new Color(0.627451f ,1f,0.19215687f),
    new Color(1f    ,0.94509804f,0.43137255f),
    new Color(1f    ,0.78039217f,0.23137255f),
    new Color(1f,    0.6039216f,0.24313726f),
    new Color(1f,    0.44313726f,0.2509804f)
    };

    /// <summary>
    /// Index of the next color. It wraps with modulo 16: after the sixteenth call it becomes 16 %
    /// 16 = 0, so the seventeenth cup reuses the first color.
    /// </summary>
    private int whichColorNow;

    // Use this for initialization
    void Start()
    {
        instance = this;
    }

    public void ColorTheCup(GameObject Floor)
    {
        Floor.GetComponent<FloorData>().CupImage.transform.GetComponent<UnityEngine.UI.Image>().color = ColorList[whichColorNow];
        whichColorNow++;
        whichColorNow = whichColorNow % 16;
    }
}
