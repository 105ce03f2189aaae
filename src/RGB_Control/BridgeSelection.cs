using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyUSB;
using PowerLineBridgeDriver;

namespace RGB_Control
{
    public partial class BridgeSelection : Form
    {
        int index;
        USBDeviceList hidDevices;
        CyHidDevice[] plbDevices;

        //local vars for updating PLL parameters on I2C devices
        byte slaveAddress;
        byte poweringMode;
        byte I2CClockRate;

        //Flag to see if connection is established
        public bool isConnected;

        public BridgeSelection()
        {
            InitializeComponent();

            //initializing devices to unconnected state
            isConnected = false;

            //defaulting this to 5V
            usbi2c5VPwrRadioButton.Checked = true;

            //defaulting this to slave address 0x01
            ox01RadioButton.Checked = true;

            //defaulting this to 400KHz
            fourHundredKhzRadioButton.Checked = true;

        }

        private void connectPLBButton_Click(object sender, EventArgs e)
        {
            //disable the connect button while we attempt to connect
            connectPLBButton.Enabled = false;

            //see if one is ben selected
            if (USBI2Cbridges.SelectedIndex != -1)
            {
                // The list item position matches the plbDevices slot, because index only advances
                // when a device matches.
                MainForm.bridge.serialIF.dev = plbDevices[USBI2Cbridges.SelectedIndex];

                connectionStatus.Text = "PLC" + " #" + USBI2Cbridges.SelectedIndex.ToString() + " Connected";


                //Set power mode based upon radio buttons
                if (usbi2c5VPwrRadioButton.Checked)
                {
                    poweringMode = 1;
                }
                else
                {
                    poweringMode = 0;
                }

                // A return of 1 from SetDevicePower is treated as a failed connection. The early
                // return re-enables the button itself.
                if(MainForm.bridge.serialIF.SetDevicePower(poweringMode) == 1)
                {
                    MessageBox.Show("Cannot connect to PLC Device.");
                    connectPLBButton.Enabled = true;
                    return;
                }


                //Set slave Addresss based upon radio buttons
                if (ox01RadioButton.Checked)
                {
                    MainForm.bridge.serialIF.slaveAddress = PLBConst.BRIDGEI2CADDR;
                }
                else if (ox7aRadioButton.Checked)
                {
                    MainForm.bridge.serialIF.slaveAddress = 0x7A;
                }


                //Set I2C Clock rate baaed upon radio buttons
                if (fiftyKhzRadioButton.Checked)
                {
                    I2CClockRate = 0x28;
                }
                else if (hundredKhzRadioButton.Checked)
                {
                    I2CClockRate = 0x20;
                }
                else if (fourHundredKhzRadioButton.Checked)
                {
                    // These clock codes must match the ones in I2CClockRate_CheckedChanged.
                    I2CClockRate = 0x24;
                }


                //Write values to device
                MainForm.bridge.serialIF.SetI2CClockRate(I2CClockRate);

                //test for device address being selected (0x01 or 0x7A)
                int success = MainForm.bridge.serialIF.write1(MainForm.bridge.serialIF.slaveAddress, 1, 0x01);
                if (success == 0)
                {
                    MessageBox.Show("Cannot connect to PLC Device.");
                    connectPLBButton.Enabled = true;
                }
                else
                {
                    connectionState.Text = "PLC" + " #" + USBI2Cbridges.SelectedIndex.ToString() + " Connected";

                    isConnected = true;

                    // Node setup runs only after the probe succeeds, using the slave address
                    // chosen above.
                    initializeNode();
                }

            }

            connectPLBButton.Enabled = true;
        }



