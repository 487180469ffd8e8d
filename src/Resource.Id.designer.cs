#pragma warning disable 1591

namespace Alridor {
	
	
	/// <summary>
	/// Helper class which holds resource ids created by the designer
	/// </summary>
	public partial class Resource {
		
		public partial class Id {
			
			public const int ALT = 2131558457;
			
			public const int CTRL = 2131558458;
			
			public const int CancelFilterButton = 2131558801;
			
			public const int CloseButton = 2131558862;
			
			public const int Email = 2131559031;
			
			public const int FUNCTION = 2131558459;
			
			public const int FilterButton = 2131558800;
			
			public const int ImageBank = 2131558624;
			
			public const int ImageRead = 2131558866;
			
			public const int ListViewCategory = 2131558937;
			
			public const int ListViewMessages = 2131558864;
			
			public const int ListViewNotification = 2131558894;
			
			public const int ListViewProduct = 2131558951;
			
			public const int ListViewReceipt = 2131559015;
			
			public const int ListViewSubCategory = 2131558942;
			
			public const int ListViewUsageDetail = 2131558722;
			
			public const int META = 2131558460;
			
			public const int Message = 2131558898;
			
			public const int MessageDate = 2131558865;
			
			public const int Mobile = 2131559028;
			
			public const int NotificationDate = 2131558899;
			
			public const int NotificationIcon = 2131558900;
			
			public const int ProductName = 2131559016;
			
			public const int ProgressBarRemainTraffic = 2131559361;
			
			public const int PromotionTitle = 2131558931;
			
			public const int ReceiptDate = 2131559018;
			
			public const int ReceiptPrice = 2131559019;
			
			public const int SHIFT = 2131558461;
			
			public const int SYM = 2131558462;
			
			public const int SubTitle = 2131558930;
			
			public const int Title = 2131558626;
			
			public const int UserId = 2131558611;
			
			public const int UserNameTag = 2131558616;
			
			public const int Username = 2131559026;
			
			public const int WhiteRoundListItem = 2131558723;
			
			public const int action0 = 2131558870;
			
			public const int actionBarLogo = 2131558595;
			
			public const int action_bar = 2131558542;
			
			public const int action_bar_activity_content = 2131558401;
			
			public const int action_bar_container = 2131558541;
			
			public const int action_bar_root = 2131558537;
			
			public const int action_bar_spinner = 2131558402;
			
			public const int action_bar_subtitle = 2131558509;
			
			public const int action_bar_title = 2131558508;
			
			public const int action_container = 2131558867;
			
			public const int action_context_bar = 2131558543;
			
			public const int action_divider = 2131558874;
			
			public const int action_drawer = 2131559416;
			
			public const int action_image = 2131558868;
			
			public const int action_menu_divider = 2131558403;
			
			public const int action_menu_presenter = 2131558404;
			
			public const int action_mode_bar = 2131558539;
			
			public const int action_mode_bar_stub = 2131558538;
			
			public const int action_mode_close_button = 2131558510;
			
			public const int action_text = 2131558869;
			
			public const int actions = 2131558883;
			
			public const int activity_chooser_view_content = 2131558511;
			
			public const int @add = 2131558451;
			
			public const int adjust_height = 2131558428;
			
			public const int adjust_width = 2131558429;
			
			public const int alertTitle = 2131558530;
			
			public const int all = 2131558488;
			
			public const int always = 2131558463;
			
			public const int @async = 2131558504;
			
			public const int auto = 2131558434;
			
			public const int barrier = 2131558500;
			
			public const int basket = 2131558593;
			
			public const int basket_list = 2131558594;
			
			public const int beginning = 2131558454;
			
			public const int blocking = 2131558505;
			
			public const int bottom = 2131558468;
			
			public const int btnActivateGiftCode = 2131558815;
			
			public const int btnActiveReserveContract = 2131559282;
			
			public const int btnAgreement = 2131559166;
			
			public const int btnBackToCategory = 2131558939;
			
			public const int btnBackToCategoryinProduct = 2131558944;
			
			public const int btnBackToCategoryinProductDetail = 2131558955;
			
			public const int btnBackToProduct = 2131558902;
			
			public const int btnBackToSubCategory = 2131558946;
			
			public const int btnBackToSubCategoryinProductDetail = 2131558957;
			
			public const int btnCancel = 2131558648;
			
			public const int btnChangeService = 2131558934;
			
			public const int btnCloseApp = 2131558895;
			
			public const int btnCurrentService = 2131558936;
			
			public const int btnGetFilterUsage = 2131558680;
			
			public const int btnHelpDesk = 2131559034;
			
			public const int btnHighSpeedAgreement = 2131559168;
			
			public const int btnLastFivePayment = 2131559011;
			
			public const int btnLastPayment = 2131559010;
			
			public const int btnLastTenPayment = 2131559012;
			
			public const int btnLogin = 2131558619;
			
			public const int btnOfferedService = 2131558961;
			
			public const int btnOk = 2131558647;
			
			public const int btnOpenApp = 2131558896;
			
			public const int btnAlridorLink = 2131558857;
			
			public const int btnPaymentResultRefresh = 2131558918;
			
			public const int btnPurchaseProduct = 2131558981;
			
			public const int btnRecoveryPassword = 2131558620;
			
			public const int btnRetry = 2131558643;
			
			public const int btnSelectBolton = 2131559208;
			
			public const int btnSelectService = 2131559225;
			
			public const int btnSelectTopup = 2131559237;
			
			public const int btnSendComment = 2131558574;
			
			public const int btnUpgradeService = 2131559281;
			
			public const int btnUsageDetailList = 2131558719;
			
			public const int btnUssd724 = 2131558908;
			
			public const int btnUssdPay = 2131558994;
			
			public const int buttonCamera = 2131559290;
			
			public const int buttonLegalAgentIdCard = 2131559314;
			
			public const int buttonLegalAgentLetter = 2131559312;
			
			public const int buttonLegalOfficialCopy = 2131559310;
			
			public const int buttonLegalOther = 2131559316;
			
			public const int buttonNextStep = 2131559170;
			
			public const int buttonPanel = 2131558517;
			
			public const int buttonPersonIdCard = 2131559302;
			
			public const int buttonPersonOther = 2131559306;
			
			public const int buttonPersonSign = 2131559304;
			
			public const int buttonSend = 2131559291;
			
			public const int cancel_action = 2131558871;
			
			public const int center = 2131558475;
			
			public const int center_horizontal = 2131558476;
			
			public const int center_vertical = 2131558477;
			
			public const int chains = 2131558501;
			
			public const int checkIcon = 2131559413;
			
			public const int checkbox = 2131558533;
			
			public const int chkboxAgreement = 2131559167;
			
			public const int chkboxHighSpeedAgreement = 2131559169;
			
			public const int chkboxSmartSelect = 2131558661;
			
			public const int chronometer = 2131558879;
			
			public const int clayoutSelectedService = 2131559108;
			
			public const int clip_horizontal = 2131558484;
			
			public const int clip_vertical = 2131558485;
			
			public const int collapseActionView = 2131558464;
			
			public const int container = 2131558752;
			
			public const int contentPanel = 2131558520;
			
			public const int content_frame = 2131558766;
			
			public const int coordinator = 2131558753;
			
			public const int custom = 2131558527;
			
			public const int customPanel = 2131558526;
			
			public const int dark = 2131558435;
			
			public const int decor_content_parent = 2131558540;
			
			public const int default_activity_button = 2131558514;
			
			public const int deleteIcon = 2131559412;
			
			public const int design_bottom_sheet = 2131558755;
			
			public const int design_menu_item_action_area = 2131558762;
			
			public const int design_menu_item_action_area_stub = 2131558761;
			
			public const int design_menu_item_text = 2131558760;
			
			public const int design_navigation_view = 2131558759;
			
			public const int dialog_frame = 2131558830;
			
			public const int dimensions = 2131558502;
			
			public const int direct = 2131558503;
			
			public const int disableHome = 2131558440;
			
			public const int disconnectline1 = 2131558641;
			
			public const int disconnectline2 = 2131558642;
			
			public const int drawer_about = 2131558851;
			
			public const int drawer_addUser = 2131558836;
			
			public const int drawer_exit = 2131558855;
			
			public const int drawer_footer_value = 2131558856;
			
			public const int drawer_icon = 2131558770;
			
			public const int drawer_itemName = 2131558769;
			
			public const int drawer_layout = 2131558765;
			
			public const int drawer_message = 2131558844;
			
			public const int drawer_notification = 2131558848;
			
			public const int drawer_upload_document = 2131558840;
			
			public const int edit_query = 2131558544;
			
			public const int end = 2131558455;
			
			public const int end_padder = 2131558885;
			
			public const int enterAlways = 2131558470;
			
			public const int enterAlwaysCollapsed = 2131558471;
			
			public const int exitUntilCollapsed = 2131558472;
			
			public const int expand_activities_button = 2131558512;
			
			public const int expanded_menu = 2131558532;
			
			public const int fabFilter = 2131559212;
			
			public const int fill = 2131558486;
			
			public const int fill_horizontal = 2131558487;
			
			public const int fill_vertical = 2131558478;
			
			public const int @fixed = 2131558490;
			
			public const int forever = 2131558506;
			
			public const int fromDayPicker = 2131558674;
			
			public const int fromMonthPicker = 2131558673;
			
			public const int fromYearPicker = 2131558672;
			
			public const int ghost_view = 2131558410;
			
