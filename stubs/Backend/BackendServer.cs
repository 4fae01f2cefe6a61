// Part of the backend stand-in (see Program.cs): starts the web host and maps every route.

namespace Backend
{
    public class BackendServer
    {
        public WebApplication App { get; private set; }
        /// <summary>The home system's state; State.Global is the global system's.</summary>
        public BackendState State { get; private set; }
        public string BaseUrl { get; private set; }

        /// <summary>
        /// Starts the stand-in on 127.0.0.1; port 0 picks a free port.
        /// </summary>
        public static BackendServer Start(int port)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls("http://127.0.0.1:" + port);
            var app = builder.Build();
            var state = BackendState.Load(Path.Combine(AppContext.BaseDirectory, "seed.json"));
            MapSystem(app, state.Global);
            MapSystem(app.MapGroup(BackendState.HomePath), state);
            PlacesRoutes.Map(app, state);
            GatewayRoutes.Map(app, state);

            app.StartAsync().GetAwaiter().GetResult();
            var url = app.Urls.First();
            state.BaseUrl = state.Global.BaseUrl = url;
            return new BackendServer { App = app, State = state, BaseUrl = url };
        }

        /// <summary>
        /// The booking web API's routes, for one system.
        /// </summary>
        private static void MapSystem(IEndpointRouteBuilder app, BackendState state)
        {
            SessionRoutes.Map(app, state);
            BookingRoutes.Map(app, state);
            CardRoutes.Map(app, state);
            CustomerRoutes.Map(app, state);
            AccountRoutes.Map(app, state);
            PromotionRoutes.Map(app, state);
            AppRoutes.Map(app, state);
        }

        public void Stop()
        {
            App.StopAsync().GetAwaiter().GetResult();
        }
    }
}
