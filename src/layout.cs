/*
 * Applies layoutIndex as the SpriteRenderer's sorting order, also in edit mode. It saves and loads
 * that order as layoutConfig JSON together with the object's name.
 */
using UnityEngine;


[ExecuteInEditMode]
public class layout : MonoBehaviour
{

	
	/// <summary>
	/// sortingOrder
	/// </summary>
	public int layoutIndex = int.MinValue;

	
	private SpriteRenderer spriteRenderer;
	private void Awake()
	{
		spriteRenderer = GetComponent<SpriteRenderer>();
	}

	void Start()
	{
		
		// If layoutIndex is never set, it stays int.MinValue, the lowest possible sorting order.
		spriteRenderer.sortingOrder = layoutIndex;
	}

	public string serialize()
	{
		return  JsonUtility.ToJson(new layoutConfig(transform.name, layoutIndex));
	}

	public void DeSerialization(layoutConfig layoutConfig)
	{
		layoutIndex=layoutConfig.layoutIndex;
		// Both the field and the renderer are updated, so the loaded order shows even after Start
		// has run.
		spriteRenderer.sortingOrder= layoutConfig.layoutIndex;
		
	}

	

 
}
