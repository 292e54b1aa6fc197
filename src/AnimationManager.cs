/*
 * Static front end over one shared FlashAnimationCache. createAnimation takes a cached or new
 * instance and names it with the model id. destroy hands an instance back, and
 * preloadAnimationBunch fills a model's slot ahead of use.
 */
using Assets.Plugins.Eldemex;
using Assets.Plugins.jalvelix.jalvelixEngine.animation;
using UnityEngine;

public class AnimationManager
{
    public static FlashAnimationCache factoryCache = new FlashAnimationCache();

    public AnimationManager()
    {
    }

    public static FlashAnimation createAnimation(ModelFlashAnimation modelAnim)
    {
        FlashAnimation anim = factoryCache.GetFactoryObject(modelAnim);
        anim.name = modelAnim.id;
        return anim;
    }

    public static void preloadAnimationBunch(ModelFlashAnimation modelAnim, int num)
    {
        // Tops the slot up to num: num 5 with 2 cached creates 3, and once num is reached the
        // count is zero or less and nothing is made.
        int nbToCreate = num - factoryCache.GetNbInCacheById(modelAnim.index);
        for (int i = 0; i < nbToCreate; i++)
        {
            FlashAnimation animation = FlashAnimationCache.createFlashInstance(modelAnim);
            // Set before destroy because AddToCache files instances by idInCache.
            animation.idInCache = modelAnim.index;
            destroy(animation);
        }
    }

    public static void DEBUG_callCacheOnAnimRecur(DisplayObjectContainer anim)
    {
        // For this node and each descendant that has a meta sprite, sets its cacheLife to 0 and
        // calls onCache.
        if (anim.hasMetaGo)
        {
            anim.metaSpriteGo.cacheLife = 0;
            anim.metaSpriteGo.onCache();
        }

        for (int i = 0; i < anim.numChildren; i++)
        {
            DisplayObjectContainer animContainer = anim.getChildAt(i) as DisplayObjectContainer;
            if (animContainer != null)
            {
                DEBUG_callCacheOnAnimRecur(animContainer);
            }
            if (anim.getChildAt(i).hasMetaGo)
            {
                anim.getChildAt(i).metaSpriteGo.cacheLife = 0;
                anim.getChildAt(i).metaSpriteGo.onCache();
            }
        }
    }

    public static void destroy(FlashAnimation animation)
    {
        factoryCache.AddToCache(animation);
        DEBUG_ClearShapeObject(animation);
    }

    static void DEBUG_ClearShapeObject(FlashAnimation animation)
    {
    }
}
