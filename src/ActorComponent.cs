/*
 * Base for behaviors attached to an Actor. update starts the component lazily on its first call,
 * and destroyAndRemoveFromActor hands removal over to the owning actor.
 */
using Assets.Plugins.FlashDisplay;
using Assets.Plugins.jalvelixEngine;

    public class ActorComponent
    {
        public Actor actor;
        public bool started;
        public bool destroyed;
        public bool enabled = true;
		public string debugInfo = "";

        public ActorComponent()
        {
            enabled = true;
			started = false;
        }

        public virtual void start()
        {
            started = true;
        }

        public virtual void update()
        {
			// Subclasses call base.update first, so their start logic runs before their first
			// update logic.
			if (!started)
				start();
        }

        public virtual void refresh()
        {
			
        }

        public virtual void destroy()
        {
            destroyed = true;
        }

        public virtual void destroyAndRemoveFromActor()
        {
            actor.removeComponent(this);
        }
    }
