/*
 * Caches the material of a Spine SkeletonGraphic in Init so that Reset_Shader can later swap its
 * shader, returning false when no material was cached.
 */
using Spine.Unity;
using UnityEngine;
public class SkeletonGraphic_Material : IResetShader
{
    private Material material = null;
    private Shader shader = null;
    public SkeletonGraphic_Material()
    {
    }
    public void Init(GameObject go)
    {
        SkeletonGraphic component = go.GetComponent<SkeletonGraphic>();
        if (component)
        {
            material = component.material;
        }
    }
    public bool Reset_Shader(Shader shader)
    {
        if (material)
        {
            material.shader = shader;
            return true;
        }
        return false;
    }
}
