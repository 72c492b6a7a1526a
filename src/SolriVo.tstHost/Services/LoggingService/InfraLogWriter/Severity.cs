/*
 * Each value is a distinct power of two, so severities can be OR-combined into masks.
 */
using System;

namespace SolriVo.tstHost.Services.LoggingService.InfraLogWriter
{
    [Flags]
    public enum Severity
    {
        Informational = 1,
        Warning       = 2,
        Error         = 4,
        Fatal         = 8
    };
}