			public const int gone = 2131558492;
			
			public const int gridBoltonUsage = 2131558997;
			
			public const int gridviewBank = 2131558906;
			
			public const int gridviewSelectedBoltons = 2131559136;
			
			public const int home = 2131558405;
			
			public const int homeAsUp = 2131558441;
			
			public const int horizontal_guideline_Button = 2131558669;
			
			public const int horizontal_guideline_FromDate = 2131558663;
			
			public const int horizontal_guideline_FromDateBottom = 2131558665;
			
			public const int horizontal_guideline_FromDateSelect = 2131558664;
			
			public const int horizontal_guideline_List = 2131558886;
			
			public const int horizontal_guideline_PaymentLast = 2131559057;
			
			public const int horizontal_guideline_PaymentRecent10 = 2131559059;
			
			public const int horizontal_guideline_PaymentRecent10Bottom = 2131559060;
			
			public const int horizontal_guideline_PaymentRecent5 = 2131559058;
			
			public const int horizontal_guideline_PaymentSection = 2131559039;
			
			public const int horizontal_guideline_PaymentSectionBottom = 2131559040;
			
			public const int horizontal_guideline_PaymentSectionTitle = 2131559038;
			
			public const int horizontal_guideline_ToDate = 2131558666;
			
			public const int horizontal_guideline_ToDateBottom = 2131558668;
			
			public const int horizontal_guideline_ToDateSelect = 2131558667;
			
			public const int horizontal_guideline_Usage2days = 2131559043;
			
			public const int horizontal_guideline_Usage7days = 2131559044;
			
			public const int horizontal_guideline_UsagePackages = 2131559042;
			
			public const int horizontal_guideline_UsageSection = 2131559036;
			
			public const int horizontal_guideline_UsageSectionBottom = 2131559037;
			
			public const int horizontal_guideline_UsageSectionTitle = 2131559035;
			
			public const int horizontal_guideline_UsageSelect = 2131559045;
			
			public const int horizontal_guideline_UsageSelectBottom = 2131559046;
			
			public const int horizontal_guideline_agreement = 2131559144;
			
			public const int horizontal_guideline_banklist = 2131558920;
			
			public const int horizontal_guideline_banner = 2131558808;
			
			public const int horizontal_guideline_bannerBottom = 2131559319;
			
			public const int horizontal_guideline_breadcrumb = 2131559068;
			
			public const int horizontal_guideline_breadcrumb_icon = 2131559076;
			
			public const int horizontal_guideline_breadcrumb_title = 2131559077;
			
			public const int horizontal_guideline_breadcrumb_titleBottom = 2131559078;
			
			public const int horizontal_guideline_button = 2131558634;
			
			public const int horizontal_guideline_button1end = 2131559378;
			
			public const int horizontal_guideline_button1label = 2131559379;
			
			public const int horizontal_guideline_button1start = 2131559377;
			
			public const int horizontal_guideline_button2end = 2131559381;
			
			public const int horizontal_guideline_button2label = 2131559382;
			
			public const int horizontal_guideline_button2start = 2131559380;
			
			public const int horizontal_guideline_buttonBottom = 2131558635;
			
			public const int horizontal_guideline_buttons = 2131559296;
			
			public const int horizontal_guideline_caption1 = 2131558724;
			
			public const int horizontal_guideline_caption2 = 2131558727;
			
			public const int horizontal_guideline_caption3 = 2131558730;
			
			public const int horizontal_guideline_closeApp = 2131558888;
			
			public const int horizontal_guideline_comment = 2131558560;
			
			public const int horizontal_guideline_copyright = 2131558568;
			
			public const int horizontal_guideline_debit = 2131559142;
			
			public const int horizontal_guideline_detailButton = 2131558690;
			
			public const int horizontal_guideline_detailButtonBottom = 2131558691;
			
			public const int horizontal_guideline_diagram = 2131558683;
			
			public const int horizontal_guideline_diagram_diagrams = 2131559346;
			
			public const int horizontal_guideline_diagram_labelBottom = 2131559349;
			
			public const int horizontal_guideline_diagram_labelTop = 2131559348;
			
			public const int horizontal_guideline_diagram_middiagrams = 2131559347;
			
			public const int horizontal_guideline_diagram_summary = 2131559350;
			
			public const int horizontal_guideline_diagram_summary2 = 2131559351;
			
			public const int horizontal_guideline_diagram_top = 2131559345;
			
			public const int horizontal_guideline_discount = 2131559138;
			
			public const int horizontal_guideline_discountPrice = 2131559240;
			
			public const int horizontal_guideline_email = 2131559021;
			
			public const int horizontal_guideline_energy = 2131559070;
			
			public const int horizontal_guideline_fairUsage = 2131559257;
			
			public const int horizontal_guideline_feature1 = 2131559183;
			
			public const int horizontal_guideline_feature2 = 2131559184;
			
			public const int horizontal_guideline_feature3 = 2131559185;
			
			public const int horizontal_guideline_feature3Bottom = 2131559186;
			
			public const int horizontal_guideline_feature4 = 2131559216;
			
			public const int horizontal_guideline_features = 2131559215;
			
			public const int horizontal_guideline_freeUsage = 2131558685;
			
			public const int horizontal_guideline_gift = 2131559242;
			
			public const int horizontal_guideline_giftcode = 2131558809;
			
			public const int horizontal_guideline_highSpeedAgreement = 2131559145;
			
			public const int horizontal_guideline_icon = 2131558631;
			
			public const int horizontal_guideline_iconBottom = 2131559188;
			
			public const int horizontal_guideline_image = 2131559171;
			
			public const int horizontal_guideline_info = 2131558921;
			
			public const int horizontal_guideline_infoBottom = 2131558922;
			
			public const int horizontal_guideline_instagram = 2131558565;
			
			public const int horizontal_guideline_itemBottom = 2131559244;
			
			public const int horizontal_guideline_itemMiddle = 2131559243;
			
			public const int horizontal_guideline_itemTop = 2131559239;
			
			public const int horizontal_guideline_listBottom = 2131558887;
			
			public const int horizontal_guideline_login = 2131558603;
			
			public const int horizontal_guideline_loginBottom = 2131558604;
			
			public const int horizontal_guideline_message1 = 2131558632;
			
			public const int horizontal_guideline_message2 = 2131558633;
			
			public const int horizontal_guideline_middle = 2131559321;
			
			public const int horizontal_guideline_mobile = 2131559020;
			
			public const int horizontal_guideline_new = 2131559259;
			
			public const int horizontal_guideline_next = 2131559072;
			
			public const int horizontal_guideline_nextBottom = 2131559073;
			
			public const int horizontal_guideline_note1 = 2131558688;
			
			public const int horizontal_guideline_note2 = 2131558689;
			
			public const int horizontal_guideline_note3 = 2131558926;
			
			public const int horizontal_guideline_noteTitle = 2131558925;
			
			public const int horizontal_guideline_off = 2131559189;
			
			public const int horizontal_guideline_openApp = 2131558889;
			
			public const int horizontal_guideline_openAppBottom = 2131558890;
			
			public const int horizontal_guideline_packagename = 2131559255;
			
			public const int horizontal_guideline_paidUsage = 2131558684;
			
			public const int horizontal_guideline_alridor = 2131558606;
			
			public const int horizontal_guideline_alridorBottom = 2131558607;
			
			public const int horizontal_guideline_password = 2131558599;
			
			public const int horizontal_guideline_passwordBottom = 2131558600;
			
			public const int horizontal_guideline_price = 2131559071;
			
			public const int horizontal_guideline_priceBottom = 2131559187;
			
			public const int horizontal_guideline_recovery = 2131558605;
			
			public const int horizontal_guideline_remainTraffic = 2131558687;
			
			public const int horizontal_guideline_renew = 2131559258;
			
			public const int horizontal_guideline_reserve = 2131559261;
			
			public const int horizontal_guideline_reserveEnd = 2131559262;
			
			public const int horizontal_guideline_response = 2131559022;
			
			public const int horizontal_guideline_selectButton = 2131559233;
			
			public const int horizontal_guideline_selectButtonBottom = 2131559234;
			
			public const int horizontal_guideline_selectServiceSecondRowBottom = 2131559113;
			
			public const int horizontal_guideline_selectServiceSecondRowTitle = 2131559111;
			
			public const int horizontal_guideline_selectServiceSecondRowValue = 2131559112;
			
			public const int horizontal_guideline_selectServiceTopRowTitle = 2131559109;
			
			public const int horizontal_guideline_selectServiceTopRowValue = 2131559110;
			
			public const int horizontal_guideline_send = 2131558561;
			
			public const int horizontal_guideline_sendBottom = 2131558562;
			
			public const int horizontal_guideline_service = 2131559069;
			
			public const int horizontal_guideline_speed = 2131559256;
			
			public const int horizontal_guideline_speedTitle = 2131559213;
			
			public const int horizontal_guideline_support = 2131558564;
			
			public const int horizontal_guideline_tel = 2131559023;
			
			public const int horizontal_guideline_telegram = 2131558566;
			
			public const int horizontal_guideline_time = 2131559241;
			
			public const int horizontal_guideline_timeDiagram = 2131559000;
			
			public const int horizontal_guideline_timeDiagramBottom = 2131559001;
			
			public const int horizontal_guideline_title = 2131558559;
			
			public const int horizontal_guideline_titleBottom = 2131558596;
			
			public const int horizontal_guideline_topIcon = 2131558558;
			
