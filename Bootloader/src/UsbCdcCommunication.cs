/*
 * Start launches a background thread that runs Watch until Stop clears m_running. Watch calls
 * CheckDevices every PollInterval milliseconds. CheckDevices takes the port list from FindPorts,
 * compares it with m_ports, closes or opens m_serialPort and then raises the device events through
 * Raise. Between polls Watch checks the open port for unread bytes and otherwise sleeps about 5
 * ms. The watcher, SendData and Stop all reach m_serialPort, and m_portLock keeps opening, closing
 * and writing from overlapping.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Threading;

namespace Bootloader
{
    /// <summary>
    /// Watches, through WMI, for serial ports whose USB device has one of the given VID/PIDs,
    /// raises the add/remove/none events as devices come and go, and talks to the port while
    /// exactly one device is connected. The device events are raised on the thread that called
    /// Start (through its SynchronizationContext, where it has one). Received data is read here
    /// and handed on through OnDataReceived, on the watcher thread, with the SerialPort as sender.
    /// </summary>
    public class UsbCdcCommunication
    {
        /// <summary>
        /// Vid and Pid are compared as upper-cased text inside each device's PNPDeviceID, so hex
        /// digits may be given in either case. For example, Vid "12ab" and Pid "00cd" match any ID
        /// containing "VID_12AB&amp;PID_00CD".
        /// </summary>
        public class UsbCdcVidPid
        {
            public UsbCdcVidPid(string vid, string pid)
            {
                Vid = vid;
                Pid = pid;
            }

            public string Vid { get; private set; }
            public string Pid { get; private set; }
        }

        public delegate void DataReceived(object sender, SerialDataReceivedEventArgs e);
        public delegate void AddCdcDevice(int numberOfDevices, string[] lastAddedPortNames);
        public delegate void RemoveCdcDevice(int numberOfDevices, string[] removedPortNames);
        public delegate void NoCdcDevice();

        public event DataReceived OnDataReceived;
        public event AddCdcDevice OnAddCdcDevice;
        public event RemoveCdcDevice OnRemoveCdcDevice;
        public event NoCdcDevice OnNoCdcDevice;

        private const int PollInterval = 200;
        private readonly List<UsbCdcVidPid> m_vidPids;
        private readonly object m_portLock = new object();
        private List<string> m_ports = new List<string>();
        private SerialPort m_serialPort;
        private Thread m_watcher;
        private volatile bool m_running;
        private SynchronizationContext m_context;
        /// <summary>
        /// Holds the last text given to SendData, even when no port was open and nothing was
        /// written.
        /// </summary>
        private string m_lastCommand = "";

        public UsbCdcCommunication(List<UsbCdcVidPid> vidPids)
        {
            m_vidPids = vidPids;
        }

        public void Start()
        {
            m_running = true;
            m_context = SynchronizationContext.Current;
            m_watcher = new Thread(Watch);
            m_watcher.IsBackground = true;
            m_watcher.Start();
        }

        public void Stop()
        {
            // Stop does not wait for the watcher. The watcher leaves its loop at its next check of
            // m_running, after any WMI query or handler call already in progress.
            m_running = false;
            ClosePort();
        }

        public void SendData(string data)
        {
            m_lastCommand = data;
            lock (m_portLock)
            {
                // The port is tested and written under the lock, so the watcher cannot close or
                // replace it between the test and the write.
                if (m_serialPort != null && m_serialPort.IsOpen)
                {
                    m_serialPort.Write(data);
                }
            }
        }

        public string GetLastCommand()
        {
            return m_lastCommand;
        }

        private void Watch()
        {
            // On the first poll OnNoCdcDevice fires when nothing is connected. Later polls raise
            // it only after a removal.
            bool first = true;
            DateTime nextPoll = DateTime.MinValue;
            while (m_running)
            {
                if (DateTime.Now >= nextPoll)
                {
                    CheckDevices(first);
                    first = false;
                    nextPoll = DateTime.Now.AddMilliseconds(PollInterval);
                }
                SerialPort port = m_serialPort;
                bool dataWaiting = false;
                try
                {
                    // A port that was closed or unplugged can throw here, and that is treated as
                    // no data waiting.
                    dataWaiting = port != null && port.IsOpen && port.BytesToRead > 0;
                }
                catch (Exception)
                {
                }
                // Nothing is read here and the event args are null, so the handler must read the
                // port itself. While bytes stay unread it is called again on every pass, with no
                // sleep in between.
                if (dataWaiting && OnDataReceived != null)
                {
                    OnDataReceived(port, null);
                }
                else
                {
                    Thread.Sleep(5);
                }
            }
        }

        private List<string> FindPorts()
        {
            List<string> ports = new List<string>();
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_SerialPort"))
            {
                foreach (ManagementObject device in searcher.Get())
                {
                    string pnpDeviceId = device["PNPDeviceID"].ToString().ToUpperInvariant();
                    if (m_vidPids.Any(v => pnpDeviceId.Contains(string.Format("VID_{0}&PID_{1}", v.Vid, v.Pid).ToUpperInvariant())))
                    {
                        ports.Add(device["DeviceID"].ToString());
                    }
                }
            }
            return ports;
        }

        private void CheckDevices(bool first)
        {
            // Example: the previous list {COM3} with COM3 open and a new list {COM3, COM5} give
            // added {COM5}. Two ports now exist, so nothing is opened and OnAddCdcDevice(2,
            // [COM5]) fires. If COM3 then disappears, removed {COM3} closes the open port, but
            // added is empty, so COM5 stays closed and only OnRemoveCdcDevice(1, [COM3]) fires.
            List<string> ports = FindPorts();
            string[] added = ports.Except(m_ports).ToArray();
            string[] removed = m_ports.Except(ports).ToArray();
            m_ports = ports;

            if (removed.Length > 0 && m_serialPort != null && removed.Contains(m_serialPort.PortName))
            {
                ClosePort();
            }
            if (added.Length > 0)
            {
                // A port is opened only on a poll that adds a device and leaves exactly one. With
                // two or more devices, none is opened.
                if (ports.Count == 1)
                {
                    OpenPort(ports[0]);
                }
                if (OnAddCdcDevice != null)
                {
                    Raise(() => OnAddCdcDevice(ports.Count, added));
                }
            }
            // When the last device goes, OnNoCdcDevice fires instead of OnRemoveCdcDevice. A poll
            // that both adds and removes devices and still leaves some raises both the add and the
            // remove event.
            if (ports.Count == 0 && (first || removed.Length > 0))
            {
                if (OnNoCdcDevice != null)
                {
                    Raise(() => OnNoCdcDevice());
                }
            }
            else if (removed.Length > 0 && OnRemoveCdcDevice != null)
            {
                Raise(() => OnRemoveCdcDevice(ports.Count, removed));
            }
        }

        /// <summary>Raises a device event on Start's thread and waits until it is handled.</summary>
        private void Raise(Action raise)
        {
            if (m_context == null)
            {
                raise();
            }
            else
            {
                // While a handler runs, the watcher neither polls nor checks for data.
                m_context.Send(state => raise(), null);
            }
        }

        private void OpenPort(string portName)
        {
            lock (m_portLock)
            {
                // If Open throws, the field stays null. The device still counts as present in
                // m_ports, so it is not opened again until it is removed and added.
                m_serialPort = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One);
                try
                {
                    m_serialPort.Open();
                }
                catch (Exception)
                {
                    m_serialPort = null;
                }
            }
        }

        private void ClosePort()
        {
            lock (m_portLock)
            {
                if (m_serialPort != null)
                {
                    try
                    {
                        m_serialPort.Close();
                    }
                    catch (Exception)
                    {
                    }
                    m_serialPort = null;
                }
            }
        }
    }
}
