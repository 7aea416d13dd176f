/*
 * Holds a sprite array, including while the editor is not playing, and finds a sprite by name.
 */
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
public class SpriteData : MonoBehaviour {
    public Sprite[] sprites;
    private int indexS;
    private Dictionary<string, int> Index = new Dictionary<string, int>();

    public Sprite[] SetSP {
        set {
            sprites = value;
        }
    }

    public Sprite GetSprite(string spName) {
        // The linear search runs only while the Index dictionary is empty; if it has any entry,
        // the method returns null. Null slots are skipped and the first name match wins.
        if (Index.Count == 0) {
            Sprite sprite = null;
            for (int i = 0; i < sprites.Length; i++) {
                sprite = sprites[i];
                if (!sprite) {
                    continue;
                }
                if (sprite.name == spName) {
                    return sprites[i];
                }
            }
        }
        return null;
    }
}
