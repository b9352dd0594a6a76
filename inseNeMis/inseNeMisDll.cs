using System.IO;
using System.Xml;

namespace inseNeMis
{
    /// <summary>
    /// The plug-in that writes a new mission: Obvilia decrypts it from dll/inseNeMis.dll and calls
    /// insertData in a separate AppDomain (Form1.insertNewMission).
    /// </summary>
    public class inseNeMisDll
    {
        /// <summary>
        /// Appends one Missions row to the weekly file at path, creating the file with its root
        /// when it is missing. The new id is the last row's id + 1, or 1 in an empty file.
        /// </summary>
        public bool insertData(string path, string title, string content, string priName, string priValue, string type,
                               string startDate, string deadLine, string parentId, string state, string privacy, string alertTime)
        {
            XmlDocument xmlDoc = new XmlDocument();
            if (File.Exists(path))
            {
                xmlDoc.Load(path);
            }
            else
            {
                xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null));
                xmlDoc.AppendChild(xmlDoc.CreateElement("Obvilia_assignments"));
            }
            XmlNode root = xmlDoc.DocumentElement;
            int id = 1;
            XmlNodeList missions = root.SelectNodes("Missions");
            if (missions.Count > 0)
            {
                id = System.Convert.ToInt32(missions[missions.Count - 1]["id"].InnerText) + 1;
            }
            string[] names = { "id", "parentId", "title", "content", "priorityName", "priorityValue", "type", "startDate", "deadLine", "state", "privacy", "alertTime" };
            string[] values = { id.ToString(), parentId, title, content, priName, priValue, type, startDate, deadLine, state, privacy, alertTime };
            XmlElement mission = xmlDoc.CreateElement("Missions");
            for (int i = 0; i < names.Length; i++)
            {
                XmlElement field = xmlDoc.CreateElement(names[i]);
                field.InnerText = values[i];
                mission.AppendChild(field);
            }
            root.AppendChild(mission);
            xmlDoc.Save(path);
            return true;
        }
    }
}
