#pragma warning disable 1591

namespace Alridor {
	
	
	public partial class Resource {
		
		public partial class Layout {
			
			// aapt resource value: 0x7f050000
			public const int abc_action_bar_title_item = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int abc_action_bar_up_container = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int abc_action_bar_view_list_nav_layout = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int abc_action_menu_item_layout = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int abc_action_menu_layout = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int abc_action_mode_bar = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int abc_action_mode_close_item_material = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int abc_activity_chooser_view = 2131034119;
			
			// aapt resource value: 0x7f050008
			public const int abc_activity_chooser_view_list_item = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int abc_alert_dialog_button_bar_material = 2131034121;
			
			// aapt resource value: 0x7f05000a
			public const int abc_alert_dialog_material = 2131034122;
			
			// aapt resource value: 0x7f05000b
			public const int abc_alert_dialog_title_material = 2131034123;
			
			// aapt resource value: 0x7f05000c
			public const int abc_dialog_title_material = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public const int abc_expanded_menu_layout = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int abc_list_menu_item_checkbox = 2131034126;
			
			// aapt resource value: 0x7f05000f
			public const int abc_list_menu_item_icon = 2131034127;
			
			// aapt resource value: 0x7f050010
			public const int abc_list_menu_item_layout = 2131034128;
			
			// aapt resource value: 0x7f050011
			public const int abc_list_menu_item_radio = 2131034129;
			
			// aapt resource value: 0x7f050012
			public const int abc_popup_menu_header_item_layout = 2131034130;
			
			// aapt resource value: 0x7f050013
			public const int abc_popup_menu_item_layout = 2131034131;
			
			// aapt resource value: 0x7f050014
			public const int abc_screen_content_include = 2131034132;
			
			// aapt resource value: 0x7f050015
			public const int abc_screen_simple = 2131034133;
			
			// aapt resource value: 0x7f050016
			public const int abc_screen_simple_overlay_action_mode = 2131034134;
			
			// aapt resource value: 0x7f050017
			public const int abc_screen_toolbar = 2131034135;
			
			// aapt resource value: 0x7f050018
			public const int abc_search_dropdown_item_icons_2line = 2131034136;
			
			// aapt resource value: 0x7f050019
			public const int abc_search_view = 2131034137;
			
			// aapt resource value: 0x7f05001a
			public const int abc_select_dialog_material = 2131034138;
			
			// aapt resource value: 0x7f05001b
			public const int AboutUs = 2131034139;
			
			// aapt resource value: 0x7f05001c
			public const int action_bar_notifitcation_icon = 2131034140;
			
			// aapt resource value: 0x7f05001d
			public const int actionbar_custom_view_home = 2131034141;
			
			// aapt resource value: 0x7f05001e
			public const int AddUser = 2131034142;
			
			// aapt resource value: 0x7f05001f
			public const int AdvertisementLayout = 2131034143;
			
			// aapt resource value: 0x7f050020
			public const int BankListItem = 2131034144;
			
			// aapt resource value: 0x7f050021
			public const int CategoryListItem = 2131034145;
			
			// aapt resource value: 0x7f050022
			public const int connect = 2131034146;
			
			// aapt resource value: 0x7f050023
			public const int CustomActionBarLayout = 2131034147;
			
			// aapt resource value: 0x7f050024
			public const int CustomDialogLayout = 2131034148;
			
			// aapt resource value: 0x7f050025
			public const int DashboardSandvineItem = 2131034149;
			
			// aapt resource value: 0x7f050026
			public const int DataUsage = 2131034150;
			
			// aapt resource value: 0x7f050027
			public const int DataUsageItem = 2131034151;
			
			// aapt resource value: 0x7f050028
			public const int design_bottom_navigation_item = 2131034152;
			
			// aapt resource value: 0x7f050029
			public const int design_bottom_sheet_dialog = 2131034153;
			
