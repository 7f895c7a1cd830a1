<%@ WebHandler Language="C#" Class="UpdateScratchPad" %>
