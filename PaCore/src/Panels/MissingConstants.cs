/*
 * Holds two panel enums: the panel kinds, and track sorting by name or by start time.
 */
namespace PaCore.Panels
{
	public enum PanelType
	{
		Dockable,
		MultipleInstanceDockable,
		CenterStage,
		Headless
	}

    public enum TRACK_SORT_MODE
    {
        NAME,
        START_TIME,
    }
}
