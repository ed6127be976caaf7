/*
 * Float helpers: Trim rounds a value to a number of decimals, and GetRawFloat reinterprets an
 * int's bits as a float through two fields overlaid at offset 0.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout (LayoutKind.Explicit, Pack = 4)]
public struct FloatTrimmer
{
    [FieldOffset (0)]
    int intValue;
    [FieldOffset (0)]
    float floatValue;

    public static float Trim (float value, int maxDecimals)
    {
        return (float)Math.Round(value,maxDecimals);
    }

    public static float GetRawFloat (int value)
    {
        var f = new FloatTrimmer { intValue = value };
        return f.floatValue;
    }
}
