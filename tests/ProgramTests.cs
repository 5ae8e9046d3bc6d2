/*
 * Runs the real entry point and records the title of each window it shows, with and without a
 * config file.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SettingChange.Tests
{
	public class ProgramTests : FormTest
	{
		// Runs Program.Main, closing each window it opens, and returns their titles in order.
		private static List<string> RunMain() {
			List<string> titles = new List<string>();
			using (Timer timer = new Timer()) {
				timer.Interval = 200;
				timer.Tick += (sender, e) => {
					// The forms are copied first because closing one removes it from
					// Application.OpenForms during the loop; the repeating tick also catches a
					// window opened after another closes.
					foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>())) {
						titles.Add(form.Text);
						form.Close();
					}
				};
				timer.Start();
				// Main is private, so reflection finds it; the call blocks until the closed form
				// ends the message loop.
				typeof(SettingChangeForm).Assembly.GetType("SettingChange.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
			}
			return titles;
		}

		[Fact]
		public void Main_OpensTheSettingsForm() {
			WriteConfig(Saved);
			Assert.Equal(new[] { "3D Live Converter Settings" }, RunMain());
		}

		[Fact]
		public void Main_WithNoConfigFile_WarnsThenStillOpensTheForm() {
			Assert.Equal(new[] { "Settings", "3D Live Converter Settings" }, RunMain());
		}
	}
}
