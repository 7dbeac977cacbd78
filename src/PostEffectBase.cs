using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class PostEffectBase : MonoBehaviour
{

    public Shader shader;
    private Material _material;

    /// <summary>
    /// The material is created on first access and cached; it stays null while the shader is
    /// missing or unsupported, and access retries each time.
    /// </summary>
    public Material _Material
    {
        get
        {
            if (_material == null)
            {
                _material = GenerateMaterial(shader);
            }
            return _material;
        }
    }

    //Get material
    //參數：所需著色器
    protected Material GenerateMaterial(Shader shader)
    {
        if (shader == null)
        {
            return null;
        }
        if (!shader.isSupported) //语法 isSupported ：Is this shader supported on the end-user；s GPU?
        {
            return null;
        }

        //material:为渲染附加在Shader上的数据。使用创建的Shader创建该Shader的材质。这是给摄像机使用的一个临时材质
        //将这个新材质作为Shader使用的材质返回给调用  
        Material material = new Material(shader);
        // DontSave keeps the runtime material out of the scene file and unload sweeps, so
        // ExecuteInEditMode does not leave it saved.
        material.hideFlags = HideFlags.DontSave;
        if (material)
        {
            return material;
        }
        return null;
    }

    /// <summary>
    /// The DontSave material is not swept by the engine, so it is destroyed here; the next access
    /// after the component is enabled again creates a new one.
    /// </summary>
    void OnDisable()
    {
        if (_material)
        {
            DestroyImmediate(_material);
        }
    }

}
