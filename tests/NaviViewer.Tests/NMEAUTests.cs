/*
 * Checks two NMEAU lookups: the band a signal id means for each system, and the system given by a
 * sentence name. The same id differs by system: 1 is L1 for GPS, GLONASS and Beidou but L5 for
 * Galileo and NavIC, while GPS 8 and Beidou 4 are L5. The mixed GN name yields GPS.
 */
using NaviViewer.NMEA;
using Xunit;

namespace NaviViewer.Tests
{
    public class NMEAUTests
    {
        [Theory]
        [InlineData(SYSTEM_ID.GPS, 8, SIGNAL_TYPE.L5)]
        [InlineData(SYSTEM_ID.GPS, 1, SIGNAL_TYPE.L1)]
        [InlineData(SYSTEM_ID.GLONASS, 1, SIGNAL_TYPE.L1)]
        [InlineData(SYSTEM_ID.Galileo, 1, SIGNAL_TYPE.L5)]
        [InlineData(SYSTEM_ID.Galileo, 7, SIGNAL_TYPE.L1)]
        [InlineData(SYSTEM_ID.Beidou, 4, SIGNAL_TYPE.L5)]
        [InlineData(SYSTEM_ID.Beidou, 1, SIGNAL_TYPE.L1)]
        [InlineData(SYSTEM_ID.NavIC, 1, SIGNAL_TYPE.L5)]
        public void ParseSignalIdGivesTheBandPerSystem(SYSTEM_ID system_id, byte signal_id, SIGNAL_TYPE expected)
        {
            Assert.Equal(expected, NMEAU.ParseSignalId(system_id, signal_id));
        }

        [Theory]
        [InlineData("GPGSV", SYSTEM_ID.GPS)]
        [InlineData("GLGSV", SYSTEM_ID.GLONASS)]
        [InlineData("GAGSV", SYSTEM_ID.Galileo)]
        [InlineData("GBGSV", SYSTEM_ID.Beidou)]
        [InlineData("GIGSV", SYSTEM_ID.NavIC)]
        [InlineData("GNGSA", SYSTEM_ID.GPS)]
        public void GetSystemIdFollowsTheTalker(string cmd, SYSTEM_ID expected)
        {
            Assert.Equal(expected, NMEAU.GetSystemId(cmd));
        }
    }
}
