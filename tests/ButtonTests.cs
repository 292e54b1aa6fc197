/*
 * Drives Button and ButtonSelect objects built from the BTN symbol through their ColliderListener
 * and onEnterFrame, checking which frame each mouse event leads to and how ButtonSelectGroup keeps
 * one selection. KeyManager.lastInputWasMouse is static and gates mouse-over handling, so the
 * constructor sets it before each test.
 */
using Assets.Plugins.Eldemex;
using Xunit;

public class ButtonTests
{
	public ButtonTests()
	{
		KeyManager.lastInputWasMouse = true;
	}

	[Fact]
	public void ButtonShowsItsStatesThroughItsColliderListener()
	{
		Button btn = Documents.Load<Button>("BTN");
		Assert.False(btn.mouseChildren);
		Assert.True(btn.hasMouseEvent);
		ColliderListener col = ColliderListener.GetColliderListener(btn);
		// Over goes to frame 2 and plays to 3, where stopOnEnter halts it; down shows 6, up
		// returns to 1, and exit plays 4 up to the stop on 5.
		col.OnMouseOver();
		Assert.Equal(2, btn.currentFrame);
		btn.onEnterFrame(16);
		Assert.Equal(3, btn.currentFrame);
		col.OnMouseDown();
		Assert.Equal(6, btn.currentFrame);
		col.OnMouseUp();
		Assert.Equal(1, btn.currentFrame);
		col.OnMouseExit();
		Assert.Equal(4, btn.currentFrame);
		btn.onEnterFrame(16);
		Assert.Equal(5, btn.currentFrame);
		// An up with no down before it leaves the frame alone.
		col.OnMouseUp();
		Assert.Equal(5, btn.currentFrame);

		KeyManager.lastInputWasMouse = false;
		// Mouse-over is ignored while the last input wasn't the mouse.
		col.OnMouseOver();
		Assert.Equal(5, btn.currentFrame);
		KeyManager.lastInputWasMouse = true;

		// With canGoto off the state frames no longer change; LoadFromMeta turns it back on and
		// leaves one mouse-over listener, not a second copy.
		btn.canGoto = false;
		Assert.False(btn.buttonMode);
		col.OnMouseExit();
		col.OnMouseOver();
		Assert.Equal(5, btn.currentFrame);

		btn.LoadFromMeta(btn.metaDisplayObject);
		Assert.True(btn.canGoto);
		Assert.Equal(1, btn.GetAllMouseOverEvent().length);
		btn.Destroy();
		Assert.False(btn.hasMouseEvent && btn.mouseEnabled);
	}

	[Fact]
	public void DownAnimationJumpsToItsNextFrame()
	{
		Button btn = Documents.Load<Button>("BTN");
		// Played from down, frame 6 runs to 7 and stops; gotoDown then plays the down frame once
		// and returns to 1, consuming gotoFrameAfterDownAnim, and downToSelected clears canGoto
		// and ends on frame 8.
		btn.gotoAndPlay("down");
		btn.onEnterFrame(16);
		btn.onEnterFrame(16);
		Assert.Equal(7, btn.currentFrame);
		btn.gotoDown();
		Assert.Equal(6, btn.currentFrame);
		btn.onEnterFrame(16);
		Assert.Equal(1, btn.currentFrame);
		Assert.Equal(-1, btn.gotoFrameAfterDownAnim);
		btn.downToSelected();
		Assert.False(btn.canGoto);
		btn.onEnterFrame(16);
		Assert.Equal(8, btn.currentFrame);
	}

	[Fact]
	public void ButtonSelectSelectsDeselectsAndToggles()
	{
		ButtonSelect btn = Documents.Load<ButtonSelect>("BTN");
		btn.select();
		Assert.True(btn.isSelected);
		Assert.Equal(8, btn.currentFrame);
		Assert.False(btn.canGoto);
		btn.deselect();
		Assert.False(btn.isSelected);
		Assert.Equal(1, btn.currentFrame);
		btn.Toggle();
		Assert.True(btn.isSelected);
		btn.Toggle();
		Assert.False(btn.isSelected);

		ColliderListener col = ColliderListener.GetColliderListener(btn);
		// A click selects only when toggleButtonMode is on, and then each click flips the
		// selection; a down alone changes nothing.
		col.OnMouseDown();
		col.OnMouseUp();
		Assert.False(btn.isSelected);
		btn.toggleButtonMode = true;
		col.OnMouseDown();
		col.OnMouseUp();
		Assert.True(btn.isSelected);
		col.OnMouseDown();
		col.OnMouseUp();
		Assert.False(btn.isSelected);
		btn.toggleButtonMode = false;
		col.OnMouseDown();
		Assert.False(btn.isSelected);
	}

	[Fact]
	public void ButtonSelectGroupSelectsOneAtATime()
	{
		ButtonSelectGroup group = new ButtonSelectGroup();
		ButtonSelect a = Documents.Load<ButtonSelect>("BTN"), b = Documents.Load<ButtonSelect>("BTN"), c = Documents.Load<ButtonSelect>("BTN");
		group.addButton(a);
		group.addButton(b);
		// Adding a a second time keeps one entry, so Length is 3.
		group.addButton(a);
		group.addButton(c);
		Assert.Equal(3, group.Length);
		// With nothing selected selectNext does nothing; from the last button it wraps to the
		// first, and selectPrev wraps back.
		group.selectNext();
		Assert.Null(group.selectedButton);
		group.selectButtonFromIndex(1);
		Assert.True(b.isSelected);
		group.selectNext();
		Assert.True(c.isSelected && !b.isSelected);
		Assert.True(group.isLastBtnSelected());
		group.selectNext();
		Assert.Same(a, group.selectedButton);
		Assert.True(group.isFirstBtnSelected());
		group.selectPrev();
		Assert.Equal(2, group.getSelectedButtonIndex());
		// Selecting a button that isn't in the group leaves the selection on c.
		group.selectButton(Documents.Load<ButtonSelect>("BTN"));
		Assert.Same(c, group.selectedButton);
		group.deselect();
		Assert.Null(group.selectedButton);
		Assert.False(c.isSelected);
		group.removeButton(b);
		Assert.False(group.contains(b));
		Assert.Equal(-1, group.getButtonIndex(b));
		// destroy disables the mouse only on buttons still in the group, so the removed b stays
		// enabled.
		group.destroy();
		Assert.False(a.mouseEnabled || c.mouseEnabled);
		Assert.True(b.mouseEnabled);
	}

	[Fact]
	public void FontsAreFoundByIdIndexAndTextField()
	{
		// Id lookup ignores case; an unknown font or index 3 gives NULL, and the font data path is
		// Fonts/ followed by the id and data.
		Assert.Same(ModelFontEnum.NEXA_BOLD, ModelFontEnum.getFromId("NexaBold"));
		Assert.Same(ModelFontEnum.NOTO, ModelFontEnum.getFromId("noto"));
		Assert.Same(ModelFontEnum.NULL, ModelFontEnum.getFromId("Arial"));
		Assert.Same(ModelFontEnum.NEXA_LIGHT, ModelFontEnum.getFromIndex(1));
		Assert.Same(ModelFontEnum.NULL, ModelFontEnum.getFromIndex(3));
		TextField title = (TextField)Documents.Load<MovieClip>(Documents.Clip).getChildByName("title");
		Assert.Same(ModelFontEnum.NEXA_BOLD, ModelFontEnum.getFromTextField(title));
		Assert.Equal("Fonts/NexaBolddata", ModelFontEnum.NEXA_BOLD.gettk2dFontDataResourcePath());
	}
}
