using Assets.Plugins.FlashDisplay;
using UnityEngine;

namespace Assets.Plugins.Eldemex
{
    /// <summary>
    /// The MonoBehaviour that Unity runs for the display side: before the first frame it starts the
    /// framework and the game's main, and each frame it steps them, mirrors the display list into
    /// scene objects and gives the objects with mouse listeners their colliders.
    /// </summary>
    public class EldemexFlashManager : MonoBehaviour
    {
        static EldemexFlashManager _instance;

        public GameObject f2uMainGO;
        public MetaFlaGroup metaFlaGroup;
        /// <summary>The game's main: an EmptyMainGame or a game's subclass of it.</summary>
        public EmptyMainGame main;
        public DisplayObjectMonoBehaviorPool monoPool = new DisplayObjectMonoBehaviorPool();

        bool _gameStarted;

        public static EldemexFlashManager getInstance()
        {
            if (_instance == null)
            {
                GameObject go = new GameObject("EldemexFlashManager");
                _instance = go.AddComponent<EldemexFlashManager>();
                _instance.f2uMainGO = go;
                _instance.metaFlaGroup = new MetaFlaGroup(go);
            }
            return _instance;
        }

        /// <summary>Before the game's first frame; a manager with no main yet runs nothing.</summary>
        void startGame()
        {
            _gameStarted = true;
            new GameObject("SpritePool").transform.SetParent(f2uMainGO.transform);
            MathFlash.Init();
            TextFactory.init();
            KeyManager.init(main);
            main.init();
        }

        void Update()
        {
            if (main == null)
            {
                return;
            }
            if (!_gameStarted)
            {
                startGame();
            }
            FlashUtils.lastDeltaTime = Time.deltaTime;
            // In frames of the 60 fps that the animation views use.
            FlashUtils.lastDeltaTimeInFrame = Time.deltaTime * 60f;
            KeyManager.update();
            AssetManager.Update();
            main.update();
            main.updateFlash(new FlashEvent());
            enterFrame(main, FlashUtils.myGetDeltaTime());
            main.transform.Concat(null);
            concat(main);
            if (main.visible)
            {
                monoPool.addToBatch(main);
                batch(main);
            }
            monoPool.endBatch();
            // Last frame's colliders are swept first, so the ones given out below stay active
            // until Unity sends the next mouse events.
            ColliderListener.CacheAll();
            colliders(main);
            JukeBox.update();
        }

        /// <summary>A movie clip passes the frame on to its own children.</summary>
        static void enterFrame(DisplayObjectContainer container, float delta)
        {
            for (DisplayObject d = container.firstChild; d != null; d = d.nextSibling)
            {
                if (d.skipEnterFrame)
                {
                    continue;
                }
                d.onEnterFrame(delta);
                DisplayObjectContainer child = d as DisplayObjectContainer;
                if (child != null && !(d is MovieClip))
                {
                    enterFrame(child, delta);
                }
            }
        }

        static void concat(DisplayObjectContainer container)
        {
            for (DisplayObject d = container.firstChild; d != null; d = d.nextSibling)
            {
                d.transform.Concat(container.transform);
                DisplayObjectContainer child = d as DisplayObjectContainer;
                if (child != null)
                {
                    concat(child);
                }
            }
        }

        void batch(DisplayObjectContainer container)
        {
            for (DisplayObject d = container.firstChild; d != null; d = d.nextSibling)
            {
                if (!d.visible)
                {
                    continue;
                }
                if (d.isShapeObject && !d.hasMetaGo)
                {
                    d.metaSpriteGo = new MetaCachedGO(new GameObject("Sprite " + ((ShapeObject)d).idInSpriteCollection));
                    d.hasMetaGo = true;
                }
                monoPool.addToBatch(d);
                DisplayObjectContainer child = d as DisplayObjectContainer;
                if (child != null)
                {
                    batch(child);
                }
            }
        }

        /// <summary>Boxes in Unity's screen pixels, y up from the bottom.</summary>
        static void colliders(DisplayObjectContainer container)
        {
            for (DisplayObject d = container.firstChild; d != null; d = d.nextSibling)
            {
                if (!d.visible)
                {
                    continue;
                }
                if (d.hasMouseEvent && d.mouseEnabled)
                {
                    ColliderListener col = ColliderListener.GetColliderListener(d);
                    Point p = d.localToGlobal(new Point());
                    Rect bounds = new Rect(0, 0, d.width, d.height);
                    MovieClip mc = d as MovieClip;
                    if (mc != null && mc.metaMovieClip != null)
                    {
                        bounds = mc.metaMovieClip.GetMetaFrame(mc.currentFrame).bounds;
                        // Scaled as drawn: by the concatenated transform, parents included.
                        Matrix4x4 m = d.transform.concatenedMatrix;
                        float sx = Mathf.Sqrt(m.m00 * m.m00 + m.m10 * m.m10), sy = Mathf.Sqrt(m.m01 * m.m01 + m.m11 * m.m11);
                        bounds = new Rect(bounds.x * sx, bounds.y * sy, bounds.width * sx, bounds.height * sy);
                    }
                    col.goTransform.position = new Vector3(p.x + bounds.x + bounds.width / 2, Screen.height - (p.y + bounds.y + bounds.height / 2), 0);
                    col.boxCollider.size = new Vector3(bounds.width, bounds.height, 1);
                }
                DisplayObjectContainer child = d as DisplayObjectContainer;
                if (child != null && d.mouseChildren)
                {
                    colliders(child);
                }
            }
        }
    }
}
