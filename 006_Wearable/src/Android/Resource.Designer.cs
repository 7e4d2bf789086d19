#pragma warning disable 1591

namespace Wearable.Android {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		public partial class String {
			
			public const int abc_action_bar_home_description = 2131886080;
			
			public const int abc_action_bar_up_description = 2131886081;
			
			public const int abc_action_menu_overflow_description = 2131886082;
			
			public const int abc_action_mode_done = 2131886083;
			
			public const int abc_activitychooserview_choose_application = 2131886085;
			
			public const int abc_activity_chooser_view_see_all = 2131886084;
			
			public const int abc_capital_off = 2131886086;
			
			public const int abc_capital_on = 2131886087;
			
			public const int abc_menu_alt_shortcut_label = 2131886088;
			
			public const int abc_menu_ctrl_shortcut_label = 2131886089;
			
			public const int abc_menu_delete_shortcut_label = 2131886090;
			
			public const int abc_menu_enter_shortcut_label = 2131886091;
			
			public const int abc_menu_function_shortcut_label = 2131886092;
			
			public const int abc_menu_meta_shortcut_label = 2131886093;
			
			public const int abc_menu_shift_shortcut_label = 2131886094;
			
			public const int abc_menu_space_shortcut_label = 2131886095;
			
			public const int abc_menu_sym_shortcut_label = 2131886096;
			
			public const int abc_prepend_shortcut_label = 2131886097;
			
			public const int abc_searchview_description_clear = 2131886099;
			
			public const int abc_searchview_description_query = 2131886100;
			
			public const int abc_searchview_description_search = 2131886101;
			
			public const int abc_searchview_description_submit = 2131886102;
			
			public const int abc_searchview_description_voice = 2131886103;
			
			public const int abc_search_hint = 2131886098;
			
			public const int abc_shareactionprovider_share_with = 2131886104;
			
			public const int abc_shareactionprovider_share_with_application = 2131886105;
			
			public const int abc_toolbar_collapse_description = 2131886106;
			
			public const int add_profile_confirm_underaged = 2131886107;
			
			public const int add_profile_enter_password_prompt = 2131886108;
			
			public const int add_profile_mfa_explanation = 2131886109;
			
			public const int add_profile_mfa_explanation_unknown_address = 2131886110;
			
			public const int add_profile_option = 2131886111;
			
			public const int admin_enter_panelist_id_hint = 2131886112;
			
			public const int admin_enter_panelist_id_message = 2131886113;
			
			public const int admin_enter_panelist_id_title = 2131886114;
			
			public const int alert_accept = 2131886115;
			
			public const int alert_call_us = 2131886116;
			
			public const int alert_cancel = 2131886117;
			
			public const int alert_continue = 2131886118;
			
			public const int alert_decline = 2131886119;
			
			public const int alert_delete = 2131886120;
			
			public const int alert_enable_bt = 2131886121;
			
			public const int alert_exit = 2131886122;
			
			public const int alert_goto_settings = 2131886123;
			
			public const int alert_logout = 2131886124;
			
			public const int alert_next = 2131886125;
			
			public const int alert_not_now = 2131886126;
			
			public const int alert_ok = 2131886127;
			
			public const int alert_remind_later = 2131886128;
			
			public const int alert_remove = 2131886129;
			
			public const int alert_resend_verification_code = 2131886130;
			
			public const int alert_retry = 2131886131;
			
			public const int alert_save = 2131886132;
			
			public const int alert_skip = 2131886133;
			
			public const int appbar_scrolling_view_behavior = 2131886138;
			
			public const int app_name = 2131886134;
			
			public const int app_update_available_message = 2131886135;
			
			public const int app_update_available_title = 2131886136;
			
			public const int app_version = 2131886137;
			
			public const int authentication_mfa_explanation = 2131886139;
			
			public const int authentication_mfa_explanation_unknown_address = 2131886140;
			
			public const int authentication_mfa_session_timed_out = 2131886141;
			
			public const int authentication_mfa_title = 2131886142;
			
			public const int authentication_server_error_message = 2131886143;
			
			public const int authentication_server_error_message_locked = 2131886144;
			
			public const int authorization_failed_perm_denied_message = 2131886145;
			
			public const int authorization_failed_wrong_psk_message = 2131886146;
			
			public const int authorization_required_her = 2131886147;
			
			public const int authorization_required_his = 2131886148;
			
			public const int authorization_required_message = 2131886149;
			
			public const int authorization_required_their = 2131886150;
			
			public const int authorize_remove_title = 2131886151;
			
			public const int avatar_edit = 2131886152;
			
			public const int backend_down_message = 2131886153;
			
			public const int bottomsheet_action_expand_halfway = 2131886155;
			
			public const int bottom_sheet_behavior = 2131886154;
			
			public const int bug_report_hint = 2131886156;
			
			public const int bug_report_no_email_client = 2131886157;
			
			public const int bug_report_panelist_id_hint = 2131886158;
			
