// Stand-in for the 32feet.NET Bluetooth library (InTheHand.Net, .Bluetooth, .Sockets): one local radio and
// two devices in range, held in this process. No radio hardware is used.
//   Stand-in actuator: name "C0-StandIn", address 00C0A1000001, passkey "2468"; its serial stream hands
//   each packet written to it back to the next reads (an echo, not a device model).
//   Other device:      name "Other Device", address 00D4B8000002 (listed only when all search results are
//   shown; it accepts no passkey).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;

namespace InTheHand.Net
{
    /// <summary>48-bit Bluetooth device address; equal by value.</summary>
    public sealed class BluetoothAddress
    {
        private readonly long Value;

        public BluetoothAddress(long address)
        {
            Value = address & 0xFFFFFFFFFFFFL;
        }

        public long ToInt64()
        {
            return Value;
        }

        public override string ToString()
        {
            return Value.ToString("X12");
        }

        public override bool Equals(object obj)
        {
            BluetoothAddress other = obj as BluetoothAddress;
            return other != null && other.Value == Value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public static bool operator ==(BluetoothAddress a, BluetoothAddress b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(BluetoothAddress a, BluetoothAddress b)
        {
            return !(a == b);
        }
    }

    public class BluetoothEndPoint
    {
        public BluetoothAddress Address { get; }
        public Guid Service { get; }

        public BluetoothEndPoint(BluetoothAddress address, Guid service)
        {
            Address = address;
            Service = service;
        }
    }
}

namespace InTheHand.Net.Bluetooth
{
    /// <summary>The devices in range of the stand-in radio, and what this process has done with them.</summary>
    internal static class StandInWorld
    {
        public const string ActuatorPasskey = "2468";
        public static readonly BluetoothDeviceInfo Actuator = new BluetoothDeviceInfo(new BluetoothAddress(0x00C0A1000001L), "C0-StandIn", 0x001F00);
        public static readonly BluetoothDeviceInfo OtherDevice = new BluetoothDeviceInfo(new BluetoothAddress(0x00D4B8000002L), "Other Device", 0x5A020C);
        public static readonly BluetoothDeviceInfo[] InRange = { Actuator, OtherDevice };
        public static readonly HashSet<BluetoothAddress> Paired = new HashSet<BluetoothAddress>();
        public static readonly HashSet<BluetoothAddress> Found = new HashSet<BluetoothAddress>();
    }

    public enum RadioMode
    {
        PowerOff,
        Connectable,
        Discoverable
    }

    public class ClassOfDevice
    {
        public uint Value { get; }

        public ClassOfDevice(uint value)
        {
            Value = value;
        }

        public override string ToString()
        {
            return Value.ToString("X");
        }
    }

    public static class BluetoothService
    {
        public static readonly Guid SerialPort = new Guid("00001101-0000-1000-8000-00805F9B34FB");
    }

    public class BluetoothPublicFactory
    {
        public BluetoothClient CreateBluetoothClient()
        {
            return new BluetoothClient();
        }
    }

    /// <summary>The single local radio of the stand-in.</summary>
    public class BluetoothRadio
    {
        private static readonly BluetoothRadio Primary = new BluetoothRadio();
        private readonly BluetoothPublicFactory Factory = new BluetoothPublicFactory();

        public static bool IsSupported
        {
            // This stub always reports true. The library reports whether a supported radio and
            // stack are present.
            get { return true; }
        }

        public static BluetoothRadio PrimaryRadio
        {
            get { return Primary; }
        }

        public static BluetoothRadio[] AllRadios
        {
            get { return new BluetoothRadio[] { Primary }; }
        }

        public BluetoothPublicFactory StackFactory
        {
            get { return Factory; }
        }

        public RadioMode Mode { get; set; } = RadioMode.Connectable;
        public string Name { get; } = Environment.MachineName;
        public ClassOfDevice ClassOfDevice { get; } = new ClassOfDevice(0x1C010C);
        public string Manufacturer { get; } = "Stand-in";
        public string HardwareStatus
        {
            get { return Mode == RadioMode.PowerOff ? "Shutdown" : "Running"; }
        }
    }

    public static class BluetoothSecurity
    {
        /// <summary>Pairs only the stand-in actuator, and only with its passkey.</summary>
        public static bool PairRequest(BluetoothAddress device, string pin)
        {
            if (device != StandInWorld.Actuator.DeviceAddress || pin != StandInWorld.ActuatorPasskey)
            {
                return false;
            }
            lock (StandInWorld.Paired)
            {
                StandInWorld.Paired.Add(device);
            }
            return true;
        }

        public static bool RemoveDevice(BluetoothAddress device)
        {
            lock (StandInWorld.Paired)
            {
                return StandInWorld.Paired.Remove(device);
            }
        }
    }
}

namespace InTheHand.Net.Sockets
{
    public class BluetoothDeviceInfo
    {
        public BluetoothAddress DeviceAddress { get; }
        public string DeviceName { get; }
        public ClassOfDevice ClassOfDevice { get; }
        public Guid[] InstalledServices { get; } = { BluetoothService.SerialPort };
        public DateTime LastSeen { get; internal set; }
        public DateTime LastUsed { get; internal set; }
        public bool Connected { get; internal set; }

        internal BluetoothDeviceInfo(BluetoothAddress address, string name, uint deviceClass)
        {
            DeviceAddress = address;
            DeviceName = name;
            ClassOfDevice = new ClassOfDevice(deviceClass);
        }

        public bool Authenticated
        {
            get
            {
                lock (StandInWorld.Paired)
                {
                    return StandInWorld.Paired.Contains(DeviceAddress);
                }
            }
        }

        public bool Remembered
        {
            get { return Authenticated; }
        }
    }

