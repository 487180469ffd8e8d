#pragma warning disable 1591

namespace Alridor {
    
    
    public partial class Resource {
        
        public partial class Drawable {
            
            public const int abc_ab_share_pack_mtrl_alpha = 2130837504;
            
            public const int abc_action_bar_item_background_material = 2130837505;
            
            public const int abc_btn_borderless_material = 2130837506;
            
            public const int abc_btn_check_material = 2130837507;
            
            public const int abc_btn_check_to_on_mtrl_000 = 2130837508;
            
            public const int abc_btn_check_to_on_mtrl_015 = 2130837509;
            
            public const int abc_btn_colored_material = 2130837510;
            
            public const int abc_btn_default_mtrl_shape = 2130837511;
            
            public const int abc_btn_radio_material = 2130837512;
            
            public const int abc_btn_radio_to_on_mtrl_000 = 2130837513;
            
            public const int abc_btn_radio_to_on_mtrl_015 = 2130837514;
            
            public const int abc_btn_switch_to_on_mtrl_00001 = 2130837515;
            
            public const int abc_btn_switch_to_on_mtrl_00012 = 2130837516;
            
            public const int abc_cab_background_internal_bg = 2130837517;
            
            public const int abc_cab_background_top_material = 2130837518;
            
            public const int abc_cab_background_top_mtrl_alpha = 2130837519;
            
            public const int abc_control_background_material = 2130837520;
            
            public const int abc_dialog_material_background = 2130837521;
            
            public const int abc_edit_text_material = 2130837522;
            
            public const int abc_ic_ab_back_material = 2130837523;
            
            public const int abc_ic_arrow_drop_right_black_24dp = 2130837524;
            
            public const int abc_ic_clear_material = 2130837525;
            
            public const int abc_ic_commit_search_api_mtrl_alpha = 2130837526;
            
            public const int abc_ic_go_search_api_material = 2130837527;
            
            public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837528;
            
            public const int abc_ic_menu_cut_mtrl_alpha = 2130837529;
            
            public const int abc_ic_menu_overflow_material = 2130837530;
            
            public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837531;
            
            public const int abc_ic_menu_selectall_mtrl_alpha = 2130837532;
            
            public const int abc_ic_menu_share_mtrl_alpha = 2130837533;
            
            public const int abc_ic_search_api_material = 2130837534;
            
            public const int abc_ic_star_black_16dp = 2130837535;
            
            public const int abc_ic_star_black_36dp = 2130837536;
            
            public const int abc_ic_star_black_48dp = 2130837537;
            
            public const int abc_ic_star_half_black_16dp = 2130837538;
            
            public const int abc_ic_star_half_black_36dp = 2130837539;
            
            public const int abc_ic_star_half_black_48dp = 2130837540;
            
            public const int abc_ic_voice_search_api_material = 2130837541;
            
            public const int abc_item_background_holo_dark = 2130837542;
            
            public const int abc_item_background_holo_light = 2130837543;
            
            public const int abc_list_divider_mtrl_alpha = 2130837544;
            
            public const int abc_list_focused_holo = 2130837545;
            
            public const int abc_list_longpressed_holo = 2130837546;
            
            public const int abc_list_pressed_holo_dark = 2130837547;
            
            public const int abc_list_pressed_holo_light = 2130837548;
            
            public const int abc_list_selector_background_transition_holo_dark = 2130837549;
            
            public const int abc_list_selector_background_transition_holo_light = 2130837550;
            
            public const int abc_list_selector_disabled_holo_dark = 2130837551;
            
            public const int abc_list_selector_disabled_holo_light = 2130837552;
            
            public const int abc_list_selector_holo_dark = 2130837553;
            
            public const int abc_list_selector_holo_light = 2130837554;
            
            public const int abc_menu_hardkey_panel_mtrl_mult = 2130837555;
            
            public const int abc_popup_background_mtrl_mult = 2130837556;
            
            public const int abc_ratingbar_indicator_material = 2130837557;
            
