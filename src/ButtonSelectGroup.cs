/*
 * Keeps an ordered, duplicate-free list of ButtonSelect items with at most one of them selected.
 * selectButton deselects the previous button before selecting the new one, and selectNext and
 * selectPrev step through the list from the current selection, wrapping at both ends.
 */
using UnityEngine;
using System;

public class ButtonSelectGroup 
{
	private VectorFlash<ButtonSelect> _btns;
	private ButtonSelect _selectedButton;

	public ButtonSelectGroup(){
		_btns = new VectorFlash<ButtonSelect> ();
	}

	public void clear() {
		removeAllButton();
	}
	
	public void addButton(ButtonSelect b) {
		int i = _btns.IndexOf(b);
		if (i == -1) {
			_btns.push(b);
		}
	}
	
	public void removeButton(ButtonSelect b) {
		int i =  _btns.IndexOf(b);
		if ( i !=  -1) {
			_btns.splice(i,1);
		}	
	}
	
	/// <summary>
	/// Only the list is dropped: the buttons are not destroyed and _selectedButton keeps its value,
	/// unlike destroy, which calls Destroy on each button.
	/// </summary>
	public void removeAllButton() {
		_btns = new VectorFlash<ButtonSelect>();
	}

	public int Length { get { return _btns.length; } }

	public ButtonSelect getButton(int i) {
		if(i < 0 || i >= _btns.Length)Debug.LogError("index  error "+i);
		return _btns[i];
	}
	
	public int getButtonIndex(ButtonSelect b) {
		for(int i=0;i<_btns.Length;i++) {
			if(_btns[i] == b) {
				return i;
			}
		}
		return -1;
	}
	
	/// <summary>
	/// Empties the list front to back, destroying each button, then nulls _btns, so methods that
	/// read the list cannot be used on this group afterwards.
	/// </summary>
	public void destroy() {
		while(_btns.Length>0) {
			ButtonSelect but = _btns.shift();
			but.Destroy();
		}
		_btns = null;
	}
	
	public void deselect() {
		for(int i=0;i<_btns.Length;i++) {
			_btns[i].deselect();
		}
		_selectedButton = null;
	}
	
	public bool contains(ButtonSelect b) {
		return _btns.IndexOf(b) != -1;
	}
	
	public void selectButtonFromIndex(int i) {
		selectButton(getButton(i));
	}

	public void selectButton(ButtonSelect b) {
		// A button outside the group is ignored and the current selection stays as it was.
		if(!contains(b))return;
		if(_selectedButton != null) {
			_selectedButton.deselect();
		}
		_selectedButton = b;
		_selectedButton.select();
	}
	
	public void selectNext() {
		selectMod(1);
	}

	public bool isFirstBtnSelected() {
		int i = getButtonIndex(_selectedButton);
		return i == 0;
	}
	
	public bool isLastBtnSelected() {
		int i = getButtonIndex(_selectedButton);
		return i == _btns.length - 1;
	}

	public void selectPrev() {
		selectMod(-1);
	}
	
	/// <summary>
	/// With 3 buttons, index 2 plus 1 gives 3, which wraps to 0, and index 0 minus 1 gives -1,
	/// which wraps to 2. Without a current selection nothing happens.
	/// </summary>
	public void selectMod(int mod) {
		if(_selectedButton == null)return;
		int i = getButtonIndex(_selectedButton) + mod;
		if(i<0) {
			i = _btns.length -1;
		}
		if(i>=_btns.Length) {
			i = 0;
		}
		selectButton(_btns[i]);
	}
	
	public ButtonSelect selectedButton { get { return _selectedButton; } }

	public int getSelectedButtonIndex() {
		return getButtonIndex(_selectedButton);
	}
}
