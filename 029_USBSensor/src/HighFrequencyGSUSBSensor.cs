/*
 * Declares a generic delegate type for methods taking two arguments and returning a result.
 */
using System;

namespace USBSensor
{
    /// <summary>
    /// Inside USBSensor, unqualified Func&lt;T1, T2, TResult&gt; resolves to this delegate rather
    /// than System.Func.
    /// </summary>
    public delegate TResult Func<T1, T2, TResult>(T1 arg1, T2 arg2);
}
