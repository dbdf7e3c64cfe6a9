/*
 * Builds a print package (a .drv file) from the viewer's current report template, data, printer
 * settings and shared Common state, saves it, and starts an external program on it.
 * ExecuteVirturePrint and ExecuteVirturePrint2 save into a downloads folder. They then either copy
 * the file into the folder returned by API2.GetLocalPath and run _clientExecPath on it through
 * API2.ExecuteFile, or, when IsBlockTsClient is set, run it on the saved file directly.
 * ExecuteDRAPrint instead saves into a caller-given folder and starts ViewerStarter.exe.
 * ExecuteVirturePrint fills the package through MakeVirturePrintItem, while the other two repeat
 * the same assignments inline. Each print method sets the template's IsVirtureToLocalPrint for its
 * duration, clears it in finally, and shows exceptions from its try block in a message box instead
 * of rethrowing.
 */
#region Import

using System;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Melralia.ReportViewer.Viewer;
using Melralia.ReportViewer.UI;
using System.Data.OleDb;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.ReportFrame;
using System.Diagnostics;
using Melralia.BravoVex.AppVirtualzation;
using System.Security.AccessControl;
using Localization;

#endregion

namespace Melralia.ReportViewer.Viewer
{
    public partial class ViewerForm2 : RDForm
    {
        /// <summary>
        /// Saves the package built by MakeVirturePrintItem and launches the client executable on
        /// it, then deletes the saved file unless IsBlockTsClient is set. UpdateVirtualFile runs
        /// before the try block, so an exception from it reaches the caller instead of the message
        /// box.
        /// </summary>
        public void ExecuteVirturePrint()
        {
            // Timestamp that makes each package name distinct: 18 digits, made of year (4), month,
            // day, hour, minute and second (2 each), then ten-thousandths of a second (4).
            var now = DateTime.Now.ToString("yyyyMMddHHmmssffff");
            var drvFileName = "";
            var repFileOnlyName = "";
            // fileFullPath starts empty so the finally block can test it even when the template is
            // null or an exception comes before it is set; File.Exists on an empty string returns
            // false, so nothing is deleted in that case.
            var fileFullPath = "";

            WriteLog("ExecuteVirturePrint 시작");

            // This check sits before the try, so the early return also skips the finally block:
            // the cursor is not reset and IsVirtureToLocalPrint is left as it was.
            if (this.isVirtualUpdate == true)
            {
                WriteLog("isVirtualUpdate == true");
                return; // 업데이트 중에 인쇄설정 창을 닫으면 이 코드가 실행됨. 
            }
            else
            {
                WriteLog("isVirtualUpdate == false");
                // UpdateVirtualFile is skipped when IsBlockTsClient is set; the completion log
                // line after it is written in both cases.
                if (!Melralia.ReportDesigner.Components.Environment.Common.IsBlockTsClient)
                {
                    this.UpdateVirtualFile();
                }
                WriteLog("UpdateVirtualFile 완료");
            }

            // rdpAPI is used for three calls below: GetLocalPath on _clientTempPath gives the
            // folder the package is copied into, and ExecuteFile or ExecuteFileWithoutRedirection
            // start _clientExecPath with a package path.
            Melralia.BravoVex.AppVirtualzation.API2 rdpAPI = new API2();
            VirturePrintItems drvFile = null;
            string clientPath, clientFullPath, srcFullPath;

            try
            {
                // _vmTempPath is recomputed on every call, so the IsBlockTsClient value at call
                // time decides the folder; by default it is the downloads folder under
                // Common.MyDocumentsPath.
                _vmTempPath = Path.Combine(Melralia.ReportDesigner.Components.Environment.Common.MyDocumentsPath, "downloads");
                if (Melralia.ReportDesigner.Components.Environment.Common.IsBlockTsClient)
                {
                    _vmTempPath = Path.Combine(@"C:\downloads", Environment.UserName);
                    WriteLog(string.Format(  "tsclient 차단되어 서버 저장 경로 변경됨 -> {0}", _vmTempPath));
                }

                // Directory.CreateDirectory also creates missing parent folders, so C:\downloads
                // need not exist beforehand.
                if (!Directory.Exists(_vmTempPath))
                {
                    WriteLog("다운로드 디렉터리 생성");
                    Directory.CreateDirectory(_vmTempPath);
                }

                if (_reportTemplateOrign != null)
                {
                    WriteLog("1");
                    WriteLog("ReportTemplateOrigin is Not Null");
                    // Raised before the package is built and saved, and cleared again in the
                    // finally block on success and on failure alike.
                    _reportTemplateOrign.IsVirtureToLocalPrint = true;
                    WriteLog("2");
                    WriteLog(string.Format("Set IsVirtureToLocalPrint : {0}", _reportTemplateOrign.IsVirtureToLocalPrint));


                    // The package name comes from SavedLocation without folder or extension, e.g.
                    // C:\reports\Sales.rpt gives Sales and then Sales_<timestamp>.drv; a null or
                    // empty SavedLocation falls back to the template's Name.
                    repFileOnlyName = Path.GetFileNameWithoutExtension(_reportTemplateOrign.SavedLocation);
                    WriteLog("3");
                    WriteLog(string.Format("Set FileNameWithoutExtension : {0}", repFileOnlyName));

                    if (!string.IsNullOrEmpty(repFileOnlyName))
                    {
                        drvFileName = string.Format("{0}_{1}.drv", repFileOnlyName, now);
                    }
                    else
                    {
                        drvFileName = string.Format("{0}_{1}.drv", Path.GetFileNameWithoutExtension(_reportTemplateOrign.Name), now);
                    }

                    // Joined with a literal backslash; _vmTempPath has no trailing separator
                    // because Path.Combine produced it, so the result has exactly one.
                    fileFullPath = string.Format(@"{0}\{1}", this._vmTempPath, drvFileName);

                    // Of the three print methods here, only this one uses MakeVirturePrintItem;
                    // ExecuteVirturePrint2 and ExecuteDRAPrint assign the same fields inline, so a
                    // new package field has to be added in all three places.
                    drvFile = MakeVirturePrintItem(_reportTemplateOrign,fileFullPath);

                    WriteLog("4");
                    WriteLog(string.Format( "Set Virture fileFullPath : {0}", fileFullPath));

                    WriteLog("파일 저장 시작");
                    // Common.Save writes the package to the path given at construction; the copy
                    // further down reads drvFile.FilePath, so Save must finish first.
                    Melralia.ReportDesigner.Components.Environment.Common.Save(drvFile);
                    WriteLog("파일 저장 완료");

                    // clientPath is computed in both branches but is only used when
                    // IsBlockTsClient is not set.
                    clientPath = rdpAPI.GetLocalPath(this._clientTempPath);
                    clientFullPath = "";
                    srcFullPath = "";

                    WriteLog(string.Format("클라이언트 인쇄 파일 다운로드 준비", clientPath));

                    // With IsBlockTsClient no copy is made: the client executable is given the
                    // server-side fileFullPath itself, and the finally block leaves that file in
                    // place.
                    if (Melralia.ReportDesigner.Components.Environment.Common.IsBlockTsClient)
                    {
                        WriteLog(string.Format("API2.ExecuteFileWithoutRedirection({0}, {1}, \"\")", this._clientExecPath, fileFullPath));

                        rdpAPI.ExecuteFileWithoutRedirection(this._clientExecPath, fileFullPath, "");
                    }
                    else
                    {
                        // The client folder is created through the local path returned by
                        // GetLocalPath, not through _clientTempPath itself.
                        if (!Directory.Exists(clientPath))
                        {
                            Directory.CreateDirectory(clientPath);
                            WriteLog(string.Format("클라이언트 인쇄 파일 다운로드 저장소 생성", clientPath));
                        }

                        srcFullPath = drvFile.FilePath;
                        // The copy keeps the same file name, e.g.
                        // <clientPath>\Sales_<timestamp>.drv, and File.Copy is allowed to
                        // overwrite an existing file of that name.
                        clientFullPath = string.Format(@"{0}\{1}", clientPath, drvFileName);

                        File.Copy(srcFullPath, clientFullPath, true);
                        WriteLog(string.Format("인쇄 파일복사 : {0} ---> {1}", srcFullPath, clientFullPath));

                        // The executable is told to open _clientTempPath joined with the file
                        // name, not clientFullPath, so _clientTempPath and the GetLocalPath result
                        // must name the same folder for the launched program to find the copy.
                        rdpAPI.ExecuteFile(this._clientExecPath, string.Format(@"{0}\{1}", this._clientTempPath, drvFileName), "");
                        WriteLog(string.Format("클라이언트 인쇄 실행 : {0} , {1}", this._clientExecPath, string.Format(@"{0}\{1}", this._clientTempPath, drvFileName)));

                        WriteLog("클라이언트 인쇄 파일 다운로드 및 인쇄 작업 완료");
                    }
                }
                else
                {
                    WriteLog("_reportTemplateOrign == null");
                }
            }
            catch (Exception ex)
            {
                // Any failure inside the try, such as from Save, File.Copy or the API2 calls, is
                // shown with the full exception text and logged; the method then returns normally.
                MessageBox.Show(ex.ToString(), LocalizationResource.ERRORMSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                WriteLog("가상화 인쇄 실패");
                WriteLog(ex.ToString());
            }
            finally
            {
                // Cleanup runs after success, after a caught failure and when the template was
                // null.
                this.Cursor = Cursors.Default;
                if (_reportTemplateOrign != null)
                    _reportTemplateOrign.IsVirtureToLocalPrint = false;

                // The saved file is deleted only on the path that copied it to the client folder
                // first; with IsBlockTsClient it stays under C:\downloads\<user> because the
                // client was given that path.
                if (Melralia.ReportDesigner.Components.Environment.Common.IsBlockTsClient)
                {
                    WriteLog(string.Format("tsclient 접근 제한으로 파일 삭제 하지 않음"));
                }
                else
                {
                    // If Save failed before creating the file, or no path was ever set, the Exists
                    // check skips deletion.
                    if (File.Exists(fileFullPath))
                    {
                        File.Delete(fileFullPath);

                        WriteLog(string.Format("인쇄 파일 제거 : {0}", fileFullPath));
                    }
                }

                WriteLog("가상화내 인쇄 작업 완료");
                WriteLog("----------------------------------------------------------------------------------------------");

            }

        }


        /// <summary>
        /// Collects everything the client needs to print into one item, from form fields and the
        /// shared Common settings. It has side effects: it may change
        /// _printDocument.PrinterSettings.PrintFileName and create Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData.
        /// </summary>
        private VirturePrintItems MakeVirturePrintItem(Melralia.ReportDesigner.Components.ReportFrame.ReportTemplate reportTemplate, string drvfilePath)
        {
            // The package path is fixed here at construction; Common.Save later writes to it and
            // ExecuteVirturePrint reads it back through FilePath.
            VirturePrintItems drv = new VirturePrintItems(drvfilePath);
            
                drv.ReportTemplate = reportTemplate;
                // Stores uxPage1's current ComponentScale as the package's print scale.
                drv.printScale = this.uxPage1.ComponentScale;
                WriteLog("인쇄배율 설정 완료");

                // Only the first entry of PrintDataSet is attached, and only if it has at least
                // one table; the Count() test runs first, so [0] is never read on an empty
                // collection, and with no data drv.DataSet is left unassigned.
                if (_globalInfo.PrintDataSet.Count() > 0 && _globalInfo.PrintDataSet[0].Tables.Count > 0)
                {
                    drv.DataSet = _globalInfo.PrintDataSet[0];  // 데이터셋으로 할당

                    WriteLog("데이터셋 추가");
                }

                // 프린터 정보 입력
                WriteLog("프린터 정보 시작");
                // When PrinterSettings is null, page selection and SetPrintInfo are skipped, but
                // the flags, header/footer settings, parameters, formats and fonts below are still
                // filled in.
                if (_printDocument.PrinterSettings != null)
                {
                    WriteLog("프린터 정보 추가");
                    try
                    {
                        // An empty PrintFileName is replaced with "nul:" on the shared
                        // _printDocument, so the change outlasts this call; if reading it throws
                        // NotSupportedException, the handler assigns the same value.
                        if (string.IsNullOrEmpty(_printDocument.PrinterSettings.PrintFileName))
                        {
                            _printDocument.PrinterSettings.PrintFileName = "nul:";
                        }
                    }
                    catch (NotSupportedException)
                    {
                        _printDocument.PrinterSettings.PrintFileName = "nul:";
                    }

                    WriteLog(String.Format("PrinterName-> {0}", _printDocument.PrinterSettings.PrinterName));

                    // Selected page numbers are logged on one line, e.g. pages 2 and 5 give a
                    // count of 2 and "2  5  ", and are passed on only when at least one is
                    // selected; an empty selection leaves SelectionPageNumbers untouched.
                    if (this._selectionPageNumber.Count > 0)
                    {
                        var str = string.Empty;
                        str += string.Format(  "\n선택된 페이지 장수 : {0}\n선택된 페이지 번호 : ", this._selectionPageNumber.Count);
                        foreach (int pageNum in this._selectionPageNumber)
                        {
                            str += string.Format(  "{0}  ", pageNum);
                        }
                        str += "\n";
                        WriteLog(str);
                        if (drv != null)
                            drv.PrintInfo.SelectionPageNumbers = this._selectionPageNumber;
                    }

                    if (drv != null)
                    {
                        // SetPrintInfo is called after the PrintFileName step, so the settings it
                        // receives never have an empty PrintFileName.
                        drv.PrintInfo.SetPrintInfo(_printDocument.PrinterSettings, this._printDocument.DefaultPageSettings);
                    }

                    WriteLog(String.Format("PrintRange -> {0}", _printDocument.PrinterSettings.PrintRange));
                    WriteLog(String.Format("PrintCopies -> {0}", _printDocument.PrinterSettings.Copies));
                    WriteLog(String.Format("FromPage -> {0}", _printDocument.PrinterSettings.FromPage));
                    WriteLog(String.Format("ToPage -> {0}", _printDocument.PrinterSettings.ToPage));
                    WriteLog(String.Format("MinimumPage -> {0}", _printDocument.PrinterSettings.MinimumPage));
                    WriteLog(String.Format("MaximumPage -> {0}", _printDocument.PrinterSettings.MaximumPage));
                    WriteLog(String.Format("Landscape -> {0}", _printDocument.DefaultPageSettings.Landscape));
                    WriteLog(String.Format("PaperSize -> {0}", _printDocument.DefaultPageSettings.PaperSize));
                }

                WriteLog("프린터 정보 완료");
                // Report state flags, approval info, page index and the print-direction flag come
                // from this form's fields, while header and footer text and alignment come from
                // _printSetFormInfo.
                if (drv != null)
                {
                drv.IsEletricReport = this._isEletricReport;
                drv.IsNotApplicable = this._isNotApplicable;
                drv.IsEmptyReport = this._isEmptyReport;

                drv.ApprovalInfo = this._approvalInfo;
                drv.PageIndexInfo = this._pageIndex;
                drv.IsCallPrintDirection = _isCallPrintDirection;

                drv.PrintInfo.IsPrintDate = _printSetFormInfo.IsPrintDate;
                drv.PrintInfo.IsPageNum = _printSetFormInfo.IsPageNum;
                drv.PrintInfo.IsHeadText = _printSetFormInfo.IsHeadText;
                drv.PrintInfo.HeadText = _printSetFormInfo.HeadText;
                drv.PrintInfo.HeadAlign = _printSetFormInfo.HeadAlign;
                drv.PrintInfo.IsTailText = _printSetFormInfo.IsTailText;
                drv.PrintInfo.TailText = _printSetFormInfo.TailText;
                drv.PrintInfo.TailAlign = _printSetFormInfo.TailAlign;

                WriteLog("결재란등 기타정보 추가");

                } 

                // Params is cast to Dictionary<string, object>, and each pair becomes one
                // two-column row in DataParam, e.g. {"from": 1, "to": 9} gives two rows; any other
                // type throws InvalidCastException, which reaches the caller's catch.
                if (((System.Collections.Generic.Dictionary<string, object>) _globalInfo.PrintDataSet.Params).Count > 0)
                {
                    foreach (var item in (Dictionary<string, object>)_globalInfo.PrintDataSet.Params)
                    {
                        drv.DataParam.Rows.Add(new object[] { item.Key, item.Value });
                    }
                }

                WriteLog("파라미터 추가");

                // Each entry of the shared Common._formatDic1 becomes one key/value row in
                // DataFormatDic; an empty dictionary adds no rows.
                if (Melralia.ReportDesigner.Components.Environment.Common._formatDic1.Count > 0)
                {
                    foreach (var item in Melralia.ReportDesigner.Components.Environment.Common._formatDic1)
                    {
                        drv.DataFormatDic.Rows.Add(new object[] { item.Key, item.Value });
                    } 
                    
                }

                // Creating OutSideData writes to shared Common state, so later readers see a
                // default FontValues instead of null; if OutSideData holds another type, the
                // as-cast yields null and the next line throws into the caller's catch.
                if (Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData == null)
                    Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData = new FontValues();

                drv.ContentFont = (Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData as FontValues).ContentFontName;
                drv.TitleFont = (Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData as FontValues).TitleFontName;
                drv.IsItalic = (Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData as FontValues).IsItalic;
                // The font names and italic flag are copied whether or not IsUseOutSideData is
                // true; the flag travels alongside them.
                drv.IsUseOutSideData = Melralia.ReportDesigner.Components.Environment.Common._fontStyle.IsUseOutSideData;

                // Shared Common settings _emptyReport and _autoFont are copied as they stand at
                // the moment of the call.
                drv.EmptyReport = Melralia.ReportDesigner.Components.Environment.Common._emptyReport;
                drv.AutoFont = Melralia.ReportDesigner.Components.Environment.Common._autoFont;

                WriteLog("common 추가");
                // _vMargin is the last value set; ExecuteVirturePrint saves the package right
                // after this method returns.
                drv.Margin = this._vMargin;
                WriteLog("여백 저장");

            return drv;

        }

        /// <summary>
        /// Performs the same steps as ExecuteVirturePrint, with the package fields assigned inline
        /// instead of through MakeVirturePrintItem; it writes the same log texts, including the
        /// start message, so the log does not tell the two methods apart.
        /// </summary>
        public void ExecuteVirturePrint2()
        {
            var now = DateTime.Now.ToString("yyyyMMddHHmmssffff");
            var drvFileName = "";
            var repFileOnlyName = "";
            var fileFullPath = "";

            WriteLog("ExecuteVirturePrint 시작");

            // As in ExecuteVirturePrint, this return comes before the try, so the finally cleanup
            // does not run.
            if (this.isVirtualUpdate == true)
            {
                WriteLog("isVirtualUpdate == true");
                return; // 업데이트 중에 인쇄설정 창을 닫으면 이 코드가 실행됨. 
            }
            else
            {
                WriteLog("isVirtualUpdate == false");
                if (!Melralia.ReportDesigner.Components.Environment.Common.IsBlockTsClient)
                {
                    this.UpdateVirtualFile();
                }
                WriteLog("UpdateVirtualFile 완료");
            }

            Melralia.BravoVex.AppVirtualzation.API2 rdpAPI = new API2();
            VirturePrintItems drvFile = null;
            string clientPath, clientFullPath, srcFullPath;

            try
            {
                // Same folder rule: Common.MyDocumentsPath\downloads, or C:\downloads\<UserName>
                // when IsBlockTsClient is set.
                _vmTempPath = Path.Combine(Melralia.ReportDesigner.Components.Environment.Common.MyDocumentsPath, "downloads");
                if (Melralia.ReportDesigner.Components.Environment.Common.IsBlockTsClient)
                {
                    _vmTempPath = Path.Combine(@"C:\downloads", Environment.UserName);
                    WriteLog(string.Format(  "tsclient 차단되어 서버 저장 경로 변경됨 -> {0}", _vmTempPath));
                }

                if (!Directory.Exists(_vmTempPath))
                {
                    WriteLog("다운로드 디렉터리 생성");
                    Directory.CreateDirectory(_vmTempPath);
                }

                if (_reportTemplateOrign != null)
                {

                    WriteLog("1");
                    WriteLog("ReportTemplateOrigin is Not Null");
                    _reportTemplateOrign.IsVirtureToLocalPrint = true;
                    WriteLog("2");
                    WriteLog(string.Format("Set IsVirtureToLocalPrint : {0}", _reportTemplateOrign.IsVirtureToLocalPrint));


                    // Same naming rule: saved file name plus timestamp, or the template Name when
                    // SavedLocation gives nothing.
                    repFileOnlyName = Path.GetFileNameWithoutExtension(_reportTemplateOrign.SavedLocation);
                    WriteLog("3");
                    WriteLog(string.Format("Set FileNameWithoutExtension : {0}", repFileOnlyName));

                    if (!string.IsNullOrEmpty(repFileOnlyName))
                    {
                        drvFileName = string.Format("{0}_{1}.drv", repFileOnlyName, now);
                    }
                    else
                    {
                        drvFileName = string.Format("{0}_{1}.drv", Path.GetFileNameWithoutExtension(_reportTemplateOrign.Name), now);
                    }

                    fileFullPath = string.Format(@"{0}\{1}", this._vmTempPath, drvFileName);
                    // The package is created here and filled field by field below; the assignments
                    // match MakeVirturePrintItem one for one.
                    drvFile = new VirturePrintItems(fileFullPath);

                    WriteLog("4");
                    WriteLog(string.Format(  "Set Virture fileFullPath : {0}", fileFullPath));
                    if (drvFile != null)
                    {
                        drvFile.ReportTemplate = _reportTemplateOrign;
                        drvFile.printScale = this.uxPage1.ComponentScale;
                        WriteLog("인쇄배율 설정 완료");

                        // First dataset only, and only when it has at least one table.
                        if (_globalInfo.PrintDataSet.Count() > 0 && _globalInfo.PrintDataSet[0].Tables.Count > 0)
                        {
                            drvFile.DataSet = _globalInfo.PrintDataSet[0];  // 데이터셋으로 할당

                            WriteLog("데이터셋 추가");
                        }

                        // 프린터 정보 입력
                        WriteLog("프린터 정보 시작");
                        // A null PrinterSettings skips page selection and SetPrintInfo; everything
                        // after this block is still filled.
                        if (_printDocument.PrinterSettings != null)
                        {
                            WriteLog("프린터 정보 추가");
                            try
                            {
                                // Leaves "nul:" in the shared _printDocument's PrintFileName when
                                // it was empty, before SetPrintInfo reads the settings.
                                if (string.IsNullOrEmpty(_printDocument.PrinterSettings.PrintFileName))
                                {
                                    _printDocument.PrinterSettings.PrintFileName = "nul:";
                                }
                            }
                            catch (NotSupportedException)
                            {
                                _printDocument.PrinterSettings.PrintFileName = "nul:";
                            }

                            WriteLog(String.Format("PrinterName-> {0}", _printDocument.PrinterSettings.PrinterName));

                            if (this._selectionPageNumber.Count > 0)
                            {
                                var str = string.Empty;
                                str += string.Format(  "\n선택된 페이지 장수 : {0}\n선택된 페이지 번호 : ", this._selectionPageNumber.Count);
                                foreach (int pageNum in this._selectionPageNumber)
                                {
                                    str += string.Format(  "{0}  ", pageNum);
                                }
                                str += "\n";
                                WriteLog(str);
                                if (drvFile != null)
                                    drvFile.PrintInfo.SelectionPageNumbers = this._selectionPageNumber;
                            }

                            if (drvFile != null)
                            {
                                drvFile.PrintInfo.SetPrintInfo(_printDocument.PrinterSettings, this._printDocument.DefaultPageSettings);
                            }
                                WriteLog(String.Format("PrintRange -> {0}", _printDocument.PrinterSettings.PrintRange));
                                WriteLog(String.Format("PrintCopies -> {0}", _printDocument.PrinterSettings.Copies));
                                WriteLog(String.Format("FromPage -> {0}", _printDocument.PrinterSettings.FromPage));
                                WriteLog(String.Format("ToPage -> {0}", _printDocument.PrinterSettings.ToPage));
                                WriteLog(String.Format("MinimumPage -> {0}", _printDocument.PrinterSettings.MinimumPage));
                                WriteLog(String.Format("MaximumPage -> {0}", _printDocument.PrinterSettings.MaximumPage));
                                WriteLog(String.Format("Landscape -> {0}", _printDocument.DefaultPageSettings.Landscape));
                                WriteLog(String.Format("PaperSize -> {0}", _printDocument.DefaultPageSettings.PaperSize));
                        }

                            WriteLog("프린터 정보 완료");

                        // These assignments run whether or not PrinterSettings was null.
                        drvFile.IsEletricReport = this._isEletricReport;
                        drvFile.IsNotApplicable = this._isNotApplicable;
                        drvFile.IsEmptyReport = this._isEmptyReport;

                        drvFile.ApprovalInfo = this._approvalInfo;
                        drvFile.PageIndexInfo = this._pageIndex;
                        drvFile.IsCallPrintDirection = _isCallPrintDirection;

                        drvFile.PrintInfo.IsPrintDate = _printSetFormInfo.IsPrintDate;
                        drvFile.PrintInfo.IsPageNum = _printSetFormInfo.IsPageNum;
                        drvFile.PrintInfo.IsHeadText = _printSetFormInfo.IsHeadText;
                        drvFile.PrintInfo.HeadText = _printSetFormInfo.HeadText;
                        drvFile.PrintInfo.HeadAlign = _printSetFormInfo.HeadAlign;
                        drvFile.PrintInfo.IsTailText = _printSetFormInfo.IsTailText;
                        drvFile.PrintInfo.TailText = _printSetFormInfo.TailText;
                        drvFile.PrintInfo.TailAlign = _printSetFormInfo.TailAlign;

                        WriteLog("결재란등 기타정보 추가");

                        // Params must be a Dictionary<string, object>; each pair becomes one row
                        // of DataParam.
                        if (((System.Collections.Generic.Dictionary<string, object>)_globalInfo.PrintDataSet.Params).Count > 0)
                        {
                            foreach (var item in (Dictionary<string, object>)_globalInfo.PrintDataSet.Params)
                            {
                                drvFile.DataParam.Rows.Add(new object[] { item.Key, item.Value });
                            }
                        }

                        WriteLog("파라미터 추가");

                        if (Melralia.ReportDesigner.Components.Environment.Common._formatDic1.Count > 0)
                        {
                            foreach (var item in Melralia.ReportDesigner.Components.Environment.Common._formatDic1)
                            {
                                drvFile.DataFormatDic.Rows.Add(new object[] { item.Key, item.Value });
                            }

                        }

                        // May create shared Common._fontStyle.OutSideData as a side effect, which
                        // stays set for later callers.
                        if (Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData == null)
                            Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData = new FontValues();

                        drvFile.ContentFont = (Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData as FontValues).ContentFontName;
                        drvFile.TitleFont = (Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData as FontValues).TitleFontName;
                        drvFile.IsItalic = (Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData as FontValues).IsItalic;
                        drvFile.IsUseOutSideData = Melralia.ReportDesigner.Components.Environment.Common._fontStyle.IsUseOutSideData;

                        drvFile.EmptyReport = Melralia.ReportDesigner.Components.Environment.Common._emptyReport;
                        drvFile.AutoFont = Melralia.ReportDesigner.Components.Environment.Common._autoFont;

                        WriteLog("common 추가");
                        drvFile.Margin = this._vMargin;
                        WriteLog("여백 저장");

                        WriteLog("파일 저장 시작");
                        // Save must finish before the copy below reads drvFile.FilePath.
                        Melralia.ReportDesigner.Components.Environment.Common.Save(drvFile);
                        WriteLog("파일 저장 완료");

                        clientPath = rdpAPI.GetLocalPath(this._clientTempPath);
                        clientFullPath = "";
                        srcFullPath = "";

                        WriteLog(string.Format(  "클라이언트 인쇄 파일 다운로드 준비", clientPath));

                        // With IsBlockTsClient the client gets the server-side path and the
                        // finally block keeps the file; otherwise the file is copied to the client
                        // folder, run from _clientTempPath and deleted in finally.
                        if (Melralia.ReportDesigner.Components.Environment.Common.IsBlockTsClient)
                        {
                            WriteLog(string.Format(  "API2.ExecuteFileWithoutRedirection({0}, {1}, \"\")", this._clientExecPath, fileFullPath));

                            rdpAPI.ExecuteFileWithoutRedirection(this._clientExecPath, fileFullPath, "");
                        }
                        else
                        {
                            if (!Directory.Exists(clientPath))
                            {
                                Directory.CreateDirectory(clientPath);
                                WriteLog(string.Format(  "클라이언트 인쇄 파일 다운로드 저장소 생성", clientPath));
                            }


                            srcFullPath = drvFile.FilePath;
                            clientFullPath = string.Format(  @"{0}\{1}", clientPath, drvFileName);

                            File.Copy(srcFullPath, clientFullPath, true);
                            WriteLog(string.Format(  "인쇄 파일복사 : {0} ---> {1}", srcFullPath, clientFullPath));

                            // _clientTempPath and the GetLocalPath result must name the same
                            // folder for the launched program to find the copy.
                            rdpAPI.ExecuteFile(this._clientExecPath, string.Format(  @"{0}\{1}", this._clientTempPath, drvFileName), "");
                            WriteLog(string.Format(  "클라이언트 인쇄 실행 : {0} , {1}", this._clientExecPath, string.Format(  @"{0}\{1}", this._clientTempPath, drvFileName)));

                            WriteLog("클라이언트 인쇄 파일 다운로드 및 인쇄 작업 완료");

                        }
                    }
                }
                else
                {
                    WriteLog("_reportTemplateOrign == null");
                }
            }
            catch (Exception ex)
            {
                // Failures inside the try are shown and logged, not rethrown.
                MessageBox.Show(ex.ToString(), LocalizationResource.ERRORMSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

                WriteLog("가상화 인쇄 실패");
                WriteLog(ex.ToString());
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (_reportTemplateOrign != null)
                    _reportTemplateOrign.IsVirtureToLocalPrint = false;

                // The saved file is deleted only when it was copied to the client folder, i.e.
                // when IsBlockTsClient is not set.
                if (Melralia.ReportDesigner.Components.Environment.Common.IsBlockTsClient)
                {
                    WriteLog(string.Format(  "tsclient 접근 제한으로 파일 삭제 하지 않음"));
                }
                else
                {
                    if (File.Exists(fileFullPath))
                    {
                        File.Delete(fileFullPath);

                        WriteLog(string.Format(  "인쇄 파일 제거 : {0}", fileFullPath));
                    }



                }

                WriteLog("가상화내 인쇄 작업 완료");
                WriteLog("----------------------------------------------------------------------------------------------");

            }

        }

        /// <summary>
        /// Builds and saves a package in the caller-supplied savePath, then starts
        /// ViewerStarter.exe from the application's startup folder with that path. There is no
        /// isVirtualUpdate check, no UpdateVirtualFile and no API2 call, and the saved file is not
        /// deleted afterwards.
        /// </summary>
        public void ExecuteDRAPrint(string savePath)
        {
            var now = DateTime.Now.ToString("yyyyMMddHHmmssffff");
            var drvFileName = "";
            var repFileOnlyName = "";
            var fileFullPath = "";

            WriteLog("ExecuteDRAPrint 시작");

           
            VirturePrintItems drvFile = null;
           
            try
            {

                if (_reportTemplateOrign != null)
                {
                    _reportTemplateOrign.IsVirtureToLocalPrint = true;


                    repFileOnlyName = Path.GetFileNameWithoutExtension(_reportTemplateOrign.SavedLocation);
                    if (!string.IsNullOrEmpty(repFileOnlyName))
                    {
                        drvFileName = string.Format("{0}_{1}.drv", repFileOnlyName, now);
                    }
                    else
                    {
                        drvFileName = string.Format("{0}_{1}.drv", Path.GetFileNameWithoutExtension(_reportTemplateOrign.Name), now);
                    }

                    // savePath is used as given; this method does not create the folder.
                    fileFullPath = string.Format(@"{0}\{1}", savePath, drvFileName);

                    drvFile = new VirturePrintItems(fileFullPath);
                    

                    if (drvFile != null)
                    {
                        drvFile.ReportTemplate = _reportTemplateOrign;
                        drvFile.printScale = this.uxPage1.ComponentScale;

                        if (_globalInfo.PrintDataSet.Count() > 0 && _globalInfo.PrintDataSet[0].Tables.Count > 0)
                        {
                            drvFile.DataSet = _globalInfo.PrintDataSet[0];  // 데이터셋으로 할당

                        }

                      
                        // 프린터 정보 입력
                        if (_printDocument.PrinterSettings != null)
                        {
                            try
                            {
                                if (string.IsNullOrEmpty(_printDocument.PrinterSettings.PrintFileName))
                                {
                                    _printDocument.PrinterSettings.PrintFileName = "nul:";
                                }
                            }
                            catch (NotSupportedException)
                            {
                                _printDocument.PrinterSettings.PrintFileName = "nul:";
                            }
                            
                            // Pages selected in the viewer go into the package only when at least
                            // one is selected.
                            if (this._selectionPageNumber.Count > 0)
                            {
                                var str = string.Empty;
                                str += string.Format(  "\n선택된 페이지 장수 : {0}\n선택된 페이지 번호 : ", this._selectionPageNumber.Count);
                                foreach (int pageNum in this._selectionPageNumber)
                                {
                                    str += string.Format(  "{0}  ", pageNum);
                                }
                                str += "\n";
                                if (drvFile != null)
                                    drvFile.PrintInfo.SelectionPageNumbers = this._selectionPageNumber;
                            }

                            if (drvFile != null)
                            {
                                drvFile.PrintInfo.SetPrintInfo(_printDocument.PrinterSettings, this._printDocument.DefaultPageSettings);
                            }
                        }

                        drvFile.IsEletricReport = this._isEletricReport;
                        drvFile.IsNotApplicable = this._isNotApplicable;
                        drvFile.IsEmptyReport = this._isEmptyReport;

                        drvFile.ApprovalInfo = this._approvalInfo;
                        drvFile.PageIndexInfo = this._pageIndex;
                        drvFile.IsCallPrintDirection = _isCallPrintDirection;

                        drvFile.PrintInfo.IsPrintDate = _printSetFormInfo.IsPrintDate;
                        drvFile.PrintInfo.IsPageNum = _printSetFormInfo.IsPageNum;
                        drvFile.PrintInfo.IsHeadText = _printSetFormInfo.IsHeadText;
                        drvFile.PrintInfo.HeadText = _printSetFormInfo.HeadText;
                        drvFile.PrintInfo.HeadAlign = _printSetFormInfo.HeadAlign;
                        drvFile.PrintInfo.IsTailText = _printSetFormInfo.IsTailText;
                        drvFile.PrintInfo.TailText = _printSetFormInfo.TailText;
                        drvFile.PrintInfo.TailAlign = _printSetFormInfo.TailAlign;

                        if (((System.Collections.Generic.Dictionary<string, object>)_globalInfo.PrintDataSet.Params).Count > 0)
                        {
                            foreach (var item in (Dictionary<string, object>)_globalInfo.PrintDataSet.Params)
                            {
                                drvFile.DataParam.Rows.Add(new object[] { item.Key, item.Value });
                            }
                        }

                        if (Melralia.ReportDesigner.Components.Environment.Common._formatDic1.Count > 0)
                        {
                            foreach (var item in Melralia.ReportDesigner.Components.Environment.Common._formatDic1)
                            {
                                drvFile.DataFormatDic.Rows.Add(new object[] { item.Key, item.Value });
                            }

                        }

                        if (Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData == null)
                            Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData = new FontValues();

                        drvFile.ContentFont = (Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData as FontValues).ContentFontName;
                        drvFile.TitleFont = (Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData as FontValues).TitleFontName;
                        drvFile.IsItalic = (Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData as FontValues).IsItalic;
                        drvFile.IsUseOutSideData = Melralia.ReportDesigner.Components.Environment.Common._fontStyle.IsUseOutSideData;

                        drvFile.EmptyReport = Melralia.ReportDesigner.Components.Environment.Common._emptyReport;
                        drvFile.AutoFont = Melralia.ReportDesigner.Components.Environment.Common._autoFont;

                        drvFile.Margin = this._vMargin;
                        
                        // Save runs before Process.Start, so the file at fileFullPath is complete
                        // when ViewerStarter.exe is started.
                        Melralia.ReportDesigner.Components.Environment.Common.Save(drvFile);

                        // The path goes through QuoteArgument and is passed as the only argument;
                        // Process.Start returns without waiting for ViewerStarter.exe to exit.
                        Process.Start(Path.Combine(System.Windows.Forms.Application.StartupPath, "ViewerStarter.exe"), QuoteArgument(fileFullPath));
                        

                    }
                }
                else
                {
                    WriteLog("_reportTemplateOrign == null");
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box only, without a log entry.
                MessageBox.Show(ex.ToString(), LocalizationResource.ERRORMSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Only the cursor and IsVirtureToLocalPrint are reset here; the package stays in
                // savePath after the method returns.
                this.Cursor = Cursors.Default;
                if (_reportTemplateOrign != null)
                    _reportTemplateOrign.IsVirtureToLocalPrint = false;

            }

        }


        /// <summary>
        /// Overload that passes true as the second argument to the two-argument LoadVirturePrint.
        /// </summary>
        public void LoadVirturePrint(string fileFullPath)
        {
            LoadVirturePrint(fileFullPath, true);
        }

    }

}