            public const int abc_ratingbar_material = 2130837558;
            
            public const int abc_ratingbar_small_material = 2130837559;
            
            public const int abc_scrubber_control_off_mtrl_alpha = 2130837560;
            
            public const int abc_scrubber_control_to_pressed_mtrl_000 = 2130837561;
            
            public const int abc_scrubber_control_to_pressed_mtrl_005 = 2130837562;
            
            public const int abc_scrubber_primary_mtrl_alpha = 2130837563;
            
            public const int abc_scrubber_track_mtrl_alpha = 2130837564;
            
            public const int abc_seekbar_thumb_material = 2130837565;
            
            public const int abc_seekbar_tick_mark_material = 2130837566;
            
            public const int abc_seekbar_track_material = 2130837567;
            
            public const int abc_spinner_mtrl_am_alpha = 2130837568;
            
            public const int abc_spinner_textfield_background_material = 2130837569;
            
            public const int abc_switch_thumb_material = 2130837570;
            
            public const int abc_switch_track_mtrl_alpha = 2130837571;
            
            public const int abc_tab_indicator_material = 2130837572;
            
            public const int abc_tab_indicator_mtrl_alpha = 2130837573;
            
            public const int abc_text_cursor_material = 2130837574;
            
            public const int abc_text_select_handle_left_mtrl_dark = 2130837575;
            
            public const int abc_text_select_handle_left_mtrl_light = 2130837576;
            
            public const int abc_text_select_handle_middle_mtrl_dark = 2130837577;
            
            public const int abc_text_select_handle_middle_mtrl_light = 2130837578;
            
            public const int abc_text_select_handle_right_mtrl_dark = 2130837579;
            
            public const int abc_text_select_handle_right_mtrl_light = 2130837580;
            
            public const int abc_textfield_activated_mtrl_alpha = 2130837581;
            
            public const int abc_textfield_default_mtrl_alpha = 2130837582;
            
            public const int abc_textfield_search_activated_mtrl_alpha = 2130837583;
            
            public const int abc_textfield_search_default_mtrl_alpha = 2130837584;
            
            public const int abc_textfield_search_material = 2130837585;
            
            public const int abc_vector_test = 2130837586;
            
            public const int about_topIcon = 2130837587;
            
            public const int accountUserList = 2130837588;
            
            public const int acount = 2130837589;
            
            public const int acount_top = 2130837590;
            
            public const int active = 2130837591;
            
            public const int addUser_topIcon = 2130837592;
            
            public const int appIcon512nake = 2130837593;
            
            public const int asanpardakht = 2130837594;
            
            public const int attention = 2130837595;
            
            public const int avd_hide_password = 2130837596;
            
            public const int avd_hide_password_1 = 2130837949;
            
            public const int avd_hide_password_2 = 2130837950;
            
            public const int avd_hide_password_3 = 2130837951;
            
            public const int avd_show_password = 2130837597;
            
            public const int avd_show_password_1 = 2130837952;
            
            public const int avd_show_password_2 = 2130837953;
            
            public const int avd_show_password_3 = 2130837954;
            
            public const int back = 2130837598;
            
            public const int back128 = 2130837599;
            
            public const int back_blue = 2130837600;
            
            public const int backBlack = 2130837601;
            
            public const int backBlack128 = 2130837602;
            
            public const int backGreen = 2130837603;
            
            public const int background_main = 2130837604;
            
            public const int backThickBlack128 = 2130837605;
            
            public const int backThickDarkGrey128 = 2130837606;
            
            public const int backThickLightGrey128 = 2130837607;
            
            public const int backWhite = 2130837608;
            
            public const int bage_circle = 2130837609;
            
            public const int barOrange = 2130837610;
            
            public const int barPurple = 2130837611;
            
            public const int basket_oval_red = 2130837612;
            
            public const int bell = 2130837613;
            
            public const int BlackRoundLayout = 2130837614;
            
            public const int blue = 2130837615;
            
            public const int Blue_TopRounded_Layer = 2130837616;
            
