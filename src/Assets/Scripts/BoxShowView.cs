/*
 * Pops its own panel through Global.Pop when the BG/Return child button is clicked.
 */
using UnityEngine;

public class BoxShowView : MonoBehaviour
{
    void Start()
    {
        transform.Find("BG/Return").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(() =>
        {
            Global.Pop(this.gameObject);
        });
    }
    void Update()
    {

    }
}
