namespace Alridor {
    public partial class Resource {
        public partial class Color {
                        // aapt resource value: 0x7f0b00a8
            public const int AboutUsTextBlue = 2131427496;
                        
                        // aapt resource value: 0x7f0b00a7
            public const int AboutUsTextWhite = 2131427495;
                        
                        // aapt resource value: 0x7f0b0065
            public const int AlertDialogButtomBackgroundLightGrey = 2131427429;
                        
                        // aapt resource value: 0x7f0b0064
            public const int AlertDialogButtomCancelLightRed = 2131427428;
                        
                        // aapt resource value: 0x7f0b0063
            public const int AlertDialogButtomOkTextBlue = 2131427427;
                        
                        // aapt resource value: 0x7f0b0062
            public const int AlertDialogMessageDarkGrey = 2131427426;
                        
                        // aapt resource value: 0x7f0b0061
            public const int AlertDialogTitleBackgroundLightBlue = 2131427425;
                        
                        // aapt resource value: 0x7f0b0060
            public const int AlertDialogTitleTextWhite = 2131427424;
                        
                        // aapt resource value: 0x7f0b005b
            public const int ConnectPageTextWhite = 2131427419;
                        
                        // aapt resource value: 0x7f0b0072
            public const int DashboardServiceNameLightBlue = 2131427442;
                        
                        // aapt resource value: 0x7f0b0073
            public const int DashboardTextWhite = 2131427443;
                        
                        // aapt resource value: 0x7f0b0074
            public const int DashboardUserListBlue = 2131427444;
                        
                        // aapt resource value: 0x7f0b006b
            public const int DrawerHeaderBackgroundBlue = 2131427435;
                        
                        // aapt resource value: 0x7f0b006c
            public const int DrawerHeaderBackgroundDark = 2131427436;
                        
                        // aapt resource value: 0x7f0b00b8
            public const int FestivalTextBlue = 2131427512;
                        
                        // aapt resource value: 0x7f0b00ba
            public const int FestivalTextGrey = 2131427514;
                        
                        // aapt resource value: 0x7f0b00b9
            public const int FestivalTextRed = 2131427513;
                        
                        // aapt resource value: 0x7f0b00b7
            public const int FestivalTextWhite = 2131427511;
                        
                        // aapt resource value: 0x7f0b00aa
            public const int GiftCodeTextBlue = 2131427498;
                        
                        // aapt resource value: 0x7f0b00a9
            public const int GiftCodeTextWhite = 2131427497;
                        
                        // aapt resource value: 0x7f0b006d
            public const int HomeBottomToolbarBackgroundWhite = 2131427437;
                        
                        // aapt resource value: 0x7f0b006f
            public const int HomeBottomToolbarBasketWhite = 2131427439;
                        
                        // aapt resource value: 0x7f0b006e
            public const int HomeBottomToolbarTextBlack = 2131427438;
                        
                        // aapt resource value: 0x7f0b0070
            public const int HomeProgressBackgroundWhite = 2131427440;
                        
                        // aapt resource value: 0x7f0b0071
            public const int HomeProgressTextBlack = 2131427441;
                        
                        // aapt resource value: 0x7f0b005e
            public const int LoginPageButtomLabelWhite = 2131427422;
                        
                        // aapt resource value: 0x7f0b005c
            public const int LoginPageEditTextBlue = 2131427420;
                        
                        // aapt resource value: 0x7f0b005f
            public const int LoginPageProgressWhite = 2131427423;
                        
                        // aapt resource value: 0x7f0b005d
            public const int LoginPageTitleWhite = 2131427421;
                        
                        // aapt resource value: 0x7f0b00a5
            public const int MessageListTextBlue = 2131427493;
                        
                        // aapt resource value: 0x7f0b00a6
            public const int MessageListTextGrey = 2131427494;
                        
                        // aapt resource value: 0x7f0b00a4
            public const int MessageListTextWhite = 2131427492;
                        
                        // aapt resource value: 0x7f0b00a1
            public const int NotificationDisplayTextWhite = 2131427489;
                        
                        // aapt resource value: 0x7f0b009f
            public const int NotificationListTextBlue = 2131427487;
                        
                        // aapt resource value: 0x7f0b00a0
            public const int NotificationListTextGrey = 2131427488;
                        
