/*
 * Pairs an id with its ModelFla source and a cache slot index, -1 by default. isEmpty compares
 * that index with the EMPTY entry's, and createFlashInstance builds an uncached instance.
 */
using Assets.Plugins.Eldemex;
using Assets.Plugins.jalvelix.jalvelixEngine.animation;

public class ModelFlashAnimation : ModelBase
{

    public ModelFla modelFla;
    public int index = -1;
    public ModelFlashAnimation(string pId, ModelFla pModelFla, int pIndex) : base(pId)
    {
        this.modelFla = pModelFla;
        index = pIndex;
    }

    public bool isEmpty()
    {
        return this.index == ModelFlashAnimationEnum.EMPTY.index;
    }

    public FlashAnimation createFlashInstance()
    {
        return FlashAnimationCache.createFlashInstance(this);
    }
}
