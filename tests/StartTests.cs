/*
 * Drives engine start-up through whole frames with a stub game. EldemexFlashManager initialises
 * the game once and calls its hooks every frame, mirrors the display tree into scene objects, and
 * routes mouse, key and touch input through KeyManager. Camera, animation, bundle and fade helpers
 * run on the same clock. Frames runs at sixty per second and is the only way time passes. Each
 * test attaches a new game to the manager singleton, and Dispose destroys the manager's object and
 * resets the platform and touches.
 */
using System.Collections.Generic;
using Assets.Plugins.Eldemex;
using Assets.Plugins.FlashDisplay;
using Assets.Plugins.jalvelix.jalvelixEngine.animation;
using UnityEngine;
using Xunit;

public class StartTests : System.IDisposable
{
	/// <summary>
	/// Counts calls to each hook; onUpdate lets a test run code inside the game's update.
	/// </summary>
	class Game : EmptyMainGame
	{
		public int inits, updates, flashUpdates;
		public System.Action onUpdate;
		public override void init() { inits++; }
		public override void update() { updates++; if (onUpdate != null) onUpdate(); }
		public override void updateFlash(FlashEvent e) { flashUpdates++; }
	}

	readonly Game game = new Game();

	public StartTests()
	{
		Documents.UseFolders();
		// Desktop platform, mouse at the origin and button up, so no input is seen until a test
		// sets it.
		Application.platform = RuntimePlatform.LinuxPlayer;
		Input.mousePosition = new Vector3(0, 0, 0);
		Input.SetMouseButton(0, false);
		EldemexFlashManager.getInstance().main = game;
	}

