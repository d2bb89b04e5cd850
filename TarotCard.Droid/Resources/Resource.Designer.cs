#pragma warning disable 1591

namespace TarotCard.Droid {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "12.3.0.26")]
    public partial class Resource {
        
        public partial class Drawable {
            
            // aapt resource value: 0x7f020000
            public const int abc_ab_share_pack_mtrl_alpha = 2130837504;
            
            // aapt resource value: 0x7f020001
            public const int abc_action_bar_item_background_material = 2130837505;
            
            // aapt resource value: 0x7f020002
            public const int abc_btn_borderless_material = 2130837506;
            
            // aapt resource value: 0x7f020003
            public const int abc_btn_check_material = 2130837507;
            
            // aapt resource value: 0x7f020004
            public const int abc_btn_check_material_anim = 2130837508;
            
            // aapt resource value: 0x7f020005
            public const int abc_btn_check_to_on_mtrl_000 = 2130837509;
            
            // aapt resource value: 0x7f020006
            public const int abc_btn_check_to_on_mtrl_015 = 2130837510;
            
            // aapt resource value: 0x7f020007
            public const int abc_btn_colored_material = 2130837511;
            
            // aapt resource value: 0x7f020008
            public const int abc_btn_default_mtrl_shape = 2130837512;
            
            // aapt resource value: 0x7f020009
            public const int abc_btn_radio_material = 2130837513;
            
            // aapt resource value: 0x7f02000a
            public const int abc_btn_radio_material_anim = 2130837514;
            
            // aapt resource value: 0x7f02000b
            public const int abc_btn_radio_to_on_mtrl_000 = 2130837515;
            
            // aapt resource value: 0x7f02000c
            public const int abc_btn_radio_to_on_mtrl_015 = 2130837516;
            
            // aapt resource value: 0x7f02000d
            public const int abc_btn_switch_to_on_mtrl_00001 = 2130837517;
            
            // aapt resource value: 0x7f02000e
            public const int abc_btn_switch_to_on_mtrl_00012 = 2130837518;
            
            // aapt resource value: 0x7f02000f
            public const int abc_cab_background_internal_bg = 2130837519;
            
            // aapt resource value: 0x7f020010
            public const int abc_cab_background_top_material = 2130837520;
            
            // aapt resource value: 0x7f020011
            public const int abc_cab_background_top_mtrl_alpha = 2130837521;
            
            // aapt resource value: 0x7f020012
            public const int abc_control_background_material = 2130837522;
            
            // aapt resource value: 0x7f020013
            public const int abc_dialog_material_background = 2130837523;
            
            // aapt resource value: 0x7f020014
            public const int abc_edit_text_material = 2130837524;
            
            // aapt resource value: 0x7f020015
            public const int abc_ic_ab_back_material = 2130837525;
            
            // aapt resource value: 0x7f020016
            public const int abc_ic_arrow_drop_right_black_24dp = 2130837526;
            
            // aapt resource value: 0x7f020017
            public const int abc_ic_clear_material = 2130837527;
            
            // aapt resource value: 0x7f020018
            public const int abc_ic_commit_search_api_mtrl_alpha = 2130837528;
            
            // aapt resource value: 0x7f020019
            public const int abc_ic_go_search_api_material = 2130837529;
            
            // aapt resource value: 0x7f02001a
            public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837530;
            
            // aapt resource value: 0x7f02001b
            public const int abc_ic_menu_cut_mtrl_alpha = 2130837531;
            
            // aapt resource value: 0x7f02001c
            public const int abc_ic_menu_overflow_material = 2130837532;
            
            // aapt resource value: 0x7f02001d
            public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837533;
            
            // aapt resource value: 0x7f02001e
            public const int abc_ic_menu_selectall_mtrl_alpha = 2130837534;
            
            // aapt resource value: 0x7f02001f
            public const int abc_ic_menu_share_mtrl_alpha = 2130837535;
            
            // aapt resource value: 0x7f020020
            public const int abc_ic_search_api_material = 2130837536;
            
            // aapt resource value: 0x7f020021
            public const int abc_ic_star_black_16dp = 2130837537;
            
            // aapt resource value: 0x7f020022
            public const int abc_ic_star_black_36dp = 2130837538;
            
            // aapt resource value: 0x7f020023
            public const int abc_ic_star_black_48dp = 2130837539;
            
            // aapt resource value: 0x7f020024
            public const int abc_ic_star_half_black_16dp = 2130837540;
            
            // aapt resource value: 0x7f020025
            public const int abc_ic_star_half_black_36dp = 2130837541;
            
            // aapt resource value: 0x7f020026
            public const int abc_ic_star_half_black_48dp = 2130837542;
            
            // aapt resource value: 0x7f020027
            public const int abc_ic_voice_search_api_material = 2130837543;
            
            // aapt resource value: 0x7f020028
            public const int abc_item_background_holo_dark = 2130837544;
            
            // aapt resource value: 0x7f020029
            public const int abc_item_background_holo_light = 2130837545;
            
            // aapt resource value: 0x7f02002a
            public const int abc_list_divider_material = 2130837546;
            
            // aapt resource value: 0x7f02002b
            public const int abc_list_divider_mtrl_alpha = 2130837547;
            
            // aapt resource value: 0x7f02002c
            public const int abc_list_focused_holo = 2130837548;
            
            // aapt resource value: 0x7f02002d
            public const int abc_list_longpressed_holo = 2130837549;
            
            // aapt resource value: 0x7f02002e
            public const int abc_list_pressed_holo_dark = 2130837550;
            
            // aapt resource value: 0x7f02002f
            public const int abc_list_pressed_holo_light = 2130837551;
            
            // aapt resource value: 0x7f020030
            public const int abc_list_selector_background_transition_holo_dark = 2130837552;
            
            // aapt resource value: 0x7f020031
            public const int abc_list_selector_background_transition_holo_light = 2130837553;
            
            // aapt resource value: 0x7f020032
            public const int abc_list_selector_disabled_holo_dark = 2130837554;
            
            // aapt resource value: 0x7f020033
            public const int abc_list_selector_disabled_holo_light = 2130837555;
            
            // aapt resource value: 0x7f020034
            public const int abc_list_selector_holo_dark = 2130837556;
            
            // aapt resource value: 0x7f020035
            public const int abc_list_selector_holo_light = 2130837557;
            
            // aapt resource value: 0x7f020036
            public const int abc_menu_hardkey_panel_mtrl_mult = 2130837558;
            
            // aapt resource value: 0x7f020037
            public const int abc_popup_background_mtrl_mult = 2130837559;
            
            // aapt resource value: 0x7f020038
            public const int abc_ratingbar_indicator_material = 2130837560;
            
            // aapt resource value: 0x7f020039
            public const int abc_ratingbar_material = 2130837561;
            
            // aapt resource value: 0x7f02003a
            public const int abc_ratingbar_small_material = 2130837562;
            
            // aapt resource value: 0x7f02003b
            public const int abc_scrubber_control_off_mtrl_alpha = 2130837563;
            
            // aapt resource value: 0x7f02003c
            public const int abc_scrubber_control_to_pressed_mtrl_000 = 2130837564;
            
            // aapt resource value: 0x7f02003d
            public const int abc_scrubber_control_to_pressed_mtrl_005 = 2130837565;
            
            // aapt resource value: 0x7f02003e
            public const int abc_scrubber_primary_mtrl_alpha = 2130837566;
            
            // aapt resource value: 0x7f02003f
            public const int abc_scrubber_track_mtrl_alpha = 2130837567;
            
            // aapt resource value: 0x7f020040
            public const int abc_seekbar_thumb_material = 2130837568;
            
            // aapt resource value: 0x7f020041
            public const int abc_seekbar_tick_mark_material = 2130837569;
            
            // aapt resource value: 0x7f020042
            public const int abc_seekbar_track_material = 2130837570;
            
            // aapt resource value: 0x7f020043
            public const int abc_spinner_mtrl_am_alpha = 2130837571;
            
            // aapt resource value: 0x7f020044
            public const int abc_spinner_textfield_background_material = 2130837572;
            
            // aapt resource value: 0x7f020045
            public const int abc_switch_thumb_material = 2130837573;
            
            // aapt resource value: 0x7f020046
            public const int abc_switch_track_mtrl_alpha = 2130837574;
            
            // aapt resource value: 0x7f020047
            public const int abc_tab_indicator_material = 2130837575;
            
            // aapt resource value: 0x7f020048
            public const int abc_tab_indicator_mtrl_alpha = 2130837576;
            
            // aapt resource value: 0x7f020049
            public const int abc_text_cursor_material = 2130837577;
            
            // aapt resource value: 0x7f02004a
            public const int abc_text_select_handle_left_mtrl_dark = 2130837578;
            
            // aapt resource value: 0x7f02004b
            public const int abc_text_select_handle_left_mtrl_light = 2130837579;
            
            // aapt resource value: 0x7f02004c
            public const int abc_text_select_handle_middle_mtrl_dark = 2130837580;
            
            // aapt resource value: 0x7f02004d
            public const int abc_text_select_handle_middle_mtrl_light = 2130837581;
            
            // aapt resource value: 0x7f02004e
            public const int abc_text_select_handle_right_mtrl_dark = 2130837582;
            
            // aapt resource value: 0x7f02004f
            public const int abc_text_select_handle_right_mtrl_light = 2130837583;
            
            // aapt resource value: 0x7f020050
            public const int abc_textfield_activated_mtrl_alpha = 2130837584;
            
            // aapt resource value: 0x7f020051
            public const int abc_textfield_default_mtrl_alpha = 2130837585;
            
            // aapt resource value: 0x7f020052
            public const int abc_textfield_search_activated_mtrl_alpha = 2130837586;
            
            // aapt resource value: 0x7f020053
            public const int abc_textfield_search_default_mtrl_alpha = 2130837587;
            
            // aapt resource value: 0x7f020054
            public const int abc_textfield_search_material = 2130837588;
            
            // aapt resource value: 0x7f020055
            public const int abc_vector_test = 2130837589;
            
            // aapt resource value: 0x7f020056
            public const int AceOfCups = 2130837590;
            
            // aapt resource value: 0x7f020057
            public const int AceOfPentacles = 2130837591;
            
            // aapt resource value: 0x7f020058
            public const int AceOfSwords = 2130837592;
            
            // aapt resource value: 0x7f020059
            public const int AceOfWands = 2130837593;
            
            // aapt resource value: 0x7f02005a
            public const int AllCard = 2130837594;
            
            // aapt resource value: 0x7f02005b
            public const int AppIcon = 2130837595;
            
            // aapt resource value: 0x7f02005c
            public const int ObralinLogo = 2130837596;
            
            // aapt resource value: 0x7f02005d
            public const int avd_hide_password = 2130837597;
            
            // aapt resource value: 0x7f020109
            public const int avd_hide_password_1 = 2130837769;
            
            // aapt resource value: 0x7f02010a
            public const int avd_hide_password_2 = 2130837770;
            
            // aapt resource value: 0x7f02010b
            public const int avd_hide_password_3 = 2130837771;
            
            // aapt resource value: 0x7f02005e
            public const int avd_show_password = 2130837598;
            
            // aapt resource value: 0x7f02010c
            public const int avd_show_password_1 = 2130837772;
            
            // aapt resource value: 0x7f02010d
            public const int avd_show_password_2 = 2130837773;
            
            // aapt resource value: 0x7f02010e
            public const int avd_show_password_3 = 2130837774;
            
            // aapt resource value: 0x7f02005f
            public const int btn_checkbox_checked_mtrl = 2130837599;
            
            // aapt resource value: 0x7f020060
            public const int btn_checkbox_checked_to_unchecked_mtrl_animation = 2130837600;
            
            // aapt resource value: 0x7f020061
            public const int btn_checkbox_unchecked_mtrl = 2130837601;
            
            // aapt resource value: 0x7f020062
            public const int btn_checkbox_unchecked_to_checked_mtrl_animation = 2130837602;
            
            // aapt resource value: 0x7f020063
            public const int btn_radio_off_mtrl = 2130837603;
            
            // aapt resource value: 0x7f020064
            public const int btn_radio_off_to_on_mtrl_animation = 2130837604;
            
            // aapt resource value: 0x7f020065
            public const int btn_radio_on_mtrl = 2130837605;
            
            // aapt resource value: 0x7f020066
            public const int btn_radio_on_to_off_mtrl_animation = 2130837606;
            
            // aapt resource value: 0x7f020067
            public const int BtnBack = 2130837607;
            
            // aapt resource value: 0x7f020068
            public const int BtnDelete = 2130837608;
            
            // aapt resource value: 0x7f020069
            public const int BtnEdit = 2130837609;
            
            // aapt resource value: 0x7f02006a
            public const int BtnNext = 2130837610;
            
            // aapt resource value: 0x7f02006b
            public const int BtnSubmit = 2130837611;
            
            // aapt resource value: 0x7f02006c
            public const int BtnView = 2130837612;
            
            // aapt resource value: 0x7f02006d
            public const int ButtonImage = 2130837613;
            
            // aapt resource value: 0x7f02006e
            public const int Card = 2130837614;
            
            // aapt resource value: 0x7f02006f
            public const int CardFlip = 2130837615;
            
            // aapt resource value: 0x7f020070
            public const int CardType = 2130837616;
            
            // aapt resource value: 0x7f020071
            public const int CardTypeHover = 2130837617;
            
            // aapt resource value: 0x7f020072
            public const int Death = 2130837618;
            
            // aapt resource value: 0x7f020073
            public const int design_bottom_navigation_item_background = 2130837619;
            
            // aapt resource value: 0x7f020074
            public const int design_fab_background = 2130837620;
            
            // aapt resource value: 0x7f020075
            public const int design_ic_visibility = 2130837621;
            
            // aapt resource value: 0x7f020076
            public const int design_ic_visibility_off = 2130837622;
            
            // aapt resource value: 0x7f020077
            public const int design_password_eye = 2130837623;
            
            // aapt resource value: 0x7f020078
            public const int design_snackbar_background = 2130837624;
            
            // aapt resource value: 0x7f020079
            public const int Down = 2130837625;
            
            // aapt resource value: 0x7f02007a
            public const int EightOfCups = 2130837626;
            
            // aapt resource value: 0x7f02007b
            public const int EightOfPentacles = 2130837627;
            
            // aapt resource value: 0x7f02007c
            public const int EightOfSwords = 2130837628;
            
            // aapt resource value: 0x7f02007d
            public const int EightOfWands = 2130837629;
            
            // aapt resource value: 0x7f02007e
            public const int f = 2130837630;
            
            // aapt resource value: 0x7f02007f
            public const int FiveOfCups = 2130837631;
            
            // aapt resource value: 0x7f020080
            public const int FiveOfPentacles = 2130837632;
            
            // aapt resource value: 0x7f020081
            public const int FiveOfSwords = 2130837633;
            
            // aapt resource value: 0x7f020082
            public const int FiveOfWands = 2130837634;
            
            // aapt resource value: 0x7f020083
            public const int FourOfCups = 2130837635;
            
            // aapt resource value: 0x7f020084
            public const int FourOfPentacles = 2130837636;
            
            // aapt resource value: 0x7f020085
            public const int FourOfSwords = 2130837637;
            
            // aapt resource value: 0x7f020086
            public const int FourOfWands = 2130837638;
            
            // aapt resource value: 0x7f020087
            public const int GetStartedSplash = 2130837639;
            
            // aapt resource value: 0x7f020088
            public const int ic_mtrl_chip_checked_black = 2130837640;
            
            // aapt resource value: 0x7f020089
            public const int ic_mtrl_chip_checked_circle = 2130837641;
            
            // aapt resource value: 0x7f02008a
            public const int ic_mtrl_chip_close_circle = 2130837642;
            
            // aapt resource value: 0x7f02008b
            public const int Icon = 2130837643;
            
            // aapt resource value: 0x7f02008c
            public const int IconAdd = 2130837644;
            
            // aapt resource value: 0x7f02008d
            public const int IconCollapse = 2130837645;
            
            // aapt resource value: 0x7f02008e
            public const int IconExpand = 2130837646;
            
            // aapt resource value: 0x7f02008f
            public const int IconUser = 2130837647;
            
            // aapt resource value: 0x7f020090
            public const int IconUserBig = 2130837648;
            
            // aapt resource value: 0x7f020091
            public const int ImageNorth = 2130837649;
            
            // aapt resource value: 0x7f020092
            public const int ImageSouth = 2130837650;
            
            // aapt resource value: 0x7f020093
            public const int jjs = 2130837651;
            
            // aapt resource value: 0x7f020094
            public const int Judgement = 2130837652;
            
            // aapt resource value: 0x7f020095
            public const int Justice = 2130837653;
            
            // aapt resource value: 0x7f020096
            public const int KingOfCups = 2130837654;
            
            // aapt resource value: 0x7f020097
            public const int KingOfPentacles = 2130837655;
            
            // aapt resource value: 0x7f020098
            public const int KingOfSwords = 2130837656;
            
            // aapt resource value: 0x7f020099
            public const int KingOfWands = 2130837657;
            
            // aapt resource value: 0x7f02009a
            public const int KnightOfCups = 2130837658;
            
            // aapt resource value: 0x7f02009b
            public const int KnightOfPentacles = 2130837659;
            
            // aapt resource value: 0x7f02009c
            public const int KnightOfSwords = 2130837660;
            
            // aapt resource value: 0x7f02009d
            public const int KnightOfWands = 2130837661;
            
            // aapt resource value: 0x7f02009e
            public const int MantraBg = 2130837662;
            
            // aapt resource value: 0x7f02009f
            public const int MoreAppsIcon = 2130837663;
            
            // aapt resource value: 0x7f0200a0
            public const int mtrl_snackbar_background = 2130837664;
            
            // aapt resource value: 0x7f0200a1
            public const int mtrl_tabs_default_indicator = 2130837665;
            
            // aapt resource value: 0x7f0200a2
            public const int MuteIcon = 2130837666;
            
            // aapt resource value: 0x7f0200a3
            public const int NavAstro = 2130837667;
            
            // aapt resource value: 0x7f0200a4
            public const int NavBirth = 2130837668;
            
            // aapt resource value: 0x7f0200a5
            public const int NavHome = 2130837669;
            
            // aapt resource value: 0x7f0200a6
            public const int navigation_empty_icon = 2130837670;
            
            // aapt resource value: 0x7f0200a7
            public const int NavKundali = 2130837671;
            
            // aapt resource value: 0x7f0200a8
            public const int NavLang = 2130837672;
            
            // aapt resource value: 0x7f0200a9
            public const int NavPlanet = 2130837673;
            
            // aapt resource value: 0x7f0200aa
            public const int NavPred = 2130837674;
            
            // aapt resource value: 0x7f0200ab
            public const int NavSetting = 2130837675;
            
            // aapt resource value: 0x7f0200ac
            public const int NavYoga = 2130837676;
            
            // aapt resource value: 0x7f0200ad
            public const int NineOfCups = 2130837677;
            
            // aapt resource value: 0x7f0200ae
            public const int NineOfPentacles = 2130837678;
            
            // aapt resource value: 0x7f0200af
            public const int NineOfSwords = 2130837679;
            
            // aapt resource value: 0x7f0200b0
            public const int NineOfWands = 2130837680;
            
            // aapt resource value: 0x7f0200b1
            public const int notification_action_background = 2130837681;
            
            // aapt resource value: 0x7f0200b2
            public const int notification_bg = 2130837682;
            
            // aapt resource value: 0x7f0200b3
            public const int notification_bg_low = 2130837683;
            
            // aapt resource value: 0x7f0200b4
            public const int notification_bg_low_normal = 2130837684;
            
            // aapt resource value: 0x7f0200b5
            public const int notification_bg_low_pressed = 2130837685;
            
            // aapt resource value: 0x7f0200b6
            public const int notification_bg_normal = 2130837686;
            
            // aapt resource value: 0x7f0200b7
            public const int notification_bg_normal_pressed = 2130837687;
            
            // aapt resource value: 0x7f0200b8
            public const int notification_icon_background = 2130837688;
            
            // aapt resource value: 0x7f020107
            public const int notification_template_icon_bg = 2130837767;
            
            // aapt resource value: 0x7f020108
            public const int notification_template_icon_low_bg = 2130837768;
            
            // aapt resource value: 0x7f0200b9
            public const int notification_tile_bg = 2130837689;
            
            // aapt resource value: 0x7f0200ba
            public const int notify_panel_notification_icon_bg = 2130837690;
            
            // aapt resource value: 0x7f0200bb
            public const int PageOfCups = 2130837691;
            
            // aapt resource value: 0x7f0200bc
            public const int PageOfPentacles = 2130837692;
            
            // aapt resource value: 0x7f0200bd
            public const int PageOfSwords = 2130837693;
            
            // aapt resource value: 0x7f0200be
            public const int PageOfWands = 2130837694;
            
            // aapt resource value: 0x7f0200bf
            public const int QueenOfCups = 2130837695;
            
            // aapt resource value: 0x7f0200c0
            public const int QueenOfPentacles = 2130837696;
            
            // aapt resource value: 0x7f0200c1
            public const int QueenOfSwords = 2130837697;
            
            // aapt resource value: 0x7f0200c2
            public const int QueenOfWands = 2130837698;
            
            // aapt resource value: 0x7f0200c3
            public const int QuesBg = 2130837699;
            
            // aapt resource value: 0x7f0200c4
            public const int QuesBgH = 2130837700;
            
            // aapt resource value: 0x7f0200c5
            public const int SevenOfCups = 2130837701;
            
            // aapt resource value: 0x7f0200c6
            public const int SevenOfPentacles = 2130837702;
            
            // aapt resource value: 0x7f0200c7
            public const int SevenOfSwords = 2130837703;
            
            // aapt resource value: 0x7f0200c8
            public const int SevenOfWands = 2130837704;
            
            // aapt resource value: 0x7f0200c9
            public const int SideBarFacebook = 2130837705;
            
            // aapt resource value: 0x7f0200ca
            public const int SideBarHome = 2130837706;
            
            // aapt resource value: 0x7f0200cb
            public const int SideBarLang = 2130837707;
            
            // aapt resource value: 0x7f0200cc
            public const int SideBarLogOut = 2130837708;
            
            // aapt resource value: 0x7f0200cd
            public const int SideBarOthers = 2130837709;
            
            // aapt resource value: 0x7f0200ce
            public const int SideBarRate = 2130837710;
            
            // aapt resource value: 0x7f0200cf
            public const int SideBarSendFeed = 2130837711;
            
            // aapt resource value: 0x7f0200d0
            public const int SideBarSetting = 2130837712;
            
            // aapt resource value: 0x7f0200d1
            public const int SideBarShare = 2130837713;
            
            // aapt resource value: 0x7f0200d2
            public const int SideBarTopHeader = 2130837714;
            
            // aapt resource value: 0x7f0200d3
            public const int SideBarTopLogo = 2130837715;
            
            // aapt resource value: 0x7f0200d4
            public const int SideBarUser = 2130837716;
            
            // aapt resource value: 0x7f0200d5
            public const int SideBarWebsite = 2130837717;
            
            // aapt resource value: 0x7f0200d6
            public const int SideBarYoutube = 2130837718;
            
            // aapt resource value: 0x7f0200d7
            public const int SixOfCups = 2130837719;
            
            // aapt resource value: 0x7f0200d8
            public const int SixOfPentacles = 2130837720;
            
            // aapt resource value: 0x7f0200d9
            public const int SixOfSwords = 2130837721;
            
            // aapt resource value: 0x7f0200da
            public const int SixOfWands = 2130837722;
            
            // aapt resource value: 0x7f0200db
            public const int SmallDate = 2130837723;
            
            // aapt resource value: 0x7f0200dc
            public const int SmallLocation = 2130837724;
            
            // aapt resource value: 0x7f0200dd
            public const int SmallTime = 2130837725;
            
            // aapt resource value: 0x7f0200de
            public const int SmallUser = 2130837726;
            
            // aapt resource value: 0x7f0200df
            public const int SmallZone = 2130837727;
            
            // aapt resource value: 0x7f0200e0
            public const int Splash = 2130837728;
            
            // aapt resource value: 0x7f0200e1
            public const int SplashScreen = 2130837729;
            
            // aapt resource value: 0x7f0200e2
            public const int Strength = 2130837730;
            
            // aapt resource value: 0x7f0200e3
            public const int SyncIcon = 2130837731;
            
            // aapt resource value: 0x7f0200e4
            public const int Temperance = 2130837732;
            
            // aapt resource value: 0x7f0200e5
            public const int TenOfCups = 2130837733;
            
            // aapt resource value: 0x7f0200e6
            public const int TenOfPentacles = 2130837734;
            
            // aapt resource value: 0x7f0200e7
            public const int TenOfSwords = 2130837735;
            
            // aapt resource value: 0x7f0200e8
            public const int TenOfWands = 2130837736;
            
            // aapt resource value: 0x7f0200e9
            public const int TheChariot = 2130837737;
            
            // aapt resource value: 0x7f0200ea
            public const int TheDevil = 2130837738;
            
            // aapt resource value: 0x7f0200eb
            public const int TheEmperor = 2130837739;
            
            // aapt resource value: 0x7f0200ec
            public const int TheEmpress = 2130837740;
            
            // aapt resource value: 0x7f0200ed
            public const int TheFool = 2130837741;
            
            // aapt resource value: 0x7f0200ee
            public const int TheHangedMan = 2130837742;
            
            // aapt resource value: 0x7f0200ef
            public const int TheHermit = 2130837743;
            
            // aapt resource value: 0x7f0200f0
            public const int TheHierophant = 2130837744;
            
            // aapt resource value: 0x7f0200f1
            public const int TheHighPriestess = 2130837745;
            
            // aapt resource value: 0x7f0200f2
            public const int TheLovers = 2130837746;
            
            // aapt resource value: 0x7f0200f3
            public const int TheMagician = 2130837747;
            
            // aapt resource value: 0x7f0200f4
            public const int TheMoon = 2130837748;
            
            // aapt resource value: 0x7f0200f5
            public const int TheStar = 2130837749;
            
            // aapt resource value: 0x7f0200f6
            public const int TheSun = 2130837750;
            
            // aapt resource value: 0x7f0200f7
            public const int TheTower = 2130837751;
            
            // aapt resource value: 0x7f0200f8
            public const int TheWorld = 2130837752;
            
            // aapt resource value: 0x7f0200f9
            public const int ThreeOfCups = 2130837753;
            
            // aapt resource value: 0x7f0200fa
            public const int ThreeOfPentacles = 2130837754;
            
            // aapt resource value: 0x7f0200fb
            public const int ThreeOfSwords = 2130837755;
            
            // aapt resource value: 0x7f0200fc
            public const int ThreeOfWands = 2130837756;
            
            // aapt resource value: 0x7f0200fd
            public const int tooltip_frame_dark = 2130837757;
            
            // aapt resource value: 0x7f0200fe
            public const int tooltip_frame_light = 2130837758;
            
            // aapt resource value: 0x7f0200ff
            public const int TotalCardIcon = 2130837759;
            
            // aapt resource value: 0x7f020100
            public const int TwoOfCups = 2130837760;
            
            // aapt resource value: 0x7f020101
            public const int TwoOfPentacles = 2130837761;
            
            // aapt resource value: 0x7f020102
            public const int TwoOfSwords = 2130837762;
            
            // aapt resource value: 0x7f020103
            public const int TwoOfWands = 2130837763;
            
            // aapt resource value: 0x7f020104
            public const int UnMuteIcon = 2130837764;
            
            // aapt resource value: 0x7f020105
            public const int Up = 2130837765;
            
            // aapt resource value: 0x7f020106
            public const int WheelOfFortune = 2130837766;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
        
        public partial class Id {
            
            // aapt resource value: 0x7f0f007e
            public const int ALT = 2131689598;
            
            // aapt resource value: 0x7f0f007f
            public const int CTRL = 2131689599;
            
            // aapt resource value: 0x7f0f0080
            public const int FUNCTION = 2131689600;
            
            // aapt resource value: 0x7f0f0081
            public const int META = 2131689601;
            
            // aapt resource value: 0x7f0f0082
            public const int SHIFT = 2131689602;
            
            // aapt resource value: 0x7f0f0083
            public const int SYM = 2131689603;
            
            // aapt resource value: 0x7f0f001e
            public const int accessibility_action_clickable_span = 2131689502;
            
            // aapt resource value: 0x7f0f001f
            public const int accessibility_custom_action_0 = 2131689503;
            
            // aapt resource value: 0x7f0f0020
            public const int accessibility_custom_action_1 = 2131689504;
            
            // aapt resource value: 0x7f0f0021
            public const int accessibility_custom_action_10 = 2131689505;
            
            // aapt resource value: 0x7f0f0022
            public const int accessibility_custom_action_11 = 2131689506;
            
            // aapt resource value: 0x7f0f0023
            public const int accessibility_custom_action_12 = 2131689507;
            
            // aapt resource value: 0x7f0f0024
            public const int accessibility_custom_action_13 = 2131689508;
            
            // aapt resource value: 0x7f0f0025
            public const int accessibility_custom_action_14 = 2131689509;
            
            // aapt resource value: 0x7f0f0026
            public const int accessibility_custom_action_15 = 2131689510;
            
            // aapt resource value: 0x7f0f0027
            public const int accessibility_custom_action_16 = 2131689511;
            
            // aapt resource value: 0x7f0f0028
            public const int accessibility_custom_action_17 = 2131689512;
            
            // aapt resource value: 0x7f0f0029
            public const int accessibility_custom_action_18 = 2131689513;
            
            // aapt resource value: 0x7f0f002a
            public const int accessibility_custom_action_19 = 2131689514;
            
            // aapt resource value: 0x7f0f002b
            public const int accessibility_custom_action_2 = 2131689515;
            
            // aapt resource value: 0x7f0f002c
            public const int accessibility_custom_action_20 = 2131689516;
            
            // aapt resource value: 0x7f0f002d
            public const int accessibility_custom_action_21 = 2131689517;
            
            // aapt resource value: 0x7f0f002e
            public const int accessibility_custom_action_22 = 2131689518;
            
            // aapt resource value: 0x7f0f002f
            public const int accessibility_custom_action_23 = 2131689519;
            
            // aapt resource value: 0x7f0f0030
            public const int accessibility_custom_action_24 = 2131689520;
            
            // aapt resource value: 0x7f0f0031
            public const int accessibility_custom_action_25 = 2131689521;
            
            // aapt resource value: 0x7f0f0032
            public const int accessibility_custom_action_26 = 2131689522;
            
            // aapt resource value: 0x7f0f0033
            public const int accessibility_custom_action_27 = 2131689523;
            
            // aapt resource value: 0x7f0f0034
            public const int accessibility_custom_action_28 = 2131689524;
            
            // aapt resource value: 0x7f0f0035
            public const int accessibility_custom_action_29 = 2131689525;
            
            // aapt resource value: 0x7f0f0036
            public const int accessibility_custom_action_3 = 2131689526;
            
            // aapt resource value: 0x7f0f0037
            public const int accessibility_custom_action_30 = 2131689527;
            
            // aapt resource value: 0x7f0f0038
            public const int accessibility_custom_action_31 = 2131689528;
            
            // aapt resource value: 0x7f0f0039
            public const int accessibility_custom_action_4 = 2131689529;
            
            // aapt resource value: 0x7f0f003a
            public const int accessibility_custom_action_5 = 2131689530;
            
            // aapt resource value: 0x7f0f003b
            public const int accessibility_custom_action_6 = 2131689531;
            
            // aapt resource value: 0x7f0f003c
            public const int accessibility_custom_action_7 = 2131689532;
            
            // aapt resource value: 0x7f0f003d
            public const int accessibility_custom_action_8 = 2131689533;
            
            // aapt resource value: 0x7f0f003e
            public const int accessibility_custom_action_9 = 2131689534;
            
            // aapt resource value: 0x7f0f00e0
            public const int action0 = 2131689696;
            
            // aapt resource value: 0x7f0f00b5
            public const int action_bar = 2131689653;
            
            // aapt resource value: 0x7f0f0008
            public const int action_bar_activity_content = 2131689480;
            
            // aapt resource value: 0x7f0f00b4
            public const int action_bar_container = 2131689652;
            
            // aapt resource value: 0x7f0f00b0
            public const int action_bar_root = 2131689648;
            
            // aapt resource value: 0x7f0f0009
            public const int action_bar_spinner = 2131689481;
            
            // aapt resource value: 0x7f0f0092
            public const int action_bar_subtitle = 2131689618;
            
            // aapt resource value: 0x7f0f0091
            public const int action_bar_title = 2131689617;
            
            // aapt resource value: 0x7f0f00dd
            public const int action_container = 2131689693;
            
            // aapt resource value: 0x7f0f00b6
            public const int action_context_bar = 2131689654;
            
            // aapt resource value: 0x7f0f00e4
            public const int action_divider = 2131689700;
            
            // aapt resource value: 0x7f0f00de
            public const int action_image = 2131689694;
            
            // aapt resource value: 0x7f0f000a
            public const int action_menu_divider = 2131689482;
            
            // aapt resource value: 0x7f0f000b
            public const int action_menu_presenter = 2131689483;
            
            // aapt resource value: 0x7f0f00b2
            public const int action_mode_bar = 2131689650;
            
            // aapt resource value: 0x7f0f00b1
            public const int action_mode_bar_stub = 2131689649;
            
            // aapt resource value: 0x7f0f0093
            public const int action_mode_close_button = 2131689619;
            
            // aapt resource value: 0x7f0f00df
            public const int action_text = 2131689695;
            
            // aapt resource value: 0x7f0f00ed
            public const int actions = 2131689709;
            
            // aapt resource value: 0x7f0f0094
            public const int activity_chooser_view_content = 2131689620;
            
            // aapt resource value: 0x7f0f006a
            public const int @add = 2131689578;
            
            // aapt resource value: 0x7f0f00a7
            public const int alertTitle = 2131689639;
            
            // aapt resource value: 0x7f0f008c
            public const int all = 2131689612;
            
            // aapt resource value: 0x7f0f0084
            public const int always = 2131689604;
            
            // aapt resource value: 0x7f0f008d
            public const int @async = 2131689613;
            
            // aapt resource value: 0x7f0f0054
            public const int auto = 2131689556;
            
            // aapt resource value: 0x7f0f007c
            public const int beginning = 2131689596;
            
            // aapt resource value: 0x7f0f008e
            public const int blocking = 2131689614;
            
            // aapt resource value: 0x7f0f0058
            public const int bottom = 2131689560;
            
            // aapt resource value: 0x7f0f00c5
            public const int bottomtab_navarea = 2131689669;
            
            // aapt resource value: 0x7f0f00c6
            public const int bottomtab_tabbar = 2131689670;
            
            // aapt resource value: 0x7f0f00c8
            public const int browser_actions_header_text = 2131689672;
            
            // aapt resource value: 0x7f0f00ca
            public const int browser_actions_menu_item_icon = 2131689674;
            
            // aapt resource value: 0x7f0f00cb
            public const int browser_actions_menu_item_text = 2131689675;
            
            // aapt resource value: 0x7f0f00c9
            public const int browser_actions_menu_items = 2131689673;
            
            // aapt resource value: 0x7f0f00c7
            public const int browser_actions_menu_view = 2131689671;
            
            // aapt resource value: 0x7f0f009a
            public const int buttonPanel = 2131689626;
            
            // aapt resource value: 0x7f0f00e1
            public const int cancel_action = 2131689697;
            
            // aapt resource value: 0x7f0f0052
            public const int center = 2131689554;
            
            // aapt resource value: 0x7f0f0059
            public const int center_horizontal = 2131689561;
            
            // aapt resource value: 0x7f0f005a
            public const int center_vertical = 2131689562;
            
            // aapt resource value: 0x7f0f00ae
            public const int checkbox = 2131689646;
            
            // aapt resource value: 0x7f0f00f6
            public const int @checked = 2131689718;
            
            // aapt resource value: 0x7f0f00e9
            public const int chronometer = 2131689705;
            
            // aapt resource value: 0x7f0f0089
            public const int clip_horizontal = 2131689609;
            
            // aapt resource value: 0x7f0f008a
            public const int clip_vertical = 2131689610;
            
            // aapt resource value: 0x7f0f0085
            public const int collapseActionView = 2131689605;
            
            // aapt resource value: 0x7f0f00cf
            public const int container = 2131689679;
            
            // aapt resource value: 0x7f0f00aa
            public const int content = 2131689642;
            
            // aapt resource value: 0x7f0f009d
            public const int contentPanel = 2131689629;
            
            // aapt resource value: 0x7f0f00d0
            public const int coordinator = 2131689680;
            
            // aapt resource value: 0x7f0f00a4
            public const int custom = 2131689636;
            
            // aapt resource value: 0x7f0f00a3
            public const int customPanel = 2131689635;
            
            // aapt resource value: 0x7f0f00b3
            public const int decor_content_parent = 2131689651;
            
            // aapt resource value: 0x7f0f0097
            public const int default_activity_button = 2131689623;
            
            // aapt resource value: 0x7f0f00d2
            public const int design_bottom_sheet = 2131689682;
            
            // aapt resource value: 0x7f0f00d7
            public const int design_menu_item_action_area = 2131689687;
            
            // aapt resource value: 0x7f0f00d6
            public const int design_menu_item_action_area_stub = 2131689686;
            
            // aapt resource value: 0x7f0f00d5
            public const int design_menu_item_text = 2131689685;
            
            // aapt resource value: 0x7f0f00d4
            public const int design_navigation_view = 2131689684;
            
            // aapt resource value: 0x7f0f00cc
            public const int dialog_button = 2131689676;
            
            // aapt resource value: 0x7f0f0074
            public const int disableHome = 2131689588;
            
            // aapt resource value: 0x7f0f00b7
            public const int edit_query = 2131689655;
            
            // aapt resource value: 0x7f0f0053
            public const int end = 2131689555;
            
            // aapt resource value: 0x7f0f00ef
            public const int end_padder = 2131689711;
            
            // aapt resource value: 0x7f0f004c
            public const int enterAlways = 2131689548;
            
            // aapt resource value: 0x7f0f004d
            public const int enterAlwaysCollapsed = 2131689549;
            
            // aapt resource value: 0x7f0f004e
            public const int exitUntilCollapsed = 2131689550;
            
            // aapt resource value: 0x7f0f0095
            public const int expand_activities_button = 2131689621;
            
            // aapt resource value: 0x7f0f00ad
            public const int expanded_menu = 2131689645;
            
            // aapt resource value: 0x7f0f0069
            public const int fill = 2131689577;
            
            // aapt resource value: 0x7f0f008b
            public const int fill_horizontal = 2131689611;
            
            // aapt resource value: 0x7f0f005b
            public const int fill_vertical = 2131689563;
            
            // aapt resource value: 0x7f0f0070
            public const int filled = 2131689584;
            
            // aapt resource value: 0x7f0f0067
            public const int @fixed = 2131689575;
            
            // aapt resource value: 0x7f0f00db
            public const int flyoutcontent_appbar = 2131689691;
            
            // aapt resource value: 0x7f0f00dc
            public const int flyoutcontent_recycler = 2131689692;
            
            // aapt resource value: 0x7f0f008f
            public const int forever = 2131689615;
            
            // aapt resource value: 0x7f0f001c
            public const int fragment_container_view_tag = 2131689500;
            
            // aapt resource value: 0x7f0f0012
            public const int ghost_view = 2131689490;
            
            // aapt resource value: 0x7f0f0013
            public const int ghost_view_holder = 2131689491;
            
            // aapt resource value: 0x7f0f00a9
            public const int group_divider = 2131689641;
            
            // aapt resource value: 0x7f0f000c
            public const int home = 2131689484;
            
            // aapt resource value: 0x7f0f0075
            public const int homeAsUp = 2131689589;
            
            // aapt resource value: 0x7f0f0099
            public const int icon = 2131689625;
            
            // aapt resource value: 0x7f0f00ee
            public const int icon_group = 2131689710;
            
            // aapt resource value: 0x7f0f0086
            public const int ifRoom = 2131689606;
            
            // aapt resource value: 0x7f0f0096
            public const int image = 2131689622;
            
            // aapt resource value: 0x7f0f00ea
            public const int info = 2131689706;
            
            // aapt resource value: 0x7f0f0090
            public const int italic = 2131689616;
            
            // aapt resource value: 0x7f0f0011
            public const int item_touch_helper_previous_elevation = 2131689489;
            
            // aapt resource value: 0x7f0f0055
            public const int labeled = 2131689557;
            
            // aapt resource value: 0x7f0f00ce
            public const int largeLabel = 2131689678;
            
            // aapt resource value: 0x7f0f005c
            public const int left = 2131689564;
            
            // aapt resource value: 0x7f0f003f
            public const int line1 = 2131689535;
            
            // aapt resource value: 0x7f0f0040
            public const int line3 = 2131689536;
            
            // aapt resource value: 0x7f0f0072
            public const int listMode = 2131689586;
            
            // aapt resource value: 0x7f0f0098
            public const int list_item = 2131689624;
            
            // aapt resource value: 0x7f0f00f0
            public const int main_appbar = 2131689712;
            
            // aapt resource value: 0x7f0f00f2
            public const int main_tablayout = 2131689714;
            
            // aapt resource value: 0x7f0f00f1
            public const int main_toolbar = 2131689713;
            
            // aapt resource value: 0x7f0f00f3
            public const int main_viewpager = 2131689715;
            
            // aapt resource value: 0x7f0f00fb
            public const int masked = 2131689723;
            
            // aapt resource value: 0x7f0f00e3
            public const int media_actions = 2131689699;
            
            // aapt resource value: 0x7f0f00c4
            public const int message = 2131689668;
            
            // aapt resource value: 0x7f0f007d
            public const int middle = 2131689597;
            
            // aapt resource value: 0x7f0f0063
            public const int mini = 2131689571;
            
            // aapt resource value: 0x7f0f0000
            public const int mtrl_child_content_container = 2131689472;
            
            // aapt resource value: 0x7f0f0001
            public const int mtrl_internal_children_alpha_tag = 2131689473;
            
            // aapt resource value: 0x7f0f006b
            public const int multiply = 2131689579;
            
            // aapt resource value: 0x7f0f00d3
            public const int navigation_header_container = 2131689683;
            
            // aapt resource value: 0x7f0f0087
            public const int never = 2131689607;
            
            // aapt resource value: 0x7f0f0060
            public const int none = 2131689568;
            
            // aapt resource value: 0x7f0f0064
            public const int normal = 2131689572;
            
            // aapt resource value: 0x7f0f00ec
            public const int notification_background = 2131689708;
            
            // aapt resource value: 0x7f0f00e6
            public const int notification_main_column = 2131689702;
            
            // aapt resource value: 0x7f0f00e5
            public const int notification_main_column_container = 2131689701;
            
            // aapt resource value: 0x7f0f00f9
            public const int off = 2131689721;
            
            // aapt resource value: 0x7f0f00f8
            public const int on = 2131689720;
            
            // aapt resource value: 0x7f0f0071
            public const int outline = 2131689585;
            
            // aapt resource value: 0x7f0f0061
            public const int parallax = 2131689569;
            
            // aapt resource value: 0x7f0f009c
            public const int parentPanel = 2131689628;
            
            // aapt resource value: 0x7f0f0014
            public const int parent_matrix = 2131689492;
            
            // aapt resource value: 0x7f0f0062
            public const int pin = 2131689570;
            
            // aapt resource value: 0x7f0f000d
            public const int progress_circular = 2131689485;
            
            // aapt resource value: 0x7f0f000e
            public const int progress_horizontal = 2131689486;
            
            // aapt resource value: 0x7f0f00af
            public const int radio = 2131689647;
            
            // aapt resource value: 0x7f0f005d
            public const int right = 2131689565;
            
            // aapt resource value: 0x7f0f00eb
            public const int right_icon = 2131689707;
            
            // aapt resource value: 0x7f0f00e7
            public const int right_side = 2131689703;
            
            // aapt resource value: 0x7f0f0015
            public const int save_non_transition_alpha = 2131689493;
            
            // aapt resource value: 0x7f0f0016
            public const int save_overlay_view = 2131689494;
            
            // aapt resource value: 0x7f0f006c
            public const int screen = 2131689580;
            
            // aapt resource value: 0x7f0f004f
            public const int scroll = 2131689551;
            
            // aapt resource value: 0x7f0f00a2
            public const int scrollIndicatorDown = 2131689634;
            
            // aapt resource value: 0x7f0f009e
            public const int scrollIndicatorUp = 2131689630;
            
            // aapt resource value: 0x7f0f009f
            public const int scrollView = 2131689631;
            
            // aapt resource value: 0x7f0f0068
            public const int scrollable = 2131689576;
            
            // aapt resource value: 0x7f0f00b9
            public const int search_badge = 2131689657;
            
            // aapt resource value: 0x7f0f00b8
            public const int search_bar = 2131689656;
            
            // aapt resource value: 0x7f0f00ba
            public const int search_button = 2131689658;
            
            // aapt resource value: 0x7f0f00bf
            public const int search_close_btn = 2131689663;
            
            // aapt resource value: 0x7f0f00bb
            public const int search_edit_frame = 2131689659;
            
            // aapt resource value: 0x7f0f00c1
            public const int search_go_btn = 2131689665;
            
            // aapt resource value: 0x7f0f00bc
            public const int search_mag_icon = 2131689660;
            
            // aapt resource value: 0x7f0f00bd
            public const int search_plate = 2131689661;
            
            // aapt resource value: 0x7f0f00be
            public const int search_src_text = 2131689662;
            
            // aapt resource value: 0x7f0f00c2
            public const int search_voice_btn = 2131689666;
            
            // aapt resource value: 0x7f0f00c3
            public const int select_dialog_listview = 2131689667;
            
            // aapt resource value: 0x7f0f0056
            public const int selected = 2131689558;
            
            // aapt resource value: 0x7f0f00f4
            public const int shellcontent_appbar = 2131689716;
            
            // aapt resource value: 0x7f0f00f5
            public const int shellcontent_toolbar = 2131689717;
            
            // aapt resource value: 0x7f0f00ab
            public const int shortcut = 2131689643;
            
            // aapt resource value: 0x7f0f0076
            public const int showCustom = 2131689590;
            
            // aapt resource value: 0x7f0f0077
            public const int showHome = 2131689591;
            
            // aapt resource value: 0x7f0f0078
            public const int showTitle = 2131689592;
            
            // aapt resource value: 0x7f0f00d9
            public const int sliding_tabs = 2131689689;
            
            // aapt resource value: 0x7f0f00cd
            public const int smallLabel = 2131689677;
            
            // aapt resource value: 0x7f0f0002
            public const int snackbar_action = 2131689474;
            
            // aapt resource value: 0x7f0f0003
            public const int snackbar_text = 2131689475;
            
            // aapt resource value: 0x7f0f0050
            public const int snap = 2131689552;
            
            // aapt resource value: 0x7f0f0051
            public const int snapMargins = 2131689553;
            
            // aapt resource value: 0x7f0f009b
            public const int spacer = 2131689627;
            
            // aapt resource value: 0x7f0f000f
            public const int split_action_bar = 2131689487;
            
            // aapt resource value: 0x7f0f006d
            public const int src_atop = 2131689581;
            
            // aapt resource value: 0x7f0f006e
            public const int src_in = 2131689582;
            
            // aapt resource value: 0x7f0f006f
            public const int src_over = 2131689583;
            
            // aapt resource value: 0x7f0f005e
            public const int start = 2131689566;
            
            // aapt resource value: 0x7f0f00e2
            public const int status_bar_latest_event_content = 2131689698;
            
            // aapt resource value: 0x7f0f0066
            public const int stretch = 2131689574;
            
            // aapt resource value: 0x7f0f00ac
            public const int submenuarrow = 2131689644;
            
            // aapt resource value: 0x7f0f00c0
            public const int submit_area = 2131689664;
            
            // aapt resource value: 0x7f0f0073
            public const int tabMode = 2131689587;
            
            // aapt resource value: 0x7f0f0041
            public const int tag_accessibility_actions = 2131689537;
            
            // aapt resource value: 0x7f0f0042
            public const int tag_accessibility_clickable_spans = 2131689538;
            
            // aapt resource value: 0x7f0f0043
            public const int tag_accessibility_heading = 2131689539;
            
            // aapt resource value: 0x7f0f0044
            public const int tag_accessibility_pane_title = 2131689540;
            
            // aapt resource value: 0x7f0f0045
            public const int tag_screen_reader_focusable = 2131689541;
            
            // aapt resource value: 0x7f0f0046
            public const int tag_transition_group = 2131689542;
            
            // aapt resource value: 0x7f0f0047
            public const int tag_unhandled_key_event_manager = 2131689543;
            
            // aapt resource value: 0x7f0f0048
            public const int tag_unhandled_key_listeners = 2131689544;
            
            // aapt resource value: 0x7f0f0049
            public const int text = 2131689545;
            
            // aapt resource value: 0x7f0f004a
            public const int text2 = 2131689546;
            
            // aapt resource value: 0x7f0f00a1
            public const int textSpacerNoButtons = 2131689633;
            
            // aapt resource value: 0x7f0f00a0
            public const int textSpacerNoTitle = 2131689632;
            
            // aapt resource value: 0x7f0f0065
            public const int textStart = 2131689573;
            
            // aapt resource value: 0x7f0f00d8
            public const int text_input_password_toggle = 2131689688;
            
            // aapt resource value: 0x7f0f0004
            public const int textinput_counter = 2131689476;
            
            // aapt resource value: 0x7f0f0005
            public const int textinput_error = 2131689477;
            
            // aapt resource value: 0x7f0f0006
            public const int textinput_helper_text = 2131689478;
            
            // aapt resource value: 0x7f0f00e8
            public const int time = 2131689704;
            
            // aapt resource value: 0x7f0f004b
            public const int title = 2131689547;
            
            // aapt resource value: 0x7f0f00a8
            public const int titleDividerNoCustom = 2131689640;
            
            // aapt resource value: 0x7f0f00a6
            public const int title_template = 2131689638;
            
            // aapt resource value: 0x7f0f00da
            public const int toolbar = 2131689690;
            
            // aapt resource value: 0x7f0f005f
            public const int top = 2131689567;
            
            // aapt resource value: 0x7f0f00a5
            public const int topPanel = 2131689637;
            
            // aapt resource value: 0x7f0f00d1
            public const int touch_outside = 2131689681;
            
            // aapt resource value: 0x7f0f0017
            public const int transition_current_scene = 2131689495;
            
            // aapt resource value: 0x7f0f0018
            public const int transition_layout_save = 2131689496;
            
            // aapt resource value: 0x7f0f0019
            public const int transition_position = 2131689497;
            
            // aapt resource value: 0x7f0f001a
            public const int transition_scene_layoutid_cache = 2131689498;
            
            // aapt resource value: 0x7f0f001b
            public const int transition_transform = 2131689499;
            
            // aapt resource value: 0x7f0f00f7
            public const int @unchecked = 2131689719;
            
            // aapt resource value: 0x7f0f007a
            public const int uniform = 2131689594;
            
            // aapt resource value: 0x7f0f0057
            public const int unlabeled = 2131689559;
            
            // aapt resource value: 0x7f0f0010
            public const int up = 2131689488;
            
            // aapt resource value: 0x7f0f0079
            public const int useLogo = 2131689593;
            
            // aapt resource value: 0x7f0f0007
            public const int view_offset_helper = 2131689479;
            
            // aapt resource value: 0x7f0f00fa
            public const int visible = 2131689722;
            
            // aapt resource value: 0x7f0f001d
            public const int visible_removing_fragment_view_tag = 2131689501;
            
            // aapt resource value: 0x7f0f0088
            public const int withText = 2131689608;
            
            // aapt resource value: 0x7f0f007b
            public const int wrap_content = 2131689595;
            
            static Id() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id() {
            }
        }
        
        public partial class Integer {
            
            // aapt resource value: 0x7f0d000b
            public const int abc_config_activityDefaultDur = 2131558411;
            
            // aapt resource value: 0x7f0d000c
            public const int abc_config_activityShortDur = 2131558412;
            
            // aapt resource value: 0x7f0d0002
            public const int app_bar_elevation_anim_duration = 2131558402;
            
            // aapt resource value: 0x7f0d0003
            public const int bottom_sheet_slide_duration = 2131558403;
            
            // aapt resource value: 0x7f0d0000
            public const int cancel_button_image_alpha = 2131558400;
            
            // aapt resource value: 0x7f0d000d
            public const int config_tooltipAnimTime = 2131558413;
            
            // aapt resource value: 0x7f0d0001
            public const int design_snackbar_text_max_lines = 2131558401;
            
            // aapt resource value: 0x7f0d0004
            public const int design_tab_indicator_anim_duration_ms = 2131558404;
            
            // aapt resource value: 0x7f0d0005
            public const int hide_password_duration = 2131558405;
            
            // aapt resource value: 0x7f0d0006
            public const int mtrl_btn_anim_delay_ms = 2131558406;
            
            // aapt resource value: 0x7f0d0007
            public const int mtrl_btn_anim_duration_ms = 2131558407;
            
            // aapt resource value: 0x7f0d0008
            public const int mtrl_chip_anim_duration = 2131558408;
            
            // aapt resource value: 0x7f0d0009
            public const int mtrl_tab_indicator_anim_duration_ms = 2131558409;
            
            // aapt resource value: 0x7f0d000a
            public const int show_password_duration = 2131558410;
            
            // aapt resource value: 0x7f0d000e
            public const int status_bar_notification_info_maxnum = 2131558414;
            
            static Integer() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Integer() {
            }
        }
        
        public partial class Interpolator {
            
            // aapt resource value: 0x7f080000
            public const int btn_checkbox_checked_mtrl_animation_interpolator_0 = 2131230720;
            
            // aapt resource value: 0x7f080001
            public const int btn_checkbox_checked_mtrl_animation_interpolator_1 = 2131230721;
            
            // aapt resource value: 0x7f080002
            public const int btn_checkbox_unchecked_mtrl_animation_interpolator_0 = 2131230722;
            
            // aapt resource value: 0x7f080003
            public const int btn_checkbox_unchecked_mtrl_animation_interpolator_1 = 2131230723;
            
            // aapt resource value: 0x7f080004
            public const int btn_radio_to_off_mtrl_animation_interpolator_0 = 2131230724;
            
            // aapt resource value: 0x7f080005
            public const int btn_radio_to_on_mtrl_animation_interpolator_0 = 2131230725;
            
            // aapt resource value: 0x7f080006
            public const int fast_out_slow_in = 2131230726;
            
            // aapt resource value: 0x7f080007
            public const int mtrl_fast_out_linear_in = 2131230727;
            
            // aapt resource value: 0x7f080008
            public const int mtrl_fast_out_slow_in = 2131230728;
            
            // aapt resource value: 0x7f080009
            public const int mtrl_linear = 2131230729;
            
            // aapt resource value: 0x7f08000a
            public const int mtrl_linear_out_slow_in = 2131230730;
            
            static Interpolator() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Interpolator() {
            }
        }
        
        public partial class Layout {
            
            // aapt resource value: 0x7f040000
            public const int abc_action_bar_title_item = 2130968576;
            
            // aapt resource value: 0x7f040001
            public const int abc_action_bar_up_container = 2130968577;
            
            // aapt resource value: 0x7f040002
            public const int abc_action_menu_item_layout = 2130968578;
            
            // aapt resource value: 0x7f040003
            public const int abc_action_menu_layout = 2130968579;
            
            // aapt resource value: 0x7f040004
            public const int abc_action_mode_bar = 2130968580;
            
            // aapt resource value: 0x7f040005
            public const int abc_action_mode_close_item_material = 2130968581;
            
            // aapt resource value: 0x7f040006
            public const int abc_activity_chooser_view = 2130968582;
            
            // aapt resource value: 0x7f040007
            public const int abc_activity_chooser_view_list_item = 2130968583;
            
            // aapt resource value: 0x7f040008
            public const int abc_alert_dialog_button_bar_material = 2130968584;
            
            // aapt resource value: 0x7f040009
            public const int abc_alert_dialog_material = 2130968585;
            
            // aapt resource value: 0x7f04000a
            public const int abc_alert_dialog_title_material = 2130968586;
            
            // aapt resource value: 0x7f04000b
            public const int abc_cascading_menu_item_layout = 2130968587;
            
            // aapt resource value: 0x7f04000c
            public const int abc_dialog_title_material = 2130968588;
            
            // aapt resource value: 0x7f04000d
            public const int abc_expanded_menu_layout = 2130968589;
            
            // aapt resource value: 0x7f04000e
            public const int abc_list_menu_item_checkbox = 2130968590;
            
            // aapt resource value: 0x7f04000f
            public const int abc_list_menu_item_icon = 2130968591;
            
            // aapt resource value: 0x7f040010
            public const int abc_list_menu_item_layout = 2130968592;
            
            // aapt resource value: 0x7f040011
            public const int abc_list_menu_item_radio = 2130968593;
            
            // aapt resource value: 0x7f040012
            public const int abc_popup_menu_header_item_layout = 2130968594;
            
            // aapt resource value: 0x7f040013
            public const int abc_popup_menu_item_layout = 2130968595;
            
            // aapt resource value: 0x7f040014
            public const int abc_screen_content_include = 2130968596;
            
            // aapt resource value: 0x7f040015
            public const int abc_screen_simple = 2130968597;
            
            // aapt resource value: 0x7f040016
            public const int abc_screen_simple_overlay_action_mode = 2130968598;
            
            // aapt resource value: 0x7f040017
            public const int abc_screen_toolbar = 2130968599;
            
            // aapt resource value: 0x7f040018
            public const int abc_search_dropdown_item_icons_2line = 2130968600;
            
            // aapt resource value: 0x7f040019
            public const int abc_search_view = 2130968601;
            
            // aapt resource value: 0x7f04001a
            public const int abc_select_dialog_material = 2130968602;
            
            // aapt resource value: 0x7f04001b
            public const int abc_tooltip = 2130968603;
            
            // aapt resource value: 0x7f04001c
            public const int BottomTabLayout = 2130968604;
            
            // aapt resource value: 0x7f04001d
            public const int browser_actions_context_menu_page = 2130968605;
            
            // aapt resource value: 0x7f04001e
            public const int browser_actions_context_menu_row = 2130968606;
            
            // aapt resource value: 0x7f04001f
            public const int custom_dialog = 2130968607;
            
            // aapt resource value: 0x7f040020
            public const int design_bottom_navigation_item = 2130968608;
            
            // aapt resource value: 0x7f040021
            public const int design_bottom_sheet_dialog = 2130968609;
            
            // aapt resource value: 0x7f040022
            public const int design_layout_snackbar = 2130968610;
            
            // aapt resource value: 0x7f040023
            public const int design_layout_snackbar_include = 2130968611;
            
            // aapt resource value: 0x7f040024
            public const int design_layout_tab_icon = 2130968612;
            
            // aapt resource value: 0x7f040025
            public const int design_layout_tab_text = 2130968613;
            
            // aapt resource value: 0x7f040026
            public const int design_menu_item_action_area = 2130968614;
            
            // aapt resource value: 0x7f040027
            public const int design_navigation_item = 2130968615;
            
            // aapt resource value: 0x7f040028
            public const int design_navigation_item_header = 2130968616;
            
            // aapt resource value: 0x7f040029
            public const int design_navigation_item_separator = 2130968617;
            
            // aapt resource value: 0x7f04002a
            public const int design_navigation_item_subheader = 2130968618;
            
            // aapt resource value: 0x7f04002b
            public const int design_navigation_menu = 2130968619;
            
            // aapt resource value: 0x7f04002c
            public const int design_navigation_menu_item = 2130968620;
            
            // aapt resource value: 0x7f04002d
            public const int design_text_input_password_icon = 2130968621;
            
            // aapt resource value: 0x7f04002e
            public const int FallbackTabbarDoNotUse = 2130968622;
            
            // aapt resource value: 0x7f04002f
            public const int FallbackToolbarDoNotUse = 2130968623;
            
            // aapt resource value: 0x7f040030
            public const int FlyoutContent = 2130968624;
            
            // aapt resource value: 0x7f040031
            public const int mtrl_layout_snackbar = 2130968625;
            
            // aapt resource value: 0x7f040032
            public const int mtrl_layout_snackbar_include = 2130968626;
            
            // aapt resource value: 0x7f040033
            public const int notification_action = 2130968627;
            
            // aapt resource value: 0x7f040034
            public const int notification_action_tombstone = 2130968628;
            
            // aapt resource value: 0x7f040035
            public const int notification_media_action = 2130968629;
            
            // aapt resource value: 0x7f040036
            public const int notification_media_cancel_action = 2130968630;
            
            // aapt resource value: 0x7f040037
            public const int notification_template_big_media = 2130968631;
            
            // aapt resource value: 0x7f040038
            public const int notification_template_big_media_custom = 2130968632;
            
            // aapt resource value: 0x7f040039
            public const int notification_template_big_media_narrow = 2130968633;
            
            // aapt resource value: 0x7f04003a
            public const int notification_template_big_media_narrow_custom = 2130968634;
            
            // aapt resource value: 0x7f04003b
            public const int notification_template_custom_big = 2130968635;
            
            // aapt resource value: 0x7f04003c
            public const int notification_template_icon_group = 2130968636;
            
            // aapt resource value: 0x7f04003d
            public const int notification_template_lines_media = 2130968637;
            
            // aapt resource value: 0x7f04003e
            public const int notification_template_media = 2130968638;
            
            // aapt resource value: 0x7f04003f
            public const int notification_template_media_custom = 2130968639;
            
            // aapt resource value: 0x7f040040
            public const int notification_template_part_chronometer = 2130968640;
            
            // aapt resource value: 0x7f040041
            public const int notification_template_part_time = 2130968641;
            
            // aapt resource value: 0x7f040042
            public const int RootLayout = 2130968642;
            
            // aapt resource value: 0x7f040043
            public const int select_dialog_item_material = 2130968643;
            
            // aapt resource value: 0x7f040044
            public const int select_dialog_multichoice_material = 2130968644;
            
            // aapt resource value: 0x7f040045
            public const int select_dialog_singlechoice_material = 2130968645;
            
            // aapt resource value: 0x7f040046
            public const int ShellContent = 2130968646;
            
            // aapt resource value: 0x7f040047
            public const int support_simple_spinner_dropdown_item = 2130968647;
            
            // aapt resource value: 0x7f040048
            public const int Tabbar = 2130968648;
            
            // aapt resource value: 0x7f040049
            public const int Toolbar = 2130968649;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
    }
}
#pragma warning restore 1591
