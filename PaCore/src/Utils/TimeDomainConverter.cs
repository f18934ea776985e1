/*
 * Static conversions between time domains, each described by a TimeBase base offset and frequency.
 * Subtracting the source base and dividing by the source frequency gives a default-domain time.
 * Scaling that by the destination frequency and adding its base gives the destination value.
 */
using System;
using System.Linq;

namespace PaCore.Utils
{
    class TimeDomainConverter
    {

        // convert from one time domain to another given
        public static UInt64 DomainToClocks(double   in_SrcTime,
                                            TimeBase in_SrcDomain,
                                            TimeBase in_DestDomain)
        {
            // Example: time 150 in a domain with base 100 and frequency 10 is 5 default units,
            // which in a domain with base 1000 and frequency 1000 becomes 6000 clocks.
            return (UInt64)(((in_SrcTime - in_SrcDomain.Base) / in_SrcDomain.Freq) * in_DestDomain.Freq + in_DestDomain.Base);
        }
        public static double ClocksToDomain(UInt64   in_SrcClocks,
                                            TimeBase in_SrcDomain,
                                            TimeBase in_DestDomain)
        {
            return ((((double)(in_SrcClocks - in_SrcDomain.Base)) / ((double)in_SrcDomain.Freq)) * in_DestDomain.Freq) + in_DestDomain.Base;
        }

        // Convert from default domain to the destination domain
        // Note: since sharepaDB need to clamp to the PaDB timelines, we should always convert explicitly.
        public static UInt64 DefaultDomainToClocks(double in_SrcTime, TimeBase in_DestDomain)
        {
            return (UInt64)(in_SrcTime * in_DestDomain.Freq + in_DestDomain.Base);
        }

        public static double DurationInClocksToDefaultDomain(UInt64 in_SrcClocks, TimeBase in_SrcDomain)
        {
            // A duration carries no base offset, so only the frequency is divided out.
            return ((double)in_SrcClocks) / (in_SrcDomain.Freq);
        }

        public static double ClocksToDefaultDomain(UInt64 in_SrcClocks, TimeBase in_SrcDomain)
        {
            // Clocks before the base clamp to 0.0 instead of wrapping around in the unsigned
            // subtraction.
            if (in_SrcClocks < in_SrcDomain.Base)
            {
                return 0.0;
            }
            return ((double)(in_SrcClocks - in_SrcDomain.Base)) / ((double)in_SrcDomain.Freq);
        }
    }
}
