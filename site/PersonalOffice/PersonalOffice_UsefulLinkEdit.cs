/*
 * Lets the current user list, add, edit and delete their own useful links. Page_Load binds a grid
 * of the user's links. It then either prepares an add form with the next sequence number or, when
 * the query holds an "id", loads that link if it belongs to the user. btnSave_Click and
 * btnDelete_Click check ownership again through IsOwnLink before writing, and each change
 * redirects back here so Page_Load shows the fresh list. CheckInt backs the sequence validator,
 * and clicking a grid row calls page script with that link's ID.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;
using FenlaNor.Operational;

    public class PersonalOffice_UsefulLinkEdit : System.Web.UI.Page
    {
        protected HiddenField hidUsefulLinkID;
        protected Label lblUsefulLink;
        protected HtmlGenericControl tag1;
        protected Label lblSequence;
        protected TextBox txtSequence;
        protected RequiredFieldValidator valrSequence;
        protected CustomValidator valxSequence;
        protected Label lblLinkName;
        protected TextBox txtLinkName;
        protected RequiredFieldValidator valrLinkName;
        protected Label lblLinkAddress;
        protected TextBox txtLinkAddress;
        protected RequiredFieldValidator valrLinkAddress;
        protected Button btnAdd;
        protected Button btnSave;
        protected Button btnDelete;
        protected GridView gridviewCommon;
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                int lang;
                try
                {
                    // Falls back to language 3 when the session value is missing, not a number or
                    // outside the short range.
                    lang = short.Parse(Session["oaCurrentLanguage"].ToString());
                }
                catch
                {
                    lang = 3;
                }
                UIMessageManager uiMsg = UIMessageManager.getInstance();
                lblUsefulLink.Text = uiMsg.get(lang, "common.administration.UsefulLink");
                lblLinkName.Text = uiMsg.get(lang, "common.administration.LinkName") + uiMsg.get(lang, "common.label.Colon");
                lblLinkAddress.Text = uiMsg.get(lang, "common.administration.LinkAddress") + uiMsg.get(lang, "common.label.Colon");
                lblSequence.Text = uiMsg.get(lang, "common.administration.Sequence") + uiMsg.get(lang, "common.label.Colon");
                btnSave.Text = uiMsg.get(lang, "common.button.Save");
                btnDelete.Text = uiMsg.get(lang, "common.button.Delete");
                btnAdd.Text = uiMsg.get(lang, "common.button.Add");
                valrSequence.ErrorMessage = uiMsg.get(lang, "common.message.DepartmentSortNumberNeed");
                valxSequence.ErrorMessage = uiMsg.get(lang, "common.message.PositiveIntegerNeed");
                valrLinkName.Text = uiMsg.get(lang, "common.message.NameNeed");
                valrLinkAddress.Text = uiMsg.get(lang, "common.message.ContentNeed");

                
                // Get Login User's all links
                UsefulLink link = new UsefulLink();
                link.EndUserID = Session["oaUserID"].ToString();
                ProcessUsefulLinksFind find = new ProcessUsefulLinksFind();
                find.UsefulLink=link;
                find.Invoke();
                // Columns and the data key are only set when links exist; otherwise the grid binds
                // with no data source and renders empty.
                if (find.IsFound)
                {
                    GridViewInit(uiMsg, lang);
                    gridviewCommon.DataSource = find.ResultSet;
                    gridviewCommon.DataKeyNames = new string[] { "UsefulLinkID" };
                    gridviewCommon.DataBind();
                }
                else
                {
                    gridviewCommon.DataBind(); // Show blank grid
                }


                if (string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    // In add process
                    if (find.IsFound)
                    {
                        // Get Next Sequence
                        int lng = find.ResultSet.Tables[0].Rows.Count;
                        // The next sequence is the LinkNo of the last row plus one, so it depends
                        // on the order the find process returns. For example, rows numbered 1, 2
                        // and 5 in that order give 6, and a non-numeric LinkNo would throw here.
                        txtSequence.Text = (int.Parse(find.ResultSet.Tables[0].Rows[lng - 1]["LinkNo"].ToString()) + 1).ToString();
                    }
                    else
                    {
                        // First Sequence
                        txtSequence.Text = "1";
                    }


                    // A new link has nothing to delete yet.
                    btnDelete.Visible = false;
                }
                else
                {
                    hidUsefulLinkID.Value = Request.QueryString["id"];

                    link = new UsefulLink();
                    link.UsefulLinkID = hidUsefulLinkID.Value;
                    ProcessUsefulLinkFind linkFind = new ProcessUsefulLinkFind();
                    linkFind.UsefulLink = link;
                    linkFind.Invoke();
                    // A link that is missing or owned by another user clears the hidden ID and
                    // hides Save and Delete, leaving an empty form with neither action offered.
                    if (linkFind.IsFound && linkFind.UsefulLink.EndUserID == Session["oaUserID"].ToString())
                    {
                        txtSequence.Text = linkFind.UsefulLink.LinkNo.ToString();
                        txtLinkName.Text = linkFind.UsefulLink.LinkTitle.ToString();
                        txtLinkAddress.Text = linkFind.UsefulLink.LinkContent.ToString();
                    }
                    else
                    {
                        // not found
                        hidUsefulLinkID.Value = string.Empty;
                        btnSave.Visible = false;
                        btnDelete.Visible = false;
                    }
                }

            }
        }

        protected void CheckInt(object sender, ServerValidateEventArgs e)
        {
            try
            {
                // The trimmed text must parse as an int greater than zero. " 7 " passes; "0" and
                // "-3" fail the check, and "abc" or a value beyond int's range fails through the
                // catch.
                int sequence = int.Parse(txtSequence.Text.Trim());
                if (sequence > 0)
                {
                    e.IsValid = true;
                }
                else
                {
                    e.IsValid = false;
                }
            }
            catch
            {
                e.IsValid = false;
            }
            
        }

        /// <summary>
        /// Adds the sequence and title columns without clearing first; it is called only on the
        /// first load, before binding.
        /// </summary>
        private void GridViewInit(UIMessageManager uiMsg, int lang)
        {
            // LinkNo
            BoundField fieldLinkNo = new BoundField();
            fieldLinkNo.HeaderText = uiMsg.get(lang, "common.administration.Sequence");
            fieldLinkNo.DataField = "LinkNo";

            // LinkTitle
            BoundField fieldLinkTitle = new BoundField();
            fieldLinkTitle.HeaderText = uiMsg.get(lang, "common.administration.LinkName");
            fieldLinkTitle.DataField = "LinkTitle";

            gridviewCommon.Columns.Add(fieldLinkNo);
            gridviewCommon.Columns.Add(fieldLinkTitle);

        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect("UsefulLinkEdit.aspx");
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (IsValid)
            {
                UsefulLink link = new UsefulLink();
                // An empty hidden ID means add mode and gets a fresh GUID; the same modify process
                // is then called for both new and existing links.
                if (string.IsNullOrEmpty(hidUsefulLinkID.Value)) // add
                {
                    link.UsefulLinkID = Guid.NewGuid().ToString();
                }
                else
                {
                    // The hidden ID comes back from the browser with the post, so ownership is
                    // checked again here; a link owned by someone else ends the handler with no
                    // message.
                    if (!IsOwnLink(hidUsefulLinkID.Value))
                    {
                        return;
                    }
                    link.UsefulLinkID = hidUsefulLinkID.Value;
                }
                
                // The owner is set to the current session user for both new and edited links.
                link.EndUserID = Session["oaUserID"].ToString();
                // Parsing is reached only after IsValid, so the sequence validators have already
                // checked this text.
                link.LinkNo = int.Parse(txtSequence.Text.Trim());
                link.LinkTitle = txtLinkName.Text.Trim();
                link.LinkContent = txtLinkAddress.Text.Trim();

                ProcessUsefulLinkModify modify = new ProcessUsefulLinkModify();
                modify.UsefulLink = link;
                modify.Invoke();

                // Redirecting with the link's own ID reopens the page in edit mode with the list
                // reloaded.
                Response.Redirect("UsefulLinkEdit.aspx?id=" + link.UsefulLinkID);
            }
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // Nothing happens, not even a redirect, when no ID is held or the link belongs to
            // someone else.
            if (!string.IsNullOrEmpty(hidUsefulLinkID.Value) && IsOwnLink(hidUsefulLinkID.Value))
            {
                UsefulLink link = new UsefulLink();
                link.UsefulLinkID = hidUsefulLinkID.Value;

                ProcessUsefulLinkRemove remove = new ProcessUsefulLinkRemove();
                remove.UsefulLink = link;
                remove.Invoke();

                Response.Redirect("UsefulLinkEdit.aspx");
            }
        }

        /// <summary>
        /// Looks the link up again by ID and returns true only when it exists and its EndUserID
        /// equals the session user; a missing link counts as not owned.
        /// </summary>
        private bool IsOwnLink(string usefulLinkID)
        {
            UsefulLink link = new UsefulLink();
            link.UsefulLinkID = usefulLinkID;
            ProcessUsefulLinkFind linkFind = new ProcessUsefulLinkFind();
            linkFind.UsefulLink = link;
            linkFind.Invoke();
            return linkFind.IsFound && linkFind.UsefulLink.EndUserID == Session["oaUserID"].ToString();
        }

        protected void gridviewCommon_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // On hover, the row's current background is saved in the script variable c, and it
                // is restored on mouse-out.
                e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
                e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
                // DataKeys holds UsefulLinkID because Page_Load sets DataKeyNames before binding,
                // and data rows only exist in that branch.
                e.Row.Attributes.Add("onclick", "javascript:UsefulLinkEdit('" + gridviewCommon.DataKeys[e.Row.RowIndex].Value + "')");
            }
        }
    }
