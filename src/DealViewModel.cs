/*
 * Defines a flat row type for a grid of repo deals. Each property is a plain auto-property whose
 * attributes set the column header text, visibility and width, and no logic runs on get or set.
 * Dates are held as strings, so any parsing or formatting happens wherever rows are filled.
 */
using System.ComponentModel;
using O.BizControl.GridControls;
using O.Common.Public;

namespace O.Menu.Manage.StopMarketManagement
{
    /// <summary>
    /// There is no constructor or validation, so string properties start null and numeric ones
    /// start at zero until the caller assigns them.
    /// </summary>
    public  class DealViewModel
    {
        /// <summary>
        /// Every property uses the same ColumnWidth arguments. DisplayName supplies the header
        /// shown instead of the property name, so changing one column means editing only that
        /// property's attributes.
        /// </summary>
        [DisplayName("公司序号")]
        [Browsable(true)]
        [ColumnWidth(80, -1, -1, true)]
        public int CompanyId { get; set; }
        [ColumnWidth(80, -1, -1, true)]
        [DisplayName("公司名称")]
        [Browsable(true)]
        public string CompanyName { get; set; }

        [ColumnWidth(80, -1, -1, true)]
        [Browsable(true)]
        [DisplayName("产品编号")]
        public int FundId { get; set; }
        [DisplayName("产品名称")]
        [Browsable(true)]
        [ColumnWidth(80, -1, -1, true)]
        public string FundName { get; set; }
        [Browsable(true)]
        [ColumnWidth(80, -1, -1, true)]
        [DisplayName("资金账号")]
        public string CashId { get; set; }
        [ColumnWidth(80, -1, -1, true)]
        [Browsable(true)]
        [DisplayName("单元序号")]
        public int AssetId { get; set; }
        [ColumnWidth(80, -1, -1, true)]
        [Browsable(true)]
        [DisplayName("单元名称")]
        public string AssetName { get; set; }
        [ColumnWidth(80, -1, -1, true)]
        [DisplayName("回购代码")]
        [Browsable(true)]
        public string HGCode { get; set; }
        [ColumnWidth(80, -1, -1, true)]
        [DisplayName("委托方向")]
        [Browsable(true)]
        public string EntrustDirection { get; set; }
        [ColumnWidth(80, -1, -1, true)]
        [Browsable(true)]
        [DisplayName("市场")]
        public string Market { get; set; }
        /// <summary>
        /// Amounts and rates are double, so binary rounding can appear in sums or equality checks.
        /// HGRate's header marks it as a percent, so 2.5 is shown as 2.5 rather than 0.025.
        /// </summary>
        [DisplayName("回购金额")]
        [Browsable(true)]
        [ColumnWidth(80, -1, -1, true)]
        public double HGBalance { get; set; }
        [ColumnWidth(80, -1, -1, true)]
        [DisplayName("回购利率(%)")]
        [Browsable(true)]
        public double HGRate { get; set; }     
        [ColumnWidth(80, -1, -1, true)]
        [Browsable(true)]
        [DisplayName("回购日期")]
        public string HGDate { get; set; }
      
        [Browsable(true)]
        [DisplayName("购回日期")]
        [ColumnWidth(80, -1, -1, true)]
        public string GHDate { get; set; }
       
        [Browsable(true)]
        [DisplayName("新回购日期")]
        [ColumnWidth(80, -1, -1, true)]
        public string HGNewDate { get; set; }
        [ColumnWidth(80, -1, -1, true)]
        [Browsable(true)]
        [DisplayName("新购回日期")]
        public string GHNewDate { get; set; }
        /// <summary>
        /// This is the only property marked Browsable(false). Grids that honor BrowsableAttribute
        /// leave it out of generated columns, but code can still set and read it.
        /// </summary>
        [DisplayName("交割日期")]
        [ColumnWidth(80, -1, -1, true)]
        [Browsable(false)]
        public string DeliveryDate { get; set; }
        [Browsable(true)]
        [DisplayName("实际占款天数")]
        [ColumnWidth(80, -1, -1, true)]
        public int ActualDaysSpent { get; set; }
    }
}