                        // aapt resource value: 0x7f0b009e
            public const int NotificationListTextWhite = 2131427486;
                        
                        // aapt resource value: 0x7f0b009b
            public const int PaymentProviderTextBlack = 2131427483;
                        
                        // aapt resource value: 0x7f0b009c
            public const int PaymentProviderTextGrey = 2131427484;
                        
                        // aapt resource value: 0x7f0b009d
            public const int PaymentProviderTextRed = 2131427485;
                        
                        // aapt resource value: 0x7f0b009a
            public const int PaymentProviderTextWhite = 2131427482;
                        
                        // aapt resource value: 0x7f0b00ae
            public const int QuotawheelUsageTextBlue = 2131427502;
                        
                        // aapt resource value: 0x7f0b00ad
            public const int QuotawheelUsageTextWhite = 2131427501;
                        
                        // aapt resource value: 0x7f0b00b1
            public const int ReceiptReportItemTick = 2131427505;
                        
                        // aapt resource value: 0x7f0b00b0
            public const int ReceiptReportTextBlue = 2131427504;
                        
                        // aapt resource value: 0x7f0b00af
            public const int ReceiptReportTextWhite = 2131427503;
                        
                        // aapt resource value: 0x7f0b0067
            public const int RecoveryPasswordButtonTextWhite = 2131427431;
                        
                        // aapt resource value: 0x7f0b0069
            public const int RecoveryPasswordEditTextBlue = 2131427433;
                        
                        // aapt resource value: 0x7f0b006a
            public const int RecoveryPasswordErrorRed = 2131427434;
                        
                        // aapt resource value: 0x7f0b0068
            public const int RecoveryPasswordLabelTextWhite = 2131427432;
                        
                        // aapt resource value: 0x7f0b0066
            public const int RecoveryPasswordTitleTextWhite = 2131427430;
                        
                        // aapt resource value: 0x7f0b00ac
            public const int ReportTextBlue = 2131427500;
                        
                        // aapt resource value: 0x7f0b00ab
            public const int ReportTextWhite = 2131427499;
                        
                        // aapt resource value: 0x7f0b0099
            public const int ReviewPurchaseBoltonBackgroundWhite = 2131427481;
                        
                        // aapt resource value: 0x7f0b0094
            public const int ReviewPurchaseEditTextBlack = 2131427476;
                        
                        // aapt resource value: 0x7f0b0093
            public const int ReviewPurchaseEditTextWhite = 2131427475;
                        
                        // aapt resource value: 0x7f0b0097
            public const int ReviewPurchaseTextBlack = 2131427479;
                        
                        // aapt resource value: 0x7f0b0095
            public const int ReviewPurchaseTextBlue = 2131427477;
                        
                        // aapt resource value: 0x7f0b0096
            public const int ReviewPurchaseTextGreen = 2131427478;
                        
                        // aapt resource value: 0x7f0b0098
            public const int ReviewPurchaseTextWhite = 2131427480;
                        
                        // aapt resource value: 0x7f0b0086
            public const int SelectBoltonEditTextBlack = 2131427462;
                        
                        // aapt resource value: 0x7f0b0087
            public const int SelectBoltonEditTextGreen = 2131427463;
                        
                        // aapt resource value: 0x7f0b0085
            public const int SelectBoltonEditTextWhite = 2131427461;
                        
                        // aapt resource value: 0x7f0b0088
            public const int SelectBoltonItemBackgroundWhite = 2131427464;
                        
                        // aapt resource value: 0x7f0b008c
            public const int SelectBoltonItemDividerGrey = 2131427468;
                        
                        // aapt resource value: 0x7f0b008a
            public const int SelectBoltonItemTextBlue = 2131427466;
                        
                        // aapt resource value: 0x7f0b008b
            public const int SelectBoltonItemTextRed = 2131427467;
                        
                        // aapt resource value: 0x7f0b0089
            public const int SelectBoltonItemTextWhite = 2131427465;
                        
                        // aapt resource value: 0x7f0b007a
            public const int SelectServiceEditTextBlack = 2131427450;
                        
                        // aapt resource value: 0x7f0b0079
            public const int SelectServiceEditTextWhite = 2131427449;
                        
                        // aapt resource value: 0x7f0b0083
            public const int SelectServiceFabBackBlue = 2131427459;
                        
