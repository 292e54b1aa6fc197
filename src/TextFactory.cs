/*
 * Holds every piece of interface text as a public static TextInstance field, each built during
 * type initialization by setEnText or setAutoEnText. Both hand out consecutive integer ids from
 * the shared _id counter and register the English string for that id with the English language
 * model; setAutoEnText also keeps the instance in AUTO_TEXT so getTextInstance can find it later
 * by its autoId string. init builds two reflection tables, one from field name to instance and one
 * from id back to field name, then copies English into every language and fills the HODOR language
 * with dummy text, while tryToLoadDataFromBundles lets a language asset replace the text of each
 * language other than English and HODOR. getMsg turns an id into text in CRNT_LANG at the moment
 * it is called. Because ids come from declaration order, the position of each field decides its
 * id.
 */
using System;
using System.Collections;
using System.Reflection;

/// <summary>
/// Every member is static, so the id counter, the automatic list and the lookup tables are shared
/// by all callers. Field initializers run top to bottom when the type is initialized, which is why
/// the counter and AUTO_TEXT sit above the first text field: a counter declared below would be
/// reset to 0 by its own initializer after earlier fields had already taken ids, and a list
/// declared below would still be null when setAutoEnText pushed into it.
/// </summary>
public class TextFactory
{
	/// <summary>
	/// Maps each public TextInstance field's name to its instance, for example "NEW_GAME" to the
	/// instance with id 2. It stays null until init or the first name lookup builds it. Because it
	/// is public it can be set to null from outside, and the next lookup then rebuilds both tables.
	/// </summary>
	public static Hashtable dictOfVarName;
	/// <summary>
	/// Reverse map from a text's id to the name of the field that holds it, for example 0 to "NULL"
	/// and 1 to "CHAPTER_SELECT". It is always filled in the same pass as dictOfVarName. Ids handed
	/// out by GetNextTextId never appear here, because no field holds them.
	/// </summary>
	public static Hashtable dictOfVarNameByIndex;

	//---Current Language
	public static ModelLanguage CRNT_LANG = ModelLanguageEnum.ENGLISH;

	//---Automatic
	static VectorFlash<TextInstance> AUTO_TEXT = new VectorFlash<TextInstance>();


	//---Assign english text to ID
	static int _id = 0;
	/// <summary>
	/// Takes the next id, stores the English string for it in the English language model and
	/// returns an instance whose autoId is empty. Such instances are never added to AUTO_TEXT, so
	/// getTextInstance cannot find them; they are reached through their own field, through
	/// getTextInstanceFromStaticVariableName, or by id through getMsg.
	/// </summary>
	public static TextInstance setEnText(string english)
	{
		// Post-increment: the call receives the current counter value and leaves the counter one
		// higher. The first field, NULL, gets 0; CHAPTER_SELECT, NEW_GAME, TEST and STORY_MODE get
		// 1 to 4, and so on in declaration order, so inserting a field above another shifts the id
		// of every field below it by one, and any stored id number would then point at a different
		// text.
		int newId = _id++;

		// Only the English model is written here. The other languages receive this id's text from
		// the allCopyFromEnglish call in init, which runs only after every field initializer has
		// registered its string.
		ModelLanguageEnum.ENGLISH.addText(newId, english);

		// The empty autoId marks a text with no automatic key. The id is the value the language
		// models are keyed by, through addText here and through getText in getMsg.
		return new TextInstance(newId, string.Empty);
	}

	/// <summary>
	/// Same id allocation and English registration as setEnText, but the returned instance carries
	/// autoId and is also appended to AUTO_TEXT, which makes it findable by that string through
	/// getTextInstance. Nothing rejects a repeated autoId; if two entries shared one, the search
	/// would return the one pushed first.
	/// </summary>
	public static TextInstance setAutoEnText(string autoId, string english)
	{
		// The counter is shared with setEnText, so automatic and plain texts interleave in one id
		// sequence. For example, AUTO_GAIN_0 takes the id right after TIP_17 even though the tips
		// are plain texts.
		int newId = _id++;

		ModelLanguageEnum.ENGLISH.addText(newId, english);
	
		// The autoId string and the field name are separate values, and the search compares only
		// autoId. Renaming the field therefore leaves getTextInstance unaffected, while
		// getTextInstanceFromStaticVariableName follows the new field name.
		TextInstance autoText = new TextInstance(newId, autoId);
		// AUTO_TEXT grows in declaration order, which is also the order findTextInstanceFromAutoId
		// scans it in, so an earlier entry wins over a later one with the same autoId.
		AUTO_TEXT.push(autoText);

		return autoText;
	}

	/// <summary>
	/// Prepares text for use in three steps: builds the reflection tables, copies English into
	/// every language, then fills the HODOR language with its dummy text. The body reads static
	/// fields of this class, so all field initializers have run before it starts, and the English
	/// model already holds every declared text when the copy happens. A second call builds no
	/// tables if both exist, but it repeats the copy and the dummy fill.
	/// </summary>
	static public void init()
	{
		// Builds the name tables now instead of on the first lookup; if both tables already exist
		// this does nothing.
		checkToBuildInternalVariableNameTables();

		// Runs after every setEnText and setAutoEnText call made by the field initializers, so
		// each language starts as a copy of the complete English set, one entry per id.
		ModelLanguageEnum.allCopyFromEnglish();

		// Placed after the copy, so the copy cannot overwrite what the dummy fill writes into
		// HODOR.
		ModelLanguageEnum.HODOR.DEBUG_SetDummyText();
	}

	/// <summary>
	/// Walks ModelLanguageEnum.ALL by index and, for every language except English and HODOR, loads
	/// an asset named after the language's id from languageAssetFolder, copying its text into the
	/// model when the load yields a MetaLanguageAsset. A language whose asset is missing keeps
	/// whatever it already held, which after init is the copy of English. The loop has no early
	/// exit, so one missing asset does not stop the languages after it.
	/// </summary>
	public static void tryToLoadDataFromBundles()
	{
		for(int i=0; i<ModelLanguageEnum.ALL.length; i++)
		{
			ModelLanguage model = ModelLanguageEnum.ALL[i];

			// English is skipped because its text is the one the field initializers register and
			// the other languages are copied from it.
			if(model.isEquals(ModelLanguageEnum.ENGLISH))
				continue;

			// HODOR is skipped as well, so the dummy text set in init stays in place.
			if(model.isEquals(ModelLanguageEnum.HODOR))
				continue;

			// The file name is the language id followed by ".asset", so a model with id X is
			// looked up as X.asset in languageAssetFolder. The as-cast yields null both when
			// nothing is found and when the loaded object is not a MetaLanguageAsset, and both
			// cases are handled the same way below.
			MetaLanguageAsset aMetaLanguageAsset = AssetManager.LoadAssetFromBundleOrResourceSync(ModelLanguageEnum.languageAssetFolder, model.id+".asset") as MetaLanguageAsset;

			// A null result is skipped with no exception and no message, and the model keeps its
			// current text.
			if(aMetaLanguageAsset != null)
			{
				model.copyFromMetaAsset(aMetaLanguageAsset);
			}
		}
	}

	//---------------------------------------------------------------------------------
	//---
	//---------------------------------------------------------------------------------
	public static string getStaticVariableNameFromID(int i)
	{
		// Reverse lookup from an id to a field name, building the tables on first use.
		// getStaticVariableNameFromID(2) returns "NEW_GAME". An id that no field holds, such as a
		// negative one or one taken by GetNextTextId, returns null, because the Hashtable indexer
		// yields null for a missing key and the as-cast passes it on.
		checkToBuildInternalVariableNameTables();

		return dictOfVarNameByIndex[i] as string;
	}

	public static TextInstance getTextInstanceFromStaticVariableName(string name)
	{
		// Finds the instance held by the public field with exactly this name, building the tables
		// on first use. Keys compare as ordinary case-sensitive strings, so "NEW_GAME" finds the
		// instance with id 2, while "new_game" or the name of a field that is not a TextInstance
		// returns null.
		checkToBuildInternalVariableNameTables();

		return dictOfVarName[name] as TextInstance;
	}

	/// <summary>
	/// Turns an id into text in whichever language CRNT_LANG refers to at the moment of the call.
	/// Nothing is cached here, so assigning another language to CRNT_LANG changes every later
	/// result. Negative ids stop before the language is consulted: getMsg(-1) gives string.Empty,
	/// while getMsg(0) asks the current language for the text of the NULL field.
	/// </summary>
	public static string getMsg(int id)
	{
		// For an int, id <= -1 is the same test as id < 0. Only negative ids are caught here; an
		// id above the last one issued goes to the language model unchecked.
		if(id <= -1)
			return string.Empty;

		return CRNT_LANG.getText(id);
	}

	/// <summary>
	/// Public entry for lookups by autoId. It searches only texts created with setAutoEnText, never
	/// those from setEnText, even when a setEnText field has a name that looks like an automatic
	/// key, such as AUTO_DEBUG_LIVES.
	/// </summary>
	public static TextInstance getTextInstance(string id)
	{
		return findTextInstanceFromAutoId(id);
	}

	/// <summary>
	/// Linear scan of AUTO_TEXT starting from the first entry pushed, so each lookup takes time
	/// proportional to the number of automatic texts and returns the earliest match.
	/// </summary>
	static TextInstance findTextInstanceFromAutoId(string id)
	{
		for(int i=0; i<AUTO_TEXT.length; i++)
		{
			// String == compares values character by character with case, so "AUTO_CHALLENGE_0"
			// and "auto_challenge_0" are different keys.
			if(AUTO_TEXT[i].autoId == id)
				return AUTO_TEXT[i];
		}

		// Reached when no automatic text has the given autoId; the caller gets null, not an
		// exception, and must test for it.
		return null;
	}

	//---
	//---
	public static int GetNextTextId()
	{
		// Hands out the next id without registering any text or field for it, so the number is
		// used up: if the counter is n, this returns n and the next setEnText gets n + 1. Neither
		// lookup table nor any language model learns about the returned id here.
		return _id++;
	}

	/// <summary>
	/// Lazy guard shared by init and both name lookups. It tests the two tables separately and
	/// rebuilds both when either one is null, so the pair always comes from the same pass over the
	/// fields.
	/// </summary>
	static void checkToBuildInternalVariableNameTables()
	{
		if(dictOfVarName == null || dictOfVarNameByIndex == null)
			createInternalVariableNameTables();
	}

	/// <summary>
	/// Fills both tables in one reflection pass over the public fields of this class. Each call
	/// starts from new Hashtable objects, so a caller still holding an earlier table keeps its old
	/// contents.
	/// </summary>
	static void createInternalVariableNameTables()
	{
		dictOfVarName = new Hashtable();
		dictOfVarNameByIndex = new Hashtable();

		Type type = typeof(TextFactory);
		// GetFields with no binding flags returns public fields only, both instance and static.
		// The private counter and AUTO_TEXT are never visited, and the public Hashtables and
		// CRNT_LANG are visited but dropped by the type test below.
		FieldInfo[] fields = type.GetFields();

		foreach(FieldInfo field in fields)
		{
			// For a static field, FieldInfo.GetValue ignores its object argument, so passing the
			// Type works. The as-cast turns every value that is not a TextInstance, and any field
			// that is still null, into null.
			TextInstance text = field.GetValue(type) as TextInstance;

			if(text == null)
				continue;

			// Field names are unique within a class, so each name maps to exactly one instance.
			dictOfVarName[field.Name] = text;
			// Each field took its own number from the counter, so no entry overwrites another
			// here; for example id 0 maps to "NULL" and id 5 to "JOIN_X_ROOM".
			dictOfVarNameByIndex[text.id] = field.Name;
		}
	}


	//laisser vide, juste la pour que quand tu fais des new TextInstance, il sache se que je veux dire
	public static TextInstance NULL = setEnText(" ");


	//---chapter select

	public static TextInstance CHAPTER_SELECT = setEnText("chapter select");


	//---new game

	public static TextInstance NEW_GAME = setEnText("new game");

	//---Test
	public static TextInstance TEST = setEnText("TEST");

	//---story mode

	public static TextInstance STORY_MODE = setEnText("STORY MODE");
	/// <summary>
	/// Sixth text created, after NULL, CHAPTER_SELECT, NEW_GAME, TEST and STORY_MODE, so its id is
	/// 5. The [x] in the English string is stored as plain text; nothing in this class replaces it.
	/// </summary>
	public static TextInstance JOIN_X_ROOM = setEnText("ENTER PASSWORD FOR [x]");

	/// <summary>
	/// Ribbon titles start here at id 6 and run to 56; their descriptions below take 57 to 107, one
	/// description for each title.
	/// </summary>
	public static TextInstance RIBBON_TITLE_PLAYING_WITH_STRANGERS = setEnText("Making new friends bonus");
	public static TextInstance RIBBON_TITLE_PLAYING_WITH_FRIEND = setEnText("Old friends bonus");
	public static TextInstance RIBBON_TITLE_COMPLETE_CHALLENGE = setEnText("Challenge Completed");

	/// <summary>
	/// Its description is RIBBON_DESC_PLAYING_ONLINE_NO_FRIENDS. Titles and descriptions are paired
	/// only by the part of the name after RIBBON_TITLE_ or RIBBON_DESC_; nothing in this class
	/// links the two.
	/// </summary>
	public static TextInstance RIBBON_TITLE_PLAYING_ONLINE_NO_FRIENDS = setEnText("#foreveralone");

