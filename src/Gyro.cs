/*
 * Turns device tilt into 2D gravity. While the component is enabled, each physics step sets
 * gravity to the accelerometer reading times 20 through GravityManager. Disabling it turns the
 * gyroscope off and restores the default gravity. Enabling it also moves all child transforms back
 * to the local origin.
 */
using UnityEngine;

public class Gyro : MonoBehaviour
{
	private Gyroscope gyroscope;

	private void Awake()
	{
		// When LoadLevel's quanjisuo flag is set, 1000 gold is added each time this component
		// wakes.
		if (SingletonMono<LoadLevel>.Instance.quanjisuo)
		{
			SingletonMono<goldManager>.Instance.addGold(1000);
		}
	}

	private void OnEnable()
	{
		InitGyro();
		ResetBallsPosition();
	}

	private void InitGyro()
	{
		gyroscope = Input.gyro;
		if (!Input.gyro.enabled)
		{
			Input.gyro.enabled = true;
		}
	}

	private void ResetBallsPosition()
	{
		for (int i = 0; i < base.transform.childCount; i++)
		{
			base.transform.GetChild(i).localPosition = Vector3.zero;
		}
	}

	private void FixedUpdate()
	{
		GyroSetGravity();
	}

	private static void GyroSetGravity()
	{
		if (SystemInfo.supportsGyroscope)
		{
			// The accelerometer reading is scaled by 20. A device lying flat, reading about (0,
			// -1, 0), gives gravity (0, -20).
			SingletonMono<GravityManager>.Instance.Changle2DGravity(Input.acceleration * 20f);
		}
	}

	private void OnDisable()
	{
		// Gravity is restored only when the gyro is still enabled at this point.
		if (Input.gyro.enabled)
		{
			Input.gyro.enabled = false;
			SingletonMono<GravityManager>.Instance.Reset2DGravity();
		}
	}
}