			// aapt resource value: 0x7f05002a
			public const int design_layout_snackbar = 2131034154;
			
			// aapt resource value: 0x7f05002b
			public const int design_layout_snackbar_include = 2131034155;
			
			// aapt resource value: 0x7f05002c
			public const int design_layout_tab_icon = 2131034156;
			
			// aapt resource value: 0x7f05002d
			public const int design_layout_tab_text = 2131034157;
			
			// aapt resource value: 0x7f05002e
			public const int design_menu_item_action_area = 2131034158;
			
			// aapt resource value: 0x7f05002f
			public const int design_navigation_item = 2131034159;
			
			// aapt resource value: 0x7f050030
			public const int design_navigation_item_header = 2131034160;
			
			// aapt resource value: 0x7f050031
			public const int design_navigation_item_separator = 2131034161;
			
			// aapt resource value: 0x7f050032
			public const int design_navigation_item_subheader = 2131034162;
			
			// aapt resource value: 0x7f050033
			public const int design_navigation_menu = 2131034163;
			
			// aapt resource value: 0x7f050034
			public const int design_navigation_menu_item = 2131034164;
			
			// aapt resource value: 0x7f050035
			public const int design_text_input_password_icon = 2131034165;
			
			// aapt resource value: 0x7f050036
			public const int DialogLogout = 2131034166;
			
			// aapt resource value: 0x7f050037
			public const int DialogProgress = 2131034167;
			
			// aapt resource value: 0x7f050038
			public const int drawer = 2131034168;
			
			// aapt resource value: 0x7f050039
			public const int drawer_header = 2131034169;
			
			// aapt resource value: 0x7f05003a
			public const int DrawerListItem = 2131034170;
			
			// aapt resource value: 0x7f05003b
			public const int FestivalFragment = 2131034171;
			
			// aapt resource value: 0x7f05003c
			public const int FilterService = 2131034172;
			
			// aapt resource value: 0x7f05003d
			public const int footer_navigation_menu = 2131034173;
			
			// aapt resource value: 0x7f05003e
			public const int GiftBannerLayout = 2131034174;
			
			// aapt resource value: 0x7f05003f
			public const int GiftCode = 2131034175;
			
			// aapt resource value: 0x7f050040
			public const int Home = 2131034176;
			
			// aapt resource value: 0x7f050041
			public const int Login = 2131034177;
			
			// aapt resource value: 0x7f050042
			public const int MessageBody = 2131034178;
			
			// aapt resource value: 0x7f050043
			public const int MessageList = 2131034179;
			
			// aapt resource value: 0x7f050044
			public const int MessageListItem = 2131034180;
			
			// aapt resource value: 0x7f050045
			public const int notification_action = 2131034181;
			
			// aapt resource value: 0x7f050046
			public const int notification_action_tombstone = 2131034182;
			
			// aapt resource value: 0x7f050047
			public const int notification_media_action = 2131034183;
			
			// aapt resource value: 0x7f050048
			public const int notification_media_cancel_action = 2131034184;
			
			// aapt resource value: 0x7f050049
			public const int notification_template_big_media = 2131034185;
			
			// aapt resource value: 0x7f05004a
			public const int notification_template_big_media_custom = 2131034186;
			
			// aapt resource value: 0x7f05004b
			public const int notification_template_big_media_narrow = 2131034187;
			
			// aapt resource value: 0x7f05004c
			public const int notification_template_big_media_narrow_custom = 2131034188;
			
			// aapt resource value: 0x7f05004d
			public const int notification_template_custom_big = 2131034189;
			
			// aapt resource value: 0x7f05004e
			public const int notification_template_icon_group = 2131034190;
			
			// aapt resource value: 0x7f05004f
			public const int notification_template_lines_media = 2131034191;
			
			// aapt resource value: 0x7f050050
			public const int notification_template_media = 2131034192;
			