	/// <summary>
	/// From here to RIBBON_TITLE_RESCUE_10 the titles follow one another with no gaps in id,
	/// RIBBON_TITLE_NODASH taking 10 and RIBBON_TITLE_RESCUE_10 taking 56.
	/// </summary>
	public static TextInstance RIBBON_TITLE_NODASH = setEnText("What Dash?");
	public static TextInstance RIBBON_TITLE_DANGERZONE = setEnText("Danger Zone");
	public static TextInstance RIBBON_TITLE_NO_SHAPE_LEFT_BEHIND = setEnText("No Shape Left Behind");
	public static TextInstance RIBBON_TITLE_TEAM_CARRIER = setEnText("Team Carrier");
	public static TextInstance RIBBON_TITLE_SLOW_POKE = setEnText("Slow Poke");
	public static TextInstance RIBBON_TITLE_SOLE_SURVIVOR = setEnText("Sole Survivor");
	public static TextInstance RIBBON_TITLE_DONT_STOP = setEnText("Hyperactive");
	public static TextInstance RIBBON_TITLE_SPEED_KING = setEnText("Speed King");
	public static TextInstance RIBBON_TITLE_FIRST_BLOOD = setEnText("Only the good die young");
	public static TextInstance RIBBON_TITLE_ONLY_DEAD = setEnText("Go On Without Me");
	public static TextInstance RIBBON_TITLE_0_RIBBON = setEnText("You Were There Questionmark?");
	public static TextInstance RIBBON_TITLE_DREAM_TEAM = setEnText("All Star");
	public static TextInstance RIBBON_TITLE_POWER_PLAY = setEnText("Aced it!");
	public static TextInstance RIBBON_TITLE_MY_TURN = setEnText("I'm Helping!");
	public static TextInstance RIBBON_TITLE_STRONG_FINISH = setEnText("High Fives!");
	public static TextInstance RIBBON_TITLE_I_GOT_YOUR_BACK = setEnText("I Got Your Back, Buddy!");
	public static TextInstance RIBBON_TITLE_COME_GET_ME = setEnText("Righteous");
	public static TextInstance RIBBON_TITLE_CLOSE_SHAVE = setEnText("Close Shave");
	public static TextInstance RIBBON_TITLE_FIRST = setEnText("First");
	public static TextInstance RIBBON_TITLE_HUH_GUYS = setEnText("Huh... Guys?");
	public static TextInstance RIBBON_TITLE_SACRIFICE = setEnText("Sacrifice");
	public static TextInstance RIBBON_TITLE_DEADWEIGHT = setEnText("Dead Weight");
	public static TextInstance RIBBON_TITLE_ONEMORETIME = setEnText("One More Time");
	public static TextInstance RIBBON_TITLE_BAD_GAMEDESIGN = setEnText("Can't Catch a Break");
	public static TextInstance RIBBON_TITLE_DEATH_WISH = setEnText("Deathwish");
	public static TextInstance RIBBON_TITLE_SUPERVISOR = setEnText("An attempt was made");
	public static TextInstance RIBBON_TITLE_ROUGH_DAY = setEnText("Hang in there");
	public static TextInstance RIBBON_TITLE_NO_REMORSE = setEnText("No Remorse");
	public static TextInstance RIBBON_TITLE_SAVED_BY_THEBELL = setEnText("Saved by the bell");
	public static TextInstance RIBBON_TITLE_AW_CMON = setEnText("Aw... come on!");
	public static TextInstance RIBBON_TITLE_WAIT_WHAT = setEnText("Wait What");
	public static TextInstance RIBBON_TITLE_FEARLESS = setEnText("Fearless");
	public static TextInstance RIBBON_TITLE_NEVERSAYDIE = setEnText("The cheese stands alone");
	public static TextInstance RIBBON_TITLE_BFF = setEnText("BFF");
	/// <summary>
	/// RIBBON_TITLE_ON_THE_EDGE (id 44) comes before RIBBON_TITLE_GAMEOVER_COMEBACK (45), while the
	/// description list has them the other way round (96 and 95). The id gap between a title and
	/// its description is therefore not constant: 51 for NODASH (10 and 61), 52 for ON_THE_EDGE (44
	/// and 96), 50 for GAMEOVER_COMEBACK (45 and 95).
	/// </summary>
	public static TextInstance RIBBON_TITLE_ON_THE_EDGE = setEnText("Livin' On The Edge");
	public static TextInstance RIBBON_TITLE_GAMEOVER_COMEBACK = setEnText("Comeback Kids");
	public static TextInstance RIBBON_TITLE_LATE_TO_THE_PARTY = setEnText("Late to the party");
	/// <summary>
	/// The ten rescue tiers take ids 47 to 56 in declaration order, and each tier's numeral matches
	/// its position in that run; the matching descriptions are RIBBON_DESC_RESCUE_1 to
	/// RIBBON_DESC_RESCUE_10.
	/// </summary>
	public static TextInstance RIBBON_TITLE_RESCUE_1 = setEnText("Team Player");
	public static TextInstance RIBBON_TITLE_RESCUE_2 = setEnText("Team Player+");
	public static TextInstance RIBBON_TITLE_RESCUE_3 = setEnText("Team Player++");
	public static TextInstance RIBBON_TITLE_RESCUE_4 = setEnText("Savior");
	public static TextInstance RIBBON_TITLE_RESCUE_5 = setEnText("Savior+");
	public static TextInstance RIBBON_TITLE_RESCUE_6 = setEnText("Savior++");
	public static TextInstance RIBBON_TITLE_RESCUE_7 = setEnText("Hero");
	public static TextInstance RIBBON_TITLE_RESCUE_8 = setEnText("Hero+");
	public static TextInstance RIBBON_TITLE_RESCUE_9 = setEnText("Hero++");
	public static TextInstance RIBBON_TITLE_RESCUE_10 = setEnText("Show-Off");

	/// <summary>
	/// Descriptions begin here at id 57. This English string is the same as
	/// RIBBON_TITLE_COMPLETE_CHALLENGE's, but the two have separate ids, so a language can word
	/// them differently.
	/// </summary>
	public static TextInstance RIBBON_DESC_COMPLETE_CHALLENGE = setEnText("Challenge Completed");
	public static TextInstance RIBBON_DESC_PLAYING_WITH_STRANGERS = setEnText("Played online");
	public static TextInstance RIBBON_DESC_PLAYING_WITH_FRIEND = setEnText("Played with your friends. <3");

	public static TextInstance RIBBON_DESC_PLAYING_ONLINE_NO_FRIENDS = setEnText("Played online, ended up alone. :(");


	/// <summary>
	/// RIBBON_DESC_NODASH gets id 61; from here to RIBBON_DESC_RESCUE_10 (id 107) the descriptions
	/// follow one another with no gaps in id.
	/// </summary>
	public static TextInstance RIBBON_DESC_NODASH = setEnText("Completed the track without dashing");
	public static TextInstance RIBBON_DESC_DANGERZONE = setEnText("Dashed A LOT over pink zone");
	public static TextInstance RIBBON_DESC_NO_SHAPE_LEFT_BEHIND = setEnText("Rescued every friends once");
	public static TextInstance RIBBON_DESC_TEAM_CARRIER = setEnText("Reached a checkpoint alone");
	/// <summary>
	/// Numbers written in these descriptions, such as 10 dashes here or 150 dashes below, are
	/// display text only; this class keeps no value tied to them.
	/// </summary>
	public static TextInstance RIBBON_DESC_SLOW_POKE = setEnText("Dashed no more than 10 Times");
	public static TextInstance RIBBON_DESC_SOLE_SURVIVOR = setEnText("Completed the track alone");
	public static TextInstance RIBBON_DESC_DONT_STOP = setEnText("Didn't stop moving and never died");
	public static TextInstance RIBBON_DESC_SPEED_KING = setEnText("Dashed 150 times");
	public static TextInstance RIBBON_DESC_FIRST_BLOOD = setEnText("Broke first");
	public static TextInstance RIBBON_DESC_ONLY_DEAD = setEnText("Was the only dead shape when the track ended");
	public static TextInstance RIBBON_DESC_0_RIBBON = setEnText("Had 0 Feat");
	public static TextInstance RIBBON_DESC_DREAM_TEAM = setEnText("Everyone scored Rank A or better");
	public static TextInstance RIBBON_DESC_POWER_PLAY = setEnText("No rewinds were used");
	public static TextInstance RIBBON_DESC_MY_TURN = setEnText("Rescued a friend just after being rescued");
	public static TextInstance RIBBON_DESC_STRONG_FINISH = setEnText("Completed the track with everyone alive");
	public static TextInstance RIBBON_DESC_I_GOT_YOUR_BACK = setEnText("Rescued a friend just after he broke");
	public static TextInstance RIBBON_DESC_COME_GET_ME = setEnText("Stayed on the right side of the screen. A lot.");
	public static TextInstance RIBBON_DESC_CLOSE_SHAVE = setEnText("Rescued a friend on the edge of the screen");
	public static TextInstance RIBBON_DESC_FIRST = setEnText("Crossed the most checkpoints");
	public static TextInstance RIBBON_DESC_HUH_GUYS = setEnText("Broke 3 times without a friend rescuing you");
	public static TextInstance RIBBON_DESC_SACRIFICE = setEnText("Broke right after rescuing a friend");
	public static TextInstance RIBBON_DESC_DEADWEIGHT = setEnText("Got Rescued 3 Times");
	public static TextInstance RIBBON_DESC_ONEMORETIME = setEnText("Broke again just after being rescued");
	public static TextInstance RIBBON_DESC_BAD_GAMEDESIGN = setEnText("Went from full health to Break in no time");
	public static TextInstance RIBBON_DESC_DEATH_WISH = setEnText("Dashed into pink zones 3 times");
	public static TextInstance RIBBON_DESC_SUPERVISOR = setEnText("Did no rescue and crossed no check points");
	public static TextInstance RIBBON_DESC_ROUGH_DAY = setEnText("Spent most of your time broke or floating");
	public static TextInstance RIBBON_DESC_NO_REMORSE = setEnText("Let 3 of your friends float out of the screen");
	public static TextInstance RIBBON_DESC_SAVED_BY_THEBELL = setEnText("Was floating when a friend crossed a checkpoint");
	public static TextInstance RIBBON_DESC_AW_CMON = setEnText("Your last friend broke while you were floating");
	public static TextInstance RIBBON_DESC_WAIT_WHAT = setEnText("Got hit early in the track");
	public static TextInstance RIBBON_DESC_FEARLESS = setEnText("Rescued 3 friends while at 1 health");
	public static TextInstance RIBBON_DESC_NEVERSAYDIE = setEnText("All checkpoint crossed by an alone player");
	public static TextInstance RIBBON_DESC_BFF = setEnText("You and a friend rescued each other twice");
	public static TextInstance RIBBON_DESC_GAMEOVER_COMEBACK = setEnText("Completed a track after failing a challenge");
	public static TextInstance RIBBON_DESC_ON_THE_EDGE = setEnText("Spent most of your time at 1 health without breaking");
	public static TextInstance RIBBON_DESC_LATE_TO_THE_PARTY = setEnText("Joined mid-game");
	/// <summary>
	/// The rescue descriptions take ids 98 to 107. RIBBON_DESC_RESCUE_10 adds "or More", while the
	/// other nine each name an exact count.
	/// </summary>
	public static TextInstance RIBBON_DESC_RESCUE_1 = setEnText("Rescued 1 Friend");
	public static TextInstance RIBBON_DESC_RESCUE_2 = setEnText("Rescued 2 Friend");
	public static TextInstance RIBBON_DESC_RESCUE_3 = setEnText("Rescued 3 Friend");
	public static TextInstance RIBBON_DESC_RESCUE_4 = setEnText("Rescued 4 Friend");
	public static TextInstance RIBBON_DESC_RESCUE_5 = setEnText("Rescued 5 Friend");
	public static TextInstance RIBBON_DESC_RESCUE_6 = setEnText("Rescued 6 Friend");
	public static TextInstance RIBBON_DESC_RESCUE_7 = setEnText("Rescued 7 Friend");
	public static TextInstance RIBBON_DESC_RESCUE_8 = setEnText("Rescued 8 Friend");
	public static TextInstance RIBBON_DESC_RESCUE_9 = setEnText("Rescued 9 Friend");
	public static TextInstance RIBBON_DESC_RESCUE_10 = setEnText("Rescued 10 Friend or More");

	//spaceship select
	public static TextInstance COMPLETE_IN_STORY_MODE = setEnText("Complete in Story mode first");
	/// <summary>
	/// Follows COMPLETE_IN_STORY_MODE, the first text after the ribbons (id 108), so it takes 109.
	/// The [x] is a literal part of the string.
	/// </summary>
	public static TextInstance OBTAIN_BP = setEnText("Get [x] Beat Points");

	/// <summary>
	/// The requirement texts run from id 110 here to 117 at REQUIREMENT_COMPLETE_STORY_MODE.
	/// </summary>
	public static TextInstance REQUIREMENT_NO_DASH = setEnText("Complete a track without dashing (Challenge)");
	public static TextInstance REQUIREMENT_GET_RANK_B = setEnText("Get [x] Rank B");
	public static TextInstance REQUIREMENT_GET_RANK_A = setEnText("Get [x] Rank A");
	public static TextInstance REQUIREMENT_GET_RANK_S = setEnText("Get [x] Rank S");
	public static TextInstance REQUIREMENT_GET_RIBBONS = setEnText("Get [x] Feats");
	public static TextInstance REQUIREMENT_BEAT_CHALLENGE_RANK_A = setEnText("Get Rank A or better on all tracks in a challenge run");
	public static TextInstance REQUIREMENT_DASH = setEnText("Dash [x] times (Challenge)");
	public static TextInstance REQUIREMENT_COMPLETE_STORY_MODE = setEnText("Complete Story mode");

	/// <summary>
	/// Blank lines and comments between fields use up no ids, so REQUIREMENT_PARTY_MODE_15 takes
	/// 118, right after REQUIREMENT_COMPLETE_STORY_MODE.
	/// </summary>
	public static TextInstance REQUIREMENT_PARTY_MODE_15 = setEnText("Play Party mode for 15 minutes straight");

	public static TextInstance REQUIREMENT_PLAYLIST_20 = setEnText("Complete a playlist of 10 songs or more");
	public static TextInstance REQUIREMENT_PLAYLIST_BOSS_RUN = setEnText("Complete a playlist of all bosses");
	public static TextInstance REQUIREMENT_PLAY_CHALLENGES = setEnText("Complete [x] challenge");
	public static TextInstance REQUIREMENT_GET_RANK_S_EVERY_LEVEL = setEnText("Get Rank S on every track");
	public static TextInstance REQUIREMENT_FINISH_WITH_RANK_S_AND_NO_DASH = setEnText("Get Rank S without dashing");
	public static TextInstance REQUIREMENT_SAVE_FRIENDS = setEnText("Rescue [x] friends (Challenge)");


