namespace Obvilia
{
    public partial class Form1
    {
        /// <summary>
        /// Id prefix of the quick missions made in the settings window ("prefix/n").
        /// </summary>
        public static string _aloneQuickMissionID = "alone";
        public bool _priChangedInList = false;
        public bool _typeChangedInList = false;
        private bool _priChangedInQuickBar = false;
        private bool _typeChangedInQuickBar = false;

        /// <summary>
        /// Shows in the frequent-missions list the quick missions the settings window has saved.
        /// </summary>
        public void reloadFreqMissions()
        {
            this.listViewFreqMission.Items.Clear();
            this.loadFreqMissions();
        }
    }
}
