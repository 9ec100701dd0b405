/*
 * Names a screen by its prefab path under Resources. UIType does not override Equals, so
 * UIManager's cache keys on these very static instances.
 */
namespace MoleMole
{
    public class UIType
    {
        public string Path { get; private set; }

        public string Name { get; private set; }

        public UIType(string path)
        {
            Path = path;
            // The text after the last slash: "View/MainView" gives "MainView"; with no slash,
            // LastIndexOf gives -1 and the whole path is kept.
            Name = path.Substring(path.LastIndexOf('/') + 1);
        }

        public static readonly UIType MainView = new UIType("View/MainView");
        public static readonly UIType AnswerView = new UIType("View/AnswerView");
        public static readonly UIType EndAnswerView = new UIType("View/EndAnswerView");
        public static readonly UIType DrawView = new UIType("View/DrawView");
        public static readonly UIType TaskView = new UIType("View/TaskView");
        public static readonly UIType RedRainView = new UIType("View/RedRainView");
        public static readonly UIType ProfitView = new UIType("View/ProfitView");
    }
}
