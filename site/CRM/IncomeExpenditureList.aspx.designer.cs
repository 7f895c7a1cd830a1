// Fields of the controls that IncomeExpenditureList.aspx declares.
public partial class CRM_IncomeExpenditureList
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.GridView gridviewIncomeExpenditure;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNodata;
    protected global::System.Web.UI.WebControls.Label lblDataNotFound;
}
