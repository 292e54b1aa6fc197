using UnityEngine;

namespace Assets.Plugins.Eldemex
{
    /// <summary>
    /// The scene object that shows a shape's sprite; cacheLife counts the frames it may stay unused,
    /// and onCache puts it back under the SpritePool object.
    /// </summary>
    public class MetaCachedGO
    {
        public GameObject go;
        public int cacheLife;

        public MetaCachedGO(GameObject pGo)
        {
            go = pGo;
        }

        public void onCache()
        {
            GameObject pool = GameObject.Find("SpritePool");
            go.transform.SetParent(pool == null ? null : pool.transform);
        }
    }
}
