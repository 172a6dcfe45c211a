using UnityEngine;

/// <summary>
/// One live component of type T. When none is in the scene, Instance creates a GameObject named
/// after T and adds the component, so its Awake runs then. Once that object is destroyed, Instance
/// is null again until the next read creates a new one.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T _instance;

    public static T Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = (T)FindObjectOfType(typeof(T));

                if (_instance == null)
                {
                    GameObject obj = new GameObject(typeof(T).Name);
                    _instance = obj.AddComponent<T>();
                }
            }

            return _instance;
        }
    }
}
