/*
 * Main camera. Its position px/py is the world point shown at screen center. update clamps that
 * position to boundsMax, derives the visible rectangle boundsFOV, and shifts the layer container
 * opposite to it, scaled by zoom. Kickbacks go on a separate actor whose render anim parents the
 * container, so a shake moves the picture without changing the camera position. The coordinate
 * helpers convert between screen and world using boundsFOV and zoomScale, and several of them
 * return one shared Point that the next call overwrites.
 */
using Assets.Plugins.jalvelixEngine;
using Assets.Plugins.FlashDisplay;
using Assets.Plugins.jalvelix.jalvelixEngine.animation;
using UnityEngine;

public class CameraFlash:CameraBase
{
    public static CameraFlash mainCamera;
    public CameraFlashContainers gameVisualContainer;
    public Actor actorForTransform;

    public Assets.Plugins.jalvelixEngine.utils.Rectangle boundsFOV = new Assets.Plugins.jalvelixEngine.utils.Rectangle();
    public Assets.Plugins.jalvelixEngine.utils.Rectangle boundsMax = new Assets.Plugins.jalvelixEngine.utils.Rectangle();
    public float zoomScale = 1;

    public Point startingPos = new Point();

    private EmptyMainGame _main;
    public CameraFlash(EmptyMainGame main):base()
	{
        _main = main;
        actorForTransform = new Actor();
        gameVisualContainer = new CameraFlashContainers(new FlashSprite());
        mainCamera = this;
        this.physicComponent = PhysicComponent.addToActor(this);

        boundsFOV.width = ResolutionManager.getGameWidth();
        boundsFOV.height = ResolutionManager.getGameHeight();
        boundsFOV.x = 0;
        boundsFOV.y = 0;
        // The trig tables must be filled before kickback reads them, so init runs here.
        CameraEffectKickBackElastic.init();
	}

    public override void start()
    {
        base.start();

        // The render anim built on actorForTransform becomes the parent of the layer container.
        // startingPos keeps the position at start for getCoordInWorldFromStartingPos.
        this.actorForTransform.renderComponent = RenderComponent.addToActor(this.actorForTransform, _main, ModelFlashAnimationEnum.EMPTY);
        this.actorForTransform.renderComponent.animView.anim.addChild(gameVisualContainer.container);
        this.actorForTransform.start();
        this.actorForTransform.renderComponent.animView.sendToBack();


        this.startingPos.x = px;
        this.startingPos.y = py;
	}

    public void zoom(float scale)
    {
        zoomScale = scale;
        // Example: an 800x600 game at scale 2 shows a 400x300 world rectangle, and update then
        // repositions the container at once.
        boundsFOV.width = ResolutionManager.getGameWidth() / zoomScale;
        boundsFOV.height = ResolutionManager.getGameHeight() / zoomScale;

        gameVisualContainer.container.scaleX = scale;
        gameVisualContainer.container.scaleY = scale;
        update();        
    }
    public static Assets.Plugins.jalvelixEngine.utils.Rectangle tempRect = new Assets.Plugins.jalvelixEngine.utils.Rectangle();
    public override void update()
    {
        base.update();
        actorForTransform.update();
		updateBounds();

		// The container moves opposite the FOV origin, scaled, so the world point at boundsFOV.x
		// lands at screen x 0.
		gameVisualContainer.container.x = -boundsFOV.x * zoomScale;
        gameVisualContainer.container.y = -boundsFOV.y * zoomScale;
    }


    public Point getWorldCoordInScreenOutPut(Point output)
	{
		// Converts world to screen in place, modifying and returning the argument.
		output.x = (output.x - px) * zoomScale + ResolutionManager.getGameWidth() * 0.5f;
		output.y = (output.y - py) * zoomScale + ResolutionManager.getGameHeight() * 0.5f;

		return output;
	}

	public Point transformPointInWorld(Point p)
	{
		float x = (p.x - ResolutionManager.getGameWidth() * 0.5f);
		float y = (p.y - ResolutionManager.getGameHeight() * 0.5f);

		// Dividing by width over FOV width is the same as dividing by zoomScale. Example: width
		// 800, zoom 2 and screen x 600 give a point 100 world units right of px.
		float prctX = x / (ResolutionManager.getGameWidth() / boundsFOV.width);
		float prctY = y / (ResolutionManager.getGameHeight() / boundsFOV.height);

		p.x = px + prctX;
		p.y = py + prctY;
		return p;
	}

	Point mouseInWorld = new Point();
    public Point getCoordInWorld(float x, float y)
    {
        float mouseX = x - ResolutionManager.getGameWidth() * 0.5f;
        float mouseY = y - ResolutionManager.getGameHeight() * 0.5f;

		float prctMouseX = mouseX / (ResolutionManager.getGameWidth() / boundsFOV.width);
		float prctMouseY = mouseY / (ResolutionManager.getGameHeight() / boundsFOV.height);

		// Removes the kickback offset of actorForTransform so the result matches where the shaken
		// picture is drawn.
		prctMouseX -= actorForTransform.px;
		prctMouseY -= actorForTransform.py;

        mouseInWorld.x = px + prctMouseX;
        mouseInWorld.y = py + prctMouseY;

        // mouseInWorld is shared by these helpers, so copy it before calling another of them.
        return mouseInWorld;
    }

    public Point getCoordInWorldWithoutFX(float x, float y)
    {
        float mouseX = x - ResolutionManager.getGameWidth() * 0.5f;
        float mouseY = y - ResolutionManager.getGameHeight() * 0.5f;

        float prctMouseX = mouseX / (ResolutionManager.getGameWidth() / boundsFOV.width);
        float prctMouseY = mouseY / (ResolutionManager.getGameHeight() / boundsFOV.height);

        mouseInWorld.x = px + prctMouseX;
        mouseInWorld.y = py + prctMouseY;

        return mouseInWorld;
    }

