// Stand-in for the maker's Seldenix licensing library, which can't be had here: only the members
// the program calls. Its licence server always refuses, so no licence can be confirmed and the
// program runs only in its 30 days of trial from the first start.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Seldenix
{
	public abstract class Settings_with_Licensing
	{
		public string ID = "";
		public string Code = "";
		public string Init = "";
		public string Activationcode = "";
		public string LicensedUntil = "";
		public bool Warned_about_5_days_left;

		public abstract void SaveSettings();
		public abstract void LoadSettings(bool ignore_cache);
	}

	public class Licensing
	{
		private const int trial_days = 30;
		private string product;
		private Settings_with_Licensing settings;

		public Licensing(string product, Settings_with_Licensing settings)
		{
			this.product = product;
			this.settings = settings;
		}

		public bool At_Program_Start()
		{
			if (string.IsNullOrEmpty(settings.Init))
			{
				settings.Init = DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
				settings.SaveSettings();
			}
			return Is_valid();
		}

		// 0 trial expired, 1 trial running, 2 licensed, 3 licence code entered but not confirmed.
		// 2 needs an activation code from the licence server, which always refuses here: a stored
		// Activationcode or LicensedUntil is not taken on trust, so this stand-in never answers 2.
		public int Licensestate()
		{
			if (!string.IsNullOrEmpty(settings.Code))
				return 3;
			if (trial_running())
				return 1;
			return 0;
		}

		private bool trial_running()
		{
			// an Init in the future does not lengthen the trial
			DateTime init;
			return DateTime.TryParseExact(settings.Init, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out init) && init <= DateTime.Today && (DateTime.Today - init).TotalDays < trial_days;
		}

		public bool Is_valid()
		{
			return trial_running();
		}

		public void Activate()
		{
			using (Form dialog = new Form())
			{
				TextBox code = new TextBox();
				Button ok = new Button();
				Button cancel = new Button();
				dialog.Text = product + ": enter your license code";
				code.SetBounds(12, 12, 260, 20);
				ok.SetBounds(116, 44, 75, 23);
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				cancel.SetBounds(197, 44, 75, 23);
				cancel.Text = "Cancel";
				cancel.DialogResult = DialogResult.Cancel;
				dialog.ClientSize = new System.Drawing.Size(284, 79);
				dialog.Controls.AddRange(new Control[] { code, ok, cancel });
				dialog.AcceptButton = ok;
				dialog.CancelButton = cancel;
				if (dialog.ShowDialog() != DialogResult.OK || code.Text.Trim() == "")
					return;
				settings.Code = code.Text.Trim();
				settings.SaveSettings();
			}
		}

		// Stands for the maker's licence server, which can't be reached here: it always refuses.
		public void Validate_license_online()
		{
		}
	}
}