			public const int bug_report_saved_message = 2131886159;
			
			public const int bug_report_title = 2131886160;
			
			public const int bug_report_uploaded_message = 2131886161;
			
			public const int call_us_link = 2131886162;
			
			public const int cant_add_email_message = 2131886163;
			
			public const int cant_add_phone_message = 2131886164;
			
			public const int cant_connect_to_server_message = 2131886165;
			
			public const int cant_connect_to_server_message_contact_us = 2131886166;
			
			public const int cant_contact_us_by_phone = 2131886167;
			
			public const int cant_reset_password_check_connection_message = 2131886168;
			
			public const int cant_reset_password_message = 2131886169;
			
			public const int cant_save_bug_report_message = 2131886170;
			
			public const int cant_send_bug_report_message = 2131886171;
			
			public const int cant_set_new_password_message = 2131886172;
			
			public const int cant_switch_profile_message = 2131886173;
			
			public const int character_counter_content_description = 2131886174;
			
			public const int character_counter_overflowed_content_description = 2131886175;
			
			public const int character_counter_pattern = 2131886176;
			
			public const int chip_text = 2131886177;
			
			public const int choose_another_avatar = 2131886178;
			
			public const int choose_avatar_reset = 2131886179;
			
			public const int choose_avatar_save = 2131886180;
			
			public const int clear_text_end_icon_content_description = 2131886181;
			
			public const int color_theme_dark_mode = 2131886182;
			
			public const int color_theme_light_mode = 2131886183;
			
			public const int color_theme_obey_system = 2131886184;
			
			public const int color_theme_obey_system_explanation = 2131886185;
			
			public const int common_google_play_services_enable_button = 2131886186;
			
			public const int common_google_play_services_enable_text = 2131886187;
			
			public const int common_google_play_services_enable_title = 2131886188;
			
			public const int common_google_play_services_install_button = 2131886189;
			
			public const int common_google_play_services_install_text = 2131886190;
			
			public const int common_google_play_services_install_title = 2131886191;
			
			public const int common_google_play_services_notification_channel_name = 2131886192;
			
			public const int common_google_play_services_notification_ticker = 2131886193;
			
			public const int common_google_play_services_unknown_issue = 2131886194;
			
			public const int common_google_play_services_unsupported_text = 2131886195;
			
			public const int common_google_play_services_update_button = 2131886196;
			
			public const int common_google_play_services_update_text = 2131886197;
			
			public const int common_google_play_services_update_title = 2131886198;
			
			public const int common_google_play_services_updating_text = 2131886199;
			
			public const int common_google_play_services_wear_update_text = 2131886200;
			
			public const int common_open_on_phone = 2131886201;
			
			public const int common_signin_button_text = 2131886202;
			
			public const int common_signin_button_text_long = 2131886203;
			
			public const int confirm_button = 2131886204;
			
			public const int confirm_password_not_match = 2131886205;
			
			public const int contact_info = 2131886206;
			
			public const int contact_info_updated_message = 2131886208;
			
			public const int contact_info_update_failed_message = 2131886207;
			
			public const int contact_us_email_message = 2131886209;
			
			public const int contact_us_info_header = 2131886210;
			
			public const int contact_us_info_saturday = 2131886211;
			
			public const int contact_us_info_sunday = 2131886212;
			
			public const int contact_us_info_weekdays = 2131886213;
			
			public const int contact_us_link_message = 2131886214;
			
			public const int contact_us_make_call = 2131886215;
			
			public const int contact_us_send_message = 2131886216;
			
			public const int copy_toast_msg = 2131886217;
			
			public const int database_corrupted_message = 2131886218;
			
			public const int default_web_client_id = 2131886219;
			
			public const int disable_power_saver_message = 2131886220;
			
			public const int edit_panelist_info_change_password_header = 2131886221;
			
			public const int edit_panelist_info_change_password_hint = 2131886222;
			
			public const int edit_panelist_info_confirm_password_hint = 2131886223;
			
			public const int edit_panelist_info_new_password_hint = 2131886224;
			
			public const int edit_panelist_info_old_password_hint = 2131886225;
			
			public const int edit_personal_info_email_hint = 2131886226;
			
			public const int edit_personal_info_first_name_hint = 2131886227;
			
			public const int edit_personal_info_last_name_hint = 2131886228;
			
			public const int edit_personal_info_middle_initial_hint = 2131886229;
			
			public const int edit_personal_info_phone_hint = 2131886230;
			
			public const int edit_personal_info_pref_name_hint = 2131886231;
			
			public const int enable_location_service_message = 2131886232;
			
			public const int error_cannot_assign_addresses = 2131886233;
			
			public const int error_confirmation_failed = 2131886234;
			
			public const int error_decryption_failed = 2131886235;
			
			public const int error_empty_app_key = 2131886236;
			
			public const int error_empty_iv_index = 2131886237;
			
			public const int error_empty_key_index = 2131886238;
			
			public const int error_empty_network_key = 2131886239;
			
			public const int error_empty_pin = 2131886240;
			
