<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="InterviewAssessmentEdit.aspx.cs" Inherits="HR_InterviewAssessmentEdit" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />
    <link href="../Css/workflow.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/jquery.confirm.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/h2.css" type="text/css" rel="Stylesheet" />
    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />
    <script type="text/javascript" src="../Scripts/hr.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div class="p10">
            <br />
            <h2>
                <asp:Label ID="lblInterviewAssessmentEditTitle" runat="server"></asp:Label>
                <asp:HiddenField ID="hidInterviewAssessmentID" runat="server" />
                <asp:HiddenField ID="hidResumeID" runat="server" />
                <asp:HiddenField ID="hidTitle" runat="server" />
                <asp:HiddenField ID="hidMessage" runat="server" />
                <asp:HiddenField ID="hidYes" runat="server" />
                <asp:HiddenField ID="hidNo" runat="server" />
            </h2>
            <br />
            <hr />
            <br />
            <table >
                <tr>
                    <td><asp:Label ID="lblCandidateName" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:Label ID="lblCandidateNameValue" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblGender" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:Label ID="lblGenderValue" runat="server"></asp:Label></td>
                    <td><asp:Label ID="lblAge" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:Label ID="lblAgeValue" runat="server"></asp:Label></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblApplicationDepartment" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:TextBox ID="txtApplicationDepartment" runat="server" CssClass="txtwm"></asp:TextBox></td>
                    <td><asp:Label ID="lblCandidatePosition" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:TextBox ID="txtCandidatePosition" runat="server" CssClass="txtwm"></asp:TextBox></td>
                    <td><asp:Label ID="lblInterviewWay" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:DropDownList ID="dropInterviewWay" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblInterviewTime" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td colspan="5">
                        <asp:TextBox ID="txtStartTime" runat="server" Width="90px"></asp:TextBox>
                        <cc1:CalendarExtender ID="CalendarExtenderStartTime" runat="server" TargetControlID="txtStartTime"></cc1:CalendarExtender>
                        <asp:DropDownList ID="dropHour" runat="server" CssClass="dropdownstyle"></asp:DropDownList>
                        <asp:Label ID="lblHour" runat="server"></asp:Label>
                        <asp:DropDownList ID="dropMinute" runat="server" CssClass="dropdownstyle"></asp:DropDownList>
                        <asp:Label ID="lblMinute" runat="server"></asp:Label>&nbsp;-&nbsp;
                        <asp:TextBox ID="txtEndTime" runat="server" Width="90px"></asp:TextBox>
                        <cc1:CalendarExtender ID="CalendarExtenderEndTime" runat="server" TargetControlID="txtEndTime"></cc1:CalendarExtender>
                        <asp:DropDownList ID="dropHour2" runat="server" CssClass="dropdownstyle"></asp:DropDownList>
                        <asp:Label ID="lblHour2" runat="server"></asp:Label>
                        <asp:DropDownList ID="dropMinute2" runat="server" CssClass="dropdownstyle"></asp:DropDownList>
                        <asp:Label ID="lblMinute2" runat="server"></asp:Label>
                    </td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblEvaluationItem" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:Label ID="lblWeights" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:Label ID="lblAssessmentContent" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:Label ID="lblAssessmentScore" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td colspan="2"><asp:Label ID="lblRemark" runat="server" CssClass="boldtext"></asp:Label></td>
                </tr>
                <tr>
                    <td rowspan="4"><asp:Label ID="lblEvaluationItem1" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td rowspan="4"><asp:Label ID="lblWeightsValue1" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:Label ID="lblEvaluationItem11" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:DropDownList ID="dropAssessmentScore11" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                    <td colspan="2"><asp:TextBox ID="txtEvaluationItemMemo11" runat="server" CssClass="txtwl" MaxLength="500"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblEvaluationItem12" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:DropDownList ID="dropAssessmentScore12" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                    <td colspan="2"><asp:TextBox ID="txtEvaluationItemMemo12" runat="server" CssClass="txtwl" MaxLength="500"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblEvaluationItem13" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:DropDownList ID="dropAssessmentScore13" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                    <td colspan="2"><asp:TextBox ID="txtEvaluationItemMemo13" runat="server" CssClass="txtwl" MaxLength="500"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblEvaluationItem14" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:DropDownList ID="dropAssessmentScore14" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                    <td colspan="2"><asp:TextBox ID="txtEvaluationItemMemo14" runat="server" CssClass="txtwl" MaxLength="500"></asp:TextBox></td>
                </tr>
                <tr>
                    <td rowspan="4"><asp:Label ID="lblEvaluationItem2" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td rowspan="4"><asp:Label ID="lblWeightsValue2" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:Label ID="lblEvaluationItem21" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:DropDownList ID="dropAssessmentScore21" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                    <td colspan="2"><asp:TextBox ID="txtEvaluationItemMemo21" runat="server" CssClass="txtwl" MaxLength="500"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblEvaluationItem22" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:DropDownList ID="dropAssessmentScore22" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                    <td colspan="2"><asp:TextBox ID="txtEvaluationItemMemo22" runat="server" CssClass="txtwl" MaxLength="500"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblEvaluationItem23" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:DropDownList ID="dropAssessmentScore23" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                    <td colspan="2"><asp:TextBox ID="txtEvaluationItemMemo23" runat="server" CssClass="txtwl" MaxLength="500"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblEvaluationItem24" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:DropDownList ID="dropAssessmentScore24" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                    <td colspan="2"><asp:TextBox ID="txtEvaluationItemMemo24" runat="server" CssClass="txtwl" MaxLength="500"></asp:TextBox></td>
                </tr>
                <tr>
                    <td rowspan="4"><asp:Label ID="lblEvaluationItem3" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td rowspan="4"><asp:Label ID="lblWeightsValue3" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:Label ID="lblEvaluationItem31" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:DropDownList ID="dropAssessmentScore31" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                    <td colspan="2"><asp:TextBox ID="txtEvaluationItemMemo31" runat="server" CssClass="txtwl" MaxLength="500"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblEvaluationItem32" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:DropDownList ID="dropAssessmentScore32" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                    <td colspan="2"><asp:TextBox ID="txtEvaluationItemMemo32" runat="server" CssClass="txtwl" MaxLength="500"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblEvaluationItem33" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:DropDownList ID="dropAssessmentScore33" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                    <td colspan="2"><asp:TextBox ID="txtEvaluationItemMemo33" runat="server" CssClass="txtwl" MaxLength="500"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblEvaluationItem34" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:DropDownList ID="dropAssessmentScore34" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                    <td colspan="2"><asp:TextBox ID="txtEvaluationItemMemo34" runat="server" CssClass="txtwl" MaxLength="500"></asp:TextBox></td>
                </tr>
                <tr>
                    <td rowspan="2"><asp:Label ID="lblInterviewEvaluation" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td><asp:Label ID="lblTrialDecision" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td colspan="4"><asp:DropDownList ID="dropTrialDecision" runat="server" CssClass="dropdownstyle"></asp:DropDownList></td>
                </tr>
                <tr>
                    <td valign="top"><asp:Label ID="lblRemark2" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td colspan="4"><asp:TextBox ID="txtRemark" runat="server" TextMode="MultiLine" Rows="10" Columns="55"></asp:TextBox></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblInterviewers" runat="server" CssClass="boldtext"></asp:Label></td>
                    <td colspan="5"><asp:TextBox ID="txtInterviewers" runat="server" CssClass="txtwxxl" MaxLength="500"></asp:TextBox></td>
                </tr>
                <tr>
                    <td colspan="6">
                        <asp:Label ID="lblCreator" runat="server" CssClass="boldtext"></asp:Label>
                        <asp:Label ID="lblCreatorValue" runat="server"></asp:Label>&nbsp;&nbsp;&nbsp;&nbsp;
                        <asp:Label ID="lblModifier" runat="server" CssClass="boldtext"></asp:Label>
                        <asp:Label ID="lblModifierValue" runat="server"></asp:Label>
                    </td>
                </tr>
            </table>
            <br />
            <div class="buttons">
                <asp:Button ID="btnSave" runat="server" CssClass="regular" OnClick="btnSave_Click" />
                <asp:Button ID="btnReturn" runat="server" CssClass="regular" CausesValidation="false" OnClick="btnReturn_Click" />
                <input type="button" value="delete" id="btnDelete" runat="server" class="delete regular" />                
            </div>
        </div>
        <asp:ScriptManager ID="ScriptManager1" runat="server">
        </asp:ScriptManager>
    </form>
</body>
</html>
