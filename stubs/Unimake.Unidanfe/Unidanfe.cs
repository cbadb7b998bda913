// Stand-in for Unimake.Unidanfe (not the real library): the DANFE/DANFSe renderer is a separate program that
// is not shipped here, so Execute checks the XML it is given and then reports that no renderer is available.
using System;
using System.IO;
using Unimake.Unidanfe.Configurations;

namespace Unimake.Unidanfe.Configurations
{
    /// <summary>What to do with one fiscal-document XML: preview, print, e-mail, or write a PDF.</summary>
    public partial class UnidanfeConfiguration
    {
        public string Arquivo { get; set; }
        public bool? Visualizar { get; set; }
        public bool? Imprimir { get; set; }
        public bool? EnviaEmail { get; set; }
        public string Configuracao { get; set; }
        public string NomePDF { get; set; }
    }
}

namespace Unimake.Unidanfe
{
    public partial class UnidanfeException : Exception { public UnidanfeException(string message) : base(message) { } }

    public static partial class UnidanfeServices
    {
        /// <summary>A missing XML is reported as such; otherwise the renderer, which this build does not have, is reported missing.</summary>
        public static void Execute(UnidanfeConfiguration configuration)
        {
            if (configuration == null) throw new ArgumentNullException(nameof(configuration));
            if (string.IsNullOrEmpty(configuration.Arquivo) || !File.Exists(configuration.Arquivo))
                throw new FileNotFoundException("The XML file to render was not found.", configuration.Arquivo);
            throw new UnidanfeException("The DANFE renderer (Unidanfe) is not available in this build.");
        }
    }
}
