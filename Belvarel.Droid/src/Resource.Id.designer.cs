#pragma warning disable 1591

namespace Belvarel.Droid {
	
	
	public partial class Resource {
		
		public partial class Id {
			
			public const int accelerate = 2131230882;
			
			public const int AcceptButton = 2131230721;
			
			public const int AcceptButtonText = 2131230722;
			
			public const int accessibility_action_clickable_span = 2131230883;
			
			public const int accessibility_custom_action_0 = 2131230884;
			
			public const int accessibility_custom_action_1 = 2131230885;
			
			public const int accessibility_custom_action_10 = 2131230886;
			
			public const int accessibility_custom_action_11 = 2131230887;
			
			public const int accessibility_custom_action_12 = 2131230888;
			
			public const int accessibility_custom_action_13 = 2131230889;
			
			public const int accessibility_custom_action_14 = 2131230890;
			
			public const int accessibility_custom_action_15 = 2131230891;
			
			public const int accessibility_custom_action_16 = 2131230892;
			
			public const int accessibility_custom_action_17 = 2131230893;
			
			public const int accessibility_custom_action_18 = 2131230894;
			
			public const int accessibility_custom_action_19 = 2131230895;
			
			public const int accessibility_custom_action_2 = 2131230896;
			
			public const int accessibility_custom_action_20 = 2131230897;
			
			public const int accessibility_custom_action_21 = 2131230898;
			
			public const int accessibility_custom_action_22 = 2131230899;
			
			public const int accessibility_custom_action_23 = 2131230900;
			
			public const int accessibility_custom_action_24 = 2131230901;
			
			public const int accessibility_custom_action_25 = 2131230902;
			
			public const int accessibility_custom_action_26 = 2131230903;
			
			public const int accessibility_custom_action_27 = 2131230904;
			
			public const int accessibility_custom_action_28 = 2131230905;
			
			public const int accessibility_custom_action_29 = 2131230906;
			
			public const int accessibility_custom_action_3 = 2131230907;
			
			public const int accessibility_custom_action_30 = 2131230908;
			
			public const int accessibility_custom_action_31 = 2131230909;
			
			public const int accessibility_custom_action_4 = 2131230910;
			
			public const int accessibility_custom_action_5 = 2131230911;
			
			public const int accessibility_custom_action_6 = 2131230912;
			
			public const int accessibility_custom_action_7 = 2131230913;
			
			public const int accessibility_custom_action_8 = 2131230914;
			
			public const int accessibility_custom_action_9 = 2131230915;
			
			public const int action0 = 2131230916;
			
			public const int actions = 2131230934;
			
			public const int action_bar = 2131230917;
			
			public const int action_bar_activity_content = 2131230918;
			
			public const int action_bar_container = 2131230919;
			
			public const int action_bar_root = 2131230920;
			
			public const int action_bar_spinner = 2131230921;
			
			public const int action_bar_subtitle = 2131230922;
			
			public const int action_bar_title = 2131230923;
			
			public const int action_container = 2131230924;
			
			public const int action_context_bar = 2131230925;
			
			public const int action_divider = 2131230926;
			
			public const int action_image = 2131230927;
			
			public const int action_menu_divider = 2131230928;
			
			public const int action_menu_presenter = 2131230929;
			
			public const int action_mode_bar = 2131230930;
			
			public const int action_mode_bar_stub = 2131230931;
			
			public const int action_mode_close_button = 2131230932;
			
			public const int action_text = 2131230933;
			
			public const int activity_chooser_view_content = 2131230935;
			
			public const int add = 2131230936;
			
			public const int albumPhotos = 2131230937;
			
			public const int alertTitle = 2131230938;
			
			public const int aligned = 2131230939;
			
			public const int all = 2131230940;
			
			public const int allPhotos = 2131230941;
			
			public const int ALT = 2131230720;
			
			public const int always = 2131230942;
			
			public const int animateToEnd = 2131230943;
			
			public const int animateToStart = 2131230944;
			
			public const int asConfigured = 2131230945;
			
			public const int async = 2131230946;
			
			public const int AttributeTextLabel = 2131230723;
			
			public const int auto = 2131230947;
			
			public const int autoComplete = 2131230948;
			
			public const int autoCompleteToEnd = 2131230949;
			
			public const int autoCompleteToStart = 2131230950;
			
			public const int auto_fit = 2131230951;
			
			public const int backbar = 2131230953;
			
