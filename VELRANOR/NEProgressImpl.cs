/*
 * Exposes a progress window to COM callers by forwarding each call to a ProgressManager. Init must
 * run first, since it sets the translation language and creates and starts the manager that the
 * other methods use. Close runs the smooth transition before ending the wait. IsCancelled ends the
 * wait itself once the user has cancelled, so callers only need to stop their work.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;

namespace VELRANOR
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class NEProgressImpl : INEProgress
    {
        private ProgressManager pm;

        public void Init(bool doubleProg, long xpos, long ypos, string lang)
        {
           
            TranslationUtility._currentLang = lang;
            pm = new ProgressManager(doubleProg, xpos, ypos);           
            pm.BeginWaiting();
        }

        public void SetWindowTitle(string str)
        {
            pm.SetWindowTitle(str);
        }

        public void SetProgressText(string str, Progress p)
        {
            pm.SetProgressText(str, p);
        }

        public void SetRange(double a, double b, Progress pt)
        {
            pm.SetProgressRange(a, b, pt);
        }

        public void SetProgress(double pos, Progress pt)
        {
            pm.SetProgress(pos, pt);
        }

        public void StepIt(Progress pt)
        {
            pm.StepIt(pt);
        }

        public void Close()
        {
            pm.SmoothTransition();
            pm.EndWaiting();
        }

        public bool IsCancelled()
        {
            bool res = pm.cancelled;
            if (res)
                pm.EndWaiting();
            return res;
        }
    }
}
