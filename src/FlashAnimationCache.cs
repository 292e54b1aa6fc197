/*
 * Pools FlashAnimation instances in one list per model index, in an array sized by
 * ModelFlashAnimationEnum.getNum(). GetFactoryObject takes the oldest idle instance for a model,
 * or builds a new one stamped with its index. AddToCache files an instance back under its
 * idInCache. _activeCacheId records which slots have been filled, so ClearCache, reportLangChanged
 * and GetNbInCache visit only those.
 */
using Assets.Plugins.Eldemex;
using Assets.Plugins.jalvelix.jalvelixEngine.animation;
using UnityEngine;


public class FlashAnimationCache
{
    VectorFlash<FlashAnimation>[] _cache;
    VectorFlash<int> _activeCacheId;

    public FlashAnimationCache()
    {
        _cache = new VectorFlash<FlashAnimation>[ModelFlashAnimationEnum.getNum()];
        _activeCacheId = new VectorFlash<int>();
    }

    public FlashAnimation GetFactoryObject(ModelFlashAnimation modelAnim)
    {
        FlashAnimation result;

        int id = modelAnim.index;
        if (id <= -1)
        {
            Debug.LogError("Index error for " + modelAnim.id);
        }
        VectorFlash<FlashAnimation> cacheOfId = _cache[id];
        if (cacheOfId != null && cacheOfId.length > 0)
        {
            // shift takes from the front while AddToCache pushes at the back, so the oldest idle
            // instance is reused first.
            result = cacheOfId.shift();
        }
        else
        {
            result = createFlashInstance(modelAnim);
            // Stamping the index lets AddToCache file the instance under the right slot later.
            result.idInCache = id;
        }

        return result;
    }

    public static FlashAnimation createFlashInstance(ModelFlashAnimation modelAnim)
    {
        return createFlashInstance(modelAnim.modelFla, modelAnim.id);
    }

    /// <summary>
    /// Builds a new instance from the asset metadata of modelFla, looked up by class name; the
    /// cache is not consulted.
    /// </summary>
    public static FlashAnimation createFlashInstance(ModelFla modelFla, string className)
    {
        MetaFla metaFla = EldemexFlashManager.getInstance().metaFlaGroup.getMetaFlaFromModel(modelFla);
        MetaDisplayObject metaDisplayObject = metaFla.modelFlaAsset.getMetaDisplayObject(className);

        FlashAnimation anim = new FlashAnimation();
        anim.LoadFromMeta(metaDisplayObject);

        return anim;
    }

    public void AddToCache(FlashAnimation gameElement)
    {
        int id = gameElement.idInCache;
        VectorFlash<FlashAnimation> cacheOfId = _cache[id];
        // Slot lists are created on the first return to the cache, not at construction.
        if (cacheOfId == null)
        {
            this._cache[id] = new VectorFlash<FlashAnimation>();
            cacheOfId = _cache[id];
        }
        cacheOfId.push(gameElement);
        // addIfNotIn keeps each index once, however many instances come back.
        _activeCacheId.addIfNotIn(id);

    }
    public int GetNbInCacheById(int id)
    {
        VectorFlash<FlashAnimation> cacheOfId = _cache[id];
        return cacheOfId == null ? 0 : cacheOfId.length;
    }

    public void ClearCache()
    {
        VectorFlash<FlashAnimation> currentCache;
        FlashAnimation currentFlashAnimation;
        for (int i = 0; i < _activeCacheId.length; i++)
        {
            currentCache = _cache[_activeCacheId[i]];
            // Each idle instance is handed to FlashDisplayObjectCache; the slot list stays
            // allocated but empty, and the active ids are then forgotten.
            while (currentCache.length > 0)
            {
                currentFlashAnimation = currentCache.pop();
                FlashDisplayObjectCache.CacheDisplayObject(currentFlashAnimation);
            }
            currentCache.clear();
        }
        _activeCacheId.clear();
    }
    public void reportLangChanged()
    {
        VectorFlash<FlashAnimation> currentCache;
        for (int i = 0; i < _activeCacheId.length; i++)
        {

            currentCache = _cache[_activeCacheId[i]];
            // Only idle cached instances are told; instances in use are not reached here.
            for (int j = 0; j < currentCache.Length; j++)
            {
                currentCache[j].ReportLanguageChanged();
            }

        }
    }

    public int GetNbInCache()
    {
        int nbInCache = 0;
        for (int i = 0; i < _activeCacheId.length; i++)
        {
            nbInCache += GetNbInCacheById(_activeCacheId[i]);
        }
        return nbInCache;
    }
}
