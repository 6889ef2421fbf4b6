<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Handler1.ascx.cs" Inherits="DNNRest.Handler1" %>
