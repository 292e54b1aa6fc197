/*
 * Builds the camera's root display container and ten named layer children. Layers are added in
 * creation order, and that order sets their child order in the container; ammoVisual is created
 * before heroVisual although its field is declared after. allLayerVisual keeps the layers so
 * destroy can detach them, and the static instance points at the most recently built set.
 */
using System.Collections;
using Assets.Plugins.FlashDisplay;


	public class CameraFlashContainers
	{
		public static CameraFlashContainers instance;

        public DisplayObjectContainer container;
        public DisplayObjectContainer mapBackVisual;
        public DisplayObjectContainer backgroundVisual;
        public DisplayObjectContainer fake3dVisual;
        public DisplayObjectContainer backFxVisual;
        public DisplayObjectContainer heroVisual;
        public DisplayObjectContainer enemyVisual;
        public DisplayObjectContainer enemy2Visual;
        public DisplayObjectContainer ammoVisual;
        public DisplayObjectContainer foreFxVisual;
        public DisplayObjectContainer fore2FxVisual;
		public ArrayList allLayerVisual = new ArrayList();

        
        public CameraFlashContainers(DisplayObjectContainer pContainer)
		{	
			container = pContainer;
            container.name = "Flash Camera";
			mapBackVisual = createLayerVisual("mapBackVisual");
            backgroundVisual = createLayerVisual("backgroundVisual");
            fake3dVisual = createLayerVisual("fake3dVisual");
            backFxVisual = createLayerVisual("backFxVisual");
            ammoVisual = createLayerVisual("ammoVisual");
			heroVisual = createLayerVisual("heroVisual");
            enemyVisual = createLayerVisual("enemyVisual");
			enemy2Visual = createLayerVisual("enemy2Visual");
            foreFxVisual = createLayerVisual("foreFxVisual");
            fore2FxVisual = createLayerVisual("fore2FxVisual");
            instance = this;
        }

		private DisplayObjectContainer createLayerVisual(string name)
		{
			MovieClip returnValue = new MovieClip();
            returnValue.name = name;
			allLayerVisual.Add(returnValue);
			container.addChild(returnValue);
			return returnValue;
		}

		public void destroy()
		{
			for (int i = 0; i < allLayerVisual.Count; i++) {
				DisplayObjectContainer child = allLayerVisual[i] as DisplayObjectContainer;
				container.removeChild(child);
			}

			// The layer fields still point at the detached clips. container is null afterward, so
			// createLayerVisual cannot run again on this instance.
			allLayerVisual = new ArrayList();
            container = null;
		}
	}