	public void Dispose()
	{
		// Undoes what tests may change: the manager, the Android platform and touches.
		Object.Destroy(EldemexFlashManager.getInstance().gameObject);
		Application.platform = RuntimePlatform.LinuxPlayer;
		Input.touches = new Touch[0];
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++) EngineLoop.RunFrame(1f / 60f);
	}

	[Fact]
	public void TheGamesMainIsStartedOnceAndUpdatedEachFrame()
	{
		Frames(3);
		Assert.Equal(1, game.inits);
		Assert.Equal(3, game.updates);
		Assert.Equal(3, game.flashUpdates);
		Assert.True(KeyManager.isInit);
		Assert.InRange(MathFlash.random(), 0f, 1f);
		// One frame of 1/60 s gives a delta of 1000/60 milliseconds.
		Assert.Equal(1000f / 60f, FlashUtils.myGetDeltaTime(), 3);
		Assert.NotNull(GameObject.Find("SpritePool"));
	}

	[Fact]
	public void TheDisplayTreeStepsAndMirrorsIntoSceneObjects()
	{
		MovieClip clip = Documents.Load<MovieClip>(Documents.Clip);
		game.addChild(clip);
		// One frame steps the clip from frame 1 to 2 and gives each child a mono parented as in
		// the display tree. The shape's sprite object sits under the shape's own mono.
		Frames(1);
		Assert.Equal(2, clip.currentFrame);
		Button btn = (Button)clip.getChildByName("btn");
		Assert.NotNull(btn.displyObjMono);
		Assert.Same(clip.displyObjMono.transform, btn.displyObjMono.transform.parent);
		Assert.Equal("btn", btn.displyObjMono.name);
		ShapeObject shape = (ShapeObject)btn.firstChild;
		Assert.True(shape.hasMetaGo);
		Assert.Same(shape.displyObjMono.transform, shape.metaSpriteGo.go.transform.parent);
		DisplayObjectMonoBehavior mono = btn.displyObjMono;

		Frames(1);
		Assert.Equal(3, clip.currentFrame);
		// A later frame keeps the same mono rather than building a new one.
		Assert.Same(mono, btn.displyObjMono);

		game.removeChild(clip);
		// Removal clears the mono's link, deactivates it and returns the sprite object to
		// SpritePool.
		Frames(1);
		Assert.Null(btn.displyObjMono);
		Assert.Null(mono.displayObject);
		Assert.False(mono.gameObject.activeInHierarchy);
		Assert.Same(GameObject.Find("SpritePool").transform, shape.metaSpriteGo.go.transform.parent);

		FlashSprite other = new FlashSprite("other");
		game.addChild(other);
		Frames(1);
		Assert.NotNull(other.displyObjMono);
		// Hiding a sprite also releases its mono within two frames.
		other.visible = false;
		Frames(2);
		Assert.Null(other.displyObjMono);
	}

	[Fact]
	public void AMousePressReachesTheListenerThroughItsCollider()
	{
		FlashSprite layer = new FlashSprite();
		layer.x = 100;
		layer.y = 100;
		Button btn = Documents.Load<Button>("BTN");
		layer.addChild(btn);
		game.addChild(layer);
		List<string> seen = new List<string>();
		btn.addEventListener(MouseEvent.MOUSE_DOWN, e => seen.Add("down " + e.target.name));
		btn.addEventListener(MouseEvent.MOUSE_UP, e => seen.Add("up"));
		btn.name = "play";
		Frames(1);
		Assert.NotNull(btn.colListener);

		// This press lands on the button: one MOUSE_DOWN with the button as target, and frame 7
		// while held. Release raises MOUSE_UP.
		Input.mousePosition = new Vector3(740 + 45, 720 - 460 - 15, 0);
		Input.SetMouseButton(0, true);
		Frames(1);
		Assert.Equal(new[] { "down play" }, seen);
		Assert.True(KeyManager.IsMouseDown());
		Assert.Equal(7, btn.currentFrame);
		Input.SetMouseButton(0, false);
		Frames(1);
		Assert.Equal(new[] { "down play", "up" }, seen);
		Assert.True(KeyManager.IsMouseReleased());

		// This press, 15 further right and 15 higher, misses the button: no event, and the button
		// stays on frame 5.
		Input.mousePosition = new Vector3(740 + 60, 720 - 460, 0);
		Input.SetMouseButton(0, true);
		Frames(1);
		Assert.Equal(2, seen.Count);
		Assert.Equal(5, btn.currentFrame);
		Input.SetMouseButton(0, false);

		game.removeChild(layer);
		// Once the layer is gone, the collider listener is dropped within two frames.
		Frames(2);
		Assert.Null(btn.colListener);
	}

	[Fact]
	public void MouseOverComesOncePerEntryToTheDrawnBoxAndNotWhenDisabled()
	{
		FlashSprite layer = new FlashSprite();
		layer.x = 100;
		layer.y = 100;
		// Doubling the layer's scale tests that the hit area follows the drawn size.
		layer.scaleX = layer.scaleY = 2;
		Button btn = Documents.Load<Button>("BTN");
		layer.addChild(btn);
		game.addChild(layer);
		int overs = 0, downs = 0;
		btn.addEventListener(MouseEvent.MOUSE_OVER, e => overs++);
		btn.addEventListener(MouseEvent.MOUSE_DOWN, e => downs++);
		Frames(1);
		// Inside the drawn 200x80 box, outside the unscaled 100x40 one.
		Vector3 inside = new Vector3(740 + 80, 720 - 460 - 30, 0);
		Input.mousePosition = inside;
		// Three frames inside give one MOUSE_OVER; leaving and coming back gives a second one.
		Frames(3);
		Assert.Equal(1, overs);
		Input.mousePosition = new Vector3(0, 0, 0);
		Frames(1);
		Input.mousePosition = inside;
		Input.SetMouseButton(0, true);
		Frames(1);
		Assert.Equal(2, overs);
		Assert.Equal(1, downs);
		Input.SetMouseButton(0, false);

		Input.mousePosition = new Vector3(0, 0, 0);
		// A destroyed button raises neither over nor down and stays on frame 5.
		btn.Destroy();
		Frames(1);
		Input.mousePosition = inside;
		Input.SetMouseButton(0, true);
		Frames(1);
		Input.SetMouseButton(0, false);
		Assert.Equal(2, overs);
		Assert.Equal(1, downs);
		Assert.Equal(5, btn.currentFrame);
	}

	[Fact]
	public void ALoopingViewShowsItsCounterAndMovesToALabel()
	{
		Documents.WriteDocumentBundle(ModelFlaEnum.JSB_INTERFACES_02);
		FlashAnimationView view = new FlashAnimationView(game);
		view.setAnim(ModelFlashAnimationEnum.FX_PARTY_LVL_UP);
		game.onUpdate = view.update;
		List<int> shown = new List<int>();
		for (int i = 0; i < 9; i++)
		{
			Frames(1);
			shown.Add(view.anim.currentFrame);
		}
		// The animation runs frames 2 to 6, then wraps to 1.
		Assert.Equal(new[] { 2, 3, 4, 5, 6, 1, 2, 3, 4 }, shown);

		view.gotoAndPlay(1);
		// The label jump overrides the earlier gotoAndPlay. After one frame both the clip and the
		// view report frame 4.
		view.gotoAndPlayStr("boom");
		Frames(1);
		Assert.Equal(4, view.anim.currentFrame);
		Assert.Equal(4, view.getCurrentFrame());
		view.destroy();
	}

	[Fact]
	public void AFramesLengthIsCountedInFramesOfSixtyPerSecond()
	{
		EngineLoop.RunFrame(1f / 30f);
		// A 1/30 s frame counts as two frames at sixty per second.
		Assert.Equal(2f, GameSpeed.getDeltaTimeInFrame(), 3);
	}

	[Fact]
	public void ABundleRequestedDuringAFrameCallsBackOnALaterOne()
	{
		AssetBundle.Write(Documents.BundleFile("tests/start"), new Dictionary<string, object> { { "a.txt", "a" } });
		int calls = 0;
		game.onUpdate = () =>
		{
			// The load is requested inside the first update, and its callback fires on the next
			// frame, not the same one.
			if (game.updates == 1) AssetManager.LoadAssetBundle("tests/start", new Callback(() => calls++));
		};
		Frames(1);
		Assert.Equal(0, calls);
		Frames(1);
		Assert.Equal(1, calls);
		AssetManager.UnloadAssetBundle("tests/start");
	}

	[Fact]
	public void KeyManagerReadsKeysAndTheMouse()
	{
		Frames(1);
		// Key code 119 reads as Keyboard.W. Pressed holds only on the first down frame, down stays
		// true while held, and released comes on the frame the key goes up.
		Input.SetKey((KeyCode)119, true);
		Frames(1);
		Assert.True(KeyManager.IsKeyPressed(Keyboard.W));
		Assert.True(KeyManager.IsKeyDownAtLeast(KeyManager.UP_AND_W));
		// A list matches when any entry does; -1 matches nothing.
		Assert.True(KeyManager.IsKeyPressedAtLeast(new VectorFlash<int>(new[] { -1, Keyboard.W })));
		Assert.True(KeyManager.IsAnyKeyDown());
		Assert.True(KeyManager.IsAnyKeyPressed());
		Assert.False(KeyManager.IsKeyDown(-1));
		Frames(1);
		Assert.True(KeyManager.IsKeyDown(Keyboard.W));
		Assert.False(KeyManager.IsKeyPressed(Keyboard.W));
		Input.SetKey((KeyCode)119, false);
		Input.SetKey(KeyCode.UpArrow, true);
		Frames(1);
		Assert.True(KeyManager.IsKeyReleased(Keyboard.W));
		Assert.True(KeyManager.IsKeyReleasedAtLeast(KeyManager.UP_AND_W));
		Assert.True(KeyManager.IsAnyKeyReleased());
		Assert.True(KeyManager.IsKeyDown(Keyboard.UP));
		Input.SetKey(KeyCode.UpArrow, false);
		Frames(1);
		Assert.False(KeyManager.IsAnyKeyDown());

		Input.mousePosition = new Vector3(100, 700, 0);
		Frames(1);
		// Y is flipped against a 720 height: screen 700 reads as 20.
		Assert.Equal(100f, KeyManager.GetMousePos().x);
		Assert.Equal(20f, KeyManager.GetMousePos().y);
		Input.mousePosition = new Vector3(110, 690, 0);
		Frames(1);
		// Move is the change since the last frame with y flipped: (100,700) to (110,690) gives
		// (10,10), and 0 on a still frame.
		Assert.Equal(10f, KeyManager.GetMouseMove().x);
		Assert.Equal(10f, KeyManager.GetMouseMove().y);
		Assert.True(KeyManager.lastInputWasMouse);
		Frames(1);
		Assert.Equal(0f, KeyManager.GetMouseMove().x);
	}

	[Fact]
	public void TouchesStandInForTheMouseOnAPhone()
	{
		Button btn = Documents.Load<Button>("BTN");
		game.addChild(btn);
		int downs = 0, ups = 0;
		btn.addEventListener(MouseEvent.MOUSE_DOWN, e => downs++);
		btn.addEventListener(MouseEvent.MOUSE_UP, e => ups++);
		Frames(1);
		Application.platform = RuntimePlatform.Android;
		Assert.False(KeyManager.isNotOnDevice());
		// On Android a touch stands in for the mouse: Began presses and raises MOUSE_DOWN, Ended
		// raises MOUSE_UP, and with no touches the mouse reads released.
		Input.touches = new[] { new Touch { position = new Vector2(640, 360), phase = TouchPhase.Began } };
		Frames(1);
		Assert.Equal(1, downs);
		Assert.True(KeyManager.HasTouches());
		Assert.True(KeyManager.IsMousePressed());
		Assert.Equal(360f, KeyManager.GetMousePos().y);
		Input.touches = new[] { new Touch { position = new Vector2(640, 360), phase = TouchPhase.Ended } };
		Frames(1);
		Assert.Equal(1, ups);
		Input.touches = new Touch[0];
		Frames(1);
		Assert.True(KeyManager.IsMouseReleased());
		Assert.False(KeyManager.IsMouseDown());
	}

	[Fact]
	public void TheCameraMapsTheMouseAndZoomedWorldPointsToTheScreen()
	{
		Input.mousePosition = new Vector3(580, 220, 0);
		Frames(1);
		CameraFlash camera = new CameraFlash(game);
		camera.px = 1560;
		camera.py = 360;
		camera.update();
		// The flipped mouse (580,500) is offset by the camera from screen centre (640,360): 580 +
		// 1560 − 640 = 1500, 500 + 360 − 360 = 500.
		Point mouse = camera.getMouseInWorldFlash();
		Assert.Equal(1500f, mouse.x);
		Assert.Equal(500f, mouse.y);

		camera.zoom(2);
		// At zoom 2 the offset from the camera is doubled and recentred: (1500 − 1560) × 2 + 640 =
		// 520, (500 − 360) × 2 + 360 = 640. transformPointInWorld reverses this.
		Point screen = camera.getWorldCoordInScreenOutPut(new Point(1500, 500));
		Assert.Equal(520f, screen.x);
		Assert.Equal(640f, screen.y);
		Point back = camera.transformPointInWorld(screen);
		Assert.Equal(1500f, back.x);
		Assert.Equal(500f, back.y);
	}

	[Fact]
	public void AFadeStartedWhenAnotherEndsRunsShownAndCallsBack()
	{
		FadeGUI fade = FadeGUI.getInstance();
		int done = 0;
		// The second fade starts from the first one's callback. It is running with the gui shown
		// after two frames and finishes two frames later.
		fade.FadeToNothing(2, new Callback(() => fade.FadeTo(2, new Color(0, 0, 0, 1), new Callback(() => done++))));
		Frames(2);
		Assert.True(fade.getIsFading());
		Assert.True(fade.gui.enabled);
		Frames(2);
		Assert.Equal(1, done);
		Assert.Equal(0.5f, fade.gui.color.a, 4);
	}

	[Fact]
	public void FadeGoesToAColourAndToNothingOverFrames()
	{
		FadeGUI fade = FadeGUI.getInstance();
		// The overlay spans 1280 pixels and has a texture.
		Assert.Equal(1280f, fade.gui.pixelInset.width);
		Assert.NotNull(fade.gui.texture);
		int done = 0;
		fade.FadeTo(4, new Color(1, 0, 0, 1), new Callback(() => done++));
		Assert.True(fade.getIsFading());
		Frames(3);
		Assert.Equal(0, done);
		Frames(1);
		Assert.Equal(1, done);
		Assert.False(fade.getIsFading());
		// A target alpha of 1 leaves the gui at 0.5 with the target red.
		Assert.Equal(0.5f, fade.gui.color.a, 4);
		Assert.Equal(1f, fade.gui.color.r, 4);
		Assert.True(fade.gui.enabled);
		// Fading to nothing keeps the colour, drops alpha to 0 and disables the gui.
		fade.FadeToNothing(2, null);
		Frames(2);
		Assert.Equal(0f, fade.gui.color.a, 4);
		Assert.Equal(1f, fade.gui.color.r, 4);
		Assert.False(fade.gui.enabled);
		// A zero-frame fade completes at alpha 0 after a single frame.
		fade.FadeFromToNothing(0, new Color(0, 0, 0, 1), null);
		Frames(1);
		Assert.Equal(0f, fade.gui.color.a, 4);
	}
}
