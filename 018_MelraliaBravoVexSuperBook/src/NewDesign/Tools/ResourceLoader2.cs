/*
 * Keeps two lazily built, process-wide caches that map style enum values to GDI+ Font and Image
 * objects. Each style is created or fetched from Resources2 once, and the same instance goes to
 * every later caller. GetFont and GetImage follow one pattern: create the dictionary on first use,
 * return the cached entry if the key is present, otherwise build the object through a switch,
 * store it (even when it is null) and return it. Dispose releases every cached object and drops
 * both dictionaries, so the next GetFont or GetImage call starts a fresh cache. Callers share the
 * returned objects with the cache and must not dispose them themselves.
 */
using System.Collections.Generic;

using System.Windows.Forms;

using Melralia.BravoVex.SuperBook.Business.Properties;

namespace Melralia.BravoVex.SuperBook.NewDesign.Tools
{
    /// <summary>
    /// 설명 : 폰트 및 이미지 생성기
    ///        혹시 서버쪽에서나 이미지를 불러와서 그릴 경우엔 해당 클래스를 사용하면 안된다.
    ///                 
    /// 리소스 로더 클래스
    /// - 폴더구조가 변경됨에 따라 Dispose가 필요없는 리소스는 굳이 해지할 필요없어짐
    /// (리소를 유지하는게 더 좋음 : 로딩속도 빨라짐, 메모리 사용량 늘어나는데 별다른 영향 없음: 큰차이 없음)
    /// </summary>
    public class ResourceLoader2
    {
        /// <summary>
        /// Cache of images keyed by ImageStyle2. It is null until the first GetImage call and null
        /// again after Dispose, and a key may map to null when its style has no case in the switch.
        /// </summary>
        private static IDictionary<ImageStyle2, System.Drawing.Image> imageCollection;
        /// <summary>
        /// Cache of fonts keyed by FontStyle2, with the same lifetime as imageCollection. A value
        /// may be null for a style the font switch does not handle.
        /// </summary>
        private static IDictionary<FontStyle2, System.Drawing.Font> fontCollection;

        /// <summary>
        /// Releases every cached Font and Image and resets both caches to null. All callers receive
        /// the same instances, so this must only run once nothing still draws with an object handed
        /// out earlier; a control still holding a returned image would otherwise paint with a
        /// disposed object. Calling it twice, or before any Get call, does nothing because both
        /// fields are then null.
        /// </summary>
        public static void Dispose()
        {
            // The null check covers the case where GetImage was never called or Dispose already
            // ran.
            if (imageCollection != null)
            {
                // Disposing a value does not change the dictionary itself, so disposing while
                // enumerating is allowed. Only Clear and the null assignment after the loop modify
                // the collection.
                foreach (KeyValuePair<ImageStyle2, System.Drawing.Image> one in imageCollection)
                {
                    // Null entries exist because GetImage caches null for unmapped styles;
                    // skipping them avoids a NullReferenceException on Dispose.
                    if (one.Value != null)
                    {
                        // Releases the native GDI+ resources held by this Image; the dictionary
                        // entry still points to the disposed object until Clear below.
                        one.Value.Dispose();
                    }
                }
                // Clear runs before the field is dropped, so the dictionary object no longer
                // references any disposed image.
                imageCollection.Clear();
                // With the field null, the next GetImage rebuilds the dictionary and reads each
                // image from Resources2 again instead of returning a disposed object.
                imageCollection = null;
            }

            // Same teardown for fonts, including skipping the null entries cached for unhandled
            // FontStyle2 values.
            if (fontCollection != null)
            {
                foreach (KeyValuePair<FontStyle2, System.Drawing.Font> one in fontCollection)
                {
                    if (one.Value != null)
                    {
                        one.Value.Dispose();
                    }
                }
                // Removes the disposed fonts from the dictionary before the field is nulled,
                // matching the image teardown above.
                fontCollection.Clear();
                // As with images, the null field forces GetFont to construct new Font objects on
                // the next request.
                fontCollection = null;
            }
        }

