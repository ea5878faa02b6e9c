/*
 * Appends filtered log entries to a WinForms TextBox from any thread. Each level's batch is queued
 * onto the control's UI thread.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CommonClassLib.Log
{
    /// <summary>
    /// 日志输出到TextBox
    /// </summary>
    class ToTextBox : OperatorRichBase
    {
        /// <summary>
        /// The constructor argument must be a TextBox; otherwise this field is null and Write
        /// throws on first use.
        /// </summary>
        private TextBox logBox;
        public ToTextBox(object obj)
            : base(obj)
        {
            logBox = obj as TextBox;
        }
        protected override void Write(IEnumerable<LogModel> logs)
        {
            logs.GroupBy(log => log.LogLevel).ToList().ForEach(group =>
            {
                var levelMold = group.First().LogLevel;
                Color? color = null;
                switch (levelMold)
                {
                    // ForeColor is applied on the UI thread, inside BeginInvoke, and applies to
                    // the whole box rather than to one group.
                    case Level.Message: color = Color.LightGreen; break;
                    case Level.Warning: color = Color.Yellow; break;
                    case Level.Error: color = Color.Red; break;
                }

                // The text is built on the calling thread, so the queued delegate only touches the
                // control.
                var logString = String.Join("\r\n", group.Select(l => l.GetLogString()));
                // BeginInvoke returns without waiting and needs the control's handle to exist
                // already.
                logBox.BeginInvoke(new MethodInvoker(() =>
                {
                    if (color.HasValue) logBox.ForeColor = color.Value;
                    // Text accumulates until it passes 2048 characters, and then the next batch
                    // starts in an empty box, so only recent output stays visible.
                    if (logBox.Text.Length > 2048)
                    {
                        logBox.Text = "";
                        GC.Collect(0);
                    }
                    logBox.AppendText(logString + "\r\n");
                    
                }));
            });
        }
    }
}
