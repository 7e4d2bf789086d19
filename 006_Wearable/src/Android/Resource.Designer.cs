#pragma warning disable 1591

namespace Wearable.Android {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		public partial class Animation {
			
			public const int hot_cold_pulse_circle_fade_in = 2130771968;
		}
		
		public partial class Array {
			
			public const int meter_at_home_reason = 2131558400;
			
			public const int ordinal_suffixes = 2131558401;
			
			public const int standingOridinals = 2131558402;
			
			public const int standing_ordinals = 2131558403;
			
			public const int timeline_captions = 2131558404;
			
			public const int weekDaysShort = 2131558405;
		}
		
		public partial class Attribute {
			
			public const int halfwayColor = 2130837504;
			
			public const int innerColor = 2130837505;
			
			public const int innerRadius = 2130837506;
			
			public const int innerRadiusRatio = 2130837507;
			
			public const int maxVisibleOptions = 2130837508;
			
			public const int outerColor = 2130837509;
		}
		
		public partial class Color {
			
			public const int accent_color = 2130903040;
			
			public const int backgroundColor = 2130903041;
			
			public const int colorAccent = 2130903042;
			
			public const int colorPrimary = 2130903043;
			
			public const int colorPrimaryDark = 2130903044;
			
			public const int colorPrimaryLight = 2130903045;
			
			public const int colorPrimarySwipeToRefreshBackground = 2130903046;
			
			public const int colorSecondary = 2130903047;
			
			public const int gray_dark = 2130903048;
			
			public const int hcmf_conn_err_text_shadow = 2130903049;
			
			public const int headerBackground = 2130903050;
			
			public const int navigation_background = 2130903051;
			
			public const int primaryDarkColor = 2130903052;
			
			public const int purple_1 = 2130903053;
			
			public const int secondaryTextColor = 2130903054;
			
			public const int setup_nav_line = 2130903055;
			
			public const int textPlaceholderRead = 2130903056;
			
			public const int textPlaceholderUnread = 2130903057;
			
			public const int white = 2130903058;
		}
		
		public partial class Dimension {
			
			public const int activity_horizontal_margin = 2130968581;
			
			public const int bonus_icon_size = 2130968582;
			
			public const int bonus_scores_layout_padding = 2130968583;
			
			public const int btn_font_size = 2130968584;
			
			public const int change_password_botoom_margin = 2130968585;
			
			public const int default_padding = 2130968586;
			
			public const int dropDownListElevation = 2130968587;
			
			public const int dropDownVerticalIndent = 2130968588;
			
			public const int forgot_password_content_vert_margin = 2130968589;
			
			public const int form_strings_margin = 2130968590;
			
			public const int long_info_message_view_max_height = 2130968591;
			
			public const int margin_small = 2130968592;
			
			public const int NavigationSideStripWidth = 2130968576;
			
			public const int PanelistEditTextTextSize = 2130968577;
			
			public const int PasswordUpdatedAdvisoryHeight = 2130968578;
			
			public const int space_large = 2130968593;
			
			public const int splashscreen_logo_secondary_baseline_location_margin_bottom = 2130968594;
			
			public const int SweepsBonusBorderWidth = 2130968579;
			
			public const int textview_connection_error_shadow_dX = 2130968596;
			
			public const int textview_connection_error_shadow_radius = 2130968597;
			
			public const int text_size_normal = 2130968595;
			
			public const int timeline_item_max_points = 2130968598;
			
			public const int very_large_text_size = 2130968599;
			
			public const int wearable_authgrant_footnote_layout_margin_bottom = 2130968600;
			
			public const int WearReminderListFooterHeight = 2130968580;
			
			public const int weekly_track_bar_padding = 2130968601;
		}
		
		public partial class Drawable {
			
			public const int action_arrow_left = 2131034112;
			
			public const int badger_bg = 2131034113;
			
			public const int bear_bg = 2131034114;
			
			public const int bee_bg = 2131034115;
			
			public const int butterfly_bg = 2131034116;
			
			public const int cat_bg = 2131034117;
			
			public const int circle_bg_green_inner = 2131034118;
			
			public const int circle_bg_inner = 2131034119;
			
			public const int circle_gray_medium = 2131034120;
			
			public const int circle_star_yellow = 2131034121;
			
			public const int circle_star_yellow_small = 2131034122;
			
			public const int cock_bg = 2131034123;
			
			public const int cross = 2131034124;
			
			public const int cross_small = 2131034125;
			
			public const int dog_bg = 2131034126;
			
			public const int dolphin_bg = 2131034127;
			
			public const int fox_bg = 2131034128;
			
			public const int frog_bg = 2131034129;
			
			public const int gold_fish_bg = 2131034130;
			
			public const int green_bg_inner = 2131034131;
			
			public const int hot_cold_pulse_circle_dark = 2131034132;
			
			public const int hot_cold_pulse_circle_light = 2131034133;
			
			public const int ic_tc_accent_check_circle = 2131034134;
			
			public const int ic_tc_gray_close_circle = 2131034135;
			
			public const int ic_weekend_bonus_active = 2131034136;
			
			public const int ic_weekly_100_active = 2131034137;
			
			public const int ic_weekly_100_inactive = 2131034138;
			
			public const int ic_weekly_200_active = 2131034139;
			
			public const int ic_weekly_200_inactive = 2131034140;
			
			public const int lion_bg = 2131034141;
			
			public const int meter_history_bad = 2131034142;
			
			public const int meter_history_good = 2131034143;
			
			public const int meter_history_moderate = 2131034144;
			
			public const int meter_history_no_data = 2131034145;
			
			public const int meter_history_no_data_status = 2131034146;
			
			public const int meter_history_status = 2131034147;
			
			public const int meter_history_status_bad = 2131034148;
			
			public const int pig_bg = 2131034149;
			
			public const int raven_bg = 2131034150;
			
			public const int snake_bg = 2131034151;
			
			public const int status_bar = 2131034152;
			
			public const int tick = 2131034154;
			
			public const int tick_large = 2131034155;
			
			public const int tick_small = 2131034156;
			
			public const int travel_plans_failure = 2131034157;
			
			public const int travel_plans_success = 2131034158;
			
			public const int t_rex_bg = 2131034153;
			
			public const int vector_drawable_back_item = 2131034159;
		}
		
		public partial class Font {
			
			public const int robotomedium = 2131099648;
			
			public const int robotoregular = 2131099649;
		}
		
		public partial class Id {
			
			public const int action_help = 2131165256;
			
			public const int add = 2131165257;
			
			public const int AdditionalHelpRequired = 2131165184;
			
			public const int addRemText = 2131165258;
			
			public const int addTravelPlanButton = 2131165259;
			
			public const int apply_personal_info_menu_item = 2131165264;
			
			public const int appOwnerAvatar = 2131165260;
			
			public const int appOwnerAvatarArea = 2131165261;
			
			public const int appOwnerName = 2131165262;
			
			public const int app_version = 2131165263;
			
			public const int authentication_content = 2131165265;
			
			public const int authorization_grant_container = 2131165266;
			
			public const int avatar_current = 2131165267;
			
			public const int avatar_image_view = 2131165268;
			
			public const int avatar_revert = 2131165269;
			
			public const int avatar_save = 2131165270;
			
			public const int avatar_selection = 2131165271;
			
			public const int bonuses = 2131165273;
			
			public const int bonus_rewards = 2131165272;
			
			public const int btnChange = 2131165274;
			
			public const int btnResend = 2131165275;
			
			public const int btn_cancel = 2131165276;
			
			public const int btn_confirm = 2131165277;
			
			public const int bugReportEmptyView = 2131165278;
			
			public const int bugReportPanelistId = 2131165279;
			
			public const int bugReportSendButton = 2131165280;
			
			public const int bugReportSendOptions = 2131165281;
			
			public const int bugReportText = 2131165282;
			
			public const int button_container = 2131165283;
			
			public const int button_disable_battery_optimization = 2131165284;
			
			public const int button_location_permission = 2131165285;
			
			public const int button_submit_verification_code = 2131165286;
			
			public const int calendar_view = 2131165287;
			
			public const int callButton = 2131165288;
			
			public const int changePasswordScrollView = 2131165289;
			
			public const int chevron = 2131165290;
			
			public const int competitionItemCompetitorName = 2131165291;
			
			public const int competitionItemCompetitorPoints = 2131165292;
			
			public const int competitorImage = 2131165293;
			
			public const int competitorsList = 2131165294;
			
			public const int confirmAddRemove = 2131165295;
			
			public const int confirmNewPasswordEditText = 2131165296;
			
			public const int confirm_passwordMsg = 2131165297;
			
			public const int confirm_passwordText = 2131165298;
			
			public const int container = 2131165299;
			
			public const int containerLayout = 2131165300;
			
			public const int contentLayout = 2131165301;
			
			public const int contentView = 2131165302;
			
			public const int ContinueButton = 2131165185;
			
			public const int continue_button = 2131165303;
			
			public const int controlDisableCurtain = 2131165304;
			
			public const int currentPasswordEditText = 2131165305;
			
