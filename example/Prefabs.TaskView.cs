// Daily tasks: the seven task icons (TaskEnterBtn) under "Task", "Task1".."Task6", showing "to do" at first;
// the seven sign-in chests (BoxCoin) with "Spine0" (can be opened: BoxGet) and "Icon" (opened) beside each.
using UnityEngine;
using UnityEngine.UI;

public static partial class Prefabs
{
    public static GameObject TaskView()
    {
        global::TaskView view = Root<global::TaskView>("TaskView");
        Transform t = view.transform;
        Sprite toDo = Resources.Load<Sprite>("Load/任务去完成");
        view.TaskEnterBtn = new Button[7];
        for (int i = 0; i < view.TaskEnterBtn.Length; i++)
        {
            view.TaskEnterBtn[i] = At(t, (i == 0 ? "Task" : "Task" + i) + "/Enter").GetComponent<Button>();
            view.TaskEnterBtn[i].GetComponent<Image>().sprite = toDo;
        }
        view.BoxCoin = new Button[7];
        for (int i = 0; i < view.BoxCoin.Length; i++)
        {
            Transform day = At(t, "SignContent/Box" + (i + 1)).transform;
            view.BoxCoin[i] = At(day, "BoxCoin").GetComponent<Button>();
            Click(day, "Spine0", view.BoxGet);
            Hidden(day, "Spine0");
            Hidden(day, "Icon");
        }
        return view.gameObject;
    }
}
