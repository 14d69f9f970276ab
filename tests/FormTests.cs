using System;
using System.Drawing;
using System.Windows.Forms;
using forehead;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormTests
{
    static Form1 Open()
    {
        var form = new Form1();
        form.Show();
        Application.DoEvents();
        return form;
    }

    static T Find<T>(Form1 form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    [Fact]
    public void Reading_is_shown_and_appended()
    {
        var form = Open();
        form.AddData(new byte[] { 0xFE, 0x01, 0x01, 0x6D, 0x00, 0xFA });
        Application.DoEvents();
        Assert.Equal("36.5°C", Find<Label>(form, "label_tempdata").Text);
        Assert.Equal("  正常", Find<Label>(form, "label_status").Text);
        Assert.Equal(Color.Lime, Find<Panel>(form, "panel_tempdata").BackColor);
        Assert.Equal(Color.Lime, Find<Panel>(form, "panel_tempstatus").BackColor);
        var row = Find<ListView>(form, "listView_tempdata").Items[0];
        Assert.Equal(new[] { "1", "体温模式", "36.5°C", "25.0°C" },
            new[] { row.SubItems[0].Text, row.SubItems[2].Text, row.SubItems[3].Text, row.SubItems[4].Text });
    }
}
