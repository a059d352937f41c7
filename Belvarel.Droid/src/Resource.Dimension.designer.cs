#pragma warning disable 1591

namespace Belvarel.Droid {
    
    
    public partial class Resource {
        
        public class Dimension {
            
            public const int abc_action_bar_content_inset_material = 2131099650;
            
            public const int abc_action_bar_content_inset_with_nav = 2131099651;
            
            public const int abc_action_bar_default_height_material = 2131099652;
            
            public const int abc_action_bar_default_padding_end_material = 2131099653;
            
            public const int abc_action_bar_default_padding_start_material = 2131099654;
            
            public const int abc_action_bar_elevation_material = 2131099655;
            
            public const int abc_action_bar_icon_vertical_padding_material = 2131099656;
            
            public const int abc_action_bar_overflow_padding_end_material = 2131099657;
            
            public const int abc_action_bar_overflow_padding_start_material = 2131099658;
            
            public const int abc_action_bar_stacked_max_height = 2131099659;
            
            public const int abc_action_bar_stacked_tab_max_width = 2131099660;
            
            public const int abc_action_bar_subtitle_bottom_margin_material = 2131099661;
            
            public const int abc_action_bar_subtitle_top_margin_material = 2131099662;
            
            public const int abc_action_button_min_height_material = 2131099663;
            
            public const int abc_action_button_min_width_material = 2131099664;
            
            public const int abc_action_button_min_width_overflow_material = 2131099665;
            
            public const int abc_alert_dialog_button_bar_height = 2131099666;
            
            public const int abc_alert_dialog_button_dimen = 2131099667;
            
            public const int abc_button_inset_horizontal_material = 2131099668;
            
            public const int abc_button_inset_vertical_material = 2131099669;
            
            public const int abc_button_padding_horizontal_material = 2131099670;
            
            public const int abc_button_padding_vertical_material = 2131099671;
            
            public const int abc_cascading_menus_min_smallest_width = 2131099672;
            
            public const int abc_config_prefDialogWidth = 2131099673;
            
            public const int abc_control_corner_material = 2131099674;
            
            public const int abc_control_inset_material = 2131099675;
            
            public const int abc_control_padding_material = 2131099676;
            
            public const int abc_dialog_corner_radius_material = 2131099677;
            
            public const int abc_dialog_fixed_height_major = 2131099678;
            
            public const int abc_dialog_fixed_height_minor = 2131099679;
            
            public const int abc_dialog_fixed_width_major = 2131099680;
            
            public const int abc_dialog_fixed_width_minor = 2131099681;
            
            public const int abc_dialog_list_padding_bottom_no_buttons = 2131099682;
            
            public const int abc_dialog_list_padding_top_no_title = 2131099683;
            
            public const int abc_dialog_min_width_major = 2131099684;
            
            public const int abc_dialog_min_width_minor = 2131099685;
            
            public const int abc_dialog_padding_material = 2131099686;
            
            public const int abc_dialog_padding_top_material = 2131099687;
            
            public const int abc_dialog_title_divider_material = 2131099688;
            
            public const int abc_disabled_alpha_material_dark = 2131099689;
            
            public const int abc_disabled_alpha_material_light = 2131099690;
            
            public const int abc_dropdownitem_icon_width = 2131099691;
            
            public const int abc_dropdownitem_text_padding_left = 2131099692;
            
            public const int abc_dropdownitem_text_padding_right = 2131099693;
            
            public const int abc_edit_text_inset_bottom_material = 2131099694;
            
            public const int abc_edit_text_inset_horizontal_material = 2131099695;
            
            public const int abc_edit_text_inset_top_material = 2131099696;
            
            public const int abc_floating_window_z = 2131099697;
            
            public const int abc_list_item_height_large_material = 2131099698;
            
            public const int abc_list_item_height_material = 2131099699;
            
            public const int abc_list_item_height_small_material = 2131099700;
            
            public const int abc_list_item_padding_horizontal_material = 2131099701;
            
            public const int abc_panel_menu_list_width = 2131099702;
            
            public const int abc_progress_bar_height_material = 2131099703;
            
