using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ConnectionManager;
using Extensions;
using Soldevio.PTA2.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Soldevio.PTA2.Tests
{
	/// <summary>
	/// The agent as Program starts it (Program.Start on one UI thread that pumps messages),
	/// against the server stand-in on a free loopback port. Error dialogs are recorded and
	/// closed.
	/// </summary>
	public static class Agent
	{
		public static readonly string SoapAddress, RssAddress;
		static readonly System.Diagnostics.Process Server;
		public static readonly List<string> Errors = new List<string>();
		static readonly Thread UiThread;
		static Control UiControl;

		static Agent()
		{
			// Loopback calls go direct, whatever proxy the environment names.
			WebRequest.DefaultWebProxy = new WebProxy();
			// Sound goes to ALSA's null device: there is no sound card here.
			Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "asound.conf"));
			// Opened off the test thread, so the service does not run on its synchronization context.
			// The server stand-in runs in its own process, as it does for the agent; Enter (end of
			// its input) stops it when the tests end.
			int port = FreePort();
			Server = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono",
				"\"" + System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PtsServer.exe") + "\" " + port)
				{ UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
			Server.StandardOutput.ReadLine();
			AppDomain.CurrentDomain.ProcessExit += (s, e) => { Server.StandardInput.Close(); Server.WaitForExit(5000); };
			SoapAddress = "http://127.0.0.1:" + port + "/Services/v1/soap.svc";
			RssAddress = "http://127.0.0.1:" + port + "/rss/";

			Settings.Default.ConnectionAddress = SoapAddress;
			Settings.Default.LastDirection = 0;
			Settings.Default.Language = "en";

			var ready = new ManualResetEventSlim();
			Control ui = null;
			UiThread = new Thread(() =>
			{
				// As in Program.Main, the agent starts on the thread before its message loop runs.
				Program.Start(new string[0]);
				// Initializations are counted as their callbacks end.
				var field = typeof(TooltipForm).GetField("InitializationCallbackCore", BindingFlags.Instance | BindingFlags.NonPublic);
				var callback = (SoldevioConnector.InitializationCallbackCore)field.GetValue(Program.mainform);
				field.SetValue(Program.mainform, new SoldevioConnector.InitializationCallbackCore((r, ex) => { callback(r, ex); Interlocked.Increment(ref Initializations); }));
				ui = new Control();
				ui.CreateControl();
				var closer = new System.Windows.Forms.Timer { Interval = 100 };
				closer.Tick += (s, e) =>
				{
					foreach (var f in Application.OpenForms.OfType<ErrorForm>().ToArray())
					{
						lock (Errors) Errors.Add(f.MainText + " | " + f.DetailedText);
						f.Close();
					}
				};
				closer.Start();
				ready.Set();
				Application.Run();
			}) { IsBackground = true };
			UiThread.SetApartmentState(ApartmentState.STA);
			UiThread.Start();
			ready.Wait();
			UiControl = ui;
		}

		public static int FreePort()
		{
			var l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		public static T Ui<T>(Func<T> f)
		{
			return (T)UiControl.Invoke(f);
		}

		public static void Ui(Action a)
		{
			UiControl.Invoke(a);
		}

		/// <summary>
		/// Runs on the UI thread without waiting (for calls that open a modal window).
		/// </summary>
		public static void UiPost(Action a)
		{
			UiControl.BeginInvoke(a);
		}

		/// <summary>
		/// Starts the agent (once) and waits for the connector's first initialization.
		/// </summary>
		public static TooltipForm Start()
		{
			if (Initializations == 0)
				Reconnecting(() => Call(Program.mainform, "InitializeCM", true));
			WaitFor(() => Program.mainform.TranslationCore.IsInitialized && Program.mainform.TranslationCore.CurrentTask == PTSTask.None, "initialization");
			// A task still running from an earlier test would replace the connector's client, and
			// what that test captured would be sent again when this one picks a language.
			var threads = Field<System.Collections.IList>(Program.mainform.TranslationCore, "ProcessingThreads");
			// Checked off the UI thread: the connector calls into it while it holds this lock.
			WaitFor(() => { lock (threads) return threads.Cast<object>().All(x => !Field<Thread>(x, "thread").IsAlive); }, "earlier tasks", onUi: false);
			var original = typeof(TooltipForm).GetField("OriginalObject", BindingFlags.Instance | BindingFlags.NonPublic);
			Ui(() => original.SetValue(Program.mainform, Activator.CreateInstance(original.FieldType, true)));
			return Program.mainform;
		}

		static int Initializations;

		/// <summary>
		/// Runs on the UI thread an action that reconnects, and waits for the new initialization.
		/// </summary>
		public static void Reconnecting(Action action)
		{
			int before = Initializations;
			Ui(action);
			WaitFor(() => Initializations > before, "initialization");
		}

		public static void WaitFor(Func<bool> condition, string what, int seconds = 60, bool onUi = true)
		{
			var end = DateTime.Now.AddSeconds(seconds);
			while (!(onUi ? Ui(condition) : condition()))
			{
				if (DateTime.Now > end)
					throw new TimeoutException(what + "; errors: " + string.Join("; ", Errors));
				Thread.Sleep(100);
			}
		}

		/// <summary>
		/// Waits until TQForm has stopped polling: a later task replaces the connector's client, and
		/// with it a status call still in progress.
		/// </summary>
		public static void WaitForDocuments(TooltipForm form)
		{
			WaitFor(() => !Field<System.Windows.Forms.Timer>(form.tqform, "timerTQ").Enabled, "document polling");
		}

		public static object Call(object target, string method, params object[] args)
		{
			var m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
				.First(x => x.Name == method && x.GetParameters().Length == args.Length);
			return m.Invoke(target, args);
		}

		/// <summary>
		/// Clicks the ListForm item with the given text, as the mouse does.
		/// </summary>
		public static void ClickListItem(ListForm list, string text)
		{
			Ui(() =>
			{
				var label = list.Controls.OfType<Label>().First(x => x.Name.StartsWith("LabelItem") && x.Text == text);
				Call(label, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
			});
		}

		public static void Drop(TooltipForm form, IDataObject data)
		{
			Ui(() => Call(form, "TooltipForm_DragDrop", form, new DragEventArgs(data, 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy)));
		}

		public static string ViewText(TooltipForm form)
		{
			return Ui(() => Field<WebBrowserEx>(form, "MainView").Document.Body.InnerText);
		}

		public static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
		}
	}
}