			public const int darkModeRbtn = 2131165306;
			
			public const int dashboardActivityActionFragmentContainer = 2131165307;
			
			public const int dashboardActivityFragmentContainer = 2131165308;
			
			public const int dashboardActivityPopupContainer = 2131165309;
			
			public const int dashboardActivityRefreshContainer = 2131165310;
			
			public const int dashboardActivityStatusBarAvatarImageView = 2131165311;
			
			public const int dashboardActivityStatusBarChevron = 2131165312;
			
			public const int dashboardActivityStatusBarExpandCollapseLinearLayout = 2131165313;
			
			public const int dashboardActivityStatusBarNameTextView = 2131165314;
			
			public const int DashboardHomeSettingsOffActionButton = 2131165186;
			
			public const int DashboardHomeSettingsOffCancel = 2131165187;
			
			public const int DashboardHomeSettingsOffDescription = 2131165188;
			
			public const int datesView = 2131165315;
			
			public const int dates_range = 2131165316;
			
			public const int delete = 2131165317;
			
			public const int drop_down_view_chevron = 2131165318;
			
			public const int drop_down_view_chevron_container = 2131165319;
			
			public const int drop_down_view_edit_text = 2131165320;
			
			public const int drop_down_view_options_list_item_text_view = 2131165321;
			
			public const int drop_down_view_options_list_view = 2131165322;
			
			public const int drop_down_view_text_input_layout = 2131165323;
			
			public const int edittext_admin_panelist_id = 2131165326;
			
			public const int edit_personal_info_image_area = 2131165324;
			
			public const int edit_text_verification_code = 2131165325;
			
			public const int email_edit_text = 2131165327;
			
			public const int emptyArea = 2131165328;
			
			public const int errorMessage = 2131165329;
			
			public const int errorMsgText = 2131165330;
			
			public const int errorView = 2131165331;
			
			public const int error_message = 2131165332;
			
			public const int explanation_text_view = 2131165333;
			
			public const int first_name_edit_text = 2131165334;
			
			public const int fixedInfoIndentView = 2131165335;
			
			public const int forgot_password_content = 2131165336;
			
			public const int forgot_password_layout = 2131165337;
			
			public const int forgot_password_model_main = 2131165338;
			
			public const int hcmfMemberId = 2131165339;
			
			public const int hcmfMemberImage = 2131165340;
			
			public const int hcmfMemberName = 2131165341;
			
			public const int hcmfMemberNotListedButton = 2131165342;
			
			public const int hcmfMembersView = 2131165343;
			
			public const int hcmf_cancel_btn = 2131165344;
			
			public const int hcmf_conn_err_contact_btn = 2131165345;
			
			public const int hcmf_conn_err_explanation = 2131165346;
			
			public const int hcmf_conn_err_subtitle = 2131165347;
			
			public const int hcmf_conn_err_text_conn_result = 2131165348;
			
			public const int hcmf_conn_err_try_again_btn = 2131165349;
			
			public const int hcmf_profile_avatar = 2131165350;
			
			public const int hcmf_subtitle = 2131165351;
			
			public const int HelpTextView = 2131165189;
			
			public const int historyTabLayout = 2131165352;
			
			public const int historyViewPager = 2131165353;
			
			public const int hot_cold_pulse_circle_1 = 2131165354;
			
			public const int hot_cold_pulse_circle_2 = 2131165355;
			
			public const int hot_cold_pulse_circle_3 = 2131165356;
			
			public const int householdPanelistProfiles = 2131165357;
			
			public const int imageAvatar = 2131165358;
			
			public const int image_view_avatar = 2131165359;
			
			public const int imgShowConfirm = 2131165360;
			
			public const int imgShowNew = 2131165361;
			
			public const int infoTextView = 2131165362;
			
			public const int invalidCredentialsText = 2131165363;
			
			public const int ivAvatar = 2131165364;
			
			public const int ivProfileAddIcon = 2131165365;
			
			public const int ivProfileIcon = 2131165366;
			
			public const int languageSelector = 2131165367;
			
			public const int lastWeekWinners = 2131165368;
			
			public const int lastWeekWinnersTitle = 2131165369;
			
			public const int last_name_edit_text = 2131165370;
			
			public const int layout_onboarding_location_permission = 2131165371;
			
			public const int leaderboard = 2131165372;
			
			public const int legal_text_content = 2131165373;
			
			public const int lightModeRbtn = 2131165374;
			
			public const int linear_layout_user_id = 2131165375;
			
			public const int listArea = 2131165376;
			
			public const int listViewContainer = 2131165377;
			
			public const int listViewProfile = 2131165378;
			
			public const int loginButton = 2131165379;
			
			public const int loginEditText = 2131165380;
			
			public const int loginRecoveryButton = 2131165381;
			
			public const int login_button = 2131165382;
			
			public const int maxInfoIndentView = 2131165383;
			
			public const int members_quantity = 2131165384;
			
			public const int menuNew = 2131165385;
			
			public const int message = 2131165386;
			
			public const int meter_charge_view_pager = 2131165387;
			
			public const int middle_initial_edit_text = 2131165388;
			
			public const int monthRewards = 2131165389;
			
			public const int month_name = 2131165390;
			
			public const int navigation = 2131165395;
			
			public const int nav_dashboard = 2131165391;
			
			public const int nav_hot_cold = 2131165392;
			
			public const int nav_messages = 2131165393;
			
			public const int nav_rewards = 2131165394;
			
			public const int NoNotificationsArea = 2131165191;
			
			public const int notEnoughDiskSpace_btnStorageSettings = 2131165397;
			
			public const int notEnoughDiskSpace_txtMessage = 2131165398;
			
			public const int NotificationDateTextView = 2131165192;
			
			public const int NotificationDeleteView = 2131165193;
			
			public const int NotificationMessageTextView = 2131165194;
			
			public const int NotificationsList = 2131165195;
			
			public const int obeySystemOptionText = 2131165399;
			
			public const int obeySystemRbtn = 2131165400;
			
			public const int onboarding_wizard_completed_suggest_recovery = 2131165401;
			
			public const int onboarding_wizard_completed_title = 2131165402;
			
			public const int pager = 2131165403;
			
			public const int PanelistEditText = 2131165196;
			
			public const int PanelistEditTextHint = 2131165197;
			
			public const int PanelistEditTextLayout = 2131165198;
			
			public const int panelistInfoChangePwdContainer = 2131165404;
			
			public const int panelistInfoChangePwdContent = 2131165405;
			
			public const int panelist_id = 2131165406;
			
			public const int panelist_name = 2131165407;
			
			public const int panelist_preferred_name = 2131165408;
			
			public const int passwordEditText = 2131165409;
			
			public const int passwordRecoveryButton = 2131165410;
			
			public const int passwordRecoveryConfirmEmailEditText = 2131165411;
			
			public const int passwordRecoveryConfirmPhoneEditText = 2131165412;
			
			public const int passwordRecoveryContainerLayout = 2131165413;
			
			public const int passwordRecoveryContentLayout = 2131165414;
			
			public const int passwordRecoveryCurrentPasswordViewButton = 2131165415;
			
			public const int passwordRecoveryDescription = 2131165416;
			
			public const int passwordRecoveryEmailEditText = 2131165417;
			
			public const int passwordRecoveryEmailLayout = 2131165418;
			
			public const int passwordRecoveryLink = 2131165419;
			
			public const int passwordRecoveryPhoneEditText = 2131165420;
			
			public const int passwordRecoveryPhoneLayout = 2131165421;
			
			public const int passwordRecoveryScrollView = 2131165422;
			
			public const int passwordRecoverySelectContactEmailRadioButton = 2131165423;
			
			public const int passwordRecoverySelectContactMethodRatesWarningTextView = 2131165424;
			
			public const int passwordRecoverySelectContactPhoneRadioButton = 2131165425;
			
			public const int passwordRecoverySubmitButton = 2131165426;
			
			public const int password_entry = 2131165427;
			
			public const int payloadLayout = 2131165428;
			
			public const int payload_view = 2131165429;
			
			public const int phone_edit_text = 2131165430;
			
			public const int phone_spinner = 2131165431;
			
			public const int place = 2131165432;
			
			public const int points = 2131165435;
			
			public const int PointsAxisBottomValue = 2131165199;
			
			public const int PointsAxisLine = 2131165200;
			
			public const int PointsAxisTopLine = 2131165201;
			
			public const int PointsAxisTopValue = 2131165202;
			
			public const int pointsIndicator = 2131165436;
			
			public const int PointsThisWeekCount = 2131165203;
			
			public const int PointsThisWeekText = 2131165204;
			
			public const int points_details_tab_layout = 2131165437;
			
			public const int points_details_viewpager = 2131165438;
			
			public const int point_three_explanation_text = 2131165433;
			
			public const int point_two_explanation_text = 2131165434;
			
			public const int pref_name_edit_text = 2131165439;
			
			public const int profileDataGroup = 2131165440;
			
			public const int profile_image = 2131165441;
			
			public const int profile_image_area = 2131165442;
			
			public const int profile_picture = 2131165443;
			
