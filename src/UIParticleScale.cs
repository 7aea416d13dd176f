/*
 * Shrinks the particle systems under this object on screens narrower than 1136:640 and keeps their
 * original scales when the screen is as wide or wider.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIParticleScale : MonoBehaviour
{
    private class ScaleData
    {
        public Transform transform;
        public Vector3 beginScale = Vector3.one;
    }

    private List<ScaleData> scaleDatas;

    void Awake()
    {
        scaleDatas = new List<ScaleData>();
        // Inactive systems are included, and their starting local scales are saved in Awake before
        // Start changes them.
        var particleSystems = transform.GetComponentsInChildren<ParticleSystem>(true);
        foreach (var particle in particleSystems)
        {
            scaleDatas.Add(new ScaleData() { transform = particle.transform, beginScale = particle.transform.localScale });
        }
    }

    void Start()
    {
        float tWidth = 1136;
        float tHeight = 640;

        var tRatio = tWidth / tHeight;
        var sry = (float)Screen.width / (float)Screen.height;

        foreach (var data in scaleDatas)
        {
            if (data.transform != null)
            {
                if (sry < tRatio)
                {
                    // The factor is the ratio of the two aspects; for example, a 4:3 screen gives
                    // 1.333/1.775 ≈ 0.75 of the saved scale.
                    var bl = sry / tRatio;
                    data.transform.localScale = data.beginScale * bl; ;
                }
                else
                {
                    data.transform.localScale = data.beginScale;
                }
            }
        }
    }
}
