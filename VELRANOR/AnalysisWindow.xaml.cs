/*
 * Runs the analysis settings window. It seeds the window's keyed STR, INT and STRA stores, checks
 * them again whenever the base window reports a change to an entry, and defines the WPF value
 * converters that turn those values into combo positions, enabled flags and control visibility.
 * The analysis type moves between two forms: an FEConst type code and a combo position.
 * AnalysisConverter.Convert turns a code into a position, and its ConvertBack calls
 * GetCurAnalysisType to go the other way. ControlsVisibilityConverter decides each control's
 * visibility from the type code and a CID name. The validators read the same stores and set or
 * clear "Cannot be empty" errors through UpdateError.
 */
using System;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Forms;

namespace VELRANOR
{
    /// <summary>
    /// Interaction logic for AnalysisWindow.xaml
    /// </summary>
    public partial class AnalysisWindow : NEWindow
    {
        /// <summary>
        /// Fills every store key this window reads with a starting value, then sets the translated
        /// title.
        /// </summary>
        public AnalysisWindow() : base()
        {
            InitializeComponent();
            // Bindings inside grid1 that name no explicit source resolve against this window,
            // which is how they reach the STR, INT and STRA stores.
            grid1.DataContext = this;

            // The two text entries start as null rather than being absent, so later lookups of
            // these keys find an entry.
            STR[CID.Analysis_Sub_nBk_G.ToString()] = null;
            STR[CID.Analysis_Sub_DLFL_B2.ToString()] = null;

            // Spec type and spec fields start at 0. Those controls are only shown when
            // ControlsVisibilityConverter sets res1 to Visible.
            INT[CID.Analysis_SpecType.ToString()]   = 0;
            INT[CID.Analysis_SpecFields.ToString()] = 0;

            // -1 is the no-selection value for the thermal, modal and symmetry-order selections.
            // UpdateErrorForCyclicSymmetry treats any negative order as empty.
            INT[CID.Analysis_ThermalStat.ToString()] = -1;
            INT[CID.Analysis_ModalFreq.ToString()]   = -1;
            STRA[CID.Analysis_ThermalStat_strArray.ToString()] = null;
            STRA[CID.Analysis_ModalFreq_strArray.ToString()] = null;
            // A null material path is found by TryGetValue. Under nonlinear static with mold flow
            // on, string.IsNullOrEmpty then flags it as empty.
            STR[CID.Analysis_MMatreial_Path.ToString()] = null;
            INT[CID.Analysis_Symmetry_Order_String.ToString()] = -1;

            string anaTitle = "Analysis";
            // anaTitle goes in holding the default "Analysis" and is passed by ref, so the
            // translation can replace it. If nothing is written back, the English default stays as
            // the title.
            TranslationUtility.GetTranslatedText2("PropertyPageText", "Analysis", "NewDefaultName", ref anaTitle);

            Title = anaTitle;
        }

        private void NEWindow_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Lets the user pick a material file for the mold flow path field.
        /// </summary>
        private void OnButtonClickBrowseMaterialPath(object sender, RoutedEventArgs e)
        {
            // Configure open file dialog box
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            // DefaultExt adds ".nas" when the user types a name with no extension.
            dlg.DefaultExt = ".nas"; // Default file extension
            dlg.Filter = "Nastran Files (.nas)|*.nas"; // Filter files by extension

            // Show open file dialog box
            Nullable<bool> result = dlg.ShowDialog();

            // Process open file dialog box results
            if (result == true)
            {
                // Open document
                string filename = dlg.FileName;
                // Reached only when the dialog returns true. Cancelling or closing returns false
                // or null and leaves the existing text as it was.
                moldflowMatPath.Text = filename;
            }
        }

        private void Button_Click_Units(object sender, RoutedEventArgs e)
        {
            // Passes the units request to the base command dispatch under the PB_Units id.
            // m_objOut goes by ref, so the handler may replace it.
            Fire_OnCommand((int)CID.PB_Units, m_objIn, ref m_objOut);
        }