			// aapt resource value: 0x7f050051
			public const int notification_template_media_custom = 2131034193;
			
			// aapt resource value: 0x7f050052
			public const int notification_template_part_chronometer = 2131034194;
			
			// aapt resource value: 0x7f050053
			public const int notification_template_part_time = 2131034195;
			
			// aapt resource value: 0x7f050054
			public const int NotificationDisplay = 2131034196;
			
			// aapt resource value: 0x7f050055
			public const int NotificationDisplayListItem = 2131034197;
			
			// aapt resource value: 0x7f050056
			public const int NotificationList = 2131034198;
			
			// aapt resource value: 0x7f050057
			public const int NotificationListItem = 2131034199;
			
			// aapt resource value: 0x7f050058
			public const int PaymentMethod = 2131034200;
			
			// aapt resource value: 0x7f050059
			public const int PaymentOnline = 2131034201;
			
			// aapt resource value: 0x7f05005a
			public const int PaymentProviderSelect = 2131034202;
			
			// aapt resource value: 0x7f05005b
			public const int ProductListItem = 2131034203;
			
			// aapt resource value: 0x7f05005c
			public const int progress_dialog = 2131034204;
			
			// aapt resource value: 0x7f05005d
			public const int purchase = 2131034205;
			
			// aapt resource value: 0x7f05005e
			public const int QuotaWheelUsage = 2131034206;
			
			// aapt resource value: 0x7f05005f
			public const int QuotaWheelUsageItem = 2131034207;
			
			// aapt resource value: 0x7f050060
			public const int ReceiptReport = 2131034208;
			
			// aapt resource value: 0x7f050061
			public const int ReceiptReportItem = 2131034209;
			
			// aapt resource value: 0x7f050062
			public const int RecoveryPassword = 2131034210;
			
			// aapt resource value: 0x7f050063
			public const int RecoveryPasswordFragment = 2131034211;
			
			// aapt resource value: 0x7f050064
			public const int Report = 2131034212;
			
			// aapt resource value: 0x7f050065
			public const int ReviewPurchase = 2131034213;
			
			// aapt resource value: 0x7f050066
			public const int ReviewPurchaseBoltonItem = 2131034214;
			
			// aapt resource value: 0x7f050067
			public const int ReviewPurchaseBoltonRecycleItem = 2131034215;
			
			// aapt resource value: 0x7f050068
			public const int ReviewPurchaseItem = 2131034216;
			
			// aapt resource value: 0x7f050069
			public const int select_dialog_item_material = 2131034217;
			
			// aapt resource value: 0x7f05006a
			public const int select_dialog_multichoice_material = 2131034218;
			
			// aapt resource value: 0x7f05006b
			public const int select_dialog_singlechoice_material = 2131034219;
			
			// aapt resource value: 0x7f05006c
			public const int SelectBolton = 2131034220;
			
			// aapt resource value: 0x7f05006d
			public const int selectBoltonItem = 2131034221;
			
			// aapt resource value: 0x7f05006e
			public const int SelectService = 2131034222;
			
			// aapt resource value: 0x7f05006f
			public const int SelectServiceItem = 2131034223;
			
			// aapt resource value: 0x7f050070
			public const int SelectTopUp = 2131034224;
			
			// aapt resource value: 0x7f050071
			public const int SelectTopUpItem = 2131034225;
			
			// aapt resource value: 0x7f050072
			public const int ServiceExtension = 2131034226;
			
			// aapt resource value: 0x7f050073
			public const int ServiceListItem = 2131034227;
			
			// aapt resource value: 0x7f050074
			public const int splash = 2131034228;
			
			// aapt resource value: 0x7f050075
			public const int SubCategoryListItem = 2131034229;
			
			// aapt resource value: 0x7f050076
			public const int support_simple_spinner_dropdown_item = 2131034230;
			
			// aapt resource value: 0x7f050077
			public const int TakePicture = 2131034231;
			
