/*
 * Edits one office-supplies storage record, or creates a new one when the query string has no id.
 * On the first request only, Page_Load localises captions through UtilHandler.GetResource and
 * binds the supply and vendor lists. It then either checks the user's role for a new record or
 * loads the stored record into the form. Custom validators check the supply, vendor, price and
 * quantity fields. btnSave_Click repeats the role or record check, builds an
 * OfficeSuppliesStorageInfo from the posted values, inserts or updates it, and recalculates stock
 * for each supply it touched.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class Administrative_OfficeSuppliesStorageEdit : FenlaNor.Common.LarkPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks return at once, so the form keeps the user's input and the lists are not
        // rebound.
        if (IsPostBack)
        {
            return;
        }

        lblStorageEditTitle.Text = UtilHandler.GetResource("LBLOFFICESUPPLIESETITLE");
        lblOfficeSupplies.Text = UtilHandler.GetResource("LBLOFFICESUPPLIES");
        lblVendor.Text = UtilHandler.GetResource("LBLVENDOR");
        valxOfficeSupplies.Text = UtilHandler.GetResource("VALXOFFICESUPPLIES");
        valxVendor.Text = UtilHandler.GetResource("VALXVENDOR");
        lblPrice.Text = UtilHandler.GetResource("LBLPRICE");
        lblQuantity.Text = UtilHandler.GetResource("LBLQUANTITY");
        valxPrice.Text = UtilHandler.GetResource("VALXPRICE");
        valrQuantity.Text = UtilHandler.GetResource("VALRQUANTITY");
        valxQuantity.Text = UtilHandler.GetResource("VALXQUANTITY");
        valxQuantityRange.Text = UtilHandler.GetResource("VALXQUANTITYRANGE");
        lblRemark.Text = UtilHandler.GetResource("LBLREMARK");
        // The remark-length message gets the text box's MaxLength as its argument, so the message
        // follows the markup's limit.
        valeRemark.Text = UtilHandler.GetResource("VALEREMARK", new string[1] { txtRemark.MaxLength.ToString() });
        lblCreator.Text = UtilHandler.GetResource("LBLCREATOR");
        lblModifier.Text = UtilHandler.GetResource("LBLMODIFIER");
        btnSave.Text = UtilHandler.GetResource("BTNSAVE");
        hidTitle.Value = UtilHandler.GetResource("SAVEDIALOG");
        hidMessage.Value = UtilHandler.GetResource("CONFIRMSAVE");
        hidYes.Value = UtilHandler.GetResource("YES");
        hidNo.Value = UtilHandler.GetResource("NO");
        // The lists are bound before the branches below, which select items by index or value and
        // need the items present.
        LoadOfficeSupplies();
        LoadVendor();

        if (Request.QueryString["id"] == null)
        {
            // Creating a record is refused for users whose role in the Administrative module
            // includes the Limited flag; they are sent to Unauthorized.aspx.
            UACManager uac = new UACManager(UserInfo.UserSeq, UserInfo.TeamSeq);
            if ((uac.GetUserRole(UACManager.ModuleCode.Administrative) & Role.Limited) == Role.Limited)
            {
                Response.Redirect("../Unauthorized.aspx");
                return;
            }

            // A new record shows the current user as both creator and modifier, taken from the
            // UserName entry.
            NameValueCollection nv = OfficeSuppliesStorageManager.GetUserInfo(UserInfo.UserSeq, UserInfo.CompanySeq);
            lblCreatorValue.Text = nv["UserName"];
            lblModifierValue.Text = nv["UserName"];
            dropOfficeSupplies.SelectedIndex = 0;
            dropVendor.SelectedIndex = 0;
            txtPrice.Text = "";
            txtQuantity.Text = "";
            txtRemark.Text = "";
            btnSave.Visible = true;
        }
        else
        {
            // An id that loads no record is treated as unauthorized rather than shown as an empty
            // form.
            OfficeSuppliesStorageInfo osi = OfficeSuppliesStorageManager.LoadStorage(Request.QueryString["id"]);

            if (osi == null)
            {
                Response.Redirect("../Unauthorized.aspx");
                return;
            }

            // The stored seqs must be among the bound list items, because setting SelectedValue to
            // a value that is not present throws.
            dropOfficeSupplies.SelectedValue = osi.OfficeSuppliesSeq.ToString();
            dropVendor.SelectedValue = osi.OfficeSuppliesVendorSeq.ToString();
            txtPrice.Text = osi.Price.ToString();
            txtQuantity.Text = osi.Quantity.ToString();
            txtRemark.Text = osi.Remark;
            lblCreatorValue.Text = osi.CreatorName;
            lblModifierValue.Text = osi.ModifierName;

            // The seq is kept in a hidden field, while btnSave_Click itself reloads the record
            // from the query string id.
            hidOfficeSuppliesStorageID.Value = osi.OfficeSuppliesStorageSeq.ToString();
        }
    }
    protected void LoadOfficeSupplies()
    {
        // Asks GetCodeData for the "AD" code group; the collection's first key names the value
        // field, the second names the text field, and the values under the first key become the
        // data source.
        NameValueCollection nv = OfficeSuppliesStorageManager.GetCodeData("AD", Req.QS("languageID"));
        dropOfficeSupplies.DataValueField = nv.GetKey(0);
        dropOfficeSupplies.DataTextField = nv.GetKey(1);
        dropOfficeSupplies.DataSource = nv.GetValues(0);
        dropOfficeSupplies.DataBind();
    }
    protected void LoadVendor()
    {
        // Binds the same way as LoadOfficeSupplies, using the "AV" code group to fill the vendor
        // list.
        NameValueCollection nv = OfficeSuppliesStorageManager.GetCodeData("AV", Req.QS("languageID"));
        dropVendor.DataValueField = nv.GetKey(0);
        dropVendor.DataTextField = nv.GetKey(1);
        dropVendor.DataSource = nv.GetValues(0);
        dropVendor.DataBind();
    }
    protected void checkPrice(object source, ServerValidateEventArgs args)
    {
        int v;
        // Fails when the price, after Util.StrToNumericString, is empty or does not parse as an
        // int; the failing validator's text is then reset to the localised message.
        if (string.IsNullOrEmpty(Util.StrToNumericString(txtPrice.Text)) ||  !int.TryParse(Util.StrToNumericString(txtPrice.Text), out v))
        {
            System.Web.UI.WebControls.CustomValidator cv = (System.Web.UI.WebControls.CustomValidator)source;
            cv.Text = UtilHandler.GetResource("VALXPRICE");
            args.IsValid = false;
        }
        else args.IsValid = true;
    }
    protected void checkQuantity(object source, ServerValidateEventArgs args)
    {
        int v;
        // Applies the same rule as checkPrice to the quantity.
        if (string.IsNullOrEmpty(Util.StrToNumericString(txtQuantity.Text)) || !int.TryParse(Util.StrToNumericString(txtQuantity.Text), out v))
        {
            System.Web.UI.WebControls.CustomValidator cv = (System.Web.UI.WebControls.CustomValidator)source;
            cv.Text = UtilHandler.GetResource("VALXQUANTITY");
            args.IsValid = false;
        }
        else args.IsValid = true;
    }
    protected void checkQuantityRange(object source, ServerValidateEventArgs args)
    {
        int v;
        // Fails only when the quantity, with commas removed, parses to a negative int, so "-1,000"
        // reads as -1000. Text that does not parse, such as "abc", passes here and is left to
        // checkQuantity.
        if (!string.IsNullOrEmpty(Util.StrToNumericString(txtQuantity.Text)) || int.TryParse(Util.StrToNumericString(txtQuantity.Text), out v))
        {
            if (int.TryParse(txtQuantity.Text.Replace(",", ""), out v) && v < 0)
            {
                System.Web.UI.WebControls.CustomValidator cv = (System.Web.UI.WebControls.CustomValidator)source;
                cv.Text = UtilHandler.GetResource("VALXQUANTITYRANGE");
                args.IsValid = false;
            }
            else args.IsValid = true;
        }
        else args.IsValid = true;
    }
    protected void checkOfficeSupplies(object source, ServerValidateEventArgs args)
    {
        // An empty SelectedValue, as when the list has no items, fails the check.
        if (dropOfficeSupplies.SelectedValue == "")
        {
            System.Web.UI.WebControls.CustomValidator cv = (System.Web.UI.WebControls.CustomValidator)source;
            cv.Text = UtilHandler.GetResource("VALXOFFICESUPPLIES");
            args.IsValid = false;
        }
        else args.IsValid = true;
    }
    protected void checkVendor(object source, ServerValidateEventArgs args)
    {
        if (dropVendor.SelectedValue == "")
        {
            System.Web.UI.WebControls.CustomValidator cv = (System.Web.UI.WebControls.CustomValidator)source;
            cv.Text = UtilHandler.GetResource("VALXVENDOR");
            args.IsValid = false;
        }
        else args.IsValid = true;
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (!IsValid)
            return;

        OfficeSuppliesStorageInfo osi = new OfficeSuppliesStorageInfo();
        OfficeSuppliesStorageInfo stored = null;

        // For an edit, the record is reloaded from the query string id and its seq is copied, so
        // the update targets the record named in the URL; a missing record redirects to
        // Unauthorized.aspx.
        if (Request.QueryString["id"] != null)
        {
            stored = OfficeSuppliesStorageManager.LoadStorage(Request.QueryString["id"]);
            if (stored == null)
            {
                Response.Redirect("../Unauthorized.aspx");
                return;
            }
            osi.OfficeSuppliesStorageSeq = stored.OfficeSuppliesStorageSeq;
        }
        else
        {
            // Repeats Page_Load's Limited-role check, because Page_Load returns early on postbacks
            // and never rechecks.
            UACManager uac = new UACManager(UserInfo.UserSeq, UserInfo.TeamSeq);
            if ((uac.GetUserRole(UACManager.ModuleCode.Administrative) & Role.Limited) == Role.Limited)
            {
                Response.Redirect("../Unauthorized.aspx");
                return;
            }
        }

        // Session["language"] must be set; its string is turned into the language id byte.
        osi.LanguageID = Util.GetLanguageIDByteByString(Session["language"].ToString());      
        osi.OfficeSuppliesSeq = Convert.ToInt32(Req.QF("dropOfficeSupplies"));
        osi.OfficeSuppliesVendorSeq = Convert.ToInt32(Req.QF("dropVendor"));
        // Commas are stripped before conversion, so "1,200" becomes 1200.
        osi.Price = Convert.ToInt32(Req.QF("txtPrice").Replace(",",""));
        osi.Quantity = Convert.ToInt32(Req.QF("txtQuantity").Replace(",", ""));
        osi.Remark = Req.QF("txtRemark");

        if (Request.QueryString["id"] == null)
        {
            OfficeSuppliesStorageManager.InsertStorage(osi);
            // Stock for the supply is recalculated after each insert; Response.End then stops the
            // request after writing a script that shows a success alert and goes back in history.
            OfficeSuppliesStorageManager.stockCorrection(osi.OfficeSuppliesSeq);
            Response.Write("<script>alert('Success.');history.back();</script>");
            Response.End();
        }
        else
        {
            OfficeSuppliesStorageManager.UpdateStorage(osi);
            OfficeSuppliesStorageManager.stockCorrection(osi.OfficeSuppliesSeq);
            // When an edit moves the record to another supply, the former supply is recalculated
            // too; for example, moving from supply 4 to supply 7 corrects 7 and then 4.
            if (stored.OfficeSuppliesSeq != osi.OfficeSuppliesSeq)
                OfficeSuppliesStorageManager.stockCorrection(stored.OfficeSuppliesSeq);
            Response.Write("<script>alert('Success.');history.back();</script>");
            Response.End();
        }
    }
}