        /// <summary>
        /// Sends each store change to the validators that depend on that key. The branch is chosen
        /// first by which store sent the change (from GetUIDataType), then by the key. Each matched
        /// key ends in break, so at most one set of validators runs per change. Changes to keys not
        /// listed here do nothing.
        /// </summary>
        public override void DictUI_CollectionChanged(object sender, NotifyCollectionChangedAction notifyCollectionChangedAction,  string Key, object Value)
        {
            DT dt = GetUIDataType(sender);
            CID cidKey;
            // The TryParse result is not checked. A key that is not a CID name leaves cidKey at
            // the enum's zero value, and the if chains below compare against that.
            System.Enum.TryParse<CID>(Key, out cidKey);
            switch (dt)
            {
                case DT.INT:
                    // Both validators read Analysis_Type, so a type change reruns both. This lets
                    // an error that applied only under the old type be cleared.
                    if(cidKey == CID.Analysis_Type)
                    {
                        UpdateErrorForMatPath();
                        UpdateErrorForCyclicSymmetry();
                        break;
                    }

                    // Turning cyclic symmetry on or off can add or remove the empty-order error.
                    if(cidKey == CID.Analysis_CyclicSymmetry_Enable)
                    {
                        UpdateErrorForCyclicSymmetry();
                        break;
                    }

                    // Picking an order, or going back to -1, settles the empty-order check.
                    if(cidKey == CID.Analysis_Symmetry_Order_String)
                    {
                        UpdateErrorForCyclicSymmetry();
                        break;
                    }

                    // Mold flow on or off decides whether an empty material path counts as an
                    // error.
                    if(cidKey == CID.Analysis_MoldFlow_Enable)
                    {
                        UpdateErrorForMatPath();
                        break;
                    }

                    break;
                case DT.STR:
                    if (cidKey == CID.Analysis_Desc)
                    {
                        // The description error is set while the stored text is null or "" and
                        // cleared as soon as any text is present, including whitespace.
                        UpdateError(DT.STR, CID.Analysis_Desc, "Cannot be empty", string.IsNullOrEmpty(STR[CID.Analysis_Desc.ToString()]));
                        break;
                    }
                    if (cidKey == CID.Analysis_MMatreial_Path)
                    {
                        // Rechecks the path each time its text changes.
                        UpdateErrorForMatPath();
                        break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets or clears the cyclic symmetry error from three stored values: the type, the enable
        /// flag and the order. The error is raised under DT.STR with key
        /// Analysis_CyclicSymmetry_Enable. It is set only when the type shows the symmetry
        /// controls, the flag is 1 and no order ≥ 0 is stored.
        /// </summary>
        private void UpdateErrorForCyclicSymmetry()
        {
            bool isError = false;

            int anaIdType = 0;
            // If no type is stored yet, the method returns without touching the error state, so
            // any earlier error stays in place.
            if(false == INT.TryGetValue(CID.Analysis_Type.ToString(), out anaIdType))
            {
                return;
            }
                        
            // INT holds the type code that AnalysisConverter.ConvertBack made of the position.
            // These five type codes are the ones whose cyclic symmetry controls
            // ControlsVisibilityConverter collapses. A hidden field must never be flagged, so the
            // error is cleared here. Keep this list the same as the
            // Analysis_CyclicSymmetry_Pos_Comb case.
            if (FEConst.ANALYSIS_TYPE_LINEAR_HEAT_TRANSFER == anaIdType ||
                FEConst.ANALYSIS_TYPE_NON_LINEAR_HEAT_TRANSFER == anaIdType ||
                FEConst.ANALYSIS_TYPE_NONLINEAR_TRANSIENT_HEAT_TRANSFER == anaIdType ||
                FEConst.ANALYSIS_TYPE_EXPLICIT_QUASI_STATIC == anaIdType ||
                FEConst.ANALYSIS_TYPE_EXPLICIT_DYNAMICS == anaIdType)
            {
                // An empty message with false clears any error raised while a type that shows the
                // controls was selected.
                UpdateError(DT.STR, CID.Analysis_CyclicSymmetry_Enable  , "", false);
            }
            else
            {

                int iCyclicSymmetryEnable = 0;
                // Only the exact value 1 counts as enabled. A missing key or any other value falls
                // through to the clearing branch.
                if (INT.TryGetValue(CID.Analysis_CyclicSymmetry_Enable.ToString(), out iCyclicSymmetryEnable)
                && iCyclicSymmetryEnable == 1)
                {
                    // The order is the selection kept in INT under this key; -1, which the
                    // constructor puts there, stands for no selection and counts as empty.
                    if (!INT.TryGetValue(CID.Analysis_Symmetry_Order_String.ToString(), out int iOrder) ||
                        iOrder < 0)
                    {
                        isError = true;
                        // For example, with the flag at 1 and the order still at the constructor's
                        // -1, this posts "Cannot be empty".
                        UpdateError(DT.STR, CID.Analysis_CyclicSymmetry_Enable, "Cannot be empty", isError);
                    }
                    else
                    {
                        // A stored order of 0 or more satisfies the check and clears the error.
                        UpdateError(DT.STR, CID.Analysis_CyclicSymmetry_Enable, "", false);
                    }
                }
                else
                {
                    // With symmetry off, an order is not required, so the error is cleared
                    // whatever the order holds.
                    UpdateError(DT.STR, CID.Analysis_CyclicSymmetry_Enable, "", false);
                }
            }
        }

        /// <summary>
        /// Flags an empty mold flow material path. The error is raised only when the stored
        /// Analysis_Type, mapped through GetCurAnalysisType, gives nonlinear static and mold flow
        /// is 1.
        /// </summary>
        private void UpdateErrorForMatPath()
        {
            bool isError = false;

            int iAnaType = 0;
            if (false == INT.TryGetValue(CID.Analysis_Type.ToString(), out iAnaType))
            {
                // With no type stored, the method returns before UpdateError, so the path error
                // state is left unchanged.
                return;
            }
            // The stored value goes through the position-to-code map first. For example, a stored
            // 5 becomes ANALYSIS_TYPE_NONLINEAR_STATIC, while a value outside 0 to 25 becomes -1
            // and takes the non-error path.
            if (FEConst.ANALYSIS_TYPE_NONLINEAR_STATIC == GetCurAnalysisType(iAnaType))
            {
                int iMoldFlow_Enable = 0;
                if (false == INT.TryGetValue(CID.Analysis_MoldFlow_Enable.ToString(), out iMoldFlow_Enable))
                {
                    // A missing enable flag or a missing path key returns early. Unlike the other
                    // types, this leaves any earlier error in place instead of clearing it.
                    return;
                }
                if (false == STR.TryGetValue(CID.Analysis_MMatreial_Path.ToString(), out string matPath))
                {
                    return;
                }

                if (iMoldFlow_Enable == 1)
                {
                    // Both null and "" count as empty. The constructor stores null, so a freshly
                    // opened window with mold flow on is flagged until a path is chosen.
                    isError = string.IsNullOrEmpty(matPath);                  
                }
            }
            // For every type other than nonlinear static, isError stays false, so this call clears
            // a path error left from before the type changed.
            UpdateError(DT.STR, CID.Analysis_MMatreial_Path, "Cannot be empty", isError);
        }

        /// <summary>
        /// Turns a combo position into an FEConst type code. Positions 7 and 8 share a code, as do
        /// 16 and 17, 19 and 20, and 23 and 24. Because AnalysisConverter.Convert maps each of
        /// those codes back to the higher position, choosing 7 reads back as 8.
        /// </summary>
        public static int GetCurAnalysisType(int iComboboxSelectionIdx)
        {
            // Every case below assigns nAnalType, so this starting value never reaches the return.
            int nAnalType = iComboboxSelectionIdx;
            switch (iComboboxSelectionIdx)
            {
                case 0: nAnalType = FEConst.ANALYSIS_TYPE_STATIC;   break;
                case 1: nAnalType = FEConst.ANALYSIS_TYPE_NORMALMODES; break;
                case 2: nAnalType = FEConst.ANALYSIS_TYPE_LINEARBUCKLING; break;
                case 3: nAnalType = FEConst.ANALYSIS_TYPE_PRESTRESS_STATIC; break;
                case 4: nAnalType = FEConst.ANALYSIS_TYPE_PRESTRESS_NORMALMODES; break;
                case 5: nAnalType = FEConst.ANALYSIS_TYPE_NONLINEAR_STATIC; break;
                case 6: nAnalType = FEConst.ANALYSIS_TYPE_NONLINEAR_BUCKLING; break;
                // Example: positions 7 and 8 both give ANALYSIS_TYPE_TRANSIENT_DIRECT.
                case 7: case 8: nAnalType = FEConst.ANALYSIS_TYPE_TRANSIENT_DIRECT;   break;
                case 9: nAnalType = FEConst.ANALYSIS_TYPE_TRANSIENT_MODAL; break;
                case 10: nAnalType = FEConst.ANALYSIS_TYPE_IMPACT_ANALYSIS; break;
                case 11: nAnalType = FEConst.ANALYSIS_TYPE_NONLINEAR_TRANSIENT; break;
                case 12: nAnalType = FEConst.ANALYSIS_TYPE_FREQUENCY_RESPONSE_DIRECT; break;
                case 13: nAnalType = FEConst.ANALYSIS_TYPE_FREQUENCY_RESPONSE_MODAL; break;
                case 14: nAnalType = FEConst.ANALYSIS_TYPE_RANDOM_RESPONSE; break;
                case 15: nAnalType = FEConst.ANALYSIS_TYPE_SHOCK_OR_RESPONSE_SPECTRUM_MODAL; break;
                case 16: case 17: nAnalType = FEConst.ANALYSIS_TYPE_MULTI_AXIAL_FATIGUE; break;
                case 18: nAnalType = FEConst.ANALYSIS_TYPE_VIBRATION_FATIGUE; break;
                case 19: case 20: nAnalType = FEConst.ANALYSIS_TYPE_LINEAR_HEAT_TRANSFER; break;
                case 21: nAnalType = FEConst.ANALYSIS_TYPE_NON_LINEAR_HEAT_TRANSFER; break;
                case 22: nAnalType = FEConst.ANALYSIS_TYPE_NONLINEAR_TRANSIENT_HEAT_TRANSFER; break;
                case 23: case 24: nAnalType = FEConst.ANALYSIS_TYPE_EXPLICIT_DYNAMICS; break;
                case 25: nAnalType = FEConst.ANALYSIS_TYPE_EXPLICIT_QUASI_STATIC; break;
                // Any position outside 0 to 25, including the -1 a combo reports with nothing
                // selected, gives -1. That value matches no FEConst type in the checks that read
                // it.
                default: nAnalType = -1;  break;
            }

            return nAnalType;
        }


        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }        

        /// <summary>
        /// Opens the output settings dialog with the current nodal and elemental values and writes
        /// them back only if the user confirms.
        /// </summary>
        private void Button_Click_Output(object sender, RoutedEventArgs e)
        {
            OutputControl outCtrl = new OutputControl(INT[CID.Analysis_Nodal.ToString()],
                                                       INT[CID.Analysis_Elemental.ToString()]);
            outCtrl.ShowDialog();
            // If the dialog is not confirmed, both store entries keep their earlier values.
            if (outCtrl.OK)
            {
                INT[CID.Analysis_Nodal.ToString()] = outCtrl.GetNodal();
                INT[CID.Analysis_Elemental.ToString()] = outCtrl.GetElemental();
            }
        }
    }

    /// <summary>
    /// Gives true for any value whose text contains "-----" and false otherwise. This lets bound
    /// items be picked out by that marker.
    /// </summary>
    class ComboboxDisableConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                // A null value is passed straight through rather than turned into false.
                return value;
            }
            if (value.ToString().Contains("-----"))
            {
                return true;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only. A binding that tries to write back through this converter gets
            // NotSupportedException.
            throw new NotSupportedException();
        }
    }

