/*
 * A Ground light that starts a looping sound and a blinking sprite on the first landing during
 * Playing. The blink swaps sprites every 0.25 s until coroutines are stopped, and the sound's
 * volume fades with the ball's x distance. A player landing resets the combo and shows a Lua UI
 * once. A later deviate starts a wait that closes that UI after je becomes null. OnDestroy closes
 * the UI and frees the sound.
 */
using System.Collections;
using UnityEngine;

public class huanCaiDeng : Ground {
    public Sprite defSprite;
    public Sprite sprite1;
    public Sprite sprite2;
    private SpriteRenderer spriteRenderer;
    private bool opened;
    private int spriteIndex = 1;
    /// <summary>
    /// True while the Lua UI is shown. It blocks repeated Refresh calls and lets a deviate start
    /// the close wait.
    /// </summary>
    private bool RefreshCommon5_huancaideng = false;
    private SoundInfo info;
    private Coroutine CheckCloseCommon5_huancaidengCoroutine;

    private void Awake() {
        base.Awake();
        spriteRenderer = DisplayUtil.GetChild(
            transform.parent.gameObject, "huanCaiDeng", true).GetComponent<SpriteRenderer>();
        // Shows defSprite and closes the UI at start. StopAllCoroutines also ends any blink or
        // close wait.
        shutOff();
    }

    public override void DeviateImpact(Collision2D collision) {
        base.DeviateImpact(collision);
        if (collision != null && collision.gameObject != null &&
            collision.gameObject.layer == LayerMask.NameToLayer("Player")) {
            je = collision.gameObject.GetComponent<ball>();
            if (je && RefreshCommon5_huancaideng) {
                // Stopping the pending close wait first ensures only one close wait runs at a
                // time.
                if (CheckCloseCommon5_huancaidengCoroutine != null) {
                    this.StopCoroutine(CheckCloseCommon5_huancaidengCoroutine);
                    CheckCloseCommon5_huancaidengCoroutine = null;
                }

                CheckCloseCommon5_huancaidengCoroutine = this.StartCoroutine(CheckCloseCommon5_huancaideng());
            }
        }
    }

    public override void LandImpact(Collision2D collision) {
        base.LandImpact(collision);
        // Outside Playing, a landing does nothing beyond the base behavior, and the light does not
        // turn on.
        if (SingletonMono<gameResult>.Instance.GameState != EGameState.Playing) {
            return;
        }
        
        if (collision != null && collision.gameObject != null &&
            collision.gameObject.layer == LayerMask.NameToLayer("Player")) {
            je = collision.gameObject.GetComponent<ball>();
            if (je) {
                SingletonMono<ball>.Instance.ResetComboJump();
                if (!RefreshCommon5_huancaideng) {
                    RefreshCommon5_huancaideng = true;
                    LuaManager.Instance.CallFunction("CommonUIModule.RefreshCommon5_huancaideng");
                }    
            }
           
        }
        // opened latches, so the sound and blink start on the first landing in Playing by any
        // object, and the info check keeps the sound from starting twice.
        if (!opened) {
            opened = true;
            if (info == null) {
                info = SoundManager.Instance.PlaySound("shuiniguan_clip");
            }
            turnOn();
        }
    }

    private void shutOff() {
        LuaManager.Instance.CallFunction("CommonUIModule.CloseCommon5_huancaideng");
        spriteRenderer.sprite = defSprite;
        StopAllCoroutines();
    }

    public void turnOn() {
        StartCoroutine(IETurnOn());
    }

    private IEnumerator IETurnOn() {
        while (true) {
            yield return new WaitForSeconds(0.25f);
            // spriteIndex starts at 1, so the first tick shows sprite2, then sprite1, and so on in
            // turn.
            if (spriteIndex == 2) {
                spriteRenderer.sprite = sprite1;
                spriteIndex = 1;
            }
            else {
                spriteRenderer.sprite = sprite2;
                spriteIndex = 2;
            }
        }
    }

    private void Update() {
        if (info != null) {
            var ball_ = SingletonMono<ball>.Instance.transform.position;
            float d = Mathf.Abs(ball_.x - transform.position.x);
            // With the ball 2 units away, the volume is 1 - 2/5 = 0.6. At 5 or more, or when sound
            // is muted, d is 5 and the volume is 0.
            d = d < 5 && !SoundManager.soundMute ? d : 5;
            float vv = 1 - (d / 5);
            info.AudioVolume = vv;
        }
    }

    void OnDestroy() {
        LuaManager.Instance.CallFunction("CommonUIModule.CloseCommon5_huancaideng");
        if (info != null) {
            SoundManager.Instance.DestroySoundInfo(info);
        }

        info = null;
    }

    IEnumerator  CheckCloseCommon5_huancaideng()
    {
        do
        {
            yield return new WaitForSeconds(3);
        } while (je!=null);
        LuaManager.Instance.CallFunction("CommonUIModule.CloseCommon5_huancaideng");
        RefreshCommon5_huancaideng = false;
    }
}
