/*
 * Drives a power-line bridge by reading and writing numbered registers through
 * MainForm.bridge.serialIF, and keeps a list of discovered nodes by physical address. A register
 * read is a write1 of the register number followed by read1; a register write is a write2 whose
 * first byte is the register number. To transmit, callers set the configuration, payload length,
 * command ID, destination and any data, then call send. Replies are found by polling getStatusByte
 * and reading the received command ID and data registers.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;

namespace RGB_Control
{
    public class PLCinterface
    {
        

        /// <summary>
        /// Count of leading slavePhyAddr entries in use; checkForNewSlave appends at this index and
        /// adjustNodeCount lowers it.
        /// </summary>
        private int totalSlavesAvail;

        public PLCinterface()
        {
            totalSlavesAvail = 0;
        }

        /// <summary>
        /// Tests bit 7 of register 0x40, the bit clearNewRxBit clears; a zero from write1 gives
        /// false without reading.
        /// </summary>
        public bool newMsgReceived()
        {
            byte ret1 = MainForm.bridge.serialIF.write1(MainForm.bridge.serialIF.slaveAddress, 1, 0x40);
            if (ret1==0)
            {
                return false;
            }
            else
            {
                byte[] readByteArray = MainForm.bridge.serialIF.read1(MainForm.bridge.serialIF.slaveAddress, 1);
                Byte returnByte = readByteArray[0];
                if ((returnByte & 0x80) == 0x80)
                    return true;
                else
                    return false;
            }            
        }

        /// <summary>
        /// Removes a matching address by shifting later entries one slot left, blanking the vacated
        /// slot and decrementing the count. Example: with A, B, C and a count of 3, removing B
        /// copies C into slot 1, blanks slot 2 and leaves a count of 2.
        /// </summary>
        public void adjustNodeCount(string physicalAddr)
        {
            int i;
            int deletedSlaveIndex;

            for (i = 0; i < totalSlavesAvail; i++)
            {
                if (String.Compare(physicalAddr, slavePhyAddr[i]) == 0)
                {
                    deletedSlaveIndex = i + 1;
                    for (; deletedSlaveIndex < totalSlavesAvail; deletedSlaveIndex++)
                    {
                        slavePhyAddr[deletedSlaveIndex - 1] = slavePhyAddr[deletedSlaveIndex];
                    }
                    // After the shift loop deletedSlaveIndex equals the old count, so this blanks
                    // the last previously used slot.
                    slavePhyAddr[deletedSlaveIndex - 1] = "";
                    totalSlavesAvail--;
                }
            }
        }
        /// <summary>
        /// Holds 200 entries; appending a 201st in checkForNewSlave throws
        /// IndexOutOfRangeException.
        /// </summary>
        private string[] slavePhyAddr = new string[200];

        /// <summary>
        /// Returns 2 when the source address is not "00" (a failed read gives null, which also
        /// lands here), 0 when the 8-byte address in the data is already listed, and 1 after
        /// appending it. The receiver is switched back on only in the already-known case, so after
        /// a 1 it stays off.
        /// </summary>
        public int checkForNewSlave()
        {
            if (getSourceAddress(1) == "00")
            {
                shutOffReceiver();
                // Eight data bytes become a 16-character uppercase hex string, the form
                // setAddrInMemMap parses.
                String getReceivedAddr = getReceivedData(8);
                for (int i = 0; i < totalSlavesAvail; i++)
                {
                    if (String.Compare(slavePhyAddr[i], getReceivedAddr) == 0)
                    {
                        switchOnReceiver();
                        return 0;
                    }
                }

                slavePhyAddr[totalSlavesAvail] = getReceivedAddr;
                totalSlavesAvail++;

                return 1;
            }

            else
                return 2;
        }

        public bool receivedGamutPoints()
        {
            if (commandIDReceived() == 0x34)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// On command ID 0x42, the ID broadcastToMasters sends, this also turns the receiver off
        /// before returning true.
        /// </summary>
        public bool MasterMsgToRemoveNode()
        {
            if (commandIDReceived() == 0x42)
            {
                shutOffReceiver();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Returns the one-byte source address as two hex characters, or null on a failed read, and
        /// clears the new-message bit; the status byte read first is not used.
        /// </summary>
        public String NewMasterOnNetwork()
        {
            getStatusByte();
            String newSlavePhyAddr = getSourceAddress(1);
            clearNewRxBit();
            return newSlavePhyAddr;
        }
        /// <summary>
        /// Returns the 8-byte data address only when the command ID is 0x41, the source address is
        /// "00" and that address is already listed; otherwise null.
        /// </summary>
        public string checkIfNodeIsActive()
        {
            if (commandIDReceived() == 0x41)
            {
                if (getSourceAddress(1) == "00")
                {
                    string getReceivedAddr = getReceivedData(8);
                    for (int i = 0; i < totalSlavesAvail; i++)
                    {
                        if (String.Compare(slavePhyAddr[i], getReceivedAddr) == 0)
                        {
                            // Node with this Phy addr already present, Node is active.
                            return getReceivedAddr;
                        }
                    }
                }
            }
            return null;
            
        }
        /// <summary>
        /// Reads len bytes from register 0x41 as uppercase hex, or null when write1 returns 0; each
        /// shown caller passes 1 and compares with two-character strings.
        /// </summary>
        public String getSourceAddress(byte len)
        {
            byte ret1 = MainForm.bridge.serialIF.write1(MainForm.bridge.serialIF.slaveAddress, 1, 0x41);       // for Serial version
            if (ret1==0)
                return null;

            byte[] readByteArray = MainForm.bridge.serialIF.read1(MainForm.bridge.serialIF.slaveAddress, len);     // for Serial version
            String getReceivedAddr = ByteArrayToString(readByteArray);
            return getReceivedAddr;
        }
        /// <summary>
        /// Reads len bytes from register 0x4A as uppercase hex; each call restarts at the first
        /// byte, so getReceivedData(2) repeats the byte getReceivedData(1) returns and adds the
        /// next.
        /// </summary>
        public String getReceivedData(byte len)
        {
            byte ret1 = MainForm.bridge.serialIF.write1(MainForm.bridge.serialIF.slaveAddress, 1, 0x4A);       // for Serial version

            if (ret1 == 0)
                return null;

            byte[] readByteArray = MainForm.bridge.serialIF.read1(MainForm.bridge.serialIF.slaveAddress, len);     // for Serial version

            String receivedData = ByteArrayToString(readByteArray);
            return receivedData;
        }

        /// <summary>
        /// Same read as getReceivedData, returning raw bytes, or null when write1 returns 0.
        /// </summary>
        public Byte[] getReceivedBytes(byte len)
        {
            byte ret1 = MainForm.bridge.serialIF.write1(MainForm.bridge.serialIF.slaveAddress, 1, 0x4A);       // for Serial version

            if (ret1 == 0)
                return null;

            byte[] readByteArray = MainForm.bridge.serialIF.read1(MainForm.bridge.serialIF.slaveAddress, len);     // for Serial version

            return readByteArray;
        }

        public bool checkForReconnectMsg()
        {
            if (commandIDReceived() == 0x43)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Uses case-sensitive string equality, so logAddr must be uppercase hex such as "0A"; a
        /// failed read yields null and false.
        /// </summary>
        public bool tallyWithSendingNode(string logAddr)
        {
            if (getSourceAddress(1) == logAddr)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Sends a zero-length command 0x40 and looks for a reply with command ID 0x39. A
        /// two-character Addr is a logical destination; anything else must be a 16-character hex
        /// physical address. Up to 3 sends are made; after each, waitMaxXmilliseconds allows 1550
        /// ms, and if status bit 0x20 is clear the inner loop polls up to 50 times at 10 ms for
        /// status bit 0x02 and reads the command ID. A zero from checkForErrors there ends the call
        /// with false.
        /// </summary>
        public bool pingNodeifAvail(string Addr)
        {
            byte retVal;
            byte count2 = 0;
            setPayloadLength(0);
            setCommandID(0x40);
            if (Addr.Length == 2)
            {
                setDestAddrLog(Addr);
                messagingTXConfig("Logical", "Logical", "NACK", "0");
            }
            else
            {
                setAddrInMemMap(Addr);
                messagingTXConfig("Logical", "Physical", "NACK", "0");
            }
            int retryCount = 0;
            do
            {
                clearNewRxBit();
                send();
                // 1550 ms allows up to 31 status polls of 50 ms, ending early once status bit 0x80
                // is set.
                waitMaxXmilliseconds(1550);
                count2 = 0;
                retVal = getStatusByte();
                if ((retVal & 0x20) == 0x00)     // Command has been acknowledged and transmitted
                {
                    do
                    {
                        Thread.Sleep(10);
                        retVal = getStatusByte();
                        if ((retVal & 0x02) == 0x00)    // No new message
                        {
                            // Zeroing retVal keeps the status byte from being compared with 0x39
                            // in the loop conditions.
                            retVal = 0;
                            count2++;
                        }
                        else
                        {
                            retVal = commandIDReceived();        	// read from the register containing the Command ID X39
                            if (checkForErrors() == 0)
                            {
                                return false;
                            }
                            count2++;
                        }
                    } while (((retVal != 0x39) & (count2 < 50)));
                }
                retryCount++;
            } while ((retryCount < 3) & (retVal != 0x39));

            if (retVal == 0x39)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Sends command 0x44 without data to a logical address and stops if checkForErrors returns
        /// 0; otherwise it reads the first response byte through checkResponseForSuccess.
        /// </summary>
        public void sendDisconnectMsg(string logicalAddr)
        {
            // This gives configuration byte 0x12: logical source and destination, acknowledged,
            // two retries.
            messagingTXConfig("Logical", "Logical", "ACK", "2");

            setPayloadLength(0);
            setCommandID(0x44);
            setDestAddrLog(logicalAddr);
            send();

            if (checkForErrors() == 0)
            {
                return;
            }
            checkResponseForSuccess();
        }

        /// <summary>
        /// Sends command 0x42 to group address "01" with the 8-byte physical address as data, using
        /// configuration byte 0x32.
        /// </summary>
        public void broadcastToMasters(string phyAddr)
        {
            messagingTXConfig("Logical", "Group", "ACK", "2");
            setPayloadLength(8);
            setDataAsPhyAddr(phyAddr);
            setCommandID(0x42);
            setDestAddrLog("01");
            send();
            checkForErrors();
        }

        /// <summary>
        /// Sends command 0x04 to phyAddr with logAddr as its one data byte, using configuration
        /// byte 0x52. logAddr must be 0 to 255: Convert.ToByte on its decimal text throws
        /// OverflowException otherwise, before anything is sent.
        /// </summary>
        public void setAddress(string phyAddr, int logAddr)
        {
            messagingTXConfig("Logical", "Physical", "ACK", "2");
            setPayloadLength(1);
            byte[] dataByte = new byte[1];
            dataByte[0] = Convert.ToByte(logAddr.ToString());
            setTxData((byte)logAddr);
            setCommandID(0x04);
            setAddrInMemMap(phyAddr);
            send();
        }
        /// <summary>
        /// Writes the command ID into register 0x10.
        /// </summary>
        public void setCommandID(byte ID)
        {
            byte[] tempArray_2 = new byte[2];

            tempArray_2[0] = 0x10;
            tempArray_2[1] = ID;
            MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 2, tempArray_2);     // Serial version
        }

        /// <summary>
        /// Builds the configuration byte for register 0x07: bit 7 for a "Physical" source, bit 6
        /// for a "Physical" or bit 5 for a "Group" destination, bit 4 for "ACK", and the retry
        /// count in the low four bits, clamped to 15. Other strings leave their bits clear, and
        /// matching is case-sensitive. Example: ("Logical", "Physical", "ACK", "2") gives 0x40 |
        /// 0x10 | 0x02 = 0x52.
        /// </summary>
        public void messagingTXConfig(string sourceType, string destType, string serviceType, string retryCount)
        {
            byte[] tempArray_2 = new byte[2];

            tempArray_2[0] = 0x07;
            tempArray_2[1] = 0x00;

            if (String.Compare(sourceType, "Physical") == 0)
            {
                tempArray_2[1] |= 0b1000_0000;
            }

            if (String.Compare(destType, "Physical") == 0)
            {
                tempArray_2[1] |= 0b0100_0000;
            }
            else if (String.Compare(destType, "Group") == 0)
            {
                tempArray_2[1] |= 0b0010_0000;
            }

            if (String.Compare(serviceType, "ACK") == 0)
            {
                tempArray_2[1] |= 0b0001_0000;
            }

            // A retryCount that is not a number throws FormatException here.
            if (Convert.ToInt16(retryCount) > 15)
            {
                retryCount = "15";
            }

            tempArray_2[1] |= (byte)Convert.ToInt16(retryCount);

            MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 2, tempArray_2);     // Serial version
        }

        /// <summary>
        /// Read-modify-write of register 0x06: the upper three bits are kept and len is ORed into
        /// the low five, so lengths 0 to 31 fit; send later sets bit 7 of this register. Nothing is
        /// written if write1 returns 0.
        /// </summary>
        public void setPayloadLength(byte len)
        {
            byte[] tempArray = new byte[2];

            byte ret1 = MainForm.bridge.serialIF.write1(MainForm.bridge.serialIF.slaveAddress, 1, 0x06);
            if (ret1 == 0)
                return;

            byte[] readByteArray = MainForm.bridge.serialIF.read1(MainForm.bridge.serialIF.slaveAddress, 1);     // for Serial version
            readByteArray[0] &= 0b1110_0000;
            readByteArray[0] |= len;

            tempArray[0] = 0x06;
            tempArray[1] = readByteArray[0];
            MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 2, tempArray);       //Serial Version
        }

        /// <summary>
        /// Parses a 16-character hex address two characters at a time and writes 8 bytes from
        /// register 0x08, first pair first: "0011223344556677" sends 0x00 through 0x77 in order.
        /// Shorter strings make Substring throw ArgumentOutOfRangeException. setDestAddrLog writes
        /// a one-byte logical destination to the same register.
        /// </summary>
        public void setAddrInMemMap(string addr)
        {
            byte[] tempArray_9 = new byte[9];

            tempArray_9[0] = 0x08;

            int decimalEquivalent = textboxStringToDecimal(addr.Substring(14, 2));
            tempArray_9[8] = Convert.ToByte(decimalEquivalent.ToString());
            decimalEquivalent = textboxStringToDecimal(addr.Substring(12, 2));
            tempArray_9[7] = Convert.ToByte(decimalEquivalent.ToString());
            decimalEquivalent = textboxStringToDecimal(addr.Substring(10, 2));
            tempArray_9[6] = Convert.ToByte(decimalEquivalent.ToString());
            decimalEquivalent = textboxStringToDecimal(addr.Substring(8, 2));
            tempArray_9[5] = Convert.ToByte(decimalEquivalent.ToString());
            decimalEquivalent = textboxStringToDecimal(addr.Substring(6, 2));
            tempArray_9[4] = Convert.ToByte(decimalEquivalent.ToString());
            decimalEquivalent = textboxStringToDecimal(addr.Substring(4, 2));
            tempArray_9[3] = Convert.ToByte(decimalEquivalent.ToString());
            decimalEquivalent = textboxStringToDecimal(addr.Substring(2, 2));
            tempArray_9[2] = Convert.ToByte(decimalEquivalent.ToString());
            decimalEquivalent = textboxStringToDecimal(addr.Substring(0, 2));
            tempArray_9[1] = Convert.ToByte(decimalEquivalent.ToString());

            MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 9, tempArray_9);	// for Serial version
        }

        /// <summary>
        /// Same conversion as setAddrInMemMap, written from register 0x11, where setTxData writes a
        /// single data byte.
        /// </summary>
        public void setDataAsPhyAddr(string addr)
        {
            byte[] tempArray_9 = new byte[9];

            tempArray_9[0] = 0x11;

            int decimalEquivalent = textboxStringToDecimal(addr.Substring(14, 2));
            tempArray_9[8] = Convert.ToByte(decimalEquivalent.ToString());
            decimalEquivalent = textboxStringToDecimal(addr.Substring(12, 2));
            tempArray_9[7] = Convert.ToByte(decimalEquivalent.ToString());
            decimalEquivalent = textboxStringToDecimal(addr.Substring(10, 2));
            tempArray_9[6] = Convert.ToByte(decimalEquivalent.ToString());
            decimalEquivalent = textboxStringToDecimal(addr.Substring(8, 2));
            tempArray_9[5] = Convert.ToByte(decimalEquivalent.ToString());
            decimalEquivalent = textboxStringToDecimal(addr.Substring(6, 2));
            tempArray_9[4] = Convert.ToByte(decimalEquivalent.ToString());
            decimalEquivalent = textboxStringToDecimal(addr.Substring(4, 2));
            tempArray_9[3] = Convert.ToByte(decimalEquivalent.ToString());
            decimalEquivalent = textboxStringToDecimal(addr.Substring(2, 2));
            tempArray_9[2] = Convert.ToByte(decimalEquivalent.ToString());
            decimalEquivalent = textboxStringToDecimal(addr.Substring(0, 2));
            tempArray_9[1] = Convert.ToByte(decimalEquivalent.ToString());

            MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 9, tempArray_9);        // Serial version
        }

        /// <summary>
        /// Parses a hex logical address such as "1F" (31) into one byte at register 0x08; a value
        /// above 255 makes Convert.ToByte throw.
        /// </summary>
        public void setDestAddrLog(string logicalAddr)
        {
            byte[] tempArray = new byte[2];

            tempArray[0] = 0x08;

            int decimalEquivalent = textboxStringToDecimal(logicalAddr);
            tempArray[1] = Convert.ToByte(decimalEquivalent.ToString());
            MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 2, tempArray);     // Serial version

        }

        public void setTxData(byte txData)
        {

            byte[] dataByte = new byte[2];
            dataByte[0] = 0x11;
            dataByte[1] = txData;
            MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, (byte)dataByte.Length, dataByte);

        }

        /// <summary>
        /// Reads the command ID from register 0x49; a failed write1 gives 0, which no caller here
        /// tests for, so it counts as no match.
        /// </summary>
        public byte commandIDReceived()
        {

            byte ret1 = MainForm.bridge.serialIF.write1(MainForm.bridge.serialIF.slaveAddress, 1, 0x49);
            if (ret1 == 0)
                return 0;

            byte[] readByteArray = MainForm.bridge.serialIF.read1(MainForm.bridge.serialIF.slaveAddress, 1);     // for Serial version
            return readByteArray[0];
        }

        /// <summary>
        /// Read-modify-write of register 0x40 that clears bit 7 and writes the other bits back
        /// unchanged.
        /// </summary>
        public void clearNewRxBit()
        {
            byte[] tempArray = new byte[2];

            byte ret1 = MainForm.bridge.serialIF.write1(MainForm.bridge.serialIF.slaveAddress, 1, 0x40);
            if (ret1 == 0)
                return;

            byte[] readByteArray = MainForm.bridge.serialIF.read1(MainForm.bridge.serialIF.slaveAddress, 1);     // for Serial version
            readByteArray[0] &= 0b0111_1111;

            tempArray[0] = 0x40;
            tempArray[1] = readByteArray[0];
            MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 2, tempArray);       //Serial Version
        }

        /// <summary>
        /// Each byte becomes two uppercase hex digits: {0x0A, 0xFF} gives "0AFF".
        /// </summary>
        public static String ByteArrayToString(byte[] ba)
        {
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:X2}", b);
            return hex.ToString();
        }

        /// <summary>
        /// Weights each character by a power of 16 from its position; A–F match either case, and a
        /// space counts as zero but still takes a position. Example: "1A" gives 1·16 + 10 = 26, "1
        /// " gives 16. Other non-digits make Convert.ToInt32 throw FormatException.
        /// </summary>
        public int textboxStringToDecimal(String s)
        {
            String c = "";
            int returnValue = 0;
            for (int i = 0; i < s.Length; i += 1)
            {
                c = s.Substring(i, 1);
                if (c.ToUpper() == "A")
                {
                    returnValue += (int)((Math.Pow(16, s.Length - i - 1) * 10));
                }
                else if (c.ToUpper() == "B")
                {
                    returnValue += (int)((Math.Pow(16, s.Length - i - 1) * 11));
                }
                else if (c.ToUpper() == "C")
                {
                    returnValue += (int)((Math.Pow(16, s.Length - i - 1) * 12));
                }
                else if (c.ToUpper() == "D")
                {
                    returnValue += (int)((Math.Pow(16, s.Length - i - 1) * 13));
                }
                else if (c.ToUpper() == "E")
                {
                    returnValue += (int)((Math.Pow(16, s.Length - i - 1) * 14));
                }
                else if (c.ToUpper() == "F")
                {
                    returnValue += (int)((Math.Pow(16, s.Length - i - 1) * 15));
                }
                else if (c == " ")
                {
                    returnValue += 0;
                }
                else
                {
                    int y = Convert.ToInt32(c);
                    returnValue += (int)((Math.Pow(16, s.Length - i - 1) * y));
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Writes 0x7F to register 0x00, stops unless write2 reports 2 bytes, then sets bit 7 of
        /// register 0x06 by read-modify-write, keeping the payload length in its low bits. It does
        /// not wait for completion.
        /// </summary>
        public void send()
        {

            byte[] tempArray_2 = new byte[2];
            tempArray_2[0] = 0x00;
            tempArray_2[1] = 0x7f;
            byte ret1 = MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 2, tempArray_2);

            if (ret1 != 2)
                return;

            if (MainForm.bridge.serialIF.write1(MainForm.bridge.serialIF.slaveAddress, 1, 0x06) == 0)
            {
                return;
            }
            byte[] readByteArray = MainForm.bridge.serialIF.read1(MainForm.bridge.serialIF.slaveAddress, 1);
            readByteArray[0] |= 0b1000_0000;

            byte[] tempArray = new byte[2];
            tempArray[0] = 0x06;
            tempArray[1] = readByteArray[0];
            MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 2, tempArray);
        }

        /// <summary>
        /// Returns 1 only when status bits 0x80 and 0x01 are both set; a failed status read gives
        /// 0, which callers here treat as failure.
        /// </summary>
        public int checkForErrors()
        {
            if ((getStatusByte() & 0x81) == 0x81)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Makes 50 attempts 10 ms apart (500 down to 10 in steps of 10) for command ID 0x39 with a
        /// first data byte of 0x00; on a match it clears the new-message bit and returns 1.
        /// </summary>
        public int checkForAvailResponse()
        {
            for (int i = 500; i > 0; i -= 10)
            {
                if ((commandIDReceived() == 0x39) && (getReceivedData(1) == "00"))
                {
                    clearNewRxBit();
                    return 1;
                }
                Thread.Sleep(10);
            }
            return 0;
        }

        public Boolean receivedResponsefromAvailNode()
        {
            if (commandIDReceived() == 0x39)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Like checkForAvailResponse, but reads only when newMsgReceived is true, needs a first
        /// data byte of 0x01, and needs the second data byte to equal what getSelfLA reads:
        /// getReceivedData(2) gives four hex characters and Substring(2, 2) takes the second byte.
        /// </summary>
        public int checkForActiveResponse()
        {
            for (int i = 500; i > 0; i -= 10)
            {
                if (newMsgReceived())
                {
                    if ((commandIDReceived() == 0x39) && (getReceivedData(1) == "01") && ((getReceivedData(2)).Substring(2, 2) == getSelfLA()))
                    {
                        clearNewRxBit();
                        return 1;
                    }
                }
                Thread.Sleep(10);
            }
            return 0;
        }
        /// <summary>
        /// Reads register 0x01 as two hex characters; null when write1 returns 0.
        /// </summary>
        public String getSelfLA()
        {
            byte ret1 = MainForm.bridge.serialIF.write1(MainForm.bridge.serialIF.slaveAddress, 1, 0x01);       // for Serial version
            if (ret1 == 0)
                return null;

            byte[] readByteArray = MainForm.bridge.serialIF.read1(MainForm.bridge.serialIF.slaveAddress, 1);
            String selfLA = ByteArrayToString(readByteArray);
            return selfLA;
        }

        /// <summary>
        /// Same read as getSelfLA, returning the raw byte or 0 on failure.
        /// </summary>
        public byte getSelfLA_InByte()
        {
            byte ret1 = MainForm.bridge.serialIF.write1(MainForm.bridge.serialIF.slaveAddress, 1, 0x01);
            if (ret1 == 0)
                return 0;

            byte[] readByteArray = MainForm.bridge.serialIF.read1(MainForm.bridge.serialIF.slaveAddress, 1);
            return readByteArray[0];
        }


        /// <summary>
        /// Returns 1 when the first byte at register 0x4A is 0x00, and 0 for any other value or a
        /// failed write1.
        /// </summary>
        public int checkResponseForSuccess()
        {
            byte ret1 = MainForm.bridge.serialIF.write1(MainForm.bridge.serialIF.slaveAddress, 1, 0x4A);       // for Serial version
            if (ret1 == 0)
                return 0;

            byte[] readByteArray = MainForm.bridge.serialIF.read1(MainForm.bridge.serialIF.slaveAddress, 1);
            if (readByteArray[0] == 0x00)
                return 1;
            else if (readByteArray[0] == 0x01)
                return 0;

            return 0;
        }

        /// <summary>
        /// Polls every 50 ms until status bit 0x80 is set or x ms have passed; x = 1500 allows 30
        /// polls. It reports nothing, so callers read the status again to learn the outcome.
        /// </summary>
        public void waitMaxXmilliseconds(int x)
        {
            while (x > 0)
            {
                Byte retVal = getStatusByte();
                if ((retVal & 0x80) == 0x80)
                {
                    return;
                }
                else
                {
                    Thread.Sleep(50);
                    x -= 50;
                }
            }
        }

        /// <summary>
        /// Reads register 0x69; a failed write1 gives 0, so every flag reads as clear.
        /// </summary>
        public byte getStatusByte()
        {
            byte ret1 = MainForm.bridge.serialIF.write1(MainForm.bridge.serialIF.slaveAddress, 1, 0x69);
            if (ret1 == 0)
                return 0;
            byte[] readByteArray = MainForm.bridge.serialIF.read1(MainForm.bridge.serialIF.slaveAddress, 1);
            return readByteArray[0];
        }



        /// <summary>
        /// After 200 ms sends command 0x45 without data to a physical address, waits up to 1500 ms,
        /// and shows a message box if checkForErrors returns 0; otherwise it reads the response
        /// byte.
        /// </summary>
        public void sendBlinkingInfo(string phyAddr)
        {
            Thread.Sleep(200);
            messagingTXConfig("Logical", "Physical", "ACK", "2");
            setPayloadLength(0x00);
            setCommandID(0x45);
            setAddrInMemMap(phyAddr);
            send();
            waitMaxXmilliseconds(1500);

            if (checkForErrors() == 0)
            {
                MessageBox.Show("Error in connecting to node. Please try again");
                return;
            }
            checkResponseForSuccess();
        }

        /// <summary>
        /// Builds three points from 12 bytes at register 0x4A, each coordinate big-endian (high
        /// byte × 256 + low byte); bytes 0x01, 0x2C give 300.
        /// </summary>
        public Point[] getGamutPoints()
        {
            Point[] gamutPoints = new Point[3];
            Byte[] gamutReceived = getReceivedBytes(12);

            UInt16 X, Y;
            X = (UInt16)(gamutReceived[0] * 16 * 16 + gamutReceived[1]);
            Y = (UInt16)(gamutReceived[2] * 16 * 16 + gamutReceived[3]);

            gamutPoints[0] = new Point(X, Y);

            X = (UInt16)(gamutReceived[4] * 16 * 16 + gamutReceived[5]);
            Y = (UInt16)(gamutReceived[6] * 16 * 16 + gamutReceived[7]);

            gamutPoints[1] = new Point(X, Y);

            X = (UInt16)(gamutReceived[8] * 16 * 16 + gamutReceived[9]);
            Y = (UInt16)(gamutReceived[10] * 16 * 16 + gamutReceived[11]);

            gamutPoints[2] = new Point(X, Y);

            return gamutPoints;

        }

        /// <summary>
        /// Computes X / 21.4 + 43 and flips Y as 499 − (Y / 21.3 + 58), truncating toward zero.
        /// Example: (2140, 2130) maps to (143, 341); a larger Y moves the point up.
        /// </summary>
        public Point CIEtoXYDisplay(UInt16 X, UInt16 Y)
        {
            Point tempPoint = new Point(0, 0);
            tempPoint.X = (int)(X / 21.4) + 43;

            tempPoint.Y = (int)(499 - ((Y / 21.3) + 58));
            return tempPoint;
        }
        /// <summary>
        /// Writes 0x88 to register 0x05; switchOnReceiver writes 0xC8, which differs only in bit
        /// 0x40.
        /// </summary>
        public void shutOffReceiver()
        {
            byte[] tempArray = new byte[2];
            tempArray[0] = 0x05;
            tempArray[1] = 0x88;

            MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 2, tempArray);

        }

        public void switchOnReceiver()
        {
            byte[] tempArray = new byte[2];
            tempArray[0] = 0x05;
            tempArray[1] = 0xC8;
            MainForm.bridge.serialIF.write2(MainForm.bridge.serialIF.slaveAddress, 2, tempArray);
        }

        /// <summary>
        /// Polls up to 100 times, about 10 ms apart, for a new message (status bit 0x02) with
        /// command ID 0x34. A match turns the receiver off and returns 1, and 100 misses return 0.
        /// Messages with other IDs count as misses and their new-message bit is not cleared.
        /// </summary>
        public byte Wait_for_gamut_points()
        {
            byte status;
            byte retVal = 0;
            do
            {
                status = getStatusByte();
                if ((status & 0x02) == 0x00)    // No new message
                {
                    Thread.Sleep(10);
                    retVal += 1;
                }
                else
                {
                    if (commandIDReceived() != 0x34)
                    {
                        Thread.Sleep(10);
                        retVal += 1;
                    }
                    else
                    {
                        shutOffReceiver();
                        return 1;
                    }
                }
            }
            while (retVal < 100);
            return 0;
        }
    }
}
