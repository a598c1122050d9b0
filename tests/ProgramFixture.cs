/*
 * Shared fixture of the window tests: makes the main window the way Main does (new NormeLinMain()),
 * with the current directory in a fresh temp folder (the settings and layout files are relative
 * names) and on the camera stand-in, shows it so its Load runs, and disposes it. Controls and
 * handlers are private, so they are reached by name. Modal boxes (MessageBox, dialogs) are answered
 * by queued actions run from a timer inside their modal loop; a box nothing is queued for is
 * dismissed (see Dismissal). Every box shown is recorded in Dialogs as "caption|type".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NormeLin;

public sealed class ProgramFixture : IDisposable
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>Name of the environment variable the camera stand-in reads its camera count from.</summary>
    public const string CameraCountVariable = "EDSDK_STUB_CAMERAS";

    public NormeLinMain Form;
    public readonly string Folder;
    public readonly List<string> Dialogs = new List<string>();
    readonly string oldDirectory;
    readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
    readonly Timer dialogTimer = new Timer();

    public ProgramFixture(int cameras = 1)
    {
        Environment.SetEnvironmentVariable(CameraCountVariable, cameras.ToString());
        oldDirectory = Environment.CurrentDirectory;
        Folder = Path.Combine(Path.GetTempPath(), "normelin-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Folder);
        Environment.CurrentDirectory = Folder;
        dialogTimer.Interval = 50;
        dialogTimer.Tick += OnDialogTimer;
        dialogTimer.Start();
        Start();
    }

    /// <summary>Makes and shows a new window in the same folder (as a second start of the program).</summary>
    public void Start()
    {
        Form = new NormeLinMain();
        Form.Show();
        Application.DoEvents();
    }

    /// <summary>Closes the window as the user would; true when it really closed.</summary>
    public bool Close()
    {
        Form.Close();
        Application.DoEvents();
        return Form.IsDisposed || !Form.Visible;
    }

    /// <summary>Closes the window and starts the program again in the same folder.</summary>
    public void Restart()
    {
        Close();
        Form.Dispose();
        Start();
    }

    public T Get<T>(string name)
    {
        return (T)Field(name).GetValue(Form);
    }

    public void Set(string name, object value)
    {
        Field(name).SetValue(Form, value);
    }

    public object Call(string method, params object[] args)
    {
        foreach (MethodInfo m in typeof(NormeLinMain).GetMethods(Any))
        {
            if (m.Name == method && m.GetParameters().Length == args.Length)
            {
                try { return m.Invoke(m.IsStatic ? null : Form, args); }
                catch (TargetInvocationException e) { throw e.InnerException; }
            }
        }
        throw new MissingMethodException(typeof(NormeLinMain).Name, method);
    }

    /// <summary>Clicks the menu item held in the named field.</summary>
    public void Click(string menuItem)
    {
        Get<MenuItem>(menuItem).PerformClick();
        Application.DoEvents();
    }

    /// <summary>Opens the named (top-level) menu: raises its Popup as showing it does.</summary>
    public void Popup(string menuItem)
    {
        typeof(MenuItem).GetMethod("OnPopup", Any).Invoke(Get<MenuItem>(menuItem), new object[] { EventArgs.Empty });
    }

    /// <summary>Answers the next modal box with the given button.</summary>
    public void Answer(DialogResult result)
    {
        answers.Enqueue(f => f.DialogResult = result);
    }

    /// <summary>Runs act on the next modal dialog (it must close it, e.g. by setting DialogResult).</summary>
    public void OnDialog(Action<Form> act)
    {
        answers.Enqueue(act);
    }

    void OnDialogTimer(object sender, EventArgs e)
    {
        foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
        {
            if (f == Form || !f.Modal || !f.Visible || f.Tag as string == "answered")
                continue;
            f.Tag = "answered";
            Dialogs.Add(f.Text + "|" + f.GetType().Name);
            if (answers.Count > 0)
                answers.Dequeue()(f);
            else
                f.DialogResult = Dismissal(f);
            return;
        }
    }

    /// <summary>
    /// The answer that leaves things as they are: Ignore in an Abort/Retry/Ignore box (Cancel
    /// would make such a box come back forever), No in a Yes/No box, else Cancel.
    /// </summary>
    static DialogResult Dismissal(Form box)
    {
        DialogResult result = DialogResult.Cancel;
        foreach (Control c in box.Controls)
        {
            if (c is Button && c.Text == "Ignore")
                return DialogResult.Ignore;
            if (c is Button && c.Text == "No")
                result = DialogResult.No;
        }
        return result;
    }

    public void Dispose()
    {
        if (Form != null && !Form.IsDisposed)
            Form.Dispose();
        dialogTimer.Dispose();
        Environment.CurrentDirectory = oldDirectory;
        try { Directory.Delete(Folder, true); } catch (Exception) { }
    }

    static FieldInfo Field(string name)
    {
        FieldInfo f = typeof(NormeLinMain).GetField(name, Any);
        if (f == null)
            throw new MissingFieldException(typeof(NormeLinMain).Name, name);
        return f;
    }
}
