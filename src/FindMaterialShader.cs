/*
 * On Start, looks up a shader by the name field and applies it to the optionally assigned
 * material. It also applies it to the materials of any MeshRenderer, SkeletonGraphic or
 * ParticleSystemRenderer on the same object. An empty name leaves everything unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

public class FindMaterialShader : MonoBehaviour
{
    public Material material = null;
    public string name = string.Empty;

    void Start()
    {
        refreshMaterial();
    }
    void refreshMaterial()
    {
        if (name != string.Empty)
        {
            Shader shader = Shader.Find(name);
            // The assigned material receives the lookup result even when it is null. The renderer
            // branches below run only when a shader was found.
            if (material)
            {
                material.shader = shader;
            }
            if (shader != null)
            {
                MeshRenderer meshRenderer = gameObject.GetComponent<MeshRenderer>();
                if (meshRenderer)
                {
                    // Renderer.material and materials return per-object instances, so the shared
                    // material assets are left unchanged.
                    if (meshRenderer.material != null)
                    {
                        meshRenderer.material.shader = shader;
                    }
                    if (meshRenderer.materials != null)
                    {
                        foreach (Material mat in meshRenderer.materials)
                        {
                            mat.shader = shader;
                        }
                    }
                }


                {
                    // spine
                    SkeletonGraphic skeletonGraphic = gameObject.GetComponent<SkeletonGraphic>();
                    if (skeletonGraphic && skeletonGraphic.material)
                    {
                        skeletonGraphic.material.shader = shader;
                    }
                }

                {
                    ParticleSystemRenderer particleRenderer = gameObject.GetComponent<ParticleSystemRenderer>();
                    if (particleRenderer && particleRenderer.material)
                    {
                        particleRenderer.material.shader = shader;
                    }
                }
            }

        }
    }
}
