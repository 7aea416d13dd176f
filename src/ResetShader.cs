/*
 * On each enable, builds shader-reset handlers from the configured enum list and resolves the
 * shader named in shaderName. It then initialises every handler on this GameObject and applies the
 * shader through all of them.
 */
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;

public class ResetShader : MonoBehaviour,IResetShader
{
    public EResetShaderType[] eResetShaderType;
    public string shaderName = string.Empty;
    List<IResetShader> resetShaders;
    Shader shader;

    private void OnEnable()
    {
        ChooseResetShaders(out resetShaders);
        Init(this.gameObject);
        Reset_Shader(shader);
    }

    private void ChooseResetShaders(out List<IResetShader> resetShaders)
    {
        resetShaders = new List<IResetShader>();
        foreach(var e in eResetShaderType)
        {
            resetShaders.Add(ChooseResetShader(e));
        }
    }

    IResetShader ChooseResetShader(EResetShaderType eResetShaderType)
    {
        switch(eResetShaderType)
        {
            case EResetShaderType.SkeletonGraphic_MaterialsPropertySource:
            {
                return new SkeletonGraphic_Material();
            }
            default:return null;
        }
    }

    public void Init(GameObject go)
    {
        // Shader.Find returns null when no shader has that name, and OnEnable passes that result
        // on unchanged.
        shader = Shader.Find(shaderName);
        foreach(var r in resetShaders)
        {
            r.Init(this.gameObject);
        }
    }

    public bool Reset_Shader(Shader shader)
    {
        // Every handler runs even after one fails. The result is true only if all succeed, and
        // true for an empty list.
        bool isSuccess = true;
        foreach(var r in resetShaders)
        {
            if(!r.Reset_Shader(shader))
            {
                isSuccess = false;
            }
        }
        return isSuccess;
    }
}
