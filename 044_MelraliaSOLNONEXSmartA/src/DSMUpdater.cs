/*
 * Fetches the update file list from UpdateService with three fixed arguments. Only when the call
 * reports no error and the list is non-empty does it run DSMUpdateAgent.exe from the application's
 * startup folder, in a hidden window, passing the same three arguments. The caller is blocked
 * until the agent exits, and any exception from starting it is shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

using System.Security.Cryptography;
using Melralia.SOLNONEX.SmartA.Controls;
using Newtonsoft.Json.Linq;
using Newtonsoft;

using Newtonsoft.Json;
using Melralia.BravoVex.Scraping.UpdateService;

namespace Melralia.SOLNONEX.SmartA
{
    public class DSMUpdater
    {
        public void Update()
        {
            // string[] args 설정
            string[] args = { "10501", "75", "40" };

            // 업데이트 파일 목록 다운로드
            UpdateService us = new UpdateService();
            // The args array is sent both to this list request and, further down, to the agent
            // process, so both always see the same three values.
            ResultGetUpdateList rs = us.GetUpdateFileList(args);

            bool isError = rs.IsError;
            List<TransmitFile> upFiles = rs.UpdateFileList;

            // 업데이트 파일 목록 체크 및 업데이트
            if (!isError && upFiles.Count != 0)
            {
                try
                {
                    // Each argument is wrapped in double quotes so that a value containing spaces
                    // reaches the agent as a single argument.
                    Process p = new Process
                    {
                        StartInfo = new ProcessStartInfo
                        {
                            FileName = System.Windows.Forms.Application.StartupPath + @"\DSMUpdateAgent.exe",
                            WindowStyle = ProcessWindowStyle.Hidden,
                            Arguments = string.Format("\"{0}\" \"{1}\" \"{2}\"", args[0], args[1], args[2])
                        }
                    };
                    p.Start();
                    // Blocks the calling thread, including a UI thread, until the agent process
                    // ends.
                    p.WaitForExit();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                }
            }
        }
    }
}
