/*
 * Builds a page for creating a new office-supplies registration or viewing and saving an existing
 * one, and lists recent registrations in a grid. On first load it localizes every label and
 * validator, then fills a cascade of drop-downs in which each choice rebuilds the next list:
 * category, then subclass, then supply, then the inventory label, and separately department, then
 * applicant. An "id" in the query string switches the page to edit mode: the stored record is
 * loaded, the cascade is replayed to select its values, the fields are locked, and the save button
 * is shown only when the session rights carry one flag bit. The hidden registration id carries
 * that mode across postbacks to btnSave_Click, which builds the record, saves it and redirects
 * back to a blank new-registration page. Server validators guard the supply, applicant and
 * quantity before saving.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
public partial class Administrative_OfficeSuppliesRegistrationEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup runs only on the first request; on postbacks the controls keep their items and
        // selections from view state, and the cascade is driven by the SelectedIndexChanged
        // handlers instead.
        if (!IsPostBack)
        {
            #region Initial labels and buttons text

            int lang;
            // A missing session value or a non-numeric one makes the parse throw, and the catch
            // falls back to simplified Chinese; the same fallback is repeated in every method that
            // needs a language.
            try { lang = Int32.Parse(Session["oaCurrentLanguage"].ToString()); }
            catch { lang = (Int32)SystemLanguage.zh_CN; }
            UIMessageManager uiMsg = UIMessageManager.getInstance();

            lblOfficeSuppliesCategory.Text = uiMsg.get(lang, "common.administrative.OfficeSuppliesCategory") + uiMsg.get(lang, "common.label.Colon");
            lblSubclass.Text = uiMsg.get(lang, "common.administrative.OfficeSuppliesSubclass") + uiMsg.get(lang, "common.label.Colon");
            lblOfficeSupplies.Text = uiMsg.get(lang, "common.menu.OfficeSupplies") + uiMsg.get(lang, "common.label.Colon");
            lblRegistrationType.Text = uiMsg.get(lang, "common.administrative.RegistrationType") + uiMsg.get(lang, "common.label.Colon");
            lblDepartment.Text = uiMsg.get(lang, "common.administration.Department") + uiMsg.get(lang, "common.label.Colon");
            lblApplicant.Text = uiMsg.get(lang, "common.label.Applicant") + uiMsg.get(lang, "common.label.Colon");
            lblQuantity.Text = uiMsg.get(lang, "common.CRM.Quantity") + uiMsg.get(lang, "common.label.Colon");
            lblInventory.Text = uiMsg.get(lang, "common.administrative.Inventory") + uiMsg.get(lang, "common.label.Colon");
            lblRemark.Text = uiMsg.get(lang, "common.administration.Remark") + uiMsg.get(lang, "common.label.Colon");
            lblRecentRegistrationRecords.Text = uiMsg.get(lang, "common.administrative.RecentRegistrationRecords");
            btnSave.Text = uiMsg.get(lang, "common.button.Save");
            valxOfficeSupplies.ErrorMessage = uiMsg.get(lang, "common.message.OfficeSuppliesNeed");
            valrQuantity.ErrorMessage = uiMsg.get(lang, "common.message.QuantityNeed");
            valxQuantity.ErrorMessage = uiMsg.get(lang, "common.message.NumberNeed");
            valxQuantityRange.ErrorMessage = uiMsg.get(lang, "common.message.NumberRangeError");
            lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
            divNodata.Visible = false;
            valeRemark.ErrorMessage = uiMsg.get(lang, "common.message.MaxLength500");
            valxApplicant.ErrorMessage = uiMsg.get(lang, "common.message.ApplicantNeed");
            #endregion

            #region Initial dropdown list
            //办公用品分类
            Functions.DropControlInitWithID(dropOfficeSuppliesCategory, (int)Common.SystemDictionaryTypeCode.OfficeSuppliesCategory, lang);
            //子类
            if (!string.IsNullOrEmpty(dropOfficeSuppliesCategory.SelectedValue))
            {
                // The subclass list can only be filled once a category is selected; a DropDownList
                // with items reports its first item as SelectedValue, so the first category is
                // used here.
                Functions.DropControlInitWithSubDictionaryID(dropSubclass, dropOfficeSuppliesCategory.SelectedValue, lang);
            }
            //办公用品
            if (!string.IsNullOrEmpty(dropSubclass.SelectedValue))
            {
                // Fills the supply list for the first category and subclass, which in turn sets
                // the inventory label for the first supply.
                dropOfficeSuppliesInit();
            }
            //库存
            if (!string.IsNullOrEmpty(dropOfficeSupplies.SelectedValue))
            {
                // Refreshes the inventory label for the current supply again after the supply list
                // has been filled.
                lblInventoryValueInit();
            }
            //申请类型
            dropRegistrationType.Items.Add(new ListItem(uiMsg.get(lang, "common.administrative.Receive"), ((int)RegistrationType.Receive).ToString()));
            dropRegistrationType.Items.Add(new ListItem(uiMsg.get(lang, "common.administrative.Borrow"), ((int)RegistrationType.Borrow).ToString()));
            dropRegistrationType.Items.Add(new ListItem(uiMsg.get(lang, "common.administrative.Return"), ((int)RegistrationType.Return).ToString()));
            //部门
            Functions.DropDepartmentInit(dropDepartment);
            if (!string.IsNullOrEmpty(dropDepartment.SelectedValue))
            {
                // If the department list is empty, the applicant list stays empty and
                // checkApplicant will reject a save.
                Functions.DropStaffInitByDepartment(dropApplicant, dropDepartment.SelectedValue);
            }
            #endregion

            // No "id" means a new registration; the hidden field stays empty, so btnSave_Click
            // will generate a fresh identifier.
            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                lblRegistrationEditTitle.Text = uiMsg.get(lang, "common.administrative.NewOfficeSuppliesRegistration");
            }
            else
            {
                lblRegistrationEditTitle.Text = uiMsg.get(lang, "common.administrative.EditOfficeSuppliesRegistrationRecord");
                // Storing the id in a hidden field keeps edit mode alive on the save postback
                // after the query string is no longer read.
                hidOfficeSuppliesRegistrationID.Value = Request.QueryString["id"];
                #region Initial DropControl
                OfficeSuppliesRegistration officeSuppliesRegistration = new OfficeSuppliesRegistration();
                officeSuppliesRegistration.OfficeSuppliesRegistrationID = hidOfficeSuppliesRegistrationID.Value;

                ProcessOfficeSuppliesRegistrationFind action = new ProcessOfficeSuppliesRegistrationFind();
                action.OfficeSuppliesRegistration = officeSuppliesRegistration;
                action.Invoke();
                if (action.IsFound)
                {
                    // FindByValue returns null when the stored category is not in the list, and
                    // the default first item then stays selected.
                    ListItem listItem = dropOfficeSuppliesCategory.Items.FindByValue(action.OfficeSupplies.OfficeSuppliesCategory);
                    if (listItem != null)
                    {
                        dropOfficeSuppliesCategory.ClearSelection();
                        listItem.Selected = true;
                    }
                    // The handler rebuilds the subclass list from the chosen category, so this
                    // call must come before the subclass is selected; calling it afterwards would
                    // wipe that selection. The handlers ignore sender and e, so nulls are passed.
                    dropOfficeSuppliesCategory_SelectedIndexChanged(null, null);

                    listItem = dropSubclass.Items.FindByValue(action.OfficeSupplies.Subclass);
                    if (listItem != null)
                    {
                        dropSubclass.ClearSelection();
                        listItem.Selected = true;
                    }
                    // Rebuilds the supply list for the selected subclass before the stored supply
                    // is searched for in it.
                    dropSubclass_SelectedIndexChanged(null, null);

                    // The rebuilt list holds only supplies marked as in use, so the stored supply
                    // may be absent from it.
                    listItem = dropOfficeSupplies.Items.FindByValue(action.OfficeSuppliesRegistration.OfficeSuppliesID);
                    if (listItem != null)
                    {
                        dropOfficeSupplies.ClearSelection();
                        listItem.Selected = true;
                    }
                    else
                    {
                        // A supply no longer in use is looked up by id alone and added as an extra
                        // item so the record can still show it.
                        OfficeSupplies officeSupply = new OfficeSupplies();
                        officeSupply.OfficeSuppliesID = action.OfficeSuppliesRegistration.OfficeSuppliesID;
                        ProcessOfficeSupplyFind actionFind = new ProcessOfficeSupplyFind();
                        actionFind.OfficeSupplies = officeSupply;
                        actionFind.Invoke();
                        if (actionFind.IsFound)
                        {
                            listItem = new ListItem(actionFind.OfficeSupplies.OfficeSuppliesName, actionFind.OfficeSupplies.OfficeSuppliesID);
                            dropOfficeSupplies.Items.Add(listItem);
                            dropOfficeSupplies.ClearSelection();
                            listItem.Selected = true;
                        }
                        else
                        {
                            // The stored supply no longer exists at all, so the page shows the
                            // missing-data message and hides saving.
                            DataNotPresent(uiMsg, lang);
                        }
                    }
                    // Recomputes the inventory label for whatever supply ended up selected.
                    dropOfficeSupplies_SelectedIndexChanged(null, null);
                    // The supply, department, applicant, type and quantity are locked in edit
                    // mode; only the remark stays editable.
                    dropOfficeSuppliesCategory.Enabled = false;
                    dropSubclass.Enabled = false;
                    dropOfficeSupplies.Enabled = false;

                    listItem = dropDepartment.Items.FindByValue(action.Department.DepartmentID);
                    if (listItem != null)
                    {
                        dropDepartment.ClearSelection();
                        listItem.Selected = true;
                    }
                    // Rebuilds the applicant list for the stored department before the stored
                    // applicant is selected in it.
                    dropDepartment_SelectedIndexChanged(null, null);
                    listItem = dropApplicant.Items.FindByValue(action.OfficeSuppliesRegistration.Applicant);
                    if (listItem != null)
                    {
                        dropApplicant.ClearSelection();
                        listItem.Selected = true;
                    }
                    dropDepartment.Enabled = false;
                    dropApplicant.Enabled = false;

                    listItem = dropRegistrationType.Items.FindByValue(action.OfficeSuppliesRegistration.RegistrationType.ToString());
                    if (listItem != null)
                    {
                        dropRegistrationType.ClearSelection();
                        listItem.Selected = true;
                    }
                    dropRegistrationType.Enabled = false;

                    //Quantity
                    txtQuantity.Text = action.OfficeSuppliesRegistration.Quantity.ToString();
                    // The readonly attribute and gray background only stop typing in the browser;
                    // the server still reads txtQuantity.Text when saving.
                    txtQuantity.Attributes.Add("readonly", "true");
                    txtQuantity.BackColor = System.Drawing.Color.LightGray;

                    //Remark
                    txtRemark.Text = action.OfficeSuppliesRegistration.Remark;

                }
                else
                {
                    DataNotPresent(uiMsg, lang);
                }
                #endregion

                #region 对新建权限控件的处理
                // Edit mode shows the save button only if the session rights value exists, is
                // non-zero and has the masked bit set.
                if (Session["AVRight"] == null || Int32.Parse(Session["AVRight"].ToString()) == 0)
                {
                    btnSave.Visible = false;
                }
                else
                {
                    // Convert.ToInt32 with base 2 turns the binary string into an integer mask; a
                    // bitwise AND of zero means the flag is not set.
                    if ((Int32.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0)
                    {
                        btnSave.Visible = false;
                    }
                }
                #endregion
            }
            #region Fill GridView
            //GridView
            ProcessOfficeSuppliesRegistrationRecentFind officeSuppliesRecent = new ProcessOfficeSuppliesRegistrationRecentFind();
            // The recent-records grid is bound on every first load, in both new and edit mode.
            officeSuppliesRecent.Invoke();
            if (officeSuppliesRecent.IsFound)
            {
                divNodata.Visible = false;
                // Columns are built in code before binding, so the grid must have them before
                // DataBind is called.
                GridViewInit(uiMsg, lang);
                gridviewOfficeSuppliesRegistration.DataSource = officeSuppliesRecent.ResultSet;
                // Registration ids become the row keys of the grid.
                gridviewOfficeSuppliesRegistration.DataKeyNames = new string[] { "OfficeSuppliesRegistrationID" };
                gridviewOfficeSuppliesRegistration.DataBind();
            }
            else
            {
                // Binding with no data source clears any rows before the no-data panel is shown.
                gridviewOfficeSuppliesRegistration.DataBind();
                divNodata.Visible = true;
            }
            #endregion
        }

    }
    /// <summary>
    /// Builds the eight grid columns from localized headers and the column names of the
    /// recent-records result set. Clearing first keeps repeated calls from adding duplicate
    /// columns. The registration type column uses a template that is given the column name and
    /// language instead of a plain bound field.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        BoundField OfficeSuppliesCode = new BoundField();
        OfficeSuppliesCode.HeaderText = uiMsg.get(lang, "common.administrative.OfficeSuppliesCode");
        OfficeSuppliesCode.DataField = "OfficeSuppliesCode";

        BoundField OfficeSuppliesName = new BoundField();
        OfficeSuppliesName.HeaderText = uiMsg.get(lang, "common.administrative.OfficeSuppliesName");
        OfficeSuppliesName.DataField = "OfficeSuppliesName";

        BoundField SpecificationModel = new BoundField();
        SpecificationModel.HeaderText = uiMsg.get(lang, "common.administrative.SpecificationModel");
        SpecificationModel.DataField = "SpecificationModel";

        BoundField Quantity = new BoundField();
        Quantity.HeaderText = uiMsg.get(lang, "common.CRM.Quantity");
        Quantity.DataField = "Quantity";

        BoundField EmployeeName = new BoundField();
        EmployeeName.HeaderText = uiMsg.get(lang, "common.label.Applicant");
        EmployeeName.DataField = "EmployeeName";

        BoundField DepartmentName = new BoundField();
        DepartmentName.HeaderText = uiMsg.get(lang, "common.administration.DepartmentName");
        DepartmentName.DataField = "DepartmentName";

        TemplateField RegistrationType = new TemplateField();
        RegistrationType.HeaderText = uiMsg.get(lang, "common.administrative.RegistrationType");
        RegistrationType.ItemTemplate = new GridViewItemTemplate("RegistrationType", lang);

        BoundField CreateTime = new BoundField();
        CreateTime.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
        CreateTime.DataField = "CreateTime";

        gridviewOfficeSuppliesRegistration.Columns.Clear();
        gridviewOfficeSuppliesRegistration.Columns.Add(OfficeSuppliesCode);
        gridviewOfficeSuppliesRegistration.Columns.Add(OfficeSuppliesName);
        gridviewOfficeSuppliesRegistration.Columns.Add(SpecificationModel);
        gridviewOfficeSuppliesRegistration.Columns.Add(Quantity);
        gridviewOfficeSuppliesRegistration.Columns.Add(EmployeeName);
        gridviewOfficeSuppliesRegistration.Columns.Add(DepartmentName);
        gridviewOfficeSuppliesRegistration.Columns.Add(RegistrationType);
        gridviewOfficeSuppliesRegistration.Columns.Add(CreateTime);
    }
    /// <summary>
    /// Replaces the page title with a red missing-data message and hides the save button, so a
    /// record that cannot be loaded can't be saved.
    /// </summary>
    private void DataNotPresent(UIMessageManager uiMsg, Int32 lang)
    {
        lblRegistrationEditTitle.Text = uiMsg.get(lang, "common.message.DataNotPresent");
        lblRegistrationEditTitle.ForeColor = System.Drawing.Color.Red;
        btnSave.Visible = false;
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // IsValid reflects the custom validators below; when any fails, nothing is saved and the
        // page redisplays.
        if (IsValid)
        {
            OfficeSuppliesRegistration officeSuppliesRegistration = new OfficeSuppliesRegistration();
            if (string.IsNullOrEmpty(hidOfficeSuppliesRegistrationID.Value))
            {
                officeSuppliesRegistration.OfficeSuppliesRegistrationID = Guid.NewGuid().ToString();
            }
            else
            {
                // Saving an existing record repeats the same rights-bit check as Page_Load, and
                // without the flag the click silently does nothing; new records skip this check.
                if (Session["AVRight"] == null || (Int32.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0)
                {
                    return;
                }
                officeSuppliesRegistration.OfficeSuppliesRegistrationID = hidOfficeSuppliesRegistrationID.Value;
            }
            // These values are read from the posted controls, including the disabled ones, and
            // rely on the validators having accepted the supply, applicant and quantity.
            officeSuppliesRegistration.OfficeSuppliesID = dropOfficeSupplies.SelectedValue;
            officeSuppliesRegistration.RegistrationType = Int32.Parse(dropRegistrationType.SelectedValue);
            officeSuppliesRegistration.Applicant = dropApplicant.SelectedValue;
            officeSuppliesRegistration.Quantity = decimal.Parse(txtQuantity.Text);
            officeSuppliesRegistration.Remark = txtRemark.Text;
            officeSuppliesRegistration.Creator = Session["oaUserID"].ToString();
            // Creator, creation time, modifier and modification time are all set to the current
            // user and the same instant, for new and existing records alike.
            officeSuppliesRegistration.CreateTime = DateTime.Now;
            officeSuppliesRegistration.Modifier = Session["oaUserID"].ToString();
            officeSuppliesRegistration.ModifyTime = officeSuppliesRegistration.CreateTime;

            // The same modify action receives both new and existing records; the only difference
            // built here is whether the id is freshly generated or taken from the hidden field.
            ProcessOfficeSuppliesRegistrationModify action = new ProcessOfficeSuppliesRegistrationModify();
            action.OfficeSuppliesRegistration = officeSuppliesRegistration;
            action.Invoke();

            // Redirecting without an "id" reloads the page in new-registration mode with a
            // refreshed recent-records grid.
            Response.Redirect("OfficeSuppliesRegistrationEdit.aspx");
        }
    }

    /// <summary>
    /// Changing the category rebuilds the subclass list and then cascades through the subclass
    /// handler, so the supply list and inventory label follow. An empty category leaves the
    /// dependent lists as they were.
    /// </summary>
    protected void dropOfficeSuppliesCategory_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(dropOfficeSuppliesCategory.SelectedValue))
        {
            int lang;
            try { lang = Int32.Parse(Session["oaCurrentLanguage"].ToString()); }
            catch { lang = (Int32)SystemLanguage.zh_CN; }
            Functions.DropControlInitWithSubDictionaryID(dropSubclass, dropOfficeSuppliesCategory.SelectedValue, lang);
            dropSubclass_SelectedIndexChanged(null, null);
        }
    }
    protected void dropSubclass_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(dropSubclass.SelectedValue))
        {
            dropOfficeSuppliesInit();
        }
        else
        {
            dropOfficeSupplies.Items.Clear();
        }
    }
    /// <summary>
    /// Reloads the supply list for the current category and subclass, keeping only supplies marked
    /// in use, then updates the inventory label for the first listed supply or blanks it when none
    /// match. Callers must have filled the category and subclass lists first.
    /// </summary>
    private void dropOfficeSuppliesInit()
    {
        dropOfficeSupplies.Items.Clear();
        OfficeSupplies officeSupplies = new OfficeSupplies();
        // An empty code leaves the search filtered only by category, subclass and use status.
        officeSupplies.OfficeSuppliesCode = "";
        officeSupplies.OfficeSuppliesCategory = dropOfficeSuppliesCategory.SelectedValue;
        officeSupplies.Subclass = dropSubclass.SelectedValue;
        officeSupplies.UseSituation = (int)SystemDictionaryUsingSituation.InUsing;

        ProcessOfficeSuppliesFind action = new ProcessOfficeSuppliesFind();
        action.OfficeSupplies = officeSupplies;
        action.Invoke();
        if (action.IsFound)
        {
            foreach (DataRow dataRow in action.ResultSet.Tables[0].Rows)
            {
                dropOfficeSupplies.Items.Add(new ListItem(dataRow["OfficeSuppliesName"].ToString(), dataRow["OfficeSuppliesID"].ToString()));
            }
        }
        if (!string.IsNullOrEmpty(dropOfficeSupplies.SelectedValue))
        {
            lblInventoryValueInit();
        }
        else
        {
            lblInventoryValue.Text = "";
        }
    }
    /// <summary>
    /// Looks up the selected supply by id and shows its inventory followed by a space and a
    /// language-specific value taken from the first result row. For example, an inventory of 12
    /// under en_US becomes "12 " plus column uDataValue1. A language outside the five cases shows
    /// only the number, and a supply that is not found blanks the label.
    /// </summary>
    private void lblInventoryValueInit()
    {
        OfficeSupplies officeSupply = new OfficeSupplies();
        officeSupply.OfficeSuppliesID = dropOfficeSupplies.SelectedValue;
        ProcessOfficeSupplyFind actionFind = new ProcessOfficeSupplyFind();
        actionFind.OfficeSupplies = officeSupply;
        actionFind.Invoke();
        if (actionFind.IsFound)
        {
            lblInventoryValue.Text = actionFind.OfficeSupplies.Inventory.ToString();
            int lang;
            try { lang = Int32.Parse(Session["oaCurrentLanguage"].ToString()); }
            catch { lang = (Int32)SystemLanguage.zh_CN; }
            // Each supported language reads its own column, numbered 1 to 5 in the order en_US,
            // zh_TW, zh_CN, ko_KR, ja_JP.
            switch (lang)
            {
                case (int)SystemLanguage.en_US://英语
                    lblInventoryValue.Text += " " + actionFind.ResultSet.Tables[0].Rows[0]["uDataValue1"].ToString();
                    break;
                case (int)SystemLanguage.zh_TW://繁体
                    lblInventoryValue.Text += " " + actionFind.ResultSet.Tables[0].Rows[0]["uDataValue2"].ToString();
                    break;
                case (int)SystemLanguage.zh_CN://简体
                    lblInventoryValue.Text += " " + actionFind.ResultSet.Tables[0].Rows[0]["uDataValue3"].ToString();
                    break;
                case (int)SystemLanguage.ko_KR://韩语
                    lblInventoryValue.Text += " " + actionFind.ResultSet.Tables[0].Rows[0]["uDataValue4"].ToString();
                    break;
                case (int)SystemLanguage.ja_JP://日语
                    lblInventoryValue.Text += " " + actionFind.ResultSet.Tables[0].Rows[0]["uDataValue5"].ToString();
                    break;
                default:
                    break;
            }
        }
        else
        {
            lblInventoryValue.Text = string.Empty;
        }
    }
    /// <summary>
    /// Reloads the applicants for the selected department; if the department is empty, the
    /// applicant list keeps its previous items.
    /// </summary>
    protected void dropDepartment_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(dropDepartment.SelectedValue))
        {
            Functions.DropStaffInitByDepartment(dropApplicant, dropDepartment.SelectedValue);
        }
    }
    /// <summary>
    /// Updates the inventory label for the newly selected supply; if no supply is selected, the
    /// label keeps its previous text.
    /// </summary>
    protected void dropOfficeSupplies_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(dropOfficeSupplies.SelectedValue))
        {
            lblInventoryValueInit();
        }
    }
    /// <summary>
    /// Fails only when no supply is selected, which for a DropDownList means the list has no items.
    /// </summary>
    protected void checkOfficeSupplies(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = string.IsNullOrEmpty(dropOfficeSupplies.SelectedValue) ? false : true;
    }
    /// <summary>
    /// Empty text passes here; only non-empty text that decimal.Parse rejects fails. For example
    /// "2.5" passes and "abc" fails.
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
            return;
        }
    }
    /// <summary>
    /// Fails only for a quantity that parses to zero or less, such as "0" or "-3". Unparseable or
    /// empty text leaves IsValid unchanged, so those cases are left to checkQuantity and the other
    /// quantity validator.
    /// </summary>
    protected void checkQuantityRange(object sender, ServerValidateEventArgs e)
    {
        try
        {
            decimal quantity = decimal.Parse(txtQuantity.Text);
            if (quantity <= 0)
            {
                e.IsValid = false;
            }
        }
        catch { }
    }
    /// <summary>
    /// Fails when the applicant list is empty, for example when the selected department has no
    /// staff.
    /// </summary>
    protected void checkApplicant(object sender, ServerValidateEventArgs e)
    {
        if (string.IsNullOrEmpty(dropApplicant.SelectedValue))
        {
            e.IsValid = false;
            return;
        }
        e.IsValid = true;
    }
    /// <summary>
    /// Adds a mouse-over highlight to data rows only, so header and footer rows are left alone. The
    /// previous background color is saved in the script variable c on mouse-over and restored from
    /// it on mouse-out.
    /// </summary>
    protected void gridviewOfficeSuppliesRegistration_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
        }
    }
}
