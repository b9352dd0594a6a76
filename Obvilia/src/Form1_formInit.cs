using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Xml;
using System.Net;
using System.Management;
using Microsoft.Win32;
using System.Security.Cryptography;
using ImgDataGridControl;
using System.Reflection;

namespace Obvilia
{
    public partial class Form1 : Form
    {
        public bool dGridWeekChanged = true;
        public bool dGridMonthChanged = true;
        public bool dGridHangChanged = true;
        private DateTime lastAdsTime = DateTime.Now;
        public string _connStr = "";
        public int _lastSelectedRowNum = -1;
        public int _lastDGridMonthSelectedNum = -1;
        public int _lastDGridHangSelectedNum = -1;
        //分包处理时的包大小
        public int _blockSize = 1024;
        //配置或参数文件的个数
        public int _configFileCount = 15;
        public string _blockID = "#@1$2%3&4*5^6^7*8&9%0$-@#";
        private string _remoteInfo = String.Empty;//远程获取到的过期日期数据
        private string _servDate = String.Empty;//服务器时间
        private DateTime _FormNotesLastShownTime = new DateTime(1900,1,1,0,0,0);//上次显示notes的距离久远的时间
        public Form1()
        {
           #region
           InitializeComponent();

           #region
            //遮盖窗口
            _coverForm.progressBar1.Value = 20;
            _coverForm.progressBar1.Refresh();
           #endregion

           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
           adjustByResolution();
           //800x600分辨率下隐藏菜单和工具栏
           Size screenSize = SystemInformation.PrimaryMonitorSize;
           if (screenSize.Width == 800 && screenSize.Height == 600)
           {
               mainMenu1.Visible = false;
               Menu = null;
               toolStripContainer1.Visible = false;
           }
           #region
           //判断是否自动启动帮助窗口
           DataSet ds = new DataSet() ;
           ds.ReadXml("../../data/sysInfo.xml");
           if (Convert.ToBoolean(ds.Tables[0].Rows[0]["autoLaunchHelp"].ToString()))
           {
              _helpForm = new FormHelp() ;
              _helpForm.Show();
           }
           ds.Dispose() ;
           #endregion
           #region
           //如果是显示桌面或桌面文件夹的情况，就不启动
           try
            {
                System.Diagnostics.Process p1;
                System.Diagnostics.Process p2;
                p1 = System.Diagnostics.Process.GetCurrentProcess();
                p2 = System.Diagnostics.Process.GetProcessById(Convert.ToInt32(FillDetailUseWmi(p1.Id)));
                string[] desktopExeName = { "explorer", "Explorer", "EXPLORER", "cmd", "Cmd", "CMD" };
                int i;
                for ( i = 0; i < desktopExeName.Length ; i ++ )
                {
                    if (desktopExeName[i] == p2.ProcessName)
                    {
                        break;
                    }
                }
                if (i == desktopExeName.Length)
                {
                    Close();
                    return;
                }
                else
                {
                    System.Diagnostics.Process[] processes;
                    processes = System.Diagnostics.Process.GetProcesses();
                    bool needExit = false;
                    foreach (Process process1 in processes)
                    {
                        if (process1.ProcessName == "Filemon")
                        {
                            needExit = true;
                            break;
                        }
                        if (process1.ProcessName == "Diskmon")
                        {
                            needExit = true;
                            break;
                        }
                        if (process1.ProcessName == "Regmon")
                        {
                            needExit = true;
                            break;
                        }
                        if (process1.ProcessName == "hiew32")
                        {
                            needExit = true;
                            break;
                        }
                        if (process1.ProcessName == "SI405W9X")
                        {
                            needExit = true;
                            break;
                        }
                        if (process1.ProcessName.Length>=6 && process1.ProcessName.Substring(0,6) == "W32dsm")
                        {
                            needExit = true;
                            break;
                        }
                        if (process1.ProcessName.Length >= 6 && process1.ProcessName.Substring(0, 6) == "apis32")
                        {
                            needExit = true;
                            break;
                        }
                    }
                    if(needExit)
                    {
                        Close();
                        return;
                    }
                }
            }
            catch
            {
            }
            
            #endregion
            //加载日志，以便下面判断
            _coverForm.progressBar1.Value = 30;
            _coverForm.progressBar1.Refresh();
            DataSet dsUseLog = new DataSet() ;
            dsUseLog.ReadXml("../../data/sysInfo.xml");

            #region
            //未注册
            if ((FormConfig.decryptPwd(dsUseLog.Tables[0].Rows[0]["installTime"].ToString()) == "a$28*") &&
               (FormConfig.deArea(dsUseLog.Tables[0].Rows[0]["area"].ToString()) == "a$28*"))
            {
                #region
                this.Text = FormConfig.decryptPwd(Properties.Resources.titleTrial);
                //按分辨率调整广告块的宽度
                Size resltion = SystemInformation.PrimaryMonitorSize;
                switch (resltion.Height)
                {
                    case 1024:
                        this._adsPanAdjustY = 66 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                        break;
                    case 900:
                        this._adsPanAdjustY = 57 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                        break;
                    case 800:
                        this._adsPanAdjustY = 48 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                        break;
                    case 600:
                        this._adsPanAdjustY = 42 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                        break;
                    default:
                        this._adsPanAdjustY = 41 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                        break;
                }
                #region
                //安装时间
                StringBuilder builder = new StringBuilder(128);
                GetSystemDirectory(builder, 128);
                string installTime = builder.ToString();
                DateTime lastAccess = Directory.GetLastAccessTime(installTime);
                string installTimeStr = lastAccess.ToString("yyyy-MM-dd");//安装日期
                #endregion

                #region
                //记录安装信息到日志
                _coverForm.progressBar1.Value = 40;
                _coverForm.progressBar1.Refresh();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load("../../data/sysInfo.xml");
                XmlNode rootNode = xmlDoc.GetElementsByTagName("Obvilia_sysInfo")[0];
                rootNode.ChildNodes[1].ReplaceChild(xmlDoc.CreateTextNode(FormConfig.encryptPwd(installTimeStr)), rootNode.ChildNodes[1].FirstChild);
                rootNode.ChildNodes[2].ReplaceChild(xmlDoc.CreateTextNode(FormConfig.enArea(installTimeStr)), rootNode.ChildNodes[2].FirstChild);
                rootNode.ChildNodes[5].ReplaceChild(xmlDoc.CreateTextNode(installTimeStr), rootNode.ChildNodes[5].FirstChild);
                xmlDoc.Save("../../data/sysInfo.xml");
                #endregion

                #region
                //重建数据文件夹
                if (Directory.Exists("../../data/assignments/"))
                {
                    Directory.Delete("../../data/assignments/", true);
                }
                Directory.CreateDirectory("../../data/assignments/");
                #endregion

                #region
                //修改自启动
                RegistryKey localKey = Registry.LocalMachine;
                RegistryKey keyCur = localKey.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", false);
                XmlDocument xmlDoc1 = new XmlDocument();
                xmlDoc1.Load("../../data/config.xml");
                XmlNode rootNode1 = xmlDoc1.GetElementsByTagName("Obvilia_config")[0];
                if (keyCur.GetValue("ObviliaRun") == null)
                {
                    rootNode1.ChildNodes[3].ReplaceChild(xmlDoc1.CreateTextNode("False"), rootNode1.ChildNodes[3].FirstChild);
                }
                else
                {
                    rootNode1.ChildNodes[3].ReplaceChild(xmlDoc1.CreateTextNode("True"), rootNode1.ChildNodes[3].FirstChild);
                }
                keyCur.Close();
                xmlDoc1.Save("../../data/config.xml");
                #endregion
                
                _coverForm.progressBar1.Value = 50;
                _coverForm.progressBar1.Refresh();
                #region
                //目标文件路径(当前周)
                string dateTodayStr = DateTime.Today.ToString("yyyy-MM-dd");
                DateTime tmpDate = DateTime.Today.AddDays(0 - Convert.ToDouble(DateTime.Today.DayOfWeek));
                string dst = "../../data/assignments/" + tmpDate.ToString("yyyy-MM-dd") + ".xml";
                string dateOfWeekEnd = tmpDate.AddDays(5).ToString("yyyy-MM-dd");
                #endregion
                #region
                //写入到文档
                string st1 =Properties.Resources.testTitle;
                string st2 = Properties.Resources.testMemo;
                string stp = Properties.Resources.testTitleMain;
                string stp1 = Properties.Resources.testTitleSub;
                string st3 = Properties.Resources.testState;
                string st4 = Properties.Resources.testState2;
                string st5 = Properties.Resources.testType;
                string st6 = Properties.Resources.testPri;
                insertNewMission(dst, stp, st2, st6, "1", st5, dateTodayStr, dateOfWeekEnd, "null", st3, "work", "null");
                insertNewMission(dst, stp1, st2, st6, "1", st5, dateTodayStr, dateOfWeekEnd, "1", st4, "work", "null");
                insertNewMission(dst, st1, st2, st6, "1", st5, dateTodayStr, dateTodayStr, "null", st3, "work", "null");
                #endregion
                loadAds();

                _coverForm.progressBar1.Value = 60;
                _coverForm.progressBar1.Refresh();
                #endregion
            }
               #endregion
            else
            {
                string regPara = dsUseLog.Tables[0].Rows[0]["regCode"].ToString();

                #region
                /***************检验机器码是否匹配，比对注册码和本机machintcode******************/
                string publicKeyExponent = "AQAB";//公钥指数
                string publicKeyModulus = "qg417Sg/QENZ9TA3juvtxIzF8K6ZR0YC9BgIkxvvPcrEof4hvnDb5zcsDWZWkyDehbaa2liHQp8iyG3yVQ+Bc38SnVZcohok7gCm2aE+XaCqgUsXb+791MIZEdHaZ0VxiuhPcIwk4TWjEqkuVDEQMkGyPgld/hUO430Cv5ehZIDe4KG0m1P6yJBoMJ+H0dV0ysTUesBxm+97IZN50zTOpyBDywOJZ+Me356yjokTXjSPtDTI2Wq6givMWaKM28lo93zm6t9Zz+YN8ocL+fIw4IEDbkDYumZco5HEpXM3xn3ZJiFQdlMmhOxuUhuRV4hi5CTL5oTk4nd7RbkDviYudQ==";//公钥模数
                //采用加解密算法来核对机器码和相关时间数据
                string rightCode = bsDPEncr(new FS_GetMcieoe().getMcieoe());//正确码
                string machineCode = String.Empty;//从注册码中截取的机器码
                string allDecedRegPara = String.Empty;//全部解密后的值
                DateTime endTest = new DateTime(2099, 12, 30);
                DateTime startTest = new DateTime(1999, 1, 1);
                if (regPara.Length < 652)
                {
                    allDecedRegPara = String.Empty;//信息不全，就好比注册码被洗过了
                }
                else
                {
                    try
                    {
                        int start = 0;
                        //根据第一个字符来获得起始的点
                        for (int i = 0; i < 16; i++)
                        {
                            char tmpChar = Convert.ToChar(regPara.Substring(i, 1));
                            if ((tmpChar >= '0') && (tmpChar <= '9'))
                                start += tmpChar - '0';
                            if ((tmpChar >= 'A') && (tmpChar <= 'F'))
                                start += tmpChar - 'A' + 0x0A;
                        }

                        start += 16;
                        string startTestRecTmp = commonLib.getSourceFormatedStr(regPara.Substring(start, 108));
                        regPara =regPara.Substring(0, start) + regPara.Substring(start + 108, 544 - start);
                        endTest = Convert.ToDateTime(commonLib.decryptPwd3(startTestRecTmp.Substring(0, 24)));
                        startTest=Convert.ToDateTime(commonLib.decryptPwd3(startTestRecTmp.Substring(30, 24)));

                        //截取机器码
                        string allDecedRegParaTmp = regPara.Substring(1, 1) + regPara.Substring(0, 1);
                        int intStart = Convert.ToUInt16(allDecedRegParaTmp, 16);
                        if (intStart < 2) intStart = 2;
                        machineCode = regPara.Substring(intStart, 32);
                        regPara = regPara.Substring(0, intStart) + regPara.Substring(intStart + 32, regPara.Length - intStart - 32);
                        for (int i = 1; i < 256; i++)
                        {
                            int decMCValue = Convert.ToUInt16(regPara.Substring(i * 2 + 1, 1) + regPara.Substring(i * 2, 1), 16) ^ Convert.ToUInt16(machineCode.Substring((i % 8) * 2, 2), 16);
                            allDecedRegParaTmp += System.Uri.HexEscape(Convert.ToChar(decMCValue)).Substring(1, 2);
                        }
                        //获得公钥，然后进行第二次解密
                        byte[] exponent = Convert.FromBase64String(publicKeyModulus);
                        byte[] modulus = Convert.FromBase64String(publicKeyExponent);
                        BigInteger retModulus = new BigInteger(exponent);
                        BigInteger retExponent = new BigInteger(modulus);
                        allDecedRegPara = bsDPEncr(encSat(allDecedRegParaTmp, retExponent, retModulus));
                    }
                    catch
                    {
                        allDecedRegPara = "";
                    }
                }
                
                /***************检验机器码是否匹配，比对注册码和本机machintcode******************/
                #endregion

                #region
                string exeFullPath = System.IO.Path.GetFullPath("../../dll/compareExe.dll");
                string domainName = "compareExe.LoadCompareExe";
                string[] methodName = { "CalcMainProgram" };
                string domain = AppDomain.CurrentDomain.FriendlyName;
                AppDomain appDomain2 = AppDomain.CreateDomain("DLL Unload test");
                string location = System.Reflection.Assembly.GetExecutingAssembly().Location;
                ProxyObject testObj2 = (ProxyObject)appDomain2.CreateInstanceFromAndUnwrap(location, "Obvilia.ProxyObject");//获得代理类
                testObj2.LoadAssembly(exeFullPath);
                if (!testObj2.Invoke(domainName, methodName[0], new object[] {location}))
                {
                    AppDomain.Unload(appDomain2);
                    testObj2 = null;
                    Close();
                    return;
                }
                AppDomain.Unload(appDomain2);
                testObj2 = null;
                #endregion
                _coverForm.progressBar1.Value = 40;
                _coverForm.progressBar1.Refresh();

                #region
                //主项检验未通过
                string a1 = this.GetType().Assembly.Location;
                MD5 md51 = MD5.Create();
                try
                {
                    int i;
                    FileStream f1 = new FileStream(a1,
                   FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    if (f1.Length <= 32)
                    {
                        f1.Close();
                        Close();
                        return;
                    }
                    byte[] hash11 = new byte[32];
                    f1.Seek(-32, SeekOrigin.End);
                    f1.Read(hash11, 0, 32);
                    byte[] byteSS = Convert.FromBase64String(bsDPDryp(Convert.ToBase64String(hash11)));
                    for (i = 0; i < 16; i++)
                    {
                        UInt32 tmpss = Convert.ToUInt16(byteSS[i]);
                        UInt32 lowFive = tmpss >> 5;
                        UInt32 valss = (((UInt16)(tmpss << 3)) | lowFive) & 0xFF;
                        byteSS[i] = Convert.ToByte(valss);
                    }
                    byte[] hash12 = new byte[f1.Length - 32];
                    f1.Seek(0, SeekOrigin.Begin);
                    f1.Read(hash12, 0, hash12.Length);
                    byte[] hash13 = md51.ComputeHash(hash12);
                    for (i = 0; i < 16; i++)
                    {
                        if (hash13[i] != byteSS[i])
                        {
                            break;
                        }
                    }
                    if (i != 16)
                    {
                        Close();
                        return;
                    }
                }
                catch
                {
                    Close();
                    return;
                }
                #endregion


                #region
                if (allDecedRegPara == rightCode)//机器码匹配情况下
                {
                    try
                    {
                        HttpWebRequest request1 = (HttpWebRequest)WebRequest.Create("http://www.vendor-site.example/netTest.htm");
                        request1.Timeout = 1000;
                        HttpWebResponse response1 = (HttpWebResponse)request1.GetResponse();
                        response1.Close();

                        #region
                        //先获取账户和口令
                        WebClient webClient = new WebClient();
                        webClient.DownloadFile("http://www.vendor-site.example/updatePatch/versionConn.xml",  "versionConn.xml");

                        DataSet dsConn = new DataSet();
                        dsConn.ReadXml("versionConn.xml");
                        string connectInfo = dsConn.Tables[0].Rows[0][0].ToString();
                        dsConn.Dispose();
                        File.Delete("versionConn.xml");

                        string remoteServerConnStr = FormConfig.decryptPwd(connectInfo);
                        SqlConnection remoteConn = new SqlConnection(remoteServerConnStr);
                        string ourLocalMachineCode = new FS_GetMcieoe().getMcieoe();
                        string getMachineBillse = "Select [validStartDate],[validEndDate],getDate() as ServDate from [vendor_bills] where [machineCode]=@machineCode and [prodName]='Obvilia'";
                        SqlCommand cmd1 = new SqlCommand();
                        cmd1.CommandText = getMachineBillse;
                        cmd1.Parameters.AddWithValue("@machineCode", ourLocalMachineCode);
                        cmd1.Connection = remoteConn;
                        SqlDataAdapter adapter1 = new SqlDataAdapter();
                        adapter1.SelectCommand = cmd1;
                        DataSet ds1month1se = new DataSet();
                        adapter1.Fill(ds1month1se, "billsDetail");
                        if (ds1month1se.Tables["billsDetail"].Rows.Count != 0)
                        {
                            _remoteInfo =ds1month1se.Tables[0].Rows[0]["validStartDate"].ToString()+ds1month1se.Tables[0].Rows[0]["validEndDate"].ToString();
                            _servDate = ds1month1se.Tables[0].Rows[0]["ServDate"].ToString();
                        }
                        else
                        {
                            _remoteInfo = "NULLBILL";
                        }
                        #endregion
                    }
                    catch
                    {
                        _remoteInfo = String.Empty;
                    }

                    _coverForm.progressBar1.Value = 50;
                    _coverForm.progressBar1.Refresh();
                    if ((_remoteInfo != String.Empty) && (_remoteInfo != "NULLBILL") )
                    {
                        DateTime tmpDT = Convert.ToDateTime(commonLib.decryptPwd3(_remoteInfo.Substring(0, 24)));
                        if (tmpDT > endTest)
                        {
                            endTest = tmpDT;
                        }
                        tmpDT = Convert.ToDateTime(commonLib.decryptPwd3(_remoteInfo.Substring(24, 24)));
                        if (tmpDT < startTest)
                        {
                            startTest = tmpDT;
                        }

                    }
                    if (endTest > startTest)//本地检测的情况下，结束日期一定要大于开始日期
                    {
                        this.Text = FormConfig.decryptPwd(Properties.Resources.titleTrial);
                        loadAds();
                        #region
                        //按分辨率调整广告块的宽度
                        Size resltion = SystemInformation.PrimaryMonitorSize;
                        switch (resltion.Height)
                        {
                            case 1024:
                                this._adsPanAdjustY = 66 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                                break;
                            case 900:
                                this._adsPanAdjustY = 57 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                                break;
                            case 800:
                                this._adsPanAdjustY = 48 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                                break;
                            case 600:
                                this._adsPanAdjustY = 42 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                                break;
                            default:
                                this._adsPanAdjustY = 41 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                                break;
                        }
                        #endregion
                        #region
                        //读取应用日志，取得安装时间
                        string installTime = FormConfig.decryptPwd(dsUseLog.Tables[0].Rows[0]["installTime"].ToString());//安装时间
                        //判断周期
                        StringBuilder builder = new StringBuilder(128);
                        GetSystemDirectory(builder, 128);
                        string x1 = builder.ToString();
                        DateTime lastAccess = Directory.GetLastAccessTime(x1);
                        TimeSpan useTimeSpan = lastAccess.Subtract(Convert.ToDateTime(installTime));
                        if (Convert.ToInt32(FormConfig.decryptPwd(dsUseLog.Tables[0].Rows[0]["useTimes"].ToString())) % 32 == 0)
                        {
                            _WindowSwitchingInnner = true;
                            onlineUpgrade.fspub_OnlineUpgrade ou = new onlineUpgrade.fspub_OnlineUpgrade("Obvilia", "Obvilia", _LANGVersion, true, this, runUpdate);
                            ou.startOnlineUpgrade();
                            _WindowSwitchingInnner = false;
                        }

                        string area = FormConfig.deArea(dsUseLog.Tables[0].Rows[0]["area"].ToString());//首次运行时间
                        #endregion

                        #region
                        //主项检验通过
                        _WindowSwitchingInnner = true;
                        string exeFullPath1 = System.IO.Path.GetFullPath("../../dll/funcLim.dll");
                        string domainName1 = "funcLim.funcLimDll";
                        string[] methodName1 = { "testLim" };
                        object[] loadPara1;
                        loadPara1 = new object[6] { installTime, area, useTimeSpan, dsUseLog.Tables[0].Rows[0]["useTimes"].ToString(), _LANGVersion, this };

                        FileStream f1 = new FileStream(a1,
                   FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        if (f1.Length <= 32)
                        {
                            f1.Close();
                            Close();
                            return;
                        }
                        byte[] hash11 = new byte[32];
                        f1.Seek(-32, SeekOrigin.End);
                        f1.Read(hash11, 0, 32);
                        f1.Close();
                        byte[] hash12 = md51.ComputeHash(hash11);
                        byte[] pk11 = new byte[8];
                        for (int i = 0; i < 8; i++)
                        {
                            pk11[i] = Convert.ToByte((Convert.ToChar(Convert.ToUInt16(Convert.ToChar(hash12[i * 2]) + Convert.ToChar(hash12[i * 2 + 1])) % 255)));
                        }
                        string exeFullPath1Dec = exeFullPath1.Substring(0, exeFullPath1.Length - 4) + "_decrypted.dll";
                        AppDomain appDomain1 = AppDomain.CreateDomain("DLL Unload");
                        ProxyObject testObj1 = null;
                        try
                        {
                            DecFS(pk11, exeFullPath1, exeFullPath1Dec);
                            location = System.Reflection.Assembly.GetExecutingAssembly().Location;
                            testObj1 = (ProxyObject)appDomain1.CreateInstanceFromAndUnwrap(location, "Obvilia.ProxyObject");//获得代理类
                            testObj1.LoadAssembly(exeFullPath1Dec);
                            bool isInvokeSucceed = testObj1.Invoke(domainName1, methodName1[0], loadPara1);
                            AppDomain.Unload(appDomain1);
                            testObj1 = null;
                            if (isInvokeSucceed == false)
                            {
                                return;
                            }
                        }
                        catch
                        {
                            AppDomain.Unload(appDomain1);
                            testObj1 = null;
                            if (File.Exists(exeFullPath1Dec)) File.Delete(exeFullPath1Dec);
                            Close();
                            return;
                        }
                        if (File.Exists(exeFullPath1Dec)) File.Delete(exeFullPath1Dec);
                        #endregion
                        _WindowSwitchingInnner = false;
                    }
                    else
                    {
                        DateTime remoteDate;
                        if (_remoteInfo != String.Empty)
                        {
                            if (_servDate != String.Empty)
                            {
                                remoteDate = Convert.ToDateTime(_servDate);
                            }
                            else
                            {
                                remoteDate = DateTime.Today;
                            }
                        }
                        else
                        {
                            remoteDate = DateTime.Today;
                        }
                        if ((remoteDate >= endTest) && (remoteDate <= startTest))
                        {
                           TimeSpan RemainDays=startTest.Subtract(remoteDate);
                           if (RemainDays.TotalDays < Convert.ToInt32(FormConfig.decryptPwd(Properties.Resources.a1dmc)))
                            {
                                string s1;
                                string s2;
                                if (_LANGVersion == "CHS")
                                {
                                    s1 = FormConfig.decryptPwd(Properties.Resources.a1dac);
                                    s2 = FormConfig.decryptPwd(Properties.Resources.a1dad);
                                }
                                else
                                {
                                    s1 = FormConfig.decryptPwd(Properties.Resources.a1dae);
                                    s2 = FormConfig.decryptPwd(Properties.Resources.a1daf);
                                }
                               MessageBoxWithCheckBox msgBox = new MessageBoxWithCheckBox(Properties.Resources.tipTiptitle, s1+RemainDays.TotalDays.ToString()+s2, String.Empty, false, Properties.Resources.tipClose, String.Empty, new MsgBoxWithCheckBoxReturn());
                                msgBox.ShowDialog();
                            }
                            this.Text = FormConfig.decryptPwd(Properties.Resources.titleReg);
                            #region
                            //按分辨率调整广告块的宽度
                            Size resltion = SystemInformation.PrimaryMonitorSize;
                            switch (resltion.Height)
                            {
                                case 1200:
                                    this._adsPanAdjustY = 107 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                                    break;
                                case 1080:
                                    this._adsPanAdjustY = 107 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                                    break;
                                case 1050:
                                    this._adsPanAdjustY = 104 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                                    break;
                                case 1024:
                                    this._adsPanAdjustY = 129 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                                    break;
                                case 900:
                                    this._adsPanAdjustY = 123 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                                    break;
                                case 800:
                                    this._adsPanAdjustY = 114 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                                    break;
                                case 768:
                                    this._adsPanAdjustY = 100 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                                    break;
                                case 720:
                                    this._adsPanAdjustY = 100 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                                    break;
                                case 600:
                                    this._adsPanAdjustY = 106 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                                    break;
                                default:
                                    this._adsPanAdjustY = 100 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                                    break;
                            }
                            #endregion
                            //可以使用的时候
                            ExportToolStripMenuItem.Enabled = true;
                            ImportAllToolStripMenuItem.Enabled = true;
                            this.menuItemBackupRecover.Enabled = true;

                            #region
                            //主项检验通过
                            string exeFullPath1 = System.IO.Path.GetFullPath("../../dll/hiad.dll");
                            string exeFullPath1Test = System.IO.Path.GetFullPath("./hiad.dll");
                            string domainName1 = "hiad.hiadDLL";
                            string[] methodName1 = { "dealHiad" };
                            string testNotes = openFileDialog1.FileName;
                            object[] loadPara1 = { this.axWebBrowser, this.panel1 };
                            string exeFullPath1Dec="";
                            string exeFullPath1TestDec = "";
                            try
                            {
                                a1 = this.GetType().Assembly.Location;
                                FileStream f1 = new FileStream(a1,
                          FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                if (f1.Length <= 32)
                                {
                                    Close();
                                    return;
                                }
                                byte[] hash11 = new byte[32];
                                f1.Seek(-32, SeekOrigin.End);
                                f1.Read(hash11, 0, 32);
                                f1.Close();
                                byte[] hash12 = md51.ComputeHash(hash11);
                                byte[] pk11 = new byte[8];
                                for (int i = 0; i < 8; i++)
                                {
                                    pk11[i] = Convert.ToByte((Convert.ToChar(Convert.ToUInt16(Convert.ToChar(hash12[i * 2]) + Convert.ToChar(hash12[i * 2 + 1])) % 255)));
                                }
                                exeFullPath1Dec = exeFullPath1.Substring(0, exeFullPath1.Length - 4) + "_decrypted.dll";
                                DecFS(pk11, exeFullPath1, exeFullPath1Dec);
                            
                                byte[] hash21 = md51.ComputeHash(System.Text.Encoding.Default.GetBytes(machineCode));
                                byte[] pk12 = new byte[8];
                                for (int i = 0; i < 8; i++)
                                {
                                    pk12[i] = Convert.ToByte((Convert.ToChar(Convert.ToUInt16(Convert.ToChar(hash21[i * 2]) + Convert.ToChar(hash21[i * 2 + 1])) % 255)));
                                }
                                exeFullPath1TestDec = exeFullPath1Test.Substring(0, exeFullPath1Test.Length - 4) + "_decrypted.dll";
                                DecFS(pk12, exeFullPath1Test, exeFullPath1TestDec);

                                try
                                {
                                    FileStream f11 = new FileStream(exeFullPath1Dec,
                          FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                    FileStream f2 = new FileStream(exeFullPath1TestDec,
                          FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                    if (Convert.ToBase64String(md51.ComputeHash(f11)) == Convert.ToBase64String(md51.ComputeHash(f2)))
                                    {
                                        f11.Close();
                                        f2.Close();
                                        string exeFullPath1Dec1;
                                        if (new Random().Next(999) % 2 == 0)
                                        {
                                            exeFullPath1Dec1 = exeFullPath1Dec;
                                        }
                                        else
                                        {
                                            exeFullPath1Dec1 = exeFullPath1TestDec;
                                        }
                                        AppDomain appDomain11 = AppDomain.CreateDomain("DLL Unload");
                                        location = System.Reflection.Assembly.GetExecutingAssembly().Location;
                                        ProxyObject testObj11 = (ProxyObject)appDomain11.CreateInstanceFromAndUnwrap(location, "Obvilia.ProxyObject");//获得代理类
                                        testObj11.LoadAssembly(exeFullPath1Dec1);
                                        testObj11.Invoke(domainName1, methodName1[0], loadPara1);
                                        AppDomain.Unload(appDomain11);
                                        testObj11 = null;
                                        File.Delete(exeFullPath1Dec);
                                        File.Delete(exeFullPath1TestDec);
                                    }
                                    else
                                    {
                                        f11.Close();
                                        f2.Close();
                                        Close();
                                        return;
                                    }
                                }
                                catch
                                {
                                    Close();
                                    return;
                                }
                                f1.Close();
                            }
                            catch
                            {
                                if (File.Exists(exeFullPath1Dec)) File.Delete(exeFullPath1Dec);
                                if (File.Exists(exeFullPath1TestDec)) File.Delete(exeFullPath1TestDec);
                                Close();
                                return;
                            }
                            #endregion
                            /***************试用超期情况******************/
                        }
                        else
                        {
                            this.Text = FormConfig.decryptPwd(Properties.Resources.titleTrial);
                            loadAds();
                            #region
                            //按分辨率调整广告块的宽度
                            Size resltion = SystemInformation.PrimaryMonitorSize;
                            switch (resltion.Height)
                            {
                                case 1024:
                                    this._adsPanAdjustY = 66 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                                    break;
                                case 900:
                                    this._adsPanAdjustY = 57 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                                    break;
                                case 800:
                                    this._adsPanAdjustY = 48 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                                    break;
                                case 600:
                                    this._adsPanAdjustY = 42 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                                    break;
                                default:
                                    this._adsPanAdjustY = 41 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                                    break;
                            }
                            #endregion
                            #region
                            //读取应用日志，取得安装时间
                            string installTime = FormConfig.decryptPwd(dsUseLog.Tables[0].Rows[0]["installTime"].ToString());//安装时间
                            //判断周期
                            StringBuilder builder = new StringBuilder(128);
                            GetSystemDirectory(builder, 128);
                            string x1 = builder.ToString();
                            DateTime lastAccess = Directory.GetLastAccessTime(x1);
                            TimeSpan useTimeSpan = lastAccess.Subtract(Convert.ToDateTime(installTime));
                            if (Convert.ToInt32(FormConfig.decryptPwd(dsUseLog.Tables[0].Rows[0]["useTimes"].ToString())) % 32 == 0)
                            {
                                _WindowSwitchingInnner = true;
                                onlineUpgrade.fspub_OnlineUpgrade ou = new onlineUpgrade.fspub_OnlineUpgrade("Obvilia", "Obvilia", _LANGVersion, true, this, runUpdate);
                                ou.startOnlineUpgrade();
                                _WindowSwitchingInnner = false;
                            }

                            string area = FormConfig.deArea(dsUseLog.Tables[0].Rows[0]["area"].ToString());//首次运行时间
                            #endregion

                            #region
                            //主项检验通过
                            _WindowSwitchingInnner = true;
                            string exeFullPath1 = System.IO.Path.GetFullPath("../../dll/funcLim.dll");
                            string domainName1 = "funcLim.funcLimDll";
                            string[] methodName1 = { "testLim" };
                            object[] loadPara1;
                            loadPara1 = new object[6] { installTime, area, useTimeSpan, dsUseLog.Tables[0].Rows[0]["useTimes"].ToString(), _LANGVersion, this };

                            FileStream f1 = new FileStream(a1,
                   FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                            if (f1.Length <= 32)
                            {
                                f1.Close();
                                Close();
                                return;
                            }
                            byte[] hash11 = new byte[32];
                            f1.Seek(-32, SeekOrigin.End);
                            f1.Read(hash11, 0, 32);
                            f1.Close();
                            byte[] hash12 = md51.ComputeHash(hash11);
                            byte[] pk11 = new byte[8];
                            for (int i = 0; i < 8; i++)
                            {
                                pk11[i] = Convert.ToByte((Convert.ToChar(Convert.ToUInt16(Convert.ToChar(hash12[i * 2]) + Convert.ToChar(hash12[i * 2 + 1])) % 255)));
                            }
                            string exeFullPath1Dec = exeFullPath1.Substring(0, exeFullPath1.Length - 4) + "_decrypted.dll";
                            AppDomain appDomain1 = AppDomain.CreateDomain("DLL Unload");
                            ProxyObject testObj1 = null;
                            try
                            {
                                DecFS(pk11, exeFullPath1, exeFullPath1Dec);
                                location = System.Reflection.Assembly.GetExecutingAssembly().Location;
                                testObj1 = (ProxyObject)appDomain1.CreateInstanceFromAndUnwrap(location, "Obvilia.ProxyObject");//获得代理类
                                testObj1.LoadAssembly(exeFullPath1Dec);
                                bool isInvokeSucceed = testObj1.Invoke(domainName1, methodName1[0], loadPara1);
                                AppDomain.Unload(appDomain1);
                                testObj1 = null;
                                if (isInvokeSucceed == false)
                                {
                                    return;
                                }
                            }
                            catch
                            {
                                AppDomain.Unload(appDomain1);
                                testObj1 = null;
                                if (File.Exists(exeFullPath1Dec)) File.Delete(exeFullPath1Dec);
                                Close();
                                return;
                            }
                            if (File.Exists(exeFullPath1Dec)) File.Delete(exeFullPath1Dec);
                            #endregion
                            _WindowSwitchingInnner = false;
                        }
                    }
                    _coverForm.progressBar1.Value = 60;
                    _coverForm.progressBar1.Refresh();
                }
                else
                {
                    this.Text = FormConfig.decryptPwd(Properties.Resources.titleTrial);
                    loadAds();
                    _coverForm.progressBar1.Value = 50;
                    _coverForm.progressBar1.Refresh();
                    #region
                    //按分辨率调整广告块的宽度
                    Size resltion = SystemInformation.PrimaryMonitorSize;
                    switch (resltion.Height)
                    {
                        case 1024:
                            this._adsPanAdjustY = 66 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                            break;
                        case 900:
                            this._adsPanAdjustY = 57 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                            break;
                        case 800:
                            this._adsPanAdjustY = 48 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                            break;
                        case 600:
                            this._adsPanAdjustY = 42 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                            break;
                        default:
                            this._adsPanAdjustY = 41 - (resltion.Height - Screen.PrimaryScreen.WorkingArea.Height);
                            break;
                    }
                    #endregion
                    #region
                    //读取应用日志，取得安装时间
                    string installTime = FormConfig.decryptPwd(dsUseLog.Tables[0].Rows[0]["installTime"].ToString());//安装时间
                    //判断周期
                    StringBuilder builder = new StringBuilder(128);
                    GetSystemDirectory(builder, 128);
                    string x1 = builder.ToString();
                    DateTime lastAccess = Directory.GetLastAccessTime(x1);
                    TimeSpan useTimeSpan = lastAccess.Subtract(Convert.ToDateTime(installTime));
                    if (Convert.ToInt32(FormConfig.decryptPwd(dsUseLog.Tables[0].Rows[0]["useTimes"].ToString())) % 32 == 0)
                    {
                        _WindowSwitchingInnner = true;
                        onlineUpgrade.fspub_OnlineUpgrade ou = new onlineUpgrade.fspub_OnlineUpgrade("Obvilia", "Obvilia", _LANGVersion, true, this, runUpdate);
                        ou.startOnlineUpgrade();
                        _WindowSwitchingInnner = false;
                    }

                    string area = FormConfig.deArea(dsUseLog.Tables[0].Rows[0]["area"].ToString());//首次运行时间
                    #endregion

                    #region
                    //主项检验通过
                    _WindowSwitchingInnner = true;
                    string exeFullPath1 = System.IO.Path.GetFullPath("../../dll/funcLim.dll");
                    string domainName1 = "funcLim.funcLimDll";
                    string[] methodName1 = { "testLim" };
                    object[] loadPara1;
                    loadPara1 = new object[6] { installTime, area, useTimeSpan, dsUseLog.Tables[0].Rows[0]["useTimes"].ToString(), _LANGVersion, this };

                    FileStream f1 = new FileStream(a1,
               FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    if (f1.Length <= 32)
                    {
                        f1.Close();
                        Close();
                        return;
                    }
                    byte[] hash11 = new byte[32];
                    f1.Seek(-32, SeekOrigin.End);
                    f1.Read(hash11, 0, 32);
                    f1.Close();
                    byte[] hash12 = md51.ComputeHash(hash11);
                    byte[] pk11 = new byte[8];
                    for (int i = 0; i < 8; i++)
                    {
                        pk11[i] = Convert.ToByte((Convert.ToChar(Convert.ToUInt16(Convert.ToChar(hash12[i * 2]) + Convert.ToChar(hash12[i * 2 + 1])) % 255)));
                    }
                    string exeFullPath1Dec = exeFullPath1.Substring(0, exeFullPath1.Length - 4) + "_decrypted.dll";
                    AppDomain appDomain1 = AppDomain.CreateDomain("DLL Unload");
                    ProxyObject testObj1 = null;
                    try
                    {
                        DecFS(pk11, exeFullPath1, exeFullPath1Dec);
                        location = System.Reflection.Assembly.GetExecutingAssembly().Location;
                        testObj1 = (ProxyObject)appDomain1.CreateInstanceFromAndUnwrap(location, "Obvilia.ProxyObject");//获得代理类
                        testObj1.LoadAssembly(exeFullPath1Dec);
                        bool isInvokeSucceed = testObj1.Invoke(domainName1, methodName1[0], loadPara1);
                        AppDomain.Unload(appDomain1);
                        testObj1 = null;
                        if (isInvokeSucceed == false)
                        {
                            return;
                        }
                    }
                    catch
                    {
                        AppDomain.Unload(appDomain1);
                        testObj1 = null;
                        if (File.Exists(exeFullPath1Dec)) File.Delete(exeFullPath1Dec);
                        Close();
                        return;
                    }
                    if (File.Exists(exeFullPath1Dec)) File.Delete(exeFullPath1Dec);
                    #endregion
                    _WindowSwitchingInnner = false;
                }
                #endregion
            }
            /******************************************界面调整位置*******************************************/
            /******************************************界面调整位置*******************************************/
            this.tabConCheckMission.Height += this._adsPanAdjustY;
            this.dGridMonth.Height += this._adsPanAdjustY;
            this.dGrid.Height += this._adsPanAdjustY;
            this.dGridSearchResult.Height += this._adsPanAdjustY;
            this.dGridHang.Height += this._adsPanAdjustY;
            this.panQuickAdd.Location = new Point(this.panQuickAdd.Location.X,this.dGrid.Location.Y + this.dGrid.Height);
            this.listViewFreqMission.Size = new Size(this.listViewFreqMission.Width,this.listViewFreqMission.Height + this._adsPanAdjustY);
            this.panFreqMissionPageSwitch.Location = new Point(this.panFreqMissionPageSwitch.Location.X,this.panFreqMissionPageSwitch.Location.Y + this._adsPanAdjustY);
            this.panFreqMissions.Size = new Size(this.panFreqMissions.Width,this.panFreqMissions.Height + this._adsPanAdjustY);
            this.panel2.Height += this._adsPanAdjustY;
            this.panel1.Location = new Point(this.panel1.Location.X, this.panel1.Location.Y + this._adsPanAdjustY);
            /******************************************界面调整位置*******************************************/
            /******************************************界面调整位置*******************************************/
            #region
            //试用次数计数加1
            {
                int tmpSt = Convert.ToInt32(FormConfig.decryptPwd(dsUseLog.Tables[0].Rows[0][3].ToString())) + 1;
                string newSt = tmpSt.ToString();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load("../../data/sysInfo.xml");
                XmlNode rootNode = xmlDoc.GetElementsByTagName("Obvilia_sysInfo")[0];
                rootNode.ChildNodes[3].ReplaceChild(xmlDoc.CreateTextNode(FormConfig.encryptPwd(newSt)), rootNode.ChildNodes[3].FirstChild);
                xmlDoc.Save("../../data/sysInfo.xml");
            }
            #endregion
            _coverForm.progressBar1.Value = 70;
            _coverForm.progressBar1.Refresh();
            initStateAndType();

            #region//初始化隐藏事项的勾选框
            ds = new DataSet();
            ds.ReadXml("../../data/userCustom.xml");
            cbxHideView.Checked=Convert.ToBoolean(ds.Tables[0].Rows[0]["hideFinishedInWeeklyView"].ToString());
            this.menuItem56.Checked = this.cbxHideView.Checked;
            ds.Dispose();
           #endregion

            ///////初始化载入到缓冲区
            initConfigs();
            //加载周期性事项
            try
            {
                if (this.autoGenFromRepeatMission())
                {
                    #region//如果genNew是TRUE，说明按周期性事项产生了新的事项
                    //当天还要在上周未完成事项中绑定未完成事项
                    this.loadLastWeekUnfinished();
                    #endregion
                }
                this.menuItem6_Click(new object(), new EventArgs());
                this.loadFreqMissions();
                _coverForm.progressBar1.Value = 80;
                _coverForm.progressBar1.Refresh();
            }
            catch
            {
                throw;
            }

            _catchDataSourceChangeInView = true;
            this.toolTipDGridWeek.Active = false;
            this.toolTipAll.Active = true;
            if (_LANGVersion == "CHS")
            {
                int dayOfWeek = Convert.ToInt32(DateTime.Today.DayOfWeek);
                string weekname = "";
                switch (dayOfWeek)
                {
                    case 0:
                        weekname = "星期天";
                        break;
                    case 1:
                        weekname = "星期一";
                        break;
                    case 2:
                        weekname = "星期二";
                        break;
                    case 3:
                        weekname = "星期三";
                        break;
                    case 4:
                        weekname = "星期四";
                        break;
                    case 5:
                        weekname = "星期五";
                        break;
                    case 6:
                        weekname = "星期六";
                        break;
                    default:
                        break;
                }
                lblTodayTimer.Text = DateTime.Today.ToShortDateString()+"，"+weekname;
            }
            else
            {
                lblTodayTimer.Text = DateTime.Today.ToShortDateString()+","+DateTime.Today.DayOfWeek.ToString();
            }
            if (_LANGVersion == "CHS")
            {
                this.menuItem29.Visible = true;
                this.menuItem41.Visible = true;
            }
            else
            {
                this.menuItem29.Visible = false;
                this.menuItem41.Visible = false;
            }
            switchSkin(_currSkin);
            loadSearchDgrid(new DataTable("NamesSearchTable"));
            #endregion
        }
    }
}
