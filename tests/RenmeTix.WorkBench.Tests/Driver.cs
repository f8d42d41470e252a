using System;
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
    /// Drives controls as a user would (key events through their handlers) and starts the stand-in
    /// server on a free loopback port, pointing the program's endpoints at it.
    /// </summary>
    public static class Driver
    {
        public static void Type(TextBox box, string text)
        {
            foreach (char ch in text)
            {
                KeyPressEventArgs press = new KeyPressEventArgs(ch);
                Raise(box, "OnKeyPress", press);
                if (!press.Handled && press.KeyChar != '\0')
                {
                    box.SelectedText = press.KeyChar.ToString();
                }
                Raise(box, "OnKeyUp", new KeyEventArgs((Keys)char.ToUpper(ch)));
            }
        }

        public static void Key(Control control, Keys key)
        {
            Raise(control, "OnKeyDown", new KeyEventArgs(key));
            Raise(control, "OnKeyUp", new KeyEventArgs(key));
        }

        /// <summary>Types the text and presses Enter.</summary>
        public static void Enter(TextBox box, string text)
        {
            Type(box, text);
            Key(box, Keys.Return);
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

        private static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>Starts the stand-in server on a free port and points the client endpoints at it.</summary>
        public static StandInServer.Server StartServer()
        {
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
            StandInServer.Server server = new StandInServer.Server(Path.Combine(folder, "accounts.json"), Path.Combine(folder, "data.json"));
            server.Open(port);
            UserHelper.user = null;
            return server;
        }
    }
}
