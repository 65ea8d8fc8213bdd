/*
 * Keeps a list of open code views in the order they loaded: loading adds a view, disposing removes
 * it, and the static Display calls write only into the last one, doing nothing while none is open.
 * A caller starts a line with a NextLine call and then adds bytes with Code calls, which all
 * append to that top line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace DialogCommon
{
    /// <summary>
    /// Shows the bytes sent and received, each as two hex digits, one frame a line, the newest
    /// line on top. The static calls write into the instance that was shown last and is still
    /// there.
    /// </summary>
    public partial class FormCodeView : Form
    {
        /// <summary>
        /// NextLine drops the bottom line only once a pane holds more than this many, then inserts,
        /// so a pane can hold up to 101 lines.
        /// </summary>
        private const int nMaxLines = 100;
        /// <summary>
        /// Shared by all views; the last entry is the one the static calls write into.
        /// </summary>
        private static List<FormCodeView> shownViews = new List<FormCodeView>();

        public FormCodeView()
        {
            InitializeComponent();
            // Removing the view here lets output fall back to the view that loaded before it once
            // this one is gone.
            Disposed += (sender, e) => shownViews.Remove(this);
        }

        private static FormCodeView shownView
        {
            get { return shownViews.Count == 0 ? null : shownViews[shownViews.Count - 1]; }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Added on load rather than in the constructor, so a view that is built but never
            // shown gets no output.
            shownViews.Add(this);
            base.OnLoad(e);
        }

        public static void DisplaySendCode(byte[] data, int count)
        {
            if (shownView != null) AddCode(shownView.listBoxSend, data, count);
        }

        public static void DisplaySendNextLine()
        {
            if (shownView != null) NextLine(shownView.listBoxSend);
        }

        public static void DisplayRecvCode(byte[] data, int count)
        {
            if (shownView != null) AddCode(shownView.listBoxRecv, data, count);
        }

        public static void DisplayRecvNextLine()
        {
            if (shownView != null) NextLine(shownView.listBoxRecv);
        }

        private static void AddCode(ListBox pane, byte[] data, int count)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < count; i++) text.AppendFormat("{0:X2} ", data[i]);
            // With no line yet, the bytes start a first line instead of failing on Items[0].
            if (pane.Items.Count == 0) pane.Items.Add("");
            // Several calls before the next NextLine build one line; e.g. bytes 02 and then 03
            // give "02 03 ".
            pane.Items[0] = pane.Items[0] + text.ToString();
        }

        private static void NextLine(ListBox pane)
        {
            if (pane.Items.Count > nMaxLines) pane.Items.RemoveAt(pane.Items.Count - 1);
            pane.Items.Insert(0, "");
        }
    }
}
