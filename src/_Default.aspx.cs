/*
 * Binds two Ext.Net grid stores to the date tables on the first full page load, and rebinds each
 * store when that store asks for a refresh.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Ext.Net;

namespace ExtNetDateType
{
    public class _Default : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected Ext.Net.GridPanel GridPanel1;
        protected Ext.Net.Store Store1;
        protected Ext.Net.PagingToolbar PagingToolbar1;
        protected Ext.Net.GridPanel GridPanel2;
        protected Ext.Net.Store Store2;
        protected Ext.Net.RowSelectionModel RowSelectionModel1;
        protected Ext.Net.PagingToolbar PagingToolbar2;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Ajax requests skip the initial bind, so store data is reloaded only through the
            // refresh handlers, not on every callback.
            if (!ExtNet.IsAjaxRequest)
            {
                this.BindBaseData();
                this.BindData();
            }
        }

        /// <summary>
        /// Each refresh handler rebinds only its own store, producing a fresh table with the
        /// current time.
        /// </summary>
        protected void MyBaseDate_Refresh(object sender, StoreRefreshDataEventArgs e)
        {
            this.BindBaseData();
        }

        protected void MyDate_Refresh(object sender, StoreRefreshDataEventArgs e)
        {
            this.BindData();
        }

        private void BindBaseData()
        {
            this.Store1.DataSource = DataSource.GetArrayBaseDate;
            this.Store1.DataBind();
        }

        private void BindData()
        {
            this.Store2.DataSource = DataSource.GetArrayDate;
            this.Store2.DataBind();
        }
    }
}
