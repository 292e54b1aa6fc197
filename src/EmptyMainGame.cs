using UnityEngine;

using Assets.Plugins.FlashDisplay;
using Assets.Plugins.jalvelix.jalvelixEngine;

/// <summary>
/// Base class with empty virtual hooks that a game's main class overrides.
/// </summary>
public class EmptyMainGame : FlashSprite
{

	public EmptyMainGame (){
	}

	public virtual void init() {
	}
	
	public virtual void updateFlash(FlashEvent e) {
	}
	
	public virtual void update() {
	}
}
