/*
 * Checks the display list and rendering objects: child order and sibling links in containers,
 * transforms concatenated from parent to child, MovieClip frames built from the test documents,
 * mouse listeners, text fields, shapes, bitmaps and effect objects. Children are walked through
 * firstChild and nextSibling, and transforms are concatenated parent first before global positions
 * or matrices are read. The text test changes TextFactory's static language and sets English back
 * before it finishes.
 */
using System.Collections.Generic;
using Assets.Plugins.FlashDisplay;
using UnityEngine;
using Xunit;

public class DisplayTests
{
	[Fact]
	public void ChildrenAreAddedInsertedReorderedAndRemoved()
	{
		FlashSprite root = new FlashSprite("root");
		FlashSprite a = new FlashSprite("a"), b = new FlashSprite("b"), c = new FlashSprite("c"), d = new FlashSprite("d");
		root.addChild(a);
		root.addChild(b);
		root.addChild(c);
		// addChildAt inserts before the current holder of the index, giving a, d, b, c, and the
		// sibling links follow that order.
		root.addChildAt(d, 1);
		Assert.Equal(4, root.numChildren);
		Assert.Equal(new DisplayObject[] { a, d, b, c }, Children(root));
		Assert.Same(d, a.nextSibling);
		Assert.Same(d, b.prevSibling);
		Assert.Equal(2, root.getChildIndex(b));
		Assert.Equal(3, root.getChildIndex(c));
		// getChildAt clamps an out-of-range index to the first or last child instead of throwing.
		Assert.Same(c, root.getChildAt(99));
		Assert.Same(a, root.getChildAt(-1));
		// setChildIndex moves a to the end; a removed child gets childIndex -1.
		root.setChildIndex(a, 3);
		Assert.Equal(new DisplayObject[] { d, b, c, a }, Children(root));
		Assert.Same(root.lastChild, a);
		root.removeChild(b);
		Assert.Equal(-1, b.childIndex);
		Assert.False(root.contains(b));
		Assert.Equal(new DisplayObject[] { d, c, a }, Children(root));
		Assert.Equal(2, root.getChildIndex(a));
		Assert.Same(c, root.getChildByName("c"));
		Assert.Null(root.getChildByName("b"));
		FlashSprite other = new FlashSprite();
		// Adding c to another container takes it out of root first.
		other.addChild(c);
		Assert.Equal(2, root.numChildren);
		Assert.Same(other, c.parent);
		root.removeChildAt(0);
		Assert.Same(a, root.firstChild);
		Assert.Null(a.prevSibling);
		Assert.Equal("Sprite", root.getTypeOfDisplayObject());
	}

	/// <summary>
	/// Collects the children in sibling order, which the assertions treat as the display order.
	/// </summary>
	static List<DisplayObject> Children(DisplayObjectContainer c)
	{
		List<DisplayObject> list = new List<DisplayObject>();
		for (DisplayObject d = c.firstChild; d != null; d = d.nextSibling) list.Add(d);
		return list;
	}

	[Fact]
	public void PlaceScaleRotationAlphaColourAndGlobalPosition()
	{
		FlashSprite parent = new FlashSprite(), child = new FlashSprite();
		parent.addChild(child);
		parent.x = 100;
		parent.y = 50;
		parent.scaleX = parent.scaleY = 2;
		child.x = 10;
		child.y = 20;
		// Local y is flipped for the scene: y = 20 is stored as -20.
		Assert.Equal(-20f, child.transform.y);
		// Parent first, then the child with the parent's result; the child's concatenated
		// transform is only right once the parent's is up to date.
		parent.transform.Concat(null);
		child.transform.Concat(parent.transform);
		Point p = child.localToGlobal(new Point());
		// Global points are offset by (640, 360): x = 640 + 100 + 2 * 10 and y = 360 + 50 + 2 *
		// 20.
		Assert.Equal(640 + 120f, p.x, 3);
		Assert.Equal(360 + 90f, p.y, 3);

		parent.rotation = 90;
		parent.transform.Concat(null);
		child.transform.Concat(parent.transform);
		p = child.localToGlobal(new Point());
		// With the parent turned 90 degrees the child's offset turns too: x = 640 + 100 - 2 * 20
		// and y = 360 + 50 + 2 * 10.
		Assert.Equal(640 + 100 - 40f, p.x, 3);
		Assert.Equal(360 + 50 + 20f, p.y, 3);

		child.alpha = 0.5f;
		parent.alpha = 0.5f;
		// Alphas multiply through concatenation, 0.5 * 0.5 = 0.25; setColorUnity sets the channels
		// from 0xRRGGBB, and resetColor returns them to 0.5 and the alpha to 1.
		Utils.setColorUnity(child, 0xFF0000);
		Assert.Equal(1f, child.transform.colorTransform.color.r);
		Assert.Equal(0f, child.transform.colorTransform.color.g);
		parent.transform.Concat(null);
		child.transform.Concat(parent.transform);
		Assert.Equal(0.25f, child.transform.colorTransform.concatColor.a);
		Utils.resetColor(child);
		Assert.Equal(0.5f, child.transform.colorTransform.color.g);
		Assert.Equal(1f, child.alpha);
	}

