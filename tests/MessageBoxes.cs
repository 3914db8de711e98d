using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace GalviDex.Tests
{
    // Closes each message box that code on this thread shows, keeping its text, so that no box waits
    // unseen under Xvfb. Forms of other threads (tests that run at the same time) are left alone.
    internal static class MessageBoxes
    {
        public static Timer Close(List<string> inMessages)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.InvokeRequired)
                        continue;
                    // Mono's message box form keeps its text in this field.
                    inMessages.Add((string)form.GetType().GetField("msgbox_text",
                        BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    form.Close();
                    break;
                }
            };
            timer.Start();
            return timer;
        }
    }
}
