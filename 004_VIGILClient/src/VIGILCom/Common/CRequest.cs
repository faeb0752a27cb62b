/*
 * Wraps a COM request object so callers can build a server request (command, parameters, embedded
 * requests, encryption flag) and read out its serialized text, and so the COM object is released
 * at a known point. The wrapper owns the object from construction until Dispose or finalization;
 * after that, every member call fails on the null reference.
 */
using System;
using System.Runtime.InteropServices;
using ATLREQUESTLib;


namespace VIGILClient.VIGILCom.Common
{
    public class CRequest : IDisposable
    {
        #region Locals

        private Request m_oRequest = null;

        #endregion

        #region Dispose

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

        /// <summary>
        /// Releases the COM reference whether called from Dispose or from the finalizer; IsDisposed
        /// makes any later call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (m_oRequest != null)
                {
                    Marshal.FinalReleaseComObject(m_oRequest);
                    m_oRequest = null;
                }
                IsDisposed = true;
            }
        }

        ~CRequest()
        {
            Dispose(false);
        }
        #endregion

        #region Interface

        public string CommandString(eCommand eCmd)
        {
            return m_oRequest.CommandString(eCmd);
        }

        public eCommand CommandEnum(string sCommand)
        {
            return m_oRequest.CommandEnum(sCommand);
        }

        public eCommand ServerCommand
        {
            get { return m_oRequest.ServerCommand; }
            set { m_oRequest.ServerCommand = value; }
        }

        public string Data()
        {
            return m_oRequest.Data();
        }

        /// <summary>
        /// Prefixes the text with its length as ten zero-padded digits in double brackets: 42
        /// characters give "[[0000000042]]" followed by the data. Length counts UTF-16 characters,
        /// not bytes.
        /// </summary>
        public string DataEx()
        {
            string data = m_oRequest.Data();
            return "[[" + data.Length.ToString("0000000000") + "]]" + data;
        }

        public void AddParam(string sKey, string sValue)
        {
            m_oRequest.AddParam(sKey, sValue);
        }

        public void AddEmbeddedRequest(eCommand cmd2Embedded, string requestData)
        {
            m_oRequest.AddEmbeddedRequestData(cmd2Embedded, requestData);
        }

        public bool EncryptData
        {
            get { return m_oRequest.EncryptData; }
            set { m_oRequest.EncryptData = value; }
        }

        #endregion
    }
}
