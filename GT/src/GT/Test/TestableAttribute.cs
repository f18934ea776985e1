using System;

namespace GT.Test
{
   public class TestableAttribute : Attribute
    {
        /// <summary>
        /// Tagged onto methods or classes to record their testing state; State defaults to Unknown
        /// as the first member.
        /// </summary>
        public enum TestingState
        {
            Unknown,        // Testing state is unknown
            ToBeTested,     // Method needs to be tested.
            Tested,         // Method or class has already been tested
        }
        public TestingState State;
    }
}
