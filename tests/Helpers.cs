using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CMS_Tool;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The program's pages as Program.MainWindow joins them, their private members, and the corpus of the stand-ins.</summary>
    static class Helpers
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static Form MainWindow()
        {
            return (Form)typeof(frm_rank).Assembly.GetType("CMS_Tool.Program").GetMethod("MainWindow").Invoke(null, null);
        }

        /// <summary>The page of type T in a new main window, signed in to site ("" = signed out).</summary>
        public static T Page<T>(string site = "www.mysite.test") where T : Form
        {
            comClass.Login = site != "";
            comClass.Domain = site;
            Form main = MainWindow();
            main.Show();
            foreach (Form page in Pages(main)) Field<System.Windows.Forms.Timer>(page, "timer3")?.Stop();
            T shown = Pages(main).OfType<T>().Single();
            ((TabControl)main.Controls[0]).SelectedTab = (TabPage)shown.Parent;
            return shown;
        }

        public static IEnumerable<Form> Pages(Form main)
        {
            return ((TabControl)main.Controls[0]).TabPages.Cast<TabPage>().Select(t => (Form)t.Controls[0]);
        }

        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return (T)f.GetValue(o);
            }
            return default(T);
        }

        public static object Call(object o, string name, params object[] args)
        {
            try { return o.GetType().GetMethod(name, Any, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static void Click(object o, string handler)
        {
            Call(o, handler, o, EventArgs.Empty);
        }

        /// <summary>Pumps the message loop until the condition holds.</summary>
        public static bool WaitFor(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>When a form whose type is named typeName next opens (a modal dialog), acts on it once, on the test's thread.</summary>
        public static List<Form> WhenShown(string typeName, Action<Form> act)
        {
            List<Form> seen = new List<Form>();
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType().Name == typeName && o.Visible);
                if (f == null) return;
                t.Dispose();
                seen.Add(f);
                act(f);
            };
            t.Start();
            return seen;
        }

        /// <summary>Answers the next file dialog with the path, as a user typing it and pressing Open or Save.</summary>
        public static void ChooseFile(string path)
        {
            WhenShown("DialogForm", f =>
            {
                FileDialog dialog = Field<FileDialog>(f, "owner");
                Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Field<Button>(dialog, "openSaveButton").PerformClick();
            });
        }

        public static List<Form> CloseMessageBoxes()
        {
            return WhenShown("MessageBoxForm", f => f.Close());
        }

        /// <summary>The stand-ins' corpus: "@ url | title | keywords" then paragraphs.</summary>
        public static List<string[]> Corpus()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "corpus.txt"))) dir = Path.GetDirectoryName(dir);
            List<string[]> pages = new List<string[]>();
            foreach (string line in File.ReadAllLines(Path.Combine(dir, "stubs", "corpus.txt")))
            {
                if (line.StartsWith("@ ")) pages.Add(line.Substring(2).Split('|').Select(s => s.Trim()).ToArray());
                else if (line != "" && !line.StartsWith("#")) pages[pages.Count - 1] = pages[pages.Count - 1].Concat(new[] { line }).ToArray();
            }
            return pages;
        }
    }
}
