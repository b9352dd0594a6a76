namespace Obvilia
{
    /// <summary>
    /// What the user chose in a MessageBoxWithCheckBox: the button (1 or 2) and the check box.
    /// </summary>
    public class MsgBoxWithCheckBoxReturn
    {
        public int clickedBtn;
        public bool cbxState;
    }
}
