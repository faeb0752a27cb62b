using System;
using System.Net.Mail;

namespace VigilActivation
{
    /// <summary>
    /// Mails a SUP activation request to the given address. The SMTP server is taken from the
    /// application's mail settings (system.net/mailSettings); with none, or on any send failure,
    /// false is returned.
    /// </summary>
    public static class EmailSender
    {
        public static bool SendEmail(string userName,
                                    string companyName,
                                    string phoneNumber,
                                    string userEmailAddress,
                                    string toEmailAddress,
                                    string serialNumber,
                                    int years)
        {
            try
            {
                using (MailMessage message = new MailMessage(userEmailAddress, toEmailAddress))
                using (SmtpClient client = new SmtpClient())
                {
                    message.Subject = "SUP activation request " + serialNumber;
                    message.Body = "Name: " + userName + Environment.NewLine
                                 + "Company: " + companyName + Environment.NewLine
                                 + "Phone: " + phoneNumber + Environment.NewLine
                                 + "Email: " + userEmailAddress + Environment.NewLine
                                 + "Serial number: " + serialNumber + Environment.NewLine
                                 + "Years: " + years;
                    client.Send(message);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
