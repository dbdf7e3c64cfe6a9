using System;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Fuzzy.Windows.UI.Configure;
using Melralia.Interface.Business;
using Melralia.Interface.Data;

namespace Melralia.SPlus.Dev3.Business.Config
{
    /// <summary>
    /// 로컬 컴퓨터에 각종 화면 설정 정보를 저장하는 도우미 클래스
    /// </summary>
    public class MyComputerConfig
    {
        /// <summary>
        /// 구성 정보
        /// </summary>
        public enum ConfigType
        {
            /// <summary>
            /// Item keys are the enum names obtained through ToString(), so renaming a member stops
            /// it from finding its stored setting.
            /// </summary>
            NONE = 0,
            /// <summary>
            /// 메뉴바 보기
            /// </summary>
            iPLUS전체메뉴보기 = 100,
            /// <summary>
            /// 전표자동완성기능
            /// </summary>
            전표자동완성기능 = 200,
            /// <summary>
            /// 거래처/적요복사 
            /// </summary>
            거래처및적요코드복사 = 300,
            /// <summary>
            /// 금액복사
            /// </summary>
            금액복사 = 400,
            /// <summary>
            /// 차대변자동변환
            /// </summary>
            차대변자동변환 = 500,
            /// <summary>
            /// 카드거래처복사
            /// </summary>
            카드거래처복사 = 600,
            /// <summary>
            /// 인쇄옵션
            /// </summary>
            인쇄옵션 = 700,
            /// <summary>
            /// 거래처복사
            /// </summary>
            거래처코드복사 = 800,
            /// <summary>
            /// 적요코드복사
            /// </summary>
            적요코드복사 = 900,
            /// <summary>
            /// 즐겨찾기
            /// </summary>
            즐겨찾기설정 = 1000,
            /// <summary>
            /// 회사명 잠금 여부
            /// </summary>
            회사명잠금 = 1100,
            /// <summary>
            /// 사업자번호 자동완성
            /// </summary>
            사업자번호자동완성기능 = 1200,
            /// <summary>
            /// 인쇄미리보기 폰트설정
            /// </summary>
            인쇄폰트설정 = 1300,
            /// <summary>
            /// 세무조정 시작탭 설정
            /// </summary>
            세무조정시작탭 = 1400,

            /// <summary>
            /// 금액 자동 정렬
            /// </summary>
            금액자동입력 = 1500,
        }

        #region - GetConfig()
        /// <summary>
        /// SydaZaFormConfiguration 객체를 반환
        /// </summary>
        /// <returns></returns>
        public static SydaZaFormConfiguration GetConfig()
        {
            return Util.GetConfig("SmartA_Local.config");
        }
        #endregion

        #region - GetFormItem()
        /// <summary>
        /// ConfigType에 불러올 FormItem 객체를 반환
        /// </summary>
        /// <param name="cfgType"></param>
        /// <returns></returns>
        public static DzFormItem GetFormItem(ConfigType cfgType)
        {
            SydaZaFormConfiguration config = GetConfig();

            return config.GetFormItem(cfgType.ToString());
        }
        #endregion

        #region - IsNullData()
        /// <summary>
        /// ConfigType에 해당하는 DataN을 가져와서 null 여부를 반환
        /// </summary>
        /// <param name="cfgType"></param>
        /// <param name="dataNumber"></param>
        /// <returns></returns>
        public static bool IsNullData(ConfigType cfgType, int dataNumber)
        {
            // Only Data1 to Data5 exist on a form item; any other number throws before the
            // configuration is read.
            if (dataNumber < 1 || dataNumber > 5)
                throw new IndexOutOfRangeException("Data1 ~ Data5 입니다.");

            DzFormItem item = GetFormItem(cfgType);

            string data = null;

            switch (dataNumber)
            {
                case (1):
                    data = item.Data1;
                    break;
                case (2):
                    data = item.Data2;
                    break;
                case (3):
                    data = item.Data3;
                    break;
                case (4):
                    data = item.Data4;
                    break;
                case (5):
                    data = item.Data5;
                    break;
            }

            // Reports only a null value, so an empty string counts as set, unlike GetFormItemData,
            // which passes the value through Util.Str.
            return (data == null);
        }

        /// <summary>
        /// ConfigType에 해당하는 Data1이 null 인지 여부를 반환
        /// </summary>
        /// <param name="cfgType"></param>
        public static bool IsNullData(ConfigType cfgType)
        {
            return IsNullData(cfgType, 1);
        }
        #endregion

