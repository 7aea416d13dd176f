/*
 * Runs an Animator "Jump" loop and switches trail-effect children. JumpEndCallBack clears Jump and
 * schedules PlayAnim, which sets Jump again. SetUsingEffectSiknState fills the child list from
 * "fishIcon" if it is empty, then activates only the matching child.
 */
using Spine.Unity;
using UnityEngine;

public class JumpSkin : MonoBehaviour
{

    public Transform[] effectSkips;
    private Animator jump;

    public void Init()
    {
        var fishIcon = DisplayUtil.FindChild(this.gameObject, "fishIcon");
        var childCount = fishIcon.transform.childCount;
        effectSkips = new Transform[childCount];
        for (int i=0;i<fishIcon.transform.childCount;i++)
        {
            effectSkips[i] = fishIcon.transform.GetChild(i);
        }
     
    }
    public void JumpEndCallBack()
    {
        if (jump == null)
        {
            jump = GetComponent<Animator>();
        }
        jump.SetBool("Jump",false);
        // Integer Random.Range excludes its max, so the delay is 3 or 4 seconds; Invoke looks
        // PlayAnim up by name.
        Invoke("PlayAnim",(float)Random.Range(3, 5));
    }

    void PlayAnim()
    {
        
      
        if (jump == null)
        {
          
            jump = GetComponent<Animator>();
        }
        jump.SetBool("Jump",true);
    }

    public void SetUsingEffectSiknState(int collectionID = -1)
    {
        if (effectSkips.Length == 0)
        {
      
            Init();
        }
        if (effectSkips.Length != 0)
        {
          
            // Any collectionID above 0 picks the same child, "4001_tuowei". For 0 or less the
            // target name is empty.
            var name = collectionID <= 0 ? string.Empty : $"4001_tuowei";
            foreach (var t in effectSkips)
            {
                t.gameObject.SetActive(t.name == name);
            }
        }
    }
}