                        // aapt resource value: 0x7f0b0084
            public const int SelectServiceFabBackGreen = 2131427460;
                        
                        // aapt resource value: 0x7f0b0082
            public const int SelectServiceFabBackYellow = 2131427458;
                        
                        // aapt resource value: 0x7f0b0081
            public const int SelectServiceFabIconWhite = 2131427457;
                        
                        // aapt resource value: 0x7f0b007f
            public const int SelectServiceItemBackgroundOrange = 2131427455;
                        
                        // aapt resource value: 0x7f0b0080
            public const int SelectServiceItemBackgroundSelected = 2131427456;
                        
                        // aapt resource value: 0x7f0b007b
            public const int SelectServiceItemBackgroundWhite = 2131427451;
                        
                        // aapt resource value: 0x7f0b007d
            public const int SelectServiceItemTextBlue = 2131427453;
                        
                        // aapt resource value: 0x7f0b007e
            public const int SelectServiceItemTextRed = 2131427454;
                        
                        // aapt resource value: 0x7f0b007c
            public const int SelectServiceItemTextWhite = 2131427452;
                        
                        // aapt resource value: 0x7f0b008f
            public const int SelectTopupItemBackgroundOrange = 2131427471;
                        
                        // aapt resource value: 0x7f0b008e
            public const int SelectTopupItemBackgroundWhite = 2131427470;
                        
                        // aapt resource value: 0x7f0b0091
            public const int SelectTopupItemTextBlue = 2131427473;
                        
                        // aapt resource value: 0x7f0b0092
            public const int SelectTopupItemTextGrey = 2131427474;
                        
                        // aapt resource value: 0x7f0b0090
            public const int SelectTopupItemTextWhite = 2131427472;
                        
                        // aapt resource value: 0x7f0b008d
            public const int SelectTopupTextWhite = 2131427469;
                        
                        // aapt resource value: 0x7f0b0078
            public const int ServiceExtensionEditTextBlack = 2131427448;
                        
                        // aapt resource value: 0x7f0b0075
            public const int ServiceExtensionEditTextBlue = 2131427445;
                        
                        // aapt resource value: 0x7f0b0077
            public const int ServiceExtensionEditTextWhite = 2131427447;
                        
                        // aapt resource value: 0x7f0b0076
            public const int ServiceExtensionLightBlue = 2131427446;
                        
                        // aapt resource value: 0x7f0b0059
            public const int SplashPageBackgroundBlue = 2131427417;
                        
                        // aapt resource value: 0x7f0b005a
            public const int SplashPageTextWhite = 2131427418;
                        
                        // aapt resource value: 0x7f0b0053
            public const int ToolbarBackgroundWhite = 2131427411;
                        
                        // aapt resource value: 0x7f0b0054
            public const int ToolbarBlack = 2131427412;
                        
                        // aapt resource value: 0x7f0b0057
            public const int ToolbarBlue = 2131427415;
                        
                        // aapt resource value: 0x7f0b0056
            public const int ToolbarGray = 2131427414;
                        
                        // aapt resource value: 0x7f0b0058
            public const int ToolbarLightGray = 2131427416;
                        
                        // aapt resource value: 0x7f0b0055
            public const int ToolbarWhite = 2131427413;
                        
                        // aapt resource value: 0x7f0b00a3
            public const int UploadFileTextBlue = 2131427491;
                        
                        // aapt resource value: 0x7f0b00a2
            public const int UploadFileTextWhite = 2131427490;
                        
                        // aapt resource value: 0x7f0b00b6
            public const int UsageReportBackgroundLightBlue = 2131427510;
                        
                        // aapt resource value: 0x7f0b00b5
            public const int UsageReportTextBlack = 2131427509;
                        
                        // aapt resource value: 0x7f0b00b3
            public const int UsageReportTextBlue = 2131427507;
                        
                        // aapt resource value: 0x7f0b00b4
            public const int UsageReportTextGrey = 2131427508;
                        
                        // aapt resource value: 0x7f0b00b2
            public const int UsageReportTextWhite = 2131427506;
                        
                        // aapt resource value: 0x7f0b00bb
            public const int abc_background_cache_hint_selector_material_dark = 2131427515;
                        
                        // aapt resource value: 0x7f0b00bc
            public const int abc_background_cache_hint_selector_material_light = 2131427516;
                        
