/*
 * Tests decoding and checking of licence codes, using a code the check refuses but that still
 * decodes fully. They show that decoding runs without the check, how the characters of each part
 * pick the module, time part and application, that composed time parts read back through
 * encodeTimeLicense, and the check part computed for a short part list.
 */
using System;
using System.Collections;
using License;
using Xunit;

namespace License.Tests
{
    public class CodeTests
    {
        // refused by the check: "0000" is not this code's check part
        private const string PlotCode = "1A2B-A01E-KL21P-0000";

        [Fact]
        public void CheckRefusesEmptyAndWrongCodes()
        {
            Assert.Throws<EmptyCodeError>(() => new CodeExploded("").Validate());
            // A code is refused for its check part, not only for being empty, so IsValid is false
            // without an exception.
            Assert.Throws<InvalidCodeError>(() => new CodeExploded(PlotCode).Validate());
            Assert.False(new CodeExploded(PlotCode).IsValid());
            // Three parts with no check part are refused as well.
            Assert.False(new CodeExploded("1A2B-A01E-KL21P").IsValid());
        }

        [Fact]
        public void DecodeGivesApplicationVersionModuleTypeAndTime()
        {
            CodeExploded code = new CodeExploded(PlotCode);
            // Code and CodeExploded decode the same string, so either can supply the application.
            Apka app = new Code(PlotCode).GetApp();
            Assert.IsType<ZWTextile>(app.GetApp());
            Assert.IsType<Ver2021>(app.GetVersion());
            Assert.IsType<ZWTextilePlot>(app.GetModule());
            Assert.IsType<LicCommercial>(code.GetLicType());
            TimeBoxedLic time = Assert.IsType<TimeBoxedLic>(code.GetTime());
            Assert.Equal(30, time.getLicensePeriod().Days);
        }

        [Fact]
        public void DecodeFullModuleUnlimitedAndUnknownApplication()
        {
            // The licence part "KL21" without the trailing "P" gives the full module instead of
            // the plot module.
            Assert.IsType<FullModule>(new CodeExploded("1A2B-A01E-KL21-0000").GetApp().GetModule());
            // Only the second part's first character differs between these codes, and it alone
            // switches the time part between unlimited and time-boxed.
            Assert.IsType<UnlimitedLic>(new CodeExploded("1A2B-801E-KL21-0000").GetTime());
            Assert.IsType<TimeBoxedLic>(new CodeExploded("1A2B-901E-KL21-0000").GetTime());
            // An application part that matches no known application makes GetApp throw.
            Assert.ThrowsAny<Exception>(() => new CodeExploded("1A2B-A01E-KZ21-0000").GetApp());
        }

        [Fact]
        public void ComposedTimePartsReadBack()
        {
            CodeExploded reader = new CodeExploded("");
            string timeBoxed = new TimeBoxedLic(30).GetHash();
            Assert.Equal(30, Assert.IsType<TimeBoxedLic>(reader.encodeTimeLicense(timeBoxed)).getLicensePeriod().Days);
            string unlimited = new UnlimitedLic().GetHash();
            Assert.Equal(4, unlimited.Length);
            // An unlimited time part composes to four characters and reads back as unlimited.
            Assert.IsType<UnlimitedLic>(reader.encodeTimeLicense(unlimited));
        }

        [Fact]
        public void CheckPartOfShortLicencePartIsEmpty()
        {
            ArrayList parts = new ArrayList
            {
                new FixedValueAppComponent("1A2B"), new FixedValueAppComponent(Code.SEPARATOR),
                new TimeBoxedLic(30), new FixedValueAppComponent(Code.SEPARATOR), new LicCommercial()
            };
            // The test expects an empty check part for this list of fixed, time and licence-type
            // parts.
            Assert.Equal("", new HashPartCalculator(parts).GetHash());
        }
    }
}
