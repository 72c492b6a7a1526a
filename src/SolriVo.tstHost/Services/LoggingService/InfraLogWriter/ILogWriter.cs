/*
 * Contract for a disposable sink taking message, originator, severity and category.
 */
using System;

namespace SolriVo.tstHost.Services.LoggingService.InfraLogWriter
{
    public interface ILogWriter : IDisposable
    {
        void Write(string message, string originator, Severity severity, Category category);
    }
}