            public const int abc_search_view_preferred_height = 2131099704;
            
            public const int abc_search_view_preferred_width = 2131099705;
            
            public const int abc_seekbar_track_background_height_material = 2131099706;
            
            public const int abc_seekbar_track_progress_height_material = 2131099707;
            
            public const int abc_select_dialog_padding_start_material = 2131099708;
            
            public const int abc_star_big = 2131099709;
            
            public const int abc_star_medium = 2131099710;
            
            public const int abc_star_small = 2131099711;
            
            public const int abc_switch_padding = 2131099712;
            
            public const int abc_text_size_body_1_material = 2131099713;
            
            public const int abc_text_size_body_2_material = 2131099714;
            
            public const int abc_text_size_button_material = 2131099715;
            
            public const int abc_text_size_caption_material = 2131099716;
            
            public const int abc_text_size_display_1_material = 2131099717;
            
            public const int abc_text_size_display_2_material = 2131099718;
            
            public const int abc_text_size_display_3_material = 2131099719;
            
            public const int abc_text_size_display_4_material = 2131099720;
            
            public const int abc_text_size_headline_material = 2131099721;
            
            public const int abc_text_size_large_material = 2131099722;
            
            public const int abc_text_size_medium_material = 2131099723;
            
            public const int abc_text_size_menu_header_material = 2131099724;
            
            public const int abc_text_size_menu_material = 2131099725;
            
            public const int abc_text_size_small_material = 2131099726;
            
            public const int abc_text_size_subhead_material = 2131099727;
            
            public const int abc_text_size_subtitle_material_toolbar = 2131099728;
            
            public const int abc_text_size_title_material = 2131099729;
            
            public const int abc_text_size_title_material_toolbar = 2131099730;
            
            public const int action_bar_size = 2131099731;
            
            public const int appcompat_dialog_background_inset = 2131099732;
            
            public const int BarItemPadding = 2131099648;
            
            public const int BarItemPaddingSmall = 2131099649;
            
            public const int browser_actions_context_menu_max_width = 2131099733;
            
            public const int browser_actions_context_menu_min_padding = 2131099734;
            
            public const int buttonCorners = 2131099735;
            
            public const int cardview_compat_inset_shadow = 2131099736;
            
            public const int cardview_default_elevation = 2131099737;
            
            public const int cardview_default_radius = 2131099738;
            
            public const int clock_face_margin_start = 2131099739;
            
            public const int cloudMarginBottom = 2131099740;
            
            public const int compat_button_inset_horizontal_material = 2131099741;
            
            public const int compat_button_inset_vertical_material = 2131099742;
            
            public const int compat_button_padding_horizontal_material = 2131099743;
            
            public const int compat_button_padding_vertical_material = 2131099744;
            
            public const int compat_control_corner_material = 2131099745;
            
            public const int compat_notification_large_icon_max_height = 2131099746;
            
            public const int compat_notification_large_icon_max_width = 2131099747;
            
            public const int default_dimension = 2131099749;
            
            public const int def_drawer_elevation = 2131099748;
            
            public const int design_appbar_elevation = 2131099750;
            
            public const int design_bottom_navigation_active_item_max_width = 2131099751;
            
            public const int design_bottom_navigation_active_item_min_width = 2131099752;
            
            public const int design_bottom_navigation_active_text_size = 2131099753;
            
            public const int design_bottom_navigation_elevation = 2131099754;
            
            public const int design_bottom_navigation_height = 2131099755;
            
            public const int design_bottom_navigation_icon_size = 2131099756;
            
            public const int design_bottom_navigation_item_max_width = 2131099757;
            
            public const int design_bottom_navigation_item_min_width = 2131099758;
            
            public const int design_bottom_navigation_label_padding = 2131099759;
            
            public const int design_bottom_navigation_margin = 2131099760;
            
            public const int design_bottom_navigation_shadow_height = 2131099761;
            
            public const int design_bottom_navigation_text_size = 2131099762;
            
            public const int design_bottom_sheet_elevation = 2131099763;
            
            public const int design_bottom_sheet_modal_elevation = 2131099764;
            
