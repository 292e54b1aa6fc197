/*
 * Checks the engine's Flash-style helpers in isolation: the VectorFlash list, MathFlash's random
 * table, Utils and FlashUtils formatting and parsing, the formula Parser, Graph path search,
 * colour and matrix transforms, callbacks, Language text tables and ModelBase. Each test feeds
 * fixed inputs and compares against hand-worked values, several of which are traced below.
 */
using System;
using System.Collections;
using UnityEngine;
using Xunit;

public class CoreTests
{
	[Fact]
	public void VectorFlashBehavesAsFlashVector()
	{
		// Starting from 1,2,3, push and unshift give 0..4; pop and shift take 4 and 0, and
		// splice(0, 1) leaves 2,3, while slice copies, so reversing v in place leaves the copy as
		// 2,3.
		VectorFlash<int> v = new VectorFlash<int>(new[] { 1, 2, 3 });
		v.push(4);
		v.unshift(0);
		Assert.Equal("0,1,2,3,4", v.join(","));
		Assert.Equal(4, v.pop());
		Assert.Equal(0, v.shift());
		v.splice(0, 1);
		Assert.Equal("2,3", v.join(","));
		VectorFlash<int> copy = v.slice();
		Assert.Same(v, v.reverse());
		Assert.Equal("3,2", v.join(","));
		Assert.Equal("2,3", copy.join(","));
		v.addIfNotIn(3);
		v.addIfNotIn(5);
		// addIfNotIn skips the 3 already present and adds 5. Reading past the end returns the
		// default 0 without growing, while setAt(9, 5) pads with zeros up to index 5, and writing
		// v[7] grows the length to 8.
		Assert.Equal(3, v.Length);
		Assert.Equal(0, v[10]);
		v.setAt(9, 5);
		Assert.Equal("3,2,5,0,0,9", v.join(","));
		v[7] = 1;
		Assert.Equal(8, v.length);
		Assert.True(v.remove(9));
		Assert.Equal(-1, v.IndexOf(9));
		v.clear();
		// pop on an empty vector returns the default value instead of throwing.
		Assert.Equal(0, v.pop());
	}

