/*
 * Builds a fixed registry of ModelFla entries, one per named static field, each made through
 * create so it is appended to ALL in declaration order with a running number from _id. Lookups
 * then go through ALL: getFromId scans by upper-cased name, getFromIndex reads by position, and
 * getFromModelAsset forwards an asset's docName to getFromId. Every miss returns the NULL sentinel
 * rather than null. Static initializers run top to bottom, so the collection and counter fields
 * must stay above the entries and LIST_MAINMENU must stay below them.
 */
using System;

namespace Assets.Plugins.Eldemex
{
    public class ModelFlaEnum
    {
        /// <summary>
        /// Holds every entry made by create, in declaration order. It has to be initialized before
        /// the first entry field, because create pushes into it during static initialization;
        /// declared below the entries, it would still be null when create runs.
        /// </summary>
        public static VectorFlash<ModelFla> ALL = new VectorFlash<ModelFla>();
        /// <summary>
        /// Sentinel returned by the lookups on a miss; it is built directly rather than through
        /// create, so it is not in ALL and takes no number from _id.
        /// </summary>
        public static ModelFla NULL = new ModelFla(-1, string.Empty, false);
        /// <summary>
        /// Running number handed to each create call; _id++ passes the current value and then
        /// increments, so the first entry gets 0, the second 1, and so on. Since ALL starts empty
        /// and each create pushes once, each entry's number equals its index in ALL.
        /// </summary>
        private static int _id = 0;

        /// <summary>
        /// First entry, so it receives number 0 and index 0 in ALL. Inserting or reordering fields
        /// renumbers every entry below, which changes what getFromIndex returns for a stored index.
        /// </summary>
        public static ModelFla JSB_INGAMEVISUALS_MK = create(_id++, "JSB_INGAMEVISUALS_MK", true);
        public static ModelFla JSB_BOSS1 = create(_id++, "JSB_BOSS1", true);
        public static ModelFla JSB_INGAMEVISUALS = create(_id++, "JSB_INGAMEVISUALS", true);
        public static ModelFla JSB_INGAMEVISUALS_BACKGROUNDS = create(_id++, "JSB_INGAMEVISUALS_BACKGROUNDS", true);

        //INTERFACE
        public static ModelFla JSB_INTERFACES_BACKGROUND = create(_id++, "JSB_INTERFACES_BACKGROUND", true);
        public static ModelFla JSB_INTERFACES_FOREGROUND = create(_id++, "JSB_INTERFACES_FOREGROUND", true);
        public static ModelFla JSB_INTERFACES_INGAME = create(_id++, "JSB_INTERFACES_INGAME", true);
        public static ModelFla JSB_INTERFACES_02 = create(_id++, "JSB_INTERFACES_02", true);
        public static ModelFla JSB_INTERFACES_PIRATE = create(_id++, "JSB_INTERFACES_PIRATE", true);
        public static ModelFla JSB_INTERFACES_ALBUMS = create(_id++, "JSB_INTERFACES_ALBUMS", true);
        public static ModelFla JSB_INTERFACES_CREDITSPARTY = create(_id++, "JSB_INTERFACES_CREDITSPARTY", true);
        public static ModelFla JSB_MAPCAVERN_ROUNDTUNNEL = create(_id++, "JSB_MAPCAVERN_ROUNDTUNNEL", true);
        public static ModelFla JSB_INGAMEVISUALS_EXPERIMENTSUNITY = create(_id++, "JSB_INGAMEVISUALS_EXPERIMENTSUNITY", true);
        
