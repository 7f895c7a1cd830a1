/*
 * Serves an edit form for one office-supplies record. A request without an id query value shows an
 * empty form for adding. A request with an id loads the record, its registration records and its
 * storage records, each through a process object that is given a key and then invoked. All labels,
 * messages and grid headers come from UIMessageManager for the session language, which falls back
 * to 3. On first load the category, unit and use-state lists are filled before any saved value is
 * selected in them, and the subclass list is rebuilt from the chosen category both on load and
 * whenever the category changes. Save and delete buttons are shown or hidden from bits in the
 * session rights value, and both click handlers check the same bits again before calling the
 * modify or remove process and sending the parent frame back to the management page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class Administrative_OfficeSuppliesEdit : System.Web.UI.Page
{
    /// <summary>
    /// Builds the page on a non-postback request only, so that postbacks keep the values the user
    /// chose for the save, delete and category handlers. Order matters here: lists are filled
    /// before saved values are matched against them, and the rights block near the end can only
    /// hide buttons that earlier steps left visible.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int lang;
            // A missing session value fails at ToString and a non-numeric one fails at int.Parse;
            // either way the catch falls back to language 3.
            try
            {
                lang = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            // The delete confirmation texts go into hidden fields so that they are sent to the
            // browser with the page.
            hidTitle.Value = uiMsg.get(lang, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMsg.get(lang, "common.message.DeleteWarning");
            hidYes.Value = uiMsg.get(lang, "common.button.OK");
            hidNo.Value = uiMsg.get(lang, "common.button.Cancel");
            lblOfficeSuppliesCode.Text = uiMsg.get(lang, "common.administrative.OfficeSuppliesCode") + uiMsg.get(lang, "common.label.Colon");
            lblOfficeSuppliesCategory.Text = uiMsg.get(lang, "common.administrative.OfficeSuppliesCategory") + uiMsg.get(lang, "common.label.Colon");
            lblSpecificationModel.Text = uiMsg.get(lang, "common.administrative.SpecificationModel") + uiMsg.get(lang, "common.label.Colon");
            lblSubclass.Text = uiMsg.get(lang, "common.administrative.OfficeSuppliesSubclass") + uiMsg.get(lang, "common.label.Colon");
            lblUnit.Text = uiMsg.get(lang, "common.CRM.Unit") + uiMsg.get(lang, "common.label.Colon");
            lblOfficeSuppliesName.Text = uiMsg.get(lang, "common.administrative.OfficeSuppliesName") + uiMsg.get(lang, "common.label.Colon");
            lblUseSituation.Text = uiMsg.get(lang, "common.administrative.UseSituation") + uiMsg.get(lang, "common.label.Colon");
            lblInventory.Text = uiMsg.get(lang, "common.administrative.Inventory") + uiMsg.get(lang, "common.label.Colon");
            btnSave.Text = uiMsg.get(lang, "common.button.Save");
            btnDelete.Value = uiMsg.get(lang, "common.button.Delete");

            // Hiding btnDeleteTrue with a style rather than Visible=false keeps it in the rendered
            // page, so it can still post back to btnDeleteTrue_Click. btnDelete has no server
            // click handler in this class.
            btnDeleteTrue.Attributes.Add("style", "display:none");

            // The blank first items give each list an empty selection, which checkCategory and
            // checkSubclass reject on save. For now the subclass list gets only this item; it is
            // filled once a category is known.
            dropOfficeSuppliesCategory.Items.Add(new ListItem(string.Empty, string.Empty));
            dropSubclass.Items.Add(new ListItem(string.Empty, string.Empty));
            Functions.DropControlInitWithID(dropOfficeSuppliesCategory, 31, lang); 
            Functions.DropControlInitWithID(dropUnit, 13, lang);

            // The use-state values are the strings "1" and "2". btnSave_Click parses the chosen
            // value back to an int, and a loaded record is matched against the list by the
            // ToString of its int.
            dropUseSituation.Items.Add(new ListItem(uiMsg.get(lang, "common.administrative.InUse"), 1.ToString()));
            dropUseSituation.Items.Add(new ListItem(uiMsg.get(lang, "common.administrative.Unused"), 2.ToString()));            

            valxOfficeSuppliesCategory.ErrorMessage = uiMsg.get(lang, "common.message.CategoryNeed");
            valxSubclass.ErrorMessage = uiMsg.get(lang, "common.message.SubclassNeed");
            valrOfficeSuppliesName.ErrorMessage = uiMsg.get(lang, "common.message.NameNeed");

            if (String.IsNullOrEmpty(Request.QueryString["id"])) //新增
            {
                lblOfficeSuppliesEditTitle.Text = uiMsg.get(lang, "common.administrative.AddOfficeSuppliesInfo");
                btnDelete.Visible = false;
                // Returning here skips the registration and storage lookups and also the rights
                // block below, so on an empty form saving is gated only by the check inside
                // btnSave_Click.
                return;
            }
            else
            {
                lblOfficeSuppliesEditTitle.Text = uiMsg.get(lang, "common.administrative.EditOfficeSuppliesInfo");
                // The id is kept in a hidden field so that the save and delete handlers read the
                // record key from the form. A non-empty value is also what makes btnSave_Click
                // reuse the key instead of creating one.
                hidOfficeSuppliesID.Value = Request.QueryString["id"];

                // The find process takes an entity that holds only the key. When IsFound is true,
                // it exposes the loaded record through the same OfficeSupplies property.
                OfficeSupplies officeSupplies = new OfficeSupplies();
                officeSupplies.OfficeSuppliesID = hidOfficeSuppliesID.Value;
                ProcessOfficeSupplyFind process = new ProcessOfficeSupplyFind();
                process.OfficeSupplies = officeSupplies;
                process.Invoke();

                if (process.IsFound)
                {
                    txtOfficeSuppliesCode.Text = process.OfficeSupplies.OfficeSuppliesCode;
                    txtOfficeSuppliesName.Text = process.OfficeSupplies.OfficeSuppliesName;

                    // A saved value is selected only if the list has an item with exactly that
                    // value; otherwise the list keeps its current selection.
                    ListItem item = dropOfficeSuppliesCategory.Items.FindByValue(process.OfficeSupplies.OfficeSuppliesCategory);
                    if (item != null)
                    {
                        dropOfficeSuppliesCategory.ClearSelection();
                        item.Selected = true;

                        // The subclass list depends on the category, so it is rebuilt from the
                        // selected category before the saved subclass is looked up. If the
                        // category wasn't found, the list keeps only its blank item and the saved
                        // subclass can't be selected.
                        dropSubclass.Items.Clear();
                        dropSubclass.Items.Add(new ListItem(string.Empty, string.Empty));
                        Functions.DropControlInitWithSubDictionaryID(dropSubclass, dropOfficeSuppliesCategory.SelectedValue, lang);
                    }

                    item = dropSubclass.Items.FindByValue(process.OfficeSupplies.Subclass);
                    if (item != null)
                    {
                        dropSubclass.ClearSelection();
                        item.Selected = true;
                    }
                    
                    txtSpecificationModel.Text = process.OfficeSupplies.SpecificationModel;
                    item = dropUnit.Items.FindByValue(process.OfficeSupplies.Unit);
                    if (item != null)
                    {
                        dropUnit.ClearSelection();
                        item.Selected = true;
                    }

                    item = dropUseSituation.Items.FindByValue(process.OfficeSupplies.UseSituation.ToString());
                    if (item != null)
                    {
                        dropUseSituation.ClearSelection();
                        item.Selected = true;
                    }

                    lblInventoryValue.Text = process.OfficeSupplies.Inventory.ToString();
                    lblCreator.Text = uiMsg.get(lang, "common.CRM.PreparedBy") + uiMsg.get(lang, "common.label.Colon");
                    lblCreatorValue.Text = process.OfficeSupplies.Creator + " " + process.OfficeSupplies.CreateTime.ToString();
                    if (process.OfficeSupplies.CreateTime != process.OfficeSupplies.ModifyTime) //说明被修改过，则显示修改人和修改时间
                    {
                        lblModifier.Text = uiMsg.get(lang, "common.label.LastModifier") + uiMsg.get(lang, "common.label.Colon");
                        lblModifierValue.Text = process.OfficeSupplies.Modifier + " " + process.OfficeSupplies.ModifyTime.ToString();
                    }
                }
                else
                {
                    // A missing record only changes the title and hides the buttons; execution
                    // still goes on to load registration and storage records for the same id.
                    DataNotPresent(uiMsg, lang);
                }

                lblRegistrationRecords.Text = uiMsg.get(lang, "common.administrative.RegistrationRecords");
                // Only the record key narrows this search; applicant, registration type and
                // keyword are set to empty or 0.
                OfficeSuppliesRegistration officeSuppliesRegistration = new OfficeSuppliesRegistration();
                officeSuppliesRegistration.OfficeSuppliesID = hidOfficeSuppliesID.Value;
                officeSuppliesRegistration.Applicant = string.Empty;
                officeSuppliesRegistration.RegistrationType = 0;
                ProcessOfficeSuppliesRegistrationsFind registrationsFind = new ProcessOfficeSuppliesRegistrationsFind();
                registrationsFind.OfficeSuppliesRegistration = officeSuppliesRegistration;
                registrationsFind.Keyword = string.Empty;
                registrationsFind.Invoke();

                if (registrationsFind.IsFound)
                {
                    // Columns are built only when there are rows to show. Any registration record
                    // also hides the delete button, so a supply that has registrations can't be
                    // deleted from this page.
                    GridViewInit(uiMsg, lang);
                    gridviewOfficeSuppliesRegistration.DataSource = registrationsFind.ResultSet;
                    gridviewOfficeSuppliesRegistration.DataKeyNames = new [] { "OfficeSuppliesRegistrationID" };
                    gridviewOfficeSuppliesRegistration.DataBind();

                    btnDelete.Visible = false;
                }
                else
                {
                    lblRegistrationRecords.Visible = false;
                    // Binding with no data source leaves the grid with no rows.
                    gridviewOfficeSuppliesRegistration.DataBind();
                }

                lblStorageRecords.Text = uiMsg.get(lang, "common.administrative.StorageRecords");
                OfficeSuppliesStorage officeSuppliesStorage = new OfficeSuppliesStorage();
                officeSuppliesStorage.OfficeSuppliesID = hidOfficeSuppliesID.Value;
                officeSuppliesStorage.Vendor = string.Empty;
                ProcessOfficeSuppliesStoragesFind storagesFind = new ProcessOfficeSuppliesStoragesFind();
                storagesFind.OfficeSuppliesStorage = officeSuppliesStorage;
                storagesFind.Invoke();

                // Storage records follow the same pattern: if any exist, the columns are built,
                // the rows are bound and delete is hidden.
                if (storagesFind.IsFound)
                {
                    GridViewInit2(uiMsg, lang);
                    gridviewOfficeSuppliesStorage.DataSource = storagesFind.ResultSet;
                    gridviewOfficeSuppliesStorage.DataKeyNames = new[] { "OfficeSuppliesStorageID" };
                    gridviewOfficeSuppliesStorage.DataBind();

                    btnDelete.Visible = false;
                }
                else
                {
                    lblStorageRecords.Visible = false;
                    gridviewOfficeSuppliesStorage.DataBind();
                }
            }

            // Rights are bit flags held in the session as a number. A missing or zero value hides
            // both buttons; otherwise each button needs its own bit. Example: the 30-digit mask
            // "0010…0" parsed in base 2 is 2^27 = 134217728 for save, and "0001…0" is 2^26 =
            // 67108864 for delete. A rights value of 134217728 therefore keeps save visible and
            // hides delete.
            if (Session["AVRight"] == null || int.Parse(Session["AVRight"].ToString()) == 0)
            {
                btnDelete.Visible = false;
                btnSave.Visible = false;
            }
            else
            {
                if ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0)
                {
                    btnSave.Visible = false;
                }
                if ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
                {
                    btnDelete.Visible = false;
                }
            }
        }
    }

    /// <summary>
    /// Adds the storage grid's bound columns in display order; the vendor column shows the
    /// CustomerName field and the creator column shows CreatorName. Unlike GridViewInit it doesn't
    /// clear existing columns first, so each call appends another full set.
    /// </summary>
    private void GridViewInit2(UIMessageManager uiMsg, int lang)
    {
        BoundField officeSuppliesCode = new BoundField();
        officeSuppliesCode.HeaderText = uiMsg.get(lang, "common.administrative.OfficeSuppliesCode");
        officeSuppliesCode.DataField = "OfficeSuppliesCode";
        BoundField officeSuppliesName = new BoundField();
        officeSuppliesName.HeaderText = uiMsg.get(lang, "common.administrative.OfficeSuppliesName");
        officeSuppliesName.DataField = "OfficeSuppliesName";
        BoundField vendor = new BoundField();
        vendor.HeaderText = uiMsg.get(lang, "common.CRM.Vendor");
        vendor.DataField = "CustomerName";
        BoundField price = new BoundField();
        price.HeaderText = uiMsg.get(lang, "common.administrative.UnitPrice");
        price.DataField = "Price";
        BoundField quantity = new BoundField();
        quantity.HeaderText = uiMsg.get(lang, "common.CRM.Quantity");
        quantity.DataField = "Quantity";
        BoundField creator = new BoundField();
        creator.HeaderText = uiMsg.get(lang, "common.CRM.PreparedBy");
        creator.DataField = "CreatorName";
        BoundField createTime = new BoundField();
        createTime.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
        createTime.DataField = "CreateTime";

        gridviewOfficeSuppliesStorage.Columns.Add(officeSuppliesCode);
        gridviewOfficeSuppliesStorage.Columns.Add(officeSuppliesName);
        gridviewOfficeSuppliesStorage.Columns.Add(vendor);
        gridviewOfficeSuppliesStorage.Columns.Add(price);
        gridviewOfficeSuppliesStorage.Columns.Add(quantity);
        gridviewOfficeSuppliesStorage.Columns.Add(creator);
        gridviewOfficeSuppliesStorage.Columns.Add(createTime);
    }

    /// <summary>
    /// Defines the registration grid's columns, clearing any existing ones before adding. The
    /// applicant column shows EmployeeName. Every column is a bound field except registration type,
    /// which uses a GridViewItemTemplate built from the field name and the language.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        BoundField officeSuppliesCode = new BoundField();
        officeSuppliesCode.HeaderText = uiMsg.get(lang, "common.administrative.OfficeSuppliesCode");
        officeSuppliesCode.DataField = "OfficeSuppliesCode";
        BoundField officeSuppliesName = new BoundField();
        officeSuppliesName.HeaderText = uiMsg.get(lang, "common.administrative.OfficeSuppliesName");
        officeSuppliesName.DataField = "OfficeSuppliesName";
        BoundField specificationModel = new BoundField();
        specificationModel.HeaderText = uiMsg.get(lang, "common.administrative.SpecificationModel");
        specificationModel.DataField = "SpecificationModel";
        BoundField quantity = new BoundField();
        quantity.HeaderText = uiMsg.get(lang, "common.CRM.Quantity");
        quantity.DataField = "Quantity";
        BoundField applicant = new BoundField();
        applicant.HeaderText = uiMsg.get(lang, "common.label.Applicant");
        applicant.DataField = "EmployeeName";
        BoundField departmentName = new BoundField();
        departmentName.HeaderText = uiMsg.get(lang, "common.administration.DepartmentName");
        departmentName.DataField = "DepartmentName";
        TemplateField registrationType = new TemplateField();
        registrationType.HeaderText = uiMsg.get(lang, "common.administrative.RegistrationType");
        registrationType.ItemTemplate = new GridViewItemTemplate("RegistrationType", lang);
        BoundField createTime = new BoundField();
        createTime.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
        createTime.DataField = "CreateTime";

        gridviewOfficeSuppliesRegistration.Columns.Clear();
        gridviewOfficeSuppliesRegistration.Columns.Add(officeSuppliesCode);
        gridviewOfficeSuppliesRegistration.Columns.Add(officeSuppliesName);
        gridviewOfficeSuppliesRegistration.Columns.Add(specificationModel);
        gridviewOfficeSuppliesRegistration.Columns.Add(quantity);
        gridviewOfficeSuppliesRegistration.Columns.Add(applicant);
        gridviewOfficeSuppliesRegistration.Columns.Add(departmentName);
        gridviewOfficeSuppliesRegistration.Columns.Add(registrationType);
        gridviewOfficeSuppliesRegistration.Columns.Add(createTime);
    }

    /// <summary>
    /// Turns the title into a red not-found message and hides both buttons. The later rights block
    /// can only hide buttons, so they stay hidden.
    /// </summary>
    private void DataNotPresent(UIMessageManager uiMsg, int lang)
    {
        lblOfficeSuppliesEditTitle.Text = uiMsg.get(lang, "common.message.DataNotPresent");
        lblOfficeSuppliesEditTitle.ForeColor = System.Drawing.Color.Red;
        btnSave.Visible = false;
        btnDelete.Visible = false;
    }

    /// <summary>
    /// Returns true when the session rights value has any bit of the binary mask set. Example:
    /// rights 201326592 (2^27 + 2^26) ANDed with the save mask 134217728 gives a non-zero result,
    /// so the answer is true. A missing session value gives false, and a value that isn't an
    /// integer makes int.Parse throw.
    /// </summary>
    private bool HasAVRight(string mask)
    {
        if (Session["AVRight"] == null)
        {
            return false;
        }
        return (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32(mask, 2)) != 0;
    }

    /// <summary>
    /// Removes the record whose id is in the hidden field. The delete bit is checked again on the
    /// server because the trigger button is hidden only by a style. The script written into the
    /// response then moves the parent frame to the management page.
    /// </summary>
    protected void btnDeleteTrue_Click(object sender, EventArgs e)
    {
        if (!HasAVRight("000100000000000000000000000000"))
        {
            return;
        }
        OfficeSupplies officeSupplies = new OfficeSupplies();
        officeSupplies.OfficeSuppliesID = hidOfficeSuppliesID.Value;
        ProcessOfficeSuppliesRemove process = new ProcessOfficeSuppliesRemove();
        process.OfficeSupplies = officeSupplies;
        process.Invoke();
        Response.Write("<script language='javascript'>parent.location.href='OfficeSuppliesManagement.aspx'</script>");
    }

    /// <summary>
    /// Saves the form only when all validators pass and the save bit is set. An empty hidden id
    /// means the form was opened for adding, so a new GUID becomes the key; otherwise the loaded id
    /// is reused, and the same modify process handles both cases.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            if (!HasAVRight("001000000000000000000000000000"))
            {
                return;
            }
            OfficeSupplies officeSupplies = new OfficeSupplies();
            if (string.IsNullOrEmpty(hidOfficeSuppliesID.Value))
            {
                officeSupplies.OfficeSuppliesID = System.Guid.NewGuid().ToString();
            }
            else
            {
                officeSupplies.OfficeSuppliesID = hidOfficeSuppliesID.Value;
            }
            
            officeSupplies.OfficeSuppliesCode = txtOfficeSuppliesCode.Text;
            officeSupplies.OfficeSuppliesName = txtOfficeSuppliesName.Text;
            officeSupplies.OfficeSuppliesCategory = dropOfficeSuppliesCategory.SelectedValue;
            officeSupplies.Subclass = dropSubclass.SelectedValue;
            officeSupplies.SpecificationModel = txtSpecificationModel.Text;
            officeSupplies.Unit = dropUnit.SelectedValue;
            // The value parsed here is the "1" or "2" from the use-state list.
            officeSupplies.UseSituation = int.Parse(dropUseSituation.SelectedValue);
            // Creator and modifier both take the current session user, and the create and modify
            // times share a single DateTime.Now value, whether the record is new or edited.
            officeSupplies.Creator = Session["oaUserID"].ToString();
            officeSupplies.CreateTime = DateTime.Now;
            officeSupplies.Modifier = Session["oaUserID"].ToString();
            officeSupplies.ModifyTime = officeSupplies.CreateTime;
            ProcessOfficeSuppliesModify process = new ProcessOfficeSuppliesModify();
            process.OfficeSupplies = officeSupplies;
            process.Invoke();
            Response.Write("<script language='javascript'>parent.location.href='OfficeSuppliesManagement.aspx'</script>");
        }
    }

    /// <summary>
    /// Runs on postback when the category changes. A chosen category rebuilds the subclass list
    /// from the sub-dictionary for that value. Clearing the category cuts the list back to its
    /// blank item, so a subclass chosen under the old category isn't kept.
    /// </summary>
    protected void dropOfficeSuppliesCategory_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(dropOfficeSuppliesCategory.SelectedValue))
        {
            int lang;

            try
            { lang = int.Parse(Session["oaCurrentLanguage"].ToString()); }
            catch
            { lang = 3; }

            dropSubclass.Items.Clear();
            dropSubclass.Items.Add(new ListItem(string.Empty, string.Empty));
            Functions.DropControlInitWithSubDictionaryID(dropSubclass, dropOfficeSuppliesCategory.SelectedValue, lang);
        }
        else
        {
            dropSubclass.Items.Clear();
            dropSubclass.Items.Add(new ListItem(string.Empty, string.Empty));
        }
    }

    /// <summary>
    /// Server-side check behind the category validator: the blank item (empty value) fails and any
    /// other value passes.
    /// </summary>
    protected void checkCategory(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = string.IsNullOrEmpty(dropOfficeSuppliesCategory.SelectedValue) ? false : true;
    }

    /// <summary>
    /// Same check for the subclass list; because its blank item is re-added on every rebuild, a
    /// category change without a new subclass choice fails here.
    /// </summary>
    protected void checkSubclass(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = string.IsNullOrEmpty(dropSubclass.SelectedValue) ? false : true;
    }

    /// <summary>
    /// Adds hover highlighting to data rows only, skipping header and footer rows. The mouseover
    /// script saves the current background in a page-level script variable c, and the mouseout
    /// script restores it, so a row with its own colour gets it back.
    /// </summary>
    protected void gridviewOfficeSuppliesRegistration_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
        }
    }

    /// <summary>
    /// Gives the storage grid the same hover highlighting, using the same shared script variable c.
    /// </summary>
    protected void gridviewOfficeSuppliesStorage_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
        }
    }
}
