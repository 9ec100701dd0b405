// The view prefabs' common pieces: children made as the scene rules make them (Transform.Find creates what
// is missing), tags, hidden popups and the handlers bound in the inspector.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class Prefabs
{
    /// <summary>A view's root, with the view script on it.</summary>
    static T Root<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    static GameObject At(Transform parent, string path)
    {
        return parent.Find(path).gameObject;
    }

    static T Add<T>(Transform parent, string path) where T : Component
    {
        return At(parent, path).AddComponent<T>();
    }

    static GameObject Tagged(Transform parent, string path, string tag)
    {
        GameObject go = At(parent, path);
        go.tag = tag;
        return go;
    }

    static GameObject Hidden(Transform parent, string path)
    {
        GameObject go = At(parent, path);
        go.SetActive(false);
        return go;
    }

    /// <summary>A button with a handler bound in the inspector.</summary>
    static Button Click(Transform parent, string path, UnityAction handler)
    {
        Button button = At(parent, path).GetComponent<Button>();
        button.onClick.AddListener(handler);
        return button;
    }
}
