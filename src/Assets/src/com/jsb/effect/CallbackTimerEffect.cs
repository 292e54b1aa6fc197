/*
 * Counts a time budget down by frame delta time, optionally scaled by game speed, and fires its
 * callback at zero. One-shot timers remove themselves; looping ones restart from the initial wait.
 */
using System;
using Assets.Plugins.jalvelixEngine;
using UnityEngine;


namespace Assets.src.com.jsb.effect
{
    public class CallbackTimerEffect:ActorComponent
    {
        public Callback callback;
        public float wait;
        public float waitAtStart;
        public bool isLoop;
        public bool relativeToGameSpeed = true;
        public CallbackTimerEffect() 
        {
            isLoop = false;
        }

        public override void start()
        {
            base.start();
            waitAtStart = wait;
        }

        public override void update()
        {
            base.update();

            // Example: wait 1, delta 0.25 and speed 2 subtract 0.5 per update, so the callback
            // fires on the second update.
            wait -= GameSpeed.getDeltaTime() * (relativeToGameSpeed ? GameSpeed.getSpeed() : 1.0f);
            if (wait <= 0) {
                callback.call();
                if (isLoop == false) {
                    destroyAndRemoveFromActor();
                }else{
                    // Restarting discards any overshoot below zero instead of carrying it into the
                    // next cycle.
                    wait = waitAtStart;
                }
            }
        }

        public void reset() {
            wait = waitAtStart;
        }

        public void quickComplete() { wait = 0; }
        public float getPrctDone()
        {
            // Fraction elapsed, clamped to 0–1. Example: waitAtStart 4 and wait 1 give 0.75.
            return Utils.minMax(1 - wait / waitAtStart, 0, 1);
        }


        public static CallbackTimerEffect addWaitCallbackToActor(Actor actor, Callback callback, float wait, bool relativeToGameSpeed = true)
        {
            CallbackTimerEffect effect = new CallbackTimerEffect();
            effect.callback = callback;
            effect.wait = wait;
            effect.waitAtStart = wait;
            effect.relativeToGameSpeed = relativeToGameSpeed;
            actor.addComponent(effect);
            return effect;
        }

        public static CallbackTimerEffect addWaitCallFctToActor(Actor actor, Action fct, float wait, bool relativeToGameSpeed = true)
        {
            return addWaitCallbackToActor(actor, new Callback(fct), wait, relativeToGameSpeed);
        }
    }
}