	[Fact]
	public void AFrameChangeKeepsTheFramesOrderAndThePlacedMatrix()
	{
		MovieClip clip = Documents.Load<MovieClip>(Documents.Timeline);
		Assert.Equal(new[] { "awning", "crate" }, Children(clip).ConvertAll(d => d.name));
		DisplayObject crate = clip.getChildByName("crate");
		// 1.732 and 1 are 2 cos 30 and 2 sin 30, so the crate starts at scale 2 turned 30 degrees;
		// on the next frame the same crate object moves first and becomes scale 1 turned 150
		// degrees.
		AssertLocalMatrix(crate, 1.732f, 1, -1, 1.732f);
		clip.onEnterFrame(16);
		Assert.Equal(new[] { "crate", "sign" }, Children(clip).ConvertAll(d => d.name));
		Assert.Same(crate, clip.firstChild);
		AssertLocalMatrix(crate, -0.866f, 0.5f, -0.5f, -0.866f);
	}

	/// <summary>The matrix as Meta2DTransform.GetMatrix lays out the document's a, b, c, d.</summary>
	static void AssertLocalMatrix(DisplayObject d, float a, float b, float c, float dd)
	{
		// Concat(null) concatenates with no parent, so the result is the object's own matrix.
		d.transform.Concat(null);
		Matrix4x4 m = d.transform.concatenedMatrix;
		Assert.Equal(new[] { a, b, c, dd }, new[] { m.m00, m.m01, m.m10, m.m11 }, new FloatTolerance());
	}

	/// <summary>
	/// Floats within 0.001 count as equal; GetHashCode returns 0 for all so the comparer always
	/// falls back to Equals, as values that compare equal here can differ in their bits.
	/// </summary>
	class FloatTolerance : IEqualityComparer<float>
	{
		public bool Equals(float x, float y) { return System.Math.Abs(x - y) < 0.001f; }
		public int GetHashCode(float f) { return 0; }
	}

	[Fact]
	public void MovieClipShowsTheChildrenOfEachFrame()
	{
		MovieClip clip = Documents.Load<MovieClip>(Documents.Clip);
		Assert.Equal(3, clip.totalFrames);
		Assert.Equal(1, clip.currentFrame);
		Assert.Equal(200f, clip.width);
		Assert.IsType<ShapeObject>(clip.getChildByName("bg"));
		TextField title = (TextField)clip.getChildByName("title");
		Assert.Equal("NexaBold", title.fontName);
		Assert.Equal(10f, title.x);
		Assert.Equal(20f, title.y);

		// Frame 2 replaces title with btn, a Button at scale 2 and alpha 0.5; the ghost entry has
		// no class and creates nothing.
		clip.onEnterFrame(16);
		Assert.Equal(2, clip.currentFrame);
		Assert.Null(clip.getChildByName("title"));
		Assert.Null(clip.getChildByName("ghost"));
		Button btn = Assert.IsType<Button>(clip.getChildByName("btn"));
		Assert.Equal(1, clip.numChildren);
		Assert.Equal(2f, btn.scaleX);
		Assert.Equal(0.5f, btn.alpha);
		Assert.Equal("BTN", btn.className);

		clip.onEnterFrame(16);
		Assert.Equal(3, clip.currentFrame);
		// Frame 3 keeps the same btn instance, and after the last frame playback wraps to 1, which
		// brings title back.
		Assert.Same(btn, clip.getChildByName("btn"));
		clip.onEnterFrame(16);
		Assert.Equal(1, clip.currentFrame);
		Assert.NotNull(clip.getChildByName("title"));

		// gotoAndStop with a label stops there; an unknown label leaves the clip on frame 1.
		clip.gotoAndStop("end");
		Assert.Equal(3, clip.currentFrame);
		Assert.False(clip.isPlaying);
		clip.onEnterFrame(16);
		Assert.Equal(3, clip.currentFrame);
		clip.gotoAndPlay(1);
		Assert.True(clip.isPlaying);
		clip.gotoAndStop("nope");
		Assert.Equal(1, clip.currentFrame);

		// play after stop resumes playing even after RecurStop.
		Utils.RecurStop(clip);
		clip.stop();
		clip.play();
		Assert.True(clip.isPlaying);
	}

