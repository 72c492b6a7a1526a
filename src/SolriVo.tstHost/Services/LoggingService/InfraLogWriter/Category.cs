/*
 * Defines bit-flag categories attached to every log write, so a single entry can carry several
 * kinds combined with bitwise OR.
 */
using System;

namespace SolriVo.tstHost.Services.LoggingService.InfraLogWriter
{
    [Flags]
    public enum Category : uint
    {
        StateChange    = 0x00000001,
        Parameter      = 0x00000002,
        MethodInvocation = 0x00000004,
        Synchronization = 0x00000010,
        Notification   = 0x00000020,
        Startup        = 0x00000080,
        Configuration  = 0x00000100,
        Communication  = 0x00000200,
        Hardware       = 0x00000400,
        InternalError  = 0x00001000,
        DecisionPoint  = 0x00002000,
        Service        = 0x00200000,
        Developer1     = 0x01000000,
        Developer2     = 0x02000000,
        Developer3     = 0x04000000,
        Developer4     = 0x08000000,
        Developer5     = 0x10000000,
        Developer6     = 0x20000000,
        Developer7     = 0x40000000,
        Developer8     = 0x80000000,
        /// <summary>
        /// 0xFF0FFFFF sets the low twenty bits and the top eight developer bits, leaving bits 20 to
        /// 23 clear.
        /// </summary>
        All            = 0xFF0FFFFF
    }
}
