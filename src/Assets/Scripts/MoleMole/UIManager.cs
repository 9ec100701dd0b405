/*
 * Builds each screen once from the prefab at its UIType's path, puts it under the scene's object
 * named Canvas and keeps it by UIType. A kept screen that Unity has destroyed compares equal to
 * null, so it is built again.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MoleMole
{
    /// <summary>
    /// 创建并保存每个界面: 每个界面只从它的预制体创建一次, 放在场景的 Canvas 下
    /// </summary>
    public class UIManager : Singleton<UIManager>
    {
        private Dictionary<UIType, GameObject> _UIDict = new Dictionary<UIType, GameObject>();

        public GameObject GetSingleUI(UIType uiType)
        {
            GameObject go;
            if (!_UIDict.TryGetValue(uiType, out go) || go == null)
            {
                go = GameObject.Instantiate(Resources.Load<GameObject>(uiType.Path));
                // Passing false keeps the prefab's local layout rather than its world position.
                go.transform.SetParent(GameObject.Find("Canvas").transform, false);
                go.name = uiType.Name;
                _UIDict[uiType] = go;
            }
            return go;
        }
    }
}
