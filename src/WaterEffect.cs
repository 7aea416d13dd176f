/*
 * Camera post-processing that draws a ripple spreading from the screen centre. PostEffectBase
 * builds a material from the assigned shader on first use, and WaterEffect passes that material
 * its wave parameters in every OnRenderImage call. Enabling the component restarts the wave clock
 * and registers a TimeClock entry named waterEffect whose callback disables the component again.
 */
using UnityEngine;
using System;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class PostEffectBase : MonoBehaviour {

    public Shader shader;
    private Material _material;
    public Material _Material
    {
        get
        {
            // While the shader is missing or unsupported, the material stays null and creation is
            // retried on every access.
            if (_material == null)
            {
                _material = GenerateMaterial(shader);
            }
            return _material;
        }
    }
    /// <summary>
    /// 生成材质
    /// </summary>
    /// <param name="shader"></param>
    /// <returns></returns>
    protected Material GenerateMaterial(Shader shader)
    {
        #region 安全及错误检查
        if (shader == null)
        {
            return null;
        }
        //检查Shader是否支持
        if (!shader.isSupported)
        {
            return null;
        }
        #endregion

        Material material = new Material(shader);
        // DontSave keeps the generated material from being saved with the scene.
        material.hideFlags = HideFlags.DontSave;//隐藏
        if (material)
            return material;
        return null;
    }
}
public class WaterEffect : PostEffectBase
{

    /// <summary>
    /// 波纹起始时间
    /// </summary>
    private float waveStartTime;

    #region 相关的参数
    public float distanceFactor=60.0f;
    public float timeFactor= -30.0f;
    public float totalFactor=6.0f;
    public float waveWidth=0.25f;
    public float waveSpeed = 0.5f;
    //设置出发波纹的屏幕位置
    private Vector4 startPos = new Vector4(0.5f, 0.5f, 0, 0);
    #endregion

    private void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        // Distance the wave has travelled so far. For example, 2 seconds after enabling at speed
        // 0.5 gives 1.0, which the shader receives as _curWaveDis.
        float _curWaveDis = (Time.time - waveStartTime) * waveSpeed;

        // Without a usable material the image is copied unchanged, so the camera output is still
        // shown.
        if (_Material == null)
        {
            Graphics.Blit(source, destination);
            return;
        }
        _Material.SetFloat("_distanceFactor", distanceFactor);
        _Material.SetFloat("_timeFactor", timeFactor);
        _Material.SetFloat("_totalFactor", totalFactor);
        _Material.SetFloat("_waveWidth", waveWidth);
        _Material.SetFloat("_curWaveDis", _curWaveDis);
        _Material.SetVector("_startPos", startPos);

        Graphics.Blit(source, destination, _Material);

    }


    private void OnEnable()
    {

        // Cancels an end timer left from an earlier enable, so that re-enabling restarts the full
        // duration instead of ending early.
        if (SingletonMono<TimeClock>.Instance.Contains("waterEffect"))
        {
            SingletonMono<TimeClock>.Instance.Cancel("waterEffect",false);
        }
        //计算屏幕中心位置
        float halfWidth = (Screen.width / 2);
        float halfHeight = (Screen.height / 2);
        startPos = new Vector4(halfWidth / Screen.width, halfHeight / Screen.height, 0, 0);
        waveStartTime = Time.time;
        SingletonMono<TimeClock>.Instance.New("waterEffect", 3, WaterEffectEnd);
    }

    private void WaterEffectEnd()
    {
        enabled = false;
    }
}