			public const int error_empty_unicast_address = 2131886241;
			
			public const int error_icon_content_description = 2131886242;
			
			public const int error_invalid_format = 2131886243;
			
			public const int error_invalid_iv_index = 2131886244;
			
			public const int error_invalid_key_index = 2131886245;
			
			public const int error_invalid_pdu = 2131886246;
			
			public const int error_prohibited = 2131886247;
			
			public const int error_rfu = 2131886248;
			
			public const int error_unexpected_error = 2131886249;
			
			public const int exposed_dropdown_menu_content_description = 2131886250;
			
			public const int fab_transformation_scrim_behavior = 2131886251;
			
			public const int fab_transformation_sheet_behavior = 2131886252;
			
			public const int fallback_menu_item_copy_link = 2131886253;
			
			public const int fallback_menu_item_open_in_browser = 2131886254;
			
			public const int fallback_menu_item_share_link = 2131886255;
			
			public const int fcm_fallback_notification_channel_label = 2131886256;
			
			public const int find_meter_cant_find_member_text = 2131886257;
			
			public const int find_meter_connected_explanation = 2131886258;
			
			public const int find_meter_connected_subtitle = 2131886259;
			
			public const int find_meter_connecting_explanation = 2131886260;
			
			public const int find_meter_connecting_subtitle = 2131886261;
			
			public const int find_meter_connection_error_contact_us = 2131886262;
			
			public const int find_meter_connection_error_try_again = 2131886263;
			
			public const int find_meter_connection_lost_explanation = 2131886264;
			
			public const int find_meter_connection_lost_subtitle = 2131886265;
			
			public const int find_meter_connection_timed_out_explanation = 2131886266;
			
			public const int find_meter_connection_timed_out_subtitle = 2131886267;
			
			public const int find_meter_found_it = 2131886268;
			
			public const int find_meter_hear_beep = 2131886269;
			
			public const int find_meter_hear_beep_playing = 2131886270;
			
			public const int find_meter_interrupted_bt_message = 2131886271;
			
			public const int find_meter_interrupted_bt_title = 2131886272;
			
			public const int find_meter_member_not_listed = 2131886273;
			
			public const int find_meter_select_meter_header = 2131886274;
			
			public const int find_meter_server_error_link = 2131886275;
			
			public const int find_meter_server_error_message = 2131886276;
			
			public const int find_meter_setup_not_completed_message = 2131886277;
			
			public const int find_meter_unable_connect_explanation = 2131886278;
			
			public const int find_meter_unable_connect_subtitle = 2131886279;
			
			public const int firebase_database_url = 2131886280;
			
			public const int forgot_panelist_id_hint = 2131886281;
			
			public const int forgot_panelist_id_prompt = 2131886282;
			
			public const int forgot_panelist_id_serial_no_location_warning = 2131886283;
			
			public const int forgot_panelist_id_subtitle = 2131886284;
			
			public const int forgot_panelist_id_title = 2131886285;
			
			public const int forgot_panelist_id_warning = 2131886286;
			
			public const int forgot_password_error_message = 2131886287;
			
			public const int forgot_password_error_message_description = 2131886288;
			
			public const int forgot_password_error_message_description_logged_in = 2131886289;
			
			public const int forgot_password_error_title = 2131886290;
			
			public const int forgot_password_help_info = 2131886291;
			
			public const int forgot_password_message = 2131886292;
			
			public const int forgot_password_mmm_info = 2131886293;
			
			public const int forgot_password_serial_no_prompt = 2131886294;
			
			public const int forgot_password_title = 2131886295;
			
			public const int g2_equipment_failure_message = 2131886296;
			
			public const int gateway_message_relogin = 2131886297;
			
			public const int gateway_message_update_app = 2131886298;
			
			public const int gcm_defaultSenderId = 2131886299;
			
			public const int get_profile_failed_message = 2131886300;
			
			public const int google_api_key = 2131886301;
			
			public const int google_app_id = 2131886302;
			
			public const int google_crash_reporting_api_key = 2131886303;
			
			public const int google_play_services_unavailable_message = 2131886304;
			
			public const int google_storage_bucket = 2131886305;
			
			public const int hh_competition = 2131886306;
			
			public const int hh_competition_standings_position_tied = 2131886307;
			
			public const int hh_competition_title = 2131886308;
			
			public const int hh_competition_weekly_rankings = 2131886309;
			
			public const int hh_competition_weekly_winner_leaderboard = 2131886310;
			
			public const int hide_bottom_view_on_scroll_behavior = 2131886311;
			
			public const int home_points_this_week = 2131886312;
			
			public const int home_points_title = 2131886313;
			
			public const int home_points_today = 2131886314;
			
			public const int household_profiles_button_add = 2131886315;
			
			public const int household_profiles_button_remove = 2131886316;
			
			public const int household_profiles_prompt = 2131886317;
			
			public const int household_profiles_title = 2131886318;
			
			public const int how_it_works_message = 2131886319;
			
