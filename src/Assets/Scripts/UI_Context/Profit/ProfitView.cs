/*
 * Profit screen whose every lifecycle callback (enter, pause, resume, exit) only moves its
 * transform to the last sibling index, so it is drawn above its siblings after each state change.
 */
using MoleMole;
using UnityEngine;
using UnityEngine.UI;

public class ProfitView :BaseView
{
    public ProfitView() { }

    public override void OnEnter(BaseContext context)
    {
        transform.SetAsLastSibling();
    }

    public override void OnPause(BaseContext context)
    {
        transform.SetAsLastSibling();
    }

    public override void OnResume(BaseContext context)
    {
        transform.SetAsLastSibling();
    }

    public override void OnExit(BaseContext context)
    {
        transform.SetAsLastSibling();
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

   
}
