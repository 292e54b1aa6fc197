using UnityEngine;

/// <summary>
/// Flash's TextFormat, of which the fields use the size.
/// </summary>
public class TextFormat
{
	public float size;
}

/// <summary>
/// An exported text field. Its text is the current language's text for its textId, else the
/// exported text.
/// </summary>
public class TextField : DisplayObject
{
	/// <summary>
	/// Measuring glyphs is the renderer's part: here every glyph advances this share of the size,
	/// and a line is this share high.
	/// </summary>
	const float GLYPH_ADVANCE = 0.6f;
	const float LINE_HEIGHT = 1.2f;

	public string fontName = string.Empty;
	public string text = string.Empty;
	public string textId = "-1";

	private TextFormat _format = new TextFormat();
	private float _boxWidth;
	private float _boxHeight;

	public TextField() : base()
	{
	}

	public override void LoadFromMeta(MetaDisplayObject m)
	{
		base.LoadFromMeta(m);
		fontName = m.textFieldInfo.fontName;
		textId = m.textFieldInfo.textId;
		_format = new TextFormat();
		_format.size = m.textFieldInfo.textSize;
		_boxWidth = m.width;
		_boxHeight = m.height;
		LanguageChanged();
	}

	public override void LanguageChanged()
	{
		TextInstance instance = TextFactory.getTextInstance(textId);
		text = instance != null ? TextFactory.getMsg(instance.id) : _metaDisplayObject.textFieldInfo.text;
	}

	public TextFormat getTextFormat()
	{
		return new TextFormat { size = _format.size };
	}

	public void setTextFormat(TextFormat format)
	{
		_format.size = format.size;
	}

	/// <summary>1 while the wrapped lines fit the box's height, more when they do not.</summary>
	public int maxScrollV
	{
		get
		{
			int visibleLines = Mathf.Max(1, (int)Mathf.Floor(_boxHeight / (LINE_HEIGHT * _format.size)));
			return Mathf.Max(1, countLines() - visibleLines + 1);
		}
	}

	/// <summary>1 while the longest word fits the box's width, more when it does not.</summary>
	public int maxScrollH
	{
		get
		{
			int longest = 0;
			foreach (string word in text.Split(' ', '\n'))
			{
				longest = Mathf.Max(longest, word.Length);
			}
			float overflow = longest * GLYPH_ADVANCE * _format.size - _boxWidth;
			return overflow > 0 ? 1 + (int)Mathf.Ceil(overflow) : 1;
		}
	}

	private int countLines()
	{
		int perLine = Mathf.Max(1, (int)Mathf.Floor(_boxWidth / (GLYPH_ADVANCE * _format.size)));
		int lines = 0;
		foreach (string paragraph in text.Split('\n'))
		{
			int used = 0;
			lines++;
			foreach (string word in paragraph.Split(' '))
			{
				int needed = used == 0 ? word.Length : used + 1 + word.Length;
				if (needed > perLine && used > 0)
				{
					lines++;
					used = word.Length;
				}
				else
				{
					used = needed;
				}
			}
		}
		return lines;
	}

	public override float width
	{
		get { return _boxWidth; }
	}

	public override float height
	{
		get { return _boxHeight; }
	}

	public override bool isTextField
	{
		get { return true; }
	}
}
