/*
 * Context that only hands the DrawView UI type to its base constructor.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class DrawContent : MoleMole.BaseContext
{
    public DrawContent() : base(MoleMole.UIType.DrawView)
    {

    }
}
