/*
 * Holds two public 64-bit fields and a byte, with no behavior.
 */
using System;
using System.Security.Principal;
using System.Diagnostics;

namespace GT
{
	namespace TraceAnalysis
	{
		namespace Trace
		{
            public class ID
            {
                public UInt64 hi;
				public UInt64 lo;
                public byte ns;
            };
		}
	}
}
