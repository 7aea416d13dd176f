/*
 * When enabled with a positive destroyTime, this destroys the object after that many seconds. If
 * isDestroy is false, it only deactivates the object, so it can be enabled and counted down again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EDestroy : MonoBehaviour
{
    /// <summary>
    /// 销毁倒计时 秒
    /// </summary>
    public float destroyTime;

    public bool isDestroy;

    private void OnEnable()
    {
        if (destroyTime > 0)
        {
            DoDestroy();
        }
    }

    private void DoDestroy()
    {
        if (isDestroy)
        {
            Destroy(this.gameObject, destroyTime);
        }
        else
        {
            StartCoroutine(IEDestroy());
        }
    }

    IEnumerator IEDestroy()
    {
        yield return new WaitForSeconds(destroyTime);
        this.gameObject.SetActive(false);
    }
}
