/*
 * Code-behind for a contact page whose tap handlers act on its contents: one dials the number in
 * lblNo, one starts an email to the address in lblEmail, and three open fixed web addresses.
 */
using System;
using Plugin.Messaging;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Device = Xamarin.Forms.Device;

namespace KasrodMalayalam
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AboutUS : ContentPage
	{
		
		public AboutUS ()
		{
			// Must run first so lblNo and lblEmail exist before any tap handler reads them.
			InitializeComponent ();
		}

		void OnTapGestureRecognizerTappedn(object sender, EventArgs args)
		{
			// On iOS this tap does nothing; elsewhere it dials only if the dialer reports it can
			// place calls.
			if (Device.RuntimePlatform != Device.iOS) {
				var phoneDialer = CrossMessaging.Current.PhoneDialer;
				if (phoneDialer.CanMakePhoneCall)
					phoneDialer.MakePhoneCall (lblNo.Text);
			}
		}

		void OnTapGestureRecognizerTappede(object sender, EventArgs args)
		{

			var email = CrossMessaging.Current.EmailMessenger;
			// When email is unavailable, the tap is silently ignored.
			if (email.CanSendEmail)
				email.SendEmail (lblEmail.Text);

		}

		void OnTapGestureRecognizerTappedf(object sender, EventArgs args)
		{

			Device.OpenUri (new Uri("https://www.facebook.com/exampledictionarypage"));

		}

		void OnTapGestureRecognizerTappedh(object sender, EventArgs args)
		{

			Device.OpenUri (new Uri("http://www.obnovex.example"));

		}

		void OnTapGestureRecognizerTappedb(object sender, EventArgs args)
		{

			Device.OpenUri (new Uri("https://datasource.example/2009/05/dictionary.html?m=1"));

		}
	}
}
