/*
 * Defines a flat row type for a grid of per-unit availability and same-day repo totals. Each
 * property is a plain auto-property whose attributes set header text, visibility and width, and no
 * logic runs on get or set.
 */
using System.ComponentModel;
using O.BizControl.GridControls;
using O.Common.Public;



namespace O.Menu.Manage.StopMarketManagement
{
    /// <summary>
    /// The first seven properties match DealViewModel's identity columns in name, type and
    /// attributes. Keeping the two grids consistent therefore means editing both classes.
    /// </summary>
    public class QueryViewModel
    {
        [DisplayName("公司序号")]
        [Browsable(true)]
        [ColumnWidth(80, -1, -1, true)]
        public int CompanyId { get; set; }
        [Browsable(true)]
        [ColumnWidth(80, -1, -1, true)]
        [DisplayName("公司名称")]
        public string CompanyName { get; set; }

        [ColumnWidth(80, -1, -1, true)]
        [Browsable(true)]
        [DisplayName("产品编号")]
        public int FundId { get; set; }
        [DisplayName("产品名称")]
        [Browsable(true)]
        [ColumnWidth(80, -1, -1, true)]
        public string FundName { get; set; }
        [ColumnWidth(80, -1, -1, true)]
        [Browsable(true)]
        [DisplayName("资金账号")]
        public string CashId { get; set; }
        [ColumnWidth(80, -1, -1, true)]
        [Browsable(true)]
        [DisplayName("单元序号")]
        public int AssetId { get; set; }
        [DisplayName("单元名称")]
        [Browsable(true)]
        [ColumnWidth(80, -1, -1, true)]
        public string AssetName { get; set; }
        /// <summary>
        /// The T+0 and T+1 figures are independent properties, and nothing here checks how they
        /// relate. Any derived total or comparison has to be computed by the code that fills the
        /// rows.
        /// </summary>
        [ColumnWidth(80, -1, -1, true)]
        [Browsable(true)]
        [DisplayName("T+0指令可用")]
        public double T0InsAvailable { get; set; }
        [Browsable(true)]
        [ColumnWidth(80, -1, -1, true)]
        [DisplayName("T+1指令可用")]
        public double T1InsAvailable { get; set; }
        [Browsable(true)]
        [ColumnWidth(80, -1, -1, true)]
        [DisplayName("T+0交易可用")]
        public double T0TradeAvailable { get; set; }
        [DisplayName("T+1交易可用")]
        [Browsable(true)]
        [ColumnWidth(80, -1, -1, true)]
        public double T1TradeAvailable { get; set; }
        /// <summary>
        /// These are four same-day totals, split into matured versus reached and into the two repo
        /// directions. Every property in this class, these included, is Browsable(true), so each
        /// one becomes a visible column.
        /// </summary>
        [Browsable(true)]
        [DisplayName("当日到期正回购")]
        [ColumnWidth(80, -1, -1, true)]
        public double MaturedRepurchase { get; set; }
        [ColumnWidth(80, -1, -1, true)]
        [Browsable(true)]
        [DisplayName("当日到期逆回购")]
        public double MaturedReverseRepurchase { get; set; }
        [DisplayName("当日达成正回购")]
        [Browsable(true)]
        [ColumnWidth(80, -1, -1, true)]
        public double ReachRepurchase { get; set; }
        [DisplayName("当日达成逆回购")]
        [Browsable(true)]
        [ColumnWidth(80, -1, -1, true)]
        public double ReachReverseRepurchase { get; set; }


    }
}
