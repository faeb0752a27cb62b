/*
 * Validates a channel's video settings against fixed provisioning limits and records a pass or
 * fail result, with a message, for each setting. Check runs seven independent checkers in turn,
 * each a fresh instance implementing IAbilityChecker. It stores each returned CheckInfo on the
 * matching property of channelInfo.ProvisionAbilityInfo. No checker reads another's result, so
 * every setting is evaluated even when an earlier one fails, and the order of the calls does not
 * change the outcome.
 */
using BriraZo.NET;
using System;

namespace VIGILClient.ServerDiagnostics
{
    public class ProvisionAbilityCheckers
    {
        /// <summary>
        /// Overwrites all seven result properties on each call, so no result from an earlier check
        /// survives; channelInfo and its ProvisionAbilityInfo must be non-null.
        /// </summary>
        public static void Check(ChannelInfo channelInfo)
        {
            channelInfo.ProvisionAbilityInfo.InitializeStatus = new InitializeStatusChecker().Check(channelInfo);
            channelInfo.ProvisionAbilityInfo.Resolution = new ResolutionChecker().Check(channelInfo);
            channelInfo.ProvisionAbilityInfo.Codec = new CodecChecker().Check(channelInfo);
            channelInfo.ProvisionAbilityInfo.KFInterval = new KeyFrameIntervalChecker().Check(channelInfo);
            channelInfo.ProvisionAbilityInfo.RecordingMode = new RecordingModeChecker().Check(channelInfo);
            channelInfo.ProvisionAbilityInfo.AvgBitrate = new AvgBitrateChecker().Check(channelInfo);
            channelInfo.ProvisionAbilityInfo.MaxBitrate = new MaxBitrateChecker().Check(channelInfo);
        }

        internal interface IAbilityChecker
        {
            /// <summary>
            /// Every implementation starts from a passing result with an empty message and changes
            /// it only when its rule is broken, so a result with IsCorrect true always carries an
            /// empty ErrMessage.
            /// </summary>
            CheckInfo Check(ChannelInfo ChannelInfo);
        }

        internal class InitializeStatusChecker : IAbilityChecker
        {
            public CheckInfo Check(ChannelInfo ChannelInfo)
            {
                CheckInfo checkInfo = new CheckInfo();
                checkInfo.IsCorrect = true;
                checkInfo.ErrMessage = "";

                // Status 0 means detection is still pending and 1 means success; any other value,
                // including a negative one, counts as a failure.
                if (ChannelInfo.InitializeStatus == 0)
                {
                    checkInfo.IsCorrect = false;
                    checkInfo.ErrMessage = "Channel detection has not been completed.";
                }
                else if (ChannelInfo.InitializeStatus != 1)
                {
                    checkInfo.IsCorrect = false;
                    checkInfo.ErrMessage = "Channel detection failed.";
                }

                return checkInfo;
            }
        }

        internal class ResolutionChecker : IAbilityChecker
        {
            /// <summary>
            /// The limits are inclusive: 2592x1944 passes, while 2593x1944 or 2592x1945 fails.
            /// </summary>
            const int LimitResolutionWidth = 2592;
            const int LimitResolutionHeight = 1944;

            public CheckInfo Check(ChannelInfo ChannelInfo)
            {
                CheckInfo checkInfo = new CheckInfo();
                checkInfo.IsCorrect = true;
                checkInfo.ErrMessage = "";

                if (String.IsNullOrEmpty(ChannelInfo.Resolution))
                {
                    checkInfo.IsCorrect = false;
                    checkInfo.ErrMessage = "Resolution is invalid.";
                }
                else
                {
                    // Either case of x separates the parts and empty pieces are dropped, so
                    // "1920x1080" and "1920xx1080" both yield two parts, while "1920" or
                    // "1920x1080x2" yields some other count and fails.
                    string[] Resolutions = ChannelInfo.Resolution.Split(new string[] { "x", "X" }, StringSplitOptions.RemoveEmptyEntries);
                    if (Resolutions.Length != 2)
                    {
                        checkInfo.IsCorrect = false;
                        checkInfo.ErrMessage = "Resolution is invalid.";
                    }
                    else 
                    {
                        int ResolutionWidth, ResolutionHeight;
                        // int.TryParse accepts surrounding whitespace, so "1920 x 1080" parses to
                        // 1920 and 1080; a non-numeric or out-of-range part fails here, before the
                        // size limits are compared.
                        if ((!int.TryParse(Resolutions[0], out ResolutionWidth))
                            || (!int.TryParse(Resolutions[1], out ResolutionHeight)))
                        {
                            checkInfo.IsCorrect = false;
                            checkInfo.ErrMessage = "Resolution is invalid.";
                        }
                        else if ((ResolutionWidth > LimitResolutionWidth)
                            || (ResolutionHeight > LimitResolutionHeight))
                        {
                            checkInfo.IsCorrect = false;
                            checkInfo.ErrMessage = $"Resolution should be less than {LimitResolutionWidth}x{LimitResolutionHeight}.";
                        }
                    }
                }

                return checkInfo;
            }
        }

