<%@ Page Language="C#" AutoEventWireup="true" CodeFile="SearchResultDetails.aspx.cs" Inherits="SearchResultDetails" %>

<%@ Register Src="~/control/Header.ascx" TagName="Header" TagPrefix="uc1" %>

<%@ Register Src="~/control/Footer.ascx" TagName="Footer" TagPrefix="uc2" %>


<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <script language="javascript" src="jsclass/worldjobreg.js" type="text/javascript"></script>  
    <script language="javascript" src="jsclass/candirej.js" type="text/javascript"></script>
    <link href="style/style.css" type="text/css" rel="stylesheet" />
    <link href="style/style1.css" type="text/css" rel="stylesheet" />
    <link href="style/style2.css" type="text/css" rel="stylesheet" />
    <link href="style/stylefont.css" type="text/css" rel="stylesheet" />
    <link rel="shortcut icon" href="image/OnlineJob.ico" />
    <link href="style/Glossy Accordion Menu.css" rel="stylesheet" type="text/css" />
</head>
<body style="margin-top:0; margin-bottom:0;">
    <form id="form1" runat="server">       
    <div align=center>              <atlas:ScriptManager ID="ScriptManager1" EnablePartialRendering="true" runat="server" />
        <asp:HiddenField ID="HiddenField1" runat="server" />
        <asp:HiddenField ID="HiddenField2" runat="server" />
        <uc1:Header ID="Header1" runat="server" />
        <asp:Label ID="lblMsg" runat="server" CssClass="fieldname" ForeColor="Red"></asp:Label>
        <table style="width: 730px">
            <tr>
                <td style="height: 3px" align="center" class="headerbg"><span 
                    style="font-size: 9pt; color: #ffffff"><strong>

                        <asp:Label ID="lblJobProfCatSubCat" runat="server"  ForeColor="RoyalBlue" Text="Domain:" Font-Bold="True" 
                            Font-Names="Calisto MT" Font-Size="12pt" Font-Underline="False"></asp:Label></td>
            </tr>
            <tr>
                <td align="center" colspan="3" style="border-right: #d2d2d2 1px solid; padding-right: 5px;
                    padding-left: 5px; border-left: #d2d2d2 1px solid">
        
        
        <table runat="server" id="Tb1" border=0 cellpadding=0 cellspacing=0 
                style="width: 432px">
            <tr>
                <td style="height: 591px;">
  <table>
            <tr>
              <td style="text-align: center" valign="top"  align="left" colspan="2">
                  <asp:Image ID="ImgComLogo" runat="server" Height="73px" 
                      Width="116px" Visible="False" /></td>
                  </tr>
                  <tr>
                      <td valign="top" align="left" colspan="2" style="text-align: center;">
                          <asp:HyperLink ID="lblComName" runat="server" Font-Bold="True" 
                               Font-Names="Gautami" ForeColor="Navy" OnClick="lblComName_Click" 
                              Target="_blank" CssClass="fieldname" Font-Size="12pt" 
                              Font-Underline="False">[lblComName]</asp:HyperLink>
                          <br />
                          <asp:Label ID="lblComEmail" runat="server" Font-Bold="False" Text="Email Address:" 
                              CssClass="fieldname" ForeColor="#000099" Visible="False"></asp:Label> </td>
                  </tr>
      <tr>
                                      <td style="padding-right: 20px; padding-left: 20px; width: 44px;">
                                          <asp:ImageButton ID="ImageButton4" runat="server" 
                                              ImageUrl="~/image/applyjob.png" ImageAlign="AbsMiddle" 
                                              onclick="ImageButton4_Click" /></td>
                                      <td style="padding-right: 20px; padding-left: 20px; width: 53px;">
                                      <asp:ImageButton ID="ImageButton5" runat="server" 
                                              ImageUrl="~/image/savejob.PNG" ImageAlign="AbsMiddle" 
                                              onclick="ImageButton5_Click" /></td>
                                      <td style="padding-right: 20px; padding-left: 20px; width: 78px;">
                                      <asp:ImageButton ID="ImageButton6" runat="server" 
                                              ImageUrl="~/image/forwardJob.PNG" ImageAlign="AbsMiddle" 
                                              onclick="ImageButton6_Click" /></td>
                                      <td runat="server" style="padding-right: 20px; padding-left: 20px" 
                      id="td3" valign="top" visible="false">
                                          <asp:ImageButton ID="ImageButton7" runat="server" ImageUrl="~/image/ico_home.ico"
                                              Height="44px" Width="44px" onclick="ImageButton7_Click" />
                                      </td>
                                      <td runat="server" id="td4" visible="false">
                                          <span style="color: #ee272b">Go to Profile</span></td>
                                      
      </tr>
      <tr style="font-size: 11pt; color: #3366cc; font-family: Arial Black">
                <td style="text-align: left">
                          <asp:Label ID="Label1" runat="server" Text="Job ID:" Font-Names="Arial Black" 
                              ForeColor="DimGray"></asp:Label></span></span></span></td>
      </tr>
            <tr style="font-size: 11pt; color: #3366cc; font-family: Arial Black">
                <td style="text-align: left">
                          <asp:Label ID="lblJobID" runat="server" CssClass="fieldname" Font-Bold="False" 
                              ForeColor="Gray"></asp:Label></td>
            </tr>
            <tr style="font-size: 11pt; color: #3366cc; font-family: Arial Black">
                <td style="text-align: left;">
                    <span style="font-size: 10pt">
                        <asp:Label ID="Label2" runat="server" Text="Last Date Of Apply:" 
                            Font-Names="Arial Black" ForeColor="DimGray"></asp:Label></span></td>
            </tr>
            <tr style="font-size: 11pt; color: #3366cc; font-family: Arial Black">
                <td style="text-align: left">
                          <asp:Label ID="lblApplyDate" 
                        runat="server" CssClass="fieldname" Font-Bold="False" ForeColor="Gray"></asp:Label></td>
            </tr>
            <tr style="font-size: 11pt; color: #3366cc; font-family: Arial Black">
                <td style="text-align: left">
                    <span style="font-size: 10pt">
                        <asp:Label ID="Label3" runat="server" Text="Position/Designation:" 
                            Font-Names="Arial Black" ForeColor="DimGray"></asp:Label></span></td>
            </tr>
      <tr style="font-size: 12pt">
          <td style="text-align: left"  >
              <asp:Label ID="lblPosition" runat="server" CssClass="fieldname" Font-Bold="False" Font-Names="Bold" ForeColor="Gray"></asp:Label></td>
      </tr>
            <tr style="font-size: 12pt">
                <td style="text-align: left">
                 <span style="font-size: 10pt">
                        <asp:Label ID="Label4" runat="server" Text="Company Description:" 
                            Font-Names="Arial Black" ForeColor="DimGray"></asp:Label></span></td>
            </tr>
  <tr style="font-size: 12pt">
    </tr>
  <tr style="font-size: 12pt">
    </tr>
            <tr style="font-size: 12pt">
                <td rowspan="1" style="text-align: justify">
        <asp:Label ID="lblComDesc" runat="server" CssClass="fieldname" 
                        ForeColor="Gray"></asp:Label></td>
            </tr>
            <tr style="font-size: 12pt">
                <td rowspan="1" style="text-align: left">
                        <asp:Label ID="Label12" runat="server" Text="Address:" Font-Names="Arial Black" 
                            Font-Size="10pt" ForeColor="DimGray"></asp:Label></td>
            </tr>
            <tr style="font-size: 12pt">
                <td rowspan="1" style="text-align: left">
                    <asp:Label ID="lbl_ComAddress" runat="server" CssClass="fieldname" Font-Bold="False" 
                        ForeColor="Gray"></asp:Label></td>
            </tr>
            <tr style="font-size: 12pt">
                <td rowspan="1" style="text-align: left">
                        <asp:Label ID="Label13" runat="server" Text="Phone no:" Font-Names="Arial Black" 
                            Font-Size="10pt" ForeColor="DimGray"></asp:Label></td>
            </tr>
            <tr style="font-size: 12pt">
                <td rowspan="1" style="text-align: left">
                    <asp:Label ID="lbl_ComPhNo" runat="server" CssClass="fieldname" Font-Bold="False" 
                        ForeColor="Gray"></asp:Label></td>
            </tr>
            <tr style="font-size: 12pt">
                <td rowspan="1" style="text-align: left">
                        <asp:Label ID="Label11" runat="server" Text="Website:" Font-Names="Arial Black" 
                            Font-Size="10pt" ForeColor="DimGray"></asp:Label></td>
            </tr>
            <tr style="font-size: 12pt">
                <td rowspan="1" style="text-align: left;">
                    <asp:LinkButton ID="lbl_ComWebsite" runat="server" CssClass="dropdown" 
                        Font-Bold="False" ForeColor="Gray" OnClick="lbl_ComWebsite_Click"></asp:LinkButton></td>
            </tr>
  <tr style="font-size: 12pt">
    <td style="text-align: justify">
        <span style="font-size: 10pt; color: #0066cc; font-family: Arial Black;">
            <asp:Label ID="Label5" runat="server" Text="Benefits:" ForeColor="DimGray"></asp:Label></span>
    </td>
      </tr>
      <tr style="font-size: 12pt">
          <td rowspan="1" style="text-align: justify"  >
              <asp:Label ID="lblComBenefit" runat="server" CssClass="fieldname" ForeColor="Gray"></asp:Label></td>
      </tr>
      <tr style="font-size: 12pt">
          <td rowspan="1" style="text-align: justify"  >
              <span style="font-size: 10pt; color: #3366cc; font-family: Arial Black;">
                  <asp:Label ID="Label6" runat="server" Text="Job Description:" 
                      ForeColor="DimGray"></asp:Label></span></td>
      </tr>
      <tr style="font-size: 12pt">
          <td rowspan="1" style="text-align: justify;"  >
              <asp:Label ID="lblJobDesc" runat="server" CssClass="fieldname" 
                  ForeColor="Gray"></asp:Label></td>
      </tr>
  <tr style="font-size: 12pt">
    <td style="text-align: justify">
        <span style="font-size: 10pt; color: #3366cc; font-family: Arial Black;">
            <asp:Label ID="Label7" runat="server" Text="Skills Required: " ForeColor="DimGray"></asp:Label></span>
    </td>
      </tr>
            <tr style="font-size: 12pt">
                <td rowspan="1" style="text-align: left">
                    <asp:Label ID="lblSkillExp" runat="server" CssClass="fieldname" 
                        ForeColor="Gray"></asp:Label></td>
            </tr>
            <tr style="font-size: 12pt">
                <td rowspan="1" style="text-align: left">
                    <span><span><span style="font-size: 10pt; color: #3366cc; font-family: Arial Black;">
                        <asp:Label ID="Label16" runat="server" Text="Experience Required: " 
                            Font-Bold="False" ForeColor="DimGray"></asp:Label></span></span></span></td>
            </tr>
            <tr style="font-size: 12pt">
                <td rowspan="1" style="text-align: left">
                    <asp:Label ID="lblexp" runat="server" CssClass="fieldname" ForeColor="Gray"></asp:Label></td>
            </tr>
      <tr style="font-size: 12pt">
          <td rowspan="1" style="text-align: left"  >
              <span><span><span style="font-size: 10pt; color: #3366cc; font-family: Arial Black;">
                  <asp:Label ID="Label8" runat="server" Text="Location:" ForeColor="DimGray"></asp:Label></span></span></span></td>
      </tr>
      <tr style="font-size: 12pt">
          <td rowspan="1" style="text-align: left"  >
              <asp:Label ID="lblLocation" runat="server" CssClass="fieldname" ForeColor="Gray"></asp:Label></td>
      </tr>
      <tr style="font-size: 12pt">
          <td rowspan="1" style="text-align: left">
              <span style="font-size: 10pt; color: #3366cc; font-family: Arial Black;">
                          <asp:Label ID="Label9" runat="server" Text="Salary: " ForeColor="DimGray"></asp:Label></span></span></span></span></span></td>
      </tr>
      <tr style="font-size: 12pt">
          <td rowspan="1" style="text-align: left">
              <asp:Label ID="lblSalary" runat="server" CssClass="fieldname" ForeColor="Gray"></asp:Label></td>
      </tr>
            <tr style="font-size: 11pt; color: #3366cc; font-family: Arial Black">
                <td style="text-align: left">
                    <span style="font-size: 10pt">
                        <asp:Label ID="Label10" runat="server" Text="Job Type:" Font-Names="Arial Black" 
                            ForeColor="DimGray"></asp:Label></span></td>
            </tr>
      <tr style="font-size: 11pt; color: #3366cc; font-family: Arial Black">
                <td style="text-align: left">
                          <asp:Label ID="lblJobType" 
                        runat="server" CssClass="fieldname" Font-Bold="False" ForeColor="Gray"></asp:Label></td>
            </tr>
            <tr style="font-size: 11pt; color: #3366cc; font-family: Arial Black">
                <td style="text-align: left">
                    <span style="font-size: 10pt">
                        <asp:Label ID="Label14" runat="server" Text="Education Details:" 
                            Font-Names="Arial Black" ForeColor="DimGray"></asp:Label></span></td>
            </tr>
            <tr style="font-size: 11pt; color: #3366cc; font-family: Arial Black">
                <td style="text-align: left">
                    <asp:Label ID="lbl_EduDetails" 
                        runat="server" CssClass="fieldname" Font-Bold="False" ForeColor="Gray"></asp:Label></td>
            </tr>
            <tr style="font-size: 11pt; color: #3366cc; font-family: Arial Black">
                <td style="text-align: left">
                    <span style="font-size: 10pt">
                        <asp:Label ID="Label15" runat="server" Text="Job City:" Font-Names="Arial Black" 
                            ForeColor="DimGray" Visible="False"></asp:Label></span></td>
            </tr>
            <tr style="font-size: 11pt; color: #3366cc; font-family: Arial Black">
                <td style="text-align: left">
                    <asp:Label ID="lbl_JobCity" 
                        runat="server" CssClass="fieldname" Font-Bold="False" ForeColor="Gray" 
                        Visible="False"></asp:Label></td>
            </tr>
      <tr>
          <td style="padding-right: 20px; padding-left: 20px; width: 38px;">
              <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/image/applyjob.PNG" 
                  ImageAlign="AbsMiddle" Width="59px" 
                  onclick="ImageButton1_Click" /></td>
          <td style="padding-right: 20px; padding-left: 20px; width: 36px;"><asp:ImageButton 
                  ID="ImageButton2" runat="server" ImageUrl="~/image/savejob.PNG" 
                  ImageAlign="AbsMiddle" Width="59px" onclick="ImageButton2_Click" /></td>
          <td style="padding-right: 20px; padding-left: 20px; width: 59px;"><asp:ImageButton 
                  ID="ImageButton3" runat="server" ImageUrl="~/image/forwardJob.PNG" 
                  ImageAlign="AbsMiddle" onclick="ImageButton3_Click" /></td>
          <td runat="server" style="padding-right: 20px; padding-left: 20px" id="td1" 
                  valign="top" visible="false">
              <asp:ImageButton ID="ImageButton8" runat="server" ImageUrl="~/image/ico_home.ico" 
                  Height="47px" Width="46px" onclick="ImageButton8_Click" />
          </td>
          <td runat="server" style="height: 13px" align="center" id="td2" visible="false">
              <span style="color: #ee272b"><strong>Go To Profile</strong></span></td>
      </tr>
  </table>
                </td>
            </tr>
        </table>
                </td>
            </tr>
  </table>
                 <uc2:Footer ID="Footer1" runat="server" />
        </div>
    </form>   
</body>
</html>
