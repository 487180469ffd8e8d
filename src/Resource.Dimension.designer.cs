#pragma warning disable 1591

namespace Alridor
{
	
	
	public partial class Resource
	{
		
		public partial class Dimension
		{
			
			// aapt resource value: 0x7f0c0147
			public const int AboutUs_comment_padding = 2131493191;
			
			// aapt resource value: 0x7f0c0145
			public const int AboutUs_icon_height = 2131493189;
			
			// aapt resource value: 0x7f0c0144
			public const int AboutUs_icon_margin = 2131493188;
			
			// aapt resource value: 0x7f0c0149
			public const int AboutUs_row_marginSide = 2131493193;
			
			// aapt resource value: 0x7f0c0148
			public const int AboutUs_row_marginTop = 2131493192;
			
			// aapt resource value: 0x7f0c0146
			public const int AboutUs_row_padding = 2131493190;
			
			// aapt resource value: 0x7f0c00c8
			public const int Connect_btn_marginTop = 2131493064;
			
			// aapt resource value: 0x7f0c00c6
			public const int Connect_imgNoInternet_width = 2131493062;
			
			// aapt resource value: 0x7f0c00c7
			public const int Connect_label_marginTop = 2131493063;
			
			// aapt resource value: 0x7f0c00c5
			public const int Connect_progressbar_width = 2131493061;
			
			// aapt resource value: 0x7f0c00e6
			public const int Dashboard_clickDiagram_marginTop = 2131493094;
			
			// aapt resource value: 0x7f0c00e7
			public const int Dashboard_clickDiagram_padding = 2131493095;
			
			// aapt resource value: 0x7f0c00e8
			public const int Dashboard_progressbar_padding = 2131493096;
			
			// aapt resource value: 0x7f0c00e1
			public const int Dashboard_row_marginSide = 2131493089;
			
			// aapt resource value: 0x7f0c00e0
			public const int Dashboard_row_marginTop = 2131493088;
			
			// aapt resource value: 0x7f0c00e3
			public const int Dashboard_row_padding = 2131493091;
			
			// aapt resource value: 0x7f0c00e2
			public const int Dashboard_toprow_padding = 2131493090;
			
			// aapt resource value: 0x7f0c00e4
			public const int Dashboard_usericon_padding = 2131493092;
			
			// aapt resource value: 0x7f0c00e5
			public const int Dashboard_view_marginTop = 2131493093;
			
			// aapt resource value: 0x7f0c0167
			public const int Festival_layout_marginBottom = 2131493223;
			
			// aapt resource value: 0x7f0c0165
			public const int Festival_layout_marginLeft = 2131493221;
			
			// aapt resource value: 0x7f0c0164
			public const int Festival_layout_marginRight = 2131493220;
			
			// aapt resource value: 0x7f0c0166
			public const int Festival_layout_marginTop = 2131493222;
			
			// aapt resource value: 0x7f0c0168
			public const int Festival_layout_padding = 2131493224;
			
			// aapt resource value: 0x7f0c0169
			public const int Festival_tab_padding = 2131493225;
			
			// aapt resource value: 0x7f0c014a
			public const int GiftCode_row_margin = 2131493194;
			
			// aapt resource value: 0x7f0c014b
			public const int GiftCode_row_marginTop = 2131493195;
			
			// aapt resource value: 0x7f0c014c
			public const int GiftCode_row_padding = 2131493196;
			
			// aapt resource value: 0x7f0c00d5
			public const int Home_UserInfo_height = 2131493077;
			
			// aapt resource value: 0x7f0c00dd
			public const int Home_navigationview_footer_marginLeft = 2131493085;
			
			// aapt resource value: 0x7f0c00dc
			public const int Home_navigationview_footer_marginRight = 2131493084;
			
			// aapt resource value: 0x7f0c00de
			public const int Home_navigationview_footer_padding = 2131493086;
			
			// aapt resource value: 0x7f0c00df
			public const int Home_navigationview_icon_padding = 2131493087;
			
			// aapt resource value: 0x7f0c00db
			public const int Home_progress_text_marginTop = 2131493083;
			
			// aapt resource value: 0x7f0c00da
			public const int Home_toolbar_bottom_basket_width = 2131493082;
			
			// aapt resource value: 0x7f0c00d6
			public const int Home_toolbar_bottom_height = 2131493078;
			
			// aapt resource value: 0x7f0c00d9
			public const int Home_toolbar_bottom_icon_height = 2131493081;
			
			// aapt resource value: 0x7f0c00d7
			public const int Home_toolbar_bottom_itemmargin_side = 2131493079;
			
			// aapt resource value: 0x7f0c00d8
			public const int Home_toolbar_bottom_itemmargin_top = 2131493080;
			
			// aapt resource value: 0x7f0c00cf
			public const int Login_progress_text_marginTop = 2131493071;
			
			// aapt resource value: 0x7f0c00cd
			public const int Login_row_img_paddingRight = 2131493069;
			
			// aapt resource value: 0x7f0c00ce
			public const int Login_row_img_width = 2131493070;
			
			// aapt resource value: 0x7f0c00c9
			public const int Login_row_marginTop = 2131493065;
			
			// aapt resource value: 0x7f0c00cb
			public const int Login_row_padding = 2131493067;
			