			public const int BackButton = 2131230726;
			
			public const int BackgroundImage = 2131230727;
			
			public const int BackgroundPhoto = 2131230728;
			
			public const int back_button = 2131230952;
			
			public const int barrier = 2131230954;
			
			public const int baseline = 2131230955;
			
			public const int beginning = 2131230957;
			
			public const int beginOnFirstDraw = 2131230956;
			
			public const int blocking = 2131230958;
			
			public const int bold = 2131230959;
			
			public const int bottom = 2131230960;
			
			public const int bottombar = 2131230962;
			
			public const int BottomContainer = 2131230729;
			
			public const int bottomIndicator = 2131230961;
			
			public const int BOTTOM_END = 2131230724;
			
			public const int BOTTOM_START = 2131230725;
			
			public const int bounce = 2131230963;
			
			public const int browser_actions_header_text = 2131230964;
			
			public const int browser_actions_menu_items = 2131230967;
			
			public const int browser_actions_menu_item_icon = 2131230965;
			
			public const int browser_actions_menu_item_text = 2131230966;
			
			public const int browser_actions_menu_view = 2131230968;
			
			public const int btnDescription = 2131230969;
			
			public const int ButtonLine = 2131230730;
			
			public const int buttonPanel = 2131230970;
			
			public const int cache_measures = 2131230971;
			
			public const int CallUs = 2131230732;
			
			public const int CancelButton = 2131230733;
			
			public const int CancelButtonContent = 2131230734;
			
			public const int CancelButtonText = 2131230735;
			
			public const int cancel_action = 2131230972;
			
			public const int cancel_button = 2131230973;
			
			public const int CellContent = 2131230736;
			
			public const int center = 2131230974;
			
			public const int center_horizontal = 2131230975;
			
			public const int center_vertical = 2131230976;
			
			public const int chain = 2131230977;
			
			public const int chains = 2131230978;
			
			public const int checkbox = 2131230979;
			
			public const int @checked = 2131230980;
			
			public const int chip = 2131230981;
			
			public const int chip1 = 2131230982;
			
			public const int chip2 = 2131230983;
			
			public const int chip3 = 2131230984;
			
			public const int chip_group = 2131230985;
			
			public const int ChooseAnotherLabel = 2131230737;
			
			public const int ChoosePaymentMethods = 2131230738;
			
			public const int chronometer = 2131230986;
			
			public const int circle_center = 2131230987;
			
			public const int CityInput = 2131230739;
			
			public const int CityLabel = 2131230740;
			
			public const int clear_text = 2131230988;
			
			public const int clip_horizontal = 2131230989;
			
			public const int clip_vertical = 2131230990;
			
			public const int clockwise = 2131230991;
			
			public const int collapseActionView = 2131230992;
			
			public const int CompanyNameLabel = 2131230741;
			
			public const int ConfirmationTextLabel = 2131230742;
			
			public const int confirm_button = 2131230993;
			
			public const int container = 2131230994;
			
			public const int content = 2131230995;
			
			public const int contentPanel = 2131230996;
			
			public const int contiguous = 2131230997;
			
			public const int ContinueButton = 2131230743;
			
			public const int ContinueButtonContent = 2131230744;
			
			public const int ContinueButtonText = 2131230745;
			
			public const int coordinator = 2131230998;
			
			public const int cos = 2131230999;
			
			public const int cost = 2131231000;
			
			public const int count = 2131231001;
			
			public const int Count = 2131230746;
			
			public const int counterclockwise = 2131231002;
			
			public const int CounterNumber = 2131230748;
			
			public const int CountryInput = 2131230749;
			
			public const int CountryLabel = 2131230750;
			
			public const int CountSection = 2131230747;
			
			public const int CTRL = 2131230731;
			
			public const int custom = 2131231003;
			
			public const int CustomMessageContent = 2131230751;
			
			public const int CustomMessageHeader = 2131230752;
			
			public const int CustomMessageText = 2131230753;
			
			public const int customPanel = 2131231004;
			
			public const int cut = 2131231005;
			
			public const int DataLayout = 2131230754;
			
			public const int date_picker_actions = 2131231006;
			
			public const int decelerate = 2131231007;
			
			public const int decelerateAndComplete = 2131231008;
			
			public const int decor_content_parent = 2131231009;
			
			public const int default_activity_button = 2131231010;
			
			public const int delatebar = 2131231011;
			
			public const int deltaRelative = 2131231012;
			
