/*
 * Runs a WPF dialog that offsets the faces picked in one selection box by a typed distance. Its
 * inputs live in the base window's INT and STR dictionaries under CID key names, and
 * DictUI_CollectionChanged reacts to their edits. Offset edits copy into the thickness value while
 * type is 0 and raise an error when the offset is empty. Option edits switch the selection filter
 * between faces and faces plus connected faces; SetSelectionFilter applies the same rule and then
 * fires CID_SET_SELECTION. Names pushed in through SetUIStringArray fill the box and update a
 * count label, and the command is enabled only when entities and offset text are both present.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace VELRANOR
{
    /// <summary>
    /// Interaction logic for OffsetSurfaceWindow.xaml
    /// </summary>
    public partial class OffsetSurfaceWindow : NEWindow
    {
        /// <summary>
        /// Opens with option 0, type 0 and an empty offset, so the selection filter starts at faces
        /// and the thickness follows the offset.
        /// </summary>
        public OffsetSurfaceWindow()
        {
            InitializeComponent();
            grid1.DataContext = this;
            // The box goes into m_SelboxList, whose count SetSelectionFilter sends with the
            // command; SetUIStringArray writes to entry 0 of that list.
            this.m_SelboxList.Add(shellSelectionBox);

            shellSelectionBox.SetFocus();

            // Keeps the count label in step with every add or remove, including names appended by
            // SetUIStringArray.
            this.shellSelectionBox._Entities.CollectionChanged += (s, e) =>
            {
                UpdateSelectedFacesCount();
            };
            INT[CID.iKeyOption.ToString()] = 0;
            INT[CID.iKeyType.ToString()] = 0;
            STR[CID.iKeyShellSurf.ToString()] = null;

            string strTitle = "Offset Surface";
            TranslationUtility.GetTranslatedText2("PropertyPageText", "OffsetSurfaceDialog", "Title", ref strTitle);
            Title = strTitle;

        }

        public override void DictUI_CollectionChanged(object sender, NotifyCollectionChangedAction notifyCollectionChangedAction, string Key, object Value)
        {
            DT type = GetUIDataType(sender);
            CID id;
            // A key that names no CID leaves id at default(CID), so the id checks below usually
            // skip it.
            Enum.TryParse(Key, out id);
            switch (type)
            {
                case DT.DT_STRING:
                    {
                        if (id == CID.iKeyShellSurf)
                        {
                            if (!string.IsNullOrEmpty(STR[CID.iKeyShellSurf.ToString()]))
                            {
                                // While type is 0, each offset change that reads as a number
                                // overwrites the thickness with the same value, e.g. "2.5" gives
                                // "2.5"; other text leaves the thickness as it was.
                                if (INT[CID.iKeyType.ToString()] == 0 && double.TryParse(STR[CID.iKeyShellSurf.ToString()], out double dist))
                                {
                                    dist = dist * 2 * 0.5;
                                    STR[CID.iKeyReference.ToString()] = dist.ToString();
                                }
                            }
                            else if (INT[CID.iKeyType.ToString()] == 0)
                            {
                                // Clearing the offset also clears the thickness, but only while
                                // type is 0; with any other type the thickness is kept.
                                STR[CID.iKeyReference.ToString()] = "";
                            }
                            // Runs for every offset change, whatever the type: the error is set
                            // while the offset is empty and cleared once it has text.
                            UpdateError(type, id, "Cannot be empty", string.IsNullOrEmpty(STR[CID.iKeyShellSurf.ToString()]));
                        }
                        break;

                    }

                case DT.DT_INT:
                    if (id == CID.iKeyOption)
                    {
                        // Option 1 widens the filter to connected faces; any other value keeps faces.
                        if (INT[CID.iKeyOption.ToString()] == 1)
                        {
                            // shell + face
                            this.shellSelectionBox.SetSelectionFilter((int)(SelType.NE_SEL_FACES | SelType.NE_SEL_CONNECTED_FACES));
                        }
                        else
                        {
                            this.shellSelectionBox.SetSelectionFilter((int)SelType.NE_SEL_FACES);
                        }
                    }
                    break;
                case DT.DT_DOUBLE:
                    break;
            }
        }

        private void NEWindow_Loaded(object sender, RoutedEventArgs e)
        {
            string strOffset = "Offset";
            TranslationUtility.GetTranslatedText2("PropertyPageText", "OffsetSurfaceDialog", "LabelOffset", ref strOffset);
            // Both captions end with the current length unit, e.g. "Offset" plus the unit text
            // plus ":".
            labelOffset.Content = strOffset + GetUnits((int)NEClassID.UOM_CLASS_LENGTH) + ":";

            strOffset = "Thickness";
            TranslationUtility.GetTranslatedText2("PropertyPageText", "PhysicalPropertiesLaminateDlg", "ColumnThickness", ref strOffset);
            checkBoxThickness.Content = strOffset+GetUnits((int)NEClassID.UOM_CLASS_LENGTH) + ":";
        }

        public override void SetSelectionFilter()
        {
            // Uses the same option rule as DictUI_CollectionChanged, so the filter matches the
            // option whenever selection is restarted.
            if (INT[CID.iKeyOption.ToString()] == 1)
            {
                // shell + face
                this.shellSelectionBox.SetSelectionFilter((int)(SelType.NE_SEL_FACES | SelType.NE_SEL_CONNECTED_FACES));
            }
            else
            {
                this.shellSelectionBox.SetSelectionFilter((int)SelType.NE_SEL_FACES);
            }
            shellSelectionBox._Focus=true;
            object result = null;
            // Passes the number of selection boxes; the result written back is not read here.
            base.Fire_OnCommand((int)CID.CID_SET_SELECTION, this.m_SelboxList.Count(), ref result);
        }

        public override bool SetUIStringArray(int nID, int nCount, string[] pAszrray)
        {
            // ID 4 appends each name as an unselected entity, so names add to what is already
            // listed; nCount must not exceed the array length. Any other ID goes to the base.
            if (nID == 4)
            {
                for (int i = 0; i < nCount; i++)
                {
                    this.m_SelboxList[0]._Entities.Add(new Entity() { Name = pAszrray[i], _Select = false });
                }
            }
            else
                base.SetUIStringArray(nID, nCount, pAszrray);
            // The window is activated and true returned whatever the ID or the base call's result.
            Activate();

            return true;
        }

        protected override void CanExecuteCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
            if (shellSelectionBox._Entities.Count() == 0)
                e.CanExecute = false;
            // Reads the text box itself rather than the STR entry, so any text, even non-numeric,
            // counts as present.
            if (string.IsNullOrEmpty(textBoxOffset.Text))
                e.CanExecute = false;
            e.Handled = true;
        }
        private void UpdateSelectedFacesCount()
        {
            lblSelectedFacesCount.Content = shellSelectionBox._Entities.Count.ToString();
        }
    }
}
