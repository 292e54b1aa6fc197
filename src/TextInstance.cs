/// <summary>
/// One on-screen text: its number in TextFactory and its lookup key (empty when it has none).
/// </summary>
public class TextInstance
{
	public int id;
	public string autoId;

	public TextInstance(int pId, string pAutoId)
	{
		id = pId;
		autoId = pAutoId;
	}
}
