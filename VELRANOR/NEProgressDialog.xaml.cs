using System.Windows;

namespace VELRANOR
{
    /// <summary>
    /// The progress window: text and bar for Major, text and bar for Minor (only with
    /// doubleProg), and Cancel.
    /// </summary>
    public partial class NEProgressDialog : Window
    {
        public NEProgressDialog(bool doubleProg)
        {
            InitializeComponent();
            if (!doubleProg)
            {
                textMinor.Visibility = Visibility.Collapsed;
                barMinor.Visibility = Visibility.Collapsed;
            }

            string title = "Progress";
            TranslationUtility.GetTranslatedText2("PropertyPageText", "ProgressDialog", "Title", ref title);
            Title = title;
            string cancel = "Cancel";
            TranslationUtility.GetTranslatedText2("PropertyPageText", "ProgressDialog", "ButtonCancel", ref cancel);
            buttonCancel.Content = cancel;
        }
    }
}