                        // aapt resource value: 0x7f0b00bd
            public const int abc_btn_colored_borderless_text_material = 2131427517;
                        
                        // aapt resource value: 0x7f0b00be
            public const int abc_btn_colored_text_material = 2131427518;
                        
                        // aapt resource value: 0x7f0b00bf
            public const int abc_color_highlight_material = 2131427519;
                        
                        // aapt resource value: 0x7f0b00c0
            public const int abc_hint_foreground_material_dark = 2131427520;
                        
                        // aapt resource value: 0x7f0b00c1
            public const int abc_hint_foreground_material_light = 2131427521;
                        
                        // aapt resource value: 0x7f0b000c
            public const int abc_input_method_navigation_guard = 2131427340;
                        
                        // aapt resource value: 0x7f0b00c2
            public const int abc_primary_text_disable_only_material_dark = 2131427522;
                        
                        // aapt resource value: 0x7f0b00c3
            public const int abc_primary_text_disable_only_material_light = 2131427523;
                        
                        // aapt resource value: 0x7f0b00c4
            public const int abc_primary_text_material_dark = 2131427524;
                        
                        // aapt resource value: 0x7f0b00c5
            public const int abc_primary_text_material_light = 2131427525;
                        
                        // aapt resource value: 0x7f0b00c6
            public const int abc_search_url_text = 2131427526;
                        
                        // aapt resource value: 0x7f0b000d
            public const int abc_search_url_text_normal = 2131427341;
                        
                        // aapt resource value: 0x7f0b000e
            public const int abc_search_url_text_pressed = 2131427342;
                        
                        // aapt resource value: 0x7f0b000f
            public const int abc_search_url_text_selected = 2131427343;
                        
                        // aapt resource value: 0x7f0b00c7
            public const int abc_secondary_text_material_dark = 2131427527;
                        
                        // aapt resource value: 0x7f0b00c8
            public const int abc_secondary_text_material_light = 2131427528;
                        
                        // aapt resource value: 0x7f0b00c9
            public const int abc_tint_btn_checkable = 2131427529;
                        
                        // aapt resource value: 0x7f0b00ca
            public const int abc_tint_default = 2131427530;
                        
                        // aapt resource value: 0x7f0b00cb
            public const int abc_tint_edittext = 2131427531;
                        
                        // aapt resource value: 0x7f0b00cc
            public const int abc_tint_seek_thumb = 2131427532;
                        
                        // aapt resource value: 0x7f0b00cd
            public const int abc_tint_spinner = 2131427533;
                        
                        // aapt resource value: 0x7f0b00ce
            public const int abc_tint_switch_track = 2131427534;
                        
                        // aapt resource value: 0x7f0b0010
            public const int accent_material_dark = 2131427344;
                        
                        // aapt resource value: 0x7f0b0011
            public const int accent_material_light = 2131427345;
                        
                        // aapt resource value: 0x7f0b0012
            public const int background_floating_material_dark = 2131427346;
                        
                        // aapt resource value: 0x7f0b0013
            public const int background_floating_material_light = 2131427347;
                        
                        // aapt resource value: 0x7f0b0014
            public const int background_material_dark = 2131427348;
                        
                        // aapt resource value: 0x7f0b0015
            public const int background_material_light = 2131427349;
                        
                        // aapt resource value: 0x7f0b0016
            public const int bright_foreground_disabled_material_dark = 2131427350;
                        
                        // aapt resource value: 0x7f0b0017
            public const int bright_foreground_disabled_material_light = 2131427351;
                        
                        // aapt resource value: 0x7f0b0018
            public const int bright_foreground_inverse_material_dark = 2131427352;
                        
                        // aapt resource value: 0x7f0b0019
            public const int bright_foreground_inverse_material_light = 2131427353;
                        
                        // aapt resource value: 0x7f0b001a
            public const int bright_foreground_material_dark = 2131427354;
                        
                        // aapt resource value: 0x7f0b001b
            public const int bright_foreground_material_light = 2131427355;
                        
                        // aapt resource value: 0x7f0b001c
            public const int button_material_dark = 2131427356;
                        
                        // aapt resource value: 0x7f0b001d
            public const int button_material_light = 2131427357;
                        
                        // aapt resource value: 0x7f0b0008
            public const int cardview_dark_background = 2131427336;
                        
