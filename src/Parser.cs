/*
 * Turns formula text into an Expression tree by recursive descent, then evaluates that tree
 * separately, so one parse can serve many evaluations. parse sets the shared _text and _pos.
 * parseSum calls parseProduct, which calls parseUnary and then parsePrimary, and each level binds
 * tighter than the one above it. Any failure returns null, and every caller passes that null up.
 * eval must get its values in the order of the names given to the constructor.
 */
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Formula evaluator: numbers, + - * / with the usual precedence, parentheses, unary minus, the
/// variables named at construction and `random`, which reads randomValue. A formula that is not
/// valid parses to null and evaluates to NaN.
/// </summary>
public class Parser
{
	/// <summary>
	/// Read at eval time, not at parse time, so a stored tree gives a new result after this
	/// changes.
	/// </summary>
	public float randomValue;

	/// <summary>
	/// A name's position in this list is the variable index stored in the tree; if a name appears
	/// twice, IndexOf picks the first.
	/// </summary>
	private List<string> _names;
	private string _text;
	/// <summary>
	/// Cursor into _text shared by every parse method; each one advances it past what it consumed.
	/// </summary>
	private int _pos;

	public Parser(List<string> names)
	{
		_names = names;
	}

	public class Expression
	{
		public char op;
		public float value;
		public int variable = -1;
		public Expression left;
		public Expression right;
	}

	public Expression parse(string text)
	{
		if (text == null)
		{
			return null;
		}
		_text = text;
		_pos = 0;
		Expression e = parseSum();
		skipSpaces();
		// Trailing text fails the whole parse: in "1 2" parsing stops before the 2, so _pos is
		// short of the length and the result is null.
		return (e != null && _pos == _text.Length) ? e : null;
	}

	/// <summary>values holds the variables' values, in the order of the names.</summary>
	public float eval(Expression e, List<string> values)
	{
		if (e == null)
		{
			return float.NaN;
		}
		switch (e.op)
		{
			case 'n': return e.value;
			case 'r': return randomValue;
			case 'v':
				float v;
				// A missing value, or one that is not an invariant-culture float such as "1,5",
				// gives NaN, which then spreads through the arithmetic.
				if (e.variable < values.Count && float.TryParse(values[e.variable], NumberStyles.Float, CultureInfo.InvariantCulture, out v))
				{
					return v;
				}
				return float.NaN;
			case '~': return -eval(e.left, values);
			case '+': return eval(e.left, values) + eval(e.right, values);
			case '-': return eval(e.left, values) - eval(e.right, values);
			case '*': return eval(e.left, values) * eval(e.right, values);
			default: return eval(e.left, values) / eval(e.right, values);
		}
	}

	private Expression parseSum()
	{
		Expression left = parseProduct();
		// Looping here makes the operators left-associative: "8-3-2" builds (8-3)-2 = 3.
		while (left != null && (peek() == '+' || peek() == '-'))
		{
			char op = _text[_pos++];
			left = binary(op, left, parseProduct());
		}
		return left;
	}

	private Expression parseProduct()
	{
		Expression left = parseUnary();
		while (left != null && (peek() == '*' || peek() == '/'))
		{
			char op = _text[_pos++];
			left = binary(op, left, parseUnary());
		}
		return left;
	}

	private Expression parseUnary()
	{
		// Unary minus binds tighter than * and / and can nest: "--2" is 2.
		if (peek() == '-')
		{
			_pos++;
			Expression inner = parseUnary();
			return inner == null ? null : new Expression { op = '~', left = inner };
		}
		return parsePrimary();
	}

	private Expression parsePrimary()
	{
		char c = peek();
		if (c == '(')
		{
			_pos++;
			Expression inner = parseSum();
			if (inner == null || peek() != ')')
			{
				return null;
			}
			_pos++;
			return inner;
		}
		int start = _pos;
		// Only digits and dots are scanned. So "1.2.3" is taken whole and fails in TryParse, and
		// "1e3" stops after the 1 and then fails as trailing text.
		if (char.IsDigit(c) || c == '.')
		{
			while (_pos < _text.Length && (char.IsDigit(_text[_pos]) || _text[_pos] == '.'))
			{
				_pos++;
			}
			float value;
			if (!float.TryParse(_text.Substring(start, _pos - start), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				return null;
			}
			return new Expression { op = 'n', value = value };
		}
		// If c is an operator or the end of the text, nothing is consumed and the empty name fails
		// below.
		while (_pos < _text.Length && (char.IsLetterOrDigit(_text[_pos]) || _text[_pos] == '_'))
		{
			_pos++;
		}
		string name = _text.Substring(start, _pos - start);
		if (name == "random")
		{
			return new Expression { op = 'r' };
		}
		int index = name.Length > 0 ? _names.IndexOf(name) : -1;
		return index == -1 ? null : new Expression { op = 'v', variable = index };
	}

	private static Expression binary(char op, Expression left, Expression right)
	{
		return right == null ? null : new Expression { op = op, left = left, right = right };
	}

	private char peek()
	{
		skipSpaces();
		// '\0' marks the end and matches no operator or digit, so every loop stops there.
		return _pos < _text.Length ? _text[_pos] : '\0';
	}

	private void skipSpaces()
	{
		while (_pos < _text.Length && char.IsWhiteSpace(_text[_pos]))
		{
			_pos++;
		}
	}
}
