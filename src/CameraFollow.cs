/*
 * Keeps this object trailing a target Transform. Start places it at the target plus the offset at
 * once. Each FixedUpdate then moves it a fixed fraction of the remaining distance in x and y, and
 * pins z at -10.
 */
using UnityEngine;
using OPS.Obfuscator.Attribute;

[NotObfuscatedCauseAttribute("Class: Obfuscation of MonoBehaviours in Unity Assemblies got deactivated by settings.")]
[NotObfuscatedCauseAttribute("Namespace: Obfuscation of MonoBehaviours in Unity Assemblies got deactivated by settings.")]
public class CameraFollow : MonoBehaviour
{
	
	[NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : The class is a Unity class (MonoBehaviour/...) and the setting 'Obfuscate Public unity fields' is deactivated.")]
	[NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
	public Transform target;
	
	[NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : The class is a Unity class (MonoBehaviour/...) and the setting 'Obfuscate Public unity fields' is deactivated.")]
	[NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
	public Vector3 offset;
	
	/// <summary>
	/// Fraction of the remaining gap covered on each fixed step; Lerp clamps it to 0..1, so 1 snaps
	/// straight to the target and 0 never moves.
	/// </summary>
	[NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : The class is a Unity class (MonoBehaviour/...) and the setting 'Obfuscate Public unity fields' is deactivated.")]
	[NotObfuscatedCauseAttribute("Because of your defined Field obfuscation settings.")]
	public float smoothspeed = 0.125f;
	
	[NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : Is MonoBehaviour Method.")]
	[NotObfuscatedCauseAttribute("Because of your defined Method obfuscation settings.")]
	void Start()
	{
		var d0 = target.position + offset;
		this.transform.position = d0;
	}
	
	
	[NotObfuscatedCauseAttribute("Because of compatibility component: Unity - Compatibility : Is MonoBehaviour Method.")]
	[NotObfuscatedCauseAttribute("Because of your defined Method obfuscation settings.")]
	void FixedUpdate()
	{
		var d1 = target.position + offset;
		// Vector2.Lerp drops z from both points, and the result converts back to a Vector3 with z
		// of 0; moving from x 0 toward x 8 at 0.125 gives 1, then 1.875 on the next step.
		Vector3 d2 = Vector2.Lerp(transform.position, d1, smoothspeed);
		// Restores a fixed depth, so the offset's z takes effect only in Start.
		d2.z = -10f;
		this.transform.position = d2;
	}
}