			// aapt resource value: 0x7f050078
			public const int tool_bar = 2131034232;
			
			// aapt resource value: 0x7f050079
			public const int toolbar = 2131034233;
			
			// aapt resource value: 0x7f05007a
			public const int tooltip = 2131034234;
			
			// aapt resource value: 0x7f05007b
			public const int TrafficListItem = 2131034235;
			
			// aapt resource value: 0x7f05007c
			public const int UploadFile = 2131034236;
			
			// aapt resource value: 0x7f05007d
			public const int UsageReport = 2131034237;
			
			// aapt resource value: 0x7f05007e
			public const int UsageReportDetail = 2131034238;
			
			// aapt resource value: 0x7f05007f
			public const int UserDashboard = 2131034239;
			
			// aapt resource value: 0x7f050080
			public const int UsernameListItem = 2131034240;
			
			// aapt resource value: 0x7f050081
			public const int AdvertiseFragment = 2131034241;
			
			// aapt resource value: 0x7f050082
			public const int Dashboard_Message = 2131034242;
			
			// aapt resource value: 0x7f050083
			public const int LayoutDataUsage = 2131034243;
			
			// aapt resource value: 0x7f050084
			public const int LayoutProgressView = 2131034244;
			
			// aapt resource value: 0x7f050085
			public const int NotificationDisplayLayout = 2131034245;
			
			// aapt resource value: 0x7f050086
			public const int NotificationStatus = 2131034246;
			
			// aapt resource value: 0x7f050087
			public const int PaymentProvidersSelect = 2131034247;
			
			// aapt resource value: 0x7f050088
			public const int ReviewPurchaseBoltonsItem = 2131034248;
			
			// aapt resource value: 0x7f050089
			public const int SelectBoltonFragment = 2131034249;
			
			// aapt resource value: 0x7f05008a
			public const int SelectBoltonItem = 2131034250;
			
			// aapt resource value: 0x7f05008b
			public const int SelectServiceFragment = 2131034251;
			
			// aapt resource value: 0x7f05008c
			public const int Splash = 2131034252;
			
			// aapt resource value: 0x7f05008d
			public const int UsageItem = 2131034253;
			
			// aapt resource value: 0x7f05008e
			public const int aboutusdialog = 2131034254;
			
			// aapt resource value: 0x7f05008f
			public const int activity_uploadfile = 2131034255;
			
			// aapt resource value: 0x7f050090
			public const int adduserfragment = 2131034256;
			
			// aapt resource value: 0x7f050091
			public const int captureImage = 2131034257;
			
			// aapt resource value: 0x7f050092
			public const int connectpage = 2131034258;
			
			// aapt resource value: 0x7f050093
			public const int daily_item = 2131034259;
			
			// aapt resource value: 0x7f050094
			public const int dg_custom_dialog = 2131034260;
			
			// aapt resource value: 0x7f050095
			public const int dialog_message_body = 2131034261;
			
			// aapt resource value: 0x7f050096
			public const int dialog_service_filter = 2131034262;
			
			// aapt resource value: 0x7f050097
			public const int festival_layout = 2131034263;
			
			// aapt resource value: 0x7f050098
			public const int giftcode = 2131034264;
			
			// aapt resource value: 0x7f050099
			public const int message_list_item = 2131034265;
			
			// aapt resource value: 0x7f05009a
			public const int report = 2131034266;
			
			// aapt resource value: 0x7f05009b
			public const int review_purchase = 2131034267;
			
			// aapt resource value: 0x7f05009c
			public const int row_data_usage = 2131034268;
			
			// aapt resource value: 0x7f05009d
			public const int row_user_list = 2131034269;
			
			// aapt resource value: 0x7f05009e
			public const int selectTopUp = 2131034270;
			
			// aapt resource value: 0x7f05009f
			public const int serviceExtension = 2131034271;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
	}
}

#pragma warning restore 1591
