using UnityEngine;
using UnityEngine.UI;


public class FindTexture : MonoBehaviour
{
    public Material material=null;
    public Texture texture = null;
    void Start()
    {
        // The int overload takes a shader property ID as returned by Shader.PropertyToID, not a
        // slot index.
        material.SetTexture(4, texture);
    }
}
