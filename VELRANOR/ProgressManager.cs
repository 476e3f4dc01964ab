using System;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Threading;

namespace VELRANOR
{
    /// <summary>
    /// Runs the progress window on a thread of its own, so that it stays live while the host
    /// works, and passes each call on to it. Without doubleProg every call acts on the Major bar.
    /// </summary>
    public class ProgressManager
    {
        private readonly bool m_bDoubleProg;
        private readonly long m_x;
        private readonly long m_y;
        private NEProgressDialog m_dialog;
        private Thread m_thread;

        /// <summary>
        /// Turns true when the user presses Cancel.
        /// </summary>
        public volatile bool cancelled;

        public ProgressManager(bool doubleProg, long x, long y)
        {
            m_bDoubleProg = doubleProg;
            m_x = x;
            m_y = y;
        }

        /// <summary>
        /// Shows the window at x, y and returns once it is shown.
        /// </summary>
        public void BeginWaiting()
        {
            using (ManualResetEvent shown = new ManualResetEvent(false))
            {
                m_thread = new Thread(() =>
                {
                    m_dialog = new NEProgressDialog(m_bDoubleProg) { Left = m_x, Top = m_y };
                    m_dialog.buttonCancel.Click += (s, e) => cancelled = true;
                    m_dialog.Show();
                    shown.Set();
                    Dispatcher.Run();
                });
                m_thread.SetApartmentState(ApartmentState.STA);
                m_thread.IsBackground = true;
                m_thread.Start();
                shown.WaitOne();
            }
        }

        public void SetWindowTitle(string str)
        {
            Invoke(() => m_dialog.Title = str);
        }

        public void SetProgressText(string str, Progress p)
        {
            Invoke(() => (m_bDoubleProg && p == Progress.Minor ? m_dialog.textMinor : m_dialog.textMajor).Text = str);
        }

        public void SetProgressRange(double a, double b, Progress p)
        {
            Invoke(() =>
            {
                Bar(p).Minimum = a;
                Bar(p).Maximum = b;
            });
        }

        public void SetProgress(double pos, Progress p)
        {
            Invoke(() => Bar(p).Value = pos);
        }

        public void StepIt(Progress p)
        {
            Invoke(() => Bar(p).Value += 1);
        }

        /// <summary>
        /// Fills the bars to their maximum.
        /// </summary>
        public void SmoothTransition()
        {
            Invoke(() =>
            {
                m_dialog.barMajor.Value = m_dialog.barMajor.Maximum;
                m_dialog.barMinor.Value = m_dialog.barMinor.Maximum;
            });
        }

        /// <summary>
        /// Closes the window and ends its thread.
        /// </summary>
        public void EndWaiting()
        {
            if (m_dialog.Dispatcher.HasShutdownStarted)
                return;
            Invoke(m_dialog.Close);
            m_dialog.Dispatcher.InvokeShutdown();
            m_thread.Join();
        }

        private ProgressBar Bar(Progress p)
        {
            return m_bDoubleProg && p == Progress.Minor ? m_dialog.barMinor : m_dialog.barMajor;
        }

        private void Invoke(Action action)
        {
            if (!m_dialog.Dispatcher.HasShutdownStarted)
                m_dialog.Dispatcher.Invoke(action);
        }
    }
}