			public const int dependency_ordering = 2131231013;
			
			public const int Description = 2131230755;
			
			public const int DescriptionTextLabel = 2131230756;
			
			public const int design_bottom_sheet = 2131231014;
			
			public const int design_menu_item_action_area = 2131231015;
			
			public const int design_menu_item_action_area_stub = 2131231016;
			
			public const int design_menu_item_text = 2131231017;
			
			public const int design_navigation_view = 2131231018;
			
			public const int dialog_button = 2131231019;
			
			public const int dimensions = 2131231020;
			
			public const int direct = 2131231021;
			
			public const int disableHome = 2131231022;
			
			public const int disablePostScroll = 2131231023;
			
			public const int disableScroll = 2131231024;
			
			public const int DisableScrollViewPager = 2131230757;
			
			public const int disjoint = 2131231025;
			
			public const int DividingLine = 2131230758;
			
			public const int DoNotShowAgainCheckbox = 2131230759;
			
			public const int dragDown = 2131231026;
			
			public const int dragEnd = 2131231027;
			
			public const int dragLeft = 2131231028;
			
			public const int dragRight = 2131231029;
			
			public const int dragStart = 2131231030;
			
			public const int dragUp = 2131231031;
			
			public const int drawer_layout = 2131231032;
			
			public const int dropdown_menu = 2131231033;
			
			public const int easeIn = 2131231034;
			
			public const int easeInOut = 2131231035;
			
			public const int easeOut = 2131231036;
			
			public const int EditSettings = 2131230760;
			
			public const int edit_query = 2131231037;
			
			public const int elastic = 2131231038;
			
			public const int EmailEntry = 2131230761;
			
			public const int EmailValid = 2131230762;
			
			public const int end = 2131231039;
			
			public const int EndOfSubscriptionLabel = 2131230763;
			
			public const int endToStart = 2131231040;
			
			public const int end_padder = 2131231041;
			
			public const int enterAlways = 2131231042;
			
			public const int enterAlwaysCollapsed = 2131231043;
			
			public const int exitUntilCollapsed = 2131231044;
			
			public const int expanded_menu = 2131231046;
			
			public const int expand_activities_button = 2131231045;
			
			public const int fade = 2131231047;
			
			public const int FileNameText = 2131230765;
			
			public const int fill = 2131231048;
			
			public const int filled = 2131231051;
			
			public const int FillInformationHeader = 2131230766;
			
			public const int fill_horizontal = 2131231049;
			
			public const int fill_vertical = 2131231050;
			
			public const int FirstNameInput = 2131230767;
			
			public const int FirstNameLabel = 2131230768;
			
			public const int FirstPartIpAddress = 2131230769;
			
			public const int fitToContents = 2131231052;
			
			public const int @fixed = 2131231053;
			
			public const int flContainer = 2131231054;
			
			public const int flip = 2131231055;
			
			public const int floating = 2131231056;
			
			public const int foldersList = 2131231057;
			
			public const int forever = 2131231058;
			
			public const int FormatsViewPager = 2131230770;
			
			public const int fragment_container_view_tag = 2131231059;
			
			public const int frameLayout = 2131231060;
			
			public const int FUNCTION = 2131230764;
			
			public const int ghost_view = 2131231061;
			
			public const int ghost_view_holder = 2131231062;
			
			public const int gone = 2131231063;
			
			public const int graph = 2131231064;
			
			public const int graph_wrap = 2131231065;
			
			public const int grid = 2131231066;
			
			public const int grouping = 2131231068;
			
			public const int groups = 2131231069;
			
			public const int group_divider = 2131231067;
			
			public const int GsmIcon = 2131230773;
			
			public const int GsmLabel = 2131230774;
			
			public const int GsmSection = 2131230775;
			
			public const int GSMUsing = 2131230771;
			
			public const int GSMWarning = 2131230772;
			
			public const int guideline = 2131231070;
			
			public const int header_title = 2131231071;
			
			public const int hideable = 2131231072;
			
			public const int HistoryOrderLabel = 2131230776;
			
			public const int home = 2131231073;
			
			public const int homeAsUp = 2131231074;
			
			public const int homepageDisableScrollViewPager = 2131231075;
			
			public const int homepageViewPagerIndicator = 2131231076;
			
			public const int honorRequest = 2131231077;
			
			public const int ibanNumberButton = 2131231078;
			
			public const int ibanTitle = 2131231079;
			
			public const int icon = 2131231080;
			
