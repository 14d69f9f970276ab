/*
 * Runs the program's entry point and, from a timer, records the first new visible main window's
 * title, date, column headers and limit boxes before disposing it, which ends the message loop so
 * Main returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using forehead;
using Xunit;

public class StartTests
{
    [Fact]
    public void Main_opens_the_main_window()
    {
        string[] seen = null;
        var before = Application.OpenForms.OfType<Form1>().ToArray();
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            // Windows left over from other tests are excluded, so only the one Main created is
            // read.
            var form = Application.OpenForms.OfType<Form1>().FirstOrDefault(f => f.Visible && !before.Contains(f));
            if (form == null) return;
            timer.Stop();
            seen = new[] { form.Text, FormTests.Find<Label>(form, "label_date").Text }
                .Concat(FormTests.Find<ListView>(form, "listView_tempdata").Columns.Cast<ColumnHeader>().Select(c => c.Text))
                .Concat(new[] { "textBox_warn", "textBox_lowwarn", "textBox_warnfaup", "textBox_warnfadown" }
                    .Select(n => FormTests.Find<TextBox>(form, n).Text)).ToArray();
            form.Dispose();
        };
        timer.Start();
        typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
        Assert.Equal("GP-100红外测温仪 -store.example", seen[0]);
        // The date label starts with a space, then today's long date in the current culture.
        Assert.Equal(" " + DateTime.Now.ToLongDateString() + "温度采集信息表", seen[1]);
        // Default limits follow the headers: Celsius upper and lower, then Fahrenheit upper and
        // lower.
        Assert.Equal(new[] { "  序号", "检测时间", "工作模式", "检测温度", "环境温度", "37.3", "35.5", "99.1", "95.9" }, seen.Skip(2));
    }
}