			public const int horizontal_guideline_topicon = 2131558807;
			
			public const int horizontal_guideline_totalPrice = 2131559140;
			
			public const int horizontal_guideline_totalPriceAfterVat = 2131559143;
			
			public const int horizontal_guideline_totalUsage = 2131558686;
			
			public const int horizontal_guideline_traffic = 2131559231;
			
			public const int horizontal_guideline_trafficBottom = 2131559232;
			
			public const int horizontal_guideline_trafficDiagram = 2131558998;
			
			public const int horizontal_guideline_trafficNote = 2131558999;
			
			public const int horizontal_guideline_trafficTitle = 2131559214;
			
			public const int horizontal_guideline_upgrade = 2131559260;
			
			public const int horizontal_guideline_upgradeCredit = 2131559139;
			
			public const int horizontal_guideline_user = 2131559318;
			
			public const int horizontal_guideline_username = 2131558597;
			
			public const int horizontal_guideline_usernameBottom = 2131558598;
			
			public const int horizontal_guideline_usernameTag = 2131558601;
			
			public const int horizontal_guideline_usernameTagBottom = 2131558602;
			
			public const int horizontal_guideline_value1 = 2131558725;
			
			public const int horizontal_guideline_value1Bottom = 2131558726;
			
			public const int horizontal_guideline_value2 = 2131558728;
			
			public const int horizontal_guideline_value2Bottom = 2131558729;
			
			public const int horizontal_guideline_value3 = 2131558731;
			
			public const int horizontal_guideline_value3Bottom = 2131558732;
			
			public const int horizontal_guideline_vat = 2131559141;
			
			public const int horizontal_guideline_version = 2131558567;
			
			public const int horizontal_guideline_web = 2131558563;
			
			public const int icArrow1 = 2131559098;
			
			public const int icArrow2 = 2131559099;
			
			public const int icArrow3 = 2131559100;
			
			public const int icEnergy = 2131559384;
			
			public const int icExtension = 2131559396;
			
			public const int icFestival = 2131559402;
			
			public const int icGift = 2131559393;
			
			public const int icLastFivePayment = 2131559064;
			
			public const int icLastPayment = 2131559062;
			
			public const int icLastTenPayment = 2131559066;
			
			public const int icQuotaWheelUsage = 2131559049;
			
			public const int icReports = 2131559387;
			
			public const int icReserve = 2131559399;
			
			public const int icReview = 2131559097;
			
			public const int icSelectEnergy = 2131559096;
			
			public const int icSelectService = 2131559095;
			
			public const int icSelectedDateUsage = 2131559055;
			
			public const int icSevenDayUsage = 2131559053;
			
			public const int icTraffic = 2131559390;
			
			public const int icTwoDayUsage = 2131559051;
			
			public const int icUpgrade = 2131559405;
			
			public const int ic_about = 2131558571;
			
			public const int ic_about_underline = 2131558852;
			
			public const int ic_addUser = 2131558835;
			
			public const int ic_addUser_underline = 2131558837;
			
			public const int ic_exit = 2131558854;
			
			public const int ic_login = 2131558610;
			
			public const int ic_massage = 2131558863;
			
			public const int ic_message = 2131558843;
			
			public const int ic_message_underline = 2131558845;
			
			public const int ic_notification = 2131558847;
			
			public const int ic_notification_underline = 2131558849;
			
			public const int ic_provider = 2131558923;
			
			public const int ic_renew = 2131559263;
			
			public const int ic_traffic = 2131559228;
			
			public const int ic_upload = 2131559297;
			
			public const int ic_upload_document = 2131558839;
			
			public const int ic_upload_document_underline = 2131558841;
			
			public const int icon = 2131558516;
			
			public const int iconEmail = 2131559032;
			
			public const int iconInstagram = 2131558584;
			
			public const int iconMobile = 2131559030;
			
			public const int iconTel = 2131558580;
			
			public const int iconTelegram = 2131558588;
			
			public const int iconTitle = 2131558810;
			
			public const int iconUsername = 2131558613;
			
			public const int iconUsernameTag = 2131558618;
			
			public const int iconWeb = 2131558576;
			
			public const int icon_group = 2131558884;
			
			public const int icon_only = 2131558431;
			
			public const int ifRoom = 2131558465;
			
			public const int image = 2131558513;
			
			public const int imageAdvertisement = 2131558622;
			
			public const int imageArrow = 2131559295;
			
			public const int imageBanner = 2131558813;
			
			public const int imageCamera = 2131559292;
			
			public const int imageDeleteBolton = 2131559175;
			
			public const int imageDeleteService = 2131559133;
			
			public const int imageDiscount = 2131558653;
			
			public const int imageDiscountSign = 2131558630;
			
			public const int imageDrawerHeaderBack = 2131558768;
			
			public const int imageGB = 2131559254;
			
			public const int imageGift = 2131559253;
			
			public const int imageGiftBanner = 2131558805;
			
			public const int imageInfoPaymenyPrice = 2131558910;
			
			public const int imageJoystick = 2131559221;
			
			public const int imageLogo = 2131558655;
			
			public const int imageNoInternet = 2131558640;
			
			public const int imagePaymentCheckedgreen = 2131559017;
			
			public const int imagePerson = 2131559301;
			
			public const int imagePromotion = 2131559198;
			
			public const int imageRenew = 2131559264;
			
			public const int imageSelected = 2131558651;
			
			public const int imageServiceFeature1Checkedgreen = 2131559201;
			
			public const int imageServiceFeature2Checkedgreen = 2131559204;
			
			public const int imageServiceFeature3Checkedgreen = 2131559207;
			
			public const int imageServiceFeature4Checkedgreen = 2131559224;
			
			public const int imageServiceName = 2131559266;
			
			public const int imageServicePrice = 2131559280;
			
			public const int imageServiceSpeed = 2131559270;
			
			public const int imageServiceTime = 2131559276;
			
			public const int imageServiceTraffic = 2131559273;
			
			public const int imageToolbarBasket = 2131558824;
			
			public const int imageToolbarHome = 2131558828;
			
			public const int imageUnlimitedTraffic = 2131559364;
			
			public const int imageUsageCheckedgreen = 2131558736;
			
			public const int imgRecoveryPassword = 2131559024;
			
			public const int imgStar = 2131558627;
			
			public const int imgStar1 = 2131559287;
			
			public const int imgStar2 = 2131559286;
			
			public const int imgStar3 = 2131559285;
			
			public const int imgStar4 = 2131559284;
			
			public const int imgStar5 = 2131559283;
			
			public const int info = 2131558880;
			
			public const int invisible = 2131558493;
			
			public const int italic = 2131558507;
			
			public const int item_touch_helper_previous_elevation = 2131558400;
			
			public const int labelImageType = 2131559289;
			
			public const int labelPriceFrom = 2131558792;
			
			public const int labelPriceTo = 2131558790;
			
			public const int labelPriceUnit = 2131558788;
			
			public const int labelTrafficFrom = 2131558798;
			
			public const int labelTrafficTo = 2131558796;
			
			public const int labelTrafficUnit = 2131558794;
			
			public const int largeLabel = 2131558751;
			
			public const int layerBreadcrumb = 2131559180;
			
			public const int layerList = 2131559181;
			
			public const int layerUserInfo = 2131559320;
			
			public const int layerUserName = 2131559322;
			
			public const int layerUserService = 2131559330;
			
			public const int layoutAdvertise = 2131559407;
			
			public const int layoutAdvertisementRoot = 2131558621;
			
			public const int layoutBanner = 2131558812;
			
			public const int layoutBody = 2131559238;
			
			public const int layoutBoltonUsage = 2131558996;
			
			public const int layoutBottomToolbar = 2131558820;
			
			public const int layoutBottonEnergy = 2131559383;
			
			public const int layoutBottonExtension = 2131559395;
			
			public const int layoutBottonFestival = 2131559401;
			
			public const int layoutBottonGift = 2131559392;
			
			public const int layoutBottonReports = 2131559386;
			
			public const int layoutBottonReserve = 2131559398;
			
			public const int layoutBottonTraffic = 2131559389;
			
			public const int layoutBottonUpgrade = 2131559404;
			
			public const int layoutBreadcrumbs = 2131559075;
			
			public const int layoutButtonSection = 2131559368;
			
			public const int layoutCardView = 2131558649;
			
			public const int layoutCategory = 2131558932;
			
			public const int layoutCategoryItem = 2131558625;
			
			public const int layoutClickDiagram = 2131559352;
			
			public const int layoutDailyColor = 2131558704;
			
			public const int layoutDailyUsageData = 2131558701;
			
			public const int layoutDatePicker = 2131558662;
			
			public const int layoutDiagramDay = 2131559355;
			
			public const int layoutDiagramSection = 2131559331;
			
			public const int layoutDiagramTraffic = 2131559360;
			
			public const int layoutDiagramTrafficUnlimited = 2131559363;
			
			public const int layoutFairUsage = 2131559271;
			
			public const int layoutFilterDialog = 2131558783;
			
			public const int layoutFreeColor = 2131558708;
			
			public const int layoutFreeUsageData = 2131558705;
			
			public const int layoutFromDatePicker = 2131558671;
			
			public const int layoutGiftBannerRoot = 2131558804;
			
			public const int layoutGiftCaption = 2131559251;
			
			public const int layoutGiftCode = 2131558806;
			
			public const int layoutImageLogo = 2131558654;
			
			public const int layoutInfo = 2131558924;
			
