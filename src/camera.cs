/*
 * Makes the main camera follow the follower's x plus 1, keeping the y and z the camera had at
 * Start. Each frame it eases toward that target, but snaps straight to it while the static
 * feiji.flying flag is set. setCameraPos waits until both the camera and the follower exist, then
 * snaps once. cameraShake runs a DOTween position shake.
 */
using UnityEngine;
using DG.Tweening;

public class camera : SingletonMono<camera>
{
    public Transform follower;
    private Vector3 oldPos;
    private Vector3 newPos;
    private Camera main;
    private float targetX;
    private Tween shake;

    protected override void Awake()
    {
        base.Awake();
        main = Camera.main;
    }


    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

    void Start()
    {
        oldPos = main.transform.position;
    }

    void Update()
    {
        if (follower)
        {
            targetX = Mathf.Abs(follower.transform.position.x) + 1;
            // Skips the move only when the absolute values line up; for example, follower x 5 and
            // camera x 6 give 6 - 6 = 0.
            if (targetX - Mathf.Abs(main.transform.position.x) != 0)
            {
                newPos = new Vector3(follower.transform.position.x + 1, oldPos.y, oldPos.z);//固定x轴为玩家的x轴位置
                if (!feiji.flying)
                {
                    // Moves 4% of the remaining gap per frame; for example, a camera at x 0 with
                    // target 10 goes to 0.4.
                    main.transform.position = Vector3.Lerp(main.transform.position, newPos, 0.04f);
                }
                else
                {
                    main.transform.position = newPos;
                }
            }
        }
    }

    public System.Collections.IEnumerator setCameraPos()
    {
        while (!main || !follower)
        {
            yield return null;
        }
        main.transform.position = new Vector3(follower.transform.position.x + 1, oldPos.y, oldPos.z);
    }

    public void cameraShake(float time, float force)
    {
        if (shake != null)
        {
            // Pausing the previous shake leaves only the new one moving the camera.
            shake.Pause();
        }
        // Arguments are duration, strength, vibrato 10, randomness 90 and snapping on.
        shake = main.DOShakePosition(time, force, 10, 90, true); ;
    }
}
