/*
 * Runs a window that lives in the system tray and shows the licence state and the time zone and
 * location reported by a WCF service client. It also keeps a file log that both threads write to.
 * OnLoad connects to the service, loads settings and the licence, builds the tray icon and menu,
 * starts ServiceMain on a worker thread and then hides the window. ServiceMain waits 15 seconds
 * when online or 2 seconds when offline, rebuilds the client when needed and calls
 * perform_online_check. That method compares fresh service values with the stored ones, shows
 * balloons on a change and updates the labels and tray text. The static client, settings and
 * licence are shared by the UI and worker threads, and OnExit has to set TT_shutdownEvent to end
 * the worker loop.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using TimeTraveller.TT;
using AutoTimezone;
using Seldenix;

namespace TimeTraveller
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Static, so one licence object survives a second OnLoad and is read from both the UI
		/// thread and the worker thread.
		/// </summary>
		static Licensing License = null;
		/// <summary>
		/// Built in OnLoad around the service client; ServiceMain gives it each rebuilt client
		/// through set_TTService.
		/// </summary>
		public static cSettings config = null;
		/// <summary>
		/// Replaced by ServiceMain when the channel faults or after a long pause, so other code
		/// reads whichever client is current at the time of the call.
		/// </summary>
		private static TimeTravellerWCFServiceClient TTService = null;

		/// <summary>
		/// Set when the class is initialised, so the first trim of the log file happens only on the
		/// first log call made an hour or more after start.
		/// </summary>
		private static DateTime last_time_shortened = DateTime.Now;
		// 24h: once a day    1h: once an hour
		public static void log (string logstr)
		{
			// log is called from the UI thread and from ServiceMain; the lock keeps their rename,
			// copy and append steps from interleaving on the same files.
			lock (fileLock)
			{
				// Newlines are escaped so that each entry stays on one line, which keeps the line
				// count used for trimming equal to the entry count.
				string logstr2 = logstr.Replace("\n", "\\n");

				// The leading backslash is the separator, because the name is joined to the
				// ApplicationData folder by plain string concatenation.
				string logfilename = @"\TimeTraveller.log";
				int maxlinecount      = 10000;
				try
				{
					string appdata_path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
					string logname1 = appdata_path + logfilename;
					string logname2 = logname1 + ".old";

					if ((DateTime.Now - last_time_shortened).TotalHours < 1)
					{
						// log file was shortened less than an hour ago, simply append and exit
						if (!Directory.Exists(appdata_path))
							Directory.CreateDirectory(appdata_path);

						if (!File.Exists(logname1))
							File.CreateText(logname1).Close();

						using (StreamWriter sw1 = File.AppendText(logname1))
						{
							sw1.Write(DateTime.Now.ToString() + ":" + logstr2 + Environment.NewLine);
							sw1.Flush();
							sw1.Close();
						}
					}
					else
					{
						// The timestamp is moved before the trim starts, so if the trim throws,
						// later calls simply append for another hour instead of retrying on every
						// call.
						last_time_shortened = DateTime.Now;

						// time to shorten the log file: keep only its last lines in a new one
						if (!Directory.Exists(appdata_path))
							Directory.CreateDirectory(appdata_path);

						if (!File.Exists(logname1))
							File.CreateText(logname1).Close();

						if (File.Exists(logname2))
							File.Delete(logname2);

						// The current log becomes the .old file and an empty log takes its place;
						// the old file is then read twice, once to count its lines and once to
						// copy its tail.
						File.Move(logname1, logname2);
						File.CreateText(logname1).Close();

						int linecount = 0;
						using (StreamReader sr2 = new StreamReader(logname2))
						{
							while (sr2.ReadLine() != null)
							{
								linecount++;
							}
						}

						using (StreamWriter sw1 = File.AppendText(logname1))
						{
							int linenum = 0;

							using (StreamReader sr2 = new StreamReader(logname2))
							{
								string line;
								// read all lines, limiting the amount of old lines to copy to new log file
								while ((line = sr2.ReadLine()) != null)
								{
									if (linenum > (linecount - maxlinecount))
									{
										sw1.WriteLine(line);
									}
									linenum++;
								}
							}

							// The .old file is deleted while the new log is still open, once its
							// tail has been copied.
							File.Delete(logname2);
							sw1.WriteLine(DateTime.Now.ToString() + ":" + logstr2);

							sw1.Flush();
							sw1.Close();
						}
					}
				}
				catch (IOException e)
				{
					// Only IOException is caught and sent to the Windows event log under this
					// source name; any other exception goes back to the caller of log.
					EventLog.WriteEntry("TimeTravellerService", "Error trying to log \"" + logstr2 + "\": " + e.ToString());
				}
			}
		}

		public FormMain()
		{
			// Created before InitializeComponent so that the tray icon added to it in OnLoad is
			// disposed along with the form through the designer's Dispose.
			components = new System.ComponentModel.Container();
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		protected void Display_Licensestate ()
		{
			// Licensestate() is expected to return 0 to 3. Any other value leaves the label and
			// button as they were. Cases 1 and 3 keep whatever colour an earlier call set.
			switch (License.Licensestate())
			{
				case 0 : licensestate.Text = TimeTraveller.Resources.licensestrings.strLicensestate0; licensestate.ForeColor = System.Drawing.Color.DarkRed; btnEnterLicense.Enabled = true;  return;
				case 1 : licensestate.Text = TimeTraveller.Resources.licensestrings.strLicensestate1; btnEnterLicense.Enabled = true;  return;
				case 2 : licensestate.Text = TimeTraveller.Resources.licensestrings.strLicensestate2 + " (" + config.Code + ")";  licensestate.ForeColor = System.Drawing.Color.DarkGreen;  btnEnterLicense.Enabled = false; return; 
				case 3 : licensestate.Text = TimeTraveller.Resources.licensestrings.strLicensestate3; btnEnterLicense.Enabled = true;  return;
			}
		}

		#region General. variables and function.

        NotifyIcon trayIcon;
        ContextMenu trayMenu;

		string current_TZ;
		string previous_TZ;
		string current_Country;
		string current_City;
		string current_Region;

		bool last_check_said_we_are_online = false;
		bool Form_is_visible;

		protected override void OnLoad(EventArgs e)
		{
			log("OnLoad");

			current_City = "";
			current_Region = "";

			// This copies current_TZ before it is fetched below, so on a first load previous_TZ is
			// null.
			previous_TZ = current_TZ;
			current_Country = "";
			last_check_said_we_are_online = false;

			try
			{
				TTService = new TimeTravellerWCFServiceClient();
				// Updates are switched on here, and OnExit switches them off again with false.
				TTService.enable_disable_updates(true);
				current_TZ = TTService.get_current_TZ();
				last_check_said_we_are_online = TTService.get_last_check_said_we_are_online();
			}
			catch (Exception e3)
			{
				log ("Can't access TTService: " + e3.ToString());
				Form_no_TT_Service Form = new Form_no_TT_Service();
				Form.ShowDialog();
				// If the service cannot be reached, the user is shown a dialog and the form closes
				// before any settings, licence, tray icon or worker thread is created.
				Close();
				return;
			}

			config = new cSettings(TTService);
			try
			{
				// A settings load failure is only logged; the form continues with the cSettings
				// object as it was constructed.
				config.LoadSettings(true);
			}
			catch (Exception configexc)
			{
				log("Error when loading configuration occured: " + configexc.ToString());
			}

			if (License == null)
				License = new Licensing("TMTRVLR", config);

			// An expired licence is only logged here; its effect is the trial-expired balloon
			// below and the early return in perform_online_check.
			if (!License.At_Program_Start())
			{
				log ("License expired!");
			}

			Display_Licensestate();

            trayMenu = new ContextMenu();
            trayMenu.MenuItems.Add(Resource.strMenuExit, OnExit);
            trayMenu.MenuItems.Add("New York", OnNY);
            trayMenu.MenuItems.Add("California", OnCA);
            trayMenu.MenuItems.Add("Deutsch", OnGerman);
            trayMenu.MenuItems.Add("English", OnEnglish);
            trayMenu.MenuItems.Add("Italiano", OnItalian);

            // Owned by components, so the icon is disposed with the form.
            trayIcon = new NotifyIcon(this.components);
            trayIcon.Text              = "TimeTraveller";
            trayIcon.Icon              = iconresource.TimeTraveller16x16;

            // Add menu to tray icon and show it.
            // Left button only: the right one opens the menu, whose New York and California show the form.
            trayIcon.MouseClick        += delegate (object o, MouseEventArgs me) { if (me.Button == MouseButtons.Left) ShowHideForm(o, me); };
            trayIcon.BalloonTipClicked += new EventHandler(BalloonClick);
            trayIcon.ContextMenu        = trayMenu;

			try
			{
				System.Threading.ThreadStart start = new System.Threading.ThreadStart(this.ServiceMain);

				// create a shutdown event that we can use later to stop the thread
				TT_shutdownEvent  = new System.Threading.ManualResetEvent(false);

				// create and start a thread
				TT_thread = new System.Threading.Thread(start);
				// Thread is a foreground thread by default, so it keeps the process alive until
				// TT_shutdownEvent is set.
				TT_thread.Start();
			}
			catch (Exception thr)
			{
				log("Can't start worker thread: " + thr.ToString());
				Close();
				return;
			}

			// The first check runs on the UI thread right away, so the tray text is filled in
			// before the worker's first wait of 2 or 15 seconds ends.
			perform_online_check();

			trayIcon.Visible = true;

			this.Visible               = false;
			Form_is_visible            = false;
			this.ShowInTaskbar         = false;
			// Application.Run shows the form once OnLoad has returned: hide it after that.
			BeginInvoke(new MethodInvoker(Hide));

			// An invalid licence gets a 10-second balloon, which BalloonClick turns into the
			// licence entry flow; a valid one gets a short 2-second startup balloon.
			if (!License.Is_valid())
			{
	            // Show the user a balloon.
	            trayIcon.BalloonTipTitle   = Resource.strBalloonTrialExpiredTitle;
	            trayIcon.BalloonTipText    = Resource.strBallonTrialExpiredText;
	            trayIcon.ShowBalloonTip(10000);
			}
			else
			{
	            trayIcon.BalloonTipTitle   = Resource.strBalloonStartupTitle;
	            trayIcon.BalloonTipText    = Resource.strBalloonStartupText;
	            trayIcon.ShowBalloonTip(2000);
			}

			base.OnLoad(e);
		}

        /// <summary>
        /// When exit menu item is clicked, make a call to terminate the ApplicationContext.
        /// </summary>
        private void OnExit(object sender, EventArgs e)
        {
			// Updates are switched off first, then the worker is signalled and given up to 10
			// seconds to leave its loop before the application exits.
			try
			{
				TTService.enable_disable_updates(false);
				TT_shutdownEvent.Set();
				TT_thread.Join(10000);
			}
			catch (Exception exc)
			{
				log ("Error in OnExit: " + exc.ToString());
			}

			// Hidden before the exit: Mono's finalizer would otherwise remove it once more and crash.
			trayIcon.Visible = false;
			Application.Exit();
        }

        private void OnNY(object sender, EventArgs e)
        {
        	// ShowHideForm toggles visibility, so choosing this item while the form is already
        	// shown hides it.
        	ShowHideForm(sender, e);
        	try
        	{
        		// The service is asked to report New York as the next location, and any error is
        		// ignored.
        		TTService.set_fake_next_location("NY");
        	}
        	catch {}
        }

        private void OnCA(object sender, EventArgs e)
        {
        	ShowHideForm(sender, e);
        	try
        	{
        		// As OnNY, but with the location CA.
        		TTService.set_fake_next_location("CA");
        	}
        	catch {}
		}

        private void OnGerman(object sender, EventArgs e)
        {
        	string culture = "de-DE";
            // Sets the formatting and resource culture for the UI thread. Later Resource lookups
            // and country names, which use CurrentCulture.Name, follow the new culture; text that
            // is already shown is not rebuilt here.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(culture);
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(culture);
            // Also becomes the default culture for threads that have not set their own.
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(culture);
        }

        private void OnEnglish(object sender, EventArgs e)
        {
        	string culture = "en-IE";
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(culture);
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(culture);
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(culture);
        }

        private void OnItalian(object sender, EventArgs e)
        {
        	string culture = "it-IT";
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(culture);
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(culture);
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(culture);
        }

		// max. 63 chars allowed in tray icon text
		private void Update_icon_text ()
		{
			// Returns if called before OnLoad has built the tray icon.
			if (trayIcon == null)
				return;

        	string newtitle = "";
			if (!License.Is_valid())
			{
				// This text is 66 characters, so the cap below cuts the last three letters of
				// "online".
				newtitle = "TimeTraveller: Trial expired\n";
				newtitle += "Click here to get your license online";
			}
			else if (!last_check_said_we_are_online)
			{
        		newtitle = "TimeTraveller: Offline\n";
				newtitle += current_TZ;
			}
			else
			{
				newtitle = "TimeTraveller - in ";
				// US locations show the region with a fixed "USA", Canadian ones show the region
				// plus the localised country name, and all others show only the country name.
				if (current_Country == "US")
				{
						newtitle += current_Region + ", USA\n";
				}
				else if (current_Country == "CA")
				{
						newtitle += current_Region + ", " + countrynamesdb_utils.Countryname_for_language(current_Country, System.Globalization.CultureInfo.CurrentCulture.Name) + "\n";
				}
				else
				{
					newtitle += countrynamesdb_utils.Countryname_for_language(current_Country, System.Globalization.CultureInfo.CurrentCulture.Name) + "\n";
				}

				newtitle += current_TZ;
			}

			if (newtitle.Length > 63)
				newtitle = newtitle.Substring(0, 63);

			log ("new icon text: " + newtitle);

        	trayIcon.Text              = newtitle;
		}

		private string get_time_of_last_TZ_check ()
		{
			string last = "<error>";
			try
			{
				last = TTService.get_time_of_last_TZ_check().ToString("HH:mm:ss");
			}
            catch (Exception e)
            {
            	last = "<error:" + e.ToString() + ">";
            }

			return last;
		}

		private void perform_online_check ()
		{
			log("perform_online_check");

			// Without a valid licence, only the icon text is refreshed (trial expired), not the labels.
			if (!License.Is_valid())
			{
				Update_icon_text();
				return;
			}

			// Reset first, so if the service call throws, this round counts as offline and the
			// tray text says Offline.
			last_check_said_we_are_online = false;
			try
			{
				last_check_said_we_are_online = TTService.get_last_check_said_we_are_online();
			}
            catch (Exception exc)
            {
            	log ("Error in perform_online_check: " + exc.ToString());
            }

			if (!last_check_said_we_are_online)
			{
				Update_icon_text();
				return;
			}

			// If one getter throws, it and the getters after it stay empty while the earlier ones
			// keep their values.
			string _current_TZ      = "";
        	string _current_Country = "";
        	string _current_City    = "";
        	string _current_Region  = "";

			try
			{
        		_current_TZ      = TTService.get_current_TZ();
        		_current_Country = TTService.get_current_Country();
        		_current_City    = TTService.get_current_City(); 
        		_current_Region  = TTService.get_current_Region();
			}
            catch (Exception e)
            {
            	log ("Error getting current TZ etc.: " + e.ToString());
            }

			// An empty zone ends the round early: the stored values, labels and tray text stay as
			// they were.
			if (_current_TZ == "")
				// indicates server is down or online check impossible
				return;

			// A change of zone is tested first. A new country or region inside the same zone only
			// gets the second balloon. Because OnLoad sets current_Country to empty, the first
			// check that returns a country with an unchanged zone takes the second branch.
			if (current_TZ != _current_TZ  &&  _current_TZ != "")
			{
				log ("Time zone change detected: From " + current_TZ + " to " + _current_TZ + ". Country: " + _current_Country + ". Region: " + _current_Region + ". City: " + _current_City);
				// Remembered so that FormTZnotRight can be given the zone that was in effect
				// before this change.
				previous_TZ   = current_TZ;
				trayIcon.Visible           = true;
				trayIcon.BalloonTipTitle   = Resource.strBalloonLocationChanged;
	            trayIcon.BalloonTipText    = Resource.strBalloonNewTimezone + " " + _current_TZ;
	            trayIcon.BalloonTipText   += "\n" + Resource.strBalloonLocation + " ";
				if (_current_Country == "US")
				{
		            trayIcon.BalloonTipText += _current_Region + ", USA";
				}
				else if (_current_Country == "CA")
				{
		            trayIcon.BalloonTipText += _current_Region + ", " + countrynamesdb_utils.Countryname_for_language(_current_Country, System.Globalization.CultureInfo.CurrentCulture.Name);
				}
				else
				{
		            trayIcon.BalloonTipText += countrynamesdb_utils.Countryname_for_language(_current_Country, System.Globalization.CultureInfo.CurrentCulture.Name);
				}

	            // Under Mono a balloon shows only when the UI thread opens it.
	            Invoke(new MethodInvoker(delegate { trayIcon.ShowBalloonTip(10000); }));
			}
			else if (current_Country != _current_Country  ||  current_Region != _current_Region)
			{
				log ("same tz but new location");
				trayIcon.BalloonTipTitle   = Resource.strBalloonLocationChanged;
	            trayIcon.BalloonTipText    = Resource.strBalloonTimezoneRemains + " " + _current_TZ;
	            trayIcon.BalloonTipText   += "\n" + Resource.strBalloonLocation + " ";
				if (_current_Country == "US")
				{
		            trayIcon.BalloonTipText += _current_Region + ", USA";
				}
				else if (_current_Country == "CA")
				{
		            trayIcon.BalloonTipText += _current_Region + ", " + countrynamesdb_utils.Countryname_for_language(_current_Country, System.Globalization.CultureInfo.CurrentCulture.Name);
				}
				else
				{
		            trayIcon.BalloonTipText += countrynamesdb_utils.Countryname_for_language(_current_Country, System.Globalization.CultureInfo.CurrentCulture.Name);
				}

				Invoke(new MethodInvoker(delegate { trayIcon.ShowBalloonTip(10000); }));
			}

			// The stored values are replaced only after the comparisons above, which need the old
			// ones.
			current_Country = _current_Country;
			current_City    = _current_City;
			current_Region  = _current_Region;
			current_TZ      = _current_TZ;

			// These setters switch to the UI thread when called from ServiceMain.
			SetTimezoneText(ccTimeZone.DisplayName_from_TZ(current_TZ));

			if (_current_Country == "US"  ||  _current_Country == "CA")
			{
				SetLocationText(_current_Region + ", " + AutoTimezone.countrynamesdb_utils.Countryname_for_language(_current_Country, System.Globalization.CultureInfo.CurrentCulture.Name));
			}
			else
			{
				SetLocationText(AutoTimezone.countrynamesdb_utils.Countryname_for_language(_current_Country, System.Globalization.CultureInfo.CurrentCulture.Name));
			}

			Update_icon_text();
		}

        /// <summary>
        /// Form_is_visible is the toggle state; it is kept in step with Visible by OnLoad and
        /// btnHide_Click.
        /// </summary>
        private void ShowHideForm(object sender, EventArgs e)
        {
        	Form_is_visible = !Form_is_visible;

            // ShowInTaskbar stays as Program.Main set it: under Mono a change makes the handle anew,
            // runs OnLoad again and leaves the old window on the screen.
            this.Visible       = Form_is_visible;

            if (this.Visible)
            {
            	// Brings a form that was just shown above other windows, since it is opened from
            	// the tray.
            	this.BringToFront();
            }
		}

		private void btnHide_Click(object sender, EventArgs e)
		{
			// Hides the form and resets the toggle, so the next left click on the tray icon shows
			// it again.
			this.Visible       = false;
        	Form_is_visible    = false;
		}

		private void btnQuit_Click(object sender, EventArgs e)
		{
			// Quits as the tray menu's Exit does: the worker thread would otherwise keep the process alive.
			OnExit(sender, e);
			this.Close();
		}

		private void BalloonClick(object sender, EventArgs e)
		{
			// Clicking a balloon only starts licence entry while the licence is invalid; startup
			// and location balloons do nothing.
			if (License.Is_valid())
				return;

			btnEnterLicense_Click (sender, e);
		}

		private void btnChange_Click(object sender, EventArgs e)
		{
			FormTZnotRight notright = new FormTZnotRight();
			notright.current_TZ = current_TZ;
			notright.previous_TZ = previous_TZ;
			notright.current_Country = current_Country;
			// The dialog receives copies of the current and previous zone and the country, and
			// nothing is read back from it.
			notright.ShowDialog();
		}

		private void btnEnterLicense_Click(object sender, EventArgs e)
		{
			// The form activates, validates online and then refreshes the label, so the label
			// shows the result of the online check.
			License.Activate();
			License.Validate_license_online();
			Display_Licensestate();
		}
		#endregion

		#region worker thread

		protected System.Threading.Thread TT_thread;
		protected System.Threading.ManualResetEvent TT_shutdownEvent;
		/// <summary>
		/// Set by ServiceMain when it starts, not in the constructor.
		/// </summary>
		protected TimeSpan TT_delay_online;
		protected TimeSpan TT_delay_offline;

		/// <summary>
		/// Worker thread. Polls the service until the shutdownEvent is
		/// signaled, then stops.
		/// </summary>
		protected void ServiceMain()
		{
			bool canceled = false;

			// 15 seconds between checks while online, 2 seconds while offline, so reconnecting is
			// noticed sooner.
			TT_delay_online  = new TimeSpan(0,0,0,15,0);
			TT_delay_offline = new TimeSpan(0,0,0,2,0);

			DateTime lastOperation = DateTime.Now;

			// loop until worker thread should stop
			while (true)
			{
				// The client is rebuilt when it is missing, faulted, or more than five minutes
				// have passed since the last round, for example after the machine has slept.
				if (TTService == null || (DateTime.Now - lastOperation).TotalMinutes > 5 || TTService.State == System.ServiceModel.CommunicationState.Faulted)
				{
	                log ("Recreating service host because comm state faulted or longer than 5 minutes out sleeping");
					// interface to event handling process seems to be faulted:
					// destroy and recreate object, solving WCF communication problems with TimeTraveller_HostingProcess
					try
					{
						if (TTService != null)
							TTService.Close();
						TTService = new TimeTravellerWCFServiceClient();
					}
		            catch (Exception exc)
		            {
						// outch, not good.
						TTService = null;
						log("Exception recreating wcf service after sleeping: " + exc.ToString());
		            }
				}

				lastOperation = DateTime.Now;

				// WaitOne returns true only when OnExit sets the event, which ends the loop; a
				// timeout returns false and starts the next check.
				if (last_check_said_we_are_online || TTService == null)
					canceled = TT_shutdownEvent.WaitOne(TT_delay_online, true);
				else
					canceled = TT_shutdownEvent.WaitOne(TT_delay_offline, true);

				if (canceled)
					break;

				if (TTService != null)
				{
					// Passes the current client to the settings object before each check, because
					// the client may have been rebuilt above.
					config.set_TTService(TTService);
					perform_online_check();
				}
			}

			log ("Exiting main loop");
		}
		#endregion




		// calls SetTextCallback if we're on a different thread (invokeRequired),
		// calls directly if it's on the same thread
		private delegate void SetTextCallback(string text);

		/// <summary>
		/// From the worker thread, Invoke blocks until the UI thread has run this method again, and
		/// on that thread InvokeRequired is false, so the label is set.
		/// </summary>
		private void SetLocationText(string text)
		{
			// InvokeRequired required compares the thread ID of the
			// calling thread to the thread ID of the creating thread.
			// If these threads are different, it returns true.
			if (lblLocation.InvokeRequired)
			{
				SetTextCallback d = new SetTextCallback(SetLocationText);
				this.Invoke(d, new object[] { text });
			}
			else
			{
				lblLocation.Text = text;
			}
		}

		private void SetTimezoneText(string text)
		{
			// lblLocation's thread is checked here. Both labels are created on the same thread in
			// InitializeComponent, so the answer also holds for lblCurrentTimezone.
			if (lblLocation.InvokeRequired)
			{
				SetTextCallback d = new SetTextCallback(SetTimezoneText);
				this.Invoke(d, new object[] { text });
			}
			else
			{
				lblCurrentTimezone.Text = text;
			}
		}




		/// <summary>
		/// Static and created at class initialisation, so every call to the static log method locks
		/// the same object.
		/// </summary>
		static private object fileLock = new Object();
	}
}
