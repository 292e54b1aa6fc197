using Assets.Plugins.jalvelixEngine;

/// <summary>
/// A game object of the actor system: a position and a list of components. Components start on
/// their first update (ActorComponent.update); one that removes itself while the list is updated
/// neither skips nor repeats another.
/// </summary>
public class Actor
{
	public float px;
	public float py;
	public string name = string.Empty;
	public bool enabled = true;
	public bool started;
	public bool destroyed;
	public bool doNotDestroyFlag;

	public RenderComponent renderComponent;
	public PhysicComponent physicComponent;

	private VectorFlash<ActorComponent> _components = new VectorFlash<ActorComponent>();

	public Actor()
	{
	}

	public virtual ActorComponent addComponent(ActorComponent component)
	{
		component.actor = this;
		_components.push(component);
		return component;
	}

	public virtual void removeComponent(ActorComponent component)
	{
		if (!component.destroyed)
		{
			component.destroy();
		}
		_components.remove(component);
	}

	/// <summary>The first live component of that class or of a subclass, or null.</summary>
	public ActorComponent getComponent(System.Type theClass)
	{
		for (int i = 0; i < _components.length; i++)
		{
			ActorComponent c = _components[i];
			if (!c.destroyed && Utils.myIsInstanceOfClass(c, theClass))
			{
				return c;
			}
		}
		return null;
	}

	public VectorFlash<ActorComponent> getComponentList(System.Type theClass, VectorFlash<ActorComponent> outputArray)
	{
		for (int i = 0; i < _components.length; i++)
		{
			ActorComponent c = _components[i];
			if (!c.destroyed && Utils.myIsInstanceOfClass(c, theClass))
			{
				outputArray.push(c);
			}
		}
		return outputArray;
	}

	public virtual void start()
	{
		started = true;
	}

	public virtual void update()
	{
		// A copy, so that a component removed during the loop changes nothing for the others.
		VectorFlash<ActorComponent> components = _components.slice();
		for (int i = 0; i < components.length; i++)
		{
			ActorComponent c = components[i];
			if (c.enabled && !c.destroyed)
			{
				c.update();
			}
		}
	}

	public virtual void refresh()
	{
		VectorFlash<ActorComponent> components = _components.slice();
		for (int i = 0; i < components.length; i++)
		{
			if (!components[i].destroyed)
			{
				components[i].refresh();
			}
		}
	}

	public virtual void destroy()
	{
		destroyed = true;
		while (_components.length > 0)
		{
			removeComponent(_components[_components.length - 1]);
		}
	}

	/// <summary>Hook that ActorPool calls when the actor goes into the pool.</summary>
	public virtual void OnPool()
	{
	}

	/// <summary>Hook that ActorPool calls when the actor comes out: it lives again.</summary>
	public virtual void OnUnPool()
	{
		enabled = true;
		destroyed = false;
	}
}
