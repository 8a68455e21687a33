/*
 * Declares callbacks for a query panel to receive failures, query result rows and error text.
 */
using System;
using System.Collections.Generic;

namespace O.Menu.Manage.StopMarketManagement
{
    internal interface IQueryPanelPresent
    {
        void FailHandle(Exception exception);
        void SelectCall(List<QueryViewModel> result);       
        void ShowError(string errorInfo);
    }

}
