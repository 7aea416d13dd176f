/*
 * While enabled, switches between an open and a closed object every changleTime seconds. During
 * play, each switch also plays a sound if the ball is within 3 units horizontally.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Parasol : Ground
{
    public GameObject openGo;
    public GameObject closeGo;
    bool closeOrOpen;
    public float changleTime = 3;
    public void OnEnable()
    {
        StartCoroutine("IECloseOrOpenParasol");
    }

    //每次OnDisable的时候，将协程全部停止，也可以通过StopCouroutine()
    //这样做保证每次在隐藏的时候（SetActive（false）），重新激活的时候开启协程。
    void OnDisable()
    {
        StopAllCoroutines();
    }

    IEnumerator IECloseOrOpenParasol()
    {
        while (true)
        {  
            // The flag is flipped before the wait and applied after it, so the first visible
            // switch comes changleTime seconds after enabling.
            closeOrOpen = !closeOrOpen;
            yield return new WaitForSeconds(changleTime);
            closeOrOpenParasol();
            if (SingletonMono<gameResult>.Instance.GameState == EGameState.Start || SingletonMono<gameResult>.Instance.GameState == EGameState.Playing)
            {
              if(SingletonMono<ball>.Instance){
                    Vector3 pos = SingletonMono<ball>.Instance.transform.position;

                    // Only horizontal distance counts; for example, a parasol at x=10 and a ball
                    // at x=12.5 give 2.5, so the sound plays.
                    if (Mathf.Abs(pos.x - transform.position.x) < 3f)
                    {
                        SoundManager.Instance.PlaySound("san");
                    }
              }
            }
        }
    }
    public void closeOrOpenParasol(){
        
            openGo.gameObject.SetActive(closeOrOpen);
            closeGo.gameObject.SetActive(!closeOrOpen);
                
    }
}
