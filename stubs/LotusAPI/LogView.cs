// Replaces the log view of the LotusAPI library, which can't be had.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LotusAPI.Controls
{
    public class LogView : RichTextBox
    {
        public Color ColorDateTime { get; set; }
        public Color ColorDebug { get; set; }
        public Color ColorError { get; set; }
        public Color ColorFatal { get; set; }
        public Color ColorInfo { get; set; }
        public Color ColorNormal { get; set; }
        public Color ColorTrace { get; set; }
        public Color ColorWarning { get; set; }
        public bool ShowDateTime { get; set; }
    }

    // Appends each message as a line coloured by its level, on the view's UI thread.
    public class LogViewLogger : ILogger
    {
        readonly LogView view;

        public LogViewLogger(LogView view)
        {
            this.view = view;
        }

        public void Write(LogLevel level, string message)
        {
            if (view.IsDisposed) return;
            Action act = () =>
            {
                if (view.ShowDateTime) Append($"{DateTime.Now:HH:mm:ss.fff} ", view.ColorDateTime);
                Append(message + Environment.NewLine, level == LogLevel.Debug ? view.ColorDebug
                    : level == LogLevel.Info ? view.ColorInfo
                    : level == LogLevel.Warn ? view.ColorWarning : view.ColorError);
                view.ScrollToCaret();
            };
            if (view.InvokeRequired) view.BeginInvoke(act);
            else act.Invoke();
        }

        void Append(string text, Color color)
        {
            view.SelectionStart = view.TextLength;
            view.SelectionLength = 0;
            view.SelectionColor = color;
            view.AppendText(text);
        }
    }
}
