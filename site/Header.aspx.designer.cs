// Fields of the controls that Header.aspx declares.
public partial class Header
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlImage imgGender;
    protected global::System.Web.UI.WebControls.Label lblUserName;
    protected global::System.Web.UI.WebControls.Label lblOnlineStatus;
    protected global::System.Web.UI.WebControls.Label lblDate;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl weather_inc;
    protected global::System.Web.UI.WebControls.Label lblDesktop;
    protected global::System.Web.UI.WebControls.Label lblNetworkDisk;
    protected global::System.Web.UI.WebControls.Label lblProjectManagement;
    protected global::System.Web.UI.WebControls.Label lblWorkflow;
    protected global::System.Web.UI.WebControls.Label lblSchedule;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor aSetting;
    protected global::System.Web.UI.WebControls.Label lblSetting;
    protected global::System.Web.UI.WebControls.Label lblLockScreen;
    protected global::System.Web.UI.WebControls.LinkButton btnExit;
    protected global::System.Web.UI.WebControls.Label lblExit;
}
