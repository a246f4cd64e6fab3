/*
 * Search box of a query panel. It raises key-up events, returns the typed text and can be cleared.
 */
using System.Windows.Forms;

namespace ValviNor.Infrastructure.Shared.Interfaces
{
    public interface IQuerySearchParameterView
    {
        event KeyEventHandler SearchTextBoxKeyUpped;
        string GetSearchParameter();
        void ClearSearchParameter();
    }
}
