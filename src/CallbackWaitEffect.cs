/*
 * Counts frames rather than time before a callback: wait drops by the game speed, or by 1, once
 * per update. At zero or below, the optional callback runs and the component removes itself.
 */
using System;
using Assets.Plugins.jalvelixEngine;
using UnityEngine;


public class CallbackWaitEffect:ActorComponent
{
    public Callback callback;
    public float wait;
    public float waitAtStart;
    public bool relativeToGameSpeed = true;
    public CallbackWaitEffect() {}

    public override void start()
    {
        base.start();
        waitAtStart = wait;
    }

    public override void update()
    {
        base.update();

        // Example: wait 3 at speed 1 fires on the third update, and at speed 0.5 on the sixth.
        wait -= relativeToGameSpeed ? GameSpeed.getSpeed() :1;
        if (wait <= 0) {
            if (callback != null ) {
                callback.call();
            }

            actor.removeComponent(this);
        }
    }

    public float getPrctComplete() {
        // Not clamped, so it can exceed 1 on the final update once wait has gone negative.
        return 1 - wait / waitAtStart;
    }


	public static CallbackWaitEffect addWaitCallbackToActor(Actor actor, Callback callback, float wait)
	{
		CallbackWaitEffect effect = new CallbackWaitEffect();
        effect.callback = callback;
        effect.wait = wait;
		actor.addComponent(effect);
        return effect;
	}

    public static CallbackWaitEffect addWaitCallFctToActor(Actor actor, Action fct, float frame)
    {
		return addWaitCallbackToActor(actor, new Callback(fct), frame);
    }

	public static CallbackWaitEffect addWaitCallFctToActorRelatedToGameSpeed(Actor actor, Action fct, float frame, bool relativeToGameSpeed)
	{
		CallbackWaitEffect e = addWaitCallbackToActor(actor, new Callback(fct), frame);
        e.relativeToGameSpeed = relativeToGameSpeed;
        return e;
	}
}