			public const int how_it_works_title = 2131886320;
			
			public const int icon_content_description = 2131886321;
			
			public const int incorrect_current_password_message = 2131886322;
			
			public const int info = 2131886323;
			
			public const int internet_connection_lost_message = 2131886324;
			
			public const int item_view_role_description = 2131886325;
			
			public const int keep_confidential_message = 2131886326;
			
			public const int keep_confidential_title = 2131886327;
			
			public const int last_connected_awaiting_title = 2131886328;
			
			public const int last_connected_message = 2131886329;
			
			public const int last_connected_no_time_title = 2131886330;
			
			public const int last_connected_title = 2131886331;
			
			public const int last_connected_with_time_title = 2131886332;
			
			public const int login_certificate_error = 2131886333;
			
			public const int login_chooser_header = 2131886334;
			
			public const int login_chooser_setup_profile = 2131886335;
			
			public const int login_current_language = 2131886336;
			
			public const int login_enter_password_hint = 2131886337;
			
			public const int login_forgot_panelist_id = 2131886338;
			
			public const int login_forgot_password = 2131886339;
			
			public const int login_header = 2131886340;
			
			public const int login_incorrect_credentials = 2131886341;
			
			public const int login_language_english = 2131886342;
			
			public const int login_language_russian = 2131886343;
			
			public const int login_language_spanish = 2131886344;
			
			public const int login_language_title = 2131886345;
			
			public const int login_logout_confirm_text_prompt = 2131886346;
			
			public const int login_logout_confirm_title = 2131886347;
			
			public const int login_remember = 2131886348;
			
			public const int login_submit = 2131886349;
			
			public const int material_clock_display_divider = 2131886350;
			
			public const int material_clock_toggle_content_description = 2131886351;
			
			public const int material_hour_selection = 2131886352;
			
			public const int material_hour_suffix = 2131886353;
			
			public const int material_minute_selection = 2131886354;
			
			public const int material_minute_suffix = 2131886355;
			
			public const int material_motion_easing_accelerated = 2131886356;
			
			public const int material_motion_easing_decelerated = 2131886357;
			
			public const int material_motion_easing_emphasized = 2131886358;
			
			public const int material_motion_easing_linear = 2131886359;
			
			public const int material_motion_easing_standard = 2131886360;
			
			public const int material_slider_range_end = 2131886361;
			
			public const int material_slider_range_start = 2131886362;
			
			public const int material_timepicker_am = 2131886363;
			
			public const int material_timepicker_clock_mode_description = 2131886364;
			
			public const int material_timepicker_hour = 2131886365;
			
			public const int material_timepicker_minute = 2131886366;
			
			public const int material_timepicker_pm = 2131886367;
			
			public const int material_timepicker_select_time = 2131886368;
			
			public const int material_timepicker_text_input_mode_description = 2131886369;
			
			public const int messages_delete = 2131886370;
			
			public const int messages_delete_confirmation_message = 2131886371;
			
			public const int messages_delete_confirmation_title = 2131886372;
			
			public const int messages_just_now = 2131886373;
			
			public const int messages_loading_notification_failed = 2131886375;
			
			public const int messages_load_failed_message = 2131886374;
			
			public const int meterChargeAlert_badChargeText = 2131886376;
			
			public const int meterChargeAlert_goodChargeText = 2131886377;
			
			public const int meterChargeAlert_noInfoChargeText = 2131886378;
			
			public const int meterChargeAlert_normalChargeText = 2131886379;
			
			public const int meter_charge_description = 2131886380;
			
			public const int meter_charge_this_week = 2131886381;
			
			public const int meter_charge_title = 2131886382;
			
			public const int meter_charge_weekly_title = 2131886383;
			
			public const int mtrl_badge_numberless_content_description = 2131886384;
			
			public const int mtrl_chip_close_icon_content_description = 2131886385;
			
			public const int mtrl_exceed_max_badge_number_content_description = 2131886386;
			
			public const int mtrl_exceed_max_badge_number_suffix = 2131886387;
			
			public const int mtrl_picker_a11y_next_month = 2131886388;
			
			public const int mtrl_picker_a11y_prev_month = 2131886389;
			
			public const int mtrl_picker_announce_current_selection = 2131886390;
			
			public const int mtrl_picker_cancel = 2131886391;
			
			public const int mtrl_picker_confirm = 2131886392;
			
			public const int mtrl_picker_date_header_selected = 2131886393;
			
			public const int mtrl_picker_date_header_title = 2131886394;
			
			public const int mtrl_picker_date_header_unselected = 2131886395;
			
			public const int mtrl_picker_day_of_week_column_header = 2131886396;
			
			public const int mtrl_picker_invalid_format = 2131886397;
			
			public const int mtrl_picker_invalid_format_example = 2131886398;
			
			public const int mtrl_picker_invalid_format_use = 2131886399;
			
			public const int mtrl_picker_invalid_range = 2131886400;
			
			public const int mtrl_picker_navigate_to_year_description = 2131886401;
			