			public const int layoutInstagram = 2131558583;
			
			public const int layoutInvoice = 2131558983;
			
			public const int layoutLegalAgentIdCard = 2131559313;
			
			public const int layoutLegalAgentLetter = 2131559311;
			
			public const int layoutLegalOfficialCopy = 2131559309;
			
			public const int layoutLegalOther = 2131559315;
			
			public const int layoutLegalSection = 2131559307;
			
			public const int layoutMessage = 2131558858;
			
			public const int layoutOnlineBankSelect = 2131558905;
			
			public const int layoutPackageName = 2131559265;
			
			public const int layoutPaymentWebpage = 2131558914;
			
			public const int layoutPersonIdCard = 2131559300;
			
			public const int layoutPersonOther = 2131559305;
			
			public const int layoutPersonSection = 2131559298;
			
			public const int layoutPersonSign = 2131559303;
			
			public const int layoutPrice = 2131559277;
			
			public const int layoutProduct = 2131558943;
			
			public const int layoutProductDetail = 2131558953;
			
			public const int layoutProductDetailOfferedService = 2131558960;
			
			public const int layoutProductDetailTopButtons = 2131558954;
			
			public const int layoutProgressBar = 2131558915;
			
			public const int layoutPromotion = 2131558778;
			
			public const int layoutReceiptList = 2131559013;
			
			public const int layoutRemainTraffic = 2131558713;
			
			public const int layoutRemainlColor = 2131558716;
			
			public const int layoutReviewPurchase = 2131559067;
			
			public const int layoutSelectPayment = 2131558901;
			
			public const int layoutSelectService = 2131559210;
			
			public const int layoutSelectedBoltons = 2131559134;
			
			public const int layoutSelectedService = 2131559106;
			
			public const int layoutSelectedServiceMidLine = 2131559126;
			
			public const int layoutServiceFeature1 = 2131559199;
			
			public const int layoutServiceFeature2 = 2131559202;
			
			public const int layoutServiceFeature3 = 2131559205;
			
			public const int layoutServiceFeature4 = 2131559222;
			
			public const int layoutSpecification = 2131558656;
			
			public const int layoutSpeed = 2131559267;
			
			public const int layoutSubCategory = 2131558938;
			
			public const int layoutTab = 2131558771;
			
			public const int layoutTabEnergy = 2131558772;
			
			public const int layoutTabService = 2131558776;
			
			public const int layoutTabTraffic = 2131558774;
			
			public const int layoutTel = 2131558579;
			
			public const int layoutTelegram = 2131558587;
			
			public const int layoutTime = 2131559274;
			
			public const int layoutToDatePicker = 2131558676;
			
			public const int layoutToolbarBasket = 2131558822;
			
			public const int layoutToolbarBasketIcon = 2131558823;
			
			public const int layoutToolbarBasketParent = 2131558821;
			
			public const int layoutToolbarHome = 2131558827;
			
			public const int layoutToolbarHomeParent = 2131558826;
			
			public const int layoutTopButtonDivider = 2131558935;
			
			public const int layoutTopButtons = 2131558933;
			
			public const int layoutTopSpeed = 2131558650;
			
			public const int layoutTopUp = 2131559229;
			
			public const int layoutTotalColor = 2131558712;
			
			public const int layoutTotalPrice = 2131559137;
			
			public const int layoutTotalUsageData = 2131558709;
			
			public const int layoutUsageDetail = 2131558720;
			
			public const int layoutUsageDiagram = 2131558681;
			
			public const int layoutUsageDiagramLabels = 2131558695;
			
			public const int layoutUsageDiagramTop = 2131558693;
			
			public const int layoutUsageDiagramWrapper = 2131558682;
			
			public const int layoutUser = 2131559409;
			
			public const int layoutUserPassword = 2131558614;
			
			public const int layoutUssd = 2131558907;
			
			public const int layoutWeb = 2131558575;
			
			public const int layout_about = 2131558850;
			
			public const int layout_addUser = 2131558834;
			
			public const int layout_exit = 2131558853;
			
			public const int layout_message = 2131558842;
			
			public const int layout_notification = 2131558846;
			
			public const int layout_upload_document = 2131558838;
			
			public const int lblAmountToPay = 2131558987;
			
			public const int lblBillId = 2131558989;
			
			public const int lblBoltonPrice = 2131559174;
			
			public const int lblBoltonTitle = 2131559173;
			
			public const int lblCaption = 2131558628;
			
			public const int lblCaptionUnit = 2131558629;
			
			public const int lblClickDiagram = 2131559353;
			
			public const int lblConfirm = 2131559104;
			
			public const int lblCopyRight = 2131558592;
			
			public const int lblCurrentBoltonCaption = 2131558995;
			
			public const int lblDailyUsage = 2131558702;
			
			public const int lblDailyUsageTitle = 2131558703;
			
			public const int lblDataUpdateTime = 2131558718;
			
			public const int lblDay = 2131559354;
			
			public const int lblDebit = 2131559161;
			
			public const int lblDebitCaption = 2131559162;
			
			public const int lblDiscount = 2131559153;
			
			public const int lblDiscountCaption = 2131559154;
			
			public const int lblDiscountPrice = 2131559176;
			
			public const int lblDiscountPriceCaption = 2131559177;
			
			public const int lblEmail = 2131558980;
			
			public const int lblEmailCaption = 2131559165;
			
			public const int lblEmptyBasketMessage = 2131559105;
			
			public const int lblEmptyList = 2131558782;
			
			public const int lblEmptySelectBoltonMessage = 2131559135;
			
			public const int lblEmptySelectServiceMessage = 2131559107;
			
			public const int lblEnergy = 2131559385;
			
			public const int lblEnergyPromotions = 2131558773;
			
			public const int lblExtension = 2131559397;
			
			public const int lblFairPolicyDomestic = 2131559124;
			
			public const int lblFairPolicyNational = 2131559123;
			
			public const int lblFestival = 2131559403;
			
			public const int lblFreeUsage = 2131558706;
			
			public const int lblFreeUsageTitle = 2131558707;
			
			public const int lblFromDatePicker = 2131558670;
			
			public const int lblGift = 2131559394;
			
			public const int lblInstagram = 2131558585;
			
			public const int lblInstagramTitle = 2131558586;
			
			public const int lblLastFivePayment = 2131559063;
			
			public const int lblLastPayment = 2131559061;
			
			public const int lblLastTenPayment = 2131559065;
			
			public const int lblMembershipId = 2131559326;
			
			public const int lblMessage = 2131558645;
			
			public const int lblNotification = 2131558897;
			
			public const int lblNotificationTitle = 2131558893;
			
			public const int lblPayId = 2131558991;
			
			public const int lblPaymentReportTitle = 2131559056;
			
			public const int lblPreviousDebt = 2131558985;
			
			public const int lblPrice = 2131559151;
			
			public const int lblPriceAfterVat = 2131559178;
			
			public const int lblPriceAfterVatCaption = 2131559179;
			
			public const int lblPriceCaption = 2131559152;
			
			public const int lblProgressWebview = 2131558916;
			
			public const int lblQuotaWheelUsage = 2131559048;
			
			public const int lblReceiptRange = 2131559014;
			
			public const int lblRemainTime = 2131559007;
			
			public const int lblRemainTraffic = 2131558714;
			
			public const int lblRemainTrafficDomestic = 2131559006;
			
			public const int lblRemainTrafficTitle = 2131558715;
			
			public const int lblReports = 2131559388;
			
			public const int lblReserve = 2131559400;
			
			public const int lblReview = 2131559103;
			
			public const int lblSelectBoltan = 2131559102;
			
			public const int lblSelectService = 2131559101;
			
			public const int lblSelectedDateUsage = 2131559054;
			
			public const int lblSelectedServiceFairPolicyDomesticCaption = 2131559121;
			
			public const int lblSelectedServiceFairPolicyNationalCaption = 2131559120;
			
			public const int lblSelectedServiceName = 2131559125;
			
			public const int lblSelectedServiceNameCaption = 2131559122;
			
			public const int lblSelectedServicePrice = 2131559130;
			
			public const int lblSelectedServicePriceCaption = 2131559127;
			
			public const int lblSelectedServiceSpeed = 2131559132;
			
			public const int lblSelectedServiceSpeedCaption = 2131559129;
			
			public const int lblSelectedServiceTime = 2131559131;
			
			public const int lblSelectedServiceTimeCaption = 2131559128;
			
			public const int lblSendFileLegalTitle = 2131559308;
			
			public const int lblSendFilePersonTitle = 2131559299;
			
			public const int lblServiceCount = 2131558968;
			
			public const int lblServiceMunicipalityTax = 2131558972;
			
			public const int lblServiceName = 2131558966;
			
			public const int lblServicePrice = 2131559279;
			
			public const int lblServicePromotions = 2131558777;
			
			public const int lblServiceSpeed = 2131559269;
			
			public const int lblServiceTax = 2131558974;
			
			public const int lblServiceTime = 2131559275;
			
			public const int lblServiceTotalPayment = 2131558978;
			
			public const int lblServiceTraffic = 2131559272;
			
			public const int lblServiceUnitPrice = 2131558970;
			
			public const int lblSevenDayUsage = 2131559052;
			
			public const int lblTel = 2131558581;
			
			public const int lblTelTitle = 2131558582;
			
			public const int lblTelegram = 2131558589;
			
			public const int lblTelegramTitle = 2131558590;
			
			public const int lblTimeCaption = 2131559009;
			