            public const int bluegray = 2130837617;
            
            public const int BlueLayout = 2130837618;
            
            public const int BlueLeftRound = 2130837619;
            
            public const int BlueRightRound = 2130837620;
            
            public const int BlueRoundLayout = 2130837621;
            
            public const int BlueRoundLayoutPromotion = 2130837622;
            
            public const int BlueRoundTick = 2130837623;
            
            public const int BlueTopRoun = 2130837624;
            
            public const int border = 2130837625;
            
            public const int borderGray = 2130837626;
            
            public const int brown = 2130837627;
            
            public const int brownbutton = 2130837628;
            
            public const int camera = 2130837629;
            
            public const int cart = 2130837630;
            
            public const int checkedgreen = 2130837631;
            
            public const int checkedGreenLarge = 2130837632;
            
            public const int checklistgray = 2130837633;
            
            public const int checklistgreen = 2130837634;
            
            public const int checklistwhite = 2130837635;
            
            public const int checkmark = 2130837636;
            
            public const int circle_blue_progressbar_background = 2130837637;
            
            public const int circle_blue_ring = 2130837638;
            
            public const int circle_green_shape = 2130837639;
            
            public const int circle_orange_shape = 2130837640;
            
            public const int circular_green_progress_bar = 2130837641;
            
            public const int circular_orange_progress_bar = 2130837642;
            
            public const int circular_white_progressbar = 2130837643;
            
            public const int closeMenu = 2130837644;
            
            public const int common_full_open_on_phone = 2130837645;
            
            public const int common_google_signin_btn_icon_dark = 2130837646;
            
            public const int common_google_signin_btn_icon_dark_focused = 2130837647;
            
            public const int common_google_signin_btn_icon_dark_normal = 2130837648;
            
            public const int common_google_signin_btn_icon_dark_normal_background = 2130837649;
            
            public const int common_google_signin_btn_icon_disabled = 2130837650;
            
            public const int common_google_signin_btn_icon_light = 2130837651;
            
            public const int common_google_signin_btn_icon_light_focused = 2130837652;
            
            public const int common_google_signin_btn_icon_light_normal = 2130837653;
            
            public const int common_google_signin_btn_icon_light_normal_background = 2130837654;
            
            public const int common_google_signin_btn_text_dark = 2130837655;
            
            public const int common_google_signin_btn_text_dark_focused = 2130837656;
            
            public const int common_google_signin_btn_text_dark_normal = 2130837657;
            
            public const int common_google_signin_btn_text_dark_normal_background = 2130837658;
            
            public const int common_google_signin_btn_text_disabled = 2130837659;
            
            public const int common_google_signin_btn_text_light = 2130837660;
            
            public const int common_google_signin_btn_text_light_focused = 2130837661;
            
            public const int common_google_signin_btn_text_light_normal = 2130837662;
            
            public const int common_google_signin_btn_text_light_normal_background = 2130837663;
            
            public const int continuous = 2130837664;
            
            public const int continuousRed = 2130837665;
            
            public const int curved_progress_bar_green = 2130837666;
            
            public const int curved_progressbar_red_green = 2130837667;
            
            public const int custom_progressbar_bolton = 2130837668;
            
            public const int custom_progressbar_quotawheel = 2130837669;
            
            public const int CustomDialogBackground = 2130837670;
            
            public const int CustomDialogTitleBackground = 2130837671;
            
            public const int cyan = 2130837672;
            
            public const int darkblue = 2130837673;
            
            public const int darkgreen = 2130837674;
            
            public const int DarkGreenRoundLayout = 2130837675;
            
            public const int darkgreyPadlock = 2130837676;
            
            public const int delete = 2130837677;
            
            public const int deletService = 2130837678;
            
            public const int design_bottom_navigation_item_background = 2130837679;
            
            public const int design_fab_background = 2130837680;
            
            public const int design_ic_visibility = 2130837681;
            
            public const int design_ic_visibility_off = 2130837682;
            
            public const int design_password_eye = 2130837683;
            
