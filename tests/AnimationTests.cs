/*
 * Builds the UI_POPUPCOMPLETEGAME clip from the JSB_INTERFACES_02 document bundle and exercises
 * AnimationManager's cache, FlashAnimationView stepping and callbacks, RenderComponent and
 * CameraFlash. Time is driven by hand through FlashUtils.lastDeltaTime and GameSpeed.speed, so
 * every expected frame or position follows from those values. Both are static and shared across
 * tests.
 */
using Assets.Plugins.Eldemex;
using Assets.Plugins.FlashDisplay;
using Assets.Plugins.jalvelix.jalvelixEngine.animation;
using UnityEngine;
using Xunit;

public class AnimationTests
{
	/// <summary>
	/// A three-frame clip whose index keys the animation cache; it holds a text field named title
	/// and a Button named btn.
	/// </summary>
	static readonly ModelFlashAnimation CLIP = ModelFlashAnimationEnum.UI_POPUPCOMPLETEGAME;

	public AnimationTests()
	{
		// The bundle is written before anything loads from it, and the cache is cleared so each
		// test starts counting from zero.
		Documents.WriteDocumentBundle(ModelFlaEnum.JSB_INTERFACES_02);
		MathFlash.Init();
		GameSpeed.speed = 1;
		FlashUtils.lastDeltaTime = 0;
		AnimationManager.factoryCache.ClearCache();
	}

	[Fact]
	public void AnimationsComeFromTheDocumentAndGoBackToTheCache()
	{
		FlashAnimation anim = AnimationManager.createAnimation(CLIP);
		Assert.Equal(CLIP.id, anim.name);
		Assert.Equal(3, anim.totalFrames);
		Assert.Equal(CLIP.index, anim.idInCache);
		// destroy puts the animation back in the cache instead of discarding it; the next
		// createAnimation hands out the same object and leaves none for that index.
		AnimationManager.destroy(anim);
		Assert.Equal(1, AnimationManager.factoryCache.GetNbInCache());
		Assert.Same(anim, AnimationManager.createAnimation(CLIP));
		Assert.Equal(0, AnimationManager.factoryCache.GetNbInCacheById(CLIP.index));

		// Preloading fills the cache for that index up to the count given: 2 leaves 2, and a later
		// 1 still leaves 2.
		AnimationManager.preloadAnimationBunch(CLIP, 2);
		Assert.Equal(2, AnimationManager.factoryCache.GetNbInCacheById(CLIP.index));
		AnimationManager.preloadAnimationBunch(CLIP, 1);
		Assert.Equal(2, AnimationManager.factoryCache.GetNbInCacheById(CLIP.index));

		// A cached animation picks up a new language when reportLangChanged runs, so its title
		// reads Hodor before it is handed out again; the language is then set back to English.
		TextFactory.init();
		TextFactory.CRNT_LANG = ModelLanguageEnum.HODOR;
		FlashAnimation cached = AnimationManager.createAnimation(CLIP);
		AnimationManager.destroy(cached);
		AnimationManager.factoryCache.reportLangChanged();
		Assert.Equal("Hodor", ((TextField)cached.getChildByName("title")).text);
		TextFactory.CRNT_LANG = ModelLanguageEnum.ENGLISH;

		// ClearCache empties the cache and strips the cached animation's children, so the next
		// createAnimation builds a new object.
		AnimationManager.factoryCache.ClearCache();
		Assert.Equal(0, AnimationManager.factoryCache.GetNbInCache());
		Assert.Equal(0, cached.numChildren);
		Assert.NotSame(cached, AnimationManager.createAnimation(CLIP));
	}

