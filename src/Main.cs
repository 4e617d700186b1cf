using System;

public class Main
{
    // The shared clock, in ms, advancing by itself.
    public static int __timer
    {
        get { return Environment.TickCount; }
    }
}
