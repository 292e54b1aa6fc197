/// <summary>
/// Wraps a string id: an empty id makes the model null, and two models are equal when their ids
/// match.
/// </summary>
public class ModelBase
{
	public string id;

	public ModelBase(string pId)
	{
		this.id = pId;
	}

	public bool isNull
	{
		get
		{
			// A null id does not count as empty, so isNull is false for it.
			return this.id == string.Empty;
		}
	}

	public virtual string toString()
	{
		if (this.isNull)
		{
			return "null";
		}
		return string.Empty;
	}

	public bool isEquals(ModelBase m)
	{
		return m != null && m.id == this.id;
	}
}
