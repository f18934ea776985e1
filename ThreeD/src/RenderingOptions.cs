using System;

namespace ThreeD
{
    public class RenderingOptions
    {
        public RenderingOptions()
        {
            Antialiasing = true;
            FeatureLevel = 10.0f;
        }

        public Boolean Antialiasing { get; set; }
        public Single FeatureLevel { get; set; }

        // An array of alternative feature levels. If the requested feature level is not available,
        // this device will be tried. If the list is null or no device is availble, the class will try 
        // to create the device with a level descending from the requested level
        public Single[] FeatureLevelFallback { get; set; }

        // >= 1. Samples per pixel
        public Int32 MultisampleCount
        {
            // Antialiasing means 4 samples per pixel, otherwise 1.
            get { return Antialiasing ? 4 : 1; }
        }
    }
}
