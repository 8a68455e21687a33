// Stand-in for the back end's logic services (O.Common.LogicServiceEQ), which are not to be had here.
// It holds the markets, in-transit repo records and report rows of the stand-ins' data file (or of the
// lists handed to it) and does the work on them in memory: a halt flag per market, the operations and
// messages it receives kept in Received.
using System;
using System.Collections.Generic;
using System.Linq;
using Stubs;

namespace O.Common.LogicServiceEQ
{
    public class LSControllerEQ
    {
        private readonly List<pub_omarketinfo> _markets;
        private readonly List<jy_osecurepohgregister_out> _records;
        private readonly List<jy_omarketstopenablequery> _report;

        public LSControllerEQ(string dataFile)
            : this(DataFile.Read<pub_omarketinfo>(dataFile), DataFile.Read<jy_osecurepohgregister_out>(dataFile),
                DataFile.Read<jy_omarketstopenablequery>(dataFile))
        {
        }

        public LSControllerEQ(List<pub_omarketinfo> markets, List<jy_osecurepohgregister_out> records, List<jy_omarketstopenablequery> report)
        {
            this._markets = markets;
            this._records = records;
            this._report = report;
            this.Received = new List<object>();
            this.LS_回购_当天成交和到期购回的在途记录查询 = new LogicService<LSINPUT_回购_当天成交和到期购回的在途记录查询, LSOUTPUT_回购_当天成交和到期购回的在途记录查询>(this, this.SelectRecords);
            this.LS_回购_市场停市处理 = new LogicService<LSINPUT_回购_市场停市处理, LSOUTPUT_回购_市场停市处理>(this, this.StopMarket);
            this.LS_回购_市场停市消息提醒 = new LogicService<LSINPUT_回购_市场停市消息提醒, LSOUTPUT_回购_市场停市消息提醒>(this, input => new LSOUTPUT_回购_市场停市消息提醒());
            this.LS_回购_交易市场停市标志查询 = new LogicService<LSINPUT_回购_交易市场停市标志查询, LSOUTPUT_回购_交易市场停市标志查询>(this, this.QueryStopFlags);
            this.LS_回购_停市可用报表查询 = new LogicService<LSINPUT_回购_停市可用报表查询, LSOUTPUT_回购_停市可用报表查询>(this, this.SelectReport);
        }

        /// <summary>
        /// Every request received, in order.
        /// </summary>
        public List<object> Received { get; private set; }

        public LogicService<LSINPUT_回购_当天成交和到期购回的在途记录查询, LSOUTPUT_回购_当天成交和到期购回的在途记录查询> LS_回购_当天成交和到期购回的在途记录查询 { get; private set; }
        public LogicService<LSINPUT_回购_市场停市处理, LSOUTPUT_回购_市场停市处理> LS_回购_市场停市处理 { get; private set; }
        public LogicService<LSINPUT_回购_市场停市消息提醒, LSOUTPUT_回购_市场停市消息提醒> LS_回购_市场停市消息提醒 { get; private set; }
        public LogicService<LSINPUT_回购_交易市场停市标志查询, LSOUTPUT_回购_交易市场停市标志查询> LS_回购_交易市场停市标志查询 { get; private set; }
        public LogicService<LSINPUT_回购_停市可用报表查询, LSOUTPUT_回购_停市可用报表查询> LS_回购_停市可用报表查询 { get; private set; }

        /// <summary>
        /// Market 0 means all markets and needs at least one held here; any other number must be a
        /// market held here.
        /// </summary>
        private bool IsKnown(int marketNo, LSOUTPUT output)
        {
            if (marketNo == 0 ? this._markets.Any() : this._markets.Any(m => m.MarketNo == marketNo))
            {
                return true;
            }
            output.ErrorNo = -1;
            output.ErrorInfo = "交易市场" + marketNo + "不存在";
            return false;
        }

        private LSOUTPUT_回购_当天成交和到期购回的在途记录查询 SelectRecords(LSINPUT_回购_当天成交和到期购回的在途记录查询 input)
        {
            LSOUTPUT_回购_当天成交和到期购回的在途记录查询 output = new LSOUTPUT_回购_当天成交和到期购回的在途记录查询();
            if (this.IsKnown(input.MarketNo, output))
            {
                output.JyOsecurepotddealghhgregister = this._records.Where(r => input.MarketNo == 0 || r.MarketNo == input.MarketNo).ToList();
            }
            return output;
        }

        private LSOUTPUT_回购_交易市场停市标志查询 QueryStopFlags(LSINPUT_回购_交易市场停市标志查询 input)
        {
            LSOUTPUT_回购_交易市场停市标志查询 output = new LSOUTPUT_回购_交易市场停市标志查询();
            if (this.IsKnown(input.MarketNo, output))
            {
                output.PubOmarketinfo = this._markets.Where(m => input.MarketNo == 0 || m.MarketNo == input.MarketNo)
                    .Select(m => new pub_omarketinfo { MarketNo = m.MarketNo, MarketStopFlag = m.MarketStopFlag }).ToList();
            }
            return output;
        }

