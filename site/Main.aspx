<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Main.aspx.cs" Inherits="Main" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title></title>
    <script language="javascript" type="text/javascript">
    </script>
</head>
<frameset rows="64,*,24" frameborder="0" border="0" framespacing="0">
    <frame name="headerFrame" src="Header.aspx" scrolling="no" noresize="noresize" />
    <frameset cols="210,*" frameborder="0" border="0" framespacing="0">
        <frame name="leftFrame" src="left.aspx" />
        <frame name="desktopFrame" src="Desktop.aspx" />
    </frameset>
    <frame name="bottomFrame" src="Bottom.aspx" scrolling="no" noresize="noresize" />
</frameset>
</html>
