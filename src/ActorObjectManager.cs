/*
 * Owns an ordered list of actors and drives them on each update. Every live actor is started if it
 * has not been, and updated while enabled. Added actors still not started after that are started,
 * and optionally refreshed. Actors whose destroyed flag is set are spliced out last. Methods that
 * destroy actors call their destroy and leave them listed until that removal pass, except destroy,
 * which replaces the list. Queries walk actorList in insertion order; some skip destroyed actors
 * and some do not, and refreshAll and getFirstComponent reuse private scratch lists.
 */
using System;
using Assets.Plugins.jalvelix.jalvelixEngine.ScreenManager;
using UnityEngine;

public class ActorObjectManager
{

    /// <summary>
    /// When false, update does nothing: no starts, updates or removals.
    /// </summary>
    public bool enabled = default;
    public string debugName = string.Empty;

    public VectorFlash<Actor> actorList = new VectorFlash<Actor>();
    /// <summary>
    /// Actors added since the last startNewChildren, drained at its end; remove does not take
    /// actors out of it.
    /// </summary>
    VectorFlash<Actor> newActorList = new VectorFlash<Actor>();
    public bool autoRefreshOnNewActor = true;

    public ActorObjectManager()
    {
        enabled = true;
    }

    /// <summary>
    /// The actor is not started here but on the next update or startNewChildren.
    /// </summary>
    public void add(Actor actor)
    {
        actorList.push(actor);
        newActorList.push(actor);
    }

    public void remove(Actor actor)
    {

        actorList.remove(actor);
    }

    public void update()
    {

        // Updating before removal lets actors destroyed during their own update leave in the same
        // call.
        if (enabled)
        {

            updateChildren();
            removeDestroyedChildren();
        }
    }

    void updateChildren()
    {

        Actor actor;

        // length is re-read on each pass, so actors added by an update during this loop are
        // started and updated in this same pass.
        for (int i = 0; i < actorList.length; i++)
        {
            actor = actorList[i];

            if (actor.destroyed)
            {
                continue;
            }

            if (!actor.started)
            {
                actor.start();
            }

            if (actor.enabled)
            {
                actor.update();
            }
        }

        // Runs after the main loop, so only actors still not started at that point are started and
        // refreshed there.
        startNewChildren();
    }

    public void startNewChildren()
    {
        Actor actor;
        for (int i = 0; i < newActorList.length; i++)
        {
            actor = newActorList[i];

            if (actor.destroyed)
            {
                continue;
            }

            if (!actor.started)
            {
                actor.start();
                if (autoRefreshOnNewActor)
                {
                    actor.refresh();
                }
            }
        }

        while (newActorList.Length > 0)
        {
            newActorList.pop();
        }
    }

    void removeDestroyedChildren()
    {
        Actor actor;
        for (int i = 0; i < actorList.length; i++)
        {
            actor = actorList[i];

            if (actor.destroyed)
            {

                actorList.splice(i, 1);
                // Stepping i back keeps the element shifted into slot i from being skipped: in [a,
                // b, c] with b destroyed, b is removed at i = 1 and c is checked at i = 1 next.
                i--;

            }
        }

    }

    public void refresh()
    {
        Actor actor;

        for (int i = 0; i < actorList.length; i++)
        {
            actor = actorList[i];

            actor.refresh();
        }
    }

    public void refreshAll(System.Type theClass)
    {
        // The shared tempActor list is emptied first so results of an earlier call do not repeat.
        while (tempActor.Length > 0)
        {
            tempActor.pop();
        }

        tempActor = appendAllInstanceOf(theClass, tempActor);

        for (int i = 0; i < tempActor.length; i++)
        {
            Actor actor = tempActor[i];
            actor.refresh();
        }
    }

    public int getNumActive()
    {
        // Counts destroyed actors that update has not removed yet; getNumNotDestroyed excludes
        // them.
        return actorList.length;
    }

    public int getNumNotDestroyed()
    {
        Actor child;
        int num = 0;

        for (int i = 0; i < actorList.length; i++)
        {
            child = actorList[i];

            if (!child.destroyed)
            {
                num++;
            }
        }

        return num;
    }

    public void destroy()
    {

        for (int i = actorList.length - 1; i >= 0; i--)
        {
            Actor child = actorList[i];

            if (!child.destroyed)
            {
                child.destroy();
            }
        }

        // The whole list is swapped at once rather than left for update's removal pass.
        actorList = new VectorFlash<Actor>();


    }

