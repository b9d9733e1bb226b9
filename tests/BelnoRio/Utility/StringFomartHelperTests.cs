/*
 * Formats numbers and a fixed date-time with the helper's extensions. ToStringFomart pads a number
 * to a given length in decimal or hex. ToDataFomart takes either an EFormatDateTime value or a
 * format string. The Chinese long forms follow the current culture, so that test switches to zh-CN
 * and restores the previous culture in finally.
 */
using System;
using System.Globalization;
using System.Threading;
using BelnoRio.Enums;
using BelnoRio.Utility;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Utility
{
    public class StringFomartHelperTests
    {
        /// <summary>
        /// A fixed Tuesday afternoon with single-digit month, day, hour-minute and second parts, so
        /// zero-padding shows in the expected strings.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 3, 5, 14, 7, 9);

        [Fact]
        public void NumbersAreFormattedWithALength()
        {
            Assert.Equal("00012", 12.ToStringFomart(EFormatString.D, 5));
            Assert.Equal("FF", 255.ToStringFomart(EFormatString.X));
            Assert.Equal("00FF", 255.ToStringFomart(EFormatString.X, 4));
        }

        [Fact]
        public void DatesAreFormattedByNameOrFormatString()
        {
            Assert.Equal("Tuesday, 05 March 2024", Day.ToDataFomart(EFormatDateTime.Eww9MM_dd9yyyy));
            // This form prints the time as given, followed by a literal GMT.
            Assert.Equal("Tue, 05 Mar 2024 14:07:09 GMT", Day.ToDataFomart(EFormatDateTime.Eww9dd_MM_yyyy_HH8mm8ss));
            Assert.Equal("2024年03月05日", Day.ToDataFomart(EFormatDateTime.Cyyyy1MM2dd3));
            Assert.Equal("2024/03/05 14:07", Day.ToDataFomart(EFormatDateTime.yyyy7MM7dd_HH8mm));
            Assert.Equal("2024-03-05 14", Day.ToDataFomart(EFormatDateTime.yyyy6MM6dd_HH));
            Assert.Equal("05.03.2024", Day.ToDataFomart("dd.MM.yyyy"));
        }

        [Fact]
        public void ChineseDatesUseTheCurrentCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
            try
            {
                string withWeekday = Day.ToDataFomart(EFormatDateTime.Cww_MM_dd_yyyy);
                Assert.Contains("星期二", withWeekday);
                Assert.Contains("2024年3月5日", withWeekday);
                Assert.Contains("2024年3月5日", Day.ToDataFomart(EFormatDateTime.Cww_MM1dd2yyyy3));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
