// Stand-in for the Email class of the ATLSOCKETLib COM library (the client's direct SMTP
// sender), which the first commit uses and 010's interop does not hold. It sends through
// System.Net.Mail. Only the members that 004 calls are here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;

namespace ATLSOCKETLib
{
    public class Email
    {
        private readonly List<Tuple<byte[], string, string>> m_colAttachments = new List<Tuple<byte[], string, string>>();

        /// <summary>The SMTP reply code of the last failed SendMail (for example 552); 0 otherwise.</summary>
        public int SendMailReturnError { get; private set; }

        /// <summary>
        /// Attaches the first nLength bytes to every later SendMail; an HTML body shows an
        /// attachment with a content id inline (cid:).
        /// </summary>
        public void AddAttachment(byte[] buffer, int nLength, string bstrName, string bstrContentId)
        {
            byte[] data = new byte[nLength];
            Array.Copy(buffer, data, nLength);
            m_colAttachments.Add(Tuple.Create(data, bstrName, bstrContentId));
        }

        /// <summary>
        /// Recipient lists take ',' or ';' between addresses. With bHtml the HTML body goes with
        /// the plain one as an alternative view. Returns whether the server took the message.
        /// </summary>
        public bool SendMail(string bstrServer, bool bAuthRequired, string bstrUser, string bstrPassword, string bstrFrom, string bstrFromName,
            string bstrTo, string bstrCC, string bstrBCC, string bstrSubject, string bstrBody, string bstrHtmlBody, string bstrCharset,
            bool bHtml, int nPort, bool bSSL)
        {
            SendMailReturnError = 0;
            try
            {
                Encoding encoding = GetEncoding(bstrCharset);
                using (MailMessage message = new MailMessage())
                using (SmtpClient client = new SmtpClient(bstrServer, nPort))
                {
                    message.From = new MailAddress(bstrFrom, bstrFromName, encoding);
                    AddAddresses(message.To, bstrTo);
                    AddAddresses(message.CC, bstrCC);
                    AddAddresses(message.Bcc, bstrBCC);
                    message.Subject = bstrSubject;
                    message.SubjectEncoding = encoding;
                    message.Body = bstrBody;
                    message.BodyEncoding = encoding;

                    AlternateView htmlView = null;
                    if (bHtml && !string.IsNullOrEmpty(bstrHtmlBody))
                    {
                        htmlView = AlternateView.CreateAlternateViewFromString(bstrHtmlBody, encoding, MediaTypeNames.Text.Html);
                        message.AlternateViews.Add(htmlView);
                    }
                    foreach (Tuple<byte[], string, string> attachment in m_colAttachments)
                    {
                        if (htmlView != null && !string.IsNullOrEmpty(attachment.Item3))
                        {
                            htmlView.LinkedResources.Add(new LinkedResource(new MemoryStream(attachment.Item1)) { ContentId = attachment.Item3 });
                        }
                        else
                        {
                            message.Attachments.Add(new Attachment(new MemoryStream(attachment.Item1), attachment.Item2));
                        }
                    }

                    client.EnableSsl = bSSL;
                    if (bAuthRequired)
                    {
                        client.Credentials = new NetworkCredential(bstrUser, bstrPassword);
                    }
                    client.Send(message);
                }
                return true;
            }
            catch (SmtpException e)
            {
                SendMailReturnError = (int)e.StatusCode;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void AddAddresses(MailAddressCollection collection, string bstrAddresses)
        {
            foreach (string address in (bstrAddresses ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (address.Trim().Length > 0)
                {
                    collection.Add(address.Trim());
                }
            }
        }

        private static Encoding GetEncoding(string bstrCharset)
        {
            try
            {
                return string.IsNullOrEmpty(bstrCharset) ? Encoding.UTF8 : Encoding.GetEncoding(bstrCharset);
            }
            catch (ArgumentException)
            {
                return Encoding.UTF8;
            }
        }
    }
}
