using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using N64mapconverter;
using N64mapconverter.domain;
using N64mapconverter.domain.constants;
using Xunit;

// The controller is a shared singleton: its tests must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace N64mapconverter.Tests
{
	/// <summary>
	/// Records what the controller tells the user.
	/// </summary>
	public class RecordingUI : UI
	{
		public List<String> Errors = new List<String>();

		public void showMessage(String message, MessageBoxIcon icon)
		{
			if (icon == MessageBoxIcon.Error)
				Errors.Add(message);
		}

		public Boolean showQuestionMessage(String message, Boolean okcancel)
		{
			return false;
		}

		public void update(Boolean refreshUI)
		{
		}
	}

	/// <summary>
	/// Gives each test the controller as the program leaves it after start-up: this test's UI
	/// registered, the shipped template.ini read, no scan held.
	/// </summary>
	public abstract class ControllerTest : IDisposable
	{
		protected static readonly String BuildPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
		protected readonly DomainController controller = DomainController.Instance();
		protected readonly RecordingUI ui = new RecordingUI();
		protected readonly String dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()) + Path.DirectorySeparatorChar;

		protected ControllerTest()
		{
			Directory.CreateDirectory(dir);
			ProgramConstants.appPath = BuildPath;
			controller.setUI(ui);
			controller.startupcheck();
			controller.ResetScan();
		}

		public void Dispose()
		{
			ProgramConstants.appPath = BuildPath;
			Directory.Delete(dir, true);
		}
	}

	public class StartupTests : ControllerTest
	{
		[Fact]
		public void FormOpensWithIconAndTitle()
		{
			using (Main form = new Main())
			{
				Assert.Equal("N64 Map Converter", form.Text);
				Assert.NotNull(form.Icon);
			}
		}

		[Fact]
		public void StartupCheckReportsMissingOrBadTemplate()
		{
			// The constructor has read the shipped file.
			Assert.Empty(ui.Errors);

			ProgramConstants.appPath = dir;
			controller.startupcheck();
			Assert.Contains("template.ini", Assert.Single(ui.Errors));

			ui.Errors.Clear();
			File.WriteAllText(dir + ProgramConstants.TEMPLATE_SETTINGS, "[Clear]\nPC=FF0\nN64=0000\n");
			controller.startupcheck();
			Assert.Contains("PC", Assert.Single(ui.Errors));
		}
	}
}
