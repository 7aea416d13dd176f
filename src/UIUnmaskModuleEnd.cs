/*
 * Animator state behaviour. While its state plays, it lifts the animated object above other UI by
 * giving it an overriding Canvas with sorting order 230. On exit it passes the parent's name to a
 * Lua function, moves the parent to the first sibling slot, and removes the Canvas only if this
 * behaviour added it.
 */
using UnityEngine;

public class UIUnmaskModuleEnd : StateMachineBehaviour
{
    /// <summary>
    /// Records whether OnStateEnter created the Canvas, so OnStateExit never destroys a Canvas that
    /// was already there.
    /// </summary>
    private bool _addedCanvas;
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex, UnityEngine.Animations.AnimatorControllerPlayable controller)
    {
        Canvas _canvas = animator.gameObject.GetComponent<Canvas>();
        UnityEngine.UI.GraphicRaycaster _graphicRaycaster = animator.gameObject.GetComponent<UnityEngine.UI.GraphicRaycaster>();
        _addedCanvas = _canvas == null;
        if (_canvas == null)
        {
            _canvas = animator.gameObject.AddComponent<Canvas>();
            // A GraphicRaycaster is added together with the new Canvas so that UI elements under
            // it still receive pointer events.
            _graphicRaycaster = animator.gameObject.AddComponent<UnityEngine.UI.GraphicRaycaster>();
        }
        _canvas.overrideSorting = true;
        _canvas.sortingOrder = 230;
    }
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex, UnityEngine.Animations.AnimatorControllerPlayable controller)
    {
        GameObject _gameObject = animator.gameObject.transform.parent.gameObject;
        if (animator != null && _gameObject != null)
        {
            LuaManager.Instance.CallFunctionStr("UIMenuBottomModule.SetDessertTrue", _gameObject.name);
            // Sibling index 0 makes the parent draw first among its siblings, so it ends up
            // beneath them.
            _gameObject.transform.SetSiblingIndex(0);
        }
        else
        {
            LuaManager.Instance.CallFunctionStr("UIMenuBottomModule.SetDessertTrue", string.Empty);
        }

        Canvas _canvas = animator.gameObject.GetComponent<Canvas>();
        UnityEngine.UI.GraphicRaycaster _graphicRaycaster = animator.gameObject.GetComponent<UnityEngine.UI.GraphicRaycaster>();
        // Both checks are needed, because a Canvas that existed before the state began must
        // survive.
        if (_canvas != null && _addedCanvas)
        {
            Destroy(_graphicRaycaster);
            Destroy(_canvas);
            _addedCanvas = false;
        }
    }
}