        /// <summary>
        /// Returns the shared Font for a style, constructing it on the first request. For example,
        /// the first GetFont(FontStyle2.굴림9PT) builds a 9-point regular "굴림" font and stores it; a
        /// second call finds the key and returns that exact object without allocating. The
        /// check-then-add sequence takes no lock, so calls are expected from one thread. Two
        /// threads adding the same key at once would make Dictionary.Add throw ArgumentException.
        /// </summary>
        public static System.Drawing.Font GetFont(FontStyle2 fontStyle)
        {
            // Stays null when the switch has no case for fontStyle, and that null is what gets
            // cached and returned.
            System.Drawing.Font font = null;

            // Lazy creation: the dictionary exists only after the first request, and it is created
            // again here after Dispose set it to null.
            if (fontCollection == null)
            {
                fontCollection = new Dictionary<FontStyle2, System.Drawing.Font>();
            }

            // A key that is present with a null value still counts as found, so an unhandled style
            // returns null here without running the switch again.
            if (fontCollection.ContainsKey(fontStyle) == true)
            {
                // The indexer repeats the lookup ContainsKey just did. Any FontStyle2 value is a
                // valid key, including one cast from an integer outside the named members; such a
                // value reaches no case and caches null.
                font = fontCollection[fontStyle];
            }
            else
            {
                // Only five FontStyle2 values are handled. Any other value falls through with no
                // default branch, leaving font null.
                switch (fontStyle)
                {
                    case FontStyle2.굴림9PT:
                        {
                            // The size argument is in points, the default unit of this Font
                            // constructor, so 9 means 9pt, not 9 pixels.
                            font = new System.Drawing.Font("굴림", 9, System.Drawing.FontStyle.Regular);
                            break;
                        }
                    // Same family as the 9pt case but one point smaller; its separate key gives it
                    // a separate cached Font instance.
                    case FontStyle2.굴림8PT:
                        {
                            font = new System.Drawing.Font("굴림", 8, System.Drawing.FontStyle.Regular);
                            break;
                        }
                    // The family string passed to the constructor contains a space, while the enum
                    // member name does not; only the string decides which family is requested.
                    case FontStyle2.맑은고딕18PT:
                        {
                            font = new System.Drawing.Font("맑은 고딕", 18, System.Drawing.FontStyle.Regular);
                            break;
                        }
                    // Bold is set through the FontStyle argument here, at a size of 16 points.
                    case FontStyle2.맑은고딕16PTBOLD:
                        {
                            font = new System.Drawing.Font("맑은 고딕", 16, System.Drawing.FontStyle.Bold);
                            break;
                        }
                    // Bold variant of the 9pt 굴림 font. It is a distinct Font object from the
                    // regular 9pt one and is cached under its own key.
                    case FontStyle2.굴림9PTBOLD:
                        {
                            font = new System.Drawing.Font("굴림", 9, System.Drawing.FontStyle.Bold);
                            break;
                        }
                }
                // The Add sits after the switch, so every first request records an entry,
                // including one that produced null. It is only reached when ContainsKey returned
                // false, so no duplicate key occurs when calls come from one thread.
                fontCollection.Add(fontStyle, font);
            }

            // Returns the cached instance. Callers must not dispose it, because later callers and
            // Dispose would then receive a disposed font.
            return font;
        }

