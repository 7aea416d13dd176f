/*
 * Spins the object about its local z axis at speed degrees per second. Multiplying by deltaTime
 * keeps the rate independent of frame rate.
 */
using UnityEngine;

namespace SuperScrollView
{
public class RotateScript : MonoBehaviour {
    public float speed=1;

	// Update is called once per frame
	void Update () {
        Vector3 v3 = gameObject.transform.localEulerAngles;
        v3.z += speed * Time.deltaTime;
        gameObject.transform.localEulerAngles = v3;          
	}
}
}
