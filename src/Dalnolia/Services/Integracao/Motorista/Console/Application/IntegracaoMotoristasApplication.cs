/*
 * Polls a configured folder on a background thread for .xlsx sheets that assign drivers to
 * vehicles over time intervals, and forwards their rows to a telemetry web service. Each pass
 * checks the header row, turns every valid data row into a TIntegraTelemetria item, and sends the
 * whole list in one call through integracaoTelemetria. Each file is then moved to the "sucesso" or
 * "erro" subfolder, so the next pass does not pick it up again. Start launches the loop and Stop
 * ends it. Both share the loopPrincipal flag, which SleepThread also checks so that a stop request
 * cuts the wait short.
 */
using Dalnolia.Services.Integracao.Motorista.Console.Domain;
using Dalnolia.Services.Integracao.Motorista.Console.Infrastructure;
using Dalnolia.Services.Integracao.Motorista.Console.Repository;
using ExcelDataReader;  
using Microsoft.Extensions.Logging;
using System;
using System.Data;  
using System.IO;  
using System.Text;  
using System.Threading;
using IntegradorTelemetria;

namespace Dalnolia.Services.Integracao.Motorista.Console.Application
{
    public class IntegracaoMotoristasApplication
    {
        public readonly Logger logger;
        private AppSettings configuration;
        private DatabaseAccess bancoDeDados;
        private bool loopPrincipal;
        private Thread execucao;

        /// <summary>
        /// Fills in defaults on the shared AppSettings instance itself. A TimeOutVerificacao of 0
        /// becomes 60, which the loop reads as minutes, and an empty Debug becomes "False".
        /// </summary>
        public IntegracaoMotoristasApplication(ILogger<IntegracaoMotoristasService> logger, AppSettings configuration)
        {
            this.logger = new Logger(logger);
            this.configuration = configuration;
            if (this.configuration.TimeOutVerificacao == 0)
            {
                this.configuration.TimeOutVerificacao = 60;
            }
            if (string.IsNullOrEmpty(this.configuration.Debug))
            {
                this.configuration.Debug = "False";
            }
        }

        public void Start()
        {
            // The flag is set before the thread starts, so Executar's while condition is already
            // true on its first check.
            loopPrincipal = true;
            System.Console.WriteLine(DateTime.Now + " Inicio processando Processamento...");
            execucao = new Thread(new ParameterizedThreadStart(Executar));
            execucao.Start();
        }