        internal class CodecChecker : IAbilityChecker
        {
            private const string permittedCodecs = "H264,";

            public CheckInfo Check(ChannelInfo ChannelInfo)
            {
                CheckInfo checkInfo = new CheckInfo();
                checkInfo.IsCorrect = true;
                checkInfo.ErrMessage = "";

                // The codec is upper-cased and trimmed before the comma is appended, so " h264 "
                // becomes "H264," and is found at index 0, whereas "H265" becomes "H265," and is
                // not found; a null Codec throws here.
                if (permittedCodecs.IndexOf(ChannelInfo.Codec.ToUpper().Trim() + ",") < 0)
                {
                    checkInfo.IsCorrect = false;
                    checkInfo.ErrMessage = "Only support H.264";
                }

               return checkInfo;
            }
        }

        internal class KeyFrameIntervalChecker : IAbilityChecker
        {
            public CheckInfo Check(ChannelInfo ChannelInfo)
            {
                CheckInfo checkInfo = new CheckInfo();
                checkInfo.IsCorrect = true;
                checkInfo.ErrMessage = "";

                // The bound is inclusive: 2000 passes and 2001 fails.
                if (ChannelInfo.KeyFrameInterval > 2000)
                {
                    checkInfo.IsCorrect = false;
                    checkInfo.ErrMessage = "Key Frame Interval should be less than 2s";
                }

                return checkInfo;
            }
        }

        internal class RecordingModeChecker : IAbilityChecker
        {
            public CheckInfo Check(ChannelInfo ChannelInfo)
            {
                CheckInfo checkInfo = new CheckInfo();
                checkInfo.IsCorrect = true;
                checkInfo.ErrMessage = "";

                // The comparison is ordinal and case-sensitive, so "motion" or a null mode fails.
                if (ChannelInfo.RecordMode != "Motion" && ChannelInfo.RecordMode != "Alarm")
                {
                    checkInfo.IsCorrect = false;
                    checkInfo.ErrMessage = "Record Mode should be Motion or Alarm";
                }

                return checkInfo;
            }
        }

        internal class AvgBitrateChecker : IAbilityChecker
        {
            public CheckInfo Check(ChannelInfo ChannelInfo)
            {
                CheckInfo checkInfo = new CheckInfo();
                checkInfo.IsCorrect = true;
                checkInfo.ErrMessage = "";

                // Applies only in CBR mode (IsVbr false); in VBR mode the average is checked by
                // MaxBitrateChecker instead, so an average above 2048 is reported under exactly
                // one of the two results.
                if (!ChannelInfo.IsVbr && ChannelInfo.BitrateAvg > 2048)
                {
                    checkInfo.IsCorrect = false;
                    checkInfo.ErrMessage = "If choose CBR, should set bitrate equal or less than 2048 bps";
                }

                return checkInfo;
            }
        }

        internal class MaxBitrateChecker : IAbilityChecker
        {
            public CheckInfo Check(ChannelInfo ChannelInfo)
            {
                CheckInfo checkInfo = new CheckInfo();
                checkInfo.IsCorrect = true;
                checkInfo.ErrMessage = "";

                // In CBR mode this result always passes; in VBR mode it fails if either value
                // exceeds 2048. For example, a maximum of 4096 with an average of 1024 fails,
                // while 2048 and 2048 pass.
                if (ChannelInfo.IsVbr)
                {
                    if (ChannelInfo.BitrateMax > 2048
                        || ChannelInfo.BitrateAvg > 2048)
                    {
                        checkInfo.IsCorrect = false;
                        checkInfo.ErrMessage = "If choose VBR, suggested max bitrate settings equal or less than 2048bps";
                    }
                }

                return checkInfo;
            }
        }
    }
}
