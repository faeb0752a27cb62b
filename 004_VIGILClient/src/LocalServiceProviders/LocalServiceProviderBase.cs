/*
 * Holds a do-nothing base provider and a provider that wraps a native monitor log object. The base
 * keeps the start option and offers empty virtual Run and Destroy methods for subclasses to
 * override. MonitorLoggerProvider creates its log object in Run, points it at the executable's
 * folder, and releases it in Destroy. Its COM API methods need Run to have been called first.
 */
using System.IO;
using System.Windows.Forms;
using Vigil.Common;

namespace VIGILClient.LocalServiceProviders;

internal class LocalServiceProviderDefaultBase:ILocalServiceProvider
{
    protected LocalServiceProviderDefaultBase(LocalServiceStartOption startupOption)
    {
        StartOption = startupOption;
    }

    #region ILocalServiceProvider

    public virtual void Run() { } 

    public virtual void Destroy() { }

    public LocalServiceStartOption StartOption { get; protected set; }

    #endregion
}

#region NativeModule_MonitorLoggerProvider

internal class MonitorLoggerProvider: ILocalServiceProvider
{
    private ATLINPUTDEVICELib.MonitorLog _monitorLogger;

    public MonitorLoggerProvider(LocalServiceStartOption startupOption)
    {
        StartOption = startupOption;
    }

    #region ILocalServiceProvider implementation

    public void Run()
    {
        _monitorLogger = new ATLINPUTDEVICELib.MonitorLogClass();
        SetLogPath(Path.GetDirectoryName(Application.ExecutablePath));
    }

    public void Destroy()
    {
        _monitorLogger = null;
    }

    public LocalServiceStartOption StartOption { get; private set; }

    #endregion

    #region COM API

    public void ChangeCamera(int monitorID, int cameraID, string dvrGUID)
    {
        // The server GUID is upper-cased before it is logged.
        _monitorLogger.ChangeCamera(monitorID, cameraID, dvrGUID.ToUpper());
    }

    public string Search(int monitorID, string startTime, string endTime)
    {
        return _monitorLogger.Search(monitorID, startTime, endTime);
    }

    public void SetLogPath(string path)
    {
        _monitorLogger.Path = path;
    }
    #endregion
}
#endregion
