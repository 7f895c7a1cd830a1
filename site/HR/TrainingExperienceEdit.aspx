<%@ Page language="C#" AutoEventWireup="true" Inherits="HR_TrainingExperienceEdit"
    CodeBehind="HR_TrainingExperienceEdit.aspx.cs" Debug="true" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajaxToolkit" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>

    <link href="../CSS/desktop.css" type="text/css" rel="Stylesheet" />

    <link href="../CSS/jquery.confirm.css" type="text/css" rel="Stylesheet" />

    <link href="../CSS/common.css" type="text/css" rel="Stylesheet" />

    <link href="../CSS/h2.css" type="text/css" rel="Stylesheet" />

    <link href="../CSS/control.css" type="text/css" rel="Stylesheet" />

    
    
   

    <script type="text/javascript">
        function ShowLoading(str) {
            if (str == undefined) {
                str = "Loading";
            }
            try {
                var browser = navigator.appName;
                if (browser == "Microsoft Internet Explorer") {
                    var objDiv = document.getElementById("divDisable");
                    var mywind = window.frameElement;
                    objDiv.style.pixelHeight = mywind.offsetHeight;
                    objDiv.style.display = "inline";
                }
                else {
                    var objDiv = document.getElementById("divDisable");
                    var mywind = window.frameElement;
                    objDiv.style.width = mywind.contentWindow.innerWidth;
                    objDiv.style.height = mywind.contentWindow.innerHeight;
                    objDiv.style.display = "inline";
                    mywind.scrolling = "no";
                }
            }
            catch (ex) {

            }
        }

        function HideLoading() {
            try {
                var browser = navigator.appName;
                if (browser == "Microsoft Internet Explorer") {
                    var objDiv = document.getElementById("divDisable");
                    var mywind = window.frameElement;
                    objDiv.style.display = "none";
                }
                else {
                    var objDiv = document.getElementById("divDisable");
                    var mywind = window.frameElement;
                    objDiv.style.display = "none";
                }
            }
            catch (ex) {

            }
        }       
    </script>

    <script type="text/javascript" src="../Scripts/hr.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <div class="p10">
        <br />
        <h2>
            <asp:Label ID="lblTrainingExperienceEditTitle" runat="server" />
            <asp:HiddenField ID="hidTrainingExperienceID" runat="server" />
            <asp:HiddenField ID="hidResumeID" runat="server" />
            <asp:HiddenField ID="hidTitle" runat="server" />
            <asp:HiddenField ID="hidMessage" runat="server" />
            <asp:HiddenField ID="hidYes" runat="server" />
            <asp:HiddenField ID="hidNo" runat="server" />
        </h2>
        <br />
        <hr />
        <br />
        <table>
            <tr>
                <td>
                    <asp:Label ID="lblFullName" runat="server" />
                </td>
                <td>
                    <asp:Label ID="lblFullNameValue" runat="server" />
                </td>
                <td>
                    &nbsp;&nbsp;&nbsp;&nbsp;
                </td>
                <td>
                    <asp:Label ID="lblForeignName" runat="server" />
                </td>
                <td>
                    <asp:Label ID="lblForeignNameValue" runat="server" />
                </td>
            </tr>
            <tr>
                <td>
                    <asp:Label ID="lblAgencyName" runat="server" />
                </td>
                <td>
                    <asp:TextBox ID="txtAgencyName" runat="server" MaxLength="250"
                        class="txtwm"></asp:TextBox>
                </td>
                <td />
                <td>
                    <asp:Label ID="lblProjectName" runat="server" />
                </td>
                <td>
                    <asp:TextBox ID="txtProjectName" runat="server" MaxLength="250" class="txtwm"></asp:TextBox>
                </td>
            </tr>
            <tr>
                <td />
                <td>
                    <asp:RequiredFieldValidator ID="valrAgencyName" runat="server"
                        Display="Dynamic" CssClass="redtext" ControlToValidate="txtAgencyName" />
                </td>
                <td />
                <td />
                <td>
                    <asp:RequiredFieldValidator ID="valrProjectName" runat="server"
                        Display="Dynamic" CssClass="redtext" ControlToValidate="txtProjectName" />
                </td>
            </tr>
            <tr>
                <td>
                    <asp:Label ID="lblObtainCertificates" runat="server" />
                </td>
                <td>
                    <asp:TextBox ID="txtObtainCertificates" runat="server" class="txtwm"
                        MaxLength="250"></asp:TextBox>
                </td>
                <td />
                <td>
                    <asp:Label ID="lblStartStopDate" runat="server" />
                </td>
                <td>
                    <asp:TextBox ID="txtStartTime" runat="server" CssClass="txtws"></asp:TextBox> &nbsp;-&nbsp;
                    <asp:TextBox ID="txtEndTime" runat="server" CssClass="txtws"></asp:TextBox>
                    <ajaxToolkit:CalendarExtender ID="CalendarExtender1" runat="server"
                        TargetControlID="txtStartTime" />
                    <ajaxToolkit:CalendarExtender ID="CalendarExtender2" runat="server"
                        TargetControlID="txtEndTime" />
                    <span class="redtext">*</span>
                    <asp:RequiredFieldValidator ID="valrStartTime" runat="server" ControlToValidate="txtStartTime"
                        Display="Dynamic" CssClass="redtext" />
                    <asp:RequiredFieldValidator ID="valrEndTime" runat="server" ControlToValidate="txtEndTime"
                        Display="Dynamic" CssClass="redtext" />
                </td>
            </tr>
            <tr>
                <td valign="top">
                    <asp:Label ID="lblRemark" runat="server" />
                </td>
                <td colspan="4">
                    <asp:TextBox ID="txtRemark" runat="server" TextMode="MultiLine" Rows="5" Columns="55"></asp:TextBox>
                </td>
            </tr>
        </table>
        <br />
        <div class="buttons">
            <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click"
                class="regular" />
            <asp:Button ID="btnReturn" runat="server" CausesValidation="False"
                OnClick="btnReturn_Click" class="regular" />
            <input type="button" id="btnDelete" value="delete" runat="server" class="delete regular" />                
        </div>   
    </div>
        <asp:ScriptManager ID="ScriptManager1" runat="server" >
            
        </asp:ScriptManager>
    </form>
</body>
</html>
