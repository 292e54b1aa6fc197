/*
 * Defines every sound the game refers to as a static ModelSound, tags each one with the asset
 * bundle it belongs to, and offers shortcut methods that play common sounds through JukeBox. The
 * static field initializers run top to bottom on first access to the class. Each call to create
 * builds a ModelSound, stores its bundle and appends it to ALL, so ALL holds the registered sounds
 * in declaration order. createAndFlagAsMusic goes through create and then detaches the sound from
 * the effects volume flag. The small lists near the end group sounds that already exist for the
 * random pickers, and validateFiles walks ALL to check each registered sound's file.
 */
using UnityEngine;
using Foundation;

/// <summary>
/// Has no instance state, since every member is static. Touching any member runs all the field
/// initializers below, in the order they are written, before the access completes.
/// </summary>
public class ModelSoundEnum {
	
	/// <summary>
	/// ALL must stay the first field. Static initializers run in textual order and create pushes
	/// into ALL, so if ALL were declared below any create call, that call would find it null and
	/// the type initializer would throw a NullReferenceException. Entries appear in
	/// field-declaration order. Every create call appends, even when its id repeats an earlier one.
	/// </summary>
	public static VectorFlash<ModelSound> ALL = new VectorFlash<ModelSound>();

	/// <summary>
	/// The string argument becomes the ModelSound's id, and code that works by id uses that string,
	/// not the field name. Renaming a field is harmless to the id, but editing the string changes
	/// the id that ModelSound and validateFile work with.
	/// </summary>
	public static ModelSound SFX_PIRATE_MSG = create( "SFX_PIRATE_MSG", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_PIRATE_MSG_2 = create( "SFX_PIRATE_MSG_2", ModelBundleEnum.GENERIC );
	/// <summary>
	/// Flagged as music: isBindedToSfxVolume is cleared after registration. The field carries an
	/// ID_ prefix that the id string does not, so ID_MUSIC_DIE_NOT_OVER is registered as
	/// "MUSIC_DIE_NOT_OVER". Every other ID_ field below follows the same pattern.
	/// </summary>
	public static ModelSound ID_MUSIC_DIE_NOT_OVER = createAndFlagAsMusic( "MUSIC_DIE_NOT_OVER", ModelBundleEnum.GENERIC );
	/// <summary>
	/// SFX_INTRO_STINGER and SFX_INTRO_LOOP carry an SFX_ prefix yet go through
	/// createAndFlagAsMusic, so they are not bound to the effects volume. The factory used decides
	/// this, not the prefix of the name.
	/// </summary>
	public static ModelSound SFX_INTRO_STINGER = createAndFlagAsMusic( "SFX_INTRO_STINGER", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_INTRO_LOOP = createAndFlagAsMusic( "SFX_INTRO_LOOP", ModelBundleEnum.GENERIC );
	
	/// <summary>
	/// Also built through createAndFlagAsMusic. Six entries use that factory: the three above, this
	/// one, and two volcano entries near the end of the list.
	/// </summary>
	public static ModelSound ID_SFX_BOAT_INTRO = createAndFlagAsMusic("SFX_BOAT_INTRO", ModelBundleEnum.GENERIC);
	/// <summary>
	/// Plain GENERIC effects go through create, which leaves isBindedToSfxVolume at whatever value
	/// ModelSound gives it by default.
	/// </summary>
	public static ModelSound SFX_HEX_UNLOCK_NEW_SONG = create( "SFX_HEX_UNLOCK_NEW_SONG", ModelBundleEnum.GENERIC );
	/// <summary>
	/// NULL is built with the constructor directly instead of create. It is therefore never pushed
	/// into ALL, gets no modelBundle assignment here, and is never visited by validateFiles.
	/// </summary>
	public static ModelSound NULL = new ModelSound( string.Empty );
	public static ModelSound SFX_CHEAT_DETECTED = create( "SFX_CHEAT_DETECTED", ModelBundleEnum.GENERIC );
	/// <summary>
	/// These five NO_GLITCHES entries are collected into glitchUI at the bottom. A sixth one added
	/// here would not be picked by playRandomGlitches until it is also added to that list.
	/// </summary>
	public static ModelSound SFX_HEX_NO_GLITCHES_01 = create( "SFX_HEX_NO_GLITCHES_01", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_NO_GLITCHES_02 = create( "SFX_HEX_NO_GLITCHES_02", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_NO_GLITCHES_03 = create( "SFX_HEX_NO_GLITCHES_03", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_NO_GLITCHES_04 = create( "SFX_HEX_NO_GLITCHES_04", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_NO_GLITCHES_05 = create( "SFX_HEX_NO_GLITCHES_05", ModelBundleEnum.GENERIC );

	/// <summary>
	/// Player reform and shatter are registered in GENERIC, while the entry right after them is
	/// tagged TOWER.
	/// </summary>
	public static ModelSound SFX_HEX_PLAYER_REFORM = create( "SFX_HEX_PLAYER_REFORM", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_PLAYER_SHATTER = create( "SFX_HEX_PLAYER_SHATTER", ModelBundleEnum.GENERIC );
	/// <summary>
	/// This entry sits among GENERIC sounds but is tagged TOWER. The bundle comes only from the
	/// second argument, so a sound's position in this file does not group it by bundle.
	/// </summary>
	public static ModelSound SFX_HEX_GAMEOVER_FAKE_PLAYER_BOSS_CRUSH = create( "SFX_HEX_GAMEOVER_FAKE_PLAYER_BOSS_CRUSH", ModelBundleEnum.TOWER );
	 
	/// <summary>
	/// This entry and the five TILLITS_OVER entries that follow are all tagged TOWER, although the
	/// tower block proper appears much later in the file.
	/// </summary>
	public static ModelSound SFX_HEX_TILLITS_OVER_DEFIBRILATING_1 = create( "SFX_HEX_TILLITS_OVER_DEFIBRILATING_1", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TILLITS_OVER_DEFIBRILATING_2 = create( "SFX_HEX_TILLITS_OVER_DEFIBRILATING_2", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TILLITS_OVER_DEFIBRILATING_3 = create( "SFX_HEX_TILLITS_OVER_DEFIBRILATING_3", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TILLITS_OVER_EARS_GLOW_1 = create( "SFX_HEX_TILLITS_OVER_EARS_GLOW_1", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TILLITS_OVER_EARS_GLOW_2 = create( "SFX_HEX_TILLITS_OVER_EARS_GLOW_2", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TILLITS_OVER_PLAYER_SUPERMODE_ACTIVATE = create( "SFX_HEX_TILLITS_OVER_PLAYER_SUPERMODE_ACTIVATE", ModelBundleEnum.TOWER );
	
	/// <summary>
	/// This is a separate ModelSound, unrelated in code to SFX_HEX_UNLOCK_NEW_SONG. Because ALL
	/// follows declaration order, the two do not sit next to each other in ALL.
	/// </summary>
	public static ModelSound SFX_HEX_UNLOCK_NEW_SONG_2 = create( "SFX_HEX_UNLOCK_NEW_SONG_2", ModelBundleEnum.GENERIC );

	/// <summary>
	/// From here the generic player, challenge, map and UI sounds are all tagged GENERIC.
	/// </summary>
	public static ModelSound SFX_HEX_GENERIC_LIGHTNING = create( "SFX_HEX_GENERIC_LIGHTNING", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_GENERIC_SIMON_TOWER_FAST = create( "SFX_HEX_GENERIC_SIMON_TOWER_FAST", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_PLAYER_SIMON_HERO_CONTROL = create( "SFX_HEX_PLAYER_SIMON_HERO_CONTROL", ModelBundleEnum.GENERIC );
	/// <summary>
	/// BOUNCE and BOUNCES_BIG are the two members of helicoBounds. playRandomBounceHelico plays
	/// SFX_HEX_PLAYER_BOUNCE directly rather than picking from that list.
	/// </summary>
	public static ModelSound SFX_HEX_PLAYER_BOUNCE = create( "SFX_HEX_PLAYER_BOUNCE", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_PLAYER_BOUNCES_BIG = create( "SFX_HEX_PLAYER_BOUNCES_BIG", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_PLAYER_CURSING = create( "SFX_HEX_PLAYER_CURSING", ModelBundleEnum.GENERIC );
	/// <summary>
	/// Must stay declared above SFX_HEX_PLAYER_BTN_SHOW, whose initializer reads this field's id.
	/// </summary>
	public static ModelSound SFX_HEX_PLAYER_JUMP_SIDES = create( "SFX_HEX_PLAYER_JUMP_SIDES", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_PLAYER_JUMP_UP = create( "SFX_HEX_PLAYER_JUMP_UP", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_PLAYER_MOVE_BETWEEN_NODES = create( "SFX_HEX_PLAYER_MOVE_BETWEEN_NODES", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_PLAYER_TRANSITION_FINISH = create( "SFX_HEX_PLAYER_TRANSITION_FINISH", ModelBundleEnum.GENERIC );
	/// <summary>
	/// Reuses the id of SFX_HEX_PLAYER_JUMP_SIDES but creates a second, distinct ModelSound. ALL
	/// therefore holds two entries with that id, and validateFiles checks it twice. Reading .id
	/// works only because JUMP_SIDES was initialized first; placed above it, the field would still
	/// be null and the type initializer would throw.
	/// </summary>
	public static ModelSound SFX_HEX_PLAYER_BTN_SHOW = create( SFX_HEX_PLAYER_JUMP_SIDES.id, ModelBundleEnum.GENERIC );
	/// <summary>
	/// X2 and X4 are independent entries, and nothing in this class relates one to the other.
	/// </summary>
	public static ModelSound SFX_SIMON_TREE_TAP_X2 = create( "SFX_SIMON_TREE_TAP_X2", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_SIMON_TREE_TAP_X4 = create( "SFX_SIMON_TREE_TAP_X4", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_CHALLENGE_GAMEOVER = create( "SFX_HEX_CHALLENGE_GAMEOVER", ModelBundleEnum.GENERIC );
	/// <summary>
	/// COIN and COIN_02 make up rewardCoinSounds, the pool playRandomRewardCoin picks from.
	/// </summary>
	public static ModelSound SFX_HEX_CHALLENGE_LOOP_REWARD_COIN = create( "SFX_HEX_CHALLENGE_LOOP_REWARD_COIN", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_CHALLENGE_LOOP_REWARD_COIN_02 = create( "SFX_HEX_CHALLENGE_LOOP_REWARD_COIN_02", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_CHALLENGE_LOOP_REWARD_GRADE = create( "SFX_HEX_CHALLENGE_LOOP_REWARD_GRADE", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_CHALLENGE_RIBBON_TO_COIN = create( "SFX_HEX_CHALLENGE_RIBBON_TO_COIN", ModelBundleEnum.GENERIC );
	/// <summary>
	/// GRAB_COIN_1 and _2 make up grabCoinSounds. SFX_GRAB_COIN_2 is also played directly, twice
	/// per call, by playUIOkSoundLoud.
	/// </summary>
	public static ModelSound SFX_GRAB_COIN_1 = create( "SFX_GRAB_COIN_1", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_GRAB_COIN_2 = create( "SFX_GRAB_COIN_2", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_CHALLENGE_COMPLETE = create( "SFX_CHALLENGE_COMPLETE", ModelBundleEnum.GENERIC ); 
	public static ModelSound SFX_HEX_EXCLAMATION = create( "SFX_HEX_EXCLAMATION", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_EARTHQUAKE_LOOP = create( "SFX_HEX_EARTHQUAKE_LOOP", ModelBundleEnum.GENERIC );
	/// <summary>
	/// Played by playUIOkSoundSmall, layered with the cursor move sound.
	/// </summary>
	public static ModelSound SFX_HEX_UI_CURSOR_OK_SMALL = create( "SFX_HEX_UI_CURSOR_OK_SMALL", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_UI_CHALLENGE_BOSS_BATTLE = create( "SFX_UI_CHALLENGE_BOSS_BATTLE", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_CHALLENGE_BOSS_GLITCH = create( "SFX_CHALLENGE_BOSS_GLITCH", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_CHALLENGE_BOSS_PUNCH = create( "SFX_CHALLENGE_BOSS_PUNCH", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_BIG_TRIANGLE_APPEAR = create( "SFX_HEX_BIG_TRIANGLE_APPEAR", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_BIG_TRIANGLE_APPEAR_NEAR_SOCKETS = create( "SFX_HEX_BIG_TRIANGLE_APPEAR_NEAR_SOCKETS", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_BIG_TRIANGLE_GET_IN_SOCKET = create( "SFX_HEX_BIG_TRIANGLE_GET_IN_SOCKET", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_BIG_TRIANGLE_GET_OUT_OF_SOCKETS = create( "SFX_HEX_BIG_TRIANGLE_GET_OUT_OF_SOCKETS", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_BIG_TRIANGLE_TURNING = create( "SFX_HEX_BIG_TRIANGLE_TURNING", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_BIG_TRIANGLE_TURNING_STOP = create( "SFX_HEX_BIG_TRIANGLE_TURNING_STOP", ModelBundleEnum.GENERIC );
	/// <summary>
	/// BACK, MOVE and OK back playUIBackSound, playRandomUIMove and playUIOkSound respectively.
	/// </summary>
	public static ModelSound SFX_HEX_UI_CURSOR_BACK = create( "SFX_HEX_UI_CURSOR_BACK", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_UI_CURSOR_MOVE = create( "SFX_HEX_UI_CURSOR_MOVE", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_UI_CURSOR_OK = create( "SFX_HEX_UI_CURSOR_OK", ModelBundleEnum.GENERIC );
	/// <summary>
	/// Level and map transition sounds, all tagged GENERIC like the UI entries around them.
	/// </summary>
	public static ModelSound SFX_HEX_LEVEL_TRANSITION_OUT = create( "SFX_HEX_LEVEL_TRANSITION_OUT", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_MAP_NODE_OPEN = create( "SFX_HEX_MAP_NODE_OPEN", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_MAP_NODE_SELECT = create( "SFX_HEX_MAP_NODE_SELECT", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_MAP_TRANSITION_IN_POST_TUTO = create( "SFX_HEX_MAP_TRANSITION_IN_POST_TUTO", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_LEVEL_TRANSITION_OUT_FAST = create( "SFX_HEX_LEVEL_TRANSITION_OUT_FAST", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_MAP_TRIANGLE_UNLOCK_HIT = create( "SFX_HEX_MAP_TRIANGLE_UNLOCK_HIT", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_MAP_TUTO_TRIANGLE_ENTER_NODE = create( "SFX_HEX_MAP_TUTO_TRIANGLE_ENTER_NODE", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_LEVEL_COMPLETE_TUTO = create( "SFX_HEX_LEVEL_COMPLETE_TUTO", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_LEVEL_COMPLETE_CHALLENGE = create( "SFX_HEX_LEVEL_COMPLETE_CHALLENGE", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_MAP_TRIANGLE_CREATE_NODE = create( "SFX_HEX_MAP_TRIANGLE_CREATE_NODE", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_MAP_TRIANGLE_EXIT_SCREEN = create( "SFX_HEX_MAP_TRIANGLE_EXIT_SCREEN", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_MAP_TRIANGLE_MOVE = create( "SFX_HEX_MAP_TRIANGLE_MOVE", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_TITLE_SCREEN_LOGO_ENTER = create( "SFX_HEX_TITLE_SCREEN_LOGO_ENTER", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_MAP_TAP_GENERIC_B = create( "SFX_HEX_MAP_TAP_GENERIC_B", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_GENERIC_BOAT_SWIM_LOOP = create( "SFX_HEX_GENERIC_BOAT_SWIM_LOOP", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_GENERIC_TRIANGLE_BREAK_SOMETHING = create( "SFX_HEX_GENERIC_TRIANGLE_BREAK_SOMETHING", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_GENERIC_PLAYER_FLYING = create( "SFX_HEX_GENERIC_PLAYER_FLYING", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_GENERIC_TRANSITION_WOOSH_01 = create( "SFX_GENERIC_TRANSITION_WOOSH_01", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_GENERIC_SIMON_FLIP = create( "SFX_HEX_GENERIC_SIMON_FLIP", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_GENERIC_SIMON_FLIP_2 = create( "SFX_HEX_GENERIC_SIMON_FLIP_2", ModelBundleEnum.GENERIC );
	public static ModelSound SFX_HEX_GENERIC_SIMON_FLIP_OUT = create( "SFX_HEX_GENERIC_SIMON_FLIP_OUT", ModelBundleEnum.GENERIC );
	
	/// <summary>
	/// These ID_ fields drop the prefix in their id strings, as with ID_MUSIC_DIE_NOT_OVER.
	/// </summary>
	public static ModelSound ID_SFX_MYSTERY_3 = create("SFX_MYSTERY_3", ModelBundleEnum.GENERIC);
	public static ModelSound ID_SFX_MAP_TRIANGLE_APPEAR = create("SFX_MAP_TRIANGLE_APPEAR", ModelBundleEnum.GENERIC);
	public static ModelSound ID_SFX_MAP_TRIANGLE_MOVE_2 = create("SFX_MAP_TRIANGLE_MOVE_2", ModelBundleEnum.GENERIC);
	public static ModelSound ID_SFX_APPEAR_IN_MAP1 = create("SFX_APPEAR_IN_MAP1", ModelBundleEnum.GENERIC);
	/// <summary>
	/// BASS_BOOM is layered under the cursor OK sound in playUIOkSound and faded out there.
	/// </summary>
	public static ModelSound ID_SFX_BASS_BOOM = create("SFX_BASS_BOOM", ModelBundleEnum.GENERIC);
	public static ModelSound ID_SFX_EXPLOSION_5 = create("SFX_EXPLOSION_5", ModelBundleEnum.GENERIC);
	public static ModelSound ID_SFX_POWERUP_2 = create("SFX_POWERUP_2", ModelBundleEnum.GENERIC);
	public static ModelSound ID_SFX_CANNON_FIRE = create("SFX_CANNON_FIRE", ModelBundleEnum.GENERIC);

	/// <summary>
	/// HIT_1 and HIT_2 are the only members of hitSounds, the pool for playRandomHit.
	/// </summary>
	public static ModelSound ID_SFX_HIT_1 = create("SFX_HIT_1", ModelBundleEnum.GENERIC);
	public static ModelSound ID_SFX_HIT_2 = create("SFX_HIT_2", ModelBundleEnum.GENERIC);
	
	/// <summary>
	/// Each of these two beeps backs one fixed shortcut, playRandomCloseUI or playRandomOpenUI,
	/// with no random choice involved.
	/// </summary>
	public static ModelSound ID_SFX_UI_BEEP_CLOSE = create("SFX_UI_BEEP_CLOSE", ModelBundleEnum.GENERIC);
	public static ModelSound ID_SFX_UI_BEEP_OPEN_1 = create("SFX_UI_BEEP_OPEN_1", ModelBundleEnum.GENERIC);
	public static ModelSound ID_SFX_UI_PRESS_START_1 = create("SFX_UI_PRESS_START_1", ModelBundleEnum.GENERIC);
	public static ModelSound ID_SFX_UI_PRESS_START_2 = create("SFX_UI_PRESS_START_2", ModelBundleEnum.GENERIC);
	public static ModelSound SFX_HEX_UI_CASUAL_MODE_ON = create( "SFX_HEX_UI_CASUAL_MODE_ON", ModelBundleEnum.GENERIC );	
	/// <summary>
	/// The four TUTO-tagged entries, all for the tutorial map.
	/// </summary>
	public static ModelSound SFX_HEX_TUTO_MAP_PATH_BUILD_BOSS = create( "SFX_HEX_TUTO_MAP_PATH_BUILD_BOSS", ModelBundleEnum.TUTO );
	public static ModelSound SFX_HEX_TUTO_MAP_TRANSITION_FINISH_HIT = create( "SFX_HEX_TUTO_MAP_TRANSITION_FINISH_HIT", ModelBundleEnum.TUTO );
	public static ModelSound SFX_HEX_TUTO_MAP_TRIANGLE_ACTIVATE = create( "SFX_HEX_TUTO_MAP_TRIANGLE_ACTIVATE", ModelBundleEnum.TUTO );
	public static ModelSound SFX_HEX_TUTO_MAP_TRIANGLE_CREATE_SPECIAL = create( "SFX_HEX_TUTO_MAP_TRIANGLE_CREATE_SPECIAL", ModelBundleEnum.TUTO );
	/// <summary>
	/// Each entry in the PARADISE block names PARADISE explicitly. Copying a line into another
	/// block without changing the second argument would keep the PARADISE tag.
	/// </summary>
	public static ModelSound SFX_HEX_PARADISE_BOSS_LAND = create( "SFX_HEX_PARADISE_BOSS_LAND", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_BOSS_LASER_CHARGE = create( "SFX_HEX_PARADISE_BOSS_LASER_CHARGE", ModelBundleEnum.PARADISE );
		public static ModelSound SFX_HEX_PARADISE_BOSS_LASER_FIRE = create( "SFX_HEX_PARADISE_BOSS_LASER_FIRE", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_FRIEND_FALL_DROP_PLAYER = create( "SFX_HEX_PARADISE_FRIEND_FALL_DROP_PLAYER", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_OUTRO_TRANSITION = create( "SFX_HEX_PARADISE_OUTRO_TRANSITION", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_FRIEND_CLIMB_SLIDE = create( "SFX_HEX_PARADISE_FRIEND_CLIMB_SLIDE", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_PATH_CONSTRUCTION = create( "SFX_HEX_PARADISE_PATH_CONSTRUCTION", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_BOSS_APPEAR_1 = create( "SFX_HEX_PARADISE_SIMON_BOSS_APPEAR_1", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_BOSS_APPEAR_2 = create( "SFX_HEX_PARADISE_SIMON_BOSS_APPEAR_2", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_BOSS_APPEAR_3 = create( "SFX_HEX_PARADISE_SIMON_BOSS_APPEAR_3", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_BOSS_APPEAR_4 = create( "SFX_HEX_PARADISE_SIMON_BOSS_APPEAR_4", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_BOSS_PROUT = create( "SFX_HEX_PARADISE_SIMON_BOSS_PROUT", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_BOSS_PUNCH = create( "SFX_HEX_PARADISE_SIMON_BOSS_PUNCH", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_BOSS_PUNCH_BIG = create( "SFX_HEX_PARADISE_SIMON_BOSS_PUNCH_BIG", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_BOSS_PUNCH_FLOWER_1ST = create( "SFX_HEX_PARADISE_SIMON_BOSS_PUNCH_FLOWER_1ST", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_BOSS_SCREAM_TO_PUNCH = create( "SFX_HEX_PARADISE_SIMON_BOSS_SCREAM_TO_PUNCH", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_FLOWER_APPEAR = create( "SFX_HEX_PARADISE_SIMON_FLOWER_APPEAR", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_FRIEND_GET_OUT_WATER = create( "SFX_HEX_PARADISE_SIMON_FRIEND_GET_OUT_WATER", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_FRIEND_PANIC = create( "SFX_HEX_PARADISE_SIMON_FRIEND_PANIC", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_FRIEND_PANIC_GRAB_YOU = create( "SFX_HEX_PARADISE_SIMON_FRIEND_PANIC_GRAB_YOU", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_FRIEND_RUN = create( "SFX_HEX_PARADISE_SIMON_FRIEND_RUN", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_FRIEND_RUN_FAST = create( "SFX_HEX_PARADISE_SIMON_FRIEND_RUN_FAST", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_FRIEND_JUMP_IN_WATER = create( "SFX_HEX_PARADISE_SIMON_FRIEND_JUMP_IN_WATER", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_GENERIC_RUMBLE = create( "SFX_HEX_PARADISE_SIMON_GENERIC_RUMBLE", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_JUMP_TO_TREE = create( "SFX_HEX_PARADISE_SIMON_JUMP_TO_TREE", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_PLAYER_FLY_OFF = create( "SFX_HEX_PARADISE_SIMON_PLAYER_FLY_OFF", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_SLIDE_APPEAR = create( "SFX_HEX_PARADISE_SIMON_SLIDE_APPEAR", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_SLIDE_TRIANGLE_ACTIVATE = create( "SFX_HEX_PARADISE_SIMON_SLIDE_TRIANGLE_ACTIVATE", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_TREE_GETTING_RIPPED = create( "SFX_HEX_PARADISE_SIMON_TREE_GETTING_RIPPED", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_PUNCH_SMALLER_1 = create( "SFX_HEX_PARADISE_SIMON_PUNCH_SMALLER_1", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SIMON_PUNCH_SMALLER_2 = create( "SFX_HEX_PARADISE_SIMON_PUNCH_SMALLER_2", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_BOSS_PUNCH = create( "SFX_HEX_PARADISE_BOSS_PUNCH", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_PLAYER_FLYING = create( "SFX_HEX_PARADISE_PLAYER_FLYING", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_BANG_BRUTAL = create( "SFX_HEX_PARADISE_BANG_BRUTAL", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_BANG_WAVE = create( "SFX_HEX_PARADISE_BANG_WAVE", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_BUILDING_PLAYER_EJECT = create( "SFX_HEX_PARADISE_BUILDING_PLAYER_EJECT", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_FIREWORKS = create( "SFX_HEX_PARADISE_FIREWORKS", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_PUNCH = create( "SFX_HEX_PARADISE_PUNCH", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_ROCK_CRASH = create( "SFX_HEX_PARADISE_ROCK_CRASH", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SPLASH = create( "SFX_HEX_PARADISE_SPLASH", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_SUN_APPEAR = create( "SFX_HEX_PARADISE_SUN_APPEAR", ModelBundleEnum.PARADISE );
	public static ModelSound SFX_HEX_PARADISE_TREE_APPEAR = create( "SFX_HEX_PARADISE_TREE_APPEAR", ModelBundleEnum.PARADISE );
	/// <summary>
	/// ISLAND block, tagged per entry in the same way.
	/// </summary>
	public static ModelSound SFX_HEX_ISLAND_SPLASH = create( "SFX_HEX_ISLAND_SPLASH", ModelBundleEnum.ISLAND );
	public static ModelSound SFX_HEX_ISLAND_SPLASH_ALT = create( "SFX_HEX_ISLAND_SPLASH_ALT", ModelBundleEnum.ISLAND );
	public static ModelSound SFX_HEX_ISLAND_BOAT_TRANSFORM = create( "SFX_HEX_ISLAND_BOAT_TRANSFORM", ModelBundleEnum.ISLAND );
	/// <summary>
	/// The four LAVA_TONE entries go into islandLavaTone in this order. Index 0 is the unnumbered
	/// tone, and indices 1 to 3 match the numeric suffixes.
	/// </summary>
	public static ModelSound SFX_HEX_ISLAND_ENEMY_LAVA_TONE = create( "SFX_HEX_ISLAND_ENEMY_LAVA_TONE", ModelBundleEnum.ISLAND );
	public static ModelSound SFX_HEX_ISLAND_ENEMY_LAVA_TONE_1 = create( "SFX_HEX_ISLAND_ENEMY_LAVA_TONE_1", ModelBundleEnum.ISLAND );
	public static ModelSound SFX_HEX_ISLAND_ENEMY_LAVA_TONE_2 = create( "SFX_HEX_ISLAND_ENEMY_LAVA_TONE_2", ModelBundleEnum.ISLAND );
	public static ModelSound SFX_HEX_ISLAND_ENEMY_LAVA_TONE_3 = create( "SFX_HEX_ISLAND_ENEMY_LAVA_TONE_3", ModelBundleEnum.ISLAND );
	public static ModelSound SFX_HEX_ISLAND_SIMON_BREAK = create( "SFX_HEX_ISLAND_SIMON_BREAK", ModelBundleEnum.ISLAND );
	public static ModelSound SFX_HEX_ISLAND_SIMON_BREAK_LAST_PART = create( "SFX_HEX_ISLAND_SIMON_BREAK_LAST_PART", ModelBundleEnum.ISLAND );
	public static ModelSound SFX_HEX_ISLAND_SIMON_JUMP_LAVA_HIT = create( "SFX_HEX_ISLAND_SIMON_JUMP_LAVA_HIT", ModelBundleEnum.ISLAND );
	public static ModelSound SFX_HEX_ISLAND_SIMON_PATH_CONSTRUCTION= create( "SFX_HEX_ISLAND_SIMON_PATH_CONSTRUCTION", ModelBundleEnum.ISLAND );
	public static ModelSound SFX_HEX_ISLAND_SIMON_PATH_UNLOCK = create( "SFX_HEX_ISLAND_SIMON_PATH_UNLOCK", ModelBundleEnum.ISLAND );
	public static ModelSound SFX_HEX_ISLAND_SIMON_PLANT_PIANO = create( "SFX_HEX_ISLAND_SIMON_PLANT_PIANO", ModelBundleEnum.ISLAND );
	public static ModelSound SFX_HEX_ISLAND_SIMON_PLAYER_DROP = create( "SFX_HEX_ISLAND_SIMON_PLAYER_DROP", ModelBundleEnum.ISLAND );
	public static ModelSound SFX_HEX_ISLAND_VOLCAN_CUTSCENE = create( "SFX_HEX_ISLAND_VOLCAN_CUTSCENE", ModelBundleEnum.ISLAND );
	public static ModelSound SFX_HEX_ISLAND_RAIN_OUTSIDE_LOOP = create( "SFX_HEX_ISLAND_RAIN_OUTSIDE_LOOP", ModelBundleEnum.ISLAND );
	public static ModelSound SFX_HEX_ISLAND_RAIN_INSIDE_LOOP = create( "SFX_HEX_ISLAND_RAIN_INSIDE_LOOP", ModelBundleEnum.ISLAND );
	public static ModelSound SFX_HEX_ISLAND_ENTRY_DUNK = create( "SFX_HEX_ISLAND_ENTRY_DUNK", ModelBundleEnum.ISLAND );
	/// <summary>
	/// VOLCANO block. All entries are plain effects except the last two.
	/// </summary>
	public static ModelSound SFX_HEX_VOLCANO_CORRUPTING_BLOOP = create( "SFX_HEX_VOLCANO_CORRUPTING_BLOOP", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_GROUND_CRACK = create( "SFX_HEX_VOLCANO_GROUND_CRACK", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_LAMP_CLICK = create( "SFX_HEX_VOLCANO_LAMP_CLICK", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_LAVA_SIZZLE_BIG = create( "SFX_HEX_VOLCANO_LAVA_SIZZLE_BIG", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_LIGHTS_ON = create( "SFX_HEX_VOLCANO_LIGHTS_ON", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_PANICS = create( "SFX_HEX_VOLCANO_PANICS", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_WHOA = create( "SFX_HEX_VOLCANO_WHOA", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_ENEMY_PULL_PATH = create( "SFX_HEX_VOLCANO_ENEMY_PULL_PATH", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_ENEMY_REACH = create( "SFX_HEX_VOLCANO_ENEMY_REACH", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_LAVA_ELEVATOR_DOWN = create( "SFX_HEX_VOLCANO_LAVA_ELEVATOR_DOWN", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_LAVA_ELEVATOR_UP = create( "SFX_HEX_VOLCANO_LAVA_ELEVATOR_UP", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_LAVA_LOOP = create( "SFX_HEX_VOLCANO_LAVA_LOOP", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_SIMON_LVL2_BREAK = create( "SFX_HEX_VOLCANO_SIMON_LVL2_BREAK", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_SIMON_ELEVATOR_BREAK = create( "SFX_HEX_VOLCANO_SIMON_ELEVATOR_BREAK", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_SIMON_EARTHQUAKE = create( "SFX_HEX_VOLCANO_SIMON_EARTHQUAKE", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_SIMON_LAND_ON_ELEVATOR = create( "SFX_HEX_VOLCANO_SIMON_LAND_ON_ELEVATOR", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_SIMON_PLANT_WHOA = create( "SFX_HEX_VOLCANO_SIMON_PLANT_WHOA", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_SIMON_PLANT_IN_LAVA = create( "SFX_HEX_VOLCANO_SIMON_PLANT_IN_LAVA", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_SIMON_PLANT_PUSH_PLATFORM = create( "SFX_HEX_VOLCANO_SIMON_PLANT_PUSH_PLATFORM", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_SIMON_PLANT_SCREAM = create( "SFX_HEX_VOLCANO_SIMON_PLANT_SCREAM", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_SIMON_LAVA_WAIT = create( "SFX_HEX_VOLCANO_SIMON_LAVA_WAIT", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_SIMON_PLANT_SHOW_UP_TO_EAT = create( "SFX_HEX_VOLCANO_SIMON_PLANT_SHOW_UP_TO_EAT", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_SIMON_ELEVATOR_FALL_LAVA = create( "SFX_HEX_VOLCANO_SIMON_ELEVATOR_FALL_LAVA", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_SIMON_ELEVATOR_HIT_CEILING = create( "SFX_HEX_VOLCANO_SIMON_ELEVATOR_HIT_CEILING", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_SIMON_PLANT_JUMP_IN_LEVEL = create( "SFX_HEX_VOLCANO_SIMON_PLANT_JUMP_IN_LEVEL", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_SIMON_PLANT_SHOW_UP_TOP = create( "SFX_HEX_VOLCANO_SIMON_PLANT_SHOW_UP_TOP", ModelBundleEnum.VOLCANO );
	/// <summary>
	/// Unlike their neighbours, this entry and the next go through createAndFlagAsMusic, so they
	/// are not bound to the effects volume.
	/// </summary>
	public static ModelSound SFX_HEX_VOLCANO_MUSIC_BRIDGE_TO_BOOMBASS = createAndFlagAsMusic( "SFX_HEX_VOLCANO_MUSIC_BRIDGE_TO_BOOMBASS", ModelBundleEnum.VOLCANO );
	public static ModelSound SFX_HEX_VOLCANO_SIMON_MUSIC_PLANT_PANIC = createAndFlagAsMusic( "SFX_HEX_VOLCANO_SIMON_MUSIC_PLANT_PANIC", ModelBundleEnum.VOLCANO );
	/// <summary>
	/// INDUSTRY block, which continues until the TOWER entries.
	/// </summary>
	public static ModelSound SFX_HEX_INDUSTRY_ALARM_BAD = create( "SFX_HEX_INDUSTRY_ALARM_BAD", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_ALARM_INTRUDER = create( "SFX_HEX_INDUSTRY_ALARM_INTRUDER", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_CONVEYOR_GLITCH = create( "SFX_HEX_INDUSTRY_CONVEYOR_GLITCH", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_CONVEYOR_GLITCH_GOOD = create( "SFX_HEX_INDUSTRY_CONVEYOR_GLITCH_GOOD", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_DOOR_CLOSE = create( "SFX_HEX_INDUSTRY_DOOR_CLOSE", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_GEAR_SPIN_ERROR = create( "SFX_HEX_INDUSTRY_GEAR_SPIN_ERROR", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_HELICOPTER_OKAY = create( "SFX_HEX_INDUSTRY_HELICOPTER_OKAY", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_HELICOPTER_PANIC = create( "SFX_HEX_INDUSTRY_HELICOPTER_PANIC", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PIPE_CLANK = create( "SFX_HEX_INDUSTRY_PIPE_CLANK", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PLATFORM_ROTATE = create( "SFX_HEX_INDUSTRY_PLATFORM_ROTATE", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_SIMON_BOAT_SHOW_UP = create( "SFX_HEX_INDUSTRY_SIMON_BOAT_SHOW_UP", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_SIMON_BOAT_BACK = create( "SFX_HEX_INDUSTRY_SIMON_BOAT_BACK", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_SPLASH = create( "SFX_HEX_INDUSTRY_SPLASH", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_SIMON_SEWER_LOOP = create( "SFX_HEX_INDUSTRY_SIMON_SEWER_LOOP", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_FRIEND_FALL = create( "SFX_HEX_INDUSTRY_FRIEND_FALL", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PLAYER_PANIC = create( "SFX_HEX_INDUSTRY_PLAYER_PANIC", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_SIMON_FRIEND_FALL_ON_METAL = create( "SFX_HEX_INDUSTRY_SIMON_FRIEND_FALL_ON_METAL", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PART1_CONSTRUCTION = create( "SFX_HEX_INDUSTRY_PART1_CONSTRUCTION", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_HAMMER_PRESS_DROP = create( "SFX_HEX_INDUSTRY_HAMMER_PRESS_DROP", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PART1_PATH_COMPLETE = create( "SFX_HEX_INDUSTRY_PART1_PATH_COMPLETE", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_WATER_DOWN = create( "SFX_HEX_INDUSTRY_WATER_DOWN", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_HELICO_TAP = create( "SFX_HEX_INDUSTRY_HELICO_TAP", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_HELICO_TAP_LAND = create( "SFX_HEX_INDUSTRY_HELICO_TAP_LAND", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PLAYER_HIT_METAL = create( "SFX_HEX_INDUSTRY_PLAYER_HIT_METAL", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_BLADES_LOOP = create( "SFX_HEX_INDUSTRY_BLADES_LOOP", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_HELICO_RESCUE_PLAYER = create( "SFX_HEX_INDUSTRY_HELICO_RESCUE_PLAYER", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PART2_HUG = create( "SFX_HEX_INDUSTRY_PART2_HUG", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PART2_HUG2 = create( "SFX_HEX_INDUSTRY_PART2_HUG2", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_SQUEEZE = create( "SFX_HEX_INDUSTRY_SQUEEZE", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_CLAW_BREAKING = create( "SFX_HEX_INDUSTRY_CLAW_BREAKING", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_FRIEND_CORRUPT = create( "SFX_HEX_INDUSTRY_FRIEND_CORRUPT", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_CORRUPTING_BLOOP = create( "SFX_HEX_INDUSTRY_CORRUPTING_BLOOP", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PART3_CHEERS_LOOP = create( "SFX_HEX_INDUSTRY_PART3_CHEERS_LOOP", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PART3_EARS = create( "SFX_HEX_INDUSTRY_PART3_EARS", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PART3_FRIEND_EARS_FALL = create( "SFX_HEX_INDUSTRY_PART3_FRIEND_EARS_FALL", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PART3_HAPPY_TIME_LOOP = create( "SFX_HEX_INDUSTRY_PART3_HAPPY_TIME_LOOP", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PART3_RED_STROBE_LOOP = create( "SFX_HEX_INDUSTRY_PART3_RED_STROBE_LOOP", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PART3_TRIANGLE_SPINNING = create( "SFX_HEX_INDUSTRY_PART3_TRIANGLE_SPINNING", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PART3_VACUUM = create( "SFX_HEX_INDUSTRY_PART3_VACUUM", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PART3_PIPES = create( "SFX_HEX_INDUSTRY_PART3_PIPES", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PART4_SIGN_LAST_BOSS = create( "SFX_HEX_INDUSTRY_PART4_SIGN_LAST_BOSS", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PART4_FINALBOSS_PATH_CONSTRUCTION = create( "SFX_HEX_INDUSTRY_PART4_FINALBOSS_PATH_CONSTRUCTION", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PART4_FINALBOSS_PATH_CONSTRUCTION_END = create( "SFX_HEX_INDUSTRY_PART4_FINALBOSS_PATH_CONSTRUCTION_END", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PART4_FRIEND_PUNCH_GROUND = create( "SFX_HEX_INDUSTRY_PART4_FRIEND_PUNCH_GROUND", ModelBundleEnum.INDUSTRY );
	/// <summary>
	/// This id and SFX_INDUSTRY_HIT_SWITCH_HARD lack the HEX_ segment that most of this block has.
	/// The id is exactly the string shown, so any lookup must match it character for character.
	/// </summary>
	public static ModelSound SFX_INDUSTRY_PART4_HELICO_LIFT_OFF = create( "SFX_INDUSTRY_PART4_HELICO_LIFT_OFF", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PART4_SPLASH_LAUGH = create( "SFX_HEX_INDUSTRY_PART4_SPLASH_LAUGH", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PART4_HIGH_FIVE = create( "SFX_HEX_INDUSTRY_PART4_HIGH_FIVE", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_BIG_HUG3 = create( "SFX_HEX_INDUSTRY_BIG_HUG3", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PART4_SELECT_FINAL_BOSS = create( "SFX_HEX_INDUSTRY_PART4_SELECT_FINAL_BOSS", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_PART4_SELECT_FINAL_BOSS_2 = create( "SFX_HEX_INDUSTRY_PART4_SELECT_FINAL_BOSS_2", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_FALL_ON_METAL = create( "SFX_HEX_INDUSTRY_FALL_ON_METAL", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_INDUSTRY_HIT_SWITCH_HARD = create( "SFX_INDUSTRY_HIT_SWITCH_HARD", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_MACHINE_ACTIVATE = create( "SFX_HEX_INDUSTRY_MACHINE_ACTIVATE", ModelBundleEnum.INDUSTRY );
	public static ModelSound SFX_HEX_INDUSTRY_LATCH_OPEN = create( "SFX_HEX_INDUSTRY_LATCH_OPEN", ModelBundleEnum.INDUSTRY );
	/// <summary>
	/// TOWER block. Further TOWER entries also appear near the top of the file.
	/// </summary>
	public static ModelSound SFX_HEX_TOWER_BOSS_CREATURES = create( "SFX_HEX_TOWER_BOSS_CREATURES", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TOWER_BOSS_EVIL_NOISE_01 = create( "SFX_HEX_TOWER_BOSS_EVIL_NOISE_01", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TOWER_BOSS_EVIL_NOISE_02 = create( "SFX_HEX_TOWER_BOSS_EVIL_NOISE_02", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TOWER_BOSS_EYES_POP_01 = create( "SFX_HEX_TOWER_BOSS_EYES_POP_01", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TOWER_BOSS_EYES_POP_02 = create( "SFX_HEX_TOWER_BOSS_EYES_POP_02", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TOWER_BOSS_PARTICLES = create( "SFX_HEX_TOWER_BOSS_PARTICLES", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TOWER_BOSS_RED_SPINNING_BACKGROUND = create( "SFX_HEX_TOWER_BOSS_RED_SPINNING_BACKGROUND", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TOWER_BOSS_TRANSFORM = create( "SFX_HEX_TOWER_BOSS_TRANSFORM", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TOWER_CAMERA_PAN_UP = create( "SFX_HEX_TOWER_CAMERA_PAN_UP", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TOWER_CROWN_SMACK = create( "SFX_HEX_TOWER_CROWN_SMACK", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TOWER_CROWN_WEAR = create( "SFX_HEX_TOWER_CROWN_WEAR", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TOWER_FINAL_PATH = create( "SFX_HEX_TOWER_FINAL_PATH", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TOWER_STARDUST = create( "SFX_HEX_TOWER_STARDUST", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TOWER_TRIANGLE_BOSS_STAB = create( "SFX_HEX_TOWER_TRIANGLE_BOSS_STAB", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TOWER_TRIANGLE_LIGHT_RAYS = create( "SFX_HEX_TOWER_TRIANGLE_LIGHT_RAYS", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TOWER_DOOR_OPEN = create( "SFX_HEX_TOWER_DOOR_OPEN", ModelBundleEnum.TOWER );
	public static ModelSound SFX_HEX_TOWER_HIT_SWITCH = create( "SFX_HEX_TOWER_HIT_SWITCH", ModelBundleEnum.TOWER );

	/// <summary>
	/// The lists come after every sound they contain. Initializers run in order, so a list placed
	/// above one of its members would capture null for it, and nothing would fail at this point.
	/// hitSounds and grabCoinSounds are private and are reached only through their pickers.
	/// </summary>
	private static VectorFlash<ModelSound> hitSounds = new VectorFlash<ModelSound>( new ModelSound[]{ ID_SFX_HIT_1, ID_SFX_HIT_2 } );
	private static VectorFlash<ModelSound> grabCoinSounds = new VectorFlash<ModelSound>( new ModelSound[]{ SFX_GRAB_COIN_1, SFX_GRAB_COIN_2 } );
	/// <summary>
	/// Public and not readonly, so outside code can replace or change it. playRandomRewardCoin
	/// picks from whatever the field holds at call time.
	/// </summary>
	public static VectorFlash<ModelSound> rewardCoinSounds = new VectorFlash<ModelSound>( new ModelSound[]{ SFX_HEX_CHALLENGE_LOOP_REWARD_COIN, SFX_HEX_CHALLENGE_LOOP_REWARD_COIN_02 } );
	/// <summary>
	/// Holds both player bounce sounds, in the order normal then big.
	/// </summary>
	public static VectorFlash<ModelSound> helicoBounds = new VectorFlash<ModelSound>( new ModelSound[]{ SFX_HEX_PLAYER_BOUNCE, SFX_HEX_PLAYER_BOUNCES_BIG } );
	/// <summary>
	/// Holds the four lava tones in suffix order, as noted at their declarations.
	/// </summary>
	public static VectorFlash<ModelSound> islandLavaTone = new VectorFlash<ModelSound>( new ModelSound[]{ SFX_HEX_ISLAND_ENEMY_LAVA_TONE, SFX_HEX_ISLAND_ENEMY_LAVA_TONE_1, SFX_HEX_ISLAND_ENEMY_LAVA_TONE_2, SFX_HEX_ISLAND_ENEMY_LAVA_TONE_3 } );
	
	/// <summary>
	/// The pool for playRandomGlitches, holding the five NO_GLITCHES sounds.
	/// </summary>
	public static VectorFlash<ModelSound> glitchUI = new VectorFlash<ModelSound>( new ModelSound[]{ SFX_HEX_NO_GLITCHES_01, SFX_HEX_NO_GLITCHES_02, SFX_HEX_NO_GLITCHES_03, SFX_HEX_NO_GLITCHES_04, SFX_HEX_NO_GLITCHES_05 } );

	#region Shortcuts

		/// <summary>
		/// The body is empty, so calling it plays nothing.
		/// </summary>
		public static void onClickSound() {
			// pas de playeroskour des clics
		}

		/// <summary>
		/// The body is empty, so calling it plays nothing.
		/// </summary>
		public static void playRandomMegaPunch() {
			// desactive pour GTF
		}

		/// <summary>
		/// Plays nothing and picks no music.
		/// </summary>
		public static void playRandomMusic() {
			// pas de random car plus de la musique, mais des stingers dans GTF
		}

		/// <summary>
		/// Always plays ID_SFX_UI_BEEP_CLOSE and discards the component JukeBox returns, so the
		/// caller cannot adjust that playback.
		/// </summary>
		public static void playRandomCloseUI() {
			JukeBox.playSound( ID_SFX_UI_BEEP_CLOSE );
		}

		/// <summary>
		/// Always plays ID_SFX_UI_BEEP_OPEN_1. Like the close shortcut, it returns nothing.
		/// </summary>
		public static void playRandomOpenUI() {
			JukeBox.playSound( ID_SFX_UI_BEEP_OPEN_1 );
		}

		/// <summary>
		/// Picks one entry of hitSounds with pickRandom and plays it. It returns the ModelSound
		/// rather than the playing component, so callers learn which hit was chosen but get no
		/// handle on its playback.
		/// </summary>
		public static ModelSound playRandomHit() {
			ModelSound hitSound = hitSounds.pickRandom();
			JukeBox.playSound(hitSound);
			return hitSound;
		}

		/// <summary>
		/// Returns the JukeboxSfxComponent from playSound instead of the ModelSound. The caller can
		/// then act on the playing instance, as playUIOkSound does with fadeToDestroy.
		/// </summary>
		public static JukeboxSfxComponent playRandomGlitches() {
			ModelSound glitch = glitchUI.pickRandom();
			return JukeBox.playSound(glitch);
		}

		/// <summary>
		/// Same pattern as playRandomHit, but over grabCoinSounds: the chosen ModelSound is
		/// returned and its component is dropped.
		/// </summary>
		public static ModelSound playRandomGrabCoin() {
			ModelSound coinSound = grabCoinSounds.pickRandom();
			JukeBox.playSound( coinSound );
			return coinSound;
		}

		/// <summary>
		/// Picks from the public rewardCoinSounds, so any change made to that list elsewhere
		/// changes what this can play.
		/// </summary>
		public static ModelSound playRandomRewardCoin() {
			ModelSound coinSound = rewardCoinSounds.pickRandom();
			JukeBox.playSound( coinSound );
			return coinSound;
		}

		/// <summary>
		/// Passes 0.5f as the second argument to JukeBox.playSound. What that parameter means is
		/// defined by JukeBox, not here.
		/// </summary>
		public static void playUIBackSound() {
			JukeBox.playSound( SFX_HEX_UI_CURSOR_BACK, 0.5f );
		}
	
		/// <summary>
		/// Plays two sounds together. The bass boom is kept as a component so fadeToDestroy(60) can
		/// be called on it right away; the cursor OK sound goes through the one-argument overload
		/// and its component is not kept.
		/// </summary>
		public static void playUIOkSound() {
			JukeboxSfxComponent lJukeboxSfxComponent = JukeBox.playSound( ID_SFX_BASS_BOOM, 0.75f);
			lJukeboxSfxComponent.fadeToDestroy( 60 );

			JukeBox.playSound( SFX_HEX_UI_CURSOR_OK );
		}

		/// <summary>
		/// Plays the small OK sound, then calls playRandomUIMove, so the cursor move sound also
		/// plays with its sfxView volume set to 0.5.
		/// </summary>
		public static void playUIOkSoundSmall() {
			JukeBox.playSound( SFX_HEX_UI_CURSOR_OK_SMALL );
			playRandomUIMove();
		}

		/// <summary>
		/// Plays SFX_HEX_PLAYER_BOUNCE on every call, with no random choice.
		/// </summary>
		public static void playRandomBounceHelico() {
			JukeBox.playSound( SFX_HEX_PLAYER_BOUNCE );
		}

		/// <summary>
		/// The volume is written on the returned component's sfxView after playSound has already
		/// started it, and refresh is then called on that view. The sound played is always
		/// SFX_HEX_UI_CURSOR_MOVE.
		/// </summary>
		public static void playRandomUIMove() {
			JukeboxSfxComponent cursor = JukeBox.playSound( SFX_HEX_UI_CURSOR_MOVE );
			cursor.sfxView.volume = 0.5f;
			cursor.sfxView.refresh();
		}

		/// <summary>
		/// Calls playSound twice in a row with SFX_GRAB_COIN_2 and keeps neither returned
		/// component.
		/// </summary>
		public static void playUIOkSoundLoud() {
			JukeBox.playSound( SFX_GRAB_COIN_2 );
			JukeBox.playSound( SFX_GRAB_COIN_2 );
		}

		/// <summary>
		/// Only a full pass makes this method log anything; a failed check leaves no summary line.
		/// NULL is not in ALL, so it is never checked, while the id shared by JUMP_SIDES and
		/// BTN_SHOW is checked once per entry.
		/// </summary>
		public static void validateFiles() {
			bool success = true;
			for ( int i = 0; i < ALL.length; ++i ) {
				// validateFile() comes first, so every entry is checked and each missing file logged.
				// If ALL is empty, success stays true and the message is still logged.
				success = ALL[ i ].validateFile() && success;
			}
			if ( success ) {
				Debug.Log ( "All sounds files has been found good sir!" );
			}
		}

		#endregion



		/// <summary>
		/// Every sound that enters ALL comes through here. It builds the ModelSound from the id,
		/// sets modelBundle, pushes it and returns the same instance, so the static field and ALL
		/// refer to one object. Existing ids are not checked, so a repeated id gives a second
		/// entry.
		/// </summary>
		private static ModelSound create( string id, ModelBundle pModelBundle ) {
			ModelSound loModelSound = new ModelSound( id );
			loModelSound.modelBundle = pModelBundle;
			ALL.push( loModelSound );
			return loModelSound;
		}

		/// <summary>
		/// Runs create first, so the sound is already in ALL before isBindedToSfxVolume is cleared.
		/// Clearing it changes the same instance that ALL holds.
		/// </summary>
		private static ModelSound createAndFlagAsMusic( string id, ModelBundle pModelBundle ) {
			ModelSound loModelSound = create( id, pModelBundle );
			loModelSound.isBindedToSfxVolume = false;
			return loModelSound;
		}

		/// <summary>
		/// Forwards straight to modelSound.createSound(). A null argument throws
		/// NullReferenceException at this call.
		/// </summary>
		public static Sound createSound( ModelSound modelSound ) {
			return modelSound.createSound();
		}
}
