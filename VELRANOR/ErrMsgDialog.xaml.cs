/*
 * Shows a warning dialog with a main message and an optional list of detailed messages that the
 * host fills in through the UI setter overrides. The host sends button captions and the label
 * through SetUIStringArray with CID_BTN_NAMES. It sends the main text through SetUIString, and can
 * turn the dialog into a yes/no prompt with SetUIInt. Detail rows are requested from the host
 * through Fire_OnCommand when the details section is expanded, and are kept once SetUIStringArray
 * delivers them. The yes button reports back with CID_ERRMSG_YES only in yes/no mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Brushes = System.Windows.Media.Brushes;

namespace VELRANOR
{
    /// <summary>
    /// Interaction logic for ErrMsgDialog.xaml
    /// </summary>
    public partial class ErrMsgDialog : NEWindow
    {
        /// <summary>
        /// Set to 1 by SetUIInt to mark yes/no mode; Yes_Btn_Click compares against 1.0 before
        /// firing the yes command, and the initial -1 keeps that check false.
        /// </summary>
        double m_btnType = -1.0;
        private bool m_bIsDetailsExpanded;
        /// <summary>
        /// Becomes true only when SetUIStringArray receives the detailed messages; until then each
        /// expand asks the host again.
        /// </summary>
        private bool m_bIsMessageCached;
        /// <summary>
        /// Captions kept from CID_BTN_NAMES: the no caption replaces the close caption in yes/no
        /// mode, and the details caption gets a &gt;&gt; or &lt;&lt; suffix showing the toggle
        /// state.
        /// </summary>
        private string m_sNoBtnName;
        private string m_sDetailsBtnName;
        public ErrMsgDialog()
        {
            InitializeComponent();
            m_bIsDetailsExpanded = false;
            m_bIsMessageCached = false;
            // Hidden rather than collapsed, so the yes button keeps its layout slot until SetUIInt
            // makes it visible.
            Yes_Btn.Visibility = Visibility.Hidden;
            Details_Grid.Visibility = Visibility.Collapsed;
            Detail_Panel.Visibility = Visibility.Collapsed;
            Panel_Separator.Visibility = Visibility.Collapsed;

            BitmapSource src = Imaging.CreateBitmapSourceFromHIcon(SystemIcons.Warning.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions()); 
            Info_Image.Source = src;
            this.Title = FEConst.SZ_PRODUCT_NAME;
        }

        private void Close_btn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Details_Btn_Click(object sender, RoutedEventArgs e)
        {
            // Each click flips the state; expanding shows the grid, panel and separator, and
            // collapsing hides all three again.
            m_bIsDetailsExpanded = !m_bIsDetailsExpanded;

            if (m_bIsDetailsExpanded)
            {
                if (!m_bIsMessageCached)
                {
                    // Asks the host for the detail rows, using the m_objIn and m_objOut members
                    // inherited from the base window.
                    Fire_OnCommand((int)CID.CID_CACHE_DETAILEDMESSAGES, m_objIn, ref m_objOut);
                }

                Details_Grid.Visibility = Visibility.Visible;
                Detail_Panel.Visibility = Visibility.Visible;
                Panel_Separator.Visibility = Visibility.Visible;

                Details_Btn.Content = m_sDetailsBtnName +" <<";
            }
            else
            {
                Details_Btn.Content = m_sDetailsBtnName + " >>";
                Details_Grid.Visibility = Visibility.Collapsed;
                Detail_Panel.Visibility = Visibility.Collapsed;
                Panel_Separator.Visibility = Visibility.Collapsed;

            }

        }

        public override bool SetUIStringArray(int nID, int nCount, string[] pAszrray)
        {
            CID cmd = (CID)nID;
            switch (cmd)
            {
                case CID.CID_DETAILED_ERROR_MESSAGE:
                    List<DetailMessage> detailMsg = new List<DetailMessage>();
                    BitmapSource src = Imaging.CreateBitmapSourceFromHIcon(SystemIcons.Warning.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions()); 
                    // Rows alternate background starting with WhiteSmoke: for three strings, ids
                    // 0, 1 and 2 get WhiteSmoke, LightGray and WhiteSmoke, and every row shares
                    // the same warning icon.
                    bool bWhite = true;
                    // Every string sent is a row, with Ids from 0.
                    for (int nId = 0; nId < pAszrray.Count(); nId++)
                    {
                        SolidColorBrush brush = Brushes.White;
                        if (!bWhite)
                        {
                            brush = Brushes.LightGray;
                        }else
                        {
                            brush = Brushes.WhiteSmoke;
                        }
                        detailMsg.Add(new DetailMessage() { Id = nId, ErrMsg = pAszrray[nId], ErrImage = src, BkgClr = brush });
                        bWhite = !bWhite;
                    }
                    Details_Grid.ItemsSource = detailMsg;
                    m_bIsMessageCached = true;
                    break;
                // Expects at least five entries in this order: close caption, yes caption, no
                // caption, details caption, label text.
                case CID.CID_BTN_NAMES:
                    Close_btn.Content = pAszrray[0];
                    Yes_Btn.Content = pAszrray[1];
                    m_sNoBtnName = pAszrray[2];
                    m_sDetailsBtnName = pAszrray[3];
                    Details_Btn.Content = m_sDetailsBtnName + " >>";
                    label.Content = pAszrray[4];
                    break;

            }
            return true;
        }

        public override bool SetUIString(int nID, string szStr)
        {
            if (nID == (int)CID.CID_DIALOG_TEXT)
            {
                Info_Text.Text = szStr;
            }
            return true;
        }

        public override bool SetUIInt(int nID, int iValue)
        {
            // Only value 1 switches to yes/no mode; the close button then shows the no caption,
            // which is still empty unless CID_BTN_NAMES arrived first.
            if ((nID == (int)CID.CID_BTN_NAMES) && (1 == iValue))
            {
                m_btnType = iValue;
                Yes_Btn.Visibility = Visibility.Visible;
                Close_btn.Content = m_sNoBtnName;
            }
            return true;
        }

        private void Yes_Btn_Click(object sender, RoutedEventArgs e)
        {
            if (1.0 == m_btnType)
            {
                Fire_OnCommand((int)CID.CID_ERRMSG_YES, m_objIn, ref m_objOut);
            }
            this.Close();
        }
    }

    /// <summary>
    /// One row of the details grid: its index, message text, icon and background brush.
    /// </summary>
    public class DetailMessage
    {
        public int Id { get; set; }
        public string ErrMsg { get; set; }
        public BitmapSource ErrImage { get; set; }
        public SolidColorBrush BkgClr { get; set; }
    }

}