			public const int profile_setup_completed_continue_button = 2131165444;
			
			public const int profile_setup_create_password_confirm_entry = 2131165445;
			
			public const int profile_setup_create_password_ctnr = 2131165446;
			
			public const int profile_setup_create_password_entry = 2131165447;
			
			public const int profile_setup_create_password_error_msg = 2131165448;
			
			public const int profile_setup_create_password_show_confirm_password = 2131165449;
			
			public const int profile_setup_create_password_show_new_password = 2131165450;
			
			public const int profile_setup_create_password_submit_button = 2131165451;
			
			public const int profile_setup_failure_7_times_call_us_button = 2131165452;
			
			public const int profile_setup_failure_7_times_ctlr = 2131165453;
			
			public const int profile_setup_failure_connecitivity_call_us_button = 2131165454;
			
			public const int profile_setup_failure_connectivity_ctlr = 2131165455;
			
			public const int profile_setup_no_contact_info_confirm_email_entry = 2131165456;
			
			public const int profile_setup_no_contact_info_confirm_phone_entry = 2131165457;
			
			public const int profile_setup_no_contact_info_continue_button = 2131165458;
			
			public const int profile_setup_no_contact_info_ctnr = 2131165459;
			
			public const int profile_setup_no_contact_info_email_button = 2131165460;
			
			public const int profile_setup_no_contact_info_email_ctnr = 2131165461;
			
			public const int profile_setup_no_contact_info_email_entry = 2131165462;
			
			public const int profile_setup_no_contact_info_error_msg = 2131165463;
			
			public const int profile_setup_no_contact_info_phone_button = 2131165464;
			
			public const int profile_setup_no_contact_info_phone_ctnr = 2131165465;
			
			public const int profile_setup_no_contact_info_phone_entry = 2131165466;
			
			public const int profile_setup_no_contact_rates_warning = 2131165467;
			
			public const int profile_setup_no_contact_scroll_view = 2131165468;
			
			public const int receipt_id = 2131165469;
			
			public const int RefreshContainer = 2131165205;
			
			public const int rememberMeSwitch = 2131165470;
			
			public const int remindersList = 2131165476;
			
			public const int remindersObscureCurtain = 2131165477;
			
			public const int remindersOffOnSwitch = 2131165478;
			
			public const int remindersOffOnView = 2131165479;
			
			public const int reminder_dayname = 2131165471;
			
			public const int reminder_days_container = 2131165472;
			
			public const int reminder_name = 2131165473;
			
			public const int reminder_switch = 2131165474;
			
			public const int reminder_time = 2131165475;
			
			public const int remove = 2131165480;
			
			public const int ResetPasswordConfirmationContainer = 2131165206;
			
			public const int ResetPasswordConfirmationContent = 2131165207;
			
			public const int ResetPasswordConfirmationContentIndentFixed = 2131165208;
			
			public const int ResetPasswordConfirmationContentIndentMax = 2131165209;
			
			public const int ResetPasswordConfirmationInner = 2131165210;
			
			public const int ResetPasswordConfirmationScrollView = 2131165211;
			
			public const int return_date_edittext = 2131165481;
			
			public const int rewardIndicator = 2131165482;
			
			public const int rewardLabel = 2131165483;
			
			public const int rewardMoney = 2131165484;
			
			public const int rewardsPayments = 2131165485;
			
			public const int rewards_list = 2131165486;
			
			public const int rewards_no_rewards_area = 2131165487;
			
			public const int rewards_refresh_container = 2131165488;
			
			public const int rewards_year = 2131165489;
			
			public const int rvTravelPlanConfirmationMembers = 2131165490;
			
			public const int SaturdayOkButton = 2131165212;
			
			public const int SaturdaySweepstakesPage = 2131165213;
			
			public const int SaturdaySweepstakesSubmitRules = 2131165214;
			
			public const int save = 2131165491;
			
			public const int scrollable_content = 2131165493;
			
			public const int scrollview = 2131165494;
			
			public const int scroll_view_authentication = 2131165492;
			
			public const int sendMessageButton = 2131165495;
			
			public const int send_message_message_edit_text = 2131165496;
			
			public const int send_message_send_button = 2131165497;
			
			public const int serialNumberEditText = 2131165498;
			
			public const int serialNumberHintEditText = 2131165499;
			
			public const int serialNumberHintLayout = 2131165500;
			
			public const int settingsDisablingCurtain = 2131165501;
			
			public const int settingsOffFragment = 2131165502;
			
			public const int SetUpButton = 2131165215;
			
			public const int setup_profile_button = 2131165503;
			
			public const int showConfirmNewPasswordImageView = 2131165504;
			
			public const int showCurrentPasswordImageView = 2131165505;
			
			public const int showNewPasswordImageView = 2131165506;
			
			public const int showPasswordIcon = 2131165507;
			
			public const int show_password = 2131165508;
			
			public const int splashscreen_logo = 2131165509;
			
			public const int splashscreen_star_container = 2131165510;
			
			public const int start_date_edittext = 2131165512;
			
			public const int star_icon = 2131165511;
			
			public const int statusView = 2131165513;
			
			public const int submitButton = 2131165514;
			
			public const int SundayOkButton = 2131165216;
			
			public const int SundaySweepstakesPage = 2131165217;
			
			public const int SundaySweepstakesSubmitRules = 2131165218;
			
			public const int SweepstakesInfoInner = 2131165219;
			
			public const int SweepstakesInfoViewpagerIndicator = 2131165220;
			
			public const int sweepstakes_additional_info = 2131165515;
			
			public const int tabLayout = 2131165516;
			
			public const int text = 2131165518;
			
			public const int textMessage = 2131165519;
			
			public const int textMessageLine1Placeholder = 2131165520;
			
			public const int textMessageLine2Placeholder = 2131165521;
			
			public const int textReceivedAt = 2131165522;
			
			public const int textReceivedAtPlaceholder = 2131165523;
			
			public const int textViewName = 2131165524;
			
			public const int textViewPoints = 2131165525;
			
			public const int text_view_actionbar_title = 2131165526;
			
			public const int text_view_code_error_message = 2131165527;
			
			public const int text_view_id = 2131165528;
			
			public const int text_view_name = 2131165529;
			
			public const int text_view_timeout_message = 2131165530;
			
			public const int theChangePasswordButton = 2131165531;
			
			public const int theCurrentPasswordEditText = 2131165532;
			
			public const int theForgotPasswordTextView = 2131165533;
			
			public const int theNewPasswordEditText = 2131165534;
			
			public const int thisWeekBonus = 2131165535;
			
			public const int thisWeekPointsEarnedBackLayout = 2131165536;
			
			public const int thisWeekPointsMinimumPointsIndicator = 2131165537;
			
			public const int thisWeekPointsNotEarnedBackLayout = 2131165538;
			
			public const int thisWeekPointsProgressTrackBar = 2131165539;
			
			public const int thisWeekPointsView = 2131165540;
			
			public const int thisWeekSweepsBonus = 2131165541;
			
			public const int TimelineCaptions = 2131165221;
			
			public const int TimelineDates = 2131165222;
			
			public const int TimelineItemPointBar = 2131165223;
			
			public const int TimelineItemPointCount = 2131165224;
			
			public const int TimelineItems = 2131165225;
			
			public const int title = 2131165542;
			
			public const int titleMsg = 2131165543;
			
			public const int title_msgs_of_too_many_failures_title = 2131165544;
			
			public const int todayPointsEarnedBackLayout = 2131165545;
			
			public const int todayPointsMinimumPointsIndicator = 2131165546;
			
			public const int todayPointsNotEarnedBackLayout = 2131165547;
			
			public const int todayPointsProgressTrackBar = 2131165548;
			
			public const int todayPointsView = 2131165549;
			
			public const int todaySweepsBonus = 2131165550;
			
			public const int toolbar = 2131165551;
			
			public const int toolbar_action_bar = 2131165552;
			
			public const int toolbar_title = 2131165553;
			
			public const int tosPrivacyTextView = 2131165554;
			
			public const int total_payment = 2131165555;
			
			public const int trackBarContainer = 2131165556;
			
			public const int trackBarPointsClickable = 2131165557;
			
			public const int trackBarPointsEarned = 2131165558;
			
			public const int trackBarPointsMinEarned = 2131165559;
			
			public const int trackBarPointsNotEarned = 2131165560;
			
			public const int travelling_list = 2131165575;
			
			public const int TravelPlanDetailsFooterTextView = 2131165226;
			
			public const int travel_plans_result_image = 2131165572;
			
			public const int travel_plans_result_ok = 2131165573;
			
			public const int travel_plans_result_text = 2131165574;
			
			public const int travel_plan_chevron = 2131165561;
			
			public const int travel_plan_dates = 2131165562;
			
			public const int travel_plan_delete = 2131165563;
			
			public const int travel_plan_edit = 2131165564;
			
			public const int travel_plan_expandable_area = 2131165566;
			
			public const int travel_plan_expand_collapse_area = 2131165565;
			
			public const int travel_plan_leave_meter_container = 2131165567;
			
			public const int travel_plan_members = 2131165568;
			
