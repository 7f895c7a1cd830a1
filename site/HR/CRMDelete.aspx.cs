/*
 * Deletes or resets one HR record chosen by the query string, then sends the browser on to the
 * page that lists that kind of record. Page_Load reads "type" and "id". It builds an entity
 * holding only that id and hands it to the matching business-logic processor, whose Invoke does
 * the work. Most cases then write a script that moves the parent window to a list page. The resume
 * sub-record cases instead do a server redirect back to the resume editor, using "pid" as the
 * resume id.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class HR_CRMDelete : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request, postbacks included, so loading this URL is itself the delete action.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        string strType = Request.QueryString["type"];
        string strId = Request.QueryString["id"];

        // With a missing or empty id nothing is removed and the response is empty. An unrecognised
        // or missing type also falls through the switch with no output.
        if (!string.IsNullOrEmpty(strId))
        {
            // The switch is case-sensitive, so callers must send the exact lowercase type strings;
            // for example, "Staff" matches nothing.
            switch (strType)
            {
                case "staff":
                    // Only the id is set on the entity; the remove processor is given no other
                    // field to work from.
                    FenlaNor.Common.Staff staff = new FenlaNor.Common.Staff();
                    staff.StaffID = strId;

                    FenlaNor.BusinessLogic.ProcessStaffRemove psr = new FenlaNor.BusinessLogic.ProcessStaffRemove();
                    psr.Staff = staff;
                    psr.Invoke();

                    // Without "nw" the staff case writes no script and the parent stays where it
                    // is. "nw=1" goes to the organisational chart; any other non-empty value, such
                    // as "nw=2", goes to the staff list.
                    if (!string.IsNullOrEmpty(Request.QueryString["nw"]))
                    {
                        if (Request.QueryString["nw"] == "1")
                        {
                            // The script changes the parent window's location, so the parent page
                            // is the one that reloads when this page runs inside a frame.
                            Response.Write("<script language='javascript'>parent.location.href='OrganizationalStructure.aspx'</script>");
                        }
                        else
                        {
                            Response.Write("<script language='javascript'>parent.location.href='StaffList.aspx'</script>");
                        }
                    }
                    break;
                case "salaryscheme":
                    FenlaNor.Common.SalaryScheme salaryScheme = new FenlaNor.Common.SalaryScheme();
                    salaryScheme.SalarySchemeID = strId;

                    FenlaNor.BusinessLogic.ProcessSalarySchemeRemove pssr = new FenlaNor.BusinessLogic.ProcessSalarySchemeRemove();
                    pssr.SalaryScheme = salaryScheme;
                    pssr.Invoke();

                    Response.Write("<script language='javascript'>parent.location.href='SalaryScheme.aspx'</script>");
                    break;
                case "salary":
                    FenlaNor.Common.Salary salary = new FenlaNor.Common.Salary();
                    salary.SalaryID = strId;

                    FenlaNor.BusinessLogic.ProcessSalaryRemove pssr2 = new FenlaNor.BusinessLogic.ProcessSalaryRemove();
                    pssr2.Salary = salary;
                    pssr2.Invoke();

                    Response.Write("<script language='javascript'>parent.location.href='Payroll.aspx'</script>");
                    break;
                case "salarystandard":
                    FenlaNor.Common.SalaryStandard salaryStandard = new FenlaNor.Common.SalaryStandard();
                    salaryStandard.SalaryStandardID = strId;

                    FenlaNor.BusinessLogic.ProcessSalaryStandardRemove psssr = new FenlaNor.BusinessLogic.ProcessSalaryStandardRemove();
                    psssr.SalaryStandard = salaryStandard;
                    psssr.Invoke();

                    Response.Write("<script language='javascript'>parent.location.href='StaffSalary.aspx'</script>");
                    break;
                // This case uses the reset processor rather than the remove processor, but it ends
                // on the same salary standard page as "salarystandard".
                case "salarystandardreset":
                    FenlaNor.Common.SalaryStandard salaryStandarda = new FenlaNor.Common.SalaryStandard();
                    salaryStandarda.SalaryStandardID = strId;

                    FenlaNor.BusinessLogic.ProcessSalaryStandardReset psssr2 = new FenlaNor.BusinessLogic.ProcessSalaryStandardReset();
                    psssr2.SalaryStandard = salaryStandarda;
                    psssr2.Invoke();

                    Response.Write("<script language='javascript'>parent.location.href='StaffSalary.aspx'</script>");
                    break;
                case "resume":
                    FenlaNor.Common.Resume resume = new FenlaNor.Common.Resume();
                    resume.ResumeID = strId;

                    FenlaNor.BusinessLogic.ProcessResumeRemove prr = new FenlaNor.BusinessLogic.ProcessResumeRemove();
                    prr.Resume = resume;
                    prr.Invoke();

                    Response.Write("<script language='javascript'>parent.location.href='ResumeManagement.aspx'</script>");
                    break;
                // The type string reads "educational", while the entity and processor use
                // "Education"; callers must still send "educationalexperience".
                case "educationalexperience":
                    FenlaNor.Common.EducationExperience educationExperience = new FenlaNor.Common.EducationExperience();
                    educationExperience.EducationExperienceID = strId;

                    FenlaNor.BusinessLogic.ProcessEducationExperienceRemove peer = new FenlaNor.BusinessLogic.ProcessEducationExperienceRemove();
                    peer.EducationExperience = educationExperience;
                    peer.Invoke();

                    // Response.Redirect ends the response, so the break after it is not reached.
                    // "pid" is the parent resume's id and is appended as given; if it is absent,
                    // the URL ends in an empty "id=".
                    Response.Redirect("ResumeEdit.aspx?id=" + Request.QueryString["pid"]);
                    break;
                case "trainingexperience":
                    FenlaNor.Common.TrainingExperience trainingExperience = new FenlaNor.Common.TrainingExperience();
                    trainingExperience.TrainingExperienceID = strId;

                    FenlaNor.BusinessLogic.ProcessTrainingExperienceRemove ptxr = new FenlaNor.BusinessLogic.ProcessTrainingExperienceRemove();
                    ptxr.TrainingExperience = trainingExperience;
                    ptxr.Invoke();

                    Response.Redirect("ResumeEdit.aspx?id=" + Request.QueryString["pid"]);
                    break;
                case "workexperience":
                    FenlaNor.Common.WorkExperience workExperience = new FenlaNor.Common.WorkExperience();
                    workExperience.WorkExperienceID = strId;

                    FenlaNor.BusinessLogic.ProcessWorkExperienceRemove pwer = new FenlaNor.BusinessLogic.ProcessWorkExperienceRemove();
                    pwer.WorkExperience = workExperience;
                    pwer.Invoke();

                    Response.Redirect("ResumeEdit.aspx?id=" + Request.QueryString["pid"]);
                    break;
                case "interviewassessment":
                    FenlaNor.Common.InterviewAssessment interviewAssessment = new FenlaNor.Common.InterviewAssessment();
                    interviewAssessment.InterviewAssessmentID = strId;

                    FenlaNor.BusinessLogic.ProcessInterviewAssessmentRemove pier = new FenlaNor.BusinessLogic.ProcessInterviewAssessmentRemove();
                    pier.InterviewAssessment = interviewAssessment;
                    pier.Invoke();

                    Response.Redirect("ResumeEdit.aspx?id=" + Request.QueryString["pid"]);
                    break;
            }
        }
    }
}