	//--- Remapping

	public static TextInstance KEYBOARD_CONTROL_FOR_PLAYER = setEnText("KEYBOARD - PLAYER [x]");
	/// <summary>
	/// Player labels carry [x] instead of a fixed number, so one id serves every player; the fixed
	/// "player 1" to "player 4" texts further down are separate entries with their own ids.
	/// </summary>
	public static TextInstance CONTROLLER_CONTROL_FOR_PLAYER = setEnText("CONTROLLER - PLAYER [x]");


	//--- Messages

	public static TextInstance QUESTION_ALREADY_COMPLETED_HEADER = setEnText("TRACK COMPLETED");
	/// <summary>
	/// The header, first line and second line of one prompt are separate fields with consecutive
	/// ids, grouped only by their shared name prefix, so each line can be translated on its own.
	/// </summary>
	public static TextInstance QUESTION_ALREADY_COMPLETED_MSG1 = setEnText("This track is already completed!");
	public static TextInstance QUESTION_ALREADY_COMPLETED_MSG2 = setEnText("Retry the whole track anyway?");


	public static TextInstance PLAYLIST_EMPTY_HEADER = setEnText("Oops...");
	public static TextInstance PLAYLIST_EMPTY_MSG1 = setEnText("Playlist is empty!");
	public static TextInstance PLAYLIST_EMPTY_MSG2 = setEnText("Add some tracks in your playlist!");

	public static TextInstance PLAYLIST_START_HEADER = setEnText("Start game");
	public static TextInstance PLAYLIST_START_MSG1 = setEnText("Ready to go!");
	public static TextInstance PLAYLIST_START_MSG2 = setEnText("Start game with that playlist?");

	//--- Stage Selecter

	public static TextInstance BY_ARTIST = setEnText("by [x]");

	//--- Controller Mapping

	public static TextInstance ID_PRESS_KEY = setEnText("Press Key");
	/// <summary>
	/// ID_PRESS_KEY and ID_PRESS_BUTTON are two distinct texts with neighbouring ids; which one is
	/// shown is decided outside this class.
	/// </summary>
	public static TextInstance ID_PRESS_BUTTON = setEnText("Press Btn");

	/// <summary>
	/// The four controller type labels take consecutive ids in the order NONE, KEYBOARD,
	/// CONTROLLER, ONLINE; nothing here maps them to input types.
	/// </summary>
	public static TextInstance CONTROLLER_TYPE_NONE = setEnText("NONE");
	public static TextInstance CONTROLLER_TYPE_KEY = setEnText("KEYBOARD");
	public static TextInstance CONTROLLER_TYPE_CONTROLLER = setEnText("CONTROLLER");
	public static TextInstance CONTROLLER_TYPE_ONLINE = setEnText("ONLINE");

	//--- Lobby

	public static TextInstance WAITING_CONNECTING_TO_SERVER = setEnText("connecting...");

	public static TextInstance WAITING_CONNECTING_TO_ROOM = setEnText("looking up players...");

	/// <summary>
	/// EMPTY holds the word "empty" as display text. It has no link to string.Empty or to the
	/// result getMsg returns for negative ids.
	/// </summary>
	public static TextInstance EMPTY = setEnText("empty");
	public static TextInstance LOCAL_PLAYER_READY = setEnText("LOCAL - READY!");
	public static TextInstance ONLINE_PLAYER_READY = setEnText("ONLINE - READY!");
	public static TextInstance ONLINE_WITH_FRIENDS = setEnText("FRIEND ROOM");
	public static TextInstance ONLINE_WITH_COMMUNITY = setEnText("COMMUNITY ROOM");
	/// <summary>
	/// LOCAL_WIRELESS has the same English as AUTO_LOCAL_1 further down. This one is reached only
	/// through its field or its id; the other can also be found by autoId.
	/// </summary>
	public static TextInstance LOCAL_WIRELESS = setEnText("LOCAL WIRELESS");

	//---Waiting for match
	public static TextInstance LOBBY_MATCH_STARTS_IN = setEnText("RUN STARTS IN ");
	public static TextInstance LOBBY_WAITING_NEXT_SONG = setEnText("WAITING FOR NEXT TRACK");
	public static TextInstance LOBBY_STARTING_SOON = setEnText("RUN STARTING SOON");

	//---Error Message Prompt
	public static TextInstance ERROR_MSG_GENERIC_ONLINE = setEnText("OOPS, SOMETHING WENT WRONG...");
	/// <summary>
	/// The error prompts share the ERROR_MSG_ prefix but are otherwise independent entries. None of
	/// them is an automatic text, so getTextInstance returns null for their names.
	/// </summary>
	public static TextInstance ERROR_MSG_ONLINE_TRY_AGAIN_STEAM = setEnText("Please check your Steam connection and try again later.");


	public static TextInstance ERROR_MSG_ONLINE_ERROR_JOINING = setEnText("There has been an error joining the match.");
	public static TextInstance ERROR_MSG_ONLINE_INACTIVITY_DESC = setEnText("It seems like you weren't actively playing.");
	public static TextInstance ERROR_MSG_ONLINE_INACTIVITY_DESC_2 = setEnText("You were kicked out of the game.");
	public static TextInstance ERROR_MSG_WAITING_HOST_DESC = setEnText("The game host just left, but we're fixing this up. Please wait.");
	public static TextInstance ERROR_MSG_WAITING_HOST_LEAVE = setEnText("... or don't. You can quit if you want, you are the master of your destiny.");

	public static TextInstance ERROR_MSG_HOST_LEFT = setEnText("GAME HOST LEFT");
	public static TextInstance ERROR_MSG_HOST_LEFT_DESC = setEnText("The game host has left, the game has been cancelled.");
	public static TextInstance ERROR_MSG_HOST_LEFT_DESC_2 = setEnText("Super sorry about that. :(");

	public static TextInstance ERROR_MSG_COMMUNICATION_ERROR = setEnText("A communication issue occured.");


	public static TextInstance ERROR_MSG_ONLINE_ROOM_FULL = setEnText("The room you attempted to join is full.");
	public static TextInstance ERROR_MSG_ONLINE_NO_ROOM_FOUND = setEnText("No valid room has been found.");
	public static TextInstance ERROR_MSG_ONLINE_GENERIC_MATCHMAKING = setEnText("An error occured with the online services.");

	/// <summary>
	/// Header, first line and second line of the offline prompt take three consecutive ids, in the
	/// same layout as the other prompts.
	/// </summary>
	public static TextInstance ERROR_MSG_STEAM_OFFLINE_HEADER = setEnText("OFFLINE");
	public static TextInstance ERROR_MSG_STEAM_OFFLINE_MSG1 = setEnText("You appear to be offline.");
	public static TextInstance ERROR_MSG_STEAM_OFFLINE_MSG2 = setEnText("Please check your Steam connection and try again.");


	//---Controller Popup
	public static TextInstance FIRST_CONTROLLER_HEADER = setEnText("NEW CONTROLLER");
	public static TextInstance FIRST_CONTROLLER_MSG1 = setEnText("A new controller has been detected.");
	public static TextInstance FIRST_CONTROLLER_MSG2 = setEnText("Set as new player?");

	public static TextInstance ASSIGN_NEW_CONTROLLER_HEADER = setEnText("ASSIGN NEW CONTROLLER");
	public static TextInstance ASSIGN_NEW_CONTROLLER_MSG1 = setEnText("Press any button on the controller you want to use.");
	public static TextInstance ASSIGN_NEW_CONTROLLER_MSG2 = setEnText("Escape to cancel");

	//---ThePauseMenu
	public static TextInstance LEAVE_STAGE_HEADER = setEnText("LEAVE TRACK");
	public static TextInstance LEAVE_STAGE_MSG1 = setEnText("You are about to leave this track.");
	/// <summary>
	/// LEAVE_STAGE_MSG2 and YOU_SURE_QUESTION both hold "You sure?" under different ids, so
	/// translating one does not change the other.
	/// </summary>
	public static TextInstance LEAVE_STAGE_MSG2 = setEnText("You sure?");


	public static TextInstance BACK_TO_MAP_HEADER = setEnText("BACK TO MAP");
	public static TextInstance BACK_TO_MAP_MSG1 = setEnText("You are about to go back to the map.");

	public static TextInstance RESTART_TRACK_HEADER = setEnText("RESTART TRACK");
	public static TextInstance RESTART_TRACK_MSG1 = setEnText("You are about restart the track.");

	public static TextInstance LEAVE_PARTY_MODE_HEADER = setEnText("LEAVE PARTY MODE");
	public static TextInstance LEAVE_PARTY_MODE_MSG1 = setEnText("You are about leave party mode.");

	public static TextInstance YOU_SURE_QUESTION = setEnText("You sure?");

	//---BackToTitlePopup

	public static TextInstance BACK_TO_TITLE_HEADER = setEnText("BACK TO TITLE");
	public static TextInstance BACK_TO_TITLE_MSG1 = setEnText("You are about to go back to title.");
	public static TextInstance LEAVE_CHALLENGE_HEADER = setEnText("LEAVE CHALLENGE");
	public static TextInstance LEAVE_PLAYLIST_HEADER = setEnText("LEAVE PLAYLIST");
	/// <summary>
	/// This line has no prompt prefix, so it sits apart from the LEAVE_ headers around it and can
	/// be used with any of them.
	/// </summary>
	public static TextInstance ALL_BP_WILL_BE_LOST = setEnText("All beat points earned during this track will be lost.");

	public static TextInstance QUIT_GAME_HEADER = setEnText("QUIT GAME");
	public static TextInstance QUIT_GAME_MSG1 = setEnText("You are about to quit this run.");
	public static TextInstance QUIT_GAME_MSG2 = setEnText("Go back to menu?");

	//---Boss
	public static TextInstance BOSS_1_TXT_1 = setEnText("There are no checkpoints in this level");
	/// <summary>
	/// The three boss lines take consecutive ids in reading order; only their field order ties them
	/// together.
	/// </summary>
	public static TextInstance BOSS_1_TXT_2 = setEnText("But I'm a nice guy");
	public static TextInstance BOSS_1_TXT_3 = setEnText("I'll give you extra health");

	//---Actions
	public static TextInstance ID_AXIS_X = setEnText("Axis X");
	public static TextInstance ID_AXIS_Y = setEnText("Axis Y");
	public static TextInstance ID_ACTION_UP = setEnText("Up");
	public static TextInstance ID_ACTION_LEFT = setEnText("Left");
	public static TextInstance ID_ACTION_RIGHT = setEnText("Right");
	public static TextInstance ID_ACTION_DOWN = setEnText("Down");
	/// <summary>
	/// The English for ID_ACTION_DASH is "TheOnlyButton". The field name and the displayed label
	/// differ, and lookups by name still use ID_ACTION_DASH.
	/// </summary>
	public static TextInstance ID_ACTION_DASH = setEnText("TheOnlyButton");
	public static TextInstance ID_ACTION_FIREWORK = setEnText("Firework");
	public static TextInstance ID_BACK = setEnText("Back");
	public static TextInstance ID_PAUSE = setEnText("Pause");
	public static TextInstance ID_OPTIONS = setEnText("Options");
	public static TextInstance ID_CONFIRM = setEnText("Confirm");
	public static TextInstance ID_PREVIOUS = setEnText("Previous");
	public static TextInstance ID_NEXT = setEnText("Next");
	public static TextInstance ID_ADD_REMOVE_SONG_PLAYLIST = setEnText("Add/Remove track");
	public static TextInstance ID_INVITE_FRIENDS = setEnText("Invite Friends");
	public static TextInstance ID_START_ONLINE_GAME = setEnText("Start game");
	public static TextInstance ID_SWITCH_CONTROLLER_APPLET = setEnText("Set controllers");

	//---Options
	public static TextInstance ID_OPTION_MUSIC = setEnText("Music");
	public static TextInstance ID_OPTION_SFX = setEnText("Sound FX");
	public static TextInstance ID_OPTION_FULLSCREEN = setEnText("Fullscreen");
	public static TextInstance ID_OPTION_RUMBLE_ENABLED = setEnText("Rumble Enabled");
	public static TextInstance ID_OPTION_RESOLUTION = setEnText("Resolution");
	public static TextInstance ID_OPTION_LANGUAGE = setEnText("Language");
	/// <summary>
	/// ID_OPTION_SCREEN_WHITE_FLASH displays as "Photosensitive Mode". As with every entry, the
	/// label shown comes from the string, and the field name is only the key the tables use.
	/// </summary>
	public static TextInstance ID_OPTION_SCREEN_WHITE_FLASH = setEnText("Photosensitive Mode");
	public static TextInstance ID_OPTION_ASSIST_MODE = setEnText("Easy story mode enabled");
	public static TextInstance ID_OPTION_STOP_ASKING_ASSIST = setEnText("Stop asking");
	public static TextInstance ID_OPTION_HACK_THE_MAINFRAME = setEnText("Hack the mainframe");

