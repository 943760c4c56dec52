using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DEVS_DD;
using Xunit;

// The windows share static lists and one port, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DEVS_DD.Tests
{
    /// <summary>
    /// Each test starts DEVS_DD's windows anew, as a new start of the program would, and closes
    /// them at its end.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        public const string Structure = "0|CM,R:EF_A,EF_A,1,|AM,EF_A,P,2,|CM,EF_A,EF,2,|AM,EF,GENR,3,|AM,EF,TRANSD,3,|";
        public const string Variables = "1|GENR:sigma GENR:phase GENR:int_arr_time TRANSD:sigma TRANSD:phase TRANSD:clock ";

        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        protected readonly F_MAIN main;

        protected UiTest()
        {
            // F_MODEL_INFO keeps its models in a static list, which outlives a test's windows.
            Models().Clear();
            main = new F_MAIN();
        }

        public void Dispose()
        {
            if (main.Visible) main.Close();
            foreach (Form form in new Form[] { main, main.GB_FORM, main.MODEL_FORM, main.REPLAY_FORM, main.STATE_FORM })
            {
                form.Dispose();
            }
        }

        protected static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        /// <summary>The Simulator window's box of node index.</summary>
        protected NodeTextBox Box(int index)
        {
            return Field<List<NodeTextBox>>(main.GB_FORM, "GB_NODE")[index];
        }

        private static List<Atomic_INFO> Models()
        {
            return (List<Atomic_INFO>)typeof(F_MODEL_INFO).GetField("INFO_NODE", Any).GetValue(null);
        }

        /// <summary>The Model window's tab content of node index.</summary>
        protected static Atomic_INFO Tab(int index)
        {
            return Models()[index];
        }

        protected static string Label(Atomic_INFO tab, string name)
        {
            return Field<Label>(tab, name).Text;
        }

        protected List<string> TabNames()
        {
            return main.MODEL_FORM.tabControl1.TabPages.Cast<TabPage>().Select(x => x.Text).ToList();
        }

        /// <summary>Raises one of the window's own mouse events, as the user's mouse would.</summary>
        protected void Mouse(string name, MouseButtons button, int x, int y, int delta = 0)
        {
            Raise(main, name, new MouseEventArgs(button, 1, x, y, delta));
        }

        /// <summary>Raises one of control's own events, such as a key press or a paint.</summary>
        protected static void Raise(Control control, string name, EventArgs args)
        {
            typeof(Control).GetMethod(name, Any).Invoke(control, new object[] { args });
        }

        /// <summary>Clicks the replayer's Load and opens path in its file dialog, or cancels the dialog when path is null.</summary>
        protected void Load(string path)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Text == "Open");
                if (dialog == null) return;
                timer.Stop();
                FileDialog owner = Field<FileDialog>(dialog, "owner");
                if (path == null) dialog.Close();
                else
                {
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(owner)).Text = path;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(owner)).PerformClick();
                }
            };
            timer.Start();
            CloseMessageBoxes(new List<string>(), () => Field<Button>(main.REPLAY_FORM, "R_load_button").PerformClick());
            timer.Dispose();
        }

        protected static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Runs action, closing each message box it shows and keeping its text.</summary>
        protected static void CloseMessageBoxes(List<string> shown, Action action)
        {
            Type box = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm");
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(x => x.GetType() == box).ToList())
                {
                    shown.Add(Field<string>(form, "msgbox_text"));
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
        }
    }
}
