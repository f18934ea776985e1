namespace PaCore.SelectionProcessingEngine
{
    using syvoZa;
    using PaCore.PaObjectModel;

    public struct RelationItem
    {
        //Id Type
        public Id Id;

        //Task Name
        public key_STRING_HANDLE Name;

        //Start time from parser
        public double WallTime;

        //Start of task
        public double Start;

        //End of task
        public double End;

        //Source file info
        public key_STRING_HANDLE SourceLocation;
    };
}
