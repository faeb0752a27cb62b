/*
 * Receives automation commands from other processes over a named pipe and replays them on the UI
 * thread. A background task loops: it creates a pipe instance, waits for a client, reads one line,
 * replies with an acknowledgment and waits for drain before dispatching. The sender therefore
 * learns only that the command arrived. StopServer sets the exit event, which the loop checks only
 * between steps, so a pending wait for a connection is not interrupted.
 */
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;

namespace VIGILClient.ClientInterop;

public static class InteropPipeServer
{
    public static void StatServer()
    {
        ServerExitEvent.Reset();
        _ = Task.Factory.StartNew(() =>
        {
            while (!ServerExitEvent.WaitOne(0))
            {
                try
                {
                    using (NamedPipeServerStream pipeServer = new(VigilClientCommandReceiverPipeName, PipeDirection.InOut, maxNumberOfServerInstances: 254))
                    {
                        // Wait for the client to connect.
                        pipeServer.WaitForConnection();

                        using (StreamReader streamReader = new(pipeServer))
                        using (StreamWriter streamWriter = new(pipeServer) { AutoFlush = true })
                        {
                            streamWriter.AutoFlush = true;

                            if (!ServerExitEvent.WaitOne(0))
                            {
                                string cmd = streamReader.ReadLine();
                                streamWriter.WriteLine(CmdReceivedResponse);
                                pipeServer.WaitForPipeDrain();
                                DispatchCmd(cmd);
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                    //Ignore exceptions, i.e. connection failure
                }
            }
        });
    }

    public static void StopServer()
    {
        ServerExitEvent.Set();
    }

    private static void DispatchCmd(string cmdString)
    {
        UiThreadContext.Post((a) => { ClientInterop.CAutomation.HandleAutomationRequest(cmdString); }, null);
    }

    private static readonly ManualResetEvent ServerExitEvent = new ManualResetEvent(false);
    /// <summary>
    /// Captured when the class is first initialized, so that must happen on the UI thread; if it is
    /// null, Post throws inside the loop's try block and the command is dropped.
    /// </summary>
    private static readonly SynchronizationContext UiThreadContext = SynchronizationContext.Current;

    private const string VigilClientCommandReceiverPipeName = "belbetec-client-command-interop-pipe";
    private const string CmdReceivedResponse = "Response:Received";
}
