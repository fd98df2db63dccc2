// Stand-in for the NuGet package Gelf.Extensions.Logging, which the package registry here does not serve.
// Only what Program.cs calls: AddGelf() registers a logger provider that sends each log entry as a
// GELF 1.1 JSON message in one UDP datagram to Logging:GELF:Host and Logging:GELF:Port (12201 by default).
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Configuration;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;

namespace Gelf.Extensions.Logging
{
    public static class GelfLoggerExtensions
    {
        public static ILoggingBuilder AddGelf(this ILoggingBuilder builder)
        {
            builder.AddConfiguration();
            builder.Services.TryAddEnumerable(ServiceDescriptor.Singleton<ILoggerProvider, GelfLoggerProvider>());
            LoggerProviderOptions.RegisterProviderOptions<GelfLoggerOptions, GelfLoggerProvider>(builder.Services);
            return builder;
        }
    }

    public class GelfLoggerOptions
    {
        public string Host { get; set; }
        public int Port { get; set; } = 12201;
    }

    [ProviderAlias("GELF")]
    public class GelfLoggerProvider : ILoggerProvider
    {
        private readonly GelfLoggerOptions options;
        private readonly UdpClient udpClient = new UdpClient();

        public GelfLoggerProvider(IOptions<GelfLoggerOptions> options)
        {
            this.options = options.Value;
        }

        public ILogger CreateLogger(string categoryName)
        {
            return new GelfLogger(this, categoryName);
        }

        internal void Send(string category, LogLevel logLevel, string message)
        {
            if (string.IsNullOrEmpty(options.Host))
            {
                return;
            }
            var gelf = new Dictionary<string, object>
            {
                ["version"] = "1.1",
                ["host"] = Environment.MachineName,
                ["short_message"] = message,
                ["timestamp"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000.0,
                ["level"] = SyslogSeverity(logLevel),
                ["_category"] = category
            };
            byte[] datagram = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(gelf));
            // The stub sends the whole JSON, uncompressed, in one datagram. The real package can
            // compress UDP payloads and splits large messages into GELF chunks, so a payload above
            // the UDP size limit, such as long exception text, makes Send throw here.
            udpClient.Send(datagram, datagram.Length, options.Host, options.Port);
        }

        private static int SyslogSeverity(LogLevel logLevel)
        {
            switch (logLevel)
            {
                case LogLevel.Critical: return 2;
                case LogLevel.Error: return 3;
                case LogLevel.Warning: return 4;
                case LogLevel.Information: return 6;
                default: return 7;
            }
        }

        public void Dispose()
        {
            udpClient.Dispose();
        }
    }

    internal class GelfLogger : ILogger
    {
        private readonly GelfLoggerProvider provider;
        private readonly string category;

        public GelfLogger(GelfLoggerProvider provider, string category)
        {
            this.provider = provider;
            this.category = category;
        }

        /// <summary>
        /// Scopes are dropped: this stub returns null, whereas the real package's logger keeps
        /// scope state and adds it to each message as extra fields.
        /// </summary>
        public IDisposable BeginScope<TState>(TState state) => null;

        public bool IsEnabled(LogLevel logLevel) => logLevel != LogLevel.None;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            if (IsEnabled(logLevel))
            {
                string message = formatter(state, exception);
                provider.Send(category, logLevel, exception == null ? message : message + Environment.NewLine + exception);
            }
        }
    }
}