			// aapt resource value: 0x7f0c00cc
			public const int Login_row_text_paddingLeft = 2131493068;
			
			// aapt resource value: 0x7f0c00ca
			public const int Login_textview_marginTop = 2131493066;
			
			// aapt resource value: 0x7f0c0143
			public const int MessageListItem_icon_height = 2131493187;
			
			// aapt resource value: 0x7f0c0142
			public const int MessageListItem_row_marginBottom = 2131493186;
			
			// aapt resource value: 0x7f0c0141
			public const int MessageListItem_row_marginSide = 2131493185;
			
			// aapt resource value: 0x7f0c0140
			public const int MessageListItem_row_padding = 2131493184;
			
			// aapt resource value: 0x7f0c013b
			public const int MessageList_icon_height = 2131493179;
			
			// aapt resource value: 0x7f0c013c
			public const int MessageList_icon_marginTop = 2131493180;
			
			// aapt resource value: 0x7f0c013e
			public const int MessageList_row_marginSide = 2131493182;
			
			// aapt resource value: 0x7f0c013d
			public const int MessageList_row_marginTop = 2131493181;
			
			// aapt resource value: 0x7f0c013f
			public const int MessageList_row_spacing = 2131493183;
			
			// aapt resource value: 0x7f0c0135
			public const int NotificationDisplay_row_spacing = 2131493173;
			
			// aapt resource value: 0x7f0c0133
			public const int NotificationListItem_icon_height = 2131493171;
			
			// aapt resource value: 0x7f0c0132
			public const int NotificationListItem_row_marginBottom = 2131493170;
			
			// aapt resource value: 0x7f0c0131
			public const int NotificationListItem_row_marginSide = 2131493169;
			
			// aapt resource value: 0x7f0c0130
			public const int NotificationListItem_row_padding = 2131493168;
			
			// aapt resource value: 0x7f0c0134
			public const int NotificationListItem_row_spacing = 2131493172;
			
			// aapt resource value: 0x7f0c012f
			public const int NotificationList_icon_height = 2131493167;
			
			// aapt resource value: 0x7f0c012c
			public const int NotificationList_icon_marginTop = 2131493164;
			
			// aapt resource value: 0x7f0c012e
			public const int NotificationList_row_marginSide = 2131493166;
			
			// aapt resource value: 0x7f0c012d
			public const int NotificationList_row_marginTop = 2131493165;
			
			// aapt resource value: 0x7f0c0129
			public const int PaymentProvider_banklist_padding = 2131493161;
			
			// aapt resource value: 0x7f0c0123
			public const int PaymentProvider_grid_horizontalSpacing = 2131493155;
			
			// aapt resource value: 0x7f0c0124
			public const int PaymentProvider_grid_marginSide = 2131493156;
			
			// aapt resource value: 0x7f0c0122
			public const int PaymentProvider_grid_verticalSpacing = 2131493154;
			
			// aapt resource value: 0x7f0c0126
			public const int PaymentProvider_row_marginBottom = 2131493158;
			
			// aapt resource value: 0x7f0c0127
			public const int PaymentProvider_row_marginSide = 2131493159;
			
			// aapt resource value: 0x7f0c0125
			public const int PaymentProvider_row_marginTop = 2131493157;
			
			// aapt resource value: 0x7f0c0128
			public const int PaymentProvider_row_padding = 2131493160;
			
			// aapt resource value: 0x7f0c0152
			public const int QuotawheelUsageItem_progress_height = 2131493202;
			
			// aapt resource value: 0x7f0c0153
			public const int QuotawheelUsageItem_row_height = 2131493203;
			
			// aapt resource value: 0x7f0c0150
			public const int QuotawheelUsageItem_row_marginSide = 2131493200;
			
			// aapt resource value: 0x7f0c014f
			public const int QuotawheelUsageItem_row_marginTop = 2131493199;
			
			// aapt resource value: 0x7f0c0151
			public const int QuotawheelUsageItem_row_padding = 2131493201;
			
			// aapt resource value: 0x7f0c014e
			public const int QuotawheelUsage_row_marginTop = 2131493198;
			
			// aapt resource value: 0x7f0c0156
			public const int ReceiptReport_item_dividerHeight = 2131493206;
			
			// aapt resource value: 0x7f0c015b
			public const int ReceiptReport_item_iconwidth = 2131493211;
			
			// aapt resource value: 0x7f0c0158
			public const int ReceiptReport_item_margin = 2131493208;
			
			// aapt resource value: 0x7f0c0157
			public const int ReceiptReport_item_padding = 2131493207;
			
			// aapt resource value: 0x7f0c015a
			public const int ReceiptReport_item_pricepadding = 2131493210;
			
			// aapt resource value: 0x7f0c0159
			public const int ReceiptReport_item_tick = 2131493209;
			
			// aapt resource value: 0x7f0c0155
			public const int ReceiptReport_row_margin = 2131493205;
			
			// aapt resource value: 0x7f0c0154
			public const int ReceiptReport_row_padding = 2131493204;
			
			// aapt resource value: 0x7f0c00ba
			public const int RecoveryPassword_SD_marginTop = 2131493050;
			
			// aapt resource value: 0x7f0c00bb
			public const int RecoveryPassword_SD_padding = 2131493051;
			
