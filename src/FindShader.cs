/*
 * On Awake, replaces the shader of the material on this object's UI Image with the shader named by
 * shaderName, if Shader.Find locates it.
 */
using UnityEngine;
using UnityEngine.UI;

public class FindShader : MonoBehaviour
{
    public string shaderName = string.Empty;
    void Awake()
    {
        if (shaderName != string.Empty)
        {
            Shader shader = Shader.Find(shaderName);
            Image r1 = gameObject.GetComponent<Image>();
            if (r1.material != null && shader != null)
            {
                r1.material.shader = shader;
            }

        }
    }
}
