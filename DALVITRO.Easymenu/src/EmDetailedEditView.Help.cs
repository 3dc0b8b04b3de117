/*
 * Sends a help request to the main window, using the focused control's tag text as the topic.
 */
using System.Windows.Forms;

namespace DALVITRO.Easymenu
{
    public partial class EmDetailedEditView : UserControl
    {

        private void EmDetailedEditView_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            string helpLink = "";
            if (ActiveControl.Tag != null)
            {
                helpLink = ActiveControl.Tag.ToString();
            }
            EmMainWindow.ShowHelpTopic(this, helpLink);
            // Setting Handled stops parent controls from also answering this request.
            hlpevent.Handled = true;
        }

    }
}