        public static ModelFla JSB_INTERFACES_INTROCONTROLS = create(_id++, "JSB_INTERFACES_INTROCONTROLS", true);
        public static ModelFla JSB_MAPFX = create(_id++, "JSB_MAPFX", true);
        public static ModelFla JSB_MAPFRIENDS = create(_id++, "JSB_MAPFRIENDS", true);
        public static ModelFla JSB_INTERFACES_OPTIONS = create(_id++, "JSB_INTERFACES_OPTIONS", true);
        public static ModelFla JSB_INTERFACES_MULTIPLAYER = create(_id++, "JSB_INTERFACES_MULTIPLAYER", true);
        public static ModelFla JSB_INTERFACES_MAINMENU = create(_id++, "JSB_INTERFACES_MAINMENU", true);
        public static ModelFla JSB_INTERFACES_MAINMENUSTORYSELECTCHAPTER = create(_id++, "JSB_INTERFACES_MAINMENUSTORYSELECTCHAPTER", true);
        public static ModelFla JSB_INTERFACES_MAINMENUPROGRESS = create(_id++, "JSB_INTERFACES_MAINMENUPROGRESS", true);
        public static ModelFla JSB_INTERFACES_NEWPLAYER = create(_id++, "JSB_INTERFACES_NEWPLAYER", true);
        public static ModelFla JSB_INTERFACES_GAMEOVER = create(_id++, "JSB_INTERFACES_GAMEOVER", true);

        // GAME CONTENT
        public static ModelFla JSB_MAPTUTOAFTER = create(_id++, "JSB_MAPTUTOAFTER", false);
        /// <summary>
        /// This entry and the one above pass false as the last argument; every other entry passes
        /// true.
        /// </summary>
        public static ModelFla JSB_MAPPROMOEVENTSANDBOX = create(_id++, "JSB_MAPPROMOEVENTSANDBOX", false);
        public static ModelFla JSB_MAPPROMO = create(_id++, "JSB_MAPPROMO", true);
        public static ModelFla JSB_MAPTUTO = create(_id++, "JSB_MAPTUTO", true);

        public static ModelFla JSB_MAPPREPARADISE = create(_id++, "JSB_MAPPREPARADISE", true);

        public static ModelFla JSB_MAPCAVERN = create(_id++, "JSB_MAPCAVERN", true);
        public static ModelFla JSB_MAPCAVERN_BOSSOUT = create(_id++, "JSB_MAPCAVERN_BOSSOUT", true);
        public static ModelFla JSB_MAPCAVERN_BG_01 = create(_id++, "JSB_MAPCAVERN_BG_01", true);
        public static ModelFla JSB_MAPCAVERN_BG_02 = create(_id++, "JSB_MAPCAVERN_BG_02", true);
        public static ModelFla JSB_MAPCAVERN_BG_03 = create(_id++, "JSB_MAPCAVERN_BG_03", true);

        //MAP PARADISE
        public static ModelFla JSB_MAPPARADISE_ENTRY = create(_id++, "JSB_MAPPARADISE_ENTRY", true);
        public static ModelFla JSB_MAPPARADISE_BG_01 = create(_id++, "JSB_MAPPARADISE_BG_01", true);
        public static ModelFla JSB_MAPPARADISE_BG_02 = create(_id++, "JSB_MAPPARADISE_BG_02", true);
        public static ModelFla JSB_MAPPARADISE_BG_03 = create(_id++, "JSB_MAPPARADISE_BG_03", true);
        public static ModelFla JSB_MAPPARADISE = create(_id++, "JSB_MAPPARADISE", true);
        public static ModelFla JSB_MAPPARADISE_NEWGAME = create(_id++, "JSB_MAPPARADISE_NEWGAME", true);
        public static ModelFla JSB_MAPPARADISE_BG_04 = create(_id++, "JSB_MAPPARADISE_BG_04", true);
        public static ModelFla JSB_MAPPARADISE_BG_05 = create(_id++, "JSB_MAPPARADISE_BG_05", true);

