// The example plays Unity's part: the two scenes and the view prefabs, as the scene files would hold them.
// Only what the scripts can't get from the stand-in's scene rules is set here.
using UnityEngine;

public static class Game
{
    /// <summary>Registers the scenes and the view prefabs with the Unity stand-in.</summary>
    public static void Register()
    {
        PortUrl.IsDebug = true;
        Host.RegisterScene("LobbyScene", () => new GameObject("LoadView").AddComponent<LoadView>());
        Host.RegisterScene("MainScene", () =>
        {
            GameObject canvas = new GameObject("Canvas");
            canvas.AddComponent<AudioSource>();
            canvas.AddComponent<GameRoot>();
            new GameObject("Main Camera").AddComponent<CameraLoad>();
        });
        Host.RegisterPrefab("View/MainView", Prefabs.MainView);
        Host.RegisterPrefab("View/AnswerView", Prefabs.AnswerView);
        Host.RegisterPrefab("View/EndAnswerView", Prefabs.EndAnswerView);
        Host.RegisterPrefab("View/DrawView", Prefabs.DrawView);
        Host.RegisterPrefab("View/TaskView", Prefabs.TaskView);
        Host.RegisterPrefab("View/RedRainView", Prefabs.RedRainView);
        Host.RegisterPrefab("View/ProfitView", Prefabs.ProfitView);
        Host.Physics += Prefabs.WheelPhysics;
    }

    /// <summary>Starts the game as the player does: the first scene.</summary>
    public static void Start()
    {
        Register();
        Host.LoadScene("LobbyScene");
    }
}
