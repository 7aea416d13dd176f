/*
 * On wake, swaps this object's Image material shader for a world-coordinate alpha-masked sprite
 * shader when both are found.
 */
using UnityEngine;
using UnityEngine.UI;

public class FindMaskShader : MonoBehaviour
{

	// Use this for initialization
	void Awake ()
    {

	    Shader AlphaMask = Shader.Find("Alpha Masked/Sprites Alpha Masked - World Coords");

	    Image skipImage = gameObject.GetComponent<Image>();
	    
	    if (skipImage.material != null && AlphaMask != null)
	    {
	        skipImage.material.shader = AlphaMask;
	    }
    }

}
