<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="EducationalExperienceEdit.aspx.cs" Inherits="HR_EducationalExperienceEdit" %>
