// Stand-in for the GIS telemetry service (SOAP 1.1 operation Enviar of ServicoTelemetria), which can't be had here.
// Listens on this machine, prints one line for each TIntegraTelemetria received and answers one
// TResultTelemetria for each, with that item's ID_Veiculo.
using System;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace ServicoTelemetria
{
    class Program
    {
        static readonly XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace tempuri = "http://tempuri.org/";

        static void Main(string[] args)
        {
            string prefixo = args.Length > 0 ? args[0] : "http://localhost:8090/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefixo);
            listener.Start();
            Console.WriteLine("ServicoTelemetria ouvindo em " + prefixo);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                XDocument requisicao = XDocument.Load(context.Request.InputStream);
                XElement resultado = new XElement(tempuri + "Result");
                foreach (XElement item in requisicao.Descendants(tempuri + "TIntegraTelemetria"))
                {
                    string veiculo = (string)item.Element(tempuri + "ID_Veiculo");
                    Console.WriteLine("Veiculo: " + veiculo + ", Motorista: " + (string)item.Element(tempuri + "ID_Motorista")
                        + ", Inicio: " + (string)item.Element(tempuri + "DataHoraInicio") + ", Termino: " + (string)item.Element(tempuri + "DataHoraTermino"));
                    resultado.Add(new XElement(tempuri + "TResultTelemetria",
                        new XElement(tempuri + "ID_Veiculo", veiculo),
                        new XElement(tempuri + "Codigo_Erro", 0),
                        new XElement(tempuri + "Descricao", "Recebido")));
                }
                XDocument resposta = new XDocument(new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", soap),
                    new XElement(soap + "Body", new XElement(tempuri + "ServicoTelemetria___EnviarResponse", resultado))));
                byte[] corpo = Encoding.UTF8.GetBytes(resposta.ToString(SaveOptions.DisableFormatting));
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(corpo, 0, corpo.Length);
                context.Response.Close();
            }
        }
    }
}
