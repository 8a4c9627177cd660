using System;
using System.IO;
using System.Linq;
using Plugin.Messaging;
using Xamarin.Forms;
using Xunit;

namespace KasrodMalayalam.Tests
{
    public class AboutUSTests : IDisposable
    {
        readonly StringWriter output = new StringWriter();
        readonly TextWriter console = Console.Out;

        public AboutUSTests()
        {
            // xUnit makes a new instance for each test, so each test captures into its own writer,
            // and the original writer is kept so Dispose can restore it.
            Console.SetOut(output);
        }

        public void Dispose()
        {
            Console.SetOut(console);
            // A test that switched a flag off would otherwise leave it off for every test that
            // runs after it.
            CrossMessaging.Current.EmailMessenger.CanSendEmail = true;
            CrossMessaging.Current.PhoneDialer.CanMakePhoneCall = true;
        }

        // Opens the About page from the word list, taps the named label and returns what the phone did.
        string Tap(string label, string runtimePlatform = Device.Android)
        {
            var navigation = MainPageTests.Start(runtimePlatform);
            MainPageTests.ClickAbout(navigation);
            var view = navigation.CurrentPage.FindByName<Label>(label);
            view.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(view);
            // This returns everything printed since the test began, so a test that taps twice must
            // clear the buffer between taps.
            return output.ToString().Trim();
        }

        [Fact]
        public void EmailOpensTheComposerOnlyWhenTheDeviceCanSendEmail()
        {
            Assert.Equal("Email to: contact@mail.example", Tap("lblEmail"));
            output.GetStringBuilder().Clear();
            CrossMessaging.Current.EmailMessenger.CanSendEmail = false;
            Assert.Equal("", Tap("lblEmail"));
        }

        [Fact]
        public void PhoneOpensTheDialerOnlyOffIOSAndWhenTheDeviceCanCall()
        {
            Assert.Equal("Dial: +000-000000000", Tap("lblNo"));
            output.GetStringBuilder().Clear();
            // The buffer was cleared above and these taps must print nothing, so it stays empty
            // and needs no further clearing.
            Assert.Equal("", Tap("lblNo", Device.iOS));
            CrossMessaging.Current.PhoneDialer.CanMakePhoneCall = false;
            Assert.Equal("", Tap("lblNo"));
        }

        [Theory]
        [InlineData("lblfacebook", "https://www.facebook.com/exampledictionarypage")]
        [InlineData("lblhash", "http://www.obnovex.example")]
        [InlineData("lnkBlog", "https://datasource.example/2009/05/dictionary.html?m=1")]
        public void LinksOpenTheirPages(string label, string uri)
        {
            Assert.Equal("Open URI: " + uri, Tap(label));
        }
    }
}