			// aapt resource value: 0x7f0c00be
			public const int RecoveryPassword_Tip_padding = 2131493054;
			
			// aapt resource value: 0x7f0c00b9
			public const int RecoveryPassword_TitleImage_width = 2131493049;
			
			// aapt resource value: 0x7f0c00c4
			public const int RecoveryPassword_btn_marginTop = 2131493060;
			
			// aapt resource value: 0x7f0c00bd
			public const int RecoveryPassword_imgHelpDesk_mrgRt = 2131493053;
			
			// aapt resource value: 0x7f0c00bc
			public const int RecoveryPassword_imgHelpDesk_width = 2131493052;
			
			// aapt resource value: 0x7f0c00c2
			public const int RecoveryPassword_row_img_rightpad = 2131493058;
			
			// aapt resource value: 0x7f0c00c3
			public const int RecoveryPassword_row_img_width = 2131493059;
			
			// aapt resource value: 0x7f0c00bf
			public const int RecoveryPassword_row_marginTop = 2131493055;
			
			// aapt resource value: 0x7f0c00c0
			public const int RecoveryPassword_row_padding = 2131493056;
			
			// aapt resource value: 0x7f0c00c1
			public const int RecoveryPassword_row_text_leftpad = 2131493057;
			
			// aapt resource value: 0x7f0c014d
			public const int Report_row_padding = 2131493197;
			
			// aapt resource value: 0x7f0c012b
			public const int ReviewPurchaseBolton_item_padding = 2131493163;
			
			// aapt resource value: 0x7f0c011e
			public const int ReviewPurchaseBolton_row_cardCorner = 2131493150;
			
			// aapt resource value: 0x7f0c011d
			public const int ReviewPurchaseBolton_row_cardElevation = 2131493149;
			
			// aapt resource value: 0x7f0c011f
			public const int ReviewPurchaseBolton_row_marginSide = 2131493151;
			
			// aapt resource value: 0x7f0c0120
			public const int ReviewPurchaseBolton_width = 2131493152;
			
			// aapt resource value: 0x7f0c012a
			public const int ReviewPurchase_checkbox_padding = 2131493162;
			
			// aapt resource value: 0x7f0c0121
			public const int ReviewPurchase_emptybasket_marginBottom = 2131493153;
			
			// aapt resource value: 0x7f0c011a
			public const int ReviewPurchase_row_marginBottom = 2131493146;
			
			// aapt resource value: 0x7f0c011b
			public const int ReviewPurchase_row_marginSide = 2131493147;
			
			// aapt resource value: 0x7f0c0119
			public const int ReviewPurchase_row_marginTop = 2131493145;
			
			// aapt resource value: 0x7f0c011c
			public const int ReviewPurchase_row_paddingSide = 2131493148;
			
			// aapt resource value: 0x7f0c00b8
			public const int RoundCornerLayout_Radius = 2131493048;
			
			// aapt resource value: 0x7f0c0105
			public const int SelectBoltonItem_button_marginSide = 2131493125;
			
			// aapt resource value: 0x7f0c010c
			public const int SelectBoltonItem_cardHeight = 2131493132;
			
			// aapt resource value: 0x7f0c010b
			public const int SelectBoltonItem_icon_marginLeft = 2131493131;
			
			// aapt resource value: 0x7f0c010a
			public const int SelectBoltonItem_icon_marginRight = 2131493130;
			
			// aapt resource value: 0x7f0c0109
			public const int SelectBoltonItem_icon_width = 2131493129;
			
			// aapt resource value: 0x7f0c0106
			public const int SelectBoltonItem_image_paddingBottom = 2131493126;
			
			// aapt resource value: 0x7f0c0107
			public const int SelectBoltonItem_image_paddingSide = 2131493127;
			
			// aapt resource value: 0x7f0c0102
			public const int SelectBoltonItem_row_cardCorner = 2131493122;
			
			// aapt resource value: 0x7f0c0101
			public const int SelectBoltonItem_row_cardElevation = 2131493121;
			
			// aapt resource value: 0x7f0c0103
			public const int SelectBoltonItem_row_marginBottom = 2131493123;
			
			// aapt resource value: 0x7f0c0104
			public const int SelectBoltonItem_row_marginSide = 2131493124;
			
			// aapt resource value: 0x7f0c0108
			public const int SelectBoltonItem_row_titlePadding = 2131493128;
			
			// aapt resource value: 0x7f0c0100
			public const int SelectBolton_guide_padding = 2131493120;
			
			// aapt resource value: 0x7f0c00fd
			public const int SelectBolton_row_marginBottom = 2131493117;
			
			// aapt resource value: 0x7f0c00fe
			public const int SelectBolton_row_marginSide = 2131493118;
			
			// aapt resource value: 0x7f0c00fc
			public const int SelectBolton_row_marginTop = 2131493116;
			
			// aapt resource value: 0x7f0c00ff
			public const int SelectBolton_row_padding = 2131493119;
			
			// aapt resource value: 0x7f0c00fb
			public const int SelectServiceItem_cardHeight = 2131493115;
			
			// aapt resource value: 0x7f0c00fa
			public const int SelectServiceItem_fab_margin = 2131493114;
			
