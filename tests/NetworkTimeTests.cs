/*
 * Checks that getWebTime returns Unix seconds from the time server at ntp_server, within five
 * seconds of the clock, and zero when that address never replies.
 */
using System;
using forehead;
using Xunit;

public class NetworkTimeTests
{
    [Fact]
    public void Local_server_gives_the_time_and_silence_gives_zero()
    {
        var form = new Form1();
        form.ntp_server = "127.0.0.1";
        long now = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
        Assert.InRange(form.getWebTime(), now - 5, now + 5);

        form.ntp_server = "127.0.0.2";
        Assert.Equal(0, form.getWebTime());
    }
}