        //MAP VOLCAN
        public static ModelFla JSB_MAPVOLCAN_ENTRY = create(_id++, "JSB_MAPVOLCAN_ENTRY", true);
        public static ModelFla JSB_MAPVOLCAN_ENTRY_BG_01 = create(_id++, "JSB_MAPVOLCAN_ENTRY_BG_01", true);
        public static ModelFla JSB_MAPVOLCAN_ENTRY_BG_02 = create(_id++, "JSB_MAPVOLCAN_ENTRY_BG_02", true);
        public static ModelFla JSB_MAPVOLCAN_ENTRY_BG_03 = create(_id++, "JSB_MAPVOLCAN_ENTRY_BG_03", true);
        public static ModelFla JSB_MAPVOLCAN_ENTRY_BG_04 = create(_id++, "JSB_MAPVOLCAN_ENTRY_BG_04", true);
        public static ModelFla JSB_MAPVOLCAN_ENTRY_BG_05 = create(_id++, "JSB_MAPVOLCAN_ENTRY_BG_05", true);

        public static ModelFla JSB_MAPVOLCAN_PART1 = create(_id++, "JSB_MAPVOLCAN_PART1", true);
        public static ModelFla JSB_MAPVOLCAN_PART1_BG_01 = create(_id++, "JSB_MAPVOLCAN_PART1_BG_01", true);
        public static ModelFla JSB_MAP_DARKHOLE = create(_id++, "JSB_MAP_DARKHOLE", true);
        public static ModelFla JSB_MAPVOLCAN_PART2 = create(_id++, "JSB_MAPVOLCAN_PART2", true);
        public static ModelFla JSB_MAPVOLCAN_PART2_BG_01 = create(_id++, "JSB_MAPVOLCAN_PART2_BG_01", true);

        public static ModelFla JSB_ELEVATOR_VOLCAN = create(_id++, "JSB_ELEVATOR_VOLCAN", true);
        public static ModelFla JSB_MAPCAVERN_LIGHT = create(_id++, "JSB_MAPCAVERN_LIGHT", true);
        public static ModelFla JSB_ELEVATOR_CAVERN = create(_id++, "JSB_ELEVATOR_CAVERN", true);

        //MAP INDUSTRY
        public static ModelFla JSB_MAPINDUSTRY_ENTRY = create(_id++, "JSB_MAPINDUSTRY_ENTRY", true);
        public static ModelFla JSB_MAPINDUSTRY_PART1 = create(_id++, "JSB_MAPINDUSTRY_PART1", true);
        public static ModelFla JSB_MAPINDUSTRY_PART2 = create(_id++, "JSB_MAPINDUSTRY_PART2", true);
        public static ModelFla JSB_MAPINDUSTRY_PART3 = create(_id++, "JSB_MAPINDUSTRY_PART3", true);
        public static ModelFla JSB_MAPINDUSTRY_PART3_OUTRO = create(_id++, "JSB_MAPINDUSTRY_PART3_OUTRO", true);
        public static ModelFla JSB_MAPINDUSTRY_PART4 = create(_id++, "JSB_MAPINDUSTRY_PART4", true);
        public static ModelFla JSB_MAPINDUSTRY_PART4_BG_01 = create(_id++, "JSB_MAPINDUSTRY_PART4_BG_01", true);
        public static ModelFla JSB_MAPINDUSTRY_PART5 = create(_id++, "JSB_MAPINDUSTRY_PART5", true);
        public static ModelFla JSB_MAPTOWER = create(_id++, "JSB_MAPTOWER", true);

        public static ModelFla JSB_INGAMEVISUALS_LUNARWHALE = create(_id++, "JSB_INGAMEVISUALS_LUNARWHALE", true);
        public static ModelFla JSB_INGAMEVISUALS_2 = create(_id++, "JSB_INGAMEVISUALS_2", true);
        public static ModelFla JSB_INGAMEVISUALS_BOSSBARRACUDA = create(_id++, "JSB_INGAMEVISUALS_BOSSBARRACUDA", true);
        public static ModelFla JSB_INGAMEVISUALS_TUTORIAL = create(_id++, "JSB_INGAMEVISUALS_TUTORIAL", true);

