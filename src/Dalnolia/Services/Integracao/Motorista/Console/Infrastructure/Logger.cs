/*
 * Queues log lines in memory and writes them from one background thread to a daily text file and
 * to the injected ILogger. The first WriteToLog starts the writer thread and queues a start
 * marker; later calls only append to the queue under the lock. Stop clears the running flag and
 * joins the thread, which keeps draining until the queue is empty.
 */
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
        private Thread escritor;
        public void WriteToLog(string log)
        {
            lock (travaListaLog)
            {
                // The flag is checked and set inside the lock, so concurrent first calls start
                // only one writer thread; a write after Stop starts a new one.
                if (!emExecucao)
                {
                    emExecucao = true;
                    escritor = new Thread(new ThreadStart(this.processaLog));
                    escritor.Start();
                    // The marker and the caller's line are both added inside the lock, so the
                    // marker always precedes that line in the queue.
                    filaLog.Add(System.DateTime.Now + $" ===> Inicio do log");
                }
                filaLog.Add(System.DateTime.Now + $" {log}");
            }
        }

        public void Stop()
        {
            emExecucao = false;
            // Join returns only once the loop sees the flag cleared and the queue empty; if
            // nothing was ever logged, escritor is null and Stop returns at once.
            escritor?.Join();
        }

        private void processaLog()
        {
            while (emExecucao || filaLog.Count > 0)
            {
                while (filaLog.Count > 0)
                {
                    // The name is rebuilt from the current date for every line, so lines queued
                    // before midnight but written after it go to the next day's file.
                    String nomeArquivoLog = $"log-{System.DateTime.Now.ToString("yyyyMMdd")}.txt";
                    String linhaLog;
                    lock (travaListaLog)
                    {
                        // The line is only read here and is removed after it has been written, so
                        // it counts as pending until then and Stop's join keeps waiting for it.
                        linhaLog = filaLog[0];
                    }

                    if (!File.Exists(nomeArquivoLog))
                    {
                        using (StreamWriter sw = File.CreateText(nomeArquivoLog))
                        {
                            sw.WriteLine(System.DateTime.Now + " ==== Criar arquivo de log ====");
                        }
                    }
                    using (StreamWriter sw = File.AppendText(nomeArquivoLog))
                    {
                      // The write time is put in front of the queued text, which already begins
                      // with the time it was queued.
                      sw.WriteLine(System.DateTime.Now + " - " + linhaLog);
                    }
                    logger.LogInformation(linhaLog);
                    
                    lock (travaListaLog)
                    {
                        filaLog.RemoveAt(0);
                    }
                }
                // The thread polls every 300 ms while the queue is empty.
                Thread.Sleep(300);
            }
        }
    }
}
