/*
 * Code-behind for a bank statement search page: on first load it localizes every label in the
 * user's language, seeds the account list and a default date range from the user's settings, and
 * hides tabs and controls the session's permission bitmasks do not allow. Clicking OK runs a bank
 * statement search for the selected account and dates, rebuilds the grid's columns and binds the
 * result, or shows the no-data message. Paging and the pager's "go" command rerun the same search
 * from the current form values, because the result set is not kept between postbacks. SetPager
 * then fills the custom pager controls with the total row count.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;

public class CRM_BankStatementsManagement : System.Web.UI.Page
{
   /// <summary>
   /// Protected fields are bound by ID to the server controls declared in the matching markup; tag2
   /// to tag8 are the containers whose visibility the permission checks toggle.
   /// </summary>
   protected Label lblBankAccount;
   protected Label lblBankStatements;
   protected HtmlGenericControl tag2;
   protected Label lblReceiptCreate;
   protected HtmlGenericControl tag3;
   protected Label lblReceipList;
   protected HtmlGenericControl tag4;
   protected Label lblPaymentCreate;
   protected HtmlGenericControl tag5;
   protected Label lblPaymentList;
   protected HtmlGenericControl tag6;
   protected Label lblMonthlySettlement;
   protected HtmlGenericControl tag7;
   protected Label lblReport;
   protected HtmlGenericControl tag8;
   protected Label lblQueryConditions;
   protected Label lblPleaseSelectAccount;
   protected DropDownList dropAccount;
   protected Label lblDate;
   protected TextBox txtStartTime;
   protected AjaxControlToolkit.CalendarExtender CalendarExtenderStartTime;
   protected TextBox txtEndTime;
   protected AjaxControlToolkit.CalendarExtender CalendarExtenderEndTime;
   protected Button btnOK;
   protected GridView gridviewCommon;
   protected Label lblDataNotFound;
   protected HtmlGenericControl divNodata;
   protected AjaxControlToolkit.TabPanel tpTransactionRecord;
   protected AjaxControlToolkit.TabPanel tpTransactionDetail;
   protected AjaxControlToolkit.TabContainer TabContainer1;
   protected ScriptManager ScriptManager1;
   protected HtmlForm form1;

   protected void Page_Load(object sender, EventArgs e)
   {
       // Setup runs only on the first request; on postbacks the controls keep their text and state
       // through view state, so the user's chosen dates and account survive.
       if (!IsPostBack)
       {         
           int lang;
           // A missing or non-numeric language value, or one outside the Int16 range, falls back
           // to language 3; the same fallback is repeated in each handler.
           try
           { lang = Int16.Parse(Session["oaCurrentLanguage"].ToString()); }
           catch
           { lang = 3; }

           UIMessageManager um = UIMessageManager.getInstance();

           FenlaNor.Common.Setting stg = new FenlaNor.Common.Setting();
           stg.EndUserID = Session["oaUserID"].ToString();

           FenlaNor.BusinessLogic.ProcessSettingFind psf = new FenlaNor.BusinessLogic.ProcessSettingFind();
           psf.Setting = stg;
           // Loads the end user's effective settings, which supply the grid page size, the
           // private-account flag and the default search range used below.
           psf.GetValidSetting();

           gridviewCommon.PageSize = psf.Setting.RecordNumberPerPage;

           lblBankAccount.Text = um.get(lang, "common.menu.BankAccount");
           lblBankStatements.Text = um.get(lang, "common.CRM.BankStatements");
           lblReceiptCreate.Text = um.get(lang, "common.CRM.ReceiptCreate");
           lblReceipList.Text = um.get(lang, "common.CRM.ReceiptList");
           lblPaymentCreate.Text = um.get(lang, "common.CRM.CreatePayment");
           lblPaymentList.Text = um.get(lang, "common.CRM.PaymentList");
           lblMonthlySettlement.Text = um.get(lang, "common.CRM.MonthlySettlement");
           lblReport.Text = um.get(lang, "common.label.Report");

           lblDataNotFound.Text = um.get(lang, "common.message.NoDataFound");
           divNodata.Visible = false;

           tpTransactionRecord.HeaderText = um.get(lang, "common.CRM.TransactionRecord");
           tpTransactionDetail.HeaderText = um.get(lang, "common.CRM.TransactionDetail");

           lblQueryConditions.Text = um.get(lang, "common.label.QueryConditions");
           lblPleaseSelectAccount.Text = um.get(lang, "common.CRM.PleaseSelectAccount")+um.get(lang, "common.label.Colon");
           btnOK.Text = um.get(lang, "common.button.OK");
           Functions.DropAccountInit(dropAccount, "00000000-0000-0000-0000-000000000000", psf.Setting.EnablePrivateBankAccount);

           lblDate.Text = um.get(lang, "common.label.Date") + um.get(lang, "common.label.Colon");
           this.txtStartTime.Attributes.Add("readonly", "true");
           // The start date defaults to DefaultSearchDateRange days before today, so a range of 30
           // starts the search 30 days back; the end date defaults to today.
           txtStartTime.Text = System.DateTime.Now.Date.AddDays(-psf.Setting.DefaultSearchDateRange).ToString("yyyy/MM/dd");
           // The calendar format matches the text format written above, and the handlers later
           // read both boxes back with DateTime.Parse.
           CalendarExtenderStartTime.Format = "yyyy/MM/dd";

           this.txtEndTime.Attributes.Add("readonly", "true");
           txtEndTime.Text = System.DateTime.Now.Date.ToString("yyyy/MM/dd");
           CalendarExtenderEndTime.Format = "yyyy/MM/dd";

           #region Tab visible
           // Permissions apply only when all three session right values exist; if any is missing,
           // the else branch hides every guarded tab and disables the search.
           if (Session["CRRight"] != null && Session["CRRight2"] != null && Session["RPRight"] != null)
           {
               // Convert.ToInt32 with base 2 turns each binary string into a one-bit mask, and
               // ANDing it with the parsed right value tests that single bit; here the lowest bit,
               // value 1, gates the account dropdown and the OK button.
               if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000000000001", 2)) == 0)
               {
                   this.dropAccount.Enabled = false;
                   btnOK.Visible = false;
               }
               if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
               { tag3.Visible = false; }              
               // This tab hides only when all three of the top bits of CRRight2 are clear; holding
               // any one of them keeps it visible.
               if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0 && (int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0 && (int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0)
               { tag4.Visible = false; }               
               if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000100000000", 2)) == 0)
               { tag5.Visible = false; }               
               // Like the check above, this tab stays visible if any of the three tested CRRight
               // bits is set, while tag5 depends only on the first of them.
               if ((int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000100000000", 2)) == 0 && (int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000010000000", 2)) == 0 && (int.Parse(Session["CRRight"].ToString()) & Convert.ToInt32("000000000000000000000001000000", 2)) == 0)
               { tag6.Visible = false; }               
               
               Session["CRRight2"].ToString();
               if ((int.Parse(Session["CRRight2"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
               { tag7.Visible = false; }

               // The report tab hides only when both of the two highest tested RPRight bits are
               // clear.
               if ((int.Parse(Session["RPRight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0 && (int.Parse(Session["RPRight"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0)
               { tag8.Visible = false; }
           }
           else
           {
               this.dropAccount.Enabled = false;
               btnOK.Visible = false;
               tag3.Visible = false;
               tag4.Visible = false;
               tag5.Visible = false;
               tag6.Visible = false;
               tag7.Visible = false;
               tag8.Visible = false;
           }
           #endregion
       }
   }
   
   protected void btnOK_Click(object sender, EventArgs e)
   {
       // With no account selected the click does nothing: the grid and the no-data message keep
       // their current state.
       if (!string.IsNullOrEmpty(dropAccount.SelectedValue))
       {
           int lang;
           try
           { lang = Int16.Parse(Session["oaCurrentLanguage"].ToString()); }
           catch
           { lang = 3; }

           UIMessageManager um = UIMessageManager.getInstance();

           FenlaNor.Common.BankStatement bs = new FenlaNor.Common.BankStatement();
           bs.BankAccountID = dropAccount.SelectedValue;

           FenlaNor.BusinessLogic.ProcessBankStatementsFind pbsf = new FenlaNor.BusinessLogic.ProcessBankStatementsFind();
           pbsf.BankStatement = bs;

           DateTime from = DateTime.Parse(txtStartTime.Text);
           DateTime to = DateTime.Parse(txtEndTime.Text);

           // The end date is parsed at midnight, so it is moved to 23:59:59 of the same day to
           // include that whole day's transactions in the search.
           to = new System.DateTime(to.Year, to.Month, to.Day, 23, 59, 59);


           pbsf.FromDate = from;
           pbsf.ToDate = to;
           
           pbsf.Invoke();

           // IsFound decides between binding the result and showing the no-data block; in the else
           // branch DataBind runs with whatever DataSource the grid already has on this request.
           if (pbsf.IsFound)
           {               
               // Columns are rebuilt before binding so they use the current language's header
               // text.
               GridViewInit(um, lang);
               
               divNodata.Visible = false;
               
               this.gridviewCommon.DataSource = pbsf.ResultSet;
               // BankStatementID becomes the row key that gridviewCommon_RowDataBound reads to
               // build each row's click handler.
               this.gridviewCommon.DataKeyNames = new string[] { "BankStatementID" };
               this.gridviewCommon.DataBind();
               // The total passed to the pager is the row count of the first table of the result
               // set, not the number of rows on the current page.
               SetPager(lang,this.gridviewCommon,pbsf.ResultSet.Tables[0].Rows.Count);
           }
           else
           {
               this.gridviewCommon.DataBind();
               divNodata.Visible = true;
           }
       }
   }

   private void GridViewInit(UIMessageManager uiMsg, int lang)
   {
       // Clearing first keeps repeated searches from adding the same seven columns again.
       gridviewCommon.Columns.Clear();

       TemplateField tplId = new TemplateField();
       tplId.HeaderText = uiMsg.get(lang, "common.CRM.TradeTime");
       // Each column renders one field of the result set, named by the first argument, through a
       // GridViewItemTemplate that also receives the language.
       tplId.ItemTemplate = new GridViewItemTemplate("TransactionDate", lang);

       TemplateField tplDescription = new TemplateField();
       tplDescription.HeaderText = uiMsg.get(lang, "common.CRM.TransactionType");
       tplDescription.ItemTemplate = new GridViewItemTemplate("BusinessType", lang);

       TemplateField tplOtherSide = new TemplateField();
       tplOtherSide.HeaderText = uiMsg.get(lang, "common.CRM.OtherSide");
       tplOtherSide.ItemTemplate = new GridViewItemTemplate("OtherSide", lang);

       TemplateField tplRevenueAmount = new TemplateField();
       tplRevenueAmount.HeaderText = uiMsg.get(lang, "common.CRM.RevenueAmount");
       tplRevenueAmount.ItemTemplate = new GridViewItemTemplate("RevenueAmount", lang);

       TemplateField tplExpenditureAmount = new TemplateField();
       tplExpenditureAmount.HeaderText = uiMsg.get(lang, "common.CRM.ExpenditureAmount");
       tplExpenditureAmount.ItemTemplate = new GridViewItemTemplate("ExpenditureAmount", lang);

       TemplateField tplBalance = new TemplateField();
       tplBalance.HeaderText = uiMsg.get(lang, "common.CRM.Balance");
       tplBalance.ItemTemplate = new GridViewItemTemplate("Balance", lang);


       TemplateField tplTransactionStatus  = new TemplateField();
       tplTransactionStatus.HeaderText = uiMsg.get(lang, "common.CRM.TransactionStatus");
       tplTransactionStatus.ItemTemplate = new GridViewItemTemplate("TransactionStatus", lang);



       gridviewCommon.Columns.Add(tplId);
       gridviewCommon.Columns.Add(tplDescription);
       gridviewCommon.Columns.Add(tplOtherSide);
       gridviewCommon.Columns.Add(tplRevenueAmount);
       gridviewCommon.Columns.Add(tplExpenditureAmount);
       gridviewCommon.Columns.Add(tplBalance);
       gridviewCommon.Columns.Add(tplTransactionStatus);
   }
   protected void gridviewCommon_RowDataBound(object sender, GridViewRowEventArgs e)
   {
       // Header, footer and pager rows are skipped; only data rows get hover and click behaviour.
       if (e.Row.RowType == DataControlRowType.DataRow)
       {
           // The row's original background is saved in the page-level script variable c on
           // mouseover and restored on mouseout.
           e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
           e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");

           // RowIndex is the row's position on the current page, which is also how DataKeys is
           // indexed, so the key matches the clicked row.
           e.Row.Attributes.Add("onclick", "javascript:BankStatementEdit('" + gridviewCommon.DataKeys[e.Row.RowIndex].Value + "')");
       }
   }

   void SetPager(int lang, GridView gv, int iRowCount)
   {
       // Any exception, such as a null BottomPagerRow when the grid renders no pager row, is
       // swallowed and the pager labels are left as they are.
       try
       {
           Label lbl_Total = gv.BottomPagerRow.FindControl("lblTotalRecords") as Label;
           Label lbl_Page = gv.BottomPagerRow.FindControl("lblPage") as Label;
           LinkButton lbtn_First = gv.BottomPagerRow.FindControl("lbtnFirst") as LinkButton;
           LinkButton lbtn_Prev = gv.BottomPagerRow.FindControl("lbtnPrev") as LinkButton;
           LinkButton lbtn_Next = gv.BottomPagerRow.FindControl("lbtnNext") as LinkButton;
           LinkButton lbtn_Last = gv.BottomPagerRow.FindControl("lbtnLast") as LinkButton;
           Button btnGo = gv.BottomPagerRow.FindControl("btnGo") as Button;
           Label lbl_Go = gv.BottomPagerRow.FindControl("lblJump") as Label;

           // The pager controls are looked up by ID in the pager template and handed to
           // Functions.GridViewPager together with the language and total row count.
           Functions.GridViewPager(lang, gv, lbl_Total, lbl_Page, lbtn_First, lbtn_Prev, lbtn_Next, lbtn_Last, lbl_Go, btnGo, iRowCount);
       }
       catch { }

   }
   protected void gridviewCommon_PageIndexChanging(object sender, GridViewPageEventArgs e) 
   {
       // The new index is set before binding so DataBind shows the requested page; the search is
       // then rerun with the account and dates still in the form.
       this.gridviewCommon.PageIndex = e.NewPageIndex;

       int lang;
       try
       { lang = Int16.Parse(Session["oaCurrentLanguage"].ToString()); }
       catch
       { lang = 3; }

       UIMessageManager um = UIMessageManager.getInstance();

       FenlaNor.Common.BankStatement bs = new FenlaNor.Common.BankStatement();
       bs.BankAccountID = dropAccount.SelectedValue;

       FenlaNor.BusinessLogic.ProcessBankStatementsFind pbsf = new FenlaNor.BusinessLogic.ProcessBankStatementsFind();
       pbsf.BankStatement = bs;

       DateTime from = DateTime.Parse(txtStartTime.Text);
       DateTime to = DateTime.Parse(txtEndTime.Text);
       to = new System.DateTime(to.Year, to.Month, to.Day, 23, 59, 59);

       pbsf.FromDate = from;
       pbsf.ToDate = to;

       pbsf.Invoke();

       if (pbsf.IsFound)
       {
           GridViewInit(um, lang);
           this.gridviewCommon.DataSource = pbsf.ResultSet;

           this.gridviewCommon.DataKeyNames = new string[] { "BankStatementID" };
           this.gridviewCommon.DataBind();

           if (gridviewCommon.BottomPagerRow != null)
           {
               // The jump box shows a 1-based page number, so PageIndex 2 is displayed as 3.
               TextBox text = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
               text.Text = (gridviewCommon.PageIndex + 1).ToString();
           }

           SetPager(lang, this.gridviewCommon,pbsf.ResultSet.Tables[0].Rows.Count);
           divNodata.Visible = false;
       }
       else
       {
           this.gridviewCommon.DataBind();
           divNodata.Visible = true;
       }
   }
   protected void gridviewCommon_RowCommand(object sender, GridViewCommandEventArgs e)
   {
       // Only the "go" command is handled; other row commands are ignored.
       if (e.CommandName == "go")
       {
           try
           {

               TextBox text = (TextBox)gridviewCommon.BottomPagerRow.FindControl("inPageNum");
               int ipage = int.Parse(text.Text);

               // The typed page number is 1-based, so page 4 becomes index 3 before the paging
               // handler is called directly, with a null sender.
               GridViewPageEventArgs e1 = new GridViewPageEventArgs(ipage - 1);
               gridviewCommon_PageIndexChanging(null, e1);
           }
           catch
           {
               // If the typed value can't be parsed or the jump fails, the grid falls back to the
               // first page, and a failure there is ignored too.
               try
               {
                   GridViewPageEventArgs e1 = new GridViewPageEventArgs( 0);
                   gridviewCommon_PageIndexChanging(null, e1);
               }
               catch
               {
                   
               }
           }
       }
   }
}
