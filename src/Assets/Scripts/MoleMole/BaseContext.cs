/*
 * An entry on the screen stack; its UIType says which view UIManager gives.
 */
namespace MoleMole
{
    public class BaseContext
    {
        public UIType ViewType { get; private set; }

        public BaseContext(UIType viewType)
        {
            ViewType = viewType;
        }
    }
}
