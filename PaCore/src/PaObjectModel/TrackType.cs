/*
 * Track layouts with implicit values 0 to 14; data_PA_OBJECT stores one in its byte TRACK_TYPE
 * field.
 */
namespace PaCore.PaObjectModel
{
    public enum TrackType
    {
        NestedRectangle,
        CPU,
        GPU, 
        TraceService, 
        OverlappedRectangle,
        Bar,
        Queue,
        Frame,
        Event,
        Aggregate,
        ThreadContextSwitch,
        None,
        Custom,
        HardwareThread,
        StateVisualization,
    }
}