                        // aapt resource value: 0x7f0b0009
            public const int cardview_light_background = 2131427337;
                        
                        // aapt resource value: 0x7f0b000a
            public const int cardview_shadow_end_color = 2131427338;
                        
                        // aapt resource value: 0x7f0b000b
            public const int cardview_shadow_start_color = 2131427339;
                        
                        // aapt resource value: 0x7f0b00cf
            public const int common_google_signin_btn_text_dark = 2131427535;
                        
                        // aapt resource value: 0x7f0b0000
            public const int common_google_signin_btn_text_dark_default = 2131427328;
                        
                        // aapt resource value: 0x7f0b0001
            public const int common_google_signin_btn_text_dark_disabled = 2131427329;
                        
                        // aapt resource value: 0x7f0b0002
            public const int common_google_signin_btn_text_dark_focused = 2131427330;
                        
                        // aapt resource value: 0x7f0b0003
            public const int common_google_signin_btn_text_dark_pressed = 2131427331;
                        
                        // aapt resource value: 0x7f0b00d0
            public const int common_google_signin_btn_text_light = 2131427536;
                        
                        // aapt resource value: 0x7f0b0004
            public const int common_google_signin_btn_text_light_default = 2131427332;
                        
                        // aapt resource value: 0x7f0b0005
            public const int common_google_signin_btn_text_light_disabled = 2131427333;
                        
                        // aapt resource value: 0x7f0b0006
            public const int common_google_signin_btn_text_light_focused = 2131427334;
                        
                        // aapt resource value: 0x7f0b0007
            public const int common_google_signin_btn_text_light_pressed = 2131427335;
                        
                        // aapt resource value: 0x7f0b00d1
            public const int common_google_signin_btn_tint = 2131427537;
                        
                        // aapt resource value: 0x7f0b0048
            public const int design_bottom_navigation_shadow_color = 2131427400;
                        
                        // aapt resource value: 0x7f0b00d2
            public const int design_error = 2131427538;
                        
                        // aapt resource value: 0x7f0b0049
            public const int design_fab_shadow_end_color = 2131427401;
                        
                        // aapt resource value: 0x7f0b004a
            public const int design_fab_shadow_mid_color = 2131427402;
                        
                        // aapt resource value: 0x7f0b004b
            public const int design_fab_shadow_start_color = 2131427403;
                        
                        // aapt resource value: 0x7f0b004c
            public const int design_fab_stroke_end_inner_color = 2131427404;
                        
                        // aapt resource value: 0x7f0b004d
            public const int design_fab_stroke_end_outer_color = 2131427405;
                        
                        // aapt resource value: 0x7f0b004e
            public const int design_fab_stroke_top_inner_color = 2131427406;
                        
                        // aapt resource value: 0x7f0b004f
            public const int design_fab_stroke_top_outer_color = 2131427407;
                        
                        // aapt resource value: 0x7f0b0050
            public const int design_snackbar_background_color = 2131427408;
                        
                        // aapt resource value: 0x7f0b00d3
            public const int design_tint_password_toggle = 2131427539;
                        
                        // aapt resource value: 0x7f0b001e
            public const int dim_foreground_disabled_material_dark = 2131427358;
                        
                        // aapt resource value: 0x7f0b001f
            public const int dim_foreground_disabled_material_light = 2131427359;
                        
                        // aapt resource value: 0x7f0b0020
            public const int dim_foreground_material_dark = 2131427360;
                        
                        // aapt resource value: 0x7f0b0021
            public const int dim_foreground_material_light = 2131427361;
                        
                        // aapt resource value: 0x7f0b00d4
            public const int drawer_menu_icon_color = 2131427540;
                        
                        // aapt resource value: 0x7f0b00d5
            public const int drawer_menu_text_color = 2131427541;
                        
                        // aapt resource value: 0x7f0b0022
            public const int error_color_material = 2131427362;
                        
                        // aapt resource value: 0x7f0b0023
            public const int foreground_material_dark = 2131427363;
                        
                        // aapt resource value: 0x7f0b0024
            public const int foreground_material_light = 2131427364;
                        
                        // aapt resource value: 0x7f0b0025
            public const int highlighted_text_material_dark = 2131427365;
                        
                        // aapt resource value: 0x7f0b0026
            public const int highlighted_text_material_light = 2131427366;
                        
