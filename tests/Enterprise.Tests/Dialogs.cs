using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Enterprise.Tests
{
    /// <summary>Answers the message boxes a form's code shows, as a user at the screen would.</summary>
    static class Dialogs
    {
        public static void Answering(string button, Action action)
        {
            bool done = false;
            var clicker = new Thread(() =>
            {
                while (!Volatile.Read(ref done))
                {
                    Thread.Sleep(100);
                    foreach (var box in Application.OpenForms.Cast<Form>().ToList().Where(f => f.GetType().Name.Contains("MessageBox")))
                    {
                        var answer = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == button)
                            ?? box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "OK");
                        if (answer != null) box.BeginInvoke((Action)answer.PerformClick);
                    }
                }
            }) { IsBackground = true };
            clicker.Start();
            try { action(); }
            finally { Volatile.Write(ref done, true); }
        }

        /// <summary>The form on screen, so that its buttons take clicks.</summary>
        public static T Shown<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>A form's control, as the designer named it.</summary>
        public static T Control<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