			public const int mtrl_picker_out_of_range = 2131886402;
			
			public const int mtrl_picker_range_header_only_end_selected = 2131886403;
			
			public const int mtrl_picker_range_header_only_start_selected = 2131886404;
			
			public const int mtrl_picker_range_header_selected = 2131886405;
			
			public const int mtrl_picker_range_header_title = 2131886406;
			
			public const int mtrl_picker_range_header_unselected = 2131886407;
			
			public const int mtrl_picker_save = 2131886408;
			
			public const int mtrl_picker_text_input_date_hint = 2131886409;
			
			public const int mtrl_picker_text_input_date_range_end_hint = 2131886410;
			
			public const int mtrl_picker_text_input_date_range_start_hint = 2131886411;
			
			public const int mtrl_picker_text_input_day_abbr = 2131886412;
			
			public const int mtrl_picker_text_input_month_abbr = 2131886413;
			
			public const int mtrl_picker_text_input_year_abbr = 2131886414;
			
			public const int mtrl_picker_toggle_to_calendar_input_mode = 2131886415;
			
			public const int mtrl_picker_toggle_to_day_selection = 2131886416;
			
			public const int mtrl_picker_toggle_to_text_input_mode = 2131886417;
			
			public const int mtrl_picker_toggle_to_year_selection = 2131886418;
			
			public const int name_not_meet_req_error_message = 2131886419;
			
			public const int name_not_meet_req_error_title = 2131886420;
			
			public const int navigation_bar_badges = 2131886421;
			
			public const int navigation_bar_dashboard = 2131886422;
			
			public const int navigation_bar_menu = 2131886423;
			
			public const int navigation_bar_messages = 2131886424;
			
			public const int new_password_description = 2131886425;
			
			public const int new_password_length_limit_exceeded_message = 2131886426;
			
			public const int new_password_mmm_info = 2131886427;
			
			public const int new_password_not_match_req_message = 2131886428;
			
			public const int new_password_requirements = 2131886429;
			
			public const int notification_channel_name_gateway = 2131886439;
			
			public const int notification_channel_name_push = 2131886440;
			
			public const int notification_channel_name_wear_reminders = 2131886441;
			
			public const int not_available_for_admin_message = 2131886434;
			
			public const int not_enough_disk_space_prompt = 2131886435;
			
			public const int not_enough_disk_space_settings = 2131886436;
			
			public const int not_enough_disk_space_title = 2131886437;
			
			public const int not_implemented_message = 2131886438;
			
			public const int no_browser_message = 2131886430;
			
			public const int no_internet_access_message = 2131886431;
			
			public const int no_notifications = 2131886432;
			
			public const int no_rewards_message = 2131886433;
			
			public const int ok = 2131886442;
			
			public const int onboarding_add_email_not_match = 2131886443;
			
			public const int onboarding_add_email_not_match_req = 2131886444;
			
			public const int onboarding_preferences_battery_button_text = 2131886445;
			
			public const int onboarding_preferences_battery_explanation = 2131886446;
			
			public const int onboarding_preferences_battery_title = 2131886447;
			
			public const int onboarding_preferences_button_text = 2131886448;
			
			public const int onboarding_preferences_info = 2131886449;
			
			public const int onboarding_preferences_location_explanation = 2131886450;
			
			public const int onboarding_preferences_location_title = 2131886451;
			
			public const int onboarding_preferences_title = 2131886452;
			
			public const int onboarding_set_password_button_text = 2131886453;
			
			public const int onboarding_set_password_enter_hint = 2131886454;
			
			public const int onboarding_set_password_not_match = 2131886455;
			
			public const int onboarding_set_password_reenter_hint = 2131886456;
			
			public const int onboarding_set_password_title = 2131886457;
			
			public const int panel_relations = 2131886458;
			
			public const int panelist_from_wrong_household_message = 2131886459;
			
			public const int panelist_id_entry_hint = 2131886460;
			
			public const int panelist_id_serial_no_entry_hint = 2131886461;
			
			public const int password_attempts_too_many_times_message = 2131886462;
			
			public const int password_changed_successfully = 2131886464;
			
			public const int password_change_error_message = 2131886463;
			
			public const int password_recovery_confirm_email_hint = 2131886465;
			
			public const int password_recovery_contact_changed_message = 2131886466;
			
			public const int password_recovery_email = 2131886467;
			
			public const int password_recovery_emails_not_match = 2131886473;
			
			public const int password_recovery_email_change_wrong_pwd_message = 2131886468;
			
			public const int password_recovery_email_forgot_password_prompt = 2131886469;
			
			public const int password_recovery_email_hint = 2131886470;
			
			public const int password_recovery_email_not_match_req = 2131886471;
			
			public const int password_recovery_email_wrong_password_message = 2131886472;
			
			public const int password_recovery_generic_error = 2131886474;
			
			public const int password_recovery_settings_description = 2131886475;
			
			public const int password_recovery_settings_existing = 2131886476;
			
