/*
 * Drives the main window of the temperature reader through its real controls, checking how
 * incoming frames, limits, languages, saving, clearing and the port button behave. Each test opens
 * a fresh window, hands it byte frames through AddData, and reads back labels, panel colours and
 * table rows found by control name. Events that would need real input are raised through the
 * controls' protected On methods by reflection. Modal dialogs are answered by a timer that polls
 * the open forms while the click blocks. The tests share Application state, so parallel runs are
 * switched off.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using forehead;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormTests
{
    /// <summary>
    /// Shows the window and pumps pending messages once, so Load and the first layout have run
    /// before a test touches the controls.
    /// </summary>
    static Form1 Open()
    {
        var form = new Form1();
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Searches nested containers too; a missing name throws when the empty result is indexed
    /// rather than returning null.
    /// </summary>
    internal static T Find<T>(Form1 form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    /// <summary>
    /// Pumping messages after handing over the bytes lets any work the form posts back to its UI
    /// thread finish before the assertions read the controls.
    /// </summary>
    static void Feed(Form1 form, params byte[] data)
    {
        form.AddData(data);
        Application.DoEvents();
    }

    /// <summary>
    /// Builds one six-byte frame: a 0xFE header, the mode byte, then the reading and the ambient
    /// value as big-endian tenths of a degree. Example: test 365 gives 0x01, 0x6D, shown as 36.5,
    /// and the default ambient 250 gives 0x00, 0xFA, shown as 25.0.
    /// </summary>
    static byte[] Frame(byte mode, int test, int environment = 250)
    {
        return new byte[] { 0xFE, mode, (byte)(test >> 8), (byte)test, (byte)(environment >> 8), (byte)environment };
    }

    /// <summary>Raises a control's event through its protected On… method, as the control itself does.</summary>
    static void Raise(Control control, string name, EventArgs e)
    {
        // Looks the method up by the exact argument type, so a KeyPressEventArgs reaches
        // OnKeyPress and the form's handlers receive this same object, letting callers read
        // Handled afterwards.
        control.GetType().GetMethod("On" + name, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
            .Invoke(control, new object[] { e });
    }

    /// <summary>Clicks, and lets a timer handle the modal form that the click opens.</summary>
    static void ClickAndAnswer(Button button, Func<Form, bool> answer)
    {
        // The click below blocks inside the modal form's own message loop, and this Windows Forms
        // timer still ticks there because it runs on the same thread.
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // Copies the open-form list first because answering can close a form; the main window
            // is skipped, and polling goes on until the callback reports it handled a form.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                if (!(open is Form1) && answer(open))
                    timer.Stop();
        };
        timer.Start();
        button.PerformClick();
        // Stops the timer also when the click opened no modal form, so it cannot answer some later
        // dialog.
        timer.Stop();
    }

    /// <summary>Clicks and returns the text of the message box that the click shows, or null.</summary>
    static string ClickForMessage(Button button)
    {
        string text = null;
        ClickAndAnswer(button, box =>
        {
            // Recognises the message box by a private field holding its text; other forms make the
            // callback return false so the timer keeps polling.
            var field = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (field == null) return false;
            text = (string)field.GetValue(box);
            // Pressing the box's first button closes it and lets the blocked click return.
            box.Controls.OfType<Button>().First().PerformClick();
            return true;
        });
        return text;
    }

    static void AssertPanels(Form1 form, Color color)
    {
        Assert.Equal(color, Find<Panel>(form, "panel_tempdata").BackColor);
        Assert.Equal(color, Find<Panel>(form, "panel_tempstatus").BackColor);
    }

    static string[] LastRow(Form1 form)
    {
        // Sub-items are, in order, row number, time, mode, reading and ambient value.
        var items = Find<ListView>(form, "listView_tempdata").Items;
        return items[items.Count - 1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
    }

    [Fact]
    public void Reading_is_shown_and_appended()
    {
        var form = Open();
        Feed(form, Frame(0x01, 365));
        Assert.Equal("36.5°C", Find<Label>(form, "label_tempdata").Text);
        Assert.Equal("  正常", Find<Label>(form, "label_status").Text);
        AssertPanels(form, Color.Lime);
        var row = LastRow(form);
        // The time column is left out because it depends on when the test runs.
        Assert.Equal(new[] { "1", "体温模式", "36.5°C", "25.0°C" }, new[] { row[0], row[2], row[3], row[4] });
    }

    [Fact]
    public void Body_readings_are_judged_against_the_limits_of_their_unit()
    {
        var form = Open();
        var value = Find<Label>(form, "label_tempdata");
        var status = Find<Label>(form, "label_status");

        // At the default upper limit 37.3 the reading already turns red, so the limit itself
        // counts as too high; 35.5 sits on the lower limit and turns orange.
        Feed(form, Frame(0x01, 373));
        AssertPanels(form, Color.Red);
        Assert.Equal("  异常", status.Text);
        Feed(form, Frame(0x01, 355));
        AssertPanels(form, Color.DarkOrange);
        Assert.Equal("  异常", status.Text);
        // 43.0 is past the display range: the label shows HI and the row records no reading.
        Feed(form, Frame(0x01, 430));
        Assert.Equal("   HI", value.Text);
        Assert.Equal("---", LastRow(form)[3]);

        // Mode 0x02 switches to the Fahrenheit limits 99.1 and 95.9, and 98.0 lies between them.
        Feed(form, Frame(0x02, 980));
        AssertPanels(form, Color.Lime);
        Assert.Equal("98.0°F", value.Text);
        Assert.Equal("华氏度°F", Find<Label>(form, "label_tempformatmod").Text);
        Feed(form, Frame(0x02, 991));
        AssertPanels(form, Color.Red);
        Feed(form, Frame(0x02, 959));
        AssertPanels(form, Color.DarkOrange);
        // 109.3 is still shown while 109.4 already reads HI, which places the Fahrenheit display
        // ceiling between the two.
        Feed(form, Frame(0x02, 1093));
        Assert.Equal("109.3°F", value.Text);
        Feed(form, Frame(0x02, 1094));
        Assert.Equal("   HI", value.Text);
        Assert.Equal("---", LastRow(form)[3]);
    }

    [Fact]
    public void Object_and_count_modes_never_alarm()
    {
        var form = Open();
        Feed(form, Frame(0x03, 500));
        AssertPanels(form, Color.Lime);
        Assert.Equal(new[] { "物体模式", "50.0°C" }, LastRow(form).Skip(2).Take(2));
        Feed(form, Frame(0x04, 1200));
        AssertPanels(form, Color.Lime);
        Assert.Equal("120.0°F", Find<Label>(form, "label_tempdata").Text);
        Assert.Equal(new[] { "物体模式", "120.0°F" }, LastRow(form).Skip(2).Take(2));

        // Count mode with ambient 0: the test expects 123 shown as 12 and a blank ambient column,
        // while the unit label keeps the Fahrenheit of the previous frame.
        Feed(form, Frame(0x05, 123, 0));
        Assert.Equal(new[] { "计数模式", "12", "   " }, LastRow(form).Skip(2));
        Assert.Equal("计数模式", Find<Label>(form, "label_workmodemod").Text);
        Assert.Equal("华氏度°F", Find<Label>(form, "label_tempformatmod").Text);
    }

    [Fact]
    public void Frames_are_reassembled_and_noise_is_skipped()
    {
        var form = Open();
        var items = Find<ListView>(form, "listView_tempdata").Items;
        var frame = Frame(0x01, 365);
        // Three bytes are only part of a frame, so no row appears until the rest arrives together
        // with a second whole frame.
        Feed(form, frame.Take(3).ToArray());
        Assert.Empty(items);
        Feed(form, frame.Skip(3).Concat(frame).ToArray());
        Assert.Equal(2, items.Count);

        // A stray byte and a header followed by the unknown mode 0x09 add no row; the valid frame
        // after them still does.
        Feed(form, new byte[] { 0x12, 0xFE, 0x09 }.Concat(Frame(0x01, 366)).ToArray());
        Assert.Equal(3, items.Count);
        Assert.Equal("36.6°C", LastRow(form)[3]);
    }

    [Fact]
    public void Enter_commits_a_limit_that_the_next_reading_obeys()
    {
        var form = Open();
        var box = Find<TextBox>(form, "textBox_warn");
        box.Text = "36.0";
        // A carriage return commits the typed limit, and a reading equal to the new upper limit of
        // 36.0 then alarms.
        Raise(box, "KeyPress", new KeyPressEventArgs('\r'));
        Feed(form, Frame(0x01, 360));
        AssertPanels(form, Color.Red);
    }

    [Fact]
    public void Limit_boxes_filter_reread_and_tidy_their_text()
    {
        var form = Open();
        var boxes = new[]
        {
            Tuple.Create("textBox_warn", "degrees_upwarn", 37.3f),
            Tuple.Create("textBox_lowwarn", "degrees_downwarn", 35.5f),
            Tuple.Create("textBox_warnfaup", "fa_upwarn", 99.1f),
            Tuple.Create("textBox_warnfadown", "fa_downwarn", 95.9f),
        };
        // Each box is tied to a public float field and that field's default; the same input rules
        // are checked for all four.
        foreach (var b in boxes)
        {
            var box = Find<TextBox>(form, b.Item1);
            var limit = typeof(Form1).GetField(b.Item2);

            box.Text = "12.5";
            Raise(box, "KeyPress", new KeyPressEventArgs('\r'));
            Assert.Equal(12.5f, limit.GetValue(form));
            box.Text = "40.5";
            // A key release also commits text that parses.
            Raise(box, "KeyUp", new KeyEventArgs(Keys.D5));
            Assert.Equal(40.5f, limit.GetValue(form));
            // Text that does not parse puts the limit back to its default instead of keeping the
            // last committed value.
            box.Text = "40..";
            Raise(box, "KeyUp", new KeyEventArgs(Keys.OemPeriod));
            Assert.Equal(b.Item3, limit.GetValue(form));

            // Leaving the box tidies its text: empty becomes 0 and a trailing point gains a zero
            // digit.
            box.Text = "";
            Raise(box, "Leave", EventArgs.Empty);
            Assert.Equal("0", box.Text);
            box.Text = "37.";
            Raise(box, "Leave", EventArgs.Empty);
            Assert.Equal("37.0", box.Text);

            // Each pair is the current text and a typed key: a leading point and a letter are
            // refused by setting Handled, while a digit and a point after a digit pass.
            var keys = new[] { Tuple.Create("", '.'), Tuple.Create("", '3'), Tuple.Create("3", '.'), Tuple.Create("3", 'a') };
            var refused = keys.Select(k =>
            {
                box.Text = k.Item1;
                var e = new KeyPressEventArgs(k.Item2);
                Raise(box, "KeyPress", e);
                return e.Handled;
            });
            Assert.Equal(new[] { true, false, false, true }, refused.ToArray());
        }
    }

    [Fact]
    public void Only_the_limits_of_the_active_unit_are_enabled()
    {
        var form = Open();
        var celsius = new[] { "textBox_warn", "textBox_lowwarn" }.Select(n => Find<TextBox>(form, n)).ToArray();
        var fahrenheit = new[] { "textBox_warnfaup", "textBox_warnfadown" }.Select(n => Find<TextBox>(form, n)).ToArray();
        // Odd modes are Celsius and even ones Fahrenheit; only the two boxes of the active unit
        // accept input.
        foreach (byte mode in new byte[] { 0x01, 0x02, 0x03, 0x04 })
        {
            Feed(form, Frame(mode, 365));
            bool inCelsius = mode % 2 == 1;
            Assert.All(celsius, t => Assert.Equal(inCelsius, t.Enabled));
            Assert.All(fahrenheit, t => Assert.Equal(!inCelsius, t.Enabled));
        }
    }

    [Fact]
    public void Languages_relabel_the_window_and_the_rows()
    {
        var form = Open();
        // Rows in all three modes, so each language's mode names can be checked in the table.
        Feed(form, Frame(0x01, 365));
        Feed(form, Frame(0x03, 365));
        Feed(form, Frame(0x05, 1));
        var list = Find<ListView>(form, "listView_tempdata");
        var connect = Find<Button>(form, "button_connect");
        // button, title, connect, disconnect, first column, the three modes
        var languages = new[]
        {
            new[] { "button_english", "GP-100 Thermometer -store.example", "Connect", "Disconnect", "  NO.", "Body", "Object", "Count" },
            new[] { "button_Spanish", "GP-100 Termómetro -store.example", "La conexión", "desconectar", "  NO.", "El cuerpo", "Los objetos", "El conde" },
            new[] { "button_japan", "GP-100温度計 -store.example", "装置に取り付け", "装置をはずし", "  番号", "人体モード", "物体モード", "計数モード" },
            new[] { "button_chinese", "GP-100红外测温仪 -store.example", "连接设备", "断开设备", "  序号", "体温模式", "物体模式", "计数模式" },
        };
        foreach (bool connected in new[] { false, true })
        {
            // The flag is set directly, so no port is needed; the connect button's text follows it
            // in every language.
            form.serial_flag = connected;
            foreach (var l in languages)
            {
                var button = Find<Button>(form, l[0]);
                button.PerformClick();
                Assert.Equal(l[1], form.Text);
                Assert.Equal(connected ? l[3] : l[2], connect.Text);
                // Relabelling leaves exactly the five columns in place.
                Assert.Equal(5, list.Columns.Count);
                Assert.Equal(l[4], list.Columns[0].Text);
                Assert.Equal(l.Skip(5), list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));

                // A second click on the active language changes nothing, shown by the title
                // written here staying as it is.
                form.Text = "unchanged";
                button.PerformClick();
                Assert.Equal("unchanged", form.Text);
            }
        }
    }

    [Fact]
    public void Save_writes_the_header_and_one_line_a_row()
    {
        var form = Open();
        Feed(form, Frame(0x01, 365));
        Feed(form, Frame(0x03, 500));
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        ClickAndAnswer(Find<Button>(form, "button_save"), dialog =>
        {
            // The save dialog's file name box is the empty combo box among its controls and their
            // children; until it exists the callback returns false and the timer tries again.
            var all = dialog.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).ToArray();
            var name = all.FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.Text == "");
            if (name == null) return false;
            name.Text = path;
            all.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            return true;
        });
        // One header line plus one line for each of the two rows.
        var lines = File.ReadAllLines(path);
        File.Delete(path);
        Assert.Equal(3, lines.Length);
        // Header cells are separated by runs of eleven spaces and row cells by eight.
        Assert.Equal(new[] { "  序号", "检测时间", "工作模式", "检测温度", "环境温度" },
            lines[0].Split(new[] { "           " }, StringSplitOptions.RemoveEmptyEntries));
        Assert.StartsWith("1        ", lines[1]);
        Assert.Contains("        体温模式        36.5°C        25.0°C        ", lines[1]);
        Assert.Contains("        物体模式        50.0°C        25.0°C        ", lines[2]);
    }

    [Fact]
    public void Clear_empties_the_table_and_restarts_the_numbering()
    {
        var form = Open();
        Feed(form, Frame(0x01, 365));
        Feed(form, Frame(0x01, 365));
        // Clearing also resets the running row number, so the next reading is numbered 1 again.
        Find<Button>(form, "button_clear").PerformClick();
        Assert.Empty(Find<ListView>(form, "listView_tempdata").Items);
        Feed(form, Frame(0x01, 365));
        Assert.Equal("1", LastRow(form)[0]);
    }

    [Fact]
    public void Port_list_is_refilled_on_drop_down()
    {
        var form = Open();
        var combo = Find<ComboBox>(form, "comboBox_com");
        // A name added here must vanish, showing the list is replaced rather than appended to.
        combo.Items.Add("COM_stale");
        Raise(combo, "DropDown", EventArgs.Empty);
        Assert.Equal(SerialPort.GetPortNames(), combo.Items.Cast<string>());
    }

    [Fact]
    public void Connect_opens_the_port_or_says_why_not()
    {
        var form = Open();
        var combo = Find<ComboBox>(form, "comboBox_com");
        var connect = Find<Button>(form, "button_connect");

        // With no port name the click only shows a message, in the default Chinese text, and
        // leaves the flag false.
        combo.Text = "";
        Assert.Equal("串口名为空", ClickForMessage(connect));
        Assert.False(form.serial_flag);

        // After switching to English, a port that cannot be opened gives the English message and
        // the button keeps its connect text.
        Find<Button>(form, "button_english").PerformClick();
        combo.Text = "/dev/no_such_port";
        Assert.Equal("The serial port has been occupied", ClickForMessage(connect));
        Assert.False(form.serial_flag);
        Assert.Equal("Connect", connect.Text);

        // Opening a port that exists swaps the button text, locks the port list and uses 9600
        // baud; a second click closes it and unlocks the list.
        combo.Text = "/dev/ttyS0";
        Assert.Null(ClickForMessage(connect));
        Assert.Equal("Disconnect", connect.Text);
        Assert.False(combo.Enabled);
        Assert.True(form.Serial.IsOpen);
        Assert.Equal(9600, form.Serial.BaudRate);

        connect.PerformClick();
        Assert.Equal("Connect", connect.Text);
        Assert.True(combo.Enabled);
        Assert.False(form.Serial.IsOpen);
    }
}
