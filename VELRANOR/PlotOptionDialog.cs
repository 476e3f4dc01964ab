using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Resources;

namespace VELRANOR;

public class PlotOptionDialog : NEWindow, INotifyPropertyChanged, IComponentConnector
{
    private int _iSelRenderingIndex;

    private int _iSelFontIndex;

    private int _iSelFontSizeIndex;

    private int _iSelNumberFormatIndex;

    private int _iSelPositionIndex;

    private int _iSelLegendSizeOption;

    private int _iSelColorOption;

    private bool _bIsApplytBtnEnabled;

    internal Grid grid1;

    internal GroupBox DisplayGroupBox;

    internal Label RenderingLabel;

    internal ComboBox RenderingComboBox;

    internal Label LevelsLabel;

    internal TextBox LevelsTextBox;

    internal Grid gridColorOptionsPosition;

    internal GroupBox ColorGroupBox;

    internal ToggleButton ColorButton;

    internal ToggleButton BlackWhiteButton;

    internal GroupBox PositionGroupBox;

    internal ComboBox PositionComboBox;

    internal GroupBox SizeGroupBox;

    internal RadioButton StandardRadioButton;

    internal RadioButton FittoWindowRadioButton;

    internal RadioButton CompactRadioButton;

    internal StackPanel FontStackPanel;

    internal GroupBox FontGroupBox;

    internal CheckBox chkbxCustomFont;

    internal ComboBox FontComboBox;

    internal Label FontSizeLabel;

    internal ComboBox SizeComboBox;

    internal Label NumberFormatLabel;

    internal ComboBox NumberFormatComboBox;

    internal Label DecimalPlacesLabel;

    internal TextBox DecimalPlacesTextBox;

    internal Button ApplyButton;

    internal Button OK;

    internal Button Cancel;

    private bool _contentLoaded;

    public int m_iSelRenderingIndex
    {
        get
        {
            return _iSelRenderingIndex;
        }
        set
        {
            _iSelRenderingIndex = value;
            m_bIsApplytBtnEnabled = true;
            NotifyPropertyChanged("m_iSelRenderingIndex");
        }
    }

    public int m_iSelFontIndex
    {
        get
        {
            return _iSelFontIndex;
        }
        set
        {
            _iSelFontIndex = value;
            m_bIsApplytBtnEnabled = true;
            NotifyPropertyChanged("m_iSelFontIndex");
        }
    }

    public int m_iSelFontSizeIndex
    {
        get
        {
            return _iSelFontSizeIndex;
        }
        set
        {
            _iSelFontSizeIndex = value;
            m_bIsApplytBtnEnabled = true;
            NotifyPropertyChanged("m_iSelFontSizeIndex");
        }
    }

    public int m_iSelNumberFormatIndex
    {
        get
        {
            return _iSelNumberFormatIndex;
        }
        set
        {
            _iSelNumberFormatIndex = value;
            m_bIsApplytBtnEnabled = true;
            NotifyPropertyChanged("m_iSelNumberFormatIndex");
        }
    }

    public int m_iSelPositionIndex
    {
        get
        {
            return _iSelPositionIndex;
        }
        set
        {
            _iSelPositionIndex = value;
            m_bIsApplytBtnEnabled = true;
            NotifyPropertyChanged("m_iSelPositionIndex");
        }
    }

    public int m_iSelLegendSizeOption
    {
        get
        {
            return _iSelLegendSizeOption;
        }
        set
        {
            _iSelLegendSizeOption = value;
            m_bIsApplytBtnEnabled = true;
            NotifyPropertyChanged("IsStandard");
            NotifyPropertyChanged("IsFitToWindow");
            NotifyPropertyChanged("IsCompact");
        }
    }

    public bool IsStandard
    {
        get
        {
            return m_iSelLegendSizeOption == 0;
        }
        set
        {
            m_iSelLegendSizeOption = 0;
        }
    }

    public bool IsFitToWindow
    {
        get
        {
            return m_iSelLegendSizeOption == 1;
        }
        set
        {
            m_iSelLegendSizeOption = 1;
        }
    }

    public bool IsCompact
    {
        get
        {
            return m_iSelLegendSizeOption == 2;
        }
        set
        {
            m_iSelLegendSizeOption = 2;
        }
    }

    public int m_iSelColorOption
    {
        get
        {
            return _iSelColorOption;
        }
        set
        {
            _iSelColorOption = value;
            m_bIsApplytBtnEnabled = true;
            NotifyPropertyChanged("IsColored");
            NotifyPropertyChanged("IsBlackWhite");
        }
    }

    public bool IsColored
    {
        get
        {
            return m_iSelColorOption == 1;
        }
        set
        {
            m_iSelColorOption = 1;
        }
    }

    public bool IsBlackWhite
    {
        get
        {
            return m_iSelColorOption == 0;
        }
        set
        {
            m_iSelColorOption = 0;
        }
    }

