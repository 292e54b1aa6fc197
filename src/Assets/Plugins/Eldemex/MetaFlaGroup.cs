using UnityEngine;

namespace Assets.Plugins.Eldemex
{
    /// <summary>
    /// One MetaFla for each entry of ModelFlaEnum.ALL, found by the entry's index, and one for NULL.
    /// </summary>
    public class MetaFlaGroup
    {
        private MetaFla[] _metaFlas;
        private MetaFla _nullMetaFla;

        public MetaFlaGroup(GameObject goParent)
        {
            _metaFlas = new MetaFla[ModelFlaEnum.ALL.length];
            for (int i = 0; i < _metaFlas.Length; i++)
            {
                _metaFlas[i] = new MetaFla(ModelFlaEnum.ALL[i], goParent);
            }
            _nullMetaFla = new MetaFla(ModelFlaEnum.NULL, goParent);
        }

        public MetaFla getMetaFlaFromModel(ModelFla modelFla)
        {
            // NULL (index -1) is in no slot: its own MetaFla, which loads nothing.
            return modelFla.isNull ? _nullMetaFla : _metaFlas[modelFla.index];
        }
    }
}
