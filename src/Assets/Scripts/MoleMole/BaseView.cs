/*
 * The base view script: ContextManager calls these empty hooks as the screen stack changes, and
 * each view overrides those it needs.
 */
using UnityEngine;

namespace MoleMole
{
    public class BaseView : MonoBehaviour
    {
        public virtual void OnEnter(BaseContext context)
        {
        }

        public virtual void OnExit(BaseContext context)
        {
        }

        public virtual void OnPause(BaseContext context)
        {
        }

        public virtual void OnResume(BaseContext context)
        {
        }
    }
}
