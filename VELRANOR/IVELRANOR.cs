/*
 * Declares COM-visible contracts for a dialog component: an interface that a host calls to
 * initialize, launch, show or cancel the dialog and to read or write values addressed by integer
 * control IDs, and an IDispatch event interface through which commands are raised back to the
 * host.
 */
using System;
using System.Runtime.InteropServices;

namespace VELRANOR
{
    [ComVisible(true)]
    public enum Progress : int
    {
        /// <summary>
        /// The explicit values fix the integers that COM clients see, so renumbering them would
        /// break callers that pass these numbers.
        /// </summary>
        Minor = 1,
        Major = 2
    }

    [ComVisible(true)]
    public interface IVELRANOR
    {
        bool InitDialog(int uiType, bool bNewObject, string szCurrentLanguage);
        bool LaunchDialog(bool bModal, long parentWindow);
        void ShowDialog(bool bShow);
        void CancelDialog(); 
        bool GetUIInt(int nID, ref int iValue);
        bool SetUIInt(int nID, int iValue);
        bool GetUIString(int nID, ref String szStr);
        bool SetUIString(int nID, String szStr);
        bool SetUIVisible(int nID, bool bValue);
        bool GetUIDouble(int nID, ref double dValue);
        bool SetUIDouble(int nID, double dValue);
        bool GetUIIntArray(int nID, ref int nCount, out int[] piArray);
        bool SetUIIntArray(int nID, int nCount, int[] piArray);
        bool GetUIDoubleArray(int nID, ref int nCount, out double[] pdArray);
        bool SetUIDoubleArray(int nID, int nCount, double[] pdArray);
        bool GetUIStringArray(int nID, ref int nCount, out string[] pAszrray);
        bool SetUIStringArray(int nID, int nCount, string[] pAszrray);
    }

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVELRANOREvents
    {
        /// <summary>
        /// Late-bound IDispatch clients invoke these events by dispatch IDs 1 and 2, so those
        /// numbers must stay stable.
        /// </summary>
        [DispId(1)]
        void OnCommand(int commandId, Object objIn, ref Object objOut);

        [DispId(2)]
        void OnCommand2(int commandId, Object objIn, Object objIn2, ref Object objOut);
    }
}
