#pragma warning disable 1591

namespace Alridor {
	
	
	public partial class Resource {
		
		public partial class Array {
			
			// aapt resource value: 0x7f070000
			public const int service_filter_month = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int service_filter_speed = 2131165185;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		public partial class Color {
			
			// aapt resource value: 0x7f0b00d8
			public const int main_color_blue = 2131427544;
			
		}
		
		public partial class Dimension {
			
			// aapt resource value: 0x7f0c016a
			public const int button_corner_radius = 2131493226;
			
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f0201c3
			public const int BackW = 2130837955;
			
			// aapt resource value: 0x7f0201c4
			public const int background_gray = 2130837956;
			
			// aapt resource value: 0x7f0201c5
			public const int background_white = 2130837957;
			
			// aapt resource value: 0x7f0201c6
			public const int bankAsanPardokht_logo = 2130837958;
			
			// aapt resource value: 0x7f0201c7
			public const int bankKhavarMianeh_logo = 2130837959;
			
			// aapt resource value: 0x7f0201c8
			public const int bankSaderat_logo = 2130837960;
			
			// aapt resource value: 0x7f0201c9
			public const int bankSamanP_logo = 2130837961;
			
			// aapt resource value: 0x7f0201ca
			public const int bankSina_logo = 2130837962;
			
			// aapt resource value: 0x7f0201cb
			public const int bankTejoratP_logo = 2130837963;
			
			// aapt resource value: 0x7f0201cc
			public const int bankeghtesadnovin_logo = 2130837964;
			
			// aapt resource value: 0x7f0201cd
			public const int bankmelat_logo = 2130837965;
			
			// aapt resource value: 0x7f0201ce
			public const int bankmelli_logo = 2130837966;
			
			// aapt resource value: 0x7f0201cf
			public const int bankpasargad_logo = 2130837967;
			
			// aapt resource value: 0x7f0201d0
			public const int banksepah_logo = 2130837968;
			
			// aapt resource value: 0x7f0201d1
			public const int btn_blue = 2130837969;
			
			// aapt resource value: 0x7f0201d2
			public const int btn_gray = 2130837970;
			
			// aapt resource value: 0x7f0201d3
			public const int field_bg = 2130837971;
			
			// aapt resource value: 0x7f0201d4
			public const int field_bg_empty = 2130837972;
			
			// aapt resource value: 0x7f0201d5
			public const int ic_bolton_background2 = 2130837973;
			
			// aapt resource value: 0x7f0201d6
			public const int ic_bolton_background2_select = 2130837974;
			
			// aapt resource value: 0x7f0201d7
			public const int ic_icon_GB = 2130837975;
			
			// aapt resource value: 0x7f0201d8
			public const int ic_icon_GB_inselect_bolton = 2130837976;
			
			// aapt resource value: 0x7f0201d9
			public const int ic_stat_notify = 2130837977;
			
			// aapt resource value: 0x7f0201da
			public const int onlinepayment_logo = 2130837978;
			
			// aapt resource value: 0x7f0201db
			public const int parsianbank_logo = 2130837979;
			
			// aapt resource value: 0x7f0201dc
			public const int readmessage20 = 2130837980;
			
			// aapt resource value: 0x7f0201dd
			public const int select_bolton_layout_body = 2130837981;
			
			// aapt resource value: 0x7f0201de
			public const int select_bolton_layout_body_select = 2130837982;
			
		}
		
		public partial class Font {
			
			// aapt resource value: 0x7f040004
			public const int IRANSans = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int IRANSansBold = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int IRANSansLight = 2130968582;
			
		}
		
		public partial class Id {
			
			// aapt resource value: 0x7f0d0400
			public const int ADmarquee_image = 2131559424;
			
			// aapt resource value: 0x7f0d0401
			public const int AdvertiseViewPager = 2131559425;
			
			// aapt resource value: 0x7f0d0402
			public const int CardView = 2131559426;
			
			// aapt resource value: 0x7f0d0403
			public const int CustomerName = 2131559427;
			
			// aapt resource value: 0x7f0d0404
			public const int EnergyMenu = 2131559428;
			
			// aapt resource value: 0x7f0d0405
			public const int FestivalMenu = 2131559429;
			
			// aapt resource value: 0x7f0d0406
			public const int FromDay = 2131559430;
			
			// aapt resource value: 0x7f0d0407
			public const int FromMonth = 2131559431;
			
			// aapt resource value: 0x7f0d0408
			public const int FromYear = 2131559432;
			
			// aapt resource value: 0x7f0d0409
			public const int GiftMenu = 2131559433;
			
			// aapt resource value: 0x7f0d040a
			public const int ImageViewReadingStatus = 2131559434;
			
			// aapt resource value: 0x7f0d040b
			public const int IsgFreeTraffic_Unit = 2131559435;
			
			// aapt resource value: 0x7f0d040c
			public const int IsgFreeTraffic_value = 2131559436;
			
			// aapt resource value: 0x7f0d040d
			public const int ProfileName = 2131559437;
			
			// aapt resource value: 0x7f0d040e
			public const int QuotaTrafficWheelLayout = 2131559438;
			
			// aapt resource value: 0x7f0d040f
			public const int QuotaTrafficWheelLayoutForOpenQoutaTypes = 2131559439;
			
			// aapt resource value: 0x7f0d0410
			public const int QuotaWheelLayout = 2131559440;
			
			// aapt resource value: 0x7f0d0411
			public const int Remain_Usage_layout = 2131559441;
			
			// aapt resource value: 0x7f0d0412
			public const int Remain_Usage_value = 2131559442;
			
			// aapt resource value: 0x7f0d0413
			public const int Remain_Usage_value_Unit = 2131559443;
			
			// aapt resource value: 0x7f0d0414
			public const int ReportsMenu = 2131559444;
			
			// aapt resource value: 0x7f0d0415
			public const int ReservedContracrMenu = 2131559445;
			
			// aapt resource value: 0x7f0d0416
			public const int ServiceExtendMenu = 2131559446;
			
