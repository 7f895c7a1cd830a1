using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class Administration_QueryResult
{
    // <form id="form1">
    protected HtmlForm form1;

    // <li id="tag1"> holding <a class="selectli1" href="#"> around the heading label
    protected HtmlGenericControl tag1;

    // heading label, CssClass "selectspan1"
    protected Label lblQueryResult;

    // <iframe id="frmCommon" name="frmCommon" frameborder="0" scrolling="auto" width="100%">
    protected HtmlGenericControl frmCommon;
}
