/*
 * Draws an actor through a FlashAnimationView placed at the actor's position plus a visual offset.
 * Both update and refresh copy the position before forwarding to the view, so the view follows the
 * actor whichever one runs. Animation changes go through setAnim, which also updates debugInfo.
 */
using Assets.Plugins.jalvelix.jalvelixEngine;
using UnityEngine;


public class RenderComponent : ActorComponent 
{
	static ActorComponentPool<RenderComponent>    m_Pool = new ActorComponentPool<RenderComponent> ();
	
	public FlashAnimationView animView;
	public float xVisualOffset;
	public float yVisualOffset;
	
	public RenderComponent(DisplayObjectContainer parentVisual) 
	{
		animView = new	FlashAnimationView(parentVisual);
	}

	public static int GetPoolSize() 
	{
		return m_Pool.Size;
	}

	public override void start() {
		base.start();
	}

	public virtual void setAnim(ModelFlashAnimation modelAnim) {
		animView.setAnim(modelAnim);
		this.debugInfo = animView.debugAnimName;
	}

	public void setAnimFromBeginning(ModelFlashAnimation modelFlash) {
		setAnim(modelFlash);
		// Frame 1 is the first frame, as in Flash frame numbering.
		animView.gotoAndPlay(1);
	}

	public void setAnimToAnim(ModelFlashAnimation modelAnim1, ModelFlashAnimation modelAnim2) {
		setAnim(modelAnim1);
		// modelAnim1 plays now; when the view reports its end, the callback calls setAnim with
		// modelAnim2.
		animView.addEndCallback(new Callback<ModelFlashAnimation>(setAnim, modelAnim2));
	}

	public bool isPlayingAnim(ModelFlashAnimation modelAnim) {
		// Needs an animation already set on the view.
		return animView.modelAnim.isEquals(modelAnim);
	}

	public override void refresh() 
	{
		base.refresh();
		
		animView.x = actor.px + xVisualOffset;
		animView.y = actor.py + yVisualOffset;
		animView.refresh();
	}

	public override void update()
	{
		base.update();
		
		animView.x = actor.px + xVisualOffset;
		animView.y = actor.py + yVisualOffset;
		animView.update();
	}

	
	public override void destroy()
	{
		if (destroyed)return;
		base.destroy();
		xVisualOffset = 0;
		yVisualOffset = 0;
		animView.destroy();
		Pool();
	}
	
	protected virtual void Pool()
	{
	}

	public float getXRelativeToScreen() {
		// Screen-space x: with px 500, an offset of 10 and the field of view starting at x 300,
		// this gives 210.
		return(actor.px + xVisualOffset) - CameraFlash.mainCamera.boundsFOV.x;
	}

	public float getYRelativeToScreen() {
		return(actor.py + yVisualOffset) - CameraFlash.mainCamera.boundsFOV.y;
	}

	public static RenderComponent addToActor(Actor actor, DisplayObjectContainer parentVisual, ModelFlashAnimation modelAnim)
	{
		RenderComponent co = new RenderComponent(parentVisual);
		co.setAnim(modelAnim);
		actor.addComponent(co);
		return co;
	}

	public static RenderComponent addToActorAndRemoveOnEnd(Actor actor, DisplayObjectContainer parentVisual, ModelFlashAnimation modelAnim)
	{
		RenderComponent co = new RenderComponent(parentVisual);
		co.setAnim(modelAnim);
		// The end callback destroys this component and detaches it, so the animation plays only
		// once.
		co.animView.addEndCallback(new Callback(co.destroyAndRemoveFromActor));
		actor.addComponent(co);
		return co;
	}
}