			// aapt resource value: 0x7f0c00f9
			public const int SelectServiceItem_icon_marginLeft = 2131493113;
			
			// aapt resource value: 0x7f0c00f8
			public const int SelectServiceItem_icon_marginRight = 2131493112;
			
			// aapt resource value: 0x7f0c00f7
			public const int SelectServiceItem_icon_width = 2131493111;
			
			// aapt resource value: 0x7f0c00f4
			public const int SelectServiceItem_row_cardCorner = 2131493108;
			
			// aapt resource value: 0x7f0c00f3
			public const int SelectServiceItem_row_cardElevation = 2131493107;
			
			// aapt resource value: 0x7f0c00f5
			public const int SelectServiceItem_row_marginBottom = 2131493109;
			
			// aapt resource value: 0x7f0c00f6
			public const int SelectServiceItem_row_titlePadding = 2131493110;
			
			// aapt resource value: 0x7f0c00f1
			public const int SelectService_row_marginBottom = 2131493105;
			
			// aapt resource value: 0x7f0c00f2
			public const int SelectService_row_marginSide = 2131493106;
			
			// aapt resource value: 0x7f0c00f0
			public const int SelectService_row_marginTop = 2131493104;
			
			// aapt resource value: 0x7f0c0118
			public const int SelectTopupItem_cardHeight = 2131493144;
			
			// aapt resource value: 0x7f0c0117
			public const int SelectTopupItem_icon_padding = 2131493143;
			
			// aapt resource value: 0x7f0c0116
			public const int SelectTopupItem_icon_width = 2131493142;
			
			// aapt resource value: 0x7f0c0115
			public const int SelectTopupItem_image_marginSide = 2131493141;
			
			// aapt resource value: 0x7f0c0111
			public const int SelectTopupItem_row_cardCorner = 2131493137;
			
			// aapt resource value: 0x7f0c0110
			public const int SelectTopupItem_row_cardElevation = 2131493136;
			
			// aapt resource value: 0x7f0c0112
			public const int SelectTopupItem_row_marginBottom = 2131493138;
			
			// aapt resource value: 0x7f0c0114
			public const int SelectTopupItem_row_marginSide = 2131493140;
			
			// aapt resource value: 0x7f0c0113
			public const int SelectTopupItem_row_marginTop = 2131493139;
			
			// aapt resource value: 0x7f0c010e
			public const int SelectTopup_row_marginBottom = 2131493134;
			
			// aapt resource value: 0x7f0c010f
			public const int SelectTopup_row_marginSide = 2131493135;
			
			// aapt resource value: 0x7f0c010d
			public const int SelectTopup_row_marginTop = 2131493133;
			
			// aapt resource value: 0x7f0c00e9
			public const int ServiceExtension_icon_marginTop = 2131493097;
			
			// aapt resource value: 0x7f0c00ee
			public const int ServiceExtension_icon_padding = 2131493102;
			
			// aapt resource value: 0x7f0c00ec
			public const int ServiceExtension_row_marginLeft = 2131493100;
			
			// aapt resource value: 0x7f0c00eb
			public const int ServiceExtension_row_marginRight = 2131493099;
			
			// aapt resource value: 0x7f0c00ea
			public const int ServiceExtension_row_marginTop = 2131493098;
			
			// aapt resource value: 0x7f0c00ed
			public const int ServiceExtension_row_padding = 2131493101;
			
			// aapt resource value: 0x7f0c00ef
			public const int ServiceExtension_row_paddingTop = 2131493103;
			
			// aapt resource value: 0x7f0c0138
			public const int UploadFile_icon_height = 2131493176;
			
			// aapt resource value: 0x7f0c0136
			public const int UploadFile_margin = 2131493174;
			
			// aapt resource value: 0x7f0c0137
			public const int UploadFile_padding = 2131493175;
			
			// aapt resource value: 0x7f0c0139
			public const int UploadFile_row_marginTop = 2131493177;
			
			// aapt resource value: 0x7f0c013a
			public const int UploadFile_row_padding = 2131493178;
			
			// aapt resource value: 0x7f0c0162
			public const int UsageReport_Date_padding = 2131493218;
			
			// aapt resource value: 0x7f0c0160
			public const int UsageReport_item_dividerHeight = 2131493216;
			
			// aapt resource value: 0x7f0c0161
			public const int UsageReport_item_height = 2131493217;
			
			// aapt resource value: 0x7f0c015f
			public const int UsageReport_item_iconwidth = 2131493215;
			
			// aapt resource value: 0x7f0c015d
			public const int UsageReport_item_margin = 2131493213;
			
			// aapt resource value: 0x7f0c015e
			public const int UsageReport_item_marginSide = 2131493214;
			
			// aapt resource value: 0x7f0c015c
			public const int UsageReport_item_padding = 2131493212;
			
			// aapt resource value: 0x7f0c0163
			public const int UsageReport_progress_height = 2131493219;
			
			// aapt resource value: 0x7f0c0015
			public const int abc_action_bar_content_inset_material = 2131492885;
			
			// aapt resource value: 0x7f0c0016
			public const int abc_action_bar_content_inset_with_nav = 2131492886;
			
			// aapt resource value: 0x7f0c000a
			public const int abc_action_bar_default_height_material = 2131492874;
			
