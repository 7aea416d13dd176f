/*
 * A connecting line image on the level map that writes its sprite name and rect placement as JSON
 * through LevelLineConfig.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelLine : MonoBehaviour
{
    private Image lineImg;

    public Image LineImg
    {
        get
        {
            if (lineImg)
            {
                return lineImg;
            }
            else
            {
                return lineImg = GetComponent<Image>();
            }
        }  
    }

    public string Serialize()
    {
        // Requires an Image with a sprite assigned; the sprite is saved by name only, not as image
        // data.
        string _spriteName = LineImg.sprite.name;
        Vector3 _pos = LineImg.rectTransform.position;
        Vector3 _rot = LineImg.rectTransform.eulerAngles;
        Vector3 _scl = LineImg.rectTransform.localScale;
        Vector2 _sizeDelta = LineImg.rectTransform.sizeDelta;

        LevelLineConfig _lineConfig = new LevelLineConfig(_spriteName, _pos, _rot, _scl, _sizeDelta);

        return JsonUtility.ToJson(_lineConfig);
    }
}
