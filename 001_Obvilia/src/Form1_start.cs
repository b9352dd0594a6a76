using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Obvilia
{
    public partial class Form1
    {
        /// <summary>
        /// The culture the UI thread runs in; Main applies it before any window is created.
        /// </summary>
        public static CultureInfo _currentCulture = new CultureInfo("zh-CN");
        public static string _currSkin;
        public static bool _pwdAuthorized = false;
        public static bool _Restart = false;
        public static bool _WindowSwithingInner = false;
        public static string[] runUpdate = { "false" };
        public static string _LANGVersion = "CHS";
        public static FormHelp _helpForm;
        public static int _emergencySettings;
        public static Resolution _resolution = new Resolution();
        private bool _hideToTray = false;

        private void Form1_Shown(object sender, EventArgs e)
        {
            throw new NotImplementedException("#3");
        }

        private void loadUserGuide()
        {
            throw new NotImplementedException("#3");
        }

        private void adjustByResolution()
        {
            throw new NotImplementedException("#3");
        }

        private string FillDetailUseWmi(int processId)
        {
            throw new NotImplementedException("#3");
        }

        private void DecFS(byte[] key, string src, string dst)
        {
            throw new NotImplementedException("#3");
        }

        private void uploadUserInfo()
        {
            throw new NotImplementedException("#3");
        }

        public void menuItem6_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("#3");
        }

        private void loadDataGrid(DataTable namesDataTable)
        {
            throw new NotImplementedException("#3");
        }

        private void LoadMissionData(string path, DataTable namesDataTable)
        {
            throw new NotImplementedException("#3");
        }

        public static void sortInterface(string sortMode, int index, DataTable dt)
        {
            throw new NotImplementedException("#3");
        }

        private void loadSearchDgrid(DataTable namesSearchTable)
        {
            throw new NotImplementedException("#3");
        }

        private static void exchangeRows(DataTable dt, int a, int b)
        {
            throw new NotImplementedException("#3");
        }

        private string bsDPEncr(string s)
        {
            throw new NotImplementedException("#3");
        }

        private string getStrWithFixedWidthInScreen(string text, int width, Font font)
        {
            throw new NotImplementedException("#3");
        }
    }

    public delegate bool DeleTestConnection();
}
