using System;
using System.Web.UI.WebControls;
using FenlaNor.BusinessLogic;

public partial class CRM_BusinessEventEdit
{
    /// <summary>
    /// The hidden server button that the delete button (btnDelete, an input of the compiled page) presses
    /// after its confirmation (Scripts/crm.js BindDeleteConfirm). The compiled page builds no such button,
    /// so it joins the form here.
    /// </summary>
    protected global::System.Web.UI.WebControls.Button btnDeleteTrue;

    protected override void OnInit(EventArgs e)
    {
        base.OnInit(e);
        btnDeleteTrue = new Button();
        btnDeleteTrue.ID = "btnDeleteTrue";
        btnDeleteTrue.CausesValidation = false;
        btnDeleteTrue.Style["display"] = "none";
        btnDeleteTrue.Click += new EventHandler(btnDeleteTrue_Click);
        form1.Controls.Add(btnDeleteTrue);
    }

    /// <summary>
    /// Deletes the event shown (ProcessBusinessEventRemove) under the right that shows btnDelete on the first
    /// load (the delete right, or for the event's creator the creator's delete right), then closes the window
    /// as saving an existing event does.
    /// </summary>
    protected void btnDeleteTrue_Click(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(hidEventID.Value))
            return;
        ProcessBusinessEventFind pbeF = new ProcessBusinessEventFind();
        FenlaNor.Common.BusinessEvent be = new FenlaNor.Common.BusinessEvent();
        be.EventID = hidEventID.Value;
        pbeF.BusinessEvent = be;
        pbeF.Invoke();
        if (!pbeF.IsFound)
            return;

        int CRRight = (Session["CRRight"] == null) ? 0 : int.Parse(Session["CRRight"].ToString());
        int CRRight2 = (Session["CRRight2"] == null) ? 0 : int.Parse(Session["CRRight2"].ToString());
        bool mayDelete = (CRRight & Convert.ToInt32("000000000100000000000000000000", 2)) != 0;
        if (pbeF.ResultSet.Tables[0].Rows[0]["Creator"].ToString() == Session["oaUserID"].ToString())
            mayDelete = mayDelete || (CRRight2 & Convert.ToInt32("000000000000001000000000000000", 2)) != 0;
        if (!mayDelete)
            return;

        ProcessBusinessEventRemove pbeR = new ProcessBusinessEventRemove();
        FenlaNor.Common.BusinessEvent removed = new FenlaNor.Common.BusinessEvent();
        removed.EventID = hidEventID.Value;
        pbeR.BusinessEvent = removed;
        pbeR.Invoke();
        Response.Write("<script>window.opener = null;window.open('','_self');window.close();</script>");
    }
}
