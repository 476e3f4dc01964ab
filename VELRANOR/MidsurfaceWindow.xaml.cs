/*
 * Collects bodies for a midsurface operation through a single selection box. The constructor
 * registers the box as the only entry of the inherited selection list, and a collection hook keeps
 * the count label in step with the box's entities. SetSelectionFilter limits picking to wire,
 * surface and solid bodies and tells the host how many boxes exist. The host can also push body
 * names in through SetUIStringArray, and the command is enabled only while the box holds at least
 * one body.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace VELRANOR
{
    /// <summary>
    /// Interaction logic for MidsurfaceWindow.xaml
    /// </summary>
    public partial class MidsurfaceWindow : NEWindow
    {
        public MidsurfaceWindow()
        {
            InitializeComponent();
            this.grid1.DataContext = this;
            m_SelboxList.Add(shellSelectionBox);
            shellSelectionBox.SetFocus();
            shellSelectionBox._Entities.CollectionChanged +=
                (s, e) => { UpdateSelectedBodiesCount(); };
            // Default English title, passed by ref so the translation lookup can replace it.
            string title = "Midsurface";
            TranslationUtility.GetTranslatedText2("PropertyPageText", "MidsurfaceDialog","Title", ref title);
            this.Title = title;
        }


        public override void DictUI_CollectionChanged(object sender,
                      System.Collections.Specialized.NotifyCollectionChangedAction notifyCollectionChangedAction,
                      String Key, Object Value)
        {
            
        }

        private void NEWindow_Loaded(object sender, RoutedEventArgs e)
        {

        }

        public override void SetSelectionFilter()
        {
            shellSelectionBox.SetSelectionFilter((int)(SelType.NE_SEL_WIREBODIES | SelType.NE_SEL_SURFBODIES | SelType.NE_SEL_SOLIDBODIES));
            shellSelectionBox._Focus = true;
            object obj = null;
            // Passes the number of selection boxes, one here, as the command input.
            Fire_OnCommand((int)CID.CID_SET_SELECTION, m_SelboxList.Count(), ref obj);
        }


        public override bool SetUIStringArray(int nID, int nCount, string[] pAszrray)
        {
            
            if (nID == (int)CID.CID_SHELL_GEOMETRIES)
            {
                // Adds the first nCount names, so nCount must not exceed the array length;
                // m_SelboxList[0] is shellSelectionBox from the constructor, and each added entity
                // starts unselected.
                for (int i = 0; i < nCount; i++)
                    m_SelboxList[0]._Entities.Add(new Entity() { Name = pAszrray[i], _Select = false });
            }
            else
            {
                base.SetUIStringArray(nID, nCount, pAszrray);
            }

            // Runs for every ID, including ones handed to the base.
            this.Activate();
            return true;            
        }

        protected override void CanExecuteCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            if (shellSelectionBox._Entities.Count() > 0)
                e.CanExecute = true;
            else
                e.CanExecute = false;
            e.Handled = true;
        }

        private void UpdateSelectedBodiesCount()
        {
            lblSelectedBodiesCount.Content = shellSelectionBox._Entities.Count.ToString();
        }
    }
}
