/*
 * Base lifecycle for UI panels, tracked through an EnumObjectState property that raises
 * StateChange with the new and old values on each assignment. Opening goes through
 * SetUIWhenOpenning, which sets Loading and queues work onto the main thread. There, a coroutine
 * on the shared CoroutineController later calls SetUI and moves the panel to Ready. Only in Ready
 * does Update forward frames to OnUpdate. Release runs the close hooks and destroys the object,
 * while hide and show toggle activity and move the panel to the top of its parent layer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class BaseUI : MonoBehaviour
{
    public event StateChangedObject StateChange;

    private EnumObjectState _state;

    private GameObject LayerGUI;

    public EnumObjectState State
    {
        get
        {
            return _state;
        }
        set
        {
            var oldvalue = _state;
            _state = value;

            // This fires even when the value is unchanged, so listeners receive matching new and
            // old values on repeated assignments.
            if (StateChange != null)
            {
                StateChange(this, _state, oldvalue);
            }
        }
    }


    protected virtual void OnStart()
    {

    }
    private void Start()
    {
        OnStart();
    }

    protected virtual void OnAwake()
    {

    }
    private void Awake()
    {
        State = EnumObjectState.Initial;
        OnAwake();
    }

    // Update is called once per frame
    void Update()
    {
        if (State == EnumObjectState.Ready)
        {
            OnUpdate(Time.deltaTime);
        }
    }

    protected virtual void OnUpdate(float deltaTime)
    {

    }
    protected virtual void OnRelease()
    {

    }


    public void Release()
    {
        State = EnumObjectState.Closing;

        OnCloseUIMusic();
        OnCloseUISound();

        OnRelease();

        State = EnumObjectState.None;

        if (this.gameObject != null)
        {
            Resources.UnloadUnusedAssets();
            GameObject.Destroy(this.gameObject);
        }
    }

    protected virtual void BaseOnEnable()
    {

    }
    protected virtual void BaseOnDisable()
    {

    }
    void OnEnable()
    {
    }

    protected virtual void SetUI(params object[] uiParams)
    {
    }
    public void SetUIWhenOpenning(params object[] uiParams)
    {
        State = EnumObjectState.Loading;
        Loom.QueueOnMainThread(() =>
        {
            SingletonMono<CoroutineController>.Instance.StartCoroutine(LoadDataAysn(uiParams));
            OnPlayUISound();
        });
    }
    /// <summary>
    /// 开启UI时由loom加载数据
    /// </summary>
    /// <returns></returns>
    private IEnumerator LoadDataAysn(params object[] uiParams)
    {
        // Waiting a frame makes SetUI run after the opening call has returned; the Loading check
        // below skips SetUI if hide or Release changed the state in the meantime.
        yield return new WaitForSeconds(0);
        if (State == EnumObjectState.Loading)
        {
            SetUI(uiParams);
            State = EnumObjectState.Ready;
        }
    }

    /// <summary>
    /// 隐藏UI
    /// </summary>
    public void hide()
    {
        State = EnumObjectState.Disable;
        this.gameObject.SetActive(false);
    }
    /// <summary>
    /// 显示
    /// </summary>
    public void show()
    {
        if (gameObject != null)
        {
            this.gameObject.SetActive(true);
            State = EnumObjectState.Ready;
            // show needs a parent here. The returned index is that of the parent's current last
            // child, so this panel moves to the end and draws on top.
            LayerGUI = this.gameObject.transform.parent.gameObject;
            int siIndex = SingletonMono<CoroutineController>.Instance.SetLayerBestTop(LayerGUI);
            transform.SetSiblingIndex(siIndex);
        }
    }



    public void RemoveUI()
    {
        Singleton<UIManager>.Instance.CloseUI(this.name);
    }

    /// <summary>
    /// 播放UI音效：关闭上一个界面音效播放新音效
    /// </summary>
    protected virtual void OnPlayUIMusic() { }
    protected virtual void OnCloseUIMusic() { }
    protected virtual void OnPlayUISound() { }
    protected virtual void OnCloseUISound() { }

}