			// aapt resource value: 0x7f0d0417
			public const int ToDay = 2131559447;
			
			// aapt resource value: 0x7f0d0418
			public const int ToMonth = 2131559448;
			
			// aapt resource value: 0x7f0d0419
			public const int ToYear = 2131559449;
			
			// aapt resource value: 0x7f0d041a
			public const int Total_Usage_Unit = 2131559450;
			
			// aapt resource value: 0x7f0d041b
			public const int Total_Usage_value = 2131559451;
			
			// aapt resource value: 0x7f0d041c
			public const int TrafficMenu = 2131559452;
			
			// aapt resource value: 0x7f0d041d
			public const int UpgradeSpeedMenu = 2131559453;
			
			// aapt resource value: 0x7f0d041e
			public const int UsageProgressBar = 2131559454;
			
			// aapt resource value: 0x7f0d041f
			public const int Usage_Unit = 2131559455;
			
			// aapt resource value: 0x7f0d0420
			public const int Usage_value = 2131559456;
			
			// aapt resource value: 0x7f0d0421
			public const int bankProviderGrid = 2131559457;
			
			// aapt resource value: 0x7f0d0422
			public const int btnAccetpHighSpeedRules = 2131559458;
			
			// aapt resource value: 0x7f0d0423
			public const int btnAccetpRules = 2131559459;
			
			// aapt resource value: 0x7f0d0424
			public const int btnApply = 2131559460;
			
			// aapt resource value: 0x7f0d0425
			public const int btnBack = 2131559461;
			
			// aapt resource value: 0x7f0d0426
			public const int btnClose = 2131559462;
			
			// aapt resource value: 0x7f0d0427
			public const int btnEditEmail = 2131559463;
			
			// aapt resource value: 0x7f0d0428
			public const int btnEnergyMenu = 2131559464;
			
			// aapt resource value: 0x7f0d0429
			public const int btnFestivalMenu = 2131559465;
			
			// aapt resource value: 0x7f0d042a
			public const int btnFilterService = 2131559466;
			
			// aapt resource value: 0x7f0d042b
			public const int btnGiftMenu = 2131559467;
			
			// aapt resource value: 0x7f0d042c
			public const int btnRefreshReport = 2131559468;
			
			// aapt resource value: 0x7f0d042d
			public const int btnReportsMenu = 2131559469;
			
			// aapt resource value: 0x7f0d042e
			public const int btnReservedContracrMenu = 2131559470;
			
			// aapt resource value: 0x7f0d042f
			public const int btnRetryPayment = 2131559471;
			
			// aapt resource value: 0x7f0d0430
			public const int btnSend = 2131559472;
			
			// aapt resource value: 0x7f0d0431
			public const int btnServiceExtendMenu = 2131559473;
			
			// aapt resource value: 0x7f0d0432
			public const int btnShowDiagram = 2131559474;
			
			// aapt resource value: 0x7f0d0433
			public const int btnTrafficMenu = 2131559475;
			
			// aapt resource value: 0x7f0d0434
			public const int btnUpgradeSpeedMenu = 2131559476;
			
			// aapt resource value: 0x7f0d0435
			public const int btnUsageDetail = 2131559477;
			
			// aapt resource value: 0x7f0d0436
			public const int btnlogin = 2131559478;
			
			// aapt resource value: 0x7f0d0437
			public const int buttonCancel = 2131559479;
			
			// aapt resource value: 0x7f0d0438
			public const int buttonEnergy = 2131559480;
			
			// aapt resource value: 0x7f0d0439
			public const int buttonOk = 2131559481;
			
			// aapt resource value: 0x7f0d043a
			public const int buttonService = 2131559482;
			
			// aapt resource value: 0x7f0d043b
			public const int buttonTakePicture = 2131559483;
			
			// aapt resource value: 0x7f0d043c
			public const int buttonTraffic = 2131559484;
			
			// aapt resource value: 0x7f0d043d
			public const int buttonUpload = 2131559485;
			
			// aapt resource value: 0x7f0d043e
			public const int conTopUpDetailBox = 2131559486;
			
			// aapt resource value: 0x7f0d043f
			public const int energyText = 2131559487;
			
			// aapt resource value: 0x7f0d0440
			public const int hdnExpiredDateLayout = 2131559488;
			
			// aapt resource value: 0x7f0d0441
			public const int imageView1 = 2131559489;
			
			// aapt resource value: 0x7f0d0442
			public const int imageViewDiscount = 2131559490;
			
			// aapt resource value: 0x7f0d0443
			public const int image_logo = 2131559491;
			
			// aapt resource value: 0x7f0d0444
			public const int imgBanner = 2131559492;
			
			// aapt resource value: 0x7f0d0445
			public const int imgCurrentIsgUser = 2131559493;
			
			// aapt resource value: 0x7f0d0446
			public const int imgDeleteIsgUser = 2131559494;
			
			// aapt resource value: 0x7f0d0447
			public const int imgbtnPaymentReportLast = 2131559495;
			
			// aapt resource value: 0x7f0d0448
			public const int imgbtnPaymentReportLastFive = 2131559496;
			
			// aapt resource value: 0x7f0d0449
			public const int imgbtnPaymentReportLastTen = 2131559497;
			
			// aapt resource value: 0x7f0d044a
			public const int imgbtnQuotaWheelUsage = 2131559498;
			
			// aapt resource value: 0x7f0d044b
			public const int imgbtnUsageReportSelectDay = 2131559499;
			
			// aapt resource value: 0x7f0d044c
			public const int imgbtnUsageReportSevenDay = 2131559500;
			
			// aapt resource value: 0x7f0d044d
			public const int imgbtnUsageReportTwoDay = 2131559501;
			
			// aapt resource value: 0x7f0d044e
			public const int layoutServiceTitle = 2131559502;
			
			// aapt resource value: 0x7f0d044f
			public const int lblBuyService = 2131559503;
			
			// aapt resource value: 0x7f0d0450
			public const int lblCheck = 2131559504;
			
			// aapt resource value: 0x7f0d0451
			public const int lblForgetPassword = 2131559505;
			