			public const int Icon = 2131230777;
			
			public const int icon_frame = 2131231081;
			
			public const int icon_group = 2131231082;
			
			public const int ifRoom = 2131231083;
			
			public const int ignore = 2131231084;
			
			public const int ignoreRequest = 2131231085;
			
			public const int image = 2131231086;
			
			public const int imageView = 2131231087;
			
			public const int image_greenok = 2131231088;
			
			public const int image_greenok_unselected = 2131231089;
			
			public const int image_view_pager = 2131231090;
			
			public const int info = 2131231091;
			
			public const int inline = 2131231092;
			
			public const int invisible = 2131231093;
			
			public const int inward = 2131231094;
			
			public const int IpAddress = 2131230778;
			
			public const int IpSection = 2131230779;
			
			public const int italic = 2131231095;
			
			public const int item_touch_helper_previous_elevation = 2131231096;
			
			public const int ivChecked = 2131231097;
			
			public const int jumpToEnd = 2131231098;
			
			public const int jumpToStart = 2131231099;
			
			public const int labelGroup = 2131231100;
			
			public const int labeled = 2131231101;
			
			public const int largeLabel = 2131231102;
			
			public const int LastNameInput = 2131230780;
			
			public const int LastNameLabel = 2131230781;
			
			public const int layout = 2131231103;
			
			public const int left = 2131231104;
			
			public const int LeftArrowButton = 2131230782;
			
			public const int leftContainer = 2131231105;
			
			public const int leftToRight = 2131231106;
			
			public const int line1 = 2131231107;
			
			public const int line3 = 2131231108;
			
			public const int linear = 2131231109;
			
			public const int linearLayout = 2131231110;
			
			public const int linearLayout1 = 2131231111;
			
			public const int listMode = 2131231112;
			
			public const int listView = 2131231113;
			
			public const int ListView = 2131230783;
			
			public const int list_item = 2131231114;
			
			public const int LogoImage = 2131230784;
			
			public const int MainImage = 2131230786;
			
			public const int MainLayout = 2131230787;
			
			public const int masked = 2131231115;
			
			public const int match_header = 2131231116;
			
			public const int material_clock_display = 2131231117;
			
			public const int material_clock_face = 2131231118;
			
			public const int material_clock_hand = 2131231119;
			
			public const int material_clock_period_am_button = 2131231120;
			
			public const int material_clock_period_pm_button = 2131231121;
			
			public const int material_clock_period_toggle = 2131231122;
			
			public const int material_hour_text_input = 2131231123;
			
			public const int material_hour_tv = 2131231124;
			
			public const int material_label = 2131231125;
			
			public const int material_minute_text_input = 2131231126;
			
			public const int material_minute_tv = 2131231127;
			
			public const int material_textinput_timepicker = 2131231128;
			
			public const int material_timepicker_cancel_button = 2131231129;
			
			public const int material_timepicker_container = 2131231130;
			
			public const int material_timepicker_edit_text = 2131231131;
			
			public const int material_timepicker_mode_button = 2131231132;
			
			public const int material_timepicker_ok_button = 2131231133;
			
			public const int material_timepicker_view = 2131231134;
			
			public const int material_value_index = 2131231135;
			
			public const int media_actions = 2131231136;
			
			public const int message = 2131231137;
			
			public const int MessageLabel = 2131230788;
			
			public const int META = 2131230785;
			
			public const int middle = 2131231138;
			
			public const int mini = 2131231139;
			
			public const int MinusButton = 2131230789;
			
			public const int month_grid = 2131231140;
			
			public const int month_navigation_bar = 2131231141;
			
			public const int month_navigation_fragment_toggle = 2131231142;
			
			public const int month_navigation_next = 2131231143;
			
			public const int month_navigation_previous = 2131231144;
			
			public const int month_title = 2131231145;
			
			public const int motion_base = 2131231146;
			
			public const int mtrl_anchor_parent = 2131231147;
			
			public const int mtrl_calendar_days_of_week = 2131231149;
			
			public const int mtrl_calendar_day_selector_frame = 2131231148;
			
			public const int mtrl_calendar_frame = 2131231150;
			
			public const int mtrl_calendar_main_pane = 2131231151;
			
			public const int mtrl_calendar_months = 2131231152;
			
			public const int mtrl_calendar_selection_frame = 2131231153;
			
			public const int mtrl_calendar_text_input_frame = 2131231154;
			
