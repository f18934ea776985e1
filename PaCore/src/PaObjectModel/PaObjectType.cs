/*
 * Encodes each type as a class in the upper 16 bits plus a kind in the low bits. ObjectClassMask
 * keeps the class and ObjectKindMask keeps the low five bits. For example, Task is 3 << 16 plus 2,
 * which is 196610; masking it with ObjectClassMask gives 196608 (DetailObjects), and with
 * ObjectKindMask gives 2.
 */
namespace PaCore.PaObjectModel
{
    public enum PaObjectType
    {
        UnknownObject = 0,
        None = UnknownObject,
        ObjectKindMask = (1 << 5) - 1,
        ObjectClassMask = ~((1 << 16) - 1),

        OrganizationalObjects = 1 << 16,
        TrackGroup = OrganizationalObjects + 1,
        Track = OrganizationalObjects + 2,

        DescriptiveObjects = 2 << 16,
        TraceInformation = DescriptiveObjects + 1,
        TimeDomain = DescriptiveObjects + 2,
        SourceFile = DescriptiveObjects + 3,
        FilterDomain = DescriptiveObjects + 4,
        PaObject = DescriptiveObjects + 5,
        
        DetailObjects = 3 << 16,
        TaskGroup = DetailObjects + 1,
        Task = DetailObjects + 2,
        Marker = DetailObjects + 3,
        Counter = DetailObjects + 4,
        HardwareTask = DetailObjects + 5,
        QueueTask = DetailObjects + 6,
        Frame = DetailObjects + 7,
        Event = DetailObjects + 8,
        HardwareContext = DetailObjects + 9,

    }
}
