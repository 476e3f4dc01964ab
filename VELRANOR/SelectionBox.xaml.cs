/*
 * A WPF user control that keeps a list of entities, each with its own select flag, and offers
 * face, edge, vertex, delete and clear commands from its menu. The constructor connects the menu
 * items to static routed commands and registers bindings for them. Their CanExecute handlers
 * enable each command from the selection filter bit mask or from the entity list. Delete and clear
 * find this control's position in the owning NEWindow's m_SelboxList and send the affected entity
 * indices with CMD_DESELECT_ENTITIES before removing entities, so the indices match the list as it
 * was. A mouse click makes this box the window's active box and highlights it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Linq;


namespace VELRANOR {
    /// <summary>
    /// Interaction logic for SelectionBox.xaml
    /// </summary>
    public partial class SelectionBox : UserControl
    {
        /// <summary>
        /// The commands are static, so every SelectionBox shares the same command objects, and each
        /// instance's own CommandBindings decide which handlers run for it.
        /// </summary>
        public static readonly RoutedCommand FaceCommand = new RoutedCommand();
        public static RoutedCommand EdgeCommand = new RoutedCommand();
        public static readonly RoutedCommand VertCommand = new RoutedCommand();
        public static readonly RoutedCommand DeleCommand = new RoutedCommand();
        public static readonly RoutedCommand ClearAllCommand = new RoutedCommand();

        

        /// <summary>
        /// Positions in this collection are the entity indices that delete and clear report to the
        /// window; the setter swaps the whole collection reference.
        /// </summary>
        ObservableCollection<Entity> _entities = new ObservableCollection<Entity>();
        public ObservableCollection<Entity> _Entities
        {
            get { return _entities; }
            set { _entities = value; }
        }
        Brush col;
        public Brush SelectionColor
        {
            get { return col; }
            set { col = value; }
        }
        /// <summary>
        /// Set to true by SetFocus; nothing in this file sets it back to false.
        /// </summary>
        bool _focus;
        public bool _Focus
        {
            get { return _focus; }
            set { _focus = value; }
        }
        /// <summary>
        /// Bit mask of NEWindow.SELECT flags. The face, edge and vertex commands are enabled only
        /// while their bit is set.
        /// </summary>
        int _iSelFilter;
        public int iSelFilter
        {
            get { return _iSelFilter; }
            set { _iSelFilter = value; }
        }
        public SelectionBox()
        {
            // InitializeComponent must run before the next lines, because it creates the named
            // menu items and grid1 that they use.
            this.InitializeComponent();
           
            DelMenuItem.Command = DeleCommand;
            FaceMenuItem.Command = FaceCommand;
            EdgeMenuItem.Command = EdgeCommand;
            VertexMenuItem.Command = VertCommand;
            ClearMenuItem.Command = ClearAllCommand;
            // Setting the DataContext to the control itself lets the XAML bind to properties such
            // as _Entities and SelectionColor.
            grid1.DataContext = this;
            
            CreateCommandBindings();
        }
        
        public List<Entity> GetSelectedEntities()
        {
            // Returns a new list, so a caller can remove these entities from _entities while it
            // loops over the result.
            return _entities.Where(x => x._Select == true).ToList();
        }
        private void lb1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Stores this box in the static NEWindow._sbActive, which grid1_LostFocus checks
            // before it removes the highlight.
            NEWindow._sbActive = this;
            SetFocus();
        }
        private void grid1_LostFocus(object sender, RoutedEventArgs e)
        {
            // The highlight stays while this box is still the active one, even after focus leaves
            // it.
            if (NEWindow._sbActive != this)
            {
                lb1.Background = new SolidColorBrush(Colors.White);
            }
        }
        public void SetFocus()
        {
            lb1.Background = new SolidColorBrush(Colors.AliceBlue);
            _Focus = true;
        }
        public void SetSelectionFilter(int iFilter)
        {
            // The control must be hosted in an NEWindow, because its m_SelboxList and
            // Fire_OnCommand are used.
            NEWindow pWnd = (NEWindow)NEWindow.GetWindow(this);
            iSelFilter = iFilter;
            // The index sent is this box's position in m_SelboxList. For example, the third box
            // sends CMD_SET_SEL_FILTER with index 2. If the box is not in the list, the filter is
            // stored but nothing is sent.
            for (int i = 0; i < pWnd.m_SelboxList.Count(); i++)
            {
                if (pWnd.m_SelboxList.ElementAt(i) == this)
                {
                    // The value is boxed into an object because Fire_OnCommand takes its parameter
                    // as ref object.
                    object iPar = iSelFilter;
                    pWnd.Fire_OnCommand((int)CommandAction.CMD_SET_SEL_FILTER, i, ref iPar);
                    break;
                }
            }
        }
        /// <summary>
        /// Adding the bindings to this control's CommandBindings makes these handlers run when the
        /// routed command reaches this control.
        /// </summary>
        public void CreateCommandBindings()
        {
            CommandBinding commandBinding;

            // Face command.
            commandBinding = new CommandBinding(
                SelectionBox.FaceCommand,
                new ExecutedRoutedEventHandler(FaceCommand_Executed),
                new CanExecuteRoutedEventHandler(CanExecuteFaceCommand)
                );
            CommandBindings.Add(commandBinding);

            // Edge command.
            commandBinding = new CommandBinding(
                SelectionBox.EdgeCommand,
                new ExecutedRoutedEventHandler(EdgeCommand_Executed),
                new CanExecuteRoutedEventHandler(CanExecuteEdgeCommand)
                );
            CommandBindings.Add(commandBinding);
            // Vertex command.
            commandBinding = new CommandBinding(
                SelectionBox.VertCommand,
                new ExecutedRoutedEventHandler(VertexCommand_Executed),
                new CanExecuteRoutedEventHandler(CanExecuteVertCommand)
                );
            CommandBindings.Add(commandBinding);
            
            // Delete command.
            commandBinding = new CommandBinding(
                SelectionBox.DeleCommand,
                new ExecutedRoutedEventHandler(DelCommand_Executed),
                new CanExecuteRoutedEventHandler(CanExecuteDelCommand)
                );
            CommandBindings.Add(commandBinding);
            // Clear command.
            commandBinding = new CommandBinding(
                SelectionBox.ClearAllCommand,
                new ExecutedRoutedEventHandler(ClearAllCommand_Executed),
                new CanExecuteRoutedEventHandler(CanExecuteClearAllCommand)
                );
            CommandBindings.Add(commandBinding);
            

        }
       protected virtual void ClearAllCommand_Executed(object target, ExecutedRoutedEventArgs e)
       {
            NEWindow pWnd = (NEWindow)NEWindow.GetWindow(this);
            List<int> ndxs = new List<int>();
            for (int i = 0; i < pWnd.m_SelboxList.Count(); i++)
            {
               if (pWnd.m_SelboxList[i] == this)
                {
                    // Every position is reported. With three entities the array is [0, 1, 2].
                    for (int j = 0; j < _entities.Count(); j++)
                    {
                       ndxs.Add(j);
                    }
                    object iEnts = ndxs.ToArray();
                    pWnd.Fire_OnCommand((int)CommandAction.CMD_DESELECT_ENTITIES, i, ref iEnts);
                   
                }
            }
            // The list is cleared only after the indices are sent, because they are taken from its
            // contents before clearing.
            _entities.Clear();
            
            
       }
       protected virtual void FaceCommand_Executed(object target, ExecutedRoutedEventArgs e)
       {
           
       }
       protected virtual void EdgeCommand_Executed(object target, ExecutedRoutedEventArgs e)
       {

       }
       protected virtual void VertexCommand_Executed(object target, ExecutedRoutedEventArgs e)
       {

       }

       public virtual void DelCommand_Executed(object target, ExecutedRoutedEventArgs e)
       {
           NEWindow pWnd = (NEWindow)NEWindow.GetWindow(this);
           List<int> ndxs = new List<int>();
           
           for (int i = 0; i < pWnd.m_SelboxList.Count(); i++)
           {
               
               if (pWnd.m_SelboxList[i] == this)
               {
                   // Only selected positions are reported. Select flags [false, true, true] give
                   // [1, 2].
                   for (int j = 0; j < _entities.Count(); j++)
                   {
                       if (_entities[j]._Select)
                       {
                           ndxs.Add(j);
                       }
                   }
                   object iEnts = ndxs.ToArray();
                   pWnd.Fire_OnCommand((int)CommandAction.CMD_DESELECT_ENTITIES, i, ref iEnts);

               }
           }
           // Removal happens after the notification and works on a copied list, so the reported
           // indices refer to positions before removal.
           List<Entity> ents = GetSelectedEntities();
            foreach (Entity ent in ents)
            {
                _entities.Remove(ent);
            }
       }

       protected virtual void CanExecuteClearAllCommand(object sender, CanExecuteRoutedEventArgs e)
       {
           // The result starts as false, and Handled stops the query from routing further. The
           // command is enabled only when the list has entries.
           e.CanExecute = false;
           e.Handled = true;
           if (_entities.Count() > 0)
           {
               e.CanExecute = true;
           }
       }

       protected virtual void CanExecuteFaceCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;
            e.Handled = true;
            // The face command is enabled only when the MODEL_FACES bit is set in iSelFilter. The
            // edge and vertex handlers below test their own bits in the same way.
            if((iSelFilter & (int)NEWindow.SELECT.MODEL_FACES)>0)
            {
                e.CanExecute = true;
            }
        }
        protected virtual void CanExecuteEdgeCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;
            e.Handled = true;
            if ((iSelFilter & (int)NEWindow.SELECT.MODEL_EDGES) > 0)
            {
                e.CanExecute = true;
            }
        }
        protected virtual void CanExecuteVertCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;
            e.Handled = true;
            if ((iSelFilter & (int)NEWindow.SELECT.MODEL_VERTICES) > 0)
            {
                e.CanExecute = true;
            }
        }
        protected virtual void CanExecuteDelCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;
            e.Handled = true;
            // Delete is enabled only when at least one entity has _Select set to true.
            if (GetSelectedEntities().Count()>0)
            {
                e.CanExecute = true;
            }
        }

    }
}