			public const int lblTitle = 2131558644;
			
			public const int lblTitleAbout = 2131558572;
			
			public const int lblTitleGift = 2131558811;
			
			public const int lblToDatePicker = 2131558675;
			
			public const int lblToolbarBasket = 2131558825;
			
			public const int lblToolbarHome = 2131558829;
			
			public const int lblTotalPrice = 2131559157;
			
			public const int lblTotalPriceAfterVat = 2131559163;
			
			public const int lblTotalPriceAfterVatCaption = 2131559164;
			
			public const int lblTotalPriceCaption = 2131559158;
			
			public const int lblTotalUsage = 2131558710;
			
			public const int lblTotalUsageTitle = 2131558711;
			
			public const int lblTraffic = 2131559365;
			
			public const int lblTrafficButton = 2131559391;
			
			public const int lblTrafficCaption = 2131559005;
			
			public const int lblTrafficPromotions = 2131558775;
			
			public const int lblTwoDayUsage = 2131559050;
			
			public const int lblUpgrade = 2131559406;
			
			public const int lblUpgradeCredit = 2131559155;
			
			public const int lblUpgradeCreditCaption = 2131559156;
			
			public const int lblUploadIsFree = 2131558717;
			
			public const int lblUsageDetailRange = 2131558721;
			
			public const int lblUsageRange = 2131558692;
			
			public const int lblUsageReportTitle = 2131559041;
			
			public const int lblUsageTop1 = 2131558696;
			
			public const int lblUsageTop2 = 2131558697;
			
			public const int lblUsageTop3 = 2131558698;
			
			public const int lblUsageTop4 = 2131558699;
			
			public const int lblUsageTop5 = 2131558700;
			
			public const int lblUserDebit = 2131558976;
			
			public const int lblUserInfo = 2131558818;
			
			public const int lblUssdCode = 2131558993;
			
			public const int lblVat = 2131559159;
			
			public const int lblVatCaption = 2131559160;
			
			public const int lblVersion = 2131558591;
			
			public const int lblVersionCode = 2131558802;
			
			public const int lblVersionTitle = 2131558803;
			
			public const int lblWebsite = 2131558577;
			
			public const int lblWebsiteTitle = 2131558578;
			
			public const int left = 2131558479;
			
			public const int left_drawer = 2131558767;
			
			public const int light = 2131558436;
			
			public const int line1 = 2131558423;
			
			public const int line3 = 2131558424;
			
			public const int linearLayoutBtns = 2131558646;
			
			public const int listMode = 2131558437;
			
			public const int list_item = 2131558515;
			
			public const int mainLayout = 2131558557;
			
			public const int main_frame = 2131559288;
			
			public const int mainlayout = 2131558623;
			
			public const int masked = 2131559415;
			
			public const int media_actions = 2131558873;
			
			public const int message = 2131559294;
			
			public const int middle = 2131558456;
			
			public const int mini = 2131558489;
			
			public const int multiply = 2131558446;
			
			public const int nav_about = 2131559421;
			
			public const int nav_empty = 2131559423;
			
			public const int nav_exit = 2131559422;
			
			public const int nav_massage = 2131559419;
			
			public const int nav_notification = 2131559420;
			
			public const int nav_report = 2131559417;
			
			public const int nav_send = 2131559418;
			
			public const int nav_view = 2131558833;
			
			public const int navigation_header_container = 2131558758;
			
			public const int never = 2131558466;
			
			public const int none = 2131558430;
			
			public const int normal = 2131558438;
			
			public const int notification_background = 2131558882;
			
			public const int notification_main_column = 2131558876;
			
			public const int notification_main_column_container = 2131558875;
			
			public const int packed = 2131558498;
			
			public const int parallax = 2131558482;
			
			public const int parent = 2131558494;
			
			public const int parentPanel = 2131558519;
			
			public const int parent_matrix = 2131558411;
			
			public const int percent = 2131558495;
			
			public const int pin = 2131558483;
			
			public const int progressBar = 2131558639;
			
			public const int progressBar1 = 2131558831;
			
			public const int progressBarMpol = 2131558764;
			
			public const int progressBarRemainDays = 2131559356;
			
			public const int progressBarTime = 2131559008;
			
			public const int progressBarTraffic = 2131559004;
			
			public const int progressBarUsage = 2131558694;
			
			public const int progress_circular = 2131558406;
			
			public const int progress_horizontal = 2131558407;
			
			public const int radio = 2131558535;
			
			public const int recyclerPromotionEnergy = 2131558779;
			
			public const int recyclerPromotionService = 2131558781;
			
			public const int recyclerPromotionTraffic = 2131558780;
			
			public const int recyclerViewSelectBolton = 2131559182;
			
			public const int recyclerViewSelectService = 2131559211;
			
			public const int recyclerViewSelectTopUp = 2131559230;
			
			public const int right = 2131558480;
			
			public const int right_icon = 2131558881;
			
			public const int right_side = 2131558877;
			
			public const int save_image_matrix = 2131558412;
			
			public const int save_non_transition_alpha = 2131558413;
			
			public const int save_scale_type = 2131558414;
			
			public const int screen = 2131558447;
			
			public const int scroll = 2131558473;
			
			public const int scroll2 = 2131558963;
			
			public const int scroll3 = 2131558982;
			
			public const int scrollIndicatorDown = 2131558525;
			
			public const int scrollIndicatorUp = 2131558521;
			
			public const int scrollView = 2131558522;
			
			public const int scrollable = 2131558491;
			
			public const int search_badge = 2131558546;
			
			public const int search_bar = 2131558545;
			
			public const int search_button = 2131558547;
			
			public const int search_close_btn = 2131558552;
			
			public const int search_edit_frame = 2131558548;
			
			public const int search_go_btn = 2131558554;
			
			public const int search_mag_icon = 2131558549;
			
			public const int search_plate = 2131558550;
			
			public const int search_src_text = 2131558551;
			
			public const int search_voice_btn = 2131558555;
			
			public const int select_dialog_listview = 2131558556;
			
			public const int shortcut = 2131558534;
			
			public const int showCustom = 2131558442;
			
			public const int showHome = 2131558443;
			
			public const int showTitle = 2131558444;
			
			public const int smallLabel = 2131558750;
			
			public const int snackbar_action = 2131558757;
			
			public const int snackbar_text = 2131558756;
			
			public const int snap = 2131558474;
			
			public const int spacer = 2131558518;
			
			public const int spinUserList = 2131559329;
			
			public const int spinnerMonth = 2131558786;
			
			public const int spinnerSpeed = 2131558784;
			
			public const int split_action_bar = 2131558408;
			
			public const int spread = 2131558496;
			
			public const int spread_inside = 2131558499;
			
			public const int src_atop = 2131558448;
			
			public const int src_in = 2131558449;
			
			public const int src_over = 2131558450;
			
			public const int standard = 2131558432;
			
			public const int start = 2131558481;
			
			public const int status_bar_latest_event_content = 2131558872;
			
			public const int submenuarrow = 2131558536;
			
			public const int submit_area = 2131558553;
			
			public const int swiperefresh = 2131559317;
			
			public const int tabMode = 2131558439;
			
			public const int text = 2131558425;
			
			public const int text2 = 2131558426;
			
			public const int textDiscountPrice = 2131559249;
			
			public const int textGiftCaption = 2131559252;
			
			public const int textOldPrice = 2131559209;
			
			public const int textPrice = 2131558660;
			
			public const int textPriceCaption = 2131559227;
			
			public const int textPriceFrom = 2131558791;
			
			public const int textPriceOld = 2131559226;
			
			public const int textPriceTo = 2131558789;
			
			public const int textServiceFeature1 = 2131559200;
			
			public const int textServiceFeature2 = 2131559203;
			
			public const int textServiceFeature3 = 2131559206;
			
			public const int textServiceFeature4 = 2131559223;
			
			public const int textSpacerNoButtons = 2131558524;
			
			public const int textSpacerNoTitle = 2131558523;
			
			public const int textSpec1 = 2131558657;
			
			public const int textSpec2 = 2131558658;
			
			public const int textSpec3 = 2131558659;
			
			public const int textTime = 2131559250;
			
			public const int textTitle = 2131558652;
			
			public const int textTopSpeed = 2131559219;
			
			public const int textTopTraffic = 2131559220;
			
			public const int textTraffic = 2131559236;
			
			public const int textTrafficFrom = 2131558797;
			
			public const int textTrafficTo = 2131558795;
			
			public const int textViewMonth = 2131558787;
			
			public const int textViewPrice = 2131558793;
			
			public const int textViewProgressBar = 2131558832;
			
			public const int textViewSpeed = 2131558785;
			
			public const int textViewTraffic = 2131558799;
			
			public const int text_input_password_toggle = 2131558763;
			
			public const int textinput_counter = 2131558420;
			
			public const int textinput_error = 2131558421;
			
			public const int time = 2131558878;
			
			public const int title = 2131558427;
			
			public const int titleDividerNoCustom = 2131558531;
			
			public const int title_template = 2131558529;
			
			public const int toDayPicker = 2131558679;
			
			public const int toMonthPicker = 2131558678;
			
			public const int toYearPicker = 2131558677;
			
			public const int toolbar = 2131559293;
			
			public const int toolbar_main = 2131558638;
			
			public const int top = 2131558469;
			
			public const int topPanel = 2131558528;
			
			public const int touch_outside = 2131558754;
			
			public const int transition_current_scene = 2131558415;
			