            public const int design_snackbar_background = 2130837684;
            
            public const int discount_sign = 2130837685;
            
            public const int discount_sign_reverse = 2130837686;
            
            public const int documentgray = 2130837687;
            
            public const int documentgreen = 2130837688;
            
            public const int documentwhite = 2130837689;
            
            public const int drawer_menu_background_color = 2130837690;
            
            public const int drawer_shadow_dark = 2130837691;
            
            public const int drawer_shadow_light = 2130837692;
            
            public const int drawer_underline = 2130837693;
            
            public const int drawert = 2130837694;
            
            public const int EghtesadNovin = 2130837695;
            
            public const int emailsymbol = 2130837696;
            
            public const int energy = 2130837697;
            
            public const int energy_topIcon = 2130837698;
            
            public const int filter = 2130837699;
            
            public const int forklift = 2130837700;
            
            public const int forkliftRed = 2130837701;
            
            public const int forward128 = 2130837702;
            
            public const int forwardThickBlack128 = 2130837703;
            
            public const int GB = 2130837704;
            
            public const int GB_selected = 2130837705;
            
            public const int gift_topIcon = 2130837706;
            
            public const int gift_white = 2130837707;
            
            public const int giftbanner = 2130837708;
            
            public const int giftBottom = 2130837709;
            
            public const int giftbox = 2130837710;
            
            public const int giftFlat = 2130837711;
            
            public const int giftFlatRed = 2130837712;
            
            public const int gifttip = 2130837713;
            
            public const int gig = 2130837714;
            
            public const int googleg_disabled_color_18 = 2130837715;
            
            public const int googleg_standard_color_18 = 2130837716;
            
            public const int GrayBorderLayout = 2130837717;
            
            public const int GrayCircle = 2130837718;
            
            public const int GrayRoundLayoutForBolton = 2130837719;
            
            public const int GrayRoundLayoutSandvinePrice = 2130837720;
            
            public const int green = 2130837721;
            
            public const int GreenBottomLeftRoundLayout = 2130837722;
            
            public const int greenLeftArrow = 2130837723;
            
            public const int GreenLeftRound = 2130837724;
            
            public const int GreenLeftRoundLayoutDarkGreenBorder = 2130837725;
            
            public const int GreenLeftRoundTick = 2130837726;
            
            public const int GreenRoundLayout = 2130837727;
            
            public const int GreenRoundLayoutGreenBorder = 2130837728;
            
            public const int GreenRoundLayoutUsage = 2130837729;
            
            public const int GreenRoundTick = 2130837730;
            
            public const int GreyRoundLayout = 2130837731;
            
            public const int GreyRoundLayoutSandvineItem = 2130837732;
            
            public const int GreyTopLeftRoundLayout = 2130837733;
            
            public const int homeFlatRed = 2130837734;
            
            public const int ic_about = 2130837735;
            
            public const int ic_about_white = 2130837736;
            
            public const int ic_addpakage = 2130837737;
            
            public const int ic_addUser = 2130837738;
            
            public const int ic_arrow = 2130837739;
            
            public const int ic_basket = 2130837740;
            
            public const int ic_elan = 2130837741;
            
            public const int ic_energy = 2130837742;
            
            public const int ic_energyempty = 2130837743;
            
            public const int ic_exit = 2130837744;
            
            public const int ic_exit_white = 2130837745;
            
            public const int ic_gb = 2130837746;
            
            public const int ic_home = 2130837747;
            
            public const int ic_launcher_background = 2130837748;
            
            public const int ic_launcher_foreground = 2130837749;
            
            public const int ic_massage = 2130837750;
            
            public const int ic_massage_white = 2130837751;
            
            public const int ic_notification_white = 2130837752;
            
            public const int ic_payment = 2130837753;
            
            public const int ic_paymentempty = 2130837754;
            
            public const int ic_report = 2130837755;
            
            public const int ic_report_white = 2130837756;
            
            public const int ic_review = 2130837757;
            
            public const int ic_reviewempty = 2130837758;
            
