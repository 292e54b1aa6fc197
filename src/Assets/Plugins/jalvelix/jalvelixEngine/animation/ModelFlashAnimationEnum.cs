/*
 * Keeps a static registry of named flash animations: create gives each new animation its position
 * in ALL as its index, appends it, and records the first animation per id in dictQuickAccess.
 * Lookups go by id through the dictionary, falling back to a linear scan of ALL, or by index with
 * bounds checks. Both lookups return NULL when nothing matches.
 */
namespace Assets.Plugins.jalvelix.jalvelixEngine.animation
{
    using Assets.Plugins.Eldemex;
    using UnityEngine;

    public partial class ModelFlashAnimationEnum
    {
        public static ModelFlashAnimation FX_MAPCAVERN_HELICO_SAD_2_ANIM;
        public static ModelFlashAnimation FX_MAPCAVERN_HELICO_SAD_1_ANIM;
        public static ModelFlashAnimation FX_BIRD_FLY_ANIM;
        public static ModelFlashAnimation FX_CAVERNBOSS_CLIMBUP_ANIM;
        public static ModelFlashAnimation FX_CAVERNBOSS_BACKGROUNDLOOP_ANIM;
        public static ModelFlashAnimation FX_MAPCAVERN_LIGHT_ANIM;
        public static ModelFlashAnimation FX_GREYWALLWITHCRACKS_ANIM;
        public static ModelFlashAnimation ENEMY_CIRCLE_FROM_EDGES_ANIM;
        public static ModelFlashAnimation ENEMY_FLAME_THROWER_ANIM;
        public static ModelFlashAnimation FX_TEXT_ANIM;
        public static ModelFlashAnimation FX_TRIANGLE_LASER_ANIM;
        public static ModelFlashAnimation ENEMY_RING_SHRINK_ANIM;
        public static ModelFlashAnimation FX_TRIANGLE_GLOW_APPEAR_ANIM;
        public static ModelFlashAnimation FX_TRIANGLE_GLOW_APPEAR_SMALL_ANIM;
        public static ModelFlashAnimation FX_TRIANGLE_GLOW_ANIM;
        public static ModelFlashAnimation FX_TRIANGLE_GLOW_SMALL_ANIM;

        public ModelFlashAnimationEnum()
        {
        }

        private static ModelFlashAnimation create(string id, ModelFla pModelFla)
        {
            // The index passed is the count before the push, so the first animation gets 0 and
            // each later one the next number, matching its slot for getFromIndex.
            ModelFlashAnimation item = new ModelFlashAnimation(id, pModelFla, ALL.Length);
            ALL.push(item);
            // A duplicate id is still appended to ALL and keeps its own index, but the dictionary
            // keeps pointing at the first animation with that id.
            if (dictQuickAccess.ContainsKey(id) == false)
            {
                dictQuickAccess.Add(item.id, item);
                return item;
            }
            Debug.Log("WARNING, duplicate ID " + id);
            return item;
        }

        public static ModelFlashAnimation createAndAddInArray(string id, ModelFla modelFla, VectorFlash<ModelBase> array)
        {
            ModelFlashAnimation item = create(id, modelFla);
            // The animation is recorded in both the global list and the caller's array.
            array.push(item);
            return item;
        }

        public static ModelFlashAnimation getFromId(string id)
        {
            if (dictQuickAccess.ContainsKey(id))
            {
                return dictQuickAccess[id];
            }
            // The scan covers entries missing from the dictionary and returns the earliest match
            // in ALL.
            for (int i = 0; i < ALL.length; i++)
            {
                ModelFlashAnimation t = ALL[i];
                if (id == t.id)
                {
                    return t;
                }
            }
            return NULL;
        }

        public static ModelFlashAnimation getFromIndex(int index)
        {
            // Valid indexes run from 0 to getNum() - 1; with 3 entries, both 3 and -1 give NULL.
            if (index >= ALL.length)
            {
                return NULL;
            }
            if (index < 0)
            {
                return NULL;
            }
            return ALL[index];
        }

        public static int getNum()
        {
            return ALL.Length;
        }
    }
}
