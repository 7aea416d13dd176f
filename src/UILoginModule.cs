using UnityEngine;
using UnityEngine.UI;

public class UILoginModule : BaseUI
{
    void Awake()
    {
        
    }

    protected override void SetUI(object[] uiParams)
    {

    }



    void OnEnable()
    {
        Singleton<UIManager>.Instance.LayerChange(gameObject, EnumLayer.Scene);
    }

  

    void OnDisable()
    {

    }

}
