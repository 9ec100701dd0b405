/*
 * Checks view navigation on the canvas. A pushed view becomes the canvas's last child, a pop
 * brings MainView back on top, and pushing DrawView again reuses the object made the first time.
 */
using UnityEngine;
using Xunit;

public class ContextManagerTests : GameTest
{
    [Fact]
    public void PushShowsTheNewViewPopGoesBackAndEachViewIsMadeOnce()
    {
        LogIn();
        Transform canvas = Find("Canvas").transform;
        Assert.Equal("MainView", TopView());
        Assert.Equal(1, canvas.childCount);

        Tap("Canvas/MainView/Content/DrawBtn");
        Assert.Equal("DrawView", TopView());
        GameObject draw = Find("Canvas/DrawView");
        Tap("Canvas/DrawView/Return");
        Assert.Equal("MainView", TopView());

        Tap("Canvas/MainView/Content/DrawBtn");
        Assert.Equal("DrawView", TopView());
        Assert.Same(draw, Find("Canvas/DrawView"));
        // The canvas has two children, MainView and one DrawView, so no second DrawView was made.
        Assert.Equal(2, canvas.childCount);
    }
}