	//---Keyboard
	public static TextInstance ID_KEYBOARD_SPACE = setEnText("SPACE");
	public static TextInstance ID_KEYBOARD_ENTER = setEnText("ENTER");
	public static TextInstance ID_KEYBOARD_LEFT = setEnText("LEFT");
	public static TextInstance ID_KEYBOARD_UP = setEnText("UP");
	public static TextInstance ID_KEYBOARD_RIGHT = setEnText("RIGHT");
	public static TextInstance ID_KEYBOARD_DOWN = setEnText("DOWN");
	public static TextInstance ID_KEYBOARD_SHIFT = setEnText("SHIFT");
	/// <summary>
	/// Several key labels are shortened, and some end with a dot; the dot is part of the stored
	/// text and is copied to every language with it.
	/// </summary>
	public static TextInstance ID_KEYBOARD_BACKSPACE = setEnText("BackS");
	public static TextInstance ID_KEYBOARD_CAPS = setEnText("Caps");
	public static TextInstance ID_KEYBOARD_CTRL = setEnText("CTRL");
	public static TextInstance ID_KEYBOARD_TAB = setEnText("Tab");
	public static TextInstance ID_KEYBOARD_INSERT = setEnText("Ins.");
	public static TextInstance ID_KEYBOARD_HOME = setEnText("Home.");
	public static TextInstance ID_KEYBOARD_DELETE = setEnText("Del");
	public static TextInstance ID_KEYBOARD_END = setEnText("End");
	public static TextInstance ID_KEYBOARD_PAGEUP = setEnText("PagUp");
	public static TextInstance ID_KEYBOARD_PAGEDOWN = setEnText("PagD");
	public static TextInstance ID_KEYBOARD_NUMLOCK = setEnText("Num.L");

	// AUTO SAVE

	public static TextInstance PS4_SAVEFILE_TITLE = setAutoEnText("PS4_SAVEFILE_TITLE", "Just Shapes & Beats Saved Game");
	/// <summary>
	/// Automatic texts start in this section. For many of the setAutoEnText fields from here on,
	/// the autoId repeats the field name, so the same string finds the instance both through
	/// getTextInstance and through getTextInstanceFromStaticVariableName.
	/// </summary>
	public static TextInstance PS4_SAVEFILE_SUBTITLE = setAutoEnText("PS4_SAVEFILE_SUBTITLE", "Saved game file");
	public static TextInstance PS4_SAVEFILE_DETAIL = setAutoEnText("PS4_SAVEFILE_DETAIL", "Progress and customization data for Just Shapes & Beats.");

	public static TextInstance PS4_PRESENCE_IN_MENUS = setAutoEnText("PS4_PRESENCE_IN_MENUS", "In Menus");
	public static TextInstance PS4_PRESENCE_IN_STORY = setAutoEnText("PS4_PRESENCE_IN_STORY", "Playing Story Mode");
	public static TextInstance PS4_PRESENCE_IN_CHALLENGE_RUN = setAutoEnText("PS4_PRESENCE_IN_CHALLENGE_RUN", "Playing Challenge Run");
	public static TextInstance PS4_PRESENCE_IN_PARTY_MODE = setAutoEnText("PS4_PRESENCE_IN_PARTY_MODE", "Playing Party Mode");
	public static TextInstance PS4_PRESENCE_IN_PRACTICE = setAutoEnText("PS4_PRESENCE_IN_PRACTICE", "Playing Practice Mode");
	public static TextInstance PS4_PRESENCE_IN_PLAYLIST = setAutoEnText("PS4_PRESENCE_IN_PLAYLIST", "Playing Playlist");

	public static TextInstance PS4_PRESENCE_ONLINE = setAutoEnText("PS4_PRESENCE_ONLINE", "Playing Online");
	public static TextInstance PS4_ONLINE_SESSION_NAME = setAutoEnText("PS4_ONLINE_SESSION_NAME", "Just Shapes and Beats Challenge Run");
	public static TextInstance PS4_ONLINE_SESSION_STATUS = setAutoEnText("PS4_ONLINE_SESSION_STATUS", "Matchmaking");

	// TIPS

	public static TextInstance TIP_1 = setEnText("Your friends can join anytime by pressing : ");
	/// <summary>
	/// The tips go back to setEnText, so TIP_1 to TIP_17 can be reached by field name or id but not
	/// by autoId.
	/// </summary>
	public static TextInstance TIP_2 = setEnText("You can deactivate 'Casual mode' in the options menu!");
	public static TextInstance TIP_3 = setEnText("You can play any song when you play challenge runs online, even locked ones!");

	public static TextInstance TIP_4 = setEnText("Play challenge runs to unlock new songs!");
	public static TextInstance TIP_5 = setEnText("Remember, the pink, it's bad!");
	public static TextInstance TIP_6 = setEnText("Rescue your friends before they drift off the screen!");
	public static TextInstance TIP_7 = setEnText("All your friends will come back when you cross a Checkpoint!");
	public static TextInstance TIP_8 = setEnText("Broke and drifted off? No worries, you will come back at the next Checkpoint!");
	public static TextInstance TIP_9 = setEnText("Dig the music? Look up the artists, these are only a mere sample of their awesome work!");
	public static TextInstance TIP_10 = setEnText("Loud music can permanently damage your hearing, play responsibly!");
	public static TextInstance TIP_11 = setEnText("High fiving your friends between tracks can burn up to 200 calories a day!");
	public static TextInstance TIP_12 = setEnText("Bosses are mean, but we are not, you get extra health during those tracks!");
	public static TextInstance TIP_13 = setEnText("Casual mode is only available for the Story, it wouldn't be a challenge otherwise!");
	public static TextInstance TIP_14 = setEnText("All shapes are equal, but personally we like the pentagon more, just don't tell the others!");
	public static TextInstance TIP_15 = setEnText("Just want to have the music to light up your party? Let the game go into party mode!");
	public static TextInstance TIP_16 = setEnText("Done with the story mode? New tracks await in the Challenge runs!");
	public static TextInstance TIP_17 = setEnText("Be awesome to one another, rescue your friends and they'll get you back someday!");

	/// <summary>
	/// Automatic texts resume after the tips. AUTO_GAIN_0 takes the id right after TIP_17, because
	/// both kinds of text draw from one counter.
	/// </summary>
	public static TextInstance AUTO_GAIN_0 = setAutoEnText("AUTO_GAIN_0", "gain XP");
	public static TextInstance AUTO_MULTIPLAYER_0 = setAutoEnText("AUTO_MULTIPLAYER_0", "multiplayer");
	public static TextInstance AUTO_ONLINE_0 = setAutoEnText("AUTO_ONLINE_0", "online");
	public static TextInstance AUTO_CHALLENGE_0 = setAutoEnText("AUTO_CHALLENGE_0", "CHALLENGE");
	/// <summary>
	/// AUTO_CHALLENGE_0 and AUTO_CHALLENGE_1 differ only in letter case. The counter suffix in each
	/// autoId keeps entries with the same stem apart as separate keys.
	/// </summary>
	public static TextInstance AUTO_CHALLENGE_1 = setAutoEnText("AUTO_CHALLENGE_1", "challenge");

	// USER INTERFACE

	public static TextInstance AUTO_PROGRESS_0 = setAutoEnText("AUTO_PROGRESS_0", "PROGRESS");
	public static TextInstance AUTO_CREATE_0 = setAutoEnText("AUTO_CREATE_0", "CREATE A \nPRIVATE ROOM");
	public static TextInstance AUTO_CREATE_1 = setAutoEnText("AUTO_CREATE_1", "CREATE A \nPUBLIC ROOM");
	public static TextInstance AUTO_CREATE_2 = setAutoEnText("AUTO_CREATE_2", "CREATE A ROOM");
	public static TextInstance AUTO_CUSTOMIZATION_0 = setAutoEnText("AUTO_CUSTOMIZATION_0", "CUSTOMIZATION");
	public static TextInstance AUTO_ENTIRE_0 = setAutoEnText("AUTO_ENTIRE_0", "ENTIRE SOUNDTRACK");
	public static TextInstance AUTO_EXIT_0 = setAutoEnText("AUTO_EXIT_0", "EXIT GAME");
	/// <summary>
	/// autoIds such as AUTO_____0 keep a counter suffix after a run of underscores. A lookup must
	/// give the exact number of underscores, because == compares every character.
	/// </summary>
	public static TextInstance AUTO_____0 = setAutoEnText("AUTO_____0", "10%");
	public static TextInstance AUTO_EXPERT_0 = setAutoEnText("AUTO_EXPERT_0", "EXPERT");
	public static TextInstance AUTO_____1 = setAutoEnText("AUTO_____1", "28%");
	public static TextInstance AUTO_HARD_0 = setAutoEnText("AUTO_HARD_0", "HARD");
	public static TextInstance AUTO_LOCAL_0 = setAutoEnText("AUTO_LOCAL_0", "LOCAL COUCH");
	public static TextInstance AUTO___0 = setAutoEnText("AUTO___0", "- under development -");
	public static TextInstance AUTO_LOCAL_1 = setAutoEnText("AUTO_LOCAL_1", "LOCAL WIRELESS");
	public static TextInstance AUTO______0 = setAutoEnText("AUTO______0", "100% ");
	public static TextInstance AUTO_NORMAL_0 = setAutoEnText("AUTO_NORMAL_0", "NORMAL");
	public static TextInstance AUTO_ONLINE_1 = setAutoEnText("AUTO_ONLINE_1", "ONLINE");
	public static TextInstance AUTO_OPTIONS_0 = setAutoEnText("AUTO_OPTIONS_0", "OPTIONS");
	public static TextInstance AUTO_NON_STOP_0 = setAutoEnText("AUTO_NON_STOP_0", "non-stop playlist");
	public static TextInstance AUTO_PARTY_0 = setAutoEnText("AUTO_PARTY_0", "PARTY MODE");
	public static TextInstance AUTO_PLAYLIST_0 = setAutoEnText("AUTO_PLAYLIST_0", "PLAYLIST");
	public static TextInstance AUTO_____2 = setAutoEnText("AUTO_____2", "???");
	public static TextInstance AUTO_TUTORIAL_0 = setAutoEnText("AUTO_TUTORIAL_0", "TUTORIAL");
	public static TextInstance AUTO_CAVERN_0 = setAutoEnText("AUTO_CAVERN_0", "CAVERN");
	public static TextInstance AUTO_PARADISE_0 = setAutoEnText("AUTO_PARADISE_0", "PARADISE");
	public static TextInstance AUTO_ISLAND_0 = setAutoEnText("AUTO_ISLAND_0", "ISLAND");
	public static TextInstance AUTO_VOLCANO_0 = setAutoEnText("AUTO_VOLCANO_0", "VOLCANO");
	public static TextInstance AUTO_INDUSTRY_0 = setAutoEnText("AUTO_INDUSTRY_0", "INDUSTRY");
	public static TextInstance AUTO_TOWER_0 = setAutoEnText("AUTO_TOWER_0", "TOWER");
	public static TextInstance AUTO_EXTRAS_0 = setAutoEnText("AUTO_EXTRAS_0", "EXTRAS");
	public static TextInstance AUTO_RANDOM_0 = setAutoEnText("AUTO_RANDOM_0", "random disabled");
	public static TextInstance AUTO_RANDOM_1 = setAutoEnText("AUTO_RANDOM_1", "random enabled");
	public static TextInstance AUTO_SEARCH_0 = setAutoEnText("AUTO_SEARCH_0", "SEARCH A ROOM");
	public static TextInstance AUTO_STORY_0 = setAutoEnText("AUTO_STORY_0", "STORY");
	public static TextInstance AUTO_WITH_0 = setAutoEnText("AUTO_WITH_0", "WITH COMMUNITY");
	public static TextInstance AUTO_FRIENDS_0 = setAutoEnText("AUTO_FRIENDS_0", "FRIENDS");
	public static TextInstance AUTO_WORLDWIDE_0 = setAutoEnText("AUTO_WORLDWIDE_0", "WORLDWIDE");
	/// <summary>
	/// The two auto-save lines are separate entries with consecutive ids, and AUTO_THIS_0 ends with
	/// a space that belongs to the stored text.
	/// </summary>
	public static TextInstance AUTO_THIS_0 = setAutoEnText("AUTO_THIS_0", "This game uses auto-saving. ");
	public static TextInstance AUTO_DO_0 = setAutoEnText("AUTO_DO_0", "Do not turn off power while this icon is displayed.");
	public static TextInstance AUTO_CONTINUE_0 = setAutoEnText("AUTO_CONTINUE_0", "continue");
	public static TextInstance AUTO_THANK_0 = setAutoEnText("AUTO_THANK_0", "thank you for playing our demo!");
	public static TextInstance AUTO_A_0 = setAutoEnText("AUTO_A_0", "a game by");
	public static TextInstance AUTO_ELDEMEX_0 = setAutoEnText("AUTO_ELDEMEX_0", "ELDEMEX STUDIO");
	public static TextInstance AUTO_ELDEMEX_1 = setAutoEnText("AUTO_ELDEMEX_1", "eldemex studio");
	public static TextInstance AUTO_BACK_0 = setAutoEnText("AUTO_BACK_0", "back to Title Screen");
	public static TextInstance AUTO_JUST_0 = setAutoEnText("AUTO_JUST_0", "Just Shapes & Beats © 2018 Eldemex Studio. All Rights Reserved.");
	public static TextInstance AUTO_LET_S_0 = setAutoEnText("AUTO_LET_S_0", "LET'S PLAY");
	public static TextInstance AUTO_ACCEPT_0 = setAutoEnText("AUTO_ACCEPT_0", "accept");
	public static TextInstance AUTO_BACK_1 = setAutoEnText("AUTO_BACK_1", "back");
	public static TextInstance AUTO___1 = setAutoEnText("AUTO___1", "3 tracks in a row");
	public static TextInstance AUTO_RESULTS_0 = setAutoEnText("AUTO_RESULTS_0", "RESULTS");
	public static TextInstance AUTO_SELECT_0 = setAutoEnText("AUTO_SELECT_0", "SELECT DIFFICULTY");
	public static TextInstance AUTO_DASH_0 = setAutoEnText("AUTO_DASH_0", "dash");
	public static TextInstance AUTO_CUSTOMIZE_0 = setAutoEnText("AUTO_CUSTOMIZE_0", "customize");
	public static TextInstance AUTO_FIREWORKS_0 = setAutoEnText("AUTO_FIREWORKS_0", "fireworks");
	public static TextInstance AUTO______1 = setAutoEnText("AUTO______1", "(99)");
	public static TextInstance AUTO_JOIN_0 = setAutoEnText("AUTO_JOIN_0", "JOIN A ROOM");
	public static TextInstance AUTO_NO_0 = setAutoEnText("AUTO_NO_0", "no difficulty - no points - no breaks - just music!");
	public static TextInstance AUTO_BY_0 = setAutoEnText("AUTO_BY_0", "by ");
	public static TextInstance AUTO_ALBUM_0 = setAutoEnText("AUTO_ALBUM_0", "album");
	public static TextInstance AUTO_SONG_0 = setAutoEnText("AUTO_SONG_0", "track");
	public static TextInstance AUTO_ARTIST_0 = setAutoEnText("AUTO_ARTIST_0", "artist");
	public static TextInstance AUTO_DIFFICULTY_0 = setAutoEnText("AUTO_DIFFICULTY_0", "difficulty");
	public static TextInstance AUTO_SONG_1 = setAutoEnText("AUTO_SONG_1", "track details");
	public static TextInstance AUTO_WORLD_0 = setAutoEnText("AUTO_WORLD_0", "world");
	public static TextInstance AUTO_SELECT_1 = setAutoEnText("AUTO_SELECT_1", "select your difficulty");
	public static TextInstance AUTO_ENTER_0 = setAutoEnText("AUTO_ENTER_0", "enter");
	public static TextInstance AUTO_SECTION_0 = setAutoEnText("AUTO_SECTION_0", "section");
	public static TextInstance AUTO_CHAPTER_0 = setAutoEnText("AUTO_CHAPTER_0", "CHAPTER SELECTION");
	public static TextInstance AUTO_YES_0 = setAutoEnText("AUTO_YES_0", "yes");
	public static TextInstance AUTO_NO_1 = setAutoEnText("AUTO_NO_1", "no");
	public static TextInstance AUTO_CANCEL_0 = setAutoEnText("AUTO_CANCEL_0", "cancel");
	public static TextInstance AUTO_PRESS_0 = setAutoEnText("AUTO_PRESS_0", "PRESS ANY BUTTON TO START");
	public static TextInstance AUTO_PRESS_1 = setAutoEnText("AUTO_PRESS_1", "PRESS");
	public static TextInstance AUTO_TO_0 = setAutoEnText("AUTO_TO_0", "TO START");
	public static TextInstance AUTO_ESC_0 = setAutoEnText("AUTO_ESC_0", "Esc");
	public static TextInstance AUTO_OPTIONS_1 = setAutoEnText("AUTO_OPTIONS_1", "options");
	public static TextInstance AUTO_O_0 = setAutoEnText("AUTO_O_0", "O");
	public static TextInstance AUTO_C_0 = setAutoEnText("AUTO_C_0", "c");
	public static TextInstance AUTO_SELECT_2 = setAutoEnText("AUTO_SELECT_2", "select");
	public static TextInstance AUTO_START_0 = setAutoEnText("AUTO_START_0", "start");
	/// <summary>
	/// AUTO_P___0 to AUTO_P___3 are four separate labels, P.1 to P.4, with consecutive ids.
	/// </summary>
	public static TextInstance AUTO_P___0 = setAutoEnText("AUTO_P___0", "P.1");
	public static TextInstance AUTO_P___1 = setAutoEnText("AUTO_P___1", "P.2");
	public static TextInstance AUTO_P___2 = setAutoEnText("AUTO_P___2", "P.3");
	public static TextInstance AUTO_P___3 = setAutoEnText("AUTO_P___3", "P.4");
	public static TextInstance AUTO_PRESS_2 = setAutoEnText("AUTO_PRESS_2", "press");
	public static TextInstance AUTO_TO_1 = setAutoEnText("AUTO_TO_1", "to join");
	/// <summary>
	/// A \n in a string is a line break stored inside the text, so each language's copy of English
	/// keeps it until that language's own text replaces the string.
	/// </summary>
	public static TextInstance AUTO_HOLD_TO_0 = setAutoEnText("AUTO_HOLD_TO_0", "hold\nto join");
	public static TextInstance AUTO_HOLD_TO_LEAVE_0 = setAutoEnText("AUTO_HOLD_TO_LEAVE_0", "hold\nto leave");
	public static TextInstance AUTO_WAITING____0 = setAutoEnText("AUTO_WAITING____0", "waiting...");
	public static TextInstance AUTO_LVL_0 = setAutoEnText("AUTO_LVL_0", "lvl ");
	public static TextInstance AUTO_LET_S_1 = setAutoEnText("AUTO_LET_S_1", "LET'S PARTY");
	public static TextInstance AUTO_MATCHMAKING_0 = setAutoEnText("AUTO_MATCHMAKING_0", "MATCHMAKING");
	public static TextInstance AUTO_PARTY_1 = setAutoEnText("AUTO_PARTY_1", "PARTY BUILDER");
	public static TextInstance AUTO_EXPERT_DIFFICULTY_0 = setAutoEnText("AUTO_EXPERT_DIFFICULTY_0", "EXPERT\nDIFFICULTY");
	/// <summary>
	/// AUTO_HARD_1 has a space before its line break while AUTO_EXPERT_DIFFICULTY_0 has none; both
	/// spaces and breaks are part of the stored strings.
	/// </summary>
	public static TextInstance AUTO_HARD_1 = setAutoEnText("AUTO_HARD_1", "HARD \nDIFFICULTY");
	public static TextInstance AUTO_____3 = setAutoEnText("AUTO_____3", "200 %");
	public static TextInstance AUTO_ALL_0 = setAutoEnText("AUTO_ALL_0", "all completed");
	public static TextInstance AUTO_____4 = setAutoEnText("AUTO_____4", "100 %");
	public static TextInstance AUTO_REACH_0 = setAutoEnText("AUTO_REACH_0", "Reach Level 10 to Unlock");
	public static TextInstance AUTO_REACH_1 = setAutoEnText("AUTO_REACH_1", "Reach Level 5 to Unlock");
	public static TextInstance AUTO_LETSGO_0 = setAutoEnText("AUTO_LETSGO_0", "LET'S GO");
	public static TextInstance AUTO_SONG_UNLOCKED_0 = setAutoEnText("AUTO_SONG_UNLOCKED_0", "SONG UNLOCKED");

