/*
 * Holds the display state of one image button and keeps a dictionary of such buttons keyed by
 * Korean display names. A button keeps five images: normal, over, click, deactive and current. The
 * Enable, Toggle, MouseStatus and BusinessStatus setters each overwrite the current image, so it
 * reflects whichever of them ran last. The write-only ImageStyle setters load images through
 * ResourceLoader.GetImage. BusinessStatus uses them to pick a status-specific image set for known
 * business IDs. The dictionary's ModuleType setter flips the visibility of five fixed buttons and
 * reloads the top-bar images for the chosen module. It needs those five keys to be present before
 * it is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Melralia.BravoVex.SuperBook.Tools;

namespace Melralia.BravoVex.SuperBook.Business.Views
{
    #region [ButtonObject]

    /// <summary>
    /// ButtonObject Class (Object)
    /// </summary>
    public class ButtonObject : IButtonObject
    {
        #region ■  INTERFACE  ■
        /// <summary>
        /// 업무명
        /// </summary>
        string name = string.Empty;
        public string Name { get { return name; } set { name = value; } }

        /// <summary>
        /// 업무 ID
        /// </summary>
        string businessID = string.Empty;
        /// <summary>
        /// Read by the BusinessStatus setter, so set this first: while it is null or empty, status
        /// changes are stored but load no images.
        /// </summary>
        public string BusinessID { get { return businessID; } set { businessID = value; } }

        /// <summary>
        /// content-value를 나타낸다
        /// </summary>
        int contentValue = -1;
        /// <summary>
        /// Starts at -1 until assigned, and nothing in this class reads it.
        /// </summary>
        public int ContentValue { get { return contentValue; } set { contentValue = value; } }

        /// <summary>
        /// 버튼의 Visible
        /// </summary>
        private bool visible = true;
        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        /// <summary>
        /// 버튼의 Enable
        /// </summary>
        bool enable = true;
        /// <summary>
        /// Visible and Enable both start true, so a new button shows and responds until told
        /// otherwise.
        /// </summary>
        public bool Enable
        {
            get { return enable; }
            set
            {
                enable = value;
                // Disabling swaps in the deactive image only when one was loaded; with none, the
                // current image stays whatever it was, such as an over image. Re-enabling always
                // shows the normal image, even while Toggle is on.
                if (!enable)
                {
                    if (deactiveImage != null)
                        currentImage = deactiveImage;
                }
                else
                    currentImage = normalImage;
            }
        }

        /// <summary>
        /// 버튼의 Toggle
        /// </summary>
        bool toggle = false;
        /// <summary>
        /// Setting true shows the click image even when it is null, and AllowToggle is not checked
        /// here; setting false returns to the normal image whatever Enable says.
        /// </summary>
        public bool Toggle
        {
            get { return toggle; }
            set
            {
                toggle = value;
                if (toggle)
                    currentImage = clickImage;
                else
                    currentImage = normalImage;
            }
        }

        /// <summary>
        /// 버튼의 AllowToggle
        /// </summary>
        bool allowToggle = false;
        /// <summary>
        /// Only stored here; nothing in this class consults it before Toggle changes the image.
        /// </summary>
        public bool AllowToggle
        {
            get { return allowToggle; }
            set { allowToggle = value; }
        }

        /// <summary>
        /// 툴팁 문자열
        /// </summary>
        string toolTip = string.Empty;
        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; }
        }
        /// <summary>
        /// 버튼의 타입
        /// </summary>
        ModuleType moduleType = ModuleType.SPBB;
        /// <summary>
        /// Starts as SPBB; ButtonObjectDictionary.ModuleType overwrites it for the top-bar buttons
        /// when the module switches.
        /// </summary>
        public ModuleType ModuleType
        {
            get { return moduleType; }
            set { moduleType = value; }
        }

        /// <summary>
        /// 업무-Tag로 user 사용자 인터페이스쪽에 사용할 인자
        /// </summary>
        object tag;
        public object Tag { get { return tag; } set { tag = value; } }

        /// <summary>
        /// CurrentImage property
        /// </summary>
        Image currentImage;
        /// <summary>
        /// A direct assignment here bypasses all state logic, and the next Enable, Toggle,
        /// MouseStatus or NormalImageStyle change replaces it.
        /// </summary>
        public Image CurrentImage { get { return currentImage; } set { currentImage = value; } }

        /// <summary>
        /// OverImage property
        /// </summary>
        Image overImage;
        public Image OverImage { get { return overImage; } set { overImage = value; } }

        /// <summary>
        /// NormalImage property
        /// </summary>
        Image normalImage;
        /// <summary>
        /// Assigning this directly does not refresh the current image; NormalImageStyle does, by
        /// copying the loaded image into it.
        /// </summary>
        public Image NormalImage { get { return normalImage; } set { normalImage = value; } }

        /// <summary>
        /// ClickImage property
        /// </summary>
        Image clickImage;
        public Image ClickImage { get { return clickImage; } set { clickImage = value; } }

        /// <summary>
        /// DeactiveImage property
        /// </summary>
        Image deactiveImage;
        public Image DeactiveImage { get { return deactiveImage; } set { deactiveImage = value; } }

        /// <summary>
        /// BusinessStatus property
        /// </summary>
        BusinessStatus status;
        /// <summary>
        /// The new status is stored before the business ID is checked, so the getter returns it
        /// even when no images change.
        /// </summary>
        public BusinessStatus BusinessStatus
        {
            get { return status; }
            set
            {
                status = value;
                // With no business ID there is no image set to choose, so the method only records
                // the status.
                if (string.IsNullOrEmpty(businessID))
                    return;
                // Each known ID maps to a numbered image group. The order is not strictly
                // sequential: SPBB0107 uses group 005 and SPBB0106 uses group 006. An unknown ID
                // hits default and leaves images untouched.
                switch (businessID)
                {
                    // This ID loads images only for Normal; any other status keeps the previously
                    // loaded images.
                    case "XXXXXXXX":
                        if (value == BusinessStatus.Normal)
                        {
                            // Setting NormalImageStyle also resets the current image, so the
                            // button redraws at once with the new normal image and drops any over,
                            // click or disabled image.
                            NormalImageStyle = ImageStyle.MAIN_CONTENT_007_NORMAL;
                            OverImageStyle = ImageStyle.MAIN_CONTENT_007_NORMAL_OVER;
                            // The click image reuses the over style, so pressing looks the same as
                            // hovering for status buttons.
                            ClickImageStyle = ImageStyle.MAIN_CONTENT_007_NORMAL_OVER;
                        }
                        break;
                    case "SPBB0102":
                        // For example, businessID SPBB0102 with Completed loads
                        // MAIN_CONTENT_001_COMPLETED as normal and MAIN_CONTENT_001_COMPLETED_OVER
                        // for over and click.
                        if (value == BusinessStatus.Normal)
                        {
                            NormalImageStyle = ImageStyle.MAIN_CONTENT_001_NORMAL;
                            OverImageStyle = ImageStyle.MAIN_CONTENT_001_NORMAL_OVER;
                            ClickImageStyle = ImageStyle.MAIN_CONTENT_001_NORMAL_OVER;
                        }
                        else if (value == BusinessStatus.Completed)
                        {
                            NormalImageStyle = ImageStyle.MAIN_CONTENT_001_COMPLETED;
                            OverImageStyle = ImageStyle.MAIN_CONTENT_001_COMPLETED_OVER;
                            ClickImageStyle = ImageStyle.MAIN_CONTENT_001_COMPLETED_OVER;
                        }
                        else
                        {
                            NormalImageStyle = ImageStyle.MAIN_CONTENT_001_NONE;
                            OverImageStyle = ImageStyle.MAIN_CONTENT_001_NONE_OVER;
                            ClickImageStyle = ImageStyle.MAIN_CONTENT_001_NONE_OVER;
                        }
                        break;
                    case "SPBB0103":
                        if (value == BusinessStatus.Normal)
                        {
                            NormalImageStyle = ImageStyle.MAIN_CONTENT_002_NORMAL;
                            OverImageStyle = ImageStyle.MAIN_CONTENT_002_NORMAL_OVER;
                            ClickImageStyle = ImageStyle.MAIN_CONTENT_002_NORMAL_OVER;
                        }
                        else if (value == BusinessStatus.Completed)
                        {
                            NormalImageStyle = ImageStyle.MAIN_CONTENT_002_COMPLETED;
                            OverImageStyle = ImageStyle.MAIN_CONTENT_002_COMPLETED_OVER;
                            ClickImageStyle = ImageStyle.MAIN_CONTENT_002_COMPLETED_OVER;
                        }
                        else
                        {
                            NormalImageStyle = ImageStyle.MAIN_CONTENT_002_NONE;
                            OverImageStyle = ImageStyle.MAIN_CONTENT_002_NONE_OVER;
                            ClickImageStyle = ImageStyle.MAIN_CONTENT_002_NONE_OVER;
                        }
                        break;
                    case "SPBB0104":
                        if (value == BusinessStatus.Normal)
                        {
                            NormalImageStyle = ImageStyle.MAIN_CONTENT_003_NORMAL;
                            OverImageStyle = ImageStyle.MAIN_CONTENT_003_NORMAL_OVER;
                            ClickImageStyle = ImageStyle.MAIN_CONTENT_003_NORMAL_OVER;
                        }
                        else if (value == BusinessStatus.Completed)
                        {
                            NormalImageStyle = ImageStyle.MAIN_CONTENT_003_COMPLETED;
                            OverImageStyle = ImageStyle.MAIN_CONTENT_003_COMPLETED_OVER;
                            ClickImageStyle = ImageStyle.MAIN_CONTENT_003_COMPLETED_OVER;
                        }
                        else
                        {
                            NormalImageStyle = ImageStyle.MAIN_CONTENT_003_NONE;
                            OverImageStyle = ImageStyle.MAIN_CONTENT_003_NONE_OVER;
                            ClickImageStyle = ImageStyle.MAIN_CONTENT_003_NONE_OVER;
                        }
                        break;
                    case "SPBB0105":
                        if (value == BusinessStatus.Normal)
                        {
                            NormalImageStyle = ImageStyle.MAIN_CONTENT_004_NORMAL;
                            OverImageStyle = ImageStyle.MAIN_CONTENT_004_NORMAL_OVER;
                            ClickImageStyle = ImageStyle.MAIN_CONTENT_004_NORMAL_OVER;
                        }
                        else if (value == BusinessStatus.Completed)
                        {
                            NormalImageStyle = ImageStyle.MAIN_CONTENT_004_COMPLETED;
                            OverImageStyle = ImageStyle.MAIN_CONTENT_004_COMPLETED_OVER;
                            ClickImageStyle = ImageStyle.MAIN_CONTENT_004_COMPLETED_OVER;
                        }
                        else
                        {
                            NormalImageStyle = ImageStyle.MAIN_CONTENT_004_NONE;
                            OverImageStyle = ImageStyle.MAIN_CONTENT_004_NONE_OVER;
                            ClickImageStyle = ImageStyle.MAIN_CONTENT_004_NONE_OVER;
                        }
                        break;
                    case "SPBB0107":
                        if (value == BusinessStatus.Normal)
                        {
                            NormalImageStyle = ImageStyle.MAIN_CONTENT_005_NORMAL;
                            OverImageStyle = ImageStyle.MAIN_CONTENT_005_NORMAL_OVER;
                            ClickImageStyle = ImageStyle.MAIN_CONTENT_005_NORMAL_OVER;
                        }
                        else if (value == BusinessStatus.Completed)
                        {
                            NormalImageStyle = ImageStyle.MAIN_CONTENT_005_COMPLETED;
                            OverImageStyle = ImageStyle.MAIN_CONTENT_005_COMPLETED_OVER;
                            ClickImageStyle = ImageStyle.MAIN_CONTENT_005_COMPLETED_OVER;
                        }
                        else
                        {
                            NormalImageStyle = ImageStyle.MAIN_CONTENT_005_NONE;
                            OverImageStyle = ImageStyle.MAIN_CONTENT_005_NONE_OVER;
                            ClickImageStyle = ImageStyle.MAIN_CONTENT_005_NONE_OVER;
                        }
                        break;
                    case "SPBB0106":
                        if (value == BusinessStatus.Normal)
                        {
                            NormalImageStyle = ImageStyle.MAIN_CONTENT_006_NORMAL;
                            OverImageStyle = ImageStyle.MAIN_CONTENT_006_NORMAL_OVER;
                            ClickImageStyle = ImageStyle.MAIN_CONTENT_006_NORMAL_OVER;
                        }
                        else if (value == BusinessStatus.Completed)
                        {
                            NormalImageStyle = ImageStyle.MAIN_CONTENT_006_COMPLETED;
                            OverImageStyle = ImageStyle.MAIN_CONTENT_006_COMPLETED_OVER;
                            ClickImageStyle = ImageStyle.MAIN_CONTENT_006_COMPLETED_OVER;
                        }
                        else
                        {
                            NormalImageStyle = ImageStyle.MAIN_CONTENT_006_NONE;
                            OverImageStyle = ImageStyle.MAIN_CONTENT_006_NONE_OVER;
                            ClickImageStyle = ImageStyle.MAIN_CONTENT_006_NONE_OVER;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// NormalImageStyle property
        /// </summary>
        public ImageStyle NormalImageStyle
        {
            // This property is write-only. It loads the image for the style, stores it as the
            // normal image and makes it current. It is the only style setter that changes what is
            // drawn at once.
            set
            {
                NormalImage = ResourceLoader.GetImage(value);
                currentImage = NormalImage;
            }
        }

        /// <summary>
        /// OverImageStyle property
        /// </summary>
        public ImageStyle OverImageStyle
        {
            // Only the stored over image changes; if the mouse is already over the button, the new
            // image appears on the next MouseStatus assignment.
            set
            {
                OverImage = ResourceLoader.GetImage(value);
            }
        }

        /// <summary>
        /// ClickImageStyle property
        /// </summary>
        public ImageStyle ClickImageStyle
        {
            // When the loaded image is null, a later MouseStatus.Click falls back to the over
            // image, but a later Toggle = true still shows null.
            set
            {
                ClickImage = ResourceLoader.GetImage(value);
            }
        }

        /// <summary>
        /// DeactiveImageStyle property
        /// </summary>
        public ImageStyle DeactiveImageStyle
        {
            set
            {
                // Nothing here calls this from BusinessStatus; the image is used only on a later
                // Enable = false.
                DeactiveImage = ResourceLoader.GetImage(value);
            }
        }

        /// <summary>
        /// Mouse의 위치 현황
        /// </summary>
        MouseStatus mouseStatus;
        /// <summary>
        /// The status is always stored. The image changes only for Normal, Over and Click, and any
        /// other value keeps the current image.
        /// </summary>
        public MouseStatus MouseStatus
        {
            get { return mouseStatus; }
            set
            {
                mouseStatus = value;
                if (value == MouseStatus.Normal)
                    currentImage = normalImage;
                else if (value == MouseStatus.Over)
                    currentImage = overImage;
                else if (value == MouseStatus.Click)
                {
                    // Without a click image, pressing shows the over image instead of clearing the
                    // picture.
                    if (clickImage == null)
                        currentImage = overImage;
                    else
                        currentImage = clickImage;
                }
            }
        }

        /// <summary>
        /// Content 타입
        /// </summary>
        ContentType contentType;
        public ContentType ContentType
        {
            get { return contentType; }
            set { contentType = value; }
        }

        /// <summary>
        /// HideClick로 지정한 이미지로 보여줄 지 판별.
        /// </summary>
        bool isNotClickImage;
        /// <summary>
        /// Only stored; nothing in this class reads it when picking the current image.
        /// </summary>
        public bool IsNotClickImage
        {
            get { return isNotClickImage; }
            set { isNotClickImage = value; }
        }

        /// <summary>
        /// Holds a reference to another button object. This class only stores and returns it.
        /// </summary>
        IButtonObject linkButtonObject;
        public IButtonObject LinkButtonObject
        {
            get { return linkButtonObject; }
            set { linkButtonObject = value; }
        }
        #endregion  INTERFACE' END
    }
    #endregion

    #region [ButtonObjectDictionary]

    /// <summary>
    /// ButtonObjectDictionary 딕셔너리
    /// </summary>
    public class ButtonObjectDictionary : Dictionary<string, IButtonObject>
    {
        /// <summary>
        /// The default is SPBB, so a first assignment of SPBB counts as no change and flips no
        /// visibility.
        /// </summary>
        ModuleType moduleType = ModuleType.SPBB;
        public ModuleType ModuleType
        {
            get
            {
                return moduleType;
            }
            set
            {
                // The comparison must run before the field is overwritten, or the change could
                // never be detected.
                bool moduleChanged = moduleType != value;
                moduleType = value;

                // These five buttons' Visible flags are inverted only when the module actually
                // changes, so their visibility follows the selected module.
                if (moduleChanged)
                {
                    // The string indexer throws KeyNotFoundException if any of these five keys is
                    // missing. Each flip is relative to the current flag: a button visible under
                    // SPBB becomes hidden after switching away and visible again after switching
                    // back, as long as nothing else changes Visible in between.
                    base["회사사용등록"].Visible = !base["회사사용등록"].Visible;
                    base["사용등록현황"].Visible = !base["사용등록현황"].Visible;
                    base["전표전송현황"].Visible = !base["전표전송현황"].Visible;
                    base["데이터체크"].Visible = !base["데이터체크"].Visible;
                    base["채권상담신청"].Visible = !base["채권상담신청"].Visible;
                }

                // Any value other than SPBB takes the else branch. The images are reloaded on
                // every assignment, even when the module did not change.
                if (value == ModuleType.SPBB)
                {
                    // Only the five top-bar keys are matched; every other button in the dictionary
                    // keeps its images and module type.
                    foreach (KeyValuePair<string, IButtonObject> item in this)
                    {
                        switch (item.Key)
                        {
                            case "도움말":
                                // Because NormalImageStyle resets the current image, each matched
                                // button immediately shows its normal image for the new module.
                                item.Value.NormalImageStyle = ImageStyle.MAIN_TOP_HELP_NORMAL;
                                item.Value.OverImageStyle = ImageStyle.MAIN_TOP_HELP_OVER;
                                item.Value.ClickImageStyle = ImageStyle.MAIN_TOP_HELP_CLICK;
                                // Each matched button also gets the module, so its own ModuleType
                                // stays in step with the dictionary.
                                item.Value.ModuleType = ModuleType.SPBB;
                                break;
                            case "최소화":
                                item.Value.NormalImageStyle = ImageStyle.MAIN_TOP_MIN_NORMAL;
                                item.Value.OverImageStyle = ImageStyle.MAIN_TOP_MIN_OVER;
                                item.Value.ClickImageStyle = ImageStyle.MAIN_TOP_MIN_CLICK;
                                item.Value.ModuleType = ModuleType.SPBB;
                                break;
                            case "종료":
                                item.Value.NormalImageStyle = ImageStyle.MAIN_TOP_CLOSE_NORMAL;
                                item.Value.OverImageStyle = ImageStyle.MAIN_TOP_CLOSE_OVER;
                                item.Value.ClickImageStyle = ImageStyle.MAIN_TOP_CLOSE_CLICK;
                                item.Value.ModuleType = ModuleType.SPBB;
                                break;
                            case "홈":
                                item.Value.NormalImageStyle = ImageStyle.MAIN_TOP_HOME_NORMAL;
                                item.Value.OverImageStyle = ImageStyle.MAIN_TOP_HOME_OVER;
                                item.Value.ClickImageStyle = ImageStyle.MAIN_TOP_HOME_CLICK;
                                item.Value.ModuleType = ModuleType.SPBB;
                                // Only the home button gets a tooltip, and its text differs
                                // between the two branches.
                                item.Value.ToolTip = "Super Book 의 홈 화면으로 이동합니다.";
                                break;
                            case "공지사항":
                                item.Value.NormalImageStyle = ImageStyle.MAIN_TOP_NOTICE_NORMAL;
                                item.Value.OverImageStyle = ImageStyle.MAIN_TOP_NOTICE_OVER;
                                item.Value.ClickImageStyle = ImageStyle.MAIN_TOP_NOTICE_CLICK;
                                item.Value.ModuleType = ModuleType.SPBB;
                                break;
                        }
                    }
                }
                else
                {
                    foreach (KeyValuePair<string, IButtonObject> item in this)
                    {
                        switch (item.Key)
                        {
                            case "도움말":
                                // These images carry a different name prefix for the non-SPBB
                                // module. The buttons are tagged SPCM whatever non-SPBB value was
                                // assigned to the dictionary.
                                item.Value.NormalImageStyle = ImageStyle.매출채권관리_MAIN_TOP_HELP_NORMAL;
                                item.Value.OverImageStyle = ImageStyle.매출채권관리_MAIN_TOP_HELP_OVER;
                                item.Value.ClickImageStyle = ImageStyle.매출채권관리_MAIN_TOP_HELP_CLICK;
                                item.Value.ModuleType = ModuleType.SPCM;
                                break;
                            case "최소화":
                                item.Value.NormalImageStyle = ImageStyle.매출채권관리_MAIN_TOP_MIN_NORMAL;
                                item.Value.OverImageStyle = ImageStyle.매출채권관리_MAIN_TOP_MIN_OVER;
                                item.Value.ClickImageStyle = ImageStyle.매출채권관리_MAIN_TOP_MIN_CLICK;
                                item.Value.ModuleType = ModuleType.SPCM;
                                break;
                            case "종료":
                                item.Value.NormalImageStyle = ImageStyle.매출채권관리_MAIN_TOP_CLOSE_NORMAL;
                                item.Value.OverImageStyle = ImageStyle.매출채권관리_MAIN_TOP_CLOSE_OVER;
                                item.Value.ClickImageStyle = ImageStyle.매출채권관리_MAIN_TOP_CLOSE_CLICK;
                                item.Value.ModuleType = ModuleType.SPCM;
                                break;
                            case "홈":
                                item.Value.NormalImageStyle = ImageStyle.매출채권관리_MAIN_TOP_HOME_NORMAL;
                                item.Value.OverImageStyle = ImageStyle.매출채권관리_MAIN_TOP_HOME_OVER;
                                item.Value.ClickImageStyle = ImageStyle.매출채권관리_MAIN_TOP_HOME_CLICK;
                                item.Value.ModuleType = ModuleType.SPCM;
                                // This replaces the SPBB tooltip, so switching back and forth
                                // keeps the home tooltip matched to the active module.
                                item.Value.ToolTip = "Super Book 의 기본 화면으로 이동합니다.";
                                break;
                            case "공지사항":
                                item.Value.NormalImageStyle = ImageStyle.매출채권관리_MAIN_TOP_NOTICE_NORMAL;
                                item.Value.OverImageStyle = ImageStyle.매출채권관리_MAIN_TOP_NOTICE_OVER;
                                item.Value.ClickImageStyle = ImageStyle.매출채권관리_MAIN_TOP_NOTICE_CLICK;
                                item.Value.ModuleType = ModuleType.SPCM;
                                break;
                        }
                    }
                }
            }
        }
    }
    #endregion
}
