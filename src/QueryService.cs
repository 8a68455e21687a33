/*
 * Runs a single report query through the controller held in GContext and returns its output
 * unchanged, wrapping any failure.
 */
using O.Common.LogicServiceEQ;
using O.Common.GlobalContext;
using System;

namespace O.Menu.Manage.StopMarketManagement
{
    class QueryService
    {

        /// <summary>
        /// 查询停返显示信息
        /// </summary>
        public LSOUTPUT_回购_停市可用报表查询 SelectResult()
        {
            try
            {
                LSINPUT_回购_停市可用报表查询 input = new LSINPUT_回购_停市可用报表查询();
                input.MarketNo = 0;
                LSOUTPUT_回购_停市可用报表查询 output = GContext.Get<LSControllerEQ>().LS_回购_停市可用报表查询.Call(input, -1);
                return output;
            }
            catch (Exception ex)
            {
                // Rethrows as a generic Exception with a fixed message and keeps the original as
                // InnerException, so the real cause and its stack trace survive.
                throw new Exception("停返市可用报表查询异常！", ex);
            }

        }


    }
}
