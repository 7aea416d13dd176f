// Stand-in for Game Framework's UnityGameFramework.Runtime.ScrollableDebuggerWindowBase: the base of a debugger window that draws its content in OnDrawScrollableWindow.
namespace UnityGameFramework.Runtime
{
    public abstract class ScrollableDebuggerWindowBase
    {
        protected abstract void OnDrawScrollableWindow();
    }
}
