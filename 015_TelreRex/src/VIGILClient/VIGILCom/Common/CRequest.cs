using System;

using ATLREQUESTLib;

namespace VIGILClient.VIGILCom.Common
{
    /// <summary>
    /// Wraps the COM Request object and releases it deterministically through Dispose or, failing
    /// that, the finalizer.
    /// </summary>
    public class CRequest : IDisposable
    {
        private Request m_oRequest = null;
        public bool IsDisposed = false;

        public CRequest()
        {
            m_oRequest = new Request();
        }
        
        public void Dispose() 
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) 
        {
            if (!this.IsDisposed) 
            {
                if (disposing) 
                {}
                
                if (m_oRequest != null)
                {
                    // FinalReleaseComObject drops every runtime reference, so this wrapper must be
                    // the only user of m_oRequest.
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oRequest);
                    m_oRequest = null;
                }

                // Set last so a second Dispose or the finalizer after Dispose does nothing.
                IsDisposed = true;
            }
        }

        // Destructor
        ~CRequest() 
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }

        // This method is used to convert a command enum to a string
        public string CommandString(eCommand eCmd) { return m_oRequest.CommandString(eCmd); }

        // This method is used to convert a command string to an enum
        public eCommand CommandEnum(string sCommand) { return m_oRequest.CommandEnum(sCommand); }

        /// <summary>
        /// The server command that is stored in the class
        /// </summary>
        public eCommand ServerCommand { get { return m_oRequest.ServerCommand; } set { m_oRequest.ServerCommand = value; } }

        // This method returns the data to be sent to the server
        public string Data() { return m_oRequest.Data(); }

        // This method returns the data to be sent to the server ... new with 2.0
        // returns command length tag + original data string
        public string DataEx() 
        {
            string data = m_oRequest.Data();
            // The length is padded to ten digits, e.g. a 42-character payload gives
            // "[[0000000042]]" followed by the data. It counts characters, not bytes.
            return "[[" + data.Length.ToString("0000000000") + "]]" + data;
        }

        // This method will add a parameter/key to the request object
        public void AddParam(string sKey, string sValue) { m_oRequest.AddParam(sKey, sValue); }
    
        // This method will add an embedded request data as a string
        public void AddEmbeddedRequest(eCommand cmd2Embedded, string requestData) { m_oRequest.AddEmbeddedRequestData(cmd2Embedded, requestData); }

        // This property is used to get or set if the request is to be sent
        // over the wire with the data encrypted.
        public bool EncryptData { get { return m_oRequest.EncryptData; } set { m_oRequest.EncryptData = value; } }

    }
}
