using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CNV_DMXRTool;

// Drives the form as Program.Main creates it: its controls found by name, clicked or keyed.
static class FormDriver
{
    public static T Get<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    public static CMXRForm Open()
    {
        var form = new CMXRForm();
        form.Show();
        Application.DoEvents();
        return form;
    }

    public static void Press(CMXRForm form, Keys key)
    {
        var msg = new Message();
        typeof(CMXRForm).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(form, new object[] { msg, key });
    }

    // Runs the action and closes each message box that it opens; returns their captions.
    public static List<string> ClosingMessageBoxes(Action action)
    {
        var captions = new List<string>();
        using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is CMXRForm)).ToList())
                {
                    captions.Add(box.Text);
                    box.Close();
                }
            };
            timer.Start();
            action();
        }
        return captions;
    }

    public static void Click(Control control)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
    }

    // Deletes the text of a number box, as a user does.
    public static void Clear(NumericUpDown box)
    {
        box.Controls.OfType<TextBox>().Single().Text = "";
    }
}