			public const int travel_plan_members_qty = 2131165569;
			
			public const int travel_plan_refresh_container = 2131165570;
			
			public const int travel_plan_result_error_text = 2131165571;
			
			public const int TripDatesTextView = 2131165227;
			
			public const int TripMemberAvatarContainer = 2131165228;
			
			public const int TripMemberButton = 2131165229;
			
			public const int TripMemberNameTextView = 2131165230;
			
			public const int TripMembersCountTextView = 2131165231;
			
			public const int tvProfileAddOption = 2131165576;
			
			public const int tvProfileId = 2131165577;
			
			public const int tvProfileName = 2131165578;
			
			public const int txtConfirmPwd = 2131165579;
			
			public const int txtNewPwd = 2131165580;
			
			public const int txtVerificationCode = 2131165581;
			
			public const int unableToEarnTrackBar = 2131165582;
			
			public const int userIconImageView = 2131165583;
			
			public const int userNameTextView = 2131165584;
			
			public const int verificationCodeMsg = 2131165585;
			
			public const int verification_code_scroll_view = 2131165586;
			
			public const int viewUnreadIndicator = 2131165587;
			
			public const int view_finish_row_one_button = 2131165588;
			
			public const int waves_list = 2131165589;
			
			public const int wear_reminder_creation_screen_content = 2131165590;
			
			public const int wear_reminder_time = 2131165591;
			
			public const int wear_reminder_title = 2131165592;
			
			public const int WeekdayOkButton = 2131165232;
			
			public const int weekDays = 2131165593;
			
			public const int WeekendPointsSweepstakesBonusArea = 2131165233;
			
			public const int WeekendPointsSweepstakesBonusScoreLabel = 2131165234;
			
			public const int WeekendPointsTrackBarBonus = 2131165235;
			
			public const int WeekendPointsTrackBarCaption = 2131165236;
			
			public const int WeekendPointsTrackBarCaptionCover = 2131165237;
			
			public const int WeekendPointsTrackBarEarned = 2131165238;
			
			public const int WeekendPointsTrackBarMinEarned = 2131165239;
			
			public const int WeekendPointsTrackBarNotEarned = 2131165240;
			
			public const int WeeklyPointsBonusArea = 2131165241;
			
			public const int WeeklyPointsSaturdayBonusTrackBar = 2131165242;
			
			public const int WeeklyPointsScoreLabel = 2131165243;
			
			public const int WeeklyPointsSundayBonusTrackBar = 2131165244;
			
			public const int WeeklyPointsSweepsArea = 2131165245;
			
			public const int WeeklyPointsSweepsScoreLabel = 2131165246;
			
			public const int WeeklyPointsTrackBarBonus = 2131165247;
			
			public const int WeeklyPointsTrackBarCaption = 2131165248;
			
			public const int WeeklyPointsTrackBarCaptionCover = 2131165249;
			
			public const int WeeklyPointsTrackBarEarned = 2131165250;
			
			public const int WeeklyPointsTrackBarMinEarned = 2131165251;
			
			public const int WeeklyPointsTrackBarNotEarned = 2131165252;
			
			public const int WeeklyPointsTrackBarSweeps = 2131165253;
			
			public const int WeeklySweepstakesPage = 2131165254;
			
			public const int WeeklySweepstakesSubmitRules = 2131165255;
			
			public const int weeks_rewards = 2131165595;
			
			public const int weekUpperSeparator = 2131165594;
			
			public const int yearViewable = 2131165596;
			
			public const int lastSyncInfoContentArea = 2131165597;
			
			public const int lastSyncInfoHideButton = 2131165598;
			
			public const int menu_my_profile = 2131165599;
			
			public const int menu_hh_profiles = 2131165600;
			
			public const int menu_travels_plans = 2131165601;
			
			public const int menu_wear_reminders = 2131165602;
			
			public const int menu_find_meter = 2131165603;
			
			public const int menu_color_theme = 2131165604;
			
			public const int menu_language = 2131165605;
			
			public const int menu_app_settings = 2131165606;
			
			public const int menu_change_password = 2131165607;
			
			public const int menu_help = 2131165608;
			
			public const int menu_contact_us = 2131165609;
			
			public const int menu_terms = 2131165610;
			
			public const int menu_privacy = 2131165611;
			
			public const int menu_logout = 2131165612;
			
			public const int nav_menu = 2131165613;
			
			public const int profile_setup_get_started_panelist_id_entry = 2131165614;
			
			public const int profile_setup_get_started_serial_number_entry = 2131165615;
			
			public const int profile_setup_get_started_error_msg = 2131165616;
			
			public const int profile_setup_get_started_continue_button = 2131165617;
			
			public const int hcmf_pulse_view = 2131165618;
			
			public const int hcmf_found_btn = 2131165619;
			
			public const int hcmf_hear_beep = 2131165620;
			
			public const int hcmf_connected_explanation = 2131165621;
		}
		
		public partial class Integer {
			
			public const int min_height_mobile = 2131230720;
			
			public const int min_width_mobile = 2131230721;
		}
		
		public partial class Layout {
			
			public const int ActivityDashboard = 2131296256;
			
			public const int activity_contact = 2131296272;
			
			public const int activity_edit_personal_info = 2131296273;
			
			public const int activity_forgot_password = 2131296274;
			
			public const int activity_hcmf_connecting = 2131296275;
			
			public const int activity_hcmf_connection_error = 2131296276;
			
			public const int activity_login = 2131296277;
			
			public const int activity_login_chooser = 2131296278;
			
			public const int activity_notifications_message = 2131296279;
			
			public const int activity_panelist_info_change_password = 2131296280;
			
			public const int activity_rewards = 2131296281;
			
			public const int activity_send_message = 2131296282;
			
			public const int activity_travel_plan_confirmation = 2131296283;
			
			public const int activity_travel_plan_creation = 2131296284;
			
			public const int act_hcmf = 2131296271;
			
			public const int authorization_grant = 2131296285;
			
			public const int authorization_grant_remove_dialog = 2131296286;
			
			public const int bug_report = 2131296287;
			
			public const int change_avatar = 2131296288;
			
			public const int color_theme_act = 2131296289;
			
			public const int dashboard_home_settings_off = 2131296290;
			
			public const int dialog_authentication_mfa = 2131296291;
			
			public const int dlg_device_management_not_enough_disk_space = 2131296292;
			
			public const int DropDownViewLayout = 2131296257;
			
			public const int DropDownViewOptionsListItem = 2131296258;
			
			public const int DropDownViewOptionsWindow = 2131296259;
			
			public const int forgot_panelistid_activity = 2131296293;
			
			public const int fragment_dashboard_household_competition = 2131296294;
			
			public const int fragment_dashboard_meter_charge = 2131296295;
			
			public const int hcmf_members_item = 2131296296;
			
			public const int hcmf_members_separator = 2131296297;
			
			public const int HomeLastUpdateStatusFragmentLayout = 2131296260;
			
			public const int HomePointsFragmentLayout = 2131296261;
			
			public const int HouseholdCompetitionActivity = 2131296262;
			
			public const int HouseholdProfilesActivity = 2131296263;
			
			public const int item_change_avatar = 2131296298;
			
			public const int LandingResetPasswordConfirmation = 2131296264;
			
			public const int LandingSweepstakesInfo = 2131296265;
			
			public const int LandingUnableResetPassword = 2131296266;
			
			public const int last_week_winner_item = 2131296299;
			
			public const int layout_activity_admin_show_id_enter_popup = 2131296300;
			
			public const int layout_competitor = 2131296301;
			
			public const int layout_onboarding_preferences_wizard = 2131296302;
			
			public const int leaderboard_item = 2131296303;
			
			public const int list_item_profile = 2131296304;
			
			public const int list_item_traveling_panelist = 2131296308;
			
			public const int list_item_travel_plan_confirmation_footer = 2131296305;
			
			public const int list_item_travel_plan_confirmation_header = 2131296306;
			
			public const int list_item_travel_plan_confirmation_member = 2131296307;
			
			public const int message = 2131296309;
			
			public const int MessagesActivity = 2131296267;
			
			public const int message_load_error = 2131296310;
			
			public const int message_placeholder = 2131296311;
			
			public const int message_separator = 2131296312;
			
			public const int PasswordRecoverySettingsActivity = 2131296268;
			
			public const int points_details_layout = 2131296313;
			
			public const int points_details_week_fragment = 2131296314;
			
			public const int popup_calendar = 2131296315;
			
			public const int popup_dialog_waiting = 2131296316;
			
			public const int popup_generic_text = 2131296317;
			
			public const int profiles_fragment = 2131296319;
			
			public const int profile_setup_parent = 2131296318;
			
			public const int screen_household_competition_item = 2131296320;
			
			public const int screen_household_competition_item_card = 2131296321;
			
			public const int screen_meter_charge_history = 2131296322;
			
			public const int screen_meter_charge_history_item = 2131296323;
			
			public const int separated_list_item_household_panelist_profile = 2131296324;
			
			public const int splashscreen_layout = 2131296325;
			
			public const int subheader_list_item_household_panelist_profile = 2131296326;
			
