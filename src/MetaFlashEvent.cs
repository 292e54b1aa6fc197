/// <summary>
/// Event descriptor: id indexes a display object's callback lists, name is for reading.
/// </summary>
public class MetaFlashEvent
{
	public int id;
	public string name;

	public MetaFlashEvent(int pId, string pName)
	{
		id = pId;
		name = pName;
	}
}