        /// <summary>
        /// 리소스 이미지를 가져와서 리턴합니다.
        /// </summary>
        /// <param name="imageStyle"></param>
        /// <returns></returns>
        public static System.Drawing.Image GetImage(ImageStyle2 imageStyle)
        {
            // Remains null for any ImageStyle2 value that reaches the default branch, and that
            // null is cached like a real image.
            System.Drawing.Image image = null;

            // Same lazy creation as in GetFont; a prior Dispose makes this branch run again.
            if (imageCollection == null)
            {
                imageCollection = new Dictionary<ImageStyle2, System.Drawing.Image>();
            }

            // Cache hit path. It returns the same Image object given to every earlier caller of
            // this style, so every control that uses a style shares one Image.
            if (imageCollection.ContainsKey(imageStyle) == true)
            {
                // Returns the cached value as is. This may be null for an unmapped style, so
                // callers assigning the result to a control should expect null.
                image = imageCollection[imageStyle];
            }
            else
            {
                // Each case reads one property of Resources2 and keeps whatever object it returns;
                // the cache ensures each property is read only once per style until Dispose. Most
                // enum member names match the resource names in lower case, but some differ, as
                // noted at those cases.
                switch (imageStyle)
                {
                    // Container header backgrounds. Caching is per case, so requesting
                    // CONTAINER_HEADERBG does not load CONTAINER_HEADERMENUBG.
                    case ImageStyle2.CONTAINER_HEADERBG:{ image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.container_headerbg; break; }
                    case ImageStyle2.CONTAINER_HEADERMENUBG: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.container_headermenubg; break; }
                    // Two icon images with no state variants, each cached under its own key.
                    case ImageStyle2.ICON_TAXOS_BUSINESS: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.icon_taxos_business; break;}
                    case ImageStyle2.ICON_TAXOS_TAX: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.icon_taxos_tax; break;}
                    // The title-bar button images come in DISABLE, NORMAL, OVER and CLICK variants
                    // for each button. Each variant is its own key and cache entry, so fetching
                    // one state does not load the others.
                    case ImageStyle2.TOP_RBTN_MINI_DISABLE2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_mini_disable2; break; }
                    case ImageStyle2.TOP_RBTN_MINI_NORMAL2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_mini_normal2; break; }
                    case ImageStyle2.TOP_RBTN_MINI_OVER2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_mini_over2; break; }
                    case ImageStyle2.TOP_RBTN_MINI_CLICK2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_mini_click2; break; }
                    case ImageStyle2.TOP_RBTN_CLOSE_CLICK2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_close_click2; break; }
                    case ImageStyle2.TOP_RBTN_CLOSE_DISABLE2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_close_disable2; break; }
                    case ImageStyle2.TOP_RBTN_CLOSE_NORMAL2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_close_normal2; break; }
                    case ImageStyle2.TOP_RBTN_CLOSE_OVER2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_close_over2; break; }
                    case ImageStyle2.TOP_RBTN_MAX_CLICK2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_max_click2; break; }
                    case ImageStyle2.TOP_RBTN_MAX_DISABLE2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_max_disable2; break; }
                    case ImageStyle2.TOP_RBTN_MAX_NORMAL2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_max_normal2; break; }
                    case ImageStyle2.TOP_RBTN_MAX_OVER2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_max_over2; break; }
                    case ImageStyle2.TOP_RBTN_DEFAULT_OVER2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_default_over2; break; }
                    case ImageStyle2.TOP_RBTN_DEFAULT_NORMAL2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_default_normal2; break; }
                    case ImageStyle2.TOP_RBTN_DEFAULT_DISABLE2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_default_disable2; break; }
                    case ImageStyle2.TOP_RBTN_DEFAULT_CLICK2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_default_click2; break; }
                    // The TOP_CBTN_ groups use the same four-state layout, but their enum and
                    // resource names carry no trailing 2, unlike the TOP_RBTN_ cases above.
                    case ImageStyle2.TOP_CBTN_CLOSE_DISABLE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_close_disable; break; }
                    case ImageStyle2.TOP_CBTN_CLOSE_CLICK: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_close_click; break; }
                    case ImageStyle2.TOP_CBTN_CLOSE_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_close_over; break; }
                    case ImageStyle2.TOP_CBTN_CLOSE_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_close_normal; break; }
                    case ImageStyle2.TOP_CBTN_SEARCH_DISABLE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_search_disable; break; }
                    case ImageStyle2.TOP_CBTN_SEARCH_CLICK: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_search_click; break; }
                    case ImageStyle2.TOP_CBTN_SEARCH_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_search_over; break; }
                    case ImageStyle2.TOP_CBTN_SEARCH_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_search_normal; break; }
                    case ImageStyle2.TOP_CBTN_PRINT_DISABLE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_print_disable; break; }
                    case ImageStyle2.TOP_CBTN_PRINT_CLICK: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_print_click; break; }
                    case ImageStyle2.TOP_CBTN_PRINT_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_print_over; break; }
                    case ImageStyle2.TOP_CBTN_PRINT_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_print_normal; break; }
                    case ImageStyle2.TOP_CBTN_GO_DISABLE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_go_disable; break; }
                    case ImageStyle2.TOP_CBTN_GO_CLICK: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_go_click; break; }
                    case ImageStyle2.TOP_CBTN_GO_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_go_over; break; }
                    case ImageStyle2.TOP_CBTN_GO_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_go_normal; break; }
                    case ImageStyle2.TOP_CBTN_DEL_DISABLE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_del_disable; break; }
                    case ImageStyle2.TOP_CBTN_DEL_CLICK: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_del_click; break; }
                    case ImageStyle2.TOP_CBTN_DEL_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_del_over; break; }
                    case ImageStyle2.TOP_CBTN_DEL_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_del_normal; break; }
                    case ImageStyle2.TOP_CBTN_CODE_DISABLE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_code_disable; break; }
                    case ImageStyle2.TOP_CBTN_CODE_CLICK: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_code_click; break; }
                    case ImageStyle2.TOP_CBTN_CODE_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_code_over; break; }
                    case ImageStyle2.TOP_CBTN_CODE_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_code_normal; break; }
                    case ImageStyle2.TOP_CBTN_MENU_DISABLE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_menu_disable; break; }
                    case ImageStyle2.TOP_CBTN_MENU_CLICK: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_menu_click; break; }
                    case ImageStyle2.TOP_CBTN_MENU_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_menu_over; break; }
                    case ImageStyle2.TOP_CBTN_MENU_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_cbtn_menu_normal; break; }
                    // A single image with no state variants.
                    case ImageStyle2.MENU_SHADOW: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.menu_shadow; break; }
                    // Tab images, again with one key per state. TAB_NORMAL_BG and TAB_SELECT_BG
                    // further down are single-state backgrounds.
                    case ImageStyle2.TAB_FULLMENU_DISABLE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.tab_fullmenu_disable; break; }
                    case ImageStyle2.TAB_FULLMENU_CLICK: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.tab_fullmenu_click; break; }
                    case ImageStyle2.TAB_FULLMENU_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.tab_fullmenu_over; break; }
                    case ImageStyle2.TAB_FULLMENU_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.tab_fullmenu_normal; break; }
                    case ImageStyle2.TAB_HOME_DISABLE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.tab_home_disable; break; }
                    case ImageStyle2.TAB_HOME_CLICK: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.tab_home_click; break; }
                    case ImageStyle2.TAB_HOME_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.tab_home_over; break; }
                    case ImageStyle2.TAB_HOME_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.tab_home_normal; break; }
                    case ImageStyle2.TAB_NORMAL_BG: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.tab_normal_bg; break; }
                    // The B_TAB_ close images form an UNSELECT set and a SELECT set, each with
                    // four states, for eight keys in all.
                    case ImageStyle2.B_TAB_UNSELECT_CLOSE_DISABLE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.b_tab_unselect_close_disable; break; }
                    case ImageStyle2.B_TAB_UNSELECT_CLOSE_CLICK: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.b_tab_unselect_close_click; break; }
                    case ImageStyle2.B_TAB_UNSELECT_CLOSE_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.b_tab_unselect_close_over; break; }
                    case ImageStyle2.B_TAB_UNSELECT_CLOSE_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.b_tab_unselect_close_normal; break; }
                    case ImageStyle2.B_TAB_SELECT_CLOSE_DISABLE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.b_tab_select_close_disable; break; }
                    case ImageStyle2.B_TAB_SELECT_CLOSE_CLICK: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.b_tab_select_close_click; break; }
                    case ImageStyle2.B_TAB_SELECT_CLOSE_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.b_tab_select_close_over; break; }
                    case ImageStyle2.B_TAB_SELECT_CLOSE_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.b_tab_select_close_normal; break; }
                    // TAB_SELECT_BG is the single background counterpart to TAB_NORMAL_BG above.
                    case ImageStyle2.TAB_SELECT_BG: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.tab_select_bg; break; }
                    case ImageStyle2.TAB_LINE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.tab_line; break; }
                    // The TAB_MORE states are listed as CLICK, DISABLE, NORMAL, OVER. Order within
                    // the switch has no effect on which image is returned.
                    case ImageStyle2.TAB_MORE_CLICK: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.tab_more_click; break; }
                    case ImageStyle2.TAB_MORE_DISABLE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.tab_more_disable; break; }
                    case ImageStyle2.TAB_MORE_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.tab_more_normal; break; }
                    case ImageStyle2.TAB_MORE_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.tab_more_over; break; }
                    // These cases use multi-line blocks but behave exactly like the one-line
                    // cases: assign the resource and break.
                    case ImageStyle2.TOPMENU_NOTICE_NORMAL:
                        {
                            image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.topmenu_notice_normal;
                            break;
                        }
                    case ImageStyle2.TOPMENU_NOTICE_OVER:
                        {
                            image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.topmenu_notice_over;
                            break;
                        }
                    case ImageStyle2.TOPMENU_NOTICE_CLICK:
                        {
                            image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.topmenu_notice_click;
                            break;
                        }
                    // These resource names keep "FAQ" in capitals, as in topmenu_FAQ_click. The
                    // reference must match the Resources2 member exactly because C# identifiers
                    // are case-sensitive.
                    case ImageStyle2.TOPMENU_FAQ_CLICK:
                        {
                            image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.topmenu_FAQ_click;
                            break;
                        }
                    case ImageStyle2.TOPMENU_FAQ_OVER:
                        {
                            image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.topmenu_FAQ_over;
                            break;
                        }
                    case ImageStyle2.TOPMENU_FAQ_NORMAL:
                        {
                            image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.topmenu_FAQ_normal;
                            break;
                        }
                    // Only CLICK, OVER and NORMAL are mapped for the online group; there is no
                    // DISABLE case for it here.
                    case ImageStyle2.TOPMENU_ONLINE_CLICK:
                        {
                            image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.topmenu_online_click;
                            break;
                        }
                    case ImageStyle2.TOPMENU_ONLINE_OVER:
                        {
                            image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.topmenu_online_over;
                            break;
                        }
                    case ImageStyle2.TOPMENU_ONLINE_NORMAL:
                        {
                            image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.topmenu_online_normal;
                            break;
                        }
                    // Two single images with no state variants.
                    case ImageStyle2.MAIN_PATTERN2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_pattern2; break; }
                    case ImageStyle2.MAIN_LOGO: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_logo; break; }
                    // The MAIN_ICON_01 to _06 enum members have no trailing 2, yet each maps to a
                    // resource whose name ends in 2; for example, MAIN_ICON_01_NORMAL reads
                    // main_icon_01_normal2. Each of these icons has six keys: NORMAL, COMPLETE and
                    // NONE, each with an _OVER variant.
                    case ImageStyle2.MAIN_ICON_01_NORMAL_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_01_normal_over2; break; }
                    case ImageStyle2.MAIN_ICON_01_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_01_normal2; break; }
                    case ImageStyle2.MAIN_ICON_01_COMPLETE_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_01_complete_over2; break; }
                    case ImageStyle2.MAIN_ICON_01_COMPLETE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_01_complete2; break; }
                    case ImageStyle2.MAIN_ICON_01_NONE_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_01_none_over2; break; }
                    case ImageStyle2.MAIN_ICON_01_NONE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_01_none2; break; }
                    case ImageStyle2.MAIN_ICON_02_NORMAL_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_02_normal_over2; break; }
                    case ImageStyle2.MAIN_ICON_02_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_02_normal2; break; }
                    case ImageStyle2.MAIN_ICON_02_COMPLETE_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_02_complete_over2; break; }
                    case ImageStyle2.MAIN_ICON_02_COMPLETE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_02_complete2; break; }
                    case ImageStyle2.MAIN_ICON_02_NONE_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_02_none_over2; break; }
                    case ImageStyle2.MAIN_ICON_02_NONE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_02_none2; break; }
                    case ImageStyle2.MAIN_ICON_03_NORMAL_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_03_normal_over2; break; }
                    case ImageStyle2.MAIN_ICON_03_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_03_normal2; break; }
                    case ImageStyle2.MAIN_ICON_03_COMPLETE_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_03_complete_over2; break; }
                    case ImageStyle2.MAIN_ICON_03_COMPLETE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_03_complete2; break; }
                    case ImageStyle2.MAIN_ICON_03_NONE_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_03_none_over2; break; }
                    case ImageStyle2.MAIN_ICON_03_NONE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_03_none2; break; }
                    case ImageStyle2.MAIN_ICON_04_NORMAL_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_04_normal_over2; break; }
                    case ImageStyle2.MAIN_ICON_04_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_04_normal2; break; }
                    case ImageStyle2.MAIN_ICON_04_COMPLETE_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_04_complete_over2; break; }
                    case ImageStyle2.MAIN_ICON_04_COMPLETE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_04_complete2; break; }
                    case ImageStyle2.MAIN_ICON_04_NONE_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_04_none_over2; break; }
                    case ImageStyle2.MAIN_ICON_04_NONE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_04_none2; break; }
                    case ImageStyle2.MAIN_ICON_05_NORMAL_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_05_normal_over2; break; }
                    case ImageStyle2.MAIN_ICON_05_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_05_normal2; break; }
                    case ImageStyle2.MAIN_ICON_05_COMPLETE_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_05_complete_over2; break; }
                    case ImageStyle2.MAIN_ICON_05_COMPLETE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_05_complete2; break; }
                    case ImageStyle2.MAIN_ICON_05_NONE_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_05_none_over2; break; }
                    case ImageStyle2.MAIN_ICON_05_NONE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_05_none2; break; }
                    case ImageStyle2.MAIN_ICON_06_NORMAL_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_06_normal_over2; break; }
                    case ImageStyle2.MAIN_ICON_06_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_06_normal2; break; }
                    case ImageStyle2.MAIN_ICON_06_COMPLETE_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_06_complete_over2; break; }
                    case ImageStyle2.MAIN_ICON_06_COMPLETE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_06_complete2; break; }
                    case ImageStyle2.MAIN_ICON_06_NONE_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_06_none_over2; break; }
                    case ImageStyle2.MAIN_ICON_06_NONE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_06_none2; break; }
                    // From icon 07 on, the enum names carry the trailing 2 themselves. The states
                    // switch to DISABLE, CLICK, OVER and NORMAL, matching the title-bar buttons
                    // rather than icons 01 to 06.
                    case ImageStyle2.MAIN_ICON_07_DISABLE2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_07_disable2; break; }
                    case ImageStyle2.MAIN_ICON_07_CLICK2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_07_click2; break; }
                    case ImageStyle2.MAIN_ICON_07_OVER2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_07_over2; break; }
                    case ImageStyle2.MAIN_ICON_07_NORMAL2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_07_normal2; break; }
                    case ImageStyle2.MAIN_ICON_08_NORMAL2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_08_normal2; break; }
                    case ImageStyle2.MAIN_ICON_08_OVER2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_08_over2; break; }
                    case ImageStyle2.MAIN_ICON_08_CLICK2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_08_click2; break; }
                    case ImageStyle2.MAIN_ICON_08_DISABLE2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_08_disable2; break; }
                    case ImageStyle2.MAIN_ICON_09_OVER2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_09_over2; break; }
                    case ImageStyle2.MAIN_ICON_09_CLICK2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_09_click2; break; }
                    case ImageStyle2.MAIN_ICON_09_DISABLE2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_09_disable2; break; }
                    case ImageStyle2.MAIN_ICON_09_NORMAL2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.main_icon_09_normal2; break; }
                    // Four left buttons, each with NORMAL, OVER, CLICK and DISABLE keys, for 16
                    // cases in total.
                    case ImageStyle2.LEFT_BTN_01_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.left_btn_01_normal; break; }
                    case ImageStyle2.LEFT_BTN_01_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.left_btn_01_over; break; }
                    case ImageStyle2.LEFT_BTN_01_CLICK: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.left_btn_01_click; break; }
                    case ImageStyle2.LEFT_BTN_01_DISABLE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.left_btn_01_disable; break; }
                    case ImageStyle2.LEFT_BTN_02_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.left_btn_02_normal; break; }
                    case ImageStyle2.LEFT_BTN_02_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.left_btn_02_over; break; }
                    case ImageStyle2.LEFT_BTN_02_CLICK: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.left_btn_02_click; break; }
                    case ImageStyle2.LEFT_BTN_02_DISABLE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.left_btn_02_disable; break; }
                    case ImageStyle2.LEFT_BTN_03_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.left_btn_03_normal; break; }
                    case ImageStyle2.LEFT_BTN_03_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.left_btn_03_over; break; }
                    case ImageStyle2.LEFT_BTN_03_CLICK: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.left_btn_03_click; break; }
                    case ImageStyle2.LEFT_BTN_03_DISABLE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.left_btn_03_disable; break; }
                    case ImageStyle2.LEFT_BTN_04_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.left_btn_04_normal; break; }
                    case ImageStyle2.LEFT_BTN_04_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.left_btn_04_over; break; }
                    case ImageStyle2.LEFT_BTN_04_CLICK: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.left_btn_04_click; break; }
                    case ImageStyle2.LEFT_BTN_04_DISABLE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.left_btn_04_disable; break; }
                    // LEFT_BTN_SHADOW and DOT_GREY are single images.
                    case ImageStyle2.LEFT_BTN_SHADOW: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.left_btn_shadow; break; }
                    case ImageStyle2.DOT_GREY: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.dot_grey; break; }
                    // ALL_MENU_ICON_04 is listed before _03; switch cases match by value, so this
                    // order changes nothing.
                    case ImageStyle2.ALL_MENU_ICON_01: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.all_menu_icon_01; break; }
                    case ImageStyle2.ALL_MENU_ICON_02: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.all_menu_icon_02; break; }
                    case ImageStyle2.ALL_MENU_ICON_04: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.all_menu_icon_04; break; }
                    case ImageStyle2.ALL_MENU_ICON_03: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.all_menu_icon_03; break; }
                    // Popup background images, one key each.
                    case ImageStyle2.HOMETAX_POPUP_BG: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.hometax_popup_bg; break; }
                    case ImageStyle2.BOND_POPUP_BG: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.bond_popup_bg; break; }
                    case ImageStyle2.DEBT_POPUP_BG: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.debt_popup_bg; break; }

                    // The help button uses the same four-state form as the other TOP_RBTN_
                    // buttons, with the trailing 2 on both the enum and the resource side.
                    case ImageStyle2.TOP_RBTN_HELP_CLICK2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_help_click2; break; }
                    case ImageStyle2.TOP_RBTN_HELP_DISABLE2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_help_disable2; break; }
                    case ImageStyle2.TOP_RBTN_HELP_NORMAL2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_help_normal2; break; }
                    case ImageStyle2.TOP_RBTN_HELP_OVER2: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_help_over2; break; }
                    // TOP_RBTN_LINE1 is a single image without a state suffix.
                    case ImageStyle2.TOP_RBTN_LINE1: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.top_rbtn_line1; break; }
                    // The X2DEPTH_ enum members map to Resources2 members whose names start with
                    // an underscore followed by 2depth. The two names differ at the start, so
                    // searching by one will not find the other.
                    case ImageStyle2.X2DEPTH_CLOSE_DISABLE: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2._2depth_close_disable; break; }
                    case ImageStyle2.X2DEPTH_CLOSE_CLICK: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2._2depth_close_click; break; }
                    case ImageStyle2.X2DEPTH_CLOSE_OVER: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2._2depth_close_over; break; }
                    case ImageStyle2.X2DEPTH_CLOSE_NORMAL: { image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2._2depth_close_normal; break; }
                    // The info group has a NEW state in addition to CLICK, NORMAL and OVER, and no
                    // DISABLE case.
                    case ImageStyle2.TOPMENU_INFO_NEW:
                        {
                            image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.topmenu_info_new;
                            break;
                        }
                    case ImageStyle2.TOPMENU_INFO_CLICK:
                        {
                            image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.topmenu_info_click;
                            break;
                        }
                    case ImageStyle2.TOPMENU_INFO_NORMAL:
                        {
                            image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.topmenu_info_normal;
                            break;
                        }
                    case ImageStyle2.TOPMENU_INFO_OVER:
                        {
                            image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.topmenu_info_over;
                            break;
                        }
                    // ICON_NEW has three mapped states: CLICK, NORMAL and OVER.
                    case ImageStyle2.ICON_NEW_CLICK:
                        {
                            image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.icon_new_click;
                            break;
                        }
                    case ImageStyle2.ICON_NEW_NORMAL:
                        {
                            image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.icon_new_normal;
                            break;
                        }
                    case ImageStyle2.ICON_NEW_OVER:
                        {
                            image = Melralia.BravoVex.SuperBook.Business.Properties.Resources2.icon_new_over;
                            break;
                        }
                    // Any ImageStyle2 value without a case lands here, and the null is then
                    // cached. A newly added enum value therefore also needs a case in this switch,
                    // or GetImage returns null for it on every call.
                    default: { image = null; break; }
                }
                // Stores the result, null included, so the switch runs at most once per style per
                // cache lifetime. This is also what lets Dispose find and release every image
                // handed out.
                imageCollection.Add(imageStyle, image);
            }

            // Callers get the shared cached Image. Disposing it themselves would leave the cache
            // holding a disposed object that later GetImage calls still return.
            return image;
        }

    }
}
