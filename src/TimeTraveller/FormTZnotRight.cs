/*
 * Shows the current and previous time zones and the country in a small dialog; the caller sets the
 * three public fields before showing it.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using AutoTimezone;

namespace TimeTraveller
{
	public partial class FormTZnotRight : Form
	{
		public string current_TZ;
		public string previous_TZ;
		public string current_Country;

		public FormTZnotRight()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The labels are filled here rather than in the constructor, so field values set after
		/// construction still appear.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			lblCurrentTZ.Text = "Current time zone: " + ccTimeZone.DisplayName_from_TZ(current_TZ);
			lblPreviousTZ.Text = "Time zone before: " + ccTimeZone.DisplayName_from_TZ(previous_TZ);
			lblCountry.Text = "Country: " + countrynamesdb_utils.Countryname_for_language(current_Country, CultureInfo.CurrentCulture.Name);
			base.OnLoad(e);
		}
	}
}
