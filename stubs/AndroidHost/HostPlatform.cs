// Stand-in for the Android device and host: the Xamarin.Forms platform services that the
// Android head (Forms.Init) would set up: a main thread with its dispatcher, timers, named
// sizes, system resources, device info. It is not the real platform: nothing is drawn.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace AndroidHost
{
    public static class HostPlatform
    {
        private static readonly object _lock = new object();
        private static MainThread _mainThread;

        /// <summary>Sets up Xamarin.Forms as Forms.Init does on the device; safe to call many times.</summary>
        public static void Init()
        {
            lock (_lock)
            {
                if (_mainThread != null)
                {
                    return;
                }
                _mainThread = new MainThread();
                Device.PlatformServices = new PlatformServices(_mainThread);
                Device.Info = new HostDeviceInfo();
                Device.SetIdiom(TargetIdiom.Phone);
                DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            }
        }

        /// <summary>Runs the action on the main thread; the task ends when the action's task does.</summary>
        public static Task RunOnMainThread(Func<Task> action)
        {
            Init();
            var done = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
            _mainThread.Post(async () =>
            {
                try
                {
                    await action();
                    done.SetResult(null);
                }
                catch (Exception ex)
                {
                    done.SetException(ex);
                }
            });
            return done.Task;
        }

        /// <summary>Blocks the calling thread while the main thread runs (until the process ends).</summary>
        public static void Run()
        {
            Init();
            _mainThread.Thread.Join();
        }

        /// <summary>One dedicated thread running a queue, with a SynchronizationContext that posts back to it.</summary>
        private class MainThread : SynchronizationContext
        {
            private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();

            public Thread Thread { get; }

            public MainThread()
            {
                Thread = new Thread(Loop) { IsBackground = true, Name = "main" };
                Thread.Start();
            }

            public void Post(Action action)
            {
                _queue.Add(action);
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                _queue.Add(() => d(state));
            }

            /// <summary>An exception escaping a queued action is written to stderr (it would crash the app on the device).</summary>
            private void Loop()
            {
                SetSynchronizationContext(this);
                foreach (var action in _queue.GetConsumingEnumerable())
                {
                    try
                    {
                        action();
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("Unhandled exception on the main thread: " + ex);
                    }
                }
            }
        }

        private class PlatformServices : IPlatformServices
        {
            private readonly MainThread _mainThread;

            public PlatformServices(MainThread mainThread)
            {
                _mainThread = mainThread;
            }

            public bool IsInvokeRequired
            {
                get { return Thread.CurrentThread != _mainThread.Thread; }
            }

            public OSAppTheme RequestedTheme
            {
                // Always Light in this stub, where Android's platform services report the device's
                // light or dark setting.
                get { return OSAppTheme.Light; }
            }

            public string RuntimePlatform
            {
                get { return Device.Android; }
            }

            public void BeginInvokeOnMainThread(Action action)
            {
                _mainThread.Post(action);
            }

            /// <summary>Calls the callback on the main thread every interval while it returns true.</summary>
            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => _mainThread.Post(() =>
                {
                    if (callback())
                    {
                        timer.Change(interval, Timeout.InfiniteTimeSpan);
                    }
                    else
                    {
                        timer.Dispose();
                    }
                }), null, interval, Timeout.InfiniteTimeSpan);
            }

            public Ticker CreateTicker()
            {
                // Throws, where Android returns a working ticker, so any Forms animation started
                // under this stub fails.
                throw new NotSupportedException("The host stand-in runs no animations.");
            }

            public Assembly[] GetAssemblies()
            {
                return AppDomain.CurrentDomain.GetAssemblies();
            }

            public string GetHash(string input)
            {
                return GetMD5Hash(input);
            }

            public string GetMD5Hash(string input)
            {
                return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
            }

            /// <summary>Android's default text sizes.</summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 14;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Large: return 22;
                    case NamedSize.Body: return 16;
                    case NamedSize.Caption: return 12;
                    case NamedSize.Header: return 96;
                    case NamedSize.Title: return 24;
                    case NamedSize.Subtitle: return 16;
                    default: return 14;
                }
            }

            public Color GetNamedColor(string name)
            {
                return Color.Default;
            }

            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
            {
                // Throws, where Android downloads the stream, so remote image sources cannot load
                // here.
                throw new NotSupportedException("The host stand-in loads no images.");
            }

            public IIsolatedStorageFile GetUserStoreForApplication()
            {
                // Throws, where Android returns the app's isolated store.
                throw new NotSupportedException("The host stand-in has no Forms isolated store.");
            }

            public void OpenUriAction(Uri uri)
            {
                // Only prints the address, where Android starts a view intent for it.
                Console.WriteLine("Open " + uri);
            }

            public void QuitApplication()
            {
                Console.WriteLine("Quit requested");
            }

            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                // Always zero size, where Android measures the native view.
                return new SizeRequest(Size.Zero);
            }
        }

        private class HostDeviceInfo : DeviceInfo
        {
            public override Size PixelScreenSize
            {
                // Fixed screen values, where Android reads the display's real metrics.
                get { return new Size(1080, 1920); }
            }

            public override Size ScaledScreenSize
            {
                get { return new Size(360, 640); }
            }

            public override double ScalingFactor
            {
                get { return 3; }
            }
        }

        private class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources()
            {
                // Empty, where Android's provider supplies the built-in styles.
                return new ResourceDictionary();
            }
        }
    }
}