    [ValueConversion(typeof(Visibility), typeof(Visibility))]
    public class NameMultiValueConverter : IMultiValueConverter
    {
        /// <summary>
        /// Combines five visibilities into one. The result is Collapsed only when all five inputs
        /// are Collapsed, so a single visible input keeps the target visible.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The values are read by position and cast directly. The binding must supply at least
            // five Visibility values in this order, or the index or the cast throws.
            Visibility comVis3 = (Visibility)values[0];
            Visibility comVis4 = (Visibility)values[1];
            Visibility comVis6 = (Visibility)values[2];
            Visibility comVis7 = (Visibility)values[3];
            Visibility comVis8 = (Visibility)values[4];
            if (comVis3 == Visibility.Collapsed && comVis6 == Visibility.Collapsed
                && comVis4 == Visibility.Collapsed && comVis7 == Visibility.Collapsed
                && comVis8 == Visibility.Collapsed)
                return Visibility.Collapsed;
            else {
                return Visibility.Visible;
            }
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    [ValueConversion(typeof(Int32), typeof(Visibility))]
    class ControlsVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Chooses a control's visibility from the analysis type code in value and the control's
        /// CID name in parameter. Specific keys are answered first. Every remaining key goes
        /// through the nonlinear check and then the field-by-field table below.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            CID cidKey = CID.PB_OK;
            if (parameter != null)
            {
                //first convert the key name to its enum value
                System.Enum.TryParse<CID>((String)parameter, out cidKey);
            }