	//---Credits
	public static TextInstance AUTO_CREATED_0 = setAutoEnText("AUTO_CREATED_0", "CREATED AND DIRECTED BY:");
	/// <summary>
	/// From here on several credits entries pass an autoId that differs from the field name. The
	/// two lookups then need different keys for the same instance: getTextInstance needs the string
	/// argument, while getTextInstanceFromStaticVariableName needs the field name.
	/// </summary>
	public static TextInstance AUTO_SIMON_0 = setAutoEnText("AUTO_ALEX_0", "ALEX \"Lexo\" MORIN");
	public static TextInstance AUTO_PROGRAMMERS__0 = setAutoEnText("AUTO_PROGRAMMERS__0", "PROGRAMMERS:");
	public static TextInstance AUTO_ETIENNE_0 = setAutoEnText("AUTO_LUC_0", "LUC FORTIN");
	/// <summary>
	/// This entry and the next hold the same English under two different autoIds, so they are two
	/// ids that each language translates separately.
	/// </summary>
	public static TextInstance AUTO_SIMON_1 = setAutoEnText("AUTO_ALEX_1", "ALEX MORIN");
	public static TextInstance AUTO_SIMON_3 = setAutoEnText("AUTO_ALEX_3", "ALEX MORIN");
	public static TextInstance AUTO_OLIVIER_0 = setAutoEnText("AUTO_HUGO_0", "HUGO PELLETIER");
	public static TextInstance AUTO_SHAYNE_0 = setAutoEnText("AUTO_DEAN_0", "DEAN \"RAVEN\" HOLT");
	public static TextInstance AUTO_ART_0 = setAutoEnText("AUTO_ART_0", "ART / GRAPHIC DESIGN:");
	public static TextInstance AUTO_EMILIE_0 = setAutoEnText("AUTO_NADIA_0", "NADIA ROY");
	public static TextInstance AUTO_LEVEL_0 = setAutoEnText("AUTO_LEVEL_0", "LEVEL DESIGNERS:");
	public static TextInstance AUTO_PR_0 = setAutoEnText("AUTO_PR_0", "STUFF OF DUBIOUS RELEVANCE:");
	public static TextInstance AUTO_MIKE_0 = setAutoEnText("AUTO_SAM_0", "SAM GAUTHIER");
	public static TextInstance AUTO_GILDED_0 = setAutoEnText("AUTO_BRASSFELLOW_0", "BRASSFELLOW");
	public static TextInstance AUTO_CLEMENT_0 = setAutoEnText("AUTO_PAUL_0", "PAUL MORIN");
	public static TextInstance AUTO_HELENE_0 = setAutoEnText("AUTO_CLAIRE_0", "CLAIRE MORIN");
	public static TextInstance AUTO_ACCOUNTING__0 = setAutoEnText("AUTO_ACCOUNTING__0", "ACCOUNTING:");
	public static TextInstance AUTO_JANINE_0 = setAutoEnText("AUTO_RUTH_0", "RUTH MORIN");
	public static TextInstance AUTO_PR_1 = setAutoEnText("AUTO_PR_1", "PR AGENCY:");
	public static TextInstance AUTO_EVOLVE_0 = setAutoEnText("AUTO_EVOLVE_0", "EVOLVE PR");
	public static TextInstance AUTO_POPAGENDA_0 = setAutoEnText("AUTO_POPAGENDA_0", "POPAGENDA");
	public static TextInstance AUTO_LOCALIZATION_JP_0 = setAutoEnText("AUTO_LOCALIZATION_JP_0", "LOCALIZATION (JP)");
	public static TextInstance AUTO_KAKEHASHI_0 = setAutoEnText("AUTO_KAKEHASHI_0", "KAKEHASHI GAMES");
	public static TextInstance AUTO_QA_0 = setAutoEnText("AUTO_QA_0", "QA:");
	public static TextInstance AUTO_JACK_0 = setAutoEnText("AUTO_TOM_0", "TOM REYES");
	public static TextInstance AUTO_TRACKS_0 = setAutoEnText("AUTO_TRACKS_0", "TRACKS:");
	public static TextInstance AUTO_MUSIC_0 = setAutoEnText("AUTO_MUSIC_0", "AMBIANCE & UI MUSIC:");
	public static TextInstance AUTO_AVENZA_0 = setAutoEnText("AUTO_AVENZA_0", "AVENZA");
	public static TextInstance AUTO_AVENZA_1 = setAutoEnText("AUTO_AVENZA_1", "Wicked");
	/// <summary>
	/// Credits for each artist follow one pattern: a name entry with suffix _0, then one or two
	/// title entries with _1 or _2. Only the field order keeps them together.
	/// </summary>
	public static TextInstance AUTO_BIG_GIANT_CIRCLES_0 = setAutoEnText("AUTO_BIG_GIANT_CIRCLES_0", "BIG GIANT CIRCLES");
	public static TextInstance AUTO_BIG_GIANT_CIRCLES_1 = setAutoEnText("AUTO_BIG_GIANT_CIRCLES_1", "Houston - Sevcon - Vindicate me");
	public static TextInstance AUTO_BIG_GIANT_CIRCLES_2 = setAutoEnText("AUTO_BIG_GIANT_CIRCLES_2", "A Rose in a Field - Chip Zeal");
	public static TextInstance AUTO_BOSSFIGHT_0 = setAutoEnText("AUTO_BOSSFIGHT_0", "BOSSFIGHT");
	public static TextInstance AUTO_BOSSFIGHT_1 = setAutoEnText("AUTO_BOSSFIGHT_1", "Commando Steve - Milky Ways");
	public static TextInstance AUTO_CARDI_0 = setAutoEnText("AUTO_CARDI_0", "CARDI");
	public static TextInstance AUTO_CARDI_1 = setAutoEnText("AUTO_CARDI_1", "Lycanthropy");
	public static TextInstance AUTO_CHIPZEL_0 = setAutoEnText("AUTO_CHIPZEL_0", "CHIPZEL");
	public static TextInstance AUTO_CHIPZEL_1 = setAutoEnText("AUTO_CHIPZEL_1", "The Art of War -  Spectra - Tokyo Skies");
	public static TextInstance AUTO_DANIMAL_CANNON_0 = setAutoEnText("AUTO_DANIMAL_CANNON_0", "DANIMAL CANNON");
	public static TextInstance AUTO_DANIMAL_CANNON_1 = setAutoEnText("AUTO_DANIMAL_CANNON_1", "Long Live the New Fresh - The Lunar Whale");
	public static TextInstance AUTO_DANIMAL_CANNON_2 = setAutoEnText("AUTO_DANIMAL_CANNON_2", "Agrobacter");
	public static TextInstance AUTO_DANIMAL_CANNON_ZEF_0 = setAutoEnText("AUTO_DANIMAL_CANNON_ZEF_0", "DANIMAL CANNON & ZEF");
	public static TextInstance AUTO_DANIMAL_CANNON_ZEF_1 = setAutoEnText("AUTO_DANIMAL_CANNON_ZEF_1", "Corrupted - Chronos - Legacy - Logic Gatekeeper");
	public static TextInstance AUTO_EXCISION_0 = setAutoEnText("AUTO_EXCISION_0", "DESTROID");
	public static TextInstance AUTO_EXCISION_1 = setAutoEnText("AUTO_EXCISION_1", "Annihilate");
	public static TextInstance AUTO_FANTOMENK_0 = setAutoEnText("AUTO_FANTOMENK_0", "FANTOMENK");
	public static TextInstance AUTO_FANTOMENK_1 = setAutoEnText("AUTO_FANTOMENK_1", "FANTOMENK");
	public static TextInstance AUTO_KEVVIIIINNN_0 = setAutoEnText("AUTO_KEVVIIIINNN_0", "KEVVIIIINNN");
	public static TextInstance AUTO_KEVVIIIINNN_1 = setAutoEnText("AUTO_KEVVIIIINNN_1", "Yokuman");
	public static TextInstance AUTO_KUBBI_0 = setAutoEnText("AUTO_KUBBI_0", "KUBBI");
	public static TextInstance AUTO_KUBBI_1 = setAutoEnText("AUTO_KUBBI_1", "Cascade");
	public static TextInstance AUTO_KUBBI_2 = setAutoEnText("AUTO_KUBBI_2", "Ember - Warm Hugs in Court");
	public static TextInstance AUTO_LETS_BE_FRIEND_0 = setAutoEnText("AUTO_LETS_BE_FRIEND_0", "LET'S BE FRIEND");
	public static TextInstance AUTO_LETS_BE_FRIEND_1 = setAutoEnText("AUTO_LETS_BE_FRIEND_1", "FTW");
	public static TextInstance AUTO_NANOBII_0 = setAutoEnText("AUTO_NANOBII_0", "NANOBII");
	public static TextInstance AUTO_NANOBII_1 = setAutoEnText("AUTO_NANOBII_1", "Rainbow Road");
	public static TextInstance AUTO_NEVER_MODERN_TALK_0 = setAutoEnText("AUTO_NEVER_MODERN_TALK_0", "NEVER MODERN TALK");
	public static TextInstance AUTO_NITRO_FUN_0 = setAutoEnText("AUTO_NITRO_FUN_0", "NITRO FUN");
	public static TextInstance AUTO_NITRO_FUN_1 = setAutoEnText("AUTO_NITRO_FUN_1", "Cheat Codes - Final Boss - New Game");
	public static TextInstance AUTO_NOISESTORM_0 = setAutoEnText("AUTO_NOISESTORM_0", "NOISESTORM");
	public static TextInstance AUTO_NOISESTORM_1 = setAutoEnText("AUTO_NOISESTORM_1", "Barracuda");
	public static TextInstance AUTO_OMNITICA_0 = setAutoEnText("AUTO_OMNITICA_0", "OMNITICA");
	public static TextInstance AUTO_OMNITICA_1 = setAutoEnText("AUTO_OMNITICA_1", "Dubwoofer Substep");
	public static TextInstance AUTO_OMNITICA_2 = setAutoEnText("AUTO_OMNITICA_2", "I'm Being Reelistic");
	public static TextInstance AUTO_PEGBOY_NERDS_0 = setAutoEnText("AUTO_PEGBOY_NERDS_0", "PEGBOARD NERDS");
	public static TextInstance AUTO_PEGBOY_NERDS_1 = setAutoEnText("AUTO_PEGBOY_NERDS_1", "Try This");
	public static TextInstance AUTO_PIXL_0 = setAutoEnText("AUTO_PIXL_0", "PIXL");
	public static TextInstance AUTO_PIXL_1 = setAutoEnText("AUTO_PIXL_1", "Sugar Rush");
	public static TextInstance AUTO_PLESCO_0 = setAutoEnText("AUTO_PLESCO_0", "PLESCO");
	public static TextInstance AUTO_PLESCO_1 = setAutoEnText("AUTO_PLESCO_1", "Unlocked");
	public static TextInstance AUTO_SABREPULSE_0 = setAutoEnText("AUTO_SABREPULSE_0", "SABREPULSE");
	public static TextInstance AUTO_SABREPULSE_1 = setAutoEnText("AUTO_SABREPULSE_1", "Close to Me - First Crush - Termination Shock");
	public static TextInstance AUTO_SHAYNE_DALEY_0 = setAutoEnText("AUTO_SHAYNE_DALEY_0", "SHAWN DALEY");
	public static TextInstance AUTO_SHAYNE_DALEY_1 = setAutoEnText("AUTO_SHAYNE_DALEY_1", "Paper Dolls");
	public static TextInstance AUTO_SHIROBON_0 = setAutoEnText("AUTO_SHIROBON_0", "SHIROBON");
	public static TextInstance AUTO_SHIROBON_1 = setAutoEnText("AUTO_SHIROBON_1", "Into the Zone");
	public static TextInstance AUTO_SILVA_HOUND_0 = setAutoEnText("AUTO_SILVA_HOUND_0", "SILVA HOUND");
	public static TextInstance AUTO_SILVA_HOUND_1 = setAutoEnText("AUTO_SILVA_HOUND_1", "Cool Friends (Murtagh & Veschell Remix)");
	public static TextInstance AUTO_THE_IMMORTALS_0 = setAutoEnText("AUTO_THE_IMMORTALS_0", "THE IMMORTALS");
	public static TextInstance AUTO_THE_IMMORTALS_1 = setAutoEnText("AUTO_THE_IMMORTALS_1", "Mortal Kombat");
	public static TextInstance AUTO_TOKYO_MACHINE_0 = setAutoEnText("AUTO_TOKYO_MACHINE_0", "TOKYO MACHINE");
	public static TextInstance AUTO_TOKYO_MACHINE_1 = setAutoEnText("AUTO_TOKYO_MACHINE_1", "Hype");
	public static TextInstance AUTO_TRIP40_0 = setAutoEnText("AUTO_TRIP40_0", "TRIP40");
	public static TextInstance AUTO_TRIP40_1 = setAutoEnText("AUTO_TRIP40_1", "Clash");
	public static TextInstance AUTO_TRISTAM_0 = setAutoEnText("AUTO_TRISTAM_0", "TRISTAM");
	public static TextInstance AUTO_TRISTAM_1 = setAutoEnText("AUTO_TRISTAM_1", "T'ill it's Over");
	public static TextInstance AUTO_TRISTAM_2 = setAutoEnText("AUTO_TRISTAM_2", "Once Again");
	public static TextInstance AUTO_ZEF_0 = setAutoEnText("AUTO_ZEF_0", "ZEF");
	public static TextInstance AUTO_SOUND_0 = setAutoEnText("AUTO_SOUND_0", "SOUND FX:");
	public static TextInstance AUTO_HEXANY_0 = setAutoEnText("AUTO_HEXANY_0", "HEXANY AUDIO");
	public static TextInstance AUTO_TINY_HUMANS_0 = setAutoEnText("AUTO_TINY_HUMANS_0", "OUR TINY HUMANS:");
	public static TextInstance AUTO_VERY_0 = setAutoEnText("AUTO_VERY_0", "VERY SPECIAL THANKS TO:");
	public static TextInstance AUTO_SIGNIFICANT_0 = setAutoEnText("AUTO_SIGNIFICANT_0", "OUR SIGNIFICANT OTHERS FOR THEIR NIGH INFINITE PATIENCE AND UNDERSTANDING");
	public static TextInstance AUTO_LOIC_MAEVA_NORA_0 = setAutoEnText("AUTO_THEO_CHLOE_EMMA_0", "THEO-CHLOE-EMMA");
	public static TextInstance AUTO_LOIC_0 = setAutoEnText("AUTO_THEO_0", "THEO");
	public static TextInstance AUTO_MAEVA_0 = setAutoEnText("AUTO_CHLOE_0", "CHLOE");
	public static TextInstance AUTO_NORA_0 = setAutoEnText("AUTO_EMMA_0", "EMMA");
	public static TextInstance AUTO_ISAAC_LILY_TRISTAN_0 = setAutoEnText("AUTO_NOAH_ZOE_LEO_0", "NOAH-ZOE-LEO");
	public static TextInstance AUTO_ISAAC_0 = setAutoEnText("AUTO_NOAH_0", "NOAH");
	public static TextInstance AUTO_LILY_0 = setAutoEnText("AUTO_ZOE_0", "ZOE");
	public static TextInstance AUTO_TRISTAN_0 = setAutoEnText("AUTO_LEO_0", "LEO");
	public static TextInstance AUTO_LUCAS_ROSALIE_0 = setAutoEnText("AUTO_OSCAR_ALICE_0", "OSCAR-ALICE");
	public static TextInstance AUTO_LUCAS_0 = setAutoEnText("AUTO_OSCAR_0", "OSCAR");
	public static TextInstance AUTO_ROSALIE_0 = setAutoEnText("AUTO_ALICE_0", "ALICE");
	public static TextInstance AUTO_PALS_0 = setAutoEnText("AUTO_PALS_0", "OUR PALS:");
	public static TextInstance AUTO_LARKLEN_0 = setAutoEnText("AUTO_FINCHY_0", "NOLAN \"FINCHY\" BRIGGS");
	public static TextInstance AUTO_KATIE_ASH_0 = setAutoEnText("AUTO_MEGAN_FORD_0", "MEGAN FORD");
	public static TextInstance AUTO_HUNTER_BOND_0 = setAutoEnText("AUTO_CARTER_WELLS_0", "CARTER WELLS");
	public static TextInstance AUTO_KYLE_GADDO_0 = setAutoEnText("AUTO_RYAN_MOSS_0", "RYAN MOSS");
	public static TextInstance AUTO_JOHN_ETERNAL_0 = setAutoEnText("AUTO_PETER_EVERLAST_0", "PETER EVERLAST");
	public static TextInstance AUTO_THOMPSON_KAA_0 = setAutoEnText("AUTO_WESLEY_KOA_0", "WESLEY KOA");
	public static TextInstance AUTO_CHRIS_LAVINA_0 = setAutoEnText("AUTO_ERIC_SALAS_0", "ERIC SALAS");
	public static TextInstance AUTO_AENNE_SHUMANN_0 = setAutoEnText("AUTO_GRETA_VOGEL_0", "GRETA VOGEL");
	public static TextInstance AUTO_BECKY_TAYLOR_0 = setAutoEnText("AUTO_AMY_PARKER_0", "AMY PARKER AND EVERYONE AT THE INDIE MEGABOOTH");
	public static TextInstance AUTO_OUR_FRIENDS_0 = setAutoEnText("AUTO_OUR_FRIENDS_0", "OUR FRIENDS AT:");
	public static TextInstance AUTO_BISHOP_GAMES_0 = setAutoEnText("AUTO_BISHOP_GAMES_0", "BISHOP GAMES");
	public static TextInstance AUTO_CHAINSAWESOME_GAMES_0 = setAutoEnText("AUTO_CHAINSAWESOME_GAMES_0", "CHAINSAWESOME GAMES");
	public static TextInstance AUTO_PARABOLE_0 = setAutoEnText("AUTO_PARABOLE_0", "PARABOLE");
	public static TextInstance AUTO_SABOTAGE_0 = setAutoEnText("AUTO_SABOTAGE_0", "SABOTAGE");
	public static TextInstance AUTO_EVERYONE_ELSE_0 = setAutoEnText("AUTO_EVERYONE_ELSE_0", "EVERYONE ELSE WHO HAD TO SUFFER OUR LOUD BEEP BOOPS OVER THE YEARS THAT WE'RE TOO DUMB TO THINK ABOUT RIGHT NOW");
	/// <summary>
	/// Same words as the previous entry with one line break added. Having two ids lets either
	/// layout be used, and each is translated on its own.
	/// </summary>
	public static TextInstance AUTO_EVERYONE_ELSE_PART1_0 = setAutoEnText("AUTO_EVERYONE_ELSE_PART1_0", "EVERYONE ELSE WHO HAD TO SUFFER OUR LOUD BEEP BOOPS OVER THE\nYEARS THAT WE'RE TOO DUMB TO THINK ABOUT RIGHT NOW");
	public static TextInstance AUTO_SEIZUR_WARNING_TITLE_0 = setAutoEnText("AUTO_SEIZUR_WARNING_TITLE_0", "PHOTOSENSITIVE SEIZURE WARNING");
	/// <summary>
	/// The warning is one long text with \n\n paragraph breaks, so a language replaces the whole
	/// block under this single id.
	/// </summary>
	public static TextInstance AUTO_SEIZUR_WARNING_DESC_0 = setAutoEnText("AUTO_SEIZUR_WARNING_DESC_0", "This game contains a lot of brightly colored flashing things. Please immediately stop playing and consult a doctor if you experience lightheadedness, altered vision, eye or face twitching, jerking or shaking of arms or legs, or basically anything that you shouldn’t normally experience; contrary to popular beliefs, these are not symptoms for utter joy but of photosensitive epileptic seizures. So yea, be careful, that’s serious stuff people.\n\nIf you or any of your relatives have a history of seizures or epilepsy, consult a doctor before playing.");
	public static TextInstance AUTO_KIRK_SCOTT_0 = setAutoEnText("AUTO_GLEN_HARRIS_0", "GLEN HARRIS");
	public static TextInstance AUTO_DAMON_BAKER_0 = setAutoEnText("AUTO_TREVOR_BELL_0", "TREVOR BELL");
	public static TextInstance AUTO_GIL_NINTENDO_0 = setAutoEnText("AUTO_RAY_NINTENDO_0", "RAY DUNN & THE REST OF THE NINTENDO OF AMERICA TEAM");
	public static TextInstance AUTO_ALIENWARE_0 = setAutoEnText("AUTO_ALIENWARE_0", "ALIENWARE");
	public static TextInstance AUTO_CEIM_0 = setAutoEnText("AUTO_CEIM_0", "CEIM");
	public static TextInstance AUTO_LE_CAMP_0 = setAutoEnText("AUTO_LE_CAMP_0", "LE CAMP");
	public static TextInstance AUTO_DOUGHNUTS_0 = setAutoEnText("AUTO_DOUGHNUTS_0", "DOUGHNUTS");
	public static TextInstance AUTO_EXPORT_QC_0 = setAutoEnText("AUTO_EXPORT_QC_0", "EXPORT QC");
	public static TextInstance AUTO_LEE_HAYES_0 = setAutoEnText("AUTO_LEE_HAYES_0", "LEE & HAYES");
	public static TextInstance AUTO_LUCIDSOUND_0 = setAutoEnText("AUTO_LUCIDSOUND_0", "LUCIDSOUND");
	public static TextInstance AUTO_NINETY9LIVES_0 = setAutoEnText("AUTO_NINETY9LIVES_0", "NINETY9LIVES");
	public static TextInstance AUTO_ROBIC_0 = setAutoEnText("AUTO_ROBIC_0", "ROBIC");
	public static TextInstance AUTO_QUEBEC_INTERNATIONAL_0 = setAutoEnText("AUTO_QUEBEC_INTERNATIONAL_0", "QUEBEC INTERNATIONAL");
	public static TextInstance AUTO_WOLF_BEATS_0 = setAutoEnText("AUTO_WOLF_BEATS_0", "WOLF BEATS FOR ALL THE HELP, SUPPORT AND IN SOME CASE SUSTENANCE");
	public static TextInstance AUTO_OBVIOUSLY_YOU_0 = setAutoEnText("AUTO_OBVIOUSLY_YOU_0", "AND YOU, OBVIOUSLY, YEAH YOU! YEAAAAAH THANKS DUDE!");
	public static TextInstance AUTO_CHECKPOINT_0 = setAutoEnText("AUTO_CHECKPOINT_0", "CHECKPOINT REACHED");
	public static TextInstance AUTO_EVERYBODY_0 = setAutoEnText("AUTO_EVERYBODY_0", "EVERYBODY");
	public static TextInstance AUTO_INVINCIBLE_0 = setAutoEnText("AUTO_INVINCIBLE_0", "invincible");
	public static TextInstance AUTO_WHILE_0 = setAutoEnText("AUTO_WHILE_0", "while dashing");
	public static TextInstance AUTO__PINKISH__0 = setAutoEnText("AUTO__PINKISH__0", "(pinkish)");
	public static TextInstance AUTO_RED_0 = setAutoEnText("AUTO_RED_0", "RED STUFF");
	public static TextInstance AUTO_AVOID_0 = setAutoEnText("AUTO_AVOID_0", "avoid");
	public static TextInstance AUTO_PUT_0 = setAutoEnText("AUTO_PUT_0", "put your headphones on \nor krank up the volume");
	public static TextInstance AUTO_USE_0 = setAutoEnText("AUTO_USE_0", "use a controller");
	public static TextInstance AUTO_TO_MAXIMIZE_0 = setAutoEnText("AUTO_TO_MAXIMIZE_0", "to maximize your experience");
	public static TextInstance AUTO_PRESS_TO_CONTINUE_0 = setAutoEnText("AUTO_PRESS_TO_CONTINUE_0", "press anything to continue");
	public static TextInstance AUTO_SELECT_BEAT_0 = setAutoEnText("AUTO_SELECT_BEAT_0", "SELECT YOUR BEAT");
	public static TextInstance AUTO_SON_0 = setAutoEnText("AUTO_SON_0", "son de guitare epic");
	public static TextInstance AUTO_COMPLETED_0 = setAutoEnText("AUTO_COMPLETED_0", "COMPLETED");
	public static TextInstance AUTO_NEXT_0 = setAutoEnText("AUTO_NEXT_0", "next challenge");
	public static TextInstance AUTO_FUNNY_0 = setAutoEnText("AUTO_FUNNY_0", "funny random text");
	public static TextInstance AUTO_LOOKING_0 = setAutoEnText("AUTO_LOOKING_0", "LOOKING FOR PLAYER");
	public static TextInstance AUTO_STAY_0 = setAutoEnText("AUTO_STAY_0", "STAY IN THE ZONE");
	public static TextInstance AUTO_VOTE_0 = setAutoEnText("AUTO_VOTE_0", "VOTE FOR A TRACK");
	public static TextInstance AUTO_PLEASE_0 = setAutoEnText("AUTO_PLEASE_0", "PLEASE WAIT");
	public static TextInstance AUTO_VOTE_1 = setAutoEnText("AUTO_VOTE_1", "VOTE IN PROGRESS");
	public static TextInstance AUTO_BOSS_0 = setAutoEnText("AUTO_BOSS_0", "BOSS BATTLE");
	public static TextInstance AUTO_WARNING_0 = setAutoEnText("AUTO_WARNING_0", "WARNING");
	/// <summary>
	/// Trailing spaces, as in "quit " here and "total xp " below, are part of the stored text and
	/// are copied into every language with it.
	/// </summary>
	public static TextInstance AUTO_QUIT_0 = setAutoEnText("AUTO_QUIT_0", "quit ");
	public static TextInstance AUTO_NEXT_1 = setAutoEnText("AUTO_NEXT_1", "next track");
	public static TextInstance AUTO_TOTAL_0 = setAutoEnText("AUTO_TOTAL_0", "total xp ");
	public static TextInstance AUTO_START_1 = setAutoEnText("AUTO_START_1", "START IN");
	public static TextInstance AUTO_SKIP_0 = setAutoEnText("AUTO_SKIP_0", "skip");
	public static TextInstance AUTO_NEXT_2 = setAutoEnText("AUTO_NEXT_2", "NEXT CHALLENGE IN");