			// aapt resource value: 0x7f0c0017
			public const int abc_action_bar_default_padding_end_material = 2131492887;
			
			// aapt resource value: 0x7f0c0018
			public const int abc_action_bar_default_padding_start_material = 2131492888;
			
			// aapt resource value: 0x7f0c001a
			public const int abc_action_bar_elevation_material = 2131492890;
			
			// aapt resource value: 0x7f0c001b
			public const int abc_action_bar_icon_vertical_padding_material = 2131492891;
			
			// aapt resource value: 0x7f0c001c
			public const int abc_action_bar_overflow_padding_end_material = 2131492892;
			
			// aapt resource value: 0x7f0c001d
			public const int abc_action_bar_overflow_padding_start_material = 2131492893;
			
			// aapt resource value: 0x7f0c000b
			public const int abc_action_bar_progress_bar_size = 2131492875;
			
			// aapt resource value: 0x7f0c001e
			public const int abc_action_bar_stacked_max_height = 2131492894;
			
			// aapt resource value: 0x7f0c001f
			public const int abc_action_bar_stacked_tab_max_width = 2131492895;
			
			// aapt resource value: 0x7f0c0020
			public const int abc_action_bar_subtitle_bottom_margin_material = 2131492896;
			
			// aapt resource value: 0x7f0c0021
			public const int abc_action_bar_subtitle_top_margin_material = 2131492897;
			
			// aapt resource value: 0x7f0c0022
			public const int abc_action_button_min_height_material = 2131492898;
			
			// aapt resource value: 0x7f0c0023
			public const int abc_action_button_min_width_material = 2131492899;
			
			// aapt resource value: 0x7f0c0024
			public const int abc_action_button_min_width_overflow_material = 2131492900;
			
			// aapt resource value: 0x7f0c0009
			public const int abc_alert_dialog_button_bar_height = 2131492873;
			
			// aapt resource value: 0x7f0c0025
			public const int abc_button_inset_horizontal_material = 2131492901;
			
			// aapt resource value: 0x7f0c0026
			public const int abc_button_inset_vertical_material = 2131492902;
			
			// aapt resource value: 0x7f0c0027
			public const int abc_button_padding_horizontal_material = 2131492903;
			
			// aapt resource value: 0x7f0c0028
			public const int abc_button_padding_vertical_material = 2131492904;
			
			// aapt resource value: 0x7f0c0029
			public const int abc_cascading_menus_min_smallest_width = 2131492905;
			
			// aapt resource value: 0x7f0c000e
			public const int abc_config_prefDialogWidth = 2131492878;
			
			// aapt resource value: 0x7f0c002a
			public const int abc_control_corner_material = 2131492906;
			
			// aapt resource value: 0x7f0c002b
			public const int abc_control_inset_material = 2131492907;
			
			// aapt resource value: 0x7f0c002c
			public const int abc_control_padding_material = 2131492908;
			
			// aapt resource value: 0x7f0c000f
			public const int abc_dialog_fixed_height_major = 2131492879;
			
			// aapt resource value: 0x7f0c0010
			public const int abc_dialog_fixed_height_minor = 2131492880;
			
			// aapt resource value: 0x7f0c0011
			public const int abc_dialog_fixed_width_major = 2131492881;
			
			// aapt resource value: 0x7f0c0012
			public const int abc_dialog_fixed_width_minor = 2131492882;
			
			// aapt resource value: 0x7f0c002d
			public const int abc_dialog_list_padding_bottom_no_buttons = 2131492909;
			
			// aapt resource value: 0x7f0c002e
			public const int abc_dialog_list_padding_top_no_title = 2131492910;
			
			// aapt resource value: 0x7f0c0013
			public const int abc_dialog_min_width_major = 2131492883;
			
			// aapt resource value: 0x7f0c0014
			public const int abc_dialog_min_width_minor = 2131492884;
			
			// aapt resource value: 0x7f0c002f
			public const int abc_dialog_padding_material = 2131492911;
			
			// aapt resource value: 0x7f0c0030
			public const int abc_dialog_padding_top_material = 2131492912;
			
			// aapt resource value: 0x7f0c0031
			public const int abc_dialog_title_divider_material = 2131492913;
			
			// aapt resource value: 0x7f0c0032
			public const int abc_disabled_alpha_material_dark = 2131492914;
			
			// aapt resource value: 0x7f0c0033
			public const int abc_disabled_alpha_material_light = 2131492915;
			
			// aapt resource value: 0x7f0c0034
			public const int abc_dropdownitem_icon_width = 2131492916;
			
			// aapt resource value: 0x7f0c0035
			public const int abc_dropdownitem_text_padding_left = 2131492917;
			
			// aapt resource value: 0x7f0c0036
			public const int abc_dropdownitem_text_padding_right = 2131492918;
			
			// aapt resource value: 0x7f0c0037
			public const int abc_edit_text_inset_bottom_material = 2131492919;
			
			// aapt resource value: 0x7f0c0038
			public const int abc_edit_text_inset_horizontal_material = 2131492920;
			
			// aapt resource value: 0x7f0c0039
			public const int abc_edit_text_inset_top_material = 2131492921;
			
			// aapt resource value: 0x7f0c003a
			public const int abc_floating_window_z = 2131492922;
			