            public const int design_bottom_sheet_peek_height_min = 2131099765;
            
            public const int design_fab_border_width = 2131099766;
            
            public const int design_fab_elevation = 2131099767;
            
            public const int design_fab_image_size = 2131099768;
            
            public const int design_fab_size_mini = 2131099769;
            
            public const int design_fab_size_normal = 2131099770;
            
            public const int design_fab_translation_z_hovered_focused = 2131099771;
            
            public const int design_fab_translation_z_pressed = 2131099772;
            
            public const int design_navigation_elevation = 2131099773;
            
            public const int design_navigation_icon_padding = 2131099774;
            
            public const int design_navigation_icon_size = 2131099775;
            
            public const int design_navigation_item_horizontal_padding = 2131099776;
            
            public const int design_navigation_item_icon_padding = 2131099777;
            
            public const int design_navigation_max_width = 2131099778;
            
            public const int design_navigation_padding_bottom = 2131099779;
            
            public const int design_navigation_separator_vertical_padding = 2131099780;
            
            public const int design_snackbar_action_inline_max_width = 2131099781;
            
            public const int design_snackbar_action_text_color_alpha = 2131099782;
            
            public const int design_snackbar_background_corner_radius = 2131099783;
            
            public const int design_snackbar_elevation = 2131099784;
            
            public const int design_snackbar_extra_spacing_horizontal = 2131099785;
            
            public const int design_snackbar_max_width = 2131099786;
            
            public const int design_snackbar_min_width = 2131099787;
            
            public const int design_snackbar_padding_horizontal = 2131099788;
            
            public const int design_snackbar_padding_vertical = 2131099789;
            
            public const int design_snackbar_padding_vertical_2lines = 2131099790;
            
            public const int design_snackbar_text_size = 2131099791;
            
            public const int design_tab_max_width = 2131099792;
            
            public const int design_tab_scrollable_min_width = 2131099793;
            
            public const int design_tab_text_size = 2131099794;
            
            public const int design_tab_text_size_2line = 2131099795;
            
            public const int design_textinput_caption_translate_y = 2131099796;
            
            public const int disabled_alpha_material_dark = 2131099797;
            
            public const int disabled_alpha_material_light = 2131099798;
            
            public const int fastscroll_default_thickness = 2131099799;
            
            public const int fastscroll_margin = 2131099800;
            
            public const int fastscroll_minimum_range = 2131099801;
            
            public const int flyoutItemLargeMarginBottom = 2131099802;
            
            public const int flyoutItemMargin = 2131099803;
            
            public const int flyoutItemSmallMarginBottom = 2131099804;
            
            public const int highlight_alpha_material_colored = 2131099805;
            
            public const int highlight_alpha_material_dark = 2131099806;
            
            public const int highlight_alpha_material_light = 2131099807;
            
            public const int hint_alpha_material_dark = 2131099808;
            
            public const int hint_alpha_material_light = 2131099809;
            
            public const int hint_pressed_alpha_material_dark = 2131099810;
            
            public const int hint_pressed_alpha_material_light = 2131099811;
            
            public const int imageGridGap = 2131099812;
            
            public const int imageGridTitlePadding = 2131099813;
            
            public const int inputFieldHorizontalPadding = 2131099814;
            
            public const int inputFieldVerticalPadding = 2131099815;
            
            public const int item_touch_helper_max_drag_scroll_per_frame = 2131099816;
            
            public const int item_touch_helper_swipe_escape_max_velocity = 2131099817;
            
            public const int item_touch_helper_swipe_escape_velocity = 2131099818;
            
            public const int loginButtonBottomMargin = 2131099819;
            
            public const int loginButtonHorizontalPadding = 2131099820;
            
            public const int loginButtonVerticalPadding = 2131099821;
            
            public const int loginElementsVerticalMargin = 2131099822;
            
            public const int loginHorizontalMargin = 2131099823;
            
            public const int margin1 = 2131099824;
            
            public const int margin10 = 2131099825;
            
            public const int margin100 = 2131099826;
            
            public const int margin15 = 2131099827;
            
