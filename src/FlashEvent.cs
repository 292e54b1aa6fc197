/*
 * Base event carrying target and currentTarget, with static MetaFlashEvent descriptors whose ids 0
 * to 5 index a DisplayObject's listener lists.
 */
using UnityEngine;

public class FlashEvent
{
	public DisplayObject target;

	public DisplayObject currentTarget;

	public static int NUM_EVENTS = 15;

	/// <summary>
	/// Each id must differ from every other event's id, including subclasses such as FocusEvent,
	/// since the ids select listener slots.
	/// </summary>
	public static MetaFlashEvent SOUND_COMPLETE = new MetaFlashEvent (0, "SOUND_COMPLETE");
	public static MetaFlashEvent ENTER_FRAME = new MetaFlashEvent (1, "ENTER_FRAME");	//EnterFrameEvent
	public static MetaFlashEvent DEACTIVATE = new MetaFlashEvent (2, "DEACTIVATE");
	public static MetaFlashEvent ADDED_TO_STAGE = new MetaFlashEvent (3, "ADDED_TO_STAGE");
	public static MetaFlashEvent REMOVED_FROM_STAGE = new MetaFlashEvent (4, "REMOVED_FROM_STAGE");
	public static MetaFlashEvent EXIT_FRAME = new MetaFlashEvent (5, "EXIT_FRAME");
}
