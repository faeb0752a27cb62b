/*
 * Receives relay status from DVR servers and pushes it into the main form's relay tree. Run
 * creates a window message listener and a native live DIO fetcher, and gives the fetcher that
 * listener's window handle. Each message makes LiveDIODataIn drain the fetcher's pending records,
 * parse them, and post a tree refresh to the UI thread. AddServer and RemoveServer register
 * servers with the fetcher, and they do nothing when the fetcher could not be created.
 */
using System;
using System.Windows.Forms;
using ATLLIVEFEEDCLIENTLib;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using Vigil.ATLComUtils;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.LocalServiceProviders;

internal class RelayUpdateProvider : ILocalServiceProvider
{
    private readonly LocalServiceStartOption startOption;
    public LocalServiceStartOption StartOption => startOption;
    private ATLCOMWndMsgListener? dioDataInMsgReceiver;
    private LiveDIO? liveDioFetcher;

    public RelayUpdateProvider(LocalServiceStartOption startOption)
    {
        this.startOption = startOption;
    }

    public void Run()
    {
        dioDataInMsgReceiver = new ATLCOMWndMsgListener(2024);
        dioDataInMsgReceiver.VigilCOMWndMsgArrived += (_, __) =>
        {
            LiveDIODataIn();
        };
        try
        {
            // On failure, the exception is only written to the console and the fetcher stays null,
            // which turns later fetcher calls into no-ops.
            liveDioFetcher = new LiveDIOClass
            {
                StatusWindow = dioDataInMsgReceiver.Handle.ToInt32()
            };
        }
        catch (Exception ex) 
        { 
            Console.WriteLine(ex);
        }
    }

    public void Destroy()
    {
        if (liveDioFetcher != null)
        {
            // The status window is cleared before the listener is closed, so the fetcher stops
            // pointing at a window handle that is going away.
            liveDioFetcher.StatusWindow = 0;
            liveDioFetcher = null;
        }

        if (dioDataInMsgReceiver != null)
        {
            dioDataInMsgReceiver.VigilCOMWndMsgArrived -= (_, __) =>
            {
                LiveDIODataIn();
            };
            dioDataInMsgReceiver.Close();
            dioDataInMsgReceiver = null;
        }
    }

    private void LiveDIODataIn()
    {
        // Reads records until one comes back with an empty server GUID. A record from an unknown
        // server is skipped and does not end the loop.
        while (liveDioFetcher != null)
        {
            var data = liveDioFetcher.Data;

            if (string.IsNullOrEmpty(data.bstrGUID))
                break;

            var server = LocalServices.DvrServers.GetServerByRemoteGUID(data.bstrGUID, false);
            if (server == null)
                continue;

            var parser = new ATLPARSERLib.ParserClass
            {
                Data = data.bstrData
            };
            parser.DataEnd();

            var relayData = new RelayStatusData();
            relayData.LoadFromParser(parser);

            // BeginInvoke queues the refresh on the main form's thread without waiting, so parsing
            // here never blocks on the UI.
            Program.MainForm.BeginInvoke(new MethodInvoker(() =>
            {
                Program.MainForm.RefreshRelayTree(server, relayData);
            }));
        }
    }

    public void AddServer(CServer server)
    {
        // Only servers in live relay mode are registered.
        if (server.LiveRelayMode)
        {
            if (liveDioFetcher != null)
            {
                // Versions are compared as strings. For 9.80.0001 against 9.70.0126, the first
                // difference is 8 over 7, so the live port is used with the flag false. Older or
                // simulated servers use the data port with the flag true.
                if (server.Version.CompareTo("9.70.0126") >= 0 && !server.IsSimulatedDvr)
                {
                    // only applies to VIGIL DVR 9.70.0126 or later
                    liveDioFetcher.AddServer(server.GUID,
                        NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(server.RemoteServer),
                        server.GetIPPort(CClientServer.EnumIPPortIndex.eLivePort),
                        false,
                        server.LiveRelayIntervalSec,
                        server.UseEncryption);
                }
                else
                {
                    liveDioFetcher.AddServer(server.GUID,
                        NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(server.RemoteServer),
                        server.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort),
                        true,
                        server.LiveRelayIntervalSec,
                        server.UseEncryption);
                }
            }
        }
    }

    public void RemoveServer(CServer server)
    {
        if (liveDioFetcher != null)
            liveDioFetcher.RemoveServer(server.GUID);
    }
}
