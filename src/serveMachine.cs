/*
 * Once the ball exists and has jumped, fires a copy of the bullet child every shootTime seconds
 * with shootForce, and each copy is destroyed after 10 seconds.
 */
using UnityEngine;
using System.Collections;

public class serveMachine : Ground
{
    GameObject bullet;
    public float shootTime = 5;
    public Vector3 shootForce = new Vector3(-400, 400);
    public override void Awake()
    {
        base.Awake();
        bullet = DisplayUtil.GetChild(transform.parent.gameObject, "bullet", true);
    }
    void OnEnable()
    {
        // Unity stops coroutines when the GameObject is deactivated, so each re-enable starts a
        // fresh loop.
        StartCoroutine(autoShoot());
    }
    IEnumerator autoShoot()
    {

       
        while (!SingletonMono<ball>.Instance || !SingletonMono<ball>.Instance.jumped)
        {
            yield return new WaitForSeconds(0.3f);
        }
        while (true)
        {
            // The first shot fires as soon as the ball has jumped; the delay only comes between
            // shots.
            shoot();
            yield return new WaitForSeconds(shootTime);

        }
    }
    void shoot()
    {
        GameObject obj = Instantiate(bullet, transform.parent);
        obj.transform.position = bullet.transform.position;
        obj.transform.localScale = bullet.transform.localScale;
        obj.SetActive(true);
        // Force is applied once with the default 2D force mode; the default (-400, 400) pushes up
        // and to the left.
        obj.GetComponent<Rigidbody2D>().AddForce(shootForce);
        Destroy(obj.gameObject, 10);
    }
}
