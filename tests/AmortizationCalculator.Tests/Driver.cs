using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using AmortizationCalculator;
using WinForm;
using Xunit;

// Windows Forms tests share the settings files beside the test host and the form's static settings.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the window as the program does and reaches its controls and dialogs the way a user would.
/// </summary>
static class Driver
{
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>
    /// A start of the program. Fresh: the first, with no settings.xml or savedstate.xml beside the
    /// test host.
    /// </summary>
    public static AmortizationForm Start(bool fresh = true)
    {
        if (fresh)
        {
            File.Delete(AmortCalcFormSettings.SETTINGS_FILE);
            File.Delete(AmortCalcFormSettings.STATE_FILE);
        }
        // A new process: the settings the last one kept are gone, only the files are left.
        AmortizationForm.Settings = new AmortCalcFormSettings();
        return new AmortizationForm();
    }

    public static T Get<T>(object owner, string field)
    {
        return (T)owner.GetType().GetField(field, Any).GetValue(owner);
    }

    public static string Text(Form form, string control)
    {
        return Get<Control>(form, control).Text;
    }

    public static void Raise(object target, string method, object args)
    {
        target.GetType().GetMethod(method, Any, null, new[] { args.GetType() }, null).Invoke(target, new[] { args });
    }

    /// <summary>
    /// Types into a box of the form (or of a schedule row) and presses Enter.
    /// </summary>
    public static void Submit(object owner, string box, string text)
    {
        TextBox tb = Get<TextBox>(owner, box);
        tb.Text = text;
        Raise(tb, "OnKeyPress", new KeyPressEventArgs('\r'));
    }

    public static void Enter(AmortizationForm form, string principal, string apr, string payments)
    {
        Submit(form, "principalTb", principal);
        Submit(form, "aprTb", apr);
        Submit(form, "numberPaymentsTb", payments);
    }

    public static Row Row(AmortizationForm form, int index)
    {
        return (Row)Get<Panel>(form, "rowPanel").Controls[index];
    }

    public static AmortizationBluePrint Read(string file)
    {
        using (StreamReader reader = new StreamReader(file))
            return (AmortizationBluePrint)new XmlSerializer(typeof(AmortizationBluePrint)).Deserialize(reader);
    }

    public static string TempFolder()
    {
        return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
    }

    public static DragEventArgs Drop(params string[] files)
    {
        return new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.All);
    }

    public static void Click(Form form, string menuItem)
    {
        Get<ToolStripItem>(form, menuItem).PerformClick();
    }

    /// <summary>
    /// Runs an action and answers the modal dialogs it opens, in order; returns what each said.
    /// </summary>
    public static List<string> Answering(Action action, params Action<Form>[] answers)
    {
        List<string> said = new List<string>();
        Form answered = null;
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (dialog == null || dialog == answered)
                return;
            // The same dialog may be shown again once it has closed.
            answered = dialog;
            dialog.VisibleChanged += (s2, e2) => answered = null;
            FieldInfo message = dialog.GetType().GetField("msgbox_text", Any);
            said.Add(message != null ? (string)message.GetValue(dialog)
                : dialog.Text + "\n" + string.Join("\n", All<Control>(dialog).Select(c => c.Text)));
            if (said.Count > answers.Length)
                dialog.DialogResult = DialogResult.Cancel; // not expected: the count below fails
            else
                answers[said.Count - 1](dialog);
        };
        timer.Start();
        try { action(); }
        finally { timer.Dispose(); }
        Assert.Equal(answers.Length, said.Count);
        return said;
    }

    /// <summary>
    /// Runs an action as a user whose culture is the one named.
    /// </summary>
    public static void InCulture(string name, Action action)
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo(name);
        try { action(); }
        finally { CultureInfo.CurrentCulture = culture; }
    }

    public static Action<Form> Press(string button)
    {
        return dialog => All<Button>(dialog).First(b => b.Text.Replace("&", "") == button).PerformClick();
    }

    /// <summary>
    /// Types a file name into a file dialog and accepts it.
    /// </summary>
    public static Action<Form> Choose(string file)
    {
        return dialog =>
        {
            All<ComboBox>(dialog).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            ((Button)dialog.AcceptButton).PerformClick();
        };
    }

    public static IEnumerable<T> All<T>(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            if (c is T t)
                yield return t;
            foreach (T inner in All<T>(c))
                yield return inner;
        }
    }
}
