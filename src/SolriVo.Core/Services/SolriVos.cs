/*
 * Static service locator: a dictionary built once with the class maps each service interface to
 * one shared instance, and GetService looks instances up by type. The WCF host is also kept in its
 * own field so InitializeServices can prepare it; its Port has to be set through GetService before
 * that call.
 */
using System;
using System.Collections.Generic;
using SolriVo.Core.Services.EspritApiFactory;
using SolriVo.Core.Services.LoggingService;
using SolriVo.Core.Services.WcfHostService;

namespace SolriVo.Core.Services
{
    public static class SolriVos
    {
        #region Constructor and fields

        private static readonly WcfHostService.WcfHostService WcfHost = new WcfHostService.WcfHostService();

        private static readonly Dictionary<Type, object> Services = new Dictionary<Type, object>
        {
            { typeof(ILoggingService), new LoggingService.LoggingService() },
            { typeof(IEspritApiFactory), new EspritApiFactory.EspritApiFactory() },
            { typeof(IWcfHostService), WcfHost }
        };

        #endregion

        #region Public methods

        public static T GetService<T>()
        {
            // The type argument must be one of the three registered interfaces, otherwise the
            // dictionary indexer throws KeyNotFoundException.
            return (T)Services[typeof(T)];
        }

        public static void InitializeServices()
        {
            WcfHost.Initialize();
        }

        #endregion
    }
}
