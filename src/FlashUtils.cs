/*
 * Static helpers for ArrayList, strings, parsing, time and formulas. The parse functions return a
 * fallback instead of throwing on null or bad input: NaN for a float string, 0 for a null float
 * object, int.MinValue for ints, 0 for uints and false for bools. Formulas are evaluated by one
 * shared Parser with an empty variable list, and SetParserRandom sets its random value. The time
 * getters read Time.time and the lastDeltaTime fields, which this class only reads.
 */
using System.Globalization;
using System;
using System.Collections.Generic;
using UnityEngine;

public class FlashUtils
{
	/// <summary>
	/// One separator array shared by every mySplit call.
	/// </summary>
	static string[] _tempString = new string[1];
	
	public static void CopyArray(System.Collections.ArrayList src, System.Collections.ArrayList dest)
	{
		for (int i =0; i < src.Count; i++)
		{
			dest.Add(src[i]);
		}
	}
	
	public static UnityEngine.Color IntToColor(int color, UnityEngine.Color output)
	{
		// Reads 0xRRGGBB and ignores higher bits: 0xFF8000 gives r=1, g≈0.502, b=0. Alpha is
		// always set to 1.
		output.r = ((  color >> 16) & 0xFF) / 255f;
		output.g = (( color >> 8) & 0xFF) / 255f;
		output.b = (( color >> 0) & 0xFF) / 255f;
		output.a = 1;	
		return output;
	}
	
	public static void RemoveFromArray(System.Collections.ArrayList src, System.Object elem)
	{
		for (int i =0 ; i < src.Count; i++)
		{
			// Compares references, not Equals, and removes only the first match.
			if (elem == src[i])
			{
				src.RemoveAt(i);
				return;
			}
		}
	}
	
	public static void InsertAt(System.Collections.ArrayList src, System.Object elem, int index)
	{
		src.Insert(index, elem);
	}
	
	public static VectorFlash<string> mySplit(string strToSplit, string arg)
	{
		_tempString[0] = arg;
		string[] tempArray =  strToSplit.Split (_tempString , System.StringSplitOptions.None);
		VectorFlash<string> result =  new VectorFlash<string>(); 
		foreach (String s in tempArray)
		{
			result.push (s);
		}
		return result;
	}
	
	public static int myIndexOf(System.Collections.ArrayList output, System.Object elem)
	{
		for (int i =0 ; i < output.Count; i++)
		{
			if (output[i] == elem)
				return i;	
		}
		return -1;
	}
	
	public static System.Collections.ArrayList mySlice(System.Collections.ArrayList toCopy)
	{
		System.Collections.ArrayList result =  new System.Collections.ArrayList();
		for (int i =0; i < toCopy.Count; i++)
		{
			result.Add(toCopy[i]);
		}
		return result;
		
	}
	
	public static string myReplace(string strToSplit, string old, string newText)
	{
		string result = string.Empty;
		VectorFlash<string> tempArray =  mySplit(strToSplit, old);
		// Splitting "a-b-c" on "-" gives a, b and c, which are rejoined as a+new+b+new+c; with no
		// match the string comes back unchanged.
		result += tempArray[0];
		for (int i =1; i < tempArray.length; i ++)
		{
			result += newText;
			result += tempArray[i];
		}
		return result;
	}
	
	public static bool checkIfStringHasForeignCharacters(string str)
	{
		for (int i =0 ; i  < str.Length; i++)
		{
			char c =  str[i];
			int code = Convert.ToInt32(c);
			// Any UTF-16 code unit at 10000 or above counts as foreign.
			if (code >= 10000)
				return true;
		}
		return false;
	}
	
	public static float myParseFloat(string s)
	{
		if (s == null) return Single.NaN;
		try
		{
			// A dot for decimals whatever the culture, like the integer parsers below.
			return Single.Parse(s, CultureInfo.InvariantCulture);
		} catch
		{
			return Single.NaN;
		}
	}

	public static bool myParseBool(System.Object o)
	{
		if (o == null) return false;
		return myParseBool(o.ToString());
	}
	

	public static bool myParseBool(string s)
	{
		if (s == null) return false;
		if (s == "true") return true;
		if (s ==  "True") return true;
		if (s == "TRUE") return true;
		if (s == "1") return true;
		return false;
	}
	
	public static float myParseFloat(System.Object o)
	{
		if (o == null)return 0;
		return myParseFloat(Convert.ToString(o, CultureInfo.InvariantCulture));
	}

	public static int myParseInt(System.Object o)
	{
		if (o == null) return int.MinValue;
		return myParseInt (o.ToString());
	}
	public static int myParseInt(string s)
	{
		if (s == null) return int.MinValue;
		try
		{
			return Int32.Parse(s, CultureInfo.InvariantCulture);
		}catch
			{
				return int.MinValue;
			} 
	}
	
	public static uint myParseUInt(System.Object o)
	{
		if (o == null) return 0;
		return myParseUInt(o.ToString());
	}
	public static uint myParseUInt(string s)
	{
		if (s == null) return 0;
		try
		{
			return UInt32.Parse(s, CultureInfo.InvariantCulture);
		}catch
			{
				return 0;
			} 
	}
	
	public static bool myIsNan(float f)
	{
		return Single.IsNaN(f);
	}
	
	public static bool myIsFinite(float f)
	{
		return !Single.IsInfinity(f);
	}
	
	public static string myGetQualifiedClassName(System.Object o)
	{
		return o.GetType().ToString();
	}
	
	public static void navigateToURL(string url)
	{
		Application.OpenURL(url);
	}
	
	public static float myGetTime()
	{
		// In milliseconds: 1.5 s of Time.time gives 1500.
		return Time.time * 1000f;
	}
	
	public static float myGetDeltaTime()
	{
		// Multiplies lastDeltaTime by 1000, while myGetDeltaTimeInMs returns it unscaled.
		return lastDeltaTime * 1000f;
	}

	private static List<string> emptyArray = new List<string>();
	static Parser parser = new Parser(emptyArray);
	public static float lastDeltaTime = 0;
	public static float lastDeltaTimeInFrame = 1;
	

	public static float myGetDeltaTimeInMs()
	{
		return lastDeltaTime;

	}

	internal static float myGetDeltaTimeInFrame()
	{
		return lastDeltaTimeInFrame;
	}

	public static bool isValidFormula(string s)
	{
		// A NaN result marks the formula invalid. Exceptions from parse or eval are not caught
		// here, unlike in getResultOfFormula, which turns both errors and NaN into 0.
		float r = parser.eval(parser.parse(s), emptyArray);
		if (Single.IsNaN(r))
			return false;
		else
			return true;
	}

  public static float getResultOfFormula(string s)
  {
	  try
	  {
		  float r = parser.eval(parser.parse(s), emptyArray);
		  if (Single.IsNaN(r))
			  return 0;
		  else
			  return r;
	  } catch (Exception)
	  {
	  }
		return 0;

	}

	  public static void SetParserRandom(float r)
	{
		parser.randomValue = r;
	}

	public static Point localToGlobal (DisplayObject visual, Point p)
  {
		if (visual == null)
			return p;

		DisplayObject dob = visual;
		int count = 0;
		while (dob != null)
		{
			// Adds the x and y of the object and of each ancestor: a child at (5,0) under a parent
			// at (10,0) maps point (1,1) to (16,1).
			p.x += dob.x;
			p.y += dob.y;
			dob = dob.parent;
			// The walk stops at the first ancestor without a metaDisplayObject, and that
			// ancestor's offset is not added.
			if (dob != null && dob.metaDisplayObject == null) dob = null;
			count++;
		}
		return p;
	}

}
