using System;
using System.IO;
using Microsoft.Win32;
using PELRERIO;
using Vigil.Core;
using VigilActivation;
using Xunit;

namespace Program.Tests.Activation
{
    /// <summary>
    /// The activation state is process-wide and kept under HKLM (Mono's file-backed registry here),
    /// so every test starts and ends with none stored.
    /// </summary>
    public class ActivationManagerTests : IDisposable
    {
        public ActivationManagerTests()
        {
            Dispose();
        }

        public void Dispose()
        {
            CRegistry.DeleteRegKey(Registry.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "SUP");
            ActivationSettings.ActivationParams = new ActivationParams();
            ActivationSettings.IsSettingsLoadedOnce = false;
        }

        [Fact]
        public void OfflineActivationRefusesWrongKeys()
        {
            ActivationManager manager = new ActivationManager();
            string expiredFullTime = "unchanged";

            Assert.Equal(OfflineSUPActivationResult.InvalidActiveKey, manager.OfflineActivate("12345-abcde-!", "SN-1", ref expiredFullTime));
            // The request key made for the same serial is no response key.
            string requestKey = manager.GenerateOfflineActivationKey("SN-1");
            Assert.Matches("^([A-Z2-7]{5}-)*[A-Z2-7]{1,5}$", requestKey);
            Assert.Equal(OfflineSUPActivationResult.InvalidActiveKey, manager.OfflineActivate(requestKey, "SN-1", ref expiredFullTime));
            // A well-formed response key (serial, an expiry a year ahead, a made-up signature) is refused too:
            // only the activation service's signature gets a key past the format check.
            string expiry = ActivationUtil.UtcDateTimeToUnixTimestamp(DateTime.UtcNow.AddYears(1));
            string responseKey = ActivationUtil.AddSplitterToCleanKey(ActivationUtil.EncodeKeyConvertKey("SN-1|" + expiry + "|MADE-UP-SIGNATURE"));
            Assert.Equal(OfflineSUPActivationResult.InvalidActiveKey, manager.OfflineActivate(responseKey, "SN-1", ref expiredFullTime));

            Assert.Equal("unchanged", expiredFullTime);
            Assert.False(manager.IsActivatedForFirstTime("SN-1"));
        }

        [Fact]
        public void ExportedRequestFileActivatesNothingWhenImported()
        {
            ActivationManager manager = new ActivationManager();
            string file = Path.Combine(Path.GetTempPath(), "activation-request-" + Guid.NewGuid().ToString("N"));
            try
            {
                Assert.True(manager.ExportActivation("SN-1", 2, file));
                Assert.Contains("<serialnumber>SN-1</serialnumber>", File.ReadAllText(file + ".xml"));

                Assert.False(manager.ImportActivation(file + ".xml"));
                Assert.False(manager.ImportActivation(file + ".missing.xml"));
                Assert.False(manager.IsActivatedForFirstTime("SN-1"));
            }
            finally
            {
                File.Delete(file + ".xml");
            }
        }

        [Fact]
        public void ExpiryIsJudgedByTheStoredTime()
        {
            ActivationManager manager = new ActivationManager();
            string expiredFullTime = "x";
            Assert.True(manager.IsExpired(ref expiredFullTime));
            Assert.Equal("", expiredFullTime);

            // An activation that ended 2020-03-05 14:00 UTC, saved and loaded back as a new process would.
            ActivationSettings.ActivationParams.IsActivatedForFirstTime = true;
            ActivationSettings.ActivationParams.SerialNumber = "SN-1";
            ActivationSettings.ActivationParams.ActivationExpiredUnixTime = "1583416800";
            ActivationSettings.SaveActivationSettings();
            ActivationSettings.ActivationParams = new ActivationParams();
            ActivationSettings.IsSettingsLoadedOnce = false;

            // The web time can't be had, so the local clock decides; the web check is recorded.
            Assert.True(manager.IsExpired(ref expiredFullTime));
            Assert.Equal(new DateTime(2020, 3, 6).ToString(ActivationUtil.DATETIME_FORMAT), expiredFullTime);
            Assert.True(manager.IsActivatedForFirstTime("SN-1 "));
            Assert.NotEqual("", ActivationSettings.ActivationParams.LastCheckedOnWebFullTime);

            Assert.True(ActivationUtil.IsUnixTimeExpiredToNow("1583416800", "1583416800"));
            Assert.False(ActivationUtil.IsUnixTimeExpiredToNow("1583416799", "1583416800"));
        }
    }
}
