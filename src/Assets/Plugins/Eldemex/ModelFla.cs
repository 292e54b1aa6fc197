/*
 * Holds an id and flags for one model and builds its resource and asset-bundle paths by putting a
 * fixed folder name in front of that id.
 */
namespace Assets.Plugins.Eldemex
{
    public class ModelFla : ModelBase
    {
        public int index;  //index on file
        public bool isHD;

        public ModelFla(int pIndex, string pId,  bool i_IsHD = false) : base(pId)
        {
            index = pIndex;
            isHD = i_IsHD;
        }

        public string getPathSpriteCollectionData()
        {
            return "SpriteCollections/" + id;
        }

        public string getPathTexture()
        {
            return "FlashTexturePacker/" + id;
        }

        /// <summary>
        /// Returns the same path as getPathTexture, so texture and packer data share one location.
        /// </summary>
        public string getPathTexturePackerData()
        {
            return "FlashTexturePacker/" + id;
        }

        public string getPathToModelFlaAsset()
        {
            return "ModelFlaAsset/" + id;
        }

        public string getAssetBundlePath()
        {
            return "modelfla/" + id;
        }
    }
}