            public const int margin2 = 2131099828;
            
            public const int margin20 = 2131099829;
            
            public const int margin25 = 2131099830;
            
            public const int margin3 = 2131099831;
            
            public const int margin30 = 2131099832;
            
            public const int margin4 = 2131099833;
            
            public const int margin40 = 2131099834;
            
            public const int margin5 = 2131099835;
            
            public const int margin50 = 2131099836;
            
            public const int margin60 = 2131099837;
            
            public const int margin8 = 2131099838;
            
            public const int margin80 = 2131099839;
            
            public const int material_clock_display_padding = 2131099840;
            
            public const int material_clock_face_margin_top = 2131099841;
            
            public const int material_clock_hand_center_dot_radius = 2131099842;
            
            public const int material_clock_hand_padding = 2131099843;
            
            public const int material_clock_hand_stroke_width = 2131099844;
            
            public const int material_clock_number_text_size = 2131099845;
            
            public const int material_clock_period_toggle_height = 2131099846;
            
            public const int material_clock_period_toggle_margin_left = 2131099847;
            
            public const int material_clock_period_toggle_width = 2131099848;
            
            public const int material_clock_size = 2131099849;
            
            public const int material_cursor_inset_bottom = 2131099850;
            
            public const int material_cursor_inset_top = 2131099851;
            
            public const int material_cursor_width = 2131099852;
            
            public const int material_emphasis_disabled = 2131099853;
            
            public const int material_emphasis_high_type = 2131099854;
            
            public const int material_emphasis_medium = 2131099855;
            
            public const int material_filled_edittext_font_1_3_padding_bottom = 2131099856;
            
            public const int material_filled_edittext_font_1_3_padding_top = 2131099857;
            
            public const int material_filled_edittext_font_2_0_padding_bottom = 2131099858;
            
            public const int material_filled_edittext_font_2_0_padding_top = 2131099859;
            
            public const int material_font_1_3_box_collapsed_padding_top = 2131099860;
            
            public const int material_font_2_0_box_collapsed_padding_top = 2131099861;
            
            public const int material_helper_text_default_padding_top = 2131099862;
            
            public const int material_helper_text_font_1_3_padding_horizontal = 2131099863;
            
            public const int material_helper_text_font_1_3_padding_top = 2131099864;
            
            public const int material_input_text_to_prefix_suffix_padding = 2131099865;
            
            public const int material_text_view_test_line_height = 2131099866;
            
            public const int material_text_view_test_line_height_override = 2131099867;
            
            public const int material_timepicker_dialog_buttons_margin_top = 2131099868;
            
            public const int mtrl_alert_dialog_background_inset_bottom = 2131099869;
            
            public const int mtrl_alert_dialog_background_inset_end = 2131099870;
            
            public const int mtrl_alert_dialog_background_inset_start = 2131099871;
            
            public const int mtrl_alert_dialog_background_inset_top = 2131099872;
            
            public const int mtrl_alert_dialog_picker_background_inset = 2131099873;
            
            public const int mtrl_badge_horizontal_edge_offset = 2131099874;
            
            public const int mtrl_badge_long_text_horizontal_padding = 2131099875;
            
            public const int mtrl_badge_radius = 2131099876;
            
            public const int mtrl_badge_text_horizontal_edge_offset = 2131099877;
            
            public const int mtrl_badge_text_size = 2131099878;
            
            public const int mtrl_badge_toolbar_action_menu_item_horizontal_offset = 2131099879;
            
            public const int mtrl_badge_toolbar_action_menu_item_vertical_offset = 2131099880;
            
            public const int mtrl_badge_with_text_radius = 2131099881;
            
            public const int mtrl_bottomappbar_fabOffsetEndMode = 2131099882;
            
            public const int mtrl_bottomappbar_fab_bottom_margin = 2131099883;
            
            public const int mtrl_bottomappbar_fab_cradle_margin = 2131099884;
            
            public const int mtrl_bottomappbar_fab_cradle_rounded_corner_radius = 2131099885;
            
            public const int mtrl_bottomappbar_fab_cradle_vertical_offset = 2131099886;
            
