// Stand-in for the outside charting module DXUI.dll, which can't be had here: InitDialog for
// UI_TYPE_RESULTSXYPLOT loads DXUI.dll from the library's folder and creates DXUI.XYPlot as an
// NEWindow. This one draws no plot: it is a plain NEWindow with a BottomBar.
using VELRANOR;

namespace DXUI
{
    public class XYPlot : NEWindow
    {
        public XYPlot()
        {
            Content = new BottomBar();
        }
    }
}
