using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace datalogger.Tests
{
    /// <summary>
    /// Reaches the forms' private members as the designer and the handlers do.
    /// </summary>
    static class ui
    {
        const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, all);
                if (f != null)
                    return (T)f.GetValue(o);
                PropertyInfo p = t.GetProperty(name, all);
                if (p != null)
                    return (T)p.GetValue(o);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        public static object call(object o, string name, params object[] args)
        {
            try
            {
                return o.GetType().GetMethod(name, all).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Runs an event handler as the control would.
        /// </summary>
        public static void raise(object o, string handler)
        {
            call(o, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Runs action; every modal dialog it opens is closed, and the texts each showed are
        /// returned, one string a dialog.
        /// </summary>
        public static List<string> answering_dialogs(Action action, Func<Form, bool> accept = null)
        {
            List<string> seen = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                List<Form> open = new List<Form>();
                foreach (Form f in Application.OpenForms)
                    open.Add(f);
                foreach (Form f in open)
                {
                    if (!f.Modal || !f.Visible)
                        continue;
                    seen.Add(f.Text + "|" + texts(f));
                    if (accept == null || !accept(f))
                        f.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        static string texts(Control c)
        {
            // Mono's MessageBox draws its text itself.
            FieldInfo message = c.GetType().GetField("msgbox_text", all);
            string s = message != null ? message.GetValue(c) + "|" : "";
            foreach (Control child in c.Controls)
                s += child.Text + "|" + texts(child);
            return s;
        }
    }

    /// <summary>
    /// Each test runs in a fresh working directory, where the program keeps record.csv,
    /// lang.bin, log.bin and its reports.
    /// </summary>
    public class in_work_dir : IDisposable
    {
        protected readonly string dir;
        readonly string old_dir;

        public in_work_dir()
        {
            old_dir = Environment.CurrentDirectory;
            dir = Path.Combine(Path.GetTempPath(), "datalogger-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            Environment.SetEnvironmentVariable("DATALOGGER_DEVICE", null);
            main_form.worldwide_index = 1;
            main_form.msgbox_int_select = false;
            main_form.msgbox_auto_config_select = false;
            main_form.auto_config_flag = false;
            main_form.msgbox_int_back = false;
        }

        public virtual void Dispose()
        {
            Environment.CurrentDirectory = old_dir;
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// main_form as the program builds it, with its Load run (behind the expiry check).
        /// </summary>
        protected main_form open_main_form()
        {
            main_form form = new main_form();
            ui.raise(form, "main_form_Load");
            // In December the expiry check asks the application to quit. That request is taken
            // here, by a message loop of its own, so that the test's dialogs wait to be answered.
            ApplicationContext context = new ApplicationContext();
            System.Windows.Forms.Timer stop = new System.Windows.Forms.Timer();
            stop.Interval = 100;
            stop.Tick += (s, e) => context.ExitThread();
            stop.Start();
            Application.Run(context);
            stop.Dispose();
            return form;
        }
    }

    /// <summary>
    /// The logger stand-in on a device node, as the README starts it.
    /// </summary>
    public class logger : IDisposable
    {
        public readonly string path;
        readonly Process socat;
        readonly StringWriter log = new StringWriter();

        public logger(string dir, string options)
        {
            path = Path.Combine(dir, "logger");
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logger_device.exe");
            ProcessStartInfo start = new ProcessStartInfo("socat", "PTY,link=" + path + ",rawer \"EXEC:mono " + exe + " " + options + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            socat = Process.Start(start);
            socat.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (log) log.WriteLine(e.Data); };
            socat.BeginErrorReadLine();
            for (int i = 0; i < 100 && !File.Exists(path); i++)
                Thread.Sleep(50);
            Environment.SetEnvironmentVariable("DATALOGGER_DEVICE", path);
        }

        /// <summary>
        /// The commands the stand-in has handled, one a line.
        /// </summary>
        public string commands
        {
            get
            {
                Thread.Sleep(300);
                lock (log) return log.ToString();
            }
        }

        public void Dispose()
        {
            try { socat.Kill(); } catch (InvalidOperationException) { }
            socat.WaitForExit(2000);
        }
    }
}