			public const int mtrl_calendar_year_selector_frame = 2131231155;
			
			public const int mtrl_card_checked_layer_id = 2131231156;
			
			public const int mtrl_child_content_container = 2131231157;
			
			public const int mtrl_internal_children_alpha_tag = 2131231158;
			
			public const int mtrl_motion_snapshot_view = 2131231159;
			
			public const int mtrl_picker_fullscreen = 2131231160;
			
			public const int mtrl_picker_header = 2131231161;
			
			public const int mtrl_picker_header_selection_text = 2131231162;
			
			public const int mtrl_picker_header_title_and_selection = 2131231163;
			
			public const int mtrl_picker_header_toggle = 2131231164;
			
			public const int mtrl_picker_text_input_date = 2131231165;
			
			public const int mtrl_picker_text_input_range_end = 2131231166;
			
			public const int mtrl_picker_text_input_range_start = 2131231167;
			
			public const int mtrl_picker_title_text = 2131231168;
			
			public const int mtrl_view_tag_bottom_padding = 2131231169;
			
			public const int multiply = 2131231170;
			
			public const int MvvmCrossTagId = 2131230790;
			
			public const int MvxBindingTagUnique = 2131230791;
			
			public const int Name = 2131230793;
			
			public const int NameError = 2131230794;
			
			public const int NameInput = 2131230795;
			
			public const int NameLabel = 2131230796;
			
			public const int NameSection = 2131230797;
			
			public const int navigation_header_container = 2131231172;
			
			public const int nav_view = 2131231171;
			
			public const int never = 2131231173;
			
			public const int NextButton = 2131230798;
			
			public const int NoButton = 2131230799;
			
			public const int NoButtonText = 2131230800;
			
			public const int none = 2131231175;
			
			public const int NoOrderHistoryLabel = 2131230801;
			
			public const int NoPhotoLabel = 2131230802;
			
			public const int NoPromotionLabel = 2131230803;
			
			public const int normal = 2131231176;
			
			public const int normalBar = 2131231177;
			
			public const int noScroll = 2131231174;
			
			public const int notification_background = 2131231178;
			
			public const int notification_main_column = 2131231179;
			
			public const int notification_main_column_container = 2131231180;
			
			public const int NO_DEBUG = 2131230792;
			
			public const int off = 2131231181;
			
			public const int on = 2131231182;
			
			public const int OriginalToken = 2131230804;
			
			public const int OtiginalTokenTitle = 2131230805;
			
			public const int outline = 2131231183;
			
			public const int outward = 2131231184;
			
			public const int overlay = 2131231185;
			
			public const int packed = 2131231186;
			
			public const int pagerTabTitle = 2131231187;
			
			public const int parallax = 2131231188;
			
			public const int parent = 2131231189;
			
			public const int parentLayout = 2131231190;
			
			public const int parentPanel = 2131231191;
			
			public const int parentRelative = 2131231192;
			
			public const int parent_matrix = 2131231193;
			
			public const int PasswordIncorrectError = 2131230806;
			
			public const int PasswordInput = 2131230807;
			
			public const int PasswordLabel = 2131230808;
			
			public const int PasswordSection = 2131230809;
			
			public const int password_toggle = 2131231194;
			
			public const int path = 2131231195;
			
			public const int pathRelative = 2131231196;
			
			public const int PayPalWebView = 2131230810;
			
			public const int PaymentDirectIcon = 2131230811;
			
			public const int PaymentDirectLabel = 2131230812;
			
			public const int PaymentDirectSection = 2131230813;
			
			public const int PaymentPayPalIcon = 2131230814;
			
			public const int PaymentPayPalLabel = 2131230815;
			
			public const int PaymentPayPalSection = 2131230816;
			
			public const int PaymentShopIcon = 2131230817;
			
			public const int PaymentShopLabel = 2131230818;
			
			public const int PaymentShopSection = 2131230819;
			
			public const int peekHeight = 2131231197;
			
			public const int percent = 2131231198;
			
			public const int PercentageProgressLabel = 2131230820;
			
			public const int PhoneInput = 2131230821;
			
			public const int PhoneLabel = 2131230822;
			
			public const int PhoneSection = 2131230823;
			
			public const int PhoneToShortError = 2131230824;
			
			public const int PhotographerAddress = 2131230825;
			
			public const int PhotographerData = 2131230826;
			
			public const int PhotographerLogo = 2131230827;
			
			public const int PhotographerText = 2131230828;
			