			public const int transition_layout_save = 2131558416;
			
			public const int transition_position = 2131558417;
			
			public const int transition_scene_layoutid_cache = 2131558418;
			
			public const int transition_transform = 2131558419;
			
			public const int txtActivateGiftCodeResponse = 2131558816;
			
			public const int txtAmountToPay = 2131558986;
			
			public const int txtBillId = 2131558988;
			
			public const int txtComment = 2131558573;
			
			public const int txtContractDate = 2131559359;
			
			public const int txtCreateInvoiceError = 2131558952;
			
			public const int txtDiscountPercent = 2131558948;
			
			public const int txtDomesticMessengerTraffic = 2131558748;
			
			public const int txtDomesticMessengerTrafficTitle = 2131558745;
			
			public const int txtDownloadUpload = 2131558743;
			
			public const int txtDownloadUploadTitle = 2131558741;
			
			public const int txtEmail = 2131558979;
			
			public const int txtFreeDownloadUpload = 2131558742;
			
			public const int txtFreeDownloadUploadTitle = 2131558740;
			
			public const int txtFreeUsage = 2131558747;
			
			public const int txtFreeUsageTitle = 2131558744;
			
			public const int txtGiftCode = 2131558814;
			
			public const int txtInfoPaymenyActive = 2131558912;
			
			public const int txtInfoPaymenyCard = 2131558913;
			
			public const int txtInfoPaymenyPrice = 2131558911;
			
			public const int txtInfoPaymenyWarning = 2131558909;
			
			public const int txtIsgUpload = 2131558749;
			
			public const int txtIsgUploadTitle = 2131558746;
			
			public const int txtMobile = 2131559029;
			
			public const int txtOfferedService = 2131558962;
			
			public const int txtPassword = 2131558615;
			
			public const int txtPayId = 2131558990;
			
			public const int txtPaymentMethod = 2131558904;
			
			public const int txtPaymentOnlineResult = 2131558917;
			
			public const int txtPreviousDebt = 2131558984;
			
			public const int txtProductName = 2131558903;
			
			public const int txtRecoveryPasswordResponse = 2131559033;
			
			public const int txtRecoveryPasswordTip = 2131559025;
			
			public const int txtRemainDayTotal = 2131559358;
			
			public const int txtRemainDaysDiagram = 2131559357;
			
			public const int txtRemainTrafficDiagram = 2131559362;
			
			public const int txtRemainTrafficUsed = 2131559366;
			
			public const int txtRemainTrafficUsedDomestic = 2131559367;
			
			public const int txtServiceCount = 2131558967;
			
			public const int txtServiceDetail = 2131558964;
			
			public const int txtServiceMunicipalityTax = 2131558971;
			
			public const int txtServiceName = 2131558965;
			
			public const int txtServicePrice = 2131559278;
			
			public const int txtServiceSpeed = 2131559268;
			
			public const int txtServiceTax = 2131558973;
			
			public const int txtServiceTime = 2131558950;
			
			public const int txtServiceTimeLabelinProductDetail = 2131558959;
			
			public const int txtServiceTotalPayment = 2131558977;
			
			public const int txtServiceTraffic = 2131558941;
			
			public const int txtServiceTrafficLabelinProduct = 2131558947;
			
			public const int txtServiceTrafficLabelinProductDetail = 2131558958;
			
			public const int txtServiceTypeLabelinProduct = 2131558945;
			
			public const int txtServiceTypeLabelinProductDetail = 2131558956;
			
			public const int txtServiceTypeLabelinSubCategory = 2131558940;
			
			public const int txtServiceUnitPrice = 2131558969;
			
			public const int txtSessionTime = 2131558737;
			
			public const int txtSessionTimeTitle = 2131558733;
			
			public const int txtStartTime = 2131558739;
			
			public const int txtStartTimeTitle = 2131558735;
			
			public const int txtStopTime = 2131558738;
			
			public const int txtStopTimeTitle = 2131558734;
			
			public const int txtTitle = 2131558859;
			
			public const int txtTrafficTransfer = 2131558949;
			
			public const int txtUserDebit = 2131558975;
			
			public const int txtUserId = 2131558612;
			
			public const int txtUserName = 2131559027;
			
			public const int txtUserNameTag = 2131558617;
			
			public const int txtUssdCode = 2131558992;
			
			public const int uniform = 2131558452;
			
			public const int up = 2131558409;
			
			public const int useLogo = 2131558445;
			
			public const int userIcon = 2131559327;
			
			public const int userIconTop = 2131558819;
			
			public const int userListIcon = 2131559328;
			
			public const int vertical_guideline_bodySection = 2131559235;
			
			public const int vertical_guideline_bodyitemEnd = 2131559248;
			
			public const int vertical_guideline_bodyitemStart = 2131559245;
			
			public const int vertical_guideline_breadcrumb_icon1End = 2131559080;
			
			public const int vertical_guideline_breadcrumb_icon1Start = 2131559079;
			
			public const int vertical_guideline_breadcrumb_icon2End = 2131559082;
			
			public const int vertical_guideline_breadcrumb_icon2Start = 2131559081;
			
			public const int vertical_guideline_breadcrumb_icon3End = 2131559084;
			
			public const int vertical_guideline_breadcrumb_icon3Start = 2131559083;
			
			public const int vertical_guideline_breadcrumb_icon4End = 2131559086;
			
			public const int vertical_guideline_breadcrumb_icon4Start = 2131559085;
			
			public const int vertical_guideline_breadcrumb_title1End = 2131559088;
			
			public const int vertical_guideline_breadcrumb_title1Start = 2131559087;
			
			public const int vertical_guideline_breadcrumb_title2End = 2131559090;
			
			public const int vertical_guideline_breadcrumb_title2Start = 2131559089;
			
			public const int vertical_guideline_breadcrumb_title3End = 2131559092;
			
			public const int vertical_guideline_breadcrumb_title3Start = 2131559091;
			
			public const int vertical_guideline_breadcrumb_title4End = 2131559094;
			
			public const int vertical_guideline_breadcrumb_title4Start = 2131559093;
			
			public const int vertical_guideline_button1end = 2131559370;
			
			public const int vertical_guideline_button1start = 2131559369;
			
			public const int vertical_guideline_button2end = 2131559372;
			
			public const int vertical_guideline_button2start = 2131559371;
			
			public const int vertical_guideline_button3end = 2131559374;
			
			public const int vertical_guideline_button3start = 2131559373;
			
			public const int vertical_guideline_button4end = 2131559376;
			
			public const int vertical_guideline_button4start = 2131559375;
			
			public const int vertical_guideline_buttonLeft = 2131558636;
			
			public const int vertical_guideline_buttonRight = 2131558637;
			
			public const int vertical_guideline_button_left = 2131558608;
			
			public const int vertical_guideline_button_right = 2131558609;
			
			public const int vertical_guideline_captionEnd = 2131559148;
			
			public const int vertical_guideline_captionStart = 2131559147;
			
			public const int vertical_guideline_checkNoteEnd = 2131559150;
			
			public const int vertical_guideline_checkStart = 2131559149;
			
			public const int vertical_guideline_deleteIconLeft = 2131559410;
			
			public const int vertical_guideline_deleteIconRight = 2131559411;
			
			public const int vertical_guideline_diagramLeft = 2131559002;
			
			public const int vertical_guideline_diagramRight = 2131559003;
			
			public const int vertical_guideline_diagram_Traffic = 2131559339;
			
			public const int vertical_guideline_diagram_TrafficLabelend = 2131559341;
			
			public const int vertical_guideline_diagram_TrafficLabelstart = 2131559340;
			
			public const int vertical_guideline_diagram_Trafficlabel = 2131559342;
			
			public const int vertical_guideline_diagram_Trafficlabelend = 2131559344;
			
			public const int vertical_guideline_diagram_Trafficsummaryend = 2131559343;
			
			public const int vertical_guideline_diagram_dayLabelend = 2131559336;
			
			public const int vertical_guideline_diagram_dayLabelstart = 2131559335;
			
			public const int vertical_guideline_diagram_dayend = 2131559337;
			
			public const int vertical_guideline_diagram_daylabel = 2131559332;
			
			public const int vertical_guideline_diagram_daystart = 2131559334;
			
			public const int vertical_guideline_diagram_daysummarystart = 2131559333;
			
			public const int vertical_guideline_diagram_middle = 2131559338;
			
			public const int vertical_guideline_end = 2131559074;
			
			public const int vertical_guideline_iconLeft = 2131559196;
			
			public const int vertical_guideline_iconRight = 2131559197;
			
			public const int vertical_guideline_iconStart = 2131559195;
			
			public const int vertical_guideline_image = 2131559172;
			
			public const int vertical_guideline_imageLeft = 2131559246;
			
			public const int vertical_guideline_imageRight = 2131559247;
			
			public const int vertical_guideline_itemEnd = 2131559191;
			
			public const int vertical_guideline_itemStart = 2131559190;
			
			public const int vertical_guideline_left = 2131558891;
			
			public const int vertical_guideline_leftMargin = 2131558569;
			
			public const int vertical_guideline_noteIconLeft = 2131558929;
			
			public const int vertical_guideline_noteLeft = 2131558927;
			
			public const int vertical_guideline_noteRight = 2131558928;
			
			public const int vertical_guideline_oldPriceEnd = 2131559218;
			
			public const int vertical_guideline_oldPriceStart = 2131559194;
			
			public const int vertical_guideline_priceEnd = 2131559217;
			
