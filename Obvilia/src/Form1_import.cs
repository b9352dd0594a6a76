/*
 * Imports backup archives into the data folders after a registration check, and lets the quick-bar
 * combo boxes add new priorities and types. The import handler first parses the registration code
 * from sysInfo.xml, runs it through encSat and bsDPEncr, and compares the result with a machine
 * value; it then checks a start/end date window before any file dialog opens. An accepted archive
 * starts with a kind byte and a signature text; readFileHead turns its head into absolute entry
 * offsets. Each entry is written through combineInFolder after an external stream handler runs in
 * a separate AppDomain. readToFiles writes the same entry layout that the import loop reads back.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Text;
using System.Security.Cryptography;
using Obvilia.Properties;

namespace Obvilia
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs three gates in order (registration code, date window, archive format) and then
        /// imports every entry; most failures return without a message, and some close the form.
        /// </summary>
        private void ImportAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataSet dtSet = new DataSet();
            // The relative path is resolved against the working directory, and the code is taken
            // from the first row of the first table.
            dtSet.ReadXml("../../data/sysInfo.xml");
            string regCode = dtSet.Tables[0].Rows[0]["regCode"].ToString();

            // Exponent and modulus are kept as Base64 text and are only turned into BigInteger
            // values inside the parsing try below.
            string e16 = "AQAB";
            string n128 = "qg417Sg/QENZ9TA3juvtxIzF8K6ZR0YC9BgIkxvvPcrEof4hvnDb5zcsDWZWkyDehbaa2liHQp8iyG3yVQ"
                + "+Bc38SnVZcohok7gCm2aE+XaCqgUsXb+791MIZEdHaZ0VxiuhPcIwk4TWjEqkuVDEQMkGyPgld/hUO430Cv5ehZIDe4KG0m1P6yJBoMJ+H0"
                + "dV0ysTUesBxm+97IZN50zTOpyBDywOJZ+Me356yjokTXjSPtDTI2Wq6givMWaKM28lo93zm6t9Zz+YN8ocL+fIw4IEDbkDYumZco5HEpXM"
                + "3xn3ZJiFQdlMmhOxuUhuRV4hi5CTL5oTk4nd7RbkDviYudQ==";

            string mcieoe = new FS_GetMcieoe().getMcieoe();
            // The registration code must reduce to this same bsDPEncr form; the comparison below
            // is plain string equality.
            string mcieoeIsEq = bsDPEncr(mcieoe);
            // bs stays empty when regCode is shorter than 652 characters or when parsing throws,
            // and the comparison below then decides.
            string bs = "";
            string keyStr = "";
            // The defaults put the start (rDate) after the end (sDate), so the window check below
            // rejects them unless parsing or remote info replaces them.
            DateTime rDate = new DateTime(2099, 12, 30);
            DateTime sDate = new DateTime(1999, 1, 1);

            // 652 = 544 characters kept + a 108-character (4*24+12) date block; after the
            // 32-character key is also cut out, 512 characters remain for the decode loop.
            if (regCode.Length >= 652)
            {
                try
                {
                    // insrtFrom is the sum of the hex digit values of the first 16 characters;
                    // other characters, lowercase hex included, add 0, so the sum is 0..240 and
                    // the final offset is 16..256. Example: "0000000000000003" gives 3 + 16 = 19.
                    int insrtFrom = 0;
                    for (int i = 0; i < 16; i++ )
                    {
                        char cTmp = Convert.ToChar(regCode.Substring(i, 1));
                        if (cTmp >= '0' && cTmp <= '9')
                        {
                            insrtFrom = insrtFrom + cTmp - 48;
                        }
                        if (cTmp >= 'A' && cTmp <= 'F')
                        {
                            insrtFrom = insrtFrom + cTmp - 65 + 10;
                        }
                    }
                    insrtFrom = insrtFrom + 16;
                    // Takes the 108-character date block at insrtFrom; the decoded string must
                    // hold at least 54 characters for the two date slices below.
                    string dateStr = commonLib.getSourceFormatedStr(regCode.Substring(insrtFrom, 4 * 24 + 12));
                    // Splices the date block out, leaving exactly 544 characters; any characters
                    // past 652 in the original are dropped.
                    regCode = regCode.Substring(0, insrtFrom) + regCode.Substring(insrtFrom + 4 * 24 + 12, 544 - insrtFrom);
                    // rDate comes from characters 0..23 and sDate from 30..53; the 6 characters
                    // between them are skipped.
                    rDate = Convert.ToDateTime(commonLib.decryptPwd3(dateStr.Substring(0, 24)));
                    sDate = Convert.ToDateTime(commonLib.decryptPwd3(dateStr.Substring(24 + 6, 24)));

                    // The first two characters are swapped and read as hex, so "A1" gives 0x1A =
                    // 26; this pair also seeds bs, whose first two hex digits it becomes.
                    bs = regCode.Substring(1, 1) + regCode.Substring(0, 1);
                    ushort from = Convert.ToUInt16(bs, 16);
                    // Raising the value to at least 2 keeps the key slice clear of the first two
                    // characters; at most it is 255, so 255 + 32 still fits inside 544.
                    if (from < 2) from = 2;

                    keyStr = regCode.Substring(from, 32);
                    // Removes the 32-character key, leaving 512 characters for the loop below.
                    regCode = regCode.Substring(0, from) + regCode.Substring(from + 32, regCode.Length - from - 32);
                    // Each pass swaps characters 2i+1 and 2i, reads them as a hex byte, and XORs
                    // it with key byte i % 8, taken from the first 16 key characters.
                    // Uri.HexEscape gives "%XX" and the two hex digits are kept. Starting at 1 and
                    // ending at 255 adds 255 pairs to the seed pair, giving 512 hex digits.
                    for (int i = 1; i < 256; i++)
                    {
                        UInt16 tmpChrCode = Convert.ToUInt16(regCode.Substring(i * 2 + 1, 1) + regCode.Substring(i * 2, 1), 16);
                        // Example: i = 9 uses key characters 2..3, since 9 % 8 = 1.
                        UInt16 tmpChrCode1 = Convert.ToUInt16(keyStr.Substring(i % 8 * 2, 2), 16);
                        bs = bs + Uri.HexEscape(Convert.ToChar(tmpChrCode ^ tmpChrCode1)).ToString().Substring(1, 2);
                    }
                    byte[] n128_byte = Convert.FromBase64String(n128);
                    byte[] e16_byte = Convert.FromBase64String(e16);
                    BigInteger n128_BigInteger = new BigInteger(n128_byte);
                    BigInteger e16_BigInteger = new BigInteger(e16_byte);
                    // The result goes through bsDPEncr like the machine value, so both sides are
                    // compared in the same form.
                    bs = bsDPEncr(encSat(bs, e16_BigInteger, n128_BigInteger));
                }
                catch
                {
                    bs = "";
                }
            }
            // A mismatch returns silently, without a message.
            if (mcieoeIsEq!=bs)
            {
                return;
            }

            DateTime tmpRDate;
            // Remote dates can only narrow the window: a later start replaces rDate and an earlier
            // end replaces sDate. Example: local 2020-01-01..2030-01-01 with remote
            // 2021-06-01..2025-01-01 gives 2021-06-01..2025-01-01.
            if (_remoteInfo != string.Empty && _remoteInfo != "NULLBILL")
            {
                tmpRDate = Convert.ToDateTime(commonLib.decryptPwd3(_remoteInfo.Substring(0, 24)));
                if (tmpRDate > rDate)
                {
                    rDate = tmpRDate;
                }
                tmpRDate = Convert.ToDateTime(commonLib.decryptPwd3(_remoteInfo.Substring(24, 24)));
                if (tmpRDate < sDate)
                {
                    sDate = tmpRDate;
                }
            }

            DateTime currentDate;
            // The server date is used only when remote info exists (including "NULLBILL") and
            // _servDate is non-empty; otherwise the local date is used.
            if (_remoteInfo != string.Empty)
            {
                currentDate = _servDate != string.Empty ? Convert.ToDateTime(_servDate) : DateTime.Today;
            }
            else
            {
                currentDate = DateTime.Today;
            }
            // Passing needs start <= end and start <= today <= end; otherwise the method returns
            // silently.
            if (rDate > sDate || currentDate < rDate || currentDate > sDate)
            {
                return;
            }

            openFileDialog1.Filter = "obvilia backup files (*.cadr)|*.cadr";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            try
            {
                // _WindowSwitchingInnner is set true around every modal dialog and message box in
                // this file and is cleared afterwards.
                _WindowSwitchingInnner = true;
                DialogResult result = openFileDialog1.ShowDialog();
                _WindowSwitchingInnner = false;
                if (result == DialogResult.OK)
                {
                    // The first byte selects the archive kind: '#' config files, '$' assignment
                    // files, '%' both; any other byte is a format error.
                    FileStream fs = File.Open(openFileDialog1.FileName, FileMode.Open);
                    byte[] byteData = new byte[1];
                    fs.Read(byteData, 0, 1);
                    string identifier = Encoding.Default.GetString(byteData);

                    if (identifier == "#")
                    {
                        // The signature must follow the kind byte exactly; its length in
                        // characters is used as a byte count, which matches under the single-byte
                        // default encoding.
                        string signatureStr = "Obvilia config files patch by Bluefield Labs";
                        byteData = new byte[signatureStr.Length];
                        fs.Read(byteData, 0, signatureStr.Length);
                        string signature = Encoding.Default.GetString(byteData);
                        if (signature != signatureStr)
                        {
                            _WindowSwitchingInnner = true;
                            MessageBox.Show(Resources.mbxErrorFileFormat);
                            _WindowSwitchingInnner = false;
                            fs.Close();
                            return;
                        }

                        // One _blockSize buffer is reused for the head, entry names and entry
                        // contents, and it is also passed to the stream handler.
                        byte[] tmpContentBuffer = new byte[_blockSize];                        
                        // A null result means readFileHead has already shown a format message.
                        long[] offsets = readFileHead(fs, tmpContentBuffer);
                        if (offsets == null)
                        {
                            fs.Close();
                            return;
                        }
                        // offsets[0] is where the first entry begins; N offsets bound N-1 entries,
                        // entry i spanning offsets[i] to offsets[i+1].
                        fs.Position = offsets[0];

                        string path = "../../data/";
                        string fileName = "";
                        int byteLength = 0;
                        for (int i = 0; i < offsets.Length - 1; i++)
                        {
                            // An entry is blockID + file name + blockID + content. A whole block
                            // is read, the name is cut between the first two blockIDs, and the
                            // position is moved back to just past the second. Example: blockID of
                            // 4 bytes and name "a.xml" read at position P leaves the position at P
                            // + 4 + 5 + 4 = P + 13.
                            int strLength = fs.Read(tmpContentBuffer, 0, _blockSize);
                            string tmpStr = Encoding.Default.GetString(tmpContentBuffer);
                            tmpStr = tmpStr.Substring(_blockID.Length, tmpStr.Length - _blockID.Length);
                            fileName = tmpStr.Substring(0, tmpStr.IndexOf(_blockID));
                            fs.Position = fs.Position - strLength + _blockID.Length + Encoding.Default.GetByteCount(fileName) + _blockID.Length;
                            // combineInFolder throws IOException for names that resolve outside
                            // the folder; the outer catch turns that into the import-failure
                            // message.
                            FileStream fsn = File.Create(combineInFolder(path, fileName));

                            // Two copies of imStream.dll at different relative paths are each
                            // decrypted with a different key, and their outputs must match.
                            string dll1 = System.IO.Path.GetFullPath("../../dll/imStream.dll");
                            string dll2 = System.IO.Path.GetFullPath("./imStream.dll");
                            string mdName = "imStream.imStreamDll";
                            string clsName = "dealStream";
                            object[] args = new object[6] { fs, fsn, _blockSize, offsets, tmpContentBuffer, i };
                            string decDll1 = "";
                            string decDll2 = "";

                            try
                            {
                                // The first key comes from the MD5 of the last 32 bytes of the
                                // running assembly file.
                                string srcPath = this.GetType().Assembly.Location;
                                MD5 md5 = MD5.Create();
                                FileStream mdfs = new FileStream(srcPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                // A file of 32 bytes or less closes the form without importing.
                                if (mdfs.Length > 32)
                                {
                                    byte[] fromEnd32Bytes = new byte[32];
                                    mdfs.Seek(-32, SeekOrigin.End);
                                    mdfs.Read(fromEnd32Bytes, 0, 32);
                                    mdfs.Close();

                                    byte[] key128 = md5.ComputeHash(fromEnd32Bytes);
                                    byte[] argByte8 = new byte[8];
                                    for (int j = 0; j < 8; j++)
                                    {
                                        // Each of the 8 key bytes is (hash[2j] + hash[2j+1]) %
                                        // 255, so values fall in 0..254. Example: 200 and 100 give
                                        // 300 % 255 = 45.
                                        argByte8[j] = Convert.ToByte(Convert.ToChar((Convert.ToUInt16(Convert.ToChar(key128[j * 2]) + Convert.ToChar(key128[j * 2 + 1])) % 255)));
                                    }

                                    // The output name replaces the ".dll" suffix with
                                    // "_decrypted.dll" in the same folder.
                                    decDll1 = dll1.Substring(0, dll1.Length - 4) + "_decrypted.dll";
                                    DecFS(argByte8, dll1, decDll1);

                                    // The second key is the MD5 of the 32-character key cut from
                                    // the registration code, folded to 8 bytes the same way.
                                    byte[] key128_DES = md5.ComputeHash(Encoding.Default.GetBytes(keyStr));
                                    byte[] argByte8_DES = new byte[8];
                                    for (int j = 0; j < 8; j++)
                                    {
                                        argByte8_DES[j] = Convert.ToByte(Convert.ToChar((Convert.ToUInt16(Convert.ToChar(key128_DES[j * 2]) + Convert.ToChar(key128_DES[j * 2 + 1])) % 255)));
                                    }

                                    decDll2 = dll2.Substring(0, dll2.Length - 4) + "_decrypted.dll";
                                    DecFS(argByte8_DES, dll2, decDll2);

                                    try
                                    {
                                        FileStream decFS1 = new FileStream(decDll1, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                        FileStream decFS2 = new FileStream(decDll2, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                        // Both decrypted files must hash the same; on a mismatch
                                        // the form closes and nothing more is imported.
                                        if (Convert.ToBase64String(md5.ComputeHash(decFS1)) == Convert.ToBase64String(md5.ComputeHash(decFS2)))
                                        {
                                            decFS1.Close();
                                            decFS2.Close();
                                            // Either file may be loaded at random, since the hash
                                            // check has just shown them equal.
                                            string[] objToCallDLL =  {
                                                new Random().Next(999) % 2 == 0 ? decDll1 : decDll2
                                            };

                                            // The separate domain lets the loaded assembly be
                                            // unloaded, so both decrypted files can be deleted
                                            // afterwards.
                                            AppDomain ad = AppDomain.CreateDomain("DLL Unload");
                                            string pathName = System.Reflection.Assembly.GetExecutingAssembly().Location;
                                            // ProxyObject is created from this assembly inside the
                                            // new domain; it loads the chosen file and invokes the
                                            // named type and method with the archive stream,
                                            // target stream, block size, offsets, buffer and entry
                                            // index.
                                            ProxyObject Loader = (ProxyObject)ad.CreateInstanceFromAndUnwrap(pathName, "Obvilia.ProxyObject");
                                            Loader.LoadAssembly(objToCallDLL[0]);
                                            Loader.Invoke(mdName, clsName, args);
                                            AppDomain.Unload(ad);
                                            Loader = null;
                                            File.Delete(decDll1);
                                            File.Delete(decDll2);
                                        }
                                        else
                                        {
                                            decFS1.Close();
                                            decFS2.Close();
                                            // Close() closes this form, so a failed check ends the
                                            // import and the window together.
                                            Close();
                                            return;
                                        }
                                    }
                                    catch
                                    {
                                        Close();
                                        return;
                                    }
                                }
                                else
                                {
                                    Close();
                                    return;
                                }
                                mdfs.Close();
                            }
                            catch
                            {
                                // Decrypted files left by a failure are deleted before the form
                                // closes.
                                if (File.Exists(decDll1))
                                {
                                    File.Delete(decDll1);
                                }
                                if (File.Exists(decDll2))
                                {
                                    File.Delete(decDll2);
                                }
                                Close();
                                return;                              
                            }

                            // The rest of the entry runs from the current archive position to the
                            // next offset and must fit in one _blockSize buffer; it is read and
                            // written in one call.
                            byteLength = Convert.ToInt32(offsets[i + 1] - fs.Position);
                            fs.Read(tmpContentBuffer, 0, byteLength);
                            fsn.Write(tmpContentBuffer, 0, byteLength);
                            fsn.Close();
                            fsn.Dispose();
                        }
                        fs.Close();
                        _WindowSwitchingInnner = true;
                        MessageBox.Show(Resources.mbxSuccImportConfig);
                        _WindowSwitchingInnner = false;
                    }
                    else if (identifier == "$")
                    {
                        // Same steps as the config branch, with a different signature text and
                        // target folder.
                        string signatureStr = "Obvilia assignment files patch by Bluefield Labs";
                        byteData = new byte[signatureStr.Length];
                        fs.Read(byteData, 0, signatureStr.Length);
                        string signature = Encoding.Default.GetString(byteData);
                        if (signature != signatureStr)
                        {
                            _WindowSwitchingInnner = true;
                            MessageBox.Show(Resources.mbxErrorFileFormat);
                            _WindowSwitchingInnner = false;
                            fs.Close();
                            return;
                        }

                        // Same head parsing and entry layout as the config branch.
                        byte[] tmpContentBuffer = new byte[_blockSize];                      
                        long[] offsets = readFileHead(fs, tmpContentBuffer);
                        if (offsets == null)
                        {
                            fs.Close();
                            return;
                        }
                        fs.Position = offsets[0];

                        // Every entry in this kind goes to the assignments folder.
                        string path = "../../data/assignments/";
                        string fileName = "";
                        int byteLength = 0;
                        for (int i = 0; i < offsets.Length - 1; i++)
                        {
                            int strLength = fs.Read(tmpContentBuffer, 0, _blockSize);
                            string tmpStr = Encoding.Default.GetString(tmpContentBuffer);
                            tmpStr = tmpStr.Substring(_blockID.Length, tmpStr.Length - _blockID.Length);
                            fileName = tmpStr.Substring(0, tmpStr.IndexOf(_blockID));
                            // The position is moved back to just past the second blockID, as in
                            // the config branch.
                            fs.Position = fs.Position - strLength + _blockID.Length + Encoding.Default.GetByteCount(fileName) + _blockID.Length;
                            FileStream fsn = File.Create(combineInFolder(path, fileName));

                            string dll1 = System.IO.Path.GetFullPath("../../dll/imStream.dll");
                            string dll2 = System.IO.Path.GetFullPath("./imStream.dll");
                            string mdName = "imStream.imStreamDll";
                            string clsName = "dealStream";
                            object[] args = new object[6] { fs, fsn, _blockSize, offsets, tmpContentBuffer, i };
                            string decDll1 = "";
                            string decDll2 = "";

                            try
                            {
                                string srcPath = this.GetType().Assembly.Location;
                                MD5 md5 = MD5.Create();
                                FileStream mdfs = new FileStream(srcPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                if (mdfs.Length > 32)
                                {
                                    byte[] fromEnd32Bytes = new byte[32];
                                    mdfs.Seek(-32, SeekOrigin.End);
                                    mdfs.Read(fromEnd32Bytes, 0, 32);
                                    mdfs.Close();

                                    byte[] key128 = md5.ComputeHash(fromEnd32Bytes);
                                    byte[] argByte8 = new byte[8];
                                    for (int j = 0; j < 8; j++)
                                    {
                                        argByte8[j] = Convert.ToByte(Convert.ToChar((Convert.ToUInt16(Convert.ToChar(key128[j * 2]) + Convert.ToChar(key128[j * 2 + 1])) % 255)));
                                    }

                                    decDll1 = dll1.Substring(0, dll1.Length - 4) + "_decrypted.dll";
                                    // Same key derivation and decryption as the config branch.
                                    DecFS(argByte8, dll1, decDll1);

                                    byte[] key128_DES = md5.ComputeHash(Encoding.Default.GetBytes(keyStr));
                                    byte[] argByte8_DES = new byte[8];
                                    for (int j = 0; j < 8; j++)
                                    {
                                        argByte8_DES[j] = Convert.ToByte(Convert.ToChar((Convert.ToUInt16(Convert.ToChar(key128_DES[j * 2]) + Convert.ToChar(key128_DES[j * 2 + 1])) % 255)));
                                    }

                                    decDll2 = dll2.Substring(0, dll2.Length - 4) + "_decrypted.dll";
                                    DecFS(argByte8_DES, dll2, decDll2);

                                    try
                                    {
                                        FileStream decFS1 = new FileStream(decDll1, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                        FileStream decFS2 = new FileStream(decDll2, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                        // A hash mismatch closes the form, as in the config
                                        // branch.
                                        if (Convert.ToBase64String(md5.ComputeHash(decFS1)) == Convert.ToBase64String(md5.ComputeHash(decFS2)))
                                        {
                                            decFS1.Close();
                                            decFS2.Close();
                                            string[] objToCallDLL =  {
                                                new Random().Next(999) % 2 == 0 ? decDll1 : decDll2
                                            };

                                            AppDomain ad = AppDomain.CreateDomain("DLL Unload");
                                            string pathName = System.Reflection.Assembly.GetExecutingAssembly().Location;
                                            ProxyObject Loader = (ProxyObject)ad.CreateInstanceFromAndUnwrap(pathName, "Obvilia.ProxyObject");
                                            Loader.LoadAssembly(objToCallDLL[0]);
                                            Loader.Invoke(mdName, clsName, args);
                                            AppDomain.Unload(ad);
                                            Loader = null;
                                            File.Delete(decDll1);
                                            File.Delete(decDll2);
                                        }
                                        else
                                        {
                                            decFS1.Close();
                                            decFS2.Close();
                                            Close();
                                            return;
                                        }
                                    }
                                    catch
                                    {
                                        Close();
                                        return;
                                    }
                                }
                                else
                                {
                                    Close();
                                    return;
                                }
                                mdfs.Close();
                            }
                            catch
                            {
                                if (File.Exists(decDll1))
                                {
                                    File.Delete(decDll1);
                                }
                                if (File.Exists(decDll2))
                                {
                                    File.Delete(decDll2);
                                }
                                Close();
                                return;
                            }

                            // The remainder up to the next offset is copied in one read, as in the
                            // config branch.
                            byteLength = Convert.ToInt32(offsets[i + 1] - fs.Position);
                            fs.Read(tmpContentBuffer, 0, byteLength);
                            fsn.Write(tmpContentBuffer, 0, byteLength);
                            fsn.Close();
                            fsn.Dispose();
                        }
                        fs.Close();
                        _WindowSwitchingInnner = true;
                        MessageBox.Show(Resources.mbxSuccImportData);
                        _WindowSwitchingInnner = false;
                    }
                    else if (identifier == "%")
                    {
                        // The combined kind holds config entries first and assignment entries
                        // after them.
                        string signatureStr = "Obvilia config files and assignments files patch by Bluefield Labs";
                        byteData = new byte[signatureStr.Length];
                        fs.Read(byteData, 0, signatureStr.Length);
                        string signature = Encoding.Default.GetString(byteData);
                        if (signature != signatureStr)
                        {
                            _WindowSwitchingInnner = true;
                            MessageBox.Show(Resources.mbxErrorFileFormat);
                            _WindowSwitchingInnner = false;
                            fs.Close();
                            return;
                        }

                        byte[] tmpContentBuffer = new byte[_blockSize];
                        long[] offsets = readFileHead(fs, tmpContentBuffer);
                        if (offsets == null)
                        {
                            fs.Close();
                            return;
                        }
                        fs.Position = offsets[0];

                        string path1 = "../../data/";
                        string path2 = "../../data/assignments/";
                        string fileName = "";
                        int byteLength = 0;
                        for (int i = 0; i < offsets.Length - 1; i++)
                        {
                            int strLength = fs.Read(tmpContentBuffer, 0, _blockSize);
                            string tmpStr = Encoding.Default.GetString(tmpContentBuffer);
                            tmpStr = tmpStr.Substring(_blockID.Length, tmpStr.Length - _blockID.Length);
                            fileName = tmpStr.Substring(0, tmpStr.IndexOf(_blockID));
                            fs.Position = fs.Position - strLength + _blockID.Length + Encoding.Default.GetByteCount(fileName) + _blockID.Length;
                            FileStream fsn;
                            // Entries with index below _configFileCount - 1 go to the data folder
                            // and the rest to assignments. Example: _configFileCount = 4 sends
                            // entries 0..2 to data and 3 onward to assignments.
                            if (i < _configFileCount - 1)
                            {
                                fsn = File.Create(combineInFolder(path1, fileName));
                            }
                            else
                            {
                                fsn = File.Create(combineInFolder(path2, fileName));
                            }

                            string dll1 = System.IO.Path.GetFullPath("../../dll/imStream.dll");
                            string dll2 = System.IO.Path.GetFullPath("./imStream.dll");
                            string mdName = "imStream.imStreamDll";
                            string clsName = "dealStream";
                            object[] args = new object[6] { fs, fsn, _blockSize, offsets, tmpContentBuffer, i };
                            string decDll1 = "";
                            string decDll2 = "";

                            try
                            {
                                string srcPath = this.GetType().Assembly.Location;
                                MD5 md5 = MD5.Create();
                                FileStream mdfs = new FileStream(srcPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                if (mdfs.Length > 32)
                                {
                                    byte[] fromEnd32Bytes = new byte[32];
                                    mdfs.Seek(-32, SeekOrigin.End);
                                    mdfs.Read(fromEnd32Bytes, 0, 32);
                                    mdfs.Close();

                                    byte[] key128 = md5.ComputeHash(fromEnd32Bytes);
                                    byte[] argByte8 = new byte[8];
                                    for (int j = 0; j < 8; j++)
                                    {
                                        argByte8[j] = Convert.ToByte(Convert.ToChar((Convert.ToUInt16(Convert.ToChar(key128[j * 2]) + Convert.ToChar(key128[j * 2 + 1])) % 255)));
                                    }

                                    decDll1 = dll1.Substring(0, dll1.Length - 4) + "_decrypted.dll";
                                    DecFS(argByte8, dll1, decDll1);

                                    byte[] key128_DES = md5.ComputeHash(Encoding.Default.GetBytes(keyStr));
                                    byte[] argByte8_DES = new byte[8];
                                    for (int j = 0; j < 8; j++)
                                    {
                                        argByte8_DES[j] = Convert.ToByte(Convert.ToChar((Convert.ToUInt16(Convert.ToChar(key128_DES[j * 2]) + Convert.ToChar(key128_DES[j * 2 + 1])) % 255)));
                                    }

                                    decDll2 = dll2.Substring(0, dll2.Length - 4) + "_decrypted.dll";
                                    DecFS(argByte8_DES, dll2, decDll2);

                                    try
                                    {
                                        FileStream decFS1 = new FileStream(decDll1, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                        FileStream decFS2 = new FileStream(decDll2, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                                        // A hash mismatch closes the form, as in the other
                                        // branches.
                                        if (Convert.ToBase64String(md5.ComputeHash(decFS1)) == Convert.ToBase64String(md5.ComputeHash(decFS2)))
                                        {
                                            decFS1.Close();
                                            decFS2.Close();
                                            string[] objToCallDLL =  {
                                                new Random().Next(999) % 2 == 0 ? decDll1 : decDll2
                                            };

                                            AppDomain ad = AppDomain.CreateDomain("DLL Unload");
                                            string pathName = System.Reflection.Assembly.GetExecutingAssembly().Location;
                                            ProxyObject Loader = (ProxyObject)ad.CreateInstanceFromAndUnwrap(pathName, "Obvilia.ProxyObject");
                                            Loader.LoadAssembly(objToCallDLL[0]);
                                            Loader.Invoke(mdName, clsName, args);
                                            AppDomain.Unload(ad);
                                            Loader = null;
                                            File.Delete(decDll1);
                                            File.Delete(decDll2);
                                        }
                                        else
                                        {
                                            decFS1.Close();
                                            decFS2.Close();
                                            Close();
                                            return;
                                        }
                                    }
                                    catch
                                    {
                                        Close(); 
                                        return;
                                    }
                                }
                                else
                                {
                                    Close();
                                    return;
                                }
                                mdfs.Close();
                            }
                            catch
                            {
                                if (File.Exists(decDll1))
                                {
                                    File.Delete(decDll1);
                                }
                                if (File.Exists(decDll2))
                                {
                                    File.Delete(decDll2);
                                }
                                Close();
                                return;
                            }

                            // The remainder up to the next offset is copied in one read, as in the
                            // other branches.
                            byteLength = Convert.ToInt32(offsets[i + 1] - fs.Position);
                            fs.Read(tmpContentBuffer, 0, byteLength);
                            fsn.Write(tmpContentBuffer, 0, byteLength);
                            fsn.Close();
                            fsn.Dispose();
                        }
                        fs.Close();
                        _WindowSwitchingInnner = true;
                        MessageBox.Show(Resources.mbxSuccImportAll);
                        _WindowSwitchingInnner = false;
                    }
                    else
                    {
                        // An unknown kind byte is reported as a format error.
                        _WindowSwitchingInnner = true;
                        MessageBox.Show(Resources.mbxErrorFileFormat);
                        _WindowSwitchingInnner = false;
                        fs.Close();
                        return;
                    }
                }
            }
            catch
            {
                // Any exception not handled above, including combineInFolder's IOException, ends
                // here with a failure message.
                _WindowSwitchingInnner = true;
                MessageBox.Show(Resources.mbxFailImport);
                _WindowSwitchingInnner = false;
            }
        }

        /// <summary>
        /// Writes one archive entry in the layout the import loop reads: blockID + name + blockID,
        /// then the whole file copied in blockSize chunks.
        /// </summary>
        private void readToFiles(string type, string fileName, string blockID
            , byte[] tmpStrBuffer, FileStream fs, byte[] tmpContentBuffer, int blockSize)
        {
            // The incoming tmpStrBuffer is replaced, so the caller's array is not filled.
            tmpStrBuffer = Encoding.Default.GetBytes(blockID + fileName + blockID);
            fs.Write(tmpStrBuffer, 0, tmpStrBuffer.Length);
            int length;
            FileStream fsnr;
            // An unknown type returns after the entry header has already been written, so that
            // entry gets no content.
            if (type == "config")
            {
                fsnr = File.Open("../../data/" + fileName, FileMode.Open);
            }
            else if (type == "data")
            {
                fsnr = File.Open("../../data/assignments/" + fileName, FileMode.Open);
            }
            else
            {
                return;
            }
            // Copying ends when Read returns 0, so the final chunk may be shorter than blockSize.
            length = fsnr.Read(tmpContentBuffer, 0, blockSize);
            while (length != 0)
            {
                fs.Write(tmpContentBuffer, 0, length);
                length = fsnr.Read(tmpContentBuffer, 0, blockSize);
            }
            fsnr.Close();
        }

        private long[] readFileHead(FileStream fs, byte[] tmpContentBuffer)
        {
            int length = fs.Read(tmpContentBuffer, 0, _blockSize);
            string headBytesStr;
            string tmpStr = Encoding.Default.GetString(tmpContentBuffer);
            headBytesStr = tmpStr;
            // Blocks are read until the head read so far contains blockID. Reaching end of file
            // without finding it means the format is bad.
            while (length != 0)
            {
                if (headBytesStr.Contains(_blockID))
                {
                    break;
                }
                length = fs.Read(tmpContentBuffer, 0, _blockSize);
                tmpStr = Encoding.Default.GetString(tmpContentBuffer);
                headBytesStr = headBytesStr + tmpStr;
            }
            if (length == 0)
            {
                _WindowSwitchingInnner = true;
                MessageBox.Show(Resources.mbxErrorFileFormat);
                _WindowSwitchingInnner = false;
                return null;
            }
            headBytesStr = headBytesStr.Substring(0, headBytesStr.IndexOf(_blockID));
            // The head's character count is used as its byte length, which matches under the
            // single-byte default encoding.
            int headOffset = headBytesStr.Length;
            if (headBytesStr.Substring(0, 2) != "#@")
            {
                _WindowSwitchingInnner = true;
                MessageBox.Show(Resources.mbxErrorFileFormat);
                _WindowSwitchingInnner = false;
                return null;
            }
            headBytesStr = headBytesStr.Substring(2, headBytesStr.Length - 2);
            int offsetCount = 0;
            try
            {
                offsetCount = Convert.ToInt32(headBytesStr.Substring(0, headBytesStr.IndexOf("@#")));
                // Keeps the text from the '#' of "@#", so each pass of the loop below starts by
                // dropping that '#'.
                headBytesStr = headBytesStr.Substring(headBytesStr.IndexOf("@#") + 1, headBytesStr.Length - headBytesStr.IndexOf("@#") - 1);
            }
            catch
            {
                _WindowSwitchingInnner = true;
                MessageBox.Show(Resources.mbxErrorFileFormat);
                _WindowSwitchingInnner = false;
                return null;
            }
            long[] offsets = new long[offsetCount];
            for (int i = 0; i < offsetCount; i++)
            {
                headBytesStr = headBytesStr.Substring(1, headBytesStr.Length - 1);
                try
                {
                    // Each offset must be followed by '#'; a missing terminator or non-numeric
                    // text fails the parse and rejects the file.
                    offsets[i] = Convert.ToInt32(headBytesStr.Substring(0, headBytesStr.IndexOf('#'))) + headOffset;
                }
                catch
                {
                    _WindowSwitchingInnner = true;
                    MessageBox.Show(Resources.mbxErrorFileFormat);
                    _WindowSwitchingInnner = false;
                    return null;
                }
                // Keeps the terminating '#' so that the next pass drops it.
                headBytesStr = headBytesStr.Substring(headBytesStr.IndexOf('#'), headBytesStr.Length - headBytesStr.IndexOf('#'));
            }
            return offsets;
        }

        /// <summary>
        /// Resolves the name inside folder and rejects any result outside it. Example:
        /// "../sysInfo.xml" against "../../data/assignments/" resolves into data, not assignments,
        /// and throws.
        /// </summary>
        private static string combineInFolder(string folder, string fileName)
        {
            string baseFull = Path.GetFullPath(folder);
            // The trailing separator stops a sibling such as "data2" from passing as a prefix of
            // "data".
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseFull += Path.DirectorySeparatorChar;
            }
            // A rooted fileName makes Path.Combine return it unchanged, so it also fails the
            // prefix test unless it already lies inside the folder.
            string full = Path.GetFullPath(Path.Combine(folder, fileName));
            if (!full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException(fileName);
            }
            return full;
        }

        /// <summary>
        /// Opens the user guide modally with the window-switching flag set.
        /// </summary>
        private void toolStripMenuItemUserGuide_Click(object sender, EventArgs e)
        {
            _WindowSwitchingInnner = true;
            new FormUserGuide().ShowDialog();
            _WindowSwitchingInnner = false;
        }

        /// <summary>
        /// When the sentinel "click to add" row is chosen, asks for a new priority, stores it in
        /// the bound table and in priority.xml, and otherwise restores the common priority.
        /// </summary>
        private void cbxQMissionPri_SelectedValueChanged(object sender, EventArgs e)
        {
            // Returns while no value is selected.
            if (cbxQMissionPri.SelectedValue == null)
            {
                return;
            }

            if (cbxQMissionPri.Text.ToString() == Resources.mbxClickToAdd)
            {
                _WindowSwitchingInnner = true;
                new FormNewComboBox("priority").ShowDialog();
                _WindowSwitchingInnner = false;
                // The dialog returns its value through a static field; an empty string means
                // nothing was added.
                string tmpStr = FormNewComboBox._comboBoxNewValue;
                if (tmpStr != "")
                {
                    DataTable dtable = (DataTable)cbxQMissionPri.DataSource;
                    // The sentinel row, always the last row, becomes the new entry with value "0",
                    // and a fresh sentinel is appended after it.
                    dtable.Rows[dtable.Rows.Count - 1][0] = tmpStr;
                    dtable.Rows[dtable.Rows.Count - 1][1] = "0";
                    DataRow row = dtable.NewRow();
                    row[0] = Resources.mbxClickToAdd;
                    dtable.Rows.Add(row);
                    cbxQMissionPri.Text = tmpStr;

                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, the XML load does not fetch external DTDs or entities.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load("../../data/priority.xml");
                    XmlNode rootNode = xmlDoc.GetElementsByTagName("Obvilia_priority")[0];
                    // Appends <priority><name>…</name><priValue>0</priValue></priority> under the
                    // Obvilia_priority root, matching the columns bound in the drop-down handler.
                    XmlElement xmlEle = xmlDoc.CreateElement("", "priority", "");
                    XmlElement childEleName = xmlDoc.CreateElement("", "name", "");
                    XmlText childTextName = xmlDoc.CreateTextNode(tmpStr);
                    childEleName.AppendChild(childTextName);
                    xmlEle.AppendChild(childEleName);

                    XmlElement childEle0 = xmlDoc.CreateElement("", "priValue", "");
                    XmlText child0 = xmlDoc.CreateTextNode("0");
                    childEle0.AppendChild(child0);
                    xmlEle.AppendChild(childEle0);

                    rootNode.AppendChild(xmlEle);
                    xmlDoc.AppendChild(rootNode);
                    xmlDoc.Save("../../data/priority.xml");
                    initStateAndType();
                    // The flag records that priorities changed from the quick bar.
                    _priChangedInQuickBar = true;
                }
                else
                {
                    cbxQMissionPri.Text = _priCommon;
                }
            }
        }

        /// <summary>
        /// Rebuilds the priority list from priority.xml only after _priChangedInList is set,
        /// clearing the flag and appending the sentinel row with value "-1".
        /// </summary>
        private void cbxQMissionPri_DropDown(object sender, EventArgs e)
        {
            if (_priChangedInList)
            {
                _priChangedInList = false;
                DataSet dtSetPriority = new DataSet();
                dtSetPriority.ReadXml("../../data/priority.xml");
                DataRow row = dtSetPriority.Tables[0].NewRow();
                row[0] = Resources.mbxClickToAdd;
                row[1] = "-1";
                dtSetPriority.Tables[0].Rows.Add(row);
                // DisplayMember and ValueMember are set after DataSource, mapping the "name" and
                // "priValue" columns.
                cbxQMissionPri.DataSource = dtSetPriority.Tables[0];
                cbxQMissionPri.DisplayMember = "name";
                cbxQMissionPri.ValueMember = "priValue";
            }
        }

        /// <summary>
        /// Handles the types combo the same way as priorities, but each XML entry holds only a
        /// typeName and the empty case restores _typeOthers.
        /// </summary>
        private void cbxQmissionType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbxQmissionType.SelectedValue == null)
            {
                return;
            }

            if (cbxQmissionType.Text.ToString() == Resources.mbxClickToAdd)
            {
                _WindowSwitchingInnner = true;
                new FormNewComboBox("types").ShowDialog();
                _WindowSwitchingInnner = false;
                string tmpStr = FormNewComboBox._comboBoxNewValue;
                if (tmpStr != "")
                {
                    DataTable dtable = (DataTable)cbxQmissionType.DataSource;
                    // The sentinel row becomes the new type and a fresh sentinel is appended; no
                    // value column is set here.
                    dtable.Rows[dtable.Rows.Count - 1][0] = tmpStr;
                    DataRow row = dtable.NewRow();
                    row[0] = Resources.mbxClickToAdd;
                    dtable.Rows.Add(row);
                    cbxQmissionType.Text = tmpStr;

                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load("../../data/types.xml");
                    XmlNode rootNode = xmlDoc.GetElementsByTagName("Obvilia_types")[0];
                    // Appends <types><typeName>…</typeName></types> under the Obvilia_types root.
                    XmlElement xmlEle = xmlDoc.CreateElement("", "types", "");
                    XmlElement childEleName = xmlDoc.CreateElement("", "typeName", "");
                    XmlText childTextName = xmlDoc.CreateTextNode(tmpStr);
                    childEleName.AppendChild(childTextName);
                    xmlEle.AppendChild(childEleName);

                    rootNode.AppendChild(xmlEle);
                    xmlDoc.AppendChild(rootNode);
                    xmlDoc.Save("../../data/types.xml");
                    initStateAndType();
                    _typeChangedInQuickBar = true;
                }
                else
                {
                    cbxQmissionType.SelectedValue = _typeOthers;
                }
            }
        }

        /// <summary>
        /// Rebuilds the type list from types.xml only after _typeChangedInList is set; display and
        /// value both use typeName.
        /// </summary>
        private void cbxQmissionType_DropDown(object sender, EventArgs e)
        {
            if (_typeChangedInList)
            {
                _typeChangedInList = false;
                DataSet dtSetMissionType = new DataSet();
                dtSetMissionType.ReadXml("../../data/types.xml");
                DataRow row = dtSetMissionType.Tables[0].NewRow();
                row[0] = Resources.mbxClickToAdd;
                dtSetMissionType.Tables[0].Rows.Add(row);
                cbxQmissionType.DataSource = dtSetMissionType.Tables[0];
                cbxQmissionType.DisplayMember = "typeName";
                cbxQmissionType.ValueMember = "typeName";
            }
        }        
    }
}
