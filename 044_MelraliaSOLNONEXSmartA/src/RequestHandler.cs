using System;
using System.Collections.Generic;
using System.Data;

namespace Melralia.SOLNONEX.SmartA
{
    /**
     * @brief 오토메이션 요청 핸들러 추상 클래스
     * @version 1.0
     * @date 2021-07-26
     */
    [Serializable()]
    abstract class RequestHandler
    {
        /**
        * @brief 오토메이션 요청 폼
        **/
        public AutoHomtaxForm AutoHomtaxForm { get; set; }

        /**
         * @brief 오토메이션 요청 핸들러
         **/
        public StateHandler StateHandler { get; set; }

        /**
         * @brief IMainWindow Handle 조회
         **/
        public IntPtr WindowHandle
        {
            get
            {
                if (this.AutoHomtaxForm == null)
                {
                    // With no form attached, callers get a zero handle instead of a null reference
                    // error.
                    return IntPtr.Zero;
                }

                return this.AutoHomtaxForm.Handle;
            }
        }

        /**
         * @brief AutoState 에 전송할 데이터 튜플 생성
         * @param key tuple에 전송할 key
         * @param data tuple에 전송할 데이터 객체
         **/
        protected Tuple<string, object> Data(string key, object data)
        {

            // Pairs a column name with its value for TupleToDataTale and StateHandler.Send.
            return new Tuple<string, object>(key, data);
        }

        /**
         * @brief 오토메이션 요청 전 state param을 datatale 형식 변환
         * @brief autohomtax-p 쪽 IF 매핑시 활용
         * @param datas 요청에 전달되는 파라미터
         **/
        public DataTable TupleToDataTale(List<Tuple<string, object>> datas)
        {

            DataTable table = new DataTable("data");
            foreach (var item in datas)
            {

                // The column type follows the value's runtime type, and a null value gets a string
                // column. A repeated key makes Columns.Add throw.
                table.Columns.Add(item.Item1, item.Item2 == null ? typeof(string) : item.Item2.GetType());
            }

            DataRow dr = table.NewRow();
            foreach (var item in datas)
            {

                dr[item.Item1] = item.Item2;
            }
            // The table always holds exactly one row, containing every value.
            table.Rows.Add(dr);
            return table;
        }
    }
}
