using MoleMole;
using UnityEngine;

/// <summary>
/// 主场景的入口: 挂在主场景的 Canvas 上, 开始时打开主界面
/// </summary>
public class GameRoot : MonoBehaviour
{
    void Start()
    {
        // Opens the main view once, when the scene starts.
        Singleton<ContextManager>.Instance.Push(new MainViewContext());
    }
}