                        // aapt resource value: 0x7f0b0027
            public const int material_blue_grey_800 = 2131427367;
                        
                        // aapt resource value: 0x7f0b0028
            public const int material_blue_grey_900 = 2131427368;
                        
                        // aapt resource value: 0x7f0b0029
            public const int material_blue_grey_950 = 2131427369;
                        
                        // aapt resource value: 0x7f0b002a
            public const int material_deep_teal_200 = 2131427370;
                        
                        // aapt resource value: 0x7f0b002b
            public const int material_deep_teal_500 = 2131427371;
                        
                        // aapt resource value: 0x7f0b002c
            public const int material_grey_100 = 2131427372;
                        
                        // aapt resource value: 0x7f0b002d
            public const int material_grey_300 = 2131427373;
                        
                        // aapt resource value: 0x7f0b002e
            public const int material_grey_50 = 2131427374;
                        
                        // aapt resource value: 0x7f0b002f
            public const int material_grey_600 = 2131427375;
                        
                        // aapt resource value: 0x7f0b0030
            public const int material_grey_800 = 2131427376;
                        
                        // aapt resource value: 0x7f0b0031
            public const int material_grey_850 = 2131427377;
                        
                        // aapt resource value: 0x7f0b0032
            public const int material_grey_900 = 2131427378;
                        
                        // aapt resource value: 0x7f0b0051
            public const int notification_action_color_filter = 2131427409;
                        
                        // aapt resource value: 0x7f0b0052
            public const int notification_icon_bg_color = 2131427410;
                        
                        // aapt resource value: 0x7f0b0047
            public const int notification_material_background_media_default_color = 2131427399;
                        
                        // aapt resource value: 0x7f0b0033
            public const int primary_dark_material_dark = 2131427379;
                        
                        // aapt resource value: 0x7f0b0034
            public const int primary_dark_material_light = 2131427380;
                        
                        // aapt resource value: 0x7f0b0035
            public const int primary_material_dark = 2131427381;
                        
                        // aapt resource value: 0x7f0b0036
            public const int primary_material_light = 2131427382;
                        
                        // aapt resource value: 0x7f0b0037
            public const int primary_text_default_material_dark = 2131427383;
                        
                        // aapt resource value: 0x7f0b0038
            public const int primary_text_default_material_light = 2131427384;
                        
                        // aapt resource value: 0x7f0b0039
            public const int primary_text_disabled_material_dark = 2131427385;
                        
                        // aapt resource value: 0x7f0b003a
            public const int primary_text_disabled_material_light = 2131427386;
                        
                        // aapt resource value: 0x7f0b003b
            public const int ripple_material_dark = 2131427387;
                        
                        // aapt resource value: 0x7f0b003c
            public const int ripple_material_light = 2131427388;
                        
                        // aapt resource value: 0x7f0b003d
            public const int secondary_text_default_material_dark = 2131427389;
                        
                        // aapt resource value: 0x7f0b003e
            public const int secondary_text_default_material_light = 2131427390;
                        
                        // aapt resource value: 0x7f0b003f
            public const int secondary_text_disabled_material_dark = 2131427391;
                        
                        // aapt resource value: 0x7f0b0040
            public const int secondary_text_disabled_material_light = 2131427392;
                        
                        // aapt resource value: 0x7f0b0041
            public const int switch_thumb_disabled_material_dark = 2131427393;
                        
                        // aapt resource value: 0x7f0b0042
            public const int switch_thumb_disabled_material_light = 2131427394;
                        
                        // aapt resource value: 0x7f0b00d6
            public const int switch_thumb_material_dark = 2131427542;
                        
                        // aapt resource value: 0x7f0b00d7
            public const int switch_thumb_material_light = 2131427543;
                        
                        // aapt resource value: 0x7f0b0043
            public const int switch_thumb_normal_material_dark = 2131427395;
                        
                        // aapt resource value: 0x7f0b0044
            public const int switch_thumb_normal_material_light = 2131427396;
                        
                        // aapt resource value: 0x7f0b0045
            public const int tooltip_background_dark = 2131427397;
                        
                        // aapt resource value: 0x7f0b0046
            public const int tooltip_background_light = 2131427398;
            
                        // aapt resource value: 0x7f0b00d8
            public const int main_color_blue = 2131427544;
                        
            static Color() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Color() {
            }
        }
    }
}
