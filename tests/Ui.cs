using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;

// Answers the modal dialogs that the programs open while a test runs: a queued handler takes the
// next form of its type and a queued answer the next message box; other message boxes are answered
// Yes or OK, other forms closed. The texts of message boxes are kept in Messages.
public sealed class Ui : IDisposable
{
    public readonly List<string> Messages = new List<string>();
    private readonly Queue<Func<Form, bool>> handlers = new Queue<Func<Form, bool>>();
    private readonly Queue<DialogResult> answers = new Queue<DialogResult>();
    private readonly HashSet<Form> seen = new HashSet<Form>();
    private readonly Timer timer = new Timer { Interval = 50 };
    private readonly DateTime give_up_at = DateTime.Now.AddSeconds(60);

    public Ui()
    {
        timer.Tick += delegate { Answer(); };
        timer.Start();
    }

    private readonly List<CommonDialog> dialogs = new List<CommonDialog>();

    // A common dialog's form is not among the open forms: the test names the dialog.
    public Ui Watch(CommonDialog dialog)
    {
        dialogs.Add(dialog);
        return this;
    }

    private static IEnumerable<FieldInfo> FieldsOf(object target)
    {
        for (Type type = target.GetType(); type != null; type = type.BaseType)
            foreach (FieldInfo field in type.GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance))
                yield return field;
    }

    public Ui Then<T>(Action<T> handler) where T : Form
    {
        handlers.Enqueue(form =>
        {
            if (!(form is T))
                return false;
            form.BeginInvoke((MethodInvoker)delegate { handler((T)form); });
            return true;
        });
        return this;
    }

    public Ui Answer(DialogResult answer)
    {
        answers.Enqueue(answer);
        return this;
    }

    private void Answer()
    {
        List<Form> forms = Application.OpenForms.Cast<Form>().ToList();
        foreach (CommonDialog dialog in dialogs)
            forms.AddRange(FieldsOf(dialog).Select(field => field.GetValue(dialog)).OfType<Form>());
        seen.RemoveWhere(form => !form.Visible);
        if (DateTime.Now > give_up_at)
            seen.Clear(); // a test whose dialogs never end fails rather than hangs
        foreach (Form form in forms)
        {
            if (!form.Modal || !form.Visible || !seen.Add(form))
                continue;
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
                Messages.Add((string)text.GetValue(form));
            // A handler runs outside the tick, which Mono does not repeat while it runs, so that
            // a dialog that the handler opens is answered too.
            if (DateTime.Now > give_up_at)
                form.Close();
            else if (text != null)
                form.DialogResult = answers.Count > 0 ? answers.Dequeue() : form.Controls.OfType<Button>().Any(b => b.Text.Contains("Yes")) ? DialogResult.Yes : DialogResult.OK;
            else if (handlers.Count > 0 && handlers.Peek()(form))
                handlers.Dequeue();
            else
                form.Close();
        }
    }

    // Points ApplicationData at a new folder, whose Belnoto5 folder both programs take as their
    // work folder, and writes its options.ini.
    public static string Fresh_Work_Folder(string options)
    {
        string home = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "belnoto-test-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
        string work = System.IO.Path.Combine(home, "Belnoto5");
        System.IO.Directory.CreateDirectory(work);
        System.IO.File.WriteAllText(work + "/options.ini", options);
        return work;
    }

    public static T Get<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
    }

    public static object Call(object target, string name, params object[] args)
    {
        MethodInfo method = target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
        if (args.Length == 0 && method.GetParameters().Length == 2)
            args = new object[] { null, EventArgs.Empty };
        return method.Invoke(target, args);
    }

    // Mono names every process it starts "mono-sgen", so programs are found by their command line.
    public static void Kill(string program)
    {
        foreach (string folder in System.IO.Directory.GetDirectories("/proc"))
            try
            {
                if (System.IO.File.ReadAllText(folder + "/cmdline").Contains(program))
                    System.Diagnostics.Process.GetProcessById(int.Parse(System.IO.Path.GetFileName(folder))).Kill();
            }
            catch (Exception)
            {
            }
    }

    public void Dispose()
    {
        timer.Dispose();
    }
}
