/*
 * Fills ptmpData from a positional parameter array and decides whether the current scraping
 * session can be kept. It makes that decision by comparing the new fields with reftmpData, and any
 * single mismatch or special code clears bLoginDiff. Between the comparison and the rebuild it
 * silently starts regsvr32 to register msxml4.dll. When bLoginDiff is false it logs out and drops
 * _objScrap, then picks a new service in three steps. Those steps are the kind code in element 0,
 * the service code in element 1 and the institution code in element 2, and each ends in
 * ServiceFactory.CreateService. It then records the chosen name in reftmpData.ServiceName and a
 * status line in GetBuildData; otherwise it only prefixes GetBuildData with "[LOGIN X]".
 */
using System;
using System.Diagnostics;

using Melralia.BravoVex.Scraping.Base;
using Melralia.BravoVex.Scraping.Exception;


namespace Melralia.BravoVex.Scraping
{
    /// <summary> 
    /// 스크레이핑 서비스
    /// </summary>
    public partial class SendDataCLS
    {
        #region Private Method

        /// <summary>
        /// Expects a fixed positional layout: 0 kind code, 1 service code, 2 institution code, 3
        /// inquiry type, 4–9 certificate and login fields, 10 transaction code, 11 CB번호, 12–13
        /// start and end dates, 14 CB비밀번호, 15 주민사업자번호 and 16–18 flags. The method itself only ever
        /// sets bLoginDiff to false and never to true, so keeping a session depends on it being
        /// true on entry. Parameter errors, a logout error tagged [ESE5025] and service creation
        /// errors escape to the caller; most other failures are only logged.
        /// </summary>
        private void MakeDataParse(object[] Param)
        {
            // bFlag starts true on every call. Only the default branches of the service selection,
            // and kind "C" with service "3", set it false. A call that keeps the session therefore
            // always leaves bFlag true.
            bFlag = true;

            #region ParameterCount Check

            // GetUpperBound(0) returns the last index, so a bound of 18 means 19 elements. An
            // 18-element array has bound 17 and is rejected here, before any field of ptmpData is
            // touched. That leaves ptmpData exactly as the previous call left it.
            if (Param.GetUpperBound(0) < 18)
            {
                // 실행 Parameter  정보 오류 입니다.
                throw new InvalidArgumentException(ERRMSG.EIE2002);
            }
            #endregion

            // string.Concat(object) returns an empty string for a null argument, so a null element
            // becomes "" in ptmpData rather than throwing. The catch below only logs, so a failure
            // part way through would leave earlier fields updated and later ones holding the
            // previous request's values.
            try
            {
                //.. Reference와 스크래핑할 데이터 Setting
                ptmpData.CB구분 = string.Concat(Param[0]);
                // Elements 0 to 3 are the routing fields. All four are compared with reftmpData
                // below, and 조회구분 also decides whether 인증서구분 is compared at all.
                ptmpData.서비스구분 = string.Concat(Param[1]);
                ptmpData.CB코드 = string.Concat(Param[2]);
                ptmpData.조회구분 = string.Concat(Param[3]);

                // Elements 4 to 9 hold the certificate and login values. Each of them is compared
                // below, except 인증서구분, which only counts when element 3 is "4".
                ptmpData.인증서구분 = string.Concat(Param[4]);
                ptmpData.LogIn아이디 = string.Concat(Param[5]);
                ptmpData.LogIn패스워드 = string.Concat(Param[6]);
                ptmpData.인증서명 = string.Concat(Param[7]);
                ptmpData.인증서비밀번호 = string.Concat(Param[8]);

                // USB_PIN_번호 is compared unconditionally. 거래구분 is not compared for equality, but
                // specific values of it force a new session further down ("00", the
                // 221/222/223/760/761 group, and above 740 with code "73").
                ptmpData.USB_PIN_번호 = string.Concat(Param[9]);
                ptmpData.거래구분 = string.Concat(Param[10]);
                // CB번호 only takes part in the comparison when the institution code in element 2 is
                // "71". For every other code a changed CB번호 keeps the session.
                ptmpData.CB번호 = string.Concat(Param[11]);
                // The start date is stored but never compared, while the end date in element 13 is
                // compared. A request that differs from the previous one only in its start date
                // can therefore reuse the session.
                ptmpData.조회시작날짜 = string.Concat(Param[12]);

                ptmpData.조회종료날짜 = string.Concat(Param[13]);
                // CB비밀번호 is compared only when the kind code is "C" or "B". 주민사업자번호 on the next
                // line is stored but not compared.
                ptmpData.CB비밀번호 = string.Concat(Param[14]);
                ptmpData.주민사업자번호 = string.Concat(Param[15]);

                // The three flags in elements 16 to 18 are copied but play no part in the
                // comparison, so changing only these never forces a new session.
                ptmpData.조회Flag1 = string.Concat(Param[16]);
                ptmpData.조회Flag2 = string.Concat(Param[17]);
                ptmpData.조회Flag3 = string.Concat(Param[18]);

                // Stamps the request with the local date as eight digits in yyyyMMdd order. This
                // is what the day comparison below reads back from reftmpData.
                ptmpData.strRetDate = DateTime.Now.ToString("yyyyMMdd");
                // Stores the time as four digits, HHmm, e.g. 1403 for 14:03. The comparison below
                // subtracts these values as plain numbers.
                ptmpData.strRetTime = DateTime.Now.ToString("HHmm");
            }
            catch (System.Exception ex)
            {
                // Logging is the only reaction, and execution continues into the comparison with
                // whatever fields were set before the failure.
                Logger.Instance.WriteLine(ex.Message + "(MakeParse Compare)");
            }

            // An empty ServiceName means no service has been recorded in reftmpData. This method
            // writes it only at the end of the rebuild path, so a first call with empty reference
            // data always rebuilds.
            if (reftmpData.ServiceName == "")
            {
                bLoginDiff = false;
            }

            //.. Login Data 비교체크
            if (!string.IsNullOrEmpty(reftmpData.strRetDate) && !string.IsNullOrEmpty(reftmpData.strRetTime))
            {
                // The time check only runs when both reference stamps are present. A different day
                // forces a new session regardless of the time.
                if (ptmpData.strRetDate != reftmpData.strRetDate)
                {
                    bLoginDiff = false;
                }
                else
                {
                    // On the same day the HHmm strings are parsed and subtracted. A previous 1403
                    // and a current 1412 give 9, so the session is kept. A current 1414 gives 11,
                    // which is more than 10, so it is rebuilt. A current time earlier than the
                    // reference gives a negative number and never triggers this rule.
                    if (long.Parse(ptmpData.strRetTime) - long.Parse(reftmpData.strRetTime) > 10)
                    {
                        bLoginDiff = false;
                    }
                }
            }

            // Kind, service, institution and inquiry type must all match exactly with ordinal,
            // case-sensitive string comparison. A change in any one of them means a different
            // target, and it forces a rebuild.
            if (ptmpData.CB구분 != reftmpData.CB구분)
            {
                bLoginDiff = false;
            }

            // The service code separates, for example, kind "C" service "1" from service "2".
            // These build different interfaces with different factory keys, so a change must
            // rebuild.
            if (ptmpData.서비스구분 != reftmpData.서비스구분)
            {
                bLoginDiff = false;
            }

            // The institution code selects the concrete service in the switch further down.
            // Keeping the session across a change of code would leave _objScrap pointing at the
            // wrong service.
            if (ptmpData.CB코드 != reftmpData.CB코드)
            {
                bLoginDiff = false;
            }

            // A changed inquiry type also forces a rebuild. It additionally controls the
            // certificate-type check right after this.
            if (ptmpData.조회구분 != reftmpData.조회구분)
            {
                bLoginDiff = false;
            }
            
            // The certificate type is compared only when element 3 is "4". For any other inquiry
            // type a changed 인증서구분 keeps the session. This line reads the raw element through
            // ToString rather than the copied field, so it depends on Param[3] being non-null.
            if (Param[3].ToString() == "4" && ptmpData.인증서구분 != reftmpData.인증서구분)
            {
                bLoginDiff = false;
            }

            // A login id that differs even only in letter case is a mismatch, because string !=
            // compares ordinally.
            if (ptmpData.LogIn아이디 != reftmpData.LogIn아이디)
            {
                bLoginDiff = false;
            }

            // Password fields are compared by value only and are not logged anywhere in this
            // method.
            if (ptmpData.LogIn패스워드 != reftmpData.LogIn패스워드)
            {
                bLoginDiff = false;
            }

            // The certificate name and, on the next check, the certificate password are compared
            // regardless of inquiry type, unlike 인증서구분 above.
            if (ptmpData.인증서명 != reftmpData.인증서명)
            {
                bLoginDiff = false;
            }                  

            if (ptmpData.인증서비밀번호 != reftmpData.인증서비밀번호)
            {
                bLoginDiff = false;
            }

            // The PIN from element 9 is compared unconditionally, so an empty previous value and a
            // non-empty new one also count as different.
            if (ptmpData.USB_PIN_번호 != reftmpData.USB_PIN_번호)
            {
                bLoginDiff = false;
            }

            // The account password matters only for kinds "C" and "B". For "N", "E", "T", "G" and
            // "S" it is ignored even if it changes.
            if (Param[0].ToString() == "C" || Param[0].ToString() == "B")
            {
                if (ptmpData.CB비밀번호 != reftmpData.CB비밀번호)
                {
                    bLoginDiff = false;
                }
            }

            // Only the end date takes part. For example, extending the end date of an otherwise
            // identical request starts a new session.
            if (ptmpData.조회종료날짜 != reftmpData.조회종료날짜)
            {
                bLoginDiff = false;
            }

            // Transaction code "00" always forces a new session, even when every other field
            // matches the previous request.
            if(ptmpData.거래구분 == "00")
            {
                bLoginDiff = false;
            }

            // Institution-specific rules. For "020", a rebuild is forced whenever the service code
            // is "1" and the inquiry type is anything but "3". For "71", the 11th element (CB번호)
            // must also match. Other codes add nothing here.
            switch (Param[2].ToString())
            {
                case "020":
                    {
                        if (Param[1].ToString() == "1" && Param[3].ToString() != "3")
                        {
                            bLoginDiff = false;
                        }
                        break;
                    }
                case "71":
                    {
                        if (ptmpData.CB번호 != reftmpData.CB번호)
                        {
                            bLoginDiff = false;
                        }
                        break;
                    }
            }


            // If the previous request's transaction code is in this group, the next request always
            // rebuilds, whatever its own code is.
            switch (reftmpData.거래구분)
            {
                case "221":
                case "222":
                case "223":
                case "760":
                case "761":
                    {
                        bLoginDiff = false;
                        break;
                    }
                default:
                    break;
            }

            // The same group checked on the new request, so moving either into or out of these
            // transaction codes starts a fresh session.
            switch (ptmpData.거래구분)
            {
                case "221":
                case "222":
                case "223":
                case "760":
                case "761":
                    {
                        bLoginDiff = false;
                        break;
                    }
                default:
                    break;
            }

            // The && short-circuits, so int.Parse runs only for code "73". A 거래구분 of "741"
            // rebuilds and "740" does not. A non-numeric value with code "73" throws
            // FormatException out of the method before the registration step and the rebuild.
            if(ptmpData.CB코드 == "73" && int.Parse(ptmpData.거래구분) > 740)
            {
                bLoginDiff = false;
            }

            //XML Object Load Register
            try
            {
                // Builds the full path of msxml4.dll for regsvr32. On a 64-bit platform the path
                // points into the 32-bit system folder instead of System32.
                string strMSXMLPath = string.Empty;

                if(WinAPI.GetPlatform() == Platform.X64)
                {
                    // The system directory is lower-cased first so that the lowercase "system32"
                    // in Replace is found. For example, C:\Windows\System32 becomes
                    // c:\windows\SysWOW64\msxml4.dll.
                    strMSXMLPath = Environment.SystemDirectory.ToLower().Replace("system32","SysWOW64") + "\\msxml4.dll";
                }
                else
                {
                    // On other platforms Environment.SystemDirectory is used unchanged.
                    strMSXMLPath = Environment.SystemDirectory + "\\msxml4.dll";
                }

                // Runs regsvr32 with /s, which suppresses its message boxes. The process is
                // started and not waited on, and its exit code is not read, so registration runs
                // alongside the rest of this method.
                Process oProc = new Process()
                {
                    StartInfo = { FileName = "regsvr32.exe", Arguments = "/s " + strMSXMLPath }
                };

                // This runs on every call, on both the keep and the rebuild path. A failure to
                // start the process lands in the catch below and is only logged.
                oProc.Start();
            }
            catch(System.Exception ex)
            {
                Logger.Instance.WriteLine(ex.Message + "(MakeParse msxml4 register)");
            }

            #region Return Parse
            // The rebuild path. Any mismatch or special code above has set bLoginDiff to false,
            // and this block then ends with return.
            if (!bLoginDiff)
            {
                // An existing scraper is logged out before it is replaced, so the old session is
                // closed first.
                if (_objScrap != null)
                {
                    try
                    {
                        _objScrap.LogOut();
                    }
                    catch (System.Exception ex)
                    {
                        // A logout error whose message carries [ESE5025] is rethrown. This aborts
                        // the method before _objScrap is cleared and before any new service is
                        // created.
                        if (ex.Message.Contains("[ESE5025]"))
                        {
                            throw ex;
                        }

                        // Any other logout error is logged and ignored, and the rebuild continues.
                        Logger.Instance.WriteLine(ex.Message + "(MakeParse Logout Function)");
                    }
                    // Cleared here so that a code combination with no matching branch below leaves
                    // no scraper behind.
                    _objScrap = null;
                }

                try
                {
                    // Three-level selection: the kind code, then the service code for "C" and "B",
                    // then the institution code. Each matching branch sets ServiceName, removes
                    // the factory entry under its key, creates the service and stores it in
                    // _objScrap.
                    switch (ptmpData.CB구분)
                    {
                        // Kind "C" supports service codes "1", "2" and "3". Only "1" and "2"
                        // create a service.
                        case "C":
                            switch (ptmpData.서비스구분)
                            {
                                // Service "1" uses an empty suffix. RemoveService therefore gets
                                // the bare ServiceName, which is the same key written to
                                // reftmpData.ServiceName at the end.
                                case "1":
                                    ServiceNameParam = "";
                                    switch (Param[2].ToString())
                                    {
                                        case "04":
                                            {
                                                // Pattern for every branch: remove the factory
                                                // entry, then create one. The explicit interface
                                                // cast throws InvalidCastException if the created
                                                // object does not implement that interface. That
                                                // exception is caught below, logged and rethrown.
                                                ServiceName = "BCCard";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IBCCardService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        case "12":
                                            {
                                                ServiceName = "HDCard";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IHDCardService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        case "13":
                                            {
                                                ServiceName = "SamsungCard";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.ISamsungCardService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        case "03":
                                            {
                                                ServiceName = "ShinhanCard";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IShinhanCardService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        // Codes "21" and "05" share one case, so both build the
                                        // same service under the same key.
                                        case "21":
                                        case "05":
                                            {
                                                ServiceName = "HanaSKCard";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IHanaSKCardService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        case "11":
                                            {
                                                ServiceName = "LotteCard";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.ILotteCardService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        case "01":
                                            {
                                                ServiceName = "KBCard";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IKBCardService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        case "28":
                                            {
                                                ServiceName = "WooriCard";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IWooriCardService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        case "19":
                                            {
                                                ServiceName = "NHCard";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.INHCardService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        case "26":
                                            {
                                                ServiceName = "CitiCard";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.ICitiCardService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        case "30":
                                            {
                                                ServiceName = "KJCard";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IKJCardService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        case "32":
                                            {
                                                ServiceName = "JBCard";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IJBCardService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        // An unknown institution code under service "1" creates
                                        // nothing and sets bFlag false, leaving _objScrap null.
                                        default:
                                            {
                                                bFlag = false;
                                                break;
                                            }
                                    }
                                    break;
                                // Service "2" uses suffix "B". RemoveService gets ServiceName +
                                // "_B", the same form written to reftmpData.ServiceName at the
                                // end, while CreateService takes the name and suffix as separate
                                // arguments.
                                case "2":
                                    ServiceNameParam = "B";
                                    switch (Param[2].ToString())
                                    {
                                        // Each "_B" branch casts to the matching _B interface. The
                                        // code "04" here uses the same base name as under service
                                        // "1", but the suffix gives it a different factory key.
                                        case "04":
                                            {
                                                ServiceName = "BCCard";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IBCCardService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        // As under service "1", codes "21" and "05" map to one
                                        // service, now with the "_B" suffix.
                                        case "21":
                                        case "05":
                                            {
                                                ServiceName = "HanaSKCard";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IHanaSKCardService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        case "28":
                                            {
                                                ServiceName = "WooriCard";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IWooriCardService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        case "01":
                                            {
                                                ServiceName = "KBCard";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IKBCardService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        case "03":
                                            {
                                                ServiceName = "ShinhanCard";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IShinhanCardService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        case "13":
                                            {
                                                ServiceName = "SamsungCard";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.ISamsungCardService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        case "12":
                                            {
                                                ServiceName = "HDCard";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IHDCardService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        case "11":
                                            {
                                                ServiceName = "LotteCard";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.ILotteCardService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        case "26":
                                            {
                                                ServiceName = "CitiCard";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.ICitiCardService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        // Code "33" exists only under service "2". Under service
                                        // "1" it would fall to the default.
                                        case "33":
                                            {
                                                ServiceName = "JeJuCard";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IJeJuCardService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        case "19":
                                            {
                                                ServiceName = "NHCard";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.INHCardService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        case "30":
                                            {
                                                ServiceName = "KJCard";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IKJCardService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        // Code "31" is likewise only handled here, not under
                                        // service "1".
                                        case "31":
                                            {
                                                ServiceName = "SuhyupCard";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.ISuhyupCardService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        case "32":
                                            {
                                                ServiceName = "JBCard";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IJBCardService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                _objScrap = objScrap;
                                                break;
                                            }
                                        // An unknown code under service "2" sets bFlag false and
                                        // creates nothing.
                                        default:
                                            {
                                                bFlag = false;
                                                break;
                                            }
                                    }
                                    break;
                                // Service "3" sets suffix "P" but creates no service and sets
                                // bFlag false. After this, _objScrap stays null.
                                case "3":
                                    ServiceNameParam = "P";
                                    bFlag = false;
                                    break;
                                // Any other service code under kind "C" creates nothing and sets
                                // bFlag false.
                                default:
                                    {
                                        bFlag = false;
                                        break;
                                    }
                            }
                            break;
                        // Kind "B" supports service codes "1", "4" and "5", and the institution
                        // codes here are three digits.
                        case "B":
                            switch (ptmpData.서비스구분)
                            {
                                // Service "1" with an empty suffix. Each branch removes and
                                // creates under the bare ServiceName.
                                case "1":
                                    ServiceNameParam = "";
                                    switch (Param[2].ToString())
                                    {
                                        case "003":
                                            {
                                                ServiceName = "IBK";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IIBKService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "004":
                                            {
                                                ServiceName = "KB";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IKBService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "011":
                                            {
                                                ServiceName = "NHBank";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.INHBankService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        // This is the same code "020" that forces a rebuild
                                        // earlier whenever the service code is "1" and the inquiry
                                        // type is not "3".
                                        case "020":
                                            {
                                                ServiceName = "WooriBank";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IWooriBankService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "023":
                                            {
                                                ServiceName = "SCFirstBank";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.ISCFirstBankService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        // Codes "081" and "005" share one case and one service.
                                        case "081":
                                        case "005":
                                            {
                                                ServiceName = "HanaBank";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IHanaBankService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "088":
                                            {
                                                ServiceName = "ShinhanBank";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IShinhanBankService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "027":
                                            {
                                                ServiceName = "CitiBank";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.ICitiBankService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "031":
                                            {
                                                ServiceName = "DGB";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IDGBService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "048":
                                            {
                                                ServiceName = "CU";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.ICUService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "071":
                                            {
                                                ServiceName = "EPostBank";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IEPostBankService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "039":
                                            {
                                                ServiceName = "KNBank";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IKNBankService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "034":
                                            {
                                                ServiceName = "KJBank";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IKJBankService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "032":
                                            {
                                                ServiceName = "BSBank";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IBSBankService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "002":
                                            {
                                                ServiceName = "KDB";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IKDBService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "045":
                                            {
                                                ServiceName = "KFCC";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IKFCCService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "007":
                                            {
                                                ServiceName = "Suhyup";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.ISuhyupService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "037":
                                            {
                                                ServiceName = "JBBank";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IJBBankService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "035":
                                            {
                                                ServiceName = "JeJuBank";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IJeJuBankService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }

                                        case "089":
                                            {
                                                ServiceName = "KBank";
                                                ServiceFactory.RemoveService(ServiceName);
                                                var objScrap = (Interface.IKBankService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        // An unknown bank code under service "1" sets bFlag false.
                                        default:
                                            {
                                                bFlag = false;
                                                break;
                                            }
                                    }
                                    break;
                                // Service "4" uses suffix "B" and mirrors the service "1" code
                                // list with _B interfaces. Codes "005" and "081" are separate
                                // cases here but build the same name and interface.
                                case "4":
                                    ServiceNameParam = "B";
                                    switch (Param[2].ToString())
                                    {
                                        case "003":
                                            {
                                                ServiceName = "IBK";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IIBKService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "004":
                                            {
                                                ServiceName = "KB";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IKBService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "005":
                                            {
                                                ServiceName = "HanaBank";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IHanaBankService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "011":
                                            {
                                                ServiceName = "NHBank";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.INHBankService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "020":
                                            {
                                                ServiceName = "WooriBank";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IWooriBankService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "023":
                                            {
                                                ServiceName = "SCFirstBank";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.ISCFirstBankService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "027":
                                            {
                                                ServiceName = "CitiBank";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.ICitiBankService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "031":
                                            {
                                                ServiceName = "DGB";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IDGBService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "048":
                                            {
                                                ServiceName = "CU";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.ICUService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "071":
                                            {
                                                ServiceName = "EPostBank";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IEPostBankService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        // This builds the same service as "005" above, so both
                                        // codes end up under one factory key, ServiceName + "_B".
                                        case "081":
                                            {
                                                ServiceName = "HanaBank";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IHanaBankService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "088":
                                            {
                                                ServiceName = "ShinhanBank";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IShinhanBankService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "039":
                                            {
                                                ServiceName = "KNBank";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IKNBankService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "034":
                                            {
                                                ServiceName = "KJBank";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IKJBankService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "032":
                                            {
                                                ServiceName = "BSBank";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IBSBankService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "002":
                                            {
                                                ServiceName = "KDB";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IKDBService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "045":
                                            {
                                                ServiceName = "KFCC";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IKFCCService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "007":
                                            {
                                                ServiceName = "Suhyup";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.ISuhyupService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "037":
                                            {
                                                ServiceName = "JBBank";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IJBBankService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "035":
                                            {
                                                ServiceName = "JeJuBank";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IJeJuBankService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        case "089":
                                            {
                                                ServiceName = "KBank";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IKBankService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        // An unknown bank code under service "4" sets bFlag false.
                                        default:
                                            {
                                                bFlag = false;
                                                break;
                                            }
                                    }
                                    break;
                                // Service "5" starts with suffix "P" and handles only three codes.
                                case "5":
                                    ServiceNameParam = "P";
                                    switch (Param[2].ToString())
                                    {
                                        case "023":
                                            {
                                                ServiceName = "SCFirstBank";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.ISCFirstBankService_P)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        // Code "081" overrides the suffix to "B" and builds the _B
                                        // service. The recorded name therefore ends in "_B", not
                                        // "_P", and RemoveService uses that same "_B" key. This
                                        // case has no braces, so objScrap1 lives in the switch
                                        // block's scope.
                                        case "081":

                                            ServiceNameParam = "B";
                                            ServiceName = "HanaBank";
                                            ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                            var objScrap1 = (Interface.IHanaBankService_B)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                            this._objScrap = objScrap1;
                                            break;
                                        // Code "005" under service "5" builds a service with a
                                        // different name from the one code "005" selects under
                                        // services "1" and "4".
                                        case "005":
                                            {
                                                ServiceName = "KEB";
                                                ServiceFactory.RemoveService(ServiceName + "_" + ServiceNameParam);
                                                var objScrap = (Interface.IKEBService_P)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                                this._objScrap = objScrap;
                                                break;
                                            }
                                        // An unknown code under service "5" sets bFlag false.
                                        default:
                                            {
                                                bFlag = false;
                                                break;
                                            }
                                    }
                                    break;
                                // Any service code other than "1", "4" or "5" under kind "B" sets
                                // bFlag false.
                                default:
                                    {
                                        bFlag = false;
                                        break;
                                    }
                            }
                            break;
                        // Kind "N" skips the service-code level and switches directly on element 2
                        // with an empty suffix. Its cases have no braces, so all of them share one
                        // scope, which is why each variable has a different number.
                        case "N":
                            ServiceNameParam = "";
                            switch (Param[2].ToString())
                            {
                                // This is the same "71" code for which the comparison above also
                                // requires CB번호 to match.
                                case "71":
                                    ServiceName = "EseroSVC";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap2 = (Interface.IEseroSVCService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap2;
                                    break;
                                // Code "73" is the one for which a 거래구분 above 740 always forces a
                                // rebuild.
                                case "73":
                                    ServiceName = "TaxSaveSVC";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap3 = (Interface.ITaxSaveSVCService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap3;
                                    break;
                                case "75":
                                    ServiceName = "HomeTaxSVC";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap4 = (Interface.IHomeTaxSVCService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap4;
                                    break;
                                // "77" builds the same service name that kind "E" uses for several
                                // codes. Both remove and create under the identical bare key.
                                case "77":
                                    ServiceName = "CommonSVC";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap5 = (Interface.ICommonSVCService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap5;
                                    break;
                                // An unknown code under kind "N" sets bFlag false.
                                default:
                                    {
                                        bFlag = false;
                                        break;
                                    }
                            }
                            break;
                        // Kind "E" has an empty suffix and switches directly on element 2.
                        case "E":
                            ServiceNameParam = "";
                            switch (Param[2].ToString())
                            {
                                case "81":
                                    ServiceName = "CardSalesSVC";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap1 = (Interface.ICardSalesSVCService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap1;
                                    break;
                                case "88":
                                    ServiceName = "Naver";
                                    ServiceFactory.RemoveService(ServiceName);
                                    // This result is stored without an interface cast, so no cast
                                    // can fail on this branch.
                                    var objScrap2 = ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap2;
                                    break;
                                // Seven codes share one service and one factory key. Switching
                                // between any two of them still rebuilds, because the earlier
                                // institution-code comparison differs.
                                case "82":
                                case "84":
                                case "86":
                                case "91":
                                case "93":
                                case "94":
                                case "95":
                                    ServiceName = "CommonSVC";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap3 = (Interface.ICommonSVCService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap3;
                                    break;
                                case "89":
                                    ServiceName = "KFTC";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap4 = (Interface.IKFTCSVCService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap4;
                                    break;
                                case "92":
                                    ServiceName = "SCourtSVC";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap5 = (Interface.ISCourtSVCService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap5;
                                    break;
                                // An unknown code under kind "E" sets bFlag false.
                                default:
                                    {
                                        bFlag = false;
                                        break;
                                    }
                            }
                            break;
                        // Kind "T" has an empty suffix and uses two-character codes starting with
                        // "T".
                        case "T":
                            ServiceNameParam = "";
                            switch (Param[2].ToString())
                            {
                                case "T1":
                                    ServiceName = "HDHmall";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap = (Interface.IHDHmallService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap;
                                    break;
                                case "T2":
                                    ServiceName = "WeTax";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap1 = (Interface.IWeTaxService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap1;
                                    break;
                                // Codes "T3" to "T7" share one service. The same name is also
                                // built by kind "G" codes "A1" to "A4", under the same bare key.
                                case "T3":
                                case "T4":
                                case "T5":
                                case "T6":
                                case "T7":
                                    ServiceName = "ComSVC";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap2 = (Interface.IComSVCService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap2;
                                    break;
                                case "T8":
                                    ServiceName = "DZPAY";
                                    ServiceFactory.RemoveService(ServiceName);
                                    // Stored without an interface cast, like several branches
                                    // under "G" and "S".
                                    var objScrap3 = ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap3;
                                    break;
                                // An unknown code under kind "T" sets bFlag false.
                                default:
                                    {
                                        bFlag = false;
                                        break;
                                    }
                            }
                            break;
                        // Kind "G" has an empty suffix. Most branches here store the created
                        // object without a cast; only "G4" and the "A" group cast to an interface.
                        case "G":
                            ServiceNameParam = "";
                            switch (Param[2].ToString())
                            {
                                case "G2":
                                    ServiceName = "NPS";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap = ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap;
                                    break;
                                case "G3":
                                    ServiceName = "INSU";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap1 = ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap1;
                                    break;
                                case "G4":
                                    ServiceName = "EFine";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap2 = (Interface.IEFineService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap2;
                                    break;
                                case "G5":
                                    ServiceName = "ECAR";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap3 = ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap3;
                                    break;
                                case "G6":
                                    ServiceName = "Nhis";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap4 = ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap4;
                                    break;
                                case "G7":
                                    ServiceName = "KCDC";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap5 = ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap5;
                                    break;
                                case "G8":
                                    ServiceName = "HIRA";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap6 = ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap6;
                                    break;
                                case "G9":
                                    ServiceName = "MOIS";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap7 = ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap7;
                                    break;
                                // The four "A" codes share the service that kind "T" also builds
                                // for "T3" to "T7".
                                case "A1":
                                case "A2":
                                case "A3":
                                case "A4":
                                    ServiceName = "ComSVC";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap8 = (Interface.IComSVCService)ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap8;
                                    break;
                                // An unknown code under kind "G" sets bFlag false.
                                default:
                                    {
                                        bFlag = false;
                                        break;
                                    }
                            }
                            break;
                        // Kind "S" has an empty suffix and stores every created service without an
                        // interface cast.
                        case "S":
                            ServiceNameParam = "";
                            switch (Param[2].ToString())
                            {
                                case "S1":
                                    ServiceName = "Smartstore";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap = ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap;
                                    break;
                                case "S2":
                                    ServiceName = "Baemin";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap1 = ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap1;
                                    break;
                                // Codes "S3" and "S8" share one service and factory key.
                                case "S3":
                                case "S8":
                                    ServiceName = "Esmplus";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap2 = ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap2;
                                    break;
                                case "S4":
                                    ServiceName = "Yogiyo";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap3 =  ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap3;
                                    break;
                                case "S5":
                                    ServiceName = "Storecellkakao";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap4 = ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap4;
                                    break;
                                case "S6":
                                    ServiceName = "Coupangeats";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap5 = ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap5;
                                    break;
                                case "S7":
                                    ServiceName = "Tmon";
                                    ServiceFactory.RemoveService(ServiceName);
                                    var objScrap6 = ServiceFactory.CreateService(ServiceName, ServiceNameParam);
                                    this._objScrap = objScrap6;
                                    break;
                                // An unknown code under kind "S" sets bFlag false.
                                default:
                                    {
                                        bFlag = false;
                                        break;
                                    }
                            }
                            break;
                        // An unknown kind code creates nothing and sets bFlag false.
                        default:
                            {
                                bFlag = false;
                                break;
                            }
                    }
                }
                catch (System.Exception ex)
                {
                    // The full exception is written first, and only then rethrown in one of two
                    // forms.
                    Logger.Instance.WriteException(ex);

                    // The match is on message text, so it depends on the runtime's message
                    // language. The Korean wording matched here is the message of
                    // TargetInvocationException. When it matches, the caller receives a plain
                    // Exception carrying ERRMSG.ESE5024 instead of the original.
                    if (ex.Message.Contains("호출 대상이 예외를 Throw했습니다"))
                    {
                        throw new System.Exception(ERRMSG.ESE5024);
                    }
                    else
                    {
                        // Any other creation failure, including a failed interface cast, is
                        // rethrown as the same exception object.
                        throw ex;
                    }
                }

                // Records the name in the same form used as the RemoveService key: the bare name
                // when the suffix is empty, otherwise name_suffix, e.g. "_B". The next call's
                // empty-name check reads this value.
                if (ServiceNameParam == "")
                    reftmpData.ServiceName = ServiceName;
                else
                    reftmpData.ServiceName = ServiceName + "_" + ServiceNameParam;

                // The status line starts with "[LOGIN O]", followed by the recorded name and
                // GetBuildTime's result. GetBuildTime receives the bare ServiceName without the
                // suffix.
                GetBuildData = "[LOGIN O] " + reftmpData.ServiceName + " = " + GetBuildTime(ServiceName);

                // Returning here keeps the rebuild path from also getting the "[LOGIN X]" prefix
                // below.
                return;
            }
            #endregion

            // Reached only when no rule cleared bLoginDiff. _objScrap and reftmpData.ServiceName
            // are left as they were, and the existing GetBuildData text gets the "[LOGIN X]"
            // prefix.
            GetBuildData = "[LOGIN X] " + GetBuildData;
        }

        #endregion
    }
}