			public const int password_recovery_settings_rates_warning = 2131886477;
			
			public const int password_recovery_settings_title = 2131886478;
			
			public const int password_recovery_settings_type_description = 2131886479;
			
			public const int password_toggle_content_description = 2131886480;
			
			public const int path_password_eye = 2131886481;
			
			public const int path_password_eye_mask_strike_through = 2131886482;
			
			public const int path_password_eye_mask_visible = 2131886483;
			
			public const int path_password_strike_through = 2131886484;
			
			public const int phone_type_cell = 2131886485;
			
			public const int phone_type_invalid_header = 2131886486;
			
			public const int phone_type_invalid_message = 2131886487;
			
			public const int phone_type_landline = 2131886488;
			
			public const int phone_type_null_message = 2131886489;
			
			public const int phone_type_select = 2131886490;
			
			public const int phone_type_select_hint = 2131886491;
			
			public const int points_details_earn_rate_explanation = 2131886492;
			
			public const int points_details_how_it_works_subtitle = 2131886493;
			
			public const int points_details_legend_learn_more = 2131886494;
			
			public const int points_details_legend_sweepstakes_bonus = 2131886495;
			
			public const int points_details_legend_weekly_bonus = 2131886496;
			
			public const int points_details_teen_rating_disclaimer = 2131886497;
			
			public const int points_details_title = 2131886498;
			
			public const int points_details_update_disclaimer = 2131886499;
			
			public const int points_details_week_bonuses_subtitle = 2131886502;
			
			public const int points_details_week_bonus_weekly = 2131886500;
			
			public const int points_details_week_bonus_weekly_abbreviated = 2131886501;
			
			public const int points_details_week_sweep_saturday = 2131886503;
			
			public const int points_details_week_sweep_sunday = 2131886504;
			
			public const int poor_internet_connection_message = 2131886505;
			
			public const int popup_menu_app_settings = 2131886506;
			
			public const int popup_menu_color_theme = 2131886507;
			
			public const int popup_menu_contact_us = 2131886508;
			
			public const int popup_menu_find_meter = 2131886509;
			
			public const int popup_menu_help = 2131886510;
			
			public const int popup_menu_hh_profiles = 2131886511;
			
			public const int popup_menu_language = 2131886512;
			
			public const int popup_menu_legal = 2131886513;
			
			public const int popup_menu_logout = 2131886514;
			
			public const int popup_menu_my_profile = 2131886515;
			
			public const int popup_menu_permissions = 2131886516;
			
			public const int popup_menu_privacy = 2131886517;
			
			public const int popup_menu_terms = 2131886518;
			
			public const int popup_menu_tools = 2131886519;
			
			public const int popup_menu_travels_plans = 2131886520;
			
			public const int popup_menu_view_profile = 2131886521;
			
			public const int popup_menu_wear_reminders = 2131886522;
			
			public const int privacy_link_text = 2131886523;
			
			public const int profile_setup_completed_message = 2131886524;
			
			public const int profile_setup_completed_mmm_info = 2131886525;
			
			public const int profile_setup_completed_suggestion = 2131886526;
			
			public const int profile_setup_completed_title = 2131886527;
			
			public const int profile_setup_contact_method_request = 2131886528;
			
			public const int profile_setup_continue = 2131886529;
			
			public const int profile_setup_get_started_message = 2131886530;
			
			public const int profile_setup_get_started_panelist_id_prompt = 2131886531;
			
			public const int profile_setup_get_started_serial_number_prompt = 2131886532;
			
			public const int profile_setup_get_started_title = 2131886533;
			
			public const int profile_setup_help_prompt = 2131886534;
			
			public const int profile_setup_login_button = 2131886535;
			
			public const int profile_setup_login_link = 2131886536;
			
			public const int profile_setup_login_prompt = 2131886537;
			
			public const int profile_setup_network_issue_message = 2131886538;
			
			public const int profile_setup_network_issue_todo_suggestion = 2131886539;
			
			public const int profile_setup_no_contact_info_confirm_email_hint = 2131886540;
			
			public const int profile_setup_no_contact_info_confirm_phone_hint = 2131886541;
			
			public const int profile_setup_no_contact_info_email = 2131886542;
			
			public const int profile_setup_no_contact_info_email_hint = 2131886543;
			
			public const int profile_setup_no_contact_info_message = 2131886544;
			
			public const int profile_setup_no_contact_info_phone = 2131886545;
			
			public const int profile_setup_no_contact_info_phone_hint = 2131886546;
			
			public const int profile_setup_no_contact_info_rates_warning = 2131886547;
			
			public const int profile_setup_password_recovery_message = 2131886548;
			
			public const int profile_setup_password_recovery_request = 2131886549;
			
			public const int profile_setup_phone_not_match = 2131886550;
			
			public const int profile_setup_phone_not_match_req = 2131886551;
			
			public const int profile_setup_return_button = 2131886552;
			
			public const int profile_setup_select_contact_method_email = 2131886553;
			
