/*
 * Shows a dialog that sets a nodal and an elemental choice, each a code from 0 to 3 tied to one of
 * four toggle controls. The constructor checks the control matching each code passed in; any other
 * code leaves that group unchecked. GetNodal and GetElemental read the choices back, and OK
 * records which button closed the window, so callers read them after it closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace VELRANOR
{
    public partial class OutputControl : Window
    {
        /// <summary>
        /// True only after the OK button; Cancel sets false, and closing any other way leaves it at
        /// its default, false.
        /// </summary>
        public Boolean OK;
        public OutputControl(int nodal, int elem)
        {
            InitializeComponent();
            switch (nodal)
            {
                case 0:
                    oneN.IsChecked = true;
                    break;
                case 1:
                    twoN.IsChecked = true;
                    break;
                case 2:
                    thrN.IsChecked = true;
                    break;
                case 3:
                    forN.IsChecked = true;
                    break;
                default:
                    break;
            }
            switch (elem)
            {
                case 0:
                    oneE.IsChecked = true;
                    break;
                case 1:
                    twoE.IsChecked = true;
                    break;
                case 2:
                    thrE.IsChecked = true;
                    break;
                case 3:
                    forE.IsChecked = true;
                    break;
                default:
                    break;
            }
        }
        internal int GetElemental()
        {
            // Tests the controls in order and returns the first checked one's code, e.g. twoE
            // checked gives 1; none checked gives -1.
            if (oneE.IsChecked == true)
            {
                return 0;
            }
            else if (twoE.IsChecked == true)
            {
                return 1;
            }
            else if (thrE.IsChecked == true)
            {
                return 2;
            }
            else if (forE.IsChecked == true)
            {
                return 3;
            }
            else
                return -1;
        }
        internal int GetNodal()
        {
            // Same order and codes as GetElemental: oneN to forN map to 0 to 3, and -1 when none
            // is checked.
            if (oneN.IsChecked == true)
            {
                return 0;
            }
            else if (twoN.IsChecked == true)
            {
                return 1;
            }
            else if (thrN.IsChecked == true)
            {
                return 2;
            }
            else if (forN.IsChecked == true)
            {
                return 3;
            }
            else
                return -1;

        }
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            OK = true;
            Close();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            OK = false;
            Close();
        }
    }
}
