/*
 * Whenever enabled, even in the editor, copies the assigned sprite into the SpriteRenderer.
 */
using UnityEngine;

[ExecuteInEditMode]
public class loadSprite : MonoBehaviour {

    public Sprite sprite;


    private void OnEnable()
    {
        GetComponent<SpriteRenderer>().sprite = sprite;
    }

}
