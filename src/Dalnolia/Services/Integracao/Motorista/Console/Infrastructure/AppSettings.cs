/*
 * Holds the values bound from the appSettings configuration section, and derives a boolean debug
 * flag from the Debug text.
 */
using System;

namespace Dalnolia.Services.Integracao.Motorista.Console.Infrastructure
{
    public class AppSettings
    {
        public int TimeOutVerificacao { get; set; }
        public string Debug { get; set; }
        public bool DebugBoolean { get => DebugAtivo(); }
        public string IntegrationDirectory { get; set; }
        public string GisURLIntegrador { get; set; }

        private bool DebugAtivo()
        {
            // The text is trimmed and lower-cased first, so " True " gives true and any other text
            // gives false; a null Debug throws when DebugBoolean is read.
            return Debug.ToLower().Trim().Equals("true");
        }
    }
}
