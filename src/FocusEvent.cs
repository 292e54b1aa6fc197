/*
 * Adds the FOCUS_OUT descriptor with id 6, following FlashEvent's ids.
 */
using UnityEngine;

class FocusEvent : FlashEvent
{
	public FocusEvent () : base()
	{
	}

	public static MetaFlashEvent FOCUS_OUT  = new MetaFlashEvent(6, "FOCUS_OUT");
}