    public class DiscoverDevicesEventArgs : EventArgs
    {
        public BluetoothDeviceInfo[] Devices { get; }

        public DiscoverDevicesEventArgs(BluetoothDeviceInfo[] devices)
        {
            Devices = devices;
        }
    }

    /// <summary>
    /// Asynchronous discovery: returns at once; the events arrive later on the caller's
    /// synchronization context (the UI thread for a form), one progress event per device found.
    /// </summary>
    public class BluetoothComponent
    {
        private const int InquiryStepMs = 300;

        public event EventHandler<DiscoverDevicesEventArgs> DiscoverDevicesProgress;
        public event EventHandler<DiscoverDevicesEventArgs> DiscoverDevicesComplete;

        /// <summary>
        /// This stub ignores authenticated, remembered, unknown, discoverableOnly and state's
        /// filtering. In the library, these flags choose which kinds of devices are reported. Here
        /// every device in range is listed, up to maxDevices.
        /// </summary>
        public void DiscoverDevicesAsync(int maxDevices, bool authenticated, bool remembered, bool unknown, bool discoverableOnly, object state)
        {
            AsyncOperation op = AsyncOperationManager.CreateOperation(state);
            ThreadPool.QueueUserWorkItem(delegate
            {
                List<BluetoothDeviceInfo> found = new List<BluetoothDeviceInfo>();
                foreach (BluetoothDeviceInfo device in StandInWorld.InRange)
                {
                    if (found.Count >= maxDevices)
                    {
                        break;
                    }
                    Thread.Sleep(InquiryStepMs);
                    device.LastSeen = DateTime.Now;
                    lock (StandInWorld.Found)
                    {
                        StandInWorld.Found.Add(device.DeviceAddress);
                    }
                    found.Add(device);
                    DiscoverDevicesEventArgs progress = new DiscoverDevicesEventArgs(new BluetoothDeviceInfo[] { device });
                    op.Post(delegate { DiscoverDevicesProgress?.Invoke(this, progress); }, null);
                }
                Thread.Sleep(InquiryStepMs);
                DiscoverDevicesEventArgs complete = new DiscoverDevicesEventArgs(found.ToArray());
                op.PostOperationCompleted(delegate { DiscoverDevicesComplete?.Invoke(this, complete); }, null);
            });
        }
    }

    public class BluetoothClient
    {
        private BluetoothDeviceInfo Peer;
        private StandInSerialStream PeerStream;

        public bool Connected
        {
            get { return Peer != null; }
        }

        /// <summary>Connects to a stand-in device that a search has found; throws for any other address.</summary>
        public void Connect(BluetoothEndPoint remoteEP)
        {
            BluetoothDeviceInfo target = null;
            lock (StandInWorld.Found)
            {
                foreach (BluetoothDeviceInfo device in StandInWorld.InRange)
                {
                    if (device.DeviceAddress == remoteEP.Address && StandInWorld.Found.Contains(device.DeviceAddress))
                    {
                        target = device;
                    }
                }
            }
            if (target == null || remoteEP.Service != BluetoothService.SerialPort)
            {
                throw new SocketException((int)SocketError.HostDown);
            }
            Peer = target;
            Peer.Connected = true;
            Peer.LastUsed = DateTime.Now;
            PeerStream = new StandInSerialStream();
        }

        public Stream GetStream()
        {
            if (Peer == null)
            {
                throw new InvalidOperationException("The operation is not allowed on non-connected sockets.");
            }
            return PeerStream;
        }

        public void Close()
        {
            if (PeerStream != null)
            {
                PeerStream.Close();
            }
            if (Peer != null)
            {
                Peer.Connected = false;
            }
            Peer = null;
        }
    }

    /// <summary>
    /// The stand-in actuator's serial link: bytes written are handed back to the next reads. A read
    /// with nothing to hand back waits ReadTimeout and fails as a socket stream's timed-out read does.
    /// </summary>
    internal class StandInSerialStream : Stream
    {
        private readonly Queue<byte> Pending = new Queue<byte>();
        private bool Closed;

        public override bool CanRead
        {
            get { return !Closed; }
        }

        public override bool CanWrite
        {
            get { return !Closed; }
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        public override int ReadTimeout { get; set; } = Timeout.Infinite;

        public override long Length
        {
            get { throw new NotSupportedException(); }
        }

        public override long Position
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            lock (Pending)
            {
                if (Closed)
                {
                    throw new ObjectDisposedException(GetType().FullName);
                }
                for (int i = 0; i < count; i++)
                {
                    Pending.Enqueue(buffer[offset + i]);
                }
                Monitor.PulseAll(Pending);
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            lock (Pending)
            {
                Stopwatch waited = Stopwatch.StartNew();
                while (Pending.Count == 0)
                {
                    if (Closed)
                    {
                        throw new ObjectDisposedException(GetType().FullName);
                    }
                    int left = ReadTimeout == Timeout.Infinite ? Timeout.Infinite : ReadTimeout - (int)waited.ElapsedMilliseconds;
                    if (ReadTimeout != Timeout.Infinite && left <= 0)
                    {
                        throw new IOException("Unable to read data from the transport connection: A connection attempt failed because the connected party did not properly respond after a period of time, or established connection failed because connected host has failed to respond.",
                            new SocketException((int)SocketError.TimedOut));
                    }
                    Monitor.Wait(Pending, left);
                }
                int n = 0;
                while (n < count && Pending.Count > 0)
                {
                    buffer[offset + n++] = Pending.Dequeue();
                }
                return n;
            }
        }

        protected override void Dispose(bool disposing)
        {
            lock (Pending)
            {
                Closed = true;
                Pending.Clear();
                Monitor.PulseAll(Pending);
            }
            base.Dispose(disposing);
        }

        public override void Flush()
        {
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }
    }
}
