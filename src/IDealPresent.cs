/*
 * Declares requests to stop a market by number with a character operation, send a message, select,
 * and query status.
 */
using System;

namespace O.Menu.Manage.StopMarketManagement {
    interface IDealPresent {
        void AsyncStopMarketDeal(int marketNo, Char marketStopOperation);
        void AsyncStopMarketMessage(string message);
        void AsyncSelect(int marketNo);
        void AsyncQueryMarketStatus();    
    }
}