            public const int ic_sale = 2130837759;
            
            public const int ic_search = 2130837760;
            
            public const int ic_send = 2130837761;
            
            public const int ic_send_white = 2130837762;
            
            public const int ic_tik = 2130837763;
            
            public const int icon = 2130837764;
            
            public const int icon_notification = 2130837765;
            
            public const int iconServiceName = 2130837766;
            
            public const int iconServicePrice = 2130837767;
            
            public const int iconServiceSpeed = 2130837768;
            
            public const int iconServiceTime = 2130837769;
            
            public const int iconServiceTraffic = 2130837770;
            
            public const int infoblue = 2130837771;
            
            public const int Infobox = 2130837772;
            
            public const int information = 2130837773;
            
            public const int information_icon = 2130837774;
            
            public const int insta = 2130837775;
            
            public const int instagram_logo = 2130837776;
            
            public const int invoicegray = 2130837777;
            
            public const int invoicegreen = 2130837778;
            
            public const int invoicewhite = 2130837779;
            
            public const int joystick = 2130837780;
            
            public const int KhavarMianeh = 2130837781;
            
            public const int layer_background_blue_bottom_rounded_selector = 2130837782;
            
            public const int layer_background_blue_rounded = 2130837783;
            
            public const int layer_background_blue_selector = 2130837784;
            
            public const int layer_background_blue_top_rounded_selector = 2130837785;
            
            public const int layer_background_lightblue_bottom_rounded = 2130837786;
            
            public const int layer_background_white_bottom_rounded = 2130837787;
            
            public const int leftArrow = 2130837788;
            
            public const int leftarrowdouble = 2130837789;
            
            public const int leftArrowWhite = 2130837790;
            
            public const int legalperson = 2130837791;
            
            public const int LightBlue_TopRounded_Layer = 2130837792;
            
            public const int LightBlueTopupItemBackground = 2130837793;
            
            public const int LightGreenRoundBotton = 2130837794;
            
            public const int LightGreenRoundBottonWhiteBorder = 2130837795;
            
            public const int LightGreenRoundLayout = 2130837796;
            
            public const int LightGreyLayoutWithDarkGreyBorder = 2130837797;
            
            public const int list_check = 2130837798;
            
            public const int list_info = 2130837799;
            
            public const int loading = 2130837800;
            
            public const int loading_back = 2130837801;
            
            public const int loading_progress = 2130837802;
            
            public const int @lock = 2130837803;
            
            public const int login_topIcon = 2130837804;
            
            public const int logout = 2130837805;
            
            public const int massage_read = 2130837806;
            
            public const int massage_topIcon = 2130837807;
            
            public const int massage_unread = 2130837808;
            
            public const int mellat = 2130837809;
            
            public const int melli = 2130837810;
            
            public const int menu = 2130837811;
            
            public const int message = 2130837812;
            
            public const int navigation_empty_icon = 2130837813;
            
            public const int noInternet = 2130837814;
            
            public const int notification_action_background = 2130837815;
            
            public const int notification_bg = 2130837816;
            
            public const int notification_bg_low = 2130837817;
            
            public const int notification_bg_low_normal = 2130837818;
            
            public const int notification_bg_low_pressed = 2130837819;
            
            public const int notification_bg_normal = 2130837820;
            
            public const int notification_bg_normal_pressed = 2130837821;
            
            public const int notification_gray = 2130837822;
            
            public const int notification_icon_background = 2130837823;
            
            public const int notification_orange = 2130837824;
            
            public const int notification_template_icon_bg = 2130837947;
            
            public const int notification_template_icon_low_bg = 2130837948;
            
            public const int notification_tile_bg = 2130837825;
            
            public const int notification_topIcon = 2130837826;
            
            public const int notificationBlue = 2130837827;
            
            public const int notificationIcon = 2130837828;
            
            public const int notificationOrange = 2130837829;
            
            public const int notify_panel_notification_icon_bg = 2130837830;
            
            public const int NoWhiteRoundLayoutGreyBorder = 2130837831;
            
