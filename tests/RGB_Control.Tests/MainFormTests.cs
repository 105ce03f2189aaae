/*
 * Tests for the main form: the CIE chart, the node list fed by messages from the chip, and the
 * Connect node, Ping, Blink and Disconnect buttons. Each button is checked by the command and
 * addresses it leaves in the chip's registers. WithNode builds the common start: a connected
 * bridge, one node announced with the eight-byte Node id, that node selected, and logical address
 * 2A typed in. Replies are staged with rig.Put before a button is pressed, because the handlers
 * read them from the registers during the click. Range cuts out a run of registers so ids can be
 * compared.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CyUSB;
using Xunit;

namespace RGB_Control.Tests
{
    public class MainFormTests
    {
        const string Bridge = "04B4 F232 PLB0001 01 chip.reg USB-I2C Bridge";
        /// <summary>
        /// The list shows this id as sixteen hex digits, "0102030405060708".
        /// </summary>
        static readonly byte[] Node = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };

        /// <summary>
        /// Extra bridges are listed after the main one, so the chip that gets connected is always
        /// the first one.
        /// </summary>
        static Rig WithNode(params string[] moreBridges)
        {
            Rig rig = new Rig(new[] { Bridge }.Concat(moreBridges).ToArray()).Connect();
            // A message with command 00 announces the node, which adds it to the list so it can be
            // selected.
            rig.NodeMessage(0x00, Node);
            Rig.Get<ListBox>(rig.Main, "nodeListBox").SelectedIndex = 0;
            Rig.Get<TextBox>(rig.Main, "logicalAddrTextBox").Text = "2A";
            return rig;
        }

        /// <summary>
        /// Copies count registers starting at start; Array.Copy throws if the run goes past the end
        /// of the image.
        /// </summary>
        static byte[] Range(byte[] regs, int start, int count)
        {
            byte[] part = new byte[count];
            System.Array.Copy(regs, start, part, 0, count);
            return part;
        }

        [Fact]
        public void Start_ShowsACopyOfTheCieChart()
        {
            // A Rig with no bridges is enough, because the chart is set when the form starts.
            using (Rig rig = new Rig())
            {
                Image chart = Rig.Get<PictureBox>(rig.Main, "chartPictureBox").Image;
                // Same size but a different object, so drawing markers and gamuts leaves the
                // resource image untouched.
                Assert.Equal(RGBW_Control.Properties.Resources.CIE1931.Size, chart.Size);
                Assert.NotSame(RGBW_Control.Properties.Resources.CIE1931, chart);
            }
        }

        [Fact]
        public void NodeList_AddsANewNodeOnce_AndDropsItOnAnotherMastersRemoveMessage()
        {
            using (Rig rig = new Rig(Bridge).Connect())
            {
                ListBox nodes = Rig.Get<ListBox>(rig.Main, "nodeListBox");
                // After the first announcement, bit 7 of register 0x40 is clear and register 0x05
                // still reads 0xC8.
                rig.NodeMessage(0x00, Node);
                Assert.Equal("0102030405060708", Assert.Single(nodes.Items));
                Assert.Equal(0, rig.Regs()[0x40] & 0x80);
                Assert.Equal(0xC8, rig.Regs()[0x05]);

                // Announcing the same id again must not add a duplicate entry.
                rig.NodeMessage(0x00, Node);
                Assert.Single(nodes.Items);

                // Command 42 with the same id removes the entry, leaving the list empty.
                rig.NodeMessage(0x42, Node);
                Assert.Empty(nodes.Items);
            }
        }

        [Fact]
        public void ConnectNode_SendsTheLogicalAddressToTheNode()
        {
            using (Rig rig = WithNode())
            {
                // Connect node writes command 04 to 0x10, the node id to 0x08..0x0F, and the typed
                // text "2A" to 0x11, read as hex.
                Rig.Call(rig.Main, "connectNodeButton_Click");
                byte[] regs = rig.Regs();
                Assert.Equal(0x04, regs[0x10]);
                Assert.Equal(Node, Range(regs, 0x08, 8));
                Assert.Equal(0x2A, regs[0x11]);
                Assert.Equal(0x52, regs[0x07]);     // logical source, physical destination, ACK, 2 retries
            }
        }

        /// <summary>
        /// Both rows hold the same three four-byte corners in a different order, and the drawn
        /// triangle must be identical, so the order of corners in the reply must not matter.
        /// </summary>
        [Theory]
        [InlineData(new byte[] { 0x19, 0x00, 0x0C, 0xE4, 0x05, 0xDC, 0x02, 0x58, 0x0B, 0xB8, 0x17, 0x70 })]    // the top corner last
        [InlineData(new byte[] { 0x0B, 0xB8, 0x17, 0x70, 0x05, 0xDC, 0x02, 0x58, 0x19, 0x00, 0x0C, 0xE4 })]    // first, the others out of order
        public void ConnectNode_DrawsTheGamutReply_AndTellsTheOtherMasters(byte[] gamut)
        {
            using (Rig rig = WithNode())
            {
                // The gamut goes at 0x4A, and 0x49 and 0x69 are staged too, all before the click,
                // since the handler reads its reply from them.
                rig.Put(0x4A, gamut);
                rig.Put(0x49, 0x34);
                rig.Put(0x69, 0x02);
                Rig.Call(rig.Main, "connectNodeButton_Click");

                // The corners, through CIEtoXYDisplay: (342, 286), (183, 159) and (113, 412), and
                // the middle of each side.
                Bitmap chart = (Bitmap)Rig.Get<PictureBox>(rig.Main, "chartPictureBox").Image;
                // The corners and the midpoint of each side must be black. Each midpoint is the
                // two corners averaged and rounded down, for example (342+183)/2 = 262 and
                // (286+159)/2 = 222.
                foreach (Point p in new[] { new Point(342, 286), new Point(183, 159), new Point(113, 412),
                    new Point(262, 222), new Point(148, 285), new Point(227, 349) })
                    Assert.Equal(Color.Black.ToArgb(), chart.GetPixel(p.X, p.Y).ToArgb());

                // Afterwards command 42 goes to group 01 with the node id in 0x11..0x18 and 00
                // after it. Received, command 42 is what drops a node from the list in the
                // node-list test.
                byte[] regs = rig.Regs();
                Assert.Equal(0x42, regs[0x10]);
                Assert.Equal(0x01, regs[0x08]);     // group 01
                Assert.Equal(0x32, regs[0x07]);     // logical source, group destination, ACK, 2 retries
                Assert.Equal(0x88, regs[0x06]);     // 8 data bytes, sent
                Assert.Equal(Node, Range(regs, 0x11, 8));
                Assert.Equal(0x00, regs[0x19]);
            }
        }

        [Fact]
        public void Ping_ReportsTheNodesAnswerAndItsAbsence()
        {
            // Three extra bridges whose chips the last ping is switched onto in turn.
            using (Rig rig = WithNode("04B4 F232 PLB0002 01 b.reg B", "04B4 F232 PLB0003 01 c.reg C", "04B4 F232 PLB0004 01 d.reg D"))
            {
                ToolStripStatusLabel status = Rig.Get<ToolStripStatusLabel>(rig.Main, "statusLabel");
                // 0x49 = 0x39 with 0x69 = 0x83 counts as an answer, and 0x49 = 00 with 0x69 = 0x80
                // as none. Either way the ping sends command 40 to the node id.
                rig.Put(0x49, 0x39);
                rig.Put(0x69, 0x83);
                Rig.Call(rig.Main, "pingButton_Click");
                Assert.Equal("Node answered", status.Text);
                Assert.Equal(0x40, rig.Regs()[0x10]);
                Assert.Equal(Node, Range(rig.Regs(), 0x08, 8));

                rig.Put(0x49, 0x00);
                rig.Put(0x69, 0x80);
                Rig.Call(rig.Main, "pingButton_Click");
                Assert.Equal("No answer from node", status.Text);

                // An answer to the third and last send: each send moves the link on to the next
                // chip, and only the fourth has the answer.
                byte[] quiet = new byte[256], answer = new byte[256];
                quiet[0x69] = 0x80;
                answer[0x49] = 0x39;
                answer[0x69] = 0x83;
                File.WriteAllBytes(Path.Combine(rig.Dir, "b.reg"), quiet);
                File.WriteAllBytes(Path.Combine(rig.Dir, "c.reg"), quiet);
                File.WriteAllBytes(Path.Combine(rig.Dir, "d.reg"), answer);
                // Clears register 0x00 of the first chip so that the waiting thread sees only the
                // 0x7F written by the coming ping.
                rig.Put(0x00, 0x00);
                // The thread moves the link to chips[i + 1] after each send, so the three sends
                // land on chip.reg, b.reg and c.reg, and the fourth chip is current when the reply
                // is read.
                CyHidDevice[] chips = Rig.Get<CyHidDevice[]>(rig.Dialog, "plbDevices");
                Thread sends = new Thread(() =>
                {
                    string[] files = { "chip.reg", "b.reg", "c.reg" };
                    for (int i = 0; i < files.Length; i++)
                    {
                        while (rig.Peek(files[i])[0x00] != 0x7F)
                            Thread.Sleep(1);
                        MainForm.bridge.serialIF.dev = chips[i + 1];
                    }
                });
                // Runs in the background, so a poll that never sees 0x7F cannot keep the test
                // process alive.
                sends.IsBackground = true;
                sends.Start();
                Rig.Call(rig.Main, "pingButton_Click");
                // Join allows one second; false means the ping sent fewer than three times.
                Assert.True(sends.Join(1000));
                Assert.Equal("Node answered", status.Text);
            }
        }

        [Fact]
        public void Blink_SendsCommand45ToTheNode()
        {
            using (Rig rig = WithNode())
            {
                rig.Put(0x69, 0x81);
                Rig.Call(rig.Main, "blinkButton_Click");
                // Blink addresses the node by its eight-byte id in 0x08..0x0F, with command 45 in
                // 0x10.
                Assert.Equal(0x45, rig.Regs()[0x10]);
                Assert.Equal(Node, Range(rig.Regs(), 0x08, 8));
            }
        }

        [Fact]
        public void Disconnect_SendsCommand44ToTheLogicalAddress()
        {
            using (Rig rig = WithNode())
            {
                Rig.Call(rig.Main, "disconnectButton_Click");
                Assert.Equal(0x44, rig.Regs()[0x10]);
                // Disconnect uses the typed logical address 2A as its destination, not the node
                // id.
                Assert.Equal(0x2A, rig.Regs()[0x08]);
            }
        }

        [Fact]
        public void NodeButtons_DoNothingWithNoNodeSelected()
        {
            using (Rig rig = WithNode())
            {
                // With nothing selected, every handler must return before writing, so the whole
                // register image has to match the snapshot taken next.
                Rig.Get<ListBox>(rig.Main, "nodeListBox").SelectedIndex = -1;
                byte[] before = rig.Regs();
                foreach (string button in new[] { "connectNodeButton_Click", "pingButton_Click", "blinkButton_Click", "disconnectButton_Click" })
                    Rig.Call(rig.Main, button);
                Assert.Equal(before, rig.Regs());
            }
        }

        [Fact]
        public void ChartClick_MovesTheMarker_RestoringThePixelsUnderTheOldOne()
        {
            using (Rig rig = new Rig())
            {
                Bitmap chart = (Bitmap)Rig.Get<PictureBox>(rig.Main, "chartPictureBox").Image;
                // Read before any marker exists, so it can be checked again once the marker moves
                // away.
                int white = chart.GetPixel(100, 100).ToArgb();

                Rig.Call(rig.Main, "chartPictureBox_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
                Assert.Equal(Color.Black.ToArgb(), chart.GetPixel(100, 100).ToArgb());

                Rig.Call(rig.Main, "chartPictureBox_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 200, 200, 0));
                Assert.Equal(white, chart.GetPixel(100, 100).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), chart.GetPixel(200, 200).ToArgb());

                // A marker that would leave the chart is not drawn, and the last one stays.
                Rig.Call(rig.Main, "chartPictureBox_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 599, 0, 0));
                // The chart is 600 pixels wide, so a marker at (599, 0) would not fit. Nothing is
                // drawn there, and the old marker at (200, 200) is not erased.
                Assert.Equal(white, chart.GetPixel(599, 0).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), chart.GetPixel(200, 200).ToArgb());
            }
        }
    }
}