	[Fact]
	public void StopOnEnterStopsAPlayingClip()
	{
		Button btn = Documents.Load<Button>("BTN");
		Assert.Equal(1, btn.currentFrame);
		Assert.False(btn.isPlaying);
		// over is frame 2; entering frame 3 stops the clip because stopOnEnter is set there, so
		// later frames stay on 3.
		btn.gotoAndPlay("over");
		btn.onEnterFrame(16);
		Assert.Equal(3, btn.currentFrame);
		Assert.False(btn.isPlaying);
		btn.onEnterFrame(16);
		Assert.Equal(3, btn.currentFrame);
	}

	[Fact]
	public void MouseListenersAreAddedAndRemoved()
	{
		FlashSprite s = new FlashSprite();
		int downs = 0;
		System.Action<FlashEvent> onDown = e => downs++;
		Assert.False(s.hasMouseEvent);
		// ENTER_FRAME doesn't count as a mouse event, and adding the same handler twice keeps
		// both.
		s.addEventListener(FlashEvent.ENTER_FRAME, onDown);
		Assert.False(s.hasMouseEvent);
		s.addEventListener(MouseEvent.MOUSE_DOWN, onDown);
		s.addEventListener(MouseEvent.MOUSE_DOWN, onDown);
		Assert.True(s.hasMouseEvent);
		Assert.Equal(2, s.GetAllMouseDownEvent().length);
		// The default removal takes out one copy; the call with false removes the remaining one.
		s.removeEventListener(MouseEvent.MOUSE_DOWN, onDown);
		Assert.Equal(1, s.GetAllMouseDownEvent().length);
		Assert.True(s.hasMouseEvent);
		s.removeEventListener(MouseEvent.MOUSE_DOWN, onDown, false);
		Assert.False(s.hasMouseEvent);
		s.addEventListener(MouseEvent.MOUSE_OUT, onDown);
		Assert.Equal(1, s.GetAllMouseOutEvent().length);
		Assert.Equal(0, s.GetAllMouseOverEvent().length);
		Assert.Equal(0, s.GetAllMouseUpEvent().length);
		// A disabled mouse hides the listeners from CheckIfHasMouseEvent.
		s.mouseEnabled = false;
		Assert.False(s.CheckIfHasMouseEvent());
		// The class name COL_OBJECT_CIRCLE marks a collision object, and loading another meta
		// clears the flag.
		s.LoadFromMeta(new MetaDisplayObject { theClassName = "COL_OBJECT_CIRCLE" });
		Assert.True(s.isColObject);
		s.LoadFromMeta(new MetaDisplayObject { theClassName = "BTN" });
		Assert.False(s.isColObject);
		Assert.Null(s.GetEventCallbackArray(-1));
		// Mouse event ids fall within the FlashEvent.NUM_EVENTS range.
		Assert.True(MouseEvent.MOUSE_OUT.id < FlashEvent.NUM_EVENTS);
	}

	[Fact]
	public void TextFieldsFollowTheLanguageAndShrinkToFit()
	{
		// TextFactory's language is static; switching it and calling ReportLanguageChanged
		// replaces the text, and switching back restores it.
		TextFactory.init();
		TextFactory.CRNT_LANG = ModelLanguageEnum.ENGLISH;
		MovieClip clip = Documents.Load<MovieClip>(Documents.Clip);
		TextField title = (TextField)clip.getChildByName("title");
		Assert.Equal("Just Shapes & Beats Saved Game", title.text);
		TextFactory.CRNT_LANG = ModelLanguageEnum.HODOR;
		clip.ReportLanguageChanged();
		Assert.NotEqual("Just Shapes & Beats Saved Game", title.text);
		TextFactory.CRNT_LANG = ModelLanguageEnum.ENGLISH;
		clip.ReportLanguageChanged();
		Assert.Equal("Just Shapes & Beats Saved Game", title.text);

		Assert.Equal(20f, title.getTextFormat().size);
		Assert.True(title.maxScrollV > 1);
		// The text first overflows its field; SetMaxSizeOfTxtField shrinks the size until it fits
		// in one scroll, to between 8 and 19 here, and 500 characters bottom out at 8.
		Utils.SetMaxSizeOfTxtField(title, 30);
		Assert.Equal(1, title.maxScrollV);
		Assert.Equal(1, title.maxScrollH);
		Assert.InRange(title.getTextFormat().size, 8f, 19f);
		title.text = new string('x', 500);
		Utils.SetMaxSizeOfTxtField(title, 30);
		Assert.Equal(8f, title.getTextFormat().size);
	}

