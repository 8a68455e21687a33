/*
 * Defines the three char operation codes that DealPresent matches to pick its success message.
 */
namespace O.Menu.Manage.StopMarketManagement
{
    /// <summary>
    /// 公共常量类
    /// </summary>
    class Const
    {
        public const char CNS_停市处理 = '0';

        public const char CNS_取消停市 = '1';

        public const char CNS_恢复交易 = '2';
    }
}
