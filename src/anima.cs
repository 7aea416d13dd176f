using UnityEngine;

public class anima : StateMachineBehaviour
{
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }

    // OnStateUpdate is called on each Update frame between OnStateEnter and OnStateExit callbacks
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
    }

    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        GameObject CollectionUI=GameObject.Find ("CollectionUIModule");
        GameObject ScrollBg=CollectionUI.transform.Find("collectionUI/ScrollViewRoot/ScrollBg").gameObject;
        if(animator.name=="PageOne"){
            GameObject PageOne=CollectionUI.transform.Find ("collectionUI/ScrollViewRoot/PageOne").gameObject;
            PageOne.SetActive (false);
        }else{
            GameObject PageOne=CollectionUI.transform.Find ("collectionUI/ScrollViewRoot/PageTwo").gameObject;
            PageOne.SetActive (false);
        }

        ScrollBg.SetActive (true);
       
    }
}
