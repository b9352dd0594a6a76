using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using Xunit;

namespace Obvilia.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void EveryResourceResolvesAndTheEncryptedOnesDecrypt()
        {
            // The generated resource properties are static and non-public, so they are reached by
            // reflection rather than compiled against.
            Type t = typeof(Form1).Assembly.GetType("Obvilia.Properties.Resources");
            // A string property that returns null has no entry in the resource file. Only string
            // properties are checked.
            string[] missing = t.GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(string) && p.GetValue(null) == null)
                .Select(p => p.Name).ToArray();
            Assert.Empty(missing);

            // Each of these keys holds an encrypted value. It must decrypt to something non-empty.
            foreach (string key in new[] { "titleTrial", "titleReg", "tipGegDone", "tipGegBtn1", "tipGegBtn2", "a1dac", "a1dad", "a1dae", "a1daf" })
            {
                Assert.NotEqual("", FormConfig.decryptPwd(TestEnv.Resource(key)));
            }
            // Convert.ToInt32 throws on text that is not a number, so this line fails the test
            // without an assertion.
            Convert.ToInt32(FormConfig.decryptPwd(TestEnv.Resource("a1dmc")));
            // GetEncoding throws on a code page it does not know, so the stored number must name a
            // real one.
            Encoding.GetEncoding(Convert.ToInt32(TestEnv.Resource("rtfExportEncoding")));
        }

        [Fact]
        public void FreshDataTakesTheFirstRunBranchAndHoldsTheNamesTheCodeCompares()
        {
            TestEnv.FreshCopy();
            DataSet sysInfo = new DataSet();
            sysInfo.ReadXml("../../data/sysInfo.xml");
            DataRow r = sysInfo.Tables[0].Rows[0];
            // The shipped file holds the same marker in installTime and area. That marker is what
            // sends a fresh start down the first-run branch.
            Assert.Equal("a$28*", FormConfig.decryptPwd(r["installTime"].ToString()));
            Assert.Equal("a$28*", FormConfig.deArea(r["area"].ToString()));
            // The child at position 3 is read by index, not by name. It must decrypt to an
            // integer.
            Convert.ToInt32(FormConfig.decryptPwd(r[3].ToString()));

            // Readers go by name, writers by child position: both must meet the same element.
            AssertPositions("sysInfo.xml", "1 installTime", "2 area", "3 useTimes", "8 autoLaunchHelp", "9 displayUpdateInfo");
            AssertPositions("config.xml", "2 hideToTray", "3 autoRun", "6 enableSmartWindow", "7 smartWindowLocationX",
                "8 smartWindowLocationY", "10 smartWindowEffect", "11 smartWindowStyle", "12 hideSmartWindowWhenEmpty");
            AssertPositions("userCustom.xml", "2 helpAssistantOpacity", "3 hideFinishedInWeeklyView", "4 skins", "5 exportContainsMemo",
                "6 exportTaskProperty", "7 exportContainsOthers", "8 reportContainsMemo", "9 reportTaskProperty", "10 reportContainsOthers");
            AssertPositions("pwd.xml", "0 pwdEnable", "1 pwd", "2 question", "3 answer", "4 authorized", "5 email");

            // This must run before _stateArray and _typeArray are read.
            Form1.initStateAndType();
            foreach (string state in new[] { "testState", "testState2", "stateUnfinished", "stateDealing", "stateFinished", "stateCancel", "stateAssigned" })
            {
                Assert.Contains(TestEnv.Resource(state), Form1._stateArray);
            }
            Assert.Contains(TestEnv.Resource("testType"), Form1._typeArray);
            Assert.Contains(TestEnv.Resource("typeOther"), Form1._typeArray);
            // The first start seeds its missions with testPri and the value "1".
            Assert.Contains(TestEnv.Resource("testPri") + "=1", PriorityNames().Split('|'));

            // The shipped lists are the defaults: restoring them rewrites the same names.
            string before = string.Join("|", Form1._stateArray.Concat(Form1._typeArray)) + "|" + PriorityNames();
            Form1.restoreDefault();
            Assert.Equal(before, string.Join("|", Form1._stateArray.Concat(Form1._typeArray)) + "|" + PriorityNames());
        }

        /// <summary>
        /// Gives "name=priValue" pairs joined by "|", in file order, so a reordering also shows up
        /// as a difference.
        /// </summary>
        static string PriorityNames()
        {
            DataSet pri = new DataSet();
            pri.ReadXml("../../data/priority.xml");
            return string.Join("|", pri.Tables[0].Rows.Cast<DataRow>().Select(p => p["name"] + "=" + p["priValue"]));
        }

        /// <summary>
        /// Each entry is "index name". The index counts every child node, so an added comment or
        /// element shifts it. An element with no content has no FirstChild and fails the check.
        /// </summary>
        static void AssertPositions(string file, params string[] positionAndName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load("../../data/" + file);
            foreach (string pn in positionAndName)
            {
                XmlNode child = doc.DocumentElement.ChildNodes[Convert.ToInt32(pn.Split(' ')[0])];
                Assert.Equal(pn.Split(' ')[1], child.Name);
                Assert.NotNull(child.FirstChild);
            }
        }
    }
}