			// aapt resource value: 0x7f0d0452
			public const int lblFreeTraffic = 2131559506;
			
			// aapt resource value: 0x7f0d0453
			public const int lblFreeTrafficUsage = 2131559507;
			
			// aapt resource value: 0x7f0d0454
			public const int lblFullName = 2131559508;
			
			// aapt resource value: 0x7f0d0455
			public const int lblGigabyte = 2131559509;
			
			// aapt resource value: 0x7f0d0456
			public const int lblMonth = 2131559510;
			
			// aapt resource value: 0x7f0d0457
			public const int lblNoDataFound = 2131559511;
			
			// aapt resource value: 0x7f0d0458
			public const int lblPrize = 2131559512;
			
			// aapt resource value: 0x7f0d0459
			public const int lblSpeed = 2131559513;
			
			// aapt resource value: 0x7f0d045a
			public const int lblTo = 2131559514;
			
			// aapt resource value: 0x7f0d045b
			public const int lblTo2 = 2131559515;
			
			// aapt resource value: 0x7f0d045c
			public const int lblToman = 2131559516;
			
			// aapt resource value: 0x7f0d045d
			public const int lblUnlimitedUsage = 2131559517;
			
			// aapt resource value: 0x7f0d045e
			public const int lblUsageRemain = 2131559518;
			
			// aapt resource value: 0x7f0d045f
			public const int lbl_login_title = 2131559519;
			
			// aapt resource value: 0x7f0d0460
			public const int linearLateryGiftCaption = 2131559520;
			
			// aapt resource value: 0x7f0d0461
			public const int linearLayoutText = 2131559521;
			
			// aapt resource value: 0x7f0d0462
			public const int linearLayout_loading = 2131559522;
			
			// aapt resource value: 0x7f0d0463
			public const int linearReviewPurchaseBills = 2131559523;
			
			// aapt resource value: 0x7f0d0464
			public const int listNotification = 2131559524;
			
			// aapt resource value: 0x7f0d0465
			public const int listView1 = 2131559525;
			
			// aapt resource value: 0x7f0d0466
			public const int llDataUsageFree = 2131559526;
			
			// aapt resource value: 0x7f0d0467
			public const int llIsgUser = 2131559527;
			
			// aapt resource value: 0x7f0d0468
			public const int llPaymentDetail = 2131559528;
			
			// aapt resource value: 0x7f0d0469
			public const int llPaymentResult = 2131559529;
			
			// aapt resource value: 0x7f0d046a
			public const int ll_updated_content = 2131559530;
			
			// aapt resource value: 0x7f0d046b
			public const int lnlyBazar = 2131559531;
			
			// aapt resource value: 0x7f0d046c
			public const int lnlyCall = 2131559532;
			
			// aapt resource value: 0x7f0d046d
			public const int lnlyContainer = 2131559533;
			
			// aapt resource value: 0x7f0d046e
			public const int lnlyTelegram = 2131559534;
			
			// aapt resource value: 0x7f0d046f
			public const int lnlyWhatsapp = 2131559535;
			
			// aapt resource value: 0x7f0d0470
			public const int lstBoltOn = 2131559536;
			
			// aapt resource value: 0x7f0d0471
			public const int lstMessage = 2131559537;
			
			// aapt resource value: 0x7f0d0472
			public const int lstNotification = 2131559538;
			
			// aapt resource value: 0x7f0d0473
			public const int lstService = 2131559539;
			
			// aapt resource value: 0x7f0d0474
			public const int lstTraffic = 2131559540;
			
			// aapt resource value: 0x7f0d0475
			public const int ltrlayout = 2131559541;
			
			// aapt resource value: 0x7f0d0476
			public const int mainFrameLayout = 2131559542;
			
			// aapt resource value: 0x7f0d0477
			public const int panelLegalAgentIdCard = 2131559543;
			
			// aapt resource value: 0x7f0d0478
			public const int panelLegalAgentLetter = 2131559544;
			
			// aapt resource value: 0x7f0d0479
			public const int panelLegalOfficialCopy = 2131559545;
			
			// aapt resource value: 0x7f0d047a
			public const int panelLegalOther = 2131559546;
			
			// aapt resource value: 0x7f0d047b
			public const int panelPersonIdCard = 2131559547;
			
			// aapt resource value: 0x7f0d047c
			public const int panelPersonOther = 2131559548;
			
			// aapt resource value: 0x7f0d047d
			public const int panelPersonSign = 2131559549;
			
			// aapt resource value: 0x7f0d047e
			public const int panelPrivacyPolicyRequirementsLegal = 2131559550;
			
			// aapt resource value: 0x7f0d047f
			public const int panelRegRequirementsPerson = 2131559551;
			
			// aapt resource value: 0x7f0d0480
			public const int pass = 2131559552;
			
			// aapt resource value: 0x7f0d0481
			public const int passwordCover = 2131559553;
			
			// aapt resource value: 0x7f0d0482
			public const int prgUsageData = 2131559554;
			
			// aapt resource value: 0x7f0d0483
			public const int prgUsageDays = 2131559555;
			
			// aapt resource value: 0x7f0d0484
			public const int progressBarRoundDater = 2131559556;
			
			// aapt resource value: 0x7f0d0485
			public const int progressBarRoundTraffic = 2131559557;
			
			// aapt resource value: 0x7f0d0486
			public const int quotaWheelGrid = 2131559558;
			
			// aapt resource value: 0x7f0d0487
			public const int rvSelectBoltonForBuy = 2131559559;
			
			// aapt resource value: 0x7f0d0488
			public const int rvSelectService = 2131559560;
			
			// aapt resource value: 0x7f0d0489
			public const int serviceText = 2131559561;
			
			// aapt resource value: 0x7f0d048a
			public const int submitText = 2131559562;
			
			// aapt resource value: 0x7f0d048b
			public const int textCloseAccount = 2131559563;
			
			// aapt resource value: 0x7f0d048c
			public const int textCurrnetServiceDuration = 2131559564;
			
