/*
 * Supplies the library's named bitmaps and a resource lookup that holds nothing: every image
 * property read builds a new 16 by 16 bitmap through BlankImage.Create, and ResourceManager
 * answers null for every name and culture. Nothing is cached or shared between reads, so no call
 * order is needed. Each returned bitmap belongs to the caller, who must dispose it when done, and
 * any code that looks resources up by name must handle null.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace BaseLib.Properties
{
    /// <summary>
    /// GlobalResources: images are blank placeholders (the original resource files are not in the repository).
    /// </summary>
    public static class GlobalResources
    {
        /// <summary>
        /// Looks resources up by name; none is shipped, so every lookup gives null.
        /// </summary>
        public static ResourceManager ResourceManager { get; } = new BlankResourceManager();

        /// <summary>
        /// Expression-bodied, so the body runs on every read: reading SMART_OFF twice yields two
        /// distinct Bitmap objects, and a check such as pictureBox.Image ==
        /// GlobalResources.SMART_OFF is always false. Each instance holds a GDI+ handle until
        /// disposed, so a caller that would read one on every paint or in a loop should keep the
        /// first result instead.
        /// </summary>
        public static Bitmap SMART_OFF => BlankImage.Create();
        /// <summary>
        /// SMART_ON_BLACK and SMART_ON_BLUE return images with the same pixels as SMART_OFF, so a
        /// state shown by switching among these three looks unchanged on screen.
        /// </summary>
        public static Bitmap SMART_ON_BLACK => BlankImage.Create();
        public static Bitmap SMART_ON_BLUE => BlankImage.Create();
        public static Bitmap _lock => BlankImage.Create();
        /// <summary>
        /// The account, account_black and account_select entries, like every name_select pair
        /// below, call the same factory, so swapping between them changes only which new object is
        /// shown, never its content.
        /// </summary>
        public static Bitmap account => BlankImage.Create();
        public static Bitmap account_black => BlankImage.Create();
        public static Bitmap account_select => BlankImage.Create();
        public static Bitmap arrow => BlankImage.Create();
        public static Bitmap arrow_black => BlankImage.Create();
        /// <summary>
        /// background3 has the same 16 by 16 size as the icons; a control that stretches or tiles
        /// it shows only its own back color, because every pixel is transparent.
        /// </summary>
        public static Bitmap background3 => BlankImage.Create();
        public static Bitmap black_account => BlankImage.Create();
        public static Bitmap black_account_select => BlankImage.Create();
        public static Bitmap black_arrow => BlankImage.Create();
        public static Bitmap black_arrow_select => BlankImage.Create();
        /// <summary>
        /// black_close and the rest of the black_ entries differ from their plain and blue_
        /// counterparts only in name, so the theme a caller picks has no effect on the pixels it
        /// gets.
        /// </summary>
        public static Bitmap black_close => BlankImage.Create();
        public static Bitmap black_exit => BlankImage.Create();
        public static Bitmap black_exit_select => BlankImage.Create();
        public static Bitmap black_export_select => BlankImage.Create();
        public static Bitmap black_foldoff => BlankImage.Create();
        public static Bitmap black_foldon => BlankImage.Create();
        public static Bitmap black_help => BlankImage.Create();
        public static Bitmap black_help_select => BlankImage.Create();
        public static Bitmap black_historyleft => BlankImage.Create();
        public static Bitmap black_historyleft_select => BlankImage.Create();
        public static Bitmap black_historyright => BlankImage.Create();
        public static Bitmap black_historyright_select => BlankImage.Create();
        public static Bitmap black_import_select => BlankImage.Create();
        public static Bitmap black_information => BlankImage.Create();
        public static Bitmap black_information_select => BlankImage.Create();
        public static Bitmap black_lock => BlankImage.Create();
        public static Bitmap black_lock_select => BlankImage.Create();
        public static Bitmap black_market => BlankImage.Create();
        public static Bitmap black_market_select => BlankImage.Create();
        public static Bitmap black_menu => BlankImage.Create();
        public static Bitmap black_menu_select => BlankImage.Create();
        public static Bitmap black_net => BlankImage.Create();
        public static Bitmap black_net_select => BlankImage.Create();
        public static Bitmap black_news => BlankImage.Create();
        public static Bitmap black_news_select => BlankImage.Create();
        public static Bitmap black_quickorder => BlankImage.Create();
        public static Bitmap black_quickorder_select => BlankImage.Create();
        public static Bitmap black_relogin => BlankImage.Create();
        public static Bitmap black_relogin_select => BlankImage.Create();
        public static Bitmap black_set => BlankImage.Create();
        public static Bitmap black_set_select => BlankImage.Create();
        public static Bitmap black_skin => BlankImage.Create();
        public static Bitmap black_skin_select => BlankImage.Create();
        public static Bitmap black_time_select => BlankImage.Create();
        public static Bitmap black_tip_select => BlankImage.Create();
        public static Bitmap black_tool => BlankImage.Create();
        public static Bitmap black_tool_select => BlankImage.Create();
        public static Bitmap black_toolbox => BlankImage.Create();
        public static Bitmap black_toolbox_select => BlankImage.Create();
        public static Bitmap black_tooltrade => BlankImage.Create();
        public static Bitmap black_tooltrade_select => BlankImage.Create();
        public static Bitmap black_trade => BlankImage.Create();
        public static Bitmap black_trade_select => BlankImage.Create();
        public static Bitmap black_update_select => BlankImage.Create();
        public static Bitmap blue_account_select => BlankImage.Create();
        public static Bitmap blue_arrow_select => BlankImage.Create();
        /// <summary>
        /// blue_checkoff and blue_checkon, like checkoff_gray and checkon_blue below, return equal
        /// blank images, so a check box drawn from them looks the same checked or not; the checked
        /// state has to be read from the control, not inferred from its image.
        /// </summary>
        public static Bitmap blue_checkoff => BlankImage.Create();
        public static Bitmap blue_checkon => BlankImage.Create();
        public static Bitmap blue_close => BlankImage.Create();
        public static Bitmap blue_exit_select => BlankImage.Create();
        public static Bitmap blue_export_select => BlankImage.Create();
        public static Bitmap blue_foldoff_select => BlankImage.Create();
        public static Bitmap blue_foldon_select => BlankImage.Create();
        public static Bitmap blue_help_select => BlankImage.Create();
        public static Bitmap blue_historyleft => BlankImage.Create();
        public static Bitmap blue_historyleft_select => BlankImage.Create();
        public static Bitmap blue_historyright_select => BlankImage.Create();
        public static Bitmap blue_import_select => BlankImage.Create();
        public static Bitmap blue_information_select => BlankImage.Create();
        public static Bitmap blue_lock_select => BlankImage.Create();
        public static Bitmap blue_market_select => BlankImage.Create();
        public static Bitmap blue_menu_select => BlankImage.Create();
        public static Bitmap blue_net_select => BlankImage.Create();
        public static Bitmap blue_news_select => BlankImage.Create();
        public static Bitmap blue_quickorder_select => BlankImage.Create();
        public static Bitmap blue_relogin_select => BlankImage.Create();
        public static Bitmap blue_set_select => BlankImage.Create();
        public static Bitmap blue_skin_select => BlankImage.Create();
        public static Bitmap blue_time_select => BlankImage.Create();
        public static Bitmap blue_tip_select => BlankImage.Create();
        public static Bitmap blue_tool_select => BlankImage.Create();
        public static Bitmap blue_toolbox_select => BlankImage.Create();
        public static Bitmap blue_tooltrade_select => BlankImage.Create();
        public static Bitmap blue_trade_select => BlankImage.Create();
        public static Bitmap blue_update_select => BlankImage.Create();
        public static Bitmap btn_float_false => BlankImage.Create();
        public static Bitmap btn_float_true => BlankImage.Create();
        public static Bitmap buy => BlankImage.Create();
        public static Bitmap checkoff_gray => BlankImage.Create();
        public static Bitmap checkon_blue => BlankImage.Create();
        public static Bitmap closeLogin => BlankImage.Create();
        public static Bitmap closeLogin_gray => BlankImage.Create();
        public static Bitmap close_min => BlankImage.Create();
        /// <summary>
        /// connected and disconnected cannot be told apart by pixels or by reference, since each
        /// read is a new object; code that needs to know which one is shown must keep that state in
        /// its own field.
        /// </summary>
        public static Bitmap connected => BlankImage.Create();
        public static Bitmap delete_normal => BlankImage.Create();
        public static Bitmap disconnected => BlankImage.Create();
        public static Bitmap draw => BlankImage.Create();
        public static Bitmap draw_select => BlankImage.Create();
        public static Bitmap exit => BlankImage.Create();
        public static Bitmap exit_black => BlankImage.Create();
        public static Bitmap exit_system => BlankImage.Create();
        /// <summary>
        /// The four export entries and the four import entries below each allocate on read; a menu
        /// that assigns one per item owns every bitmap it assigns and should dispose them with the
        /// menu.
        /// </summary>
        public static Bitmap export => BlankImage.Create();
        public static Bitmap export_black => BlankImage.Create();
        public static Bitmap export_select => BlankImage.Create();
        public static Bitmap export_white => BlankImage.Create();
        public static Bitmap foldoff_blue => BlankImage.Create();
        public static Bitmap foldon_blue => BlankImage.Create();
        public static Bitmap grid_left => BlankImage.Create();
        public static Bitmap grid_right => BlankImage.Create();
        public static Bitmap help => BlankImage.Create();
        public static Bitmap help_black => BlankImage.Create();
        public static Bitmap help_select => BlankImage.Create();
        public static Bitmap historyleft => BlankImage.Create();
        public static Bitmap historyright => BlankImage.Create();
        public static Bitmap historyright_gray => BlankImage.Create();
        public static Bitmap holdInfo_black => BlankImage.Create();
        public static Bitmap holdInfo_blue => BlankImage.Create();
        public static Bitmap import => BlankImage.Create();
        public static Bitmap import_black => BlankImage.Create();
        public static Bitmap import_select => BlankImage.Create();
        public static Bitmap import_white => BlankImage.Create();
        public static Bitmap information => BlankImage.Create();
        public static Bitmap information_black => BlankImage.Create();
        public static Bitmap information_select => BlankImage.Create();
        public static Bitmap linkage_false => BlankImage.Create();
        public static Bitmap linkage_true => BlankImage.Create();
        public static Bitmap lock_black => BlankImage.Create();
        public static Bitmap lock_select => BlankImage.Create();
        /// <summary>
        /// locking, lock_black, lock_select, _lock and unlock are interchangeable in content, so a
        /// lock indicator built from them cannot show its state through the image alone.
        /// </summary>
        public static Bitmap locking => BlankImage.Create();
        public static Bitmap login => BlankImage.Create();
        public static Bitmap login_close => BlankImage.Create();
        public static Bitmap login_dropdown => BlankImage.Create();
        public static Bitmap market => BlankImage.Create();
        public static Bitmap market_black => BlankImage.Create();
        public static Bitmap market_reset => BlankImage.Create();
        public static Bitmap market_select => BlankImage.Create();
        public static Bitmap maxLogin => BlankImage.Create();
        public static Bitmap maxLogin_gray => BlankImage.Create();
        public static Bitmap menu => BlankImage.Create();
        public static Bitmap menu_black => BlankImage.Create();
        public static Bitmap menu_select => BlankImage.Create();
        public static Bitmap menualarm_blue => BlankImage.Create();
        public static Bitmap menualarm_dark => BlankImage.Create();
        public static Bitmap menulock_blue => BlankImage.Create();
        public static Bitmap menulock_dark => BlankImage.Create();
        public static Bitmap menumews_blue => BlankImage.Create();
        public static Bitmap menumews_dark => BlankImage.Create();
        public static Bitmap menumore_dark => BlankImage.Create();
        public static Bitmap minLogin => BlankImage.Create();
        public static Bitmap minLogin_gray => BlankImage.Create();
        /// <summary>
        /// name and name_en return the same blank image, so choosing between them by language
        /// changes nothing visible.
        /// </summary>
        public static Bitmap name => BlankImage.Create();
        public static Bitmap name_en => BlankImage.Create();
        public static Bitmap net => BlankImage.Create();
        public static Bitmap net_black => BlankImage.Create();
        public static Bitmap net_select => BlankImage.Create();
        public static Bitmap news => BlankImage.Create();
        public static Bitmap news_black => BlankImage.Create();
        public static Bitmap news_select => BlankImage.Create();
        public static Bitmap open => BlankImage.Create();
        public static Bitmap open_mouseenter => BlankImage.Create();
        public static Bitmap order_stl => BlankImage.Create();
        public static Bitmap order_stp => BlankImage.Create();
        public static Bitmap paramset => BlankImage.Create();
        public static Bitmap paramset_select => BlankImage.Create();
        public static Bitmap quickorder => BlankImage.Create();
        public static Bitmap quickorder_black => BlankImage.Create();
        public static Bitmap quickorder_select => BlankImage.Create();
        public static Bitmap relogin => BlankImage.Create();
        public static Bitmap relogin_black => BlankImage.Create();
        public static Bitmap rtnLogin => BlankImage.Create();
        public static Bitmap rtnLogin_gray => BlankImage.Create();
        public static Bitmap sale => BlankImage.Create();
        public static Bitmap search => BlankImage.Create();
        public static Bitmap search_gray => BlankImage.Create();
        public static Bitmap selftoolInfo => BlankImage.Create();
        public static Bitmap selftoolMarket => BlankImage.Create();
        public static Bitmap selftooltrade => BlankImage.Create();
        public static Bitmap set => BlankImage.Create();
        public static Bitmap set_black => BlankImage.Create();
        public static Bitmap set_select => BlankImage.Create();
        public static Bitmap skin => BlankImage.Create();
        public static Bitmap skin_black => BlankImage.Create();
        public static Bitmap skin_select => BlankImage.Create();
        public static Bitmap time => BlankImage.Create();
        public static Bitmap time_black => BlankImage.Create();
        public static Bitmap time_select => BlankImage.Create();
        public static Bitmap tip => BlankImage.Create();
        public static Bitmap tip_black => BlankImage.Create();
        public static Bitmap tip_select => BlankImage.Create();
        public static Bitmap tip_white => BlankImage.Create();
        /// <summary>
        /// toggleSwitch_off and toggleSwitch_on are identical blank bitmaps; a switch painted from
        /// them needs its own flag for its position.
        /// </summary>
        public static Bitmap toggleSwitch_off => BlankImage.Create();
        public static Bitmap toggleSwitch_on => BlankImage.Create();
        public static Bitmap tool => BlankImage.Create();
        public static Bitmap toolBox => BlankImage.Create();
        public static Bitmap toolBox_black => BlankImage.Create();
        public static Bitmap toolBox_select => BlankImage.Create();
        public static Bitmap tool_black => BlankImage.Create();
        public static Bitmap tool_select => BlankImage.Create();
        public static Bitmap toolback => BlankImage.Create();
        /// <summary>
        /// toolback, toolbackL and their _Add and sakura_Add variants are all 16 by 16, so code
        /// that sizes a strip or panel from the image's Width and Height gets 16 pixels each way.
        /// </summary>
        public static Bitmap toolbackL => BlankImage.Create();
        public static Bitmap toolbackL_Add => BlankImage.Create();
        public static Bitmap toolbackLsakura_Add => BlankImage.Create();
        public static Bitmap toolback_Add => BlankImage.Create();
        public static Bitmap toolback_noAdd => BlankImage.Create();
        public static Bitmap toolbacksakura_Add => BlankImage.Create();
        public static Bitmap tooltrade => BlankImage.Create();
        public static Bitmap tooltrade_black => BlankImage.Create();
        public static Bitmap tractor_add => BlankImage.Create();
        public static Bitmap tractor_closeTrade => BlankImage.Create();
        public static Bitmap tractor_openTrade => BlankImage.Create();
        public static Bitmap tractor_remove => BlankImage.Create();
        public static Bitmap trade => BlankImage.Create();
        public static Bitmap trade_black => BlankImage.Create();
        public static Bitmap trade_select => BlankImage.Create();
        public static Bitmap unlock => BlankImage.Create();
        public static Bitmap update => BlankImage.Create();
        public static Bitmap update_black => BlankImage.Create();
        public static Bitmap update_select => BlankImage.Create();
        /// <summary>
        /// Like every entry above, warning and wenhao never throw and never return null, so callers
        /// need no null check here, unlike lookups through ResourceManager.
        /// </summary>
        public static Bitmap warning => BlankImage.Create();
        public static Bitmap wenhao => BlankImage.Create();
    }

    /// <summary>
    /// Resources: images are blank placeholders (the original resource files are not in the repository).
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// The same rule holds in Resources: android_download, download and ios_download each build
        /// a new bitmap per read, owned and disposed by the caller.
        /// </summary>
        public static Bitmap android_download => BlankImage.Create();
        public static Bitmap download => BlankImage.Create();
        public static Bitmap ios_download => BlankImage.Create();
    }

    /// <summary>
    /// SystemResourceBlack: images are blank placeholders (the original resource files are not in the repository).
    /// </summary>
    public static class SystemResourceBlack
    {
        /// <summary>
        /// phone comes from the same factory, so it matches every other image in this namespace
        /// pixel for pixel.
        /// </summary>
        public static Bitmap phone => BlankImage.Create();
    }

    /// <summary>
    /// Every image property above goes through this one factory, so a change to the size made here
    /// changes every image at once; being internal, it is reached from outside this assembly only
    /// through those properties.
    /// </summary>
    internal static class BlankImage
    {
        /// <summary>
        /// A new small transparent bitmap, so callers may dispose or draw on it.
        /// </summary>
        internal static Bitmap Create() => new Bitmap(16, 16);
    }

    /// <summary>
    /// Uses ResourceManager's protected parameterless constructor, which names no resource set, and
    /// overrides only the two lookups that take a culture; both return null whatever name or
    /// culture is asked for.
    /// </summary>
    internal class BlankResourceManager : ResourceManager
    {
        /// <summary>
        /// A cast such as (Bitmap)GetObject("x", culture) yields null, and the first member access
        /// on the result throws NullReferenceException; callers should test for null or fall back
        /// to a GlobalResources property.
        /// </summary>
        public override object GetObject(string name, CultureInfo culture) => null;
        /// <summary>
        /// Returns null rather than the name or an empty string, so string.Format given it as the
        /// format throws ArgumentNullException, while concatenation treats it as empty; captions
        /// built from it need fallback text.
        /// </summary>
        public override string GetString(string name, CultureInfo culture) => null;
    }
}
