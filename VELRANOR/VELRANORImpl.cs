using System;
using System.Windows.Interop;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using System.Windows;
using System.Runtime.InteropServices;

namespace VELRANOR
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IVELRANOREvents))]
    [ComVisible(true)]
    public class VELRANORImpl : IVELRANOR
    {
        public event OnCommandDelegate OnCommand;
        public event OnCommandDelegate2 OnCommand2;

        private NEWindow m_ActiveWindow;

        public bool InitDialog(Int32 uiType, bool bNewObject, string szCurrentLanguage)
        {
#if !bUIDEBUG

            try
            {

#endif
                TranslationUtility._currentLang = szCurrentLanguage;
                UIType idlgType = (UIType)uiType;
                switch (idlgType)
                {
                    case UIType.UI_TYPE_RESULTSXYPLOT:
                        {


                            string file = Assembly.GetExecutingAssembly().Location;
                            string folder = Path.GetDirectoryName(file);
                            file = Path.Combine(folder, "DXUI.dll"); // finds the assembly to
                                                                     // load

                            // load the assembly
                            Assembly dxuiMain = Assembly.LoadFrom(file);

                            // get an instance of our plugin class
                            object dxpl = Activator.CreateInstance(dxuiMain.GetType("DXUI.XYPlot"));

                            if (dxpl != null)
                                m_ActiveWindow = dxpl as NEWindow;
                        }
                        break;

                    case UIType.UI_TYPE_MESH_MODEL:
                        m_ActiveWindow = new MeshModel();
                        break;

                    case UIType.UI_TYPE_LAMINATE:
                        m_ActiveWindow = new CNELaminateDialog();
                        break;

                    case UIType.UI_TYPE_GLOBAL_PLY:
                        m_ActiveWindow = new CNEGlobalPlyDialog();
                        break;

                    case UIType.UI_TYPE_PARAM:
                        m_ActiveWindow = new ParametersWindow();
                        break;

                    case UIType.UI_TYPE_UNITS:
                        m_ActiveWindow = new NEUnitsSettingsDialog();
                        break;

                    case UIType.UI_TYPE_EDIT_ANALYSIS:
                        m_ActiveWindow = new AnalysisWindow();
                        break;

                    case UIType.UI_TYPE_MIDSURFACE:
                        m_ActiveWindow = new MidsurfaceWindow();
                        break;

                    case UIType.UI_TYPE_OFFSET_SURFACE:
                        m_ActiveWindow = new OffsetSurfaceWindow();
                        break;

                    case UIType.UI_TYPE_GROUP_ERR_MESSAGE:
                        m_ActiveWindow = new ErrMsgDialog();
                        break;

                    case UIType.UI_TYPE_STRUCTURAL_MEMBERS:
                        m_ActiveWindow = new StructuralMembersWindow();
                        break;

                    case UIType.UI_TYPE_RESULT_MINITOOLBAR:
                        m_ActiveWindow = new ResultToolbar();
                        break;

                    case UIType.UI_TYPE_MESH_LOCAL_VIEW:
                        m_ActiveWindow = new MeshControl();
                        break;

                    case UIType.UI_TYPE_PLOT_OPTION_DLG:
                        m_ActiveWindow = new PlotOptionDialog();
                        break;

                    case UIType.UI_TYPE_TOOLTIP:
                        m_ActiveWindow = new Tooltip();
                        break;

                }

                if (m_ActiveWindow != null)
                {
                    m_ActiveWindow.m_iUIType = uiType;
                    m_ActiveWindow.m_bNewObject = bNewObject;
                    m_ActiveWindow.Window_OnFireCommand += OnCommand;
                    m_ActiveWindow.Window_OnFireCommand2 += OnCommand2;

                    RegistryKey posKey = Registry.CurrentUser.OpenSubKey(FEConst.SZ_REGISTRY_PATH + m_ActiveWindow.m_szInCADVersion + "\\SylaLio\\");
                    if (posKey != null)
                    {
                        object posX = posKey.GetValue("PosX");
                        object posY = posKey.GetValue("PosY");
                        if (posX != null)
                        {
                            m_ActiveWindow.Left = Convert.ToInt32(posX);
                            m_ActiveWindow.Top = Convert.ToInt32(posY);
                        }
                        posKey.Close();
                    }
                }
        #if !bUIDEBUG
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        #endif
            return true;
        }

        public bool LaunchDialog(bool bModal, long parentWindow)
        {
#if !bUIDEBUG
            try
#endif
            {
                if (m_ActiveWindow != null)
                {


                    WindowInteropHelper interopHelper = new WindowInteropHelper(m_ActiveWindow);
                    interopHelper.Owner = new IntPtr(parentWindow);
                    m_ActiveWindow.ShowInTaskbar = false;
                    if (bModal)
                        m_ActiveWindow.ShowDialog();

                    else

                        m_ActiveWindow.Show();
                    m_ActiveWindow.SetSelectionFilter();
                }

            }
#if !bUIDEBUG
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
#endif
            return true;
        }

        public void ShowDialog(bool bShow)
        {
            if (m_ActiveWindow != null)
            {
                if (bShow)
                    m_ActiveWindow.Show();

                else

                    m_ActiveWindow.Hide();

            }
        }

        public void CancelDialog()
        {
            if (m_ActiveWindow != null)
            {
                m_ActiveWindow.Close();
            }
        }



        public bool GetUIInt(Int32 nID, ref Int32 iValue)
        {
            if (m_ActiveWindow != null)
            {
                return m_ActiveWindow.GetUIInt(nID, ref iValue);
            }
            return false;
        }

        public bool SetUIInt(Int32 nID, Int32 iValue)
        {
            if (m_ActiveWindow != null)
            {
                return m_ActiveWindow.SetUIInt(nID, iValue);
            }
            return false;
        }

        public bool GetUIString(Int32 nID, ref String szStr)
        {
            if (m_ActiveWindow != null)
            {
                return m_ActiveWindow.GetUIString(nID, ref szStr);
            }
            return false;
        }

        public bool SetUIString(Int32 nID, String szStr)
        {
            if (m_ActiveWindow != null)
            {
                return m_ActiveWindow.SetUIString(nID, szStr);
            }
            return false;
        }

        public bool GetUIDouble(Int32 nID, ref Double dValue)
        {
            if (m_ActiveWindow != null)
            {
                return m_ActiveWindow.GetUIDouble(nID, ref dValue);
            }
            return false;
        }

        public bool SetUIDouble(Int32 nID, Double dValue)
        {
            if (m_ActiveWindow != null)
            {
                return m_ActiveWindow.SetUIDouble(nID, dValue);
            }
            return false;
        }

        public bool GetUIIntArray(Int32 nID, ref Int32 nCount, out Int32[] piArray)
        {
            nCount = 0;
            piArray = null;
            if (m_ActiveWindow != null)
            {
                return m_ActiveWindow.GetUIIntArray(nID, ref nCount, out piArray);
            }
            return false;
        }

        public bool SetUIIntArray(Int32 nID, Int32 nCount, Int32[] piArray)
        {
            if (m_ActiveWindow != null)
            {
                return m_ActiveWindow.SetUIIntArray(nID, nCount, piArray);
            }
            return false;
        }

        public bool GetUIDoubleArray(Int32 nID, ref Int32 nCount, out Double[] pdArray)
        {
            pdArray = null;
            if (m_ActiveWindow != null)
            {
                return m_ActiveWindow.GetUIDoubleArray(nID, ref nCount, out pdArray);
            }
            return false;
        }

        public bool SetUIDoubleArray(Int32 nID, Int32 nCount, Double[] pdArray)
        {
            if (m_ActiveWindow != null)
            {
                return m_ActiveWindow.SetUIDoubleArray(nID, nCount, pdArray);
            }
            return false;
        }

        public bool GetUIStringArray(Int32 nID, ref Int32 nCount, out String[] pAszrray)
        {
            pAszrray = null;
            if(m_ActiveWindow != null)
            {
                return m_ActiveWindow.GetUIStringArray(nID, ref nCount, out pAszrray);
            }
            return false;
        }

        public bool SetUIStringArray(Int32 nID, Int32 nCount, String[] pAszrray)
        {
            if (m_ActiveWindow != null)
            {
                return m_ActiveWindow.SetUIStringArray(nID, nCount, pAszrray);
            }
            return false;
        }

        public Boolean SetUIVisible(Int32 nID, Boolean bValue)
        {
             if (m_ActiveWindow != null)
            {
                return m_ActiveWindow.SetUIVisible(nID, bValue);
            }
            return false;
        }
    }
}
