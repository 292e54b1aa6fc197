/*
 * Display object for a blur effect that holds an optional GameObject; Destroy destroys it and
 * nulls the field, so a second call does nothing.
 */
using UnityEngine;

public class EffectObject : DisplayObject
{
	public enum EffectTypeEnum
	{
		Blur
	}

	//bluroverlay
	public GameObject m_cachedGO;

	public EffectObject() :
		base()
	{
		name = "Blur";
	}

	public void Destroy()
	{
		if (m_cachedGO != null)
		{
			GameObject.Destroy(m_cachedGO);
			m_cachedGO = null;
		}
	}

	public EffectTypeEnum EffectType { get; set; }

	public override bool isEffectObject
	{
		get
		{
			return true;
		}
	}
}
