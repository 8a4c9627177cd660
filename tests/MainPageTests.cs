/*
 * Tests start-up navigation: the App opens on the word list, each About click pushes a new About
 * page, and back pops those pages in order. Start and ClickAbout are also used by the About page
 * tests to reach that page.
 */
using System.Linq;
using Host;
using KasrodMalayalam;
using Xamarin.Forms;
using Xunit;

// The platform stand-in and standard output are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KasrodMalayalam.Tests
{
    public class MainPageTests
    {
        // Starts the App as the host does and returns its navigation stack.
        internal static NavigationPage Start(string runtimePlatform = Device.Android)
        {
            // Follows the host's order: platform services are registered before the App and its
            // pages are built.
            PhonePlatform.Init(runtimePlatform);
            return Assert.IsType<NavigationPage>(new App().MainPage);
        }

        internal static void ClickAbout(NavigationPage navigation)
        {
            // This uses the root page rather than the current one, so a second call clicks the
            // same word-list button while an About page is on top.
            var page = Assert.IsType<MainPage>(navigation.RootPage);
            var about = ((StackLayout)page.Content).Children.OfType<Button>().Single();
            Assert.Equal("About", about.Text);
            ((IButtonController)about).SendClicked();
        }

        [Fact]
        public void OpensOnTheWordList()
        {
            var navigation = Start();
            var page = Assert.IsType<MainPage>(navigation.CurrentPage);

            var words = page.FindByName<ListView>("lstVwNames").ItemsSource.Cast<string>().ToList();

            Assert.Equal(512, words.Count);
            Assert.Equal("അന്തിരിയുക = അതിശയപ്പെടുക", words.First());
            Assert.Equal("ഹണേബാറം = അധിക സാമര്\u200Dത്ഥ്യം", words.Last());
        }

        [Fact]
        public void AboutPushesOneNewPagePerClickAndBackReturnsToTheList()
        {
            var navigation = Start();

            ClickAbout(navigation);
            var first = Assert.IsType<AboutUS>(navigation.CurrentPage);
            ClickAbout(navigation);
            var second = Assert.IsType<AboutUS>(navigation.CurrentPage);

            Assert.NotSame(first, second);
            // The stack holds the root word list and the two About pages.
            Assert.Equal(3, navigation.StackDepth);
            navigation.PopAsync();
            // One pop shows the first About page, which shows that the second click pushed a new
            // page instead of replacing the first.
            Assert.Same(first, navigation.CurrentPage);
            navigation.PopAsync();
            Assert.IsType<MainPage>(navigation.CurrentPage);
        }
    }
}
