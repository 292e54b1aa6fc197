/*
 * Maps key names to int codes for comparing against key input. Some are Unity KeyCode values cast
 * to int and the rest are literal numbers. The fields are public static and not readonly, so any
 * code can reassign them.
 */
using UnityEngine;

public class Keyboard
{
	public static int ENTER = 13;
	public static int HOME = (int)KeyCode.Home;
	public static int SPACE = 32;
	public static int BACKSPACE = 8;
	public static int NUMPAD_SUBTRACT = (int)KeyCode.KeypadMinus;
	public static int NUMPAD_ADD = (int)KeyCode.KeypadPlus;
	public static int NUMPAD_MULTIPLY = (int)KeyCode.KeypadMultiply;
	public static int ESCAPE = (int)KeyCode.Escape;
	public static int RIGHT = (int)KeyCode.RightArrow;
	public static int LEFT = (int)KeyCode.LeftArrow;
	public static int DOWN = (int)KeyCode.DownArrow;
	public static int UP = (int)KeyCode.UpArrow;
	public static int END = (int)KeyCode.End;
	/// <summary>
	/// Only the right Shift key, so a test against SHIFT does not match the left one.
	/// </summary>
	public static int SHIFT = (int)KeyCode.RightShift;
	/// <summary>
	/// Only the left Control key.
	/// </summary>
	public static int CONTROL = (int)KeyCode.LeftControl;
	public static int TAB = 9;
	public static int INSERT = 277;
	public static int DELETE = 127;
	public static int PAGE_UP = 280;
	public static int PAGE_DOWN = 281;
	public static int NUMPAD = 300;
	public static int CAPS_LOCK = 301;
	/// <summary>
	/// Letters are consecutive: A is 97 and each following letter adds one, up to Z at 122.
	/// </summary>
	public static int A =  97;
	public static int B = 98;
	public static int C = 99;
	public static int D = 100;
	public static int E = 101;
	public static int F = 102;
	public static int G = 103;
	public static int H = 104;
	public static int I = 105;
	public static int J = 106;
	public static int K = 107;
	public static int L = 108;
	public static int M = 109;
	public static int N = 110;
	public static int O = 111;
	public static int P = 112;
	public static int Q = 113;
	public static int R = 114;
	public static int S = 115;
	public static int T = 116;
	public static int U = 117;
	public static int V = 118;
	public static int W = 119;
	public static int X = 120;
	public static int Y = 121;
	public static int Z = 122;
	/// <summary>
	/// F1 to F9 run from 282 to 290; there is no constant for F10 or higher.
	/// </summary>
	public static int F1 = 282;
	public static int F2 = 283;
	public static int F3 = 284;
	public static int F4 = 285;
	public static int F5 = 286;
	public static int F6 = 287;
	public static int F7 = 288;
	public static int F8 = 289;
	public static int F9 = 290;
	/// <summary>
	/// NUMPAD_0 to NUMPAD_9 run consecutively from 256 to 265.
	/// </summary>
	public static int NUMPAD_0 = 256;
	public static int NUMPAD_1 = 257;
	public static int NUMPAD_2 = 258;
	public static int NUMPAD_3 = 259;
	public static int NUMPAD_4 = 260;
	public static int NUMPAD_5 = 261;
	public static int NUMPAD_6 = 262;
	public static int NUMPAD_7 = 263;
	public static int NUMPAD_8 = 264;
	public static int NUMPAD_9 = 265;


}
