// Stand-in for the product's TimeTraveller service, a Windows service that locates the machine
// through a geo location server and sets the time zone; neither can be had here. It serves the
// client's calls at the endpoint of the client's App.config, takes its places from a small table
// and never changes this machine's time zone.
// Start: mono TimeTravellerService.exe [PLACE], PLACE being where this machine is (NY, CA, ON, DE, IT).
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Threading;
using TimeTraveller.TT;

namespace TimeTravellerService
{
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
	public class cTimeTravellerService : ITimeTravellerWCFService
	{
		// country, region, city, Windows time zone id
		static readonly Dictionary<string, string[]> places = new Dictionary<string, string[]>
		{
			{ "NY", new[] { "US", "NY", "New York", "Eastern Standard Time" } },
			{ "CA", new[] { "US", "CA", "Los Angeles", "Pacific Standard Time" } },
			{ "ON", new[] { "CA", "ON", "Toronto", "Eastern Standard Time" } },
			{ "DE", new[] { "DE", "", "Berlin", "W. Europe Standard Time" } },
			{ "IT", new[] { "IT", "", "Rome", "W. Europe Standard Time" } },
		};
		static readonly string[] nothing_found = { "", "", "", "" };
		static readonly string licensefile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TimeTravellerService.licensedata");

		string place;
		string next_place;
		string[] found = nothing_found;
		DateTime last_check;
		Timer check_timer;
		string[] licensedata = { "", "", "", "", "", "False" };

		public cTimeTravellerService(string place)
		{
			this.place = place;
			check_timer = new Timer(state => check_location());
		}

		void check_location()
		{
			lock (this)
			{
				if (next_place != null && places.ContainsKey(next_place))
					place = next_place;
				next_place = null;
				found = place != null && places.ContainsKey(place) ? places[place] : nothing_found;
				last_check = DateTime.Now;
				Console.WriteLine(last_check.ToString("HH:mm:ss") + " location check: " + (found[0] == "" ? "nothing found" : string.Join(", ", Array.FindAll(found, value => value != ""))));
			}
		}

		public DateTime get_time_of_last_TZ_check() { return last_check; }
		public bool get_last_check_said_we_are_online() { return found[0] != ""; }
		public string get_current_TZ() { return found[3]; }
		public string get_current_Country() { return found[0]; }
		public string get_current_City() { return found[2]; }
		public string get_current_Region() { return found[1]; }
		public void set_fake_next_location(string fake_location) { next_place = fake_location; }

		public void enable_disable_updates(bool enable)
		{
			if (enable)
				check_timer.Change(0, 3000);
			else
				check_timer.Change(Timeout.Infinite, Timeout.Infinite);
		}

		public int get_Licensestate() { throw new NotSupportedException(); }

		public void save_licensedata(string ID, string Code, string Init, string Activationcode, string LicensedUntil, bool Warned_about_5_days_left)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(licensefile));
			File.WriteAllLines(licensefile, new[] { ID, Code, Init, Activationcode, LicensedUntil, Warned_about_5_days_left.ToString() });
		}

		public void load_licensedata()
		{
			if (File.Exists(licensefile))
				licensedata = File.ReadAllLines(licensefile);
		}

		public string get_licensedata_ID() { return licensedata[0]; }
		public string get_licensedata_Code() { return licensedata[1]; }
		public string get_licensedata_Init() { return licensedata[2]; }
		public string get_licensedata_Activationcode() { return licensedata[3]; }
		public string get_licensedata_LicensedUntil() { return licensedata[4]; }
		public bool get_licensedata_Warned_about_5_days_left() { return bool.Parse(licensedata[5]); }

		static void Main(string[] args)
		{
			cTimeTravellerService service = new cTimeTravellerService(args.Length > 0 ? args[0] : null);
			var client_endpoint = new ChannelFactory<ITimeTravellerWCFService>("*").Endpoint;
			ServiceHost host = new ServiceHost(service);
			host.AddServiceEndpoint(typeof(ITimeTravellerWCFService), client_endpoint.Binding, client_endpoint.Address.Uri);
			host.Open();
			Console.WriteLine("TimeTraveller service stand-in listening at " + client_endpoint.Address.Uri + ", place: " + (args.Length > 0 ? args[0] : "none"));
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