    public bool m_bIsApplytBtnEnabled
    {
        get
        {
            return _bIsApplytBtnEnabled;
        }
        set
        {
            _bIsApplytBtnEnabled = value;
            NotifyPropertyChanged("m_bIsApplytBtnEnabled");
        }
    }

    public List<string> m_strRenderingType { get; set; }

    public List<string> m_strFontType { get; set; }

    public List<string> m_strPositionType { get; set; }

    public List<string> m_strFontSizeType { get; set; }

    public List<string> m_strNumberFormatType { get; set; }

    public string m_strLevel { get; set; }

    public string m_strDecimalPlaces { get; set; }

    public PlotOptionDialog()
    {
        m_strRenderingType = new List<string>();
        m_strFontType = new List<string>();
        m_strPositionType = new List<string>();
        m_strFontSizeType = new List<string>();
        m_strNumberFormatType = new List<string>();
        InitializeComponent();
        grid1.DataContext = this;
        m_strLevel = "24";
        m_strDecimalPlaces = "3";
        m_strFontType.Clear();
        m_strNumberFormatType.Clear();
        string title = "Color Plot Option";
        TranslationUtility.GetTranslatedText2("PropertyPageText", "PlotOptionDlg", "Caption", ref title);
        base.Title = title;
        string customFontToolTip = "Check this box to set custom font (else uses default Inventor font)";
        TranslationUtility.GetTranslatedText2("PropertyPageText", "PlotOptionDlg", "ToolTipCustomFont", ref customFontToolTip);
        chkbxCustomFont.ToolTip = customFontToolTip;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    private void NotifyPropertyChanged(string info)
    {
        if (this.PropertyChanged != null)
        {
            this.PropertyChanged(this, new PropertyChangedEventArgs(info));
        }
    }

    public override bool GetUIInt(int nID, ref int iValue)
    {
        switch (nID)
        {
            case 147:
                iValue = m_iSelRenderingIndex;
                break;
            case 149:
                iValue = m_iSelColorOption;
                break;
            case 150:
                iValue = m_iSelLegendSizeOption;
                break;
            case 153:
                iValue = m_iSelFontSizeIndex;
                break;
            case 155:
                iValue = m_iSelPositionIndex;
                break;
            case 158:
                iValue = 0;
                if (m_bIsApplytBtnEnabled)
                {
                    iValue = 1;
                }

                break;
            case 159:
                iValue = m_iSelNumberFormatIndex;
                break;
            case 162:
                iValue = ((chkbxCustomFont.IsChecked == false) ? 0 : 1);
                break;
        }

        return true;
    }

    public override bool GetUIString(int nID, ref string szStr)
    {
        switch (nID)
        {
            case 148:
                szStr = m_strLevel;
                break;
            case 151:
                szStr = m_strFontType[m_iSelFontIndex];
                break;
            case 161:
                szStr = m_strDecimalPlaces;
                break;
        }

        return true;
    }

    public override bool SetUIInt(int nID, int iValue)
    {
        if (iValue >= 0)
        {
            switch (nID)
            {
                case 147:
                    m_iSelRenderingIndex = iValue;
                    break;
                case 149:
                    m_iSelColorOption = iValue;
                    break;
                case 150:
                    m_iSelLegendSizeOption = iValue;
                    break;
                case 153:
                    m_iSelFontSizeIndex = iValue;
                    break;
                case 155:
                    m_iSelPositionIndex = iValue;
                    break;
                case 159:
                    m_iSelNumberFormatIndex = iValue;
                    break;
                case 162:
                    if (iValue == 0)
                    {
                        chkbxCustomFont.IsChecked = false;
                        FontComboBox.Visibility = Visibility.Hidden;
                    }
                    else if (iValue == 1)
                    {
                        chkbxCustomFont.IsChecked = true;
                        FontComboBox.Visibility = Visibility.Visible;
                    }

                    break;
            }
        }

        return true;
    }

    public override bool SetUIVisible(int nID, bool bValue)
    {
        switch (nID)
        {
            case 157:
                FontStackPanel.Visibility = Visibility.Hidden;
                break;
            case 158:
                m_bIsApplytBtnEnabled = false;
                break;
        }

        return base.SetUIVisible(nID, bValue);
    }

    public override bool SetUIStringArray(int nID, int nCount, string[] szStr)
    {
        switch (nID)
        {
            case 146:
                m_strRenderingType.Clear();
                for (int i = 0; i < nCount; i++)
                {
                    m_strRenderingType.Add(szStr[i]);
                }

                break;
            case 156:
                m_strPositionType.Clear();
                for (int i = 0; i < nCount; i++)
                {
                    m_strPositionType.Add(szStr[i]);
                }

                break;
            case 154:
                m_strFontSizeType.Clear();
                for (int i = 0; i < nCount; i++)
                {
                    m_strFontSizeType.Add(szStr[i]);
                }

                break;
            case 160:
                m_strNumberFormatType.Clear();
                for (int i = 0; i < nCount; i++)
                {
                    m_strNumberFormatType.Add(szStr[i]);
                }

                break;
            case 152:
                m_strFontType.Clear();
                for (int i = 0; i < nCount; i++)
                {
                    m_strFontType.Add(szStr[i]);
                }

                m_strFontType.Sort();
                break;
        }

        return true;
    }

    public override bool SetUIString(int nID, string szStr)
    {
        switch (nID)
        {
            case 148:
                m_strLevel = szStr;
                break;
            case 151:
            {
                m_iSelFontIndex = 0;
                if ("" == szStr)
                {
                    szStr = "Arial";
                }

                m_iSelFontIndex = m_strFontType.IndexOf(szStr);
                if (-1 == m_iSelFontIndex)
                {
                    m_iSelFontIndex = 0;
                }

                break;
            }
            case 161:
                m_strDecimalPlaces = szStr;
                break;
        }

        return true;
    }

    private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
    {
        Regex regex = new Regex("[^0-9]+");
        e.Handled = regex.IsMatch(e.Text);
        m_bIsApplytBtnEnabled = true;
    }

    private void ApplyButton_Click(object sender, RoutedEventArgs e)
    {
        m_objOut = 0;
        Fire_OnCommand((int)CommandAction.CMD_APPLY, m_objIn, ref m_objOut);
        m_bIsApplytBtnEnabled = false;
    }

    private void OK_Click(object sender, RoutedEventArgs e)
    {
        m_objOut = 0;
        m_bFireCancelCommand = false;
        Fire_OnCommand((int)CommandAction.CMD_OK, m_objIn, ref m_objOut);
        Close();
    }

    private void Cancel_Click(object sender, RoutedEventArgs e)
    {
        Close();
    }

    private void CheckBox_Checked(object sender, RoutedEventArgs e)
    {
        FontComboBox.Visibility = Visibility.Visible;
        m_bIsApplytBtnEnabled = true;
    }

    private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
    {
        FontComboBox.Visibility = Visibility.Hidden;
        m_bIsApplytBtnEnabled = true;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    public void InitializeComponent()
    {
        if (!_contentLoaded)
        {
            _contentLoaded = true;
            Uri resourceLocator = new Uri("/VELRANOR;component/plotoptiondialog.xaml", UriKind.Relative);
            Application.LoadComponent(this, resourceLocator);
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    [DebuggerNonUserCode]
    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    void IComponentConnector.Connect(int connectionId, object target)
    {
        switch (connectionId)
        {
            case 1:
                grid1 = (Grid)target;
                break;
            case 2:
                DisplayGroupBox = (GroupBox)target;
                break;
            case 3:
                RenderingLabel = (Label)target;
                break;
            case 4:
                RenderingComboBox = (ComboBox)target;
                break;
            case 5:
                LevelsLabel = (Label)target;
                break;
            case 6:
                LevelsTextBox = (TextBox)target;
                LevelsTextBox.PreviewTextInput += NumberValidationTextBox;
                break;
            case 7:
                gridColorOptionsPosition = (Grid)target;
                break;
            case 8:
                ColorGroupBox = (GroupBox)target;
                break;
            case 9:
                ColorButton = (ToggleButton)target;
                break;
            case 10:
                BlackWhiteButton = (ToggleButton)target;
                break;
            case 11:
                PositionGroupBox = (GroupBox)target;
                break;
            case 12:
                PositionComboBox = (ComboBox)target;
                break;
            case 13:
                SizeGroupBox = (GroupBox)target;
                break;
            case 14:
                StandardRadioButton = (RadioButton)target;
                break;
            case 15:
                FittoWindowRadioButton = (RadioButton)target;
                break;
            case 16:
                CompactRadioButton = (RadioButton)target;
                break;
            case 17:
                FontStackPanel = (StackPanel)target;
                break;
            case 18:
                FontGroupBox = (GroupBox)target;
                break;
            case 19:
                chkbxCustomFont = (CheckBox)target;
                chkbxCustomFont.Checked += CheckBox_Checked;
                chkbxCustomFont.Unchecked += CheckBox_Unchecked;
                break;
            case 20:
                FontComboBox = (ComboBox)target;
                break;
            case 21:
                FontSizeLabel = (Label)target;
                break;
            case 22:
                SizeComboBox = (ComboBox)target;
                break;
            case 23:
                NumberFormatLabel = (Label)target;
                break;
            case 24:
                NumberFormatComboBox = (ComboBox)target;
                break;
            case 25:
                DecimalPlacesLabel = (Label)target;
                break;
            case 26:
                DecimalPlacesTextBox = (TextBox)target;
                DecimalPlacesTextBox.PreviewTextInput += NumberValidationTextBox;
                break;
            case 27:
                ApplyButton = (Button)target;
                ApplyButton.Click += ApplyButton_Click;
                break;
            case 28:
                OK = (Button)target;
                OK.Click += OK_Click;
                break;
            case 29:
                Cancel = (Button)target;
                Cancel.Click += Cancel_Click;
                break;
            default:
                _contentLoaded = true;
                break;
        }
    }
}
