/*
 * Each time the object is enabled, this hides every listed GameObject and shows each one again
 * after its own delay, so they appear in a staggered sequence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EDelay : MonoBehaviour
{
    public GameObjectParam[] GameObjectParams;

    private void OnEnable()
    {
        if (GameObjectParams != null)
        {
            foreach (var item in GameObjectParams)
            {
                if (item == null || item.go == null) continue;

                item.go.SetActive(false);
                StartCoroutine(IDelay(item));
            }
        }

    }
    IEnumerator IDelay(GameObjectParam param)
    {
        // The default delayTime of -1, or any value not above zero, shows the object again without
        // waiting.
        if (param.delayTime > 0)
            yield return new WaitForSeconds(param.delayTime);

        if (param.go)
            param.go.SetActive(true);
    }

    [System.Serializable]
    public class GameObjectParam
    {
        public GameObject go;
        public float delayTime = -1;
    }
}
