/// <summary>
/// Mouse events continue the shared id sequence after FocusEvent's 6.
/// </summary>
public class MouseEvent : FlashEvent
{
	public MouseEvent() : base()
	{
	}

	public static MetaFlashEvent MOUSE_DOWN = new MetaFlashEvent(7, "MOUSE_DOWN");
	public static MetaFlashEvent MOUSE_UP = new MetaFlashEvent(8, "MOUSE_UP");
	public static MetaFlashEvent MOUSE_OVER = new MetaFlashEvent(9, "MOUSE_OVER");
	public static MetaFlashEvent MOUSE_OUT = new MetaFlashEvent(10, "MOUSE_OUT");
}
