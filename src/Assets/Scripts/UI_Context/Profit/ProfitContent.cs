/*
 * Context that names the profit screen by passing UIType.ProfitView to the BaseContext
 * constructor.
 */
using MoleMole;
using UnityEngine;

public class ProfitContent :BaseContext
{
    public ProfitContent() : base (UIType.ProfitView)
    { }
}
