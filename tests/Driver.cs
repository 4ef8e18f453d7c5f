using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DrasaVan.Mobile.LLSRPRO_PPCWIN;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	// Starts the program as its command line does and drives the form it shows.
	public static class Driver
	{
		/// <summary>
		/// Message box text is read through a non-public field. If this type or field is absent,
		/// GetType or GetField returns null and every use of Driver fails in its type initializer.
		/// </summary>
		private static readonly FieldInfo MessageText = typeof(Form).Assembly
			.GetType("System.Windows.Forms.MessageBox+MessageBoxForm")
			.GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);

		// Runs Program.Main(formName); once the form is idle runs job on it, then closes it.
		// Every message box is closed as it opens and its text returned; a dialog the job opens goes to dialog.
		public static List<string> Run(string formName, Action<Form> job, Action<Form> dialog = null)
		{
			// A fixed culture keeps "$" and "," in the formatted amounts the tests compare
			// against.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			List<string> messages = new List<string>();
			HashSet<Form> seen = new HashSet<Form>();
			Exception error = null;
			EventHandler idle = delegate
			{
				foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
				{
					// Idle fires again and again while forms stay open, so each form is handled
					// only once.
					if (!seen.Add(form))
						continue;
					if (MessageText.DeclaringType.IsInstanceOfType(form))
					{
						messages.Add((string)MessageText.GetValue(form));
						form.Close();
						continue;
					}
					try
					{
						(seen.Count == 1 ? job : dialog)(form);
					}
					catch (Exception e)
					{
						// Only the first exception is kept; later ones are ignored.
						error = error ?? e;
					}
					form.Close();
				}
			};
			Application.Idle += idle;
			try
			{
				Program.Main(new[] { formName });
			}
			finally
			{
				// Removing the handler keeps this run's closure from acting on the next run's
				// forms.
				Application.Idle -= idle;
			}
			// Rethrown after Main returns, keeping the original stack trace.
			if (error != null)
				ExceptionDispatchInfo.Capture(error).Throw();
			return messages;
		}

		public static T Find<T>(this Control root, string name) where T : Control
		{
			// Searches all nested controls and throws if no control has this name.
			return (T)root.Controls.Find(name, true)[0];
		}

		// Clicks the form's menu item with this text, at the top or under Options.
		public static void Menu(this Form form, string text)
		{
			// Every matching item is clicked, both at the top and one level down; the search does
			// not stop at the first match.
			foreach (MenuItem item in form.Menu.MenuItems)
			{
				if (item.Text == text)
					item.PerformClick();
				foreach (MenuItem sub in item.MenuItems)
				{
					if (sub.Text == text)
						sub.PerformClick();
				}
			}
		}

		public static void Press(this Form form, string button)
		{
			form.Find<Button>(button).PerformClick();
		}
	}
}