			// aapt resource value: 0x7f0c003b
			public const int abc_list_item_padding_horizontal_material = 2131492923;
			
			// aapt resource value: 0x7f0c003c
			public const int abc_panel_menu_list_width = 2131492924;
			
			// aapt resource value: 0x7f0c003d
			public const int abc_progress_bar_height_material = 2131492925;
			
			// aapt resource value: 0x7f0c003e
			public const int abc_search_view_preferred_height = 2131492926;
			
			// aapt resource value: 0x7f0c003f
			public const int abc_search_view_preferred_width = 2131492927;
			
			// aapt resource value: 0x7f0c0040
			public const int abc_seekbar_track_background_height_material = 2131492928;
			
			// aapt resource value: 0x7f0c0041
			public const int abc_seekbar_track_progress_height_material = 2131492929;
			
			// aapt resource value: 0x7f0c0042
			public const int abc_select_dialog_padding_start_material = 2131492930;
			
			// aapt resource value: 0x7f0c0019
			public const int abc_switch_padding = 2131492889;
			
			// aapt resource value: 0x7f0c0043
			public const int abc_text_size_body_1_material = 2131492931;
			
			// aapt resource value: 0x7f0c0044
			public const int abc_text_size_body_2_material = 2131492932;
			
			// aapt resource value: 0x7f0c0045
			public const int abc_text_size_button_material = 2131492933;
			
			// aapt resource value: 0x7f0c0046
			public const int abc_text_size_caption_material = 2131492934;
			
			// aapt resource value: 0x7f0c0047
			public const int abc_text_size_display_1_material = 2131492935;
			
			// aapt resource value: 0x7f0c0048
			public const int abc_text_size_display_2_material = 2131492936;
			
			// aapt resource value: 0x7f0c0049
			public const int abc_text_size_display_3_material = 2131492937;
			
			// aapt resource value: 0x7f0c004a
			public const int abc_text_size_display_4_material = 2131492938;
			
			// aapt resource value: 0x7f0c004b
			public const int abc_text_size_headline_material = 2131492939;
			
			// aapt resource value: 0x7f0c004c
			public const int abc_text_size_large_material = 2131492940;
			
			// aapt resource value: 0x7f0c004d
			public const int abc_text_size_medium_material = 2131492941;
			
			// aapt resource value: 0x7f0c004e
			public const int abc_text_size_menu_header_material = 2131492942;
			
			// aapt resource value: 0x7f0c004f
			public const int abc_text_size_menu_material = 2131492943;
			
			// aapt resource value: 0x7f0c0050
			public const int abc_text_size_small_material = 2131492944;
			
			// aapt resource value: 0x7f0c0051
			public const int abc_text_size_subhead_material = 2131492945;
			
			// aapt resource value: 0x7f0c000c
			public const int abc_text_size_subtitle_material_toolbar = 2131492876;
			
			// aapt resource value: 0x7f0c0052
			public const int abc_text_size_title_material = 2131492946;
			
			// aapt resource value: 0x7f0c000d
			public const int abc_text_size_title_material_toolbar = 2131492877;
			
			// aapt resource value: 0x7f0c0006
			public const int cardview_compat_inset_shadow = 2131492870;
			
			// aapt resource value: 0x7f0c0007
			public const int cardview_default_elevation = 2131492871;
			
			// aapt resource value: 0x7f0c0008
			public const int cardview_default_radius = 2131492872;
			
			// aapt resource value: 0x7f0c008e
			public const int compat_button_inset_horizontal_material = 2131493006;
			
			// aapt resource value: 0x7f0c008f
			public const int compat_button_inset_vertical_material = 2131493007;
			
			// aapt resource value: 0x7f0c0090
			public const int compat_button_padding_horizontal_material = 2131493008;
			
			// aapt resource value: 0x7f0c0091
			public const int compat_button_padding_vertical_material = 2131493009;
			
			// aapt resource value: 0x7f0c0092
			public const int compat_control_corner_material = 2131493010;
			
			// aapt resource value: 0x7f0c006c
			public const int design_appbar_elevation = 2131492972;
			
			// aapt resource value: 0x7f0c006d
			public const int design_bottom_navigation_active_item_max_width = 2131492973;
			
			// aapt resource value: 0x7f0c006e
			public const int design_bottom_navigation_active_text_size = 2131492974;
			
			// aapt resource value: 0x7f0c006f
			public const int design_bottom_navigation_elevation = 2131492975;
			
			// aapt resource value: 0x7f0c0070
			public const int design_bottom_navigation_height = 2131492976;
			
			// aapt resource value: 0x7f0c0071
			public const int design_bottom_navigation_item_max_width = 2131492977;
			
			// aapt resource value: 0x7f0c0072
			public const int design_bottom_navigation_item_min_width = 2131492978;
			
			// aapt resource value: 0x7f0c0073
			public const int design_bottom_navigation_margin = 2131492979;
			
			// aapt resource value: 0x7f0c0074
			public const int design_bottom_navigation_shadow_height = 2131492980;
			
			// aapt resource value: 0x7f0c0075
			public const int design_bottom_navigation_text_size = 2131492981;
			
			// aapt resource value: 0x7f0c0076
			public const int design_bottom_sheet_modal_elevation = 2131492982;
			
