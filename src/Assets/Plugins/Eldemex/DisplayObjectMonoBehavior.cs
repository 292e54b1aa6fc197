/*
 * Binds a pooled Unity GameObject to a DisplayObject through a two-way link: displayObject on this
 * side and displyObjMono on the other, set and cleared together. uncache attaches it, nests it
 * under the parent's GameObject and moves the sprite's GameObject under it. cache reverses this,
 * hands the sprite back to the object named SpritePool and deactivates itself.
 */
using UnityEngine;

namespace Assets.Plugins.Eldemex
{
    public class DisplayObjectMonoBehavior : MonoBehaviour
    {

        public DisplayObject displayObject;
        [HideInInspector]
        public bool willBeAutoCache;

        public void cache()
        {
            // Must run before displayObject is cleared, since it reads the sprite GameObject from
            // it.
            putSpriteParentBackInSpritePool();
            displayObject.displyObjMono = null;
            displayObject = null;
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Parents must be bound before their children: setTransformParent nests this object only
        /// under a parent whose displyObjMono is already set, and otherwise leaves it at the scene
        /// root.
        /// </summary>
        public void uncache(DisplayObject d)
        {
            displayObject = d;
            displayObject.displyObjMono = this;
            willBeAutoCache = false;
            name = displayObject.name;
            gameObject.SetActive(true);
            setTransformParent();
            setTransformOfSprite();
        }

        void putSpriteParentBackInSpritePool()
        {
            if (!displayObject.hasMetaGo) return;
            GameObject go = GameObject.Find("SpritePool");
            Transform t = go == null ? null : go.transform;
            displayObject.metaSpriteGo.go.transform.SetParent(t);
        }

        void setTransformOfSprite()
        {
            if (!displayObject.hasMetaGo) return;
            displayObject.metaSpriteGo.go.transform.SetParent(transform);
        }

        void setTransformParent()
        {
            gameObject.transform.SetParent(null);
            if (displayObject.parent == null) return;
            if (displayObject.parent.displyObjMono == null) return;
            gameObject.transform.SetParent(displayObject.parent.displyObjMono.gameObject.transform);
        }

        public void tickCache()
        {
            willBeAutoCache = true;
        }

    }
}