	[Fact]
	public void PickRandomUsesTheRandomTableAfterInit()
	{
		// Clearing the private RANDOMS field by reflection shows pickRandom reads the table
		// MathFlash.Init fills; without it the call throws.
		typeof(MathFlash).GetField("RANDOMS", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
		Assert.Throws<NullReferenceException>(() => new VectorFlash<int>(new[] { 1 }).pickRandom());
		MathFlash.Init();
		VectorFlash<string> v = new VectorFlash<string>(new[] { "a", "b", "c" });
		for (int i = 0; i < 50; i++)
		{
			Assert.Contains(v.pickRandom(), new[] { "a", "b", "c" });
			float r = MathFlash.random();
			// random stays below 1, checked with a small margin.
			Assert.InRange(r, 0f, 0.99999f);
		}
	}

	[Fact]
	public void UtilsFormatsNumbersAndTimes()
	{
		// PutZero pads to two digits by default and never truncates, and PutVirgules groups
		// thousands with commas.
		Assert.Equal("05", Utils.PutZero(5));
		Assert.Equal("00", Utils.PutZero(0));
		Assert.Equal("123", Utils.PutZero(123));
		Assert.Equal("007", Utils.PutZero(7, 3));
		Assert.Equal("1,234,567", Utils.PutVirgules(1234567));
		Assert.Equal("12", Utils.PutVirgules(12));
		// 1845 frames at 30 per second are 61.5 seconds, shown as 01:01:50; 45 frames are 1.5
		// seconds, shown with the given unit strings.
		Assert.Equal("01:01:50", Utils.FrameToTime(1845, 30));
		Assert.Equal("01 s50 ms", Utils.FrameToTimeAdvanced(45, 30, null, "s", "ms"));
	}

	[Fact]
	public void UtilsRangesAnglesAndDistributions()
	{
		// CropIn wraps into the range: 12 in 0..9 wraps to 2 and -1 to 9, and a range with min
		// above max gives -1.
		Assert.Equal(2, Utils.CropIn(12, 0, 9));
		Assert.Equal(9, Utils.CropIn(-1, 0, 9));
		Assert.Equal(-1, Utils.CropIn(3, 5, 4));
		// Homing halfway between 170 and -170 lands on 180, across the wrap, not on 0.
		Assert.Equal(180f, Utils.GetHomingAngle2(170, -170, 0.5f), 3);
		Assert.Equal(90f, Utils.GetHomingAngle(0, 0, 0, 0, 10, 1), 3);
		Assert.Equal(7.5f, Utils.lerp(5, 10, 0.5f), 3);
		// The pickIntBetween cases here and below fit min + floor(r * (max - min + 1)): 0.5 * 4 =
		// 2 gives 4, 0.9 * 4 = 3.6 gives 5, and 0 gives 2.
		Assert.Equal(4, Utils.pickIntBetween(0.5f, 2, 5));
		// ditribute spreads the values evenly between the smallest and the largest: from 1 to 9 in
		// three steps of 8/3.
		VectorFlash<float> d = Utils.ditribute(new VectorFlash<float>(new[] { 3f, 9f, 1f, 5f }));
		Assert.Equal(new[] { 1f, 3.6666667f, 6.3333335f, 9f }, new[] { d[0], d[1], d[2], d[3] });
		Assert.Equal(2, Utils.getCenter(new VectorFlash<float>(new[] { 1f, 4f })));
		Assert.False(Utils.allEquals(new VectorFlash<float>()));
		// myIsInstanceOfClassDisplayObject accepts a Button as a MovieClip, while
		// IsInstanceOfClass, given that type in a list, doesn't.
		Assert.True(Utils.myIsInstanceOfClassDisplayObject(new Button(), typeof(MovieClip)));
		Assert.False(Utils.IsInstanceOfClass(new Button(), new VectorFlash<Type>(new[] { typeof(MovieClip) })));
	}

	[Fact]
	public void FlashUtilsSplitsReplacesAndParses()
	{
		Assert.Equal("a-b-c", FlashUtils.myReplace("a, b, c", ", ", "-"));
		// mySplit keeps the trailing empty piece, so x||y|| yields three parts.
		Assert.Equal(3, FlashUtils.mySplit("x||y||", "||").length);
		Assert.True(FlashUtils.checkIfStringHasForeignCharacters("abc\u4e2d"));
		Assert.False(FlashUtils.checkIfStringHasForeignCharacters("\u00e9t\u00e9"));
		Assert.Equal(12, FlashUtils.myParseInt("12"));
		Assert.True(float.IsNaN(FlashUtils.myParseFloat(null)));
		// Null inputs don't throw: floats give NaN, ints int.MinValue and unsigned ints 0.
		Assert.Equal(int.MinValue, FlashUtils.myParseInt((object)null));
		Assert.Equal(0u, FlashUtils.myParseUInt((object)null));
		System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
		// Floats parse with a dot even under a comma-decimal culture; the finally block restores
		// the previous culture.
		System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
		try
		{
			Assert.Equal(0.5f, FlashUtils.myParseFloat("0.5"));
			Assert.Equal(0.5f, FlashUtils.myParseFloat((object)0.5f));
		}
		finally
		{
			System.Globalization.CultureInfo.CurrentCulture = culture;
		}
		Assert.True(FlashUtils.myParseBool("true"));
		// IntToColor reads 0xRRGGBB, so 0x80 becomes 128/255 in green.
		Color c = FlashUtils.IntToColor(0xFF8000, new Color());
		Assert.Equal(1f, c.r);
		Assert.Equal(128 / 255f, c.g);
	}

	[Fact]
	public void FormulasGoThroughTheParser()
	{
		// The parser follows precedence, parentheses, unary minus and left-to-right division: 10 /
		// 2 / 2 is 2.5.
		Assert.Equal(7f, FlashUtils.getResultOfFormula("1 + 2 * 3"));
		Assert.Equal(9f, FlashUtils.getResultOfFormula("(1 + 2) * 3"));
		Assert.Equal(-1f, FlashUtils.getResultOfFormula("-(4 - 3)"));
		Assert.Equal(2.5f, FlashUtils.getResultOfFormula("10 / 2 / 2"));
		// SetParserRandom fixes the value the random variable yields, so the result is
		// predictable: 0.25 + 1.
		FlashUtils.SetParserRandom(0.25f);
		Assert.Equal(1.25f, FlashUtils.getResultOfFormula("random + 1"));
		Assert.True(FlashUtils.isValidFormula("2*(3+4)"));
		Assert.False(FlashUtils.isValidFormula("2*(3+4"));
		Assert.False(FlashUtils.isValidFormula("2 +"));
		Assert.False(FlashUtils.isValidFormula("unknown * 2"));
		// An invalid formula evaluates to 0 instead of throwing.
		Assert.Equal(0f, FlashUtils.getResultOfFormula("1 + + "));

		// Variable names go to the constructor and their values, as strings in the same order, to
		// eval: 3 * 4 + 2 = 14.
		Parser p = new Parser(new System.Collections.Generic.List<string> { "a", "b" });
		Assert.Equal(14f, p.eval(p.parse("a * b + 2"), new System.Collections.Generic.List<string> { "3", "4" }));
	}

	[Fact]
	public void GraphFindsThePathFromStartToEnd()
	{
		Graph g = new Graph();
		GraphNode a = new GraphNode(0, 0), b = new GraphNode(1, 0), c = new GraphNode(2, 0), d = new GraphNode(3, 0), e = new GraphNode(9, 9);
		foreach (GraphNode n in new[] { a, b, c, d, e }) g.addNode(n);
		g.addLink(new GraphLink(a, b));
		g.addLink(new GraphLink(b, c));
		g.addLink(new GraphLink(a, d));
		g.addLink(new GraphLink(d, c));
		// Both routes from a to c take two links, so the path holds three nodes from a to c;
		// searching from c back to a with the flag false finds nothing.
		VectorFlash<GraphNode> path = g.contagionResearch(a, c, true);
		Assert.Equal(3, path.length);
		Assert.Same(a, path[0]);
		Assert.Same(c, path[2]);
		VectorFlash<GraphNode> back = g.contagionResearch(c, a, false);
		Assert.Equal(0, back.length);
	}

	[Fact]
	public void RoundingPickingPaddingAndOffsetPackingGiveTheNearestOrExactValue()
	{
		// RoundOn snaps to the nearest multiple: 9 to 10, 6 to 5.
		Assert.Equal(10f, Utils.RoundOn(9, 5));
		Assert.Equal(5f, Utils.RoundOn(6, 5));
		Assert.Equal(5, Utils.pickIntBetween(0.9f, 2, 5));
		Assert.Equal(2, Utils.pickIntBetween(0, 2, 5));
		Assert.Equal("001", Utils.PutZero(1, 3));
		Assert.Equal("0010", Utils.PutZero(10, 4));
		// 0.5 * 255 = 127.5 becomes 0x7F, so the offsets pack to 0xFF7F00.
		Assert.Equal(0xFF7F00u, new ColorBzk(1, 0.5f, 0, 1).OffsetToUint());
	}

	[Fact]
	public void ColoursTintAndConcat()
	{
		// A tint of amount 0.25 scales each channel by 1 - 0.25 = 0.75 and offsets red by 1 *
		// 0.25; 0.75 * 255 = 191.25 packs to 0xBF per channel.
		ColorBzk tint = new ColorBzk(1, 0, 0, 0.25f);
		Assert.Equal(0.75f, tint.redMultiplier);
		Assert.Equal(0.25f, tint.redOffset);
		Assert.True(tint.isTinted());
		Assert.Equal(0xBFBFBFu, tint.MultiplierToUint());
		// Concatenating a 0.5 green tint multiplies red's multiplier, 0.75 * 0.5 = 0.375, and sets
		// the green offset to 0.5.
		tint.concat(new ColorBzk(0, 1, 0, 0.5f));
		Assert.Equal(0.375f, tint.redMultiplier);
		Assert.Equal(0.5f, tint.greenOffset);
		tint.clear();
		Assert.False(tint.isTinted());

		ColorTransform parent = new ColorTransform();
		parent.concatColor = new Color(0.6f, 0.5f, 0.5f, 0.5f);
		ColorTransform child = new ColorTransform();
		child.color = new Color(0.7f, 0.9f, 0.5f, 0.5f);
		// These values fit colour + parent - 0.5 per channel, capped at 1, with alphas multiplied:
		// 0.7 + 0.6 - 0.5 = 0.8, 0.9 + 0.5 - 0.5 = 0.9, 0.5 * 0.5 = 0.25, and 1 + 0.6 - 0.5 is
		// capped to 1.
		child.Concat(parent);
		Assert.Equal(0.8f, child.concatColor.r, 4);
		Assert.Equal(0.9f, child.concatColor.g, 4);
		Assert.Equal(0.25f, child.concatColor.a, 4);
		child.color = new Color(1f, 0.5f, 0.5f, 1f);
		child.Concat(parent);
		Assert.Equal(1f, child.concatColor.r);
		Assert.Equal(0.75f, MetaColorTransform.f2uTint(1, 0.5f));
	}

	[Fact]
	public void MatricesDecompose()
	{
		// The column (a, b) = (0, 2) has length 2 and points at 90 degrees, which gives the
		// rotation and both scales.
		Meta2DMatrixDecomposed d = Meta2DMatrixDecomposed.createFromMatrix(new Meta2DMatrix { a = 0, b = 2, c = -2, d = 0 });
		Assert.Equal(90f, d.rotation, 3);
		Assert.Equal(2f, d.scaleX, 4);
		Assert.Equal(2f, d.scaleY, 4);

		Meta2DTransform t = new Meta2DTransform();
		// The rows hold cos 30 and sin 30 with the translation in the last column, which GetMatrix
		// places in m03 and m13.
		t.LoadFromRows(new Vector4(0.866f, -0.5f, 0, 10), new Vector4(0.5f, 0.866f, 0, -20));
		Matrix4x4 m = t.GetMatrix();
		Assert.True(t.isUniform);
		Assert.Equal(30f, t.rotation * 180f / 3.1415927f, 1);
		Assert.Equal(1f, t.scaleX, 2);
		Assert.Equal(10f, m.m03);
		Assert.Equal(-20f, m.m13);
		Meta2DTransform skew = new Meta2DTransform();
		// A skewed matrix isn't uniform; its scaleX still reads as exactly 1.
		skew.LoadFromRows(new Vector4(1, 0.5f, 0, 0), new Vector4(0.2f, 1, 0, 0));
		skew.GetMatrix();
		Assert.False(skew.isUniform);
		Assert.Equal(1f, skew.scaleX);
	}

	[Fact]
	public void CallbacksAndGroups()
	{
		int count = 0;
		string seen = null;
		CallbackGroup group = new CallbackGroup();
		Callback plus = new Callback(() => count++);
		// The same callback added twice runs twice and null is ignored; the bound argument is
		// passed to the string callback.
		group.addCallback(plus);
		group.addCallback(plus);
		group.addCallback(null);
		group.addCallback(new Callback<string>(s => seen = s, "bound"));
		group.call();
		Assert.Equal(2, count);
		Assert.Equal("bound", seen);
		// removeCallback takes out one copy, so the next call adds only 1.
		group.removeCallback(plus);
		group.call();
		Assert.Equal(3, count);
		group.clear();
		group.call();
		Assert.Equal(3, count);

		Callback<string, string> two = new Callback<string, string>((a, b) => seen = a + b);
		// call with no bound arguments leaves seen unchanged; callWithParams supplies the
		// arguments, and a wrong count throws.
		two.call();
		Assert.Equal("bound", seen);
		two.callWithParams(new object[] { "x", "y" });
		Assert.Equal("xy", seen);
		Assert.Throws<Exception>(() => plus.callWithParams(new object[0]));
		Assert.Equal(5, new CallbackWithReturn<int>(() => 5).callWithReturn());
		Action<FlashEvent> f = e => count++;
		Assert.True(new Callback<FlashEvent>(f).hasFunction(f));
	}

	[Fact]
	public void LanguageKeepsTextsAndReportsDuplicates()
	{
		Language l = new Language("fr", "Francais");
		// Adding text at id 2 fills the earlier ids with empty strings; a duplicate id or an id
		// past the end throws.
		l.AddText(2, "deux");
		Assert.Equal(string.Empty, l.GetText(0));
		Assert.Equal("deux", l.GetText(2));
		l.AddText(0, "zero");
		Assert.Throws<Exception>(() => l.AddText(2, "encore"));
		Assert.Throws<Exception>(() => l.GetText(5));
		// Validate(5) lists the ids below 5 that have no text: 3 and 4.
		Assert.Equal(new ArrayList { 3, 4 }, l.Validate(5));
		Assert.Equal(2, l.FindIdFromText("deux"));
		Assert.False(l.useSystemFont);
		// languageAvailables is static and matched here regardless of case, so it is cleared again
		// afterwards.
		Language.languageAvailables.Add("FR");
		Assert.True(l.isAvailable);
		Language.languageAvailables.Clear();
	}

	[Fact]
	public void ModelBaseEqualityAndNull()
	{
		// An empty id counts as null and prints as null.
		Assert.True(new ModelBase(string.Empty).isNull);
		Assert.False(new ModelBase(null).isNull);
		Assert.True(new ModelBase(null).isEquals(new ModelBase(null)));
		Assert.False(new ModelBase("a").isEquals(null));
		Assert.Equal("null", new ModelBase(string.Empty).toString());
	}
}
