/*
 * Checks channel diagnostics and the bandwidth test dialog. ProvisionAbilityCheckers.Check fills a
 * channel's ProvisionAbilityInfo with one result per limit, an overall verdict and a message
 * naming each broken limit. The bandwidth tests build the real form, reach its private fields by
 * reflection and call the utility's private ReportTestStatus as a finished test would, then read
 * the rating the form stores in that test's picture box Tag.
 */
using System.Reflection;
using System.Windows.Forms;
using BriraZo.NET;
using VIGILClient.ServerDiagnostics;
using VIGILClient.ServerDiagnostics.BandwidthTest;
using VIGILClient.VIGILCom.VigilCommon;
using Xunit;

namespace Program.Tests.Client.Settings
{
    /// <summary>The checks channel diagnostics runs on every channel the server reports.</summary>
    public class ChannelDiagnosticsTests
    {
        /// <summary>
        /// A channel that passes every check, which each test changes one field at a time; the
        /// codec's spaces and lower case still pass.
        /// </summary>
        static ChannelInfo Channel() => new ChannelInfo
        {
            IsActive = 1, IsOnline = 1, InitializeStatus = 1, Resolution = "1920x1080", Codec = " h264 ", KeyFrameInterval = 2000,
            RecordMode = "Motion", IsVbr = true, BitrateAvg = 1024, BitrateMax = 2048,
        };

        [Fact]
        public void AChannelWithinTheLimitsPassesAndEachBrokenLimitIsNamed()
        {
            ChannelInfo good = Channel();
            ProvisionAbilityCheckers.Check(good);
            Assert.True(good.ProvisionAbilityInfo.IsProvisionCorrect);

            ChannelInfo bad = Channel();
            bad.Resolution = "2688x1520";
            bad.Codec = "H265";
            // Lower-case motion fails where Motion passes, so the record mode is compared with its
            // case.
            bad.RecordMode = "motion";
            ProvisionAbilityCheckers.Check(bad);

            Assert.False(bad.ProvisionAbilityInfo.IsProvisionCorrect);
            Assert.False(bad.ProvisionAbilityInfo.Resolution.IsCorrect);
            Assert.False(bad.ProvisionAbilityInfo.Codec.IsCorrect);
            Assert.False(bad.ProvisionAbilityInfo.RecordingMode.IsCorrect);
            Assert.True(bad.ProvisionAbilityInfo.MaxBitrate.IsCorrect);
            // One message line for each of the three failed checks.
            Assert.Equal(3, bad.ProvisionAbilityInfo.ProvisionCheckErrMessage.Split('\n').Length);
        }

        [Fact]
        public void TheBitrateLimitFollowsTheRateControl()
        {
            ChannelInfo constant = Channel();
            constant.IsVbr = false;
            constant.BitrateAvg = 4096;
            constant.BitrateMax = 8192;
            ProvisionAbilityCheckers.Check(constant);
            // Under constant rate control the average is held to the limit, while a maximum of
            // 8192 is let through.
            Assert.False(constant.ProvisionAbilityInfo.AvgBitrate.IsCorrect);
            Assert.True(constant.ProvisionAbilityInfo.MaxBitrate.IsCorrect);

            ChannelInfo variable = Channel();
            // Under variable rate control, with the average at 1024, a maximum of 2048 passes and
            // 2049 does not.
            variable.BitrateMax = 2049;
            ProvisionAbilityCheckers.Check(variable);
            Assert.True(variable.ProvisionAbilityInfo.AvgBitrate.IsCorrect);
            Assert.False(variable.ProvisionAbilityInfo.MaxBitrate.IsCorrect);
        }
    }

    /// <summary>The bandwidth test dialog rates each test its utility reports finished.</summary>
    public class BandwidthTestTests
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Reads a private instance field by name; with a wrong name GetField gives null and the
        /// call throws.
        /// </summary>
        static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Private).GetValue(owner);

        [Fact]
        public void AFinishedTestIsRatedFromItsSpeed()
        {
            using (var form = new frmBandwidthTest(new VigilServer { Description = "Site" }))
            {
                var utility = Field<BandwidthTestUtility>(form, "BTUtility");
                // The rating is made from this text, written here with a thousands separator.
                Field<TextBox>(form, "txtSingleLiveDownloadSpeed").Text = "2,560";

                // As ExecuteTest reports the end of a test.
                typeof(BandwidthTestUtility).GetMethod("ReportTestStatus", Private).Invoke(utility, new object[] {
                    BandwidthTestUtility.EnumBandwidthTestType.SingleLiveTest, BandwidthTestUtility.EnumBandwidthTransferType.AllType,
                    BandwidthTestUtility.EnumBandwidthTestStatus.Finished });

                Assert.Equal("Mid to High Bandwidth", Field<PictureBox>(form, "picSingleLiveTest").Tag);
            }
        }

        [Fact]
        public void ASpeedBelow1000ShownWithADecimalIsRatedFromItsValue()
        {
            using (var form = new frmBandwidthTest(new VigilServer { Description = "Site" }))
            {
                var utility = Field<BandwidthTestUtility>(form, "BTUtility");
                // A speed under 1000 with a decimal point, expected to rate lower than 2,560.
                Field<TextBox>(form, "txtSingleLiveDownloadSpeed").Text = "512.5";

                typeof(BandwidthTestUtility).GetMethod("ReportTestStatus", Private).Invoke(utility, new object[] {
                    BandwidthTestUtility.EnumBandwidthTestType.SingleLiveTest, BandwidthTestUtility.EnumBandwidthTransferType.AllType,
                    BandwidthTestUtility.EnumBandwidthTestStatus.Finished });

                Assert.Equal("Low to Mid Bandwidth", Field<PictureBox>(form, "picSingleLiveTest").Tag);
            }
        }
    }
}
