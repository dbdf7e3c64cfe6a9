/*
 * Builds a fixed, hard-coded catalogue of progress records, each a single string that joins a 진행상황
 * status name with a slash-separated key such as "/C/3/04/11". The one static method creates a new
 * list on every call, appends every entry in a fixed order and returns it, so nothing is shared
 * between calls and the caller owns the result. The nested 진행상황 enum supplies the status text.
 * Because the strings are built from member names, the enum and the list must stay in step. No
 * input is read, so the output depends only on this code.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Web.Security;

using System.Runtime.Remoting;

using System.Drawing.Imaging;
using System.Security.Cryptography;


namespace Melralia.BravoVex.Scraping
{
    /// <summary>
    /// The class has no fields or instance members; everything goes through the static method and
    /// the nested enum, so code outside refers to the status type as 거래내역리스트.진행상황.
    /// </summary>
    public sealed class 거래내역리스트
    {
        /// <summary>
        /// Returns the catalogue as a flat list in insertion order. Any caller that reads entries
        /// by position depends on that order, while a caller that searches by key text does not.
        /// Each call allocates and fills a fresh list, so changes a caller makes to the result
        /// never show up in later calls. The method takes no arguments and reads no outside state.
        /// </summary>
        public static List<String> totalList()
        {
            // The list starts empty and grows as entries are appended, so the final count is
            // simply the number of Add calls below.
            List<String> resultList = new List<string>();

            //은행거래
            //C.원장
            //C_국민
            resultList.Add(진행상황.완료 + "/C/3/04/11");
            // Adding an enum value to a string calls its ToString, which yields the member name,
            // so this entry becomes "완료/C/3/04/14". Splitting it on '/' gives five parts: the
            // status name, "C", "3", "04" and "14". Enum.Parse on the first part turns it back
            // into 진행상황.완료. The third part keeps its leading zero because it is text, not a
            // number.
            resultList.Add(진행상황.완료 + "/C/3/04/14");
            resultList.Add(진행상황.사이트없음 + "/C/3/04/15");

            resultList.Add(진행상황.완료 + "/C/3/05/11");
            resultList.Add(진행상황.사이트없음 + "/C/3/05/14");
            resultList.Add(진행상황.완료 + "/C/3/05/15");

            resultList.Add(진행상황.완료 + "/C/3/13/11");
            resultList.Add(진행상황.완료 + "/C/3/13/14");
            resultList.Add(진행상황.완료 + "/C/3/13/15");

            resultList.Add(진행상황.완료 + "/C/3/03/11");
            resultList.Add(진행상황.사이트없음 + "/C/3/03/14");
            resultList.Add(진행상황.완료 + "/C/3/03/15");

            resultList.Add(진행상황.완료 + "/C/3/12/11");
            resultList.Add(진행상황.사이트없음 + "/C/3/12/14");
            resultList.Add(진행상황.완료 + "/C/3/12/15");

            resultList.Add(진행상황.완료 + "/C/3/11/11");
            resultList.Add(진행상황.완료 + "/C/3/11/14");
            resultList.Add(진행상황.완료 + "/C/3/11/15");

            resultList.Add(진행상황.완료 + "/C/3/01/11");
            resultList.Add(진행상황.완료 + "/C/3/01/14");
            resultList.Add(진행상황.사이트없음 + "/C/3/01/15");

            resultList.Add(진행상황.완료 + "/C/3/19/11");
            resultList.Add(진행상황.완료 + "/C/3/19/14");
            resultList.Add(진행상황.사이트없음 + "/C/3/19/15");
            //C_기업
            resultList.Add(진행상황.개발불가 + "/C/3/26/11");
            // Every entry in this group carries the same status, and the keys end in 11, 14 and 15
            // like the groups above. Changing the status for the whole group means editing all
            // three lines.
            resultList.Add(진행상황.개발불가 + "/C/3/26/14");
            resultList.Add(진행상황.개발불가 + "/C/3/26/15");
            //C_신한
            resultList.Add(진행상황.사이트없음 + "/C/3/21/11");
            resultList.Add(진행상황.사이트없음 + "/C/3/21/14");
            resultList.Add(진행상황.사이트없음 + "/C/3/21/15");
            //C_카카오
            resultList.Add(진행상황.사이트없음 + "/C/3/28/11");
            resultList.Add(진행상황.사이트없음 + "/C/3/28/14");
            resultList.Add(진행상황.사이트없음 + "/C/3/28/15");

            //카드사
            //D.카드사
            //D_국민
            resultList.Add(진행상황.완료 + "/C/2/01/11");
            // In this "/C/2" block the final parts are listed as 11, 13, 12, which is not
            // ascending. The list keeps exactly this sequence, so a positional reader sees 13
            // before 12.
            resultList.Add(진행상황.완료 + "/C/2/01/13");
            resultList.Add(진행상황.완료 + "/C/2/01/12");

            resultList.Add(진행상황.완료 + "/C/2/03/11");
            resultList.Add(진행상황.완료 + "/C/2/03/13");
            resultList.Add(진행상황.완료 + "/C/2/03/12");

            resultList.Add(진행상황.완료 + "/C/2/21/11");
            resultList.Add(진행상황.완료 + "/C/2/21/13");
            resultList.Add(진행상황.완료 + "/C/2/21/12");

            resultList.Add(진행상황.완료 + "/C/2/13/11");
            // Entries in one group can carry different statuses. Here the middle key gets 사이트없음
            // while its neighbours are 완료, so status is set per key, not per group.
            resultList.Add(진행상황.사이트없음 + "/C/2/13/13");
            resultList.Add(진행상황.완료 + "/C/2/13/12");

            resultList.Add(진행상황.완료 + "/C/2/12/11");
            resultList.Add(진행상황.사이트없음 + "/C/2/12/13");
            resultList.Add(진행상황.완료 + "/C/2/12/12");

            resultList.Add(진행상황.완료 + "/C/2/05/11");
            resultList.Add(진행상황.완료 + "/C/2/05/13");
            resultList.Add(진행상황.완료 + "/C/2/05/12");

            resultList.Add(진행상황.완료 + "/C/2/04/11");
            resultList.Add(진행상황.완료 + "/C/2/04/13");
            resultList.Add(진행상황.완료 + "/C/2/04/12");
            //D_신한
            resultList.Add(진행상황.완료 + "/C/2/28/11");
            resultList.Add(진행상황.사이트없음 + "/C/2/28/13");
            resultList.Add(진행상황.완료 + "/C/2/28/12");
            //D_현대
            resultList.Add(진행상황.완료 + "/C/2/11/11");
            resultList.Add(진행상황.사이트없음 + "/C/2/11/13");
            resultList.Add(진행상황.완료 + "/C/2/11/12");
            //D_롯데
            resultList.Add(진행상황.완료 + "/C/2/19/11");
            resultList.Add(진행상황.사이트없음 + "/C/2/19/13");
            resultList.Add(진행상황.완료 + "/C/2/19/12");
            //D_우리
            resultList.Add(진행상황.개발불가 + "/C/2/26/11");
            resultList.Add(진행상황.개발불가 + "/C/2/26/13");
            resultList.Add(진행상황.개발불가 + "/C/2/26/12");

            //E.전송상태
            //E_국민
            resultList.Add(진행상황.완료 + "/C/1/03/11");
            // Groups in the "/C/1" block have only two final parts, 11 and 12, so a consumer
            // cannot assume every group has three entries.
            resultList.Add(진행상황.완료 + "/C/1/03/12");

            resultList.Add(진행상황.완료 + "/C/1/11/11");
            resultList.Add(진행상황.완료 + "/C/1/11/12");

            resultList.Add(진행상황.완료 + "/C/1/13/11");
            resultList.Add(진행상황.완료 + "/C/1/13/12");

            resultList.Add(진행상황.완료 + "/C/1/05/11");
            resultList.Add(진행상황.완료 + "/C/1/05/12");

            resultList.Add(진행상황.완료 + "/C/1/21/11");
            resultList.Add(진행상황.완료 + "/C/1/21/12");

            resultList.Add(진행상황.완료 + "/C/1/12/11");
            resultList.Add(진행상황.완료 + "/C/1/12/12");

            resultList.Add(진행상황.완료 + "/C/1/04/11");
            resultList.Add(진행상황.완료 + "/C/1/04/12");

            resultList.Add(진행상황.완료 + "/C/1/01/11");
            resultList.Add(진행상황.완료 + "/C/1/01/12");

            // This entry reads "진행/C/1/28/12". Code that matches on status text must expect any
            // member name of 진행상황, not just 완료.
            resultList.Add(진행상황.진행 + "/C/1/28/11");
            resultList.Add(진행상황.진행 + "/C/1/28/12");

            resultList.Add(진행상황.개발불가 + "/C/1/26/11");
            resultList.Add(진행상황.개발불가 + "/C/1/26/12");

            resultList.Add(진행상황.개발불가 + "/C/1/19/11");
            resultList.Add(진행상황.개발불가 + "/C/1/19/12");

            //B조회
            //F.조회_B국민
            resultList.Add(진행상황.개발불가 + "/B/5/081/22");
            // From here the keys start with "B" and the third part has three digits, as in
            // "개발불가/B/5/081/21". The final parts run 22, 21, 23 in that order.
            resultList.Add(진행상황.개발불가 + "/B/5/081/21");
            resultList.Add(진행상황.개발불가 + "/B/5/081/23");

            resultList.Add(진행상황.사이트없음 + "/B/5/003/22");
            resultList.Add(진행상황.사이트없음 + "/B/5/003/21");
            resultList.Add(진행상황.사이트없음 + "/B/5/003/23");

            resultList.Add(진행상황.사이트없음 + "/B/5/004/22");
            resultList.Add(진행상황.사이트없음 + "/B/5/004/21");
            resultList.Add(진행상황.사이트없음 + "/B/5/004/23");

            resultList.Add(진행상황.사이트없음 + "/B/5/005/22");
            resultList.Add(진행상황.사이트없음 + "/B/5/005/21");
            resultList.Add(진행상황.사이트없음 + "/B/5/005/23");

            resultList.Add(진행상황.사이트없음 + "/B/5/011/22");
            resultList.Add(진행상황.사이트없음 + "/B/5/011/21");
            resultList.Add(진행상황.사이트없음 + "/B/5/011/23");

            resultList.Add(진행상황.개발불가 + "/B/5/023/22");
            resultList.Add(진행상황.개발불가 + "/B/5/023/21");
            resultList.Add(진행상황.개발불가 + "/B/5/023/23");

            resultList.Add(진행상황.사이트없음 + "/B/5/088/22");
            resultList.Add(진행상황.사이트없음 + "/B/5/088/21");
            resultList.Add(진행상황.사이트없음 + "/B/5/088/23");

            resultList.Add(진행상황.사이트없음 + "/B/5/020/22");
            resultList.Add(진행상황.사이트없음 + "/B/5/020/21");
            resultList.Add(진행상황.사이트없음 + "/B/5/020/23");

            // 정보누락 appears only in the four groups from here to the end of the "/B/5" block, and
            // each of their three keys is set to it.
            resultList.Add(진행상황.정보누락 + "/B/5/027/22");
            resultList.Add(진행상황.정보누락 + "/B/5/027/21");
            resultList.Add(진행상황.정보누락 + "/B/5/027/23");

            resultList.Add(진행상황.정보누락 + "/B/5/031/22");
            resultList.Add(진행상황.정보누락 + "/B/5/031/21");
            resultList.Add(진행상황.정보누락 + "/B/5/031/23");

            resultList.Add(진행상황.정보누락 + "/B/5/071/22");
            resultList.Add(진행상황.정보누락 + "/B/5/071/21");
            resultList.Add(진행상황.정보누락 + "/B/5/071/23");

            resultList.Add(진행상황.정보누락 + "/B/5/048/22");
            resultList.Add(진행상황.정보누락 + "/B/5/048/21");
            resultList.Add(진행상황.정보누락 + "/B/5/048/23");

            //G.조회_B신한
            resultList.Add(진행상황.완료 + "/B/4/081/22");
            // Under "/B/4" the same three-digit third parts recur as under "/B/5". A key is told
            // apart only by its full path, so a lookup must compare the whole text after the
            // status, not the third part alone.
            resultList.Add(진행상황.완료 + "/B/4/081/21");
            resultList.Add(진행상황.완료 + "/B/4/081/23");

            resultList.Add(진행상황.완료 + "/B/4/003/22");
            resultList.Add(진행상황.완료 + "/B/4/003/21");
            resultList.Add(진행상황.사이트없음 + "/B/4/003/23");

            resultList.Add(진행상황.완료 + "/B/4/004/22");
            resultList.Add(진행상황.완료 + "/B/4/004/21");
            resultList.Add(진행상황.사이트없음 + "/B/4/004/23");

            resultList.Add(진행상황.완료 + "/B/4/005/22");
            resultList.Add(진행상황.완료 + "/B/4/005/21");
            resultList.Add(진행상황.완료 + "/B/4/005/23");

            resultList.Add(진행상황.완료 + "/B/4/011/22");
            resultList.Add(진행상황.완료 + "/B/4/011/21");
            resultList.Add(진행상황.사이트없음 + "/B/4/011/23");

            resultList.Add(진행상황.완료 + "/B/4/023/22");
            resultList.Add(진행상황.완료 + "/B/4/023/21");
            resultList.Add(진행상황.사이트없음 + "/B/4/023/23");

            resultList.Add(진행상황.완료 + "/B/4/088/22");
            resultList.Add(진행상황.완료 + "/B/4/088/21");
            resultList.Add(진행상황.사이트없음 + "/B/4/088/23");

            resultList.Add(진행상황.완료 + "/B/4/020/22");
            resultList.Add(진행상황.완료 + "/B/4/020/21");
            resultList.Add(진행상황.완료 + "/B/4/020/23");

            resultList.Add(진행상황.완료 + "/B/4/027/22");
            resultList.Add(진행상황.완료 + "/B/4/027/21");
            resultList.Add(진행상황.사이트없음 + "/B/4/027/23");

            resultList.Add(진행상황.완료 + "/B/4/031/22");
            resultList.Add(진행상황.완료 + "/B/4/031/21");
            resultList.Add(진행상황.사이트없음 + "/B/4/031/23");

            resultList.Add(진행상황.일부완료 + "/B/4/071/22");
            resultList.Add(진행상황.일부완료 + "/B/4/071/21");
            // This is the only 대기 entry in the list, and the two lines above are the only 일부완료
            // entries. These two statuses therefore occur in this one group alone.
            resultList.Add(진행상황.대기 + "/B/4/071/23");

            resultList.Add(진행상황.완료 + "/B/4/048/22");
            resultList.Add(진행상황.완료 + "/B/4/048/21");
            resultList.Add(진행상황.사이트없음 + "/B/4/048/23");

            // From here to the end of this block each group has only the 22 and 21 keys, with no
            // 23. The number of entries per group varies across the list.
            resultList.Add(진행상황.완료 + "/B/4/039/22");
            resultList.Add(진행상황.완료 + "/B/4/039/21");

            resultList.Add(진행상황.완료 + "/B/4/034/22");
            resultList.Add(진행상황.완료 + "/B/4/034/21");

            resultList.Add(진행상황.완료 + "/B/4/032/22");
            resultList.Add(진행상황.완료 + "/B/4/032/21");

            resultList.Add(진행상황.완료 + "/B/4/002/22");
            resultList.Add(진행상황.완료 + "/B/4/002/21");

            resultList.Add(진행상황.완료 + "/B/4/045/22");
            resultList.Add(진행상황.완료 + "/B/4/045/21");

            resultList.Add(진행상황.완료 + "/B/4/007/22");
            resultList.Add(진행상황.완료 + "/B/4/007/21");

            resultList.Add(진행상황.완료 + "/B/4/037/22");
            resultList.Add(진행상황.완료 + "/B/4/037/21");

            resultList.Add(진행상황.완료 + "/B/4/035/22");
            resultList.Add(진행상황.완료 + "/B/4/035/21");

            //H_하나
            resultList.Add(진행상황.완료 + "/B/1/081/22");
            // The "/B/1" block repeats the third and final parts used under "/B/4" and differs
            // only in the second part. Its statuses are set key by key, independently of that
            // block.
            resultList.Add(진행상황.완료 + "/B/1/081/21");
            resultList.Add(진행상황.완료 + "/B/1/081/23");

            resultList.Add(진행상황.완료 + "/B/1/003/22");
            resultList.Add(진행상황.완료 + "/B/1/003/21");
            resultList.Add(진행상황.사이트없음 + "/B/1/003/23");

            resultList.Add(진행상황.완료 + "/B/1/004/22");
            resultList.Add(진행상황.완료 + "/B/1/004/21");
            resultList.Add(진행상황.완료 + "/B/1/004/23");

            resultList.Add(진행상황.완료 + "/B/1/005/22");
            resultList.Add(진행상황.완료 + "/B/1/005/21");
            resultList.Add(진행상황.완료 + "/B/1/005/23");

            resultList.Add(진행상황.완료 + "/B/1/011/22");
            resultList.Add(진행상황.완료 + "/B/1/011/21");
            resultList.Add(진행상황.사이트없음 + "/B/1/011/23");

            resultList.Add(진행상황.완료 + "/B/1/023/22");
            resultList.Add(진행상황.완료 + "/B/1/023/21");
            resultList.Add(진행상황.완료 + "/B/1/023/23");

            resultList.Add(진행상황.완료 + "/B/1/088/22");
            resultList.Add(진행상황.완료 + "/B/1/088/21");
            resultList.Add(진행상황.완료 + "/B/1/088/23");

            resultList.Add(진행상황.완료 + "/B/1/020/22");
            resultList.Add(진행상황.완료 + "/B/1/020/21");
            resultList.Add(진행상황.완료 + "/B/1/020/23");

            resultList.Add(진행상황.개발불가 + "/B/1/027/22");
            resultList.Add(진행상황.개발불가 + "/B/1/027/21");
            resultList.Add(진행상황.개발불가 + "/B/1/027/23");

            resultList.Add(진행상황.개발불가 + "/B/1/031/22");
            resultList.Add(진행상황.개발불가 + "/B/1/031/21");
            resultList.Add(진행상황.사이트없음 + "/B/1/031/23");

            resultList.Add(진행상황.개발불가 + "/B/1/071/22");
            resultList.Add(진행상황.개발불가 + "/B/1/071/21");
            resultList.Add(진행상황.개발불가 + "/B/1/071/23");

            resultList.Add(진행상황.개발불가 + "/B/1/048/22");
            resultList.Add(진행상황.개발불가 + "/B/1/048/21");
            resultList.Add(진행상황.개발불가 + "/B/1/048/23");

            resultList.Add(진행상황.완료 + "/B/1/039/22");
            resultList.Add(진행상황.완료 + "/B/1/039/21");

            resultList.Add(진행상황.완료 + "/B/1/034/22");
            resultList.Add(진행상황.완료 + "/B/1/034/21");

            resultList.Add(진행상황.완료 + "/B/1/032/22");
            resultList.Add(진행상황.완료 + "/B/1/032/21");

            resultList.Add(진행상황.완료 + "/B/1/002/22");
            resultList.Add(진행상황.완료 + "/B/1/002/21");

            resultList.Add(진행상황.완료 + "/B/1/045/22");
            resultList.Add(진행상황.완료 + "/B/1/045/21");

            resultList.Add(진행상황.완료 + "/B/1/007/22");
            resultList.Add(진행상황.완료 + "/B/1/007/21");

            resultList.Add(진행상황.완료 + "/B/1/037/22");
            resultList.Add(진행상황.완료 + "/B/1/037/21");

            resultList.Add(진행상황.완료 + "/B/1/035/22");
            resultList.Add(진행상황.완료 + "/B/1/035/21");
            //I_신한
            resultList.Add(진행상황.완료 + "/N/7/71/711");
            // Keys under "N", and under "E" below, use a two-digit third part and a three-digit
            // final part, as in "완료/N/7/71/712". A parser must not assume the last part has a
            // fixed width across the list.
            resultList.Add(진행상황.완료 + "/N/7/71/712");
            resultList.Add(진행상황.완료 + "/N/7/71/713");

            resultList.Add(진행상황.완료 + "/N/7/73/731");
            resultList.Add(진행상황.완료 + "/N/7/73/732");
            resultList.Add(진행상황.완료 + "/N/7/73/733");
            resultList.Add(진행상황.완료 + "/N/7/73/734");
            resultList.Add(진행상황.완료 + "/N/7/73/735");
            resultList.Add(진행상황.완료 + "/N/7/73/736");
            resultList.Add(진행상황.완료 + "/N/7/73/737");

            // Every entry in this group is 진행. The final parts run 751 to 761 and then jump to
            // 771, 772 and 773, so the sequence has gaps and cannot be regenerated by counting.
            resultList.Add(진행상황.진행 + "/N/7/75/751");
            resultList.Add(진행상황.진행 + "/N/7/75/752");
            resultList.Add(진행상황.진행 + "/N/7/75/753");
            resultList.Add(진행상황.진행 + "/N/7/75/754");
            resultList.Add(진행상황.진행 + "/N/7/75/755");
            resultList.Add(진행상황.진행 + "/N/7/75/756");
            resultList.Add(진행상황.진행 + "/N/7/75/757");
            resultList.Add(진행상황.진행 + "/N/7/75/758");
            resultList.Add(진행상황.진행 + "/N/7/75/759");
            resultList.Add(진행상황.진행 + "/N/7/75/760");
            resultList.Add(진행상황.진행 + "/N/7/75/761");
            resultList.Add(진행상황.진행 + "/N/7/75/771");
            resultList.Add(진행상황.진행 + "/N/7/75/772");
            resultList.Add(진행상황.진행 + "/N/7/75/773");
            //J_기업
            resultList.Add(진행상황.완료 + "/E/7/81/811");
            // The last block starts with "E" and shares the second part "7" with the "N" block
            // above. Its final parts run 811 through 820 in steps of one.
            resultList.Add(진행상황.완료 + "/E/7/81/812");
            resultList.Add(진행상황.완료 + "/E/7/81/813");
            resultList.Add(진행상황.완료 + "/E/7/81/814");
            resultList.Add(진행상황.완료 + "/E/7/81/815");
            resultList.Add(진행상황.완료 + "/E/7/81/816");
            resultList.Add(진행상황.완료 + "/E/7/81/817");
            resultList.Add(진행상황.완료 + "/E/7/81/818");
            resultList.Add(진행상황.완료 + "/E/7/81/819");
            resultList.Add(진행상황.완료 + "/E/7/81/820");


            // The caller receives the list itself, not a copy. Because it is built fresh on each
            // call, changing it has no effect on later calls.
            return resultList;
        }

        /// <summary>
        /// The names of this enum's members become the first part of every entry. Renaming a member
        /// changes the text of all its entries. Reordering members changes only their integer
        /// values, which the entries never store.
        /// </summary>
        public enum 진행상황
        {
            /// <summary>
            /// In declaration order the underlying values run from 0 for 완료 to 6 for 정보누락, and all
            /// seven members are used in the list above.
            /// </summary>
            완료, 일부완료, 진행, 대기, 개발불가, 사이트없음, 정보누락
        };
    }
}
