/*
 * Describes one font: its index, the id used to find its resource files, a short id, and a slot
 * for a loaded TextMeshPro font asset. The two getters build Resources paths from fontToUseId.
 */
using TMPro;

namespace Assets.Plugins.Eldemex
{
    public class ModelFont : ModelBase
    {
        public int index;
        public string fontToUseId;
        public string shortcutId;
        public TMP_FontAsset tmpFont;

        public ModelFont(int pIndex, string idStr, string pFontToUseId, string pShortcutId)
            : base(idStr)
        {
            index = pIndex;
            fontToUseId = pFontToUseId;
            shortcutId = pShortcutId;
        }

        public string gettk2dFontDataResourcePath()
        {
            // For example, "NexaBold" gives "Fonts/NexaBolddata" here and "Fonts_TMP/NexaBold"
            // below.
            return "Fonts/" + fontToUseId + "data";
        }

        public string getTMPFontAssetsResourcePath()
        {
            return "Fonts_TMP/" + fontToUseId;
        }
    }
}
