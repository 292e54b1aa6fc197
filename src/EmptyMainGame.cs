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

	/// <summary>The mouse in game coordinates, x right and y down, as KeyManager keeps it.</summary>
	public override float mouseX {
		get { return KeyManager.GetMousePos().x; }
	}

	public override float mouseY {
		get { return KeyManager.GetMousePos().y; }
	}
}
