/*
 * Serves as a units dialog that a host drives through integer IDs. The host fills seven string
 * lists with SetUIStringArray, chooses entries by index with SetUIInt or by text with SetUIString,
 * and reads the choices back with GetUIInt. Each choice is an int property whose setter raises
 * PropertyChanged, and the window is its own grid's data context. When a combo box selection
 * changes, OnComboUnitsSelChanged clears m_IsEnabled and sends the new index to the host as a
 * UNITS_COMPACTLIST command. The lists must be filled before any text lookup, or those lookups
 * find nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace VELRANOR
{
    /// <summary>
    /// Interaction logic for NEUnitsSettingsDialog.xaml
    /// </summary>
    public partial class NEUnitsSettingsDialog : NEWindow, INotifyPropertyChanged
    {
        #region Public properties

        public NEUnitsSettingsDialog()
        {
            // This runs before InitializeComponent, when PropertyChanged has no subscribers yet,
            // so it only stores false.
            m_IsEnabled = false;
            InitializeComponent();
            // Setting DataContext on grid1 lets bindings inside that grid resolve paths such as
            // m_iSelLengthUnit against this window's properties.
            grid1.DataContext = this;
            // The title stays "Units" unless the translation call overwrites this ref string.
            string strUnitsLbl = "Units";
            TranslationUtility.GetTranslatedText2("PropertyPageText", "General", "LabelGlobalUnits", ref strUnitsLbl);
            this.Title = strUnitsLbl;
        }

        /// <summary>
        /// Holds the chosen unit system's index, which GetUIInt and SetUIInt handle under
        /// UNITS_UNITSYS; SetUIString has no case for it, so it can't be chosen by text.
        /// </summary>
        private int _iSelUnitSystemIndex;
        public int m_iSelUnitSystemIndex
        {
            get
            {
                return this._iSelUnitSystemIndex;
            }
            set
            {
                this._iSelUnitSystemIndex = value;
                // The string must match the property name exactly, or listeners bound to
                // m_iSelUnitSystemIndex are not told of the change; every setter here raises the
                // event even when the value is unchanged.
                NotifyPropertyChanged("m_iSelUnitSystemIndex");
            }
        }

        /// <summary>
        /// Index into m_lengthUnits; like the mass, time, temperature, angle and force indices
        /// below, it becomes -1 when SetUIString can't find its text.
        /// </summary>
        private int _iSelLengthUnit;
        public int m_iSelLengthUnit
        {
            get
            {
                return this._iSelLengthUnit;
            }
            set
            {
                this._iSelLengthUnit = value;
                NotifyPropertyChanged("m_iSelLengthUnit");
            }
        }

        private int _iSelMassUnit;
        public int m_iSelMassUnit
        {
            get
            {
                return this._iSelMassUnit;
            }
            set
            {
                this._iSelMassUnit = value;
                NotifyPropertyChanged("m_iSelMassUnit");
            }
        }

        private int _iSelTimeUnit;
        public int m_iSelTimeUnit
        {
            get
            {
                return this._iSelTimeUnit;
            }
            set
            {
                this._iSelTimeUnit = value;
                NotifyPropertyChanged("m_iSelTimeUnit");
            }
        }

        private int _iSelTempUnit;
        public int m_iSelTempUnit
        {
            get
            {
                return this._iSelTempUnit;
            }
            set
            {
                this._iSelTempUnit = value;
                NotifyPropertyChanged("m_iSelTempUnit");
            }
        }

        private int _iSelAngleUnit;
        public int m_iSelAngleUnit
        {
            get
            {
                return this._iSelAngleUnit;
            }
            set
            {
                this._iSelAngleUnit = value;
                NotifyPropertyChanged("m_iSelAngleUnit");
            }
        }

        private int _iSelForceUnit;
        public int m_iSelForceUnit
        {
            get
            {
                return this._iSelForceUnit;
            }
            set
            {
                this._iSelForceUnit = value;
                NotifyPropertyChanged("m_iSelForceUnit");
            }
        }

        /// <summary>
        /// Cleared on construction and on every combo selection change; nothing in this class sets
        /// it back to true.
        /// </summary>
        private bool _IsEnabled;
        public bool m_IsEnabled
        {
            get
            {
                return this._IsEnabled;
            }
            set
            {
                this._IsEnabled = value;
                NotifyPropertyChanged("m_IsEnabled");
            }
        }
        /// <summary>
        /// SetUIStringArray fills these lists in place, so the list objects stay the same and only
        /// their contents change; List&lt;string&gt; itself raises no collection-change events.
        /// </summary>
        public List<string> m_unitSystems { get; set; } = new List<string>();
        public List<string> m_lengthUnits { get; set; } = new List<string>();
        public List<string> m_massUnits { get; set; } = new List<string>();
        public List<string> m_timeUnits { get; set; } = new List<string>();
        public List<string> m_tempUnits { get; set; } = new List<string>();
        public List<string> m_angleUnits { get; set; } = new List<string>();
        public List<string> m_forceUnits { get; set; } = new List<string>();
        #endregion

        #region Private functions
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscriber PropertyChanged is null and the call does nothing.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        /// <summary>
        /// The new SelectedIndex (-1 when nothing is selected) becomes the command input, the
        /// output is reset to 0.0 first, and m_IsEnabled is cleared before the host is told through
        /// Fire_OnCommand with UNITS_COMPACTLIST.
        /// </summary>
        private void OnComboUnitsSelChanged(object sender, SelectionChangedEventArgs e)
        {
            m_objOut = 0.0;
            ComboBox cbox = sender as ComboBox;
            m_objIn = cbox.SelectedIndex;

            m_IsEnabled = false;
            this.Fire_OnCommand((int)CID.UNITS_COMPACTLIST, m_objIn, ref m_objOut);
        }

        #endregion

        /// <summary>
        /// Selects an entry by its display text using IndexOf over the whole list, with index 0 and
        /// count equal to its size, and default string equality, so matching is case-sensitive. For
        /// lengths ["mm","cm","m"] and "cm" the index becomes 1, and for "in" it becomes -1. IDs
        /// without a case, UNITS_UNITSYS among them, are ignored, and true is returned in every
        /// case.
        /// </summary>
        public override bool SetUIString(int nID, String szValue)
        {
            CID cID = (CID)nID;
            switch (cID)
            {
                case CID.UNITS_LENUNITS:
                    // Count() is the LINQ extension, which for a List gives the same value as its
                    // Count property.
                    this.m_iSelLengthUnit = this.m_lengthUnits.IndexOf(szValue, index: 0, count: this.m_lengthUnits.Count());
                    break;
                case CID.UNITS_MASSUNITS:
                    this.m_iSelMassUnit = this.m_massUnits.IndexOf(szValue, index: 0, count: this.m_massUnits.Count());
                    break;
                case CID.UNITS_TMUNITS:
                    this.m_iSelTimeUnit = this.m_timeUnits.IndexOf(szValue, index: 0, count: this.m_timeUnits.Count());
                    break;
                case CID.UNITS_TEMPUNITS:
                    this.m_iSelTempUnit = this.m_tempUnits.IndexOf(szValue, index: 0, count: this.m_tempUnits.Count());
                    break;
                case CID.UNITS_ANGUNITS:
                    this.m_iSelAngleUnit = this.m_angleUnits.IndexOf(szValue, index: 0, count: this.m_angleUnits.Count());
                    break;
                case CID.UNITS_FRCUNITS:
                    this.m_iSelForceUnit = this.m_forceUnits.IndexOf(szValue, index: 0, count: this.m_forceUnits.Count());
                    break;
            }
            return true;
        }



        /// <summary>
        /// Copies the stored selection for nID into iValue; for an ID with no case iValue keeps the
        /// caller's value, and true is returned either way.
        /// </summary>
        public override bool GetUIInt(int nID, ref int iValue)
        {
            CID cID = (CID)nID;
            switch (cID)
            {
                case CID.UNITS_UNITSYS:
                    iValue = this.m_iSelUnitSystemIndex;
                    break;
                case CID.UNITS_LENUNITS:
                    iValue = this.m_iSelLengthUnit;
                    break;
                case CID.UNITS_MASSUNITS:
                    iValue = this.m_iSelMassUnit;
                    break;
                case CID.UNITS_TMUNITS:
                    iValue = this.m_iSelTimeUnit;
                    break;
                case CID.UNITS_TEMPUNITS:
                    iValue = this.m_iSelTempUnit;
                    break;
                case CID.UNITS_ANGUNITS:
                    iValue = this.m_iSelAngleUnit;
                    break;
                case CID.UNITS_FRCUNITS:
                    iValue = this.m_iSelForceUnit;
                    break;
            }
            return true;
        }
        /// <summary>
        /// Stores the index as given, with no check against the list size, so out-of-range values
        /// are kept as they are.
        /// </summary>
        public override bool SetUIInt(int nID, int iValue)
        {
            CID cID = (CID)nID;
            switch (cID)
            {
                case CID.UNITS_UNITSYS:
                    // The host's value is the combo's selected index, as GetUIInt hands it back.
                    // This setter also moves the bound combo's SelectedIndex, which raises
                    // SelectionChanged and so fires OnComboUnitsSelChanged back to the host.
                    this.m_iSelUnitSystemIndex = iValue;
                    break;
                case CID.UNITS_LENUNITS:
                    this.m_iSelLengthUnit = iValue;
                    break;
                case CID.UNITS_MASSUNITS:
                    this.m_iSelMassUnit = iValue;
                    break;
                case CID.UNITS_TMUNITS:
                    this.m_iSelTimeUnit = iValue;
                    break;
                case CID.UNITS_TEMPUNITS:
                    this.m_iSelTempUnit = iValue;
                    break;
                case CID.UNITS_ANGUNITS:
                    this.m_iSelAngleUnit = iValue;
                    break;
                case CID.UNITS_FRCUNITS:
                    this.m_iSelForceUnit = iValue;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Replaces rather than appends: each case clears its list, then copies szStr[0] through
        /// szStr[nCount-1]. An nCount of 0 leaves the list empty, and array entries past nCount are
        /// dropped. An nCount larger than the array throws IndexOutOfRangeException partway
        /// through, after the clear. Selected indices are not reset, so an old index may no longer
        /// point to the same text.
        /// </summary>
        public override bool SetUIStringArray(int nID, int nCount, String[] szStr)
        {
            CID cID = (CID)nID;
            switch (cID)
            {
                case CID.UNITS_UNITSYS:
                    this.m_unitSystems.Clear();
                    for (int i = 0; i < nCount; i++)
                    {
                        this.m_unitSystems.Add(szStr[i]);
                    }
                    break;
                case CID.UNITS_LENUNITS:
                    this.m_lengthUnits.Clear();
                    for (int i = 0; i < nCount; i++)
                    {
                        this.m_lengthUnits.Add(szStr[i]);
                    }
                    break;
                case CID.UNITS_MASSUNITS:
                    this.m_massUnits.Clear();
                    for (int i = 0; i < nCount; i++)
                    {
                        this.m_massUnits.Add(szStr[i]);
                    }
                    break;
                case CID.UNITS_TMUNITS:
                    this.m_timeUnits.Clear();
                    for (int i = 0; i < nCount; i++)
                    {
                        this.m_timeUnits.Add(szStr[i]);
                    }
                    break;
                case CID.UNITS_TEMPUNITS:
                    this.m_tempUnits.Clear();
                    for (int i = 0; i < nCount; i++)
                    {
                        this.m_tempUnits.Add(szStr[i]);
                    }
                    break;
                case CID.UNITS_ANGUNITS:
                    this.m_angleUnits.Clear();
                    for (int i = 0; i < nCount; i++)
                    {
                        this.m_angleUnits.Add(szStr[i]);
                    }
                    break;
                case CID.UNITS_FRCUNITS:
                    this.m_forceUnits.Clear();
                    for (int i = 0; i < nCount; i++)
                    {
                        this.m_forceUnits.Add(szStr[i]);
                    }
                    break;
            }
            return true;
        }
    }
}
