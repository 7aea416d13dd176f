/*
 * When the player first enters its trigger, it flies 40 local units left over 4 seconds and then
 * destroys its grandparent. While it flies, Update places the sibling "Feces" at its position and
 * shows it once the ball comes within 1 unit on x. Update also calls a Lua UI refresh at that
 * moment.
 */
using DG.Tweening;
using UnityEngine;

public class haiou : Ground
{
   /// <summary>
   /// Both flags latch, so the flight and the drop each happen at most once per instance.
   /// </summary>
   bool flyed=false;
   bool fire = false;
   GameObject feces;
   
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision!=null && collision.gameObject != null && collision.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            je = collision.gameObject.GetComponent<ball>();
           if (je && !flyed)
           {
                feces = DisplayUtil.GetChild(transform.parent.gameObject, "Feces", true);
                flyed = true;
                transform.DOLocalMoveX(transform.localPosition.x - 40, 4).SetEase(Ease.Linear).OnComplete(() =>
                {
                    // Destroying the grandparent also removes the parent and the "Feces" sibling
                    // under it.
                    Destroy(transform.parent.parent.gameObject);
                });
            }
        }
    }

   void Update(){
       if (!fire && feces != null && je!=null)
       {
           var v = je.transform.position;
           // With the ball at x 10.5 and this object at x 10, the gap is 0.5, which is under 1, so
           // the drop fires.
           if (Mathf.Abs(v.x - transform.position.x) < 1f)
           {
               fire = true;
               feces.transform.position = transform.position;
               feces.SetActive(true);
               LuaManager.Instance.CallFunction("CommonUIModule.RefreshCommon5");
           }
       }
   }
}