    public void destroyExceptFlagged()
    {

        // These actors stay in actorList; the next update splices out those then flagged
        // destroyed.
        for (int i = actorList.length - 1; i >= 0; i--)
        {
            Actor actor = actorList[i];
            if (!actor.destroyed && !actor.doNotDestroyFlag)
            {
                actor.destroy();
            }
        }
    }

    public void enableAll(bool b)
    {

        for (int i = 0; i < actorList.length; i++)
        {
            Actor child = actorList[i];
            child.enabled = b;
        }

    }

    public void destroyAll(System.Type theClass)
    {

        for (int i = 0; i < actorList.length; i++)
        {

            Actor actor = actorList[i];

            if (Utils.myIsInstanceOfClass(actor, theClass))
            {
                actor.destroy();
            }
        }
    }

    /// <summary>
    /// Appends to the caller's list without clearing it and returns that same list; destroyed
    /// actors are included.
    /// </summary>
    public VectorFlash<Actor> appendAllInstanceOf(System.Type theClass, VectorFlash<Actor> outputArray)
    {

        for (int i = 0; i < actorList.length; i++)
        {

            Actor actor = actorList[i];

            if (Utils.myIsInstanceOfClass(actor, theClass))
            {
                outputArray.push(actor);
            }
        }

        return outputArray;
    }

    public Actor getFirst(System.Type theClass)
    {

        for (int i = 0; i < actorList.length; i++)
        {

            Actor actor = actorList[i];

            // Unlike hasInstanceOf and appendAllInstanceOf, destroyed actors are skipped here.
            if (actor.destroyed)
            {
                continue;
            }

            if (Utils.myIsInstanceOfClass(actor, theClass))
            {
                return actor;
            }
        }

        return null;
    }

    public VectorFlash<ActorComponent> appendAllInstanceOfComponent(System.Type theClass, VectorFlash<ActorComponent> outputArray)
    {

        for (int i = 0; i < actorList.length; i++)
        {

            Actor actor = actorList[i];

            if (!actor.destroyed)
            {
                actor.getComponentList(theClass, outputArray);
            }

        }

        return outputArray;
    }

    VectorFlash<ActorComponent> temp = new VectorFlash<ActorComponent>();
    VectorFlash<Actor> tempActor = new VectorFlash<Actor>();

    public ActorComponent getFirstComponent(System.Type theClass)
    {

        // All matching components of every live actor are collected before the first is returned.
        while (temp.Length > 0)
        {
            temp.pop();
        }
        temp = appendAllInstanceOfComponent(theClass, temp);

        if (temp.Length > 0)
        {
            return temp[0];
        }

        return null;
    }

    public bool hasInstanceOf(System.Type theClass)
    {

        for (int i = 0; i < actorList.length; i++)
        {

            Actor actor = actorList[i];

            if (Utils.myIsInstanceOfClass(actor, theClass))
            {
                return true;
            }
        }

        return false;
    }

    public Actor findActorByName(string name)
    {

        // Returns the earliest actor whose name equals name, destroyed or not; null if none
        // matches.
        for (int i = 0; i < actorList.length; i++)
        {

            Actor actor = actorList[i];

            if (actor.name == name)
            {
                return actor;
            }
        }

        return null;
    }

    public Actor getNearest(int x, int y)
    {

        Actor nearestChild = null;
        Actor child;
        float minDistance = float.MaxValue;

        for (int i = 0; i < actorList.length; i++)
        {
            child = actorList[i];
            float dist = Utils.getSquaredDistance(child.px, child.py, x, y);

            // Strict less-than keeps the earlier actor on ties; an empty list returns null, and
            // destroyed actors still compete.
            if (minDistance == float.MaxValue || dist < minDistance)
            {
                minDistance = dist;
                nearestChild = child;
            }
        }

        return nearestChild;
    }

    public bool destroyFirstXOfClass(int limit, System.Type theClass)
    {

        bool b = false;

        VectorFlash<Actor> arrayActor = new VectorFlash<Actor>();
        arrayActor = appendAllInstanceOf(theClass, arrayActor);

        // Destroys every match except the last limit: 5 matches and limit 2 start at i = 2 and
        // destroy indices 2, 1, 0. With limit at or above the count, nothing is destroyed and
        // false is returned.
        for (int i = arrayActor.length - 1 - limit; i >= 0; i--)
        {
            Actor actor = arrayActor[i];
            actor.destroy();
            b = true;
        }

        return b;

    }

    public void refreshAllComponent(System.Type theClass)
    {

        VectorFlash<ActorComponent> components = new VectorFlash<ActorComponent>();
        components = appendAllInstanceOfComponent(theClass, components);

        for (int i = 0; i < components.length; i++)
        {
            ActorComponent component = components[i];
            component.refresh();
        }
    }
}
