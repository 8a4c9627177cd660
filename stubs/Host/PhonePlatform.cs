// Stand-in for the phone platform: Xamarin.Forms' Android and iOS renderers and the phone itself
// cannot run here. It does the platform's part that the pages need and no more.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public class PhonePlatform : IPlatformServices, ISystemResourcesProvider
    {
        // What a platform's LoadApplication sets up before the App is made.
        public static void Init(string runtimePlatform)
        {
            var platform = new PhonePlatform { RuntimePlatform = runtimePlatform };
            Device.PlatformServices = platform;
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(platform);
        }

        public string RuntimePlatform { get; private set; }

        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

        public void OpenUriAction(Uri uri)
        {
            // This only prints the URI, where the real Android and iOS platforms hand it to the
            // system to open; the About tests compare this printed line.
            Console.WriteLine("Open URI: " + uri.OriginalString);
        }

        public void BeginInvokeOnMainThread(Action action)
        {
            // This runs the action at once on the calling thread, where the real platforms queue
            // it to run later on the UI thread.
            action();
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small:
                case NamedSize.Caption: return 12;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Title: return 28;
                case NamedSize.Subtitle:
                case NamedSize.Body: return 16;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public IResourceDictionary GetSystemResources() => new ResourceDictionary();

        public Ticker CreateTicker() => throw new NotSupportedException();

        public string GetHash(string input) => throw new NotSupportedException();

        public string GetMD5Hash(string input) => throw new NotSupportedException();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();

        public void QuitApplication() => throw new NotSupportedException();

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
    }
}