			public const int pin = 2131231199;
			
			public const int placeholder = 2131231200;
			
			public const int PlusButton = 2131230829;
			
			public const int position = 2131231201;
			
			public const int postLayout = 2131231202;
			
			public const int Price = 2131230830;
			
			public const int PriceTextLabel = 2131230831;
			
			public const int PrivatePolicyWebView = 2131230832;
			
			public const int ProductImage = 2131230833;
			
			public const int ProductImageContainer = 2131230834;
			
			public const int productImg = 2131231203;
			
			public const int productName = 2131231204;
			
			public const int ProgressContent = 2131230835;
			
			public const int ProgressLayout = 2131230836;
			
			public const int progress_circular = 2131231205;
			
			public const int progress_horizontal = 2131231206;
			
			public const int psts_tab_title = 2131231207;
			
			public const int radio = 2131231208;
			
			public const int RadioNo = 2131230837;
			
			public const int RadioYes = 2131230838;
			
			public const int ratio = 2131231209;
			
			public const int rectangles = 2131231210;
			
			public const int recycler_view = 2131231211;
			
			public const int removeButton = 2131231212;
			
			public const int removeImage = 2131231213;
			
			public const int RepeatOrderImage = 2131230839;
			
			public const int RequiredLabel = 2131230840;
			
			public const int reverseSawtooth = 2131231214;
			
			public const int right = 2131231215;
			
			public const int RightArrowButton = 2131230841;
			
			public const int rightToLeft = 2131231216;
			
			public const int right_icon = 2131231217;
			
			public const int right_side = 2131231218;
			
			public const int rounded = 2131231219;
			
			public const int row_index_key = 2131231220;
			
			public const int rvInternalOptions = 2131231221;
			
			public const int rvOptions = 2131231222;
			
			public const int SaveButton = 2131230847;
			
			public const int save_non_transition_alpha = 2131231223;
			
			public const int save_overlay_view = 2131231224;
			
			public const int sawtooth = 2131231225;
			
			public const int scale = 2131231226;
			
			public const int screen = 2131231227;
			
			public const int scroll = 2131231228;
			
			public const int scrollable = 2131231233;
			
			public const int scrollContent = 2131231229;
			
			public const int scrollIndicatorDown = 2131231230;
			
			public const int scrollIndicatorUp = 2131231231;
			
			public const int scrollView = 2131231232;
			
			public const int search_badge = 2131231234;
			
			public const int search_bar = 2131231235;
			
			public const int search_button = 2131231236;
			
			public const int search_close_btn = 2131231237;
			
			public const int search_edit_frame = 2131231238;
			
			public const int search_go_btn = 2131231239;
			
			public const int search_mag_icon = 2131231240;
			
			public const int search_plate = 2131231241;
			
			public const int search_src_text = 2131231242;
			
			public const int search_voice_btn = 2131231243;
			
			public const int SecondConfirmationTextLabel = 2131230848;
			
			public const int seekbar = 2131231244;
			
			public const int seekbar_value = 2131231245;
			
			public const int select_dialog_listview = 2131231246;
			
			public const int selectall_button = 2131231247;
			
			public const int selected = 2131231248;
			
			public const int selection_type = 2131231249;
			
			public const int shortcut = 2131231250;
			
			public const int showCustom = 2131231251;
			
			public const int showHome = 2131231252;
			
			public const int showTitle = 2131231253;
			
			public const int SHIFT = 2131230842;
			
			public const int SHOW_ALL = 2131230843;
			
			public const int SHOW_PATH = 2131230844;
			
			public const int SHOW_PROGRESS = 2131230845;
			
			public const int SYM = 2131230846;
			
			public const int sin = 2131231254;
			
			public const int skipCollapsed = 2131231255;
			
			public const int slide = 2131231256;
			
			public const int smallLabel = 2131231257;
			
			public const int snackbar_action = 2131231258;
			
			public const int snackbar_text = 2131231259;
			
			public const int snap = 2131231260;
			
			public const int snapMargins = 2131231261;
			
			public const int spacer = 2131231262;
			
			public const int special_effects_controller_view_tag = 2131231263;
			
			public const int spinner = 2131231264;
			
			public const int spline = 2131231265;
			
			public const int split_action_bar = 2131231266;
			
			public const int spread = 2131231267;
			
			public const int spread_inside = 2131231268;
			
			public const int square = 2131231269;
			
			public const int src_atop = 2131231270;
			
