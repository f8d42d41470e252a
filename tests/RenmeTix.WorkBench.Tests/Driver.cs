using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel.Configuration;
using System.Threading;
using System.Windows.Forms;

namespace RenmeTix.WorkBench.Tests
{
    /// <summary>
    /// Drives controls as a user would (key events through their handlers), answers modal dialogs,
    /// and starts the stand-in server on a free loopback port, pointing the program's endpoints at it.
    /// </summary>
    internal static class Driver
    {
        private static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>KeyDown, KeyPress (a character the handlers let through goes into the box), KeyUp.</summary>
        public static void Press(TextBox box, Keys key, char ch = '\0')
        {
            KeyEventArgs down = new KeyEventArgs(key);
            Raise(box, "OnKeyDown", down);
            if (ch != '\0' && !down.SuppressKeyPress)
            {
                KeyPressEventArgs press = new KeyPressEventArgs(ch);
                Raise(box, "OnKeyPress", press);
                if (!press.Handled && !char.IsControl(press.KeyChar)) box.SelectedText = press.KeyChar.ToString();
            }
            Raise(box, "OnKeyUp", new KeyEventArgs(key));
        }

        public static void Type(TextBox box, string text)
        {
            foreach (char ch in text)
                Press(box, char.IsLetterOrDigit(ch) ? (Keys)char.ToUpper(ch) : Keys.Space, ch);
        }

        /// <summary>Types the text and presses Enter.</summary>
        public static void Enter(TextBox box, string text)
        {
            Type(box, text);
            Press(box, Keys.Return);
        }

        /// <summary>Enter as a dialog key (the way a focused control in a form receives it).</summary>
        public static void DialogEnter(Control control)
        {
            control.GetType().GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { Keys.Return });
        }

        public static void CmdKey(Form form, Keys key)
        {
            form.GetType().GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { new System.Windows.Forms.Message(), key });
        }

        public static bool Validating(Control control)
        {
            CancelEventArgs e = new CancelEventArgs();
            Raise(control, "OnValidating", e);
            return !e.Cancel;
        }

        public static string Error(Type owner, Control control)
        {
            ErrorProvider provider = (ErrorProvider)owner.GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance).GetValue(control);
            return provider.GetError(control);
        }

        /// <summary>Puts the control on a shown form.</summary>
        public static T Shown<T>(T control) where T : Control
        {
            Form form = new Form();
            form.Controls.Add(control);
            form.Show();
            return control;
        }

        /// <summary>Acts on the form that a modal loop shows, once it matches.</summary>
        public static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            // A quit message left by an earlier test (DataCenter calls Application.Exit when it
            // closes) would end the next modal loop, so it is handled first.
            Application.DoEvents();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null) return;
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        /// <summary>Runs the message loop for a moment, as the time a user takes between keys.</summary>
        public static void Settle()
        {
            DateTime end = DateTime.Now.AddSeconds(1);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>The first control of type T below parent, or the one of that name.</summary>
        public static T Find<T>(Control parent, string name = null) where T : Control
        {
            if (name != null)
            {
                return (T)parent.Controls.Find(name, true).Single();
            }
            foreach (Control child in parent.Controls)
            {
                T found = child as T ?? Find<T>(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static StandInServer.Server server;

        /// <summary>
        /// Starts the stand-in server on a free port and points the client endpoints at it; the
        /// previous test's server is closed first (under Mono, open hosts slow down new ones).
        /// </summary>
        public static StandInServer.Server StartServer()
        {
            if (server != null)
            {
                server.Close();
            }
            // As Program.Main does: no WinForms synchronization context under the WCF calls.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(null);
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            foreach (ChannelEndpointElement endpoint in ((ClientSection)ConfigurationManager.GetSection("system.serviceModel/client")).Endpoints)
            {
                // Only the program's endpoints; changed in the loaded section, which is what Mono's WCF reads.
                if (endpoint.Name.StartsWith("BasicHttpBinding_"))
                    endpoint.Address = new UriBuilder(endpoint.Address) { Port = port }.Uri;
            }
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            server = new StandInServer.Server(Path.Combine(folder, "accounts.json"), Path.Combine(folder, "data.json"));
            server.Open(port);
            UserHelper.user = null;
            return server;
        }
    }
}
