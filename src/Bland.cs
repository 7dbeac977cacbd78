using UnityEngine;

/// <summary>
/// The blur on the main camera. The screens set the static strength values and enable it only
/// while something is blurred; with no material it passes the image through.
/// </summary>
public class Bland : PostEffectBase {

    public static Bland instance;
    public static float BlurRadius;
    public static int downSample;
    public static int iteration;

    void Awake() {
        instance = this;
    }

    void OnRenderImage(RenderTexture src, RenderTexture dest) {
        if (_Material == null) {
            Graphics.Blit(src, dest);
            return;
        }
        int width = src.width >> downSample;
        int height = src.height >> downSample;
        RenderTexture buffer = RenderTexture.GetTemporary(width, height);
        Graphics.Blit(src, buffer);
        for (int i = 0; i < iteration; i++) {
            _Material.SetFloat("_BlurRadius", BlurRadius);
            RenderTexture next = RenderTexture.GetTemporary(width, height);
            Graphics.Blit(buffer, next, _Material);
            RenderTexture.ReleaseTemporary(buffer);
            buffer = next;
        }
        Graphics.Blit(buffer, dest);
        RenderTexture.ReleaseTemporary(buffer);
    }
}
