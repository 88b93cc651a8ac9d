/*
 * Groups four unsigned 32-bit fields, A to D, into one mutable value type.
 */
using System;

internal struct ABCDStruct
{
    public UInt32 A;
    public UInt32 B;
    public UInt32 C;
    public UInt32 D;
}