			public const int travel_plans_result = 2131296333;
			
			public const int travel_plan_activity = 2131296327;
			
			public const int travel_plan_info = 2131296328;
			
			public const int travel_plan_info_footer = 2131296329;
			
			public const int travel_plan_legal_text = 2131296330;
			
			public const int travel_plan_no_trips = 2131296331;
			
			public const int travel_plan_panelist = 2131296332;
			
			public const int view_rewards_component = 2131296334;
			
			public const int view_rewards_month = 2131296335;
			
			public const int view_rewards_year = 2131296336;
			
			public const int WearReminderListItem = 2131296269;
			
			public const int WearReminderListSeparator = 2131296270;
			
			public const int wear_reminders_act = 2131296340;
			
			public const int wear_reminder_creation_screen = 2131296337;
			
			public const int wear_reminder_creation_screen_day = 2131296338;
			
			public const int wear_reminder_creation_screen_separator = 2131296339;
			
			public const int home_last_sync_info_fragment = 2131296341;
			
			public const int activity_menu = 2131296342;
			
			public const int profile_setup_get_started = 2131296343;
			
			public const int activity_hcmf_connected = 2131296344;
		}
		
		public partial class Raw {
			
			public const int hcmf_beep = 2131623936;
		}
		
		public partial class Menu {
			
			public const int edit_personal_info_menu = 2131361792;
			
			public const int menu_rewards = 2131361793;
			
			public const int wear_reminders = 2131361795;
			
			public const int wear_reminder_creation_collapsed_sysbar_menu = 2131361794;
		}
		
		public partial class Mipmap {
			
			public const int ic_launcher = 2131427328;
		}
		
		public partial class Plurals {
			
			public const int last_week_winners = 2131492864;
			
			public const int num_people = 2131492865;
			
			public const int points_format = 2131492866;
			
			public const int received_when_days = 2131492867;
			
			public const int received_when_hours = 2131492868;
			
			public const int received_when_minutes = 2131492869;
			
			public const int travelPlanPanelistCount = 2131492870;
			
			public const int travel_plans_household_members = 2131492871;
			
			public const int weekly_history_not_this_week_count = 2131492872;
			
			public const int weekly_history_this_week_count = 2131492873;
			
			public const int wins_format = 2131492874;
		}
		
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
			
			public const int account_all_set_title = 2131886721;
			
			public const int add_email_failed_backend_down_message = 2131886722;
			
			public const int add_email_failed_message = 2131886723;
			
			public const int add_phone_failed_message = 2131886724;
			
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
			
			public const int alert_error_wait_for_internet = 2131886725;
			
			public const int alert_exit = 2131886122;
			
			public const int alert_goto_settings = 2131886123;
			
			public const int alert_logout = 2131886124;
			
			public const int alert_message_unsupported_device = 2131886726;
			
			public const int alert_next = 2131886125;
			
			public const int alert_not_now = 2131886126;
			
			public const int alert_ok = 2131886127;
			
			public const int alert_remind_later = 2131886128;
			
			public const int alert_remove = 2131886129;
			
			public const int alert_resend_verification_code = 2131886130;
			
			public const int alert_retry = 2131886131;
			
			public const int alert_save = 2131886132;
			
			public const int alert_skip = 2131886133;
			
			public const int another_member_from_your_community_believes_they_are_the_primary_occupant = 2131886727;
			
			public const int appbar_scrolling_view_behavior = 2131886138;
			
			public const int AppVersionErrorSingle = 2131886710;
			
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
			
			public const int authorization_backend_down = 2131886728;
			
			public const int authorization_device_no_internet = 2131886729;
			
			public const int authorization_failed_perm_denied_message = 2131886145;
			
			public const int authorization_failed_wrong_psk_message = 2131886146;
			
			public const int authorization_required_her = 2131886147;
			
			public const int authorization_required_his = 2131886148;
			
			public const int authorization_required_message = 2131886149;
			
			public const int authorization_required_their = 2131886150;
			
			public const int authorize_remove_title = 2131886151;
			
			public const int avatars_use_sign_in_button = 2131886730;
			
			public const int avatar_edit = 2131886152;
			
			public const int backend_down_message = 2131886153;
			
			public const int bottomsheet_action_expand_halfway = 2131886155;
			
			public const int bottom_sheet_behavior = 2131886154;
			
			public const int browserapp_not_found = 2131886731;
			
			public const int bug_report_failure = 2131886732;
			
			public const int bug_report_hint = 2131886156;
			
			public const int bug_report_no_email_client = 2131886157;
			
			public const int bug_report_panelist_id_hint = 2131886158;
			
			public const int bug_report_saved_message = 2131886159;
			
			public const int bug_report_sending = 2131886733;
			
			public const int bug_report_success = 2131886734;
			
			public const int bug_report_title = 2131886160;
			
			public const int bug_report_uploaded_message = 2131886161;
			
			public const int button_ok = 2131886735;
			
			public const int call_us_link = 2131886162;
			
			public const int caltavia_contact_us_popup_title = 2131886736;
			
			public const int cancel = 2131886737;
			
			public const int cant_add_email_message = 2131886163;
			
			public const int cant_add_phone_message = 2131886164;
			
			public const int cant_connect_to_server = 2131886738;
			
			public const int cant_connect_to_server_contact_us = 2131886739;
			
			public const int cant_connect_to_server_message = 2131886165;
			
			public const int cant_connect_to_server_message_contact_us = 2131886166;
			
			public const int cant_contact_us_by_phone = 2131886167;
			
			public const int cant_reset_password_check_connection_message = 2131886168;
			
			public const int cant_reset_password_message = 2131886169;
			
			public const int cant_save_bug_report_message = 2131886170;
			
			public const int cant_send_bug_report_message = 2131886171;
			
			public const int cant_set_new_password_message = 2131886172;
			
			public const int cant_switch_profile_message = 2131886173;
			
			public const int cellular = 2131886740;
			
			public const int ChangePasswordFailed = 2131886711;
			
			public const int changes_have_been_applied = 2131886745;
			
			public const int change_password_confirm_password_mismatch_error = 2131886741;
			
			public const int change_password_incorrect_password_error = 2131886742;
			
			public const int change_password_personal_info_error = 2131886743;
			
			public const int change_password_success = 2131886744;
			
			public const int character_counter_content_description = 2131886174;
			
			public const int character_counter_overflowed_content_description = 2131886175;
			
			public const int character_counter_pattern = 2131886176;
			
			public const int chip_text = 2131886177;
			
			public const int choose_another_avatar = 2131886178;
			
			public const int choose_avatar_reset = 2131886179;
			
			public const int choose_avatar_save = 2131886180;
			
			public const int clear_text_end_icon_content_description = 2131886181;
			
			public const int clickable_here = 2131886746;
			
			public const int clickable_here_spannablestring = 2131886747;
			
			public const int client_version_too_old = 2131886748;
			
			public const int color_theme_dark_mode = 2131886182;
			
			public const int color_theme_light_mode = 2131886183;
			
			public const int color_theme_obey_system = 2131886184;
			
			public const int color_theme_obey_system_explanation = 2131886185;
			
			public const int common_action_grant_always_permission = 2131886749;
			
			public const int common_action_grant_permission = 2131886750;
			
			public const int common_action_grant_precise_permission = 2131886751;
			
			public const int common_apiErrorLinkOthersAsGuestMessage = 2131886752;
			
			public const int common_cancel = 2131886753;
			
			public const int common_cisco_policy = 2131886754;
			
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
			
			public const int common_loadingMessage = 2131886755;
			
			public const int common_okBtnText = 2131886756;
			
			public const int common_open_on_phone = 2131886201;
			
			public const int common_pts_caption = 2131886757;
			
			public const int common_pts_caption_abbreviated = 2131886758;
			
			public const int common_signin_button_text = 2131886202;
			
			public const int common_signin_button_text_long = 2131886203;
			
			public const int common_toc = 2131886759;
			
			public const int common_tryagain = 2131886760;
			
			public const int confirm_button = 2131886204;
			
			public const int confirm_password_not_match = 2131886205;
			
			public const int ContactUs = 2131886712;
			
			public const int contactUsAction = 2131886761;
			
			public const int contact_info = 2131886206;
			
			public const int contact_info_error_invalid_name_email = 2131886762;
			
			public const int contact_info_error_message = 2131886763;
			
			public const int contact_info_error_message_contact_us_link = 2131886764;
			
			public const int contact_info_updated_message = 2131886208;
			
			public const int contact_info_update_failed_message = 2131886207;
			
			public const int contact_service = 2131886765;
			
			public const int contact_us = 2131886766;
			
			public const int contact_us_email_message = 2131886209;
			
			public const int contact_us_info_header = 2131886210;
			
			public const int contact_us_info_saturday = 2131886211;
			
			public const int contact_us_info_sunday = 2131886212;
			
			public const int contact_us_info_weekdays = 2131886213;
			
			public const int contact_us_link = 2131886767;
			
			public const int contact_us_link_message = 2131886214;
			
			public const int contact_us_make_call = 2131886215;
			