        /// <summary>
        /// '0' halts the market (flag '1'), '2' reopens it (flag '2'), '1' cancels all its orders.
        /// </summary>
        private LSOUTPUT_回购_市场停市处理 StopMarket(LSINPUT_回购_市场停市处理 input)
        {
            LSOUTPUT_回购_市场停市处理 output = new LSOUTPUT_回购_市场停市处理();
            pub_omarketinfo market = this._markets.FirstOrDefault(m => m.MarketNo == input.MarketNo);
            if (market == null)
            {
                output.ErrorNo = -1;
                output.ErrorInfo = "交易市场" + input.MarketNo + "不存在";
            }
            else if (input.MarketStopOpration == '0' || input.MarketStopOpration == '2')
            {
                market.MarketStopFlag = input.MarketStopOpration == '0' ? '1' : '2';
            }
            else if (input.MarketStopOpration != '1')
            {
                output.ErrorNo = -2;
                output.ErrorInfo = "未知的停市操作" + input.MarketStopOpration;
            }
            return output;
        }

        private LSOUTPUT_回购_停市可用报表查询 SelectReport(LSINPUT_回购_停市可用报表查询 input)
        {
            LSOUTPUT_回购_停市可用报表查询 output = new LSOUTPUT_回购_停市可用报表查询();
            if (this.IsKnown(input.MarketNo, output))
            {
                output.JyOmarketstopenablequery = this._report.ToList();
            }
            return output;
        }
    }

    public class LogicService<TInput, TOutput>
    {
        private readonly LSControllerEQ _controller;
        private readonly Func<TInput, TOutput> _work;

        internal LogicService(LSControllerEQ controller, Func<TInput, TOutput> work)
        {
            this._controller = controller;
            this._work = work;
        }

        /// <param name="timeout">milliseconds to wait for the reply, -1 without limit; this in-process
        /// stand-in answers at once</param>
        public TOutput Call(TInput input, int timeout)
        {
            lock (this._controller)
            {
                this._controller.Received.Add(input);
                return this._work(input);
            }
        }
    }

    public class LSOUTPUT
    {
        public int ErrorNo { get; set; }
        public string ErrorInfo { get; set; }
    }

    public class LSINPUT_回购_当天成交和到期购回的在途记录查询
    {
        public int MarketNo { get; set; }
    }

    public class LSOUTPUT_回购_当天成交和到期购回的在途记录查询 : LSOUTPUT
    {
        public List<jy_osecurepohgregister_out> JyOsecurepotddealghhgregister { get; set; }
    }

    public class LSINPUT_回购_市场停市处理
    {
        public int MarketNo { get; set; }
        public char MarketStopOpration { get; set; }
        public string ComputerName { get; set; }
    }

    public class LSOUTPUT_回购_市场停市处理 : LSOUTPUT { }

    public class LSINPUT_回购_市场停市消息提醒
    {
        public string Message { get; set; }
    }

    public class LSOUTPUT_回购_市场停市消息提醒 : LSOUTPUT { }

    public class LSINPUT_回购_交易市场停市标志查询
    {
        public int MarketNo { get; set; }
    }

    public class LSOUTPUT_回购_交易市场停市标志查询 : LSOUTPUT
    {
        public List<pub_omarketinfo> PubOmarketinfo { get; set; }
    }

    public class LSINPUT_回购_停市可用报表查询
    {
        public int MarketNo { get; set; }
    }

    public class LSOUTPUT_回购_停市可用报表查询 : LSOUTPUT
    {
        public List<jy_omarketstopenablequery> JyOmarketstopenablequery { get; set; }
    }

    public class pub_omarketinfo
    {
        public int MarketNo { get; set; }
        public char MarketStopFlag { get; set; }
    }

    public class jy_osecurepohgregister_out
    {
        public int MarketNo { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public int FundId { get; set; }
        public string FundName { get; set; }
        public string CapitalAccountNo { get; set; }
        public int AssetId { get; set; }
        public string AssetName { get; set; }
        public string ReportCode { get; set; }
        public int EntrustDirection { get; set; }
        public double DealBalance { get; set; }
        public double DealPrice { get; set; }
        public DateTime OriginalHgDate { get; set; }
        public DateTime OriginalGhDate { get; set; }
        public DateTime HgDealDate { get; set; }
        public DateTime ActualGhDate { get; set; }
        public DateTime SettleDate { get; set; }
        public int UseDays { get; set; }
    }

    public class jy_omarketstopenablequery
    {
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public int FundId { get; set; }
        public string FundName { get; set; }
        public string CapitalAccountNo { get; set; }
        public int AssetId { get; set; }
        public string AssetName { get; set; }
        public double T0CashAvailableValue { get; set; }
        public double T1EnableBalance { get; set; }
        public double CashAvailableValue { get; set; }
        public double T1CashAvailableValue { get; set; }
        public double DealBalanceJys { get; set; }
        public double DealBalance { get; set; }
        public double ItTotalDealBalance { get; set; }
        public double TotalDealBalance { get; set; }
    }
}
