// The stand-in phone's screen: it starts the App on the platform stand-in, prints the page shown,
// and reads from standard input a number to tap that element, or "back".
using System;
using System.Collections.Generic;
using System.Linq;
using KasrodMalayalam;
using Xamarin.Forms;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            PhonePlatform.Init(args.Length > 0 ? args[0] : Device.Android);
            var navigation = (NavigationPage)new App().MainPage;
            var taps = Show(navigation.CurrentPage);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // A number outside the printed marks, or any other input, only redraws the page;
                // "back" on the root page is ignored, where Android's back button there would
                // leave the app.
                if (int.TryParse(line, out var number) && number >= 1 && number <= taps.Count)
                    Tap(taps[number - 1]);
                else if (line.Trim() == "back" && navigation.StackDepth > 1)
                    navigation.PopAsync();
                taps = Show(navigation.CurrentPage);
            }
            return 0;
        }

        static List<View> Show(Page page)
        {
            var taps = new List<View>();
            Console.WriteLine();
            Console.WriteLine(page.Title);
            Print(((ContentPage)page).Content, taps);
            return taps;
        }

        static void Print(Element element, List<View> taps)
        {
            if (element is Layout layout)
            {
                foreach (var child in ((ILayoutController)layout).Children)
                    Print(child, taps);
                return;
            }
            var view = (View)element;
            var mark = "";
            if (view is Button || view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
            {
                taps.Add(view);
                mark = $"[{taps.Count}] ";
            }
            switch (view)
            {
                case Label label:
                    Console.WriteLine(mark + label.Text);
                    break;
                case Image image:
                    Console.WriteLine(mark + ((FileImageSource)image.Source).File);
                    break;
                case Button button:
                    Console.WriteLine(mark + button.Text);
                    break;
                case ListView list:
                    foreach (var item in list.ItemsSource)
                        Console.WriteLine(mark + item);
                    break;
            }
        }

        static void Tap(View view)
        {
            if (view is Button button)
                ((IButtonController)button).SendClicked();
            foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                tap.SendTapped(view);
        }
    }
}