        public static ModelFla JSB_INGAMEVISUALS_PLESCOUNLOCKED = create(_id++, "JSB_INGAMEVISUALS_PLESCOUNLOCKED", true);
        public static ModelFla JSB_INGAMEVISUALS_BOSSNEWGAME = create(_id++, "JSB_INGAMEVISUALS_BOSSNEWGAME", true);
        public static ModelFla JSB_INGAMEVISUALS_CLOSETOME = create(_id++, "JSB_INGAMEVISUALS_CLOSETOME", true);

        public static ModelFla JSB_INGAMEVISUALS_FINALBOSS_1 = create(_id++, "JSB_INGAMEVISUALS_FINALBOSS_1", true);
        public static ModelFla JSB_INGAMEVISUALS_FINALBOSS_2 = create(_id++, "JSB_INGAMEVISUALS_FINALBOSS_2", true);

        public static ModelFla JSB_INGAMEVISUALS_TILLITSOVER = create(_id++, "JSB_INGAMEVISUALS_TILLITSOVER", true);

        // BOSS VOLCAN
        public static ModelFla JSB_INGAMEVISUALS_BOSSVOLCAN = create(_id++, "JSB_INGAMEVISUALS_BOSSVOLCAN", true);

        public static ModelFla JSB_INGAMEVISUALS_INTOTHEZONE = create(_id++, "JSB_INGAMEVISUALS_INTOTHEZONE", true);

        public static ModelFla JSB_INGAMEVISUALS_COOLFRIENDS = create(_id++, "JSB_INGAMEVISUALS_COOLFRIENDS", true);
        public static ModelFla JSB_INGAMEVISUALS_SPECTRA = create(_id++, "JSB_INGAMEVISUALS_SPECTRA", true);

        public static ModelFla JSB_INGAMEVISUALS_TRYTHIS = create(_id++, "JSB_INGAMEVISUALS_TRYTHIS", true);


        /// <summary>
        /// Built after all four referenced entries exist; placed above them, the array would
        /// capture null slots, because those static fields would still be unset. It does not go
        /// through create, so it adds nothing to ALL.
        /// </summary>
        public static ModelFla[] LIST_MAINMENU = new ModelFla[] {
            JSB_INTERFACES_MAINMENUPROGRESS,
            JSB_INTERFACES_MAINMENUSTORYSELECTCHAPTER,
            JSB_INTERFACES_MAINMENU,
            JSB_INTERFACES_ALBUMS
        };

        /// <summary>
        /// Makes the entry, appends it to ALL and returns it, so every field set through here can
        /// also be reached by name or index. The default for i_IsHD is never used by the shown
        /// calls, which all pass it.
        /// </summary>
        private static ModelFla create(int id, string idStr, bool i_IsHD = false)
        {
            var m = new ModelFla(id, idStr, i_IsHD);
            ALL.push(m);
            return m;
        }

        /// <summary>
        /// Linear scan over ALL that returns the first entry whose id equals the input, or NULL
        /// when none does. A null id throws at ToUpper.
        /// </summary>
        public static ModelFla getFromId(string id)
        {
            // Only the input is upper-cased, and the comparison with m.id is exact, so a match
            // needs the stored id to be in upper case, as every name passed to create is.
            var idUpper = id.ToUpper();

            for (var i = 0; i < ALL.length; i++)
            {
                var m = ALL[i];
                if (idUpper == m.id) return m;
            }

            return NULL;
        }

        public static ModelFla getFromIndex(int index)
        {
            // Out-of-range indexes give NULL instead of throwing. For example, with 3 entries,
            // index 3 or -1 returns NULL, while 2 returns the third entry.
            if (index >= ALL.length) return NULL;
            if (index < 0) return NULL;

            return ALL[index];
        }

        /// <summary>
        /// Resolves an asset by its docName through getFromId, so the same upper-casing applies and
        /// an unknown name gives NULL.
        /// </summary>
        public static ModelFla getFromModelAsset(ModelFlaAsset m)
        {
            return getFromId(m.docName);
        }

    }
}
