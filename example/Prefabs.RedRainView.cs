// Red-packet rain: the scene rules give the rest ("RedContent", the "timer" and "Coin" texts, the AudioSource);
// the packets come from the blank "Red" prefab, their Button, Rigidbody and "Red" image by the same rules.
using UnityEngine;

public static partial class Prefabs
{
    public static GameObject RedRainView()
    {
        global::RedRainView view = Root<global::RedRainView>("RedRainView");
        Hidden(view.transform, "GetCoinView");   // RedRainView only closes it
        return view.gameObject;
    }
}
