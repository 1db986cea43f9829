using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Runs the quote-service stand-in on a free port of 127.0.0.1 and points the web proxy at it, as
/// the start command does with http_proxy.
/// </summary>
public sealed class QuoteService : IDisposable
{
    readonly Process process;

    public QuoteService()
    {
        int port = Ui.FreePort();
        string script = Path.Combine(Ui.Root, "stubs", "quote_service.py");
        process = Process.Start(new ProcessStartInfo("python3", script + " " + port) { UseShellExecute = false });
        for (int i = 0; i < 100; i++)
        {
            try { new TcpClient("127.0.0.1", port).Close(); break; }
            catch (SocketException) { System.Threading.Thread.Sleep(50); }
        }
        WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
    }

    public void Dispose()
    {
        process.Kill();
    }
}

public static class Ui
{
    public static string Root
    {
        get
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "quote_service.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }
    }

    /// <summary>
    /// The main window, shown, with equities E0, E1 … (tickers T0, T1 …) of the given prices,
    /// dated day by day from start, the first one selected.
    /// </summary>
    public static Optimizer.Form1 WithEquities(DateTime start, params double[][] prices)
    {
        Optimizer.Form1 form = new Optimizer.Form1();
        form.Show();
        foreach (double[] a in prices)
        {
            database db = new database { name = "E" + form.data_array.item.Length, name_short = "T" + form.data_array.item.Length };
            db.kursdata = a;
            db.dates = Enumerable.Range(0, a.Length).Select(t => start.AddDays(t)).ToArray();
            form.add_equity(db);
        }
        form.equity_listBox.SelectedIndex = 0;
        return form;
    }

    public static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>
    /// Calls a form's own (private) event handler, as its control would.
    /// </summary>
    public static void Handler(object form, string name)
    {
        MethodInfo m = form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        object[] args = m.GetParameters().Length == 2 ? new object[] { form, EventArgs.Empty } : new object[0];
        if (m.GetParameters().Length == 2 && m.GetParameters()[1].ParameterType != typeof(EventArgs))
            args[1] = Activator.CreateInstance(m.GetParameters()[1].ParameterType);
        m.Invoke(form, args);
    }

    /// <summary>
    /// Runs a form's Validating handler; true when it cancelled.
    /// </summary>
    public static bool Refused(object form, string name)
    {
        System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
        form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, e });
        return e.Cancel;
    }

    /// <summary>
    /// Asks a form to close for the given reason, as Windows Forms does; true when it refused.
    /// </summary>
    public static bool Refuses(Form form, CloseReason reason)
    {
        FormClosingEventArgs e = new FormClosingEventArgs(reason, false);
        typeof(Form).GetMethod("OnFormClosing", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { e });
        return e.Cancel;
    }

    public static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
    }

    /// <summary>
    /// Runs action and answers every message box it shows with its default button; returns the
    /// messages in order.
    /// </summary>
    public static List<string> Messages(Action action)
    {
        List<string> messages = new List<string>();
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
            {
                if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                {
                    messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                    ((Button[])f.GetType().GetField("buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f))[0].PerformClick();
                }
            }
        };
        timer.Start();
        try { action(); }
        finally { timer.Stop(); timer.Dispose(); }
        return messages;
    }

    static IEnumerable<Form> Cast(this FormCollection forms)
    {
        foreach (Form f in forms) yield return f;
    }
}
