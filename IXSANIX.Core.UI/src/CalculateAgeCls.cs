using System; // DateTime

namespace IXSANIX.Core.UI
{
    public static class CalculateAgeCls
    {
        #region GetAgeString

        /// <summary>
        /// Expects "Y-M-D" as made by GetAgeString's default format and keeps only the largest
        /// nonzero unit. Example: "0-0-15" gives "2" and "W"; "0-0-0" gives "0" and "D". Fewer than
        /// three parts throws on indexing.
        /// </summary>
        public static void ParseAgeAndUnit(string strFormatAge, out string strAge, out string strAgeUnit, bool bIsOpposite)
        {
            string[] value = strFormatAge.Split('-');

            int iYear = Convert.ToInt32(value[0]);
            int iMonth = Convert.ToInt32(value[1]);
            int iDay = Convert.ToInt32(value[2]);


            if (iYear > 0)
            {
                strAge = iYear.ToString();
                strAgeUnit = "Y";
            }
            else if (iMonth > 0)
            {
                strAge = iMonth.ToString();
                strAgeUnit = "M";
            }
            else if (iDay >= 7)
            {
                // Integer division drops leftover days, so 13 days shows as 1 week.
                int iWeek = iDay / 7;
                strAge = iWeek.ToString();
                strAgeUnit = "W";
            }
            else
            {
                strAge = iDay.ToString();
                strAgeUnit = "D";
            }

            // The minus sign is only prefixed to the text; the number itself is unchanged.
            if (bIsOpposite)
            {
                strAge = string.Format("-{0}", strAge);
            }
        }

        /// <summary>
        /// 두 날을 기준으로 나이를 계산하는 메소드
        /// 지금 날을 기준으로 반환시킴
        /// </summary>
        /// <param name="p_FirstDateTime">비교하는 첫 번째 날</param>
        /// <returns>0-0-0 의 문자열 방식으로 반환</returns>
        public static string GetAgeString(DateTime p_FirstDateTime)
        {
            return CalculateAgeString(p_FirstDateTime, DateTime.Now, null);
        }

        /// <summary>
        /// 두 날을 기준으로 나이를 계산하는 메소드
        /// 지금 날을 기준으로 반환시킴
        /// </summary>
        /// <param name="p_FirstDateTime">비교하는 첫 번째 날</param>
        /// <param name="p_ReturnFormat">반환시키는 형태를 "{0}살{1}개월{2}일" 과 같은 형태로 입력 가능</param>
        /// <returns>0-0-0 의 문자열 방식으로 반환</returns>
        public static string GetAgeString(DateTime p_FirstDateTime, string p_ReturnFormat)
        {
            return CalculateAgeString(p_FirstDateTime, DateTime.Now, p_ReturnFormat);
        }

        /// <summary>
        /// 두 날을 기준으로 나이를 계산하는 메소드
        /// 두 날 상관없이 반환시킴
        /// </summary>
        /// <param name="p_FirstDateTime">비교하는 첫 번째 날</param>
        /// <param name="p_SecondDateTime">비교하는 두 번째 날</param>
        /// <returns>0-0-0 의 문자열 방식으로 반환</returns>
        public static string GetAgeString(DateTime p_FirstDateTime, DateTime p_SecondDateTime)
        {
            return CalculateAgeString(p_FirstDateTime, p_SecondDateTime, null);
        }

        /// <summary>
        /// 두 날을 기준으로 나이를 계산하는 메소드
        /// 두 날 상관이 없이 반환시킴
        /// </summary>
        /// <param name="p_FirstDateTime">비교하는 첫 번째 날</param>
        /// <param name="p_SecondDateTime">비교하는 두 번째 날</param>
        /// <param name="p_ReturnFormat">반환시키는 형태를 "{0}살{1}개월{2}일" 과 같은 형태로 입력 가능</param>
        /// <returns>0-0-0 의 문자열 방식으로 반환</returns>
        public static string GetAgeString(DateTime p_FirstDateTime, DateTime p_SecondDateTime, string p_ReturnFormat)
        {
            return CalculateAgeString(p_FirstDateTime, p_SecondDateTime, p_ReturnFormat);
        }

        private static string CalculateAgeString(DateTime p_FirstDateTime, DateTime p_SecondDateTime, string p_ReturnFormat)
        {
            // The dates are swapped so the earlier one is always first, so the result never
            // depends on argument order and is never negative.
            if (DateTime.Compare(p_FirstDateTime, p_SecondDateTime) > 0)
            {
                DateTime tmpDateTime = p_FirstDateTime;
                p_FirstDateTime = p_SecondDateTime;
                p_SecondDateTime = tmpDateTime;
            }

            // Null or empty format falls back to "Y-M-D", which ParseAgeAndUnit expects.
            if (string.IsNullOrEmpty(p_ReturnFormat))
            {
                p_ReturnFormat = "{0}-{1}-{2}";
            }

            // Borrow step: when the end day is earlier in the month than the start day, add the
            // start month's length and move the start one month on. Example: Jan 31 to Mar 1 gives
            // 1 - 31 + 31 = 1 day, start becomes Feb 28, so 1 month 1 day.
            int iDay = p_SecondDateTime.Day - p_FirstDateTime.Day;
            if (iDay < 0)
            {
                iDay += DateTime.DaysInMonth(p_FirstDateTime.Year, p_FirstDateTime.Month);
                p_FirstDateTime = p_FirstDateTime.AddMonths(1);
            }
            // Same borrow for months, carried into the year count after the day borrow above.
            int iMonth = p_SecondDateTime.Month - p_FirstDateTime.Month;
            if (iMonth < 0)
            {
                iMonth += 12;
                p_FirstDateTime = p_FirstDateTime.AddYears(1);
            }
            int iYear = p_SecondDateTime.Year - p_FirstDateTime.Year;

            return string.Format(p_ReturnFormat, iYear, iMonth, iDay);
        }

        #endregion
    }
}