            public const int mtrl_bottomappbar_height = 2131099887;
            
            public const int mtrl_btn_corner_radius = 2131099888;
            
            public const int mtrl_btn_dialog_btn_min_width = 2131099889;
            
            public const int mtrl_btn_disabled_elevation = 2131099890;
            
            public const int mtrl_btn_disabled_z = 2131099891;
            
            public const int mtrl_btn_elevation = 2131099892;
            
            public const int mtrl_btn_focused_z = 2131099893;
            
            public const int mtrl_btn_hovered_z = 2131099894;
            
            public const int mtrl_btn_icon_btn_padding_left = 2131099895;
            
            public const int mtrl_btn_icon_padding = 2131099896;
            
            public const int mtrl_btn_inset = 2131099897;
            
            public const int mtrl_btn_letter_spacing = 2131099898;
            
            public const int mtrl_btn_padding_bottom = 2131099899;
            
            public const int mtrl_btn_padding_left = 2131099900;
            
            public const int mtrl_btn_padding_right = 2131099901;
            
            public const int mtrl_btn_padding_top = 2131099902;
            
            public const int mtrl_btn_pressed_z = 2131099903;
            
            public const int mtrl_btn_snackbar_margin_horizontal = 2131099904;
            
            public const int mtrl_btn_stroke_size = 2131099905;
            
            public const int mtrl_btn_text_btn_icon_padding = 2131099906;
            
            public const int mtrl_btn_text_btn_padding_left = 2131099907;
            
            public const int mtrl_btn_text_btn_padding_right = 2131099908;
            
            public const int mtrl_btn_text_size = 2131099909;
            
            public const int mtrl_btn_z = 2131099910;
            
            public const int mtrl_calendar_action_confirm_button_min_width = 2131099911;
            
            public const int mtrl_calendar_action_height = 2131099912;
            
            public const int mtrl_calendar_action_padding = 2131099913;
            
            public const int mtrl_calendar_bottom_padding = 2131099914;
            
            public const int mtrl_calendar_content_padding = 2131099915;
            
            public const int mtrl_calendar_day_corner = 2131099916;
            
            public const int mtrl_calendar_day_height = 2131099917;
            
            public const int mtrl_calendar_day_horizontal_padding = 2131099918;
            
            public const int mtrl_calendar_day_today_stroke = 2131099919;
            
            public const int mtrl_calendar_day_vertical_padding = 2131099920;
            
            public const int mtrl_calendar_day_width = 2131099921;
            
            public const int mtrl_calendar_days_of_week_height = 2131099922;
            
            public const int mtrl_calendar_dialog_background_inset = 2131099923;
            
            public const int mtrl_calendar_header_content_padding = 2131099924;
            
            public const int mtrl_calendar_header_content_padding_fullscreen = 2131099925;
            
            public const int mtrl_calendar_header_divider_thickness = 2131099926;
            
            public const int mtrl_calendar_header_height = 2131099927;
            
            public const int mtrl_calendar_header_height_fullscreen = 2131099928;
            
            public const int mtrl_calendar_header_selection_line_height = 2131099929;
            
            public const int mtrl_calendar_header_text_padding = 2131099930;
            
            public const int mtrl_calendar_header_toggle_margin_bottom = 2131099931;
            
            public const int mtrl_calendar_header_toggle_margin_top = 2131099932;
            
            public const int mtrl_calendar_landscape_header_width = 2131099933;
            
            public const int mtrl_calendar_maximum_default_fullscreen_minor_axis = 2131099934;
            
            public const int mtrl_calendar_month_horizontal_padding = 2131099935;
            
            public const int mtrl_calendar_month_vertical_padding = 2131099936;
            
            public const int mtrl_calendar_navigation_bottom_padding = 2131099937;
            
            public const int mtrl_calendar_navigation_height = 2131099938;
            
            public const int mtrl_calendar_navigation_top_padding = 2131099939;
            
            public const int mtrl_calendar_pre_l_text_clip_padding = 2131099940;
            
            public const int mtrl_calendar_selection_baseline_to_top_fullscreen = 2131099941;
            