            // The Analysis_Sub_* controls show for the two buckling type codes only.
            Visibility optiPremAcceVis = Visibility.Collapsed;
            // value is cast directly to int. It must be a boxed type code, not a combo position or
            // null.
            int comVal = (int)value;
            if (FEConst.ANALYSIS_TYPE_LINEARBUCKLING == comVal ||
                FEConst.ANALYSIS_TYPE_NONLINEAR_BUCKLING == comVal)
            {
                optiPremAcceVis = Visibility.Visible;
            }
            switch (cidKey)
            {
                case CID.Analysis_Sub_DLFL: return optiPremAcceVis; 
                case CID.Analysis_Sub_ACDB: return optiPremAcceVis;
                case CID.Analysis_Sub_nBk_C: return optiPremAcceVis;
                case CID.Analysis_Sub_nBk_G: return optiPremAcceVis;
                case CID.Analysis_Sub_nBk_R: return optiPremAcceVis;
                case CID.Analysis_Sub_DLFL_B2: return optiPremAcceVis;
                // Uses the same buckling-only rule as the Sub keys above.
                case CID.Analysis_Sub_DelGrp: return (FEConst.ANALYSIS_TYPE_LINEARBUCKLING == comVal ||
                                                           FEConst.ANALYSIS_TYPE_NONLINEAR_BUCKLING == comVal) ? Visibility.Visible : Visibility.Collapsed;
                case CID.Analysis_Type_Description:
                    // The type description shows only for the shock or response spectrum type.
                    return FEConst.ANALYSIS_TYPE_SHOCK_OR_RESPONSE_SPECTRUM_MODAL == comVal ? Visibility.Visible : Visibility.Collapsed;
                // This list of five codes is the counterpart of the list in
                // UpdateErrorForCyclicSymmetry. A code hidden here has its symmetry error cleared
                // there.
                case CID.Analysis_CyclicSymmetry_Pos_Comb:
                    if (FEConst.ANALYSIS_TYPE_LINEAR_HEAT_TRANSFER == comVal ||
                        FEConst.ANALYSIS_TYPE_NON_LINEAR_HEAT_TRANSFER == comVal ||
                        FEConst.ANALYSIS_TYPE_NONLINEAR_TRANSIENT_HEAT_TRANSFER == comVal ||
                        FEConst.ANALYSIS_TYPE_EXPLICIT_DYNAMICS == comVal ||
                        FEConst.ANALYSIS_TYPE_EXPLICIT_QUASI_STATIC == comVal)
                        return Visibility.Collapsed;
                    else
                        return Visibility.Visible;
                case CID.Analysis_Subcase_None_Declaration:
                    // Shown only for explicit quasi-static.
                    return FEConst.ANALYSIS_TYPE_EXPLICIT_QUASI_STATIC == comVal ? Visibility.Visible : Visibility.Collapsed;
                case CID.Analysis_ModalFreq_Line: 
                    // Shown only for random response.
                    return FEConst.ANALYSIS_TYPE_RANDOM_RESPONSE == comVal ? Visibility.Visible : Visibility.Collapsed;
                case CID.Analysis_TD_Specfields:
                    // The same four frequency-based types also turn res1 on below, so these fields
                    // and the SpecType and SpecFields controls appear together.
                    if (FEConst.ANALYSIS_TYPE_FREQUENCY_RESPONSE_DIRECT == comVal ||
                        FEConst.ANALYSIS_TYPE_FREQUENCY_RESPONSE_MODAL == comVal ||
                        FEConst.ANALYSIS_TYPE_RANDOM_RESPONSE == comVal ||
                        FEConst.ANALYSIS_TYPE_VIBRATION_FATIGUE == comVal)
                        return Visibility.Visible;
                    else
                        return Visibility.Collapsed;
                case CID.Analysis_MoldFlow_Enable_Label:
                    // The mold flow label appears only for nonlinear static, the same type under
                    // which UpdateErrorForMatPath can flag the path.
                    if (FEConst.ANALYSIS_TYPE_NONLINEAR_STATIC == comVal)
                        return Visibility.Visible;
                    else
                        return Visibility.Collapsed;
                default:
                    optiPremAcceVis = Visibility.Collapsed;
                    // In this branch, optiPremAcceVis now means the nonlinear group: nonlinear
                    // static, nonlinear buckling, nonlinear transient and impact. Any key that
                    // reaches the end of the table without its own case returns this value.
                    if (FEConst.ANALYSIS_TYPE_NONLINEAR_STATIC == comVal ||
                        FEConst.ANALYSIS_TYPE_NONLINEAR_BUCKLING == comVal ||
                        FEConst.ANALYSIS_TYPE_NONLINEAR_TRANSIENT == comVal ||
                        FEConst.ANALYSIS_TYPE_IMPACT_ANALYSIS == comVal)
                    {
                        optiPremAcceVis = Visibility.Visible;
                    }
                    switch (cidKey)
                    {
                        case CID.Analysis_SMF_Line_DirectionO: return optiPremAcceVis;
                        case CID.Analysis_SMF_Line_DirectionX: return optiPremAcceVis;
                        default:
                            // These are the defaults: every name and label is Visible, while res1
                            // and label9 are Collapsed. A type code that matches none of the
                            // groups below, such as -1, keeps them all.
                            Visibility name1  = Visibility.Visible;
                            Visibility label1 = Visibility.Visible;
                            Visibility label3 = Visibility.Visible;
                            Visibility name3  = Visibility.Visible;
                            Visibility label4 = Visibility.Visible;
                            Visibility name4  = Visibility.Visible;
                            Visibility name5  = Visibility.Visible;
                            Visibility label5 = Visibility.Visible;
                            Visibility label6 = Visibility.Visible;
                            Visibility label7 = Visibility.Visible;
                            Visibility name7  = Visibility.Visible;
                            Visibility res1   = Visibility.Collapsed;
                            Visibility name8  = Visibility.Visible;
                            Visibility label9 = Visibility.Collapsed;


                            // Static, modal, buckling, prestress, nonlinear static and buckling,
                            // and multi-axial fatigue hide labels 1, 3 and 5. The two nonlinear
                            // types also hide name 7.
                            if (FEConst.ANALYSIS_TYPE_STATIC == comVal ||
                                FEConst.ANALYSIS_TYPE_NORMALMODES == comVal ||
                                FEConst.ANALYSIS_TYPE_LINEARBUCKLING == comVal ||
                                FEConst.ANALYSIS_TYPE_PRESTRESS_STATIC == comVal ||
                                FEConst.ANALYSIS_TYPE_PRESTRESS_NORMALMODES == comVal ||
                                FEConst.ANALYSIS_TYPE_NONLINEAR_STATIC == comVal ||
                                FEConst.ANALYSIS_TYPE_NONLINEAR_BUCKLING == comVal ||
                                FEConst.ANALYSIS_TYPE_MULTI_AXIAL_FATIGUE == comVal)
                            {
                                label5 = Visibility.Collapsed;
                                label3 = Visibility.Collapsed;
                                label1 = Visibility.Collapsed;
                                if (FEConst.ANALYSIS_TYPE_NONLINEAR_STATIC == comVal ||
                                    FEConst.ANALYSIS_TYPE_NONLINEAR_BUCKLING == comVal)
                                {
                                    name7 = Visibility.Collapsed;
                                }
                            }
                            else if (FEConst.ANALYSIS_TYPE_LINEAR_HEAT_TRANSFER == comVal ||
                                     FEConst.ANALYSIS_TYPE_NONLINEAR_TRANSIENT_HEAT_TRANSFER == comVal ||
                                     FEConst.ANALYSIS_TYPE_NON_LINEAR_HEAT_TRANSFER == comVal)
                            {
                                name5 = Visibility.Collapsed;
                                name4 = Visibility.Collapsed;
                                label4 = Visibility.Collapsed;
                                label3 = Visibility.Collapsed;
                                label1 = Visibility.Collapsed;
                                name1 = Visibility.Collapsed;
                                label6 = Visibility.Collapsed;
                                name7 = Visibility.Collapsed;
                                label7 = Visibility.Collapsed;
                                name8 = Visibility.Collapsed;
                            }
                            else if (FEConst.ANALYSIS_TYPE_TRANSIENT_MODAL == comVal ||
                                     FEConst.ANALYSIS_TYPE_TRANSIENT_DIRECT == comVal ||
                                     FEConst.ANALYSIS_TYPE_FREQUENCY_RESPONSE_MODAL == comVal ||
                                     FEConst.ANALYSIS_TYPE_FREQUENCY_RESPONSE_DIRECT == comVal ||
                                     FEConst.ANALYSIS_TYPE_NONLINEAR_TRANSIENT == comVal ||
                                     FEConst.ANALYSIS_TYPE_RANDOM_RESPONSE == comVal ||
                                     FEConst.ANALYSIS_TYPE_VIBRATION_FATIGUE == comVal ||
                                     FEConst.ANALYSIS_TYPE_IMPACT_ANALYSIS == comVal ||
                                     FEConst.ANALYSIS_TYPE_SHOCK_OR_RESPONSE_SPECTRUM_MODAL == comVal)
                            {
                                // The dynamic and response types hide label 5 and name 7.
                                // Frequency response, random and vibration fatigue types also turn
                                // res1 on. Those four plus the spectrum type hide name 5.
                                label5 = Visibility.Collapsed;
                                name7 = Visibility.Collapsed;
                                if (FEConst.ANALYSIS_TYPE_FREQUENCY_RESPONSE_MODAL == comVal ||
                                    FEConst.ANALYSIS_TYPE_FREQUENCY_RESPONSE_DIRECT == comVal ||
                                    FEConst.ANALYSIS_TYPE_RANDOM_RESPONSE == comVal ||
                                    FEConst.ANALYSIS_TYPE_VIBRATION_FATIGUE == comVal)
                                {
                                    res1 = Visibility.Visible;
                                }
                                if (FEConst.ANALYSIS_TYPE_FREQUENCY_RESPONSE_MODAL == comVal ||
                                    FEConst.ANALYSIS_TYPE_FREQUENCY_RESPONSE_DIRECT == comVal ||
                                    FEConst.ANALYSIS_TYPE_RANDOM_RESPONSE == comVal ||
                                    FEConst.ANALYSIS_TYPE_VIBRATION_FATIGUE == comVal ||
                                    FEConst.ANALYSIS_TYPE_SHOCK_OR_RESPONSE_SPECTRUM_MODAL == comVal)
                                {
                                    name5 = Visibility.Collapsed;
                                }
                            }
                            else if (FEConst.ANALYSIS_TYPE_EXPLICIT_DYNAMICS == comVal)
                            {
                                // Explicit dynamics hides the name 3, 4, 5 and 7 fields, label 5
                                // and label 6, and is one of the two types that show label 9.
                                label5 = Visibility.Collapsed;
                                name5 = Visibility.Collapsed;
                                name4 = Visibility.Collapsed;
                                name3 = Visibility.Collapsed;
                                name7 = Visibility.Collapsed;
                                label6 = Visibility.Collapsed;
                                label9 = Visibility.Visible;
                            }
                            else if (FEConst.ANALYSIS_TYPE_EXPLICIT_QUASI_STATIC == comVal)
                            {
                                // Explicit quasi-static hides the same fields as explicit dynamics
                                // plus labels 1 and 3, and also shows label 9.
                                label3 = Visibility.Collapsed;
                                label1 = Visibility.Collapsed;
                                label5 = Visibility.Collapsed;
                                name5 = Visibility.Collapsed;
                                name4 = Visibility.Collapsed;
                                name3 = Visibility.Collapsed;
                                name7 = Visibility.Collapsed;
                                label6 = Visibility.Collapsed;
                                label9 = Visibility.Visible;
                            }

                            // Several keys share a flag: Unit5 and Unit9 follow label5, Label8
                            // follows name8, and SpecType and SpecFields follow res1. Example:
                            // linear heat transfer with key Analysis_SMF_Name1 returns Collapsed,
                            // while with Analysis_SMF_Name3 it returns Visible.
                            switch (cidKey)
                            {
                                case CID.Analysis_SMF_Name1:
                                    return name1;
                                case CID.Analysis_SMF_Label1:
                                    return label1;
                                case CID.Analysis_SMF_Label3:
                                    return label3;
                                case CID.Analysis_SMF_Name3:
                                    return name3;
                                case CID.Analysis_SMF_Label4:
                                    return label4;
                                case CID.Analysis_SMF_Name4:
                                    return name4;
                                case CID.Analysis_SMF_Name5:
                                    return name5;
                                case CID.Analysis_SMF_Label5:
                                    return label5;
                                case CID.Analysis_SMF_Label6:
                                    return label6;
                                case CID.Analysis_SMF_Label7:
                                    return label7;
                                case CID.Analysis_SMF_Name7:
                                    return name7;
                                case CID.Analysis_SMF_Unit5:
                                    return label5;
                                case CID.Analysis_SpecType:
                                    return res1;
                                case CID.Analysis_SpecFields:
                                    return res1;
                                case CID.Analysis_SMF_Name8:
                                    return name8;
                                case CID.Analysis_SMF_Label8:
                                    return name8;
                                case CID.Analysis_SMF_Unit9:
                                    return label5;
                                case CID.Analysis_SMF_Specfields:
                                    // Specfields is Visible for every type that reaches this
                                    // table.
                                    optiPremAcceVis = Visibility.Visible;
                                    break;
                                case CID.Analysis_SMF_Label9:
                                    optiPremAcceVis = label9;
                                    break;
                            }
                            // Reached by Specfields, by Label9 and by any key not listed, which
                            // get the nonlinear-group value from above.
                            return optiPremAcceVis;
                    }
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Gives 1 for Visible and 0 for Collapsed or Hidden. The result is a flag, not a type
            // code.
            return (Visibility)value == Visibility.Visible ? 1 : 0;
        }
    }

