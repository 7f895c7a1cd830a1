/*
 * ASP.NET page code for editing interview assessments. On load it copies localized strings into
 * hidden fields for client-side script and records the current language version.
 * AddInterviewAssessmentItem inserts one assessment item row through a SqlCommand supplied by the
 * caller. The caller owns that command's connection and any transaction.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;


public partial class HR_InterviewAssessmentEdit  : System.Web.UI.Page
{
    BaseAction action = new BaseAction();
    string LanguageType = "";//当前语言版本
    /// <summary>
    /// 页面初始化
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        ControlJs.initPageLanguage(this, "page,js");
        // The "js" language section fills these hidden fields, so client script can read the
        // localized strings from the rendered page.
        hidTitle.Value = ControlJs.getItemLanguageValue(this, "js", "hidTitle", FenlaNor.Common.LanguageValue.Value);
        hidMessage.Value = ControlJs.getItemLanguageValue(this, "js", "hidMessage", FenlaNor.Common.LanguageValue.Value);
        hidYes.Value = ControlJs.getItemLanguageValue(this, "js", "hidYes", FenlaNor.Common.LanguageValue.Value);
        hidNo.Value = ControlJs.getItemLanguageValue(this, "js", "hidNo", FenlaNor.Common.LanguageValue.Value);
        LanguageType = action.getLanguageVersion();//获取当前语言版本（简体、繁体、英文）
    }


    /// <summary>
    /// 添加面试候选人的面试问题评估项目
    /// </summary>
    /// <param name="sqlCommand"></param>
    /// <param name="InterviewAssessmentID"></param>
    /// <returns></returns>
    private bool AddInterviewAssessmentItem(SqlCommand sqlCommand, string InterviewAssessmentID)
    {
        bool bln = false;
        string strSql = "";
        string strInterviewAssessmentItemID = "";

        BaseAction actionNew = new BaseAction();
        // The new item ID comes from BaseAction, not from sqlCommand, so this lookup runs outside
        // the caller's command.
        strInterviewAssessmentItemID = actionNew.getMaxNextID("InterviewAssessmentItemID");          

        //保存第一个面试问题评估项目
        strSql = "INSERT INTO tb_Function_HR_InterviewAssessmentItem(InterviewAssessmentItemID, InterviewAssessmentID, Creator, CreateTime, Modifier, ModifyTime) VALUES ("
            + "@InterviewAssessmentItemID, @InterviewAssessmentID, "
            + "@UserID, Getdate(), @UserID, Getdate())";
        sqlCommand.CommandText = strSql;
        // The caller's command may still hold parameters from earlier statements, and adding the
        // same names again would make execution fail.
        sqlCommand.Parameters.Clear();
        sqlCommand.Parameters.AddWithValue("@InterviewAssessmentItemID", strInterviewAssessmentItemID);
        sqlCommand.Parameters.AddWithValue("@InterviewAssessmentID", InterviewAssessmentID);
        // @UserID fills both Creator and Modifier. A missing UserID in the session throws here
        // before any insert runs.
        sqlCommand.Parameters.AddWithValue("@UserID", Page.Session["UserID"].ToString());
        sqlCommand.ExecuteNonQuery();
        // A failed insert throws rather than returning false, so true is the only value the caller
        // sees.
        bln = true;

        return bln;
    }



    /// <summary>
    /// 获取评估内容分值和备注
    /// </summary>
    /// <param name="sqlCommand"></param>
    /// <param name="InterviewAssessmentID"></param>
    /// <returns></returns>
    private bool getAssessmentContentAndScoreAndRemark(SqlCommand sqlCommand, string InterviewAssessmentID, int EvaluationItemIndex, out string AssessmentContent, out string AssessmentScore, out string Remark)
    {
        // Every out parameter must be assigned before the method returns.
        AssessmentContent = "";
        AssessmentScore = "";
        Remark = "";
        return true;
    }


}
