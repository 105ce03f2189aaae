/*
 * Tests for edge rules: connecting when every ping returns an error, the node list after a removal
 * in the middle, bit handling in PLCinterface, and Convex_Hull's start point and point order.
 */
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RGB_Control.Tests
{
    public class RulesTests
    {
        const string Bridge = "04B4 F232 PLB0001 01 chip.reg USB-I2C Bridge";

        [Fact]
        public void Connect_WithEveryPingAnsweredByAnError_AssignsNoLogicalAddressButEnablesRx()
        {
            using (Rig rig = new Rig(Bridge))
            {
                // Staging 0x69 at 0x81 before Connect makes every ping of the address scan come
                // back as an error. So 0x01 stays 00, the last command in 0x10 is ping 09 rather
                // than assignment 49, and RX still ends enabled.
                rig.Put(0x69, 0x81);
                rig.Connect();
                byte[] regs = rig.Regs();
                Assert.Equal(0x00, regs[0x01]);
                Assert.Equal(0x09, regs[0x10]);     // the last ping, no node assignment
                Assert.Equal(0xC8, regs[0x05]);
            }
        }

        [Fact]
        public void NodeList_KeepsTheOtherNodesKnownWhenOneInTheMiddleIsDropped()
        {
            using (Rig rig = new Rig(Bridge).Connect())
            {
                ListBox nodes = Rig.Get<ListBox>(rig.Main, "nodeListBox");
                // The three ids differ only in their last byte: A, B and C.
                rig.NodeMessage(0x00, 0, 0, 0, 0, 0, 0, 0, 0xA);
                rig.NodeMessage(0x00, 0, 0, 0, 0, 0, 0, 0, 0xB);
                rig.NodeMessage(0x00, 0, 0, 0, 0, 0, 0, 0, 0xC);
                rig.NodeMessage(0x42, 0, 0, 0, 0, 0, 0, 0, 0xB);

                // Re-announcing C must not add it twice, and B comes back at the end, giving the
                // order A, C, B.
                rig.NodeMessage(0x00, 0, 0, 0, 0, 0, 0, 0, 0xC);
                rig.NodeMessage(0x00, 0, 0, 0, 0, 0, 0, 0, 0xB);
                Assert.Equal(new[] { "000000000000000A", "000000000000000C", "000000000000000B" }, nodes.Items.Cast<string>());
            }
        }

        [Fact]
        public void PLCinterface_PayloadLengthKeepsTheTopBits_AndRetriesAreClampedTo15()
        {
            using (Rig rig = new Rig(Bridge).Connect())
            {
                PLCinterface plc = Rig.Get<PLCinterface>(rig.Main, "plc");
                // The bits above the length are kept: 0xA3 with length 4 becomes 0xA4.
                rig.Put(0x06, 0xA3);
                plc.setPayloadLength(0x04);
                Assert.Equal(0xA4, rig.Regs()[0x06]);

                // From the other tests' values, group destination gives 0x20 and NACK adds
                // nothing. So 0xAF is 0x80 for the physical source, plus 0x20, plus 15 in the low
                // four bits, because "20" retries is clamped to 15.
                plc.messagingTXConfig("Physical", "Group", "NACK", "20");
                Assert.Equal(0xAF, rig.Regs()[0x07]);
            }
        }

        [Fact]
        public void ConvexHull_StartsAtTheLowestPoint_TheLeftmostOnATie()
        {
            // "Lowest" means smallest Y: (5,2) and (3,2) tie, and the smaller X, (3,2), wins.
            Convex_Hull hull = new Convex_Hull(new[] { new Point(5, 2), new Point(3, 2), new Point(4, 9) });
            Assert.Equal(new Point(3, 2), hull.p0);
        }

        [Fact]
        public void ConvexHull_OrdersEveryOtherPointByAngle_TheFirstToo_AndTakesMoreThan255Points()
        {
            // 300 points, more than 255. Every point except index 280 lies on the line y = x +
            // 999; point 280 is at (281, 0).
            Point[] points = new Point[300];
            for (int i = 0; i < points.Length; i++)
                points[i] = new Point(i + 1, i == 280 ? 0 : 1000 + i);     // the angle falls as i grows

            Convex_Hull hull = null;
            // Runs on a thread with a ten-second Join, so a hull that never finishes fails the
            // test instead of hanging it.
            Thread run = new Thread(() => hull = new Convex_Hull(points));
            run.IsBackground = true;
            run.Start();
            Assert.True(run.Join(10000));
            Assert.Equal(points[280], hull.p0);
            // From p0 at (281, 0), the angle rises as i falls. So the first 299 hull entries must
            // be every other point from i = 299 down to i = 0, including points[0].
            Assert.Equal(points.Where((p, i) => i != 280).Reverse(), hull.getHull().Take(299));
        }
    }
}