	[Fact]
	public void ViewStepsByTimeLoopsAndCallsBack()
	{
		FlashSprite parent = new FlashSprite();
		FlashAnimationView view = new FlashAnimationView(parent);
		// setAnim makes the animation the parent's first child and starts it playing.
		view.setAnim(CLIP);
		Assert.Same(view.anim, parent.firstChild);
		Assert.True(view.isPlaying);
		int ends = 0, exact = 0, atOrAfter = 0;
		view.addEndCallback(new Callback(() => ends++));
		view.addCallbackOnFrame(new Callback(() => exact++), 2);
		view.addCallbackOnFrameSameFrameOrGreater(new Callback(() => atOrAfter++), 2);

		// One 40 ms step jumps from frame 1 to the last frame, 3. Both frame-2 callbacks still
		// fire once although frame 2 is passed over, and so does the end callback.
		FlashUtils.lastDeltaTime = 0.040f;
		view.update();
		Assert.Equal(3, view.getCurrentFrame());
		Assert.Equal(1, exact);
		Assert.Equal(1, atOrAfter);
		Assert.Equal(1, ends);
		Assert.True(view.isOnLastFrame());

		// 4 more ms stay on frame 3; 8 more wrap to frame 1 and count one loop.
		FlashUtils.lastDeltaTime = 0.004f;
		view.update();
		Assert.Equal(3, view.getCurrentFrame());
		FlashUtils.lastDeltaTime = 0.008f;
		view.update();
		Assert.Equal(1, view.getCurrentFrame());
		Assert.Equal(1, view.loops);

		view.x = 30;
		view.y = 40;
		// A rotation of 370 reaches the animation as 10, and refresh copies x, y and rotation onto
		// it.
		view.rotation = 370;
		view.refresh();
		Assert.Equal(30f, view.anim.x);
		Assert.Equal(10f, view.anim.rotation);

		// gotoAndStop holds frame 2 through an update; gotoAndPlay resumes playback, and
		// gotoAndStopLastFrame goes to frame 3.
		view.gotoAndStop(2);
		view.update();
		Assert.Equal(2, view.getCurrentFrame());
		view.gotoAndPlay(1);
		Assert.True(view.isPlaying);
		view.gotoAndStopLastFrame();
		Assert.Equal(3, view.getCurrentFrame());

		// Setting the clip already shown keeps the current frame. Switching to EMPTY keeps the
		// rotation and stops playing, and it replaces the old animation, so the parent still has
		// one child.
		view.setAnim(CLIP);
		Assert.Equal(3, view.getCurrentFrame());
		view.setAnim(ModelFlashAnimationEnum.EMPTY);
		Assert.Equal(10f, view.anim.rotation);
		Assert.False(view.isPlaying);
		Assert.Equal(1, parent.numChildren);
		// destroy takes the animation off the parent and leaves the view with none.
		view.destroy();
		Assert.Equal(0, parent.numChildren);
		Assert.False(view.hasAnim());
	}

	[Fact]
	public void ViewStepsBySpeedAndNonLoopingEnds()
	{
		FlashAnimationView view = new FlashAnimationView(new FlashSprite());
		view.setAnim(CLIP);
		// With timeBased off, the view steps GameSpeed.speed frames per update: at 1.5 it shows
		// frame 2 after one update and reaches 3, the last, after two.
		view.timeBased = false;
		// Without looping, the view ends once at frame 3 and stays there through further updates;
		// a speed of -1 then steps it back from 3 to 2.
		view.isLooping = false;
		int ends = 0;
		view.addEndCallback(new Callback(() => ends++));
		GameSpeed.speed = 1.5f;
		view.update();
		Assert.Equal(2, view.getCurrentFrame());
		view.update();
		Assert.Equal(3, view.getCurrentFrame());
		Assert.Equal(1, ends);
		view.update();
		view.update();
		Assert.Equal(3, view.getCurrentFrame());
		view.gotoAndStop(3);
		GameSpeed.speed = -1;
		view.update();
		Assert.Equal(2, view.getCurrentFrame());
		GameSpeed.speed = 1;
	}

	[Fact]
	public void ViewSetsChildrenOfAClassToAFrame()
	{
		FlashAnimationView view = new FlashAnimationView(new FlashSprite());
		view.setAnim(CLIP);
		view.gotoAndStop(2);
		Button btn = (Button)view.anim.getChildByName("btn");
		// Every Button child goes to frame 6, so btn's frame no longer follows the clip's three
		// frames.
		view.setChildToFrame(new VectorFlash<System.Type>(new[] { typeof(Button) }), 6);
		Assert.Equal(6, btn.currentFrame);
		// Class names are matched as strings; "BTN" finds one child.
		Assert.Equal(1, FlashAnimationView.getChildOfClassesString(view.anim, new VectorFlash<string>(new[] { "BTN" }), new VectorFlash<DisplayObject>()).length);
		MovieClip timeline = Documents.Load<MovieClip>(Documents.Timeline);
		timeline.gotoAndStop(3);
		// Adding 3 to frame 3 gives 6 and returns 0; adding 2 to 6 gives 2 and returns 1, the wrap
		// past the timeline's end.
		Assert.Equal(0, view.addFrameToMovieClip(timeline, 3));
		Assert.Equal(6, timeline.currentFrame);
		Assert.Equal(1, view.addFrameToMovieClip(timeline, 2));
		Assert.Equal(2, timeline.currentFrame);
	}

