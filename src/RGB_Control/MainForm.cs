using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PowerLineBridgeDriver;

namespace RGB_Control
{
    public partial class MainForm : Form
    {
        //The bridge that the dialog connects and every node message goes through
        public static PLB bridge = new PLB();

        BridgeSelection bridgeSelection;
        PLCinterface plc = new PLCinterface();

        //copy of the CIE chart that the gamut and the marker are drawn on
        Bitmap chart;

        //pixels under the marker, restored when it moves
        PixelStore marker;
        const int markerSize = 5;

        public MainForm()
        {
            InitializeComponent();

            bridgeSelection = new BridgeSelection();

            chart = new Bitmap(RGBW_Control.Properties.Resources.CIE1931);
            chartPictureBox.Image = chart;
        }

        private void bridgeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bridgeSelection.FindConnectedPLBs();
            bridgeSelection.Show();
        }

        //Adds new nodes to the list and drops those that another master took
        private void rxTimer_Tick(object sender, EventArgs e)
        {
            if (!bridgeSelection.isConnected || !plc.newMsgReceived())
                return;

            if (plc.MasterMsgToRemoveNode())
            {
                string phyAddr = plc.getReceivedData(8);
                plc.adjustNodeCount(phyAddr);
                nodeListBox.Items.Remove(phyAddr);
            }
            else if (plc.checkForNewSlave() == 1)
            {
                nodeListBox.Items.Add(plc.getReceivedData(8));
            }

            plc.clearNewRxBit();
            plc.switchOnReceiver();
        }

        //Gives the selected node its logical address and draws the gamut it answers with
        private void connectNodeButton_Click(object sender, EventArgs e)
        {
            if (nodeListBox.SelectedIndex == -1)
                return;

            string phyAddr = (string)nodeListBox.SelectedItem;
            plc.setAddress(phyAddr, plc.textboxStringToDecimal(logicalAddrTextBox.Text));

            if (plc.Wait_for_gamut_points() == 1)
            {
                Point[] gamut = plc.getGamutPoints();
                for (int i = 0; i < gamut.Length; i++)
                {
                    gamut[i] = plc.CIEtoXYDisplay((UInt16)gamut[i].X, (UInt16)gamut[i].Y);
                }

                Convex_Hull hull = new Convex_Hull(gamut);
                List<Point> polygon = new List<Point>();
                polygon.Add(hull.p0);
                //the hull's last slot only repeats a point after p0 is taken out
                polygon.AddRange(hull.getHull().Take(gamut.Length - 1));

                using (Graphics g = Graphics.FromImage(chart))
                {
                    g.DrawPolygon(Pens.Black, polygon.ToArray());
                }
                chartPictureBox.Invalidate();

                //tell the other masters that this node is taken
                plc.broadcastToMasters(phyAddr);
                plc.clearNewRxBit();
                plc.switchOnReceiver();
            }
        }

        private void pingButton_Click(object sender, EventArgs e)
        {
            if (nodeListBox.SelectedIndex == -1)
                return;

            if (plc.pingNodeifAvail((string)nodeListBox.SelectedItem))
                statusLabel.Text = "Node answered";
            else
                statusLabel.Text = "No answer from node";
        }

        private void blinkButton_Click(object sender, EventArgs e)
        {
            if (nodeListBox.SelectedIndex == -1)
                return;

            plc.sendBlinkingInfo((string)nodeListBox.SelectedItem);
        }

        private void disconnectButton_Click(object sender, EventArgs e)
        {
            if (nodeListBox.SelectedIndex == -1)
                return;

            plc.sendDisconnectMsg(logicalAddrTextBox.Text);
        }

        //Moves the marker to the click, restoring the pixels under the old one
        private void chartPictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            Rectangle place = new Rectangle(e.X - markerSize / 2, e.Y - markerSize / 2, markerSize, markerSize);
            if (!new Rectangle(Point.Empty, chart.Size).Contains(place))
                return;

            if (marker != null)
                marker.restorePixels();
            marker = new PixelStore(place, chart);

            using (Graphics g = Graphics.FromImage(chart))
            {
                g.FillRectangle(Brushes.Black, place);
            }
            chartPictureBox.Invalidate();
        }
    }
}