			// aapt resource value: 0x7f0c0077
			public const int design_bottom_sheet_peek_height_min = 2131492983;
			
			// aapt resource value: 0x7f0c0078
			public const int design_fab_border_width = 2131492984;
			
			// aapt resource value: 0x7f0c0079
			public const int design_fab_elevation = 2131492985;
			
			// aapt resource value: 0x7f0c007a
			public const int design_fab_image_size = 2131492986;
			
			// aapt resource value: 0x7f0c007b
			public const int design_fab_size_mini = 2131492987;
			
			// aapt resource value: 0x7f0c007c
			public const int design_fab_size_normal = 2131492988;
			
			// aapt resource value: 0x7f0c007d
			public const int design_fab_translation_z_pressed = 2131492989;
			
			// aapt resource value: 0x7f0c007e
			public const int design_navigation_elevation = 2131492990;
			
			// aapt resource value: 0x7f0c007f
			public const int design_navigation_icon_padding = 2131492991;
			
			// aapt resource value: 0x7f0c0080
			public const int design_navigation_icon_size = 2131492992;
			
			// aapt resource value: 0x7f0c0064
			public const int design_navigation_max_width = 2131492964;
			
			// aapt resource value: 0x7f0c0081
			public const int design_navigation_padding_bottom = 2131492993;
			
			// aapt resource value: 0x7f0c0082
			public const int design_navigation_separator_vertical_padding = 2131492994;
			
			// aapt resource value: 0x7f0c0065
			public const int design_snackbar_action_inline_max_width = 2131492965;
			
			// aapt resource value: 0x7f0c0066
			public const int design_snackbar_background_corner_radius = 2131492966;
			
			// aapt resource value: 0x7f0c0083
			public const int design_snackbar_elevation = 2131492995;
			
			// aapt resource value: 0x7f0c0067
			public const int design_snackbar_extra_spacing_horizontal = 2131492967;
			
			// aapt resource value: 0x7f0c0068
			public const int design_snackbar_max_width = 2131492968;
			
			// aapt resource value: 0x7f0c0069
			public const int design_snackbar_min_width = 2131492969;
			
			// aapt resource value: 0x7f0c0084
			public const int design_snackbar_padding_horizontal = 2131492996;
			
			// aapt resource value: 0x7f0c0085
			public const int design_snackbar_padding_vertical = 2131492997;
			
			// aapt resource value: 0x7f0c006a
			public const int design_snackbar_padding_vertical_2lines = 2131492970;
			
			// aapt resource value: 0x7f0c0086
			public const int design_snackbar_text_size = 2131492998;
			
			// aapt resource value: 0x7f0c0087
			public const int design_tab_max_width = 2131492999;
			
			// aapt resource value: 0x7f0c006b
			public const int design_tab_scrollable_min_width = 2131492971;
			
			// aapt resource value: 0x7f0c0088
			public const int design_tab_text_size = 2131493000;
			
			// aapt resource value: 0x7f0c0089
			public const int design_tab_text_size_2line = 2131493001;
			
			// aapt resource value: 0x7f0c0053
			public const int disabled_alpha_material_dark = 2131492947;
			
			// aapt resource value: 0x7f0c0054
			public const int disabled_alpha_material_light = 2131492948;
			
			// aapt resource value: 0x7f0c0000
			public const int fastscroll_default_thickness = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int fastscroll_margin = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int fastscroll_minimum_range = 2131492866;
			
			// aapt resource value: 0x7f0c0055
			public const int highlight_alpha_material_colored = 2131492949;
			
			// aapt resource value: 0x7f0c0056
			public const int highlight_alpha_material_dark = 2131492950;
			
			// aapt resource value: 0x7f0c0057
			public const int highlight_alpha_material_light = 2131492951;
			
			// aapt resource value: 0x7f0c0058
			public const int hint_alpha_material_dark = 2131492952;
			
			// aapt resource value: 0x7f0c0059
			public const int hint_alpha_material_light = 2131492953;
			
			// aapt resource value: 0x7f0c005a
			public const int hint_pressed_alpha_material_dark = 2131492954;
			
			// aapt resource value: 0x7f0c005b
			public const int hint_pressed_alpha_material_light = 2131492955;
			
			// aapt resource value: 0x7f0c0003
			public const int item_touch_helper_max_drag_scroll_per_frame = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int item_touch_helper_swipe_escape_max_velocity = 2131492868;
			
			// aapt resource value: 0x7f0c0005
			public const int item_touch_helper_swipe_escape_velocity = 2131492869;
			
			// aapt resource value: 0x7f0c0093
			public const int notification_action_icon_size = 2131493011;
			
			// aapt resource value: 0x7f0c0094
			public const int notification_action_text_size = 2131493012;
			
			// aapt resource value: 0x7f0c0095
			public const int notification_big_circle_margin = 2131493013;
			
			// aapt resource value: 0x7f0c008b
			public const int notification_content_margin_start = 2131493003;
			
			// aapt resource value: 0x7f0c0096
			public const int notification_large_icon_height = 2131493014;
			
			// aapt resource value: 0x7f0c0097
			public const int notification_large_icon_width = 2131493015;
			
			// aapt resource value: 0x7f0c008c
			public const int notification_main_column_padding_top = 2131493004;
			
