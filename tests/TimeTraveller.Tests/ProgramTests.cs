/*
 * End-to-end xUnit tests of the TimeTraveller tray program, run against the service process that
 * the class fixture starts with mono in place DE. Tests that run the program call its entry point
 * on their own STA thread, find its forms through Application.OpenForms, read private fields by
 * reflection, and route clicks through Invoke so that the handlers run on that UI thread. They end
 * by clicking Exit and joining that thread. Parallel runs are switched off because the tests share
 * the service, the log file and FormMain's static fields.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AutoTimezone;
using TimeTraveller;
using TimeTraveller.TT;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TimeTraveller.Tests
{
	// The service stand-in, started as a user starts it, with this machine in Germany.
	public class cServiceFixture : IDisposable
	{
		/// <summary>
		/// The client is replaced by every start_service call.
		/// </summary>
		Process service;
		public TimeTravellerWCFServiceClient client;

		public cServiceFixture() { start_service(); }

		public void start_service()
		{
			service = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TimeTravellerService.exe") + "\" DE") { UseShellExecute = false, RedirectStandardOutput = true });
			// Polls for up to 20 s until a get_current_TZ call succeeds, creating a fresh client
			// on each try, because calls made before the host is open throw.
			ProgramTests.wait_for(() => { try { client = new TimeTravellerWCFServiceClient(); client.get_current_TZ(); return true; } catch (Exception) { return false; } }, 20);
		}

		public void Dispose()
		{
			// WaitForExit makes sure the old process has gone before a test calls start_service
			// again.
			service.Kill();
			service.WaitForExit();
		}
	}

	public class ProgramTests : IClassFixture<cServiceFixture>
	{
		cServiceFixture fixture;
		Thread ui_thread;

		/// <summary>
		/// xUnit builds a new instance for each test but shares the fixture, so this reset runs
		/// before every test.
		/// </summary>
		public ProgramTests(cServiceFixture fixture)
		{
			this.fixture = fixture;
			// a new machine: the trial begins with this start, in Germany
			fixture.client.save_licensedata("", "", "", "", "", false);
			// The service applies the next place at its next check, which undoes a place such as
			// ON that an earlier test set.
			fixture.client.set_fake_next_location("DE");
		}

		/// <summary>
		/// Checks the condition before each 200 ms sleep, so a condition that already holds costs
		/// no wait; 20 seconds allows about 100 tries before the assert fails.
		/// </summary>
		internal static void wait_for(Func<bool> condition, int seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!condition())
			{
				Assert.True(DateTime.Now < end, "timed out");
				Thread.Sleep(200);
			}
		}

		static readonly string logname = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\TimeTraveller.log";

		/// <summary>
		/// Looks the field up on the object's runtime type, instance or static; a wrong name makes
		/// GetField return null, and the chained GetValue call then throws.
		/// </summary>
		static T field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(o);
		}

		static string text(FormMain form, string label)
		{
			return field<Control>(form, label).Text;
		}

		/// <summary>
		/// Returns the first open form of type T that is not disposed, already has a handle (so
		/// Invoke on it works) and passes the filter, waiting up to 20 s.
		/// </summary>
		static T open_form<T>(Func<T, bool> which = null) where T : Form
		{
			T form = null;
			wait_for(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => !f.IsDisposed && f.IsHandleCreated && (which == null || which(f)))) != null, 20);
			return form;
		}

		// Program.Main on a thread of its own, as the program starts it
		void run_program()
		{
			// The static field lives as long as this process, so it is cleared first; otherwise a
			// run would find the value the previous run left there.
			typeof(FormMain).GetField("License", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			// Main takes no parameters, so it is invoked with null arguments; the thread ends when
			// Application.Run returns, and that is what the Join calls wait for.
			ui_thread = new Thread(() => typeof(FormMain).Assembly.EntryPoint.Invoke(null, null));
			// The STAThread attribute on Main applies only to a process's first thread, so this
			// thread must be set to STA before it starts, as Windows Forms requires.
			ui_thread.SetApartmentState(ApartmentState.STA);
			ui_thread.Start();
		}

		FormMain start_program()
		{
			run_program();
			FormMain form = open_form<FormMain>();
			// Waiting until TT_thread is set lets tests read the worker thread straight after
			// start.
			wait_for(() => field<Thread>(form, "TT_thread") != null, 20);
			return form;
		}

		void click_menu(FormMain form, string item)
		{
			ContextMenu menu = field<ContextMenu>(form, "trayMenu");
			// Invoke blocks until the handler returns; First throws if no menu item has exactly
			// this text.
			form.Invoke(new MethodInvoker(menu.MenuItems.Cast<MenuItem>().First(i => i.Text == item).PerformClick));
		}

		void exit_program(FormMain form)
		{
			click_menu(form, "Exit");
			Assert.True(ui_thread.Join(20000));
		}

		static void tray_click(FormMain form)
		{
			// NotifyIcon has no public way to raise a click, so its protected OnMouseClick is
			// called with a single left click.
			MethodInfo mouse_click = typeof(NotifyIcon).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
			form.Invoke(new MethodInvoker(() => mouse_click.Invoke(field<NotifyIcon>(form, "trayIcon"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) })));
		}

		[Fact]
		public void Start_shows_the_location_and_a_tray_click_shows_the_window()
		{
			// Counting the lines already in the log limits the check below to lines written by
			// this run; the count is 0 when the log does not exist yet.
			int log_lines = File.Exists(logname) ? File.ReadAllLines(logname).Length : 0;
			FormMain form = start_program();
			wait_for(() => text(form, "lblLocation") == "Germany", 20);
			Assert.Equal("W. Europe Standard Time", text(form, "lblCurrentTimezone"));
			Assert.Equal("TimeTraveller - in Germany\nW. Europe Standard Time", field<NotifyIcon>(form, "trayIcon").Text);
			// Exactly one OnLoad line shows that setting ShowInTaskbar before Application.Run kept
			// the form from being loaded twice.
			Assert.Single(File.ReadAllLines(logname).Skip(log_lines), line => line.EndsWith(":OnLoad"));
			// The window hides itself after starting; it gets 5 s to do so.
			wait_for(() => !form.Visible, 5);

			tray_click(form);
			Assert.True(form.Visible);
			form.Invoke(new MethodInvoker(field<Button>(form, "btnHide").PerformClick));
			Assert.False(form.Visible);
			exit_program(form);
		}

		[Fact]
		public void Exit_disables_updates_and_stops_the_worker()
		{
			FormMain form = start_program();
			Thread worker = field<Thread>(form, "TT_thread");
			exit_program(form);
			Assert.False(worker.IsAlive);
			// The service checks every 3 s while updates are enabled, so an unchanged time after 4
			// s shows that Exit disabled them.
			DateTime last_check = fixture.client.get_time_of_last_TZ_check();
			Thread.Sleep(4000);
			Assert.Equal(last_check, fixture.client.get_time_of_last_TZ_check());

			// the window's quit ends the program as Exit does
			form = start_program();
			worker = field<Thread>(form, "TT_thread");
			// btnQuit_Click is private, so it is called by reflection on the UI thread, with the
			// form as sender.
			form.Invoke(new MethodInvoker(() => typeof(FormMain).GetMethod("btnQuit_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty })));
			Assert.True(ui_thread.Join(20000));
			Assert.False(worker.IsAlive);
		}

		[Fact]
		public void Without_the_service_the_program_tells_so_and_ends()
		{
			// Stopping the service makes it unreachable for the program; the finally block starts
			// it again and gets a new client for the tests that follow.
			fixture.Dispose();
			try
			{
				run_program();
				Form_no_TT_Service dialog = open_form<Form_no_TT_Service>();
				// AcceptButton is btnOK, whose click closes the notice, after which the program
				// thread must end.
				dialog.Invoke(new MethodInvoker(dialog.AcceptButton.PerformClick));
				Assert.True(ui_thread.Join(20000));
			}
			finally
			{
				fixture.start_service();
			}
		}

		[Fact]
		public void Travel_and_language_from_the_tray_menu()
		{
			FormMain form = start_program();
			wait_for(() => text(form, "lblLocation") == "Germany", 20);
			try
			{
				click_menu(form, "New York");
				Assert.True(form.Visible);
				// The new place arrives only with a later service check, hence the longer wait.
				wait_for(() => text(form, "lblLocation") == "NY, United States", 30);
				Assert.Equal("Eastern Standard Time", text(form, "lblCurrentTimezone"));
				Assert.Equal("TimeTraveller - in NY, USA\nEastern Standard Time", field<NotifyIcon>(form, "trayIcon").Text);
				Assert.StartsWith("New time zone: Eastern Standard Time", field<NotifyIcon>(form, "trayIcon").BalloonTipText);

				// same zone, another place: in Canada, in German
				click_menu(form, "Deutsch");
				// Toronto shares Eastern Standard Time with New York, so the balloon must say the
				// zone remains and show the German country name Kanada.
				fixture.client.set_fake_next_location("ON");
				wait_for(() => text(form, "lblLocation") == "ON, Kanada", 30);
				Assert.StartsWith("Time zone remains: Eastern Standard Time\nLocation: ON, Kanada", field<NotifyIcon>(form, "trayIcon").BalloonTipText);
			}
			finally
			{
				// English is set again before exit, even when an assertion failed, because later
				// tests compare English texts.
				click_menu(form, "English");
				exit_program(form);
			}
		}

		[Fact]
		public void Not_right_shows_the_zones_and_country_that_the_window_gave()
		{
			FormMain form = start_program();
			wait_for(() => text(form, "lblLocation") == "Germany", 20);
			tray_click(form);
			// BeginInvoke is used because the click opens a modal dialog, and a blocking Invoke
			// would only return once the dialog closes.
			IAsyncResult click = form.BeginInvoke(new MethodInvoker(field<Button>(form, "btnChange").PerformClick));
			FormTZnotRight dialog = open_form<FormTZnotRight>();
			Assert.Equal("W. Europe Standard Time", dialog.current_TZ);
			// The texts of all controls are joined so that the label checks do not depend on
			// control order.
			string shown = string.Join("|", dialog.Controls.Cast<Control>().Select(c => c.Text));
			Assert.Contains("Current time zone: W. Europe Standard Time", shown);
			Assert.Contains("Country: Germany", shown);
			dialog.Invoke(new MethodInvoker(dialog.AcceptButton.PerformClick));
			// Exit only once the click has returned, as a user's would: Mono loses an exit that comes
			// while the dialog is still closing.
			Assert.True(click.AsyncWaitHandle.WaitOne(20000));
			exit_program(form);
		}

		[Fact]
		public void Expired_trial_shows_no_location_and_the_trial_expired_tray_text()
		{
			// An Init 31 days back gives Today minus Init = 31 days, which is not under 30, so the
			// trial has run out.
			fixture.client.save_licensedata("", "", DateTime.Today.AddDays(-31).ToString("yyyy-MM-dd"), "", "", false);
			FormMain form = start_program();
			wait_for(() => field<NotifyIcon>(form, "trayIcon").Text.StartsWith("TimeTraveller: Trial expired"), 20);
			Assert.Equal("Your trial period has expired.", text(form, "licensestate"));
			Assert.Equal("TimeTraveller: trial expired", field<NotifyIcon>(form, "trayIcon").BalloonTipTitle);
			// One 3 s service check passes, and the location must still not be shown.
			Thread.Sleep(3000);
			Assert.Equal("Location not yet found.", text(form, "lblLocation"));
			exit_program(form);
		}

		[Fact]
		public void Licence_code_entered_in_the_trial_is_saved_and_loaded_again()
		{
			FormMain form = start_program();
			// The constructor cleared Init, so At_Program_Start sets it to today; 0 days is under
			// 30, so the trial is running.
			wait_for(() => text(form, "licensestate") == "Trial period running.", 20);
			tray_click(form);
			form.BeginInvoke(new MethodInvoker(field<Button>(form, "btnEnterLicense").PerformClick));
			// The licence dialog is a plain Form, recognised here as the only open form holding a
			// TextBox.
			Form dialog = open_form<Form>(f => f.Controls.OfType<TextBox>().Any());
			dialog.Invoke(new MethodInvoker(() => { dialog.Controls.OfType<TextBox>().Single().Text = "TT-1234"; dialog.AcceptButton.PerformClick(); }));
			// Activate stores the trimmed code, and a non-empty Code makes Licensestate 3.
			wait_for(() => text(form, "licensestate") == "License code entered, not yet confirmed.", 20);
			exit_program(form);

			cSettings settings = new cSettings(new TimeTravellerWCFServiceClient());
			// The settings are reloaded through a new client with the cache ignored, so the values
			// come from what the service saved.
			settings.LoadSettings(true);
			Assert.Equal("TT-1234", settings.Code);
			Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), settings.Init);
		}

		[Fact]
		public void Country_names_in_the_three_languages_and_the_fall_backs()
		{
			Assert.Equal("Germany", countrynamesdb_utils.Countryname_for_language("DE", "en-US"));
			Assert.Equal("Deutschland", countrynamesdb_utils.Countryname_for_language("DE", "de-DE"));
			Assert.Equal("Stati Uniti", countrynamesdb_utils.Countryname_for_language("US", "it-IT"));
			// No column exists for fr, so English is used; an empty culture name also splits to an
			// unknown language.
			Assert.Equal("Canada", countrynamesdb_utils.Countryname_for_language("CA", "fr-FR"));
			Assert.Equal("Italy", countrynamesdb_utils.Countryname_for_language("IT", ""));
			// An unknown country gives back its own ISO code.
			Assert.Equal("XX", countrynamesdb_utils.Countryname_for_language("XX", "de-DE"));
			Assert.Equal("", countrynamesdb_utils.Countryname_for_language("", "en-IE"));
		}

		[Fact]
		public void Log_is_shortened_to_its_last_10000_lines()
		{
			File.WriteAllLines(logname, Enumerable.Range(0, 12000).Select(i => "line " + i));
			// Backdating the last shortening by two hours makes the next log call shorten the
			// file.
			typeof(FormMain).GetField("last_time_shortened", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, DateTime.Now.AddHours(-2));
			FormMain.log("newest");
			string[] lines = File.ReadAllLines(logname);
			Assert.Equal(10000, lines.Length);
			Assert.Equal("line 2001", lines[0]);
			Assert.EndsWith(":newest", lines[9999]);
		}
	}
}
