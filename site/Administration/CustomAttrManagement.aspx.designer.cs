// Fields of the controls that CustomAttrManagement.aspx declares.
public partial class Administration_CustomAttrManagement
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag1;
    protected global::System.Web.UI.WebControls.Label lblBasicInfo;
    protected global::System.Web.UI.WebControls.Label lblCustomAttribute;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag3;
    protected global::System.Web.UI.WebControls.Label lblFileType;
    protected global::System.Web.UI.WebControls.Label lblPersonalSettings;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tag5;
    protected global::System.Web.UI.WebControls.Label lblPublicSettings;
    protected global::System.Web.UI.WebControls.Label lblItem;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor aCustomer;
    protected global::System.Web.UI.WebControls.Label lblCustomer;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor aContact;
    protected global::System.Web.UI.WebControls.Label lblContact;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor aEvent;
    protected global::System.Web.UI.WebControls.Label lblEvent;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor aProduct;
    protected global::System.Web.UI.WebControls.Label lblProduct;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor aSalesOrder;
    protected global::System.Web.UI.WebControls.Label lblSalesOrder;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor aStaff;
    protected global::System.Web.UI.WebControls.Label lblStaff;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor aFixedAsset;
    protected global::System.Web.UI.WebControls.Label lblFixedAsset;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor aEvaluationItem;
    protected global::System.Web.UI.WebControls.Label lblEvaluationItem;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor aEvaluationItem11;
    protected global::System.Web.UI.WebControls.Label lblEvaluationItem11;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor aEvaluationItem12;
    protected global::System.Web.UI.WebControls.Label lblEvaluationItem12;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor aEvaluationItem13;
    protected global::System.Web.UI.WebControls.Label lblEvaluationItem13;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor aWeights;
    protected global::System.Web.UI.WebControls.Label lblWeights;
}
