using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using velvolio.entity;
using Xunit;

namespace velvolio.Tests
{
    [CollectionDefinition("clinic")]
    public class ClinicCollection : ICollectionFixture<ClinicFixture>
    {
    }

    /// <summary>
    /// One clinic for every test of the "clinic" collection: the stand-in server hosted in this
    /// process (on the port of serverUrl in App.config) with a fresh data folder, a fresh local
    /// database, and a sign-in through the program's own login window, which seeds the database
    /// and opens the main window (index.index1).
    /// All form work runs on one UI thread through Ui(...). While it runs, every modal dialog that
    /// opens (MessageBox, payConfirm, ...) is closed with Answer as its result and recorded in
    /// Messages: a MessageBox by its text, any other dialog by its class name.
    /// </summary>
    public class ClinicFixture : IDisposable
    {
        public readonly StandInServer.Server Server;
        public readonly string ServerData = Path.Combine(Path.GetTempPath(), "velvolio-server-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> Messages = new List<string>();
        /// <summary>The program's database folder (its product name), one folder a clinic.</summary>
        public readonly string Databases = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "velvolio");
        public DialogResult Answer = DialogResult.OK;
        /// <summary>When set, sees each modal dialog first; true means it has answered it.</summary>
        public Func<Form, bool> OnDialog;
        private Control marshal;
        private Thread thread;

        public ClinicFixture()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Server = new StandInServer.Server(new Uri(ConfigurationManager.AppSettings["serverUrl"]).Port, ServerData);
            Server.Start();
            ManualResetEvent ready = new ManualResetEvent(false);
            Exception failed = null;
            thread = new Thread(() =>
            {
                try
                {
                    marshal = new Control();
                    marshal.CreateControl();
                    System.Windows.Forms.Timer dismiss = new System.Windows.Forms.Timer { Interval = 150 };
                    dismiss.Tick += (s, e) => DismissDialogs();
                    dismiss.Start();
                }
                catch (Exception e)
                {
                    failed = e;
                }
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            if (failed != null)
            {
                throw new Exception("the UI thread did not start", failed);
            }
            Ui(() =>
            {
                ClearDatabases();
                SignIn("clinic01", "123456");
            });
            Assert.True(index.index1 != null, "sign-in failed: " + string.Join(" | ", Messages));
        }

        /// <summary>Deletes every clinic folder of the program's database folder.</summary>
        private void ClearDatabases()
        {
            foreach (string clinicFolder in Directory.Exists(Databases) ? Directory.GetDirectories(Databases) : new string[0])
            {
                Directory.Delete(clinicFolder, true);
            }
        }

        /// <summary>Types the code and password into the login window and presses 登录.</summary>
        public void SignIn(string code, string password)
        {
            login form = login.GetLog();
            form.Show();
            Field<TextBox>(form, "companyCodeText").Text = code;
            Field<TextBox>(form, "passwordText").Text = password;
            Field<Button>(form, "button1").PerformClick();
        }

        public index Main
        {
            get { return index.index1; }
        }

        /// <summary>Runs the action on the UI thread and returns what it threw, if anything.</summary>
        public void Ui(Action action)
        {
            Exception error = null;
            IAsyncResult done = marshal.BeginInvoke(new Action(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    error = e;
                }
            }));
            if (!done.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(120)))
            {
                throw new TimeoutException("the UI thread did not finish");
            }
            if (error != null)
            {
                throw new Exception("on the UI thread: " + error.Message, error);
            }
        }

        /// <summary>The messages recorded so far, cleared.</summary>
        public List<string> TakeMessages()
        {
            lock (Messages)
            {
                List<string> taken = Messages.ToList();
                Messages.Clear();
                return taken;
            }
        }

        private void DismissDialogs()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f.Modal && f.Visible && !(OnDialog != null && OnDialog(f)))
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    lock (Messages)
                    {
                        Messages.Add(text != null ? (string)text.GetValue(f) : f.GetType().Name);
                    }
                    f.DialogResult = Answer;
                }
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Ends the UI thread's message loop and the server, so the test domain can unload: a
        /// thread left waiting on the display would keep the unload, and the run, from ending.
        /// Then removes the clinic folders the tests filled, so the program signs in and seeds anew.
        /// </summary>
        public void Dispose()
        {
            marshal.BeginInvoke(new Action(Application.ExitThread));
            thread.Join(10000);
            Server.Stop();
            ClearDatabases();
        }
    }
}
