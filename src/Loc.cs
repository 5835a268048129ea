/*
 * Holds the state for localized text: one static shared instance, a main translation string and an
 * override string, an OffsetLen array beside each, the lists of languages and their native names,
 * and the indexes of the loaded main and override languages. The ID enum names every text key,
 * from loc_none up to the LAST marker, and Tags names the styles for wrapping text. OffsetLen is a
 * small private record type that is kept only in the two arrays.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Loc
{
	/// <summary>
	/// Static, so every caller shares one reference; it stays null until something assigns it.
	/// </summary>
	public static Loc instance;

	// Text styles that Localize wraps a text in.
	public enum Tags
	{
		/// <summary>
		/// This is the only member, so its value is 0 and it is also default(Tags).
		/// </summary>
		font_3_white,
	}

	/// <summary>
	/// This is the main translation text. allTranslationsOverride and translationOffsetLensOverride
	/// form a second set with the same shape beside it.
	/// </summary>
	private string allTranslations;

	private string allTranslationsOverride;

	/// <summary>
	/// This array of OffsetLen records sits beside allTranslations, and its override twin sits
	/// beside allTranslationsOverride.
	/// </summary>
	private Loc.OffsetLen[] translationOffsetLens;

	private Loc.OffsetLen[] translationOffsetLensOverride;

	/// <summary>
	/// It has no initializer, so it is null until filled. NonSerialized keeps serializers that
	/// honor the attribute from writing it.
	/// </summary>
	[NonSerialized]
	public List<string> listLanguages;

	/// <summary>
	/// Nothing in the class ties this list's length or order to listLanguages, so any pairing by
	/// index has to be kept by whatever fills both.
	/// </summary>
	[NonSerialized]
	public List<string> listLanguageNativeNames;

	/// <summary>
	/// Unlike the fields next to it, this one is not marked NonSerialized. As an int it starts at
	/// 0.
	/// </summary>
	public int loadedLang;

	/// <summary>
	/// This is kept apart from loadedLang so the override set can belong to a different language.
	/// It also starts at 0.
	/// </summary>
	[NonSerialized]
	public int loadedLangOverride;

	/// <summary>
	/// Members get implicit values counting up from 0 in declared order, so loc_none is 0 and
	/// equals default(ID). Inserting or reordering a member renumbers every later one, and any
	/// integer stored for an ID would then name a different key. Add new keys just before LAST.
	/// </summary>
	[Serializable]
	public enum ID
	{
		loc_none,
		txt_chests,
		txt_open_for,
		txt_free,
		txt_open_now_caps,
		txt_single_run_bonuses,
		txt_all_characters,
		txt_om_nom,
		txt_stunts,
		txt_save_me_caps,
		txt_daily_challenges,
		txt_perfect,
		txt_selected,
		txt_hero_championship,
		txt_collect_more_score_until_time_is_up,
		txt_time_left_arg,
		txt_total_score,
		txt_prize,
		txt_log_in_rewards,
		txt_resets_in_arg,
		txt_day,
		txt_log_in_5_days_in_a_week_to_get_the_amazing_super_chest,
		txt_journal,
		txt_complete_mission_arg,
		txt_run,
		txt_next_mission,
		txt_next,
		txt_mission,
		txt_your_reward,
		txt_reward,
		txt_mission_arg,
		txt_give_up,
		txt_yes_caps,
		txt_no,
		txt_are_you_sure_you_want_to_quit,
		txt_are_you_enjoying_nomnom_run,
		txt_yes,
		txt_not_really,
		txt_settings,
		txt_music,
		txt_effects,
		txt_shop,
		txt_run_and_get_arg,
		txt_get_for_run_or_unlock,
		txt_techo_kid_bundle,
		txt_unlock_new_character,
		txt_log_roll,
		txt_level,
		txt_max_points_c_t,
		txt_tap_to_proceed,
		txt_value_arg,
		txt_upgrade_arg,
		txt_win_coins,
		txt_free_spins,
		txt_free_spin,
		txt_mission_caps,
		txt_reach_the_mission_to_get_the_reward,
		txt_character_unlocked_caps,
		txt_claim,
		txt_character_unlocked,
		txt_collect_energy,
		txt_site_unlocked,
		txt_language,
		txt_not_enough_coins,
		txt_get_free_coins,
		txt_out_of_energy,
		txt_collect_energy_in_free_run,
		txt_free_run_caps,
		txt_more_energy_in,
		txt_reach_the_mission_to_get_the_reward_sl,
		txt_restore_purchases,
		txt_or,
		txt_max_energy,
		txt_you_win,
		txt_update_is_available,
		txt_a_new_version_of_the_game_is_available,
		txt_update,
		txt_replay_missions_to_get_more_stars,
		txt_chapter,
		txt_collect_tokens,
		txt_collect_letters,
		txt_perform_stunts,
		txt_collect,
		txt_collect_to_run,
		txt_reach_distance,
		txt_collect_spider_tokens,
		txt_get_for_run_arg,
		txt_unlock_arg,
		txt_open_now_sl,
		txt_collect_reward,
		txt_unlock,
		txt_upgrade,
		txt_maxed,
		txt_reach_mission_to_unlock,
		txt_save_me,
		txt_tap_to_glide,
		txt_get_additional_points,
		txt_go,
		txt_new_challenges_in,
		txt_great_job,
		txt_your_rank,
		txt_mission_colon,
		txt_run_bonus,
		txt_mission_complete,
		txt_try_again,
		txt_near_miss,
		txt_run_and_get,
		txt_finished,
		txt_time_left,
		txt_you,
		txt_resets_in,
		txt_day_,
		txt_collect_reward_arg,
		txt_complete_mission,
		txt_restart,
		txt_beat_your_highscore,
		txt_chapter_,
		txt_open,
		txt_free_run,
		txt_close,
		txt_open_now,
		txt_opens_in,
		txt_stunt_championship,
		txt_reach_mission_to_unlock_arg,
		txt_unlocks_in,
		txt_level_arg,
		txt_level_1,
		txt_max_points,
		txt_max_points_x,
		txt_upgrade_,
		txt_free_spins_in,
		txt_free_run_distance,
		txt_championship,
		txt_perform_stunts_until_time_is_up,
		txt_beat_your_best_score,
		txt_high_scores,
		txt_get_stunt_points,
		/// <summary>
		/// From here most keys drop the txt_ prefix and name characters, stunts, sites, shop items
		/// and notifications. The prefix is naming only and has no effect on the values.
		/// </summary>
		character_om_nom,
		stunt_log_roll,
		stunt_triple_threat,
		stunt_soaring_eagle,
		character_om_nelle,
		stunt_hail_to_the_masses,
		stunt_get_to_the_choppa,
		stunt_queen_of_the_world,
		character_robo_kid,
		stunt_chillax_kid,
		stunt_nunchaku_kid,
		stunt_vitruvian_kid,
		character_tech_kid,
		stunt_low_trajectory,
		stunt_scooterang,
		stunt_orbital_dash,
		character_space_cowgirl,
		stunt_hi_yo_scooter,
		stunt_stellar_boost,
		stunt_sharpscooter,
		character_sword_kid,
		stunt_bladespin,
		stunt_bravura_blade,
		stunt_domination,
		character_om_nom_cape,
		character_om_nom_gasMask,
		character_om_nom_sunglasses,
		character_om_nom_lightHelmet,
		character_om_nom_crown,
		txt_unlock_location,
		txt_notifications,
		txt_spin,
		character_boo,
		stunt_boo_1,
		stunt_boo_2,
		stunt_boo_3,
		character_lick,
		stunt_lick_1,
		stunt_lick_2,
		stunt_lick_3,
		Site_Streets,
		Site_Rooftops,
		Site_StormDrain,
		Site_Fruitmarket,
		Site_SpiderLair,
		Site_RobotFactory,
		Site_MagicForest,
		Shop_Offer_1_dsc,
		Shop_Offer_1_name,
		Shop_FreeItem_1_name,
		Shop_Item_1_name,
		Shop_Item_2_name,
		Shop_Item_3_name,
		Not_free_Bonus,
		Not_tournament_over,
		Not_Get_your_reward,
		Not_free_chest_is_open,
		Not_Free_spins_available,
		txt_tos,
		txt_privacy_policy,
		txt_please_select_your_age,
		txt_improve_your_experience,
		txt_we_are_aiming,
		txt_play,
		txt_accept,
		txt_deny,
		txt_age_gate_txt,
		txt_user_data_txt,
		txt_personalized_ads,
		txt_best_score,
		stunt_classic_om_nom_1,
		stunt_classic_om_nom_2,
		stunt_classic_om_nom_3,
		txt_no_internet_connection,
		txt_ok,
		character_om_nom_classic,
		txt_keep_running_offer,
		txt_one_free_revive,
		txt_lawkeeper_offer,
		txt_caped_om_nom,
		txt_hero_league_offer,
		txt_super_nom_outfits,
		txt_disable_ads_offer,
		txt_all_ads_removed_from_game,
		character_om_nom_aeon_visor,
		character_om_nom_crawler,
		character_om_nom_ndroid,
		txt_all_ads_removed,
		txt_keep_running,
		txt_buy_for,
		txt_revive,
		txt_plus_max_energy,
		txt_get,
		Site_SpaceStation,
		character_no_of_steel,
		character_om_nom_x,
		character_fire_nom,
		character_earth_nom,
		character_ice_nom,
		character_wind_nom,
		txt_vip_membership,
		txt_disable_all_ads,
		txt_no_additional_payments,
		txt_start,
		txt_days_free_then,
		txt_arg_per_arg_arg,
		txt_length_months,
		txt_length_weeks,
		txt_length_years,
		txt_subscription_terms_ios,
		txt_subscription_terms_android,
		txt_unlock_all_characters,
		txt_any_used_portion,
		txt_free_trial,
		txt_daily_vip_reward,
		txt_enjoy_your_daily,
		txt_track_permission,
		txt_your_data,
		txt_dont_allow,
		txt_by_accepting,
		txt_accepting_wont_grant,
		txt_allow_tracking,
		txt_ask_me_later,
		txt_important,
		txt_tap_accept,
		txt_accept_caps,
		txt_ok_nt,
		txt_deny_nt,
		Site_Airport,
		txt_reach_top,
		txt_rank_as_high_as_possible,
		txt_runners,
		txt_go_countdown,
		txt_run_again,
		txt_you_without_exclamation,
		txt_happy_b_day,
		txt_new,
		txt_multiplayer_race,
		txt_can_you_outrun,
		txt_champion,
		txt_race_winner,
		txt_position,
		txt_position_with_args,
		txt_1st,
		txt_2nd,
		txt_3rd,
		txt_qualified,
		txt_lap,
		txt_lap_with_args,
		txt_speed_increased,
		txt_not_enough_tokens,
		txt_get_free_tokens,
		txt_customize,
		/// <summary>
		/// coin, chip and ok carry no prefix. ok is a separate member from txt_ok and txt_ok_nt,
		/// with its own value.
		/// </summary>
		coin,
		chip,
		ok,
		trophyRace_trophy,
		trophyRace_trophyCaptain,
		trophyRace_holdOn,
		trophyRace_reward,
		trophyRace_reward1,
		trophyRace_noReward,
		/// <summary>
		/// As the final member, LAST's value equals the number of members declared before it, from
		/// loc_none through trophyRace_noReward. It works as a count or end marker rather than as a
		/// text key.
		/// </summary>
		LAST
	}

	/// <summary>
	/// As a private value type, an array of it holds each record inline with no separate object per
	/// entry.
	/// </summary>
	private struct OffsetLen
	{
		/// <summary>
		/// The int range allows offsets up to int.MaxValue, far beyond what len can hold.
		/// </summary>
		public int offset;

		/// <summary>
		/// A short limits len to 32767, so a larger length cannot be stored here.
		/// </summary>
		public short len;

		/// <summary>
		/// This is held as a byte rather than a bool, so the struct itself allows any value from 0
		/// to 255.
		/// </summary>
		public byte needsFormatting;
	}
}
