using System;

namespace Dalnolia.Services.Integracao.Motorista.Console.Infrastructure
{
    public class AppSettings
    {
        public int TimeOutVerificacao { get; set; }
        public string Debug { get; set; }
        public bool DebugBoolean { get => __Debug(); }
        public string IntegrationDirectory { get; set; }
        public string GisURLIntegrador { get; set; }

        private bool __Debug()
        {
            return Debug.ToLower().Trim().Equals("true");
        }
    }
}
