/*
 * Plays a UI pickup effect in which icon copies burst out from a point and then fly to a target.
 * BoombToCollectCurrency positions the host UICurrencyCollect, builds a container under it and
 * starts _BoombToCollectCurrency on the host. That coroutine runs ExporeOut, waits timeToStop
 * seconds and then runs FlyToPos. ani holds the coroutine and drives isPlaying, while objs and
 * parentOfCurrency hold what Clean destroys.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class UICurrencyCollectSub
{
    [Header("[Count Param]")]
    public int maxIcon;
    public int minIcon;
    public int maxCurrency;

    [Header("[Boomb Param]")]
    public float range;
    public float timeToBoom;
    public float timeToStop;
    public float timeToCollect;

    [Header("[UnityObj]")]
    public Image prefab;
    public Camera uiCamera;

    private Coroutine ani = null;
    private Transform parentOfCurrency;
    private List<GameObject> objs = new List<GameObject>();



    public UICurrencyCollectSub(Image prefab, float timeToCollect, float timeToStop, float range, float timeToBoom, int maxCurrency, int minIcon, int maxIcon, Camera uiCamera)
    {
        this.maxIcon = maxIcon;
        this.minIcon = minIcon;
        this.maxCurrency = maxCurrency;

        this.range = range;
        this.timeToBoom = timeToBoom;
        this.timeToStop = timeToStop;
        this.timeToCollect = timeToCollect;

        this.prefab = prefab;
        this.uiCamera = uiCamera;
    }

    public bool isPlaying
    {
        get
        {
            return ani != null;
        }
    }

    public Sprite sprite
    {
        get
        {
            return prefab.sprite;
        }
        set
        {
            // Setting this changes the template's sprite, so it affects only icons cloned
            // afterwards, not ones already on screen.
            prefab.sprite = value;
        }
    }

    private void OnEnable()
    {
        Clean();
    }

    void Start()
    {
        prefab.gameObject.SetActive(false);
    }

    /// <summary>
    /// Destroys the icons and parent of the previous burst. Its coroutine ended with it, or stopped
    /// when the host was disabled, so no burst is playing afterwards.
    /// </summary>
    public void Clean()
    {
        foreach (GameObject obj in objs)
        {
            Object.Destroy(obj);
        }

        objs.Clear();
        if (parentOfCurrency)
        {
            Object.Destroy(parentOfCurrency.gameObject);
        }
        ani = null;
    }

    public void BoombToCollectCurrency(int count, Vector3 here, Vector3 to, UICurrencyCollect uICurrencyCollect)
    {
        // A new burst is refused only while one is playing and the host is active. Otherwise the
        // previous burst is cleaned up and replaced.
        if (isPlaying && uICurrencyCollect.gameObject.activeSelf) return;

        Clean();
        // The world point goes through the main camera's viewport into the UI camera's world
        // space, so the host sits over the object on screen.
        Vector3 viewPos = Camera.main.WorldToViewportPoint(here);
        uICurrencyCollect.transform.position = uiCamera.ViewportToWorldPoint(viewPos);

        CreateParent(uICurrencyCollect);
        // The icon count scales with the amount and is then clamped. For example, count 50 with
        // maxCurrency 100, maxIcon 20 and minIcon 5 gives 10 icons, while count 1 gives 0 and is
        // raised to 5.
        int aniCount = (int)((float)count / maxCurrency * maxIcon);
        aniCount = Mathf.Clamp(aniCount, minIcon, maxIcon);

        ani = uICurrencyCollect.StartCoroutine(_BoombToCollectCurrency(aniCount, to, uICurrencyCollect));
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(2))
        {
            Time.timeScale = 1;
        }
    }

    public void StopAni()
    {

    }

    IEnumerator _BoombToCollectCurrency(int count, Vector3 to, UICurrencyCollect uICurrencyCollect)
    {
        List<Transform> currencyObj = new List<Transform>();
        for (int i = 0; i < count; i++)
        {
            currencyObj.Add(CreateCurrencyObj());
        }

        yield return uICurrencyCollect.StartCoroutine(ExporeOut(currencyObj));

        yield return new WaitForSeconds(timeToStop);

        yield return uICurrencyCollect.StartCoroutine(FlyToPos(currencyObj, to));

        // Destroying the container also removes the icons under it. ani is cleared last so that
        // isPlaying stays true for the whole effect.
        Object.Destroy(parentOfCurrency.gameObject);
        ani = null;
    }

    IEnumerator ExporeOut(List<Transform> currencyObj)
    {
        List<Vector3> toPos = new List<Vector3>();
        List<Vector3> fromPos = new List<Vector3>();

        foreach (Transform obj in currencyObj)
        {
            Vector3 dir = Random.insideUnitCircle;
            // Each target is a random point within range of the icon's start in the XY plane,
            // keeping the icon's Z.
            dir = dir * range + obj.transform.position;

            toPos.Add(dir);
            fromPos.Add(obj.transform.position);
        }

        float timer = 0;

        while (timer < timeToBoom)
        {
            timer += Time.deltaTime;

            for (int i = 0; i < currencyObj.Count; i++)
            {
                Vector3 pos = fromPos[i];
                Vector3 to = toPos[i];
                Transform obj = currencyObj[i];

                // The lerp starts from the icon's current position rather than its start, so each
                // step covers a growing share of what remains and the icons slow as they near
                // their targets. Vector3.Lerp clamps a fraction above 1 on the last frame, so each
                // icon ends on its target.
                Vector3 vab = Vector3.Lerp(currencyObj[i].transform.position, to, timer / timeToBoom);
                obj.transform.position = vab;
            }

            yield return null;
        }
    }

    IEnumerator FlyToPos(List<Transform> currencyObj, Vector3 to)
    {
        Vector3 toPos = to;
        List<Vector3> fromPos = new List<Vector3>();

        foreach (Transform obj in currencyObj)
        {
            fromPos.Add(obj.transform.position);
        }

        float timer = 0;

        while (timer < timeToCollect)
        {
            timer += Time.deltaTime;

            for (int i = 0; i < currencyObj.Count; i++)
            {
                Vector3 pos = fromPos[i];
                Transform obj = currencyObj[i];

                // This lerp runs from each icon's captured start at a steady rate. The clamp on
                // the last frame puts every icon exactly on the target.
                Vector3 vab = Vector3.Lerp(pos, to, timer / timeToCollect);
                obj.transform.position = vab;
            }

            yield return null;
        }
    }

    Transform CreateCurrencyObj()
    {
        GameObject gameObject = GameObject.Instantiate(prefab.gameObject);
        gameObject.SetActive(true);
        gameObject.transform.SetParent(parentOfCurrency);
        gameObject.transform.position = parentOfCurrency.transform.position;
        gameObject.transform.localScale = Vector3.one * .5f;

        objs.Add(gameObject);
        return gameObject.transform;
    }

    void CreateParent(UICurrencyCollect uICurrencyCollect)
    {
        GameObject gameObject = new GameObject("parentOfCurrency");
        parentOfCurrency = gameObject.transform;
        parentOfCurrency.SetParent(uICurrencyCollect.transform);
        parentOfCurrency.position = uICurrencyCollect.transform.position;
        parentOfCurrency.localScale = Vector3.one;
    }

}
