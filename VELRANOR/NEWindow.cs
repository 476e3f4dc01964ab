using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;

namespace VELRANOR
{
    /// <summary>
    /// The base of every dialog that VELRANORImpl opens. The host sets and reads its values by
    /// control ID, kept in the INT, STR, STRA and DBL stores under the CID name, and hears its
    /// commands through Window_OnFireCommand and Window_OnFireCommand2.
    /// </summary>
    public class NEWindow : Window
    {
        /// <summary>
        /// Selection filter bits, the same as SelType's.
        /// </summary>
        public enum SELECT
        {
            MODEL_VERTICES = (int)SelType.NE_SEL_VERTICES,
            MODEL_EDGES = (int)SelType.NE_SEL_EDGES,
            MODEL_FACES = (int)SelType.NE_SEL_FACES,
        }

        public static readonly RoutedCommand OKCommand = new RoutedCommand();
        public static readonly RoutedCommand ApplyCommand = new RoutedCommand();
        public static readonly DependencyProperty ErrorMessageProperty = DependencyProperty.Register("ErrorMessage", typeof(string), typeof(NEWindow));

        public static SelectionBox _sbActive;
        public List<SelectionBox> m_SelboxList = new List<SelectionBox>();

        public int m_iUIType;
        public bool m_bNewObject;
        /// <summary>
        /// The version in the registry key that holds the dialog's position.
        /// </summary>
        public string m_szInCADVersion = "2017";
        public object m_objIn;
        public object m_objOut;
        /// <summary>
        /// Closing fires CMD_CANCEL while this is true; firing CMD_OK or CMD_CANCEL clears it, so
        /// the host hears one of them per close.
        /// </summary>
        public bool m_bFireCancelCommand = true;

        /// <summary>
        /// The standing error messages, one per field.
        /// </summary>
        private readonly Dictionary<string, string> m_errors = new Dictionary<string, string>();

        public event OnCommandDelegate Window_OnFireCommand;
        public event OnCommandDelegate2 Window_OnFireCommand2;

        public NEWindow()
        {
            INT = new UIDictionary<int>(this);
            STR = new UIDictionary<string>(this);
            STRA = new UIDictionary<ObservableCollection<string>>(this);
            DBL = new UIDictionary<double>(this);
            CommandBindings.Add(new CommandBinding(OKCommand, OKCommand_Executed, CanExecuteCommand));
            CommandBindings.Add(new CommandBinding(ApplyCommand, ApplyCommand_Executed, CanExecuteCommand));
        }

        public UIDictionary<int> INT { get; }
        public UIDictionary<string> STR { get; }
        public UIDictionary<ObservableCollection<string>> STRA { get; }
        public UIDictionary<double> DBL { get; }

        /// <summary>
        /// The message of the latest standing error, shown by the BottomBar.
        /// </summary>
        public string ErrorMessage
        {
            get { return (string)GetValue(ErrorMessageProperty); }
        }

        /// <summary>
        /// Raises Window_OnFireCommand; nothing happens while no host listens.
        /// </summary>
        public void Fire_OnCommand(int commandId, object objIn, ref object objOut)
        {
            if (commandId == (int)CommandAction.CMD_OK || commandId == (int)CommandAction.CMD_CANCEL)
            {
                m_bFireCancelCommand = false;
            }
            Window_OnFireCommand?.Invoke(commandId, objIn, ref objOut);
        }

        public void Fire_OnCommand2(int commandId, object objIn, object objIn2, ref object objOut)
        {
            Window_OnFireCommand2?.Invoke(commandId, objIn, objIn2, ref objOut);
        }

        /// <summary>
        /// Called on every set of a value in one of the stores; sender is the store.
        /// </summary>
        public virtual void DictUI_CollectionChanged(object sender, NotifyCollectionChangedAction notifyCollectionChangedAction, string Key, object Value)
        {
        }

        public DT GetUIDataType(object store)
        {
            if (store == INT)
                return DT.INT;
            if (store == STR)
                return DT.STR;
            if (store == STRA)
                return DT.STRA;
            return DT.DBL;
        }

        /// <summary>
        /// Records the field's message while isError is true and clears it otherwise. While any
        /// error stands, OK and Apply are disabled. Returns isError.
        /// </summary>
        public bool UpdateError(DT dt, CID cid, string message, bool isError)
        {
            string key = dt + "." + cid;
            if (isError)
                m_errors[key] = message;
            else
                m_errors.Remove(key);
            SetValue(ErrorMessageProperty, m_errors.Values.LastOrDefault());
            CommandManager.InvalidateRequerySuggested();
            return isError;
        }

