/*
 * Runs one bank-scraping request. SendRetrieveData cleans and validates the parameter array,
 * optionally authorizes it, and shows a centred progress form unless bMuxUse is set. It then
 * parses the parameters through MakeDataParse, logs in by the method that the query type, bank
 * code and transaction code select, and calls RetrieveData on the scraper. The field bLoginDiff
 * and the ServiceFactory copies of reftmpData and _objScrap carry a logged-in session into the
 * next call. Caught failures come back as error DataTables built by tTable rather than as
 * exceptions, and most of them also clear the session so the next call logs in again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Web;
using System.Windows.Forms;
using Melralia.BravoVex.Scraping.Base;
using Melralia.BravoVex.Scraping.Exception;
using IPC_CLS;
#pragma warning disable 0105 // 같은 이름을 사용할 수 있으므로 경고를 해제
using Melralia.BravoVex.Scraping.Interface;
using Melralia.BravoVex.Scraping.Auth;
using Logger = Melralia.BravoVex.Scraping.Auth.Logger;
namespace Melralia.BravoVex.Scraping
{
    public partial class SendDataCLS
    {
        /// <summary>
        /// Returns one of three things: scraped data shaped by OutputData, a one-row "Login
        /// Success" table for a login-only request, or an error table from tTable whose first
        /// argument names the exception kind. Param is read by position. Slots 0 and 1 choose the
        /// form background, slot 2 names the bank image, and slot 10 is shown in every status label
        /// and swapped around the RetrieveData call. After MakeDataParse, every branch decision
        /// reads ptmpData instead of Param.
        /// </summary>
        public DataTable SendRetrieveData(Object[] Param)
        {
            // Stays null until RetrieveData returns; every exit before that point returns a tTable
            // result instead of dt.
            DataTable dt = null;


            // Holds the boolean result of the login calls. Only the ID-login branch and the 088
            // fast-query branch test it; the certificate and simple-auth branches store it without
            // checking it.
            Boolean bLogOK = true;

            // Receives the log text built by ServiceFactory._LogWrite; an empty result selects the
            // fallback log line further down.
            string msg = "";


            // Normalizes the first 19 slots before anything else reads them. This loop runs
            // outside any try block, so a null array, or one with fewer than 19 elements, throws
            // to the caller instead of producing an error table.
            for (int i = 0; i < 19; i++)
            {
                // Convert.ToString on a null object yields an empty string, so getNullCheck always
                // receives a string rather than null.
                Param[i] = getNullCheck(Convert.ToString(Param[i]));
            }            
            //Web에서 호출한거면 값 수정
            if (!string.IsNullOrEmpty(ServiceFactory.refData.ServiceName))
            {
                reftmpData = ServiceFactory.refData;
                _objScrap = ServiceFactory._objScrap;
            }
            
            // When _LogWrite returns nothing, the fallback line records only slots 0 to 4 followed
            // by the [AUTH40] tag.
            msg = ServiceFactory._LogWrite(Param);
            if (!string.IsNullOrEmpty(msg))
            {
                Logger.Instance.WriteLine(msg);
            }
            else
            {
                Logger.Instance.WriteLine("[0:" + Param[0] + "] [1:" + Param[1] + "] [2:" + Param[2] + "] [3:" + Param[3]
                       + "] [4:" + Param[4] + "] [AUTH40]");
            }
            // ObjectValidationCheck may return a different array, and every later step reads the
            // returned one. No login has been tried yet in this call, so these handlers leave
            // bLoginDiff and ServiceName as they were.
            try
            {
                // Each handler below logs the exception and returns a table. If the message
                // already contains its code prefix, the message is passed through unchanged;
                // otherwise a generic ERRMSG code is put in front. For example, a ParseException
                // with the text "bad date" becomes ERRMSG.EPE4100 + "bad date", while a message
                // that already holds "[EPE" is returned as it stands.
                Param = ObjectValidationCheck(Param); //세팅값 검증
            }
            catch (InvalidArgumentException ie)
            {
                Logger.Instance.WriteException(ie);
                // At this stage only messages carrying "[EIE2" pass through. An
                // InvalidArgumentException with any other EIE code still gets EIE2100 in front of
                // it.
                if (ie.Message.Contains("[EIE2"))
                {
                    return tTable("InvalidArgumentException", ie.Message);
                }

                else
                    return tTable("InvalidArgumentException", ERRMSG.EIE2100+ie.Message);
            }
            catch (ParseException pe)
            {
                Logger.Instance.WriteException(pe);
                if (pe.Message.Contains("[EPE"))
                {
                    return tTable("ParseException", pe.Message);
                }
                else
                    return tTable("ParseException", ERRMSG.EPE4100 + pe.Message);
            }
            catch (InitPlugInException ipe)
            {
                Logger.Instance.WriteException(ipe);
                // Here an InitPlugInException passes through only with "[EIE8". The login and
                // retrieval stages accept any "[EIE" prefix for the same type.
                if (ipe.Message.Contains("[EIE8"))
                {
                    return tTable("InitPlugInException", ipe.Message);
                }
                else
                    return tTable("InitPlugInException", ERRMSG.EIE8100 + ipe.Message);
            }
            catch (System.Exception e)
            {
                // The catch-all also takes exceptions of types not listed above; it checks for the
                // "[ESE" prefix and otherwise prepends ESE5100.
                Logger.Instance.WriteException(e);
                if (e.Message.Contains("[ESE"))
                {
                    return tTable("System Exception", e.Message);
                }
                else
                    return tTable("System Exception", ERRMSG.ESE5100 + e.Message);
            }
            // bAuth turns on an extra check by AuthService.ScrapingAuth on the validated array. A
            // false result ends the call with EIE2097. A thrown exception is logged with a
            // "(ScrapingAuth Error)" suffix and ends with EIE2100 plus its message. Both paths
            // leave the session fields untouched.
            if (bAuth)
            {
                try
                {
                    if (!AuthService.ScrapingAuth(Param))
                    {
                        return tTable("InvalidArgumentException", ERRMSG.EIE2097);
                    }
                }
                catch (System.Exception e)
                {
                    Logger.Instance.WriteLine(e.Message + "(ScrapingAuth Error)");
                    return tTable("InvalidArgumentException", ERRMSG.EIE2100 + e.Message);
                }
            }
            
            /* 
             * OEM일 경우에 틀 숨김 
             */
            if (!bMuxUse)
            {
                try
                {
                    // The form is created and its bank picture is looked up before any parsing or
                    // login. The image-list key is slot 2 plus ".png"; for example, a slot 2 of
                    // "011" looks up "011.png".
                    frmSingleStat = new frmSingleStatus();
                    frmSingleStat.picImage.Image = frmSingleStat.imgLst.Images[Param[2].ToString() + ".png"];
                    frmSingleStat.progStatus.Style = ProgressBarStyle.Marquee;

                }
                catch (System.Exception ex)
                {
                    // frmSingleStat is a field, so after a failed constructor it still holds
                    // whatever an earlier call left there; null means no form was ever created. In
                    // that case bMuxUse is switched on, so later calls on this instance skip the
                    // form entirely. Otherwise the form name and whether the image key exists are
                    // logged. Either way the call ends with ESE5013.
                    if (frmSingleStat == null)
                    {
                        bMuxUse = true;
                        Logger.Instance.WriteLine("frmSingleStat NULL");
                    }
                    else
                    {
                        Logger.Instance.WriteLine(frmSingleStat.Name.ToString());
                        Logger.Instance.WriteLine(frmSingleStat.imgLst.Images.ContainsKey(Param[2].ToString() + ".png").ToString());
                    }
                    Logger.Instance.WriteLine(ex.Message + "(CB코드 Read Error)");
                    return tTable("System Exception", ERRMSG.ESE5013);
                }
                try
                {
                    // Picks the background from slots 0 and 1. "B" accepts 4, 5 and 1; "C" accepts
                    // 2, 3 and 1; "N" always gets N_7; any other slot 0 gets E_7. A "B" or "C"
                    // with a slot 1 outside its list, such as "C" with "4", leaves the form's
                    // existing background in place.
                    switch (Param[0].ToString())
                    {
                        case "B":
                            if (Param[1].ToString() == "4")
                                frmSingleStat.BackgroundImage = (Image)Interface.Properties.Resources.B_4;
                            else if (Param[1].ToString() == "5")
                                frmSingleStat.BackgroundImage = (Image)Interface.Properties.Resources.B_5;
                            else if (Param[1].ToString() == "1")
                                frmSingleStat.BackgroundImage = (Image)Interface.Properties.Resources.B_1;
                            break;
                        case "C":
                            if (Param[1].ToString() == "2")
                                frmSingleStat.BackgroundImage = (Image)Interface.Properties.Resources.C_2;
                            else if (Param[1].ToString() == "3")
                                frmSingleStat.BackgroundImage = (Image)Interface.Properties.Resources.C_3;
                            else if (Param[1].ToString() == "1")
                                frmSingleStat.BackgroundImage = (Image)Interface.Properties.Resources.C_1;
                            break;
                        case "N":
                            frmSingleStat.BackgroundImage = (Image)Interface.Properties.Resources.N_7;
                            break;
                        default:
                            frmSingleStat.BackgroundImage = (Image)Interface.Properties.Resources.E_7;
                            break;
                    }
                }
                catch (System.Exception e)
                {                    
                    // A failure while choosing the background is only logged. The call goes on
                    // with whatever background the form already has.
                    Logger.Instance.WriteLine("서비스구분 : " + Param[1].ToString());
                    Logger.Instance.WriteLine(e.Message + "(서비스구분 Read Error)");
                }
                try
                {
                    // Puts up the in-progress picture and the first status line. The label shows
                    // the transaction name from slot 10 in brackets, then a line break, then the
                    // step text; the same layout is reused at each later stage.
                    frmSingleStat.picInfo.Image = (Image)Interface.Properties.Resources.ING;
                    frmSingleStat.lblStatus.Text = "[" + 거래구분.Name(Param[10].ToString()) + "]" + Environment.NewLine + "[1] = 조회 시작";
                    // EventMsg runs whether or not the form exists, so the step text is reported
                    // in both the form and the no-form mode.
                    ServiceFactory.EventMsg("[1] = 조회 시작");

                    // Centres the form in the primary screen's working area with integer division.
                    // For example, a 1920×1040 area and a 400×200 form give Top = 520 − 100 = 420
                    // and Left = 960 − 200 = 760.
                    Rectangle r = Screen.PrimaryScreen.WorkingArea;
                    int centerWidth = r.Width;
                    int centerHeight = r.Height;
                    frmSingleStat.Top = centerHeight / 2 - frmSingleStat.Height / 2;
                    frmSingleStat.Left = centerWidth / 2 - frmSingleStat.Width / 2;
                    frmSingleStat.TopMost = true;
                    // Show is non-modal and this method keeps running on the same thread, so
                    // Refresh forces the form to paint now rather than after the work below.
                    frmSingleStat.Show();
                    frmSingleStat.Refresh();
                }
                catch (System.Exception e)
                {
                    // Any failure while filling or showing the form is only logged; the request
                    // continues without it.
                    Logger.Instance.WriteLine(e.Message + "(Image Read Error)");
                }
                
            }                                              

            try
            {
                // MakeDataParse runs before ptmpData is read. From here on, the branches test
                // ptmpData fields rather than raw Param slots.
                MakeDataParse(Param);                                         
            }
            catch (COMException com)
            {                
                // Parse-stage failures clear bLoginDiff and blank reftmpData.ServiceName, which
                // makes the next call log in again. They tag the message "[1-1]" for frmClose. A
                // COMException message passes through when it holds "[ECE" and otherwise gets
                // ECE7100 in front.
                bLoginDiff = false;
                reftmpData.ServiceName = "";
                Logger.Instance.WriteException(com);
                frmClose("[1-1] = COMException : " + com.Message);
                if (com.Message.Contains("[ECE"))
                {                    
                    return tTable("COMException", com.Message);
                }
                else
                    return tTable("COMException", ERRMSG.ECE7100 + com.Message);
            }
            catch (CannotCreateServiceException ccs)
            {
                // Same clearing as above. CannotCreateServiceException also checks for "[ECE", but
                // its fallback prefix is ECE9100 rather than ECE7100.
                bLoginDiff = false;
                reftmpData.ServiceName = "";
                Logger.Instance.WriteException(ccs);
                frmClose("[1-1] = Error: " + ccs.Message);
                if (ccs.Message.Contains("[ECE"))
                {                    
                    return tTable("CannotCreateServiceException", ccs.Message);
                }
                else
                    return tTable("CannotCreateServiceException", ERRMSG.ECE9100 + ccs.Message);
            }

            catch (System.Exception e)
            {               
                // Any other parse-stage exception clears the session the same way and falls back
                // to ESE5100 unless its message already carries "[ESE".
                bLoginDiff = false;
                reftmpData.ServiceName = "";
                Logger.Instance.WriteException(e);
                frmClose("[1-1] = Error: " + e.Message);
                if (e.Message.Contains("[ESE"))
                {                    
                    return tTable("System Exception", e.Message);
                }
                else
                    return tTable("System Exception", ERRMSG.ESE5100 + e.Message);
            }

            // Copies the parsed request into reftmpData, which is the object stored into
            // ServiceFactory after a retrieval. The copy runs before the bFlag check, so
            // reftmpData holds the new values even when the service is rejected just below.
            reftmpData.CB구분 = ptmpData.CB구분;
            reftmpData.서비스구분 = ptmpData.서비스구분;
            reftmpData.CB코드 = ptmpData.CB코드;
            reftmpData.조회구분 = ptmpData.조회구분;
            reftmpData.인증서구분 = ptmpData.인증서구분;

            reftmpData.LogIn아이디 = ptmpData.LogIn아이디;
            reftmpData.LogIn패스워드 = ptmpData.LogIn패스워드;

            reftmpData.인증서명 = ptmpData.인증서명;
            reftmpData.인증서비밀번호 = ptmpData.인증서비밀번호;

            reftmpData.USB_PIN_번호 = ptmpData.USB_PIN_번호;

            reftmpData.조회시작날짜 = ptmpData.조회시작날짜;
            reftmpData.조회종료날짜 = ptmpData.조회종료날짜;

            reftmpData.CB비밀번호 = ptmpData.CB비밀번호;
            reftmpData.CB번호 = ptmpData.CB번호;

            reftmpData.strRetDate = ptmpData.strRetDate;
            reftmpData.strRetTime = ptmpData.strRetTime;

            // A false bFlag ends the call with EIE2016. Unlike most failures, this exit leaves
            // bLoginDiff and ServiceName as they are.
            if (!bFlag)
            {
                frmClose("[1-1] = Error: 존재하지 않는 서비스입니다.");
                return tTable("InvalidArgumentException", ERRMSG.EIE2016);
            }

            // ERP chooses the login overload: when true, LogIn receives the whole Param array;
            // when false, each branch uses its own narrower login call. It starts false for every
            // call and is set only by the branch rules below.
            bool ERP = false;

            // 로그인창 표시 x
            if (!bLoginDiff)
            {
                // The whole login block is reached only when bLoginDiff is false. When an earlier
                // call on this instance left it true, execution goes straight to retrieval with
                // the existing session.
                if (!bMuxUse)
                {
                    frmSingleStat.picInfo.Image = (Image)Interface.Properties.Resources.LOGIN;              
                }
                // Query type "1" is ID and password login. The switch lists the bank codes that
                // refuse it: 011, 004 and 027 only when 서비스구분 is "4", 023 for any 서비스구분 except
                // "1", and the remaining listed codes always. Any code not listed is allowed. For
                // example, 023 with 서비스구분 "1" passes, while 023 with "2" ends with ECE1011.
                if (ptmpData.조회구분 == "1")
                {
                    bool bRst = false;

                    switch (ptmpData.CB코드)
                    {   //아이디로 조회 x
                        case "011": //KB국민
                        case "004":
                        case "027": //기업은행
                            if (ptmpData.서비스구분 == "4")
                                bRst = true;
                            break;
                        case "023":     //SC제일
                            if (ptmpData.서비스구분 != "1")
                                bRst = true;
                            break;
                        case "003": //신한
                        case "039":
                        case "034":
                        case "002":
                        case "007":
                        case "31": //IBK기업
                        case "32": //KDB산업
                        case "035":
                        case "33":
                        case "071":
                        case "88":
                        case "91":
                        case "92":
                            bRst = true;
                            break;
                    }
                    if (bRst)
                    {
                        // A refused bank code ends before any login call, with the "[2-1]" tag and
                        // ECE1011.
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        frmClose("[2-1] = CannotLoginException : 아이디조회 서비스가 지원되지 않습니다. \r\n 로그인 정보를 확인해 주시기 바랍니다.");
                        return tTable("CannotLoginException", ERRMSG.ECE1011);
                    }
                    try
                    {
                        if (!bMuxUse)
                        {
                            frmSingleStat.lblStatus.Text = "[" + 거래구분.Name(Param[10].ToString()) + "]" + Environment.NewLine + "[2] = 로그인중입니다.";
                        }
                        ServiceFactory.EventMsg("[2] = 로그인중입니다.");

                        // Sets ERP by bank code. "73" needs 거래구분 between 741 and 747 as an
                        // integer; a non-numeric 거래구분 makes int.Parse throw, which ends in the
                        // System.Exception handler below. "11" needs 서비스구분 "2" and 조회Flag2 "법인개별"
                        // or "법인기업". "21" needs 서비스구분 "2" and 조회Flag3 "CMSiNet". The grouped codes
                        // are always ERP, and "088" needs 서비스구분 "4" with 거래구분 "25". For example,
                        // "73" with 거래구분 "745" is ERP, but with "748" it is not.
                        switch (ptmpData.CB코드)
                        {
                            /* ERP 계열 */
                            case "73":  //웹 IM뱅크
                                if (int.Parse(ptmpData.거래구분) > 740 && int.Parse(ptmpData.거래구분) < 748)
                                    ERP = true;
                                break;
                            case "11":  //KB국민은행
                                if ((ptmpData.서비스구분 == "2" && ptmpData.조회Flag2 == "법인개별") || (ptmpData.서비스구분 == "2" && ptmpData.조회Flag2 == "법인기업"))
                                    ERP = true;
                                break;
                            case "21":  //지방은행                            
                                if (ptmpData.서비스구분 == "2" && ptmpData.조회Flag3 == "CMSiNet")
                                    ERP = true;
                                break;
                            case "71":  //우리은행
                            case "75":  //웹 IM뱅크
                            case "77":  //ERP-WEB
                            case "93":  //신한BIZ ERP 통합계좌 조회서비스
                            case "81": //하나은행
                            case "T2":  // 우리 DX기업 전용
                            case "S3":  // 우리 BUZ기업 전용
                            case "S8":  // 우리 DX기업 전용 E-WALLET
                            case "95":
                                ERP = true;
                                break;
                            // 국민 EBank 50 추가
                            case "088":
                                if (ptmpData.서비스구분 == "4" && ptmpData.거래구분 == "25")
                                {
                                    ERP = true;
                                }
                                break;
                        }
                        // local db, ibk biz db indirect connecting 211023
                        // 221023
                        switch (ptmpData.거래구분) // 거래구분이 indirect의 내부연결로 나타나기 때문에
                        {
                            case "221":
                            case "222":
                            case "223":

                                ERP = true;
                                break;

                        }
                        // ~ Indirect connecting , local db, ibk biz db 211023

                        // localdb/biz db indirect connecting
                        if (ERP)
                        {
                            bLogOK = _objScrap.LogIn(Param); //ERP             
                        }
                        else
                        {
                            // The non-ERP path passes only the ID and password that MakeDataParse
                            // placed in ptmpData.
                            bLogOK = _objScrap.LogIn(ptmpData.LogIn아이디, ptmpData.LogIn패스워드);
                        }

                        // Here a false return, not just an exception, counts as a failed login and
                        // ends with ECE1012. A true return marks the session as logged in, so
                        // later calls on this instance skip the login block.
                        if (!bLogOK)
                        {                            
                            bLoginDiff = false;
                            reftmpData.ServiceName = "";
                            frmClose("[2-1] = CannotLoginException : 로그인 정보가 맞지 않습니다. \r\n 로그인 정보를 확인해 주시기 바랍니다.");
                            return tTable("CannotLoginException", ERRMSG.ECE1012);
                        }
                        else
                            bLoginDiff = true;                                                                                    
                    }
                    catch (CannotLoginException cle)
                    {                        
                        // Every login-stage handler clears bLoginDiff and ServiceName, logs the
                        // exception, and tags the frmClose message "[2-1]" with the exception
                        // name. A CannotLoginException passes through with "[ECE" and otherwise
                        // gets ECE1100.
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(cle);
                        frmClose("[2-1] = CannotLoginException : " + cle.Message);
                        if (cle.Message.Contains("[ECE"))
                        {                            
                            return tTable("CannotLoginException", cle.Message);
                        }
                        else
                            return tTable("CannotLoginException", ERRMSG.ECE1100 + cle.Message);
                    }
                    catch (ParseException pe)
                    {                        
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(pe);
                        frmClose("[2-1] = ParseException : " + pe.Message);
                        if (pe.Message.Contains("[EPE"))
                        {                            
                            return tTable("ParseException", pe.Message);
                        }
                        else
                            return tTable("ParseException", ERRMSG.EPE4100 + pe.Message);
                    }
                    catch (INetException ine)
                    {                        
                        // An INetException checks for "[ENE" and falls back to ENE6100.
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(ine);
                        frmClose("[2-1] = INetException : " + ine.Message);
                        if (ine.Message.Contains("[ENE"))
                        {                            
                            return tTable("INetException", ine.Message);
                        }
                        else
                            return tTable("INetException", ERRMSG.ENE6100 + ine.Message);
                    }
                    catch (InvalidArgumentException iae)
                    {                        
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(iae);
                        frmClose("[2-1] = InvalidArgumentException : " + iae.Message);
                        if (iae.Message.Contains("[EIE"))
                        {                            
                            return tTable("InvalidArgumentException", iae.Message);
                        }
                        else
                            return tTable("InvalidArgumentException", ERRMSG.EIE2100 + iae.Message);
                    }

                    catch (COMException com)
                    {                        
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(com);
                        frmClose("[2-1] = COMException : " + com.Message);
                        if (com.Message.Contains("[ECE"))
                        {                            
                            return tTable("COMException", com.Message);
                        }
                        else
                            return tTable("COMException", ERRMSG.ECE7100 + com.Message);
                    }
                    catch (InitPlugInException ipe)
                    {                        
                        // At the login stage an InitPlugInException passes through with any "[EIE"
                        // code, and otherwise gets EIE8100.
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(ipe);
                        frmClose("[2-1] = InitPlugInException : " + ipe.Message);
                        if (ipe.Message.Contains("[EIE"))
                        {                           
                            return tTable("InitPlugInException", ipe.Message);
                        }
                        else
                            return tTable("InitPlugInException", ERRMSG.EIE8100 + ipe.Message);
                    }
                    catch (System.Exception e)
                    {
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(e);
                        frmClose("[2-1] = System Exception : " + e.Message);
                        if (e.Message.Contains("[ESE"))
                        {
                            return tTable("System Exception", e.Message);
                        }
                        else
                            return tTable("System Exception", ERRMSG.ESE5100 + e.Message);
                    }
                }

                else if (ptmpData.조회구분 == "2")
                {
                    // Query type "2" is certificate login, and 인증서구분 selects which allow-list
                    // applies. Unlike the ID branch, any bank code missing from the chosen list is
                    // refused. In lists "1" and "2", codes 32, 30 and 26 are allowed only with
                    // 서비스구분 "2".
                    bool bRst = false;

                    if (ptmpData.인증서구분 == "1")
                    {
                        switch (ptmpData.CB코드)
                        {
                            case "032": //경남은행
                            case "027": //웹 탑
                            case "048":
                            case "031": //IBK기업
                            case "071":
                            case "081":
                            case "003":
                            case "037":
                            case "035":
                            case "004":
                            case "002":
                            case "045":
                            case "034":
                            case "039":
                            case "011":
                            case "023":
                            case "088":
                            case "007":
                            case "020":
                            case "19":  //기업인터넷지점
                            case "71":  //우리은행
                            case "73":  //웹IM
                            case "75":
                            case "005":
                            case "31": //IBK기업 - 자격증 추가 20150730
                            case "77":  //ERP WEB
                            case "T2":  //우리은행 DX 기업 SEED
                            case "92":
                            case "G2": //kkb - 우리(wowbank) 추가 181105
                            case "G4": //kkb - 기업 (인터넷금고) 추가 181115
                            case "G6": //kkb - BIZ/구간계좌조회 추가 181205
                            case "G7": //kkb - BIZ/구간계좌조회 추가 181205
                            case "G8": //kkb - BIZ/구간계좌조회 추가 181205
                            case "G5": //kkb - 우리(DX기업) 추가 181231
                            case "089": //기업은행
                            case "A2": //하나은행 웹젯
                                bRst = true;
                                break;
                            case "32": //KDB산업
                            case "30": //NH법인
                            case "26":      //SC제일은행
                                if (ptmpData.서비스구분 == "2")
                                    bRst = true;
                                break;                            
                        }
                        if (!bRst)
                        {
                            bLoginDiff = false;
                            reftmpData.ServiceName = ""; //참조값 초기화                     
                            frmClose("[1-1] = CannotLoginException : 공인인증서조회 서비스가 지원되지 않습니다. \r\n 로그인 정보를 확인해 주시기 바랍니다.");
                            // The refusals in this branch use the "[1-1]" tag rather than the
                            // "[2-1]" tag of the ID branch. Each 인증서구분 has its own code: ECE1013,
                            // ECE1014, ECE1053 and ECE1061.
                            return tTable("CannotLoginException", ERRMSG.ECE1013);
                        }
                    }
                    else if (ptmpData.인증서구분 == "2")
                    {
                        switch (ptmpData.CB코드)
                        {
                            case "002":
                            case "71":
                            case "75":
                            case "003":
                            case "048":
                            case "005":
                            case "020":
                            case "071":
                            case "037":
                            case "088":
                            case "023":
                            case "011":
                            case "081":
                            case "027":
                            case "032":
                            case "034":
                            case "039":
                            case "045":
                            case "007":
                            case "035":
                            case "031":
                            case "31": //IBK기업
                            case "19":
                            case "73":
                            case "77":
                            case "004":
                            case "T2": // 우리은행 DX 기업 SEED
                            case "089": //기업은행
                                bRst = true;
                                break;
                            case "32": //KDB산업
                            case "30": //NH법인
                            case "26":      //SC제일은행
                                if (ptmpData.서비스구분 == "2")
                                    bRst = true;
                                break;                           
                        }
                        if (!bRst)
                        {
                            bLoginDiff = false;
                            reftmpData.ServiceName = ""; //참조값 초기화                     
                            frmClose("[1-1] = CannotLoginException : USB인증서조회 서비스가 지원되지 않습니다. \r\n 로그인 정보를 확인해 주시기 바랍니다.");
                            return tTable("CannotLoginException", ERRMSG.ECE1014);
                        }
                    }
                    else if (ptmpData.인증서구분 == "3") //보안토큰
                    {
                        // This list allows only bank code 011; any other code ends with ECE1053.
                        switch (ptmpData.CB코드)
                        {
                            case "011": //KB
                                bRst = true;
                                break;
                        }
                        if (!bRst)
                        {
                            bLoginDiff = false;
                            reftmpData.ServiceName = "";
                            frmClose("[1-1] = CannotLoginException : 보안토큰조회 서비스가 지원되지 않습니다. \r\n 로그인 정보를 확인해 주시기 바랍니다.");
                            return tTable("CannotLoginException", ERRMSG.ECE1053);
                        }
                    }
                    else if (ptmpData.인증서구분 == "4")
                    {
                        switch (ptmpData.CB코드)
                        {
                            case "71": //WOOBANK
                            case "75": //NHBANK
                            case "73": //IM뱅크
                            case "77": //ERP Banking
                            case "004": //KB국민
                            case "005": //외환은행
                            case "003": //신한은행
                            case "011": //KB국민
                            case "020": //우리은행
                            case "023": //SC제일은행
                            case "081": //하나은행
                            case "027": //기업은행
                            case "088": //신한은행
                            case "002": //산업은행
                            case "007":
                            case "031": //IBK기업
                            case "032": //부산은행 - 웹헤이븐 20150604
                            case "034":
                            case "035":
                            case "037":
                            case "039":
                            case "045":
                            case "071":
                            case "048": //금고
                            case "T2": // 우리은행 DX 기업 SEED
                            case "92":
                            case "G2":  //kkb 우리은행(wowbank) 181105
                            case "G4":  //kkb 기업 (인터넷금고) 181115
                            case "G6":  //kkb BIZ / 구간계좌조회 181205
                            case "G7":  //kkb BIZ / 구간계좌조회 181205
                            case "G8":  //kkb BIZ / 구간계좌조회 181205
                            case "089": //기업은행
                            case "A2": //하나은행 웹젯
                            case "32":      //KDB산업
                            case "26":      //SC제일은행
                                bRst = true;
                                break;
                            // In the PKCS list, 19 is allowed only with 서비스구분 "1" and 31 only with
                            // "2"; every other listed code is allowed unconditionally.
                            case "19": //IBK일반
                                if (ptmpData.서비스구분 == "1")
                                    bRst = true;
                                break;
                            case "31": //IBK기업 - 자격증 추가 20150730
                                if (ptmpData.서비스구분 == "2")
                                    bRst = true;
                                break;
                        }
                        if (!bRst)
                        {
                            bLoginDiff = false;
                            reftmpData.ServiceName = "";
                            frmClose("[1-1] = CannotLoginException : 인증서조회 PKCS 서비스가 지원되지 않습니다. \r\n 로그인 정보를 확인해 주시기 바랍니다.");
                            return tTable("CannotLoginException", ERRMSG.ECE1061);
                        }
                    }
                    else
                    {
                        // Any 인증서구분 other than "1" to "4", including an empty one, is refused with
                        // ECE1013, the same code that list "1" uses.
                        bLoginDiff = false;
                        reftmpData.ServiceName = ""; //참조값 초기화                     
                        frmClose("[1-1] = CannotLoginException : 인증서조회 서비스가 지원되지 않습니다. \r\n 로그인 정보를 확인해 주시기 바랍니다.");
                        return tTable("CannotLoginException", ERRMSG.ECE1013);
                    }

                    try
                    {
                        if (!bMuxUse)
                        {
                            frmSingleStat.lblStatus.Text = "[" + 거래구분.Name(Param[10].ToString()) + "]" + Environment.NewLine + "[2] = 로그인중입니다.";
                        }
                        ServiceFactory.EventMsg("[2] = 로그인중입니다.");

                        // local db, ibk biz db indirect connecting 211023
                        // 221023
                        switch (ptmpData.거래구분) // 거래구분이 indirect의 내부연결로 나타나기 때문에
                        {
                            case "221":
                            case "222":
                            case "223":

                                ERP = true;
                                break;

                        }

                        // In this branch only 거래구분 221 to 223 set ERP; the bank-code ERP rules of
                        // the ID branch do not apply. Non-ERP requests go through LogInCert, which
                        // receives the full Param array.
                        if (ERP)
                        {
                            bLogOK = _objScrap.LogIn(Param); //ERP             
                        }
                        else
                        {
                            bLogOK = _objScrap.LogInCert(Param);
                        }

                        // bLoginDiff becomes true whatever bLogOK holds. A failed certificate
                        // login therefore ends the call only when the login method throws into one
                        // of the handlers below.
                        bLoginDiff = true;
                    }
                    catch (CannotLoginException cle)
                    {                        
                        // Same clearing, tags and prefix rules as the ID-login handlers: "[ECE"
                        // passes through, otherwise ECE1100 is put in front.
                        bLoginDiff = false; //로그인 정보 수정이 발생했을때 오류 발생으로 종료
                        reftmpData.ServiceName = ""; //참조값 초기화                     
                        Logger.Instance.WriteException(cle);
                        frmClose("[2-1] = CannotLoginException : " + cle.Message);
                        if (cle.Message.Contains("[ECE"))
                        {                            
                            return tTable("CannotLoginException", cle.Message);
                        }
                        else
                            return tTable("CannotLoginException", ERRMSG.ECE1100 + cle.Message);
                    }
                    catch (ParseException pe)
                    {                       
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(pe);
                        frmClose("[2-1] = ParseException : " + pe.Message);
                        if (pe.Message.Contains("[EPE"))
                        {                           
                            return tTable("ParseException", pe.Message);
                        }
                        else
                            return tTable("ParseException", ERRMSG.EPE4100 + pe.Message);
                    }
                    catch (INetException ine)
                    {                       
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(ine);
                        frmClose("[2-1] = INetException : " + ine.Message);
                        if (ine.Message.Contains("[ENE"))
                        {                            
                            return tTable("INetException", ine.Message);
                        }
                        else
                            return tTable("INetException", ERRMSG.ENE6100 + ine.Message);
                    }
                    catch (InvalidArgumentException iae)
                    {                        
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(iae);
                        frmClose("[2-1] = InvalidArgumentException : " + iae.Message);
                        if (iae.Message.Contains("[EIE"))
                        {                            
                            return tTable("InvalidArgumentException", iae.Message);
                        }
                        else
                            return tTable("InvalidArgumentException", ERRMSG.EIE2100 + iae.Message);
                    }
                    catch (COMException com)
                    {                        
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(com);
                        frmClose("[2-1] = COMException : " + com.Message);
                        if (com.Message.Contains("[ECE"))
                        {                            
                            return tTable("COMException", com.Message);
                        }
                        else
                            return tTable("COMException", ERRMSG.ECE7100 + com.Message);
                    }
                    catch (InitPlugInException ipe)
                    {                        
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(ipe);
                        frmClose("[2-1] = InitPlugInException : " + ipe.Message);
                        if (ipe.Message.Contains("[EIE"))
                        {                            
                            return tTable("InitPlugInException", ipe.Message);
                        }
                        else
                            return tTable("InitPlugInException", ERRMSG.EIE8100 + ipe.Message);
                    }
                    catch (System.Exception e)
                    {                        
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(e);
                        frmClose("[2-1] = System Exception : " + e.Message);
                        if (e.Message.Contains("[ESE"))
                        {                            
                            return tTable("System Exception", e.Message);
                        }
                        else
                            return tTable("System Exception", ERRMSG.ESE5100 + e.Message);
                    }
                }

                else if (ptmpData.조회구분 == "3")
                {
                    // Query type "3" is fast query. The long case list falls through to break with
                    // bRst still false, meaning allowed. 027 is allowed only with 서비스구분 "1", 023
                    // only with "5", and any unlisted code is refused by default with ECE1015.
                    bool bRst = false;

                    switch (ptmpData.CB코드)
                    {
                        case "027":
                            if (ptmpData.서비스구분 == "1")
                                bRst = true;
                            break;                      
                        case "023":
                            if (ptmpData.서비스구분 == "5")
                                bRst = true;
                            break;

                        // 2014.11.13 - KDB 빠른조회 자문 후 지원 처리
                        case "011": //KB
                        case "004": //국민
                        case "020": //우리
                        case "003": //신한
                        case "031": //IBK기업
                        case "071": //우체국
                        case "081": //하나
                        case "039": //경남
                        case "034": //광주
                        case "032": //부산
                        case "002": //산업
                        case "045": //새마을
                        case "007": //수협
                        case "037": //전북
                        case "035": //제주
                        case "005": //외환
                        case "088": //신한뱅크
                        case "82": //하나-기업
                        case "84": //하나-구간
                        case "30": //NH농협- 추가 20150706
                        case "77": // 우리 ERP/WEB - 추가 20150909
                        case "86": // 하나 ERP-WEB – 추가 20150909
                        case "88": // 신한 ERP-WEB – 추가 20150909
                        case "32":      //KDB산업 추가
                        case "89": // 기업 바로뱅킹
                        case "91": // MG새마을
                        case "92": // 대구
                        case "33": // K뱅크
                        case "T3": // 씨티BIZ - 추가 20180308
                        case "T4": // 씨티 - 추가 20180726
                        case "T5": // 씨티BIZ - 급여등록 추가 20180913
                        case "T6": // 씨티BIZ - 전행 추가 20181026
                        case "T7": // 씨티 개인 - 추가 20181026
                        case "G4": // KKB 기업 추가 180912
                        case "93": // 경남-재무회계ERP - 추가 20190124
                        case "G9": // KKB 우리 SAP ERP (BIZORANGE) 추가 190219
                        case "A1": // 하나 구간별 - 추가 20210322
                        case "81": // 하나 Biz - 추가 20210521
                        case "75": // 하나NH web - 추가 20210615
                        case "94": // 경남-HookERP & Weekbanking - 추가 20211019
                        case "G6": // KKB 우리 BIZ/구간계좌조회 추가 221026
                        case "A3": // 하나구간조건 - 추가 20211115
                        case "A4": // 하나기업조건 - 추가 20211115
                            break;
                        default:
                            bRst = true;
                            break;
                    }
                    if (bRst)
                    {
                        bLoginDiff = false;
                        reftmpData.ServiceName = ""; //참조값 초기화                     
                        frmClose("[1-1] = CannotLoginException : 빠른조회 서비스가 지원되지 않습니다. \r\n 로그인 정보를 확인해 주시기 바랍니다.");
                        return tTable("CannotLoginException", ERRMSG.ECE1015);
                    }
                    try
                    {
                        // Only bank code 088 logs in here, through LogIn_Fast or, for 거래구분 221 to
                        // 223, through LogIn with Param. Every other allowed code goes on to
                        // retrieval with no login call and with bLoginDiff still false. A later
                        // call therefore passes through this branch again unless a retrieval has
                        // since set bLoginDiff to true.
                        if (ptmpData.CB코드 == "088")
                        {
                            // local db, ibk biz db indirect connecting 211023
                            // 221023
                            switch (ptmpData.거래구분) // 거래구분이 indirect의 내부연결로 나타나기 때문에
                            {
                                case "221":
                                case "222":
                                case "223":

                                    ERP = true;
                                    break;

                            }

                            if(ERP)
                                bLogOK = _objScrap.LogIn(Param); //ERP
                            else 
                                bLogOK = _objScrap.LogIn_Fast(ptmpData.LogIn아이디, ptmpData.LogIn패스워드);

                            // As in the ID branch, a false return from either login call ends with
                            // ECE1012, and a true one marks the session as logged in.
                            if (!bLogOK)
                            {                                
                                bLoginDiff = false;
                                reftmpData.ServiceName = "";
                                frmClose("[2-1] = CannotLoginException : 로그인 정보가 맞지 않습니다. \r\n 로그인 정보를 확인해 주시기 바랍니다.");
                                return tTable("CannotLoginException", ERRMSG.ECE1012);
                            }
                            else
                                bLoginDiff = true;   
                        }
                    }
                    catch (CannotLoginException cle)
                    {                        
                        // These handlers mirror the ID-login ones. Because only the 088 path makes
                        // a call that can throw here, they matter mainly for that bank code.
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(cle);
                        frmClose("[2-1] = CannotLoginException : " + cle.Message);
                        if (cle.Message.Contains("[ECE"))
                        {                            
                            return tTable("CannotLoginException", cle.Message);
                        }
                        else
                            return tTable("CannotLoginException", ERRMSG.ECE1100 + cle.Message);
                    }
                    catch (ParseException pe)
                    {                        
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(pe);
                        frmClose("[2-1] = ParseException : " + pe.Message);
                        if (pe.Message.Contains("[EPE"))
                        {                            
                            return tTable("ParseException", pe.Message);
                        }
                        else
                            return tTable("ParseException", ERRMSG.EPE4100 + pe.Message);
                    }
                    catch (INetException ine)
                    {                        
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(ine);
                        frmClose("[2-1] = INetException : " + ine.Message);
                        if (ine.Message.Contains("[ENE"))
                        {                            
                            return tTable("INetException", ine.Message);
                        }
                        else
                            return tTable("INetException", ERRMSG.ENE6100 + ine.Message);
                    }
                    catch (InvalidArgumentException iae)
                    {
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(iae);
                        frmClose("[2-1] = InvalidArgumentException : " + iae.Message);
                        if (iae.Message.Contains("[EIE"))
                        {                            
                            return tTable("InvalidArgumentException", iae.Message);
                        }
                        else
                            return tTable("InvalidArgumentException", ERRMSG.EIE2100 + iae.Message);
                    }
                    catch (COMException com)
                    {
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(com);
                        frmClose("[2-1] = COMException : " + com.Message);
                        if (com.Message.Contains("[ECE"))
                        {                           
                            return tTable("COMException", com.Message);
                        }
                        else
                            return tTable("COMException", ERRMSG.ECE7100 + com.Message);
                    }
                    catch (InitPlugInException ipe)
                    {                        
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(ipe);
                        frmClose("[2-1] = InitPlugInException : " + ipe.Message);
                        if (ipe.Message.Contains("[EIE"))
                        {                            
                            return tTable("InitPlugInException", ipe.Message);
                        }
                        else
                            return tTable("InitPlugInException", ERRMSG.EIE8100 + ipe.Message);
                    }
                    catch (System.Exception e)
                    {                        
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(e);
                        frmClose("[2-1] = System Exception : " + e.Message);
                        if (e.Message.Contains("[ESE"))
                        {                            
                            return tTable("System Exception", e.Message);
                        }
                        else
                            return tTable("System Exception", ERRMSG.ESE5100 + e.Message);
                    }
                }


                else if (ptmpData.조회구분 == "4")
                {
                    // Query type "4" is simple authentication, allowed only for bank codes 75 and
                    // 73; any other code ends with ECE1085.
                    bool bRst = false;
                    switch (ptmpData.CB코드)
                    {
                        case "75": // NH web - 추가 20210623
                        case "73": // IM뱅크 - 추가 20210623
                            break;
                        default:
                            bRst = true;
                            break;
                    }
                    if (bRst)
                    {
                        bLoginDiff = false;
                        reftmpData.ServiceName = ""; //참조값 초기화                     
                        frmClose("[1-1] = CannotLoginException : 간편인증 서비스가 지원되지 않습니다. \r\n 로그인 정보를 확인해 주시기 바랍니다.");
                        return tTable("CannotLoginException", ERRMSG.ECE1085);
                    }

                    try
                    {
                        if (!bMuxUse)
                        {
                            frmSingleStat.lblStatus.Text = "[" + 거래구분.Name(Param[10].ToString()) + "]" + Environment.NewLine + "[2] = 로그인중입니다.";
                        }
                        ServiceFactory.EventMsg("[2] = 로그인중입니다.");

                        // Always uses the Param overload. bLoginDiff becomes true whatever bLogOK
                        // returns, so only an exception stops this path.
                        bLogOK = _objScrap.LogIn(Param); //로그인 PassCommon은 로그인 시 조회까지 들어간다.
                        bLoginDiff = true;
                    }
                    catch (CannotLoginException cle)
                    {                        
                        // Same clearing and prefix rules as the other login-stage handlers; an
                        // InvalidArgumentException passes through when it holds "[EIE" and
                        // otherwise gets EIE2100.
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(cle);
                        frmClose("[2-1] = CannotLoginException : " + cle.Message);
                        if (cle.Message.Contains("[ECE"))
                        {                            
                            return tTable("CannotLoginException", cle.Message);
                        }
                        else
                            return tTable("CannotLoginException", ERRMSG.ECE1100 + cle.Message);
                    }
                    catch (ParseException pe)
                    {                        
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(pe);
                        frmClose("[2-1] = ParseException : " + pe.Message);
                        if (pe.Message.Contains("[EPE"))
                        {                            
                            return tTable("ParseException", pe.Message);
                        }
                        else
                            return tTable("ParseException", ERRMSG.EPE4100 + pe.Message);
                    }
                    catch (INetException ine)
                    {                        
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(ine);
                        frmClose("[2-1] = INetException : " + ine.Message);
                        if (ine.Message.Contains("[ENE"))
                        {                            
                            return tTable("INetException", ine.Message);
                        }
                        else
                            return tTable("INetException", ERRMSG.ENE6100 + ine.Message);
                    }
                    catch (InvalidArgumentException iae)
                    {
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(iae);
                        frmClose("[2-1] = InvalidArgumentException : " + iae.Message);
                        if (iae.Message.Contains("[EIE"))
                        {                           
                            return tTable("InvalidArgumentException", iae.Message);
                        }
                        else
                            return tTable("InvalidArgumentException", ERRMSG.EIE2100 + iae.Message);
                    }
                    catch (COMException com)
                    {                        
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(com);
                        frmClose("[2-1] = COMException : " + com.Message);
                        if (com.Message.Contains("[ECE"))
                        {                            
                            return tTable("COMException", com.Message);
                        }
                        else
                            return tTable("COMException", ERRMSG.ECE7100 + com.Message);
                    }
                    catch (InitPlugInException ipe)
                    {                        
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(ipe);
                        frmClose("[2-1] = InitPlugInException : " + ipe.Message);
                        if (ipe.Message.Contains("[EIE"))
                        {                            
                            return tTable("InitPlugInException", ipe.Message);
                        }
                        else
                            return tTable("InitPlugInException", ERRMSG.EIE8100 + ipe.Message);
                    }
                    catch (System.Exception e)
                    {                        
                        bLoginDiff = false;
                        reftmpData.ServiceName = "";
                        Logger.Instance.WriteException(e);
                        frmClose("[2-1] = System Exception : " + e.Message);
                        if (e.Message.Contains("[ESE"))
                        {                            
                            return tTable("System Exception", e.Message);
                        }
                        else
                            return tTable("System Exception", ERRMSG.ESE5100 + e.Message);
                    }
                }

                else if (ptmpData.조회구분 == "5")
                {
                    // Query type "5" is session authentication, also limited to 75 and 73, with
                    // ECE1089 for any other code. No login method is called in this method.
                    // Session-flag behaviour for this type is explained on bLoginDiff below.
                    bool bRst = false;

                    switch (ptmpData.CB코드)
                    {                        
                        case "75":
                        case "73":
                            bRst = true;
                            break;                    
                    }
                    if (!bRst)
                    {
                        bLoginDiff = false;
                        reftmpData.ServiceName = ""; //참조값 초기화                     
                        frmClose("[1-1] = CannotLoginException : 세션인증 서비스가 지원되지 않습니다. \r\n 로그인 정보를 확인해 주시기 바랍니다.");
                        return tTable("CannotLoginException", ERRMSG.ECE1089);
                    }

                    // The session is marked as logged in directly, so the next call on this
                    // instance skips the login block.
                    bLoginDiff = true;
                }
                else
                {
                    // Any other 조회구분, including an empty one, ends with ECE1016 and clears the
                    // session.
                    bLoginDiff = false;            
                    reftmpData.ServiceName = ""; //참조값 초기화                     
                    frmClose("[1-1] = CannotLoginException : 조회구분값이 없습니다. \r\n 로그인 정보를 확인해 주시기 바랍니다.");
                    return tTable("CannotLoginException", ERRMSG.ECE1016);
                }

                // 거래구분 "00" asks for login only. The call returns the "Login Success" table before
                // any retrieval, and before the ServiceFactory write-back further down, so only
                // bLoginDiff records the session. This check is inside the login block, so with
                // bLoginDiff already true, "00" goes on to retrieval instead.
                if (ptmpData.거래구분 == "00")
                {
                    frmClose("[2] = 로그인 완료");
                    return tTable("Login Success", "TRUE");
                }
            }

            if (!bMuxUse)
            {
                // Back to the in-progress picture, replacing the login picture shown during login.
                frmSingleStat.picInfo.Image = (Image)Interface.Properties.Resources.ING;
            }
            try
            {
                if (!bMuxUse)
                {
                    frmSingleStat.lblStatus.Text = "[" + 거래구분.Name(Param[10].ToString()) + "]" + Environment.NewLine + "[3] = 데이터 조회 중입니다.";
                }
                ServiceFactory.EventMsg("[3] = 데이터 조회 중입니다.");

                // 거래구분 26 and 18 are sent to RetrieveData as 21 and 11. ptmpData.거래구분 itself is
                // not changed, which is why it can decide the restore after the call. For example,
                // a slot 10 of "26" becomes "21" for the call and "26" again before OutputData
                // sees Param.
                if (ptmpData.거래구분 == "26")
                {
                    Param[10] = "21";
                }
                else if (ptmpData.거래구분 == "18")
                {
                    Param[10] = "11";
                }

                dt = _objScrap.RetrieveData(Param);

                if (ptmpData.거래구분 == "26")
                {
                    Param[10] = "26";
                }
                else if (ptmpData.거래구분 == "18")
                {
                    Param[10] = "18";
                }

                // Stores the request data and scraper into ServiceFactory before the result is
                // inspected. The one-column error path below still runs after this write-back.
                ServiceFactory.refData = reftmpData;
                ServiceFactory._objScrap = _objScrap;

                // A single-column table is the scraper's error form, with the message carried in
                // the column's name. It is returned as is, without OutputData, and the session is
                // cleared. Any wider table marks the session as logged in for later calls.
                if (dt.Columns.Count == 1)
                {                 
                    bLoginDiff = false;
                    reftmpData.ServiceName = ""; //참조값 초기화
                    frmClose("[3-1] = CannotLoginException : " + dt.Columns[0].ToString());                    
                    return dt;
                }
                else
                {
                    bLoginDiff = true;
                }
                if (!bMuxUse)
                {
                    // The success picture is set before frmClose, so it is the last picture on the
                    // form.
                    frmSingleStat.picInfo.Image = (Image)Interface.Properties.Resources.SUC;
                }

                frmClose("[4] = 조회가 완료되었습니다.");

                // Reads the first row's first two cells for the log, so this line expects dt to
                // hold at least one row and two columns.
                Logger.Instance.WriteLine("RowCount : " + dt.Rows.Count.ToString() + ", " + dt.Rows[0][0].ToString() + ":" + dt.Rows[0][1].ToString());
                // OutputData receives the parsed request, the raw table and Param, whose slot 10
                // has already been restored to the caller's transaction code.
                return OutputData(ptmpData, dt, Param);                
            }
            catch (CannotLoginException cle)
            {                
                // Retrieval-stage handlers use the "[3-1]" tag. Apart from the
                // InvalidArgumentException and DataNotFoundException cases, they clear the session
                // the same way the login handlers do.
                bLoginDiff = false;
                reftmpData.ServiceName = "";
                Logger.Instance.WriteException(cle);
                frmClose("[3-1] = CannotLoginException : " + cle.Message);
                if (cle.Message.Contains("[ECE"))
                {                    
                    return tTable("CannotLoginException", cle.Message);
                }
                else
                    return tTable("CannotLoginException", ERRMSG.ECE1100 + cle.Message);
            }
            catch (InvalidArgumentException iae)
            {
                // 국민은행 2018-05-10
                // 일부 계정이 4차 조회에서 간편인증을 거쳐도 로그인이 되지 않는 현상에 대응
                // (해당 거래는 정상 로그인 Session일땐 정상 USAGE 처리됨)
                // Hook 전달 에러를 RetrieverData로 받아 이전 거래와 같은 방식으로 대응
                // 하나은행 2021-05-20
                // 하나G 청약은 로그인이 불필요
                // Hook 전달 에러를 RetrieverData로 받아 이전 거래와 같은 방식으로 대응
                
                if ((ptmpData.CB코드 == "75" && (iae.Message.Contains(ERRMSG.EIE2009) || iae.Message.Contains(ERRMSG.EIE2056))) || (iae.Message.Contains("[EIE2012]")))
                    bLoginDiff = true;
                else
                {
                    // Every other InvalidArgumentException clears the session. The exceptions
                    // listed in the condition above, bank code 75 with EIE2009 or EIE2056, and any
                    // message holding "[EIE2012]", instead set bLoginDiff to true and keep
                    // ServiceName.
                    bLoginDiff = false;
                    reftmpData.ServiceName = "";
                }

                // Whether or not the session was kept, the same logging and "[EIE" pass-through
                // rule decide the returned table; the fallback prefix is EIE2100.
                Logger.Instance.WriteException(iae);
                frmClose("[3-1] = InvalidArgumentException : " + iae.Message);
                if (iae.Message.Contains("[EIE"))
                {                    
                    return tTable("InvalidArgumentException", iae.Message);
                }
                else
                    return tTable("InvalidArgumentException", ERRMSG.EIE2100 + iae.Message);
            }

            catch(DataNotFoundException dnf)
            {
                // No data found leaves bLoginDiff and ServiceName as they are, so the session
                // survives an empty result. The message passes through with "[EDE" and otherwise
                // gets EDE3100.
                Logger.Instance.WriteException(dnf);
                frmClose("[3-1] = DataNotFound : " + dnf.Message);
                if (dnf.Message.Contains("[EDE"))
                {                   
                    return tTable("DataNotFoundException", dnf.Message);
                }
                else
                    return tTable("DataNotFoundException", ERRMSG.EDE3100 +dnf.Message);
            }

            catch (ParseException pe)
            {                
                // A ParseException during retrieval clears the session and falls back to EPE4100
                // unless its message holds "[EPE".
                bLoginDiff = false;
                reftmpData.ServiceName = "";
                Logger.Instance.WriteException(pe);
                frmClose("[3-1] = ParseException : " + pe.Message);
                if (pe.Message.Contains("[EPE"))
                {                    
                    return tTable("ParseException", pe.Message);
                }
                else
                    return tTable("ParseException", ERRMSG.EPE4100 + pe.Message);
            }
            catch (INetException ine)
            {                
                bLoginDiff = false;
                reftmpData.ServiceName = "";
                Logger.Instance.WriteException(ine);
                frmClose("[3-1] = INetException : " + ine.Message);
                if (ine.Message.Contains("[ENE"))
                {                    
                    return tTable("INetException", ine.Message);
                }
                else
                    return tTable("INetException", ERRMSG.ENE6100 + ine.Message);
            }
            catch (COMException com)
            {                
                // A COMException during retrieval uses the same "[ECE" check and ECE7100 fallback
                // as at the parse and login stages.
                bLoginDiff = false;
                reftmpData.ServiceName = "";
                Logger.Instance.WriteException(com);
                frmClose("[3-1] = COMException : " + com.Message);
                if (com.Message.Contains("[ECE"))
                {                    
                    return tTable("COMException", com.Message);
                }
                else
                    return tTable("COMException", ERRMSG.ECE7100 + com.Message);
            }
            catch (InitPlugInException ipe)
            {                
                bLoginDiff = false;
                reftmpData.ServiceName = "";
                Logger.Instance.WriteException(ipe);
                frmClose("[3-1] = InitPlugInException : " + ipe.Message);
                if (ipe.Message.Contains("[EIE"))
                {                    
                    return tTable("InitPlugInException", ipe.Message);
                }
                else
                    return tTable("InitPlugInException", ERRMSG.EIE8100 + ipe.Message);
            }
            catch (System.Exception e)
            {                
                // The final catch-all also receives failures from the result checks and logging
                // lines above it. It clears the session and falls back to ESE5100 unless the
                // message holds "[ESE".
                bLoginDiff = false;
                reftmpData.ServiceName = "";
                Logger.Instance.WriteException(e);
                frmClose("[3-1] = System Exception : " + e.Message);
                if (e.Message.Contains("[ESE"))
                {                    
                    return tTable("System Exception", e.Message);
                }
                else
                    return tTable("System Exception", ERRMSG.ESE5100 + e.Message);
            }
        }
    }
}

#pragma warning restore 0105 // 같은 이름을 사용할 수 있으므로 경고를 해제
