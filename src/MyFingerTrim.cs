/*
 * Runs a timed finger-rub minigame on a UI image whose fill is wiped away by horizontal drags.
 * Start places the finger's parent at the first of three poses and registers two one-second
 * TimeClock callbacks: UpdateTouchValue counts the clock text down, and FingerValue checks for a
 * finished wipe. Each full wipe adds one sixth to GameSlider; FingerValue then fades the images
 * out and ObjShow moves the finger to the next pose. Progress and timeout are announced as named
 * events on the Lua subscribe system fetched in Awake.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;

public class MyFingerTrim : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
{
    /// <summary>
    /// Holds the mouse x at the last counted drag step; each step measures its offset from here.
    /// </summary>
    private float oldPosition;
    private float offset;
    private long oldTime;
    private float speed;
    public Slider GameSlider;
    public Text ClockText;
    public bool hasStart;
    public bool hasEnd;
    public bool hasEnter;
    /// <summary>
    /// The fraction of the current image wiped so far; the fill is shown as 1 minus this value.
    /// </summary>
    public float ImgAmount;
    /// <summary>
    /// The slider value when the current wipe began, so that each wipe adds onto the earlier ones.
    /// </summary>
    private float temp;
    /// <summary>
    /// The pose in use: 1 accepts rightward drags and 2 accepts leftward ones.
    /// </summary>
    public int number;
    /// <summary>
    /// ObjShow tells the three poses apart by their x values alone, so each x must differ.
    /// </summary>
    public Vector3 v1 = new Vector3(-212, -255, 0);
    public Vector3 v2 = new Vector3(-110, -357, 0);
    public Vector3 v3 = new Vector3(212, -255, 0);
    private PublicSubscribeSystem publicSubscribeSystem;
    void Awake()
    {
        //限制一个引用
        Input.multiTouchEnabled = false;
        PublicSubscribeSystem luaPublicSubscribeSystem = Singleton<AdapterPublicSubscribeSystem>.Instance.Get("UIFingerTrimModule", LanguageType.Lua);
        this.publicSubscribeSystem = luaPublicSubscribeSystem;
    }
    void OnDestroy()
    {
        Singleton<AdapterPublicSubscribeSystem>.Instance.Remove("MyFingerTrim", LanguageType.Lua);
    }

    // Use this for initialization
    void Start()
    {
        //指头擦手到位置
        transform.parent.localPosition = v1;
        // These objects are looked up by scene name, so they must exist and be active when Start
        // runs.
        GameSlider = GameObject.Find("GameSlider").GetComponent<Slider>();
        ClockText = GameObject.Find("ClockText").GetComponent<Text>();
        ImgAmount = gameObject.GetComponent<Image>().fillAmount;
        ClockText.text = "60";
        // The clock text is the countdown's only state; UpdateTouchValue reads it and rewrites it
        // on each tick.
        SingletonMono<TimeClock>.Instance.New("TouchClick", 1f, null, true, UpdateTouchValue, 61);
        SingletonMono<TimeClock>.Instance.New("TouchClick1", 1f, null, true, FingerValue, 0);
        hasStart = hasEnd = hasEnter = false;
        ImgAmount = 0;
        number = 1;
        (this.publicSubscribeSystem as LuaPublicSubscribeSystem).Publish("MyFingerTrim.TouchTimeIn");

    }
    //触摸开始
    public void MyStartButton(PointerEventData eventData)
    {


    }
    //触摸结束
    public void MyEndButton()
    {

    }

    public void OnDrag(PointerEventData eventData)
    {
        if(eventData.pointerEnter == null){
            return;
        }
        // Only drags made while the pointer is over the object named GameObj count.
        if ( eventData.pointerEnter.gameObject.name == "GameObj" ) {
            // A drag against the pose's direction leaves oldPosition unchanged, so the next
            // counted step is measured from the last accepted point.
            offset = Input.mousePosition.x - oldPosition;
            //逆时针1
            if (number == 1 && offset >= 0)
            {
                //获取到当前image组件的宽度
                float width;
                // Example: with a 200 px wide image, a 50 px rightward step adds 0.25, which
                // leaves the fill at 0.75 and raises the slider by 0.25 / 6.
                Rect size = gameObject.GetComponent<RectTransform>().rect;
                width = size.width;
                //拖动的宽度占image宽度/总宽度 计算当前擦的比例
                ImgAmount += offset / width;
                gameObject.GetComponent<Image>().fillAmount = 1 - ImgAmount;
                oldPosition = Input.mousePosition.x;
                //手开始擦
                GameSlider.value = temp + ImgAmount / 6;
            }
            //逆时针2
            if (number == 2 && offset <= 0)
            {
                //获取到当前image组件的宽度
                float width;
                Rect size = gameObject.GetComponent<RectTransform>().rect;
                width = size.width;
                //拖动的宽度占image宽度/总宽度 计算当前擦的比例
                ImgAmount += Math.Abs(offset / width);
                gameObject.GetComponent<Image>().fillAmount = 1 - ImgAmount;
                oldPosition = Input.mousePosition.x;
                //手开始擦
                GameSlider.value = temp + ImgAmount / 6;
            }
            //判断图片是否完全擦完，mask是否全部擦完
            if (gameObject.GetComponent<Image>().fillAmount == 0)
            {
                // Image clamps the fill to the range 0 to 1, so once ImgAmount reaches 1 the fill
                // reads exactly 0 and both images fade out; the reset waits for FingerValue.
                gameObject.transform.parent.GetComponent<Image>().DOFade(0, 0.5f);
                gameObject.GetComponent<Image>().DOFade(0, 0.5f);
            }
        }
    }
    //按住滑动画。。。。
    public void OnPointerDown(PointerEventData eventData)
    {
        //初始记录位置
        oldPosition = Input.mousePosition.x;
    }
    public void OnPointerUp(PointerEventData eventData)
    {

    }
    //显示移动位置
    public void ObjShow()
    {
        print("显示"+transform.parent.localPosition);
        // Rounds the parent's x to an int and matches it against the poses, cycling from v1 to v2
        // to v3 and back to v1. The v3 pose mirrors the hand with scale x of -1 and switches to
        // leftward wipes, and any other x leaves the pose unchanged.
        int size=Convert.ToInt32(transform.parent.localPosition.x);
        if (size==v1.x) {
            transform.parent.localPosition = v2;
            transform.parent.localScale = new Vector3 (1, 1, 1);
            transform.parent.localRotation = Quaternion.Euler (new Vector3 (0, 0, 45));
            number = 1;
            print("显示");

        } else if (size==v2.x) {
            //显示第二个位置
            transform.parent.localPosition = v3;
            transform.parent.localScale = new Vector3 (-1, 1, 1);
            transform.parent.localRotation = Quaternion.Euler (new Vector3 (0, 0, -20));
            number = 2;
        } else if (size==v3.x) {
            transform.parent.localPosition = v1;
            transform.parent.localScale = new Vector3 (1, 1, 1);
            transform.parent.localRotation = Quaternion.Euler (new Vector3 (0, 0, 20));
            number = 1;
        }
        //显示图片和datiaoUi
        transform.parent.GetComponent<Image>().DOFade(1, 0.5f).SetEase(Ease.Linear);
        gameObject.GetComponent<Image>().DOFade(1, 0.5f).SetEase(Ease.Linear);
               

    }
    //时间到了
    public void EndTouchValue()
    {
        print("倒计时为零");
        (this.publicSubscribeSystem as LuaPublicSubscribeSystem).Publish("MyFingerTrim.TouchTimeOut");
    }


    //time更新时间
    public void UpdateTouchValue(ulong num)
    {
        // Counts down by parsing the displayed number, subtracting one and writing it back; at
        // zero it publishes the timeout and pins the text to 0.
        ClockText.text = Convert.ToString(Convert.ToInt32(ClockText.text) - 1);
        if (Convert.ToUInt32(ClockText.text) <= 0)
        {
            EndTouchValue();
            ClockText.text = 0.ToString();
        }
    }
    //更新手指的参数
    public void FingerValue(ulong num)
    {
        //执行手指状态的变化，当前的fillAmount=0,手指隐藏在屏幕的左上角变化到了右上角
        if (gameObject.GetComponent<Image>().fillAmount == 0)
        {
            // A finished wipe is reset here on the next tick: the fill goes back to 1, ImgAmount
            // to 0, and the slider value is saved as the base for the next wipe. The images then
            // fade out, and ObjShow runs when the fade completes. Success is published on every
            // tick while the slider stays at 1.
            gameObject.GetComponent<Image>().fillAmount = 1;
            ImgAmount = 0;
            //记录上一次滑动的位置
            temp = GameSlider.value;
            transform.parent.GetComponent<Image>().DOFade(0, 0.3f).SetEase(Ease.Linear).OnComplete(ObjShow);
            gameObject.GetComponent<Image>().DOFade(0, 0.3f).SetEase(Ease.Linear);
        }
        //判断是否擦完
        if (GameSlider.value == 1)
        {
            //擦除完成
            (this.publicSubscribeSystem as LuaPublicSubscribeSystem).Publish("MyFingerTrim.Succeed");
            print("GameSlider.value===1");
        }
    }



    void OnDisable()
    {
        // Both clocks are cancelled so their callbacks stop once this object is disabled.
        if (SingletonMono<TimeClock>.Instance.CheckClock("TouchClick"))
        {
            SingletonMono<TimeClock>.Instance.Cancel("TouchClick");
        }
        if (SingletonMono<TimeClock>.Instance.CheckClock("TouchClick1"))
        {
            SingletonMono<TimeClock>.Instance.Cancel("TouchClick1");
        }
    }
}