    [ValueConversion(typeof(Int32), typeof(Int32))]
    class AnalysisConverter : IValueConverter
    {
        /// <summary>
        /// Turns an FEConst type code into its combo position. For codes shared by two positions it
        /// always picks the higher one, and any unlisted code gives -1.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int iComboboxSelectionIdx = -1;
            switch ((int)value)
            {
                case FEConst.ANALYSIS_TYPE_STATIC: iComboboxSelectionIdx = 0; break;
                case FEConst.ANALYSIS_TYPE_NORMALMODES: iComboboxSelectionIdx = 1; break;
                case FEConst.ANALYSIS_TYPE_LINEARBUCKLING: iComboboxSelectionIdx = 2; break;
                case FEConst.ANALYSIS_TYPE_PRESTRESS_STATIC: iComboboxSelectionIdx = 3; break;
                case FEConst.ANALYSIS_TYPE_PRESTRESS_NORMALMODES: iComboboxSelectionIdx = 4; break;
                case FEConst.ANALYSIS_TYPE_NONLINEAR_STATIC: iComboboxSelectionIdx = 5; break;
                case FEConst.ANALYSIS_TYPE_NONLINEAR_BUCKLING: iComboboxSelectionIdx = 6; break;
                // Position 8, not 7, is chosen, so 7 is never produced here.
                case FEConst.ANALYSIS_TYPE_TRANSIENT_DIRECT: iComboboxSelectionIdx = 8; break;
                case FEConst.ANALYSIS_TYPE_TRANSIENT_MODAL: iComboboxSelectionIdx = 9; break;
                case FEConst.ANALYSIS_TYPE_IMPACT_ANALYSIS: iComboboxSelectionIdx = 10; break;
                case FEConst.ANALYSIS_TYPE_NONLINEAR_TRANSIENT: iComboboxSelectionIdx = 11; break;
                case FEConst.ANALYSIS_TYPE_FREQUENCY_RESPONSE_DIRECT: iComboboxSelectionIdx = 12; break;
                case FEConst.ANALYSIS_TYPE_FREQUENCY_RESPONSE_MODAL: iComboboxSelectionIdx = 13; break;
                case FEConst.ANALYSIS_TYPE_RANDOM_RESPONSE: iComboboxSelectionIdx = 14; break;
                case FEConst.ANALYSIS_TYPE_SHOCK_OR_RESPONSE_SPECTRUM_MODAL: iComboboxSelectionIdx = 15; break;
                // Multi-axial fatigue maps to 17, so 16 is never produced.
                case FEConst.ANALYSIS_TYPE_MULTI_AXIAL_FATIGUE: iComboboxSelectionIdx = 17;   break;
                case FEConst.ANALYSIS_TYPE_VIBRATION_FATIGUE: iComboboxSelectionIdx = 18;   break;
                case FEConst.ANALYSIS_TYPE_LINEAR_HEAT_TRANSFER: iComboboxSelectionIdx = 20; break;
                case FEConst.ANALYSIS_TYPE_NON_LINEAR_HEAT_TRANSFER: iComboboxSelectionIdx = 21; break;
                case FEConst.ANALYSIS_TYPE_NONLINEAR_TRANSIENT_HEAT_TRANSFER: iComboboxSelectionIdx = 22; break;
                // Explicit dynamics maps to 24. Likewise, linear heat transfer above maps to 20
                // rather than 19.
                case FEConst.ANALYSIS_TYPE_EXPLICIT_DYNAMICS: iComboboxSelectionIdx = 24; break;
                case FEConst.ANALYSIS_TYPE_EXPLICIT_QUASI_STATIC: iComboboxSelectionIdx = 25; break;
                // -1 is the combo value for no selection.
                default: iComboboxSelectionIdx = -1;  break;
            }

            return iComboboxSelectionIdx;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A selected position becomes a type code through the same table the validators use.
            // Example: position 23 gives ANALYSIS_TYPE_EXPLICIT_DYNAMICS, which Convert then shows
            // as 24.
            return  AnalysisWindow.GetCurAnalysisType((int)value);
        }

    }
}
