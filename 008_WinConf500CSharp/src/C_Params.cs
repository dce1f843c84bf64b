namespace WinConf500_CSharp
{
    /// <summary>
    /// What a worker thread of the table choice window gets: the comment of the image it makes,
    /// the chosen tables and the window it reports to.
    /// </summary>
    public class C_Params
    {
        public string comment;
        public TTableChoice tableChoice;
        public TTableChoiceForm form;

        public C_Params(string comment_, TTableChoice tableChoice_, TTableChoiceForm form_)
        {
            comment = comment_;
            tableChoice = tableChoice_;
            form = form_;
        }
    }
}
