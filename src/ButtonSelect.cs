/*
 * Adds a selected state to a button. select locks the button on its "selected" frame and turns off
 * mouse reactions, and deselect turns them back on and returns to "up". With toggle mode on, each
 * mouse-down flips between the two states.
 */
using UnityEngine;

public class ButtonSelect : Button 
{
    private bool _isSelected;
    private bool _toggleButtonMode;

    public ButtonSelect() { }

    public override void Destroy()
    {
        base.Destroy();
    }

    #region ButtonSelect methods

    public void select()
    {
        _isSelected = true;
        canGoto = false;
        gotoAndPlay("selected");
        // Clears any pending post-down jump so onEnterFrame does not pull the clip off "selected".
        gotoFrameAfterDownAnim = -1;
        frameOver = -1;
    }

    public void deselect()
    {
        _isSelected = false;
        canGoto = true;
        gotoUp();
    }

    #endregion

    #region Properties

    public bool isSelected
    {
        get { return _isSelected; }
    }

    public bool toggleButtonMode
    {
        get { return _toggleButtonMode; }
        set
        {
            _toggleButtonMode = value;
            // Passes the same method group in both branches, so the removal names the handler the
            // addition registered.
            if (value) addEventListener(MouseEvent.MOUSE_DOWN, onToggleDown);
            else removeEventListener(MouseEvent.MOUSE_DOWN, onToggleDown);
        }
    }

    #endregion

    #region Events

    public void Toggle()
    {
        if (_isSelected)
        {
            deselect();
        }
        else
        {
            select();
        }
    }

    private void onToggleDown(FlashEvent e)
    {
        Toggle();
    }

    #endregion
}
