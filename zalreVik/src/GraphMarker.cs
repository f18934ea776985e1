namespace zalreVik
{
    //A single vertical marker line, with a label for the X axis.
    public class GraphMarker
    {
        public string markertext;   //Displayed as X axis label.
        /// <summary>
        /// A value equal to a bar's index draws the line on the left side of that bar.
        /// </summary>
        public int indexBefore;     //Put this line in front of the bar of this index.
    }
}
