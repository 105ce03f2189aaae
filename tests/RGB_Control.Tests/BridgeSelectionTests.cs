/*
 * Tests for the bridge-selection dialog that the main form's bridge menu item opens. Each test
 * builds a Rig from bridge lines, which holds a register image per chip and exposes the main form
 * and the dialog. Private handlers are invoked by name through Rig.Call, and controls are fetched
 * by name through Rig.Get, so renaming a handler or control in either form breaks these tests.
 * Several asserts read the static MainForm.bridge, so they depend on the dialog having set it up
 * earlier in the same test.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CyUSB;
using Xunit;

namespace RGB_Control.Tests
{
    public class BridgeSelectionTests
    {
        /// <summary>
        /// One bridge line. The tests show that a line with "-" as its third field, or a first
        /// field other than 04B4, is not listed; that the fourth field is the address its chip
        /// answers at; and that the fifth names its register file.
        /// </summary>
        const string Bridge = "04B4 F232 PLB0001 01 chip.reg USB-I2C Bridge";

        [Fact]
        public void FindBridges_ListsOnlyBridgesWithSerialAndRefreshesOnArrival()
        {
            // Neither line qualifies: the first has no serial and the second a different first
            // field. So the list must start empty and Connect must start disabled.
            using (Rig rig = new Rig("04B4 F232 - 01 chip.reg No serial", "1234 F232 S1 01 chip.reg Other"))
            {
                Rig.Call(rig.Main, "bridgeToolStripMenuItem_Click");
                ListBox bridges = Rig.Get<ListBox>(rig.Dialog, "USBI2Cbridges");
                Assert.Empty(bridges.Items);
                Assert.False(Rig.Get<Button>(rig.Dialog, "connectPLBButton").Enabled);

                // The list is checked only after the device-arrival event, so this covers the
                // rescan on arrival rather than the scan made when the dialog opens.
                File.AppendAllText(rig.List, Bridge + "\n");
                rig.Dialog.PnP_Event_Handler(CyConst.DBT_DEVICEARRIVAL, IntPtr.Zero);

                // Expected entry text: an index counted from 0, then the name, then the serial
                // after "S/N: ", each followed by a tab, including a trailing one.
                Assert.Equal("PLC #0\tUSB-I2C Bridge\tS/N: PLB0001\t", Assert.Single(bridges.Items));
                Assert.True(Rig.Get<Button>(rig.Dialog, "connectPLBButton").Enabled);
                Assert.True(Rig.Get<RadioButton>(rig.Dialog, "ox7aRadioButton").Enabled);
            }
        }

        [Fact]
        public void Connect_SetsUpTheNodeInTheChip_AndTheOtherAddressIsNotAcknowledged()
        {
            // Connect() leaves the single chip set up, and the register asserts below read its
            // image afterwards.
            using (Rig rig = new Rig(Bridge).Connect())
            {
                Assert.Equal("PLC #0 Connected", Rig.Get<ToolStripStatusLabel>(rig.Dialog, "connectionState").Text);
                byte[] regs = rig.Regs();
                Assert.Equal(0x01, regs[0x04]);     // group address
                Assert.Equal(0xFF, regs[0x01]);     // first logical address the scan found free
                Assert.Equal(0x49, regs[0x10]);     // node assignment
                Assert.Equal(0x22, regs[0x07]);     // logical source, group destination, NACK, 2 retries
                // Only the top bit of register 0x06 is asserted; its low bits are not checked
                // here.
                Assert.Equal(0x80, regs[0x06] & 0x80);
                Assert.Equal(0xC8, regs[0x05]);     // RX enabled

                // Below the "Cannot connect" box: the probe at the other address gets no answer.
                Rig.Get<RadioButton>(rig.Dialog, "ox7aRadioButton").Checked = true;
                // write1 returns 0 because this chip answers only at 01, and checking the 7A
                // button has already moved slaveAddress to 7A.
                Assert.Equal(0, MainForm.bridge.serialIF.write1(MainForm.bridge.serialIF.slaveAddress, 1, 0x01));
            }
        }

        [Fact]
        public void BlinkGreenLed_Tries7AFirstThen01_AndRestoresTheAddressSelection()
        {
            // The two chips answer at different addresses, so each blink has to fall back from the
            // checked address to find its chip.
            using (Rig rig = new Rig(Bridge, "04B4 F232 PLB0002 7A b.reg USB-I2C Bridge"))
            {
                Rig.Call(rig.Main, "bridgeToolStripMenuItem_Click");
                ListBox bridges = Rig.Get<ListBox>(rig.Dialog, "USBI2Cbridges");
                RadioButton ox7a = Rig.Get<RadioButton>(rig.Dialog, "ox7aRadioButton");
                RadioButton ox01 = Rig.Get<RadioButton>(rig.Dialog, "ox01RadioButton");

                ox7a.Checked = true;
                Rig.Call(rig.Dialog, "blinkPLBButton_Click");
                // DataBuf[2] of the output report holds the address of the last write: 01 here,
                // after 7A got no answer. The 7A button must still be checked afterwards.
                Assert.Equal(0x01, MainForm.bridge.serialIF.dev.Outputs.DataBuf[2]);
                Assert.True(ox7a.Checked);

                bridges.SelectedIndex = 1;
                ox01.Checked = true;
                Rig.Call(rig.Dialog, "blinkPLBButton_Click");
                // The second chip answers at 7A, so 7A is the last address written even though 01
                // was checked, and the 01 selection must survive.
                Assert.Equal(0x7A, MainForm.bridge.serialIF.dev.Outputs.DataBuf[2]);
                Assert.True(ox01.Checked);
            }
        }

        [Fact]
        public void RadioButtons_ActOnTheLinkAtOnce()
        {
            using (Rig rig = new Rig(Bridge).Connect())
            {
                byte[] report = MainForm.bridge.serialIF.dev.Outputs.DataBuf;

                Rig.Get<RadioButton>(rig.Dialog, "usbi2cExtPwrRadioButton").Checked = true;
                // Report bytes 1 and 2 are read right after each change: 3 with 0x00 for external
                // power, then 4 with 0x28 for 50 kHz.
                Assert.Equal(new byte[] { 3, 0x00 }, new byte[] { report[1], report[2] });

                Rig.Get<RadioButton>(rig.Dialog, "fiftyKhzRadioButton").Checked = true;
                Assert.Equal(new byte[] { 4, 0x28 }, new byte[] { report[1], report[2] });

                Rig.Get<RadioButton>(rig.Dialog, "ox7aRadioButton").Checked = true;
                Assert.Equal(0x7A, MainForm.bridge.serialIF.slaveAddress);
            }
        }

        [Fact]
        public void ExitAndFileExit_HideTheDialog_WhichKeepsItsList()
        {
            using (Rig rig = new Rig(Bridge))
            {
                Rig.Call(rig.Main, "bridgeToolStripMenuItem_Click");
                // exit_Click only hides the dialog. The second menu click shows the same instance,
                // whose list still holds the bridge without any new arrival event.
                Rig.Call(rig.Dialog, "exit_Click");
                Assert.False(rig.Dialog.Visible);

                Rig.Call(rig.Main, "bridgeToolStripMenuItem_Click");
                Assert.True(rig.Dialog.Visible);
                Assert.Single(Rig.Get<ListBox>(rig.Dialog, "USBI2Cbridges").Items);

                Rig.Call(rig.Dialog, "exitToolStripMenuItem_Click");
                Assert.False(rig.Dialog.Visible);
            }
        }
    }
}