			public const int vertical_guideline_priceStart = 2131559193;
			
			public const int vertical_guideline_right = 2131558892;
			
			public const int vertical_guideline_rightMargin = 2131558570;
			
			public const int vertical_guideline_selectButton = 2131559192;
			
			public const int vertical_guideline_selectServiceRow1Left = 2131559114;
			
			public const int vertical_guideline_selectServiceRow2Left = 2131559117;
			
			public const int vertical_guideline_selectServiceRow3Left = 2131559118;
			
			public const int vertical_guideline_selectServiceRow3Right = 2131559119;
			
			public const int vertical_guideline_selectServiceimageLeft = 2131559115;
			
			public const int vertical_guideline_selectServiceimageRight = 2131559116;
			
			public const int vertical_guideline_usageicon = 2131559047;
			
			public const int vertical_guideline_usericonRight = 2131559325;
			
			public const int vertical_guideline_usernameLeft = 2131559323;
			
			public const int vertical_guideline_usernameRight = 2131559324;
			
			public const int vertical_guideline_valueStart = 2131559146;
			
			public const int view_offset_helper = 2131558422;
			
			public const int view_selectedUserInfo = 2131558817;
			
			public const int viewpagerAdvertise = 2131559408;
			
			public const int visible = 2131559414;
			
			public const int webContainer = 2131558919;
			
			public const int web_scrollview = 2131558860;
			
			public const int webviewBody = 2131558861;
			
			public const int wide = 2131558433;
			
			public const int withText = 2131558467;
			
			public const int wrap = 2131558497;
			
			public const int wrap_content = 2131558453;
			
			public const int m_home = 2131562240;
			
			public const int m_purchaseService = 2131562241;
			
			public const int m_purchaseTraffic = 2131562242;
			
			public const int m_report = 2131562243;
			
			public const int m_buildYourself = 2131562244;
			
			public const int m_messageList = 2131562245;
			
			public const int m_giftCode = 2131562246;
			
			public const int m_uploadfile = 2131562247;
			
			public const int m_notification = 2131562248;
			
			public const int m_aboutus = 2131562249;
			
			public const int m_exit = 2131562250;
			
			public const int m_purchaseEnergy = 2131562251;
			
			public const int m_reportFinancial = 2131562252;
			
			public const int m_serviceActiveReserve = 2131562253;
			
			public const int m_festival = 2131562254;
			
			public const int m_serviceUpgrade = 2131562255;
			
			public const int m_reviewPurchase = 2131562256;
			
			public const int m_adduser = 2131562257;
			
			public const int m_forget_password = 2131562258;
			
			public const int ADmarquee_image = 2131559424;
			
			public const int AdvertiseViewPager = 2131559425;
			
			public const int CardView = 2131559426;
			
			public const int CustomerName = 2131559427;
			
			public const int EnergyMenu = 2131559428;
			
			public const int FestivalMenu = 2131559429;
			
			public const int FromDay = 2131559430;
			
			public const int FromMonth = 2131559431;
			
			public const int FromYear = 2131559432;
			
			public const int GiftMenu = 2131559433;
			
			public const int ImageViewReadingStatus = 2131559434;
			
			public const int IsgFreeTraffic_Unit = 2131559435;
			
			public const int IsgFreeTraffic_value = 2131559436;
			
			public const int ProfileName = 2131559437;
			
			public const int QuotaTrafficWheelLayout = 2131559438;
			
			public const int QuotaTrafficWheelLayoutForOpenQoutaTypes = 2131559439;
			
			public const int QuotaWheelLayout = 2131559440;
			
			public const int Remain_Usage_layout = 2131559441;
			
			public const int Remain_Usage_value = 2131559442;
			
			public const int Remain_Usage_value_Unit = 2131559443;
			
			public const int ReportsMenu = 2131559444;
			
			public const int ReservedContracrMenu = 2131559445;
			
			public const int ServiceExtendMenu = 2131559446;
			
			public const int ToDay = 2131559447;
			
			public const int ToMonth = 2131559448;
			
			public const int ToYear = 2131559449;
			
			public const int Total_Usage_Unit = 2131559450;
			
			public const int Total_Usage_value = 2131559451;
			
			public const int TrafficMenu = 2131559452;
			
			public const int UpgradeSpeedMenu = 2131559453;
			
			public const int UsageProgressBar = 2131559454;
			
			public const int Usage_Unit = 2131559455;
			
			public const int Usage_value = 2131559456;
			
			public const int bankProviderGrid = 2131559457;
			
			public const int btnAccetpHighSpeedRules = 2131559458;
			
			public const int btnAccetpRules = 2131559459;
			
			public const int btnApply = 2131559460;
			
			public const int btnBack = 2131559461;
			
			public const int btnClose = 2131559462;
			
			public const int btnEditEmail = 2131559463;
			
			public const int btnEnergyMenu = 2131559464;
			
			public const int btnFestivalMenu = 2131559465;
			
			public const int btnFilterService = 2131559466;
			
			public const int btnGiftMenu = 2131559467;
			
			public const int btnRefreshReport = 2131559468;
			
			public const int btnReportsMenu = 2131559469;
			
			public const int btnReservedContracrMenu = 2131559470;
			
			public const int btnRetryPayment = 2131559471;
			
			public const int btnSend = 2131559472;
			
			public const int btnServiceExtendMenu = 2131559473;
			
			public const int btnShowDiagram = 2131559474;
			
			public const int btnTrafficMenu = 2131559475;
			
			public const int btnUpgradeSpeedMenu = 2131559476;
			
			public const int btnUsageDetail = 2131559477;
			
			public const int btnlogin = 2131559478;
			
			public const int buttonCancel = 2131559479;
			
			public const int buttonEnergy = 2131559480;
			
			public const int buttonOk = 2131559481;
			
			public const int buttonService = 2131559482;
			
			public const int buttonTakePicture = 2131559483;
			
			public const int buttonTraffic = 2131559484;
			
			public const int buttonUpload = 2131559485;
			
			public const int conTopUpDetailBox = 2131559486;
			
			public const int energyText = 2131559487;
			
			public const int hdnExpiredDateLayout = 2131559488;
			
			public const int imageView1 = 2131559489;
			
			public const int imageViewDiscount = 2131559490;
			
			public const int image_logo = 2131559491;
			
			public const int imgBanner = 2131559492;
			
			public const int imgCurrentIsgUser = 2131559493;
			
			public const int imgDeleteIsgUser = 2131559494;
			
			public const int imgbtnPaymentReportLast = 2131559495;
			
			public const int imgbtnPaymentReportLastFive = 2131559496;
			
			public const int imgbtnPaymentReportLastTen = 2131559497;
			
			public const int imgbtnQuotaWheelUsage = 2131559498;
			
			public const int imgbtnUsageReportSelectDay = 2131559499;
			
			public const int imgbtnUsageReportSevenDay = 2131559500;
			
			public const int imgbtnUsageReportTwoDay = 2131559501;
			
			public const int layoutServiceTitle = 2131559502;
			
			public const int lblBuyService = 2131559503;
			
			public const int lblCheck = 2131559504;
			
			public const int lblForgetPassword = 2131559505;
			
			public const int lblFreeTraffic = 2131559506;
			
			public const int lblFreeTrafficUsage = 2131559507;
			
			public const int lblFullName = 2131559508;
			
			public const int lblGigabyte = 2131559509;
			
			public const int lblMonth = 2131559510;
			
			public const int lblNoDataFound = 2131559511;
			
			public const int lblPrize = 2131559512;
			
			public const int lblSpeed = 2131559513;
			
			public const int lblTo = 2131559514;
			
			public const int lblTo2 = 2131559515;
			
			public const int lblToman = 2131559516;
			
			public const int lblUnlimitedUsage = 2131559517;
			
			public const int lblUsageRemain = 2131559518;
			
			public const int lbl_login_title = 2131559519;
			
			public const int linearLateryGiftCaption = 2131559520;
			
			public const int linearLayoutText = 2131559521;
			
			public const int linearLayout_loading = 2131559522;
			
			public const int linearReviewPurchaseBills = 2131559523;
			
			public const int listNotification = 2131559524;
			
			public const int listView1 = 2131559525;
			
			public const int llDataUsageFree = 2131559526;
			
			public const int llIsgUser = 2131559527;
			
			public const int llPaymentDetail = 2131559528;
			
			public const int llPaymentResult = 2131559529;
			
			public const int ll_updated_content = 2131559530;
			
			public const int lnlyBazar = 2131559531;
			
			public const int lnlyCall = 2131559532;
			
			public const int lnlyContainer = 2131559533;
			
			public const int lnlyTelegram = 2131559534;
			
			public const int lnlyWhatsapp = 2131559535;
			
			public const int lstBoltOn = 2131559536;
			
			public const int lstMessage = 2131559537;
			
			public const int lstNotification = 2131559538;
			
			public const int lstService = 2131559539;
			
			public const int lstTraffic = 2131559540;
			
			public const int ltrlayout = 2131559541;
			
			public const int mainFrameLayout = 2131559542;
			
			public const int panelLegalAgentIdCard = 2131559543;
			
			public const int panelLegalAgentLetter = 2131559544;
			
			public const int panelLegalOfficialCopy = 2131559545;
			
			public const int panelLegalOther = 2131559546;
			
			public const int panelPersonIdCard = 2131559547;
			
			public const int panelPersonOther = 2131559548;
			
			public const int panelPersonSign = 2131559549;
			
