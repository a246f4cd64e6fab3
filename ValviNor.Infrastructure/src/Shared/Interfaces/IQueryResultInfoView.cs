/*
 * Shows one line of query result text that the caller has already formatted.
 */
namespace ValviNor.Infrastructure.Shared.Interfaces
{
    public interface IQueryResultInfoView
    {
        void SetQueryResultInfo(string info);
    }
}
