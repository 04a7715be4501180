using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms; //需要添加对好项目的引用，System中的 

namespace USB_HID
{
    /// <summary>
    /// HIDDevice基类 - 用于检测和操作USB-HID设备
    /// VID与PID请根据设备固件而定；
    /// /***
    /// PID:0x553,0x554,0x555,0x556,0x557     官方提供
    /// VID:0x1006,0x1007,0x1008              官方提供
    /// ***/
    /// </summary>
    public class HIDDevice
    {
        /// <summary>One device found by getConnectedDevices.</summary>
        public struct interfaceDetails
        {
            public UInt16 VID;
            public UInt16 PID;
        }

        public HIDDevice() { }

        /// <summary>Connects to the device; deviceConnected tells whether that succeeded.</summary>
        public HIDDevice(interfaceDetails device)
        {
            try
            {
                connect(device.VID, device.PID);
                deviceConnected = true;
            }
            catch (Exception) { }
        }

        public bool deviceConnected { get; private set; }

        /// <summary>
        /// The loggers that answer a connect probe. The wrapper cannot list devices, so only these
        /// known VID/PID pairs are probed.
        /// </summary>
        public static interfaceDetails[] getConnectedDevices()
        {
            UInt16[,] known = { { 0x464D, 0x0402 }, { 0x246C, 0x2022 } };
            List<interfaceDetails> found = new List<interfaceDetails>();
            for (int i = 0; i < known.GetLength(0); i++)
            {
                if (new HIDDevice().IsHidConnection(known[i, 0], known[i, 1]) == 1)
                {
                    found.Add(new interfaceDetails { VID = known[i, 0], PID = known[i, 1] });
                }
            }
            return found.ToArray();
        }

        #region 检测USB
        /// <summary>
        /// 检测USB是否已经连接 -- 可以多次连接HID设备
        /// </summary>
        /// <param name="VID">VID</param>
        /// <param name="PID">PID</param>
        /// <returns></returns>
        public int IsHidConnection(UInt16 VID, UInt16 PID)
        {
            // Probes by connecting, then disconnecting again on success, so no connection is left
            // open. Only these two results count as absent.
            string ret = USB_HID.hid_connect(VID, PID);
            if (ret == "no_USB_device_found" || ret == "no_device_opened")
            {
                return 0;
            }
            else
            {
                USB_HID.hid_disconnect(VID, PID);
                return 1;
            }
        }
        #endregion

        #region USB操作
        public void connect(UInt16 VID, UInt16 PID) //建立HID连接
        {
            try
            {
                String str = USB_HID.hid_connect(VID, PID); //USB连接状态
                // Only these four statuses register the receive callback and store VID and PID.
                // Any other status is shown and then thrown.
                if (str == "out_of_memory" || str == "success" || str == "connect_pre!" || str == "opened_connect(success)")
                {
                    USB_HID.hid_set_callback(VID, PID, true); //USB接收处理
                    this.VID = VID;
                    this.PID = PID;
                }
                else
                {
                    MessageBox.Show(str, "USB_HID");
                    throw new Exception(str);
                }
            }
            catch (Exception e) {
                throw e;
            }
        }
        public void disconnect() //USB断开操作
        {
            try
            {
                // Uses the stored VID and PID, which stay zero if connect never succeeded. The
                // callback is removed before disconnecting, and any result other than
                // "USB_disable" is shown in a message box.
                USB_HID.hid_set_callback(this.VID, this.PID, false);
                string ret = USB_HID.hid_disconnect(VID, PID);
                if (ret != "USB_disable")
                {
                    MessageBox.Show(ret);
                }
            }
            catch (Exception ex)
            {
                throw ex; //抛出异常
            }
        }

        public void write(byte[] data) //数据写入 --- 字节
        {
            // Report layout: 7A 12 34 00, a big-endian 16-bit length, the data, then two zero
            // bytes, so 3 data bytes give 11 bytes in all. Null data sends the header with length
            // 0.
            UInt16 length = (UInt16)(data == null ? 0 : data.Length);
            byte[] byteValue = new byte[length + 8];
            // 设置HID识别位(4个字节) 和 输出(读/写)命令字节
            byteValue[0] = 0x7A;
            byteValue[1] = 0x12;
            byteValue[2] = 0x34;
            byteValue[3] = 0x00;

            // 设置字节长度
            byteValue[4] = (byte)(length >> 8 & 0xff);
            byteValue[5] = (byte)(length);

            if (data != null)
            {
                // 复制字节参数
                Array.Copy(data, 0, byteValue, 6, length);
            }

            // The replies to this write are read back under a lock, so no other write takes them,
            // and are raised in order on a thread of their own, so write returns before they are
            // handled.
            List<byte[]> reports = new List<byte[]>();
            lock (writeLock)
            {
                USB_HID.hid_write(VID, PID, byteValue);//访问USB设备
                for (byte[] report = USB_HID.hid_recieve(VID, PID); report != null; report = USB_HID.hid_recieve(VID, PID))
                {
                    reports.Add(report);
                }
            }
            Thread thread = new Thread(() => reports.ForEach(report => dataReceived?.Invoke(report)));
            thread.IsBackground = true;
            thread.Start();
        }
        #endregion

        #region hid_recieve (USB接收方法)
        public delegate void DataReceivedEventHandler(byte[] message);
        public delegate void dataReceivedEvent(byte[] message);
        // Raised with one 65-byte input report (report ID 0 at [0]) for each reply to this instance's write.
        public event dataReceivedEvent dataReceived;
        public void setReceive() //设置HIDDevice为监听状态
        {
            USB_HID.hid_recieve(VID, PID);
        }
        #endregion
        private UInt16 VID; //HID VID
        private UInt16 PID; //HID PID
        private static readonly object writeLock = new object();
    }
}
