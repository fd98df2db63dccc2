/*
 * Runs the motorist integration as a hosted service of the generic host. The constructor builds an
 * IntegracaoMotoristasApplication from the bound AppSettings and the injected logger. StartAsync
 * logs a start line and starts that application. StopAsync logs an end line, waits one second and
 * then stops it. Both methods return an already completed task, so the host waits on neither of
 * them.
 */
using Dalnolia.Services.Integracao.Motorista.Console.Application;
using Dalnolia.Services.Integracao.Motorista.Console.Infrastructure;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Threading;
using System.Threading.Tasks;
using static System.Console;

namespace Dalnolia.Services.Integracao.Motorista.Console.Domain
{
    public class IntegracaoMotoristasService : IHostedService
    {
        private IntegracaoMotoristasApplication threadSistema;

        public IntegracaoMotoristasService(IOptions<AppSettings> configuration, ILogger<IntegracaoMotoristasService> logger)
        {
            // IOptions<T>.Value is computed once and cached, so this instance keeps the settings
            // it read here even if appSettings.json is reloaded later.
            threadSistema = new IntegracaoMotoristasApplication(logger, configuration.Value);
        }

        public Task StartAsync(CancellationToken cancellationToken)
        {
            threadSistema.logger.WriteToLog("Inicio Aplicação");
            threadSistema.Start();
            WriteLine("Application started. Press Ctrl+C to shut down.");
            return Task.CompletedTask;
        }

        public Task StopAsync(CancellationToken cancellationToken)
        {
            threadSistema.logger.WriteToLog("Fim Aplicação");
            System.Threading.Thread.Sleep(1000);
            threadSistema.Stop();
            WriteLine("Application stop.");
            WriteLine("Fim Aplicação");
            return Task.CompletedTask;
        }
    }
}
