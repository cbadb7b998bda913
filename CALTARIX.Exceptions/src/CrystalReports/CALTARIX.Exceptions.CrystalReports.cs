/*
 * Defines the report exception types, each with the three standard constructors and no state of
 * its own. Traduzir_Erro rebuilds the first four with CrystalReports_ message templates. It
 * formats the original message into the template and keeps the original's inner exception.
 */
using System;

namespace CALTARIX.Exceptions.CrystalReports
{
    /// <summary>
    /// Traduzir_Erro rebuilds this type with the CrystalReports_NaoCarregado template.
    /// </summary>
    [Serializable]
    public class RelatorioNaoCarregado_Exception : Exception
    {
        public RelatorioNaoCarregado_Exception() : base()
        {
        }

        public RelatorioNaoCarregado_Exception(string message) : base(message)
        {
        }

        public RelatorioNaoCarregado_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    [Serializable]
    public class RelatorioNaoEncontrado_Exception : Exception
    {
        public RelatorioNaoEncontrado_Exception() : base()
        {
        }

        public RelatorioNaoEncontrado_Exception(string message) : base(message)
        {
        }

        public RelatorioNaoEncontrado_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    [Serializable]
    public class ConexaoInvalida_Exception : Exception
    {
        public ConexaoInvalida_Exception() : base()
        {
        }

        public ConexaoInvalida_Exception(string message) : base(message)
        {
        }

        public ConexaoInvalida_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    [Serializable]
    public class FormulaInexistente_Exception : Exception
    {
        public FormulaInexistente_Exception() : base()
        {
        }

        public FormulaInexistente_Exception(string message) : base(message)
        {
        }

        public FormulaInexistente_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Traduzir_Erro has no branch for this type, so an instance comes back from it as the same
    /// object with its message untranslated, unless that message contains the marker text.
    /// </summary>
    [Serializable]
    public class ParametrosImpressoraInvalidos_Exception : Exception
    {
        public ParametrosImpressoraInvalidos_Exception() : base()
        {
        }

        public ParametrosImpressoraInvalidos_Exception(string message) : base(message)
        {
        }

        public ParametrosImpressoraInvalidos_Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