			// aapt resource value: 0x7f0d048d
			public const int textCurrnetServiceDurationLabel = 2131559565;
			
			// aapt resource value: 0x7f0d048e
			public const int textCurrnetServicePrice = 2131559566;
			
			// aapt resource value: 0x7f0d048f
			public const int textCurrnetServicePriceLabel = 2131559567;
			
			// aapt resource value: 0x7f0d0490
			public const int textCurrnetServiceSpeed = 2131559568;
			
			// aapt resource value: 0x7f0d0491
			public const int textCurrnetServiceSpeedLabel = 2131559569;
			
			// aapt resource value: 0x7f0d0492
			public const int textCurrnetServiceTitle = 2131559570;
			
			// aapt resource value: 0x7f0d0493
			public const int textCurrnetServiceTitleLabel = 2131559571;
			
			// aapt resource value: 0x7f0d0494
			public const int textCurrnetServiceTraffic = 2131559572;
			
			// aapt resource value: 0x7f0d0495
			public const int textCurrnetServiceTrafficLabel = 2131559573;
			
			// aapt resource value: 0x7f0d0496
			public const int textExtendAccount = 2131559574;
			
			// aapt resource value: 0x7f0d0497
			public const int textReserveContract = 2131559575;
			
			// aapt resource value: 0x7f0d0498
			public const int textSelectTopUpClick = 2131559576;
			
			// aapt resource value: 0x7f0d0499
			public const int textServiceExtendTitle = 2131559577;
			
			// aapt resource value: 0x7f0d049a
			public const int textShowImageTitle = 2131559578;
			
			// aapt resource value: 0x7f0d049b
			public const int textShowServiceTitle = 2131559579;
			
			// aapt resource value: 0x7f0d049c
			public const int textUpgradeService = 2131559580;
			
			// aapt resource value: 0x7f0d049d
			public const int textView1 = 2131559581;
			
			// aapt resource value: 0x7f0d049e
			public const int textView119 = 2131559582;
			
			// aapt resource value: 0x7f0d049f
			public const int textView17 = 2131559583;
			
			// aapt resource value: 0x7f0d04a0
			public const int textView2 = 2131559584;
			
			// aapt resource value: 0x7f0d04a1
			public const int textView24 = 2131559585;
			
			// aapt resource value: 0x7f0d04a2
			public const int textView3 = 2131559586;
			
			// aapt resource value: 0x7f0d04a3
			public const int textViewDateExpireInside = 2131559587;
			
			// aapt resource value: 0x7f0d04a4
			public const int textViewDiscountPrice = 2131559588;
			
			// aapt resource value: 0x7f0d04a5
			public const int textViewGiftCaption = 2131559589;
			
			// aapt resource value: 0x7f0d04a6
			public const int textViewMessage = 2131559590;
			
			// aapt resource value: 0x7f0d04a7
			public const int textViewShortTitle = 2131559591;
			
			// aapt resource value: 0x7f0d04a8
			public const int textViewTitle = 2131559592;
			
			// aapt resource value: 0x7f0d04a9
			public const int text_account_credit = 2131559593;
			
			// aapt resource value: 0x7f0d04aa
			public const int toolbar_title = 2131559594;
			
			// aapt resource value: 0x7f0d04ab
			public const int toolbarlayout_Toolbar = 2131559595;
			
			// aapt resource value: 0x7f0d04ac
			public const int topupimageX = 2131559596;
			
			// aapt resource value: 0x7f0d04ad
			public const int totalText = 2131559597;
			
			// aapt resource value: 0x7f0d04ae
			public const int trafficText = 2131559598;
			
			// aapt resource value: 0x7f0d04af
			public const int tvNoResult = 2131559599;
			
			// aapt resource value: 0x7f0d04b0
			public const int tvPayment = 2131559600;
			
			// aapt resource value: 0x7f0d04b1
			public const int tvPop = 2131559601;
			
			// aapt resource value: 0x7f0d04b2
			public const int tvTitle = 2131559602;
			
			// aapt resource value: 0x7f0d04b3
			public const int txt1585 = 2131559603;
			
			// aapt resource value: 0x7f0d04b4
			public const int txtCall = 2131559604;
			
			// aapt resource value: 0x7f0d04b5
			public const int txtCaptionFactorCode = 2131559605;
			
			// aapt resource value: 0x7f0d04b6
			public const int txtCaptionFactorDate = 2131559606;
			
			// aapt resource value: 0x7f0d04b7
			public const int txtDateRef = 2131559607;
			
			// aapt resource value: 0x7f0d04b8
			public const int txtDebit = 2131559608;
			
			// aapt resource value: 0x7f0d04b9
			public const int txtDebitCaption = 2131559609;
			
			// aapt resource value: 0x7f0d04ba
			public const int txtDiscountData = 2131559610;
			
			// aapt resource value: 0x7f0d04bb
			public const int txtDiscountTitle = 2131559611;
			
			// aapt resource value: 0x7f0d04bc
			public const int txtExpiredDateParsentage = 2131559612;
			
			// aapt resource value: 0x7f0d04bd
			public const int txtExpiredDatePennding = 2131559613;
			
			// aapt resource value: 0x7f0d04be
			public const int txtExpiredDateTitle = 2131559614;
			
			// aapt resource value: 0x7f0d04bf
			public const int txtExpiredDayTime = 2131559615;
			
			// aapt resource value: 0x7f0d04c0
			public const int txtExtraUsage = 2131559616;
			
			// aapt resource value: 0x7f0d04c1
			public const int txtFactorCode = 2131559617;
			
			// aapt resource value: 0x7f0d04c2
			public const int txtFactorDate = 2131559618;
			
			// aapt resource value: 0x7f0d04c3
			public const int txtFactorInfoTitle = 2131559619;
			
			// aapt resource value: 0x7f0d04c4
			public const int txtFaq = 2131559620;
			
			// aapt resource value: 0x7f0d04c5
			public const int txtGetUserIsgFullName = 2131559621;
			
