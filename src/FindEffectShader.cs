/*
 * On Awake, looks up the shader named by shaderName and puts it on the renderer of this particle
 * system's object, unless the name is empty or Shader.Find returns null.
 */
using UnityEngine;

public class FindEffectShader : MonoBehaviour
{
    public string shaderName = string.Empty;
    void Awake()
    {
        if (shaderName != string.Empty)
        {
            Shader shader = Shader.Find(shaderName);
            print(shader);
            var ps = gameObject.GetComponent<ParticleSystem>();
            Renderer rend = ps.GetComponent<Renderer>();
            if (rend != null && shader != null)
            {

                rend.material.shader = shader;
            }

        }
    }
}
