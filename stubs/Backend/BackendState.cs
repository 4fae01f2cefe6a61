// Part of the backend stand-in (see Program.cs): the in-memory state, seeded from seed.json.

using FenvaDor.Model.Common;
using FenvaDor.Model.Entities;
using Newtonsoft.Json;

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

    public partial class BackendState
    {
        public Seed Seed { get; private set; }
        public string BaseUrl { get; set; }
        public Dictionary<string, SeedCustomer> Sessions { get; } = new Dictionary<string, SeedCustomer>();
        public List<PushRegistration> PushRegistrations { get; } = new List<PushRegistration>();

        public static BackendState Load(string seedPath)
        {
            return new BackendState { Seed = JsonConvert.DeserializeObject<Seed>(File.ReadAllText(seedPath)) };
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