			// aapt resource value: 0x7f0d04c6
			public const int txtGetUserIsgLoginName = 2131559622;
			
			// aapt resource value: 0x7f0d04c7
			public const int txtHeader = 2131559623;
			
			// aapt resource value: 0x7f0d04c8
			public const int txtHeaderOld = 2131559624;
			
			// aapt resource value: 0x7f0d04c9
			public const int txtIDCopy = 2131559625;
			
			// aapt resource value: 0x7f0d04ca
			public const int txtInsta = 2131559626;
			
			// aapt resource value: 0x7f0d04cb
			public const int txtIsgUploadCaption = 2131559627;
			
			// aapt resource value: 0x7f0d04cc
			public const int txtLogin = 2131559628;
			
			// aapt resource value: 0x7f0d04cd
			public const int txtLoginTip = 2131559629;
			
			// aapt resource value: 0x7f0d04ce
			public const int txtMessage = 2131559630;
			
			// aapt resource value: 0x7f0d04cf
			public const int txtMessangerTraffic = 2131559631;
			
			// aapt resource value: 0x7f0d04d0
			public const int txtMessangerTrafficCaption = 2131559632;
			
			// aapt resource value: 0x7f0d04d1
			public const int txtMyAccountInfoData = 2131559633;
			
			// aapt resource value: 0x7f0d04d2
			public const int txtMyAccountInfoTitle = 2131559634;
			
			// aapt resource value: 0x7f0d04d3
			public const int txtNoBoltonSelected = 2131559635;
			
			// aapt resource value: 0x7f0d04d4
			public const int txtNoReviewPurchaseMsg = 2131559636;
			
			// aapt resource value: 0x7f0d04d5
			public const int txtNoSelectedServiceMsg = 2131559637;
			
			// aapt resource value: 0x7f0d04d6
			public const int txtNominalIDCopy = 2131559638;
			
			// aapt resource value: 0x7f0d04d7
			public const int txtNominalLetter = 2131559639;
			
			// aapt resource value: 0x7f0d04d8
			public const int txtOfficialNewspaperCopy = 2131559640;
			
			// aapt resource value: 0x7f0d04d9
			public const int txtOrderDate = 2131559641;
			
			// aapt resource value: 0x7f0d04da
			public const int txtOther = 2131559642;
			
			// aapt resource value: 0x7f0d04db
			public const int txtOtherDocsOfAlridorActivation = 2131559643;
			
			// aapt resource value: 0x7f0d04dc
			public const int txtPassLayout = 2131559644;
			
			// aapt resource value: 0x7f0d04dd
			public const int txtPaymentResult = 2131559645;
			
			// aapt resource value: 0x7f0d04de
			public const int txtPrice = 2131559646;
			
			// aapt resource value: 0x7f0d04df
			public const int txtPriceData = 2131559647;
			
			// aapt resource value: 0x7f0d04e0
			public const int txtPriceTitle = 2131559648;
			
			// aapt resource value: 0x7f0d04e1
			public const int txtPriceUnit = 2131559649;
			
			// aapt resource value: 0x7f0d04e2
			public const int txtPrivacyPolicyAlridor = 2131559650;
			
			// aapt resource value: 0x7f0d04e3
			public const int txtProgress = 2131559651;
			
			// aapt resource value: 0x7f0d04e4
			public const int txtQuotaTrafficWheelRemainData = 2131559652;
			
			// aapt resource value: 0x7f0d04e5
			public const int txtQuotaTrafficWheelRemainWeek = 2131559653;
			
			// aapt resource value: 0x7f0d04e6
			public const int txtQuotaTrafficWheelRemainWeekForOpenQoutaTypes = 2131559654;
			
			// aapt resource value: 0x7f0d04e7
			public const int txtQuotaTrafficWheelTitle = 2131559655;
			
			// aapt resource value: 0x7f0d04e8
			public const int txtRequirementPerson = 2131559656;
			
			// aapt resource value: 0x7f0d04e9
			public const int txtServiceDurationData = 2131559657;
			
			// aapt resource value: 0x7f0d04ea
			public const int txtServiceDurationTitle = 2131559658;
			
			// aapt resource value: 0x7f0d04eb
			public const int txtServicePriceData = 2131559659;
			
			// aapt resource value: 0x7f0d04ec
			public const int txtServicePriceTitle = 2131559660;
			
			// aapt resource value: 0x7f0d04ed
			public const int txtServiceSpeedData = 2131559661;
			
			// aapt resource value: 0x7f0d04ee
			public const int txtServiceSpeedTitle = 2131559662;
			
			// aapt resource value: 0x7f0d04ef
			public const int txtServiceTitle = 2131559663;
			
			// aapt resource value: 0x7f0d04f0
			public const int txtServiceTrafficData = 2131559664;
			
			// aapt resource value: 0x7f0d04f1
			public const int txtServiceTrafficTitle = 2131559665;
			
			// aapt resource value: 0x7f0d04f2
			public const int txtSessionTimeCaption = 2131559666;
			
			// aapt resource value: 0x7f0d04f3
			public const int txtSignature = 2131559667;
			
			// aapt resource value: 0x7f0d04f4
			public const int txtStartTimeCaption = 2131559668;
			
			// aapt resource value: 0x7f0d04f5
			public const int txtStopTimeCaption = 2131559669;
			
			// aapt resource value: 0x7f0d04f6
			public const int txtSubmitComment = 2131559670;
			
			// aapt resource value: 0x7f0d04f7
			public const int txtTelegram = 2131559671;
			
			// aapt resource value: 0x7f0d04f8
			public const int txtTotalConsume = 2131559672;
			
			// aapt resource value: 0x7f0d04f9
			public const int txtTotalConsumeCaption = 2131559673;
			
			// aapt resource value: 0x7f0d04fa
			public const int txtTotalFree = 2131559674;
			
			// aapt resource value: 0x7f0d04fb
			public const int txtTotalPriceAfterVatInfoData = 2131559675;
			
			// aapt resource value: 0x7f0d04fc
			public const int txtTotalPriceAfterVatInfoTitle = 2131559676;
			
