/*
 * Builds a localized form for adding or editing one office supplies storage record and saves it.
 * On the first request it fills labels and validator messages. It loads the supplies list from
 * ProcessOfficeSuppliesFind with UseSituation 1 and the vendor list from supplier customers, and
 * each list starts with a blank item. With an id in the query string it loads the record, locks
 * the supply choice and the quantity, and selects the stored supply and vendor. If either is not
 * in its list, it fetches that one item separately and adds it. The server validators check the
 * two selections and the numbers. btnSave_Click builds an OfficeSuppliesStorage, passes it to
 * ProcessOfficeSuppliesStorageModify and sends the parent window back to the storage list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;


public partial class Administrative_OfficeSuppliesStorageEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int lang;

            try
            {
                lang = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            lblOfficeSupplies.Text = uiMsg.get(lang, "common.menu.OfficeSupplies") + uiMsg.get(lang, "common.label.Colon");
            lblVendor.Text = uiMsg.get(lang, "common.CRM.Vendor") + uiMsg.get(lang, "common.label.Colon");
            lblPrice.Text = uiMsg.get(lang, "common.administrative.UnitPrice") + uiMsg.get(lang, "common.label.Colon");
            lblQuantity.Text = uiMsg.get(lang, "common.CRM.Quantity") + uiMsg.get(lang, "common.label.Colon");
            lblRemark.Text = uiMsg.get(lang, "common.administration.Remark") + uiMsg.get(lang, "common.label.Colon");

            btnSave.Text = uiMsg.get(lang, "common.button.Save");

            valxPrice.ErrorMessage = uiMsg.get(lang, "common.message.NumberNeed");
            valxQuantity.ErrorMessage = uiMsg.get(lang, "common.message.NumberNeed");
            valxOfficeSupplies.ErrorMessage =uiMsg.get(lang, "common.message.OfficeSuppliesNeed");
            valxVendor.ErrorMessage = uiMsg.get(lang, "common.message.VendorNeed");
            valrQuantity.ErrorMessage = uiMsg.get(lang, "common.message.QuantityNeed");
            valxQuantityRange.ErrorMessage = uiMsg.get(lang, "common.message.NoZeroNeed");
            valeRemark.ErrorMessage = uiMsg.get(lang, "common.message.MaxLength500");

            // The blank item has an empty value and is the default selection. checkOfficeSupplies
            // rejects it, so a supply must be chosen.
            dropOfficeSupplies.Items.Add(new ListItem("", ""));

            // The search uses empty code, category and subclass together with UseSituation 1. The
            // rows it returns become the list items.
            OfficeSupplies aOfficeSupplies = new OfficeSupplies();
            aOfficeSupplies.OfficeSuppliesCode = "";
            aOfficeSupplies.OfficeSuppliesCategory = "";
            aOfficeSupplies.Subclass = "";
            aOfficeSupplies.UseSituation = 1;

            ProcessOfficeSuppliesFind processOfficeSuppliesFind = new ProcessOfficeSuppliesFind();
            processOfficeSuppliesFind.OfficeSupplies = aOfficeSupplies;
            processOfficeSuppliesFind.Invoke();

            if (processOfficeSuppliesFind.IsFound)
            {
                foreach (DataRow dr in processOfficeSuppliesFind.ResultSet.Tables[0].Rows)
                {
                    // The text joins code and name with a space, and the value is the ID. For
                    // example, code A1 and name Pen show as "A1 Pen".
                    dropOfficeSupplies.Items.Add(new ListItem(dr["OfficeSuppliesCode"].ToString() + " " + dr["OfficeSuppliesName"].ToString(),
                        dr["OfficeSuppliesID"].ToString()));
                }
            }

            // As with supplies, a blank item leads the list so that checkVendor fails until a
            // vendor is picked.
            dropVendor.Items.Add(new ListItem("", ""));

            Customer aCustomer = new Customer();
            aCustomer.CustomerTypeID = "";
            aCustomer.SupplierTypeID = "";
            // Only suppliers are asked for: IsClient false, IsSupplier true, with empty type ids
            // and an empty keyword.
            aCustomer.IsClient = false;
            aCustomer.IsSupplier = true;

            ProcessCustomerFind processCustomerFind = new ProcessCustomerFind();
            processCustomerFind.Customer = aCustomer;
            processCustomerFind.Keyword = "";

            processCustomerFind.Invoke();

            if (processCustomerFind.IsCustomerFound)
            {
                foreach (DataRow dr in processCustomerFind.ResultSet.Tables[0].Rows)
                {
                    dropVendor.Items.Add(new ListItem(dr["CustomerCode"].ToString() + " " + dr["CustomerName"].ToString(),
                        dr["CustomerID"].ToString()));
                }
            }

            // With no id the form is in add mode. Supply and quantity stay editable, and this
            // branch applies no rights check.
            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                lblStorageEditTitle.Text = uiMsg.get(lang, "common.administrative.AddStorageInfo");
            }
            else
            {
                lblStorageEditTitle.Text = uiMsg.get(lang, "common.administrative.EditStorageInfo");

                // In edit mode, quantity and supply cannot be changed. The grey background shows
                // that the quantity box is read-only.
                txtQuantity.ReadOnly = true;
                txtQuantity.BackColor = System.Drawing.Color.LightGray;
                dropOfficeSupplies.Enabled = false;

                // The hidden field carries the id into btnSave_Click, where a nonempty value means
                // update.
                hidOfficeSuppliesStorageID.Value = Request.QueryString["id"];

                OfficeSuppliesStorage aOfficeSuppliesStorage = new OfficeSuppliesStorage();
                aOfficeSuppliesStorage.OfficeSuppliesStorageID = hidOfficeSuppliesStorageID.Value;

                ProcessOfficeSuppliesStorageFind processOfficeSuppliesStorageFind = new ProcessOfficeSuppliesStorageFind();
                processOfficeSuppliesStorageFind.OfficeSuppliesStorage = aOfficeSuppliesStorage;
                processOfficeSuppliesStorageFind.Invoke();

                if (processOfficeSuppliesStorageFind.IsFound)
                {
                    // The stored OfficeSuppliesID is matched against the list values. The list
                    // holds only the search results, so an item not returned by the UseSituation 1
                    // search is fetched alone and added. That way it can still be shown and
                    // submitted.
                    ListItem lstItem = dropOfficeSupplies.Items.FindByValue(processOfficeSuppliesStorageFind.OfficeSuppliesStorage.OfficeSuppliesID);

                    if (lstItem != null)
                    {
                        dropOfficeSupplies.ClearSelection();
                        lstItem.Selected = true;
                    }
                    else
                    {
                        aOfficeSupplies = new OfficeSupplies();
                        aOfficeSupplies.OfficeSuppliesID = processOfficeSuppliesStorageFind.OfficeSuppliesStorage.OfficeSuppliesID;

                        ProcessOfficeSupplyFind processOfficeSupplyFind = new ProcessOfficeSupplyFind();
                        processOfficeSupplyFind.OfficeSupplies = aOfficeSupplies;
                        processOfficeSupplyFind.Invoke();

                        if (processOfficeSupplyFind.IsFound)
                        {
                            lstItem = new ListItem(processOfficeSupplyFind.OfficeSupplies.OfficeSuppliesCode +
                                " " + processOfficeSupplyFind.OfficeSupplies.OfficeSuppliesName, processOfficeSupplyFind.OfficeSupplies.OfficeSuppliesID);

                            dropOfficeSupplies.Items.Add(lstItem);
                            lstItem.Selected = true;
                        }
                    }

                    // The vendor follows the same pattern. It is matched by CustomerID, and if it
                    // is absent it is fetched with a new ProcessCustomerFind that has only
                    // CustomerID set.
                    lstItem = dropVendor.Items.FindByValue(processOfficeSuppliesStorageFind.OfficeSuppliesStorage.Vendor);

                    if (lstItem != null)
                    {
                        dropVendor.ClearSelection();
                        lstItem.Selected = true;
                    }
                    else
                    {
                        aCustomer = new Customer();
                        aCustomer.CustomerID = processOfficeSuppliesStorageFind.OfficeSuppliesStorage.Vendor;

                        processCustomerFind = new ProcessCustomerFind();
                        processCustomerFind.Customer = aCustomer;
                        processCustomerFind.Invoke();

                        if (processCustomerFind.IsCustomerFound)
                        {
                            lstItem = new ListItem(processCustomerFind.Customer.CustomerCode +
                                " " + processCustomerFind.Customer.CustomerName, processCustomerFind.Customer.CustomerID);

                            dropVendor.Items.Add(lstItem);
                            lstItem.Selected = true;
                        }
                    }
                    
                    // Both numbers are written with ToString and read back with decimal.Parse,
                    // each using the current culture's number format.
                    txtPrice.Text = processOfficeSuppliesStorageFind.OfficeSuppliesStorage.Price.ToString();
                    txtQuantity.Text = processOfficeSuppliesStorageFind.OfficeSuppliesStorage.Quantity.ToString();
                    txtRemark.Text = processOfficeSuppliesStorageFind.OfficeSuppliesStorage.Remark;

                    lblCreator.Text = uiMsg.get(lang, "common.CRM.PreparedBy") + uiMsg.get(lang, "common.label.Colon");
                    lblCreatorValue.Text = processOfficeSuppliesStorageFind.OfficeSuppliesStorage.Creator +
                        " " + processOfficeSuppliesStorageFind.OfficeSuppliesStorage.CreateTime.ToString();

                    // The modifier line appears only when the record's modify time differs from
                    // its create time.
                    if (processOfficeSuppliesStorageFind.OfficeSuppliesStorage.CreateTime != 
                        processOfficeSuppliesStorageFind.OfficeSuppliesStorage.ModifyTime)
                    {
                        lblModifier.Text = uiMsg.get(lang, "common.label.LastModifier") + uiMsg.get(lang, "common.label.Colon");
                        lblModifierValue.Text = processOfficeSuppliesStorageFind.OfficeSuppliesStorage.Modifier +
                            " " + processOfficeSuppliesStorageFind.OfficeSuppliesStorage.ModifyTime.ToString();
                    }
                }
                else
                {
                    // When the id is not found, supply and quantity stay locked, and only the
                    // title and the Save button change.
                    DataNotPresent(uiMsg, lang);
                }

                // In edit mode, Save needs AVRight to exist, be nonzero and contain the masked
                // bit. Convert.ToInt32 with base 2 builds that mask from the string.
                if (Session["AVRight"] == null || int.Parse(Session["AVRight"].ToString()) == 0)
                {
                    btnSave.Visible = false;
                }
                else
                {
                    if ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0)
                    {
                        btnSave.Visible = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Turns the title into a red not-found message and hides Save, so an unknown record cannot be
    /// saved.
    /// </summary>
    private void DataNotPresent(UIMessageManager uiMsg, int lang)
    {
        lblStorageEditTitle.Text = uiMsg.get(lang, "common.message.DataNotPresent");
        lblStorageEditTitle.ForeColor = System.Drawing.Color.Red;

        btnSave.Visible = false;
    }

    /// <summary>
    /// This is a server validation handler. The blank first item's empty value makes it fail.
    /// </summary>
    protected void checkOfficeSupplies(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = !string.IsNullOrEmpty(dropOfficeSupplies.SelectedValue);
    }

    protected void checkVendor(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = !string.IsNullOrEmpty(dropVendor.SelectedValue);
    }

    /// <summary>
    /// Price is optional: an empty box passes here, and btnSave_Click then stores 0. Text that
    /// decimal.Parse rejects, such as "abc", fails.
    /// </summary>
    protected void checkPrice(object sender, ServerValidateEventArgs e)
    {
        if (string.IsNullOrEmpty(txtPrice.Text))
        {
            e.IsValid = true;

            return;
        }

        try
        {
            decimal.Parse(txtPrice.Text);
            e.IsValid = true;
        }
        catch
        {
            e.IsValid = false;
        }
    }

    /// <summary>
    /// Quantity gets the same number check. An empty box is not reported by this handler.
    /// </summary>
    protected void checkQuantity(object sender, ServerValidateEventArgs e)
    {
        if (string.IsNullOrEmpty(txtQuantity.Text))
        {
            e.IsValid = true;

            return;
        }

        try
        {
            decimal.Parse(txtQuantity.Text);
            e.IsValid = true;
        }
        catch
        {
            e.IsValid = false;
        }
    }

    /// <summary>
    /// Only a quantity that parses to zero fails, so "0" and "0.00" are rejected while negative
    /// numbers pass. Empty or non-numeric text throws, and the empty catch leaves IsValid as it
    /// came in, so those cases are left to the other validators.
    /// </summary>
    protected void checkQuantityRange(object sender, ServerValidateEventArgs e)
    {
        try
        {
            decimal quantity = decimal.Parse(txtQuantity.Text);

            if (quantity == 0)
            {
                e.IsValid = false;
            }
        }
        catch
        {
            
        }
    }

    /// <summary>
    /// Saves the form only after every validator has passed. The record is then written and the
    /// parent window returns to the list.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            OfficeSuppliesStorage aOfficeSuppliesStorage = new OfficeSuppliesStorage();

            // An empty hidden id means a new record, which gets a fresh GUID string as its key.
            if (string.IsNullOrEmpty(hidOfficeSuppliesStorageID.Value))
            {
                aOfficeSuppliesStorage.OfficeSuppliesStorageID = Guid.NewGuid().ToString();
            }
            else
            {
                // For updates, the AVRight bit is checked again on postback. Without it the
                // handler returns with no save and no redirect.
                if (Session["AVRight"] == null || (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0)
                {
                    return;
                }

                aOfficeSuppliesStorage.OfficeSuppliesStorageID = hidOfficeSuppliesStorageID.Value;
            }

            aOfficeSuppliesStorage.OfficeSuppliesID = dropOfficeSupplies.SelectedValue;
            aOfficeSuppliesStorage.Vendor = dropVendor.SelectedValue;

            // An empty price box becomes 0. Any other value has already passed checkPrice, so
            // decimal.Parse here uses the same rules.
            if (string.IsNullOrEmpty(txtPrice.Text))
            {
                aOfficeSuppliesStorage.Price = 0;
            }
            else
            {
                aOfficeSuppliesStorage.Price = decimal.Parse(txtPrice.Text);
            }

            // An empty quantity box is stored as 0.
            if (string.IsNullOrEmpty(txtQuantity.Text))
            {
                aOfficeSuppliesStorage.Quantity = 0;
            }
            else
            {
                aOfficeSuppliesStorage.Quantity = decimal.Parse(txtQuantity.Text);
            }

            aOfficeSuppliesStorage.Remark = txtRemark.Text;

            // Creator and Modifier both get the current user, and both times get the same instant.
            // If oaUserID is missing from session, ToString throws NullReferenceException.
            aOfficeSuppliesStorage.Creator = Session["oaUserID"].ToString();
            aOfficeSuppliesStorage.CreateTime = System.DateTime.Now;
            aOfficeSuppliesStorage.Modifier = Session["oaUserID"].ToString();
            aOfficeSuppliesStorage.ModifyTime = aOfficeSuppliesStorage.CreateTime;

            ProcessOfficeSuppliesStorageModify processOfficeSuppliesStorageModify = new ProcessOfficeSuppliesStorageModify();
            processOfficeSuppliesStorageModify.OfficeSuppliesStorage = aOfficeSuppliesStorage;
            processOfficeSuppliesStorageModify.Invoke();

            // The written script sets the location of the parent window, not this page, to the
            // storage list.
            Response.Write("<script language='javascript'>parent.location.href='OfficeSuppliesStorage.aspx'</script>");
        }
    }
}