            public const int mtrl_calendar_selection_text_baseline_to_bottom = 2131099942;
            
            public const int mtrl_calendar_selection_text_baseline_to_bottom_fullscreen = 2131099943;
            
            public const int mtrl_calendar_selection_text_baseline_to_top = 2131099944;
            
            public const int mtrl_calendar_text_input_padding_top = 2131099945;
            
            public const int mtrl_calendar_title_baseline_to_top = 2131099946;
            
            public const int mtrl_calendar_title_baseline_to_top_fullscreen = 2131099947;
            
            public const int mtrl_calendar_year_corner = 2131099948;
            
            public const int mtrl_calendar_year_height = 2131099949;
            
            public const int mtrl_calendar_year_horizontal_padding = 2131099950;
            
            public const int mtrl_calendar_year_vertical_padding = 2131099951;
            
            public const int mtrl_calendar_year_width = 2131099952;
            
            public const int mtrl_card_checked_icon_margin = 2131099953;
            
            public const int mtrl_card_checked_icon_size = 2131099954;
            
            public const int mtrl_card_corner_radius = 2131099955;
            
            public const int mtrl_card_dragged_z = 2131099956;
            
            public const int mtrl_card_elevation = 2131099957;
            
            public const int mtrl_card_spacing = 2131099958;
            
            public const int mtrl_chip_pressed_translation_z = 2131099959;
            
            public const int mtrl_chip_text_size = 2131099960;
            
            public const int mtrl_edittext_rectangle_top_offset = 2131099961;
            
            public const int mtrl_exposed_dropdown_menu_popup_elevation = 2131099962;
            
            public const int mtrl_exposed_dropdown_menu_popup_vertical_offset = 2131099963;
            
            public const int mtrl_exposed_dropdown_menu_popup_vertical_padding = 2131099964;
            
            public const int mtrl_extended_fab_bottom_padding = 2131099965;
            
            public const int mtrl_extended_fab_corner_radius = 2131099966;
            
            public const int mtrl_extended_fab_disabled_elevation = 2131099967;
            
            public const int mtrl_extended_fab_disabled_translation_z = 2131099968;
            
            public const int mtrl_extended_fab_elevation = 2131099969;
            
            public const int mtrl_extended_fab_end_padding = 2131099970;
            
            public const int mtrl_extended_fab_end_padding_icon = 2131099971;
            
            public const int mtrl_extended_fab_icon_size = 2131099972;
            
            public const int mtrl_extended_fab_icon_text_spacing = 2131099973;
            
            public const int mtrl_extended_fab_min_height = 2131099974;
            
            public const int mtrl_extended_fab_min_width = 2131099975;
            
            public const int mtrl_extended_fab_start_padding = 2131099976;
            
            public const int mtrl_extended_fab_start_padding_icon = 2131099977;
            
            public const int mtrl_extended_fab_top_padding = 2131099978;
            
            public const int mtrl_extended_fab_translation_z_base = 2131099979;
            
            public const int mtrl_extended_fab_translation_z_hovered_focused = 2131099980;
            
            public const int mtrl_extended_fab_translation_z_pressed = 2131099981;
            
            public const int mtrl_fab_elevation = 2131099982;
            
            public const int mtrl_fab_min_touch_target = 2131099983;
            
            public const int mtrl_fab_translation_z_hovered_focused = 2131099984;
            
            public const int mtrl_fab_translation_z_pressed = 2131099985;
            
            public const int mtrl_high_ripple_default_alpha = 2131099986;
            
            public const int mtrl_high_ripple_focused_alpha = 2131099987;
            
            public const int mtrl_high_ripple_hovered_alpha = 2131099988;
            
            public const int mtrl_high_ripple_pressed_alpha = 2131099989;
            
            public const int mtrl_large_touch_target = 2131099990;
            
            public const int mtrl_low_ripple_default_alpha = 2131099991;
            
            public const int mtrl_low_ripple_focused_alpha = 2131099992;
            
            public const int mtrl_low_ripple_hovered_alpha = 2131099993;
            
