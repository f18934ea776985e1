namespace zalreVik
{
    //A region of the data set.

    public class GraphRegion
    {
        public string Name { get; set; }
        //Data index number of first erg in region
        public uint m_firstErgId;
        /// <summary>
        /// Index and Id are separate fields; the code keeps no link between them, so both ends need
        /// setting.
        /// </summary>
        public int m_firstErgIndex;
        //Data index number of the last erg
        public uint m_lastErgId;
        public int m_lastErgIndex;
        public int m_depth;
        
    }
}
