/*
 * Drives ProcessSentence with sample sentences and checks what the labels and satellite list then
 * show.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NaviViewer.Tests
{
    public class SentenceTests
    {
        [Fact]
        public void GGAShowsSouthernAndWesternPositionAsNegativeDegrees()
        {
            using (var form = new frmTerminal())
            {
                // 3352.0000,S gives -(33 + 52/60) = -33.866667 and 15112.0000,W gives -151.2.
                form.ProcessSentence("$GNGGA,092750.000,3352.0000,S,15112.0000,W,1,8,1.03,61.7,M,55.2,M,,*7D");
                Assert.Equal("UTC 09:27:50   Lat -33.866667   Lon -151.200000   Alt 61.7 m   Quality GPSFix   Sats 8   HDOP 1.03",
                    form.lblGGA.Text);
            }
        }

        [Fact]
        public void RMCShowsDateTimeValiditySpeedAndCourse()
        {
            using (var form = new frmTerminal())
            {
                // Speed field 000.5 shows as 0.9 km/h, i.e. 0.5 × 1.852 = 0.926 rounded to one
                // decimal.
                form.ProcessSentence("$GPRMC,225446,A,4916.45,N,12311.12,W,000.5,054.7,191194,020.3,E*68");
                Assert.Equal("Date 19/11/94 22:54:46 UTC   Valid A   Speed 0.9 km/h   Course 54.7", form.lblRMC.Text);
            }
        }

        [Fact]
        public void GSACycleCompletesOnlyAfterANonGPSSystem()
        {
            using (var form = new frmTerminal())
            {
                // Two GPS sentences and then a GLONASS one do not complete a cycle, so the label
                // keeps its designer text.
                form.ProcessSentence("$GNGSA,A,3,02,05,,,,,,,,,,,1.5,0.8,1.2,1*39");
                form.ProcessSentence("$GNGSA,A,3,12,,,,,,,,,,,,1.5,0.8,1.2,1*3D");
                form.ProcessSentence("$GNGSA,A,3,65,72,,,,,,,,,,,1.6,0.9,1.3,2*38");
                Assert.Equal("Fix: waiting for GSA", form.lblGSA.Text);

                // The next sentence finishes the earlier cycle: the label lists that cycle's
                // satellites and shows the last sentence's fix and DOPs (3D, 1.6, 0.9, 1.3), not
                // this 2D sentence's.
                form.ProcessSentence("$GNGSA,A,2,02,,,,,,,,,,,,2.5,2.0,1.5,1*33");
                Assert.Equal("Mode A   Fix 3D   PDOP 1.6   HDOP 0.9   VDOP 1.3   Used GPS 2 5 12, GLONASS 65 72",
                    form.lblGSA.Text);
            }
        }

        [Fact]
        public void GSVShowsWholeGroupsWithTheirBandAndMarksSatellitesInSolution()
        {
            using (var form = new frmTerminal())
            {
                // The third GSA, back to GPS after GLONASS, completes the cycle GPS 5 and 25 with
                // GLONASS 65, which later stars rows 5 and 25.
                form.ProcessSentence("$GNGSA,A,3,05,25,,,,,,,,,,,1.5,0.8,1.2,1*3C");
                form.ProcessSentence("$GNGSA,A,3,65,,,,,,,,,,,,1.5,0.8,1.2,2*3E");
                form.ProcessSentence("$GNGSA,A,3,05,25,,,,,,,,,,,1.5,0.8,1.2,1*3C");
                // Signal id 8 makes this GPS group L5; its second message completes the group,
                // giving the five expected rows.
                form.ProcessSentence("$GPGSV,2,1,05,05,62,040,41,25,55,150,40,29,40,270,37,12,30,300,38,8*6A");
                form.ProcessSentence("$GPGSV,2,2,05,15,25,210,36,8*5D");
                // Message 2 of 2 never arrives, so this group is not shown.
                form.ProcessSentence("$GLGSV,2,1,05,65,35,060,38,72,50,200,43,81,28,310,35,82,12,250,20,1*78");
                // Neither this one-message L1 group nor the unfinished GLONASS group is among the
                // expected rows.
                form.ProcessSentence("$GPGSV,1,1,01,02,45,120,42,1*53");

                var rows = form.lvSatellites.Items.Cast<ListViewItem>()
                    .Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)).Trim());
                Assert.Equal(new[] { "GPS L5 5 62 40 41 *", "GPS L5 25 55 150 40 *", "GPS L5 29 40 270 37",
                    "GPS L5 12 30 300 38", "GPS L5 15 25 210 36" }, rows);
                // GPS rows take the color NMEAU.GetColor gives GPS, white.
                Assert.Equal(Color.White, form.lvSatellites.Items[0].ForeColor);
                // 43 belongs to GLONASS satellite 72, which has no row, so the maximum counts
                // satellites outside the list.
                Assert.Equal("Max signal 43 dB-Hz", form.lblGSV.Text);
            }
        }
    }
}
