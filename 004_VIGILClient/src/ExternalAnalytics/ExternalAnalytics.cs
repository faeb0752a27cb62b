/*
 * Wraps the server's external-analytics command. Each method builds a CRequest with ServerCommand
 * eExternalAnalytics and an "Operation" parameter, sends it through the given CServer, and reads
 * the reply through a Parser cursor. AnalyticsDevice data goes out through ToRequest and comes
 * back through FromParser. SetOnboardAnalyticsSupportCameras fills the server's per-camera
 * capability collections from one batched GetDevice request. The class holds no state of its own,
 * so every result lands in the caller's objects, out parameters or return values.
 */
using Vigil.Localization;
using Vigil.Log;
using System;
using System.Collections.Generic;
using Vigil.Utils;
using ATLPARSERLib;
using ATLREQUESTLib;

using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom;
using System.Text.Json;
using System.Text;

namespace VIGILClient.ExternalAnalytics
{
    static class ExternalAnalytics
    {
        /// <summary>
        /// Success is judged only by whether the reply carries any data at all; its contents are
        /// not inspected.
        /// </summary>
        public static bool SaveDevice(CServer oServer, AnalyticsDevice oDevice)
        {
            CRequest oRequest = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };
            oRequest.AddParam("Operation", "SaveDevice");

            oDevice.ToRequest(oRequest);

            Parser pars = oServer.SendRequest(oRequest, true, 0, true);
            return pars.Data.Length > 0;
        }

