<%@ WebService Language="C#" CodeBehind="Connect.asmx.cs" Class="DNNRest.Connect" %>
