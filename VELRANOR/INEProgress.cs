using System.Runtime.InteropServices;

namespace VELRANOR
{
    /// <summary>
    /// The COM interface through which the host drives a progress window.
    /// </summary>
    [ComVisible(true)]
    public interface INEProgress
    {
        void Init(bool doubleProg, long xpos, long ypos, string lang);
        void SetWindowTitle(string str);
        void SetProgressText(string str, Progress p);
        void SetRange(double a, double b, Progress pt);
        void SetProgress(double pos, Progress pt);
        void StepIt(Progress pt);
        void Close();
        bool IsCancelled();
    }
}
