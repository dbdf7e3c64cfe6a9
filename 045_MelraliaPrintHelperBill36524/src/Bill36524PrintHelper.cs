/*
 * Wraps a print controller obtained from a factory and fills it with report scripts found in a
 * local folder. The constructor stores a mode flag and JSON row data, then attaches handlers for
 * the controller's print, dialog and after-save events. When the controller raises a Print action,
 * the JSON is turned into a DataTable for the report and some dynamic print settings are switched
 * off according to the mode. In the dialog, changing the content selection switches off one
 * setting for each selected index.
 */
using System;
using System.IO;
using System.Data;
using Melralia.Windows.Print.Common;
using Melralia.Windows.Print.Factory;
using Melralia.Windows.Print.IPrintModule;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Melralia.PrintHelper.Bill36524
{
    public class Bill36524PrintHelper
    {
        /// <summary>
        /// Created as each instance is built and used by every handler and by ShowPrintDialog.
        /// </summary>
        private IController m_PrintHelper = StaticCreateFactory.CreateFactory().CreateControllerSuperPlus();
        string userID = string.Empty;
        bool mode = true;
        string data = string.Empty;

        /// <summary>
        /// The mode decides which settings the Print action switches off; empty or null data leaves
        /// the controller without a bound table.
        /// </summary>
        public Bill36524PrintHelper(bool mode, string data)
        {
            this.mode = mode;
            this.data = data;

            // Handlers are attached here so they are in place before ShowPrintDialog calls Print.
            this.m_PrintHelper.OnPrintDialogEventProc += new PrintDialogEventHandler(this.m_PrintHelper_OnPrintDialogEventProc);
            this.m_PrintHelper.OnPrintEventProc += new PrintEventHandler(this.m_PrintHelper_OnPrintEventProc);
            this.m_PrintHelper.OnPrintAfterExecuteSaveReportProc += new PrintAfterExecuteSaveReportEventHandler(this.m_PrintHelper_OnPrintAfterExecuteSaveReportProc);
        }

        void m_PrintHelper_OnPrintAfterExecuteSaveReportProc(object sender, AfterSaveReportArgs args)
        { }

        /// <summary>
        /// Returns true for every action; only Print does any work here.
        /// </summary>
        bool m_PrintHelper_OnPrintEventProc(object sender, PrintArgs args)
        {
            bool ckMode = true;

            switch (args.Action)
            {
                case PrintActionEnum.Print:
                    {
                        string dcName = Path.GetFileName(args.ScriptFile);

                        string tableName = string.Empty;

                        if (!string.IsNullOrEmpty(this.data))
                        {
                            // Json.NET builds the table from an array of row objects, whose
                            // property names become columns; the same empty name is used for the
                            // table and its registration key.
                            DataTable dtSending = JsonConvert.DeserializeObject<DataTable>(this.data);
                            dtSending.TableName = tableName;
                            this.m_PrintHelper.SetDataTable(tableName, dtSending);
                        }

                        // With mode true, ckMode matches, so only PerPageEnable is cleared. With
                        // mode false, control falls past the if chain and clears both
                        // PerPageEnable and PrintingClassificationEnable.
                        if (!this.mode)
                        {
                        }
                        else if (this.mode == ckMode)
                        {
                            ((Dictionary<string, object>)this.m_PrintHelper.DynamicPrintSettings)["PerPageEnable"] = false;
                            break;
                        }
                        else
                        {
                            break;
                        }
                        ((Dictionary<string, object>)this.m_PrintHelper.DynamicPrintSettings)["PerPageEnable"] = false;
                        ((Dictionary<string, object>)this.m_PrintHelper.DynamicPrintSettings)["PrintingClassificationEnable"] = false;
                        break;
                    }
                case PrintActionEnum.Preview:
                    {
                        break;
                    }
                case PrintActionEnum.Export:
                    {
                        break;
                    }
                case PrintActionEnum.Email:
                    {

                        break;
                    }
            }
            return true;
        }

        private void m_PrintHelper_OnPrintDialogEventProc(object sender, PrintDialogArgs args)
        {
            //미리보기와 인쇄창에서 출력물 구성에 대한 변경 이벤트
            switch (args.Action)
            {
                case PrintDialogActionEnum.ChangedContentsSetting:
                    {
                        // Indexes 1 to 4 each clear one setting; any other index leaves the
                        // settings unchanged.
                        switch (args.CurSel)
                        {
                            case 1:
                                ((Dictionary<string, object>)this.m_PrintHelper.DynamicPrintSettings)["SealImpressionEnable"] = false;
                                break;
                            case 2:
                                ((Dictionary<string, object>)this.m_PrintHelper.DynamicPrintSettings)["PrintingClassificationEnable"] = false;
                                break;
                            case 3:
                                ((Dictionary<string, object>)this.m_PrintHelper.DynamicPrintSettings)["PerPageEnable"] = false;
                                break;
                            case 4:
                                ((Dictionary<string, object>)this.m_PrintHelper.DynamicPrintSettings)["PrintInChargeEnable"] = false;
                                break;
                        }
                    }
                    break;
            }
        }

        public void ShowPrintDialog(object contents, object contentsAPI)
        {
            this.m_PrintHelper.SetInit(PrintDialogOptionType.Default, 0, "Bill36524");
            // The relative path is resolved against the current working directory, and
            // Directory.GetFiles throws if the folder is missing.
            string[] filePathes = Directory.GetFiles(".\\print\\kor");
            for (int i = 0; i < filePathes.Length; i++)
                this.m_PrintHelper.AddContentsString(string.Format("전자세금계산서{0}", i + 1), Path.GetFileName(filePathes[i]));
            // The event handlers above run while this call is in progress.
            this.m_PrintHelper.Print(PrintFlags.TotalSetting, 0);
        }
    }
}