			public const int profile_setup_select_contact_method_message = 2131886554;
			
			public const int profile_setup_select_contact_method_other = 2131886555;
			
			public const int profile_setup_select_contact_method_phone = 2131886556;
			
			public const int profile_setup_select_contact_method_rates_warning = 2131886557;
			
			public const int profile_setup_session_expired_message = 2131886558;
			
			public const int profile_setup_too_many_attempts_message = 2131886559;
			
			public const int profile_setup_too_many_attempts_todo_suggestion = 2131886560;
			
			public const int profile_setup_trouble_prompt = 2131886561;
			
			public const int profile_setup_user_authenticated_help = 2131886562;
			
			public const int profile_setup_user_authenticated_message = 2131886563;
			
			public const int profile_setup_user_authenticated_mmm_info = 2131886564;
			
			public const int profile_setup_user_authenticated_set_new_password = 2131886565;
			
			public const int profile_setup_user_authenticated_suggestion = 2131886566;
			
			public const int profile_setup_user_inactive_message = 2131886567;
			
			public const int profile_setup_user_inactive_todo_suggestion = 2131886568;
			
			public const int profile_setup_verification_code_cant_try_other = 2131886569;
			
			public const int profile_setup_verification_code_generic_contact = 2131886570;
			
			public const int profile_setup_verification_code_message = 2131886571;
			
			public const int profile_setup_verification_code_prompt = 2131886572;
			
			public const int profile_setup_verification_code_try_other = 2131886573;
			
			public const int profile_setup_wrong_user_message = 2131886574;
			
			public const int profile_setup_wrong_user_todo_suggestion = 2131886575;
			
			public const int project_id = 2131886576;
			
			public const int provision_static_authentication_key = 2131886577;
			
			public const int reenable_bluetooth_message = 2131886578;
			
			public const int reenable_bluetooth_title = 2131886579;
			
			public const int remove_profile_confirm = 2131886580;
			
			public const int reset_password_title = 2131886581;
			
			public const int reward_check_no = 2131886582;
			
			public const int reward_check_pending = 2131886583;
			
			public const int rewards_90_days = 2131886584;
			
			public const int rewards_additional = 2131886585;
			
			public const int rewards_annual = 2131886586;
			
			public const int rewards_annual_one = 2131886587;
			
			public const int rewards_info_message = 2131886588;
			
			public const int rewards_info_title = 2131886589;
			
			public const int rewards_monthly = 2131886590;
			
			public const int rewards_ninety_days = 2131886591;
			
			public const int rewards_week_no = 2131886592;
			
			public const int save_bugreport_to_file = 2131886593;
			
			public const int search_menu_title = 2131886594;
			
			public const int secure_storage_io_failure_message = 2131886595;
			
			public const int send_bugreport = 2131886596;
			
			public const int send_bugreport_via_email = 2131886597;
			
			public const int send_message_description = 2131886598;
			
			public const int send_message_edit_hint = 2131886599;
			
			public const int send_message_error = 2131886600;
			
			public const int send_message_popup_text = 2131886601;
			
			public const int send_message_popup_title = 2131886602;
			
			public const int serial_number_entry_hint = 2131886603;
			
			public const int session_expired_message = 2131886604;
			
			public const int settings_battery_optimization_disable = 2131886605;
			
			public const int settings_battery_saver_disable = 2131886606;
			
			public const int settings_bluetooth_enable = 2131886607;
			
			public const int settings_cant_get_contact_info_message = 2131886608;
			
			public const int settings_change_avatar_header = 2131886609;
			
			public const int settings_connectivity_enable = 2131886610;
			
			public const int settings_edit_contact_info = 2131886611;
			
			public const int settings_headers_email_primary = 2131886612;
			
			public const int settings_headers_phone_primary = 2131886613;
			
			public const int settings_item_header_security = 2131886614;
			
			public const int settings_location_enable = 2131886615;
			
			public const int settings_location_permission_enable = 2131886616;
			
			public const int settings_location_permission_enable_precise = 2131886617;
			
			public const int settings_location_permission_set_precise = 2131886618;
			
			public const int settings_off_battery_optimization = 2131886619;
			
			public const int settings_off_battery_optimization_find_meter = 2131886620;
			
			public const int settings_off_battery_saver = 2131886621;
			
			public const int settings_off_battery_saver_find_meter = 2131886622;
			
			public const int settings_off_bluetooth = 2131886623;
			
			public const int settings_off_bluetooth_find_meter = 2131886624;
			
			public const int settings_off_connectivity = 2131886625;
			
			public const int settings_off_connectivity_find_meter = 2131886626;
			
			public const int settings_off_enable_notifications = 2131886627;
			
			public const int settings_off_location_permission_find_meter_enable = 2131886628;
			
			public const int settings_off_location_permission_find_meter_enable_precise = 2131886629;
			
			public const int settings_off_location_permission_find_meter_set_precise = 2131886630;
			
			public const int settings_off_location_permission_home_enable = 2131886631;
			
