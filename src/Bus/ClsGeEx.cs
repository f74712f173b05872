/*
 * Exception raised by the validation helpers for rejected property values.
 */
using System;

namespace WinFenreRix.Bus
{
    public class ClsGeEx:Exception
    {
        public ClsGeEx() { }
        public ClsGeEx(string message) : base(message) { }
    }
}
