/*
 * Runs a window for a serial-connected thermometer. Bytes from the serial port are buffered and
 * cut into 6-byte frames, and each frame updates the reading and status panels and adds a row to a
 * table. DataReceived runs off the UI thread, so AddData parses on that thread and AddContent
 * queues every control and state change onto the UI thread with BeginInvoke. In body modes, a
 * reading outside the limits signals a shared AutoResetEvent, and a separate thread waits on it to
 * sound a beep. Four text boxes edit the limit fields, the language buttons relabel the window
 * from display_language and the state flags AddContent keeps, the table can be saved as text, and
 * getWebTime asks an NTP server for the time.
 */
using System;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace forehead
{
    public partial class Form1 : Form
    {
        [DllImport("user32.dll")]
        public static extern int MessageBeep(uint uType);
        /// <summary>
        /// Shared by the UI thread and the alarm thread. The UI thread sets it when a body-mode
        /// reading crosses a limit, and the alarm thread waits on it. Because it resets
        /// automatically, each wait uses up one signal. Several Set calls made while a beep is
        /// still playing therefore merge into one pending beep instead of queueing.
        /// </summary>
        private static AutoResetEvent autoResetEvent=new AutoResetEvent(false);
        /// <summary>
        /// Body of the alarm thread started in the constructor. It loops forever, blocks until the
        /// event is signalled, then sounds one beep. The loop never returns and the thread is
        /// created as a foreground thread, so it would keep the process alive on its own;
        /// Form1_FormClosing ends the process explicitly for that reason.
        /// </summary>
        public static void CallToChildThread()
        {
            while (true)
            {
                autoResetEvent.WaitOne();
                try
                {
                    // Plays 4000 Hz for 2500 ms and blocks only this thread, so the window keeps
                    // updating while the beep sounds. Console.Beep can throw where beeping is not
                    // supported. The empty catch keeps the loop waiting for the next signal
                    // instead of ending the thread.
                    Console.Beep(4000, 2500);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// One port object is reused across every connect and disconnect. Its line settings are
        /// applied in button_connect_Click just before Open, and its DataReceived handler is
        /// attached once in the constructor.
        /// </summary>
        public SerialPort Serial = new SerialPort();
        /// <summary>
        /// Holds received bytes that do not yet form a complete frame. Only AddData adds to it or
        /// removes from it. Its loop runs until fewer than six bytes remain, so at most 5 bytes are
        /// left between calls.
        /// </summary>
        public System.Collections.ArrayList serialdatalist = new System.Collections.ArrayList();
        /// <summary>
        /// Row number shown in the first table column. It is incremented on the UI thread for every
        /// frame and set back to 0 by the clear button, so numbering restarts at 1.
        /// </summary>
        public System.Int64 tempdata_count = 0;
        /// <summary>
        /// Celsius body-mode limits that AddContent compares readings against. A reading equal to a
        /// limit already counts as out of range. The KeyUp handlers overwrite these on every key
        /// released, and put back these same defaults when the box text does not parse.
        /// </summary>
        public float degrees_upwarn = 37.3f;
        public float degrees_downwarn = 35.5f;
        /// <summary>
        /// Fahrenheit limits, used only for mode 0x02 frames. They are the Celsius defaults
        /// converted by F = C × 1.8 + 32 and rounded to one decimal: 37.3 × 1.8 + 32 = 99.14 and
        /// 35.5 × 1.8 + 32 = 95.9.
        /// </summary>
        public float fa_upwarn = 99.1f;
        public float fa_downwarn = 95.9f;
        /// <summary>
        /// Host name resolved by getWebTime. The first address returned by DNS is queried on UDP
        /// port 123.
        /// </summary>
        public string ntp_server = "ntp1.aliyun.com";                              /* NTP 服务器 */
        /// <summary>
        /// Every translated string branches on this value: 0 Chinese, 1 English, 2 Spanish, 3
        /// Japanese. A value outside 0–3 matches no branch, so the labels would keep their previous
        /// text.
        /// </summary>
        public int display_language = 0;                                            /* default chinese */
        /// <summary>
        /// True only between a successful Open and the next disconnect click. button_connect_Click
        /// uses this flag, not Serial.IsOpen, to decide whether to close or open the port.
        /// </summary>
        public bool serial_flag = false;
        /// <summary>
        /// This field and the next two keep the state of the latest frame as set by AddContent.
        /// That lets a language button relabel the status, unit and mode without waiting for
        /// another frame. Values 1 and 2 both show the same abnormal text.
        /// </summary>
        public int temp_status = 0;                                                 /* 0:right 1:up warn 2:down warn */
        public int temp_unit = 0;                                                  /* 0: degrees 1: fahrenheit */
        /// <summary>
        /// Mode 0x05 frames set this to 2 but leave temp_unit as it was.
        /// </summary>
        public int work_mode_flag = 0;                                              /* 0: body 1: object 2: count */
        private uint beep = 64;
        /// <summary>
        /// The order matters. InitializeComponent must create the controls before any columns are
        /// added. The five columns must exist before AddContent adds rows with five cells. The
        /// alarm thread starts here and runs for the life of the process.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            Thread thread = new Thread(CallToChildThread);

            thread.Start();
            Serial.DataReceived += new SerialDataReceivedEventHandler(Com_DataReceived);
            listView_tempdata.Columns.Add("  序号", 65, HorizontalAlignment.Center);
            listView_tempdata.Columns.Add("检测时间", 130, HorizontalAlignment.Center);
            listView_tempdata.Columns.Add("工作模式", 80, HorizontalAlignment.Center);
            listView_tempdata.Columns.Add("检测温度", 80, HorizontalAlignment.Center);
            listView_tempdata.Columns.Add("环境温度", 80, HorizontalAlignment.Center);
            // ToLongDateString follows the current culture, so the date part of this title is
            // formatted by the machine's settings, while the rest of the text is fixed Chinese.
            label_date.Text = " " + DateTime.Now.ToLongDateString() + "温度采集信息表";
        }
        //NTP 时间



        uint swapEndian(ulong x)
        {
            // Reverses the four low bytes of x. This turns a big-endian 32-bit NTP field, read by
            // BitConverter in little-endian order, back into its value. Example: bytes 00 00 01 02
            // are read as 0x02010000 and come back as 0x00000102 = 258. Bits above 32 are masked
            // off.
            return (uint)(
                ((x & 0x000000ff) << 24) +  // Move byte 3 to byte 0
                ((x & 0x0000ff00) << 8) +   // Move byte 2 to byte 1
                ((x & 0x00ff0000) >> 8) +   // Move byte 1 to byte 2
                ((x & 0xff000000) >> 24));  // Move byte 0 to byte 3
        }
        /// <summary>
        /// Asks an NTP server for the current time. It returns whole seconds since the Unix epoch,
        /// or 0 when no reply arrives within the receive timeout. The call blocks the calling
        /// thread for the DNS lookup plus up to 3 seconds of waiting.
        /// </summary>
        public System.Int64 getWebTime()
        {

            // A 48-byte NTP packet. The same buffer is sent as the request and then overwritten by
            // the reply.
            byte[] ntpData = new byte[48];
            // Header byte 0x1B sets leap indicator 0, version 3 and mode 3 (client), which is all
            // a minimal NTP request needs. The other 47 bytes stay zero.
            ntpData[0] = 0x1B;
            IPAddress[] addresses = Dns.GetHostEntry(ntp_server).AddressList;
            foreach (IPAddress ip in addresses)
                Debug.WriteLine("IP:" + ip);
            // 123 is the NTP port. The socket below is IPv4, so the first resolved address must be
            // IPv4 for Connect to succeed.
            IPEndPoint ipEndPoint = new IPEndPoint(addresses[0], 123);
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);       //建立socket套接字

            // Connect on a UDP socket sends nothing. It fixes the remote endpoint so Send and
            // Receive need no address, and datagrams from other endpoints are not delivered.
            socket.Connect(ipEndPoint);
            // This is set before Receive, so a lost reply ends in a SocketException after 3 s
            // instead of blocking forever.
            socket.ReceiveTimeout = 3000;       //设置超时时间为3秒钟

            try
            {
                socket.Send(ntpData);
                socket.Receive(ntpData);
            }
            catch (SocketException )
            {
                // A timeout or an error reply ends up here. The socket is closed and 0 is returned
                // as the failure value.
                socket.Close();
                return 0;
            }
            socket.Close();



            // In the reply, offset 40 holds the transmit timestamp: 4 bytes of whole seconds since
            // 1900, then 4 bytes at offset 44 of binary fraction. Both are big-endian.
            ulong intPart = System.BitConverter.ToUInt32(ntpData, 40);
            ulong fractPart = System.BitConverter.ToUInt32(ntpData, 44);

            intPart = swapEndian(intPart);
            fractPart = swapEndian(fractPart);

            // The fraction is scaled from units of 1/2^32 s to milliseconds. Example: fractPart
            // 0x80000000 gives 0x80000000 × 1000 / 0x100000000 = 500 ms. Both parts are below
            // 2^32, so the products fit in a ulong.
            ulong milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);
            Console.WriteLine(milliseconds);


            // NTP counts from 1900 UTC, so adding the milliseconds to that start gives the
            // server's instant in UTC.
            DateTime dt_ntp = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(milliseconds);
            // ToLocalTime treats this unspecified-kind value as UTC, so the result is the Unix
            // epoch shifted into local time.
            DateTime dt_1970local = new DateTime(1970, 1, 1).ToLocalTime();

            // The seconds between the NTP time and 1970, taken after both are converted to local
            // time.
            long totalSeconds = (long)(dt_ntp.ToLocalTime() - dt_1970local).TotalSeconds;
            Console.WriteLine(totalSeconds);
            return totalSeconds;
        }


        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs each time the list is opened, so ports plugged in after start-up appear without a
        /// restart. Any earlier selection text stays in the box even if it is no longer listed.
        /// </summary>
        private void comboBox_com_DropDown(object sender, EventArgs e)
        {
            string[] comlist = System.IO.Ports.SerialPort.GetPortNames();      //GetPortNames()，用于获取当前有效串口名
            comboBox_com.Items.Clear();                                     //清除ComboBox中原有的内容
            for (int i = 0; i < comlist.Length; i++)                         //遍历数组comlist，并用Add方法添加到Comboox
            {
                comboBox_com.Items.Add(comlist[i]);
            }
        }

        /// <summary>
        /// Applies one decoded frame. It sets the mode and unit labels, the two coloured panels and
        /// the status text, may signal the alarm thread, and then adds a table row. mode is the
        /// frame's second byte, and both temperatures arrive already divided by 10. All of this
        /// runs through BeginInvoke, so the state flags it writes are only ever changed on the UI
        /// thread.
        /// </summary>
        private void AddContent(byte mode, float test_temp, float environment_temp)
        {
            // BeginInvoke returns at once, so the serial thread does not wait for the redraw.
            // Queued calls run on the UI thread in the order the frames were parsed. The form's
            // window handle must already exist for the call to be accepted.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                /*body*/
                if (mode == 0x01)
                {
                    // Mode 0x01 is a body reading in Celsius. The unit and mode flags are stored
                    // before any label changes, so a later language switch relabels the window to
                    // match this frame.
                    temp_unit = 0;
                    work_mode_flag = 0;
                    if (display_language == 0)
                    {
                        label_workmodemod.Text = "体温模式";
                        label_tempformatmod.Text = "摄氏度°C";
                    }
                    else if (display_language == 1)
                    {
                        label_workmodemod.Text = "Body";
                        label_tempformatmod.Text = "Degree°C";
                    }
                    else if (display_language == 2)
                    {
                        label_workmodemod.Text = "El cuerpo";
                        label_tempformatmod.Text = "Celsius°C";
                    }
                    else if (display_language == 3)
                    {
                        label_workmodemod.Text = "人体モード";
                        label_tempformatmod.Text = "摂氏°C";
                    }
                    // The upper limit is checked first and includes the limit value. With the
                    // default 37.3, a raw value of 373 becomes 37.3f, equals the limit, and is
                    // flagged. The branches exclude each other, so one reading triggers at most
                    // one alarm even if the limits were entered the wrong way round.
                    if (test_temp >= degrees_upwarn)
                    {
                        // At 43.0 °C or above the panel shows HI instead of a number. This check
                        // only runs inside the upper-limit branch. The table applies its own fixed
                        // 43.0 cutoff, so a reading of 44 with a limit raised to 45 shows as a
                        // number here but as --- in the table.
                        if (test_temp >= 43.0)
                        {
                            label_tempdata.Text = "   HI";
                        }
                        else label_tempdata.Text = string.Format("{0:N1}°C", test_temp);
                        // Red marks an upper alarm, DarkOrange a lower alarm and Lime a normal
                        // reading. The status panel always gets the same colour as the reading
                        // panel.
                        panel_tempdata.BackColor = System.Drawing.Color.Red;

                        temp_status = 1;
                        if (display_language == 0)
                        {
                            label_status.Text = "  异常";
                        }
                        else if (display_language == 1)
                        {
                            label_status.Text = "Abn.";
                        }
                        else if (display_language == 2)
                        {
                            label_status.Text = "anomalías";
                        }
                        else if (display_language == 3)
                        {
                            label_status.Text = "  異常";
                        }
                        panel_tempstatus.BackColor = System.Drawing.Color.Red;
                        // Wakes the alarm thread for one beep. The field comment on autoResetEvent
                        // explains how repeated signals merge.
                        autoResetEvent.Set();
                    }
                    else if (test_temp <= degrees_downwarn)
                    {
                        label_tempdata.Text = string.Format("{0:N1}°C", test_temp);
                        panel_tempdata.BackColor = System.Drawing.Color.DarkOrange;
                        temp_status = 2;
                        if (display_language == 0)
                        {
                            label_status.Text = "  异常";
                        }
                        else if (display_language == 1)
                        {
                            label_status.Text = "Abn.";
                        }
                        else if (display_language == 2)
                        {
                            label_status.Text = "anomalías";
                        }
                        else if (display_language == 3)
                        {
                            label_status.Text = "  異常";
                        }
                        panel_tempstatus.BackColor = System.Drawing.Color.DarkOrange;
                        
                        autoResetEvent.Set();
                    }
                    else
                    {
                        label_tempdata.Text = string.Format("{0:N1}°C", test_temp);
                        panel_tempdata.BackColor = System.Drawing.Color.Lime;
                        temp_status = 0;
                        if (display_language == 0)
                        {
                            label_status.Text = "  正常";
                        }
                        else if (display_language == 1)
                        {
                            label_status.Text = "norm.";
                        }
                        else if (display_language == 2)
                        {
                            label_status.Text = "normal";
                        }
                        else if (display_language == 3)
                        {
                            label_status.Text = "  正常";
                        }
                        panel_tempstatus.BackColor = System.Drawing.Color.Lime;
                    }
                    // In Celsius modes (0x01, 0x03) only the Celsius limit boxes can be edited,
                    // and in 0x02 and 0x04 only the Fahrenheit ones. Mode 0x05 leaves the boxes as
                    // the previous frame set them.
                    textBox_warn.Enabled = true;
                    textBox_lowwarn.Enabled = true;
                    textBox_warnfaup.Enabled = false;
                    textBox_warnfadown.Enabled = false;
                }
                else if (mode == 0x02)
                {
                    // Mode 0x02 is a body reading in Fahrenheit. It follows the same steps as 0x01
                    // but compares against fa_upwarn and fa_downwarn.
                    temp_unit = 1;
                    work_mode_flag = 0;
                    if (display_language == 0)
                    {
                        label_workmodemod.Text = "体温模式";
                        label_tempformatmod.Text = "华氏度°F";
                    }
                    else if (display_language == 1)
                    {
                        label_workmodemod.Text = "Body";
                        label_tempformatmod.Text = "Fahrenheit°F";
                    }
                    else if (display_language == 2)
                    {
                        label_workmodemod.Text = "El cuerpo";
                        label_tempformatmod.Text = "Fahrenheit°F";
                    }
                    else if (display_language == 3)
                    {
                        label_workmodemod.Text = "人体モード";
                        label_tempformatmod.Text = "華氏°F";
                    }
                    if (test_temp >= fa_upwarn)
                    {
                        // 109.4 °F is 43.0 °C converted (43 × 1.8 + 32), so the HI cutoff matches
                        // the Celsius one.
                        if (test_temp >= 109.4)
                        {
                            label_tempdata.Text = "   HI";
                        }
                        else label_tempdata.Text = string.Format("{0:N1}°F", test_temp);
                        panel_tempdata.BackColor = System.Drawing.Color.Red;
                        
                        temp_status = 1;
                        if (display_language == 0)
                        {
                            label_status.Text = "  异常";
                        }
                        else if (display_language == 1)
                        {
                            label_status.Text = "Abn.";
                        }
                        else if (display_language == 2)
                        {
                            label_status.Text = "anomalías";
                        }
                        else if (display_language == 3)
                        {
                            label_status.Text = "  異常";
                        }
                        panel_tempstatus.BackColor = System.Drawing.Color.Red;
                        autoResetEvent.Set();
                    }
                    else if (test_temp <= fa_downwarn)
                    {
                        label_tempdata.Text = string.Format("{0:N1}°F", test_temp);
                        panel_tempdata.BackColor = System.Drawing.Color.DarkOrange;
                        temp_status = 2;
                        if (display_language == 0)
                        {
                            label_status.Text = "  异常";
                        }
                        else if (display_language == 1)
                        {
                            label_status.Text = "Abn.";
                        }
                        else if (display_language == 2)
                        {
                            label_status.Text = "anomalías";
                        }
                        else if (display_language == 3)
                        {
                            label_status.Text = "  異常";
                        }
                        panel_tempstatus.BackColor = System.Drawing.Color.DarkOrange;
                        autoResetEvent.Set();
                    }
                    else
                    {
                        label_tempdata.Text = string.Format("{0:N1}°F", test_temp);
                        panel_tempdata.BackColor = System.Drawing.Color.Lime;
                        temp_status = 0;
                        if (display_language == 0)
                        {
                            label_status.Text = "  正常";
                        }
                        else if (display_language == 1)
                        {
                            label_status.Text = "norm.";
                        }
                        else if (display_language == 2)
                        {
                            label_status.Text = "normal";
                        }
                        else if (display_language == 3)
                        {
                            label_status.Text = "  正常";
                        }
                        panel_tempstatus.BackColor = System.Drawing.Color.Lime;
                    }
                    textBox_warn.Enabled = false;
                    textBox_lowwarn.Enabled = false;
                    textBox_warnfaup.Enabled = true;
                    textBox_warnfadown.Enabled = true;
                }
                else if (mode == 0x03)
                {
                    // Mode 0x03 is an object reading in Celsius. No limits are checked: the panels
                    // always turn green, the status is normal and no beep is signalled.
                    temp_unit = 0;
                    work_mode_flag = 1;
                    if (display_language == 0)
                    {
                        label_workmodemod.Text = "物体模式";
                        label_tempformatmod.Text = "摄氏度°C";
                    }
                    else if (display_language == 1)
                    {
                        label_workmodemod.Text = "Object";
                        label_tempformatmod.Text = "Degree°C";
                    }
                    else if (display_language == 2)
                    {
                        label_workmodemod.Text = "Los objetos";
                        label_tempformatmod.Text = "Celsius°C";
                    }
                    else if (display_language == 3)
                    {
                        label_workmodemod.Text = "物体モード";
                        label_tempformatmod.Text = "摂氏°C";
                    }
                    label_tempdata.Text = string.Format("{0:N1}°C", test_temp);
                    panel_tempdata.BackColor = System.Drawing.Color.Lime;
                    temp_status = 0;
                    if (display_language == 0)
                    {
                        label_status.Text = "  正常";
                    }
                    else if (display_language == 1)
                    {
                        label_status.Text = "norm.";
                    }
                    else if (display_language == 2)
                    {
                        label_status.Text = "normal";
                    }
                    else if (display_language == 3)
                    {
                        label_status.Text = "  正常";
                    }
                    panel_tempstatus.BackColor = System.Drawing.Color.Lime;
                    textBox_warn.Enabled = true;
                    textBox_lowwarn.Enabled = true;
                    textBox_warnfaup.Enabled = false;
                    textBox_warnfadown.Enabled = false;
                }
                else if (mode == 0x04)
                {
                    // Mode 0x04 is an object reading in Fahrenheit and is handled like 0x03 apart
                    // from the unit and the enabled limit boxes.
                    temp_unit = 1;
                    work_mode_flag = 1;
                    Console.WriteLine("mode = " + mode.ToString());
                    if (display_language == 0)
                    {
                        label_workmodemod.Text = "物体模式";
                        label_tempformatmod.Text = "华氏度°F";
                    }
                    else if (display_language == 1)
                    {
                        label_workmodemod.Text = "Object";
                        label_tempformatmod.Text = "Fahrenheit°F";
                    }
                    else if (display_language == 2)
                    {
                        label_workmodemod.Text = "Los objetos";
                        label_tempformatmod.Text = "Fahrenheit°F";
                    }
                    else if (display_language == 3)
                    {
                        label_workmodemod.Text = "物体モード";
                        label_tempformatmod.Text = "華氏°F";
                    }
                    label_tempdata.Text = string.Format("{0:N1}°F", test_temp);
                    panel_tempdata.BackColor = System.Drawing.Color.Lime;
                    temp_status = 0;
                    if (display_language == 0)
                    {
                        label_status.Text = "  正常";
                    }
                    else if (display_language == 1)
                    {
                        label_status.Text = "norm.";
                    }
                    else if (display_language == 2)
                    {
                        label_status.Text = "normal";
                    }
                    else if (display_language == 3)
                    {
                        label_status.Text = "  正常";
                    }
                    panel_tempstatus.BackColor = Color.Lime;
                    textBox_warn.Enabled = false;
                    textBox_lowwarn.Enabled = false;
                    textBox_warnfaup.Enabled = true;
                    textBox_warnfadown.Enabled = true;
                }
                else if (mode == 0x05)
                {
                    // Mode 0x05 is a counter. Only the mode label changes; the panels, status,
                    // unit flag and limit boxes keep the previous frame's state.
                    work_mode_flag = 2;
                    Console.WriteLine("mode = " + mode.ToString());
                    if (display_language == 0)
                    {
                        label_workmodemod.Text = "计数模式";
                    }
                    else if (display_language == 1)
                    {
                        label_workmodemod.Text = "Count";
                    }
                    else if (display_language == 2)
                    {
                        label_workmodemod.Text = "El conde";
                    }
                    else if (display_language == 3)
                    {
                        label_workmodemod.Text = "計数モード";
                    }
                }
                else
                {

                }
                listView_tempdata.BeginUpdate();                      //数据更新，UI暂时挂起，直到EndUpdate绘制控件，可以有效避免闪烁并大大提高加载速度   
                ListViewItem lvi = new ListViewItem();
                // Row numbers run 1, 2, 3 and so on from the last clear. The time cell records
                // when the UI thread handles the frame, which can be slightly later than when the
                // bytes arrived.
                tempdata_count++;
                lvi.Text = tempdata_count.ToString();
                lvi.SubItems.Add(DateTime.Now.ToLocalTime().ToString());
                // Each branch adds exactly three more cells (mode, reading, ambient), giving five
                // columns in total. The language buttons expect the mode text in cell 2. An
                // unknown mode would leave a row with only two cells, but AddData only passes
                // modes 1 to 5.
                if (mode == 0x01)
                {
                    if (display_language == 0)
                    {
                        lvi.SubItems.Add("体温模式");
                    }
                    else if (display_language == 1)
                    {
                        lvi.SubItems.Add("Body");
                    }
                    else if (display_language == 2)
                    {
                        lvi.SubItems.Add("El cuerpo");
                    }
                    else if (display_language == 3)
                    {
                        lvi.SubItems.Add("人体モード");
                    }
                    // Same fixed 43.0 cutoff as the panel's HI. The reading is replaced by ---
                    // whatever the upper limit is set to.
                    if (test_temp >= 43.0)
                    {
                        lvi.SubItems.Add("---");
                    }
                    else lvi.SubItems.Add(string.Format("{0:N1}°C", test_temp));
                    lvi.SubItems.Add(string.Format("{0:N1}°C", environment_temp));
                }
                else if (mode == 0x02)
                {
                    if (display_language == 0)
                    {
                        lvi.SubItems.Add("体温模式");
                    }
                    else if (display_language == 1)
                    {
                        lvi.SubItems.Add("Body");
                    }
                    else if (display_language == 2)
                    {
                        lvi.SubItems.Add("El cuerpo");
                    }
                    else if (display_language == 3)
                    {
                        lvi.SubItems.Add("人体モード");
                    }
                    if (test_temp >= 109.4)
                    {
                        lvi.SubItems.Add("---");
                    }
                    else lvi.SubItems.Add(string.Format("{0:N1}°F", test_temp));                        //加温度
                    lvi.SubItems.Add(string.Format("{0:N1}°F", environment_temp));
                }
                else if (mode == 0x03)
                {
                    if (display_language == 0)
                    {
                        lvi.SubItems.Add("物体模式");
                    }
                    else if (display_language == 1)
                    {
                        lvi.SubItems.Add("Object");
                    }
                    else if (display_language == 2)
                    {
                        lvi.SubItems.Add("Los objetos");
                    }
                    else if (display_language == 3)
                    {
                        lvi.SubItems.Add("物体モード");
                    }
                    lvi.SubItems.Add(string.Format("{0:N1}°C", test_temp));                        //加温度
                    lvi.SubItems.Add(string.Format("{0:N1}°C", environment_temp));
                }
                else if (mode == 0x04)
                {
                    if (display_language == 0)
                    {
                        lvi.SubItems.Add("物体模式");
                    }
                    else if (display_language == 1)
                    {
                        lvi.SubItems.Add("Object");
                    }
                    else if (display_language == 2)
                    {
                        lvi.SubItems.Add("Los objetos");
                    }
                    else if (display_language == 3)
                    {
                        lvi.SubItems.Add("物体モード");
                    }
                    lvi.SubItems.Add(string.Format("{0:N1}°F", test_temp));                        //加温度
                    lvi.SubItems.Add(string.Format("{0:N1}°F", environment_temp));

                }
                else if (mode == 0x05)                            //count
                {
                    if (display_language == 0)
                    {
                        lvi.SubItems.Add("计数模式");
                    }
                    else if (display_language == 1)
                    {
                        lvi.SubItems.Add("Count");
                    }
                    else if (display_language == 2)
                    {
                        lvi.SubItems.Add("El conde");
                    }
                    else if (display_language == 3)
                    {
                        lvi.SubItems.Add("計数モード");
                    }
                    // In count mode the reading field carries the count. AddData divided the
                    // 16-bit value by 10, and the cast truncates it again: raw 0x0032 = 50 becomes
                    // 5.0 and is shown as 5. The ambient cell is filled with spaces.
                    lvi.SubItems.Add(string.Format("{0}", (UInt16)test_temp));
                    lvi.SubItems.Add("   ");
                    Console.WriteLine("OK");
                }
                else
                {

                }
                listView_tempdata.Items.Add(lvi);   //将listViteItem增加到lineListView控件
                // Scrolls to the newest row so the latest reading stays in view.
                listView_tempdata.Items[listView_tempdata.Items.Count - 1].EnsureVisible();
                listView_tempdata.EndUpdate();
            }
            ));
        }

        /// <summary>
        /// Adds newly received bytes to serialdatalist and takes complete 6-byte frames off its
        /// front. This runs on the serial event thread. A frame is FE, a mode byte from 01 to 05,
        /// the measured value as a big-endian 16-bit count of tenths, then the ambient value in the
        /// same form. Bytes from a partial frame stay buffered for the next call.
        /// </summary>
        public void AddData(byte[] data)                                //获取串口数据
        {
            // buf is reused for every frame. Its values are passed to AddContent as floats before
            // the next pass overwrites it.
            byte[] buf = new byte[6];
            for (int i = 0; i < data.Length; i++)
            {
                serialdatalist.Add(data[i]);
            }
            Console.WriteLine(serialdatalist.Count);
            // Example: FE 01 01 6D 00 FA gives mode 1, a reading of 0x016D = 365 → 36.5 and an
            // ambient value of 0x00FA = 250 → 25.0, and all six bytes are removed from the buffer.
            while (serialdatalist.Count >= 6)
            {
                for (int i = 0; i < 6; i++)
                {
                    buf[i] = (byte)serialdatalist[i];
                    Console.Write("{0:x2} ", buf[i]);
                }
                // When the header or mode byte is wrong, only one byte is dropped and the six-byte
                // window moves forward. A stray byte before a real frame therefore costs just that
                // byte: 00 FE 01 … first discards 00 and then decodes from FE. After sync is lost,
                // a data byte equal to FE can still be taken for a header.
                if (buf[0] == 0xfe)
                {
                    if (buf[1] == 0x01 || buf[1] == 0x02 || buf[1] == 0x03
                        || buf[1] == 0x04 || buf[1] == 0x05)
                    {
                        float test_temp = 0;
                        float environment_temp = 0;
                        // The bytes are promoted to int before the shift, so the value covers
                        // 0–65535 before it becomes a float. Negative temperatures cannot be
                        // expressed in this format.
                        test_temp = (buf[2] << 8 | buf[3]);
                        environment_temp = (buf[4] << 8 | buf[5]);

                        AddContent(buf[1], test_temp/10.0f, environment_temp/10.0f);                  /*update UI*/

                        serialdatalist.RemoveRange(0, 6);
                    }
                    else
                    {
                        serialdatalist.RemoveAt(0); /*清除错误*/
                        Console.WriteLine(serialdatalist.Count);
                    }
                    
                }/*帧头校验*/
                else
                {
                    serialdatalist.RemoveAt(0); /*清除错误*/
                    Console.WriteLine(serialdatalist.Count);
                }
                

            }
        }
        
        /// <summary>
        /// SerialPort raises this on a thread other than the UI thread. It reads exactly the bytes
        /// reported as available at that moment. That may be part of a frame or several frames, and
        /// AddData's buffer joins them back together.
        /// </summary>
        private void Com_DataReceived(object sender, SerialDataReceivedEventArgs e)    //数据接收处理函数
        {
            byte[] ReDatas = new byte[Serial.BytesToRead];
            Serial.Read(ReDatas, 0, ReDatas.Length);       //读取数据并存入缓存数组
            AddData(ReDatas);
        }
        /// <summary>
        /// Toggles the connection. With serial_flag set, it closes the port and lets the user pick
        /// a port again. Otherwise it checks the name, sets the line parameters, opens the port and
        /// locks the port list. The button text follows display_language in both directions.
        /// </summary>
        private void button_connect_Click(object sender, EventArgs e)
        {
            if (serial_flag == true)
            {
                Serial.Close();
                serial_flag = false;
                comboBox_com.Enabled = true;
                if (display_language == 0)
                {
                    button_connect.Text = "连接设备";
                }
                else if (display_language == 1)
                {
                    button_connect.Text = "Connect";
                }
                else if (display_language == 2)
                {
                    button_connect.Text = "La conexión";
                }
                else if (display_language == 3)
                {
                    button_connect.Text = "装置に取り付け";
                }
            }
            else if (Serial.IsOpen)
            {
                // Reached when the flag says disconnected but the port object is still open.
                // Nothing changes; only a message is shown.
                if (display_language == 0)
                {
                    MessageBox.Show("串口已被占用");
                }
                else if (display_language == 1)
                {
                    MessageBox.Show("The serial port has been occupied");
                }
                else if (display_language == 2)
                {
                    MessageBox.Show("El puerto serie está ocupado");
                }
                else if (display_language == 3)
                {
                    MessageBox.Show("装置番号が取り付けられました。");
                }
            }
            else
            {
                try
                {
                    // Setting PortName throws for an empty string, which is what the catch
                    // reports. Names that do not exist pass this step and fail later at Open.
                    Serial.PortName = comboBox_com.Text.Trim();    //检测串口名是否为空
                }
                catch (Exception)
                {
                    if (display_language == 0)
                    {
                        MessageBox.Show("串口名为空");
                    }
                    else if (display_language == 1)
                    {
                        MessageBox.Show("The serial port name is null");
                    }
                    else if (display_language == 2)
                    {
                        MessageBox.Show("El nombre del puerto serie es vacío");
                    }
                    else if (display_language == 3)
                    {
                        MessageBox.Show("装置番号を入力してください。");
                    }
                    return;
                }
                Serial.BaudRate = 9600;   //波特率9600
                Serial.Parity = Parity.None;  //无奇偶检验位
                Serial.DataBits = 8;     //8位数据位
                Serial.StopBits = StopBits.One;    //1位停止位
                try
                {
                    // Open throws if the port is in use or does not exist. serial_flag, the combo
                    // box and the button text change only after Open succeeds, so a failed attempt
                    // leaves the window showing a disconnected state.
                    Serial.Open();     //打开串口
                    serial_flag = true;
                    comboBox_com.Enabled = false;
                    if (display_language == 0)
                    {
                        button_connect.Text = "断开设备";
                    }
                    else if (display_language == 1)
                    {
                        button_connect.Text = "Disconnect";
                    }
                    else if (display_language == 2)
                    {
                        button_connect.Text = "desconectar";
                    }
                    else if (display_language == 3)
                    {
                        button_connect.Text = "装置をはずし";
                    }
                }
                catch (Exception)
                {
                    if (display_language == 0)
                    {
                        MessageBox.Show("串口已被占用");
                    }
                    else if (display_language == 1)
                    {
                        MessageBox.Show("The serial port has been occupied");
                    }
                    else if (display_language == 2)
                    {
                        MessageBox.Show("El puerto serie está ocupado");
                    }
                    else if (display_language == 3)
                    {
                        MessageBox.Show("装置番号が取り付けられました");
                    }
                }
            }
        }

        private void listView_tempdata_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Switches the window to English (display_language 1) and does nothing if English is
        /// already selected. It rebuilds the column headers, relabels the fixed text using the
        /// saved state flags, and rewrites the mode cell of each existing row. Readings and their
        /// units in other cells are left as they are.
        /// </summary>
        private void button_english_Click(object sender, EventArgs e)
        {
            if (display_language != 1)
            {
                display_language = 1;
                this.Text = "GP-100 Thermometer -store.example";
                // Clearing and re-adding columns keeps the existing rows and their cells; only the
                // header texts and widths change.
                listView_tempdata.Columns.Clear();
                listView_tempdata.Columns.Add("  NO.", 65, HorizontalAlignment.Center);
                listView_tempdata.Columns.Add("  Test Time", 130, HorizontalAlignment.Center);
                listView_tempdata.Columns.Add("  Work Mode", 65, HorizontalAlignment.Center);
                listView_tempdata.Columns.Add("  Test temp", 80, HorizontalAlignment.Center);
                listView_tempdata.Columns.Add("Environment Temp", 80, HorizontalAlignment.Center);

                if (serial_flag == false)
                    button_connect.Text = "Connect";
                else
                    button_connect.Text = "Disconnect";
                label_date.Text = DateTime.Now.ToString("yyyy-MM-dd") + " Temperature information table";
                // temp_status 1 and 2 both map to the single abnormal text.
                if (temp_status == 0)
                    label_status.Text = "norm.";
                else
                    label_status.Text = "Abn.";

                label_tempformat.Text = "Temp Format:";
                if (temp_unit == 0)
                    label_tempformatmod.Text = "Degree°C";
                else
                    label_tempformatmod.Text = "Fahrenheit°F";

                label_workmode.Text = "Work Mode:";
                if (work_mode_flag == 0)
                    label_workmodemod.Text = "Body";
                else if (work_mode_flag == 1)
                    label_workmodemod.Text = "Object";
                else if (work_mode_flag == 2)
                    label_workmodemod.Text = "Count";
                label_warning.Text = "Warning";
                label2.Text = "  Up";
                label6.Text = "Down";
                label3.Text = "  Up";
                label7.Text = "Down";
                button_save.Text = "Save";
                button_clear.Text = "Clear";

                // Each row's cell 2 is matched against the mode names of all four languages, so
                // rows recorded in any language get converted. A cell that matches none is left
                // unchanged.
                for (int i = 0; i < listView_tempdata.Items.Count; i++)
                {
                    string modestr = listView_tempdata.Items[i].SubItems[2].Text;

                    if (modestr.Equals("人体モード") || modestr.Equals("Body") ||
                                       modestr.Equals("体温模式") || modestr.Equals("El cuerpo"))
                        listView_tempdata.Items[i].SubItems[2].Text = "Body";
                    else if (modestr.Equals("物体モード") || modestr.Equals("Object") ||
                                            modestr.Equals("物体模式") || modestr.Equals("Los objetos"))
                        listView_tempdata.Items[i].SubItems[2].Text = "Object";
                    else if (modestr.Equals("計数モード") || modestr.Equals("Count") ||
                                            modestr.Equals("计数模式") || modestr.Equals("El conde"))
                        listView_tempdata.Items[i].SubItems[2].Text = "Count";
                }

            }
        }

        void run(object obj)
        {
        }


        private void radioButton_degrees_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void radioButton_fahrenheit_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Key filter and commit for the Celsius upper limit. Enter stores the text if it parses.
        /// The filter always admits digits and backspace, and the decimal point only once the box
        /// is not empty, so a value cannot start with a dot. More than one dot can still be typed,
        /// and such text fails to parse.
        /// </summary>
        private void textBox_warn_KeyPress(object sender, KeyPressEventArgs e)
        {
            float value;
            // '\r' is the character Enter produces. KeyUp also parses the text after every key, so
            // this commit mostly repeats what KeyUp has already stored.
            if (e.KeyChar == '\r' && float.TryParse(textBox_warn.Text, out value))
            {
                degrees_upwarn = value;
                Console.WriteLine(degrees_upwarn);
            }
            if (textBox_warn.TextLength == 0)
            {
                if (!Char.IsNumber(e.KeyChar)
                && e.KeyChar != 08)                                   //退格键
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!Char.IsNumber(e.KeyChar)
                && e.KeyChar != 08                                      //退格键
                && !(e.KeyChar == 46)
                )
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// When focus leaves, an empty box becomes "0" and a trailing dot gets a zero, so "37."
        /// becomes "37.0". Only the text changes. degrees_upwarn keeps what the last KeyUp stored,
        /// so after clearing the box it shows 0 while the limit stays at 37.3 until another key is
        /// released.
        /// </summary>
        private void textBox_warn_Leave(object sender, EventArgs e)//失去焦点的事件
        {
            string text = textBox_warn.Text;
            // Digits and the dot are one byte each in the default encoding, so the last byte is
            // the last character. 46 is the code for '.'.
            byte[] bytes = Encoding.Default.GetBytes(text);
            if (text == "")
            {
                textBox_warn.Text = "0";
            }
            else if (bytes[bytes.Length - 1] == 46)
            {
                text = text + "0";
                textBox_warn.Text = text;
            }
        }

        /// <summary>
        /// Runs after every key is released, so the limit follows the box text live. Text that does
        /// not parse, such as an empty box or "3..7", sets the field back to the 37.3 default
        /// rather than keeping the previous value.
        /// </summary>
        private void textBox_warn_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                degrees_upwarn = float.Parse(textBox_warn.Text);
                Console.WriteLine(degrees_upwarn);
            }
            catch
            {
                degrees_upwarn = 37.3f;
            }
        }

        /// <summary>
        /// Switches the window to Chinese (display_language 0) by the same steps as the English
        /// button: rebuild headers, relabel from the state flags, and convert the mode cell of each
        /// row.
        /// </summary>
        private void button_chinese_Click(object sender, EventArgs e)
        {
            if (display_language != 0)
            {
                display_language = 0;
                this.Text = "GP-100红外测温仪 -store.example";
                listView_tempdata.Columns.Clear();
                listView_tempdata.Columns.Add("  序号", 65, HorizontalAlignment.Center);
                listView_tempdata.Columns.Add("检测时间", 130, HorizontalAlignment.Center);
                listView_tempdata.Columns.Add("工作模式", 80, HorizontalAlignment.Center);
                listView_tempdata.Columns.Add("检测温度", 80, HorizontalAlignment.Center);
                listView_tempdata.Columns.Add("环境温度", 80, HorizontalAlignment.Center);

                if (serial_flag == false)
                    button_connect.Text = "连接设备";
                else
                    button_connect.Text = "断开设备";
                // The Chinese and Japanese titles use the culture-dependent long date, while
                // English and Spanish use a fixed yyyy-MM-dd.
                label_date.Text = " " + DateTime.Now.ToLongDateString() + "温度采集信息表";
                if (temp_status == 0)
                    label_status.Text = "  正常";
                else
                    label_status.Text = "  异常";
                label_tempformat.Text = "        温度格式:";
                if (temp_unit == 0)
                    label_tempformatmod.Text = "摄氏度°C";
                else
                    label_tempformatmod.Text = "华氏度°F";
                label_workmode.Text = "      工作模式:";
                if (work_mode_flag == 0)
                    label_workmodemod.Text = "体温模式";
                else if (work_mode_flag == 1)
                    label_workmodemod.Text = "物体模式";
                else if (work_mode_flag == 2)
                    label_workmodemod.Text = "计数模式";
                label_warning.Text = "报警";
                label2.Text = "上限";
                label6.Text = "下限";
                label3.Text = "上限";
                label7.Text = "下限";
                button_save.Text = "另存为";
                button_clear.Text = "清空";

                for (int i = 0; i < listView_tempdata.Items.Count; i++)
                {
                    string modestr = listView_tempdata.Items[i].SubItems[2].Text;

                    if (modestr.Equals("人体モード") || modestr.Equals("Body") ||
                                       modestr.Equals("体温模式") || modestr.Equals("El cuerpo"))
                        listView_tempdata.Items[i].SubItems[2].Text = "体温模式";
                    else if (modestr.Equals("物体モード") || modestr.Equals("Object") ||
                                            modestr.Equals("物体模式") || modestr.Equals("Los objetos"))
                        listView_tempdata.Items[i].SubItems[2].Text = "物体模式";
                    else if (modestr.Equals("計数モード") || modestr.Equals("Count") ||
                                            modestr.Equals("计数模式") || modestr.Equals("El conde"))
                        listView_tempdata.Items[i].SubItems[2].Text = "计数模式";
                }
            }
        }

        /// <summary>
        /// Writes the table as plain text: one line of header texts, then one line per row. Fields
        /// are separated by runs of spaces instead of a delimiter. Cancelling the dialog writes
        /// nothing.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            SaveFileDialog theDialog = new SaveFileDialog()//存储文件选择框
            {
                DefaultExt = "txt",
                Filter = "txt文件(*.txt)|*.txt"
            };
            if (theDialog.ShowDialog() == DialogResult.OK)//打开选择框
            {
                StreamWriter sw;
                // Both branches create a writer that replaces any existing content with UTF-8
                // text. The check only picks which call creates it.
                if (File.Exists(theDialog.FileName))
                {
                    sw = new StreamWriter(theDialog.FileName);
                }
                else
                {
                    sw = File.CreateText(theDialog.FileName);
                }
                for (int i = 0; i < listView_tempdata.Columns.Count; i++)
                {
                    string lvs = listView_tempdata.Columns[i].Text;
                    sw.Write(lvs);
                    sw.Write("           ");
                }
                sw.WriteLine();
                for (int i = 0; i < (listView_tempdata.Items.Count); i++)//读取数据信息
                {
                    for (int j = 0; j < listView_tempdata.Items[i].SubItems.Count; j++)
                    {
                        string lvs = listView_tempdata.Items[i].SubItems[j].Text;
                        sw.Write(lvs);
                        sw.Write("        ");
                    }
                    sw.WriteLine();
                }
                // Close also flushes. The file stays open until this line runs.
                sw.Flush();
                sw.Close();
            }
        }

        /// <summary>
        /// Same key scheme as textBox_warn_KeyPress, committing to degrees_downwarn.
        /// </summary>
        private void textBox_lowwarn_KeyPress(object sender, KeyPressEventArgs e)
        {
            float value;
            if (e.KeyChar == '\r' && float.TryParse(textBox_lowwarn.Text, out value))
            {
                degrees_downwarn = value;
                Console.WriteLine(degrees_downwarn);
            }
            if (textBox_lowwarn.TextLength == 0)
            {
                if (!Char.IsNumber(e.KeyChar)
                && e.KeyChar != 08)                                   //退格键
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!Char.IsNumber(e.KeyChar)
                && e.KeyChar != 08                                      //退格键
                && !(e.KeyChar == 46)
                )
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Live update of the lower Celsius limit. Text that does not parse sets it back to the
        /// 35.5 default.
        /// </summary>
        private void textBox_lowwarn_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                degrees_downwarn = float.Parse(textBox_lowwarn.Text);
                Console.WriteLine(degrees_downwarn);
            }
            catch
            {
                degrees_downwarn = 35.5f;
            }
        }

        /// <summary>
        /// Same text-only clean-up as textBox_warn_Leave; degrees_downwarn is not touched.
        /// </summary>
        private void textBox_lowwarn_Leave(object sender, EventArgs e)
        {
            string text = textBox_lowwarn.Text;
            byte[] bytes = Encoding.Default.GetBytes(text);
            if (text == "")
            {
                textBox_lowwarn.Text = "0";
            }
            else if (bytes[bytes.Length - 1] == 46)
            {
                text = text + "0";
                textBox_lowwarn.Text = text;
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// These Enter handlers are empty, so moving into a limit box has no effect. Limits change
        /// only through KeyPress, KeyUp and the text clean-up on Leave.
        /// </summary>
        private void textBox_warn_Enter(object sender, EventArgs e)
        {
        }

        private void textBox_lowwarn_Enter(object sender, EventArgs e)
        {
        }

        private void textBox_warnfaup_Enter(object sender, EventArgs e)
        {
        }

        private void textBox_warnfadown_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Key filter for the Fahrenheit upper limit. Enter commits to fa_upwarn. AddContent
        /// enables this box only while Fahrenheit frames arrive.
        /// </summary>
        private void textBox_warnfaup_KeyPress(object sender, KeyPressEventArgs e)
        {
            float value;
            if (e.KeyChar == '\r' && float.TryParse(textBox_warnfaup.Text, out value))
            {
                fa_upwarn = value;
                Console.WriteLine(fa_upwarn);
            }
            if (textBox_warnfaup.TextLength == 0)
            {
                if (!Char.IsNumber(e.KeyChar)
                && e.KeyChar != 08)                                   //退格键
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!Char.IsNumber(e.KeyChar)
                && e.KeyChar != 08                                      //退格键
                && !(e.KeyChar == 46)
                )
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Key filter for the Fahrenheit lower limit, committing to fa_downwarn on Enter.
        /// </summary>
        private void textBox_warnfadown_KeyPress(object sender, KeyPressEventArgs e)
        {
            float value;
            if (e.KeyChar == '\r' && float.TryParse(textBox_warnfadown.Text, out value))
            {
                fa_downwarn = value;
                Console.WriteLine(fa_downwarn);
            }
            if (textBox_warnfadown.TextLength == 0)
            {
                if (!Char.IsNumber(e.KeyChar)
                && e.KeyChar != 08)                                   //退格键
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (!Char.IsNumber(e.KeyChar)
                && e.KeyChar != 08                                      //退格键
                && !(e.KeyChar == 46)
                )
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Live update of fa_upwarn. Text that does not parse sets it back to the 99.1 default.
        /// </summary>
        private void textBox_warnfaup_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                fa_upwarn = float.Parse(textBox_warnfaup.Text);
                Console.WriteLine(fa_upwarn);
            }
            catch
            {
                fa_upwarn = 99.1f;
            }
        }

        /// <summary>
        /// Gives an empty Fahrenheit upper box "0" and a trailing dot a zero. The fa_upwarn field
        /// is not changed here.
        /// </summary>
        private void textBox_warnfaup_Leave(object sender, EventArgs e)
        {
            string text = textBox_warnfaup.Text;
            byte[] bytes = Encoding.Default.GetBytes(text);
            if (text == "")
            {
                textBox_warnfaup.Text = "0";
            }
            else if (bytes[bytes.Length - 1] == 46)
            {
                text = text + "0";
                textBox_warnfaup.Text = text;
            }
        }

        private void textBox_warnfadown_Leave(object sender, EventArgs e)
        {
            string text = textBox_warnfadown.Text;
            byte[] bytes = Encoding.Default.GetBytes(text);
            if (text == "")
            {
                textBox_warnfadown.Text = "0";
            }
            else if (bytes[bytes.Length - 1] == 46)
            {
                text = text + "0";
                textBox_warnfadown.Text = text;
            }
        }

        /// <summary>
        /// Removes every row. The next frame is numbered 1 again.
        /// </summary>
        private void button_clear_Click(object sender, EventArgs e)
        {
            listView_tempdata.Items.Clear();
            tempdata_count = 0;

            // An alarm beep still pending is dropped with the table.
            autoResetEvent.Reset();
        }

        /// <summary>
        /// Live update of fa_downwarn. Text that does not parse sets it back to the 95.9 default.
        /// </summary>
        private void textBox_warnfadown_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                fa_downwarn = float.Parse(textBox_warnfadown.Text);
                Console.WriteLine(fa_downwarn);
            }
            catch
            {
                fa_downwarn = 95.9f;
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ends the process at once. This is needed because the alarm thread is a foreground thread
        /// blocked forever in WaitOne, and it would keep the process running after the window
        /// closes.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            System.Environment.Exit(0);
        }

        /// <summary>
        /// Switches the window to Spanish (display_language 2) by the same steps as the other
        /// language buttons.
        /// </summary>
        private void button_Spanish_Click(object sender, EventArgs e)
        {
            if (display_language != 2)
            {
                display_language = 2;
                this.Text = "GP-100 Termómetro -store.example";
                listView_tempdata.Columns.Clear();
                listView_tempdata.Columns.Add("  NO.", 65, HorizontalAlignment.Center);
                listView_tempdata.Columns.Add("Duración del ensayo", 130, HorizontalAlignment.Center);
                listView_tempdata.Columns.Add("Canon", 65, HorizontalAlignment.Center);
                listView_tempdata.Columns.Add("Temperatura de detección", 80, HorizontalAlignment.Center);
                listView_tempdata.Columns.Add("Temperatura ambiente", 80, HorizontalAlignment.Center);

                if (serial_flag == true)
                    button_connect.Text = "desconectar";
                else
                    button_connect.Text = "La conexión";
                label_date.Text = DateTime.Now.ToString("yyyy-MM-dd") + "Información sobre la temperatura";
                if (temp_status == 0)
                    label_status.Text = "normal";
                else
                    label_status.Text = "anomalías";
                label_tempformat.Text = "            Enhet:";
                if (temp_unit == 0)
                    label_tempformatmod.Text = "Celsius°C";
                else
                    label_tempformatmod.Text = "Fahrenheit°F";
                label_workmode.Text = "         Canon:";
                // Unlike the other languages, the last branch here is a plain else, so any
                // work_mode_flag other than 0 or 1 shows the count label.
                if (work_mode_flag == 0)
                    label_workmodemod.Text = "El cuerpo";
                else if (work_mode_flag == 1)
                    label_workmodemod.Text = "Los objetos";
                else
                    label_workmodemod.Text = "El conde";
                label_warning.Text = "La alarma";
                label2.Text = "superior";
                label6.Text = "inferior";
                label3.Text = "superior";
                label7.Text = "inferior";
                button_save.Text = "guardar";
                button_clear.Text = "vacíe";

                for (int i = 0; i < listView_tempdata.Items.Count; i++)
                {
                    string modestr = listView_tempdata.Items[i].SubItems[2].Text;

                    if (modestr.Equals("人体モード") || modestr.Equals("Body") ||
                                       modestr.Equals("体温模式") || modestr.Equals("El cuerpo"))
                        listView_tempdata.Items[i].SubItems[2].Text = "El cuerpo";
                    else if (modestr.Equals("物体モード") || modestr.Equals("Object") ||
                                            modestr.Equals("物体模式") || modestr.Equals("Los objetos"))
                        listView_tempdata.Items[i].SubItems[2].Text = "Los objetos";
                    else if (modestr.Equals("計数モード") || modestr.Equals("Count") ||
                                            modestr.Equals("计数模式") || modestr.Equals("El conde"))
                        listView_tempdata.Items[i].SubItems[2].Text = "El conde";
                }
            }
        }

        /// <summary>
        /// Switches the window to Japanese (display_language 3), including the culture-dependent
        /// long date in the title and conversion of each row's mode cell.
        /// </summary>
        private void button_japan_Click(object sender, EventArgs e)
        {
            if (display_language != 3)
            {
                display_language = 3;
                this.Text = "GP-100温度計 -store.example";
                listView_tempdata.Columns.Clear();
                listView_tempdata.Columns.Add("  番号", 65, HorizontalAlignment.Center);
                listView_tempdata.Columns.Add("測定時間", 130, HorizontalAlignment.Center);
                listView_tempdata.Columns.Add("モード", 80, HorizontalAlignment.Center);
                listView_tempdata.Columns.Add("測定温度", 80, HorizontalAlignment.Center);
                listView_tempdata.Columns.Add("環境温度", 80, HorizontalAlignment.Center);

                if (serial_flag == false)
                    button_connect.Text = "装置に取り付け";
                else
                    button_connect.Text = "装置をはずし";
                label_date.Text = " " + DateTime.Now.ToLongDateString() + "測定温度表";
                if (temp_status == 0)
                    label_status.Text = "  正常";
                else
                    label_status.Text = "  異常";
                label_tempformat.Text = "        温度単位:";
                if (temp_unit == 0)
                    label_tempformatmod.Text = "摂氏°C";
                else
                    label_tempformatmod.Text = "華氏°F";
                label_workmode.Text = "         モード:";
                if (work_mode_flag == 0)
                    label_workmodemod.Text = "人体モード";
                else if (work_mode_flag == 1)
                    label_workmodemod.Text = "物体モード";
                else if (work_mode_flag == 2)
                    label_workmodemod.Text = "計数モード";
                label_warning.Text = "警報";
                label2.Text = "上限";
                label6.Text = "下限";
                label3.Text = "上限";
                label7.Text = "下限";
                button_save.Text = "保存";
                button_clear.Text = "全部を削除";

                for (int i = 0; i < listView_tempdata.Items.Count; i++)
                {
                    string modestr = listView_tempdata.Items[i].SubItems[2].Text;

                    if (modestr.Equals("人体モード") || modestr.Equals("Body") || 
                                       modestr.Equals("体温模式") || modestr.Equals("El cuerpo"))
                        listView_tempdata.Items[i].SubItems[2].Text = "人体モード";
                    else if (modestr.Equals("物体モード") || modestr.Equals("Object") ||
                                            modestr.Equals("物体模式") || modestr.Equals("Los objetos"))
                        listView_tempdata.Items[i].SubItems[2].Text = "物体モード";
                    else if (modestr.Equals("計数モード") || modestr.Equals("Count") ||
                                            modestr.Equals("计数模式") || modestr.Equals("El conde"))
                        listView_tempdata.Items[i].SubItems[2].Text = "計数モード";
                }

            }
        }
    }
}