			public const int panelPrivacyPolicyRequirementsLegal = 2131559550;
			
			public const int panelRegRequirementsPerson = 2131559551;
			
			public const int pass = 2131559552;
			
			public const int passwordCover = 2131559553;
			
			public const int prgUsageData = 2131559554;
			
			public const int prgUsageDays = 2131559555;
			
			public const int progressBarRoundDater = 2131559556;
			
			public const int progressBarRoundTraffic = 2131559557;
			
			public const int quotaWheelGrid = 2131559558;
			
			public const int rvSelectBoltonForBuy = 2131559559;
			
			public const int rvSelectService = 2131559560;
			
			public const int serviceText = 2131559561;
			
			public const int submitText = 2131559562;
			
			public const int textCloseAccount = 2131559563;
			
			public const int textCurrnetServiceDuration = 2131559564;
			
			public const int textCurrnetServiceDurationLabel = 2131559565;
			
			public const int textCurrnetServicePrice = 2131559566;
			
			public const int textCurrnetServicePriceLabel = 2131559567;
			
			public const int textCurrnetServiceSpeed = 2131559568;
			
			public const int textCurrnetServiceSpeedLabel = 2131559569;
			
			public const int textCurrnetServiceTitle = 2131559570;
			
			public const int textCurrnetServiceTitleLabel = 2131559571;
			
			public const int textCurrnetServiceTraffic = 2131559572;
			
			public const int textCurrnetServiceTrafficLabel = 2131559573;
			
			public const int textExtendAccount = 2131559574;
			
			public const int textReserveContract = 2131559575;
			
			public const int textSelectTopUpClick = 2131559576;
			
			public const int textServiceExtendTitle = 2131559577;
			
			public const int textShowImageTitle = 2131559578;
			
			public const int textShowServiceTitle = 2131559579;
			
			public const int textUpgradeService = 2131559580;
			
			public const int textView1 = 2131559581;
			
			public const int textView119 = 2131559582;
			
			public const int textView17 = 2131559583;
			
			public const int textView2 = 2131559584;
			
			public const int textView24 = 2131559585;
			
			public const int textView3 = 2131559586;
			
			public const int textViewDateExpireInside = 2131559587;
			
			public const int textViewDiscountPrice = 2131559588;
			
			public const int textViewGiftCaption = 2131559589;
			
			public const int textViewMessage = 2131559590;
			
			public const int textViewShortTitle = 2131559591;
			
			public const int textViewTitle = 2131559592;
			
			public const int text_account_credit = 2131559593;
			
			public const int toolbar_title = 2131559594;
			
			public const int toolbarlayout_Toolbar = 2131559595;
			
			public const int topupimageX = 2131559596;
			
			public const int totalText = 2131559597;
			
			public const int trafficText = 2131559598;
			
			public const int tvNoResult = 2131559599;
			
			public const int tvPayment = 2131559600;
			
			public const int tvPop = 2131559601;
			
			public const int tvTitle = 2131559602;
			
			public const int txt1585 = 2131559603;
			
			public const int txtCall = 2131559604;
			
			public const int txtCaptionFactorCode = 2131559605;
			
			public const int txtCaptionFactorDate = 2131559606;
			
			public const int txtDateRef = 2131559607;
			
			public const int txtDebit = 2131559608;
			
			public const int txtDebitCaption = 2131559609;
			
			public const int txtDiscountData = 2131559610;
			
			public const int txtDiscountTitle = 2131559611;
			
			public const int txtExpiredDateParsentage = 2131559612;
			
			public const int txtExpiredDatePennding = 2131559613;
			
			public const int txtExpiredDateTitle = 2131559614;
			
			public const int txtExpiredDayTime = 2131559615;
			
			public const int txtExtraUsage = 2131559616;
			
			public const int txtFactorCode = 2131559617;
			
			public const int txtFactorDate = 2131559618;
			
			public const int txtFactorInfoTitle = 2131559619;
			
			public const int txtFaq = 2131559620;
			
			public const int txtGetUserIsgFullName = 2131559621;
			
			public const int txtGetUserIsgLoginName = 2131559622;
			
			public const int txtHeader = 2131559623;
			
			public const int txtHeaderOld = 2131559624;
			
			public const int txtIDCopy = 2131559625;
			
			public const int txtInsta = 2131559626;
			
			public const int txtIsgUploadCaption = 2131559627;
			
			public const int txtLogin = 2131559628;
			
			public const int txtLoginTip = 2131559629;
			
			public const int txtMessage = 2131559630;
			
			public const int txtMessangerTraffic = 2131559631;
			
			public const int txtMessangerTrafficCaption = 2131559632;
			
			public const int txtMyAccountInfoData = 2131559633;
			
			public const int txtMyAccountInfoTitle = 2131559634;
			
			public const int txtNoBoltonSelected = 2131559635;
			
			public const int txtNoReviewPurchaseMsg = 2131559636;
			
			public const int txtNoSelectedServiceMsg = 2131559637;
			
			public const int txtNominalIDCopy = 2131559638;
			
			public const int txtNominalLetter = 2131559639;
			
			public const int txtOfficialNewspaperCopy = 2131559640;
			
			public const int txtOrderDate = 2131559641;
			
			public const int txtOther = 2131559642;
			
			public const int txtOtherDocsOfAlridorActivation = 2131559643;
			
			public const int txtPassLayout = 2131559644;
			
			public const int txtPaymentResult = 2131559645;
			
			public const int txtPrice = 2131559646;
			
			public const int txtPriceData = 2131559647;
			
			public const int txtPriceTitle = 2131559648;
			
			public const int txtPriceUnit = 2131559649;
			
			public const int txtPrivacyPolicyAlridor = 2131559650;
			
			public const int txtProgress = 2131559651;
			
			public const int txtQuotaTrafficWheelRemainData = 2131559652;
			
			public const int txtQuotaTrafficWheelRemainWeek = 2131559653;
			
			public const int txtQuotaTrafficWheelRemainWeekForOpenQoutaTypes = 2131559654;
			
			public const int txtQuotaTrafficWheelTitle = 2131559655;
			
			public const int txtRequirementPerson = 2131559656;
			
			public const int txtServiceDurationData = 2131559657;
			
			public const int txtServiceDurationTitle = 2131559658;
			
			public const int txtServicePriceData = 2131559659;
			
			public const int txtServicePriceTitle = 2131559660;
			
			public const int txtServiceSpeedData = 2131559661;
			
			public const int txtServiceSpeedTitle = 2131559662;
			
			public const int txtServiceTitle = 2131559663;
			
			public const int txtServiceTrafficData = 2131559664;
			
			public const int txtServiceTrafficTitle = 2131559665;
			
			public const int txtSessionTimeCaption = 2131559666;
			
			public const int txtSignature = 2131559667;
			
			public const int txtStartTimeCaption = 2131559668;
			
			public const int txtStopTimeCaption = 2131559669;
			
			public const int txtSubmitComment = 2131559670;
			
			public const int txtTelegram = 2131559671;
			
			public const int txtTotalConsume = 2131559672;
			
			public const int txtTotalConsumeCaption = 2131559673;
			
			public const int txtTotalFree = 2131559674;
			
			public const int txtTotalPriceAfterVatInfoData = 2131559675;
			
			public const int txtTotalPriceAfterVatInfoTitle = 2131559676;
			
			public const int txtTotalPriceData = 2131559677;
			
			public const int txtTotalPriceTitle = 2131559678;
			
			public const int txtTotalUsed = 2131559679;
			
			public const int txtTotalUsedCaption = 2131559680;
			
			public const int txtTotalUserName = 2131559681;
			
			public const int txtTryAgain = 2131559682;
			
			public const int txtUnitPrice = 2131559683;
			
			public const int txtUpgradeCredit = 2131559684;
			
			public const int txtUpgradeCreditCaption = 2131559685;
			
			public const int txtUsageData1 = 2131559686;
			
			public const int txtUsageData2 = 2131559687;
			
			public const int txtUsageData3 = 2131559688;
			
			public const int txtUsageDataTxt = 2131559689;
			
			public const int txtUsageTitle = 2131559690;
			
			public const int txtUsername = 2131559691;
			
			public const int txtVatInfoData = 2131559692;
			
			public const int txtVatInfoTitle = 2131559693;
			
			public const int txtVersion = 2131559694;
			
			public const int txtWhatsapp = 2131559695;
			
			public const int txvPaymentReportLast = 2131559696;
			
			public const int txvPaymentReportLastFive = 2131559697;
			
			public const int txvPaymentReportLastTen = 2131559698;
			
			public const int txvPaymentReportTitle = 2131559699;
			
			public const int txvQuotaWheelUsage = 2131559700;
			
			public const int txvUsageReportSelectDay = 2131559701;
			
			public const int txvUsageReportSevenDay = 2131559702;
			
			public const int txvUsageReportTitle = 2131559703;
			
			public const int txvUsageReportTwoDay = 2131559704;
			
			public const int userDashSwipeRefresh = 2131559705;
			
			public const int userInfoTitle = 2131559706;
			
			public const int userListLayout = 2131559707;
			
			public const int userid = 2131559708;
			
			public const int value100 = 2131559709;
			
			public const int value25 = 2131559710;
			
			public const int value50 = 2131559711;
			
			public const int value75 = 2131559712;
			
			public const int viewContentDate = 2131559713;
			
			public const int viewContentTitle = 2131559714;
			
			public const int wv = 2131559715;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
	}
}
#pragma warning restore 1591
