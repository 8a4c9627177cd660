/*
 * Puts the word-list main page inside a navigation stack, so that other pages can be pushed onto
 * it.
 */
using Xamarin.Forms;

namespace KasrodMalayalam
{
    public class App : Application
    {
        public App()
        {
            MainPage = new NavigationPage(new MainPage());
        }
    }
}
