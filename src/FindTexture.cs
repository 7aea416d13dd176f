using UnityEngine;
using UnityEngine.UI;


public class FindTexture : MonoBehaviour
{
    public Material material=null;
    public Texture texture = null;
    void Start()
    {
        // The int overload takes a shader property ID, not a slot index, so the ID of texture
        // slot 4 is looked up first.
        material.SetTexture(material.GetTexturePropertyNameIDs()[4], texture);
    }
}