        /// <summary>
        /// Decides whether OK and Apply can run: while no error stands.
        /// </summary>
        protected virtual void CanExecuteCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = m_errors.Count == 0;
            e.Handled = true;
        }

        /// <summary>
        /// The host's text naming every unit it accepts for the unit class.
        /// </summary>
        public string GetAllSupportUnits(int unitClass)
        {
            object units = "";
            Fire_OnCommand((int)CommandAction.CMD_ALL_SUPPORT_UNITS, unitClass, ref units);
            return Convert.ToString(units);
        }

        /// <summary>
        /// The host's current unit of the unit class, as " (mm)".
        /// </summary>
        public string GetUnits(int unitClass)
        {
            object unit = "";
            Fire_OnCommand((int)CommandAction.CMD_UNITS, unitClass, ref unit);
            return " (" + unit + ")";
        }

        public virtual void SetSelectionFilter()
        {
        }

        public virtual bool GetUIInt(int nID, ref int iValue)
        {
            return GetValue(INT, nID, ref iValue);
        }

        public virtual bool SetUIInt(int nID, int iValue)
        {
            INT[((CID)nID).ToString()] = iValue;
            return true;
        }

        public virtual bool GetUIString(int nID, ref string szStr)
        {
            return GetValue(STR, nID, ref szStr);
        }

        public virtual bool SetUIString(int nID, string szStr)
        {
            STR[((CID)nID).ToString()] = szStr;
            return true;
        }

        public virtual bool GetUIDouble(int nID, ref double dValue)
        {
            return GetValue(DBL, nID, ref dValue);
        }

        public virtual bool SetUIDouble(int nID, double dValue)
        {
            DBL[((CID)nID).ToString()] = dValue;
            return true;
        }

        public virtual bool GetUIStringArray(int nID, ref int nCount, out string[] pAszrray)
        {
            ObservableCollection<string> values = null;
            pAszrray = null;
            if (!GetValue(STRA, nID, ref values) || values == null)
                return false;
            pAszrray = values.Take(nCount).ToArray();
            nCount = pAszrray.Length;
            return true;
        }

        public virtual bool SetUIStringArray(int nID, int nCount, string[] pAszrray)
        {
            STRA[((CID)nID).ToString()] = new ObservableCollection<string>(pAszrray.Take(nCount));
            return true;
        }

        /// <summary>
        /// No dialog holds int or double arrays.
        /// </summary>
        public virtual bool GetUIIntArray(int nID, ref int nCount, out int[] piArray)
        {
            piArray = null;
            return false;
        }

        public virtual bool SetUIIntArray(int nID, int nCount, int[] piArray)
        {
            return false;
        }

        public virtual bool GetUIDoubleArray(int nID, ref int nCount, out double[] pdArray)
        {
            pdArray = null;
            return false;
        }

        public virtual bool SetUIDoubleArray(int nID, int nCount, double[] pdArray)
        {
            return false;
        }

        public virtual bool SetUIVisible(int nID, bool bValue)
        {
            return true;
        }

        /// <summary>
        /// Fires CMD_CANCEL unless OK or Cancel was already fired, and stores the position that
        /// InitDialog reads.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (m_bFireCancelCommand)
            {
                Fire_OnCommand((int)CommandAction.CMD_CANCEL, m_objIn, ref m_objOut);
            }
            using (RegistryKey posKey = Registry.CurrentUser.CreateSubKey(FEConst.SZ_REGISTRY_PATH + m_szInCADVersion + "\\SylaLio\\"))
            {
                posKey.SetValue("PosX", (int)Left);
                posKey.SetValue("PosY", (int)Top);
            }
            base.OnClosing(e);
        }

        private void OKCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Fire_OnCommand((int)CommandAction.CMD_OK, m_objIn, ref m_objOut);
            Close();
        }

        private void ApplyCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Fire_OnCommand((int)CommandAction.CMD_APPLY, m_objIn, ref m_objOut);
        }

        private static bool GetValue<T>(UIDictionary<T> store, int nID, ref T value)
        {
            T stored;
            if (!store.TryGetValue(((CID)nID).ToString(), out stored))
                return false;
            value = stored;
            return true;
        }
    }
}