        public void initializeNode()
        {
            // Runs before the scan. EnableRX runs after it. The two values written differ only in
            // bit 6 (0x88 here, 0xC8 there).
            EnableTXOvatRec();

            int i;

            assignMasterGroupAddr(0x01);

            // Scans logical addresses from 255 down to 0 and keeps the first one whose ping
            // reports no error. If none does, no logical address is assigned, and RX is still
            // enabled afterwards.
            for (i = 255; i >= 0; --i)
            {
                // Formats the address as two hex digits, for example 255 becomes "FF".
                // setDestAddrLog parses this back into the same byte.
                if (pingNodeifAvail(i.ToString("X2")) == true) 
                {
                    assignMasterLogicalAddr((byte)i);

                    //send Node Assignment command
                    setPayloadLength(0x00);
                    setCommandID(0x49); //Server Node Assignment
                    setDestAddrLog("1");

                    //select logical mode for both addressing fields
                    messagingTXConfig("Logical", "Group", "NACK", "2");
                    send();
                    // The assignment goes out twice, 500 ms apart. With NACK no acknowledgement
                    // confirms either send.
                    System.Threading.Thread.Sleep(500);
                    send();

                    break;
                            
                }
            }

            
            EnableRX();

         
        }


        public bool pingNodeifAvail(string Addr)
        {
            setPayloadLength(0);
            setCommandID(0x09);

            setDestAddrLog(Addr);
            //sets to use logical addressing/ack/0retrys
            messagingTXConfig("Physical", "Logical", "ACK", "0");

            send();

            if (checkForErrors() == 1)
                return false;

            //if ack was received return true
            return true;
        }


        public void EnableTXOvatRec()
        {
            byte[] buffer = new byte[2];

            buffer[0] = 0x05;
            buffer[1] = 0x88; //0x80 for RX enable 0x08 for embedded
            MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 2, buffer);

        }

