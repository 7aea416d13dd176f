/*
 * Polls the left mouse button in a coroutine that starts in Awake and stops in OnDestroy. It
 * publishes press, release and hold as named events on cSPublicSubscribeSystem. A release also
 * publishes an event on luaPublicSubscribeSystem. The fish-jump press event is sent only after
 * canControllGame has enabled control and only when the pointer is not over UI.
 */
using System.Collections;
using UnityEngine;

public class InputManager : SingletonMono<InputManager> {
    private Coroutine coroutine;
    /// <summary>
    /// Starts false, so fish-jump events are held back until canControllGame is called.
    /// </summary>
    private bool canControll = false;


    public LuaPublicSubscribeSystem LuaPublicSubscribeSystem
    {
        get
        {
            return luaPublicSubscribeSystem;
        }
    }
    protected override void Awake() {
        base.Awake();
        coroutine = this.StartCoroutine(LitenerInput());
    }

    protected override void OnDestroy() {
        this.StopCoroutine(coroutine);
        base.OnDestroy();
    }

    private IEnumerator LitenerInput() {
        while (true) {
            // The coroutine yields before checking, so polling begins the frame after Awake. The
            // branches exclude each other, so a press frame never also sends a hold event.
            yield return null;
            if (Input.GetMouseButtonDown(0)) {
               
                if (!Singleton<RaycastTools>.Instance.IsPointerOverUIObject()) {
                    if (canControll) {
                        // Both conditions must pass for this event, while the plain press event
                        // below is published on every press.
                        cSPublicSubscribeSystem.Publish("FishJumpGetMouseButtonDown0");
                    }
                }
                
                cSPublicSubscribeSystem.Publish("GetMouseButtonDown(0)");
               
            }
            else if (Input.GetMouseButtonUp(0)) {
                luaPublicSubscribeSystem.Publish("SystemSetUIGetMouseButtonDown0");
               
                cSPublicSubscribeSystem.Publish("GetMouseButtonUp(0)");
              
            }
            else  if (Input.GetMouseButton(0)) {
               
                cSPublicSubscribeSystem.Publish("GetMouseButton(0)");
               
            }
        }
    }


    public void canControllGame()
    {
        canControll = true;
    }

    public void UnCanControllGame()
    {
        canControll = false;
    }
}
