// Stand-in for the NuGet package Xam.Plugins.Messaging, which is not served here. It plays the
// phone's dialer and e-mail composer: each writes what it would open on standard output.
using System;

namespace Plugin.Messaging
{
    public static class CrossMessaging
    {
        public static Messaging Current { get; } = new Messaging();
    }

    public class Messaging
    {
        public PhoneDialer PhoneDialer { get; } = new PhoneDialer();

        public EmailMessenger EmailMessenger { get; } = new EmailMessenger();
    }

    public class PhoneDialer
    {
        // True as on a phone; a test may take it away.
        public bool CanMakePhoneCall { get; set; } = true;

        public void MakePhoneCall(string number)
        {
            Console.WriteLine("Dial: " + number);
        }
    }

    public class EmailMessenger
    {
        // True as on a phone; a test may take it away.
        public bool CanSendEmail { get; set; } = true;

        public void SendEmail(string to)
        {
            Console.WriteLine("Email to: " + to);
        }
    }
}
