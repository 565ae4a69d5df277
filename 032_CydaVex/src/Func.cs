using System;

namespace CydaVex
{
    /// <summary>
    /// Inside CydaVex, an unqualified two-argument Func binds to this delegate, not System.Func.
    /// </summary>
    public delegate TResult Func<T1, T2, TResult>(T1 arg1, T2 arg2);
}
