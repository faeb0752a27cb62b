/*
 * Sends requests over TCP or an open stream and reads back replies, using a length-prefixed text
 * frame: "[[" plus the payload's byte count as ten zero-padded digits plus "]]", then the payload.
 * ReceiveParser reads the header with ReadHeader and the payload with ReadStreamPayload, then
 * loads the text into a parser. When the parsed command is the compressed-request command, a
 * second block of raw zlib bytes follows on the same stream; it is inflated by DecompressParser,
 * and that result replaces the wrapper. Read failures are logged and cut short rather than thrown,
 * so callers check lengths.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using ATLPARSERLib;

namespace TelreRex
{
    internal static class NetworkUtil
    {
        /// <summary>
        /// Read helpers swallow exceptions and log them here at debug level, returning whatever was
        /// read so far.
        /// </summary>
        private static readonly Vigil.Log.ILogger _myLogger = Vigil.Log.LogService.GetLogger();
        private const int AF_INET = 2;
        private const uint ERROR_SUCCESS = 0;
        private const uint ERROR_INSUFFICIENT_BUFFER = 122;
        private const int TCP_TABLE_OWNER_PID_ALL = 5;
        /// <summary>
        /// Used only to get the command string that marks a compressed reply, which ReceiveParser
        /// compares against.
        /// </summary>
        private static ATLREQUESTLib.Request staticRequest = new ATLREQUESTLib.Request();

        #region Server Connection Utility Functions

        /// <summary>
        /// Sequential layout of a count followed by rows; SizeConst = 1 declares a single inline
        /// row, so more rows cannot be reached through this array alone.
        /// </summary>
        private struct MIB_TCPTABLE_OWNER_PID
        {
            public uint dwNumEntries;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1, ArraySubType = UnmanagedType.Struct)]
            public MIB_TCPROW_OWNER_PID[] table;
        }

        private struct MIB_TCPROW_OWNER_PID
        {
            public uint state;
            public uint localAddr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] localPort;
            public uint remoteAddr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] remotePort;
            public uint owningPid;

            /// <summary>
            /// Takes localPort[0] as the high byte: on a little-endian host, bytes {0x1F, 0x90}
            /// give 0x1F90 = 8080.
            /// </summary>
            public ushort LocalPort { get { return BitConverter.ToUInt16(new byte[] { localPort[1], localPort[0] }, 0); } }
        }
        
        public static ATLPARSERLib.Parser SendRequest(ATLREQUESTLib.Request request, string ip, int port, int receiveTimeout = 30000)
        {
            // The count uses Encoding.Default, the same encoding as the bytes sent, so it matches
            // the payload length; data "abc" becomes "[[0000000003]]abc".
            string sCommand = $"[[{Encoding.Default.GetByteCount(request.Data()):0000000000}]]{request.Data()}";
            byte[] aTempData = Encoding.Default.GetBytes(sCommand);
            using (var client = new TcpClient())
            {
                // Timeout is in milliseconds and covers each blocking receive inside
                // ReceiveParser, not the connect.
                client.ReceiveTimeout = receiveTimeout;
                client.Connect(ip, port);
                client.Client.Send(aTempData);
                // The reply is fully read before the using block disposes the client and closes
                // the connection.
                return ReceiveParser(client.Client);
            }
        }
        
        public static ATLPARSERLib.Parser? SendRequest(ATLREQUESTLib.Request request, Stream stream, bool getResponse = true)
        {
            string sCommand = $"[[{Encoding.Default.GetByteCount(request.Data()):0000000000}]]{request.Data()}";
            byte[] aTempData = Encoding.Default.GetBytes(sCommand);
            stream.Write(aTempData, 0, aTempData.Length);

            // With getResponse false, the frame is only written and null is returned, so the
            // stream is left for the caller to read.
            if (getResponse)
            {
                return ReceiveParser(stream);
            }
            return null;
        }

        public static ATLPARSERLib.Parser ReceiveParser(Socket socket)
        {
            // A NetworkStream built this way does not own the socket, so disposing it leaves the
            // socket open for the caller.
            using (var networkStream = new NetworkStream(socket))
            {
                return ReceiveParser(networkStream);
            }
        }

        /// <summary>
        /// Reads one byte at a time so that no byte past the closing "]]" is taken from the stream;
        /// the payload must stay unread for ReceiveParser.
        /// </summary>
        private static string ReadHeader(Stream stream)
        {
            try
            {
                int tempByte = -1;
                string headerStr = "";
                do
                {
                    tempByte = stream.ReadByte();
                    if (tempByte < 0)
                    {
                        break;
                    }
                    headerStr += Convert.ToChar(tempByte);
                    if (headerStr.Length > 4)
                    {
                        // Any bytes before the first "[[" are dropped: "xx[[0000000003]]" yields
                        // "[[0000000003]]". The length check needs at least five characters before
                        // testing.
                        if (headerStr.EndsWith("]]") && headerStr.Contains("[["))
                        {
                            int nStart = headerStr.IndexOf("[[");
                            return headerStr.Substring(nStart);
                        }
                    }
                }
                while (tempByte >= 0);
            }
            catch (Exception e)
            {
                _myLogger.Debug(e.ToString());
            }
            // Empty is returned on end of stream before a full header, or after a logged
            // exception.
            return "";
        }

        public static ATLPARSERLib.Parser ReceiveParser(Stream stream)
        {
            string sHeader = ReadHeader(stream);
            if (string.IsNullOrEmpty(sHeader))
            {
                throw new Exception("Invalid or empty header received.");
            }
            int iRecDataSize;
            // Strips the two brackets on each side: "[[0000000003]]" gives "0000000003" and a size
            // of 3. Zero, negative or non-numeric sizes are rejected.
            if (!int.TryParse(sHeader.Substring(2, sHeader.Length - 4), out iRecDataSize) || iRecDataSize <= 0)
            {
                throw new Exception("Invalid header received.");
            }
            byte[] readBuffer = ReadStreamPayload(stream, iRecDataSize);
            if (readBuffer.Length != iRecDataSize)
            {
                throw new Exception("Incomplete payload received.");
            }

            var pars = new ATLPARSERLib.Parser();
            pars.Data = Encoding.Default.GetString(readBuffer);
            pars.DataEnd();
            
            // Fields are read only from the first loaded record of the wrapper message.
            if (pars.Field("Command", "") == staticRequest.CommandString(ATLREQUESTLib.eCommand.eCompressedRequest))
            {
                if (int.TryParse(pars.Field("CompressedLength", ""), out var compressedLength) &&
                    int.TryParse(pars.Field("UncompressedLength", ""), out var uncompressedLength) &&
                    compressedLength > 0 && uncompressedLength > 0)
                {
                    // The compressed block has no frame header of its own; exactly
                    // CompressedLength bytes are read straight after the wrapper payload.
                    byte[] compressedPayload = ReadStreamPayload(stream, compressedLength);
                    if (compressedPayload.Length != compressedLength)
                    {
                        throw new Exception("Incomplete compressed payload received.");
                    }

                    // UncompressedLength serves as the upper limit on inflated size.
                    return DecompressParser(compressedPayload, uncompressedLength);
                }
                else
                {
                    throw new Exception("Invalid compressed request.");
                }
            }
            return pars;
        }

        private static Parser DecompressParser(byte[] compressed)
        {
            return DecompressParser(compressed, int.MaxValue);
        }

        /// <summary>
        /// Inflates in 81920-byte chunks and stops with an exception once output would pass
        /// maxLength. With a limit of 100, 90 bytes already written and 20 more read, 110 &gt; 100
        /// throws.
        /// </summary>
        private static Parser DecompressParser(byte[] compressed, int maxLength)
        {
            using (var inputStream = new MemoryStream(compressed))
            using (var dataStream = new ICSharpCode.SharpZipLib.Zip.Compression.Streams.InflaterInputStream(inputStream)) // zlib stream (header, deflate data, checksum), not raw deflate
            using (var decompressed = new MemoryStream())
            {
                byte[] chunk = new byte[81920];
                int bytesRead;
                while ((bytesRead = dataStream.Read(chunk, 0, chunk.Length)) > 0)
                {
                    if (decompressed.Length + bytesRead > maxLength)
                    {
                        throw new Exception("Decompressed payload exceeds declared length.");
                    }
                    decompressed.Write(chunk, 0, bytesRead);
                }
                decompressed.Position = 0;
                // StreamReader here decodes with its default UTF-8 and BOM detection, not with the
                // Encoding.Default used for uncompressed payloads.
                using (var outputStream = new StreamReader(decompressed))
                {
                    var pars = new ATLPARSERLib.Parser();
                    pars.Data = outputStream.ReadToEnd();
                    pars.DataEnd();
                    return pars;
                }
            }
        }

        private static byte[] ReadStreamPayload(Stream stream, int readLength)
        {
            using (var payload = new MemoryStream())
            {
                // The buffer is never larger than the request, so a 3-byte read allocates 3 bytes,
                // not 81920.
                byte[] chunk = new byte[Math.Min(readLength, 81920)];
                int remainingCount = readLength;
                try
                {
                    while (remainingCount > 0)
                    {
                        int bytesRead = stream.Read(chunk, 0, Math.Min(chunk.Length, remainingCount));
                        // A zero-byte read means end of stream; the loop ends early and the
                        // shorter array is returned.
                        if (bytesRead == 0)
                        {
                            break;
                        }
                        payload.Write(chunk, 0, bytesRead);
                        remainingCount -= bytesRead;
                    }
                }
                catch (Exception e)
                {
                    _myLogger.Debug(e.ToString());
                }
                return payload.ToArray();
            }
        }

        private static int ReadStreamBytes(Stream stream, byte[] buffer, int readLength)
        {
            int remainingCount = readLength;
            try
            {
                while (remainingCount > 0)
                {
                    // Each read writes at the offset already filled: for readLength 10, after 4
                    // bytes the next read starts at 4 and asks for 6.
                    int bytesRead = stream.Read(buffer, readLength - remainingCount, remainingCount);
                    if (bytesRead == 0)
                    {
                        break;
                    }
                    remainingCount -= bytesRead;
                }
            }
            catch (Exception e)
            {
                _myLogger.Debug(e.ToString());
            }
            // Returns the count actually read, which is below readLength after end of stream or a
            // logged exception.
            return readLength - remainingCount;
        }

        public static string GetLocalIPAddress()
        {
            // Returns the first IPv4 address in the host's DNS entry, or empty when there is none.
            var host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// Flattens every record of the parser into one request, copying each field by name in
        /// record order.
        /// </summary>
        public static ATLREQUESTLib.Request ParserToRequest(ATLPARSERLib.Parser parser)
        {
            var request = new ATLREQUESTLib.Request();
            parser.MoveFirst();
            while (!parser.IsEOF())
            {
                string paramName = "";
                int index = 0;
                // Field names are fetched by position until an empty name marks the end of the
                // current record.
                while (true)
                {
                    paramName = parser[index];
                    index++;
                    if (!string.IsNullOrEmpty(paramName))
                    {
                        request.AddParam(paramName, parser.Field(paramName, ""));
                    }
                    else
                    {
                        break;
                    }
                }
                parser.MoveNext();
            }
            return request;
        }
        #endregion
    }
}
