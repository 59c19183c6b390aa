/*
 * Each test class instance saves the text of player.xml when it is built, and Dispose closes the
 * form and writes that text back. Get, Call and Click reach private fields and handlers by
 * reflection, and Pump runs window messages while a test waits.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using vocplayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts frmMain as Program does, from the build output, and restores player.xml afterwards.
/// </summary>
public abstract class FormTest : IDisposable
{
    protected static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
    /// <summary>
    /// Read when xUnit builds the instance for a test, before the test can write the file.
    /// </summary>
    private readonly string mConfig = File.ReadAllText(Dir + "player.xml");
    protected frmMain Form;

    protected void Start(string filename = "")
    {
        Form = new frmMain(filename);
        Form.Show();
        Application.DoEvents();
    }

    public virtual void Dispose()
    {
        if (Form != null && !Form.IsDisposed)
        {
            Form.Close();
        }
        File.WriteAllText(Dir + "player.xml", mConfig);
    }

    protected static T Get<T>(object target, string field)
    {
        // Throws if the name matches no private instance field, since GetField then returns null.
        return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    protected static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
    }

    protected void Click(string handler)
    {
        // Form itself goes in as the sender, with EventArgs.Empty as the event args.
        Call(Form, handler, Form, EventArgs.Empty);
    }

    /// <summary>
    /// Runs the window's messages until done holds or the time is up.
    /// </summary>
    protected static bool Pump(int milliseconds, Func<bool> done = null)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (clock.ElapsedMilliseconds < milliseconds)
        {
            Application.DoEvents();
            if (done != null && done())
            {
                return true;
            }
            // done is tested right after each DoEvents, so Pump returns true as soon as it holds;
            // the sleep keeps the loop from spinning.
            System.Threading.Thread.Sleep(5);
        }
        return false;
    }

    protected static string TempFolder()
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(path);
        return path;
    }

    protected ListView List { get { return Get<ListView>(Form, "lstVoice"); } }
}
