/*
 * Drives one skin entry's UI under a given transform. The constructor finds the child images, maps
 * state names to them, starts in the "not" state, shows the ad marker according to
 * videoAcquisition, and wires click handlers. changeState then toggles which image is visible,
 * show and UpdateData load the head sprite named by jumpPath, and release destroys the entry's
 * object.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using LitJson;
using System;

public class SkipData : ILuckObject
{
    public int id;
    public string fishName;
    public string jumpPath;
    public string failPath;
    public float gravityScale;
    public float upForce;
    public float rightForce;
    public string jumpSound;
    public string landSound;
    public bool videoAcquisition;
    public Transform mtrnasform;
    public Vector2 pos;
    public int pageIndex;
    GameObject nor_image;
    GameObject not_image;
    GameObject notAD_image;
    GameObject sel_image;
    GameObject lucky_image;
    Image head_icon;
    /// <summary>
    /// Keys are EFishSkipState names as strings, so changeState must be called with those same
    /// names; notAD_image is kept out of this map.
    /// </summary>
    Dictionary<string,GameObject> stateGos;

    public SkipData (int id,string fishName,string jumpPath,string failPath,float gravityScale,float upForce,float rightForce,string jumpSound,string landSound,bool videoAcquisition,Transform trnasform,Vector2 pos,int pageIndex)
    {
        this.id = id; 
        this.fishName = fishName; 
        this.jumpPath = jumpPath; 
        this.failPath = failPath; 
        this.gravityScale = gravityScale; 
        this.upForce = upForce; 
        this.rightForce = rightForce; 
        this.jumpSound = jumpSound; 
        this.landSound = landSound; 
        this.videoAcquisition = videoAcquisition;
        this.pos = pos;
        this.pageIndex = pageIndex;
        mtrnasform = trnasform;
      
        nor_image = DisplayUtil.GetChild(mtrnasform.gameObject, "nor_image");
        not_image = DisplayUtil.GetChild (mtrnasform.gameObject, "not_image");
		// Turned on so the "not obtained" image receives clicks for the message handler attached
		// in AddListenter.
		not_image.gameObject.GetComponent<Image>().raycastTarget = true;
        notAD_image = DisplayUtil.GetChild (mtrnasform.gameObject, "notAD_image");
        sel_image = DisplayUtil.GetChild (mtrnasform.gameObject, "sel_image");
        lucky_image = DisplayUtil.GetChild (mtrnasform.gameObject, "lucky_image");

        stateGos = new Dictionary<string, GameObject> ();
        stateGos.Add (EFishSkipState.lucky.ToString (), lucky_image);
        stateGos.Add (EFishSkipState.nornal.ToString (), nor_image);
        stateGos.Add (EFishSkipState.not.ToString (), not_image);
        stateGos.Add (EFishSkipState.select.ToString (), sel_image);
        head_icon=DisplayUtil.GetChild (mtrnasform.gameObject, "head_icon").GetComponent<Image>();
		// Every entry starts as not obtained, so canDraw returns true until another state is
		// chosen.
		changeState (EFishSkipState.not.ToString ());
        notAD_image.gameObject.SetActive(videoAcquisition);
        AddListenter ();
    }

    void AddListenter(){
		// Clicking the locked image only shows a message naming fishName, while clicking the
		// normal image passes id to the Lua skin module.
		EventTriggerListener.Get(not_image.gameObject).SetEventHandle(EnumTouchEventType.OnClick,delegate(GameObject _listener,object _args,object[] _params){GameController.msg.showMsg("未获得改皮肤："+fishName);});
        EventTriggerListener.Get (nor_image.gameObject).SetEventHandle (EnumTouchEventType.OnClick, delegate(GameObject _listener, object _args, object[] _params) {
            LuaManager.Instance.CallFunction("SkinModule.nor_imageClick", id);
        });
	}

		void RemoveListenter(){
		EventTriggerListener.Get(nor_image.gameObject).RemoveEventHandle(EnumTouchEventType.OnClick);
		EventTriggerListener.Get(not_image.gameObject).RemoveEventHandle(EnumTouchEventType.OnClick);
		}
    public void show()
    {
        mtrnasform.localScale = Vector3.one;
        mtrnasform.gameObject.SetActive(true);
        head_icon.sprite = getSprite (jumpPath);
    }


    /// <summary>
    /// Loads every sprite under the Resources folder "skin" on each call and returns the first
    /// whose trimmed name equals name exactly, or null when none does. For example, a sprite named
    /// "fish1 " matches "fish1".
    /// </summary>
    public static Sprite getSprite(string name){
        Sprite[] sps = Resources.LoadAll<Sprite>("skin");
        foreach (var item in sps)
        {
            if(item.name.Trim()==name){
                return item;
            }
        }
        return null;
    }

    public void release(){
        // Unity's Transform-to-bool test is false once the object is destroyed, so repeat calls do
        // nothing.
        if (mtrnasform) {
            GameObject.Destroy(mtrnasform.gameObject);
			RemoveListenter ();
        }
    }
    public void changeState(string eFishSkipState){
		// Selecting a skin also copies its jump and land sounds into the gameResult singleton.
		if (EFishSkipState.select.ToString () == eFishSkipState) {
			SingletonMono<gameResult>.Instance.landSound = landSound;
			SingletonMono<gameResult>.Instance.jumpSound = jumpSound;
		}
		foreach (KeyValuePair<string, GameObject> item in stateGos) {
			// With a known state name exactly one of the four images stays active; a name matching
			// no key hides all four.
			item.Value.SetActive (item.Key.Equals (eFishSkipState));
		}
	}

    internal void UpdateData(Image headIcon, Text nameText)
    {
        headIcon.sprite = getSprite(jumpPath);
        nameText.text = fishName;
        // Called after the sprite is assigned so the image takes the new sprite's own size.
        headIcon.SetNativeSize();
    }

    public bool canDraw()
    {
        // True while the "not" state image is the visible one.
        return not_image.activeSelf;	
    }
}
