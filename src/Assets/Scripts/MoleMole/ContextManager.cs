/*
 * Keeps the open screens as a stack of contexts and tells each screen's BaseView, got or built
 * through UIManager, when it is entered, paused, exited or resumed. Push pauses the current top
 * before entering the new one; Pop exits the top, then resumes whichever context lies beneath.
 */
using System.Collections.Generic;

namespace MoleMole
{
    /// <summary>
    /// 界面栈: Push 暂停栈顶界面并进入新界面, Pop 退出栈顶界面并恢复下面的界面
    /// </summary>
    public class ContextManager : Singleton<ContextManager>
    {
        private Stack<BaseContext> _contextStack = new Stack<BaseContext>();

        public void Push(BaseContext nextContext)
        {
            if (_contextStack.Count != 0)
            {
                BaseContext curContext = _contextStack.Peek();
                UIManager.Instance.GetSingleUI(curContext.ViewType).GetComponent<BaseView>().OnPause(curContext);
            }
            _contextStack.Push(nextContext);
            UIManager.Instance.GetSingleUI(nextContext.ViewType).GetComponent<BaseView>().OnEnter(nextContext);
        }

        public void Pop()
        {
            if (_contextStack.Count != 0)
            {
                BaseContext curContext = _contextStack.Pop();
                UIManager.Instance.GetSingleUI(curContext.ViewType).GetComponent<BaseView>().OnExit(curContext);
            }
            // After the last screen is popped nothing is resumed, and a Pop on an empty stack does
            // nothing at all.
            if (_contextStack.Count != 0)
            {
                BaseContext lastContext = _contextStack.Peek();
                UIManager.Instance.GetSingleUI(lastContext.ViewType).GetComponent<BaseView>().OnResume(lastContext);
            }
        }
    }
}
