using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Dalnolia.Services.Integracao.Motorista.Console.Infrastructure
{
    public class Logger
    {
        private ILogger<Dalnolia.Services.Integracao.Motorista.Console.Domain.IntegracaoMotoristasService> logger;
        public Logger(Microsoft.Extensions.Logging.ILogger<Dalnolia.Services.Integracao.Motorista.Console.Domain.IntegracaoMotoristasService> logger)
        {
            this.logger = logger;
        }

        private bool emExecucao = false;
        private List<string> filaLog = new List<string>();
        private Object travaListaLog = new Object();
        public void WriteToLog(string log)
        {
            if (!emExecucao)
            {
                new Thread(new ThreadStart(this.processaLog)).Start();
                lock (travaListaLog)
                {
                    filaLog.Add(System.DateTime.Now + $" ===> Inicio do log");
                }

            }
            lock (travaListaLog)
            {
                filaLog.Add(System.DateTime.Now + $" {log}");
            }
        }

        public void Stop()
        {
            emExecucao = false;
        }

        private void processaLog()
        {
            emExecucao = true;

            while (emExecucao)
            {
                while (filaLog.Count > 0 && emExecucao)
                {
                    String nomeArquivoLog = $"log-{System.DateTime.Now.ToString("yyyyMMdd")}.txt";

                    if (!File.Exists(nomeArquivoLog))
                    {
                        using (StreamWriter sw = File.CreateText(nomeArquivoLog))
                        {
                            sw.WriteLine(System.DateTime.Now + " ==== Criar arquivo de log ====");
                        }
                    }
                    using (StreamWriter sw = File.AppendText(nomeArquivoLog))
                    {
                      sw.WriteLine(System.DateTime.Now + " - " + filaLog[0]);
                    }
                    logger.LogInformation(filaLog[0]);
                    
                    lock (travaListaLog)
                    {
                        filaLog.RemoveAt(0);
                    }
                }
                Thread.Sleep(300);
            }
        }
    }
}
