/*
 * Binds a UI context to UIType.TaskView through the BaseContext constructor.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using LitJson;
using DG.Tweening;
using MoleMole;

public class TaskContent : BaseContext
{
    public TaskContent() : base(UIType.TaskView)
    {
    }
}
