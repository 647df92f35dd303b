<%@ Page Language="C#" AutoEventWireup="true" Inherits="ExtNetDateType._Default" %>
<%@ Register Assembly="Ext.Net" Namespace="Ext.Net" TagPrefix="ext" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Dates</title>
</head>
<body>
    <form id="form1" runat="server">
        <ext:ResourceManager ID="ResourceManager1" runat="server" />
        <ext:GridPanel ID="GridPanel1" runat="server" Title="Base date">
            <Store>
                <ext:Store ID="Store1" runat="server" OnRefreshData="MyBaseDate_Refresh">
                    <Reader>
                        <ext:ArrayReader>
                            <Fields>
                                <ext:RecordField Name="BaseDate" Type="Date" />
                            </Fields>
                        </ext:ArrayReader>
                    </Reader>
                </ext:Store>
            </Store>
            <ColumnModel>
                <Columns>
                    <ext:DateColumn Header="Date" DataIndex="BaseDate" Format="yyyy-MM-dd HH:mm:ss" />
                </Columns>
            </ColumnModel>
            <BottomBar>
                <ext:PagingToolbar ID="PagingToolbar1" runat="server" PageSize="10" />
            </BottomBar>
        </ext:GridPanel>
        <ext:GridPanel ID="GridPanel2" runat="server" Title="Date forms">
            <Store>
                <ext:Store ID="Store2" runat="server" OnRefreshData="MyDate_Refresh">
                    <Reader>
                        <ext:ArrayReader>
                            <Fields>
                                <ext:RecordField Name="Local" Type="Date" />
                                <ext:RecordField Name="LongDate" Type="String" />
                                <ext:RecordField Name="LongTime" Type="String" />
                                <ext:RecordField Name="ShortDate" Type="String" />
                                <ext:RecordField Name="ShortTime" Type="String" />
                                <ext:RecordField Name="Universal" Type="Date" />
                            </Fields>
                        </ext:ArrayReader>
                    </Reader>
                </ext:Store>
            </Store>
            <ColumnModel>
                <Columns>
                    <ext:DateColumn Header="Local" DataIndex="Local" Format="yyyy-MM-dd HH:mm:ss" />
                    <ext:Column Header="Long date" DataIndex="LongDate" />
                    <ext:Column Header="Long time" DataIndex="LongTime" />
                    <ext:Column Header="Short date" DataIndex="ShortDate" />
                    <ext:Column Header="Short time" DataIndex="ShortTime" />
                    <ext:DateColumn Header="Universal" DataIndex="Universal" Format="yyyy-MM-dd HH:mm:ss" />
                </Columns>
            </ColumnModel>
            <SelectionModel>
                <ext:RowSelectionModel ID="RowSelectionModel1" runat="server" />
            </SelectionModel>
            <BottomBar>
                <ext:PagingToolbar ID="PagingToolbar2" runat="server" PageSize="10" />
            </BottomBar>
        </ext:GridPanel>
    </form>
</body>
</html>
