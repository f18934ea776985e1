/*
 * Declares the Simulation class, which has no members.
 */
using DBCommon;
using Database.Elements;

namespace Database.Playback
{
    class Simulation
    {
    }
}