        public static Parser CheckConnection(CServer oServer)
        {
            CRequest oRequest = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };
            oRequest.AddParam("Operation", "GetDeviceProperties");
            Parser pars = new ParserClass();
            // This overload targets the data port explicitly and fills a caller-created parser. It
            // returns null when the send reports failure, so callers must check for null before
            // using the result.
            if (oServer.SendRequest(oServer.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort), oRequest, pars, true, 0, true))
            {
                    return pars;
            }
            return null;
        }

        /// <summary>
        /// Reads rows from the parser's current position for as long as DeviceType is non-empty,
        /// keyed by DeviceType, so a later row with the same type overwrites an earlier one. The
        /// dictionary is cleared only when the first row has data. An empty reply therefore leaves
        /// existing entries untouched and returns false.
        /// </summary>
        public static bool LoadDeviceProperties(Parser pars, Dictionary<int, DeviceProperties> colDeviceProps)
        {
            bool bDevicePropsAvailable = pars.Field("DeviceType", "").Length > 0;
            if (bDevicePropsAvailable)
            {
                colDeviceProps.Clear();
                while (pars.Field("DeviceType", "").Length > 0)
                {
                    DeviceProperties s = new DeviceProperties(pars);
                    colDeviceProps[s.DeviceType] = s;
                    pars.MoveNext();
                }
            }
            return bDevicePropsAvailable;
        }

        public static bool LoadDevice(CServer oServer, AnalyticsDevice oDevice, int nVigilCameraNumber, out bool bCameraSupportsAnalytics)
        {
            CRequest oRequest = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };
            oRequest.AddParam("Operation", "GetDevice");
            oRequest.AddParam("VigilCameraNumber", nVigilCameraNumber.ToString());

            Parser pars = oServer.SendRequest(oRequest, true, 0, true);
            // This is parsed whether or not a device came back; a missing or unparsable value
            // becomes false.
            bCameraSupportsAnalytics = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("CameraSupportsAnalytics", ""), false);
            bool bDeviceAvailable = pars.Field("DeviceType", "").Length > 0;

            if (bDeviceAvailable)
            {
                oDevice.FromParser(pars);
            }
            // The camera number is stamped even when no device was returned, so the object is tied
            // to the requested camera either way.
            oDevice.VigilCameraNumber = nVigilCameraNumber;

            return bDeviceAvailable;
        }

        public static void SetOnboardAnalyticsSupportCameras(CServer server)
        {
            // All six collections are emptied first, so a disabled bridge leaves every camera with
            // no entries.
            server.OnboardAnalyticsCameras.Clear();
            server.ANPREnabledCameras.Clear();
            server.ANPRAlarmEnabledCameras.Clear();
            server.ObjectAnalyticsEnabledCameras.Clear();
            server.DemographicsEnabledCameras.Clear();
            server.FacesEnabledCameras.Clear();

            if (server.AnalyticsBridgeEnabled == false)
            {
                return;
            }

            if (String.IsNullOrEmpty(server.AnalyticsBridgeVersion))
            {
                // Bridge cannot return the device information we need in the request below.
                // In this case, assume all cameras support analytics
                // and that ANPR, Object Analytics, etc. are all disabled.
                for (int i = 0; i < server.MaxCameras; ++i)
                {
                    server.OnboardAnalyticsCameras[i] = true;
                    server.ANPREnabledCameras[i] = false;
                    server.ANPRAlarmEnabledCameras[i] = false;
                    server.ObjectAnalyticsEnabledCameras[i] = false;
                }
                return;
            }

            // Get this information from VIGIL Server
            CRequest oRequest = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };
            oRequest.AddParam("Operation", "GetDevice");
            // Camera numbers are 1-based and sent as repeated parameters. For example, MaxCameras
            // 3 sends "1", "2" and "3" in one request.
            for (int i = 0; i < server.MaxCameras; ++i)
            {
                oRequest.AddParam("VigilCameraNumber", (i + 1).ToString());
            }
            Parser pars = server.SendRequest(oRequest, true, 0, true);
            while (!pars.IsEOF())
            {
                // Rows without a camera number are skipped but still advanced past.
                if (!String.IsNullOrEmpty(pars.Field("VigilCameraNumber", "")))
                {
                    int VIGILCameraNumber = NoneExceptionConvert.ToInt32WithDefault(pars.Field("VigilCameraNumber", ""), 0);
                    bool oboardAnalytics = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("CameraSupportsAnalytics", ""), false);
                    // The 1-based camera number becomes a 0-based index, so camera 1 writes index
                    // 0.
                    server.OnboardAnalyticsCameras[VIGILCameraNumber - 1] = oboardAnalytics;
                    server.ANPREnabledCameras[VIGILCameraNumber - 1] = (oboardAnalytics && NoneExceptionConvert.ToBooleanWithDefault(pars.Field("ANPREnabled", ""), false));
                    server.ObjectAnalyticsEnabledCameras[VIGILCameraNumber - 1] = (oboardAnalytics && NoneExceptionConvert.ToBooleanWithDefault(pars.Field("CollectObjects", ""), false));
                    // Each flag depends on the one before it. Demographics and faces need object
                    // analytics, object analytics and ANPR need onboard support, and a camera
                    // reporting CameraSupportsAnalytics false gets false throughout.
                    server.DemographicsEnabledCameras[VIGILCameraNumber - 1] = (server.ObjectAnalyticsEnabledCameras[VIGILCameraNumber - 1] 
                        && NoneExceptionConvert.ToBooleanWithDefault(pars.Field("CollectObjectDemographics", ""), false));
                    server.FacesEnabledCameras[VIGILCameraNumber - 1] = (server.ObjectAnalyticsEnabledCameras[VIGILCameraNumber - 1]
                        && NoneExceptionConvert.ToBooleanWithDefault(pars.Field("CollectObjectFaces", ""), false));

                    // Check to see if this camera and the Analytics Server as a whole (this camera has ANPR enabled) both have
                    // an enabled ANPR rule that generates an alarm. If so, this camera can generate an ANPR Alarm.
                    // Note that this is purely an optimization for events requiring checking the archive for ANPR alarms. Only do this once
                    // for ANPR enabled cameras during login.
                    bool ANPRAlarmEnabled = false;
                    if (server.ANPREnabledCameras[VIGILCameraNumber - 1])
                    {
                        try
                        {
                            ParserClass rulesProv = new ParserClass();
                            // The Rules field is Base64-encoded UTF-8 text holding its own record
                            // set, loaded into a separate parser. A bad Base64 string throws and
                            // lands in the catch below.
                            rulesProv.Data = Encoding.UTF8.GetString(Convert.FromBase64String(pars.Field("Rules", "")));
                            Parser rules = rulesProv;
                            rules.DataEnd();
                            while (!rules.IsEOF())
                            {
                                // The first rule that is both an ANPR rule and enabled sets the
                                // flag and ends the scan.
                                if (NoneExceptionConvert.ToBooleanVerboseWithDefault(rules.Field("IsANPRRule", ""), false) && NoneExceptionConvert.ToBooleanVerboseWithDefault(rules.Field("Enabled", ""), false))
                                {
                                    ANPRAlarmEnabled = true;
                                    break;
                                }
                                rules.MoveNext();
                            }
                        }
                        catch
                        {
                            // Just ignore. Default will be false
                        }
                    }
                    // This is written for every row with a camera number. It stays false when ANPR
                    // is off or the rules could not be decoded.
                    server.ANPRAlarmEnabledCameras[VIGILCameraNumber - 1] = ANPRAlarmEnabled;
                }
                pars.MoveNext();
            }
        }

        /// <summary>
        /// The device's own request parameters identify which device's rules to fetch; on return,
        /// error is either empty or the localized connect-failure text.
        /// </summary>
        public static bool LoadRulesFromDevice(CServer oServer, AnalyticsDevice oDevice, out string error)
        {
            error = "";
            CRequest oRequest = new CRequest
            {
                ServerCommand = eCommand.eExternalAnalytics
            };
            oRequest.AddParam("Operation", "GetDeviceRules");
            oDevice.ToRequest(oRequest);

            Parser pars = oServer.SendRequest(oRequest, true, 0, true);
            // The error text is set only for "ConnectFailed" and does not affect the return value.
            // A false result with an empty error just means no rules were returned.
            if (pars.Field("Error","") == "ConnectFailed")
            {
                // Typically caused by back-end errors experienced by the Analytics Bridge.
                error = Languages.GetLanString("IDS_GET_EVENT_RULES_CONNECT_FAILED", false);
            }
            bool bRulesAvailable = pars.Field("DeviceType", "").Length > 0;

            if (bRulesAvailable)
            {
                // The existing rule list is emptied before FromParser reads the reply, and only
                // when the reply actually has a device. A failed load keeps the previous rules.
                oDevice.Rules.Clear();
                oDevice.FromParser(pars);
            }

            return bRulesAvailable;
        }
    }
}
