using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using RGB_Control;
using Xunit;

// The forms and MainForm.bridge are shared by the whole program, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RGB_Control.Tests
{
    /// <summary>
    /// A device list for the stand-in in a folder of its own, the main window opened on it, and
    /// the forms' private controls and handlers reached as the designer wires them.
    /// </summary>
    class Rig : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        public readonly MainForm Main;
        public readonly BridgeSelection Dialog;

        public Rig(params string[] devices)
        {
            Directory.CreateDirectory(Dir);
            File.WriteAllLines(List, devices);
            Environment.SetEnvironmentVariable("CYUSB_DEVICES", List);
            Main = new MainForm();
            Dialog = Get<BridgeSelection>(Main, "bridgeSelection");
        }

        public string List { get { return Path.Combine(Dir, "devices.txt"); } }

        /// <summary>
        /// Opens the bridge dialog from the menu and connects the first bridge.
        /// </summary>
        public Rig Connect()
        {
            Call(Main, "bridgeToolStripMenuItem_Click");
            Call(Dialog, "connectPLBButton_Click");
            Assert.True(Dialog.isConnected);
            return this;
        }

        public byte[] Regs(string file = "chip.reg")
        {
            return File.ReadAllBytes(Path.Combine(Dir, file));
        }

        /// <summary>
        /// Reads a register file while the program may be writing it: all zero while it is cut short.
        /// </summary>
        public byte[] Peek(string file)
        {
            byte[] regs = new byte[256];
            try
            {
                using (FileStream f = new FileStream(Path.Combine(Dir, file), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    if (f.Read(regs, 0, regs.Length) == regs.Length)
                        return regs;
            }
            catch (IOException)
            {
            }
            return new byte[256];
        }

        public void Put(int register, params byte[] values)
        {
            byte[] regs = File.Exists(Path.Combine(Dir, "chip.reg")) ? Regs() : new byte[256];
            values.CopyTo(regs, register);
            File.WriteAllBytes(Path.Combine(Dir, "chip.reg"), regs);
        }

        /// <summary>
        /// A message from source 00 carrying a node's physical address, as a new node sends it.
        /// </summary>
        public void NodeMessage(byte command, params byte[] phyAddr)
        {
            Put(0x41, 0x00);
            Put(0x49, command);
            Put(0x4A, phyAddr);
            Put(0x40, 0x80);
            Call(Main, "rxTimer_Tick");
        }

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Call(object form, string handler, params object[] args)
        {
            if (args.Length == 0)
                args = new object[] { null, EventArgs.Empty };
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(form, args);
        }

        public void Dispose()
        {
            Dialog.Dispose();
            Main.Dispose();
            Directory.Delete(Dir, true);
        }
    }
}