			public const int settings_off_location_permission_home_enable_precise = 2131886632;
			
			public const int settings_off_location_permission_home_set_precise = 2131886633;
			
			public const int settings_off_location_service_find_meter = 2131886634;
			
			public const int settings_off_location_service_home = 2131886635;
			
			public const int settings_off_title = 2131886636;
			
			public const int settings_off_wear_notifications = 2131886637;
			
			public const int settings_user_status_app_owner = 2131886638;
			
			public const int status_bar_notification_info_overflow = 2131886639;
			
			public const int sweepstakes_info_saturday_message = 2131886640;
			
			public const int sweepstakes_info_saturday_title = 2131886641;
			
			public const int sweepstakes_info_sunday_message = 2131886642;
			
			public const int sweepstakes_info_sunday_title = 2131886643;
			
			public const int sweepstakes_info_view_rules = 2131886644;
			
			public const int sweepstakes_info_weekly_message = 2131886645;
			
			public const int sweepstakes_info_weekly_title = 2131886646;
			
			public const int temporary_network_error_message = 2131886647;
			
			public const int temporary_network_error_message_link = 2131886648;
			
			public const int tos_and_privacy_to_continue = 2131886649;
			
			public const int tos_link_text = 2131886650;
			
			public const int travel_plan_add_dates = 2131886651;
			
			public const int travel_plan_cant_delete_past_message = 2131886652;
			
			public const int travel_plan_cant_edit_past_message = 2131886653;
			
			public const int travel_plan_confirmation = 2131886654;
			
			public const int travel_plan_confirmation_date_range = 2131886655;
			
			public const int travel_plan_confirmation_prompt = 2131886656;
			
			public const int travel_plan_confirmation_top_text = 2131886657;
			
			public const int travel_plan_delete = 2131886658;
			
			public const int travel_plan_deleted_message = 2131886663;
			
			public const int travel_plan_delete_confirmation = 2131886659;
			
			public const int travel_plan_delete_confirmation_message = 2131886660;
			
			public const int travel_plan_delete_failed_message = 2131886661;
			
			public const int travel_plan_delete_title = 2131886662;
			
			public const int travel_plan_edit = 2131886664;
			
			public const int travel_plan_edit_failed_message = 2131886665;
			
			public const int travel_plan_edit_failed_message_link = 2131886666;
			
			public const int travel_plan_edit_title = 2131886667;
			
			public const int travel_plan_load_failed_message = 2131886668;
			
			public const int travel_plan_no_plans_text = 2131886669;
			
			public const int travel_plan_prompt_text = 2131886670;
			
			public const int travel_plan_result_fail = 2131886671;
			
			public const int travel_plan_result_fail_hint = 2131886672;
			
			public const int travel_plan_result_header_success_hint = 2131886673;
			
			public const int travel_plan_result_header_success_hint_long = 2131886674;
			
			public const int travel_plan_result_success = 2131886675;
			
			public const int travel_plan_return_date = 2131886676;
			
			public const int travel_plan_selected_travelers_none = 2131886679;
			
			public const int travel_plan_select_plan_dates = 2131886677;
			
			public const int travel_plan_select_travelers = 2131886678;
			
			public const int travel_plan_start_date = 2131886680;
			
			public const int travel_plans_title = 2131886681;
			
			public const int unauthorization_failed_message = 2131886682;
			
			public const int unsupported_device_message = 2131886683;
			
			public const int upload_bugreport_to_server = 2131886684;
			
			public const int verification_code_error_message = 2131886685;
			
			public const int verification_code_error_title = 2131886686;
			
			public const int verification_code_hint = 2131886687;
			
			public const int verification_code_message = 2131886688;
			
			public const int verification_code_message_unknown_address = 2131886689;
			
			public const int verification_code_title = 2131886690;
			
			public const int wait_enable_bt = 2131886691;
			
			public const int wait_loading = 2131886692;
			
			public const int wait_logging_in = 2131886693;
			
			public const int wait_please = 2131886694;
			
			public const int wait_sending_verification_code = 2131886695;
			
			public const int wait_updating = 2131886696;
			
			public const int wait_validating_user = 2131886697;
			
			public const int wear_reminder_days_question = 2131886698;
			
			public const int wear_reminder_delete_confirmation_message = 2131886699;
			
			public const int wear_reminder_delete_confirmation_title = 2131886700;
			
			public const int wear_reminder_name_hint = 2131886701;
			
			public const int wear_reminder_name_question = 2131886702;
			
			public const int wear_reminder_save = 2131886703;
			
			public const int wear_reminder_time_hint = 2131886704;
			
			public const int wear_reminder_time_question = 2131886705;
			
			public const int wear_reminders_empty_prompt = 2131886706;
			
			public const int wear_reminders_off_on = 2131886707;
			
			public const int wear_reminders_title_create = 2131886708;
			
			public const int wear_reminders_title_edit = 2131886709;
		}
	}
}
#pragma warning restore 1591
