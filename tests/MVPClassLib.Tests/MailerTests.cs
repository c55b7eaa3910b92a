using System;
using MVPClassLib.General;
using Xunit;

namespace MVPClassLib.Tests
{
    /// <summary>
    /// Once a request has run in a domain, Mono's SmtpClient reads its settings through System.Web,
    /// which fails outside a hosted application; so each mail is sent from a new domain.
    /// </summary>
    public class MailerTests
    {
        private static void Send()
        {
            string[] args = (string[])AppDomain.CurrentDomain.GetData("args");
            if (args.Length == 4)
                Mailer.SendMail(args[0], args[1], args[2], args[3]);
            else
                Mailer.SendMail(args[0], args[1], args[2], args[3], args[4]);
        }
        private static Exception SendFromNewDomain(params string[] args)
        {
            AppDomain domain = AppDomain.CreateDomain("mail", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.SetData("args", args);
                return Record.Exception(() => domain.DoCallBack(Send));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void MailIsHandedToIisPickupWhichMonoRefuses()
        {
            Assert.IsType<NotSupportedException>(SendFromNewDomain("app@example.test", "user@example.test", "Report", "<b>Records</b>"));
            Assert.IsType<NotSupportedException>(SendFromNewDomain("app@example.test", "user@example.test", "Report", "<b>Records</b>", "boss@example.test"));
        }

        [Fact]
        public void MalformedAddressIsRefusedBeforeSending()
        {
            Assert.IsType<FormatException>(SendFromNewDomain("app@example.test", "user at example", "Report", "<b>Records</b>"));
        }
    }
}
