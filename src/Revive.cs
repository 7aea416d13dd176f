/*
 * A revive checkpoint. On Start it registers its position with Map if enabled. serialize stores
 * the given root, builds a slash-separated path from that root down to this transform and returns
 * ReviveConfig as JSON. DeSerialization restores the enabled flag and position, and isChecked
 * reports whether serialize has set root.
 */
using UnityEngine;
using System.Collections.Generic;
public class Revive : MonoBehaviour,IRevive
{
    public Vector3 pos;
    public string path;
	public Transform root;
    public bool isEnable=true;
    void Start(){
      if(SingletonMono<Map>.Instance && isEnable)
          SingletonMono<Map>.Instance.addRevives(transform.position);
    }
	
    /// <summary>
    /// The parameter overwrites the field, and initPath relies on that field.
    /// </summary>
    public string serialize(Transform root)
    {
			this.root = root;
            initPath();
        return JsonUtility.ToJson(new ReviveConfig(path, isEnable, transform.position));
    }

    public void DeSerialization(ReviveConfig reviveConfig)
    {
            isEnable = reviveConfig.isEnable;
            transform.position = reviveConfig.pos;
    }
	
	void initPath()
	{
		path= string.Empty;
		List<string> list=  new List<string>();
		// Walks up from this transform to root, so root must be this transform or one of its
		// ancestors, otherwise t reaches null and t.name throws.
		for (Transform t=transform;root!=t;t=t.parent)
		{
			list.Add(t.name);
		}
		// The list is leaf-first, so taking from its end gives root-side names first; for example,
		// root Level above Group above this object gives [Revive, Group], then "/Group/Revive".
		while(list.Count>0)
		{
            path += "/" + list[list.Count - 1];
            list.RemoveAt(list.Count - 1);
		}
        // Drops the leading slash, giving "Group/Revive"; if root is this transform the path stays
        // empty.
        if (path.Length > 0)
        {
            path = path.Remove(0, 1);
        }
	}
    public bool isChecked()
    {
        return root!=null;
    }
}
public class ReviveConfig   
{
    public string path;
    public Vector3 pos;
    public bool isEnable=true;
	
    public ReviveConfig(string path,bool isEnable, Vector3 pos) { this.path = path;
        this.isEnable = isEnable;
        this.pos = pos; }

    public string serializeConfig()
    {
        return JsonUtility.ToJson(this);
    }
}
