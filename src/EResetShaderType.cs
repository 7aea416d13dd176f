/// <summary>
/// 重设Shader的方式
/// </summary>
public enum EResetShaderType
{
    SkeletonGraphic_MaterialsPropertySource,
}
