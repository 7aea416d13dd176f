/*
 * Moves the object up and down along local Y forever with a DOTween yoyo loop. It saves its offset
 * and time as ImoveUpConfig JSON. The saved data includes the slash-separated path from a given
 * root to this object.
 */
using DG.Tweening;
using UnityEngine;

public class ImoveUp : MonoBehaviour
{
    private Rigidbody2D rigidbody2;
    public float moveYVla;
    public float moveTime;

    private Transform root;
    public string path;
    void Start()
    {
        // The target is fixed when Start runs, so values loaded by DeSerialization after Start do
        // not change the running tween.
        transform.DOLocalMoveY(transform.localPosition.y+ moveYVla, moveTime).SetLoops(-1, LoopType.Yoyo);
    }

    public void DeSerialization(ImoveUpConfig ImoveUpConfig)
    {
        moveTime = ImoveUpConfig.moveTime;
        moveYVla = ImoveUpConfig.moveYVla;
    }

    public string serialize(Transform root)
    {
        this.root = root;
        initPath();
        return JsonUtility.ToJson(new ImoveUpConfig(path,moveYVla,moveTime));
    }
    private void initPath()
    {
        path = string.Empty;
        var temp = new System.Collections.Generic.List<string>();
        // Climbs parents until reaching root, so root must be this transform or an ancestor; if
        // they are equal, the path is empty.
        for (var i = transform; root != i; i = i.parent) temp.Add(i.name);
        while (temp.Count > 0) {
            // For root/A/B this builds "/A/B" by popping from the end, and the leading slash is
            // then removed, giving "A/B".
            path = path + "/" + temp[temp.Count - 1];
            temp.RemoveAt(temp.Count - 1);
        }

        if (path.Length > 0) {
            path = path.Remove(0, 1);
        }
    }
}