			public const int contact_us_send_message = 2131886216;
			
			public const int copy_toast_msg = 2131886217;
			
			public const int create_travel_plan_title = 2131886768;
			
			public const int current_panel_relations_phone_number = 2131886769;
			
			public const int CustomerCareNumber = 2131886713;
			
			public const int databaseFaulted = 2131886770;
			
			public const int database_corrupted_message = 2131886218;
			
			public const int default_web_client_id = 2131886219;
			
			public const int Dial = 2131886714;
			
			public const int dialerapp_not_found = 2131886771;
			
			public const int dialog_confirmation_general_error = 2131886772;
			
			public const int dialog_confirmation_network_closed = 2131886773;
			
			public const int dialog_confirmation_reset_password_6_unable = 2131886774;
			
			public const int dialog_update_fail_go_to_home = 2131886775;
			
			public const int dialog_update_fail_new_message = 2131886776;
			
			public const int dialog_update_fail_title = 2131886777;
			
			public const int disable_power_saver_message = 2131886220;
			
			public const int edit_panelist_info_change_password_forgot_password_title = 2131886778;
			
			public const int edit_panelist_info_change_password_header = 2131886221;
			
			public const int edit_panelist_info_change_password_hint = 2131886222;
			
			public const int edit_panelist_info_change_password_incorrect_password_error = 2131886779;
			
			public const int edit_panelist_info_change_pwd_verification_code = 2131886780;
			
			public const int edit_panelist_info_change_pwd_verification_code_noemail = 2131886781;
			
			public const int edit_panelist_info_confirm_password_hint = 2131886223;
			
			public const int edit_panelist_info_confirm_reset_change_success = 2131886782;
			
			public const int edit_panelist_info_invalid_password = 2131886783;
			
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
			
			public const int error_email_not_match = 2131886784;
			
			public const int error_empty_app_key = 2131886236;
			
			public const int error_empty_iv_index = 2131886237;
			
			public const int error_empty_key_index = 2131886238;
			
			public const int error_empty_network_key = 2131886239;
			
			public const int error_empty_pin = 2131886240;
			
			public const int error_empty_unicast_address = 2131886241;
			
			public const int error_generic_backend_down = 2131886785;
			
			public const int error_icon_content_description = 2131886242;
			
			public const int error_invalid_format = 2131886243;
			
			public const int error_invalid_iv_index = 2131886244;
			
			public const int error_invalid_key_index = 2131886245;
			
			public const int error_invalid_pdu = 2131886246;
			
			public const int error_invalid_phone_number = 2131886786;
			
			public const int error_message_invalid_post_password_account = 2131886787;
			
			public const int error_no_internet_connection_message = 2131886788;
			
			public const int error_no_network_login = 2131886789;
			
			public const int error_no_network_try_later = 2131886790;
			
			public const int error_no_notifications = 2131886791;
			
			public const int error_no_profile_data = 2131886792;
			
			public const int error_no_travel_data = 2131886793;
			
			public const int error_number_not_match = 2131886794;
			
			public const int error_operation_not_allowed_for_admin_user = 2131886795;
			
			public const int error_please_provide_valid_email = 2131886796;
			
			public const int error_prohibited = 2131886247;
			
			public const int error_rfu = 2131886248;
			
			public const int error_try_login_later = 2131886797;
			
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
			
			public const int forgot_panelist_id_link_text = 2131886798;
			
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
			
			public const int forgot_password_verification_code_error = 2131886799;
			
			public const int g2_equipment_failure_message = 2131886296;
			
			public const int gateway_is_active = 2131886800;
			
			public const int gateway_message_relogin = 2131886297;
			
			public const int gateway_message_update_app = 2131886298;
			
			public const int gcm_defaultSenderId = 2131886299;
			
			public const int general_alert_button_title_ok = 2131886801;
			
			public const int general_android_progress_loading = 2131886802;
			
			public const int generic_cancel_label = 2131886803;
			
			public const int generic_decline_label = 2131886804;
			
			public const int generic_ok = 2131886805;
			
			public const int generic_ok_label = 2131886806;
			
			public const int generic_security_compromised_message = 2131886807;
			
			public const int getContactInformationError = 2131886808;
			
			public const int getMessagesError = 2131886809;
			
			public const int getProfileInformationError = 2131886810;
			
			public const int getTravelPlansError = 2131886811;
			
			public const int get_profile_failed_message = 2131886300;
			
			public const int googlesvcunavailable = 2131886813;
			
			public const int google_api_key = 2131886301;
			
			public const int google_app_id = 2131886302;
			
			public const int google_crash_reporting_api_key = 2131886303;
			
			public const int google_play_services_unavailable_message = 2131886304;
			
			public const int google_storage_bucket = 2131886305;
			
			public const int got_it = 2131886814;
			
			public const int go_to_playstore = 2131886812;
			
			public const int hcmf_connected_message_in_range = 2131886820;
			
			public const int hcmf_connected_message_out_range = 2131886821;
			
			public const int hcmf_connected_subtitle_in_range = 2131886822;
			
			public const int hcmf_connected_subtitle_out_range = 2131886823;
			
			public const int hcmf_connected_text_hear_device_beep = 2131886824;
			
			public const int hcmf_connected_text_pause_device_beep = 2131886825;
			
			public const int hcmf_connecting = 2131886826;
			
			public const int hcmf_conn_err_explain_discovering = 2131886816;
			
			public const int hcmf_conn_err_explain_unable_connect = 2131886817;
			
			public const int hcmf_conn_err_sub_discovering = 2131886818;
			
			public const int hcmf_conn_err_sub_unable_connect = 2131886819;
			
			public const int hcmf_interruption_popup_msg_ble_disabled = 2131886827;
			
			public const int hcmf_interruption_popup_title = 2131886828;
			
			public const int hcmf_member_not_found = 2131886829;
			
			public const int hcmf_member_not_found_msg = 2131886830;
			
			public const int hcmf_p_cant_load_finder_data_msg = 2131886831;
			
			public const int hcmf_p_setup_not_completed = 2131886832;
			
			public const int hcmf_setting_disabled_battery_opt = 2131886833;
			
			public const int hcmf_setting_disabled_battery_saver = 2131886834;
			
			public const int hcmf_setting_disabled_bluetooth = 2131886835;
			
			public const int hcmf_setting_disabled_location_permission = 2131886836;
			
			public const int hcmf_setting_disabled_location_permission_always = 2131886837;
			
			public const int hcmf_setting_disabled_location_permission_precise = 2131886838;
			
			public const int hcmf_setting_disabled_location_service = 2131886839;
			
			public const int hcmf_setting_disabled_no_connectivity = 2131886840;
			
			public const int hh_competition = 2131886306;
			
			public const int hh_competition_standings_position_tied = 2131886307;
			
			public const int hh_competition_title = 2131886308;
			
			public const int hh_competition_weekly_rankings = 2131886309;
			
			public const int hh_competition_weekly_winner_leaderboard = 2131886310;
			
			public const int hide_bottom_view_on_scroll_behavior = 2131886311;
			
			public const int home_points_this_week = 2131886312;
			
			public const int home_points_title = 2131886313;
			
			public const int home_points_today = 2131886314;
			
			public const int home_settingsOffFragment_allowAllTheTimeMessage = 2131886841;
			
			public const int home_settingsOffFragment_allowApproxAndAllTheTimeMessage = 2131886842;
			
			public const int home_settingsOffFragment_allowApproxLocationMessage = 2131886843;
			
			public const int household_profiles_button_add = 2131886315;
			
			public const int household_profiles_button_remove = 2131886316;
			
			public const int household_profiles_prompt = 2131886317;
			
			public const int household_profiles_title = 2131886318;
			
			public const int how_it_works_message = 2131886319;
			
			public const int how_it_works_msg = 2131886844;
			
			public const int how_it_works_title = 2131886320;
			
			public const int h_fetching_data_from_server = 2131886815;
			
			public const int icon_content_description = 2131886321;
			
			public const int incorrect_current_password_message = 2131886322;
			
			public const int info = 2131886323;
			
			public const int internet_connection_lost_message = 2131886324;
			
			public const int invalid_phone_number_format = 2131886845;
			
			public const int invalid_phone_number_format_and_type = 2131886846;
			
			public const int item_view_role_description = 2131886325;
			
			public const int keep_confidential_message = 2131886326;
			
			public const int keep_confidential_title = 2131886327;
			
			public const int keep_conf_msg = 2131886847;
			
			public const int keep_conf_title = 2131886848;
			
			public const int landline = 2131886849;
			
			public const int language = 2131886850;
			
			public const int language_name_english = 2131886851;
			
			public const int language_name_spanish = 2131886852;
			
			public const int last_connected_awaiting_title = 2131886328;
			
			public const int last_connected_message = 2131886329;
			
			public const int last_connected_no_time_title = 2131886330;
			
			public const int last_connected_title = 2131886331;
			
			public const int last_connected_with_time_title = 2131886332;
			
			public const int launcher_technical_difficulties_popup_body = 2131886853;
			
			public const int link_contactus = 2131886855;
			
