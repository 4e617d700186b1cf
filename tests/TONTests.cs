/*
 * Exercises the on-delay timer by setting IN and PT, stepping it with __TON against the shared
 * millisecond clock, and checking Q and ET, including the reset done by __coldstart.
 */
using System.Threading;
using Xunit;

public class TONTests
{
    [Fact]
    public void OnDelayTiming ()
    {
        TON t = new TON();
        t.__coldstart();
        t.PT = 500;
        t.IN = true;
        t.__TON();
        t.__TON();
        Assert.False(t.Q);
        Assert.InRange(t.ET, 0, 499);
        // Sleeping 700 ms overshoots the 500 ms preset, so ET is expected to hold at PT.
        Thread.Sleep(700);
        t.__TON();
        Assert.True(t.Q);
        Assert.Equal(500, t.ET);
        t.IN = false;
        t.__TON();
        Assert.False(t.Q);
        Assert.Equal(0, t.ET);
    }

    [Fact]
    public void ColdStart ()
    {
        TON t = new TON();
        t.__coldstart();
        t.IN = true;
        t.__TON();
        t.__TON();
        Assert.True(t.Q);
        t.__coldstart();
        Assert.False(t.IN);
        Assert.Equal(0, t.PT);
        Assert.False(t.Q);
        Assert.Equal(0, t.ET);
        t.IN = true;
        // With PT at 0, one step after IN rises still leaves Q false; the earlier block needed two
        // steps.
        t.__TON();
        Assert.False(t.Q);
        Assert.Equal(0, t.ET);
    }
}
