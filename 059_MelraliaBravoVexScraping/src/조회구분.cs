/*
 * Defines five inquiry kinds as codes "1"–"5", converts them to and from Korean names, and decides
 * which kinds are offered for a combination of CB category, service kind and CB code. ListCode
 * returns codes and ListNM returns names through an identical decision tree, so for equal
 * arguments element i of one list matches element i of the other, and both must be edited
 * together. Multi-kind results are built by joining one-element arrays with commas and splitting
 * again, which keeps the order in which the groups are concatenated. 인증서구분.ListCode takes one of
 * these codes to pick certificate kinds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melralia.BravoVex.Scraping
{
    /// <summary>
    /// 조회구분
    /// </summary>
    public sealed class 조회구분
    {
        /// <summary>
        /// The codes are plain digit strings; the comma join and split in ListCode and ListNM rely
        /// on none of them, and none of the names, containing a comma.
        /// </summary>
        public const string 아이디조회 = "1";
        public const string 인증서조회 = "2";
        public const string 빠른조회 = "3";
        public const string 간편인증 = "4";
        public const string 세션인증 = "5";

        /// <summary>
        /// Code명
        /// </summary>
        public static string Name(string code)
        {
            // Any code outside "1"–"5", null included, falls through every case and returns an
            // empty string.
            string name = "";

            switch (code)
            {
                case 조회구분.아이디조회: name = "아이디조회"; break;
                case 조회구분.인증서조회: name = "인증서조회"; break;
                case 조회구분.빠른조회: name = "빠른조회"; break;
                case 조회구분.간편인증: name = "간편인증"; break;
                case 조회구분.세션인증: name = "세션인증"; break;

            }

            return name;
        }

        /// <summary>
        /// Code코드
        /// </summary>
        public static string Code(string name)
        {
            // Works as the reverse of Name: an unknown or null name gives an empty string.
            string code = "";

            switch (name)
            {
                case "아이디조회": code = 조회구분.아이디조회; break;
                case "인증서조회": code = 조회구분.인증서조회; break;
                case "빠른조회": code = 조회구분.빠른조회; break;
                case "간편인증": code = 조회구분.간편인증; break;
                case "세션인증": code = 조회구분.세션인증; break;
            }

            return code;
        }

        /// <summary>
        /// List CODE 가져오기
        /// </summary>
        public static List<string> ListCode(string strCB구분, string str서비스구분, string strCB코드)
        {
            // Filled by the nested switches below and then copied into the returned list.
            string[] arrList = null;

            //1	  아이디조회
            //2	  인증서조회
            //3	  빠른조회
            //4	  간편인증
            //5   세션인증

            string[] 일반 = { 조회구분.아이디조회 };
            // Each group holds one inquiry code: ActiveX holds 인증서조회, NXKEY holds 빠른조회, 간편 holds
            // 간편인증 and 세션 holds 세션인증. Combinations are listed in the order the groups are joined.
            string[] ActiveX = { 조회구분.인증서조회 };
            string[] NXKEY = { 조회구분.빠른조회 };
            string[] 간편 = { 조회구분.간편인증 };
            string[] 세션 = { 조회구분.세션인증 };

            // Dispatches first on the CB category; any category not listed falls to the default
            // and gets 아이디조회, 인증서조회 and 빠른조회.
            switch (strCB구분)
            {
                case "C": //납세자(사업자) 
                    // Category C is keyed only by CB code; the service kind matters just for CB
                    // code "26".
                    switch (strCB코드)
                    {
                        // Example: ("C", any, "19") joins "1" and "2" into "1,2", which splits
                        // back to ["1","2"].
                        case "19": arrList = (string.Join(",", 일반) + "," + string.Join(",", ActiveX)).Split(','); break;
                        case "30":
                        // CB codes "30" and "33" share this case and get 빠른조회 alone.
                        case "33": arrList = NXKEY; break;
                        // The order follows the join: for "32", 빠른조회 comes before 인증서조회, giving
                        // ["3","2"].
                        case "32": arrList = (string.Join(",", NXKEY) + "," + string.Join(",", ActiveX)).Split(','); break;
                        case "31": arrList = ActiveX; break;
                        case "26":
                            // For "26" the service kind picks a single kind: "1" gives 아이디조회 and
                            // "2" gives 인증서조회.
                            switch (str서비스구분)
                            {
                                case "1": arrList = 일반; break;
                                case "2": arrList = ActiveX; break;
                            }
                            break;
                        // Any other C code offers 아이디조회 alone.
                        default: arrList = 일반; break;

                    }

                    break;

                case "B":
                    // Category B is keyed first by service kind and then by a three-digit CB code,
                    // so the same CB code can get different lists under different service kinds.
                    switch (str서비스구분)
                    {
                        case "5":
                            switch (strCB코드)
                            {
                                case "081":
                                    // Under service kind "5", 인증서조회 is listed first: "081" gives
                                    // ["2","1","3"] and "005" gives ["2","1"].
                                    arrList = (string.Join(",", ActiveX) + "," + string.Join(",", 일반) + "," + string.Join(",", NXKEY)).Split(','); break;
                                case "005":
                                    arrList = (string.Join(",", ActiveX) + "," + string.Join(",", 일반)).Split(','); break;
                            }
                            break;
                        case "4":
                            switch (strCB코드)
                            {
                                // Under service kind "4", "048" and "089" get 아이디조회 and 인증서조회, the
                                // twelve codes below get 인증서조회 and 빠른조회, and the last seven get
                                // all three.
                                case "048":
                                case "089":
                                    arrList = (string.Join(",", 일반) + "," + string.Join(",", ActiveX)).Split(','); break;
                                case "023":
                                case "011":
                                case "004":
                                case "003":
                                case "027":
                                case "071":
                                case "039":
                                case "034":
                                case "007":
                                case "037":
                                case "035":
                                case "002":
                                    // Example: ("B", "4", "023") yields ["2","3"].
                                    arrList = (string.Join(",", ActiveX) + "," + string.Join(",", NXKEY)).Split(','); break;
                                case "088":
                                case "020":
                                case "005":
                                case "081":
                                case "031":
                                case "045":
                                case "032":
                                    // Example: ("B", "4", "081") yields ["1","2","3"], a different
                                    // order from the ["2","1","3"] it gets under service kind "5".
                                    arrList = (string.Join(",", 일반) + "," + string.Join(",", ActiveX) + "," + string.Join(",", NXKEY)).Split(','); break;
                            }
                            break;
                        case "1":
                            // Service kind "1" differs from "4" for several codes: "027" moves to
                            // 아이디조회 plus 인증서조회, while "023", "011", "004" and "037" move to all
                            // three kinds.
                            switch (strCB코드)
                            {
                                case "027":
                                case "048":
                                case "089":
                                    arrList = (string.Join(",", 일반) + "," + string.Join(",", ActiveX)).Split(','); break;
                                case "003":
                                case "071":
                                case "039":
                                case "034":
                                case "002":
                                case "007":
                                case "035":
                                    // "002", "003", "007", "034", "035", "039" and "071" keep
                                    // 인증서조회 plus 빠른조회 under both service kinds "1" and "4".
                                    arrList = (string.Join(",", ActiveX) + "," + string.Join(",", NXKEY)).Split(','); break;
                                case "020":
                                case "088":
                                case "023":
                                case "011":
                                case "005":
                                case "004":
                                case "081":
                                case "031":
                                case "045":
                                case "032":
                                case "037":
                                    arrList = (string.Join(",", 일반) + "," + string.Join(",", ActiveX) + "," + string.Join(",", NXKEY)).Split(','); break;
                            }
                            break;
                        default:
                            // Any other service kind under B offers all three of 아이디조회, 인증서조회 and
                            // 빠른조회, whatever the CB code.
                            arrList = (string.Join(",", 일반) + "," + string.Join(",", ActiveX) + "," + string.Join(",", NXKEY)).Split(','); break;

                    }
                    break;

                case "N": //국세외수입
                    // Category N is the only place 간편인증 and 세션인증 are offered; "75" gets all five
                    // kinds in code order, ["1","2","3","4","5"].
                    switch (strCB코드)
                    {
                        case "75": arrList = (string.Join(",", 일반) + "," + string.Join(",", ActiveX) + "," + string.Join(",", NXKEY) + "," + string.Join(",", 간편) + "," + string.Join(",", 세션)).Split(','); break;
                        // "71" and "77", like "75" and "T2", are among the CB codes that 인증서구분
                        // accepts for certificate lists under 아이디조회.
                        case "71": arrList = (string.Join(",", 일반) + "," + string.Join(",", ActiveX)).Split(','); break;
                        // "73" skips 빠른조회, giving ["1","2","4","5"].
                        case "73": arrList = (string.Join(",", 일반) + "," + string.Join(",", ActiveX) + "," + string.Join(",", 간편) + "," + string.Join(",", 세션)).Split(','); break;
                        case "77": arrList = (string.Join(",", 일반) + "," + string.Join(",", ActiveX) + "," + string.Join(",", NXKEY)).Split(','); break;
                        default:
                            break;
                    }
                    break;

                case "E": //지방세
                    // Category E: "81", "93" and "89" get 아이디조회 and 빠른조회, the six codes below get
                    // 빠른조회 only, "92" gets 인증서조회 and 빠른조회, and any other code gets 아이디조회 alone.
                    switch (strCB코드)
                    {
                        case "81":
                        case "93":
                        case "89":
                            // Example: ("E", any, "81") yields ["1","3"].
                            arrList = (string.Join(",", 일반) + "," + string.Join(",", NXKEY)).Split(','); break;
                        case "82":
                        case "84":
                        case "86":
                        case "88":
                        case "91":
                        case "94":
                            arrList = NXKEY; break;
                        case "92":
                            arrList = (string.Join(",", ActiveX) + "," + string.Join(",", NXKEY)).Split(','); break;
                        default: arrList = 일반; break;
                        
                    }
                    break;

                case "T": //통관
                    // Category T: "T1" and "T8" get 아이디조회, "T2" adds 인증서조회, "T3" to "T7" get 빠른조회,
                    // and unknown T codes fall back to 아이디조회.
                    switch (strCB코드)
                    {
                        case "T1":
                        case "T8": arrList = 일반; break;
                        // "T2" is one of the four CB codes for which 인증서구분 lists stored
                        // certificates under 아이디조회.
                        case "T2": arrList = (string.Join(",", 일반) + "," + string.Join(",", ActiveX)).Split(','); break;
                        case "T3":
                        case "T4":
                        case "T5":
                        case "T6":
                        case "T7": arrList = NXKEY; break;
                        default: arrList = 일반; break;
                    }
                    break;
                case "S": //사회보험
                    // Every S case, the default included, yields 아이디조회, so the CB code has no
                    // effect on the result for category S.
                    switch (strCB코드)
                    {
                        case "S1": arrList = 일반; break;
                        case "S2": arrList = 일반; break;
                        case "S3": arrList = 일반; break;
                        case "S4": arrList = 일반; break;
                        case "S5": arrList = 일반; break;
                        case "S6": arrList = 일반; break;
                        case "S7": arrList = 일반; break;
                        case "S8": arrList = 일반; break;
                        default: arrList = 일반; break;
                    }
                    break;

                case "G": //국세납부
                    // Category G mixes two-character codes starting with G and A; unlisted codes
                    // get all three of 아이디조회, 인증서조회 and 빠른조회.
                    switch (strCB코드)
                    {
                        case "G9":
                        case "A1":
                        case "A3":
                        case "A4":
                            arrList = NXKEY; break;
                        case "G4":
                        case "G6":
                            // Example: ("G", any, "G4") yields ["2","3"], while "G7" yields
                            // ["1","2"].
                            arrList = (string.Join(",", ActiveX) + "," + string.Join(",", NXKEY)).Split(','); break;
                        case "G7":
                            arrList = (string.Join(",", 일반) + "," + string.Join(",", ActiveX)).Split(','); break;
                        case "G2":
                        case "G5":
                        case "G8":
                        case "A2":
                            // These codes get 인증서조회 alone.
                            arrList = ActiveX; break;
                        case "G3":
                            arrList = 일반; break;
                        default:
                            arrList = (string.Join(",", 일반) + "," + string.Join(",", ActiveX) + "," + string.Join(",", NXKEY)).Split(','); break;
                    }
                    break;

                default:
                    // Unknown categories, null included, receive ["1","2","3"].
                    arrList = (string.Join(",", 일반) + "," + string.Join(",", ActiveX) + "," + string.Join(",", NXKEY)).Split(',');
                    break;
            }

            // The list is built from the array, so each call returns its own instance; for a
            // single-group branch it copies that group's array.
            List<string> lst = new List<string>(arrList);

            return lst;
        }

        /// <summary>
        /// List CODE NM 가져오기
        /// </summary>
        public static List<string> ListNM(string strCB구분, string str서비스구분, string strCB코드)
        {
            // Mirrors ListCode branch for branch, returning names instead of codes; any change to
            // one tree must be repeated in the other to keep the two lists index-aligned.
            string[] arrList = null;

            // Names are obtained through Name so they match what Code converts back; none contains
            // a comma, which the join and split below rely on.
            string[] l일반 = { Name(조회구분.아이디조회) };
            string[] lActiveX = { Name(조회구분.인증서조회) };
            string[] lNXKEY = { Name(조회구분.빠른조회) };
            string[] l간편 = { Name(조회구분.간편인증) };
            string[] l세션 = { Name(조회구분.세션인증) };

            // Uses the same category dispatch as ListCode; unknown categories reach the default at
            // the bottom.
            switch (strCB구분)
            {
                case "C": //납세자(사업자) 
                    switch (strCB코드)
                    {
                        case "19":
                            arrList = (string.Join(",", l일반) + "," + string.Join(",", lActiveX)).Split(','); break;
                        case "30":
                        case "33":
                            arrList = lNXKEY; break;
                        case "32":
                            // Example: ("C", any, "32") yields ["빠른조회", "인증서조회"], the names of
                            // ListCode's ["3","2"].
                            arrList = (string.Join(",", lNXKEY) + "," + string.Join(",", lActiveX)).Split(','); break;
                        case "31":
                            arrList = lActiveX; break;
                        case "26":
                            // For "26" the names also depend on the service kind: "1" gives 아이디조회
                            // and "2" gives 인증서조회.
                            switch (str서비스구분)
                            {
                                case "1":
                                    arrList = l일반; break;
                                case "2":
                                    arrList = lActiveX; break;
                            }
                            break;
                        default:
                            // Other C codes give 아이디조회 alone.
                            arrList = l일반; break;

                    }
                    break;

                case "B":
                    switch (str서비스구분)
                    {
                        case "5":
                            switch (strCB코드)
                            {
                                case "081":
                                    // Keeps the same order as ListCode for "081": 인증서조회 first,
                                    // then 아이디조회, then 빠른조회.
                                    arrList = (string.Join(",", lActiveX) + "," + string.Join(",", l일반) + "," + string.Join(",", lNXKEY)).Split(','); break;
                                case "005":
                                    arrList = (string.Join(",", lActiveX) + "," + string.Join(",", l일반)).Split(','); break;
                            }
                            break;
                        case "4":
                            switch (strCB코드)
                            {
                                case "048":
                                case "089":
                                    arrList = (string.Join(",", l일반) + "," + string.Join(",", lActiveX)).Split(','); break;
                                case "023":
                                case "011":
                                case "004":
                                case "003":
                                case "027":
                                case "071":
                                case "039":
                                case "034":
                                case "007":
                                case "037":
                                case "035":
                                case "002":
                                    // Example: ("B", "4", "002") yields ["인증서조회", "빠른조회"].
                                    arrList = (string.Join(",", lActiveX) + "," + string.Join(",", lNXKEY)).Split(','); break;
                                case "088":
                                case "020":
                                case "005":
                                case "081":
                                case "031":
                                case "045":
                                case "032":
                                    arrList = (string.Join(",", l일반) + "," + string.Join(",", lActiveX) + "," + string.Join(",", lNXKEY)).Split(','); break;
                            }
                            break;
                        // As in ListCode, service kind "1" groups "027", "023", "011", "004" and
                        // "037" differently from service kind "4".
                        case "1":
                            switch (strCB코드)
                            {
                                case "027":
                                case "048":
                                case "089":
                                    arrList = (string.Join(",", l일반) + "," + string.Join(",", lActiveX)).Split(','); break;
                                case "003":
                                case "071":
                                case "039":
                                case "034":
                                case "002":
                                case "007":
                                case "035":
                                    arrList = (string.Join(",", lActiveX) + "," + string.Join(",", lNXKEY)).Split(','); break;
                                case "020":
                                case "088":
                                case "023":
                                case "011":
                                case "005":
                                case "004":
                                case "081":
                                case "031":
                                case "045":
                                case "032":
                                case "037":
                                    arrList = (string.Join(",", l일반) + "," + string.Join(",", lActiveX) + "," + string.Join(",", lNXKEY)).Split(','); break;
                            }
                            break;
                        default:
                            // Other service kinds under B get all three names.
                            arrList = (string.Join(",", l일반) + "," + string.Join(",", lActiveX) + "," + string.Join(",", lNXKEY)).Split(','); break;

                    }
                    break;

                case "N": //국세외수입
                    switch (strCB코드)
                    {
                        case "75":
                            // Example: ("N", any, "75") yields the five names in code order,
                            // ending with 간편인증 and 세션인증.
                            arrList = (string.Join(",", l일반) + "," + string.Join(",", lActiveX) + "," + string.Join(",", lNXKEY) + "," + string.Join(",", l간편) + "," + string.Join(",", l세션)).Split(','); break;
                        case "71":
                            arrList = (string.Join(",", l일반) + "," + string.Join(",", lActiveX)).Split(','); break;
                        case "73":
                            arrList = (string.Join(",", l일반) + "," + string.Join(",", lActiveX) + "," + string.Join(",", l간편) + "," + string.Join(",", l세션)).Split(','); break;
                        case "77":
                            arrList = (string.Join(",", l일반) + "," + string.Join(",", lActiveX) + "," + string.Join(",", lNXKEY)).Split(','); break;
                        default:
                            break;
                    }
                    break;

                case "E": //지방세
                    switch (strCB코드)
                    {
                        case "81":
                        case "93":
                        case "89":
                            arrList = (string.Join(",", l일반) + "," + string.Join(",", lNXKEY)).Split(','); break; //일반, NXKEY
                        case "82":
                        case "84":
                        case "86":
                        case "88":
                        case "91":
                        case "94":
                            arrList = lNXKEY; break;
                        case "92":
                            // Example: ("E", any, "92") yields ["인증서조회", "빠른조회"].
                            arrList = (string.Join(",", lActiveX) + "," + string.Join(",", lNXKEY)).Split(','); break;
                        default: arrList = l일반; break;
                        
                    }
                    break;
                case "T": //통관
                    switch (strCB코드)
                    {
                        case "T1":
                        case "T8": arrList = l일반; break;
                        // "T2" pairs 아이디조회 with 인증서조회, as in ListCode.
                        case "T2": arrList = (string.Join(",", l일반) + "," + string.Join(",", lActiveX)).Split(','); break;
                        case "T3":
                        case "T4":
                        case "T5":
                        case "T6":
                        case "T7": arrList = lNXKEY; break;
                        default: arrList = l일반; break;
                    }
                    break;
                case "S": //사회보험
                    switch (strCB코드)
                    {
                        // As in ListCode, every S code maps to 아이디조회.
                        case "S1": arrList = l일반; break;
                        case "S2": arrList = l일반; break;
                        case "S3": arrList = l일반; break;
                        case "S4": arrList = l일반; break;
                        case "S5": arrList = l일반; break;
                        case "S6": arrList = l일반; break;
                        case "S7": arrList = l일반; break;
                        case "S8": arrList = l일반; break;
                        default: arrList = l일반; break;
                    }
                    break;
                case "G": //국세납부
                    switch (strCB코드)
                    {
                        case "G9":
                        case "A1":
                        case "A3":
                        case "A4":
                            arrList = lNXKEY; break;
                        case "G4":
                        case "G6":
                            // Uses the same G groupings as ListCode; for example "G6" yields
                            // ["인증서조회", "빠른조회"].
                            arrList = (string.Join(",", lActiveX) + "," + string.Join(",", lNXKEY)).Split(','); break;
                        case "G7":
                            arrList = (string.Join(",", l일반) + "," + string.Join(",", lActiveX)).Split(','); break;
                        case "G2":
                        case "G5":
                        case "G8":
                        case "A2":
                            arrList = lActiveX; break;
                        case "G3":
                            arrList = l일반; break;
                        default:
                            // Unlisted G codes get all three names.
                            arrList = (string.Join(",", l일반) + "," + string.Join(",", lActiveX) + "," + string.Join(",", lNXKEY)).Split(','); break;
                    }
                    break;
                default:
                    // Unknown categories get the names of ["1","2","3"], matching ListCode's
                    // default.
                    arrList = (string.Join(",", l일반) + "," + string.Join(",", lActiveX) + "," + string.Join(",", lNXKEY)).Split(',');
                    break;
            }

            // Each call returns a new list, so callers can change it without affecting later
            // calls.
            List<string> lst = new List<string>(arrList);

            return lst;
        }
    }
}
