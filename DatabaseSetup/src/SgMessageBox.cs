/*
 * Wraps MessageBox so each box shows Caption and, in Farsi, right-aligned right-to-left text.
 * Caption and OperationIsDone are read at every call, so the boxes show whatever was last
 * assigned.
 */
using System.Windows.Forms;

namespace DatabaseSetup
{
    /// <summary>Message boxes in the session's language, right to left in Farsi.</summary>
    public static class SgMessageBox
    {
        public static string Caption { get; set; }
        public static string OperationIsDone { get; set; }

        static MessageBoxOptions Options
        {
            get { return Session.Language == Language.Farsi ? MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading : 0; }
        }

        public static void Show(string text)
        {
            MessageBox.Show(text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, Options);
        }

        public static bool Confirm(string text, string caption)
        {
            // No is the default button, so pressing Enter declines; the result is true only for
            // Yes.
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, Options) == DialogResult.Yes;
        }

        public static void ShowOperationIsDone()
        {
            Show(OperationIsDone);
        }
    }
}
