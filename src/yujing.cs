/*
 * Singleton overlay kept at the screen centre in world space while a ball exists. Show activates
 * it and attaches an EDestroy set for 5.332 s.
 */
using UnityEngine;

public class yujing : SingletonMono<yujing>
{
    new Camera camera;
    Vector3 stayPos;
    protected override void Awake()
    {
        base.Awake();
    }
    void Start()
    {
        camera = Camera.main;
        stayPos = new Vector3(Screen.width * 0.5f, (float)Screen.height * 0.5f, 0);
    }

    void Update()
    {
        if (ball.Instance)
        {
            // Recomputed each frame so that changes in screen size are followed.
            stayPos = new Vector3(Screen.width * 0.5f, (float)Screen.height * 0.5f, 0);
            transform.position = camera.ScreenToWorldPoint(stayPos);
        }
    }

    public void Show()
    {
        Debug.LogError("shiw");
        gameObject.SetActive(true);
        EDestroy Destroy = gameObject.AddComponent<EDestroy>();
        Destroy.destroyTime = 5.332f;
        Destroy.isDestroy = true;
    }
}
