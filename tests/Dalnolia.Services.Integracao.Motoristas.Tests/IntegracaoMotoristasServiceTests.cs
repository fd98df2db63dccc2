/*
 * Runs IntegracaoMotoristasService end to end on spreadsheets copied into a fresh temp folder,
 * with a local HttpListener standing in for the telemetry SOAP endpoint. The tests then check
 * which rows were posted, whether the sheet ended up in the sucesso or erro subfolder, and what
 * the daily log file holds. Integrar does all the setup: it copies the sheet, optionally places a
 * same-named copy in sucesso first, picks a free loopback port and starts the fake endpoint, which
 * records every request body. It then starts the service, waits until the sheet leaves the folder,
 * and stops the service. One test instead checks that RepositoryMySQL.ExecuteQuery throws when the
 * database can't be reached.
 */
using Dalnolia.Services.Integracao.Motorista.Console.Domain;
using Dalnolia.Services.Integracao.Motorista.Console.Infrastructure;
using Dalnolia.Services.Integracao.Motorista.Console.Repository;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xunit;

namespace Dalnolia.Services.Integracao.Motoristas.Tests
{
    public class IntegracaoMotoristasServiceTests
    {
        private static readonly XNamespace tempuri = "http://tempuri.org/";

        [Fact]
        public async Task PlanilhaValidaEnviaAsLinhasBoasEVaiParaSucesso()
        {
            var (pasta, corpos) = await Integrar("motoristas.xlsx");

            // Exactly one request is expected. Each TIntegraTelemetria is flattened to
            // "veiculo|motorista|inicio|termino", so one assertion checks both the order and the
            // contents of the sent rows.
            var enviados = XDocument.Parse(Assert.Single(corpos)).Descendants(tempuri + "TIntegraTelemetria")
                .Select(item => string.Join("|", new[] { "ID_Veiculo", "ID_Motorista", "DataHoraInicio", "DataHoraTermino" }.Select(campo => (string)item.Element(tempuri + campo))));
            Assert.Equal(new[]
            {
                "ABC1D23|MOT001|2026-12-10T08:00:00|2026-12-10T17:30:00",
                "XYZ9E87|MOT002|2026-12-11T06:15:00|2026-12-11T14:45:00"
            }, enviados);
            Assert.True(File.Exists(Path.Combine(pasta, "sucesso", "motoristas.xlsx")));
            // Row 4 of motoristas.xlsx is expected to be skipped rather than sent. The service
            // must note this in log-yyyyMMdd.txt, named with today's local date and read from the
            // working directory.
            Assert.Contains("Linha: 4, com problema: não processada", File.ReadAllText($"log-{DateTime.Now:yyyyMMdd}.txt"));
        }

        /// <summary>
        /// None of these sheets has a usable row (wrong or empty header, no data rows, or no end
        /// column), so nothing may be posted and the file must land in erro.
        /// </summary>
        [Theory]
        [InlineData("cabecalho-errado.xlsx")]
        [InlineData("sem-linhas.xlsx")]
        [InlineData("cabecalho-vazio.xlsx")]
        [InlineData("sem-coluna-fim.xlsx")]
        public async Task PlanilhaSemLinhaValidaVaiParaErroSemEnvio(string planilha)
        {
            var (pasta, corpos) = await Integrar(planilha);

            Assert.Empty(corpos);
            Assert.True(File.Exists(Path.Combine(pasta, "erro", planilha)));
        }

        [Fact]
        public async Task FalhaNoEnvioLevaPlanilhaParaErroERegistraNoLog()
        {
            // With gisNoAr false the listener is never started, so the post fails and the service
            // must move the sheet to erro and log the failure.
            var (pasta, _) = await Integrar("motoristas.xlsx", gisNoAr: false);

            Assert.True(File.Exists(Path.Combine(pasta, "erro", "motoristas.xlsx")));
            Assert.Contains("Erro ao enviar dados para a telemetria", File.ReadAllText($"log-{DateTime.Now:yyyyMMdd}.txt"));
        }

        [Fact]
        public async Task PlanilhaComNomeJaIntegradoNaoSobrescreveAAnterior()
        {
            var (pasta, corpos) = await Integrar("motoristas.xlsx", jaIntegrada: true);

            Assert.Single(corpos);
            // The earlier copy in sucesso must survive, so two files are expected there: the old
            // one and the new one under another name.
            Assert.Equal(2, Directory.GetFiles(Path.Combine(pasta, "sucesso")).Length);
        }

        [Fact]
        public void ComandoQueFalhaNoBancoLancaErro()
        {
            // Port 1 on localhost is expected to refuse the connection, so the call must let the
            // error escape rather than swallow it.
            Assert.ThrowsAny<Exception>(() => new RepositoryMySQL("Server=localhost;Port=1;Database=motoristas;Uid=integracao").ExecuteQuery("UPDATE motorista SET ativo = 1"));
        }

        private static async Task<(string, ConcurrentQueue<string>)> Integrar(string planilha, bool gisNoAr = true, bool jaIntegrada = false)
        {
            string pasta = Directory.CreateTempSubdirectory().FullName;
            File.Copy(Path.Combine("Planilhas", planilha), Path.Combine(pasta, planilha));
            if (jaIntegrada)
            {
                Directory.CreateDirectory(Path.Combine(pasta, "sucesso"));
                File.Copy(Path.Combine("Planilhas", planilha), Path.Combine(pasta, "sucesso", planilha));
            }

            // Binding port 0 makes the OS choose a free loopback port. It is released at once so
            // HttpListener can register the same port.
            var porta = new TcpListener(IPAddress.Loopback, 0);
            porta.Start();
            string url = $"http://127.0.0.1:{((IPEndPoint)porta.LocalEndpoint).Port}/";
            porta.Stop();
            var corpos = new ConcurrentQueue<string>();
            using var gis = new HttpListener();
            gis.Prefixes.Add(url);
            if (gisNoAr)
            {
                gis.Start();
            }
            // corpos is filled on this background task, hence the concurrent queue. Every request
            // gets an empty EnviarResponse with no TResultTelemetria items. When the listener is
            // not started, IsListening is false and the loop never runs.
            _ = Task.Run(async () =>
            {
                while (gis.IsListening)
                {
                    var context = await gis.GetContextAsync();
                    corpos.Enqueue(await new StreamReader(context.Request.InputStream).ReadToEndAsync());
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.Close(Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><ServicoTelemetria___EnviarResponse xmlns=\"http://tempuri.org/\"/></s:Body></s:Envelope>"), false);
                }
            });

            // The listener prefix covers every path under url, so the service's post to the
            // ServicoTelemetria path still reaches it.
            var settings = new AppSettings { IntegrationDirectory = pasta, GisURLIntegrador = url + "ServicoTelemetria" };
            var service = new IntegracaoMotoristasService(Options.Create(settings), NullLogger<IntegracaoMotoristasService>.Instance);
            await service.StartAsync(CancellationToken.None);
            // The service moves the sheet out of pasta when it finishes. The loop polls every 100
            // ms, up to 300 times (about 30 s). If the sheet never moves, the test goes on and its
            // assertions on sucesso or erro fail.
            for (int i = 0; i < 300 && File.Exists(Path.Combine(pasta, planilha)); i++)
            {
                await Task.Delay(100);
            }
            await service.StopAsync(CancellationToken.None);
            return (pasta, corpos);
        }
    }
}
