/*
 * Gives this object's renderer a named sorting layer and order on Awake, and on each frame resets
 * a float property of the assigned material once it reaches a threshold. The two methods share no
 * state. Awake needs a Renderer on the same object, and Update needs the material field to be set.
 */
using UnityEngine;
using OPS.Obfuscator.Attribute;

[NotObfuscatedCauseAttribute("Class: Obfuscation of MonoBehaviours in Unity Assemblies got deactivated by settings.")]
[NotObfuscatedCauseAttribute("Namespace: Obfuscation of MonoBehaviours in Unity Assemblies got deactivated by settings.")]
public class GroundControl : MonoBehaviour
{
	
	[NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : The class is a Unity class (MonoBehaviour/...) and the setting 'Obfuscate Public unity fields' is deactivated.")]
	[NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
	public string sortingLayer;
	
	/// <summary>
	/// Sorting order within the layer, applied only when the layer name matches.
	/// </summary>
	[NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : The class is a Unity class (MonoBehaviour/...) and the setting 'Obfuscate Public unity fields' is deactivated.")]
	[NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
	public int idLayer;
	
	[NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : The class is a Unity class (MonoBehaviour/...) and the setting 'Obfuscate Public unity fields' is deactivated.")]
	[NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
	public Material m;
	
	[NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : Is MonoBehaviour Method.")]
	[NotObfuscatedCauseAttribute("Because of your defined Method obfuscation settings.")]
	void Awake()
	{
		// The setting is applied only if the name matches an existing layer; an unknown or empty
		// name leaves the renderer's layer and order unchanged.
		for (int j = 0; j < SortingLayer.layers.Length; j++)
		{
			if(SortingLayer.layers[j].name == sortingLayer)
			{
				GetComponent<Renderer>().sortingLayerName = sortingLayer;   
				GetComponent<Renderer>().sortingOrder = idLayer;
			}
		}
		
	}
	
	
	[NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : Is MonoBehaviour Method.")]
	[NotObfuscatedCauseAttribute("Because of your defined Method obfuscation settings.")]
	void Update()
	{
		// This line only resets the value and never advances it: for example, 0.06 becomes
		// -0.44258, while 0.05 is left as it is.
		if(m.GetFloat("_VerticalPosition") >= 0.05497){m.SetFloat("_VerticalPosition", -0.44258f);}
	}
}
