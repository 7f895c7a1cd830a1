/*
 * Fills the About page's labels with localized captions and product details, then hides
 * administration links according to a rights bit mask held in session. Captions come from the
 * UIMessageManager singleton, keyed by language. Values come from GaldeLor and from a
 * ProcessEndUserCount query. Link visibility is decided last, from Session["ADRight"].
 */
using System;
using System.Web;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using FenlaNor.Operational;
using FenlaNor.Permission;

public partial class Administration_About : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Work is done only on the first request, so postbacks skip both the text lookups and the
        // rights checks.
        if (!IsPostBack)
        {
            int _lang;
            try
            {
                // The session value is parsed as a short and widened to int. A missing key (null
                // ToString) or non-numeric text lands in the catch, and the fallback language 3 is
                // used.
                _lang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                _lang = 3;
            }

            UIMessageManager umm = UIMessageManager.getInstance();
            lblSystemLog.Text = umm.get(_lang,"common.administration.SystemLog");
            lblErrorLog.Text = umm.get(_lang,"common.administration.ErrorLog");
            lblCleanupLog.Text = umm.get(_lang,"common.administration.CleanupLog");
            lblCleanupSystem.Text = umm.get(_lang,"common.administration.CleanupSystem");
            lblUpgrade.Text = umm.get(_lang, "common.label.Upgrade");
            lblAbout.Text = umm.get(_lang, "common.label.About");
            // Caption labels append the localized colon text to the caption, so the separator
            // follows each language's own punctuation.
            lblProductName.Text = umm.get(_lang, "common.CRM.ProductName") + umm.get(_lang, "common.label.Colon");
            lblProductNameValue.Text = GaldeLor.GetProductName(_lang);
            lblVersion.Text = umm.get(_lang, "common.label.Version") + umm.get(_lang, "common.label.Colon");
            lblVersionValue.Text = GaldeLor.GetVersion(_lang);
            lblAuthorizedUser.Text = umm.get(_lang, "common.label.AuthorizedUser") + umm.get(_lang, "common.label.Colon");
            lblAuthorizedUserValue.Text = GaldeLor.GetUserNumber();
            lblUsedUser.Text = umm.get(_lang, "common.label.Used") + umm.get(_lang, "common.label.Colon");
            // Invoke must run before iCount is read. The used-user figure is the count it leaves
            // behind, shown beside the authorized number from GaldeLor.
            ProcessEndUserCount _opeEndUserCount = new ProcessEndUserCount();
            _opeEndUserCount.Invoke();
            lblUsedUserValue.Text = _opeEndUserCount.iCount.ToString();
            lblProductionCompany.Text = umm.get(_lang, "common.label.ProductionCompany") + umm.get(_lang, "common.label.Colon");
            lblProductionCompanyValue.Text = GaldeLor.GetCompanyName(_lang);
            lblWebsite.Text = umm.get(_lang, "common.administration.Website");
            lblPatchNumber.Text = umm.get(_lang, "common.label.PatchNumber") + umm.get(_lang, "common.label.Colon");
            lblPatchNumberValue.Text = "KB021";

            //权限控制显示
            if (Session["ADRight"] == null || int.Parse(Session["ADRight"].ToString()) == 0)
            {
                // With no rights entry, or a value of zero, every tag is hidden. The short-circuit
                // || keeps int.Parse from ever seeing a null entry.
                tag1.Visible = false;
                tag2.Visible = false;
                tag3.Visible = false;
                tag4.Visible = false;
                tag6.Visible = false;
            }
            else
            {
                // Each test ANDs the rights integer with a one-bit mask parsed from a base-2
                // string. A zero result means that bit is clear, so the matching tags are hidden.
                // Here tag1 and tag2 share one bit.
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0)
                {
                    tag1.Visible = false;
                    tag2.Visible = false;
                }
                // Each bit is tested on its own, so a rights value can leave any mix of tag3, tag4
                // and tag6 shown.
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0)
                {
                    tag3.Visible = false;
                }
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0)
                {
                    tag4.Visible = false;
                }
                // This bit controls tag6, which the zero-rights branch above also hides.
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000000000100000000000000000", 2)) == 0)
                {
                    tag6.Visible = false;
                }
            }            
        }

    }
}
