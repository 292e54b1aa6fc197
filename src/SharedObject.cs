using UnityEngine;

/// <summary>
/// One PlayerPrefs string under the given name; data is empty until loaded or set.
/// </summary>
public class SharedObject
{
	string _name;
	public string data = string.Empty;
	public SharedObject (string s)
	{
		_name = s;
		
	}
	
	public static SharedObject getLocal(string s)
	{
		SharedObject so = new SharedObject(s);
		if (PlayerPrefs.HasKey(s))
		{
			so.data = PlayerPrefs.GetString(s);
		}
		return so;
	}
	
	public void flush()
	{
		PlayerPrefs.SetString(_name, data);
		PlayerPrefs.Save();
	}
	
	public void clear()
	{
		// data is emptied too, so a later flush does not write the old value back.
		PlayerPrefs.DeleteKey(_name);
		data = string.Empty;
	}
}
