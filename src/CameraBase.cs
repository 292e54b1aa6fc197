/*
 * Common camera base: an Actor subclass that adds nothing itself.
 */
using Assets.Plugins.jalvelixEngine;
using Assets.Plugins.FlashDisplay;
using UnityEngine;
using Assets.Plugins.jalvelix.jalvelixEngine.animation;
public class CameraBase : Actor
{
    public CameraBase()
        : base()
	{

	}
}
