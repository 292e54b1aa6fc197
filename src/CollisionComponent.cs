/*
 * Records which actor hit its owner and fires an optional callback. destroy releases that callback
 * and drops the stored reference.
 */
using Assets.Plugins.FlashDisplay;
using Assets.Plugins.jalvelixEngine;
using UnityEngine;

    public class CollisionComponent:ActorComponent
    {
        public Callback callbackOnCollision;
        public Actor hasCollidedWith;

        public CollisionComponent() { }

        public override void destroy()
        {
            base.destroy();
            hasCollidedWith = null;
            if ( callbackOnCollision != null ) callbackOnCollision.Destroy();
            callbackOnCollision = null;
        }

        public void onHitByTarget(Actor attacker)
        {
            // Stored before the callback runs, so the callback can read hasCollidedWith.
            hasCollidedWith = attacker;
            if (callbackOnCollision != null) callbackOnCollision.call();
        }
    }
