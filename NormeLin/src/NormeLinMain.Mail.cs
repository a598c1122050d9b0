/*
 * E-mail notifications. SendNotificationMail builds a System.Web.Mail message the way the test
 * button of the preferences does, from the server and the from, to, cc and bcc addresses of the
 * e-mail settings, and sends it on a worker thread, so a slow or missing server holds up neither
 * the window nor the time-lapse. What came of it goes to the log.
 */
namespace NormeLin
{
    using System;
    using System.Threading;
    using System.Web.Mail;
    using System.Windows.Forms;

    public partial class NormeLinMain : Form
    {
        // send a notification: addTime appends the time (mailTimeFormat) to the subject,
        // inBackground sends on a worker thread, attachment names a file to attach ("" for none)
        private void SendNotificationMail(bool addTime, bool inBackground, string subject, string body, string attachment)
        {
            MailMessage msg = new MailMessage();
            msg.From = emailFrom;
            msg.To = emailTo;
            msg.Cc = emailCc;
            msg.Bcc = emailBcc;
            msg.Subject = addTime ? subject + " " + DateTime.Now.ToString(mailTimeFormat) : subject;
            msg.Body = body;
            if (attachment.Length > 0)
                msg.Attachments.Add(new MailAttachment(attachment));
            // as the test button: SmtpServer is static, an empty setting keeps the one set before
            if (emailServer.Length > 0)
                SmtpMail.SmtpServer = emailServer;
            if (inBackground)
                new Thread(delegate() { SendMail(msg); }) { IsBackground = true }.Start();
            else
                SendMail(msg);
        }

        // send and log the result on the window's thread
        private void SendMail(MailMessage msg)
        {
            string result;
            try
            {
                SmtpMail.Send(msg);
                result = msg.Subject;
            }
            catch (Exception exception)
            {
                // SmtpMail reports send failures as HttpException; Mono's gives a
                // NullReferenceException for an empty from address. Either would end the program
                // on a worker thread.
                result = exception.Message;
            }
            try
            {
                BeginInvoke(new ShowMessageDelegate(this.LogMessage), new object[] { result });
            }
            catch (InvalidOperationException)
            {
                // the window is already closed
            }
        }
    }
}
