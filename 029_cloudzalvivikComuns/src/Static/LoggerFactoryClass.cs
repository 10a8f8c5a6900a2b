/*
 * Holds one process-wide logger factory, created once when the class is first used, whose loggers
 * write to the console.
 */
using Microsoft.Extensions.Logging;

namespace cloud.zalvivik.comuns.Static
{
    public static class LoggerFactoryClass
    {
        public static readonly ILoggerFactory LoggerFactoryInstance = LoggerFactory.Create(builder =>
        {
            builder.AddConsole();
        });
    }
}
