/*
 * Builds and runs a generic host. Configuration comes from appSettings.json in the current
 * directory and then from environment variables. The appSettings section is bound to AppSettings,
 * and IntegracaoMotoristasService is registered as the hosted service. Logging reads the Logging
 * section and adds a GELF provider. RunConsoleAsync runs until Ctrl+C or a termination signal, and
 * then calls the service's StopAsync.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Configuration;
using System.IO;
using Microsoft.Extensions.DependencyInjection;
using System;
using Dalnolia.Services.Integracao.Motorista.Console.Domain;
using Dalnolia.Services.Integracao.Motorista.Console.Infrastructure;
using Microsoft.Extensions.Logging;
using Gelf.Extensions.Logging;

namespace Dalnolia.Services.Integracao.Motoristas
{
    class Program
    {
        static void Main(string[] args)
        {
            // Blocks Main on the host's task, so the process lives until the host shuts down.
            MainAsync().GetAwaiter().GetResult();
        }

        static async Task MainAsync()
        {
            await new HostBuilder()
                .ConfigureAppConfiguration((hostingContext, config) =>
                {
                    config.SetBasePath(Directory.GetCurrentDirectory());
                    // A missing file is not an error; the AppSettings properties then keep their
                    // defaults unless environment variables provide values.
                    config.AddJsonFile("appSettings.json", optional: true, reloadOnChange: true);
                    // Added after the JSON file, so environment variables override JSON keys with
                    // the same name.
                    config.AddEnvironmentVariables();
                })
                .ConfigureServices((hostContext, services) =>
                {
                    services.AddHostedService<IntegracaoMotoristasService>();
                    services.AddOptions().Configure<AppSettings>(hostContext.Configuration.GetSection("appSettings"));

                })

                .ConfigureLogging((context, builder) =>
                {
                    builder.AddConfiguration(context.Configuration.GetSection("Logging"));
                    builder.AddGelf();
                })

                .RunConsoleAsync();
        }
    }
}