			public const int link_contact_panel_research = 2131886854;
			
			public const int loading = 2131886856;
			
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
			
			public const int Log_in = 2131886715;
			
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
			
			public const int message_not_implemented = 2131886858;
			
			public const int meterChargeAlert_badChargeText = 2131886376;
			
			public const int meterChargeAlert_goodChargeText = 2131886377;
			
			public const int meterChargeAlert_noInfoChargeText = 2131886378;
			
			public const int meterChargeAlert_normalChargeText = 2131886379;
			
			public const int meter_charge_description = 2131886380;
			
			public const int meter_charge_message_no_calculated_time_available = 2131886859;
			
			public const int meter_charge_this_week = 2131886381;
			
			public const int meter_charge_title = 2131886382;
			
			public const int meter_charge_weekly_title = 2131886383;
			
			public const int mh_backend_down = 2131886860;
			
			public const int mh_contact_service = 2131886861;
			
			public const int mh_phone_number = 2131886862;
			
			public const int msgLastUpdateDateUnknown = 2131886863;
			
			public const int msgLastUpdateMoreThanLongAgo = 2131886864;
			
			public const int msgLastUpdateOnDate = 2131886865;
			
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
			
			public const int m_gateway_service_channel_name = 2131886857;
			
			public const int name_contains_numbers_or_special_characters_message = 2131886866;
			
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
			
			public const int no = 2131886867;
			
			public const int NoInternetErrorSingle = 2131886716;
			
			public const int notifications_channel_firebase = 2131886876;
			
			public const int notifications_channel_sdk = 2131886877;
			
			public const int notifications_channel_wear_reminder = 2131886878;
			
			public const int notification_body_cloud_gateway_bad_version = 2131886871;
			
			public const int notification_body_cloud_gateway_connecting_error_body = 2131886872;
			
			public const int notification_channel_name_gateway = 2131886439;
			
			public const int notification_channel_name_push = 2131886440;
			
			public const int notification_channel_name_wear_reminders = 2131886441;
			
			public const int notification_delete_confirmation_message = 2131886873;
			
			public const int notification_delete_confirmation_title = 2131886874;
			
			public const int notification_delete_message = 2131886875;
			
			public const int not_available_for_admin_message = 2131886434;
			
			public const int not_enough_disk_space_prompt = 2131886435;
			
			public const int not_enough_disk_space_settings = 2131886436;
			
			public const int not_enough_disk_space_title = 2131886437;
			
			public const int not_implemented_message = 2131886438;
			
			public const int no_browser_message = 2131886430;
			
			public const int no_internet_access_message = 2131886431;
			
			public const int no_network_connection = 2131886868;
			
			public const int no_notifications = 2131886432;
			
			public const int no_recovery_contact = 2131886869;
			
			public const int no_rewards_message = 2131886433;
			
			public const int no_text = 2131886870;
			
			public const int Ok = 2131886717;
			
			public const int ok = 2131886442;
			
			public const int ok_button_label = 2131886879;
			
			public const int ok_text = 2131886880;
			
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
			
			public const int Panelist_ServerCommunicationErrorSingle = 2131886718;
			
			public const int panelist_session_inactive = 2131886881;
			
			public const int Panelist_VerificationCodeTooManyFailutesError = 2131886719;
			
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
			
			public const int password_recovery_toast_success = 2131886882;
			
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
			
			public const int pleasewait_loading_phone_number = 2131886884;
			
			public const int please_select_phone_type = 2131886883;
			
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
			
			public const int popup_cancel_btn = 2131886885;
			
			public const int popup_confirm_logout_text = 2131886886;
			
			public const int popup_confirm_logout_title = 2131886887;
			
			public const int popup_disable_power_save_mode_message = 2131886888;
			
			public const int popup_enable_location_message = 2131886889;
			
			public const int popup_enter_panelist_id_title = 2131886890;
			
			public const int popup_logout_btn = 2131886891;
			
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
			
			public const int popup_ok_btn = 2131886892;
			
			public const int popup_sign_in_connection_timeout_error = 2131886893;
			
			public const int privacy_link_text = 2131886523;
			
			public const int profileSelect_cantSwitchProfileMessage = 2131886894;
			
			public const int profileSelect_clickToContactContributeCustomerServiceTextLink = 2131886895;
			
			public const int profile_setup_completed_message = 2131886524;
			
			public const int profile_setup_completed_mmm_info = 2131886525;
			
			public const int profile_setup_completed_suggestion = 2131886526;
			
			public const int profile_setup_completed_title = 2131886527;
			
			public const int profile_setup_contact_method_request = 2131886528;
			
			public const int profile_setup_continue = 2131886529;
			
			public const int profile_setup_emails_dont_match = 2131886896;
			
			public const int profile_setup_failure_7_times_title = 2131886897;
			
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
			
			public const int profile_setup_numbers_dont_match = 2131886898;
			
			public const int profile_setup_passwords_dont_match = 2131886899;
			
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
			
			public const int received_now = 2131886900;
			
			public const int recovery_contact = 2131886901;
			
			public const int reenable_bluetooth_message = 2131886578;
			
			public const int reenable_bluetooth_title = 2131886579;
			
			public const int register_panelist_fetching_profile = 2131886902;
			
			public const int remove_profile_confirm = 2131886580;
			
			public const int reset_password_confirmation_help = 2131886903;
			
			public const int reset_password_title = 2131886581;
			
			public const int rewards_help_popup_body = 2131886904;
			
			public const int rewards_help_popup_ok_button = 2131886905;
			
			public const int rewards_help_popup_title = 2131886906;
			
			public const int rewards_refresh_waiting_animation_text = 2131886907;
			
			public const int rewards_report_HOLIDAY = 2131886908;
			
			public const int rewards_report_PAYADJUSTMENT = 2131886909;
			
			public const int rewards_report_PAYADJUSTMENT2 = 2131886910;
			
			public const int rewards_report_SICKPAYDIVERSITY = 2131886911;
			
			public const int rewards_report_SICKPAYFIRSTAID = 2131886912;
			
			public const int rewards_report_VACATION = 2131886913;
			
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
			
			public const int sdk_common_ok = 2131886914;
			
			public const int sdk_setting_contact_support = 2131886915;
			
			public const int search_menu_title = 2131886594;
			
			public const int securestorage_io_failure__need_reinstall = 2131886916;
			
			public const int securestorage_io_failure__quit_app_btn = 2131886917;
			
			public const int secure_storage_io_failure_message = 2131886595;
			
			public const int send_bugreport = 2131886596;
			
			public const int send_bugreport_via_email = 2131886597;
			
			public const int send_message_description = 2131886598;
			
			public const int send_message_edit_hint = 2131886599;
			
			public const int send_message_error = 2131886600;
			
			public const int send_message_error_popup_body = 2131886918;
			
			public const int send_message_popup_text = 2131886601;
			
			public const int send_message_popup_title = 2131886602;
			
			public const int send_message_sent_popup_body = 2131886919;
			
			public const int send_message_sent_popup_ok_button = 2131886920;
			
			public const int send_message_sent_popup_title = 2131886921;
			
			public const int send_message_waiting_animation_text = 2131886922;
			
			public const int serial_number_entry_hint = 2131886603;
			
			public const int session_expired = 2131886923;
			
			public const int session_expired_message = 2131886604;
			
			public const int setpassword_length_limit_exceeded = 2131886924;
			
			public const int settings_action_batt_opt_disable = 2131886925;
			
			public const int settings_action_bt_disabled = 2131886926;
			
			public const int settings_action_conn_disable = 2131886927;
			
			public const int settings_action_location_services_disabled = 2131886928;
			
			public const int settings_action_lpm_disable = 2131886929;
			
			public const int settings_action_wear_notif_disable = 2131886930;
			
			public const int settings_battery_optimization_disable = 2131886605;
			
			public const int settings_battery_saver_disable = 2131886606;
			
			public const int settings_blueTooth_cant_enable_desc = 2131886931;
			
			public const int settings_blueTooth_cant_enable_title = 2131886932;
			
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
			
			public const int settings_message_batt_opt_disable = 2131886933;
			
			public const int settings_message_bt_disabled = 2131886934;
			
			public const int settings_message_conn_disable = 2131886935;
			
			public const int settings_message_location_permission_disabled_default = 2131886936;
			
			public const int settings_message_location_services_disabled = 2131886937;
			
			public const int settings_message_lpm_disable = 2131886938;
			
			public const int settings_message_wear_notif_disable = 2131886939;
			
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
			
			public const int sign_up_with_panel_via_site_url = 2131886940;
			
			public const int sorry = 2131886941;
			
			public const int SPUpdateFailedWeakPasswordError = 2131886720;
			
			public const int status_bar_notification_info_overflow = 2131886639;
			
			public const int string_AuthServerErrorTryAgainLater = 2131886942;
			
			public const int string_CertificateHasBeenRevoked = 2131886943;
			
			public const int string_Click = 2131886944;
			
			public const int string_InvalidPanelistIDPassword = 2131886945;
			
			public const int string_PrivacyPolicy = 2131886946;
			
