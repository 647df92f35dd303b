/*
 * Supplies two fixed-size tables of current-time values, each an array of rows where every row is
 * itself an object array, for binding to grid stores. Both static properties build a fresh table
 * on every read and sample the clock once per read, so all rows of one table carry the same
 * instant. The first table has one column holding the raw DateTime; the second shows that instant
 * in six columns, as DateTime values and as culture-formatted strings. Nothing is kept between
 * reads.
 */
using System;

namespace ExtNetDateType 
{
    /// <summary>
    /// Holds only static members, so callers use it without creating an instance.
    /// </summary>
    public class DataSource
    {
        /// <summary>
        /// Returns 29 rows, indices 0 to 28, each a one-element array holding the same DateTime. A
        /// second read yields a new outer array and a later time, so rows from separate reads
        /// differ.
        /// </summary>
        public static object[] GetArrayBaseDate
        {
            get
            {
                // Reading the clock once and reusing the value keeps every row identical; calling
                // DateTime.Now per row could let rows straddle a clock tick.
                DateTime now = DateTime.Now;
                // Each row is its own object array rather than a bare DateTime, which gives the
                // store a row-of-columns shape with a single column.
                return new object[]
                {
                    new object[] {now},//0
                    new object[] {now},//1
                    new object[] {now},//2
                    new object[] {now},//3
                    new object[] {now},//4
                    new object[] {now},//5
                    new object[] {now},//6
                    new object[] {now},//7
                    new object[] {now},//8
                    new object[] {now},//9
                    new object[] {now},//10
                    new object[] {now},//11
                    new object[] {now},//12
                    new object[] {now},//13
                    new object[] {now},//14
                    new object[] {now},//15
                    new object[] {now},//16
                    new object[] {now},//17
                    new object[] {now},//18
                    new object[] {now},//19
                    new object[] {now},//20
                    new object[] {now},//21
                    new object[] {now},//22
                    new object[] {now},//23
                    new object[] {now},//24
                    new object[] {now},//25
                    new object[] {now},//26
                    new object[] {now},//27
                    new object[] {now}//28
                };
            }
        }

        /// <summary>
        /// Returns 29 rows of six columns in a fixed order: local DateTime, long date string, long
        /// time string, short date string, short time string, UTC DateTime. Binding code that maps
        /// columns by position relies on this order.
        /// </summary>
        public static object[] GetArrayDate
        {
            get
            {
                // DateTime.Now has Local kind, so ToLocalTime below returns the same instant
                // unchanged, while ToUniversalTime shifts it by the machine's offset; at 14:00
                // local in a zone at UTC+2, the last column holds 12:00 with Utc kind.
                DateTime now = DateTime.Now;
                // The four string columns are formatted with the current thread culture at read
                // time, so the same instant can produce different text for requests under
                // different cultures.
                return new object[]
                {
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//0
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//1
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//2
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//3
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//4
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//5
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//6
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//7
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//8
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//9
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//10
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//11
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//12
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//13
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//14
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//15
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//16
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//17
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//18
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//19
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//20
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//21
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//22
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//23
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//24
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//25
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//26
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()},//27
                    new object[] {now.ToLocalTime(), now.ToLongDateString(), now.ToLongTimeString(), now.ToShortDateString(), now.ToShortTimeString(), now.ToUniversalTime()}//28
                };
            }
        }
    }

   
}
