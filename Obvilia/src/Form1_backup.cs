using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Obvilia.Properties;

namespace Obvilia
{
    public partial class Form1
    {
        //备份的配置文件(_configFileCount - 1 个, sysInfo.xml 保存安装与注册信息, 不备份)
        private static readonly string[] _backupConfigFiles = {
            "config.xml", "defaultQuick.xml", "defaultSortSettings.xml", "defaultSortSettings2.xml",
            "emergencySettings.xml", "priority.xml", "pwd.xml", "quickMissions.xml", "remind.xml",
            "repeatMissions.xml", "state.xml", "types.xml", "userCustom.xml", "weekendSettings.xml"
        };

        private void ExportAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exportBackup("%", "Obvilia config files and assignments files patch by Bluefield Labs", true, true
                , Resources.mbxSuccExportAll, Resources.mbxFailExportAll);
        }

        private void ExportDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exportBackup("$", "Obvilia assignment files patch by Bluefield Labs", false, true
                , Resources.mbxSuccExportData, Resources.mbxFailExportData);
        }

        private void ExportConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exportBackup("#", "Obvilia config files patch by Bluefield Labs", true, false
                , Resources.mbxSuccExportConfig, Resources.mbxFailExportConfig);
        }

        //备份文件: 标识符, 校验串, 偏移头 "#@个数@#偏移#...#", 然后每个文件 blockID+文件名+blockID+内容.
        //导入时偏移加上头的长度即文件中的位置, 所以记下的偏移从标识符和校验串之后算起.
        private void exportBackup(string identifier, string signatureStr, bool withConfig, bool withData
            , string succMsg, string failMsg)
        {
            saveFileDialog1.Filter = "obvilia backup files (*.cadr)|*.cadr";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            try
            {
                _WindowSwitchingInnner = true;
                DialogResult result = saveFileDialog1.ShowDialog();
                _WindowSwitchingInnner = false;
                if (result != DialogResult.OK)
                {
                    return;
                }

                List<string> types = new List<string>();
                List<string> fileNames = new List<string>();
                if (withConfig)
                {
                    foreach (string fileName in _backupConfigFiles)
                    {
                        types.Add("config");
                        fileNames.Add(fileName);
                    }
                }
                if (withData)
                {
                    string[] dataFiles = Directory.GetFiles("../../data/assignments/");
                    Array.Sort(dataFiles);
                    foreach (string dataFile in dataFiles)
                    {
                        types.Add("data");
                        fileNames.Add(Path.GetFileName(dataFile));
                    }
                }

                string head = "#@" + (fileNames.Count + 1) + "@#";
                long offset = Encoding.Default.GetByteCount(identifier + signatureStr);
                head = head + offset + "#";
                for (int i = 0; i < fileNames.Count; i++)
                {
                    string path = (types[i] == "config" ? "../../data/" : "../../data/assignments/") + fileNames[i];
                    offset = offset + Encoding.Default.GetByteCount(_blockID + fileNames[i] + _blockID) + new FileInfo(path).Length;
                    head = head + offset + "#";
                }

                FileStream fs = File.Create(saveFileDialog1.FileName);
                try
                {
                    byte[] byteData = Encoding.Default.GetBytes(identifier + signatureStr + head);
                    fs.Write(byteData, 0, byteData.Length);
                    byte[] tmpContentBuffer = new byte[_blockSize];
                    for (int i = 0; i < fileNames.Count; i++)
                    {
                        readToFiles(types[i], fileNames[i], _blockID, null, fs, tmpContentBuffer, _blockSize);
                    }
                }
                finally
                {
                    fs.Close();
                }
                _WindowSwitchingInnner = true;
                MessageBox.Show(succMsg);
                _WindowSwitchingInnner = false;
            }
            catch
            {
                _WindowSwitchingInnner = true;
                MessageBox.Show(failMsg);
                _WindowSwitchingInnner = false;
            }
        }
    }
}
