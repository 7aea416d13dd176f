using UnityEngine;

/// <summary>
/// 重设Shader
/// </summary>
public interface IResetShader
{
    void Init(GameObject go);
    bool Reset_Shader(Shader shader);
}
