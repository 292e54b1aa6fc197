using UnityEngine;

namespace Assets.Plugins.Eldemex
{
    /// <summary>
    /// One MetaFla for each entry of ModelFlaEnum.ALL, found by the entry's index.
    /// </summary>
    public class MetaFlaGroup
    {
        private MetaFla[] _metaFlas;

        public MetaFlaGroup(GameObject goParent)
        {
            _metaFlas = new MetaFla[ModelFlaEnum.ALL.length];
            for (int i = 0; i < _metaFlas.Length; i++)
            {
                _metaFlas[i] = new MetaFla(ModelFlaEnum.ALL[i], goParent);
            }
        }

        public MetaFla getMetaFlaFromModel(ModelFla modelFla)
        {
            return _metaFlas[modelFla.index];
        }
    }
}
