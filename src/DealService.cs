/*
 * Builds the request objects for the market stop services and calls them. Each method fills an
 * LSINPUT object, gets LSControllerEQ from GContext, calls the matching LS_ service with
 * Call(input, -1) and returns the output unchanged. ErrorNo is not checked here; DealPresent reads
 * it. Any exception from building or calling is rethrown as a new Exception with a Chinese message
 * and the caught exception as InnerException. The class holds no state.
 */
using O.Common.GlobalContext;
using O.Common.LogicServiceEQ;
using System;
using System.Net;

namespace O.Menu.Manage.StopMarketManagement
{
    /// <summary>
    /// 停市业务服务
    /// </summary>
    public class DealService
    {
        /// <summary>
        /// 查询当天成交和到期购回的在途记录
        /// </summary>
        /// <param name="marketNo">交易市场</param>
        /// <returns>查询结果</returns>
        public LSOUTPUT_回购_当天成交和到期购回的在途记录查询 SelectHGRecord(int marketNo)
        {
            try
            {
                LSINPUT_回购_当天成交和到期购回的在途记录查询 input = new LSINPUT_回购_当天成交和到期购回的在途记录查询();
                input.MarketNo = marketNo;
                // The reply is returned as is, including a non-zero ErrorNo, so callers must check
                // ErrorNo themselves.
                LSOUTPUT_回购_当天成交和到期购回的在途记录查询 output = GContext.Get<LSControllerEQ>().LS_回购_当天成交和到期购回的在途记录查询.Call(input, -1);
                return output;
            }
            catch (Exception ex)
            {
                // Only the outer message is replaced; the caught exception stays available as
                // InnerException.
                throw new Exception("查询数据请求失败!", ex);
            }
        }

        /// <summary>
        /// 停市处理
        /// </summary>
        /// <param name="marketNo">交易市场</param>
        /// <param name="marketStopOperation">操作类型</param>
        /// <returns>处理结果</returns>
        public LSOUTPUT_回购_市场停市处理 StopMarketDeal(int marketNo, char marketStopOperation)
        {
            try
            {
                LSINPUT_回购_市场停市处理 input = new LSINPUT_回购_市场停市处理();
                input.MarketNo = marketNo;
                // The operation code is passed through unchecked; nothing here limits it to the
                // three Const values.
                input.MarketStopOpration = marketStopOperation;
                // The local machine's host name, from Dns.GetHostName, is sent with every stop
                // operation.
                input.ComputerName = Dns.GetHostName();
                LSOUTPUT_回购_市场停市处理 output = GContext.Get<LSControllerEQ>().LS_回购_市场停市处理.Call(input, -1);
                return output;
            }
            catch (Exception ex)
            {
                throw new Exception("操作请求失败!", ex);
            }
        }

        /// <summary>
        /// 公告市场停市消息
        /// </summary>
        /// <param name="message">停市消息</param>
        /// <returns>处理结果</returns>
        public LSOUTPUT_回购_市场停市消息提醒 StopMarketMessage(string message)
        {
            try
            {
                LSINPUT_回购_市场停市消息提醒 input = new LSINPUT_回购_市场停市消息提醒();
                // The message is sent as given, with no trimming or length check in this method.
                input.Message = message;
                LSOUTPUT_回购_市场停市消息提醒 output = GContext.Get<LSControllerEQ>().LS_回购_市场停市消息提醒.Call(input, -1);
                return output;
            }
            catch (Exception ex)
            {
                throw new Exception("公告停市消息失败！", ex);
            }
        }

        /// <summary>
        /// 交易市场停市标志查询
        /// </summary>
        /// <returns>查询结果</returns>
        public LSOUTPUT_回购_交易市场停市标志查询 QueryStopMarketFlag()
        {
            try
            {
                LSINPUT_回购_交易市场停市标志查询 input = new LSINPUT_回购_交易市场停市标志查询();
                // MarketNo is set to 0; DealPresent then reads the flags of markets 1 and 2 out of
                // this single reply.
                input.MarketNo = 0;
                LSOUTPUT_回购_交易市场停市标志查询 output = GContext.Get<LSControllerEQ>().LS_回购_交易市场停市标志查询.Call(input, -1);
                return output;
            }
            catch (Exception ex)
            {
                throw new Exception("查询请求失败!", ex);
            }
        }
    }
}