	/// <summary>
	/// The numeric suffix in these autoIds counts entries, not players: AUTO_PLAYER_0 holds "Player
	/// 2", and AUTO_PLAYER_3 holds "PLAYER FOUND" rather than a player label.
	/// </summary>
	public static TextInstance AUTO_PLAYER_0 = setAutoEnText("AUTO_PLAYER_0", "Player 2");
	public static TextInstance AUTO_PLAYER_1 = setAutoEnText("AUTO_PLAYER_1", "Player 3");
	public static TextInstance AUTO_PLAYER_2 = setAutoEnText("AUTO_PLAYER_2", "Player 4");
	public static TextInstance AUTO_PLAYER_3 = setAutoEnText("AUTO_PLAYER_3", "PLAYER FOUND");
	public static TextInstance AUTO_NEW_0 = setAutoEnText("AUTO_NEW_0", "new player");

	public static TextInstance AUTO_APPLY_0 = setAutoEnText("AUTO_APPLY_0", "apply changes");
	public static TextInstance AUTO_CLOSE_0 = setAutoEnText("AUTO_CLOSE_0", "close");
	public static TextInstance AUTO_BACKTOTITLE_0 = setAutoEnText("AUTO_BACKTOTITLE_0", "back to title");
	public static TextInstance AUTO_BACKTOMAP_0 = setAutoEnText("AUTO_BACKTOMAP_0", "back to map");

