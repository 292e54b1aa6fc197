/*
 * Hands out DisplayObjectMonoBehavior components for DisplayObjects during a batch and returns
 * flagged ones to a reuse list when the batch ends. addToBatch first reuses the object's own
 * component, then a cached one, and only then creates a new GameObject. endBatch moves each active
 * component marked willBeAutoCache under a shared pool GameObject and ticks the rest. The pool
 * GameObject is created on first use under the manager's main GameObject. clear destroys it and
 * empties both lists.
 */
using UnityEngine;
using Assets.Plugins.Eldemex;

namespace Assets.Plugins.FlashDisplay
{
	public class DisplayObjectMonoBehaviorPool
	{
		private GameObject inactivePool;

		private VectorFlash<DisplayObjectMonoBehavior> active = new VectorFlash<DisplayObjectMonoBehavior>();
		private VectorFlash<DisplayObjectMonoBehavior> cached = new VectorFlash<DisplayObjectMonoBehavior>();

		public DisplayObjectMonoBehaviorPool()
		{
		}

		public DisplayObjectMonoBehavior addToBatch(DisplayObject d)
		{
			return popOrCreate(d);
		}

		public void endBatch()
		{
			cacheAll();
		}

		private void cacheAll()
		{
			// Removes entries in place while walking; the i-- keeps the loop from skipping the
			// element that splice shifts into slot i.
			for (int i = 0; i < active.length; ++i)
			{
				DisplayObjectMonoBehavior mono = active[i];
				if (mono.willBeAutoCache)
				{
					active.splice(i, 1);
					i--;
					cache(mono);
				}
				else
				{
					mono.tickCache();
				}
			}
		}

		private void cache(DisplayObjectMonoBehavior mono)
		{
			mono.gameObject.transform.SetParent(getPoolGO().transform);
			mono.cache();
			cached.push(mono);
		}

		/// <summary>
		/// Creates the pool GameObject lazily, so clear followed by another cache builds a fresh
		/// one.
		/// </summary>
		private GameObject getPoolGO()
		{
			if (inactivePool != null)
			{
				return inactivePool;
			}

			inactivePool = new GameObject();
			inactivePool.name = "DisplayObject Pool";
			inactivePool.transform.SetParent(EldemexFlashManager.getInstance().f2uMainGO.transform);
			return inactivePool;
		}

		/// <summary>
		/// If the pool GameObject was never created, this returns before the lists are touched.
		/// </summary>
		public void clear()
		{
			if (inactivePool == null)
			{
				return;
			}
			GameObject.Destroy(inactivePool);
			active.clear();
			cached.clear();
			inactivePool = null;
		}

		private DisplayObjectMonoBehavior popOrCreate(DisplayObject d)
		{
			// Unity's bool test on the component is false when it is null or destroyed. A
			// component still attached is reused without being pushed to active again.
			if (d.displyObjMono)
			{
				d.displyObjMono.uncache(d);
				return d.displyObjMono;
			}
			else
			{
				if (cached.length > 0)
				{
					DisplayObjectMonoBehavior mono = cached.pop();
					mono.uncache(d);
					active.push(mono);
					return mono;
				}
				else
				{
					return create(d);
				}
			}
		}

		private DisplayObjectMonoBehavior create(DisplayObject d)
		{
			GameObject go = new GameObject();
			DisplayObjectMonoBehavior mono = go.AddComponent<DisplayObjectMonoBehavior>();
			mono.uncache(d);
			active.push(mono);
			return mono;
		}
	}
}
