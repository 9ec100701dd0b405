/*
 * Binds a context to the MainView UI type through the BaseContext constructor.
 */
using MoleMole;

public class MainViewContext : BaseContext
{
    public MainViewContext() : base(UIType.MainView)
    {}
}