	public Point getCoordInWorldFromStartingPos(int x, int y)
	{
		float mouseX = x - ResolutionManager.getGameWidth() * 0.5f;
		float mouseY = y - ResolutionManager.getGameHeight() * 0.5f;

		float prctMouseX = mouseX / (ResolutionManager.getGameWidth() / boundsFOV.width);
		float prctMouseY = mouseY / (ResolutionManager.getGameHeight() / boundsFOV.height);

		mouseInWorld.x = startingPos.x + prctMouseX;
		mouseInWorld.y = startingPos.y + prctMouseY;

		return mouseInWorld;
	}

    public Point getMouseInWorld()
    {
		float mouseX = KeyManager.GetMousePos().x - ResolutionManager.getGameWidth() * 0.5f;
		float mouseY = KeyManager.GetMousePos().y - ResolutionManager.getGameHeight() * 0.5f;

        float prctMouseX = mouseX / (ResolutionManager.getGameWidth() / boundsFOV.width);
        float prctMouseY = mouseY / (ResolutionManager.getGameHeight() / boundsFOV.height);

        mouseInWorld.x = px + prctMouseX;
        mouseInWorld.y = py + prctMouseY;

		return mouseInWorld;
    }

	public Point getMouseInWorldFlash()
	{
		// Uses the main sprite's mouse position, scaled back by zoom and measured from the FOV
		// corner rather than from the center.
		mouseInWorld.x = _main.mouseX / zoomScale + boundsFOV.x;
		mouseInWorld.y = _main.mouseY / zoomScale + boundsFOV.y;
		return mouseInWorld;
	}

	public void updateBounds()
	{
        // A zero or negative boundsMax size turns clamping off on that axis. Example: boundsMax x
        // 0, width 1000 and FOV width 400 keep px within 200–800. If the FOV is wider than
        // boundsMax, the min applied last wins.
        if ( boundsMax.width > 0 ) {
            px = MathFlash.max(boundsMax.x + boundsFOV.width * 0.5f, px);
            px = MathFlash.min(boundsMax.right - boundsFOV.width * 0.5f, px);
        }

        if (boundsMax.height > 0)
        {
            py = MathFlash.max(boundsMax.y + boundsFOV.height * 0.5f, py);
            py = MathFlash.min(boundsMax.bottom - boundsFOV.height * 0.5f, py);
        }

		boundsFOV.x = px - boundsFOV.width * 0.5f;
		boundsFOV.y = py - boundsFOV.height * 0.5f;
	}

    public bool isInFieldOfVIew(Actor actor, int offsetX, int offsetY)
    {
        // Strict comparison against half the FOV plus a margin, so a positive offset counts actors
        // just off screen as visible.
        bool x = MathFlash.abs(actor.px - px) < boundsFOV.width * 0.5f + offsetX;
        bool y = MathFlash.abs(actor.py - py) < boundsFOV.height * 0.5f + offsetY;
        
        return x && y;
    }

	public bool IsPosInFieldOfView(float i_PosX, float i_PosY, float offsetX, float offsetY)
	{
		bool x = MathFlash.abs(i_PosX - px) < boundsFOV.width * 0.5f + offsetX;
		bool y = MathFlash.abs(i_PosY - py) < boundsFOV.height * 0.5f + offsetY;

		return x && y;
	}

    public float getRandomXInBounds(float randomNumber)
    {
        // A randomNumber of 0 maps to the left FOV edge and 1 maps to the right edge.
        return randomNumber * boundsFOV.width + boundsFOV.x;
    }

    public float getRandomYInBounds(float randomNumber)
    {
        return randomNumber * boundsFOV.height + boundsFOV.y;
    }

    public float getRandomXInBoundsAwayFromBorder(float randomNumber, int borderWidth)
    {
        // Example: FOV width 400 and border 50 give results from boundsFOV.x+50 to boundsFOV.x+350
        // for randomNumber 0–1.
        float width = boundsFOV.width - borderWidth * 2;
        return (randomNumber * width) + borderWidth + boundsFOV.x;
    }

    public float getRandomYInBoundsAwayFromBorder(float randomNumber, int borderHeight)
    {
        float height = boundsFOV.height - borderHeight * 2;
        return (randomNumber * height) + borderHeight + boundsFOV.y;
    }

    public override ActorComponent addComponent(ActorComponent component)
    {
        return base.addComponent(component);
    }

    public void kickback(float angle, int force)
    {
        // The angle is in degrees and goes through the lookup tables; the push lasts 10 updates at
        // game speed 1.
        CameraEffectKickBackElastic.addToActor(actorForTransform, CameraEffectKickBackElastic.myCos(angle) * force, CameraEffectKickBackElastic.mySin(angle) * force, 10);
    }

    public void kickbackIfNoOtherKickback(float angle, int force)
    {
        // Skips when any kickback is already running on actorForTransform, so shakes don't stack.
        ActorComponent k = actorForTransform.getComponent(typeof(CameraEffectKickBackElastic));
        if (k != null) return;
        CameraEffectKickBackElastic.addToActor(actorForTransform, CameraEffectKickBackElastic.myCos(angle) * force, CameraEffectKickBackElastic.mySin(angle) * force, 10);
    }

    public override void destroy()
    {
        base.destroy();
        Utils.LazyRemoveFromParent(gameVisualContainer.container);
        actorForTransform.destroy();
    }
}