			public const int src_in = 2131231271;
			
			public const int src_over = 2131231272;
			
			public const int staggered_grid = 2131231273;
			
			public const int standard = 2131231274;
			
			public const int start = 2131231275;
			
			public const int startHorizontal = 2131231276;
			
			public const int startToEnd = 2131231277;
			
			public const int startVertical = 2131231278;
			
			public const int staticLayout = 2131231279;
			
			public const int staticPostLayout = 2131231280;
			
			public const int status_bar_latest_event_content = 2131231281;
			
			public const int sticky = 2131231282;
			
			public const int stop = 2131231283;
			
			public const int StreetAddressInput = 2131230849;
			
			public const int StreetAddressLabel = 2131230850;
			
			public const int StreetLabel = 2131230851;
			
			public const int stretch = 2131231284;
			
			public const int submenuarrow = 2131231285;
			
			public const int submit_area = 2131231286;
			
			public const int SumaryPrice = 2131230852;
			
			public const int svContentScrollView = 2131231287;
			
			public const int switchWidget = 2131231288;
			
			public const int TabFirst = 2131230855;
			
			public const int TabFolders = 2131230856;
			
			public const int TabFourth = 2131230857;
			
			public const int tabImage = 2131231289;
			
			public const int tabMode = 2131231290;
			
			public const int TabPictures = 2131230858;
			
			public const int TabSecond = 2131230859;
			
			public const int TabThird = 2131230860;
			
			public const int tag_accessibility_actions = 2131231291;
			
			public const int tag_accessibility_clickable_spans = 2131231292;
			
			public const int tag_accessibility_heading = 2131231293;
			
			public const int tag_accessibility_pane_title = 2131231294;
			
			public const int tag_on_apply_window_listener = 2131231295;
			
			public const int tag_on_receive_content_listener = 2131231296;
			
			public const int tag_on_receive_content_mime_types = 2131231297;
			
			public const int tag_screen_reader_focusable = 2131231298;
			
			public const int tag_state_description = 2131231299;
			
			public const int tag_transition_group = 2131231300;
			
			public const int tag_unhandled_key_event_manager = 2131231301;
			
			public const int tag_unhandled_key_listeners = 2131231302;
			
			public const int tag_window_insets_animation_callback = 2131231303;
			
			public const int test_checkbox_android_button_tint = 2131231304;
			
			public const int test_checkbox_app_button_tint = 2131231305;
			
			public const int test_radiobutton_android_button_tint = 2131231306;
			
			public const int test_radiobutton_app_button_tint = 2131231307;
			
			public const int text = 2131231308;
			
			public const int text2 = 2131231309;
			
			public const int textAreaScroller = 2131231310;
			
			public const int textEnd = 2131231311;
			
			public const int textSpacerNoButtons = 2131231312;
			
			public const int textSpacerNoTitle = 2131231313;
			
			public const int textStart = 2131231314;
			
			public const int textTop = 2131231315;
			
			public const int textinput_counter = 2131231319;
			
			public const int textinput_error = 2131231320;
			
			public const int textinput_helper_text = 2131231321;
			
			public const int textinput_placeholder = 2131231322;
			
			public const int textinput_prefix_text = 2131231323;
			
			public const int textinput_suffix_text = 2131231324;
			
			public const int text_input_end_icon = 2131231316;
			
			public const int text_input_error_icon = 2131231317;
			
			public const int text_input_start_icon = 2131231318;
			
			public const int time = 2131231325;
			
			public const int title = 2131231326;
			
			public const int Title = 2131230861;
			
			public const int titleDividerNoCustom = 2131231327;
			
			public const int TitleLabel = 2131230862;
			
			public const int TitleText = 2131230863;
			
			public const int title_template = 2131231328;
			
			public const int title_text = 2131231329;
			
			public const int toggle = 2131231330;
			
			public const int top = 2131231331;
			
			public const int TopContent = 2131230864;
			
			public const int topPanel = 2131231332;
			
			public const int TopSection = 2131230865;
			
			public const int TOP_END = 2131230853;
			
			public const int TOP_START = 2131230854;
			
			public const int touch_outside = 2131231333;
			
			public const int TransferDirectionLabel = 2131230866;
			
			public const int transitionToEnd = 2131231334;
			
			public const int transitionToStart = 2131231335;
			
			public const int transition_current_scene = 2131231336;
			
			public const int transition_layout_save = 2131231337;
			
			public const int transition_position = 2131231338;
			
