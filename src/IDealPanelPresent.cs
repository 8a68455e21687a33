/*
 * Declares callbacks for a deal panel to receive failures, deal rows, error or success text, and
 * market status characters.
 */
using System;
using System.Collections.Generic;

namespace O.Menu.Manage.StopMarketManagement
{
    internal interface IDealPanelPresent
    {
        void FailHandle(Exception exception);
        void SelectCall(List<DealViewModel> result);
        void ShowError(string errorInfo);
        void ShowSuccess(string successInfo);
        void QueryMarketStatusCall(char[] marketStatus);
    }
}
