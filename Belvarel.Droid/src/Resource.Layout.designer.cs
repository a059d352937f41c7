#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("Belvarel.Droid.Resource", IsApplication=true)]

namespace Belvarel.Droid {

	public partial class Resource {
		public partial class Drawable {
			public const int cake_icon = 2131165409;
			public const int camera_button = 2131165410;
			public const int notification_icon_logo_light = 2131165411;
			public const int rounded_corners = 2131165412;
			public const int settings = 2131165413;
			public const int settings_icon = 2131165414;
			public const int shopping_cart = 2131165415;
			public const int star = 2131165416;
			public const int tb_order = 2131165417;
			public const int tb_photo = 2131165418;
			public const int tb_settings = 2131165419;
		}

		public partial class Id {
			public const int acceptButton = 2131231363;
			public const int activeTabIndicator = 2131231364;
			public const int cancelButton = 2131231365;
			public const int cityEditText = 2131231366;
			public const int cityTextView = 2131231367;
			public const int countryEditText = 2131231368;
			public const int countryTextView = 2131231369;
			public const int delate_layout = 2131231370;
			public const int deliveryAddressTitle = 2131231371;
			public const int firstNameEditText = 2131231372;
			public const int firstNameTextView = 2131231373;
			public const int gallery = 2131231374;
			public const int homepage_content = 2131231375;
			public const int lastNameEditText = 2131231376;
			public const int lastNameTextView = 2131231377;
			public const int layoutTabFolders = 2131231378;
			public const int layoutTabPictures = 2131231379;
			public const int main = 2131231380;
			public const int mainLayout = 2131231381;
			public const int mainPromotionLayout = 2131231382;
			public const int main_back_button = 2131231383;
			public const int main_confirmation = 2131231384;
			public const int main_content = 2131231385;
			public const int main_tab_homepage = 2131231386;
			public const int main_tab_order = 2131231387;
			public const int main_tab_promotion = 2131231388;
			public const int main_tab_settings = 2131231389;
			public const int messageTextView = 2131231390;
			public const int more_formats_button = 2131231391;
			public const int mvx_progress_custom_message_edit_text = 2131231392;
			public const int mvx_progress_indicator_custom_message_content = 2131231393;
			public const int mvx_progress_indicator_dialog_FrameLayout_Cancel = 2131231394;
			public const int mvx_progress_indicator_dialog_FrameLayout_Continue = 2131231395;
			public const int mvx_progress_indicator_dialog_FrameLayout_FileName = 2131231396;
			public const int mvx_progress_indicator_dialog_ImageButton_Cancel = 2131231397;
			public const int mvx_progress_indicator_dialog_ImageButton_Continue = 2131231398;
			public const int mvx_progress_indicator_dialog_LinearLayout_DialogContainer = 2131231399;
			public const int mvx_progress_indicator_dialog_LinearLayout_DialogContent = 2131231400;
			public const int mvx_progress_indicator_dialog_TextView_TransferDirection = 2131231401;
			public const int mvx_progress_indicator_dialog_TextView_TransferPercentage = 2131231402;
			public const int mvx_progress_indicator_dialog_textView_Cancel = 2131231403;
			public const int mvx_progress_indicator_dialog_textView_Continue = 2131231404;
			public const int name = 2131231405;
			public const int navbarOrdersDelete = 2131231406;
			public const int navbarOrdersNormal = 2131231407;
			public const int noButton = 2131231408;
			public const int noTextView = 2131231409;
			public const int normal_layout = 2131231410;
			public const int pageIndicatorMainActivity = 2131231411;
			public const int pagerMainActivity = 2131231412;
			public const int phone_number = 2131231413;
			public const int privacy_policy_button = 2131231414;
			public const int recyclerview = 2131231415;
			public const int remove_all_button = 2131231416;
			public const int remove_selected_button = 2131231417;
			public const int send_last_order_button = 2131231418;
			public const int send_order_button = 2131231419;
			public const int settingsMainLayout = 2131231420;
			public const int settingsName = 2131231421;
			public const int settingsPhone = 2131231422;
			public const int settingsVersion = 2131231423;
			public const int streetAddressEditText = 2131231424;
			public const int streetAddressTextView = 2131231425;
			public const int version = 2131231426;
			public const int yesButton = 2131231427;
			public const int yesTextView = 2131231428;
			public const int zipCodeEditText = 2131231429;
			public const int zipCodeTextView = 2131231430;
		}

		public class Layout {
			public const int CustomTab = 2131427328;
			public const int FragmentHomepageSub = 2131427329;
			public const int HomeActivityFragment1 = 2131427330;
			public const int HomeActivityFragment2 = 2131427331;
			public const int MainActivityHomepageFragment = 2131427332;
			public const int OrdersActivityLayout = 2131427333;
			public const int PromotionFragment = 2131427334;
			public const int SettingsActivityLayout = 2131427335;
			public const int activity_end_of_subscription = 2131427336;
			public const int activity_login = 2131427337;
			public const int activity_main = 2131427338;
			public const int activity_more_formats_carousel = 2131427339;
			public const int activity_more_formats_list = 2131427340;
			public const int activity_photo_gallery = 2131427341;
			public const int activity_private_policy = 2131427342;
			public const int activity_promotion = 2131427343;
			public const int activity_select_default_format = 2131427344;
			public const int activity_selected_picture = 2131427345;
			public const int activity_splash = 2131427346;
			public const int activity_transfer_method = 2131427390;
			public const int activity_welcome = 2131427391;
			public const int album_item = 2131427347;
			public const int customtab = 2131427348;
			public const int delivery_address_popup = 2131427349;
			public const int format_item = 2131427350;
			public const int fragment_albums = 2131427351;
			public const int fragment_order = 2131427352;
			public const int fragment_photo_gallery = 2131427353;
			public const int fragment_promotion = 2131427354;
			public const int fragment_settings = 2131427355;
			public const int mvx_progress_indicator_dialog = 2131427356;
			public const int order_item = 2131427357;
			public const int photo_group_item = 2131427358;
			public const int photo_item = 2131427359;
			public const int product_item = 2131427360;
			public const int ronin_confirmation_popup = 2131427361;
			public const int selected_picture_item = 2131427400;
		}

		public partial class Style {
			public const int DialogFullScreenAnimation = 2131558400;
			public const int FullHeightDialog = 2131558401;
		}
	}
}
#pragma warning restore 1591