            public const int off = 2130837832;
            
            public const int offback = 2130837833;
            
            public const int OnlinePay = 2130837834;
            
            public const int orange = 2130837835;
            
            public const int OrangeRoundLayout = 2130837836;
            
            public const int OrangeTopupItemBackground = 2130837837;
            
            public const int Parsian = 2130837838;
            
            public const int pasargad = 2130837839;
            
            public const int payment_provider_topIcon = 2130837840;
            
            public const int pink = 2130837841;
            
            public const int POLLogo = 2130837842;
            
            public const int POLLogoWhiteSmall = 2130837843;
            
            public const int pricebackground = 2130837844;
            
            public const int profile = 2130837845;
            
            public const int progress_animation = 2130837846;
            
            public const int progress_bar_background_grey = 2130837847;
            
            public const int progressBar2 = 2130837848;
            
            public const int progressbar_animation = 2130837849;
            
            public const int ProgressbarStyle = 2130837850;
            
            public const int PromotionBackground = 2130837851;
            
            public const int promotions = 2130837852;
            
            public const int purple = 2130837853;
            
            public const int receiptItemBorder = 2130837854;
            
            public const int recovery_password_topIcon = 2130837855;
            
            public const int red = 2130837856;
            
            public const int RedCircle = 2130837857;
            
            public const int RedRoundLayoutUsage = 2130837858;
            
            public const int removeBolton = 2130837859;
            
            public const int removeUser = 2130837860;
            
            public const int renew = 2130837861;
            
            public const int renew_service_topIcon = 2130837862;
            
            public const int report = 2130837863;
            
            public const int reports = 2130837864;
            
            public const int reserv = 2130837865;
            
            public const int reserve_contract_active = 2130837866;
            
            public const int rightarrow = 2130837867;
            
            public const int rightarrowdouble = 2130837868;
            
            public const int rounded_square = 2130837869;
            
            public const int rounded_square_red = 2130837870;
            
            public const int RoundedWhiteWithBlueBorder = 2130837871;
            
            public const int roundLayout_blue_button_background = 2130837872;
            
            public const int roundLayout_orange_button_background = 2130837873;
            
            public const int RoundLayoutGreyBorder = 2130837874;
            
            public const int rubbish = 2130837875;
            
            public const int saderat = 2130837876;
            
            public const int sale = 2130837877;
            
            public const int Saman = 2130837878;
            
            public const int selected = 2130837879;
            
            public const int sendbotton = 2130837880;
            
            public const int sepah = 2130837881;
            
            public const int servicegray = 2130837882;
            
            public const int servicegreen = 2130837883;
            
            public const int servicewhite = 2130837884;
            
            public const int shadowdiagram = 2130837885;
            
            public const int shape_notification = 2130837886;
            
            public const int sharegray = 2130837887;
            
            public const int sharegreen = 2130837888;
            
            public const int sharewhite = 2130837889;
            
            public const int shoppingBasket = 2130837890;
            
            public const int Sina = 2130837891;
            
            public const int smartphone = 2130837892;
            
            public const int spinner = 2130837893;
            
            public const int starOrangeEmpty64 = 2130837894;
            
            public const int starOrangeFilled64 = 2130837895;
            
            public const int starOrangeHalf64 = 2130837896;
            
            public const int support24hours = 2130837897;
            
            public const int Tejarat = 2130837898;
            
            public const int tel = 2130837899;
            
            public const int telegram = 2130837900;
            
            public const int textboxwithborder = 2130837901;
            
            public const int threeDots = 2130837902;
            
            public const int tooltip_frame_dark = 2130837903;
            
            public const int tooltip_frame_light = 2130837904;
            
            public const int traffic_topIcon = 2130837905;
            
            public const int TransparentRoundLayoutWhiteBorderBoltonItem = 2130837906;
            
            public const int unlimitedGreen = 2130837907;
            
            public const int unlimitedWhite = 2130837908;
            
            public const int up = 2130837909;
            
