/*
 * Ten numbered total slots. Each slot has its own setter for already formatted text and its own
 * method that takes an int width and returns an int for that slot. The slots are separate named
 * methods rather than an indexed call, so callers address each slot by its number in the method
 * name.
 */
namespace ValviNor.Infrastructure.Shared.Interfaces
{
    public interface IQueryTotalView
    {
        void SetTotal1(string total);
        void SetTotal2(string total);
        void SetTotal3(string total);
        void SetTotal4(string total);
        void SetTotal5(string total);
        void SetTotal6(string total);
        void SetTotal7(string total);
        void SetTotal8(string total);
        void SetTotal9(string total);
        void SetTotal10(string total);

        int GetTotal1AlignedFieldWidth(int width);
        int GetTotal2AlignedFieldWidth(int width);
        int GetTotal3AlignedFieldWidth(int width);
        int GetTotal4AlignedFieldWidth(int width);
        int GetTotal5AlignedFieldWidth(int width);
        int GetTotal6AlignedFieldWidth(int width);
        int GetTotal7AlignedFieldWidth(int width);
        int GetTotal8AlignedFieldWidth(int width);
        int GetTotal9AlignedFieldWidth(int width);
        int GetTotal10AlignedFieldWidth(int width);
    }
}