			public const int transition_scene_layoutid_cache = 2131231339;
			
			public const int transition_transform = 2131231340;
			
			public const int transparancy = 2131231341;
			
			public const int triangle = 2131231342;
			
			public const int tvOption = 2131231343;
			
			public const int tvTitle = 2131231344;
			
			public const int @unchecked = 2131231345;
			
			public const int UnfinishedOrder2 = 2131230867;
			
			public const int UnfinishedOrder3 = 2131230868;
			
			public const int uniform = 2131231346;
			
			public const int unlabeled = 2131231347;
			
			public const int up = 2131231348;
			
			public const int useLogo = 2131231349;
			
			public const int VersionLabel = 2131230869;
			
			public const int viewPagerIndicator = 2131231350;
			
			public const int view_offset_helper = 2131231351;
			
			public const int view_tree_lifecycle_owner = 2131231352;
			
			public const int view_tree_saved_state_registry_owner = 2131231353;
			
			public const int view_tree_view_model_store_owner = 2131231354;
			
			public const int visible = 2131231355;
			
			public const int visible_removing_fragment_view_tag = 2131231356;
			
			public const int WebStoreButton = 2131230870;
			
			public const int WebStoreButtonContent = 2131230871;
			
			public const int WebStoreButtonText = 2131230872;
			
			public const int withText = 2131231357;
			
			public const int WifiIcon = 2131230873;
			
			public const int WifiLabel = 2131230874;
			
			public const int WifiMask = 2131230875;
			
			public const int WifiSection = 2131230876;
			
			public const int withinBounds = 2131231358;
			
			public const int wrap = 2131231359;
			
			public const int wrap_content = 2131231360;
			
			public const int wwwAddressLabel = 2131231361;
			
			public const int WwwAddressLabel = 2131230877;
			
			public const int YesButton = 2131230878;
			
			public const int YesButtonText = 2131230879;
			
			public const int zero_corner_chip = 2131231362;
			
			public const int ZipCodeInput = 2131230880;
			
			public const int ZipCodeLabel = 2131230881;
			
			static Id() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			public const int abc_config_activityDefaultDur = 2131296256;
			
			public const int abc_config_activityShortDur = 2131296257;
			
			public const int app_bar_elevation_anim_duration = 2131296258;
			
			public const int bottom_sheet_slide_duration = 2131296259;
			
			public const int cancel_button_image_alpha = 2131296260;
			
			public const int config_tooltipAnimTime = 2131296261;
			
			public const int design_snackbar_text_max_lines = 2131296262;
			
			public const int design_tab_indicator_anim_duration_ms = 2131296263;
			
			public const int hide_password_duration = 2131296264;
			
			public const int mtrl_badge_max_character_count = 2131296265;
			
			public const int mtrl_btn_anim_delay_ms = 2131296266;
			
			public const int mtrl_btn_anim_duration_ms = 2131296267;
			
			public const int mtrl_calendar_header_orientation = 2131296268;
			
			public const int mtrl_calendar_selection_text_lines = 2131296269;
			
			public const int mtrl_calendar_year_selector_span = 2131296270;
			
			public const int mtrl_card_anim_delay_ms = 2131296271;
			
			public const int mtrl_card_anim_duration_ms = 2131296272;
			
			public const int mtrl_chip_anim_duration = 2131296273;
			
			public const int mtrl_tab_indicator_anim_duration_ms = 2131296274;
			
			public const int show_password_duration = 2131296275;
			
			public const int status_bar_notification_info_maxnum = 2131296276;
			
			static Integer() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Interpolator {
			
			public const int btn_checkbox_checked_mtrl_animation_interpolator_0 = 2131361792;
			
			public const int btn_checkbox_checked_mtrl_animation_interpolator_1 = 2131361793;
			
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_0 = 2131361794;
			
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_1 = 2131361795;
			
			public const int btn_radio_to_off_mtrl_animation_interpolator_0 = 2131361796;
			
			public const int btn_radio_to_on_mtrl_animation_interpolator_0 = 2131361797;
			
			public const int fast_out_slow_in = 2131361798;
			
			public const int mtrl_fast_out_linear_in = 2131361799;
			
			public const int mtrl_fast_out_slow_in = 2131361800;
			
			public const int mtrl_linear = 2131361801;
			
			public const int mtrl_linear_out_slow_in = 2131361802;
			
			static Interpolator() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}
	}
}
#pragma warning restore 1591
