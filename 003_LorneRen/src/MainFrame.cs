using System;
using System.Windows.Forms;
using LorneRen.Connection;

namespace LorneRen
{
    /// <summary>
    /// The main window: both peers' connection state, the capture state, the feed sent to the
    /// ground station and the log. The terminators write the text boxes from their threads.
    /// </summary>
    public partial class MainFrame : Form
    {
        #region Constructors
        public MainFrame()
        {
            InitializeComponent();
        }
        #endregion
        //-------------------------------------------
        #region Events and Event handling
        private void buttonNavigationMap_Click(object sender, EventArgs e)
        {
            new MapForm().Show();
        }
        //.................................
        private void buttonBluetoothModule_Click(object sender, EventArgs e)
        {
            ConfigureBTDeviceForm configureBTDevice = new ConfigureBTDeviceForm();
            configureBTDevice.ShowDialog();
        }
        #endregion
    }
}
