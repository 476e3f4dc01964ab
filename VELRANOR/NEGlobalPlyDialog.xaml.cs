/*
 * Defines a global ply by its ID, name, material, thickness and angle, bound through the inherited
 * INT and STR dictionaries. Each change in those dictionaries reaches DictUI_CollectionChanged,
 * which turns the key back into a CID, reads the new value and sets or clears that field's error
 * through UpdateError. For ID uniqueness, unit validity and parsed values it asks the host through
 * Fire_OnCommand and Fire_OnCommand2. The material button and PlyMaterialImageConverter both
 * branch on the material combo value: 0 means create a material, any other ID means edit it.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace VELRANOR
{
    /// <summary>
    /// Interaction logic for NEGlobalPlyDialog.xaml
    /// </summary>
    public partial class CNEGlobalPlyDialog : NEWindow
    {
        public CNEGlobalPlyDialog()
        {
            InitializeComponent();
            this.grid1.DataContext = this;

            string title = "Global Ply Definition";
            TranslationUtility.GetTranslatedText2("PropertyPageText", "GlobalPlyDialog", "Title", ref title);
            this.Title = title;
        }

        public override void DictUI_CollectionChanged(object sender,
                      System.Collections.Specialized.NotifyCollectionChangedAction notifyCollectionChangedAction,
                      String Key, Object Value)
        {
            DT eDT = GetUIDataType(sender);
            CID eCID;
            // The key is the CID name as text, so the same string indexes the INT and STR
            // dictionaries.
            Enum.TryParse(Key, out eCID);
            if (eDT == DT.INT)
            {
                int nValue;
                INT.TryGetValue(Key, out nValue);
                switch (eCID)
                {
                    case CID.CID_EDIT_UNIQUEID:
                        {
                            // An ID of 0 counts as empty; if UpdateError returns true for it, the
                            // duplicate check is skipped.
                            if (UpdateError(eDT, eCID, "ID cannot be empty", (nValue == 0))) break;
                            // m_objOut is preset to -1 before the host answers; an answer of 0
                            // marks the ID as a duplicate.
                            m_objIn = nValue; m_objOut = -1;
                            Fire_OnCommand((int)CID.CID_INTLIST_ADD_ID, m_objIn, ref m_objOut);
                            int idValid = (int)m_objOut;
                            UpdateError(eDT, eCID, "Duplicate ID.", (idValid == 0));
                        }
                        break;
                    case CID.CID_CMBO_MATERIALS:
                        {
                            // Values below 1 include 0, the value the material button treats as
                            // create new.
                            UpdateError(eDT, eCID, "No material is selected", (nValue < 1));
                        }
                        break; 
                }
            }
            else if (eDT == DT.STR)
            {
                string strValue;
                STR.TryGetValue(Key, out strValue);
                switch (eCID)
                {
                    case CID.CID_EDIT_NAME:
                        {
                            UpdateError(eDT, eCID, "Name can not be empty", (String.IsNullOrEmpty(strValue)));
                        }
                        break;
                    case CID.CID_EDIT_THICKNESS:
                        {
                            m_objIn = strValue;
                            Object nValidUnit = 0; Object dVal = 0;
                            // The first call reports whether the text carries a unit valid for
                            // thickness, and the second converts it to a number; both receive the
                            // raw text.
                            Fire_OnCommand2((int)CID.CID_UNITS_GET_THICKNESS_VALIDUNITS, m_objIn, (int)Units.THICKNESS, ref nValidUnit);
                            Fire_OnCommand2((int)CID.CID_UNITS_GETDOUBLE, m_objIn, (int)Units.THICKNESS, ref dVal);
                            // The unit check comes first, and on an invalid unit the error lists
                            // the supported units without testing the value. With valid units,
                            // empty text or a value of 0 or less is rejected, so 0 fails while 0.5
                            // passes.
                            if ((int)nValidUnit == 0)
                            {
                                string str = GetAllSupportUnits((int)Units.THICKNESS);
                                UpdateError(eDT, eCID, str, true);
                            }
                            else
                            {
                                if (String.IsNullOrEmpty(strValue) || (Convert.ToDouble(dVal) <= 0.0))
                                {
                                    string str = "Thickness should be greater than 0.0";
                                    TranslationUtility.GetTranslatedText2("ErrorMessages", "PhysicalPropertiesLaminateDlg", "ThicknessErrorMessage", ref str);
                                      UpdateError(eDT, eCID, str, true);
                                }
                                else
                                {
                                    // An empty message with false clears the field's error.
                                    UpdateError(eDT, eCID, "", false);
                                }
                            }
                        }
                        break;
                    case CID.CID_UNITS_ANGLE:
                        {
                            m_objIn = strValue;
                            Object nValidUnit = 0;
                            // Reuses the thickness unit command with Units.ANGLE; after the unit
                            // check only emptiness is tested, so zero and negative angles pass.
                            Fire_OnCommand2((int)CID.CID_UNITS_GET_THICKNESS_VALIDUNITS, m_objIn, (int)Units.ANGLE, ref nValidUnit);
                            if ((int)nValidUnit == 0)
                            {
                                string str = GetAllSupportUnits((int)Units.ANGLE);
                                UpdateError(eDT, eCID, str, true);
                            }
                            else
                            {
                                if (String.IsNullOrEmpty(strValue))
                                {
                                    string str = "Angle cannot be empty";
                                    TranslationUtility.GetTranslatedText2("ErrorMessages", "PhysicalPropertiesLaminateDlg", "AngleErrorMessage", ref str);
                                    UpdateError(eDT, eCID, str, true);
                                }
                                else
                                {
                                    UpdateError(eDT, eCID, "", false);
                                }
                            }
                        }
                        break;                                           
                }
            }
        }

        private void NewMaterialBtn_Click(object sender, RoutedEventArgs e)
        {
            // Indexer read, so the material combo key must already be in INT.
            int iID = INT[CID.CID_CMBO_MATERIALS.ToString()];

            m_objIn = iID;
            if (iID == 0) 
            { 
                Fire_OnCommand((int)CID.CID_NEW_MATERIAL, m_objIn, ref m_objOut);
            }
            else
            {
                 // Output is reset before the edit command so a previous value is not left in it.
                 m_objOut = "";
                 Fire_OnCommand((int)CID.CID_EDIT_MATERIAL, m_objIn, ref m_objOut);
            }
        }
    }

    /// <summary>
    /// Chooses the material button icon from the combo value, matching NewMaterialBtn_Click: 0
    /// gives the new-material image and any other value the edit image; a value that is not an int
    /// fails the cast and falls to the catch.
    /// </summary>
    [ValueConversion(typeof(int), typeof(BitmapImage))]
    public class PlyMaterialImageConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {

                if ((int)value == 0)
                {
                    return new BitmapImage(new Uri("/VELRANOR;component/Images/new_material_24x24.png", UriKind.Relative));
                }
                else
                { 
                    return new BitmapImage(new Uri("/VELRANOR;component/Images/edit_material_24x24.png", UriKind.Relative));
                }
            }
            catch
            {
                return new BitmapImage(new Uri(@"C:\ImageNotAvailable.jpg"));
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Binding is one-way, so the image is never turned back into an ID.
            throw new NotSupportedException();
        }
    }
}