			// aapt resource value: 0x7f0d04fd
			public const int txtTotalPriceData = 2131559677;
			
			// aapt resource value: 0x7f0d04fe
			public const int txtTotalPriceTitle = 2131559678;
			
			// aapt resource value: 0x7f0d04ff
			public const int txtTotalUsed = 2131559679;
			
			// aapt resource value: 0x7f0d0500
			public const int txtTotalUsedCaption = 2131559680;
			
			// aapt resource value: 0x7f0d0501
			public const int txtTotalUserName = 2131559681;
			
			// aapt resource value: 0x7f0d0502
			public const int txtTryAgain = 2131559682;
			
			// aapt resource value: 0x7f0d0503
			public const int txtUnitPrice = 2131559683;
			
			// aapt resource value: 0x7f0d0504
			public const int txtUpgradeCredit = 2131559684;
			
			// aapt resource value: 0x7f0d0505
			public const int txtUpgradeCreditCaption = 2131559685;
			
			// aapt resource value: 0x7f0d0506
			public const int txtUsageData1 = 2131559686;
			
			// aapt resource value: 0x7f0d0507
			public const int txtUsageData2 = 2131559687;
			
			// aapt resource value: 0x7f0d0508
			public const int txtUsageData3 = 2131559688;
			
			// aapt resource value: 0x7f0d0509
			public const int txtUsageDataTxt = 2131559689;
			
			// aapt resource value: 0x7f0d050a
			public const int txtUsageTitle = 2131559690;
			
			// aapt resource value: 0x7f0d050b
			public const int txtUsername = 2131559691;
			
			// aapt resource value: 0x7f0d050c
			public const int txtVatInfoData = 2131559692;
			
			// aapt resource value: 0x7f0d050d
			public const int txtVatInfoTitle = 2131559693;
			
			// aapt resource value: 0x7f0d050e
			public const int txtVersion = 2131559694;
			
			// aapt resource value: 0x7f0d050f
			public const int txtWhatsapp = 2131559695;
			
			// aapt resource value: 0x7f0d0510
			public const int txvPaymentReportLast = 2131559696;
			
			// aapt resource value: 0x7f0d0511
			public const int txvPaymentReportLastFive = 2131559697;
			
			// aapt resource value: 0x7f0d0512
			public const int txvPaymentReportLastTen = 2131559698;
			
			// aapt resource value: 0x7f0d0513
			public const int txvPaymentReportTitle = 2131559699;
			
			// aapt resource value: 0x7f0d0514
			public const int txvQuotaWheelUsage = 2131559700;
			
			// aapt resource value: 0x7f0d0515
			public const int txvUsageReportSelectDay = 2131559701;
			
			// aapt resource value: 0x7f0d0516
			public const int txvUsageReportSevenDay = 2131559702;
			
			// aapt resource value: 0x7f0d0517
			public const int txvUsageReportTitle = 2131559703;
			
			// aapt resource value: 0x7f0d0518
			public const int txvUsageReportTwoDay = 2131559704;
			
			// aapt resource value: 0x7f0d0519
			public const int userDashSwipeRefresh = 2131559705;
			
			// aapt resource value: 0x7f0d051a
			public const int userInfoTitle = 2131559706;
			
			// aapt resource value: 0x7f0d051b
			public const int userListLayout = 2131559707;
			
			// aapt resource value: 0x7f0d051c
			public const int userid = 2131559708;
			
			// aapt resource value: 0x7f0d051d
			public const int value100 = 2131559709;
			
			// aapt resource value: 0x7f0d051e
			public const int value25 = 2131559710;
			
			// aapt resource value: 0x7f0d051f
			public const int value50 = 2131559711;
			
			// aapt resource value: 0x7f0d0520
			public const int value75 = 2131559712;
			
			// aapt resource value: 0x7f0d0521
			public const int viewContentDate = 2131559713;
			
			// aapt resource value: 0x7f0d0522
			public const int viewContentTitle = 2131559714;
			
			// aapt resource value: 0x7f0d0523
			public const int wv = 2131559715;
			
		}
		
		public partial class Layout {
			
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
			
		}
		
		public partial class String {
			
			// aapt resource value: 0x7f0901d6
			public const int AccessToken = 2131296726;
			
			// aapt resource value: 0x7f0901d7
			public const int ApiKey = 2131296727;
			
			// aapt resource value: 0x7f0901d8
			public const int ApiKeyCheckOut = 2131296728;
			
			// aapt resource value: 0x7f0901d9
			public const int ApiKeyPaymentProviders = 2131296729;
			
			// aapt resource value: 0x7f0901da
			public const int ApiMethod_GetServices = 2131296730;
			
			// aapt resource value: 0x7f0901db
			public const int ApiMethod_GetUpgradeService = 2131296731;
			
			// aapt resource value: 0x7f0901dc
			public const int ApiMethod_GetUserState = 2131296732;
			
			// aapt resource value: 0x7f0901dd
			public const int ApiMethod_GetUserStateForUser = 2131296733;
			
			// aapt resource value: 0x7f0901de
			public const int BaseURLClient = 2131296734;
			
			// aapt resource value: 0x7f0901df
			public const int BoltonSelectedIsDenied = 2131296735;
			
			// aapt resource value: 0x7f0901e0
			public const int CE17 = 2131296736;
			
			// aapt resource value: 0x7f0901e1
			public const int CE20 = 2131296737;
			
			// aapt resource value: 0x7f0901e2
			public const int CM11 = 2131296738;
			
			// aapt resource value: 0x7f0901e3
			public const int CM12 = 2131296739;
			
			// aapt resource value: 0x7f0901e4
			public const int Commands_GetProductVersion_URL = 2131296740;
			
			// aapt resource value: 0x7f0901e5
			public const int Commands_ValidateUser_URL = 2131296741;
			
			// aapt resource value: 0x7f0901e6
			public const int CommonErrorMessage = 2131296742;
			
			// aapt resource value: 0x7f0901e7
			public const int CrmUri = 2131296743;
			