            public const int upload_topIcon = 2130837910;
            
            public const int uploadfile = 2130837911;
            
            public const int uploadfile_emza = 2130837912;
            
            public const int uploadfile_mellicard = 2130837913;
            
            public const int uploadfile_other = 2130837914;
            
            public const int UserListBackground = 2130837915;
            
            public const int username_list = 2130837916;
            
            public const int UsernameTag = 2130837917;
            
            public const int warning = 2130837918;
            
            public const int web = 2130837919;
            
            public const int white = 2130837920;
            
            public const int White_BottomRounded_Layer = 2130837921;
            
            public const int WhiteBackgroundWithNavyBorderSemiTransparent = 2130837922;
            
            public const int WhiteBorderLayout = 2130837923;
            
            public const int WhiteBottomRound = 2130837924;
            
            public const int WhiteLeftRound = 2130837925;
            
            public const int WhiteRightRound = 2130837926;
            
            public const int WhiteRoundButton = 2130837927;
            
            public const int WhiteRoundLayout = 2130837928;
            
            public const int WhiteRoundLayoutCategoryItem = 2130837929;
            
            public const int WhiteRoundLayoutGreenBorderServicePrice = 2130837930;
            
            public const int WhiteRoundLayoutGreyBorder = 2130837931;
            
            public const int WhiteRoundLayoutGreyBorderBoltonItem = 2130837932;
            
            public const int WhiteRoundLayoutGreyBorderBoltonItemDark = 2130837933;
            
            public const int WhiteRoundLayoutGreyBorderLessMargin = 2130837934;
            
            public const int WhiteRoundLayoutLessMargin = 2130837935;
            
            public const int WhiteRoundLayoutPromotion = 2130837936;
            
            public const int WhiteRoundLayoutReviewPurchase = 2130837937;
            
            public const int WhiteRoundLayoutReviewPurchaseDark = 2130837938;
            
            public const int WhiteRoundListItem = 2130837939;
            
            public const int WhiteRoundMoreLayout = 2130837940;
            
            public const int WhiteRoundMoreLayoutGreyBorder = 2130837941;
            
            public const int WhiteRoundShadow = 2130837942;
            
            public const int WhiteRoundTopupBody = 2130837943;
            
            public const int worldservice = 2130837944;
            
            public const int YellowRoundButton = 2130837945;
            
            public const int YellowRoundTopupBody = 2130837946;
            
            public const int BackW = 2130837955;
            
            public const int background_gray = 2130837956;
            
            public const int background_white = 2130837957;
            
            public const int bankAsanPardokht_logo = 2130837958;
            
            public const int bankKhavarMianeh_logo = 2130837959;
            
            public const int bankSaderat_logo = 2130837960;
            
            public const int bankSamanP_logo = 2130837961;
            
            public const int bankSina_logo = 2130837962;
            
            public const int bankTejoratP_logo = 2130837963;
            
            public const int bankeghtesadnovin_logo = 2130837964;
            
            public const int bankmelat_logo = 2130837965;
            
            public const int bankmelli_logo = 2130837966;
            
            public const int bankpasargad_logo = 2130837967;
            
            public const int banksepah_logo = 2130837968;
            
            public const int btn_blue = 2130837969;
            
            public const int btn_gray = 2130837970;
            
            public const int field_bg = 2130837971;
            
            public const int field_bg_empty = 2130837972;
            
            public const int ic_bolton_background2 = 2130837973;
            
            public const int ic_bolton_background2_select = 2130837974;
            
            public const int ic_icon_GB = 2130837975;
            
            public const int ic_icon_GB_inselect_bolton = 2130837976;
            
            public const int ic_stat_notify = 2130837977;
            
            public const int onlinepayment_logo = 2130837978;
            
            public const int parsianbank_logo = 2130837979;
            
            public const int readmessage20 = 2130837980;
            
            public const int select_bolton_layout_body = 2130837981;
            
            public const int select_bolton_layout_body_select = 2130837982;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
    }
}
#pragma warning restore 1591
