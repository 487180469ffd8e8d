#pragma warning disable 1591

namespace Alridor {
	
	
	/// <summary>
	///  Resource file
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		public partial class String {
			
			public const int AboutHelpDesk = 2131296545;
			
			public const int AboutUsTitle = 2131296541;
			
			public const int ActivateGiftCode = 2131296471;
			
			public const int AddUserLogin = 2131296725;
			
			public const int AddUserTitle = 2131296723;
			
			public const int AgreementLabel = 2131296549;
			
			public const int AgreementLabel1 = 2131296548;
			
			public const int AgreementLink = 2131296383;
			
			public const int AgreementNotChecked = 2131296550;
			
			public const int AlertSelectPaymentOnline = 2131296490;
			
			public const int AlertSelectPaymentUssd = 2131296494;
			
			public const int AmountToPay = 2131296442;
			
			public const int AppNewVersionUpdate = 2131296538;
			
			public const int ApplicationName = 2131296324;
			
			public const int BackToSelectProduct = 2131296423;
			
			public const int BackToSelectServiceTraffic = 2131296437;
			
			public const int BackToSelectServiceType = 2131296436;
			
			public const int BasketIsEmpty = 2131296615;
			
			public const int BasketItemTimeout = 2131296618;
			
			public const int BedehiGhabli = 2131296536;
			
			public const int Bestankari = 2131296537;
			
			public const int BillId = 2131296444;
			
			public const int BoltonGuideLink = 2131296722;
			
			public const int Boltons = 2131296645;
			
			public const int BreadCrumbsConfirm = 2131296589;
			
			public const int BreadCrumbsReview = 2131296588;
			
			public const int BreadCrumbsSelectBoltan = 2131296586;
			
			public const int BreadCrumbsSelectService = 2131296587;
			
			public const int BuyEnergyRestriction = 2131296703;
			
			public const int BuyPromotion = 2131296559;
			
			public const int BuyPromotionTraffic = 2131296560;
			
			public const int CallIntentException = 2131296540;
			
			public const int CallcenterTelNo = 2131296710;
			
			public const int CallcenterTitle = 2131296709;
			
			public const int CameraUnavailable = 2131296669;
			
			public const int CancelBuyPromotion = 2131296561;
			
			public const int ChangeService = 2131296413;
			
			public const int ChromeBrowserException = 2131296652;
			
			public const int ClickDiagram = 2131296525;
			
			public const int CloseApp = 2131296673;
			
			public const int ClosePage = 2131296553;
			
			public const int ClosePaymentOnlineWebsite = 2131296493;
			
			public const int CommentSendMessage = 2131296544;
			
			public const int CommentTitle = 2131296542;
			
			public const int ConfirmOrder = 2131296426;
			
			public const int ConfirmReservedContractActivation = 2131296675;
			
			public const int ConnectionWaitDialogMessage = 2131296337;
			
			public const int ConnectionWaitDialogTitle = 2131296336;
			
			public const int ContractDate = 2131296531;
			
			public const int CopyRight = 2131296546;
			
			public const int CurrentServiceCaption = 2131296642;
			
			public const int CurrentServiceRenew = 2131296409;
			
			public const int DailyUsageLabel = 2131296457;
			
			public const int DailyUsageTitle = 2131296515;
			
			public const int DataUpdateTime = 2131296533;
			
			public const int DataUsageNote = 2131296460;
			
			public const int DataUsageTitle = 2131296405;
			
			public const int DayLabel = 2131296529;
			
			public const int DefaultBrowserNotFound = 2131296651;
			
			public const int DeleteUserFromListConfirmation = 2131296347;
			
			public const int DialogCancel = 2131296528;
			
			public const int DialogClose = 2131296582;
			
			public const int DialogOk = 2131296527;
			
			public const int DidNotGetResponseTryLater = 2131296394;
			
			public const int Discount = 2131296435;
			
			public const int DiscountPercent = 2131296416;
			
			public const int DomesticMessengerTraffic = 2131296580;
			
			public const int DrawerClose = 2131296398;
			
			public const int DrawerOpen = 2131296397;
			
			public const int Email = 2131296475;
			
			public const int EmailAddress = 2131296438;
			
			public const int EmptyEmailAddress = 2131296439;
			
			public const int EmptyGiftCode = 2131296472;
			
			public const int EmptyImageFromCamera = 2131296666;
			
			public const int EmptyMessageList = 2131296682;
			
			public const int EmptyNotificationList = 2131296681;
			
			public const int EmptyUsageDetailList = 2131296483;
			
			public const int EmptyUsernameOrPassword = 2131296344;
			
			public const int EncKeyExt = 2131296333;
			
			public const int EncKeyInt = 2131296332;
			
			public const int EnergyPromotions = 2131296715;
			
			public const int ErrorCreateImageFromCamera = 2131296670;
			
			public const int ErrorPaymentOnline = 2131296491;
			
			public const int ErrorPaymentUssd = 2131296495;
			
			public const int ExtraTraffic = 2131296562;
			
			public const int FestivalEnergyListEmpty = 2131296718;
			
			public const int FestivalPromotionNotAvailable = 2131296705;
			
			public const int FestivalPromotionTitle = 2131296706;
			
			public const int FestivalServiceListEmpty = 2131296720;
			
			public const int FestivalTrafficListEmpty = 2131296719;
			
			public const int Filter = 2131296590;
			
			public const int FilterLimitedNo = 2131296598;
			
			public const int FilterMonth = 2131296595;
			
			public const int FilterNightly = 2131296599;
			
			public const int FilterNightlyNo = 2131296601;
			
			public const int FilterNightlyYes = 2131296600;
			
			public const int FilterNo = 2131296629;
			
			public const int FilterPrice = 2131296602;
			
			public const int FilterSpeed = 2131296593;
			
			public const int FilterTraffic = 2131296630;
			
			public const int FilterUnlimited = 2131296596;
			
			public const int FilterUnlimitedYes = 2131296597;
			
			public const int FilterYes = 2131296628;
			
			public const int FinishedContractForbidBuyTraffic = 2131296514;
			
			public const int FreeGiftImageDir = 2131296367;
			
			public const int FreeUsageLabel = 2131296459;
			
			public const int FreeUsageTitle = 2131296516;
			
			public const int FromDateLargerThanToDate = 2131296466;
			
			public const int FromDateOlderThanFourWeek = 2131296467;
			
			public const int GetFilterReceipt = 2131296469;
			
			public const int GetFilterUsage = 2131296461;
			
			public const int GetInvoiceError = 2131296447;
			
			public const int GiftCode = 2131296470;
			
			public const int GiftCodeServiceError = 2131296534;
			
			public const int Hello = 2131296323;
			
			public const int HelpDesk = 2131296504;
			
			public const int HighSpeedAgreementLabel = 2131296551;
			
			public const int HighSpeedAgreementLink = 2131296384;
			
			public const int HighSpeedAgreementNotChecked = 2131296552;
			
			public const int Homepage_Energy = 2131296694;
			
			public const int Homepage_Extension = 2131296699;
			
			public const int Homepage_Festival = 2131296701;
			
			public const int Homepage_Financial = 2131296695;
			
			public const int Homepage_Gift = 2131296698;
			
			public const int Homepage_Reports = 2131296696;
			
			public const int Homepage_Reserve = 2131296700;
			
			public const int Homepage_Traffic = 2131296697;
			
			public const int Homepage_Upgrade = 2131296702;
			
			public const int InfoPaymenyActive = 2131296500;
			
			public const int InfoPaymenyCard = 2131296501;
			
			public const int InfoPaymenyPrice = 2131296499;
			
			public const int InfoPaymenyWarning = 2131296498;
			
			public const int InstagramLink = 2131296684;
			
			public const int InstagramLinkTitle = 2131296712;
			
			public const int InstagramTitle = 2131296711;
			
			public const int InternetDisconnect = 2131296343;
			
			public const int InvalidEmailAddress = 2131296440;
			
			public const int InvalidUsernameOrPassword = 2131296345;
			
			public const int InvoiceId = 2131296443;
			
			public const int LastFivePaymentReport = 2131296455;
			
			public const int LastPaymentReport = 2131296454;
			
			public const int LastTenPaymentReport = 2131296456;
			
			public const int LeftArrow = 2131296554;
			
			public const int Login = 2131296328;
			
			public const int LoginTitle = 2131296329;
			
			public const int LoginWaitDialogMessage = 2131296339;
			
			public const int LoginWaitDialogTitle = 2131296338;
			
			public const int MaximumDownloadSpeed = 2131296619;
			
			public const int MembershipIdTitle = 2131296419;
			
			public const int MessageListTitle = 2131296402;
			
			public const int Mobile = 2131296474;
			
			public const int MonthNumber = 2131296594;
			
			public const int NavbarMenu_About = 2131296692;
			
			public const int NavbarMenu_AddUser = 2131296687;
			
			public const int NavbarMenu_Exit = 2131296693;
			
			public const int NavbarMenu_Home = 2131296686;
			
			public const int NavbarMenu_Message = 2131296690;
			
			public const int NavbarMenu_Notification = 2131296691;
			
			public const int NavbarMenu_Reports = 2131296688;
			
			public const int NavbarMenu_Send = 2131296689;
			
			public const int NewUsernameAdded = 2131296346;
			
			public const int NightlyUsageLabel = 2131296458;
			
			public const int NotRegisteredUser = 2131296326;
			
			public const int Notification = 2131296581;
			
			public const int NotificationListTitle = 2131296412;
			
			public const int NotificationTitle = 2131296680;
			
			public const int OfferedService = 2131296410;
			
			public const int OldVersionMustBeDeleted = 2131296671;
			
			public const int OnlinePaymentTitle = 2131296503;
			
			public const int OpenApp = 2131296674;
			
			public const int OpenLinkProblem = 2131296539;
			
			public const int AlriDorLink = 2131296340;
			
			public const int AlriDorMobileLink = 2131296341;
			
			public const int AlriDorSite = 2131296325;
			
			public const int AlriDorWebsite = 2131296547;
			
			public const int AlridorwebsiteTitle = 2131296708;
			
			public const int Password = 2131296331;
			
			public const int PaymentMethod = 2131296484;
			
			public const int PaymentOnline = 2131296485;
			
			public const int PaymentOnlineTitle = 2131296492;
			
			public const int PaymentResultRefresh = 2131296502;
			
			public const int PaymentUssd = 2131296486;
			
			public const int PleaseWait = 2131296535;
			
			public const int PreFactor = 2131296425;
			
			public const int PreviousDebt = 2131296441;
			
			public const int PriceTag = 2131296583;
			
			public const int PriceUnit = 2131296557;
			
			public const int PriceUnitMilion = 2131296558;
			
			public const int PriceUnitRial = 2131296614;
			
			public const int ProgressBarLabel = 2131296653;
			
			public const int ProjectNumber = 2131296334;
			
			public const int PurchaseProduct = 2131296422;
			
			public const int PurchasePromotion = 2131296411;
			
			public const int PurchaseReview = 2131296624;
			
			public const int PurchaseTitle = 2131296404;
			
			public const int PurchaseTrafficTitle = 2131296414;
			
			public const int QuotaWheelUsage = 2131296649;
			
			public const int QuotaWheelUsageServiceError = 2131296646;
			
			public const int QuotaWheelUsageTimeCaption = 2131296648;
			
			public const int QuotaWheelUsageTitle = 2131296650;
			
			public const int QuotaWheelUsageTrafficCaption = 2131296647;
			
			public const int ReceiptReportTitle = 2131296403;
			
			public const int RecoveryPassword = 2131296478;
			
			public const int RecoveryPasswordEmail = 2131296477;
			
			public const int RecoveryPasswordFailed = 2131296480;
			
			public const int RecoveryPasswordMobile = 2131296476;
			
			public const int RecoveryPasswordSuccessful = 2131296479;
			
			public const int RecoveryPasswordTip = 2131296473;
			
			public const int RecoveryPasswordTitle = 2131296327;
			
			public const int RecoveryPasswordUserNameEmpty = 2131296481;
			
			public const int RegisterUserTokenPostwithAppVerPackage = 2131296354;
			
			public const int RegisterVod = 2131296672;
			
			public const int RemainTimePromotion = 2131296556;
			
			public const int RemainTrafficTitle = 2131296521;
			
			public const int RenewBuyNewService = 2131296644;
			
			public const int RenewCurrentService = 2131296643;
			
			public const int RenewCurrentServiceNotPossible = 2131296522;
			
			public const int ReserveContractNotAvailable = 2131296704;
			
			public const int ReservedContractActivateSuccessfully = 2131296677;
			
			public const int ReservedContractActivation = 2131296676;
			
			public const int ReservedContractActivationFailed = 2131296678;
			
			public const int ReviewPurchaseDiscount = 2131296610;
			
			public const int ReviewPurchaseDiscountPrice = 2131296611;
			
			public const int ReviewPurchasePrice = 2131296609;
			
			public const int ReviewPurchasePriceAfterVat = 2131296612;
			
			public const int ReviewPurchaseSummaryDebit = 2131296635;
			
			public const int ReviewPurchaseSummaryDiscount = 2131296632;
			
			public const int ReviewPurchaseSummaryPrice = 2131296631;
			
			public const int ReviewPurchaseSummaryTotalPrice = 2131296633;
			
			public const int ReviewPurchaseSummaryTotalPriceAfterVat = 2131296636;
			
			public const int ReviewPurchaseSummaryVat = 2131296634;
			
			public const int RightArrow = 2131296555;
			
			public const int SelectBank = 2131296487;
			
			public const int SelectBoltonGuide = 2131296721;
			
			public const int SelectDateRange = 2131296453;
			
			public const int SelectEnergyIsEmpty = 2131296617;
			
			public const int SelectService = 2131296620;
			
			public const int SelectServiceCancel = 2131296621;
			
			public const int SelectServiceInActive = 2131296622;
			
			public const int SelectServiceIsEmpty = 2131296616;
			
			public const int SelectServiceIsNotAvailable = 2131296396;
			
			public const int SelectServiceNextStep = 2131296606;
			
			public const int SelectServiceTime = 2131296420;
			
			public const int SelectedServiceFairPolicyDomesticCaption = 2131296640;
			
			public const int SelectedServiceFairPolicyNationalCaption = 2131296641;
			
			public const int SelectedServiceNameCaption = 2131296637;
			
			public const int SelectedServiceTimeCaption = 2131296638;
			
			public const int SelectedServiceTrafficCaption = 2131296639;
			
			public const int SelectedUpgradeServiceLimitation = 2131296626;
			
			public const int SelectedUpgradeServiceTimeout = 2131296625;
			
			public const int SendComment = 2131296543;
			
			public const int SendFileLegalAgentIdCard = 2131296660;
			
			public const int SendFileLegalAgentLetter = 2131296659;
			
			public const int SendFileLegalOfficialCopy = 2131296658;
			
			public const int SendFileLegalOther = 2131296662;
			
			public const int SendFileLegalTitle = 2131296655;
			
			public const int SendFilePersonIdCard = 2131296656;
			
			public const int SendFilePersonOther = 2131296661;
			
			public const int SendFilePersonSign = 2131296657;
			
			public const int SendFilePersonTitle = 2131296654;
			
			public const int SendImageProgressBarLabel = 2131296665;
			
			public const int SendImageToServerComplete = 2131296667;
			
			public const int SendImageToServerError = 2131296668;
			
			public const int ServiceActivateFreeGiftForUser = 2131296366;
			
			public const int ServiceActiveReserveContract = 2131296378;
			
			public const int ServiceBaseAddress = 2131296353;
			
			public const int ServiceCheckOutInvoice = 2131296352;
			
			public const int ServiceCheckOutInvoiceWithOnlinePayment = 2131296362;
			
			public const int ServiceCheckOutShoppingBasketWithOnlinePayment = 2131296375;
			
			public const int ServiceCount = 2131296428;
			
			public const int ServiceCreateShoppingBasket = 2131296374;
			
			public const int ServiceCreateUpgradeShoppingBasket = 2131296381;
			
			public const int ServiceDetail = 2131296424;
			
			public const int ServiceGetAllActiveFreeGiftForUser = 2131296365;
			
			public const int ServiceGetAllSectionActiveState = 2131296369;
			
			public const int ServiceGetAppVersion = 2131296364;
			
			public const int ServiceGetBanners = 2131296379;
			
			public const int ServiceGetDirectLoginUrl = 2131296377;
			
			public const int ServiceGetMessageList = 2131296350;
			
			public const int ServiceGetPaymentProviders = 2131296361;
			
			public const int ServiceGetReceiptsReportCount = 2131296357;
			
			public const int ServiceGetServices = 2131296373;
			
			public const int ServiceGetUpgradeService = 2131296380;
			
			public const int ServiceGetUsageReportTick = 2131296355;
			
			public const int ServiceGetUsageReportTwoDaysTick = 2131296356;
			
			public const int ServiceGetUserNotificationList = 2131296371;
			
			public const int ServiceGetUserState = 2131296372;
			
			public const int ServiceGetUserState2 = 2131296382;
			
			public const int ServiceMunicipalityTax = 2131296433;
			
			public const int ServiceName = 2131296427;
			
			public const int ServiceNameTitle = 2131296418;
			
			public const int ServiceNotificationClicked = 2131296370;
			
			public const int ServicePasswordRecovery = 2131296359;
			
			public const int ServicePromotions = 2131296717;
			
			public const int ServiceReadMessage = 2131296351;
			
			public const int ServiceRegisterGiftCode = 2131296358;
			
			public const int ServiceRegisterSendComment = 2131296360;
			
			public const int ServiceRemoveUserToken = 2131296368;
			
			public const int ServiceTax = 2131296432;
			
			public const int ServiceTime = 2131296408;
			
			public const int ServiceTotalPayment = 2131296431;
			
			public const int ServiceTotalPrice = 2131296430;
			
			public const int ServiceTotalPriceBeforeDiscount = 2131296434;
			
			public const int ServiceTraffic = 2131296407;
			
			public const int ServiceType = 2131296406;
			
			public const int ServiceUnitPrice = 2131296429;
			
			public const int ServiceUploadImage = 2131296376;
			
			public const int ServiceValidateUser = 2131296348;
			
			public const int ServiceValidateUserWithToken = 2131296349;
			
			public const int SevenDayUsage = 2131296452;
			
			public const int ShowServiceDetail = 2131296421;
			
			public const int ShowUsageDetail = 2131296526;
			
			public const int SmartSelect = 2131296584;
			
			public const int Speed = 2131296592;
			
			public const int TelegramLink = 2131296683;
			
			public const int TelegramLinkTitle = 2131296714;
			
			public const int TelegramTitle = 2131296713;
			
			public const int Time = 2131296608;
			
			public const int ToDateLargerThanCurrentDate = 2131296468;
			
			public const int ToolbarBasket = 2131296512;
			
			public const int ToolbarBuildYourself = 2131296510;
			
			public const int ToolbarBuy = 2131296506;
			
			public const int ToolbarContact = 2131296508;
			
			public const int ToolbarGift = 2131296511;
			
			public const int ToolbarHome = 2131296505;
			
			public const int ToolbarReport = 2131296507;
			
			public const int ToolbarTraffic = 2131296509;
			
			public const int TopupTitle = 2131296707;
			
			public const int TotalPriceCaption = 2131296613;
			
			public const int TotalUsageTitle = 2131296517;
			
			public const int Traffic = 2131296607;
			
			public const int TrafficCaptionUnit = 2131296524;
			
			public const int TrafficLabel = 2131296530;
			
			public const int TrafficPromotions = 2131296716;
			
			public const int TrafficSelect = 2131296415;
			
			public const int TrafficTransfer = 2131296417;
			
			public const int TrafficUnit = 2131296627;
			
			public const int TwoDayUsage = 2131296451;
			
			public const int UnderFreeTitle = 2131296519;
			
			public const int Unlimited = 2131296532;
			
			public const int UnlimitedUserForbidBuyTraffic = 2131296513;
			
			public const int UpgradeService = 2131296685;
			
			public const int UpgradeServiceIsNotAvailable = 2131296395;
			
			public const int UploadIsFree = 2131296518;
			
			public const int UsageDetailList = 2131296482;
			
			public const int UsageReportDate = 2131296575;
			
			public const int UsageReportDownload = 2131296574;
			
			public const int UsageReportDownloadUpload = 2131296576;
			
			public const int UsageReportFreeDownload = 2131296573;
			
			public const int UsageReportFreeDownloadUpload = 2131296577;
			
			public const int UsageReportFreeUpload = 2131296571;
			
			public const int UsageReportFreeUsage = 2131296567;
			
			public const int UsageReportIranDownload = 2131296569;
			
			public const int UsageReportIsgFreeTraffic = 2131296578;
			
			public const int UsageReportIsgUploadTraffic = 2131296579;
			
			public const int UsageReportNationalDownload = 2131296568;
			
			public const int UsageReportRemainIranTraffic = 2131296570;
			
			public const int UsageReportRemainNationalTraffic = 2131296566;
			
			public const int UsageReportSessionTime = 2131296563;
			
			public const int UsageReportStartTime = 2131296564;
			
			public const int UsageReportStopTime = 2131296565;
			
			public const int UsageReportTitle = 2131296523;
			
			public const int UsageReportUpload = 2131296572;
			
			public const int UserIsNotActive = 2131296520;
			
			public const int UserName = 2131296330;
			
			public const int UserNameTag = 2131296724;
			
			public const int Ussd724 = 2131296488;
			
			public const int Ussd780 = 2131296489;
			
			public const int UssdCode = 2131296445;
			
			public const int UssdLimitPaymentAmountError = 2131296448;
			
			public const int UssdPay = 2131296446;
			
			public const int UssdPayCode = 2131296449;
			
			public const int UssdPayCode2 = 2131296450;
			
			public const int UssdPayCode724 = 2131296496;
			
			public const int UssdPayCode780 = 2131296497;
			
			public const int Vat = 2131296623;
			
			public const int Version = 2131296335;
			
			public const int WarningReservedContractActivation = 2131296679;
			
			public const int WelcomeUser = 2131296342;
			
			public const int WrongFromDate = 2131296464;
			
			public const int WrongToDate = 2131296465;
			
			public const int abc_action_bar_home_description = 2131296282;
			
			public const int abc_action_bar_home_description_format = 2131296283;
			
			public const int abc_action_bar_home_subtitle_description_format = 2131296284;
			
			public const int abc_action_bar_up_description = 2131296285;
			
			public const int abc_action_menu_overflow_description = 2131296286;
			
			public const int abc_action_mode_done = 2131296287;
			
			public const int abc_activity_chooser_view_see_all = 2131296288;
			
			public const int abc_activitychooserview_choose_application = 2131296289;
			
			public const int abc_capital_off = 2131296290;
			
			public const int abc_capital_on = 2131296291;
			
			public const int abc_font_family_body_1_material = 2131296303;
			
			public const int abc_font_family_body_2_material = 2131296304;
			
			public const int abc_font_family_button_material = 2131296305;
			
			public const int abc_font_family_caption_material = 2131296306;
			
			public const int abc_font_family_display_1_material = 2131296307;
			
			public const int abc_font_family_display_2_material = 2131296308;
			
			public const int abc_font_family_display_3_material = 2131296309;
			
			public const int abc_font_family_display_4_material = 2131296310;
			
			public const int abc_font_family_headline_material = 2131296311;
			
			public const int abc_font_family_menu_material = 2131296312;
			
			public const int abc_font_family_subhead_material = 2131296313;
			
			public const int abc_font_family_title_material = 2131296314;
			
			public const int abc_search_hint = 2131296292;
			
			public const int abc_searchview_description_clear = 2131296293;
			
			public const int abc_searchview_description_query = 2131296294;
			
			public const int abc_searchview_description_search = 2131296295;
			
			public const int abc_searchview_description_submit = 2131296296;
			
			public const int abc_searchview_description_voice = 2131296297;
			
			public const int abc_shareactionprovider_share_with = 2131296298;
			
			public const int abc_shareactionprovider_share_with_application = 2131296299;
			
			public const int abc_toolbar_collapse_description = 2131296300;
			
			public const int action_drawer = 2131296401;
			
			public const int action_websearch = 2131296400;
			
			public const int app_not_available = 2131296399;
			
			public const int appbar_scrolling_view_behavior = 2131296315;
			
			public const int basket = 2131296585;
			
			public const int bottom_sheet_behavior = 2131296316;
			
			public const int btnBilling = 2131296388;
			
			public const int btnEvents = 2131296389;
			
			public const int btnGift = 2131296387;
			
			public const int btnHelp = 2131296390;
			
			public const int btnServices = 2131296385;
			
			public const int btnSolutions = 2131296386;
			
			public const int callbackUrl = 2131296363;
			
			public const int cancelfilterbutton = 2131296605;
			
			public const int character_counter_pattern = 2131296317;
			
			public const int common_google_play_services_enable_button = 2131296265;
			
			public const int common_google_play_services_enable_text = 2131296266;
			
			public const int common_google_play_services_enable_title = 2131296267;
			
			public const int common_google_play_services_install_button = 2131296268;
			
			public const int common_google_play_services_install_text = 2131296269;
			
			public const int common_google_play_services_install_title = 2131296270;
			
			public const int common_google_play_services_notification_ticker = 2131296271;
			
			public const int common_google_play_services_unknown_issue = 2131296264;
			
			public const int common_google_play_services_unsupported_text = 2131296272;
			
			public const int common_google_play_services_update_button = 2131296273;
			
			public const int common_google_play_services_update_text = 2131296274;
			
			public const int common_google_play_services_update_title = 2131296275;
			
			public const int common_google_play_services_updating_text = 2131296276;
			
			public const int common_google_play_services_wear_update_text = 2131296277;
			
			public const int common_open_on_phone = 2131296278;
			
			public const int common_signin_button_text = 2131296279;
			
			public const int common_signin_button_text_long = 2131296280;
			
			public const int default_web_client_id = 2131296258;
			
			public const int disconnectline1 = 2131296391;
			
			public const int disconnectline2 = 2131296392;
			
			public const int fcm_fallback_notification_channel_label = 2131296281;
			
			public const int filterbutton = 2131296591;
			
			public const int firebase_database_url = 2131296259;
			
			public const int fromDate = 2131296462;
			
			public const int gcm_defaultSenderId = 2131296256;
			
			public const int gcm_fallback_notification_channel_label = 2131296263;
			
			public const int google_api_key = 2131296260;
			
			public const int google_app_id = 2131296257;
			
			public const int google_crash_reporting_api_key = 2131296261;
			
			public const int google_storage_bucket = 2131296262;
			
			public const int labelFrom = 2131296603;
			
			public const int labelTo = 2131296604;
			
			public const int openCamera = 2131296663;
			
			public const int password_toggle_content_description = 2131296318;
			
			public const int path_password_eye = 2131296319;
			
			public const int path_password_eye_mask_strike_through = 2131296320;
			
			public const int path_password_eye_mask_visible = 2131296321;
			
			public const int path_password_strike_through = 2131296322;
			
			public const int retry = 2131296393;
			
			public const int search_menu_title = 2131296301;
			
			public const int sendImage = 2131296664;
			
			public const int status_bar_notification_info_overflow = 2131296302;
			
			public const int toDate = 2131296463;
			
			public const int HomeExitMessage = 2131300096;
			
			public const int AccessToken = 2131296726;
			
			public const int ApiKey = 2131296727;
			
			public const int ApiKeyCheckOut = 2131296728;
			
			public const int ApiKeyPaymentProviders = 2131296729;
			
			public const int ApiMethod_GetServices = 2131296730;
			
			public const int ApiMethod_GetUpgradeService = 2131296731;
			
			public const int ApiMethod_GetUserState = 2131296732;
			
			public const int ApiMethod_GetUserStateForUser = 2131296733;
			
			public const int BaseURLClient = 2131296734;
			
			public const int BoltonSelectedIsDenied = 2131296735;
			
			public const int CE17 = 2131296736;
			
			public const int CE20 = 2131296737;
			
			public const int CM11 = 2131296738;
			
			public const int CM12 = 2131296739;
			
			public const int Commands_GetProductVersion_URL = 2131296740;
			
			public const int Commands_ValidateUser_URL = 2131296741;
			
			public const int CommonErrorMessage = 2131296742;
			
			public const int CrmUri = 2131296743;
			
			public const int CrmUri_123 = 2131296744;
			
			public const int CrmUri_mobile = 2131296745;
			
			public const int DiscountFrom = 2131296746;
			
			public const int DiscountUntil = 2131296747;
			
			public const int E23 = 2131296748;
			
			public const int EmptyGiftCodeMessage = 2131296749;
			
			public const int ErrorOnConnecting = 2131296750;
			
			public const int ErrorTimeOut = 2131296751;
			
			public const int FromColon = 2131296752;
			
			public const int IsgUploadCaption = 2131296753;
			
			public const int MessengerTrafficCaption = 2131296754;
			
			public const int NoDiscount = 2131296755;
			
			public const int NoTrafficLimit = 2131296756;
			
			public const int Percent = 2131296757;
			
			public const int PleaseSelectServiceAgain = 2131296758;
			
			public const int QuotaCaption = 2131296759;
			
			public const int ReceiptReport = 2131296760;
			
			public const int RemainTimeCaption = 2131296761;
			
			public const int RemoveUserListMessage = 2131296762;
			
			public const int ReserveContractUnAvailableMessage = 2131296763;
			
			public const int ToColon = 2131296764;
			
			public const int TopupSelect = 2131296765;
			
			public const int TopupSelectedCancell = 2131296766;
			
			public const int TrafficUsededsUsageCaption = 2131296767;
			
			public const int UAF3 = 2131296768;
			
			public const int UAF4 = 2131296769;
			
			public const int UAF5 = 2131296770;
			
			public const int UsageCaption = 2131296771;
			
			public const int ValidUpgradeServiceNotFoundMessage = 2131296772;
			
			public const int ValidateUser_PassParam = 2131296773;
			
			public const int YouAreInHignestServiceStateInThisService = 2131296774;
			
			public const int activeReserveContractMessage = 2131296775;
			
			public const int apiDomain = 2131296776;
			
			public const int baseAddress = 2131296777;
			
			public const int button_buypackage = 2131296778;
			
			public const int button_buypackage_select_bolton = 2131296779;
			
			public const int emptyEnergyListMessage = 2131296780;
			
			public const int emptyServiceListMessage = 2131296781;
			
			public const int emptyTrafficListMessage = 2131296782;
			
			public const int erorr_image_send = 2131296783;
			
			public const int erorr_in_createFileImage = 2131296784;
			
			public const int errGetList = 2131296785;
			
			public const int errNetwork = 2131296786;
			
			public const int errok1 = 2131296787;
			
			public const int errorOnOpenWebview = 2131296788;
			
			public const int errorOnPaymentServiceResult = 2131296789;
			
			public const int imageLegalAgentIdCard = 2131296790;
			
			public const int imageLegalAgentLetter = 2131296791;
			
			public const int imageLegalOfficialCopy = 2131296792;
			
			public const int imageLegalOther = 2131296793;
			
			public const int imagePersonIdCard = 2131296794;
			
			public const int imagePersonOther = 2131296795;
			
			public const int imagePersonSign = 2131296796;
			
			public const int image_send_successfully = 2131296797;
			
			public const int jaz5 = 2131296798;
			
			public const int jaz6 = 2131296799;
			
			public const int jaz7 = 2131296800;
			
			public const int jaz8 = 2131296801;
			
			public const int jaz9 = 2131296802;
			
			public const int kUserUsageReportByDurationFunctionKey = 2131296803;
			
			public const int kUserUsageReportFunctionKey = 2131296804;
			
			public const int key10 = 2131296805;
			
			public const int lblExclusiveApp = 2131296806;
			
			public const int lblNewVersionAvailable = 2131296807;
			
			public const int lblPingHostName = 2131296808;
			
			public const int lblUnknownError = 2131296809;
			
			public const int lblWibsiteRootLink = 2131296810;
			
			public const int loaoding = 2131296811;
			
			public const int menu_item_message = 2131296812;
			
			public const int msg106 = 2131296813;
			
			public const int msg107 = 2131296814;
			
			public const int msg81 = 2131296815;
			
			public const int msg82 = 2131296816;
			
			public const int msg83 = 2131296817;
			
			public const int msg99 = 2131296818;
			
			public const int msgDataUsage = 2131296819;
			
			public const int msgDataUsageCheck = 2131296820;
			
			public const int msgDataUsageCheckDateMonth1 = 2131296821;
			
			public const int msgDataUsageCheckDateMonth2 = 2131296822;
			
			public const int msgDataUsageDateToFuture = 2131296823;
			
			public const int msgDataUsageEmptyList = 2131296824;
			
			public const int msgIncompleteLogin = 2131296825;
			
			public const int msgWrongUPLogin = 2131296826;
			
			public const int notifications = 2131296827;
			
			public const int parsbazarurl = 2131296828;
			
			public const int reallyActiveReserveContractMessage = 2131296829;
			
			public const int select_image = 2131296830;
			
			public const int serviceNotAvailable = 2131296831;
			
			public const int servicesReasonNoInternet = 2131296832;
			
			public const int strErrorNotAcceptedHighSpeedRule = 2131296833;
			
			public const int strErrorNotAcceptedRule = 2131296834;
			
			public const int strMessageLoginVodTest = 2131296835;
			
			public const int str_Create_Shopping_Basket = 2131296836;
			
			public const int str_Create_Upgrade_Shopping_Basket = 2131296837;
			
			public const int str_register_vod = 2131296838;
			
			public const int str_rules_fast_service = 2131296839;
			
			public const int str_servic_aggrement_url = 2131296840;
			
			public const int successfulCancelCurrentActiveContract = 2131296841;
			
			public const int telegramcontacturl = 2131296842;
			
			public const int timeOut = 2131296843;
			
			public const int unsuccessfulCancelCurrentActiveContract = 2131296844;
			
			public const int upgradeTimeOut = 2131296845;
			
			public const int urlActionGetLastVersion = 2131296846;
			
			public const int urlActionSaveMessage = 2131296847;
			
			public const int urlActionUserIsValid = 2131296848;
			
			public const int urlActionUserIsValid2 = 2131296849;
			
			public const int urlGetAlriDorServices = 2131296850;
			
			public const int urlGetMessage = 2131296851;
			
			public const int urlPaymentResult = 2131296852;
			
			public const int whatsappcontaclurl = 2131296853;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
