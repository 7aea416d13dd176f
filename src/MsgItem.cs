/*
 * One floating message. It sets its text, rises 150 units over 0.6 seconds, then fades its
 * CanvasGroup to zero over 2 seconds and destroys its own GameObject.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class MsgItem : MonoBehaviour
{
    private CanvasGroup MsgSp;
    private Text MsgLabel;
    private Tweener twer;

    public string content;

    void Awake()
    {
        MsgSp = DisplayUtil.GetChildComponent<CanvasGroup>(gameObject, "MsgSp");
        MsgLabel = DisplayUtil.GetChildComponent<Text>(gameObject, "MsgLabel");
        ShowMsg(content);
    }

    void OnEnable()
    {
        transform.localScale = Vector3.one;
        transform.localPosition = Vector3.zero;
    }

    public void ShowMsg(string content)
    {
        // Awake also calls this with the content field, which stays null when UIMsgModule creates
        // the item, so that call does nothing.
        if (content == null)
        {
            return;
        }

        gameObject.SetActive(true);
        MsgLabel.text = content;

        twer = transform.DOLocalMoveY(transform.localPosition.y + 150, 0.6f).SetAutoKill().SetEase(Ease.OutCirc);
        twer.OnComplete(onCompleteHandle);
    }

    void onCompleteHandle()
    {
        MsgSp.DOFade(0, 2).SetAutoKill().SetEase(Ease.Linear).OnComplete(delegate () {
            Destroy(gameObject);
        });
    }
}
