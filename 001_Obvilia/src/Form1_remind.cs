using System;

namespace Obvilia
{
    public partial class Form1
    {
        private void timerReminder_Tick(object sender, EventArgs e)
        {
            throw new NotImplementedException("#10");
        }

        private void mainMenuEnableMiniNotes_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("#10");
        }

        public string[] getTodayToFinishMissions()
        {
            throw new NotImplementedException("#10");
        }

        public void setMiniNotesItemSelection(bool enabled)
        {
            throw new NotImplementedException("#10");
        }
    }
}
