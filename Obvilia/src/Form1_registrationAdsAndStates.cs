/*
 * Shows the registration status dialog, opens the help, about and advice windows, runs the
 * embedded ad browser, and writes edits in the mission grids back to the mission XML files. The
 * registration check reads a code from sysInfo.xml and cuts two embedded blocks out of it. It
 * rebuilds a hex string from what remains and compares its encoded transform with an encoded
 * machine value, then narrows the licensed dates with server values before picking a message for
 * FormGeg. Ads load after a background connectivity probe whose callback drives axWebBrowser on
 * the UI thread; the browser event handlers share adsLoaded and lastUrl so that later link clicks
 * go to the default browser. The two RowChanged handlers rely on _catchDataSourceChangeInView and
 * detach themselves while they copy a finished or cancelled state down to child rows, so those
 * writes don't re-enter them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Media;
using System.Net;
using System.Management;
using Obvilia.Properties;

namespace Obvilia
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Builds the message and end date passed to FormGeg. It checks the stored regCode against
        /// an encoded value from FS_GetMcieoe, narrows the licensed date range with _remoteInfo,
        /// and places today's date against that range. If FormGeg returns button 1 and the
        /// follow-up box returns button 2, _Restart is set and the form closes.
        /// </summary>
        private void menuItem23_Click(object sender, System.EventArgs e)
        {
            string GegCode;
            DataSet confDs = new DataSet();
            // The relative path resolves against the working directory, and regCode is read from
            // the first row of the first table.
            confDs.ReadXml("../../data/sysInfo.xml");

            string Code = confDs.Tables[0].Rows[0]["regCode"].ToString();


            string Exponent = "AQAB";
            string Modulus = "qg417Sg/QENZ9TA3juvtxIzF8K6ZR0YC9BgIkxvvPcrEof4hvnDb5zcsDWZWkyDehbaa2liHQp8iyG3yVQ+Bc38SnVZcohok7gCm2aE+XaCqgUsXb+791MIZEdHaZ0VxiuhPcIwk4TWjEqkuVDEQMkGyPgld/hUO430Cv5ehZIDe4KG0m1P6yJBoMJ+H0dV0ysTUesBxm+97IZN50zTOpyBDywOJZ+Me356yjokTXjSPtDTI2Wq6givMWaKM28lo93zm6t9Zz+YN8ocL+fIw4IEDbkDYumZco5HEpXM3xn3ZJiFQdlMmhOxuUhuRV4hi5CTL5oTk4nd7RbkDviYudQ==";

            // mc is the value that calcMc must equal for the registered branch below; both pass
            // through bsDPEncr, so the comparison is between values in the same encoding.
            string mc = bsDPEncr(new FS_GetMcieoe().getMcieoe());
            string calcMc;
            // These defaults put start after end, so the range stays inverted until both dates are
            // parsed out of the code.
            DateTime start = new System.DateTime(2099, 12, 30);
            DateTime end = new System.DateTime(1999, 01, 01);

            #region 购买状态检查
            // The slicing below assumes a length of 652. A shorter code skips all parsing and
            // leaves calcMc empty, and characters past position 651 are dropped when the date
            // block is cut out.
            if (Code.Length < 652)
            {
                calcMc = "";
            }
            else
            {
                try
                {
                    // Offset is the sum of the hex digit values of the first 16 characters;
                    // characters that are not hex digits add nothing. For example, fifteen '0's
                    // then '3' give 3, and after the +16 the offset is 19. The result runs from 16
                    // to 256, so the date block always starts after the 16 header characters.
                    int Offset = 0;
                    for (int i = 0; i < 16; i += 1)
                    {
                        char tempChar = Convert.ToChar(Code.Substring(i, 1));
                        // Subtracting 48 maps '0'..'9' to 0..9.
                        if (tempChar >= '0' && tempChar <= '9')
                            Offset = Offset + tempChar - 48;
                        // Subtracting 65 and adding 10 maps 'A'..'F' to 10..15; lowercase letters
                        // are not counted.
                        if (tempChar >= 'A' && tempChar <= 'F')
                            Offset = Offset + tempChar - 65 + 10;
                    }
                    Offset += 16;
                    {
                        // The 9 * 12 = 108 characters at Offset form the date block, which is
                        // reformatted by getSourceFormatedStr before it is sliced.
                        string dateBlock1 = commonLib.getSourceFormatedStr(Code.Substring(Offset, 9 * 12));
                        // Removes the date block and keeps exactly 652 − 108 = 544 characters: the
                        // Offset characters before the block and the 652 − 108 − Offset characters
                        // after it. With Offset 19, positions 0..18 and 127..651 remain.
                        Code = Code.Substring(0, Offset) + Code.Substring(Offset + 9 * 12, 652 - 9 * 12 - Offset);

                        // Two 24-character encrypted fields sit at positions 0 and 30; characters
                        // 24 to 29 are skipped.
                        string start_date = dateBlock1.Substring(0, 24);
                        string end_date = dateBlock1.Substring(30, 24);

                        // Convert.ToDateTime throws on text it cannot parse, which sends control
                        // to the catch below with an empty calcMc.
                        start = Convert.ToDateTime(commonLib.decryptPwd3(start_date));
                        end = Convert.ToDateTime(commonLib.decryptPwd3(end_date));
                    }

                    // 插入 2 到 offset-1 位置的信息
                    {
                        // The first two characters are read in swapped order as one hex byte; for
                        // example, a code starting "A3" gives "3A", which is 58. temp2 also starts
                        // the rebuilt hex string, so that string begins with these two swapped
                        // characters.
                        string temp2 = Code.Substring(1, 1) + Code.Substring(0, 1);
                        int Offset2 = Convert.ToUInt16(temp2, 16);
                        // Clamping to 2 keeps the 32-character key block clear of the two header
                        // characters. The largest value, "FF" = 255, still ends at 287, inside the
                        // 544 remaining characters.
                        if (Offset2 < 2)
                            Offset2 = 2;

                        // OffsetValHolder takes the 32-character key block, and removing it leaves
                        // Code at 512 characters, which is 256 hex pairs.
                        string OffsetValHolder = Code.Substring(Offset2, 32);
                        Code = Code.Substring(0, Offset2) + Code.Substring(Offset2 + 32, Code.Length - Offset2 - 32);
                        // 跳开最先的那 2 位值 + 异或用值后面的 32 位 + Float数Offset的安全偏移 = 34 + 32
                        for (int i = 1; i < 256; i++)
                        {
                            // The loop runs over pairs 1 to 255, because pair 0 is already in
                            // temp2. Each pair is read in swapped order (character 2i+1, then 2i)
                            // and XORed with key byte i % 8. Only the key offsets 0, 2, …, 14 are
                            // used, so the first 16 of the 32 key characters repeat every 8 pairs.
                            // At i = 255 the loop reads positions 510 and 511, the last two
                            // characters.
                            uint Char1 = Convert.ToUInt16(Code.Substring(i * 2 + 1, 1) + Code.Substring(i * 2, 1), 16);
                            uint kValChar1 = Convert.ToUInt16(OffsetValHolder.Substring((i % 8) * 2, 2), 16);
                            // The XOR of two byte values stays within 0..255, so HexEscape returns
                            // "%XX", and Substring(1, 2) keeps the two uppercase hex digits. temp2
                            // grows by 2 characters per pass and ends at 512 characters.
                            temp2 += Uri.HexEscape(Convert.ToChar(Char1 ^ kValChar1)).ToString().Substring(1, 2);
                        }

                        // Exponent and Modulus are base64 decoded into byte arrays and turned into
                        // the BigInteger values x and z, which encSat takes together with temp2.
                        byte[] exponentByte = Convert.FromBase64String(Exponent);
                        byte[] modulusByte = Convert.FromBase64String(Modulus);

                        BigInteger x = new BigInteger(exponentByte);
                        BigInteger z = new BigInteger(modulusByte);

                        // bsDPEncr brings the encSat result into the same form as mc, so the two
                        // can be compared as strings.
                        calcMc = bsDPEncr(encSat(temp2, x, z));
                    }
                }
                catch
                {
                    // Any out-of-range substring, bad hex or unparsable date ends here. start and
                    // end may already hold parsed dates, but the mismatch branch does not use them
                    // whenever mc is non-empty.
                    calcMc = "";
                }
            }
            #endregion

            // _remoteInfo
            string tempEnd = string.Empty;
            // The mismatch branch picks GegCode by language and passes an empty end date to
            // FormGeg.
            if (mc != calcMc)
            {
                if (_LANGVersion == "CHS")
                    GegCode = commonLib.decryptPwd3("4Y8kiycKK/XnW5FONtQoCQ==");
                else
                    GegCode = commonLib.decryptPwd3("");
                tempEnd = string.Empty;
            }
            else
            {
                #region 合并服务器信息
                // _remoteInfo holds two 24-character encrypted dates. The later start and the
                // earlier end are kept, so the result is the overlap: local 2020-01-01..2021-01-01
                // with remote 2020-06-01..2022-01-01 gives 2020-06-01..2021-01-01. Empty and
                // "NULLBILL" values skip the merge.
                if (_remoteInfo != string.Empty && _remoteInfo != "NULLBILL")
                {
                    DateTime _start = Convert.ToDateTime(commonLib.decryptPwd3(_remoteInfo.Substring(0, 24)));
                    if (_start > start)
                        start = _start;

                    _start = Convert.ToDateTime(commonLib.decryptPwd3(_remoteInfo.Substring(24, 24)));
                    if (_start < end)
                        end = _start;
                }
                #endregion

                DateTime today;
                // The server date is used whenever _remoteInfo is non-empty (including "NULLBILL")
                // and _servDate is set; otherwise the local clock is used.
                if (_remoteInfo != string.Empty)
                {
                    if (_servDate != string.Empty)
                        today = Convert.ToDateTime(_servDate);
                    else
                        today = System.DateTime.Today;
                }
                else
                    today = System.DateTime.Today;

                // An inverted range gets the same empty end date as a code mismatch.
                if (start > end)
                {
                    if (_LANGVersion == "CHS")
                        GegCode = commonLib.decryptPwd3("4Y8kiycKK/XnW5FONtQoCQ==");
                    else
                        GegCode = commonLib.decryptPwd3("");
                    tempEnd = string.Empty;
                }
                else if (today < start || today > end)
                {
                    // Dates outside the range land here. Both bounds are inclusive because of the
                    // strict < and > tests, and the end date is still shown.
                    if (_LANGVersion == "CHS")
                        GegCode = commonLib.decryptPwd3("");
                    else
                        GegCode = commonLib.decryptPwd3("UbDodoosLOEcblo7KWCkZA==");

                    tempEnd = end.ToShortDateString();
                }
                else
                {
                    // Today is within the range, so the end date is passed along with the in-range
                    // message.
                    if (_LANGVersion == "CHS")
                        GegCode = commonLib.decryptPwd3("");
                    else
                        GegCode = commonLib.decryptPwd3("ZRvloJTwGPZtu2T4QZEGAg==");

                    tempEnd = end.ToShortDateString();
                }
            }

            // The flag is set while the dialogs are open, and FormGeg reports which button was
            // clicked through p2.clickedBtn.
            _WindowSwitchingInnner = true;
            MsgBoxWithCheckBoxReturn p2 = new MsgBoxWithCheckBoxReturn();
            new FormGeg(_LANGVersion, GegCode, tempEnd, p2).ShowDialog();
            if (p2.clickedBtn == 1)
            {
                MsgBoxWithCheckBoxReturn p = new MsgBoxWithCheckBoxReturn();
                // The resource texts pass through FormConfig.decryptPwd before display; the title
                // is passed unchanged.
                new MessageBoxWithCheckBox(Resources.tipTiptitle, FormConfig.decryptPwd(Resources.tipGegDone), string.Empty, false, FormConfig.decryptPwd(Resources.tipGegBtn1), FormConfig.decryptPwd(Resources.tipGegBtn2), p).ShowDialog();
                if (p.clickedBtn == 2)
                    _Restart = true;
                _WindowSwitchingInnner = false;

                // The form closes whenever _Restart is true at this point, including when it was
                // already set before this dialog.
                if (_Restart)
                    this.Close();
            }
        }
		
		private void menuItem24_Click(object sender, System.EventArgs e)
		{
			// Only "EN" gets the English page; any other language value, "CHS" included, opens the
			// other page.
			if (_LANGVersion == "EN")
				commonLib.visitHypelinkWithDefaultBrowser("http://www.vendor.example");
			else
				commonLib.visitHypelinkWithDefaultBrowser("http://www.vendor.example/chs/index.aspx");
		}

        private void menuItem22_Click(object sender, System.EventArgs e)
        {
            _WindowSwitchingInnner = true;
            // AboutBox is modeless, so Show returns at once and the flag is cleared while the box
            // is still open.
            new AboutBox().Show();
            _WindowSwitchingInnner = false;
        }

        private void menuItem26_Click(object sender, System.EventArgs e)
        {
            _WindowSwitchingInnner = true;
            // ShowDialog is modal, so the flag stays set until the advice form closes.
            new FormAdvice().ShowDialog();
            _WindowSwitchingInnner = false;
        }

        #region Ad Section

        private void loadAds()
        {
            // BeginInvoke runs ieConnected on a thread-pool thread and calls ACTest when it
            // finishes; loadAds returns at once and passes no state object.
            new DeleTestConnection(ieConnected).BeginInvoke(new AsyncCallback(ACTest), null);
        }

        /// <summary>
        /// Probes connectivity with a request for a test page. GetResponse throws both for network
        /// failures and for non-success status codes, and every exception becomes false. Closing
        /// the response releases the connection.
        /// </summary>
        private bool ieConnected()
        {
            bool ret;
            HttpWebResponse rep;

            try
            {
                HttpWebRequest req;
                req = (HttpWebRequest)WebRequest.Create(@"http://www.vendor.example/netTest.htm");
                rep = (HttpWebResponse)req.GetResponse();
                rep.Close();
                ret = true;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }


        private void ACTest(IAsyncResult result)
        {
            // This completion callback runs on a pool thread. The delegate recovered from
            // AsyncResult is the one that started the call, and its EndInvoke collects
            // ieConnected's result.
            DeleTestConnection dele = (DeleTestConnection)((AsyncResult)result).AsyncDelegate;

            bool connected = dele.EndInvoke(result);
            string url="";
            object nul = null;
            if (connected)
            {
                // Next(0, 1000) returns 0..999, so after % 3, 334 values map to 0 and 333 each map
                // to 1 and 2.
                int i = new Random().Next(0, 1000) % 3;

                #region controlPanel width change
                // The panel width picks the page size. For CHS, a width below 1175 gives the 800
                // page, above 1645 gives the 1700 page, and anything else gives the 1200 page. For
                // example, 1400 with i = 0 gives ad1-1200-CHS; the widths 1175 and 1645 both get
                // 1200.
                int width = panel1.Width;              
                if (_LANGVersion == "CHS")
                {
                    switch (i)
                    {
                        case 0: 
                            if (width < 1175)
                                url = @"http://www.vendor.example/ads/obvilia/ad1-800-CHS.htm";
                            else if (width > 1645)
                                url = @"http://www.vendor.example/ads/obvilia/ad1-1700-CHS.htm";
                            else
                                url = @"http://www.vendor.example/ads/obvilia/ad1-1200-CHS.htm";
                            break;
                        case 1: 
                            if (width < 1175)
                                url = @"http://www.vendor.example/ads/obvilia/ad2-800-CHS.htm";
                            else if (width > 1645)
                                url = @"http://www.vendor.example/ads/obvilia/ad2-1700-CHS.htm";
                            else
                                url = @"http://www.vendor.example/ads/obvilia/ad2-1200-CHS.htm";
                            break;
                        case 2: 
                            if (width < 1175)
                                url = @"http://www.vendor.example/ads/obvilia/ad3-800-CHS.htm";
                            else if (width > 1645)
                                url = @"http://www.vendor.example/ads/obvilia/ad3-1700-CHS.htm";
                            else
                                url = @"http://www.vendor.example/ads/obvilia/ad3-1200-CHS.htm";
                            break;
                    }
                }
                else
                {
                    // Other languages use the cutoffs 1160 and 1625, so a width of 1630 gets the
                    // 1700 page here but the 1200 page under CHS.
                    switch (i)
                {
                    case 0:
                        if (width < 1160)
                            url = @"http://www.vendor.example/ads/obvilia/ad1-800.htm";
                        else if (width > 1625)
                            url = @"http://www.vendor.example/ads/obvilia/ad1-1700.htm";
                        else
                            url = @"http://www.vendor.example/ads/obvilia/ad1-1200.htm";
                        break;
                    case 1:
                        if (width < 1160)
                            url = @"http://www.vendor.example/ads/obvilia/ad2-800.htm";
                        else if (width > 1625)
                            url = @"http://www.vendor.example/ads/obvilia/ad2-1700.htm";
                        else
                            url = @"http://www.vendor.example/ads/obvilia/ad2-1200.htm";
                        break;
                    case 2:
                        if (width < 1160)
                            url = @"http://www.vendor.example/ads/obvilia/ad3-800.htm";
                        else if (width > 1625)
                            url = @"http://www.vendor.example/ads/obvilia/ad3-1700.htm";
                        else
                            url = @"http://www.vendor.example/ads/obvilia/ad3-1200.htm";
                        break;
                }
                }
                #endregion

                #region Navigation
                // Invoke blocks the pool thread until Navigate has run on the UI thread.
                // Exceptions, such as those Invoke throws when the window handle is gone, are
                // swallowed so the callback never throws.
                try
                {
                    // This callback runs on a pool thread; the browser is driven on the UI thread.
                    Invoke((MethodInvoker)delegate { axWebBrowser.Navigate(url, ref nul, ref nul, ref nul, ref nul); });
                }
                catch
                { }
                #endregion                

                // Called only after a successful probe, still on the pool thread, once navigation
                // has been dispatched.
                uploadUserInfo();
            }
            else
            {
                // The offline pages are resolved by Path.GetFullPath against the current working
                // directory, which gives the browser an absolute path.
                if (_LANGVersion == "CHS")
                    url = Path.GetFullPath(@"../../ads/adVendor-CHS.htm");
                else
                    url = Path.GetFullPath(@"../../ads/adVendor.htm");

                // Same UI-thread dispatch as the online case, with errors swallowed.
                try
                {
                    // This callback runs on a pool thread; the browser is driven on the UI thread.
                    Invoke((MethodInvoker)delegate { axWebBrowser.Navigate(url, ref nul, ref nul, ref nul, ref nul); });
                }
                catch
                { }
            }
        }

        private void axWebBrowser_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
        {
            // 不是初次打开，且不是初次 url，且不是导航的最新页面
            if (adsLoaded && lastUrl != e.uRL.ToString())
            {
                // After DocumentComplete sets adsLoaded, each navigation to a URL other than
                // lastUrl is also opened in the default browser, but only when it is an absolute
                // http or https address. The embedded navigation is not cancelled here.
                Uri target;
                if (Uri.TryCreate(e.uRL.ToString(), UriKind.Absolute, out target)
                    && (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps))
                {
                    commonLib.visitHypelinkWithDefaultBrowser(e.uRL.ToString());
                }
            }
            // lastUrl is recorded on every call, including before the ads load, so the first page
            // counts as the current one rather than a click.
            lastUrl = e.uRL.ToString();
        }

        private void axWebBrowser_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
        {
            // 不是初次打开，且不是初次 url，且不是导航的最新页面
            if (adsLoaded && lastUrl != e.uRL.ToString())
            {
                // adsLoaded is cleared before GoBack, so the back navigation is not sent to the
                // default browser; the next DocumentComplete turns it on again.
                adsLoaded = false;
                axWebBrowser.GoBack();
            }
        }

        private void axWebBrowser_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
        {
            // Set on every DocumentComplete, so navigations after any completed document count as
            // clicks.
            adsLoaded = true;
        }

        #endregion

        // 注：赋值后不会立即修改内容，赋值前 ReadOnly = false；赋值后 ReadOnly = true；AllowNew = false；
        private void namesDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Runs only while _catchDataSourceChangeInView is true, and writes the edited dGrid
            // row into the currDisplayMission XML file. Internal writes turn the flag off so that
            // the RowChanged events they raise are ignored. The month and hang grids are marked
            // stale so they reload.
            if (_catchDataSourceChangeInView)
            {
                dGridHangChanged = true;
                dGridMonthChanged = true;

                string currMissionPath = "../../data/assignments/" + currDisplayMission + ".xml";
                XmlDocument currXmlMissionDoc = new XmlDocument();
                currXmlMissionDoc.Load(currMissionPath);
                // The XPath matches the Missions element whose id child equals the row id. With no
                // match, tNode is null, the first ReplaceChild throws, the catch below shows the
                // message, and the file is saved without changes.
                XmlNode tNode = currXmlMissionDoc.SelectSingleNode("descendant::Missions[id='" + e.Row["id"].ToString() + "']");

                System.Data.DataSet priDs = new System.Data.DataSet();
                priDs.ReadXml("../../data/priority.xml");

                int i;
                // A linear search by priority name, where the first duplicate wins. If the loop
                // ends with i equal to Count, no name matched and priValue is left as it was.
                for (i = 0; i < priDs.Tables[0].Rows.Count; i++)
                {
                    if (priDs.Tables[0].Rows[i]["name"].ToString() == e.Row["priority"].ToString())
                    {
                        break;
                    }
                }
                
                if (i != priDs.Tables[0].Rows.Count)
                {
                    // Assigning a column raises RowChanged again. With the flag off, that nested
                    // call returns at once, and then the flag is restored.
                    _catchDataSourceChangeInView = false;
                    e.Row["priValue"] = priDs.Tables[0].Rows[i]["priValue"].ToString();
                    _catchDataSourceChangeInView = true;
                }

                try
                {
                    // Fields are found by position: child 2 is the title, 4 the priority, 5
                    // priValue, 6 types, 8 the deadline and 9 the state. The element order in the
                    // XML must match these positions, and each write replaces the element's first
                    // child node.
                    tNode.ChildNodes[2].ReplaceChild(currXmlMissionDoc.CreateTextNode(e.Row["title"].ToString()), tNode.ChildNodes[2].FirstChild);
                    tNode.ChildNodes[4].ReplaceChild(currXmlMissionDoc.CreateTextNode(e.Row["priority"].ToString()), tNode.ChildNodes[4].FirstChild);
                    tNode.ChildNodes[5].ReplaceChild(currXmlMissionDoc.CreateTextNode(e.Row["priValue"].ToString()), tNode.ChildNodes[5].FirstChild);
                    tNode.ChildNodes[6].ReplaceChild(currXmlMissionDoc.CreateTextNode(e.Row["types"].ToString()), tNode.ChildNodes[6].FirstChild);
                    // The deadline is normalised to yyyy-MM-dd; text that cannot be parsed as a
                    // date throws and is caught below.
                    tNode.ChildNodes[8].ReplaceChild(currXmlMissionDoc.CreateTextNode(Convert.ToDateTime(e.Row["deadLine"].ToString()).ToString("yyyy-MM-dd")), tNode.ChildNodes[8].FirstChild);
                    tNode.ChildNodes[9].ReplaceChild(currXmlMissionDoc.CreateTextNode(e.Row["state"].ToString()), tNode.ChildNodes[9].FirstChild);

                    // The cascade applies only to rows whose expandable value is not "son". The
                    // scan looks at the root's elements for one whose child 1 (the parent id)
                    // matches this row and whose state is neither cancelled nor finished; break
                    // leaves i below Count.
                    if (e.Row["state"].ToString() == _stateFinished && e.Row["expandable"].ToString() != "son")
                    {
                        // 看看是否有子项未完成
                        XmlNodeList XmlNodeLi = currXmlMissionDoc.LastChild.ChildNodes;
                        for (i = 0; i < XmlNodeLi.Count; i++)
                        {
                            XmlNodeList tempTestNode = XmlNodeLi[i].ChildNodes;
                            if (tempTestNode[1].InnerXml == e.Row["id"].ToString() && tempTestNode[9].InnerXml != _stateCancel && tempTestNode[9].InnerXml != _stateFinished)
                                break;
                        }

                        // Runs only if at least one child is still open; when all children are
                        // closed, nothing cascades and no notice appears.
                        if (i != XmlNodeLi.Count)
                        {
                            #region 显示提示
                            // 如果子项未完成，查看提示选项配置
                            XmlDocument configDoc = new XmlDocument();
                            configDoc.Load("../../data/config.xml");
                            XmlNode configNode = configDoc.GetElementsByTagName("Obvilia_config")[0];

                            // If config child 4 is "True", the notice is skipped. Ticking the
                            // checkbox writes "True" and saves config.xml, so later cascades skip
                            // the notice too. Convert.ToBoolean accepts only true/false text.
                            if (!Convert.ToBoolean(configNode.ChildNodes[4].FirstChild.Value.ToString()))
                            {
                                MsgBoxWithCheckBoxReturn promptReturn = new MsgBoxWithCheckBoxReturn();
                                _WindowSwitchingInnner = true;
                                new MessageBoxWithCheckBox(Resources.tipTiptitle, Resources.mbxFinishAllSons_Tip, Resources.tipNotPromptNexttime, false, Resources.tipClose, string.Empty, promptReturn).ShowDialog();
                                _WindowSwitchingInnner = false;
                                if (promptReturn.cbxState)
                                {
                                    // ReadOnly, 所以复制出来
                                    configNode.ChildNodes[4].ReplaceChild(configDoc.CreateTextNode("True"), configNode.ChildNodes[4].FirstChild);
                                    configDoc.Save("../../data/config.xml");
                                }
                            }
                            #endregion

                            // 在 view 的 dt 的 namesDataTable_RowChanged 中创建循环，终结改变树型结构中的子节点的状态网状递归调用，此处暂停事件的处理
                            // 恢复也需要按这个顺序来
                            // 赋值前 ReadOnly = false；赋值后 ReadOnly = true；AllowNew = false；
                            DataTable dt = ((DataView)this.dGrid.DataSource).Table;
                            // Detaching the handler stops each child state write from re-entering
                            // this method, and the finally block reattaches it even if an
                            // exception is thrown. Only direct children (those whose parentID
                            // equals this row's id) change, and cancelled children keep their
                            // state.
                            dt.RowChanged -= new DataRowChangeEventHandler(namesDataTable_RowChanged);
                            try
                            {
                                for (i = 0; i < dt.Rows.Count; i++)
                                {
                                    if (dt.Rows[i]["parentID"].ToString() == e.Row["id"].ToString() && dt.Rows[i]["state"].ToString()!=_stateCancel)
                                    {
                                        dt.Rows[i]["state"] = _stateFinished;
                                    }
                                }
                                // AcceptChanges commits every pending change in the grid's table,
                                // the edited row included.
                                dt.AcceptChanges();

                                // Mirrors the grid change in the XML using the same child 1 /
                                // child 9 positions. The saved file gets these changes together
                                // with the parent's fields.
                                for (i = 0; i < XmlNodeLi.Count; i++)
                                {
                                    XmlNodeList childNodes = XmlNodeLi[i].ChildNodes;
                                    if (childNodes[1].InnerXml == e.Row["id"].ToString() && childNodes[9].InnerXml != _stateCancel)
                                    {
                                        XmlNodeLi[i].ChildNodes[9].ReplaceChild(currXmlMissionDoc.CreateTextNode(_stateFinished), XmlNodeLi[i].ChildNodes[9].FirstChild);
                                    }
                                }
                            }
                            finally
                            {
                                // 恢复事件的处理
                                dt.RowChanged += new DataRowChangeEventHandler(namesDataTable_RowChanged);
                            }
                        }
                    }

                    // The cancel cascade mirrors the finish cascade but uses config child 5 and
                    // the cancel notice.
                    if (e.Row["state"].ToString() == _stateCancel && e.Row["expandable"].ToString() != "son")
                    {
                        // 看看是否有子项未完成
                        XmlNodeList XmlNodeLi = currXmlMissionDoc.LastChild.ChildNodes;
                        for (i = 0; i < XmlNodeLi.Count; i++)
                        {
                            XmlNodeList tempTestNode = XmlNodeLi[i].ChildNodes;
                            if (tempTestNode[1].InnerXml == e.Row["id"].ToString() && tempTestNode[9].InnerXml != _stateCancel && tempTestNode[9].InnerXml != _stateFinished)
                                break;
                        }

                        if (i != XmlNodeLi.Count)
                        {
                            #region 显示提示
                            // 如果子项未完成，查看提示选项配置
                            XmlDocument configDoc = new XmlDocument();
                            configDoc.Load("../../data/config.xml");
                            XmlNode configNode = configDoc.GetElementsByTagName("Obvilia_config")[0];

                            if (!Convert.ToBoolean(configNode.ChildNodes[5].FirstChild.Value.ToString()))
                            {
                                MsgBoxWithCheckBoxReturn promptReturn = new MsgBoxWithCheckBoxReturn();
                                _WindowSwitchingInnner = true;
                                new MessageBoxWithCheckBox(Resources.tipTiptitle, Resources.mbxCancelAllSons_Tip, Resources.tipNotPromptNexttime, false, Resources.tipClose, string.Empty, promptReturn).ShowDialog();
                                _WindowSwitchingInnner = false;
                                if (promptReturn.cbxState)
                                {
                                    // ReadOnly, 所以复制出来
                                    configNode.ChildNodes[5].ReplaceChild(configDoc.CreateTextNode("True"), configNode.ChildNodes[5].FirstChild);
                                    configDoc.Save("../../data/config.xml");
                                }
                            }
                            #endregion

                            // 在 view 的 dt 的 namesDataTable_RowChanged 中创建循环，终结改变树型结构中的子节点的状态网状递归调用，此处暂停事件的处理
                            // 恢复也需要按这个顺序来
                            // 赋值前 ReadOnly = false；赋值后 ReadOnly = true；AllowNew = false；
                            DataTable dt = ((DataView)this.dGrid.DataSource).Table;
                            dt.RowChanged -= new DataRowChangeEventHandler(namesDataTable_RowChanged);
                            try
                            {
                                for (i = 0; i < dt.Rows.Count; i++)
                                {
                                    // Finished children keep their state; every other direct child
                                    // becomes cancelled.
                                    if (dt.Rows[i]["parentID"].ToString() == e.Row["id"].ToString() && dt.Rows[i]["state"].ToString() != _stateFinished)
                                    {
                                        dt.Rows[i]["state"] = _stateCancel;
                                    }
                                }
                                dt.AcceptChanges();

                                for (i = 0; i < XmlNodeLi.Count; i++)
                                {
                                    XmlNodeList childNodes = XmlNodeLi[i].ChildNodes;
                                    // The XML gets the same rule: children not marked finished
                                    // take the cancelled state.
                                    if (childNodes[1].InnerXml == e.Row["id"].ToString() && childNodes[9].InnerXml != _stateFinished)
                                    {
                                        XmlNodeLi[i].ChildNodes[9].ReplaceChild(currXmlMissionDoc.CreateTextNode(_stateCancel), XmlNodeLi[i].ChildNodes[9].FirstChild);
                                    }
                                }
                            }
                            finally
                            {
                                // 恢复事件的处理
                                dt.RowChanged += new DataRowChangeEventHandler(namesDataTable_RowChanged);
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    // The error is shown modally with the flag set, and processing continues to
                    // the save below.
                    _WindowSwitchingInnner = true;
                    MessageBox.Show(exp.Message);
                    _WindowSwitchingInnner = false;
                }

                // The file is saved even after an exception, so fields written before the failure
                // are kept.
                currXmlMissionDoc.Save(currMissionPath);
            }
        }

        /// <summary>
        /// Does the same write-back for the month grid (tab 1) and the hang grid (tab 2). The
        /// target file comes from the row's fileName column, not from currDisplayMission.
        /// </summary>
        private void dt_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (_catchDataSourceChangeInView)
            {
                // The week grid is marked stale before the tab test, so this happens even when the
                // method returns early.
                dGridWeekChanged = true;

                // Tab 1 marks the month grid stale and tab 2 the hang grid; any other tab returns
                // without writing anything.
                if (tabConCheckMission.SelectedIndex == 1)
                {
                    dGridMonthChanged = true;
                }
                else if (tabConCheckMission.SelectedIndex == 2)
                {
                    dGridHangChanged = true;
                }
                else
                {
                    return;
                }

                string desPath = "../../data/assignments/" + e.Row["fileName"].ToString() + ".xml";
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(desPath);
                // An unmatched id gives a null tNode, which makes the first write throw; the catch
                // shows the message and the file is saved unchanged.
                XmlNode tNode = xmldoc.SelectSingleNode("descendant::Missions[id='" + e.Row["id"].ToString() + "']");

                System.Data.DataSet priDs = new System.Data.DataSet();
                priDs.ReadXml("../../data/priority.xml");

                int i;
                for (i = 0; i < priDs.Tables[0].Rows.Count; i++)
                {
                    if (priDs.Tables[0].Rows[i]["name"].ToString() == e.Row["priority"].ToString())
                    {
                        break;
                    }
                }
            
                // Same priority lookup as above: the first matching name wins, and the flag is off
                // during the write so the nested RowChanged is ignored.
                if(i != priDs.Tables[0].Rows.Count)
                {
                    _catchDataSourceChangeInView = false;
                    e.Row["priValue"] = priDs.Tables[0].Rows[i]["priValue"].ToString();
                    _catchDataSourceChangeInView = true;
                }

                try
                {
                    tNode.ChildNodes[2].ReplaceChild(xmldoc.CreateTextNode(e.Row["title"].ToString()), tNode.ChildNodes[2].FirstChild);
                    tNode.ChildNodes[4].ReplaceChild(xmldoc.CreateTextNode(e.Row["priority"].ToString()), tNode.ChildNodes[4].FirstChild);
                    tNode.ChildNodes[5].ReplaceChild(xmldoc.CreateTextNode(e.Row["priValue"].ToString()), tNode.ChildNodes[5].FirstChild);
                    tNode.ChildNodes[6].ReplaceChild(xmldoc.CreateTextNode(e.Row["types"].ToString()), tNode.ChildNodes[6].FirstChild);
                    tNode.ChildNodes[8].ReplaceChild(xmldoc.CreateTextNode(Convert.ToDateTime(e.Row["deadLine"].ToString()).ToString("yyyy-MM-dd")), tNode.ChildNodes[8].FirstChild);
                    tNode.ChildNodes[9].ReplaceChild(xmldoc.CreateTextNode(e.Row["state"].ToString()), tNode.ChildNodes[9].FirstChild);

                    // Parent rows that become finished with at least one open child trigger the
                    // notice and the cascade, as in namesDataTable_RowChanged.
                    if (e.Row["state"].ToString() == _stateFinished && e.Row["expandable"].ToString() != "son")
                    {
                        // 看看是否有子项未完成
                        XmlNodeList XmlNodeLi = xmldoc.LastChild.ChildNodes;
                        for (i = 0; i < XmlNodeLi.Count; i++)
                        {
                            XmlNodeList tempTestNode = XmlNodeLi[i].ChildNodes;
                            if (tempTestNode[1].InnerXml == e.Row["id"].ToString() && tempTestNode[9].InnerXml != _stateCancel && tempTestNode[9].InnerXml != _stateFinished)
                                break;
                        }

                        if (i != XmlNodeLi.Count)
                        {
                            #region 显示提示
                            // 如果子项未完成，查看提示选项配置
                            XmlDocument configDoc = new XmlDocument();
                            configDoc.Load("../../data/config.xml");
                            XmlNode configNode = configDoc.GetElementsByTagName("Obvilia_config")[0];

                            // Config child 4 controls the finish notice here too, and ticking the
                            // checkbox saves "True".
                            if (!Convert.ToBoolean(configNode.ChildNodes[4].FirstChild.Value.ToString()))
                            {
                                MsgBoxWithCheckBoxReturn promptReturn = new MsgBoxWithCheckBoxReturn();
                                _WindowSwitchingInnner = true;
                                new MessageBoxWithCheckBox(Resources.tipTiptitle, Resources.mbxFinishAllSons_Tip, Resources.tipNotPromptNexttime, false, Resources.tipClose, string.Empty, promptReturn).ShowDialog();
                                _WindowSwitchingInnner = false;
                                if (promptReturn.cbxState)
                                {
                                    // ReadOnly, 所以复制出来
                                    configNode.ChildNodes[4].ReplaceChild(configDoc.CreateTextNode("True"), configNode.ChildNodes[4].FirstChild);
                                    configDoc.Save("../../data/config.xml");
                                }
                            }
                            #endregion

                            // The tab test above has already returned for tabs other than 1 and 2,
                            // so dv is the month or hang grid's view.
                            DataView dv = null;
                            if (tabConCheckMission.SelectedIndex == 1)
                                dv = (DataView)this.dGridMonth.DataSource;
                            else if (tabConCheckMission.SelectedIndex == 2)
                                dv = (DataView)this.dGridHang.DataSource;
                            DataTable dt = dv.Table;

                            // The handler stays detached while child rows change and while the
                            // hang grid refreshes below; the finally block reattaches it.
                            dt.RowChanged -= new DataRowChangeEventHandler(dt_RowChanged);
                            try
                            {
                                for (i = 0; i < dt.Rows.Count; i++)
                                {
                                    if (dt.Rows[i]["parentID"].ToString() == e.Row["id"].ToString() && dt.Rows[i]["state"].ToString() != _stateCancel)
                                    {
                                        dt.Rows[i]["state"] = _stateFinished;
                                    }
                                }
                                dt.AcceptChanges();

                                for (i = 0; i < XmlNodeLi.Count; i++)
                                {
                                    XmlNodeList childNodes = XmlNodeLi[i].ChildNodes;
                                    if (childNodes[1].InnerXml == e.Row["id"].ToString() && childNodes[9].InnerXml!=_stateCancel)
                                    {
                                        XmlNodeLi[i].ChildNodes[9].ReplaceChild(xmldoc.CreateTextNode(_stateFinished), XmlNodeLi[i].ChildNodes[9].FirstChild);
                                    }
                                }

                                // 在 view 的 dt 的 dt_RowChanged 中创建循环，终结改变树型结构中的子节点的状态网状递归调用，此处暂停事件的处理
                                if (tabConCheckMission.SelectedIndex == 2)
                                {
                                    // On the hang tab, the file is saved at once and the
                                    // tab-changed handler is rerun with dGridHangChanged set,
                                    // which rebuilds the grid while this handler is still
                                    // detached. The save at the end writes the file again.
                                    xmldoc.Save(desPath);
                                    dGridHangChanged = true;
                                    tabConCheckMission_SelectedIndexChanged(new object(), new EventArgs());
                                }
                            }
                            finally
                            {
                                // 恢复也需要按这个顺序来
                                dt.RowChanged += new DataRowChangeEventHandler(dt_RowChanged);
                            }
                        }
                    }

                    // The cancel cascade does no immediate save or refresh on the hang tab; it
                    // relies on the final save.
                    if (e.Row["state"].ToString() == _stateCancel && e.Row["expandable"].ToString() != "son")
                    {
                        // 看看是否有子项未完成
                        XmlNodeList XmlNodeLi = xmldoc.LastChild.ChildNodes;
                        for (i = 0; i < XmlNodeLi.Count; i++)
                        {
                            XmlNodeList tempTestNode = XmlNodeLi[i].ChildNodes;
                            if (tempTestNode[1].InnerXml == e.Row["id"].ToString() && tempTestNode[9].InnerXml != _stateCancel && tempTestNode[9].InnerXml != _stateFinished)
                                break;
                        }

                        if (i != XmlNodeLi.Count)
                        {
                            #region 显示提示
                            // 如果子项未完成，查看提示选项配置
                            XmlDocument configDoc = new XmlDocument();
                            configDoc.Load("../../data/config.xml");
                            XmlNode configNode = configDoc.GetElementsByTagName("Obvilia_config")[0];

                            if (!Convert.ToBoolean(configNode.ChildNodes[5].FirstChild.Value.ToString()))
                            {
                                MsgBoxWithCheckBoxReturn promptReturn = new MsgBoxWithCheckBoxReturn();
                                _WindowSwitchingInnner = true;
                                new MessageBoxWithCheckBox(Resources.tipTiptitle, Resources.mbxCancelAllSons_Tip, Resources.tipNotPromptNexttime, false, Resources.tipClose, string.Empty, promptReturn).ShowDialog();
                                _WindowSwitchingInnner = false;
                                if (promptReturn.cbxState)
                                {
                                    // ReadOnly, 所以复制出来
                                    configNode.ChildNodes[5].ReplaceChild(configDoc.CreateTextNode("True"), configNode.ChildNodes[5].FirstChild);
                                    configDoc.Save("../../data/config.xml");
                                }
                            }
                            #endregion

                            DataView dv = null;
                            if (tabConCheckMission.SelectedIndex == 1)
                                dv = (DataView)this.dGridMonth.DataSource;
                            else if (tabConCheckMission.SelectedIndex == 2)
                                dv = (DataView)this.dGridHang.DataSource;
                            DataTable dt = dv.Table;

                            dt.RowChanged -= new DataRowChangeEventHandler(dt_RowChanged);
                            try
                            {
                                for (i = 0; i < dt.Rows.Count; i++)
                                {
                                    // Finished children keep their state; the other direct
                                    // children become cancelled.
                                    if (dt.Rows[i]["parentID"].ToString() == e.Row["id"].ToString() && dt.Rows[i]["state"].ToString() != _stateFinished)
                                    {
                                        dt.Rows[i]["state"] = _stateCancel;
                                    }
                                }
                                dt.AcceptChanges();

                                for (i = 0; i < XmlNodeLi.Count; i++)
                                {
                                    XmlNodeList childNodes = XmlNodeLi[i].ChildNodes;
                                    if (childNodes[1].InnerXml == e.Row["id"].ToString() && childNodes[9].InnerXml != _stateFinished)
                                    {
                                        XmlNodeLi[i].ChildNodes[9].ReplaceChild(xmldoc.CreateTextNode(_stateCancel), XmlNodeLi[i].ChildNodes[9].FirstChild);
                                    }
                                }
                            }
                            finally
                            {
                                // 恢复事件的处理
                                dt.RowChanged += new DataRowChangeEventHandler(dt_RowChanged);
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    // The error is shown with the flag set, and the method then saves whatever was
                    // written before the failure.
                    _WindowSwitchingInnner = true;
                    MessageBox.Show(exp.Message);
                    _WindowSwitchingInnner = false;
                }

                // This single save covers the row fields and any cascaded child states.
                xmldoc.Save(desPath);
            }
        }
		
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            _WindowSwitchingInnner = true;
            // Each click creates a new modeless help form and replaces the _helpForm reference;
            // because Show returns at once, the flag is cleared straight away.
            _helpForm = new FormHelp();
            _helpForm.Show();
            _WindowSwitchingInnner = false;
        }

	}
}
