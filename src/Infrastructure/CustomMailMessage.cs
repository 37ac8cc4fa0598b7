/*
 * Each public method builds an HTML body and passes it to SendMail, which sets up a fresh
 * SmtpClient from the smtp config section and sends one message. Nothing is caught, so
 * configuration, address and delivery errors reach the caller.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net.Configuration;
using System.Net.Mail;
using System.Web;

namespace Infrastructure
{
    /// <summary>
    /// The mails the program sends, through System.Net.Mail and Web.config's mailSettings. A relative pickup
    /// folder there is taken from the web root.
    /// </summary>
    public static class CustomMailMessage
    {
        public static void SendMail(string to, string subject, string body)
        {
            using (var client = new SmtpClient())
            using (var message = new MailMessage { Subject = subject, Body = body, IsBodyHtml = true })
            {
                // A malformed address makes this throw before any connection is attempted.
                message.To.Add(to);
                // Mono's SmtpClient does not take the delivery method and the pickup folder from mailSettings
                var smtp = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                client.DeliveryMethod = smtp.DeliveryMethod;
                // The pickup folder is copied even when delivery is by network; it is only used
                // when the delivery method is SpecifiedPickupDirectory.
                client.PickupDirectoryLocation = smtp.SpecifiedPickupDirectory.PickupDirectoryLocation;
                if (client.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory && !Path.IsPathRooted(client.PickupDirectoryLocation))
                {
                    // For example, "App_Data\Mail" under an application path of "C:\site\" becomes
                    // "C:\site\App_Data\Mail"; GetFullPath also resolves any ".." segments.
                    client.PickupDirectoryLocation = Path.GetFullPath(Path.Combine(HttpRuntime.AppDomainAppPath, client.PickupDirectoryLocation));
                }
                client.Send(message);
            }
        }

        public static void SendVerficationCode(string email, string patientName, string code)
        {
            // The patient name and the code are concatenated straight into the HTML body.
            SendMail(email, "Verification code", "<p>" + patientName + "</p><p>Your verification code is: " + code + "</p>");
        }

        public static void SendVerficationCode(string email, string code)
        {
            // Same message as the overload above, without the greeting line.
            SendMail(email, "Verification code", "<p>Your verification code is: " + code + "</p>");
        }

        public static void SendForgetPasswordCode(string email, string name, string code)
        {
            SendMail(email, "Reset password code", "<p>" + name + "</p><p>Your code to reset the password is: " + code + "</p>");
        }

        public static void SendAfterResesrve(string email, string serviceName, string patientName, DateTime bookingDate, TimeSpan bookingTime, string date, string phone)
        {
            // The date is written as yyyy-MM-dd and the time as hours and minutes, so a TimeSpan
            // of 14:05 prints "14:05". The date argument is shown in parentheses exactly as
            // passed.
            SendMail(email, "Booking confirmation", "<p>" + patientName + "</p><p>Your booking of " + serviceName + " on "
                + bookingDate.ToString("yyyy-MM-dd") + " at " + bookingTime.ToString(@"hh\:mm") + " (" + date + ") is received.</p><p>Phone: " + phone + "</p>");
        }
    }
}
