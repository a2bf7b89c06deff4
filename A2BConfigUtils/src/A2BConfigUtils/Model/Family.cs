/*
 * A flag set of device family kinds whose values combine with bitwise OR.
 */
using System;

namespace A2BConfigUtils.Model
{
    [Flags]
    public enum Family {
        Ad241xM = 1, 
        Ad241xS = 2, 
        Ad242xM = 4, 
        Ad242xS = 8,
        /// <summary>
        /// None uses its own bit rather than zero.
        /// </summary>
        None = 16
    };
}
