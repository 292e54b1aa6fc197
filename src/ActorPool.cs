/*
 * Holds idle actors in a first-in, first-out queue: Pool enqueues one and calls its OnPool hook,
 * and Unpool dequeues the oldest and calls OnUnPool, or returns null when empty.
 */
using System.Collections.Generic;

public class ActorPool<T> where T : Actor
{
    Queue<T> m_Pool = default;

    public ActorPool()
    {
        m_Pool = new Queue<T>();
    }

    public void Pool(T toPool)
    {
        m_Pool.Enqueue(toPool);
        toPool.OnPool();
    }

    public T Unpool()
    {
        T toUnpool = null;

        if (m_Pool.Count > 0)
        {
            toUnpool = m_Pool.Dequeue();
            toUnpool.OnUnPool();
        }

        return toUnpool;
    }

    public int Size { get { return m_Pool.Count; } }
}
