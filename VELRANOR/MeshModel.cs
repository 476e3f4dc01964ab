using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Resources;

namespace VELRANOR;

public class MeshModel : NEWindow, IComponentConnector
{
    internal Separator separator1;

    internal Button buttonOK;

    internal Button buttonCancel;

    internal TextBox textBoxElemSize;

    internal TextBox textBoxTol;

    internal Label labelElemSize;

    internal Label labelTol;

    internal Button buttonUpdate;

    internal ComboBox comboBoxOrder;

    internal CheckBox checkBoxCM;

    internal Button button4;

    private bool _contentLoaded;

    public MeshModel()
    {
        InitializeComponent();
    }

    private void buttonOK_Click(object sender, RoutedEventArgs e)
    {
        Fire_OnCommand((int)CommandAction.CMD_OK, m_objIn, ref m_objOut);
        Close();
    }

    private void buttonCancel_Click(object sender, RoutedEventArgs e)
    {
        Fire_OnCommand((int)CommandAction.CMD_CANCEL, m_objIn, ref m_objOut);
        Close();
    }

    public override bool GetUIInt(int nID, ref int iValue)
    {
        switch (nID)
        {
            case 13:
                iValue = comboBoxOrder.SelectedIndex;
                break;
            case 25:
                iValue = ((checkBoxCM.IsChecked == true) ? 1 : 0);
                break;
        }

        return true;
    }

    public override bool SetUIInt(int nID, int iValue)
    {
        switch (nID)
        {
            case 13:
                comboBoxOrder.SelectedIndex = iValue;
                break;
            case 25:
                checkBoxCM.IsChecked = iValue != 0;
                break;
        }

        return true;
    }

    public override bool GetUIString(int nID, ref string szStr)
    {
        switch (nID)
        {
            case 8:
                szStr = textBoxTol.Text;
                break;
            case 9:
                szStr = textBoxElemSize.Text;
                break;
        }

        return true;
    }

    public override bool SetUIString(int nID, string szStr)
    {
        switch (nID)
        {
            case 21:
                labelElemSize.Content = szStr;
                break;
            case 22:
                labelTol.Content = szStr;
                break;
            case 9:
                textBoxElemSize.Text = szStr;
                break;
            case 8:
                textBoxTol.Text = szStr;
                break;
        }

        return true;
    }

    private void buttonUpdate_Click(object sender, RoutedEventArgs e)
    {
        Hide();
        Fire_OnCommand((int)CommandAction.CMD_UPDATE, m_objIn, ref m_objOut);
        Fire_OnCommand((int)CommandAction.CMD_DIRTY, m_objIn, ref m_objOut);
        Show();
    }

    [DebuggerNonUserCode]
    [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    public void InitializeComponent()
    {
        if (!_contentLoaded)
        {
            _contentLoaded = true;
            Uri resourceLocator = new Uri("/VELRANOR;component/meshmodel.xaml", UriKind.Relative);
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
                separator1 = (Separator)target;
                break;
            case 2:
                buttonOK = (Button)target;
                buttonOK.Click += buttonOK_Click;
                break;
            case 3:
                buttonCancel = (Button)target;
                buttonCancel.Click += buttonCancel_Click;
                break;
            case 4:
                textBoxElemSize = (TextBox)target;
                break;
            case 5:
                textBoxTol = (TextBox)target;
                break;
            case 6:
                labelElemSize = (Label)target;
                break;
            case 7:
                labelTol = (Label)target;
                break;
            case 8:
                buttonUpdate = (Button)target;
                buttonUpdate.Click += buttonUpdate_Click;
                break;
            case 9:
                comboBoxOrder = (ComboBox)target;
                break;
            case 10:
                checkBoxCM = (CheckBox)target;
                break;
            case 11:
                button4 = (Button)target;
                break;
            default:
                _contentLoaded = true;
                break;
        }
    }
}
