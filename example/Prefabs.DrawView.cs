// The lucky wheel: DrawView turns "Turntable/Poinet"; the six segments "One".."Six" on the wheel carry colliders,
// and the pointer's tip "Point" (DrawView.Point, shown when the result is read) carries the Point trigger script.
using UnityEngine;
using UnityEngine.UI;

public static partial class Prefabs
{
    static readonly string[] WheelSegments = { "One", "Two", "Three", "Four", "Five", "Six" };

    public static GameObject DrawView()
    {
        global::DrawView view = Root<global::DrawView>("DrawView");
        Transform t = view.transform;
        // Segment i shows prize i (Draward item i) and is the collider Point reads as prize i.
        view.DrawWard = new Text[WheelSegments.Length];
        for (int i = 0; i < WheelSegments.Length; i++)
        {
            Add<Collider>(t, "Turntable/" + WheelSegments[i]);
            view.DrawWard[i] = At(t, "Turntable/" + WheelSegments[i] + "/Text").GetComponent<Text>();
        }
        Hidden(t, "GetView");   // DrawView only closes it
        GameObject point = Hidden(t, "Turntable/Poinet/Point");
        point.AddComponent<global::Point>();
        view.Point = (RectTransform)point.transform;
        // The three chests (3, 6, 9 spins): "box", and "Spine" shown when it can be opened.
        view.BoxList = new RectTransform[3];
        for (int i = 0; i < view.BoxList.Length; i++)
        {
            view.BoxList[i] = (RectTransform)At(t, "BoxList/Box" + (i + 1)).transform;
            Hidden(view.BoxList[i], "Spine");
        }
        return view.gameObject;
    }

    /// <summary>The physics engine's turn for the wheel (hooked to Host.Physics): while the pointer's tip is
    /// active, tells Point which segment is under the pointer's angle: "One" at [0, 60) degrees, "Two" at [60, 120)...</summary>
    public static void WheelPhysics()
    {
        GameObject pointer = Host.Find("Canvas/DrawView/Turntable/Poinet");
        GameObject point = Host.Find("Canvas/DrawView/Turntable/Poinet/Point");
        if (pointer == null || point == null || !point.activeInHierarchy) return;
        float angle = (pointer.transform.localEulerAngles.z % 360f + 360f) % 360f;
        GameObject segment = Host.Find("Canvas/DrawView/Turntable/" + WheelSegments[(int)(angle / 60f) % 6]);
        if (segment != null) point.SendMessage("OnTriggerStay", segment.GetComponent<Collider>());
    }
}
