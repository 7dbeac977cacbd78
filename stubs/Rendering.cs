// Stand-in for Unity's render targets: nothing is rendered headless, so these hold sizes only.
namespace UnityEngine {

    public class RenderTexture : Object {

        public int width, height;

        public static RenderTexture GetTemporary(int width, int height) {
            return new RenderTexture { width = width, height = height };
        }

        public static void ReleaseTemporary(RenderTexture texture) { }
    }

    public class Graphics {

        public static void Blit(RenderTexture source, RenderTexture dest, Material material = null) { }
    }
}
