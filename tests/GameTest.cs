// What every test starts from: a new start of the game, with no saved progress and the static state cleared.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using MoleMole;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    /// <summary>
    /// Each test gets its own prefs file, so progress saved in one test never reaches another;
    /// Dispose deletes it.
    /// </summary>
    readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".json");

    protected GameTest()
    {
        Host.Reset();
        PlayerPrefs.Path = prefs;
        // A fixed seed makes every random roll in the game repeat from run to run.
        UnityEngine.Random.InitState(7);
        Clear(typeof(MyConstResource));
        Clear(typeof(Singleton<ContextManager>));
        Clear(typeof(Singleton<UIManager>));
        // Runs last, once the cleared statics are back at their start values.
        Game.Register();
    }

    public void Dispose()
    {
        Host.Reset();
        if (File.Exists(prefs)) File.Delete(prefs);
    }

    // Every static field back to its start value: zeroed, then the field initializers run again.
    static void Clear(Type type)
    {
        // Constants are skipped because they have no storage to set; readonly fields are left as
        // they are.
        foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
            f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
        // Rerunning the static constructor restores the initializer values that zeroing wiped out.
        type.TypeInitializer?.Invoke(null, null);
    }

    /// <summary>Logs in as the Android activity would, runs the loading bar into the main scene and lets the main
    /// screen's start finish (its sign-in check comes a second after Start).</summary>
    protected void LogIn(string loginTime = "2026-12-10 16:20:00", int coins = 1200)
    {
        Host.LoadScene("LobbyScene");
        Host.Frame();
        Host.Send("LoadView", "deviceIdCallBack", "device-1");
        Host.Send("LoadView", "loginCallBack", "{\"loginTime\":\"" + loginTime + "\",\"userAmount\":" + coins + ",\"user\":{\"id\":123456}}");
        // Six seconds covers the loading bar, which reaches the main scene within four, plus the
        // sign-in check a second after Start.
        Host.Wait(6f);
    }

    protected static GameObject Find(string path)
    {
        GameObject go = Host.Find(path);
        Assert.True(go != null, "no object at " + path);
        return go;
    }

    protected static string TextOf(string path) { return Find(path).GetComponents<Text>().Single().text; }

    protected static string SpriteOf(string path) { return Find(path).GetComponents<Image>().Single().sprite?.name; }

    /// <summary>
    /// Host.Tap reports whether the button took the tap. The frame after it lets the tap's effects
    /// show before the next assert.
    /// </summary>
    protected static void Tap(string path) { Assert.True(Host.Tap(Find(path).GetComponent<Button>()), "can't tap " + path); Host.Frame(); }

    /// <summary>The view on screen: the canvas's last child.</summary>
    protected static string TopView()
    {
        Transform canvas = Find("Canvas").transform;
        return canvas.GetChild(canvas.childCount - 1).name;
    }
}
