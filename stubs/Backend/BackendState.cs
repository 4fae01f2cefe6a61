// Part of the backend stand-in (see Program.cs): the in-memory state, seeded from seed.json.

using FenvaDor.Model.Common;
using FenvaDor.Model.Entities;
using Newtonsoft.Json.Linq;

namespace Backend
{
    public class SeedCustomer
    {
        public string Password { get; set; }
        public CustomerDetails Customer { get; set; }
    }

    public class PushRegistration
    {
        public string CustomerID { get; set; }
        public string DeviceID { get; set; }
        public string Context { get; set; }
    }

    public partial class Seed
    {
        public List<SeedCustomer> Customers { get; set; } = new List<SeedCustomer>();
        public DefaultAppSettings RemoteSettings { get; set; }
    }

    /// <summary>
    /// One booking system's state. The stand-in holds two: the home system, under HomePath, and
    /// the global system that serves roaming bookings, at the root. They keep their own data but
    /// share the customers, their sessions and what is sent to them.
    /// </summary>
    public partial class BackendState
    {
        public const string HomePath = "/home";

        public Seed Seed { get; private set; }
        /// <summary>The stand-in's own address, the same for both systems.</summary>
        public string BaseUrl { get; set; }
        public BackendState Home { get; private set; }
        public BackendState Global { get; private set; }
        public Dictionary<string, SeedCustomer> Sessions { get; private set; } = new Dictionary<string, SeedCustomer>();
        public List<PushRegistration> PushRegistrations { get; private set; } = new List<PushRegistration>();

        /// <summary>The address the app sends this system's calls to.</summary>
        public string SystemUrl
        {
            get { return this == Home ? BaseUrl + HomePath : BaseUrl; }
        }

        /// <summary>
        /// The home system from the seed, and the global system from the same seed with the parts
        /// its "Global" section gives in place of the home system's.
        /// </summary>
        public static BackendState Load(string seedPath)
        {
            var json = JObject.Parse(File.ReadAllText(seedPath));
            var globalParts = (JObject)json["Global"];
            json.Remove("Global");
            var home = new BackendState { Seed = json.ToObject<Seed>() };
            foreach (var part in globalParts.Properties())
            {
                json[part.Name] = part.Value;
            }
            var global = new BackendState { Seed = json.ToObject<Seed>(), Sessions = home.Sessions, PushRegistrations = home.PushRegistrations, SentVerifications = home.SentVerifications, SentPasswordEmails = home.SentPasswordEmails };
            global.Seed.Customers = home.Seed.Customers;
            home.Home = global.Home = home;
            home.Global = global.Global = global;
            return home;
        }

        public SeedCustomer CustomerForToken(string token)
        {
            SeedCustomer customer;
            return token != null && Sessions.TryGetValue(token, out customer) ? customer : null;
        }

        public string StartSession(SeedCustomer customer)
        {
            var token = Guid.NewGuid().ToString("N");
            Sessions[token] = customer;
            return token;
        }

        /// <summary>
        /// Ends every live session, as if each token had expired.
        /// </summary>
        public void ExpireSessions()
        {
            Sessions.Clear();
        }
    }
}
