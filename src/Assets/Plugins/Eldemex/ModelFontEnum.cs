/*
 * Registers the available fonts as ModelFont entries in ALL, numbered by creation order. Fonts can
 * be resolved by id, by index, or by matching a text field's font name against each entry's
 * shortcut id; every miss returns the NULL sentinel, which is not in ALL.
 */
using TMPro;

namespace Assets.Plugins.Eldemex
{
    class ModelFontEnum
    {
        public static VectorFlash<ModelFont> ALL = new VectorFlash<ModelFont>();
        public static ModelFont NULL = new ModelFont(-1, string.Empty, string.Empty, string.Empty);
        private static int _id = 0;

        public static ModelFont NEXA_BOLD = create("NexaBold", "NexaBold", "bold");
        public static ModelFont NEXA_LIGHT = create("NexaLight", "NexaLight", "light");
        public static ModelFont NOTO = create("Noto", "Noto", "noto");

        private static ModelFont create(string idStr, string fontToUseId, string shortcutId)
        {
            var m = new ModelFont(_id++, idStr, fontToUseId, shortcutId);
            ALL.push(m);
            return m;
        }

        /// <summary>
        /// Compares without regard to case; an unknown id returns NULL.
        /// </summary>
        public static ModelFont getFromId(string id)
        {
            for (var i = 0; i < ALL.length; i++)
            {
                var m = ALL[i];
                if (string.Equals(id, m.id, System.StringComparison.OrdinalIgnoreCase)) return m;
            }

            return NULL;
        }

        public static ModelFont getFromTextField(TextField txt)
        {
            // The font name is lowered and checked for each shortcutId as a substring, and the
            // first match in ALL order wins. For example, "NexaBold SDF" becomes "nexabold sdf",
            // which contains "bold", so NEXA_BOLD is returned.
            var name = txt.fontName.ToLower();

            for (var i = 0; i < ALL.length; i++)
            {
                var m = ALL[i];
                if (name.Contains(m.shortcutId)) return m;
            }

            return NULL;
        }

        public static ModelFont getFromIndex(int index)
        {
            if (index >= ALL.length) return NULL;
            if (index < 0) return NULL;
            return ALL[index];
        }
    }
}
