// Stand-in for the USB HID wrapper and the logger device: no HID device exists here, so these calls
// talk to the simulated logger in SimulatedLogger.cs instead of USB hardware.
using System.Collections.Generic;

namespace USB_HID
{
    /// <summary>
    /// The wrapper's calls as HIDDevice uses them. The only device is the simulated logger
    /// (VID 0x464D, PID 0x0402), present while SimulatedLogger.Plugged is true.
    /// </summary>
    public static class USB_HID
    {
        // Input reports the logger sent while the receive callback was on, oldest first.
        private static readonly Queue<byte[]> reports = new Queue<byte[]>();
        private static bool receiving;

        private static bool Present(ushort VID, ushort PID)
        {
            return SimulatedLogger.Plugged && VID == SimulatedLogger.VID && PID == SimulatedLogger.PID;
        }

        /// <summary>Returns "success" when the device is plugged in, otherwise "no_USB_device_found".</summary>
        public static string hid_connect(ushort VID, ushort PID)
        {
            return Present(VID, PID) ? "success" : "no_USB_device_found";
        }

        public static string hid_disconnect(ushort VID, ushort PID)
        {
            return "USB_disable";
        }

        /// <summary>Turns queuing of the device's input reports on or off; off drops those queued.</summary>
        public static void hid_set_callback(ushort VID, ushort PID, bool enable)
        {
            if (VID != SimulatedLogger.VID || PID != SimulatedLogger.PID) return;
            lock (reports)
            {
                receiving = enable;
                if (!enable) reports.Clear();
            }
        }

        /// <summary>
        /// Sends one report to the device: the 7A 12 34 00 header and a big-endian length carry the
        /// frame, which the device gets without them. The device has answered when this returns: its replies
        /// are queued as 65-byte input reports (report ID 0 at [0], the frame from [1], zero
        /// padded) for hid_recieve.
        /// </summary>
        public static string hid_write(ushort VID, ushort PID, byte[] data)
        {
            if (!Present(VID, PID)) return "no_USB_device_found";
            byte[] frame = data;
            if (data.Length >= 6 && data[0] == 0x7A && data[1] == 0x12 && data[2] == 0x34 && data[3] == 0x00)
            {
                frame = new byte[System.Math.Min((data[4] << 8) | data[5], data.Length - 6)];
                System.Array.Copy(data, 6, frame, 0, frame.Length);
            }
            List<byte[]> frames = SimulatedLogger.Answer(frame);
            lock (reports)
            {
                if (!receiving) return "success";
                foreach (byte[] reply in frames)
                {
                    byte[] report = new byte[65];
                    System.Array.Copy(reply, 0, report, 1, reply.Length);
                    reports.Enqueue(report);
                }
            }
            return "success";
        }

        /// <summary>Returns the next queued input report, or null when none is waiting.</summary>
        public static byte[] hid_recieve(ushort VID, ushort PID)
        {
            lock (reports)
            {
                return reports.Count > 0 ? reports.Dequeue() : null;
            }
        }
    }
}