            public const int mtrl_low_ripple_pressed_alpha = 2131099994;
            
            public const int mtrl_min_touch_target_size = 2131099995;
            
            public const int mtrl_navigation_elevation = 2131099996;
            
            public const int mtrl_navigation_item_horizontal_padding = 2131099997;
            
            public const int mtrl_navigation_item_icon_padding = 2131099998;
            
            public const int mtrl_navigation_item_icon_size = 2131099999;
            
            public const int mtrl_navigation_item_shape_horizontal_margin = 2131100000;
            
            public const int mtrl_navigation_item_shape_vertical_margin = 2131100001;
            
            public const int mtrl_progress_circular_inset = 2131100002;
            
            public const int mtrl_progress_circular_inset_extra_small = 2131100003;
            
            public const int mtrl_progress_circular_inset_medium = 2131100004;
            
            public const int mtrl_progress_circular_inset_small = 2131100005;
            
            public const int mtrl_progress_circular_radius = 2131100006;
            
            public const int mtrl_progress_circular_size = 2131100007;
            
            public const int mtrl_progress_circular_size_extra_small = 2131100008;
            
            public const int mtrl_progress_circular_size_medium = 2131100009;
            
            public const int mtrl_progress_circular_size_small = 2131100010;
            
            public const int mtrl_progress_circular_track_thickness_extra_small = 2131100011;
            
            public const int mtrl_progress_circular_track_thickness_medium = 2131100012;
            
            public const int mtrl_progress_circular_track_thickness_small = 2131100013;
            
            public const int mtrl_progress_indicator_full_rounded_corner_radius = 2131100014;
            
            public const int mtrl_progress_track_thickness = 2131100015;
            
            public const int mtrl_shape_corner_size_large_component = 2131100016;
            
            public const int mtrl_shape_corner_size_medium_component = 2131100017;
            
            public const int mtrl_shape_corner_size_small_component = 2131100018;
            
            public const int mtrl_slider_halo_radius = 2131100019;
            
            public const int mtrl_slider_label_padding = 2131100020;
            
            public const int mtrl_slider_label_radius = 2131100021;
            
            public const int mtrl_slider_label_square_side = 2131100022;
            
            public const int mtrl_slider_thumb_elevation = 2131100023;
            
            public const int mtrl_slider_thumb_radius = 2131100024;
            
            public const int mtrl_slider_track_height = 2131100025;
            
            public const int mtrl_slider_track_side_padding = 2131100026;
            
            public const int mtrl_slider_track_top = 2131100027;
            
            public const int mtrl_slider_widget_height = 2131100028;
            
            public const int mtrl_snackbar_action_text_color_alpha = 2131100029;
            
            public const int mtrl_snackbar_background_corner_radius = 2131100030;
            
            public const int mtrl_snackbar_background_overlay_color_alpha = 2131100031;
            
            public const int mtrl_snackbar_margin = 2131100032;
            
            public const int mtrl_snackbar_message_margin_horizontal = 2131100033;
            
            public const int mtrl_snackbar_padding_horizontal = 2131100034;
            
            public const int mtrl_switch_thumb_elevation = 2131100035;
            
            public const int mtrl_textinput_box_corner_radius_medium = 2131100036;
            
            public const int mtrl_textinput_box_corner_radius_small = 2131100037;
            
            public const int mtrl_textinput_box_label_cutout_padding = 2131100038;
            
            public const int mtrl_textinput_box_stroke_width_default = 2131100039;
            
            public const int mtrl_textinput_box_stroke_width_focused = 2131100040;
            
            public const int mtrl_textinput_counter_margin_start = 2131100041;
            
            public const int mtrl_textinput_end_icon_margin_start = 2131100042;
            
            public const int mtrl_textinput_outline_box_expanded_padding = 2131100043;
            
            public const int mtrl_textinput_start_icon_margin_end = 2131100044;
            
            public const int mtrl_toolbar_default_height = 2131100045;
            
            public const int mtrl_tooltip_arrowSize = 2131100046;
            
            public const int mtrl_tooltip_cornerSize = 2131100047;
            
