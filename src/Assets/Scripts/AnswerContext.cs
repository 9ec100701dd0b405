/*
 * Creates a BaseContext whose view type is UIType.AnswerView.
 */
using UnityEngine;
using MoleMole;

public class AnswerContext : BaseContext
{
    public AnswerContext() : base(UIType.AnswerView){} 
}
