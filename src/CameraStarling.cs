/*
 * Alternate camera type: an empty CameraBase subclass with no behavior.
 */
using Assets.Plugins.jalvelixEngine;
using Assets.Plugins.FlashDisplay;


    public class CameraStarling: CameraBase
	{

		public CameraStarling()
            : base()
	    {
			
		}
	}