	[Fact]
	public void RenderComponentDrawsAnActorsAnimation()
	{
		FlashSprite layer = new FlashSprite();
		Actor actor = new Actor { px = 10, py = 20 };
		RenderComponent render = RenderComponent.addToActor(actor, layer, CLIP);
		render.xVisualOffset = 5;
		// The update draws the animation at the actor's position plus xVisualOffset: x = 10 + 5 =
		// 15, y = 20.
		actor.update();
		Assert.Equal(15f, render.animView.anim.x);
		Assert.Equal(20f, render.animView.anim.y);
		Assert.True(render.isPlayingAnim(CLIP));

		// setAnimToAnim plays CLIP and then EMPTY; jumping to CLIP's last frame and stepping 20 ms
		// makes it switch.
		render.setAnimToAnim(CLIP, ModelFlashAnimationEnum.EMPTY);
		render.animView.gotoAndStop(3);
		render.animView.play();
		FlashUtils.lastDeltaTime = 0.020f;
		actor.update();
		Assert.True(render.isPlayingAnim(ModelFlashAnimationEnum.EMPTY));

		Actor effect = new Actor();
		// lastDeltaTime is still 20 ms here. Within three updates the clip ends and the component
		// destroys and removes itself, taking its animation off the layer, which keeps only the
		// first render's child.
		RenderComponent once = RenderComponent.addToActorAndRemoveOnEnd(effect, layer, CLIP);
		for (int i = 0; i < 3; i++) effect.update();
		Assert.True(once.destroyed);
		Assert.Null(effect.getComponent(typeof(RenderComponent)));
		Assert.Equal(1, layer.numChildren);
	}

	[Fact]
	public void CameraStartsWithTheEmptyAnimationAndMapsCoordinates()
	{
		EmptyMainGame main = new EmptyMainGame();
		CameraFlash camera = new CameraFlash(main);
		// start makes this the main camera, adds its render animation to main and puts
		// gameVisualContainer.container inside that animation.
		camera.start();
		Assert.Same(CameraFlash.mainCamera, camera);
		Assert.Same(camera.actorForTransform.renderComponent.animView.anim, main.firstChild);
		Assert.Same(camera.gameVisualContainer.container, ((DisplayObjectContainer)main.firstChild).firstChild);

		camera.px = 1000;
		camera.py = 500;
		// The view's left edge sits 640 left of px, at 1000 − 640 = 360, and the container moves
		// by −360 to bring that edge to screen x 0.
		camera.update();
		Assert.Equal(360f, camera.boundsFOV.x);
		Assert.Equal(-360f, camera.gameVisualContainer.container.x);
		// Inside a 1600 × 900 limit, px is pulled back to 1600 − 640 = 960, while py 500 stays
		// where it is.
		camera.boundsMax = new Assets.Plugins.jalvelixEngine.utils.Rectangle(0, 0, 1600, 900);
		camera.update();
		Assert.Equal(960f, camera.px);
		Assert.Equal(500f, camera.py);

		// Zoom 2 halves the view to 640 wide and scales the container by 2. Screen x 1280 then
		// maps to px + 320, world px + 10 maps to screen 640 + 10 × 2 = 660, and mouse x 200 maps
		// to the left edge + 100.
		camera.zoom(2);
		Assert.Equal(640f, camera.boundsFOV.width);
		Assert.Equal(2f, camera.gameVisualContainer.container.scaleX);
		Point world = camera.getCoordInWorldWithoutFX(1280, 720);
		Assert.Equal(camera.px + 320, world.x);
		Point screen = camera.getWorldCoordInScreenOutPut(new Point(camera.px + 10, camera.py));
		Assert.Equal(660f, screen.x);
		KeyManager.init(main);
		Input.mousePosition = new Vector3(200, 0, 0);
		KeyManager.update();
		Assert.Equal(camera.boundsFOV.x + 100, camera.getMouseInWorldFlash().x);
		// px + 300 lies within the 320 half width; px + 400 lies outside it.
		Assert.True(camera.IsPosInFieldOfView(camera.px + 300, camera.py, 0, 0));
		Assert.False(camera.isInFieldOfVIew(new Actor { px = camera.px + 400, py = camera.py }, 0, 0));
		// The 0.5 is the fraction of the inner span: left edge + 10 + 0.5 × (640 − 2 × 10).
		Assert.Equal(camera.boundsFOV.x + 10 + 0.5f * 620, camera.getRandomXInBoundsAwayFromBorder(0.5f, 10));

		// A second kickback while one is running adds nothing, so only one effect is found.
		camera.kickbackIfNoOtherKickback(0, 10);
		camera.kickbackIfNoOtherKickback(0, 10);
		Assert.Equal(1, camera.actorForTransform.getComponentList(typeof(CameraEffectKickBackElastic), new VectorFlash<ActorComponent>()).length);
		// destroy detaches the game container from its parent.
		camera.destroy();
		Assert.Null(camera.gameVisualContainer.container.parent);
	}
}
