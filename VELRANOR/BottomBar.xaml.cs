using System.Windows;
using System.Windows.Controls;

namespace VELRANOR
{
    /// <summary>
    /// The bar at the foot of a dialog: OK and Apply run NEWindow's commands, Cancel closes the
    /// window, and the line beside them shows the current error message.
    /// </summary>
    public partial class BottomBar : UserControl
    {
        public BottomBar()
        {
            InitializeComponent();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
        }
    }
}
