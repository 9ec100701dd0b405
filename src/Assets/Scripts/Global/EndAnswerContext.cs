/*
 * Context that only hands the EndAnswerView UI type to its base constructor.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndAnswerContext : MoleMole.BaseContext
{
    public EndAnswerContext() : base(MoleMole.UIType.EndAnswerView)
    { 
    }
}