			// aapt resource value: 0x7f0901e8
			public const int CrmUri_123 = 2131296744;
			
			// aapt resource value: 0x7f0901e9
			public const int CrmUri_mobile = 2131296745;
			
			// aapt resource value: 0x7f0901ea
			public const int DiscountFrom = 2131296746;
			
			// aapt resource value: 0x7f0901eb
			public const int DiscountUntil = 2131296747;
			
			// aapt resource value: 0x7f0901ec
			public const int E23 = 2131296748;
			
			// aapt resource value: 0x7f0901ed
			public const int EmptyGiftCodeMessage = 2131296749;
			
			// aapt resource value: 0x7f0901ee
			public const int ErrorOnConnecting = 2131296750;
			
			// aapt resource value: 0x7f0901ef
			public const int ErrorTimeOut = 2131296751;
			
			// aapt resource value: 0x7f0901f0
			public const int FromColon = 2131296752;
			
			// aapt resource value: 0x7f0901f1
			public const int IsgUploadCaption = 2131296753;
			
			// aapt resource value: 0x7f0901f2
			public const int MessengerTrafficCaption = 2131296754;
			
			// aapt resource value: 0x7f0901f3
			public const int NoDiscount = 2131296755;
			
			// aapt resource value: 0x7f0901f4
			public const int NoTrafficLimit = 2131296756;
			
			// aapt resource value: 0x7f0901f5
			public const int Percent = 2131296757;
			
			// aapt resource value: 0x7f0901f6
			public const int PleaseSelectServiceAgain = 2131296758;
			
			// aapt resource value: 0x7f0901f7
			public const int QuotaCaption = 2131296759;
			
			// aapt resource value: 0x7f0901f8
			public const int ReceiptReport = 2131296760;
			
			// aapt resource value: 0x7f0901f9
			public const int RemainTimeCaption = 2131296761;
			
			// aapt resource value: 0x7f0901fa
			public const int RemoveUserListMessage = 2131296762;
			
			// aapt resource value: 0x7f0901fb
			public const int ReserveContractUnAvailableMessage = 2131296763;
			
			// aapt resource value: 0x7f0901fc
			public const int ToColon = 2131296764;
			
			// aapt resource value: 0x7f0901fd
			public const int TopupSelect = 2131296765;
			
			// aapt resource value: 0x7f0901fe
			public const int TopupSelectedCancell = 2131296766;
			
			// aapt resource value: 0x7f0901ff
			public const int TrafficUsededsUsageCaption = 2131296767;
			
			// aapt resource value: 0x7f090200
			public const int UAF3 = 2131296768;
			
			// aapt resource value: 0x7f090201
			public const int UAF4 = 2131296769;
			
			// aapt resource value: 0x7f090202
			public const int UAF5 = 2131296770;
			
			// aapt resource value: 0x7f090203
			public const int UsageCaption = 2131296771;
			
			// aapt resource value: 0x7f090204
			public const int ValidUpgradeServiceNotFoundMessage = 2131296772;
			
			// aapt resource value: 0x7f090205
			public const int ValidateUser_PassParam = 2131296773;
			
			// aapt resource value: 0x7f090206
			public const int YouAreInHignestServiceStateInThisService = 2131296774;
			
			// aapt resource value: 0x7f090207
			public const int activeReserveContractMessage = 2131296775;
			
			// aapt resource value: 0x7f090208
			public const int apiDomain = 2131296776;
			
			// aapt resource value: 0x7f090209
			public const int baseAddress = 2131296777;
			
			// aapt resource value: 0x7f09020a
			public const int button_buypackage = 2131296778;
			
			// aapt resource value: 0x7f09020b
			public const int button_buypackage_select_bolton = 2131296779;
			
			// aapt resource value: 0x7f09020c
			public const int emptyEnergyListMessage = 2131296780;
			
			// aapt resource value: 0x7f09020d
			public const int emptyServiceListMessage = 2131296781;
			
			// aapt resource value: 0x7f09020e
			public const int emptyTrafficListMessage = 2131296782;
			
			// aapt resource value: 0x7f09020f
			public const int erorr_image_send = 2131296783;
			
			// aapt resource value: 0x7f090210
			public const int erorr_in_createFileImage = 2131296784;
			
			// aapt resource value: 0x7f090211
			public const int errGetList = 2131296785;
			
			// aapt resource value: 0x7f090212
			public const int errNetwork = 2131296786;
			
			// aapt resource value: 0x7f090213
			public const int errok1 = 2131296787;
			
			// aapt resource value: 0x7f090214
			public const int errorOnOpenWebview = 2131296788;
			
			// aapt resource value: 0x7f090215
			public const int errorOnPaymentServiceResult = 2131296789;
			
			// aapt resource value: 0x7f090216
			public const int imageLegalAgentIdCard = 2131296790;
			
			// aapt resource value: 0x7f090217
			public const int imageLegalAgentLetter = 2131296791;
			
			// aapt resource value: 0x7f090218
			public const int imageLegalOfficialCopy = 2131296792;
			
			// aapt resource value: 0x7f090219
			public const int imageLegalOther = 2131296793;
			
			// aapt resource value: 0x7f09021a
			public const int imagePersonIdCard = 2131296794;
			
			// aapt resource value: 0x7f09021b
			public const int imagePersonOther = 2131296795;
			
			// aapt resource value: 0x7f09021c
			public const int imagePersonSign = 2131296796;
			
			// aapt resource value: 0x7f09021d
			public const int image_send_successfully = 2131296797;
			
			// aapt resource value: 0x7f09021e
			public const int jaz5 = 2131296798;
			
			// aapt resource value: 0x7f09021f
			public const int jaz6 = 2131296799;
			
			// aapt resource value: 0x7f090220
			public const int jaz7 = 2131296800;
			
			// aapt resource value: 0x7f090221
			public const int jaz8 = 2131296801;
			
			// aapt resource value: 0x7f090222
			public const int jaz9 = 2131296802;
			
			// aapt resource value: 0x7f090223
			public const int kUserUsageReportByDurationFunctionKey = 2131296803;
			
