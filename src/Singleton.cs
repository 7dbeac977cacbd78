using UnityEngine;

/// <summary>
/// One shared component of type T, found in the scene the first time it is asked for.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : Singleton<T> {

    private static T instance;

    public static T Instance {
        get {
            if (instance == null) instance = FindObjectOfType<T>();
            return instance;
        }
    }
}
