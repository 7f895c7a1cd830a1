/*
 * Serves an administration page that localizes its captions, installs or rebuilds two stored
 * procedures on demand, and rewrites a stored weather link. On first load Page_Load fills labels
 * and buttons from UIMessageManager in the session's language, then seeds the weather box. The
 * upgrade handler runs two probe-then-execute steps. Each step uses one object to query sysobjects
 * and another to run DDL, appends progress to txtMessage and tallies successes and failures. The
 * weather handler writes the box's text into Setting, then shows a localized result in the box and
 * disables its button.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.BusinessLogic;
using FenlaNor.Operational;
using FenlaNor.Common;

public partial class Administration_Upgrade : System.Web.UI.Page
{
    #region Extended Property

    /// <summary>
    /// Gets the profile.
    /// </summary>
    /// <value>The profile.</value>
    protected new global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            // The cast throws InvalidCastException if the context profile is not a DefaultProfile.
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    /// <summary>
    /// Gets the application instance.
    /// </summary>
    /// <value>The application instance.</value>
    protected new global::ASP.global_asax ApplicationInstance
    {
        get
        {
            // Like Profile, this hides the base member with a typed view; a mismatched application
            // type makes the cast throw.
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }


    #endregion

    #region Event
    protected void Page_Load(object sender, EventArgs e)
    {
        // Page_Load runs before click handlers, so reseeding txtWeatherCode on a postback would
        // discard the user's edit before btnOK_Click reads it.
        if (!this.IsPostBack)
        {
            #region Show Messages

            int languageID;
            // Any failure falls back to 3: a missing session key (ToString on null), non-numeric
            // text, or a value outside short's range such as "70000". A stored "2" yields 2.
            try { languageID = short.Parse(Session["oaCurrentLanguage"].ToString()); }
            catch { languageID = 3; }

            UIMessageManager uIMessageManager = UIMessageManager.getInstance();
            lblSystemLog.Text = uIMessageManager.get(languageID, "common.administration.SystemLog");
            lblErrorLog.Text = uIMessageManager.get(languageID, "common.administration.ErrorLog");
            lblCleanupLog.Text = uIMessageManager.get(languageID, "common.administration.CleanupLog");
            lblCleanupSystem.Text = uIMessageManager.get(languageID, "common.administration.CleanupSystem");
            lblUpgrade.Text = uIMessageManager.get(languageID, "common.label.Upgrade");
            lblAbout.Text = uIMessageManager.get(languageID, "common.label.About");
            lblUpgradeDatabase.Text = uIMessageManager.get(languageID, "common.administration.UpgradeDatabase");
            btnUpgrade.Text = uIMessageManager.get(languageID, "common.label.Upgrade");
            lblMessage.Text = uIMessageManager.get(languageID, "common.message.UpgradeDBMessage");
            lblResetWeatherCode.Text = uIMessageManager.get(languageID, "common.administration.ResetWeatherCode");
            // The caption is built from two message keys, the label text followed by the localized
            // colon.
            lblWeatherCode.Text = uIMessageManager.get(languageID, "common.administration.WeatherCode") + uIMessageManager.get(languageID, "common.label.Colon");
            btnOK.Text = uIMessageManager.get(languageID, "common.button.OK");

            txtWeatherCode.Text = "http://i.tianqi.com/index.php?c=code&id=1&color=%23FFFFFF&icon=1&wind=1&num=2";

            #endregion
        }
    }

    protected void btnUpgrade_Click(object sender, EventArgs e)
    {
        int IntRightCount = 0;
        int IntFailCount = 0;
        string StrSQL = string.Empty;

        // Plain assignment clears the log of an earlier run; every later line appends to it.
        txtMessage.Text = "Start Upgrade......\n";

        txtMessage.Text += "====================================\n";
        txtMessage.Text += "Check FenlaNor 2.0 KB019 Patch......\n";
        ProcessUpgradeExecuteSQL objProcessExecution = new ProcessUpgradeExecuteSQL();
        ProcessUpgradeExecuteSQL2 obj = new ProcessUpgradeExecuteSQL2();
        // The probe filters on name only, so an object of any type named Salarys_Select2 counts as
        // present.
        objProcessExecution.SQLStatement = "select 1 from sysobjects where name='Salarys_Select2'";

        //检查当前存储过程是否存在
        objProcessExecution.Invoke();
        // An existing procedure is left untouched and neither counter changes, so a skipped step
        // never appears in the final tally.
        if (objProcessExecution.IsFound)
        {
            txtMessage.Text += "This patch does not need to be updated.\n\n";
        }
        else
        {
            #region 应用Or更新存储过程
            // CREATE PROCEDURE has to open its batch, so the string starts with it. WITH
            // ENCRYPTION keeps the procedure's text from being read back from the catalog.
            StrSQL = "CREATE PROCEDURE Salarys_Select2 @SalaryMonth nvarchar(10) ";
            StrSQL += " WITH ENCRYPTION ";
            StrSQL += " AS BEGIN ";
            StrSQL += " SET NOCOUNT ON; ";

            // Each fragment ends or begins with a space or comma so concatenation never fuses two
            // identifiers. "SET NOCOUNT ON; " already ends in the space SELECT needs.
            StrSQL += "SELECT SalaryID, SalaryMonth, Salary.StaffID, RealWages, Salary.SI01, Salary.SI02, Salary.SI03, Salary.SI04, Salary.SI05,";
            StrSQL += "Salary.SI06, Salary.SI07, Salary.SI08, Salary.SI09, Salary.SI10, Salary.SI11, Salary.SI12, Salary.SI13, Salary.SI14,";
            StrSQL += "Salary.SI15, Salary.SI16, Salary.SI17, Salary.SI18, Salary.SI19, Salary.SI20, Salary.SI21, Salary.SI22, Salary.SI23,";
            StrSQL += "Salary.SI24, Salary.SI25, Salary.CI01, Salary.CI02, Salary.CI03, Salary.CI04, Salary.CI05, Salary.CI06, Salary.CI07,";
            StrSQL += "Salary.CI08, Salary.CI09, Salary.CI10, Salary.CI11, Salary.CI12, Salary.CI13, Salary.CI14, Salary.CI15, Salary.CI16, ";
            StrSQL += "Salary.CI17, Salary.CI18, Salary.CI19, Salary.CI20, Salary.CI21, Salary.CI22, Salary.CI23, Salary.CI24, Salary.CI25, ";
            StrSQL += "Salary.Remark, AuditStatus, PaymentStatus, Salary.Creator, Salary.CreateTime, Audit, AuditTime, ";
            StrSQL += "EmployeeName, a.EndUserName CreatorName, b.EndUserName AuditName, Staff.ForeignName, ";
            StrSQL += "d.DepartmentID, d.DepartmentName, s.SalarySchemeName ";
            StrSQL += " FROM Salary ";
            // Because these are inner joins, a salary row drops out of the result when its staff,
            // creator, auditor, department or salary scheme has no matching row.
            StrSQL += " INNER JOIN Staff ON Salary.StaffID = Staff.StaffID ";
            StrSQL += " INNER JOIN EndUser a ON Salary.Creator = a.EndUserID ";
            StrSQL += " INNER JOIN EndUser b ON Salary.Audit = b.EndUserID ";
            StrSQL += " INNER JOIN Department d ON Staff.DepartmentID = d.DepartmentID ";
            StrSQL += " INNER JOIN SalaryScheme s ON Staff.SalarySchemeID = s.SalarySchemeID ";

            StrSQL += " WHERE SalaryMonth = @SalaryMonth ";
            StrSQL += " END";

            obj.SQLStatement = StrSQL;
            obj.Invoke();
            if (obj.IsOK)
            {
                txtMessage.Text += "Stored procedure 'Salarys_Select2' is created.\n\n";
                IntRightCount++;
            }
            else
            {
                txtMessage.Text += "Stored procedure 'Salarys_Select2' creation fails.\n\n";
                IntFailCount++;
            }
            #endregion
        }

        txtMessage.Text += "Check FenlaNor 2.0 KB021 Patch......\n";
        // Fresh instances mean the IsFound and IsOK read below come from objects that ran only
        // this step's statements.
        objProcessExecution = new ProcessUpgradeExecuteSQL();
        obj = new ProcessUpgradeExecuteSQL2();
        StrSQL = string.Empty;
        objProcessExecution.SQLStatement = "select 1 from sysobjects where name='Customer_Select_byID'";

        //检查当前存储过程是否存在
        objProcessExecution.Invoke();

        // The probe picks the verb: CREATE fails on an existing name and ALTER fails on a missing
        // one. The body that follows is shared by both.
        if (objProcessExecution.IsFound)
        {
            StrSQL = "ALTER PROCEDURE [dbo].[Customer_Select_byID] @CustomerID nvarchar(50) ";
        }
        else
        {
            StrSQL = "CREATE PROCEDURE [dbo].[Customer_Select_byID] @CustomerID nvarchar(50) ";
        }

        StrSQL += " WITH ENCRYPTION ";
        StrSQL += " AS BEGIN ";
        StrSQL += " SET NOCOUNT ON; ";

        StrSQL += " SELECT Customer.CustomerID, CustomerCode, CustomerName, NameAbbreviation, CustomerTypeID, CustomerClassID, SupplierTypeID, ";
        StrSQL += " CustomerNature, Customer.AddressID, Customer.ContactInformationID, Industry, PrimaryContact, TaxPayerID, InvoiceType, ";
        StrSQL += " Businesslicense, DepositBank, AccountNumber, WebSite, IsClient, IsSupplier, CustomerSource, Customer.Remark, ";
        StrSQL += " Customer.Creator, Customer.CreateTime, Customer.Modifier, Customer.ModifyTime, x.EndUserName CreatorName, y.EndUserName ModifierName, ";
        StrSQL += " AddressLine, ForeignAddressLine, City, [State], Country, PostalCode, ";
        StrSQL += " Phone, MobileTelephone, Fax, Email, IM, Microblog, ";
        StrSQL += " PayerName, RegisteredCapital, LegalRepresentative, CompanyType, Business, Customer.CustomValue1, Customer.CustomValue2, ";
        StrSQL += " Customer.CustomValue3, Customer.CustomValue4, Customer.CustomValue5, Customer.CustomValue6, Customer.CustomValue7, ";
        StrSQL += " Customer.CustomValue8, Customer.CustomValue9, Customer.CustomValue10, ContactName, ";
        StrSQL += " a.DataValue1 ctDataValue1, a.DataValue2 ctDataValue2, a.DataValue3 ctDataValue3, a.DataValue4 ctDataValue4, a.DataValue5 ctDataValue5, ";
        StrSQL += " b.DataValue1 ccDataValue1, b.DataValue2 ccDataValue2, b.DataValue3 ccDataValue3, b.DataValue4 ccDataValue4, b.DataValue5 ccDataValue5, ";
        StrSQL += " c.DataValue1 stDataValue1, c.DataValue2 stDataValue2, c.DataValue3 stDataValue3, c.DataValue4 stDataValue4, c.DataValue5 stDataValue5, ";
        StrSQL += " d.DataValue1 iDataValue1, d.DataValue2 iDataValue2, d.DataValue3 iDataValue3, d.DataValue4 iDataValue4, d.DataValue5 iDataValue5, ";
        StrSQL += " e.DataValue1 ptDataValue1, e.DataValue2 ptDataValue2, e.DataValue3 ptDataValue3, e.DataValue4 ptDataValue4, e.DataValue5 ptDataValue5 ";
        // Left joins keep the customer row when its address, contact, dictionary entries or users
        // are absent; those columns come back NULL.
        StrSQL += " FROM Customer LEFT JOIN [Address] ON Customer.AddressID = Address.AddressID ";
        StrSQL += " LEFT JOIN ContactInformation ON Customer.ContactInformationID = ContactInformation.ContactInformationID ";
        StrSQL += " LEFT JOIN Contact ON PrimaryContact = ContactID ";
        // DataDictionary is joined five times under different aliases, one per coded column. Each
        // alias's values are renamed with a prefix so the result columns stay distinct.
        StrSQL += " LEFT JOIN DataDictionary a ON Customer.CustomerTypeID = a.ID ";
        StrSQL += " LEFT JOIN DataDictionary b ON Customer.CustomerClassID = b.ID ";
        StrSQL += " LEFT JOIN DataDictionary c ON Customer.SupplierTypeID = c.ID ";
        StrSQL += " LEFT JOIN DataDictionary d ON Customer.Industry = d.ID ";
        StrSQL += " LEFT JOIN DataDictionary e ON Customer.CompanyType = e.ID ";
        StrSQL += " LEFT JOIN EndUser x ON Customer.Creator = x.EndUserID ";
        StrSQL += " LEFT JOIN EndUser y ON Customer.Modifier = y.EndUserID ";
        StrSQL += " WHERE Customer.CustomerID = @CustomerID ";

        StrSQL += " END ";

        obj.SQLStatement = StrSQL;
        obj.Invoke();
        if (obj.IsOK)
        {
            // The probe result from before the DDL decides whether the message reads modified or
            // created.
            if (objProcessExecution.IsFound)
            {
                txtMessage.Text += "Stored procedure 'Customer_Select_byID' is modified.\n\n";
            }
            else
            {
                txtMessage.Text += "Stored procedure 'Customer_Select_byID' is created.\n\n";
            }
            IntRightCount++;
        }
        else
        {
            if (objProcessExecution.IsFound)
            {
                txtMessage.Text += "Stored procedure 'Customer_Select_byID' modification fails.\n\n";
            }
            else
            {
                txtMessage.Text += "Stored procedure 'Customer_Select_byID' creation fails.\n\n";
            }
            
            IntFailCount++;
        }
        
        txtMessage.Text += "====================================\n";
        // Example: if the first procedure already exists and the ALTER of the second succeeds, the
        // tally reads 1 made and 0 failed.
        txtMessage.Text += IntRightCount + " changes was made.\n" + IntFailCount + " changes was fails";

    }

    /// <summary>
    /// 重置天气预报代码
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        // Empty text does nothing: no update runs and the button stays enabled.
        if (!string.IsNullOrEmpty(txtWeatherCode.Text))
        {
            int languageID;
            try { languageID = short.Parse(Session["oaCurrentLanguage"].ToString()); }
            catch { languageID = 3; }

            UIMessageManager uIMessageManager = UIMessageManager.getInstance();

            ProcessUpgradeExecuteSQL2 preset = new ProcessUpgradeExecuteSQL2();

            // Doubling each single quote keeps the typed text inside the T-SQL string literal.
            // With no WHERE clause, every row of Setting receives the new WeatherLink.
            string str = "UPDATE Setting SET WeatherLink = '" + txtWeatherCode.Text.Replace("'", "''") + "'";

            preset.SQLStatement = str;
            preset.Invoke();

            if (preset.IsOK)
            {
                // The outcome message replaces the box's contents, so the saved value is no longer
                // shown.
                txtWeatherCode.Text = uIMessageManager.get(languageID, "common.label.SuccessfulOperation");
            }
            else
            {
                txtWeatherCode.Text = uIMessageManager.get(languageID, "common.label.OperationFailed");
            }

            // The button is disabled after every attempt, whether it succeeded or failed, so this
            // rendering cannot submit again.
            btnOK.Enabled = false;
        }
    }
    #endregion
}