	public static TextInstance AUTO_LEAVE_CHALLENGE_0 = setAutoEnText("AUTO_LEAVE_CHALLENGE_0", "leave challenge");
	public static TextInstance AUTO_LEAVE_PARTY_MODE_0 = setAutoEnText("AUTO_LEAVE_PARTY_MODE_0", "leave party mode");
	public static TextInstance AUTO_LEAVE_PLAYLIST_0 = setAutoEnText("AUTO_LEAVE_PLAYLIST_0", "leave playlist");
	public static TextInstance AUTO_RESTART_TRACK_0 = setAutoEnText("AUTO_RESTART_TRACK_0", "restart track");
	public static TextInstance AUTO_CONTROLS_0 = setAutoEnText("AUTO_CONTROLS_0", "controls");
	public static TextInstance AUTO_GAME_0 = setAutoEnText("AUTO_GAME_0", "game credits");
	public static TextInstance AUTO_REMAP_0 = setAutoEnText("AUTO_REMAP_0", "REMAP");
	public static TextInstance AUTO_RESTORE_0 = setAutoEnText("AUTO_RESTORE_0", "RESTORE DEFAULTS");
	public static TextInstance AUTO_SETTINGS_0 = setAutoEnText("AUTO_SETTINGS_0", "settings");

	public static TextInstance AUTO_LEAVE_0 = setAutoEnText("AUTO_LEAVE_0", "leave track");
	public static TextInstance AUTO_RESUME_0 = setAutoEnText("AUTO_RESUME_0", "resume");
	public static TextInstance AUTO_MOVE_0 = setAutoEnText("AUTO_MOVE_0", "move - down");
	public static TextInstance AUTO_FRIENDLIST_0 = setAutoEnText("AUTO_FRIENDLIST_0", "friendlist");
	public static TextInstance AUTO_CONFIRM_0 = setAutoEnText("AUTO_CONFIRM_0", "confirm action");
	public static TextInstance AUTO_MOVE_1 = setAutoEnText("AUTO_MOVE_1", "move - right");
	public static TextInstance AUTO_MOVE_2 = setAutoEnText("AUTO_MOVE_2", "move - left");
	public static TextInstance AUTO_REASSIGN_0 = setAutoEnText("AUTO_REASSIGN_0", "REASSIGN CONTROLS");

	/// <summary>
	/// Lower-case player labels with their own autoIds, separate from AUTO_PLAYER_0 to
	/// AUTO_PLAYER_2 above, whose English starts with a capital letter.
	/// </summary>
	public static TextInstance AUTO_PLAYER_ONE = setAutoEnText("AUTO_PLAYER_ONE", "player 1");
	public static TextInstance AUTO_PLAYER_TWO = setAutoEnText("AUTO_PLAYER_TWO", "player 2");
	public static TextInstance AUTO_PLAYER_THREE = setAutoEnText("AUTO_PLAYER_THREE", "player 3");
	public static TextInstance AUTO_PLAYER_FOUR = setAutoEnText("AUTO_PLAYER_FOUR", "player 4");
	public static TextInstance AUTO_GAME_1 = setAutoEnText("AUTO_GAME_1", "Game Design");
	public static TextInstance AUTO_GRAPHIC_0 = setAutoEnText("AUTO_GRAPHIC_0", "Graphic Design / Visuals / UI");
	public static TextInstance AUTO_PAPER_0 = setAutoEnText("AUTO_PAPER_0", "Stuff");
	public static TextInstance AUTO_PROGRAMMERS_0 = setAutoEnText("AUTO_PROGRAMMERS_0", "Programmers");
	public static TextInstance AUTO_HIIMMIKEGAMING_0 = setAutoEnText("AUTO_PIXELPLAYERONE_0", "PIXELPLAYERONE");
	public static TextInstance AUTO_ANIMATIONS_0 = setAutoEnText("AUTO_ANIMATIONS_0", "Animations");
	public static TextInstance AUTO_MARC_ANTOINE_0 = setAutoEnText("AUTO_LOUIS_PHILIPPE_0", "LOUIS-PHILIPPE DUVAL");
	public static TextInstance AUTO_VINCENT_0 = setAutoEnText("AUTO_MARTIN_0", "MARTIN BLAIS");
	public static TextInstance AUTO_A_1 = setAutoEnText("AUTO_A_1", "A LOT OF PEOPLE");
	public static TextInstance AUTO_CONVENTIONS_0 = setAutoEnText("AUTO_CONVENTIONS_0", "Conventions Helpers");
	public static TextInstance AUTO_CHRIS_0 = setAutoEnText("AUTO_ERIC_0", "ERIC SALAS");
	public static TextInstance AUTO_THOMPSON_0 = setAutoEnText("AUTO_WESLEY_0", "WESLEY KOA");
	public static TextInstance AUTO_SPECIALS_0 = setAutoEnText("AUTO_SPECIALS_0", "Specials thanks");
	public static TextInstance AUTO_MOM_0 = setAutoEnText("AUTO_MOM_0", "MOM AND DAD");
	public static TextInstance AUTO_ALL_SUPPORTERS_0 = setAutoEnText("AUTO_ALL_SUPPORTERS_0", "ALL THE SUPPORTERS FROM");
	public static TextInstance AUTO_JALVELIX_FRIENDS_0 = setAutoEnText("AUTO_LEXO_FRIENDS_0", "LEXO&FRIENDS");
	public static TextInstance AUTO_AUDIOMOTIF_0 = setAutoEnText("AUTO_AUDIOMOTIF_0", "AUDIOMOTIF");
	public static TextInstance AUTO_MADE_0 = setAutoEnText("AUTO_MADE_0", "Made with the help of");
	public static TextInstance AUTO_THANKS_0 = setAutoEnText("AUTO_THANKS_0", "thank to all of you <3");

	//---All Credits in one page
	public static TextInstance AUTO_AKA_0 = setAutoEnText("AUTO_AKA_0", "aka Lexo");
	public static TextInstance AUTO_EM_0 = setAutoEnText("AUTO_EM_0", "Nad");

	/// <summary>
	/// Here too the autoId and the field name differ, so only the autoId string finds this entry
	/// through getTextInstance.
	/// </summary>
	public static TextInstance AUTO_CL_MENT_0 = setAutoEnText("AUTO_P_UL_0", "PAUL MORIN");

	public static TextInstance AUTO_H_L_NE_0 = setAutoEnText("AUTO_CL_IRE_0", "CLAIRE MORIN");

	public static TextInstance AUTO_GAVIN_0 = setAutoEnText("AUTO_OWEN_0", "OWEN PRICE");
	public static TextInstance AUTO_MICHAEL_0 = setAutoEnText("AUTO_DANIEL_0", "DANIEL ROSSI");
	/// <summary>
	/// A whole credits page is held as one string, with \n line breaks and runs of blank lines
	/// inside it. A translation replaces the page as a unit under this one id.
	/// </summary>
	public static TextInstance AUTO_GAME_2 = setAutoEnText("AUTO_GAME_2", "Game design\nALEX MORIN\n\nGraphic Design / Visuals / UI\nNADIA ROY\n\nPaper Work / PR Guy\nSAM GAUTHIER\n\nProgrammers\nSAM GAUTHIER\nALEX MORIN\nPIXELPLAYERONE\n\n\nAnimations\nNADIA ROY\nLOUIS-PHILIPPE DUVAL\nALEX MORIN\n\nLevel Design\nSAM GAUTHIER\nALEX MORIN\n\n\nMusic\nA LOT OF PEOPLE\n\nConventions Helpers\nERIC SALAS\nWESLEY KOA\n\nSpecials thanks\nMOM AND DAD\nALL THE SUPPORTERS FROM LEXO&FRIENDS\nAUDIOMOTIF\n\n\nMade with the help of\n\n\n\n\n\n\n\n\n\nthank to all of you <3");
	public static TextInstance AUTO_SIMON_2 = setAutoEnText("AUTO_ALEX_2", "Alex \naka Lexo");