			// aapt resource value: 0x7f0c008d
			public const int notification_media_narrow_margin = 2131493005;
			
			// aapt resource value: 0x7f0c0098
			public const int notification_right_icon_size = 2131493016;
			
			// aapt resource value: 0x7f0c008a
			public const int notification_right_side_padding_top = 2131493002;
			
			// aapt resource value: 0x7f0c0099
			public const int notification_small_icon_background_padding = 2131493017;
			
			// aapt resource value: 0x7f0c009a
			public const int notification_small_icon_size_as_large = 2131493018;
			
			// aapt resource value: 0x7f0c009b
			public const int notification_subtext_size = 2131493019;
			
			// aapt resource value: 0x7f0c009c
			public const int notification_top_pad = 2131493020;
			
			// aapt resource value: 0x7f0c009d
			public const int notification_top_pad_large_text = 2131493021;
			
			// aapt resource value: 0x7f0c00d3
			public const int statusbar_height = 2131493075;
			
			// aapt resource value: 0x7f0c00a7
			public const int text_size_abovelarge = 2131493031;
			
			// aapt resource value: 0x7f0c00a4
			public const int text_size_abovemedium = 2131493028;
			
			// aapt resource value: 0x7f0c00a1
			public const int text_size_abovesmall = 2131493025;
			
			// aapt resource value: 0x7f0c00a8
			public const int text_size_huge = 2131493032;
			
			// aapt resource value: 0x7f0c00b3
			public const int text_size_large = 2131493043;
			
			// aapt resource value: 0x7f0c00a6
			public const int text_size_littlelarge = 2131493030;
			
			// aapt resource value: 0x7f0c00a3
			public const int text_size_littlemedium = 2131493027;
			
			// aapt resource value: 0x7f0c00a0
			public const int text_size_littlesmall = 2131493024;
			
			// aapt resource value: 0x7f0c00ae
			public const int text_size_medium = 2131493038;
			
			// aapt resource value: 0x7f0c00a9
			public const int text_size_small = 2131493033;
			
			// aapt resource value: 0x7f0c009e
			public const int text_size_smallest = 2131493022;
			
			// aapt resource value: 0x7f0c00a5
			public const int text_size_tinylarge = 2131493029;
			
			// aapt resource value: 0x7f0c00a2
			public const int text_size_tinymedium = 2131493026;
			
			// aapt resource value: 0x7f0c009f
			public const int text_size_tinysmall = 2131493023;
			
			// aapt resource value: 0x7f0c00b4
			public const int text_size_xlarge = 2131493044;
			
			// aapt resource value: 0x7f0c00af
			public const int text_size_xmedium = 2131493039;
			
			// aapt resource value: 0x7f0c00aa
			public const int text_size_xsmall = 2131493034;
			
			// aapt resource value: 0x7f0c00b5
			public const int text_size_xxlarge = 2131493045;
			
			// aapt resource value: 0x7f0c00b0
			public const int text_size_xxmedium = 2131493040;
			
			// aapt resource value: 0x7f0c00ab
			public const int text_size_xxsmall = 2131493035;
			
			// aapt resource value: 0x7f0c00b6
			public const int text_size_xxxlarge = 2131493046;
			
			// aapt resource value: 0x7f0c00b1
			public const int text_size_xxxmedium = 2131493041;
			
			// aapt resource value: 0x7f0c00ac
			public const int text_size_xxxsmall = 2131493036;
			
			// aapt resource value: 0x7f0c00b7
			public const int text_size_xxxxlarge = 2131493047;
			
			// aapt resource value: 0x7f0c00b2
			public const int text_size_xxxxmedium = 2131493042;
			
			// aapt resource value: 0x7f0c00ad
			public const int text_size_xxxxsmall = 2131493037;
			
			// aapt resource value: 0x7f0c00d2
			public const int toolbar_height = 2131493074;
			
			// aapt resource value: 0x7f0c00d4
			public const int toolbar_image_height = 2131493076;
			
			// aapt resource value: 0x7f0c00d1
			public const int toolbar_image_padding = 2131493073;
			
			// aapt resource value: 0x7f0c00d0
			public const int toolbar_top_padding = 2131493072;
			
			// aapt resource value: 0x7f0c005c
			public const int tooltip_corner_radius = 2131492956;
			
			// aapt resource value: 0x7f0c005d
			public const int tooltip_horizontal_padding = 2131492957;
			
			// aapt resource value: 0x7f0c005e
			public const int tooltip_margin = 2131492958;
			
			// aapt resource value: 0x7f0c005f
			public const int tooltip_precise_anchor_extra_offset = 2131492959;
			
			// aapt resource value: 0x7f0c0060
			public const int tooltip_precise_anchor_threshold = 2131492960;
			
			// aapt resource value: 0x7f0c0061
			public const int tooltip_vertical_padding = 2131492961;
			
			// aapt resource value: 0x7f0c0062
			public const int tooltip_y_offset_non_touch = 2131492962;
			
			// aapt resource value: 0x7f0c0063
			public const int tooltip_y_offset_touch = 2131492963;
			
			// aapt resource value: 0x7f0c016a
			public const int button_corner_radius = 2131493226;
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
		}
	}
}
#pragma warning restore 1591
