namespace VELRANOR
{
    // Dialogs that VELRANORImpl opens and whose contents nothing here describes: each is a plain
    // NEWindow with a BottomBar, and the host drives it through the base's values by ID.

    public class CNELaminateDialog : NEWindow
    {
        public CNELaminateDialog()
        {
            Content = new BottomBar();
        }
    }

    public class ParametersWindow : NEWindow
    {
        public ParametersWindow()
        {
            Content = new BottomBar();
        }
    }

    public class StructuralMembersWindow : NEWindow
    {
        public StructuralMembersWindow()
        {
            Content = new BottomBar();
        }
    }

    public class ResultToolbar : NEWindow
    {
        public ResultToolbar()
        {
            Content = new BottomBar();
        }
    }

    public class MeshControl : NEWindow
    {
        public MeshControl()
        {
            Content = new BottomBar();
        }
    }

    public class Tooltip : NEWindow
    {
        public Tooltip()
        {
            Content = new BottomBar();
        }
    }
}
