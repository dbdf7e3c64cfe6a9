namespace Localization {
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class LocalizationResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizationResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Localization.LocalizationResource", typeof(LocalizationResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string BANDAPROVAL_TYPE {
            get {
                return ResourceManager.GetString("BANDAPROVAL_TYPE", resourceCulture);
            }
        }
        
        internal static string BANDBACKGROUND_TYPE {
            get {
                return ResourceManager.GetString("BANDBACKGROUND_TYPE", resourceCulture);
            }
        }
        
        internal static string BANDDATA_TYPE {
            get {
                return ResourceManager.GetString("BANDDATA_TYPE", resourceCulture);
            }
        }
        
        internal static string BANDDATAFOOTER_TYPE {
            get {
                return ResourceManager.GetString("BANDDATAFOOTER_TYPE", resourceCulture);
            }
        }
        
        internal static string BANDDATAHEADER_TYPE {
            get {
                return ResourceManager.GetString("BANDDATAHEADER_TYPE", resourceCulture);
            }
        }
        
        internal static string BANDDUMMY_TYPE {
            get {
                return ResourceManager.GetString("BANDDUMMY_TYPE", resourceCulture);
            }
        }
        
        internal static string BANDDUMMYFOOTER_TYPE {
            get {
                return ResourceManager.GetString("BANDDUMMYFOOTER_TYPE", resourceCulture);
            }
        }
        
        internal static string BANDDUMMYHEADER_TYPE {
            get {
                return ResourceManager.GetString("BANDDUMMYHEADER_TYPE", resourceCulture);
            }
        }
        
        internal static string BANDFOREGROUND_TYPE {
            get {
                return ResourceManager.GetString("BANDFOREGROUND_TYPE", resourceCulture);
            }
        }
        
        internal static string BANDGROUPFOOTER_TYPE {
            get {
                return ResourceManager.GetString("BANDGROUPFOOTER_TYPE", resourceCulture);
            }
        }
        
        internal static string BANDGROUPHEADER_TYPE {
            get {
                return ResourceManager.GetString("BANDGROUPHEADER_TYPE", resourceCulture);
            }
        }
        
        internal static string BANDPAGEFOOTER_TYPE {
            get {
                return ResourceManager.GetString("BANDPAGEFOOTER_TYPE", resourceCulture);
            }
        }
        
        internal static string BANDPAGEHEADER_TYPE {
            get {
                return ResourceManager.GetString("BANDPAGEHEADER_TYPE", resourceCulture);
            }
        }
        
        internal static string BANDSUBREPORT_TYPE {
            get {
                return ResourceManager.GetString("BANDSUBREPORT_TYPE", resourceCulture);
            }
        }
        
        internal static string BANDSUMMARY_TYPE {
            get {
                return ResourceManager.GetString("BANDSUMMARY_TYPE", resourceCulture);
            }
        }
        
        internal static string BANDTAIL_TYPE {
            get {
                return ResourceManager.GetString("BANDTAIL_TYPE", resourceCulture);
            }
        }
        
        internal static string BANDTITLE_TYPE {
            get {
                return ResourceManager.GetString("BANDTITLE_TYPE", resourceCulture);
            }
        }
        
        internal static string BARCODE_TYPE {
            get {
                return ResourceManager.GetString("BARCODE_TYPE", resourceCulture);
            }
        }
        
        internal static string BOOKMARK_DELETENODE {
            get {
                return ResourceManager.GetString("BOOKMARK_DELETENODE", resourceCulture);
            }
        }
        
        internal static string BOOKMARKWINDOW_CANNOTDELETETOPFOLDER {
            get {
                return ResourceManager.GetString("BOOKMARKWINDOW_CANNOTDELETETOPFOLDER", resourceCulture);
            }
        }
        
        internal static string BOOKMARKWINDOW_FAVICON {
            get {
                return ResourceManager.GetString("BOOKMARKWINDOW_FAVICON", resourceCulture);
            }
        }
        
        internal static string BOOKMARKWINDOW_NEWFOLDER {
            get {
                return ResourceManager.GetString("BOOKMARKWINDOW_NEWFOLDER", resourceCulture);
            }
        }
        
        internal static string BUTTONMSG_OK {
            get {
                return ResourceManager.GetString("BUTTONMSG_OK", resourceCulture);
            }
        }
        
        internal static string CATEGORY_APPEARANCE {
            get {
                return ResourceManager.GetString("CATEGORY_APPEARANCE", resourceCulture);
            }
        }
        
        internal static string CATEGORY_AUTOSERIES {
            get {
                return ResourceManager.GetString("CATEGORY_AUTOSERIES", resourceCulture);
            }
        }
        
        internal static string CATEGORY_BASIC {
            get {
                return ResourceManager.GetString("CATEGORY_BASIC", resourceCulture);
            }
        }
        
        internal static string CATEGORY_DATA {
            get {
                return ResourceManager.GetString("CATEGORY_DATA", resourceCulture);
            }
        }
        
        internal static string CATEGORY_DESIGN {
            get {
                return ResourceManager.GetString("CATEGORY_DESIGN", resourceCulture);
            }
        }
        
        internal static string CATEGORY_DIAGRAM {
            get {
                return ResourceManager.GetString("CATEGORY_DIAGRAM", resourceCulture);
            }
        }
        
        internal static string CATEGORY_DYNAMIC {
            get {
                return ResourceManager.GetString("CATEGORY_DYNAMIC", resourceCulture);
            }
        }
        
        internal static string CATEGORY_LAYOUT {
            get {
                return ResourceManager.GetString("CATEGORY_LAYOUT", resourceCulture);
            }
        }
        
        internal static string CATEGORY_LEGEND {
            get {
                return ResourceManager.GetString("CATEGORY_LEGEND", resourceCulture);
            }
        }
        
        internal static string CATEGORY_SERIESPROPERTY {
            get {
                return ResourceManager.GetString("CATEGORY_SERIESPROPERTY", resourceCulture);
            }
        }
        
        internal static string CHARTMAP_ARROW {
            get {
                return ResourceManager.GetString("CHARTMAP_ARROW", resourceCulture);
            }
        }
        
        internal static string CHARTMAP_BOX {
            get {
                return ResourceManager.GetString("CHARTMAP_BOX", resourceCulture);
            }
        }
        
        internal static string CHARTMAP_CIRCLECHAR {
            get {
                return ResourceManager.GetString("CHARTMAP_CIRCLECHAR", resourceCulture);
            }
        }
        
        internal static string CHARTMAP_CONTROL {
            get {
                return ResourceManager.GetString("CHARTMAP_CONTROL", resourceCulture);
            }
        }
        
        internal static string CHARTMAP_FORM_BUTTON_APP_TEXT {
            get {
                return ResourceManager.GetString("CHARTMAP_FORM_BUTTON_APP_TEXT", resourceCulture);
            }
        }
        
        internal static string CHARTMAP_FORM_BUTTONCOPY_TEXT {
            get {
                return ResourceManager.GetString("CHARTMAP_FORM_BUTTONCOPY_TEXT", resourceCulture);
            }
        }
        
        internal static string CHARTMAP_FORM_LABEL1_TEXT {
            get {
                return ResourceManager.GetString("CHARTMAP_FORM_LABEL1_TEXT", resourceCulture);
            }
        }
        
        internal static string CHARTMAP_MATH {
            get {
                return ResourceManager.GetString("CHARTMAP_MATH", resourceCulture);
            }
        }
        
        internal static string CHARTMAP_MONEY {
            get {
                return ResourceManager.GetString("CHARTMAP_MONEY", resourceCulture);
            }
        }
        
        internal static string CHARTMAP_RECTANGLE {
            get {
                return ResourceManager.GetString("CHARTMAP_RECTANGLE", resourceCulture);
            }
        }
        
        internal static string CHARTMAP_SHAPE {
            get {
                return ResourceManager.GetString("CHARTMAP_SHAPE", resourceCulture);
            }
        }
        
        internal static string CHARTMAP_SYMBOL {
            get {
                return ResourceManager.GetString("CHARTMAP_SYMBOL", resourceCulture);
            }
        }
        
        internal static string CHARTMAP_TECH {
            get {
                return ResourceManager.GetString("CHARTMAP_TECH", resourceCulture);
            }
        }
        
        internal static string CONTROLAPPROVALBOX_TYPE {
            get {
                return ResourceManager.GetString("CONTROLAPPROVALBOX_TYPE", resourceCulture);
            }
        }
        
        internal static string CONTROLARROW_TYPE {
            get {
                return ResourceManager.GetString("CONTROLARROW_TYPE", resourceCulture);
            }
        }
        
        internal static string CONTROLCHECKBOX_TEXT {
            get {
                return ResourceManager.GetString("CONTROLCHECKBOX_TEXT", resourceCulture);
            }
        }
        
        internal static string CONTROLCIRCLE_TYPE {
            get {
                return ResourceManager.GetString("CONTROLCIRCLE_TYPE", resourceCulture);
            }
        }
        
        internal static string CONTROLCROSSTABTABLE_HEADERTITLE {
            get {
                return ResourceManager.GetString("CONTROLCROSSTABTABLE_HEADERTITLE", resourceCulture);
            }
        }
        
        internal static string CONTROLCROSSTABTABLE_TYPE {
            get {
                return ResourceManager.GetString("CONTROLCROSSTABTABLE_TYPE", resourceCulture);
            }
        }
        
        internal static string CONTROLCROSSTABTABLE_VALUETITLE {
            get {
                return ResourceManager.GetString("CONTROLCROSSTABTABLE_VALUETITLE", resourceCulture);
            }
        }
        
        internal static string CONTROLDYNAMICTABLE_ANNEXMARK {
            get {
                return ResourceManager.GetString("CONTROLDYNAMICTABLE_ANNEXMARK", resourceCulture);
            }
        }
        
        internal static string CONTROLDYNAMICTABLE_ANNEXMARK2 {
            get {
                return ResourceManager.GetString("CONTROLDYNAMICTABLE_ANNEXMARK2", resourceCulture);
            }
        }
        
        internal static string CONTROLDYNAMICTABLE_TYPE {
            get {
                return ResourceManager.GetString("CONTROLDYNAMICTABLE_TYPE", resourceCulture);
            }
        }
        
        internal static string CONTROLFIXEDTABLE_APPROVAL {
            get {
                return ResourceManager.GetString("CONTROLFIXEDTABLE_APPROVAL", resourceCulture);
            }
        }
        
        internal static string CONTROLFIXEDTABLE_TYPE {
            get {
                return ResourceManager.GetString("CONTROLFIXEDTABLE_TYPE", resourceCulture);
            }
        }
        
        internal static string CONTROLIMAGE_TYPE {
            get {
                return ResourceManager.GetString("CONTROLIMAGE_TYPE", resourceCulture);
            }
        }
        
        internal static string CONTROLLINE_TYPE {
            get {
                return ResourceManager.GetString("CONTROLLINE_TYPE", resourceCulture);
            }
        }
        
        internal static string CONTROLRADIOBUTTON_TEXT {
            get {
                return ResourceManager.GetString("CONTROLRADIOBUTTON_TEXT", resourceCulture);
            }
        }
        
        internal static string CONTROLRECTANGEL_TYPE {
            get {
                return ResourceManager.GetString("CONTROLRECTANGEL_TYPE", resourceCulture);
            }
        }
        
        internal static string CONTROLREGION_TYPE {
            get {
                return ResourceManager.GetString("CONTROLREGION_TYPE", resourceCulture);
            }
        }
        
        internal static string CONTROLTABLE_DELETEROWLABLES {
            get {
                return ResourceManager.GetString("CONTROLTABLE_DELETEROWLABLES", resourceCulture);
            }
        }
        
        internal static string CONTROLTABLE_DIVIEDLABELS {
            get {
                return ResourceManager.GetString("CONTROLTABLE_DIVIEDLABELS", resourceCulture);
            }
        }
        
        internal static string CONTROLTABLE_EXCHANGELABELCONTENT {
            get {
                return ResourceManager.GetString("CONTROLTABLE_EXCHANGELABELCONTENT", resourceCulture);
            }
        }
        
        internal static string CONTROLTABLE_RESIZELABEL {
            get {
                return ResourceManager.GetString("CONTROLTABLE_RESIZELABEL", resourceCulture);
            }
        }
        
        internal static string CONTROLTABLE_SWAPLABELS {
            get {
                return ResourceManager.GetString("CONTROLTABLE_SWAPLABELS", resourceCulture);
            }
        }
        
        internal static string COSSTABVALUELABEL_TYPE {
            get {
                return ResourceManager.GetString("COSSTABVALUELABEL_TYPE", resourceCulture);
            }
        }
        
        internal static string CROSSTABHEADERLABEL_TYPE {
            get {
                return ResourceManager.GetString("CROSSTABHEADERLABEL_TYPE", resourceCulture);
            }
        }
        
        internal static string CROSSTABTITLELABEL_TYPE {
            get {
                return ResourceManager.GetString("CROSSTABTITLELABEL_TYPE", resourceCulture);
            }
        }
        
        internal static string DATALABLE_TYPE {
            get {
                return ResourceManager.GetString("DATALABLE_TYPE", resourceCulture);
            }
        }
        
        internal static string DATATYPES_DATALABEL {
            get {
                return ResourceManager.GetString("DATATYPES_DATALABEL", resourceCulture);
            }
        }
        
        internal static string DATATYPES_EXPRESSION {
            get {
                return ResourceManager.GetString("DATATYPES_EXPRESSION", resourceCulture);
            }
        }
        
        internal static string DATATYPES_GROUPLABEL {
            get {
                return ResourceManager.GetString("DATATYPES_GROUPLABEL", resourceCulture);
            }
        }
        
        internal static string DATATYPES_NOMALLABEL {
            get {
                return ResourceManager.GetString("DATATYPES_NOMALLABEL", resourceCulture);
            }
        }
        
        internal static string DATATYPES_PARAMETERLABEL {
            get {
                return ResourceManager.GetString("DATATYPES_PARAMETERLABEL", resourceCulture);
            }
        }
        
        internal static string DATATYPES_SUMMARYLABEL {
            get {
                return ResourceManager.GetString("DATATYPES_SUMMARYLABEL", resourceCulture);
            }
        }
        
        internal static string DATATYPES_SYSTEMLABEL {
            get {
                return ResourceManager.GetString("DATATYPES_SYSTEMLABEL", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_ANNEXPAPER {
            get {
                return ResourceManager.GetString("DESCRIPTION_ANNEXPAPER", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_ANNEXREPORTNAME {
            get {
                return ResourceManager.GetString("DESCRIPTION_ANNEXREPORTNAME", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_AUTOFONTTYPE {
            get {
                return ResourceManager.GetString("DESCRIPTION_AUTOFONTTYPE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_AUTOSIZE {
            get {
                return ResourceManager.GetString("DESCRIPTION_AUTOSIZE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_BACKGROUNDCOLOR {
            get {
                return ResourceManager.GetString("DESCRIPTION_BACKGROUNDCOLOR", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_BORDERDOTTEDLINES {
            get {
                return ResourceManager.GetString("DESCRIPTION_BORDERDOTTEDLINES", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_BORDERLINELOCATION {
            get {
                return ResourceManager.GetString("DESCRIPTION_BORDERLINELOCATION", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_BORDERTHICKNESS {
            get {
                return ResourceManager.GetString("DESCRIPTION_BORDERTHICKNESS", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_CENTER {
            get {
                return ResourceManager.GetString("DESCRIPTION_CENTER", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_CHARACTERSPACING {
            get {
                return ResourceManager.GetString("DESCRIPTION_CHARACTERSPACING", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_CLIPPING {
            get {
                return ResourceManager.GetString("DESCRIPTION_CLIPPING", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_DATATABLENAME {
            get {
                return ResourceManager.GetString("DESCRIPTION_DATATABLENAME", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_DATATYPE {
            get {
                return ResourceManager.GetString("DESCRIPTION_DATATYPE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_DETAILWHERE {
            get {
                return ResourceManager.GetString("DESCRIPTION_DETAILWHERE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_DRAWINGTYPE {
            get {
                return ResourceManager.GetString("DESCRIPTION_DRAWINGTYPE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_DZINAME {
            get {
                return ResourceManager.GetString("DESCRIPTION_DZINAME", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_EDGE {
            get {
                return ResourceManager.GetString("DESCRIPTION_EDGE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_FIXPRIORGROUPFOOTER {
            get {
                return ResourceManager.GetString("DESCRIPTION_FIXPRIORGROUPFOOTER", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_FIXPRIORGROUPHEADER {
            get {
                return ResourceManager.GetString("DESCRIPTION_FIXPRIORGROUPHEADER", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_FIXROWCOUNT {
            get {
                return ResourceManager.GetString("DESCRIPTION_FIXROWCOUNT", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_FIXTITLE {
            get {
                return ResourceManager.GetString("DESCRIPTION_FIXTITLE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_FONT {
            get {
                return ResourceManager.GetString("DESCRIPTION_FONT", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_FORMAT {
            get {
                return ResourceManager.GetString("DESCRIPTION_FORMAT", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_FORMATTYPE {
            get {
                return ResourceManager.GetString("DESCRIPTION_FORMATTYPE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_HASHCODE {
            get {
                return ResourceManager.GetString("DESCRIPTION_HASHCODE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_HORIZONTAL {
            get {
                return ResourceManager.GetString("DESCRIPTION_HORIZONTAL", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_HORIZONTALTEXTALIGNMENT {
            get {
                return ResourceManager.GetString("DESCRIPTION_HORIZONTALTEXTALIGNMENT", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_ID {
            get {
                return ResourceManager.GetString("DESCRIPTION_ID", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_ISANNEXMARK {
            get {
                return ResourceManager.GetString("DESCRIPTION_ISANNEXMARK", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_ISAPPROVALBOX {
            get {
                return ResourceManager.GetString("DESCRIPTION_ISAPPROVALBOX", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_ISDIVIDELINE {
            get {
                return ResourceManager.GetString("DESCRIPTION_ISDIVIDELINE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_ISFIRSTPAGEPRINT {
            get {
                return ResourceManager.GetString("DESCRIPTION_ISFIRSTPAGEPRINT", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_ISFORCEOVERROW {
            get {
                return ResourceManager.GetString("DESCRIPTION_ISFORCEOVERROW", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_ISLINKEDREPORT {
            get {
                return ResourceManager.GetString("DESCRIPTION_ISLINKEDREPORT", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_ISPRINTCOLUMN {
            get {
                return ResourceManager.GetString("DESCRIPTION_ISPRINTCOLUMN", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_ISREPEATTOPAGEBOTTOM {
            get {
                return ResourceManager.GetString("DESCRIPTION_ISREPEATTOPAGEBOTTOM", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_ISSAMEWIDTH {
            get {
                return ResourceManager.GetString("DESCRIPTION_ISSAMEWIDTH", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_ISSAVEIMAGE {
            get {
                return ResourceManager.GetString("DESCRIPTION_ISSAVEIMAGE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_ISSHOWATCOLUMNSELECT {
            get {
                return ResourceManager.GetString("DESCRIPTION_ISSHOWATCOLUMNSELECT", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_ISVECTORCHARACTER {
            get {
                return ResourceManager.GetString("DESCRIPTION_ISVECTORCHARACTER", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_JOINSTRING {
            get {
                return ResourceManager.GetString("DESCRIPTION_JOINSTRING", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_LABELTEXTTYPE {
            get {
                return ResourceManager.GetString("DESCRIPTION_LABELTEXTTYPE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_LABELTYPEFORSETFONT {
            get {
                return ResourceManager.GetString("DESCRIPTION_LABELTYPEFORSETFONT", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_LEFTTORIGHT {
            get {
                return ResourceManager.GetString("DESCRIPTION_LEFTTORIGHT", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_LIMITEDHORIZONTAL {
            get {
                return ResourceManager.GetString("DESCRIPTION_LIMITEDHORIZONTAL", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_LIMITEDVERTICAL {
            get {
                return ResourceManager.GetString("DESCRIPTION_LIMITEDVERTICAL", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_LINESPACING {
            get {
                return ResourceManager.GetString("DESCRIPTION_LINESPACING", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_MARGIN {
            get {
                return ResourceManager.GetString("DESCRIPTION_MARGIN", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_MASTERBANDNAME {
            get {
                return ResourceManager.GetString("DESCRIPTION_MASTERBANDNAME", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_MINIMUMROWCOUNT {
            get {
                return ResourceManager.GetString("DESCRIPTION_MINIMUMROWCOUNT", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_MOVABLE {
            get {
                return ResourceManager.GetString("DESCRIPTION_MOVABLE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_MULTYFORMCOUNT {
            get {
                return ResourceManager.GetString("DESCRIPTION_MULTYFORMCOUNT", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_NOBORDER {
            get {
                return ResourceManager.GetString("DESCRIPTION_NOBORDER", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_NOPRINTIFNODATA {
            get {
                return ResourceManager.GetString("DESCRIPTION_NOPRINTIFNODATA", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_NUMBERTOTEXTTYPE {
            get {
                return ResourceManager.GetString("DESCRIPTION_NUMBERTOTEXTTYPE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_ONCE {
            get {
                return ResourceManager.GetString("DESCRIPTION_ONCE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_PAPERSIZE {
            get {
                return ResourceManager.GetString("DESCRIPTION_PAPERSIZE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_PAPERTYPE {
            get {
                return ResourceManager.GetString("DESCRIPTION_PAPERTYPE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_PRINTODER {
            get {
                return ResourceManager.GetString("DESCRIPTION_PRINTODER", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_RIGHTTOLEFT {
            get {
                return ResourceManager.GetString("DESCRIPTION_RIGHTTOLEFT", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_SHOWPAGEBORDER {
            get {
                return ResourceManager.GetString("DESCRIPTION_SHOWPAGEBORDER", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_TEXT {
            get {
                return ResourceManager.GetString("DESCRIPTION_TEXT", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_TEXTCOLOR {
            get {
                return ResourceManager.GetString("DESCRIPTION_TEXTCOLOR", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_TEXTDIRECTION {
            get {
                return ResourceManager.GetString("DESCRIPTION_TEXTDIRECTION", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_USERSIZE {
            get {
                return ResourceManager.GetString("DESCRIPTION_USERSIZE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_VECTORVALUE {
            get {
                return ResourceManager.GetString("DESCRIPTION_VECTORVALUE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_VERSPACE {
            get {
                return ResourceManager.GetString("DESCRIPTION_VERSPACE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_VERTICAL {
            get {
                return ResourceManager.GetString("DESCRIPTION_VERTICAL", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_VERTICALTEXTALIGNMENT {
            get {
                return ResourceManager.GetString("DESCRIPTION_VERTICALTEXTALIGNMENT", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_VISIBLE {
            get {
                return ResourceManager.GetString("DESCRIPTION_VISIBLE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION_WORDWRAP {
            get {
                return ResourceManager.GetString("DESCRIPTION_WORDWRAP", resourceCulture);
            }
        }
        
        internal static string DISPLANYNAME_FORCENEWREPORT {
            get {
                return ResourceManager.GetString("DISPLANYNAME_FORCENEWREPORT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ALIGNMENTHOR {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ALIGNMENTHOR", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ALIGNMENTVER {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ALIGNMENTVER", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ANGLE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ANGLE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ANNEXPAPER {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ANNEXPAPER", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ANNEXREPORTNAME {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ANNEXREPORTNAME", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ARROWDASHSTYLE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ARROWDASHSTYLE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ARROWSHAPE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ARROWSHAPE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ARROWSIZE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ARROWSIZE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ARROWTYPE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ARROWTYPE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_AUTOFONTTYPE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_AUTOFONTTYPE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_AUTOSIZE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_AUTOSIZE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_BACKCOLORXY3D {
            get {
                return ResourceManager.GetString("DISPLAYNAME_BACKCOLORXY3D", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_BACKGROUNDCOLOR {
            get {
                return ResourceManager.GetString("DISPLAYNAME_BACKGROUNDCOLOR", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_BARAUTODEPTH3D {
            get {
                return ResourceManager.GetString("DISPLAYNAME_BARAUTODEPTH3D", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_BARDEPTH3D {
            get {
                return ResourceManager.GetString("DISPLAYNAME_BARDEPTH3D", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_BARWIDTH {
            get {
                return ResourceManager.GetString("DISPLAYNAME_BARWIDTH", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_BARWIDTH3D {
            get {
                return ResourceManager.GetString("DISPLAYNAME_BARWIDTH3D", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_BARWIDTHRANGEBAR {
            get {
                return ResourceManager.GetString("DISPLAYNAME_BARWIDTHRANGEBAR", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_BETWEENLINESPACE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_BETWEENLINESPACE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_BORDERCOLOR {
            get {
                return ResourceManager.GetString("DISPLAYNAME_BORDERCOLOR", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_BORDERDOTTEDLINEOFFSETS {
            get {
                return ResourceManager.GetString("DISPLAYNAME_BORDERDOTTEDLINEOFFSETS", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_BORDERDOTTEDLINES {
            get {
                return ResourceManager.GetString("DISPLAYNAME_BORDERDOTTEDLINES", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_BORDERLINELOCATION {
            get {
                return ResourceManager.GetString("DISPLAYNAME_BORDERLINELOCATION", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_BORDERTHICKNESS {
            get {
                return ResourceManager.GetString("DISPLAYNAME_BORDERTHICKNESS", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_BOTTOM {
            get {
                return ResourceManager.GetString("DISPLAYNAME_BOTTOM", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_BOTTOMBORDERCOLOR {
            get {
                return ResourceManager.GetString("DISPLAYNAME_BOTTOMBORDERCOLOR", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_BOTTOMPX {
            get {
                return ResourceManager.GetString("DISPLAYNAME_BOTTOMPX", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_CHANGEABLE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_CHANGEABLE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_CHARACTERSPACING {
            get {
                return ResourceManager.GetString("DISPLAYNAME_CHARACTERSPACING", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_CHARTLABELVISIBLE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_CHARTLABELVISIBLE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_CHECKED {
            get {
                return ResourceManager.GetString("DISPLAYNAME_CHECKED", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_CIRCLELINECOLOR {
            get {
                return ResourceManager.GetString("DISPLAYNAME_CIRCLELINECOLOR", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_CIRCLELINETHICKNESS {
            get {
                return ResourceManager.GetString("DISPLAYNAME_CIRCLELINETHICKNESS", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_CLIPPING {
            get {
                return ResourceManager.GetString("DISPLAYNAME_CLIPPING", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_COLOREACH {
            get {
                return ResourceManager.GetString("DISPLAYNAME_COLOREACH", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_COMMENT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_COMMENT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_CONDITIONFIELDNAME {
            get {
                return ResourceManager.GetString("DISPLAYNAME_CONDITIONFIELDNAME", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_CRLFTOLF {
            get {
                return ResourceManager.GetString("DISPLAYNAME_CRLFTOLF", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_DATA {
            get {
                return ResourceManager.GetString("DISPLAYNAME_DATA", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_DATATABLENAME {
            get {
                return ResourceManager.GetString("DISPLAYNAME_DATATABLENAME", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_DATATYPE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_DATATYPE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_DEPTHPIE3D {
            get {
                return ResourceManager.GetString("DISPLAYNAME_DEPTHPIE3D", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_DETAILWHERE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_DETAILWHERE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_DISTINCTFIELDNAME {
            get {
                return ResourceManager.GetString("DISPLAYNAME_DISTINCTFIELDNAME", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_DRAWGRID {
            get {
                return ResourceManager.GetString("DISPLAYNAME_DRAWGRID", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_DRAWINGSTYLE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_DRAWINGSTYLE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_DRAWINGTYPE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_DRAWINGTYPE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_DUMMYFOOTERCOUNT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_DUMMYFOOTERCOUNT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_DUMMYHEADERCOUNT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_DUMMYHEADERCOUNT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_DZINAME {
            get {
                return ResourceManager.GetString("DISPLAYNAME_DZINAME", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_DZSERIESL {
            get {
                return ResourceManager.GetString("DISPLAYNAME_DZSERIESL", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_EDGESPACE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_EDGESPACE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_EDITABLE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_EDITABLE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_EFFECT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_EFFECT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ENABLETOSHRINK {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ENABLETOSHRINK", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_EXPORTABLE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_EXPORTABLE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_EXPRESSTEXT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_EXPRESSTEXT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_FIELDNAME {
            get {
                return ResourceManager.GetString("DISPLAYNAME_FIELDNAME", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_FIELDSYNC {
            get {
                return ResourceManager.GetString("DISPLAYNAME_FIELDSYNC", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_FIRSTLINETHICKNESS {
            get {
                return ResourceManager.GetString("DISPLAYNAME_FIRSTLINETHICKNESS", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_FIXMASTER {
            get {
                return ResourceManager.GetString("DISPLAYNAME_FIXMASTER", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_FIXNEWPAGE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_FIXNEWPAGE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_FIXPRIORGROUPFOOTER {
            get {
                return ResourceManager.GetString("DISPLAYNAME_FIXPRIORGROUPFOOTER", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_FIXPRIORGROUPHEADER {
            get {
                return ResourceManager.GetString("DISPLAYNAME_FIXPRIORGROUPHEADER", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_FIXROWCOUNT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_FIXROWCOUNT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_FIXTITLE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_FIXTITLE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_FONT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_FONT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_FORCENEWPAGE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_FORCENEWPAGE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_FORCENEWREPORT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_FORCENEWREPORT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_FORCENOTNEWPAGE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_FORCENOTNEWPAGE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_FORMAT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_FORMAT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_FORMATTYPE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_FORMATTYPE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_FREEMOVE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_FREEMOVE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_FUNCTION {
            get {
                return ResourceManager.GetString("DISPLAYNAME_FUNCTION", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_FUNTIONTYPE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_FUNTIONTYPE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_GRADIENT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_GRADIENT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_GRADIENTCOLOR {
            get {
                return ResourceManager.GetString("DISPLAYNAME_GRADIENTCOLOR", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_GRADIENTDERECTION {
            get {
                return ResourceManager.GetString("DISPLAYNAME_GRADIENTDERECTION", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_GRIDGAP {
            get {
                return ResourceManager.GetString("DISPLAYNAME_GRIDGAP", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_GROUPFILEDNAME {
            get {
                return ResourceManager.GetString("DISPLAYNAME_GROUPFILEDNAME", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_GROUPINGFIELDSORT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_GROUPINGFIELDSORT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_GROUPINGFIELDSORTOPTION {
            get {
                return ResourceManager.GetString("DISPLAYNAME_GROUPINGFIELDSORTOPTION", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_GROUPINGFIELDSORTORDER {
            get {
                return ResourceManager.GetString("DISPLAYNAME_GROUPINGFIELDSORTORDER", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_GROUPINGRULE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_GROUPINGRULE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_GUTTER {
            get {
                return ResourceManager.GetString("DISPLAYNAME_GUTTER", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_GUTTERPOSITION {
            get {
                return ResourceManager.GetString("DISPLAYNAME_GUTTERPOSITION", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_HASFOOTER {
            get {
                return ResourceManager.GetString("DISPLAYNAME_HASFOOTER", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_HASHCODE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_HASHCODE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_HASHEADER {
            get {
                return ResourceManager.GetString("DISPLAYNAME_HASHEADER", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_HEIGHTFORGRID {
            get {
                return ResourceManager.GetString("DISPLAYNAME_HEIGHTFORGRID", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_HEIGHTFORMARGIN {
            get {
                return ResourceManager.GetString("DISPLAYNAME_HEIGHTFORMARGIN", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_HIDEVIRTUALAREA {
            get {
                return ResourceManager.GetString("DISPLAYNAME_HIDEVIRTUALAREA", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_HORIZONTALTEXTALIGNMENT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_HORIZONTALTEXTALIGNMENT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ID {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ID", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_IGNORENEWPAGE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_IGNORENEWPAGE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_IMAGEPATH {
            get {
                return ResourceManager.GetString("DISPLAYNAME_IMAGEPATH", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_IMAGETRANSPARENT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_IMAGETRANSPARENT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_INDENT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_INDENT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_INDENTWIDTH {
            get {
                return ResourceManager.GetString("DISPLAYNAME_INDENTWIDTH", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_INDENTWIDTHFORGRID {
            get {
                return ResourceManager.GetString("DISPLAYNAME_INDENTWIDTHFORGRID", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_INDEXUNDERLINE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_INDEXUNDERLINE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_INTERMARGIN {
            get {
                return ResourceManager.GetString("DISPLAYNAME_INTERMARGIN", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_INVISIBLE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_INVISIBLE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ISANNEXMARK {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ISANNEXMARK", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ISAPPROVALBASE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ISAPPROVALBASE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ISAPPROVALBOX {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ISAPPROVALBOX", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ISBOTTOM {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ISBOTTOM", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ISDIVIDELINE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ISDIVIDELINE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ISDYNAMICBINDING {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ISDYNAMICBINDING", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ISFIRSTPAGEPRINT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ISFIRSTPAGEPRINT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ISFORCEOVERROW {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ISFORCEOVERROW", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ISINDENT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ISINDENT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ISLINKEDREPORT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ISLINKEDREPORT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ISPRINTCOLUMN {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ISPRINTCOLUMN", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ISREPEATTOPAGEBOTTOM {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ISREPEATTOPAGEBOTTOM", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ISSAMEWIDTH {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ISSAMEWIDTH", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ISSAVEIMAGE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ISSAVEIMAGE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ISSHOWATCOLUMNSELECT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ISSHOWATCOLUMNSELECT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ISUSE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ISUSE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ISUSEBASICINNERMARGIN {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ISUSEBASICINNERMARGIN", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ISUSEGRADIENT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ISUSEGRADIENT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ISUSETRANSPARENT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ISUSETRANSPARENT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ISVECTORCHARACTER {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ISVECTORCHARACTER", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_JOINSTRING {
            get {
                return ResourceManager.GetString("DISPLAYNAME_JOINSTRING", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LABELSHAPE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LABELSHAPE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LABELTEXTTYPE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LABELTEXTTYPE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LABELTYPEFORSETFONT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LABELTYPEFORSETFONT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LAYOUTDERECTION3D {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LAYOUTDERECTION3D", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LAYOUTDIRECTION {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LAYOUTDIRECTION", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LEFT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LEFT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LEFTBORDERCOLOR {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LEFTBORDERCOLOR", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LEFTPX {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LEFTPX", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LEGENDDIRECTION {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LEGENDDIRECTION", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LEGENDVISIBLE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LEGENDVISIBLE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LINECOLOR {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LINECOLOR", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LINEDASH {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LINEDASH", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LINEDASHSTYLE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LINEDASHSTYLE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LINEGAP {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LINEGAP", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LINESPACING {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LINESPACING", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LINESTYLE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LINESTYLE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LINESTYLELINE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LINESTYLELINE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LINETHICKNESS {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LINETHICKNESS", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LINETHICKNESS3D {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LINETHICKNESS3D", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LINETYPE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LINETYPE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LINEWIDTH3D {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LINEWIDTH3D", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LOCATION {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LOCATION", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_LOCK {
            get {
                return ResourceManager.GetString("DISPLAYNAME_LOCK", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_MARGIN {
            get {
                return ResourceManager.GetString("DISPLAYNAME_MARGIN", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_MARKERLINECOLOR3D {
            get {
                return ResourceManager.GetString("DISPLAYNAME_MARKERLINECOLOR3D", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_MARKERLINESTYLE3D {
            get {
                return ResourceManager.GetString("DISPLAYNAME_MARKERLINESTYLE3D", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_MARKERLINEVISIBLE3D {
            get {
                return ResourceManager.GetString("DISPLAYNAME_MARKERLINEVISIBLE3D", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_MASTERBANDNAME {
            get {
                return ResourceManager.GetString("DISPLAYNAME_MASTERBANDNAME", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_MESUREUNIT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_MESUREUNIT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_MINIMUMROWCOUNT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_MINIMUMROWCOUNT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_MORRIRMARGINS {
            get {
                return ResourceManager.GetString("DISPLAYNAME_MORRIRMARGINS", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_MOVABLE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_MOVABLE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_MULTYFORMCOUNT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_MULTYFORMCOUNT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_NAME {
            get {
                return ResourceManager.GetString("DISPLAYNAME_NAME", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_NAME2 {
            get {
                return ResourceManager.GetString("DISPLAYNAME_NAME2", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_NOBORDER {
            get {
                return ResourceManager.GetString("DISPLAYNAME_NOBORDER", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_NOPRINTIFNODATA {
            get {
                return ResourceManager.GetString("DISPLAYNAME_NOPRINTIFNODATA", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_NUMBERTOTEXTTYPE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_NUMBERTOTEXTTYPE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_OFFSETBETWEENRESION {
            get {
                return ResourceManager.GetString("DISPLAYNAME_OFFSETBETWEENRESION", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_PAGEOUTPUTSKIP {
            get {
                return ResourceManager.GetString("DISPLAYNAME_PAGEOUTPUTSKIP", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_PAGEOUTPUTSKIP2 {
            get {
                return ResourceManager.GetString("DISPLAYNAME_PAGEOUTPUTSKIP2", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_PAPERDIRECTION {
            get {
                return ResourceManager.GetString("DISPLAYNAME_PAPERDIRECTION", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_PAPERSIZE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_PAPERSIZE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_PAPERTYPE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_PAPERTYPE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_PARAMETERNAME {
            get {
                return ResourceManager.GetString("DISPLAYNAME_PARAMETERNAME", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_PARAMETERSETNAME {
            get {
                return ResourceManager.GetString("DISPLAYNAME_PARAMETERSETNAME", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_PASTEMODE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_PASTEMODE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_PATATTE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_PATATTE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_POINTDISTANCE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_POINTDISTANCE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_POINTDISTANCEF3D {
            get {
                return ResourceManager.GetString("DISPLAYNAME_POINTDISTANCEF3D", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_PRINTABLE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_PRINTABLE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_PRINTDIRECTION {
            get {
                return ResourceManager.GetString("DISPLAYNAME_PRINTDIRECTION", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_PRINTODER {
            get {
                return ResourceManager.GetString("DISPLAYNAME_PRINTODER", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_PRIORLABEL {
            get {
                return ResourceManager.GetString("DISPLAYNAME_PRIORLABEL", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_RECDASHSTYLE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_RECDASHSTYLE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_REGIONREPEATFILL {
            get {
                return ResourceManager.GetString("DISPLAYNAME_REGIONREPEATFILL", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_REPEATNUMBER {
            get {
                return ResourceManager.GetString("DISPLAYNAME_REPEATNUMBER", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_RIGHT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_RIGHT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_RIGHTBORDERCOLOR {
            get {
                return ResourceManager.GetString("DISPLAYNAME_RIGHTBORDERCOLOR", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_RIGHTPX {
            get {
                return ResourceManager.GetString("DISPLAYNAME_RIGHTPX", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ROTATED {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ROTATED", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ROTATIONANGLEX {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ROTATIONANGLEX", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ROTATIONANGLEY {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ROTATIONANGLEY", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ROTATIONANGLEZ {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ROTATIONANGLEZ", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ROUNDINGVALUE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ROUNDINGVALUE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_SAVEDLOCATION {
            get {
                return ResourceManager.GetString("DISPLAYNAME_SAVEDLOCATION", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_SECONDLINETHICKNESS {
            get {
                return ResourceManager.GetString("DISPLAYNAME_SECONDLINETHICKNESS", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_SERIESDISTANCE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_SERIESDISTANCE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_SERIESG {
            get {
                return ResourceManager.GetString("DISPLAYNAME_SERIESG", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_SERIESNAME {
            get {
                return ResourceManager.GetString("DISPLAYNAME_SERIESNAME", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_SERIESSELNAME {
            get {
                return ResourceManager.GetString("DISPLAYNAME_SERIESSELNAME", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_SHOWGROUPLINK {
            get {
                return ResourceManager.GetString("DISPLAYNAME_SHOWGROUPLINK", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_SHOWPAGEBORDER {
            get {
                return ResourceManager.GetString("DISPLAYNAME_SHOWPAGEBORDER", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_SHOWZEROSTATE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_SHOWZEROSTATE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_SIZE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_SIZE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_SIZEPIE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_SIZEPIE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_SNAPTOGRID {
            get {
                return ResourceManager.GetString("DISPLAYNAME_SNAPTOGRID", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_STANDARD_MARGINPIXEL {
            get {
                return ResourceManager.GetString("DISPLAYNAME_STANDARD_MARGINPIXEL", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_STARTGRADIENTDIRECTION {
            get {
                return ResourceManager.GetString("DISPLAYNAME_STARTGRADIENTDIRECTION", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_STOPATPAGEEND {
            get {
                return ResourceManager.GetString("DISPLAYNAME_STOPATPAGEEND", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_SUBBAND {
            get {
                return ResourceManager.GetString("DISPLAYNAME_SUBBAND", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_SUBBANDCOUNT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_SUBBANDCOUNT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_SUBREPORT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_SUBREPORT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_SUMMARYTYPE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_SUMMARYTYPE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_SYSTEMFIELDNAME {
            get {
                return ResourceManager.GetString("DISPLAYNAME_SYSTEMFIELDNAME", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_TEXT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_TEXT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_TEXTCOLOR {
            get {
                return ResourceManager.GetString("DISPLAYNAME_TEXTCOLOR", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_TEXTDIRECTION {
            get {
                return ResourceManager.GetString("DISPLAYNAME_TEXTDIRECTION", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_THICKNESS {
            get {
                return ResourceManager.GetString("DISPLAYNAME_THICKNESS", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_TOOLTIPTEXT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_TOOLTIPTEXT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_TOP {
            get {
                return ResourceManager.GetString("DISPLAYNAME_TOP", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_TOPBORDERCOLOR {
            get {
                return ResourceManager.GetString("DISPLAYNAME_TOPBORDERCOLOR", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_TOPPX {
            get {
                return ResourceManager.GetString("DISPLAYNAME_TOPPX", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_TOPTODOWNALIGN {
            get {
                return ResourceManager.GetString("DISPLAYNAME_TOPTODOWNALIGN", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_TRANSPARENCY {
            get {
                return ResourceManager.GetString("DISPLAYNAME_TRANSPARENCY", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_TRANSPARENT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_TRANSPARENT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_TRANSPARENTCOLOR {
            get {
                return ResourceManager.GetString("DISPLAYNAME_TRANSPARENTCOLOR", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_TYPE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_TYPE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_VALUEX {
            get {
                return ResourceManager.GetString("DISPLAYNAME_VALUEX", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_VALUEY {
            get {
                return ResourceManager.GetString("DISPLAYNAME_VALUEY", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_VECTORVALUE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_VECTORVALUE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_VENDORNAME {
            get {
                return ResourceManager.GetString("DISPLAYNAME_VENDORNAME", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_VERSPACE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_VERSPACE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_VERTICALTEXTALIGNMENT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_VERTICALTEXTALIGNMENT", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_VIEWTYPEDZ {
            get {
                return ResourceManager.GetString("DISPLAYNAME_VIEWTYPEDZ", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_VISIBLE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_VISIBLE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_WIDTHFORGRID {
            get {
                return ResourceManager.GetString("DISPLAYNAME_WIDTHFORGRID", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_WIDTHFORMARGIN {
            get {
                return ResourceManager.GetString("DISPLAYNAME_WIDTHFORMARGIN", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_WORDWRAP {
            get {
                return ResourceManager.GetString("DISPLAYNAME_WORDWRAP", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_WORDWROPTYPE {
            get {
                return ResourceManager.GetString("DISPLAYNAME_WORDWROPTYPE", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_WRITEDIRECTION {
            get {
                return ResourceManager.GetString("DISPLAYNAME_WRITEDIRECTION", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_XFORGRID {
            get {
                return ResourceManager.GetString("DISPLAYNAME_XFORGRID", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_XFORMARGIN {
            get {
                return ResourceManager.GetString("DISPLAYNAME_XFORMARGIN", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_YFORGRID {
            get {
                return ResourceManager.GetString("DISPLAYNAME_YFORGRID", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_YFORMARGIN {
            get {
                return ResourceManager.GetString("DISPLAYNAME_YFORMARGIN", resourceCulture);
            }
        }
        
        internal static string DISPLAYNAME_ZOOMPERCENT {
            get {
                return ResourceManager.GetString("DISPLAYNAME_ZOOMPERCENT", resourceCulture);
            }
        }
        
        internal static string DLGADDALLDATA_COMMENT {
            get {
                return ResourceManager.GetString("DLGADDALLDATA_COMMENT", resourceCulture);
            }
        }
        
        internal static string DLGADDALLDATA_FIELDDIC {
            get {
                return ResourceManager.GetString("DLGADDALLDATA_FIELDDIC", resourceCulture);
            }
        }
        
        internal static string DLGADDALLDATA_NAME {
            get {
                return ResourceManager.GetString("DLGADDALLDATA_NAME", resourceCulture);
            }
        }
        
        internal static string DLGADDALLDATA_PARAMETER {
            get {
                return ResourceManager.GetString("DLGADDALLDATA_PARAMETER", resourceCulture);
            }
        }
        
        internal static string DLGADDALLDATA_TYPE {
            get {
                return ResourceManager.GetString("DLGADDALLDATA_TYPE", resourceCulture);
            }
        }
        
        internal static string DLGADDCONTEXT_ADDDATASET {
            get {
                return ResourceManager.GetString("DLGADDCONTEXT_ADDDATASET", resourceCulture);
            }
        }
        
        internal static string DLGADDCONTEXT_ADDDATATABLE {
            get {
                return ResourceManager.GetString("DLGADDCONTEXT_ADDDATATABLE", resourceCulture);
            }
        }
        
        internal static string DLGADDCONTEXT_ADDFIELD {
            get {
                return ResourceManager.GetString("DLGADDCONTEXT_ADDFIELD", resourceCulture);
            }
        }
        
        internal static string DLGADDCONTEXT_ADDPARAMETER {
            get {
                return ResourceManager.GetString("DLGADDCONTEXT_ADDPARAMETER", resourceCulture);
            }
        }
        
        internal static string DLGADDCONTEXT_DATASETNAME {
            get {
                return ResourceManager.GetString("DLGADDCONTEXT_DATASETNAME", resourceCulture);
            }
        }
        
        internal static string DLGADDCONTEXT_DATATABLENAME {
            get {
                return ResourceManager.GetString("DLGADDCONTEXT_DATATABLENAME", resourceCulture);
            }
        }
        
        internal static string DLGADDCONTEXT_FIELDNAME {
            get {
                return ResourceManager.GetString("DLGADDCONTEXT_FIELDNAME", resourceCulture);
            }
        }
        
        internal static string DLGADDCONTEXT_PARAMETERNAME {
            get {
                return ResourceManager.GetString("DLGADDCONTEXT_PARAMETERNAME", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMNAME1 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMNAME1", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMNAME10 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMNAME10", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMNAME11 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMNAME11", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMNAME2 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMNAME2", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMNAME3 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMNAME3", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMNAME4 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMNAME4", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMNAME5 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMNAME5", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMNAME6 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMNAME6", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMNAME7 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMNAME7", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMNAME8 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMNAME8", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMNAME9 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMNAME9", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMPRODECT1 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMPRODECT1", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMPRODECT10 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMPRODECT10", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMPRODECT11 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMPRODECT11", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMPRODECT12 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMPRODECT12", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMPRODECT2 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMPRODECT2", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMPRODECT3 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMPRODECT3", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMPRODECT4 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMPRODECT4", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMPRODECT5 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMPRODECT5", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMPRODECT6 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMPRODECT6", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMPRODECT7 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMPRODECT7", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMPRODECT8 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMPRODECT8", resourceCulture);
            }
        }
        
        internal static string DLGADDDATAVALUE_RANDOMPRODECT9 {
            get {
                return ResourceManager.GetString("DLGADDDATAVALUE_RANDOMPRODECT9", resourceCulture);
            }
        }
        
        internal static string DLGDATADICTIONARY_CMDDELETE {
            get {
                return ResourceManager.GetString("DLGDATADICTIONARY_CMDDELETE", resourceCulture);
            }
        }
        
        internal static string DLGDATADICTIONARY_LOAD_COMMENT {
            get {
                return ResourceManager.GetString("DLGDATADICTIONARY_LOAD_COMMENT", resourceCulture);
            }
        }
        
        internal static string DLGDATADICTIONARY_LOAD_FIELDNAME {
            get {
                return ResourceManager.GetString("DLGDATADICTIONARY_LOAD_FIELDNAME", resourceCulture);
            }
        }
        
        internal static string DLGDATADICTIONARY_SEARCH_MATCHCOUNT {
            get {
                return ResourceManager.GetString("DLGDATADICTIONARY_SEARCH_MATCHCOUNT", resourceCulture);
            }
        }
        
        internal static string DLGDATADICTIONARY_SEARCH_NOMATCH {
            get {
                return ResourceManager.GetString("DLGDATADICTIONARY_SEARCH_NOMATCH", resourceCulture);
            }
        }
        
        internal static string DLGDBLOADFORM_LOAD_DATABASE {
            get {
                return ResourceManager.GetString("DLGDBLOADFORM_LOAD_DATABASE", resourceCulture);
            }
        }
        
        internal static string DLGDBLOADFORM_LOAD_DATASET {
            get {
                return ResourceManager.GetString("DLGDBLOADFORM_LOAD_DATASET", resourceCulture);
            }
        }
        
        internal static string DLGDBLOADFORM_LOAD_PARAMETER {
            get {
                return ResourceManager.GetString("DLGDBLOADFORM_LOAD_PARAMETER", resourceCulture);
            }
        }
        
        internal static string DLGDBLOADFORM_LOAD_PRODUCT {
            get {
                return ResourceManager.GetString("DLGDBLOADFORM_LOAD_PRODUCT", resourceCulture);
            }
        }
        
        internal static string DLGNEWDBCONNECTION_LOAD_FULLINFO {
            get {
                return ResourceManager.GetString("DLGNEWDBCONNECTION_LOAD_FULLINFO", resourceCulture);
            }
        }
        
        internal static string DLGNEWDBCONNECTIONDETAIL_CHECKDBINFO_INSERTDBNAME {
            get {
                return ResourceManager.GetString("DLGNEWDBCONNECTIONDETAIL_CHECKDBINFO_INSERTDBNAME", resourceCulture);
            }
        }
        
        internal static string DLGNEWDBCONNECTIONDETAIL_CHECKDBINFO_INSERTNAME {
            get {
                return ResourceManager.GetString("DLGNEWDBCONNECTIONDETAIL_CHECKDBINFO_INSERTNAME", resourceCulture);
            }
        }
        
        internal static string DLGNEWDBCONNECTIONDETAIL_CHECKDBINFO_SELECTDB {
            get {
                return ResourceManager.GetString("DLGNEWDBCONNECTIONDETAIL_CHECKDBINFO_SELECTDB", resourceCulture);
            }
        }
        
        internal static string DLGNEWDBCONNECTIONDETAIL_DBNAME {
            get {
                return ResourceManager.GetString("DLGNEWDBCONNECTIONDETAIL_DBNAME", resourceCulture);
            }
        }
        
        internal static string DLGNEWDBCONNECTIONDETAIL_DBNAME_FIREBIRD {
            get {
                return ResourceManager.GetString("DLGNEWDBCONNECTIONDETAIL_DBNAME_FIREBIRD", resourceCulture);
            }
        }
        
        internal static string DLGNEWDBCONNECTIONDETAIL_DBNAMESYBASE {
            get {
                return ResourceManager.GetString("DLGNEWDBCONNECTIONDETAIL_DBNAMESYBASE", resourceCulture);
            }
        }
        
        internal static string DLGNEWDBCONNECTIONDETAIL_DNSNAME {
            get {
                return ResourceManager.GetString("DLGNEWDBCONNECTIONDETAIL_DNSNAME", resourceCulture);
            }
        }
        
        internal static string DLGNEWDBCONNECTIONDETAIL_FILENAME {
            get {
                return ResourceManager.GetString("DLGNEWDBCONNECTIONDETAIL_FILENAME", resourceCulture);
            }
        }
        
        internal static string DYNAMICTABLETITLELABEL_TYPE {
            get {
                return ResourceManager.GetString("DYNAMICTABLETITLELABEL_TYPE", resourceCulture);
            }
        }
        
        internal static string DYNAMICTABLEVALUELABLE_TYPE {
            get {
                return ResourceManager.GetString("DYNAMICTABLEVALUELABLE_TYPE", resourceCulture);
            }
        }
        
        internal static string DZITREE_PARAMETER {
            get {
                return ResourceManager.GetString("DZITREE_PARAMETER", resourceCulture);
            }
        }
        
        internal static string DZITREE_PRODUCTVARIBLE {
            get {
                return ResourceManager.GetString("DZITREE_PRODUCTVARIBLE", resourceCulture);
            }
        }
        
        internal static string DZITREE_SYSTEMVARIBLE {
            get {
                return ResourceManager.GetString("DZITREE_SYSTEMVARIBLE", resourceCulture);
            }
        }
        
        internal static string EAUTOFONT_AUTOSMALL {
            get {
                return ResourceManager.GetString("EAUTOFONT_AUTOSMALL", resourceCulture);
            }
        }
        
        internal static string EAUTOFONT_NONE {
            get {
                return ResourceManager.GetString("EAUTOFONT_NONE", resourceCulture);
            }
        }
        
        internal static string EDRAWTYPE_BARCODE {
            get {
                return ResourceManager.GetString("EDRAWTYPE_BARCODE", resourceCulture);
            }
        }
        
        internal static string EDRAWTYPE_HTML {
            get {
                return ResourceManager.GetString("EDRAWTYPE_HTML", resourceCulture);
            }
        }
        
        internal static string EDRAWTYPE_IMAGE {
            get {
                return ResourceManager.GetString("EDRAWTYPE_IMAGE", resourceCulture);
            }
        }
        
        internal static string EDRAWTYPE_LABEL {
            get {
                return ResourceManager.GetString("EDRAWTYPE_LABEL", resourceCulture);
            }
        }
        
        internal static string EDRAWTYPE_QRBARCODE {
            get {
                return ResourceManager.GetString("EDRAWTYPE_QRBARCODE", resourceCulture);
            }
        }
        
        internal static string EDRAWTYPE_USERCOMPONENT {
            get {
                return ResourceManager.GetString("EDRAWTYPE_USERCOMPONENT", resourceCulture);
            }
        }
        
        internal static string EFORMATTYPE_AMOUNTSOSU {
            get {
                return ResourceManager.GetString("EFORMATTYPE_AMOUNTSOSU", resourceCulture);
            }
        }
        
        internal static string EFORMATTYPE_BIYULSOSU {
            get {
                return ResourceManager.GetString("EFORMATTYPE_BIYULSOSU", resourceCulture);
            }
        }
        
        internal static string EFORMATTYPE_EXCHANGEAMOUNTSOSU {
            get {
                return ResourceManager.GetString("EFORMATTYPE_EXCHANGEAMOUNTSOSU", resourceCulture);
            }
        }
        
        internal static string EFORMATTYPE_EXCHANGEDANGASOSU {
            get {
                return ResourceManager.GetString("EFORMATTYPE_EXCHANGEDANGASOSU", resourceCulture);
            }
        }
        
        internal static string EFORMATTYPE_EXCHANGERATESOSU {
            get {
                return ResourceManager.GetString("EFORMATTYPE_EXCHANGERATESOSU", resourceCulture);
            }
        }
        
        internal static string EFORMATTYPE_EXCHANGESOSU {
            get {
                return ResourceManager.GetString("EFORMATTYPE_EXCHANGESOSU", resourceCulture);
            }
        }
        
        internal static string EFORMATTYPE_MONEYSOSU {
            get {
                return ResourceManager.GetString("EFORMATTYPE_MONEYSOSU", resourceCulture);
            }
        }
        
        internal static string EFORMATTYPE_NONE {
            get {
                return ResourceManager.GetString("EFORMATTYPE_NONE", resourceCulture);
            }
        }
        
        internal static string EFORMATTYPE_WONHWADANGASOSU {
            get {
                return ResourceManager.GetString("EFORMATTYPE_WONHWADANGASOSU", resourceCulture);
            }
        }
        
        internal static string ELABELSHAPE_CIRCLE {
            get {
                return ResourceManager.GetString("ELABELSHAPE_CIRCLE", resourceCulture);
            }
        }
        
        internal static string ELABELSHAPE_RECTANGLE {
            get {
                return ResourceManager.GetString("ELABELSHAPE_RECTANGLE", resourceCulture);
            }
        }
        
        internal static string ELABELTEXTTYPE_DATETIME {
            get {
                return ResourceManager.GetString("ELABELTEXTTYPE_DATETIME", resourceCulture);
            }
        }
        
        internal static string ELABELTEXTTYPE_NUMBER {
            get {
                return ResourceManager.GetString("ELABELTEXTTYPE_NUMBER", resourceCulture);
            }
        }
        
        internal static string ELABELTEXTTYPE_TEXT {
            get {
                return ResourceManager.GetString("ELABELTEXTTYPE_TEXT", resourceCulture);
            }
        }
        
        internal static string ELABELTYPEFORSETFONT_AUTO {
            get {
                return ResourceManager.GetString("ELABELTYPEFORSETFONT_AUTO", resourceCulture);
            }
        }
        
        internal static string ELABELTYPEFORSETFONT_CONTENT {
            get {
                return ResourceManager.GetString("ELABELTYPEFORSETFONT_CONTENT", resourceCulture);
            }
        }
        
        internal static string ELABELTYPEFORSETFONT_TITLE {
            get {
                return ResourceManager.GetString("ELABELTYPEFORSETFONT_TITLE", resourceCulture);
            }
        }
        
        internal static string ENUMTOTEXTTYPE_CHN {
            get {
                return ResourceManager.GetString("ENUMTOTEXTTYPE_CHN", resourceCulture);
            }
        }
        
        internal static string ENUMTOTEXTTYPE_KOR {
            get {
                return ResourceManager.GetString("ENUMTOTEXTTYPE_KOR", resourceCulture);
            }
        }
        
        internal static string ENUMTOTEXTTYPE_NONE {
            get {
                return ResourceManager.GetString("ENUMTOTEXTTYPE_NONE", resourceCulture);
            }
        }
        
        internal static string ERRORMSG_ALEADYOPENFILE {
            get {
                return ResourceManager.GetString("ERRORMSG_ALEADYOPENFILE", resourceCulture);
            }
        }
        
        internal static string ERRORMSG_CANNOTCOPYLABEL {
            get {
                return ResourceManager.GetString("ERRORMSG_CANNOTCOPYLABEL", resourceCulture);
            }
        }
        
        internal static string ERRORMSG_CHECKDATA {
            get {
                return ResourceManager.GetString("ERRORMSG_CHECKDATA", resourceCulture);
            }
        }
        
        internal static string ERRORMSG_DBNAME {
            get {
                return ResourceManager.GetString("ERRORMSG_DBNAME", resourceCulture);
            }
        }
        
        internal static string ERRORMSG_DBNAME_2 {
            get {
                return ResourceManager.GetString("ERRORMSG_DBNAME_2", resourceCulture);
            }
        }
        
        internal static string ERRORMSG_DELETEHISTORY {
            get {
                return ResourceManager.GetString("ERRORMSG_DELETEHISTORY", resourceCulture);
            }
        }
        
        internal static string ERRORMSG_DNS {
            get {
                return ResourceManager.GetString("ERRORMSG_DNS", resourceCulture);
            }
        }
        
        internal static string ERRORMSG_ERROR {
            get {
                return ResourceManager.GetString("ERRORMSG_ERROR", resourceCulture);
            }
        }
        
        internal static string ERRORMSG_FAILDOWNLOAD {
            get {
                return ResourceManager.GetString("ERRORMSG_FAILDOWNLOAD", resourceCulture);
            }
        }
        
        internal static string ERRORMSG_FAILDOWNLOADORACLE {
            get {
                return ResourceManager.GetString("ERRORMSG_FAILDOWNLOADORACLE", resourceCulture);
            }
        }
        
        internal static string ERRORMSG_FAILTOEXTRACTZIP {
            get {
                return ResourceManager.GetString("ERRORMSG_FAILTOEXTRACTZIP", resourceCulture);
            }
        }
        
        internal static string ERRORMSG_FILENOTFOUND {
            get {
                return ResourceManager.GetString("ERRORMSG_FILENOTFOUND", resourceCulture);
            }
        }
        
        internal static string ERRORMSG_HANENOREPORTTEMPLATE {
            get {
                return ResourceManager.GetString("ERRORMSG_HANENOREPORTTEMPLATE", resourceCulture);
            }
        }
        
        internal static string ERRORMSG_ID {
            get {
                return ResourceManager.GetString("ERRORMSG_ID", resourceCulture);
            }
        }
        
        internal static string ERRORMSG_IP {
            get {
                return ResourceManager.GetString("ERRORMSG_IP", resourceCulture);
            }
        }
        
        internal static string ERRORMSG_PORT {
            get {
                return ResourceManager.GetString("ERRORMSG_PORT", resourceCulture);
            }
        }
        
        internal static string ERRORMSG_PWD {
            get {
                return ResourceManager.GetString("ERRORMSG_PWD", resourceCulture);
            }
        }
        
        internal static string ERRORMSG_QRDATA {
            get {
                return ResourceManager.GetString("ERRORMSG_QRDATA", resourceCulture);
            }
        }
        
        internal static string ERRORMSG_STRINGCONVERT {
            get {
                return ResourceManager.GetString("ERRORMSG_STRINGCONVERT", resourceCulture);
            }
        }
        
        internal static string ERRORMSGSMALLPREVIEW_DONOTHAVEREPORTTEMPLATE {
            get {
                return ResourceManager.GetString("ERRORMSGSMALLPREVIEW_DONOTHAVEREPORTTEMPLATE", resourceCulture);
            }
        }
        
        internal static string ERRORWINDOW_ERROR {
            get {
                return ResourceManager.GetString("ERRORWINDOW_ERROR", resourceCulture);
            }
        }
        
        internal static string ERRORWINDOW_WARNING {
            get {
                return ResourceManager.GetString("ERRORWINDOW_WARNING", resourceCulture);
            }
        }
        
        internal static string ESHOWZEROSTATE_AUTO {
            get {
                return ResourceManager.GetString("ESHOWZEROSTATE_AUTO", resourceCulture);
            }
        }
        
        internal static string ESHOWZEROSTATE_NOSHOW {
            get {
                return ResourceManager.GetString("ESHOWZEROSTATE_NOSHOW", resourceCulture);
            }
        }
        
        internal static string ESHOWZEROSTATE_SHOW {
            get {
                return ResourceManager.GetString("ESHOWZEROSTATE_SHOW", resourceCulture);
            }
        }
        
        internal static string ESIDE_BOTTOM {
            get {
                return ResourceManager.GetString("ESIDE_BOTTOM", resourceCulture);
            }
        }
        
        internal static string ESIDE_LEFT {
            get {
                return ResourceManager.GetString("ESIDE_LEFT", resourceCulture);
            }
        }
        
        internal static string ESIDE_RIGHT {
            get {
                return ResourceManager.GetString("ESIDE_RIGHT", resourceCulture);
            }
        }
        
        internal static string ESIDE_TOP {
            get {
                return ResourceManager.GetString("ESIDE_TOP", resourceCulture);
            }
        }
        
        internal static string ESORTORDERS_ASC {
            get {
                return ResourceManager.GetString("ESORTORDERS_ASC", resourceCulture);
            }
        }
        
        internal static string ESORTORDERS_DESC {
            get {
                return ResourceManager.GetString("ESORTORDERS_DESC", resourceCulture);
            }
        }
        
        internal static string ESORTORDERS_NONE {
            get {
                return ResourceManager.GetString("ESORTORDERS_NONE", resourceCulture);
            }
        }
        
        internal static string EVECTORCHARACTER_AUTO {
            get {
                return ResourceManager.GetString("EVECTORCHARACTER_AUTO", resourceCulture);
            }
        }
        
        internal static string EVECTORCHARACTER_AUTOSMALL {
            get {
                return ResourceManager.GetString("EVECTORCHARACTER_AUTOSMALL", resourceCulture);
            }
        }
        
        internal static string EVECTORCHARACTER_MENUAL {
            get {
                return ResourceManager.GetString("EVECTORCHARACTER_MENUAL", resourceCulture);
            }
        }
        
        internal static string EVECTORCHARACTER_NONE {
            get {
                return ResourceManager.GetString("EVECTORCHARACTER_NONE", resourceCulture);
            }
        }
        
        internal static string EXCELCREATOR_TIME {
            get {
                return ResourceManager.GetString("EXCELCREATOR_TIME", resourceCulture);
            }
        }
        
        internal static string EXPRESSIONLABEL_TYPE {
            get {
                return ResourceManager.GetString("EXPRESSIONLABEL_TYPE", resourceCulture);
            }
        }
        
        internal static string FILEMANAGER_CANNOTREADFILE {
            get {
                return ResourceManager.GetString("FILEMANAGER_CANNOTREADFILE", resourceCulture);
            }
        }
        
        internal static string FILEMANAGER_DONKNOWTYPEOBJECT {
            get {
                return ResourceManager.GetString("FILEMANAGER_DONKNOWTYPEOBJECT", resourceCulture);
            }
        }
        
        internal static string FILEMANAGER_DOWNLODING {
            get {
                return ResourceManager.GetString("FILEMANAGER_DOWNLODING", resourceCulture);
            }
        }
        
        internal static string FILEMANAGER_EXTRACTZIP {
            get {
                return ResourceManager.GetString("FILEMANAGER_EXTRACTZIP", resourceCulture);
            }
        }
        
        internal static string FIXEDTABLELABEL_TYPE {
            get {
                return ResourceManager.GetString("FIXEDTABLELABEL_TYPE", resourceCulture);
            }
        }
        
        internal static string GROUPLABEL_TYPE {
            get {
                return ResourceManager.GetString("GROUPLABEL_TYPE", resourceCulture);
            }
        }
        
        internal static string HORIZONTALALIGN_CENTER {
            get {
                return ResourceManager.GetString("HORIZONTALALIGN_CENTER", resourceCulture);
            }
        }
        
        internal static string HORIZONTALALIGN_DISTRIBUTED {
            get {
                return ResourceManager.GetString("HORIZONTALALIGN_DISTRIBUTED", resourceCulture);
            }
        }
        
        internal static string HORIZONTALALIGN_LEFT {
            get {
                return ResourceManager.GetString("HORIZONTALALIGN_LEFT", resourceCulture);
            }
        }
        
        internal static string HORIZONTALALIGN_RIGHT {
            get {
                return ResourceManager.GetString("HORIZONTALALIGN_RIGHT", resourceCulture);
            }
        }
        
        internal static string HORVERCONVERTER_HOR {
            get {
                return ResourceManager.GetString("HORVERCONVERTER_HOR", resourceCulture);
            }
        }
        
        internal static string HORVERCONVERTER_VER {
            get {
                return ResourceManager.GetString("HORVERCONVERTER_VER", resourceCulture);
            }
        }
        
        internal static string INFOMESSAGE_CANNOTLOADDRF {
            get {
                return ResourceManager.GetString("INFOMESSAGE_CANNOTLOADDRF", resourceCulture);
            }
        }
        
        internal static string INFOMSG_CONNECTDATABASE {
            get {
                return ResourceManager.GetString("INFOMSG_CONNECTDATABASE", resourceCulture);
            }
        }
        
        internal static string INFOMSG_COUNTCHANGE {
            get {
                return ResourceManager.GetString("INFOMSG_COUNTCHANGE", resourceCulture);
            }
        }
        
        internal static string INFOMSG_FORMBANK_HAVENOUSER {
            get {
                return ResourceManager.GetString("INFOMSG_FORMBANK_HAVENOUSER", resourceCulture);
            }
        }
        
        internal static string INFOMSG_HAVENOCHANGE {
            get {
                return ResourceManager.GetString("INFOMSG_HAVENOCHANGE", resourceCulture);
            }
        }
        
        internal static string INFOMSG_HAVENODRDESIGNER {
            get {
                return ResourceManager.GetString("INFOMSG_HAVENODRDESIGNER", resourceCulture);
            }
        }
        
        internal static string INFOMSG_HAVENOHELPFILE {
            get {
                return ResourceManager.GetString("INFOMSG_HAVENOHELPFILE", resourceCulture);
            }
        }
        
        internal static string INFOMSG_INFO {
            get {
                return ResourceManager.GetString("INFOMSG_INFO", resourceCulture);
            }
        }
        
        internal static string INFOMSG_INSERTDATASETNAME {
            get {
                return ResourceManager.GetString("INFOMSG.INSERTDATASETNAME", resourceCulture);
            }
        }
        
        internal static string INFOMSG_INSERTFIELDNAME {
            get {
                return ResourceManager.GetString("INFOMSG_INSERTFIELDNAME", resourceCulture);
            }
        }
        
        internal static string INFOMSG_ORACLE {
            get {
                return ResourceManager.GetString("INFOMSG_ORACLE", resourceCulture);
            }
        }
        
        internal static string INFOMSG_SAVED {
            get {
                return ResourceManager.GetString("INFOMSG_SAVED", resourceCulture);
            }
        }
        
        internal static string INFOMSG_SELECTCOLUMN {
            get {
                return ResourceManager.GetString("INFOMSG_SELECTCOLUMN", resourceCulture);
            }
        }
        
        internal static string INFOMSG_SELECTDATATABLE {
            get {
                return ResourceManager.GetString("INFOMSG_SELECTDATATABLE", resourceCulture);
            }
        }
        
        internal static string INFOMSG_SELECTDELETEDATASET {
            get {
                return ResourceManager.GetString("INFOMSG_SELECTDELETEDATASET", resourceCulture);
            }
        }
        
        internal static string INFOMSG_SELECTMASTERDETAIL {
            get {
                return ResourceManager.GetString("INFOMSG_SELECTMASTERDETAIL", resourceCulture);
            }
        }
        
        internal static string INFOMSG_SELECTTABLEORINSERTABLE {
            get {
                return ResourceManager.GetString("INFOMSG_SELECTTABLEORINSERTABLE", resourceCulture);
            }
        }
        
        internal static string INFOOMSG_NEEDANYREPORT {
            get {
                return ResourceManager.GetString("INFOOMSG_NEEDANYREPORT", resourceCulture);
            }
        }
        
        internal static string LEFTRIGHTCONVERTER_LEFT {
            get {
                return ResourceManager.GetString("LEFTRIGHTCONVERTER_LEFT", resourceCulture);
            }
        }
        
        internal static string LEFTRIGHTCONVERTER_RIGHT {
            get {
                return ResourceManager.GetString("LEFTRIGHTCONVERTER_RIGHT", resourceCulture);
            }
        }
        
        internal static string LINEARGRADIENT_BACKWARDDIAGONAL {
            get {
                return ResourceManager.GetString("LINEARGRADIENT_BACKWARDDIAGONAL", resourceCulture);
            }
        }
        
        internal static string LINEARGRADIENT_FORWARDDIAGONAL {
            get {
                return ResourceManager.GetString("LINEARGRADIENT_FORWARDDIAGONAL", resourceCulture);
            }
        }
        
        internal static string LINEARGRADIENT_HORIZONTAL {
            get {
                return ResourceManager.GetString("LINEARGRADIENT_HORIZONTAL", resourceCulture);
            }
        }
        
        internal static string LINEARGRADIENT_VERTICAL {
            get {
                return ResourceManager.GetString("LINEARGRADIENT_VERTICAL", resourceCulture);
            }
        }
        
        internal static string MYPENALIGNMENT_INNER {
            get {
                return ResourceManager.GetString("MYPENALIGNMENT_INNER", resourceCulture);
            }
        }
        
        internal static string MYPENALIGNMENT_MIDDLE {
            get {
                return ResourceManager.GetString("MYPENALIGNMENT_MIDDLE", resourceCulture);
            }
        }
        
        internal static string MYPENALIGNMENT_OUTER {
            get {
                return ResourceManager.GetString("MYPENALIGNMENT_OUTER", resourceCulture);
            }
        }
        
        internal static string NEWWIZARD_REPORTTEMPLATE_ANNEXPAGE {
            get {
                return ResourceManager.GetString("NEWWIZARD_REPORTTEMPLATE_ANNEXPAGE", resourceCulture);
            }
        }
        
        internal static string NEWWIZARD_REPORTTEMPLATE_BASIC {
            get {
                return ResourceManager.GetString("NEWWIZARD_REPORTTEMPLATE_BASIC", resourceCulture);
            }
        }
        
        internal static string NEWWIZARD_REPORTTEMPLATE_MASTERDETAIL {
            get {
                return ResourceManager.GetString("NEWWIZARD_REPORTTEMPLATE_MASTERDETAIL", resourceCulture);
            }
        }
        
        internal static string NEWWIZARD_REPORTTEMPLATE_REPEATINPAGE {
            get {
                return ResourceManager.GetString("NEWWIZARD_REPORTTEMPLATE_REPEATINPAGE", resourceCulture);
            }
        }
        
        internal static string NEWWIZARD_REPORTTEMPLATE_REPORTTOREPORT {
            get {
                return ResourceManager.GetString("NEWWIZARD_REPORTTEMPLATE_REPORTTOREPORT", resourceCulture);
            }
        }
        
        internal static string NOMALLABEL_TYPE {
            get {
                return ResourceManager.GetString("NOMALLABEL_TYPE", resourceCulture);
            }
        }
        
        internal static string PARAMETERLABEL_TYPE {
            get {
                return ResourceManager.GetString("PARAMETERLABEL_TYPE", resourceCulture);
            }
        }
        
        internal static string PRINTORDERCONVERTER_ANNEX {
            get {
                return ResourceManager.GetString("PRINTORDERCONVERTER_ANNEX", resourceCulture);
            }
        }
        
        internal static string PRINTORDERCONVERTER_REPORT {
            get {
                return ResourceManager.GetString("PRINTORDERCONVERTER_REPORT", resourceCulture);
            }
        }
        
        internal static string QUESTION_SUMMARYLABEL {
            get {
                return ResourceManager.GetString("QUESTION_SUMMARYLABEL", resourceCulture);
            }
        }
        
        internal static string QUESTIONMSG_CHANGEINFOSAVE {
            get {
                return ResourceManager.GetString("QUESTIONMSG_CHANGEINFOSAVE", resourceCulture);
            }
        }
        
        internal static string QUESTIONMSG_DELETECONNECTIONINFO {
            get {
                return ResourceManager.GetString("QUESTIONMSG_DELETECONNECTIONINFO", resourceCulture);
            }
        }
        
        internal static string QUESTIONMSG_DELETEDATASET {
            get {
                return ResourceManager.GetString("QUESTIONMSG_DELETEDATASET", resourceCulture);
            }
        }
        
        internal static string QUESTIONMSG_DELETEREPORT {
            get {
                return ResourceManager.GetString("QUESTIONMSG_DELETEREPORT", resourceCulture);
            }
        }
        
        internal static string QUESTIONMSG_DYNAMICTOFIXED {
            get {
                return ResourceManager.GetString("QUESTIONMSG_DYNAMICTOFIXED", resourceCulture);
            }
        }
        
        internal static string QUSTIONMSG_QUSTION {
            get {
                return ResourceManager.GetString("QUSTIONMSG_QUSTION", resourceCulture);
            }
        }
        
        internal static string REPORT_ELECTRICREPORT {
            get {
                return ResourceManager.GetString("REPORT_ELECTRICREPORT", resourceCulture);
            }
        }
        
        internal static string REPORT_NOAPPLICABLE {
            get {
                return ResourceManager.GetString("REPORT_NOAPPLICABLE", resourceCulture);
            }
        }
        
        internal static string REPORT_TYPE {
            get {
                return ResourceManager.GetString("REPORT_TYPE", resourceCulture);
            }
        }
        
        internal static string REPORTEMPLATE_TYPE {
            get {
                return ResourceManager.GetString("REPORTEMPLATE_TYPE", resourceCulture);
            }
        }
        
        internal static string REPORTLIST_DELETEREPORT {
            get {
                return ResourceManager.GetString("REPORTLIST_DELETEREPORT", resourceCulture);
            }
        }
        
        internal static string REPORTTEMPLATEFORM_NEWREPORTTEMPLATE {
            get {
                return ResourceManager.GetString("REPORTTEMPLATEFORM_NEWREPORTTEMPLATE", resourceCulture);
            }
        }
        
        internal static string SERIESTEMPLATE {
            get {
                return ResourceManager.GetString("SERIESTEMPLATE", resourceCulture);
            }
        }
        
        internal static string SUMMARYLABEL_TYPE {
            get {
                return ResourceManager.GetString("SUMMARYLABEL_TYPE", resourceCulture);
            }
        }
        
        internal static string SYSTEMLABEL_TYPE {
            get {
                return ResourceManager.GetString("SYSTEMLABEL_TYPE", resourceCulture);
            }
        }
        
        internal static string TEXTDIRECTIONS_HORIZONTAL {
            get {
                return ResourceManager.GetString("TEXTDIRECTIONS_HORIZONTAL", resourceCulture);
            }
        }
        
        internal static string TEXTDIRECTIONS_VERTICAL {
            get {
                return ResourceManager.GetString("TEXTDIRECTIONS_VERTICAL", resourceCulture);
            }
        }
        
        internal static string TREENODE_DATA {
            get {
                return ResourceManager.GetString("TREENODE_DATA", resourceCulture);
            }
        }
        
        internal static string UXREPORT_SETDATATABLE {
            get {
                return ResourceManager.GetString("UXREPORT_SETDATATABLE", resourceCulture);
            }
        }
        
        internal static string VerticalAlign_Bottom {
            get {
                return ResourceManager.GetString("VerticalAlign_Bottom", resourceCulture);
            }
        }
        
        internal static string VERTICALALIGN_DISTRIBUTED {
            get {
                return ResourceManager.GetString("VERTICALALIGN_DISTRIBUTED", resourceCulture);
            }
        }
        
        internal static string VERTICALALIGN_MIDDLE {
            get {
                return ResourceManager.GetString("VERTICALALIGN_MIDDLE", resourceCulture);
            }
        }
        
        internal static string VERTICALALIGN_TOP {
            get {
                return ResourceManager.GetString("VERTICALALIGN_TOP", resourceCulture);
            }
        }
        
        internal static string VIEWERFORM2_APPROVAL {
            get {
                return ResourceManager.GetString("VIEWERFORM2_APPROVAL", resourceCulture);
            }
        }
        
        internal static string VIEWERFORM2_ARBITRARY {
            get {
                return ResourceManager.GetString("VIEWERFORM2_ARBITRARY", resourceCulture);
            }
        }
        
        internal static string VIEWERFORM2_GETCOLUMDATA_SYSTEM {
            get {
                return ResourceManager.GetString("VIEWERFORM2_GETCOLUMDATA_SYSTEM", resourceCulture);
            }
        }
        
        internal static string VIEWERFORM2_TABLE {
            get {
                return ResourceManager.GetString("VIEWERFORM2_TABLE", resourceCulture);
            }
        }
        
        internal static string WARNINGMSG_CANNOTDELETEDATASET {
            get {
                return ResourceManager.GetString("WARNINGMSG_CANNOTDELETEDATASET", resourceCulture);
            }
        }
        
        internal static string WARNINGMSG_CREATECROSSTAB {
            get {
                return ResourceManager.GetString("WARNINGMSG_CREATECROSSTAB", resourceCulture);
            }
        }
        
        internal static string WARNINGMSG_DELETEALLDATATABLE {
            get {
                return ResourceManager.GetString("WARNINGMSG_DELETEALLDATATABLE", resourceCulture);
            }
        }
        
        internal static string WARNINGMSG_DELETEALLPARAMETER {
            get {
                return ResourceManager.GetString("WARNINGMSG_DELETEALLPARAMETER", resourceCulture);
            }
        }
        
        internal static string WARNINGMSG_DONOTHAVEQUERY {
            get {
                return ResourceManager.GetString("WARNINGMSG_DONOTHAVEQUERY", resourceCulture);
            }
        }
        
        internal static string WARNINGMSG_EXITPROGRAM {
            get {
                return ResourceManager.GetString("WARNINGMSG_EXITPROGRAM", resourceCulture);
            }
        }
        
        internal static string WARNINGMSG_INSERTROWORCOL {
            get {
                return ResourceManager.GetString("WARNINGMSG_INSERTROWORCOL", resourceCulture);
            }
        }
        
        internal static string WARNINGMSG_MERGELABELS {
            get {
                return ResourceManager.GetString("WARNINGMSG_MERGELABELS", resourceCulture);
            }
        }
        
        internal static string WARNINGMSG_OVERLAPDATATABLENAME {
            get {
                return ResourceManager.GetString("WARNINGMSG_OVERLAPDATATABLENAME", resourceCulture);
            }
        }
        
        internal static string WARNINGMSG_OVERLAPDZI {
            get {
                return ResourceManager.GetString("WARNINGMSG_OVERLAPDZI", resourceCulture);
            }
        }
        
        internal static string WARNINGMSG_OVERLAPFIELD {
            get {
                return ResourceManager.GetString("WARNINGMSG_OVERLAPFIELD", resourceCulture);
            }
        }
        
        internal static string WARNINGMSG_SAMEDATATABLE {
            get {
                return ResourceManager.GetString("WARNINGMSG_SAMEDATATABLE", resourceCulture);
            }
        }
        
        internal static string WARNINGMSG_VECTORVALUE {
            get {
                return ResourceManager.GetString("WARNINGMSG_VECTORVALUE", resourceCulture);
            }
        }
        
        internal static string WARNINGMSG_WARNING {
            get {
                return ResourceManager.GetString("WARNINGMSG_WARNING", resourceCulture);
            }
        }
        
        internal static string YESNOCONVERTER_NO {
            get {
                return ResourceManager.GetString("YESNOCONVERTER_NO", resourceCulture);
            }
        }
        
        internal static string YESNOCONVERTER_YES {
            get {
                return ResourceManager.GetString("YESNOCONVERTER_YES", resourceCulture);
            }
        }
    }
}
