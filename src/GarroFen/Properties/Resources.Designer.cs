namespace GarroFen.Properties
{
    using System.Reflection;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GarroFen.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap _014_calendar { get { object obj = ResourceManager.GetObject("014-calendar", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap _028_user_1 { get { object obj = ResourceManager.GetObject("028-user-1", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap _040_military_rank { get { object obj = ResourceManager.GetObject("040-military-rank", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap _042_minus { get { object obj = ResourceManager.GetObject("042-minus", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap _043_plus { get { object obj = ResourceManager.GetObject("043-plus", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap _044_down_chevron { get { object obj = ResourceManager.GetObject("044-down chevron", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap _045_up_chevron { get { object obj = ResourceManager.GetObject("045-up chevron", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap _068_pencil { get { object obj = ResourceManager.GetObject("068-pencil", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap _068_pencil1 { get { object obj = ResourceManager.GetObject("068-pencil1", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap _133_trash { get { object obj = ResourceManager.GetObject("133-trash", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap accountbook45W { get { object obj = ResourceManager.GetObject("accountbook45W", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap @add { get { object obj = ResourceManager.GetObject("add", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap PrivitroLogoMainNoContact_775x400 { get { object obj = ResourceManager.GetObject("PrivitroLogoMainNoContact-775x400", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap asterisk_blue_512 { get { object obj = ResourceManager.GetObject("asterisk_blue_512", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap BlankProfileFoto { get { object obj = ResourceManager.GetObject("BlankProfileFoto", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap calendar_add_35 { get { object obj = ResourceManager.GetObject("calendar_add_35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap calendar_add_blue { get { object obj = ResourceManager.GetObject("calendar_add_blue", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap calendar_add_Now { get { object obj = ResourceManager.GetObject("calendar_add_Now", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap calendar_add_Now_35 { get { object obj = ResourceManager.GetObject("calendar_add_Now_35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap calendar_del { get { object obj = ResourceManager.GetObject("calendar_del", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap calendar_edit { get { object obj = ResourceManager.GetObject("calendar_edit", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap call_center { get { object obj = ResourceManager.GetObject("call-center", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap call_center_35x35 { get { object obj = ResourceManager.GetObject("call-center_35x35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap cancel_24 { get { object obj = ResourceManager.GetObject("cancel_24", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap cancel32W { get { object obj = ResourceManager.GetObject("cancel32W", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap cart_empty35 { get { object obj = ResourceManager.GetObject("cart_empty35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap cart_gris_add35 { get { object obj = ResourceManager.GetObject("cart_gris_add35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap cart_gris_added_512 { get { object obj = ResourceManager.GetObject("cart_gris_added_512", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap cart_gris_empty35 { get { object obj = ResourceManager.GetObject("cart_gris_empty35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap cart_gris_look_orange_2_35 { get { object obj = ResourceManager.GetObject("cart_gris_look_orange_2_35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap cart_gris_look_orange_2_512 { get { object obj = ResourceManager.GetObject("cart_gris_look_orange_2_512", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap cart_gris_look_orange35 { get { object obj = ResourceManager.GetObject("cart_gris_look_orange35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap cart_gris_look35 { get { object obj = ResourceManager.GetObject("cart_gris_look35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap carte_a_places { get { object obj = ResourceManager.GetObject("carte_a_places", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap carte_a_places_24 { get { object obj = ResourceManager.GetObject("carte_a_places_24", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap carte_abonnement { get { object obj = ResourceManager.GetObject("carte_abonnement", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap carte_abonnement_24 { get { object obj = ResourceManager.GetObject("carte_abonnement_24", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static byte[] client_prime_phalanx_291208_e2a91e7480bf { get { object obj = ResourceManager.GetObject("client_prime_phalanx_291208_e2a91e7480bf", resourceCulture); return ((byte[])(obj)); } }

        internal static byte[] cloud_sql_proxy { get { object obj = ResourceManager.GetObject("cloud_sql_proxy", resourceCulture); return ((byte[])(obj)); } }

        internal static byte[] cloud_sql_proxy_x64 { get { object obj = ResourceManager.GetObject("cloud_sql_proxy_x64", resourceCulture); return ((byte[])(obj)); } }

        internal static System.Drawing.Bitmap copy_35 { get { object obj = ResourceManager.GetObject("copy_35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap devices { get { object obj = ResourceManager.GetObject("devices", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap diary35x35 { get { object obj = ResourceManager.GetObject("diary35x35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap direct_download { get { object obj = ResourceManager.GetObject("direct-download", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap eraser_white { get { object obj = ResourceManager.GetObject("eraser-white", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap eraser_white24x24 { get { object obj = ResourceManager.GetObject("eraser-white24x24", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap eraserGom { get { object obj = ResourceManager.GetObject("eraserGom", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap error_red_512 { get { object obj = ResourceManager.GetObject("error_red_512", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap Exclamation_red_512 { get { object obj = ResourceManager.GetObject("Exclamation_red_512", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap eye { get { object obj = ResourceManager.GetObject("eye", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap filter_multi { get { object obj = ResourceManager.GetObject("filter-multi", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap filterBlack24 { get { object obj = ResourceManager.GetObject("filterBlack24", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap FilterCancel512x512 { get { object obj = ResourceManager.GetObject("FilterCancel512x512", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap FilterColor35x35 { get { object obj = ResourceManager.GetObject("FilterColor35x35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap FilterColor512x512 { get { object obj = ResourceManager.GetObject("FilterColor512x512", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap filterGreen24 { get { object obj = ResourceManager.GetObject("filterGreen24", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap filterOrange24 { get { object obj = ResourceManager.GetObject("filterOrange24", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap filterRed24 { get { object obj = ResourceManager.GetObject("filterRed24", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap filterWhite24 { get { object obj = ResourceManager.GetObject("filterWhite24", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap ghost { get { object obj = ResourceManager.GetObject("ghost", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap ghost_no { get { object obj = ResourceManager.GetObject("ghost_no", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap hand { get { object obj = ResourceManager.GetObject("hand", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap headset35x35 { get { object obj = ResourceManager.GetObject("headset35x35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap HealthInsurance35x35 { get { object obj = ResourceManager.GetObject("HealthInsurance35x35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap hourglass { get { object obj = ResourceManager.GetObject("hourglass", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap id_card { get { object obj = ResourceManager.GetObject("id-card", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap info_bleu_24 { get { object obj = ResourceManager.GetObject("info_bleu_24", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap info_bleu_512 { get { object obj = ResourceManager.GetObject("info_bleu_512", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap info45W { get { object obj = ResourceManager.GetObject("info45W", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap ladybug { get { object obj = ResourceManager.GetObject("ladybug", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap loadingspinner { get { object obj = ResourceManager.GetObject("loadingspinner", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap Locked { get { object obj = ResourceManager.GetObject("Locked", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap Locked_Linear { get { object obj = ResourceManager.GetObject("Locked_Linear", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static string log4net_Config { get { return ResourceManager.GetString("log4net_Config", resourceCulture); } }

        internal static System.Drawing.Bitmap logo { get { object obj = ResourceManager.GetObject("logo", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap maximize32W { get { object obj = ResourceManager.GetObject("maximize32W", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap megaphone_24 { get { object obj = ResourceManager.GetObject("megaphone_24", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap megaphone_512 { get { object obj = ResourceManager.GetObject("megaphone_512", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap memberCard { get { object obj = ResourceManager.GetObject("memberCard", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap memberCard35x35 { get { object obj = ResourceManager.GetObject("memberCard35x35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap Members45W { get { object obj = ResourceManager.GetObject("Members45W", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap MembersDetails2_45 { get { object obj = ResourceManager.GetObject("MembersDetails2_45", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap MembersDetails45W { get { object obj = ResourceManager.GetObject("MembersDetails45W", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap membership { get { object obj = ResourceManager.GetObject("membership", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap membership_35x35 { get { object obj = ResourceManager.GetObject("membership_35x35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap menu45W { get { object obj = ResourceManager.GetObject("menu45W", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap menu512B { get { object obj = ResourceManager.GetObject("menu512B", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap minus { get { object obj = ResourceManager.GetObject("minus", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap minus__1_ { get { object obj = ResourceManager.GetObject("minus (1)", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap minus35 { get { object obj = ResourceManager.GetObject("minus35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap more { get { object obj = ResourceManager.GetObject("more", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap moreBW { get { object obj = ResourceManager.GetObject("moreBW", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap mortarboard35 { get { object obj = ResourceManager.GetObject("mortarboard35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap next_calendar { get { object obj = ResourceManager.GetObject("next_calendar", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap note_book { get { object obj = ResourceManager.GetObject("note-book", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap now { get { object obj = ResourceManager.GetObject("now", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap paste512 { get { object obj = ResourceManager.GetObject("paste512", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap pencil35 { get { object obj = ResourceManager.GetObject("pencil35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap plus { get { object obj = ResourceManager.GetObject("plus", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap plus35 { get { object obj = ResourceManager.GetObject("plus35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap presence_4 { get { object obj = ResourceManager.GetObject("presence_4", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap presence_4_35x35 { get { object obj = ResourceManager.GetObject("presence_4_35x35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap previous_calendar { get { object obj = ResourceManager.GetObject("previous_calendar", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static byte[] prime_phalanx_291208_3c747cc98484 { get { object obj = ResourceManager.GetObject("prime_phalanx_291208_3c747cc98484", resourceCulture); return ((byte[])(obj)); } }

        internal static System.Drawing.Bitmap printer { get { object obj = ResourceManager.GetObject("printer", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap PrintMemberCard_35x35 { get { object obj = ResourceManager.GetObject("PrintMemberCard_35x35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap profile { get { object obj = ResourceManager.GetObject("profile", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap profile_35x35 { get { object obj = ResourceManager.GetObject("profile_35x35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap question_bleu_512 { get { object obj = ResourceManager.GetObject("question_bleu_512", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap question_blue_24 { get { object obj = ResourceManager.GetObject("question_blue_24", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap question45W { get { object obj = ResourceManager.GetObject("question45W", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap reading_book_35x35 { get { object obj = ResourceManager.GetObject("reading-book_35x35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap readingBook35x35 { get { object obj = ResourceManager.GetObject("readingBook35x35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap reduce32W { get { object obj = ResourceManager.GetObject("reduce32W", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap refresh { get { object obj = ResourceManager.GetObject("refresh", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap reminder { get { object obj = ResourceManager.GetObject("reminder", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap reminder_35x35 { get { object obj = ResourceManager.GetObject("reminder_35x35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap reminder_red_512 { get { object obj = ResourceManager.GetObject("reminder_red_512", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap reminder_yellow_512 { get { object obj = ResourceManager.GetObject("reminder_yellow_512", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap reminder1 { get { object obj = ResourceManager.GetObject("reminder1", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap sandglass { get { object obj = ResourceManager.GetObject("sandglass", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap sandglass_transparant { get { object obj = ResourceManager.GetObject("sandglass_transparant", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap settings2_45W { get { object obj = ResourceManager.GetObject("settings2_45W", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap settings45W { get { object obj = ResourceManager.GetObject("settings45W", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap settings512B { get { object obj = ResourceManager.GetObject("settings512B", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap share512 { get { object obj = ResourceManager.GetObject("share512", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap shield { get { object obj = ResourceManager.GetObject("shield", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap shield_35x35 { get { object obj = ResourceManager.GetObject("shield_35x35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap shop35 { get { object obj = ResourceManager.GetObject("shop35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static byte[] song_attention_1 { get { object obj = ResourceManager.GetObject("song_attention_1", resourceCulture); return ((byte[])(obj)); } }

        internal static byte[] song_erroe_1 { get { object obj = ResourceManager.GetObject("song_erroe_1", resourceCulture); return ((byte[])(obj)); } }

        internal static byte[] song_validation_1 { get { object obj = ResourceManager.GetObject("song_validation_1", resourceCulture); return ((byte[])(obj)); } }

        internal static System.Drawing.Bitmap stock45W { get { object obj = ResourceManager.GetObject("stock45W", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap stop_512 { get { object obj = ResourceManager.GetObject("stop_512", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap tick_mark { get { object obj = ResourceManager.GetObject("tick_mark", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap transparent_24 { get { object obj = ResourceManager.GetObject("transparent_24", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap trash35 { get { object obj = ResourceManager.GetObject("trash35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap Unlocked { get { object obj = ResourceManager.GetObject("Unlocked", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap Unlocked_Linear { get { object obj = ResourceManager.GetObject("Unlocked_Linear", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap user { get { object obj = ResourceManager.GetObject("user", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap user35x35 { get { object obj = ResourceManager.GetObject("user35x35", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap valid_24 { get { object obj = ResourceManager.GetObject("valid_24", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap valid_green_512 { get { object obj = ResourceManager.GetObject("valid_green_512", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap warning { get { object obj = ResourceManager.GetObject("warning", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap warning_orange_24 { get { object obj = ResourceManager.GetObject("warning_orange_24", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap warning_orange_512 { get { object obj = ResourceManager.GetObject("warning_orange_512", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap warning_red { get { object obj = ResourceManager.GetObject("warning_red", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }

        internal static System.Drawing.Bitmap warning_red_24 { get { object obj = ResourceManager.GetObject("warning_red_24", resourceCulture); return ((System.Drawing.Bitmap)(obj)); } }
    }
}
