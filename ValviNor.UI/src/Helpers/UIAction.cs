/*
 * Lists five UI activities: opening new or existing, searching, fetching, editing.
 */
namespace ValviNor.UI.Helpers
{
    public enum UIAction
    {
        OpeningNew, OpeningExisting, Searching, Fetching, Editing
    }
}