	public static TextInstance AUTO_AUDIO_0 = setAutoEnText("AUTO_AUDIO_0", "AUDIO");
	public static TextInstance AUTO_VIDEO_0 = setAutoEnText("AUTO_VIDEO_0", "VIDEO");
	public static TextInstance AUTO_OTHERS_0 = setAutoEnText("AUTO_OTHERS_0", "OTHERS");
	public static TextInstance AUTO_OPTIONS_PANEL = setAutoEnText("AUTO_OPTIONS_PANEL", "");
	public static TextInstance AUTO_STAGE_0 = setAutoEnText("AUTO_STAGE_0", "TRACK");
	public static TextInstance AUTO_PAUSE_0 = setAutoEnText("AUTO_PAUSE_0", "Pause Panel Container");
	public static TextInstance AUTO_OPTIONS_2 = setAutoEnText("AUTO_OPTIONS_2", "options");
	public static TextInstance AUTO_SORTING_0 = setAutoEnText("AUTO_SORTING_0", "sorting options");
	/// <summary>
	/// AUTO_DASH_1 repeats the English of AUTO_DASH_0, just as AUTO_OPTIONS_2 repeats
	/// AUTO_OPTIONS_1. Repeated words still get their own ids and autoIds.
	/// </summary>
	public static TextInstance AUTO_DASH_1 = setAutoEnText("AUTO_DASH_1", "dash");
	public static TextInstance AUTO_MOVE_3 = setAutoEnText("AUTO_MOVE_3", "move");
	public static TextInstance AUTO_DASH_2 = setAutoEnText("AUTO_DASH_2", "dash / back / cancel");
	public static TextInstance AUTO_OPTIONS_3 = setAutoEnText("AUTO_OPTIONS_3", "OPTIONS");
	public static TextInstance AUTO_PAUSE_1 = setAutoEnText("AUTO_PAUSE_1", "PAUSE");
	public static TextInstance AUTO_SPACE_0 = setAutoEnText("AUTO_SPACE_0", "space");
	public static TextInstance AUTO_CHALLENGE_RUN = setAutoEnText("AUTO_CHALLENGE_RUN", "CHALLENGE RUN");
	/// <summary>
	/// AUTO_LEVEL_COMPLETED has the same English as QUESTION_ALREADY_COMPLETED_HEADER, but only
	/// this one can be found by autoId.
	/// </summary>
	public static TextInstance AUTO_LEVEL_COMPLETED = setAutoEnText("AUTO_LEVEL_COMPLETED", "TRACK COMPLETED");
	public static TextInstance AUTO_DESIGN_BY = setAutoEnText("AUTO_DESIGN_BY", "design by");
	public static TextInstance AUTO_MUSIC_BY = setAutoEnText("AUTO_MUSIC_BY", "music by");
	public static TextInstance AUTO_DIDNT_DESIGN_THIS = setAutoEnText("AUTO_DIDNT_DESIGN_THIS", "I didn't design THIS!");
	public static TextInstance AUTO_CHALLENGE_RUN_TOTAL = setAutoEnText("AUTO_CHALLENGE_RUN_TOTAL", "challenge run total");
	public static TextInstance AUTO_PLAYLIST_RUN_TOTAL = setAutoEnText("AUTO_PLAYLIST_RUN_TOTAL", "playlist total");
	public static TextInstance AUTO_RANK = setAutoEnText("AUTO_RANK", "RANK");
	public static TextInstance AUTO_RANK_LOWER = setAutoEnText("AUTO_RANK_LOWER", "rank");
	public static TextInstance AUTO_START_GAME = setAutoEnText("AUTO_START_GAME", "START GAME");
	public static TextInstance AUTO_WAITING_PLAYER = setAutoEnText("AUTO_WAITING_PLAYER", "looking up...");
	public static TextInstance AUTO_JOIN_CREATE_FRIENDS = setAutoEnText("AUTO_JOIN_CREATE_FRIENDS", "join or create a game to play with your friends only");
	public static TextInstance AUTO_LOCAL_COUCH_DESC = setAutoEnText("AUTO_LOCAL_COUCH_DESC", "play with friends on the same system, on a couch, or not");
	public static TextInstance AUTO_LOCAL_WIRELESS_DESC = setAutoEnText("AUTO_LOCAL_WIRELESS_DESC", "play with local wireless between multiple systems");
	public static TextInstance AUTO_GLOBAL_MATCHMAKING_DESC = setAutoEnText("AUTO_GLOBAL_MATCHMAKING_DESC", "join a quick game online, no time to waste!");
	public static TextInstance AUTO_CHALLENGE_DESC_1 = setAutoEnText("AUTO_CHALLENGE_DESC_1", "complete 3 tracks in a row");
	public static TextInstance AUTO_CHALLENGE_DESC_2 = setAutoEnText("AUTO_CHALLENGE_DESC_2", "vote for each track");
	public static TextInstance AUTO_ONLINE_GLOBAL_MATCHMAKING = setAutoEnText("AUTO_ONLINE_GLOBAL_MATCHMAKING", "PUBLIC");
	public static TextInstance AUTO_COMMUNITY_DESC = setAutoEnText("AUTO_COMMUNITY_DESC", "Create or join room with active steam players");
	public static TextInstance AUTO_CHALLENGE_DESC_SMALL_1 = setAutoEnText("AUTO_CHALLENGE_DESC_SMALL_1", "multiplayer");
	public static TextInstance AUTO_CHALLENGE_DESC_SMALL_2 = setAutoEnText("AUTO_CHALLENGE_DESC_SMALL_2", "online");
	public static TextInstance AUTO_CHALLENGE_DESC_SMALL_3 = setAutoEnText("AUTO_CHALLENGE_DESC_SMALL_3", "unlock stuff");
	public static TextInstance AUTO_PARTY_DESC_SMALL_1 = setAutoEnText("AUTO_PARTY_DESC_SMALL_1", "non-stop music");
	public static TextInstance AUTO_PARTY_DESC_SMALL_2 = setAutoEnText("AUTO_PARTY_DESC_SMALL_2", "super easy");
	public static TextInstance AUTO_WORLD_1 = setAutoEnText("AUTO_WORLD_1", "World 1");
	public static TextInstance AUTO_NORMAL_SMALL_1 = setAutoEnText("AUTO_NORMAL_SMALL_1", "Get ranks");
	public static TextInstance AUTO_NORMAL_SMALL_2 = setAutoEnText("AUTO_NORMAL_SMALL_2", "gain");
	public static TextInstance AUTO_NORMAL_SMALL_3 = setAutoEnText("AUTO_NORMAL_SMALL_3", "hard fun!");
	public static TextInstance AUTO_PARTYMODE_SMALL_1 = setAutoEnText("AUTO_PARTYMODE_SMALL_1", "no rewinds");
	public static TextInstance AUTO_PARTYMODE_SMALL_2 = setAutoEnText("AUTO_PARTYMODE_SMALL_2", "no");
	public static TextInstance AUTO_PARTYMODE_SMALL_3 = setAutoEnText("AUTO_PARTYMODE_SMALL_3", "just fun!");
	public static TextInstance AUTO_ENDING_0 = setAutoEnText("AUTO_ENDING_0", "ENDING");
	public static TextInstance AUTO_START_PARTY_0 = setAutoEnText("AUTO_START_PARTY_0", "START THE PARTY");
	public static TextInstance AUTO_START_PARTY_DESC_0 = setAutoEnText("AUTO_START_PARTY_DESC_0", "In this mode:");
	public static TextInstance AUTO_START_PARTY_DESC_1 = setAutoEnText("AUTO_START_PARTY_DESC_1", "you cannot break");
	public static TextInstance AUTO_START_PARTY_DESC_2 = setAutoEnText("AUTO_START_PARTY_DESC_2", "tracks are chosen at random");
	public static TextInstance AUTO_START_PARTY_DESC_3 = setAutoEnText("AUTO_START_PARTY_DESC_3", "the music never stops");
	public static TextInstance AUTO_START_PARTY_DESC_4 = setAutoEnText("AUTO_START_PARTY_DESC_4", "So yea, party time!");
	public static TextInstance AUTO_ASSIST_MODE_0 = setAutoEnText("AUTO_ASSIST_MODE_0", "Casual");
	public static TextInstance AUTO_ASSIST_OPTIONS_0 = setAutoEnText("AUTO_ASSIST_OPTIONS_0", "CASUAL MODE (story only)");
	public static TextInstance AUTO_ASSIST_MODE_POPUP_0 = setAutoEnText("AUTO_ASSIST_MODE_POPUP_0", "IT'S HARD, RIGHT?");
	public static TextInstance AUTO_ASSIST_MODE_POPUP_1 = setAutoEnText("AUTO_ASSIST_MODE_POPUP_1", "We can give you x2 health for this level.");
	public static TextInstance AUTO_ASSIST_MODE_POPUP_2 = setAutoEnText("AUTO_ASSIST_MODE_POPUP_2", "(You can also disable it entirely in the options menu)");
	public static TextInstance AUTO_ASSIST_MODE_POPUP_3 = setAutoEnText("AUTO_ASSIST_MODE_POPUP_3", "Want some help?");
	public static TextInstance AUTO_NEW_UNLOCK_0 = setAutoEnText("AUTO_NEW_UNLOCK_0", "PARTY LVL-UP!");
	/// <summary>
	/// The [x] here is likewise literal in the stored text; this class does no substitution.
	/// </summary>
	public static TextInstance AUTO_NEXT_UNLOCK_0 = setAutoEnText("AUTO_NEXT_UNLOCK_0", "PARTY LVL [x]");
	public static TextInstance AUTO_GRIP_ORDER = setAutoEnText("AUTO_GRIP_ORDER", "CHANGE GRIP / ORDER");
	public static TextInstance AUTO_DISCONNECT_0 = setAutoEnText("AUTO_DISCONNECT_0", "disconnect");
	public static TextInstance AUTO_OPTION_CASUAL_MODE_MENU = setAutoEnText("AUTO_OPTION_CASUAL_MODE_MENU", "casual mode");
	public static TextInstance AUTO_OPTION_CASUAL_MODE_MENU_OPTION = setAutoEnText("AUTO_OPTION_CASUAL_MODE_MENU_OPTION", "casual mode");
	/// <summary>
	/// Long help text with embedded \n\n paragraph breaks, stored and translated as a single entry.
	/// </summary>
	public static TextInstance AUTO_CASUAL_MODE_DESC = setAutoEnText("AUTO_CASUAL_MODE_DESC", "We get it, it's hard sometimes! But worry not my dudes, if you just want to cruise through you can activate 'casual mode' to gain extra health. \n\nThe real challenges and rewards await in 'challenge runs'. In the meantime, you can enjoy a more casual experience in story mode if you want. \n\nDon't worry, we ain't judging, just have fun! <3");
	public static TextInstance AUTO_CASUAL_MODE_TITLE = setAutoEnText("AUTO_CASUAL_MODE_TITLE", "GET x2 HP! (STORY MODE ONLY)");
	public static TextInstance AUTO_FINAL_BOSS = setAutoEnText("AUTO_FINAL_BOSS", "FINAL BOSS");
	public static TextInstance AUTO_REAL_CHALLENGE_0 = setAutoEnText("AUTO_REAL_CHALLENGE_0", "The real challenge begins!");
	public static TextInstance AUTO_REAL_CHALLENGE_1 = setAutoEnText("AUTO_REAL_CHALLENGE_1", "Crank up the menu's dance party by completing these bonus challenges!");
	public static TextInstance AUTO_PLUG_CONTROLLERS = setAutoEnText("AUTO_PLUG_CONTROLLERS", "play up to four with controllers!");
	public static TextInstance AUTO_COMMUNITY_SEARCH = setAutoEnText("AUTO_COMMUNITY_SEARCH", "");
	public static TextInstance AUTO_KEYCODE = setAutoEnText("AUTO_KEYCODE", "keycode");
	public static TextInstance AUTO_PRIVATE = setAutoEnText("AUTO_PRIVATE", "private");
	public static TextInstance AUTO_PASSWORD = setAutoEnText("AUTO_PASSWORD", "password");
	public static TextInstance AUTO_CONFIRM_PASSWORD = setAutoEnText("AUTO_CONFIRM_PASSWORD", "confirm password");
	public static TextInstance AUTO_CREATE_ROOM = setAutoEnText("AUTO_CREATE_ROOM", "CREATE A ROOM");

	/// <summary>
	/// AUTO_DEBUG is an automatic text, so getTextInstance("AUTO_DEBUG") finds it.
	/// </summary>
	public static TextInstance AUTO_DEBUG = setAutoEnText("AUTO_DEBUG", "DEBUG");
	/// <summary>
	/// These debug labels use setEnText despite the AUTO_ prefix, so their autoId is empty and
	/// getTextInstance("AUTO_DEBUG_LIVES") returns null; getTextInstanceFromStaticVariableName
	/// still finds them by field name.
	/// </summary>
	public static TextInstance AUTO_DEBUG_LIVES = setEnText("Infinite Lives");
	public static TextInstance AUTO_DEBUG_COMPLETE_GAME = setEnText("Complete Game");
	public static TextInstance AUTO_DEBUG_COMPLETE_ALL = setEnText("Complete All achievements");
	public static TextInstance AUTO_DEBUG_UT_NONE = setEnText("None");
	public static TextInstance AUTO_DEBUG_UT_STORY = setEnText("Story Mode");
	public static TextInstance AUTO_DEBUG_UT_PLAYLIST = setEnText("Playlist");
	public static TextInstance AUTO_DEBUG_UT_CHALLENGE = setEnText("Challenge online");
	public static TextInstance AUTO_DEBUG_UT_PARTY = setEnText("Party mode");
	public static TextInstance AUTO_DEBUG_UT_CHALLENGE_LOCAL = setEnText("Challenge Local");

	public static TextInstance AUTO_DEBUG_DISPLAY_FPS = setEnText("FPS");
	public static TextInstance AUTO_DEBUG_DISPLAY_ALL = setEnText("All Debug Screens");

	//MODEL STRINGS

	public static TextInstance AUTO_INVITE_FRIENDS = setAutoEnText("AUTO_INVITE_FRIENDS", "INVITE FRIENDS");
	public static TextInstance AUTO_CONTROLS = setAutoEnText("AUTO_CONTROLS", "CONTROLS");
	public static TextInstance AUTO_ACTION = setAutoEnText("AUTO_ACTION", "ACTIONS");
}