			// aapt resource value: 0x7f090224
			public const int kUserUsageReportFunctionKey = 2131296804;
			
			// aapt resource value: 0x7f090225
			public const int key10 = 2131296805;
			
			// aapt resource value: 0x7f090226
			public const int lblExclusiveApp = 2131296806;
			
			// aapt resource value: 0x7f090227
			public const int lblNewVersionAvailable = 2131296807;
			
			// aapt resource value: 0x7f090228
			public const int lblPingHostName = 2131296808;
			
			// aapt resource value: 0x7f090229
			public const int lblUnknownError = 2131296809;
			
			// aapt resource value: 0x7f09022a
			public const int lblWibsiteRootLink = 2131296810;
			
			// aapt resource value: 0x7f09022b
			public const int loaoding = 2131296811;
			
			// aapt resource value: 0x7f09022c
			public const int menu_item_message = 2131296812;
			
			// aapt resource value: 0x7f09022d
			public const int msg106 = 2131296813;
			
			// aapt resource value: 0x7f09022e
			public const int msg107 = 2131296814;
			
			// aapt resource value: 0x7f09022f
			public const int msg81 = 2131296815;
			
			// aapt resource value: 0x7f090230
			public const int msg82 = 2131296816;
			
			// aapt resource value: 0x7f090231
			public const int msg83 = 2131296817;
			
			// aapt resource value: 0x7f090232
			public const int msg99 = 2131296818;
			
			// aapt resource value: 0x7f090233
			public const int msgDataUsage = 2131296819;
			
			// aapt resource value: 0x7f090234
			public const int msgDataUsageCheck = 2131296820;
			
			// aapt resource value: 0x7f090235
			public const int msgDataUsageCheckDateMonth1 = 2131296821;
			
			// aapt resource value: 0x7f090236
			public const int msgDataUsageCheckDateMonth2 = 2131296822;
			
			// aapt resource value: 0x7f090237
			public const int msgDataUsageDateToFuture = 2131296823;
			
			// aapt resource value: 0x7f090238
			public const int msgDataUsageEmptyList = 2131296824;
			
			// aapt resource value: 0x7f090239
			public const int msgIncompleteLogin = 2131296825;
			
			// aapt resource value: 0x7f09023a
			public const int msgWrongUPLogin = 2131296826;
			
			// aapt resource value: 0x7f09023b
			public const int notifications = 2131296827;
			
			// aapt resource value: 0x7f09023c
			public const int parsbazarurl = 2131296828;
			
			// aapt resource value: 0x7f09023d
			public const int reallyActiveReserveContractMessage = 2131296829;
			
			// aapt resource value: 0x7f09023e
			public const int select_image = 2131296830;
			
			// aapt resource value: 0x7f09023f
			public const int serviceNotAvailable = 2131296831;
			
			// aapt resource value: 0x7f090240
			public const int servicesReasonNoInternet = 2131296832;
			
			// aapt resource value: 0x7f090241
			public const int strErrorNotAcceptedHighSpeedRule = 2131296833;
			
			// aapt resource value: 0x7f090242
			public const int strErrorNotAcceptedRule = 2131296834;
			
			// aapt resource value: 0x7f090243
			public const int strMessageLoginVodTest = 2131296835;
			
			// aapt resource value: 0x7f090244
			public const int str_Create_Shopping_Basket = 2131296836;
			
			// aapt resource value: 0x7f090245
			public const int str_Create_Upgrade_Shopping_Basket = 2131296837;
			
			// aapt resource value: 0x7f090246
			public const int str_register_vod = 2131296838;
			
			// aapt resource value: 0x7f090247
			public const int str_rules_fast_service = 2131296839;
			
			// aapt resource value: 0x7f090248
			public const int str_servic_aggrement_url = 2131296840;
			
			// aapt resource value: 0x7f090249
			public const int successfulCancelCurrentActiveContract = 2131296841;
			
			// aapt resource value: 0x7f09024a
			public const int telegramcontacturl = 2131296842;
			
			// aapt resource value: 0x7f09024b
			public const int timeOut = 2131296843;
			
			// aapt resource value: 0x7f09024c
			public const int unsuccessfulCancelCurrentActiveContract = 2131296844;
			
			// aapt resource value: 0x7f09024d
			public const int upgradeTimeOut = 2131296845;
			
			// aapt resource value: 0x7f09024e
			public const int urlActionGetLastVersion = 2131296846;
			
			// aapt resource value: 0x7f09024f
			public const int urlActionSaveMessage = 2131296847;
			
			// aapt resource value: 0x7f090250
			public const int urlActionUserIsValid = 2131296848;
			
			// aapt resource value: 0x7f090251
			public const int urlActionUserIsValid2 = 2131296849;
			
			// aapt resource value: 0x7f090252
			public const int urlGetAlriDorServices = 2131296850;
			
			// aapt resource value: 0x7f090253
			public const int urlGetMessage = 2131296851;
			
			// aapt resource value: 0x7f090254
			public const int urlPaymentResult = 2131296852;
			
			// aapt resource value: 0x7f090255
			public const int whatsappcontaclurl = 2131296853;
			
		}
		
		public partial class Style {
			
			// aapt resource value: 0x7f0e0000
			public const int AlertDialogCustom = 2131623936;
			
			// aapt resource value: 0x7f0e0001
			public const int AlertDialogTheme = 2131623937;
			
			// aapt resource value: 0x7f0e0002
			public const int AppTheme_NoActionBar_RtL = 2131623938;
			
			// aapt resource value: 0x7f0e0003
			public const int CustomStyle_AlertDialog = 2131623939;
			
			// aapt resource value: 0x7f0e0004
			public const int DialogRtl = 2131623940;
			
			// aapt resource value: 0x7f0e0005
			public const int MyDialogTheme = 2131623941;
			
			// aapt resource value: 0x7f0e0006
			public const int Theme_Custom_NoActionBar_AlertDialogTheme = 2131623942;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
	}
}

#pragma warning restore 1591
