<%@ WebHandler Language="C#" Class="PersonalOffice_MessageDelete" %>