        /// <summary>
        /// Runs one pass per loop iteration and sleeps between passes. An exception anywhere in a
        /// pass is caught by the outer handler and ends that pass early. Any files not yet moved
        /// stay in the folder and are retried on the next pass.
        /// </summary>
        private void Executar(object obj)
        {
            while (loopPrincipal)
            {
                try
                { 
                    System.Console.WriteLine("Inicio do Reprocessamento: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
                    logger.WriteToLog("Inicio do Reprocessamento: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));

                    DirectoryInfo d = new DirectoryInfo(configuration.IntegrationDirectory);
                    // GetFiles searches only the top folder, so files already moved into "sucesso"
                    // or "erro" are not found again.
                    FileInfo[] Files = d.GetFiles("*.xlsx");

                    if(!Directory.Exists(Path.Combine(d.FullName, "sucesso")))
                    {
                        Directory.CreateDirectory(Path.Combine(d.FullName, "sucesso"));
                    }
                    if (!Directory.Exists(Path.Combine(d.FullName, "erro")))
                    {
                        Directory.CreateDirectory(Path.Combine(d.FullName, "erro")); 
                    }
                    
                    foreach (FileInfo file in Files)  
                    {
                        // arquivoOk covers only the header check, and arquivoComSucesso is the
                        // final verdict that picks the destination folder. algumaLinhaProcessada
                        // makes a file with a valid header but no usable rows count as an error.
                        bool arquivoOk = true;
                        bool arquivoComSucesso = true;
                        bool pegarHeader = true;
                        bool linhaComErro = false;
                        bool algumaLinhaProcessada = false;
                        DateTime DataInicial = DateTime.Now;
                        DateTime DataFinal = DateTime.Now;
                        string motorista = "";
                        string veiculo = "";
                        int linha = 0;
                        TListaIntegraTelemetria lista = new TListaIntegraTelemetria();
                         
                        System.Console.WriteLine("Processando arquivo: " + file.Name);
                        logger.WriteToLog("Processando arquivo: " + file.Name);

                        // ExcelDataReader needs the code-page encodings that .NET Core exposes
                        // only after this provider is registered.
                        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                        using (var stream = File.Open(file.FullName, FileMode.Open, FileAccess.Read))  
                        {  
                            using (var reader = ExcelReaderFactory.CreateReader(stream))  
                            {  
                                while (reader.Read()) 
                                { 
                                    linhaComErro = false;
                                    linha++;
                                    // Only the first row read is treated as the header. It needs
                                    // at least four columns, and any columns after the fourth are
                                    // not checked.
                                    if (pegarHeader && reader.FieldCount < 4)
                                    {
                                        arquivoOk = false;
                                    }
                                    for (int i = 0; i < reader.FieldCount; i++)  
                                    {  
                                        if(pegarHeader)
                                        {
                                            // Each header cell is matched after trimming and
                                            // upper-casing, so "identificador " passes. The wrong
                                            // text in any of the first four cells rejects the
                                            // whole file.
                                            if (i == 0 && !Convert.ToString(reader.GetValue(i)).ToUpper().Trim().Equals("IDENTIFICADOR"))
                                            {
                                                arquivoOk = false;
                                            }
                                            else if(i==1 && !Convert.ToString(reader.GetValue(i)).ToUpper().Trim().Equals("MATRICULA MOTORISTA"))
                                            {
                                                arquivoOk = false;
                                            }
                                            else if(i==2 && !Convert.ToString(reader.GetValue(i)).ToUpper().Trim().Equals("DATA / HORA INICIO"))
                                            {
                                                arquivoOk = false;
                                            }
                                            else if(i==3 &&!Convert.ToString(reader.GetValue(i)).ToUpper().Trim().Equals("DATA / HORA FIM"))
                                            {
                                                arquivoOk = false;
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                if (i == 0)
                                                {
                                                    // A blank cell makes GetValue return null, so
                                                    // ToString throws and the catch below marks the row
                                                    // as faulty.
                                                    veiculo = reader.GetValue(i).ToString().ToUpper();
                                                }
                                                else if (i == 1)
                                                {
                                                    motorista = reader.GetValue(i).ToString().ToUpper();
                                                }
                                                else if (i == 2)
                                                {
                                                    // Excel date cells and text cells are both turned
                                                    // into strings and parsed with the current culture.
                                                    // A value that cannot be parsed throws and marks the
                                                    // row.
                                                    DataInicial = DateTime.Parse(reader.GetValue(i).ToString().ToUpper());
                                                }
                                                else if (i == 3)
                                                {
                                                    DataFinal = DateTime.Parse(reader.GetValue(i).ToString().ToUpper());
                                                }
                                            }
                                            catch(Exception)
                                            {
                                                linhaComErro = true;
                                            }
                                        }               
                                    }  
                                    
                                    // A row is queued only if none of its cells failed. The header
                                    // row itself is never queued.
                                    if(!linhaComErro && !pegarHeader)
                                    { 
                                        algumaLinhaProcessada = true;
                                        logger.WriteToLog("    Linha: "+ linha +", processada com sucesso: "+veiculo+", Motorista: "+motorista+", Intervalo: "+DataInicial.ToString("dd/MM/yyyy HH:mm:ss") + " a " + DataFinal.ToString("dd/MM/yyyy HH:mm:ss"));
                                        TIntegraTelemetria dado = new TIntegraTelemetria();
                                        dado.ID_Veiculo = veiculo;
                                        dado.ID_Motorista = motorista;
                                        dado.ID_Agrupamento_1 = "";
                                        dado.ID_Agrupamento_2 = "";
                                        dado.Inf_Adicional_Motorista = "";
                                        dado.Inf_Adicional_Agrupamento_1 = "";
                                        dado.Inf_Adicional_Agrupamento_2 = "";
                                        dado.DataHoraInicio = DataInicial;
                                        // DataOperacao takes the start time, not a separate
                                        // column.
                                        dado.DataOperacao = DataInicial;
                                        dado.DataHoraTermino = DataFinal;
                                        lista.Add(dado);
                                    }
                                    else if(!pegarHeader || pegarHeader && !arquivoOk)
                                    {
                                        logger.WriteToLog("    Linha: "+ linha +", com problema: não processada");
                                    }

                                    pegarHeader = false; 

                                    // arquivoOk changes only while the header is read, so this
                                    // stops reading right after a rejected header.
                                    if(!arquivoOk)
                                    {
                                        break;
                                    }
                                }   
                            }   
                        }

                        if(!arquivoOk || !algumaLinhaProcessada)
                        { 
                            arquivoComSucesso = false;
                        }
                        
                        // The list is sent even if the header was rejected. In that case it is
                        // empty, integracaoTelemetria returns true without calling the service,
                        // and the file still goes to "erro" because of the check above.
                        if(!integracaoTelemetria(lista))
                        {
                            arquivoComSucesso = false;
                        }
                        
                        string destino = Path.Combine(d.FullName, arquivoComSucesso ? "sucesso" : "erro", file.Name);
                        if (File.Exists(destino))
                        {
                            // On a name clash the timestamp is put before the extension. For
                            // example, "a.xlsx" becomes "a.<yyyyMMddHHmmss>.xlsx", because
                            // ChangeExtension replaces ".xlsx" with a dot plus the timestamp and
                            // the original extension.
                            destino = Path.ChangeExtension(destino, DateTime.Now.ToString("yyyyMMddHHmmss") + file.Extension);
                        }
                        // If the move throws, the outer catch ends this pass, and the file is
                        // processed and sent again on the next pass.
                        File.Move(Path.Combine(d.FullName, file.Name), destino); 
                    }

                    System.Console.WriteLine("Fim Processamento: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
                    logger.WriteToLog("Fim Reprocessamento: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
                }
                catch(Exception e)
                {
                    logger.WriteToLog("Erro ao carregar dados para Reprocessamento: "+e);
                }
                // The timeout is in minutes, so the default of 60 waits one hour between the end
                // of one pass and the start of the next.
                SleepThread(TimeSpan.FromMinutes(configuration.TimeOutVerificacao));
            }
        }

        
        /// <summary>
        /// Returns false only when the send throws. An empty list counts as success without any
        /// network call. A new client is created and disposed on each call, and its endpoint is
        /// replaced with the configured address.
        /// </summary>
        private bool integracaoTelemetria(TListaIntegraTelemetria listaTelemetria)
        {
            using IntegradorTelemetria.ServicoTelemetriaClient client = new ServicoTelemetriaClient();
            client.Endpoint.Address = new System.ServiceModel.EndpointAddress(configuration.GisURLIntegrador); 

            if (listaTelemetria.Count > 0)
			{
				try
				{ 
                    // Wait blocks the polling thread until the service replies. A fault arrives
                    // wrapped in an AggregateException, which the catch below logs.
                    client.EnviarAsync(listaTelemetria).Wait(); 
				}
				catch(Exception e)
				{
                    logger.WriteToLog("Erro ao enviar dados para a telemetria: " + e);
                    return false;
				} 
			} 
            return true;
        }

        private void SleepThread(TimeSpan tempo)
        {
            // Sleeps in 10 ms steps and rechecks loopPrincipal each time, so Stop takes effect
            // within about 10 ms. With the default 60 minutes, the limit is 3,600,000 ms, or at
            // most 360,000 steps.
            for (int i = 0; i < tempo.TotalMilliseconds && loopPrincipal; i += 10)
            {
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Join waits for a pass already in progress to finish, since loopPrincipal is checked only
        /// between passes and during the sleep. The logger is stopped only after the worker thread
        /// has exited, so the final log writes are not lost.
        /// </summary>
        public void Stop()
        {
            loopPrincipal = false;
            execucao.Join();
            logger.Stop();
        }
    }
}
