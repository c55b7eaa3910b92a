/*
 * SendMail builds and sends an HTML message to one recipient with an optional CC. SendPageAsMail
 * runs a page of this application and returns its rendered HTML as a string.
 */
using System.Net.Mail;
using System.Web;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Web.UI.WebControls;

namespace MVPClassLib.General
{
    public class Mailer
    {
        public static void SendMail(string strMailFrom, string toMail, string strSubject, string strHtml)
        {
            // An empty CC string makes the full overload skip adding a CC address.
            SendMail(strMailFrom, toMail, strSubject, strHtml, "");
        }
        public static void SendMail(string strMailFrom, string toMail, string strSubject, string strHtml, string strCC)
        {
            using (MailMessage _mailMsg = new MailMessage())
            using (SmtpClient smtp = new SmtpClient())
            {

                _mailMsg.To.Add(new MailAddress(toMail));

                _mailMsg.From = new MailAddress(strMailFrom);
                if (!string.IsNullOrEmpty(strCC))
                {
                    _mailMsg.CC.Add(new MailAddress(strCC));
                }


                _mailMsg.Subject = strSubject;
                Literal litBody = new Literal();
                litBody.Text = strHtml;
                _mailMsg.Body = litBody.Text;

                _mailMsg.IsBodyHtml = true;
                // The message is written as a file into the IIS pickup folder instead of going
                // over a direct SMTP connection, so SMTP host settings are not used.
                smtp.DeliveryMethod = SmtpDeliveryMethod.PickupDirectoryFromIis;
                smtp.Send(_mailMsg);
            }
        }
        public static string SendPageAsMail(string strQueryString)
        {
            HttpContext context = HttpContext.Current;
            using (StringWriter sw = new StringWriter())
            {
                // Server.Execute runs the target page inside this request and writes its output
                // into sw. For example, application path /app and argument Mail.aspx?id=3 run
                // /app/Mail.aspx?id=3.
                context.Server.Execute(context.Request.ApplicationPath + "/" + strQueryString, sw);
                return sw.ToString();

            }
            
        }
    }
}
