/*
 * Hides the lblLarkSolutions label on first load unless the session's "User" Employee exists and
 * Utility.HasRight grants right 10 on its RightString.
 */
using System;

public partial class Bottom : System.Web.UI.Page
{
    protected FenlaNor.Common.Employee CurrentEmployee
    {
        get { return (FenlaNor.Common.Employee)Session["User"]; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (CurrentEmployee == null || !Utility.HasRight(CurrentEmployee.RightString, 10))
            {
                lblLarkSolutions.Visible = false;
            }
        }
    }
}