            public const int mtrl_tooltip_minHeight = 2131100048;
            
            public const int mtrl_tooltip_minWidth = 2131100049;
            
            public const int mtrl_tooltip_padding = 2131100050;
            
            public const int mtrl_transition_shared_axis_slide_distance = 2131100051;
            
            public const int nodeDownloadedIconMargin = 2131100052;
            
            public const int nodeIconMargin = 2131100053;
            
            public const int nodeMarginTop = 2131100054;
            
            public const int nodeNameMarginBottom = 2131100055;
            
            public const int notification_action_icon_size = 2131100056;
            
            public const int notification_action_text_size = 2131100057;
            
            public const int notification_big_circle_margin = 2131100058;
            
            public const int notification_content_margin_start = 2131100059;
            
            public const int notification_large_icon_height = 2131100060;
            
            public const int notification_large_icon_width = 2131100061;
            
            public const int notification_main_column_padding_top = 2131100062;
            
            public const int notification_media_narrow_margin = 2131100063;
            
            public const int notification_right_icon_size = 2131100064;
            
            public const int notification_right_side_padding_top = 2131100065;
            
            public const int notification_small_icon_background_padding = 2131100066;
            
            public const int notification_small_icon_size_as_large = 2131100067;
            
            public const int notification_subtext_size = 2131100068;
            
            public const int notification_top_pad = 2131100069;
            
            public const int notification_top_pad_large_text = 2131100070;
            
            public const int pageTopMargin = 2131100071;
            
            public const int pageVerticalMargin = 2131100072;
            
            public const int preference_dropdown_padding_start = 2131100073;
            
            public const int preference_icon_minWidth = 2131100074;
            
            public const int preference_seekbar_padding_horizontal = 2131100075;
            
            public const int preference_seekbar_padding_vertical = 2131100076;
            
            public const int preference_seekbar_value_minWidth = 2131100077;
            
            public const int subtitle_corner_radius = 2131100078;
            
            public const int subtitle_outline_width = 2131100079;
            
            public const int subtitle_shadow_offset = 2131100080;
            
            public const int subtitle_shadow_radius = 2131100081;
            
            public const int test_mtrl_calendar_day_cornerSize = 2131100082;
            
            public const int text10 = 2131100083;
            
            public const int text12 = 2131100084;
            
            public const int text13 = 2131100085;
            
            public const int text14 = 2131100086;
            
            public const int text15 = 2131100087;
            
            public const int text16 = 2131100088;
            
            public const int text17 = 2131100089;
            
            public const int text18 = 2131100090;
            
            public const int text20 = 2131100091;
            
            public const int text21 = 2131100092;
            
            public const int text22 = 2131100093;
            
            public const int text23 = 2131100094;
            
            public const int text24 = 2131100095;
            
            public const int text25 = 2131100096;
            
            public const int text26 = 2131100097;
            
            public const int text28 = 2131100098;
            
            public const int text30 = 2131100099;
            
            public const int text32 = 2131100100;
            
            public const int text35 = 2131100101;
            
            public const int text8 = 2131100102;
            
            public const int tileSize = 2131100103;
            
            public const int tilesGridViewVerticalPadding = 2131100104;
            
            public const int tilesGridViewVerticalSpacing = 2131100105;
            
            public const int titleMarginTop = 2131100106;
            
            public const int tooltip_corner_radius = 2131100107;
            
            public const int tooltip_horizontal_padding = 2131100108;
            
            public const int tooltip_margin = 2131100109;
            
            public const int tooltip_precise_anchor_extra_offset = 2131100110;
            
            public const int tooltip_precise_anchor_threshold = 2131100111;
            
            public const int tooltip_vertical_padding = 2131100112;
            
            public const int tooltip_y_offset_non_touch = 2131100113;
            
            public const int tooltip_y_offset_touch = 2131100114;
            
            public const int topBarIconPadding = 2131100115;
            
            public const int usageIndicatorMarginTop = 2131100116;
            
            public const int wordHorizontalPadding = 2131100117;
            
            static Dimension() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Dimension() {
            }
        }
    }
}
#pragma warning restore 1591
