<%@ WebHandler Language="C#" Class="CustomerAutoCompleteHandler" %>
