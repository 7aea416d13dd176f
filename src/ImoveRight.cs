/*
 * Moves the object back and forth along local X forever with a DOTween yoyo loop. It saves its
 * offset and time as ImoveRightConfig JSON. The saved data includes the path from a given root
 * down to this object.
 */
using DG.Tweening;
using UnityEngine;

public class ImoveRight : MonoBehaviour
{
    private Transform root;
    public string path;
    public float moveXVla;
    public float moveTime;
    
    void Start()
    {
        // The target is fixed when Start runs, so values loaded by DeSerialization after Start do
        // not change the running tween.
        transform.DOLocalMoveX(transform.localPosition.x+ moveXVla, moveTime).SetLoops(-1, LoopType.Yoyo);
    }

    public void DeSerialization(ImoveRightConfig imoveRightConfig)
    {
        moveTime = imoveRightConfig.moveTime;
        moveXVla = imoveRightConfig.moveXVla;
    }
    public string serialize(Transform root)
    {
     
        this.root = root;
        initPath();
        return JsonUtility.ToJson(new ImoveRightConfig(path, moveXVla, moveTime));

    }
    
    private void initPath()
    {
        path = string.Empty;
        var temp = new System.Collections.Generic.List<string>();
        // Climbs parents until reaching root, so root must be this transform or one of its
        // ancestors; if root is this transform, the path is empty.
        for (var i = transform; root != i; i = i.parent) temp.Add(i.name);
        while (temp.Count > 0) {
            // For root/A/B the list holds B then A; popping from the end builds "/A/B", and the
            // leading slash is then removed, giving "A/B".
            path = path + "/" + temp[temp.Count - 1];
            temp.RemoveAt(temp.Count - 1);
        }

        if (path.Length > 0) {
            path = path.Remove(0, 1);
        }
    }
}