	[Fact]
	public void ShapesAndTextFieldsAreFoundInTheTree()
	{
		MovieClip clip = Documents.Load<MovieClip>(Documents.Clip);
		// The EffectObject isn't a shape, so the search finds only bg, which is entry 2 in the
		// sprite collection.
		clip.addChild(new EffectObject());
		List<ShapeObject> shapes = clip.GetAllShapeRecursively(new List<ShapeObject>());
		Assert.Single(shapes);
		Assert.Equal(2, shapes[0].idInSpriteCollection);
		Assert.Equal("Texture", shapes[0].getTypeOfDisplayObject());
		List<DisplayObject> texts = new List<DisplayObject>();
		clip.GetAllTextField(true, texts);
		Assert.Equal("TextField", Assert.Single(texts).getTypeOfDisplayObject());
		// The flag reaches nested children such as the shape.
		clip.SetSkipEnterFrameRecur(true);
		Assert.True(shapes[0].skipEnterFrame);
	}

	[Fact]
	public void BitmapDataFillsAndClearsTheTextureAndDrawsOnARenderer()
	{
		BitmapData data = new BitmapData(8, 8, true, 0xFF000000);
		// Colours are 0xAARRGGBB, so the fill gives r 255 and g 128.
		data.fillRect(new Rect(0, 0, 4, 4), 0xFFFF8000);
		Color32 filled = data._texture.GetPixel32(1, 1);
		Assert.Equal(255, filled.r);
		Assert.Equal(128, filled.g);
		Assert.Equal(0, data._texture.GetPixel32(3, 3).r);
		// clearRect sets every pixel to one colour, here white at alpha 128.
		data.clearRect(0x80FFFFFF);
		Assert.Equal(255, data._texture.GetPixel32(1, 1).g);
		Assert.Equal(128, data._texture.GetPixel32(1, 1).a);

		Bitmap bitmap = new Bitmap(data);
		bitmap.setAlpha(0.5f);
		GameObject go = new GameObject();
		SpriteRenderer renderer = go.AddComponent<SpriteRenderer>();
		// draw copies the sprite and the alpha to the renderer; a new bitmapData is picked up on
		// the next draw.
		bitmap.draw(renderer);
		Assert.Same(data.sprite, renderer.sprite);
		Assert.Equal(0.5f, renderer.color.a);
		bitmap.setAlpha(1);
		bitmap.draw(renderer);
		Assert.Equal(1f, renderer.color.a);
		bitmap.bitmapData = new BitmapData(2, 2);
		bitmap.draw(renderer);
		Assert.Same(bitmap.bitmapData.sprite, renderer.sprite);
		Object.Destroy(go);
		// dispose destroys the texture and sprite, which Unity's == then reports as null.
		data.dispose();
		Assert.True(data._texture == null);
		Assert.True(data.sprite == null);
	}

	[Fact]
	public void EffectObjectsKeepTheirRectsAndDestroyTheirSceneObject()
	{
		DangerZoneEffect zone = new DangerZoneEffect();
		// The 30 rects are stored in order, so index 24 holds the 25th; clear zeroes them and the
		// next draw starts at index 0 again.
		for (int i = 0; i < 30; i++) zone.drawRect(new Rect(i, 1, 2, 3));
		Assert.Equal(new Vector4(24, 1, 2, 3), zone.rects[24]);
		zone.clear();
		Assert.Equal(new Vector4(0, 0, 0, 0), zone.rects[0]);
		zone.drawRect(new Rect(5, 6, 7, 8));
		Assert.Equal(new Vector4(5, 6, 7, 8), zone.rects[0]);
		Assert.True(zone.isDangerZoneEffect);

		EffectObject blur = new EffectObject();
		blur.m_cachedGO = new GameObject("blur");
		GameObject go = blur.m_cachedGO;
		// Destroy destroys the cached game object and clears the field, so a second call has
		// nothing left to destroy.
		blur.Destroy();
		Assert.True(go == null);
		Assert.Null(blur.m_cachedGO);
		blur.Destroy();
		Assert.True(blur.isEffectObject);
		Assert.Equal("Blur", blur.name);
	}
}