        public void EnableRX()
        {
            byte[] buffer = new byte[2];

            buffer[0] = 0x05;
            buffer[1] = 0xC8; //0x80 for RX enable 0x08 for embedded
            MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 2, buffer);

        }

        public void assignMasterLogicalAddr(byte logAddr)
        {
            byte[] buffer = new byte[2];

            buffer[0] = 0x01;
            buffer[1] = logAddr; //set self assigned logical address
            MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 2, buffer);
        }

        public void assignMasterGroupAddr(byte groupAddr)
        {
            byte[] buffer = new byte[2];

            buffer[0] = 0x04;
            buffer[1] = groupAddr; //set self assigned group address
            MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 2, buffer);
        }



        private void BridgeSelection_Load(object sender, EventArgs e)
        {
            // With no control box, the dialog only leaves through exit or the menu. Both hide it
            // rather than close it, so the instance and its device list stay alive.
            ControlBox = false;
        }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Hide();
          
        }

        //Searches for PLC devices and then inserts them into the list box
        public void FindConnectedPLBs()
        {
            // Rebuilt from scratch on each call, including calls from PnP events, so the selection
            // always resets to the first bridge.
            index = 0;

            USBI2Cbridges.Items.Clear();

            //Done here to allow for auto refreshing of list on PNP events (USB Plugged in etc) 

            //get all HID class devices
            hidDevices = new USBDeviceList(CyConst.DEVICES_HID, new App_PnP_Callback(this.PnP_Event_Handler));

            //create a new list of our USB devices, sized to the number of HID devices found
            plbDevices = new CyHidDevice[hidDevices.Count];

            //If there are somre HID devices present
            if (hidDevices != null)
            {
                //iterate through all the devices
                for (int i = 0; i < hidDevices.Count; i++)
                {
                    //get a reference so we can inspect deeper
                    CyHidDevice thePLBDevice = (CyHidDevice)hidDevices[i];

                    //Search for only the Device with the product IDs from our USBI2C control.
                    //if mods are ever made to the EZ-USB/I2C side to operate differenrly
                    //these will need to be changed.
                    if (thePLBDevice.VendorID == 0x04B4 &&
                        thePLBDevice.ProductID == 0xF232 &&
                        thePLBDevice.SerialNumber != null)
                    {
                        //saves off our matched devices in an array 
                        plbDevices[index] = thePLBDevice;

                        //Inserts list box item with the PLC number that matches the plbdevice index
                        USBI2Cbridges.Items.Add("PLC" + " #" + index.ToString() + "\t" + thePLBDevice.Product.ToString() + "\tS/N: " + thePLBDevice.SerialNumber.ToString() + "\t");

                        //Advance the array iterator/index
                        index++;

                        //Auto select the first option
                        USBI2Cbridges.SelectedIndex = 0;
                    }
                }   
            }


            //if devices are present enable controls
            if (USBI2Cbridges.Items.Count > 0)
            {
                enableConnectionControls(true);
            }
            //else disable them
            else
            {
                enableConnectionControls(false);
            }

        }//end FindConnected PLBs


        //Enables connection related controls
        public void enableConnectionControls(bool state)
        {
            blinkPLBButton.Enabled = state;
            connectPLBButton.Enabled = state;

            usbi2c5VPwrRadioButton.Enabled = state;
            usbi2cExtPwrRadioButton.Enabled = state;

            fiftyKhzRadioButton.Enabled = state;
            hundredKhzRadioButton.Enabled = state;
            fourHundredKhzRadioButton.Enabled = state;

            ox01RadioButton.Enabled = state;
            ox7aRadioButton.Enabled = state;

        }


        public void PnP_Event_Handler(IntPtr pnpEvent, IntPtr hRemovedDevice)
        {
            if (pnpEvent.Equals(CyConst.DBT_DEVICEREMOVECOMPLETE)) { /* a device is being removed */
                hidDevices.Remove(hRemovedDevice);
            }
            if (pnpEvent.Equals(CyConst.DBT_DEVICEARRIVAL)) { /* a device arrives */
                hidDevices.Add();
            }

            //refresh the HID dev list
            FindConnectedPLBs();   
        }



        private void blinkPLBButton_Click(object sender, EventArgs e)
        {
           int curAddrSelect = 0;

            //debouncing button
            blinkPLBButton.Enabled = false;

            //Get the current address selections of the connect pannle
            //so they can be restored after the activity
            if (USBI2Cbridges.SelectedIndex != -1)
            {
                if (ox01RadioButton.Checked)
                {
                    curAddrSelect = 1;
                }
                else if (ox7aRadioButton.Checked)
                {
                    curAddrSelect = 2;
                }


                //run the test and restore the previous state after
                MainForm.bridge.serialIF.dev = plbDevices[USBI2Cbridges.SelectedIndex];

                slaveAddress = 0x7A;

                //try 7A first
                int success = MainForm.bridge.serialIF.write1(slaveAddress, 1, 0x01);
                if (success == 0)
                {
                    //See if 01 works...
                    slaveAddress = PLBConst.BRIDGEI2CADDR;
                }

                //flash the green LED
                for (byte i = 0; i < 2; i++)
                {
                    MainForm.bridge.serialIF.write1(slaveAddress, 1, 0x01);
                    System.Threading.Thread.Sleep(310);
                }
            }

            //re enable the button
            blinkPLBButton.Enabled = true;

            //restore the previous address value now we have finished
             if (curAddrSelect == 1)
             {
                 ox01RadioButton.Checked = true;
             }
             else
             {
                 ox7aRadioButton.Checked = true;
             }
        }



        /// <summary>
        /// Checked is not tested, so this runs for the button being cleared as well as the one
        /// being checked. Each run writes the power mode straight to the device.
        /// </summary>
        private void usbi2cPower_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton btn = (RadioButton)sender;

            if ("usbi2cExtPwrRadioButton" == btn.Name)
            {
                poweringMode = 0x00;
                MainForm.bridge.serialIF.SetDevicePower(poweringMode);
            }
            else if ("usbi2c5VPwrRadioButton" == btn.Name)
            {
                poweringMode = 0x01;
                MainForm.bridge.serialIF.SetDevicePower(poweringMode);
            }
        }


        /// <summary>
        /// Matches on the button Text, so renaming "0x01" or "0x7A" in the designer silently breaks
        /// this handler.
        /// </summary>
        private void slaveAddress_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton btn = (RadioButton)sender;

            if ("0x01" == btn.Text)
            {
                MainForm.bridge.serialIF.slaveAddress = PLBConst.BRIDGEI2CADDR;
            }
            else if ("0x7A" == btn.Text)
            {
                MainForm.bridge.serialIF.slaveAddress = 0x7A;
            }
        }


        /// <summary>
        /// Matches on the button Text ("50 KHz" etc.). The codes must match those in
        /// connectPLBButton_Click.
        /// </summary>
        private void I2CClockRate_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton btn = (RadioButton)sender;

            if ("50 KHz" == btn.Text)
            {
                MainForm.bridge.serialIF.SetI2CClockRate(0x28);
            }
            else if ("100 KHz" == btn.Text)
            {
                MainForm.bridge.serialIF.SetI2CClockRate(0x20);
            }
            else if ("400 KHz" == btn.Text)
            {
                MainForm.bridge.serialIF.SetI2CClockRate(0x24);
            }
        }


        private void exit_Click(object sender, EventArgs e)
        {
            this.Hide();
        }





        public void setPayloadLength(byte len)
        {
            if (MainForm.bridge.serialIF.write1(MainForm.bridge.serialIF.slaveAddress, 1, 0x06) == 0)
                return;

            //read current value in order not to overwrite upper bits of register
            byte[] rxRegVal = MainForm.bridge.serialIF.read1(MainForm.bridge.serialIF.slaveAddress, 1);

            // Clears bits 0-4 and keeps bits 5-7, then ORs len into the low five bits. Example:
            // the register holds 0xA3 and len is 0x04, which gives 0xA0 | 0x04 = 0xA4. len must
            // stay at or below 0x1F, or it spills into the kept upper bits.
            rxRegVal[0] &= 0xE0; //Mask off other bits not related to payload length  (5 -> 7)
            rxRegVal[0] |= len;  //set lowest 5 bits with the user input value

            Byte[] spsWriteData = new Byte[2];

            spsWriteData[0] = 0x06;
            spsWriteData[1] = rxRegVal[0];
            MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 2, spsWriteData);
           
        }


        public void setCommandID(byte ID)
        {
            byte[] wbuf = new byte[2];
            wbuf[0] = 0x10;  //TX Payload command RegisTER
            wbuf[1] = ID; 
            MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 2, wbuf);
        }





        /// <summary>
        /// Builds register 0x07. Bit 7 means physical source, bit 6 physical destination, bit 5
        /// group destination, bit 4 ACK, and bits 0-3 hold the retry count. Strings that don't
        /// match leave their bits clear, so anything else means logical or NACK.
        /// </summary>
        public void messagingTXConfig(string sourceType, string destType, string serviceType, string retryCount)
        {
            byte[] configArr = new byte[2];
            configArr[0] = 0x07;
            configArr[1] = 0;

            if (String.Compare(sourceType, "Physical") == 0)
            {
                configArr[1] |= 1 << 7;
            }

            if (String.Compare(destType, "Physical") == 0)
            {
                configArr[1] |= 1 << 6;
            }
            else if (String.Compare(destType, "Group") == 0)
            {
                configArr[1] |= 1 << 5;
            }

            if (String.Compare(serviceType, "ACK") == 0)
            {
                configArr[1] |= 1 << 4;
            }


            // Convert.ToInt16 throws FormatException on a non-numeric retry count.
            if (Convert.ToInt16(retryCount) > 15)
            {
                retryCount = "15";
            }

            else
            {
                configArr[1] |= (byte)Convert.ToInt16(retryCount);
            }

            MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 2, configArr);


        }



        public void setDestAddrLog(string logicalAddr)
        {
            byte[] daLogArr = new byte[2];
            daLogArr[0] = 0x08;
            int holder = textboxStringToDecimal(logicalAddr);


            // Convert.ToByte throws OverflowException above 255, so logicalAddr must parse to no
            // more than "FF".
            daLogArr[1] = Convert.ToByte(holder.ToString());

            MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 2, daLogArr);

        }



        public int checkForErrors()
        {
            waitMaxXmilliseconds(510);
            //check if we have a valid sent signal

            if ((getStatusByte() & 0x81) == 0x81)
            {
                return 1;
            }


            return 0;
        }



        public byte getStatusByte()
        {
            // Register 0x69 is read as the status byte. If selecting that register fails, 0 is
            // returned instead.
            if (MainForm.bridge.serialIF.write1(MainForm.bridge.serialIF.slaveAddress, 1, 0x69) == 0)
                return 0x00;

            byte[] reg_val = MainForm.bridge.serialIF.read1(MainForm.bridge.serialIF.slaveAddress, 1);

            return reg_val[0];
        }



        public void send()
        {
            byte[] sendLogDataArr = new byte[2];
            sendLogDataArr[0] = 0x00;
            sendLogDataArr[1] = 0x7F;
            byte success = MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 2, sendLogDataArr);
            // Only a return of 2 lets the send go on. Any other count skips setting bit 7.
            if (success != 2)
                return;

            if (MainForm.bridge.serialIF.write1(MainForm.bridge.serialIF.slaveAddress, 1, 0x06) == 0)
                return;

            //read current value in order not to overwrite upper bits of register
            byte[] rxRegVal = MainForm.bridge.serialIF.read1(MainForm.bridge.serialIF.slaveAddress, 1);

            // Read-modify-write again, so the payload length set earlier in the low bits of
            // register 0x06 survives when bit 7 is raised.
            rxRegVal[0] |= 0x80; //set bit 7
    

            Byte[] spsWriteData = new Byte[2];

            spsWriteData[0] = 0x06;
            spsWriteData[1] = rxRegVal[0];
            MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 2, spsWriteData);

        }

        //Wait until there is a good TX action or x ms have passed
        public void waitMaxXmilliseconds(int x)
        {
            // Polls the status register about every 100 ms and stops early once bit 7 is set. With
            // x = 510 there are up to six polls (510, 410 … 10), so the wait can reach about 600
            // ms.
            while (x > 0)
            {
                byte error = getStatusByte();

                if ((error & 0x80) == 0x80)
                {
                    return;
                }
                System.Threading.Thread.Sleep(100);
                x = x - 100;
            }
        }








        //____Function that converts a hex string to a decimal number
        public int textboxStringToDecimal(string s)
        {
            string holder = "";
            int number = 0;

            for (int i = 0; i < s.Length; i++)
            {
                holder = s.Substring(i, 1);

                if (holder.ToUpper() == "A")
                {
                    number += (int)(Math.Pow(16, s.Length - i - 1) * 10);
                    continue;
                }
                else if (holder.ToUpper() == "B")
                {
                    number += (int)(Math.Pow(16, s.Length - i - 1) * 11);
                    continue;
                }
                else if (holder.ToUpper() == "C")
                {
                    number += (int)(Math.Pow(16, s.Length - i - 1) * 12);
                    continue;
                }
                else if (holder.ToUpper() == "D")
                {
                    number += (int)(Math.Pow(16, s.Length - i - 1) * 13);
                    continue;
                }
                else if (holder.ToUpper() == "E")
                {
                    number += (int)(Math.Pow(16, s.Length - i - 1) * 14);
                    continue;
                }
                else if (holder.ToUpper() == "F")
                {
                    number += (int)(Math.Pow(16, s.Length - i - 1) * 15);
                    continue;
                }
                else if (holder == " ")
                {
                    continue;
                }

                int temp = Convert.ToInt32(holder);

                number += (int)(Math.Pow(16, s.Length - i - 1) * temp);
            }

            return number;
        }





    }
}