        #region - GetFormItemData()
        /// <summary>
        /// ConfigType에 해당하는 DataN을 가져와서 반환
        /// </summary>
        /// <param name="cfgType"></param>
        /// <param name="dataNumber"></param>
        /// <returns></returns>
        public static string GetFormItemData(ConfigType cfgType, int dataNumber)
        {
            if (dataNumber < 1 || dataNumber > 5)
                throw new IndexOutOfRangeException("Data1 ~ Data5 입니다.");

            DzFormItem item = GetFormItem(cfgType);

            string data = string.Empty;

            switch (dataNumber)
            {
                case (1):
                    data = item.Data1;
                    break;
                case (2):
                    data = item.Data2;
                    break;
                case (3):
                    data = item.Data3;
                    break;
                case (4):
                    data = item.Data4;
                    break;
                case (5):
                    data = item.Data5;
                    break;
            }

            return Util.Str(data);
        }
        #endregion

        #region - GetInt() - ConfigType에 해당하는 Data1을 반환

        /// <summary>
        /// ConfigType에 해당하는 Data1을 반환
        /// </summary>
        /// <param name="cfgType">구성 타입</param>
        /// <returns></returns>
        public static int GetInt(ConfigType cfgType)
        {
            return Util.IntParse(GetFormItemData(cfgType, 1));
        }
        #endregion

        #region - GetString(MyComputerConfig.ConfigType cfgType) - ConfigType에 해당하는 Data1을 반환

        /// <summary>
        /// ConfigType에 해당하는 Data1을 반환
        /// </summary>
        /// <param name="cfgType">구성 타입</param>
        /// <returns></returns>
        public static string GetString(ConfigType cfgType)
        {
            return Util.Str(GetFormItemData(cfgType, 1));
        }
        #endregion

        #region - GetBoolean(MyComputerConfig.ConfigType cfgType) - ConfigType에 해당하는 Data1을 반환

        /// <summary>
        /// ConfigType에 해당하는 Data1을 반환
        /// </summary>
        /// <param name="cfgType">구성 타입</param>
        /// <returns></returns>
        public static bool GetBoolean(ConfigType cfgType)
        {
            // Only a stored "1" counts as true; empty or any other value reads as false.
            bool result = (Util.IntParse(GetFormItemData(cfgType, 1)) == 1);

            // A true combined copy setting is split into the separate trader-code and summary-code
            // copy settings, and the combined one is reset to false. Reading it therefore writes
            // the configuration three times, and a second read returns false.
            if (cfgType.ToString() == "거래처및적요코드복사" && result)
            {
                Set(ConfigType.거래처및적요코드복사, !result);
                Set(ConfigType.거래처코드복사, result);
                Set(ConfigType.적요코드복사, result);
            }

            return result;
        }

        #endregion

        #region - Set(MyComputerConfig.ConfigType cfgType, string value) - ConfigType에 해당하는 Data1에 value를 셋팅
        /// <summary>
        /// ConfigType에 해당하는 Data1에 value를 셋팅
        /// </summary>
        /// <param name="cfgType"></param>
        /// <param name="value"></param>
        public static void Set(ConfigType cfgType, string value)
        {
            // Each call loads the file again and writes it back at once, so every Set makes its
            // own write.
            SydaZaFormConfiguration config = GetConfig();
            DzFormItem item = config.GetFormItem(cfgType.ToString());
            item.Data1 = Util.Str(value);
            config.Write();
        }
        #endregion

        #region - Set(MyComputerConfig.ConfigType cfgType, bool value) - ConfigType에 해당하는 Data1에 value를 셋팅
        /// <summary>
        /// ConfigType에 해당하는 Data1에 value를 셋팅
        /// </summary>
        /// <param name="cfgType"></param>
        /// <param name="value"></param>
        public static void Set(ConfigType cfgType, bool value)
        {
            Set(cfgType, value ? "1" : "0");
        }

        /// <summary>
        /// ConfigType에 해당하는 Data1에 value를 셋팅
        /// </summary>
        /// <param name="cfgType"></param>
        /// <param name="value"></param>
        public static void Set(ConfigType cfgType, int value)
        {
            Set(cfgType, value.ToString());
        }
        #endregion
    }

}
