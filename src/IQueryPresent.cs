/*
 * Declares one parameterless select request, unlike the deal select, which takes a market number.
 */
namespace O.Menu.Manage.StopMarketManagement
{
    interface IQueryPresent
    {
        void AsyncSelect();    
    }
}
