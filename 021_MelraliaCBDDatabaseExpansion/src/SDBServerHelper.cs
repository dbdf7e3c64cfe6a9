/*
 * Wraps SDB server calls for the address and port held in SERVER_IP and SERVER_PORT. When a local
 * server cannot be reached, it relaunches a starter program and polls until the server answers.
 * GetDatabasePath and FileExist share the same recovery steps, while FileDelete calls straight
 * through with no recovery.
 */
using System;
using System.Windows.Forms;
using Melralia.DBMS.Provider;
using System.Diagnostics;
using System.Threading;

namespace Melralia.CBD.Database.Expansion
{
    class SDBServerHelper
    {
        string _serverIP = string.Empty;
        int _serverPort;
        public string SERVER_IP
        {
            get { return _serverIP; }
            set { _serverIP = value; }
        }
        public int SERVER_PORT
        {
            get { return _serverPort; }
            set { _serverPort = value; }
        }

        public string GetDatabasePath()
        {
            try
            {
                return DzDBServerInfo.GetServerDbRootDir(_serverIP, _serverPort);
            }
            catch (Exception error)
            {
                // Recovery runs only when the message starts with the SDB connection-failure text
                // and NetInfo.IsLocal accepts the address; any other error is rethrown unchanged.
                if (error.Message.StartsWith("[SDB] 서버에 연결 할 수 없습니다") && NetInfo.IsLocal(_serverIP))
                {
                    // When the server process is already running, no restart is attempted and the
                    // original exception is rethrown.
                    if (ProcessHelper.CheckProcessRun("SDB_Server_plus.exe"))
                        throw;

                    // Any leftover starter process is ended before a fresh one is launched from
                    // the SDB_Starter folder under the application base directory.
                    ProcessHelper.KillProcess("SDB_Starter.exe");
                    try
                    {
                        Process.Start(AppDomain.CurrentDomain.BaseDirectory + @"SDB_Starter\" + "SDB_Starter.exe");

                        Thread.Sleep(500);

                        bool complete = false;
                        int loopCNT = 10;   //성능을 고려해서 SDB 시작 재시도 횟수를 작게 설정함.  
                        // After the initial 500 ms wait, polls up to loopCNT times and sleeps 100
                        // ms after each failed attempt except the last. With 10 attempts that is
                        // at most 500 + 9 × 100 = 1400 ms of sleeping, plus call time, before
                        // giving up.
                        for (int i = 1; ; i++)
                        {
                            try
                            {
                                DzDBServerInfo.GetServerDbRootDir(_serverIP, _serverPort);
                                complete = true;
                                break;
                            }
                            catch 
                            {
                                if (i == loopCNT)
                                    break;

                                Thread.Sleep(100);
                            }
                        }
                        if (!complete)
                            throw error;

                        // A successful probe is followed by one more call whose result is
                        // returned. If that call or anything else in the restart path throws, the
                        // catch below rethrows the original connection error instead.
                        return DzDBServerInfo.GetServerDbRootDir(_serverIP, _serverPort);
                    }
                    catch 
                    {
                        throw error;
                    }
                }
                else
                {
                    throw;
                }
            }
        }
        
        public bool FileExist(string file)
        {
            try
            {
                return DzDBServerInfo.ServerFileExist(_serverIP, _serverPort, file);
            }
            catch (Exception error)
            {
                // Same recovery as GetDatabasePath, with ServerFileExist used both as the probe
                // and as the final call.
                if (error.Message.StartsWith("[SDB] 서버에 연결 할 수 없습니다") && NetInfo.IsLocal(_serverIP))
                {
                    if (ProcessHelper.CheckProcessRun("SDB_Server_plus.exe"))
                        throw;

                    ProcessHelper.KillProcess("SDB_Starter.exe");
                    try
                    {
                        Process.Start(AppDomain.CurrentDomain.BaseDirectory + @"SDB_Starter\" + "SDB_Starter.exe");

                        Thread.Sleep(500);

                        bool complete = false;
                        int loopCNT = 10;   //성능을 고려해서 SDB 시작 재시도 횟수를 작게 설정함.  
                        for (int i = 1; ; i++)
                        {
                            try
                            {
                                DzDBServerInfo.ServerFileExist(_serverIP, _serverPort, file);
                                complete = true;
                                break;
                            }
                            catch
                            {
                                if (i == loopCNT)
                                    break;

                                Thread.Sleep(100);
                            }
                        }
                        if (!complete)
                            throw error;

                        return DzDBServerInfo.ServerFileExist(_serverIP, _serverPort, file);
                    }
                    catch
                    {
                        throw error;
                    }
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// No recovery here: connection errors propagate directly to the caller.
        /// </summary>
        public void FileDelete(string file)
        {
            DzDBServerInfo.ServerFileDelete(_serverIP, _serverPort, file);
        }
    }
}