			public const int string_TermsOfService = 2131886948;
			
			public const int string_ThanksForChangingPassword = 2131886949;
			
			public const int string_TokenDoesNotExistErrorRestart = 2131886950;
			
			public const int string_TOSPrivacy = 2131886947;
			
			public const int string_UnrecoverableErrorRestart = 2131886951;
			
			public const int struct_c_206 = 2131886952;
			
			public const int sweepstakes_info_saturday_message = 2131886640;
			
			public const int sweepstakes_info_saturday_title = 2131886641;
			
			public const int sweepstakes_info_sunday_message = 2131886642;
			
			public const int sweepstakes_info_sunday_title = 2131886643;
			
			public const int sweepstakes_info_view_rules = 2131886644;
			
			public const int sweepstakes_info_weekly_message = 2131886645;
			
			public const int sweepstakes_info_weekly_title = 2131886646;
			
			public const int temporary_network_error_message = 2131886647;
			
			public const int temporary_network_error_message_link = 2131886648;
			
			public const int temp_network_error = 2131886953;
			
			public const int temp_network_error_contact_us = 2131886954;
			
			public const int text_address_verification = 2131886955;
			
			public const int text_address_verification_explanation = 2131886956;
			
			public const int text_address_verification_explanation_noparams = 2131886957;
			
			public const int text_continue = 2131886958;
			
			public const int text_signin_error_generic = 2131886959;
			
			public const int text_signin_error_locked = 2131886960;
			
			public const int tied_place_format = 2131886961;
			
			public const int time_tracker_check_no = 2131886962;
			
			public const int time_tracker_check_no_placeholder = 2131886963;
			
			public const int title_dashboard = 2131886964;
			
			public const int tos_and_privacy_to_continue = 2131886649;
			
			public const int tos_link_text = 2131886650;
			
			public const int travel_plans_confirmation_failed_details = 2131886976;
			
			public const int travel_plans_contact_us_link = 2131886977;
			
			public const int travel_plans_edit_title = 2131886978;
			
			public const int travel_plans_result_error_text = 2131886979;
			
			public const int travel_plans_result_failed = 2131886980;
			
			public const int travel_plans_result_leave_meter_next_time = 2131886981;
			
			public const int travel_plans_result_leave_meter_this_time = 2131886982;
			
			public const int travel_plans_result_ok = 2131886983;
			
			public const int travel_plans_select_return_date = 2131886984;
			
			public const int travel_plans_select_start_date = 2131886985;
			
			public const int travel_plans_select_travelers = 2131886986;
			
			public const int travel_plan_add_dates = 2131886651;
			
			public const int travel_plan_cant_delete_past_message = 2131886652;
			
			public const int travel_plan_cant_delete_past_trip_description = 2131886965;
			
			public const int travel_plan_cant_delete_past_trip_title = 2131886966;
			
			public const int travel_plan_cant_edit_past_message = 2131886653;
			
			public const int travel_plan_cant_edit_past_trip_description = 2131886967;
			
			public const int travel_plan_cant_edit_past_trip_title = 2131886968;
			
			public const int travel_plan_confirmation = 2131886654;
			
			public const int travel_plan_confirmation_dates_label = 2131886970;
			
			public const int travel_plan_confirmation_date_range = 2131886655;
			
			public const int travel_plan_confirmation_prompt = 2131886656;
			
			public const int travel_plan_confirmation_top_text = 2131886657;
			
			public const int travel_plan_confirm_pr_label = 2131886969;
			
			public const int travel_plan_delete = 2131886658;
			
			public const int travel_plan_deleted_message = 2131886663;
			
			public const int travel_plan_deleted_successfully_toast = 2131886973;
			
			public const int travel_plan_delete_confirmation = 2131886659;
			
			public const int travel_plan_delete_confirmation_message = 2131886660;
			
			public const int travel_plan_delete_failed_message = 2131886661;
			
			public const int travel_plan_delete_title = 2131886662;
			
			public const int travel_plan_delete_trip_confirmation_message = 2131886971;
			
			public const int travel_plan_delete_trip_confirmation_title = 2131886972;
			
			public const int travel_plan_deletion_ambiguous_result_popup_text = 2131886974;
			
			public const int travel_plan_edit = 2131886664;
			
			public const int travel_plan_edit_failed_message = 2131886665;
			
			public const int travel_plan_edit_failed_message_link = 2131886666;
			
			public const int travel_plan_edit_title = 2131886667;
			
			public const int travel_plan_is_newer_version_error_text = 2131886975;
			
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
			
			public const int trouble_connecting_message = 2131886987;
			
			public const int unable_reset_password_help_guest = 2131886988;
			
			public const int unable_reset_password_help_with_login = 2131886989;
			
			public const int unauthorization_failed_message = 2131886682;
			
			public const int unsupported_device_message = 2131886683;
			
			public const int updating = 2131886990;
			
			public const int updating_away_from_home_plan = 2131886991;
			
			public const int updating_contact_info = 2131886992;
			
			public const int upload_bugreport_to_server = 2131886684;
			
			public const int validate_invalid_email_address = 2131886993;
			
			public const int validate_invalid_phone = 2131886994;
			
			public const int verification_code_error_message = 2131886685;
			
			public const int verification_code_error_title = 2131886686;
			
			public const int verification_code_hint = 2131886687;
			
			public const int verification_code_message = 2131886688;
			
			public const int verification_code_message_unknown_address = 2131886689;
			
			public const int verification_code_title = 2131886690;
			
			public const int waiting_for_verificaion_code = 2131886995;
			
			public const int waiting_popup_message = 2131886996;
			
			public const int wait_enable_bt = 2131886691;
			
			public const int wait_loading = 2131886692;
			
			public const int wait_logging_in = 2131886693;
			
			public const int wait_please = 2131886694;
			
			public const int wait_sending_verification_code = 2131886695;
			
			public const int wait_updating = 2131886696;
			
			public const int wait_validating_user = 2131886697;
			
			public const int wearable_authgrant_address_confirm = 2131887006;
			
			public const int wearable_authgrant_address_prompt = 2131887007;
			
			public const int wearable_authgrant_delete_continue_button = 2131887008;
			
			public const int wearable_authgrant_delete_title = 2131887009;
			
			public const int wearable_authgrant_error_invalid_password = 2131887010;
			
			public const int wearable_authgrant_error_profile_restricted = 2131887011;
			
			public const int wearable_authgrant_error_temporarily_unavailable = 2131887012;
			
			public const int wearable_authgrant_mfa_explanation = 2131887013;
			
			public const int wearable_authgrant_mfa_explanation_with_address = 2131887014;
			
			public const int wearable_authgrant_mfa_title = 2131887015;
			
			public const int wearable_common_cancel_button = 2131887016;
			
			public const int wearable_common_continue_button_critical = 2131887017;
			
			public const int wearable_common_error_generic = 2131887018;
			
			public const int wearable_common_error_timedout = 2131887019;
			
			public const int wearable_pronoun_her = 2131887020;
			
			public const int wearable_pronoun_his = 2131887021;
			
			public const int wearable_pronoun_their = 2131887022;
			
			public const int wear_no = 2131886997;
			
			public const int wear_reminders_act_waiting = 2131887004;
			
			public const int wear_reminder_creation_screen_daytime_title = 2131886998;
			
			public const int wear_reminder_creation_screen_delete_message = 2131886999;
			
			public const int wear_reminder_creation_screen_delete_title = 2131887000;
			
			public const int wear_reminder_creation_screen_summary_adding_message = 2131887001;
			
			public const int wear_reminder_creation_screen_title_create = 2131887002;
			
			public const int wear_reminder_creation_screen_title_edit = 2131887003;
			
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
			
			public const int wear_yes = 2131887005;
			
			public const int weekend_saturday_tap_upper = 2131887023;
			
			public const int weekend_sunday_tap_upper = 2131887024;
			
			public const int wrong_password = 2131887025;
			
			public const int yes = 2131887026;
			
			public const int yes_text = 2131887027;
			
			public const int last_sync_info_message = 2131887028;
		}
		
		public partial class Style {
			
			public const int AppTheme = 2131755008;
			
			public const int CalendarViewDatePicker = 2131755009;
		}
		
		public partial class Styleable {
			
			public static int[] DropDownView = new int[] {
					16842904,
					16842906,
					16843087,
					16843088,
					2130837508};
			
			public const int DropDownView_android_hint = 3;
			
			public const int DropDownView_android_text = 2;
			
			public const int DropDownView_android_textColor = 0;
			
			public const int DropDownView_android_textColorHint = 1;
			
			public const int DropDownView_maxVisibleOptions = 4;
			
			public static int[] RingGradientView = new int[] {
					2130837504,
					2130837505,
					2130837506,
					2130837507,
					2130837509};
			
			public const int RingGradientView_halfwayColor = 0;
			
			public const int RingGradientView_innerColor = 1;
			
			public const int RingGradientView_innerRadius = 2;
			
			public const int RingGradientView_innerRadiusRatio = 3;
			
			public const int RingGradientView_outerColor = 4;
		}
	}
}
#pragma warning restore 1591
