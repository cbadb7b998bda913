using System;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
    /// <summary>
    /// Contrato para um gerador de arquivo de Remessa de um banco específico. Cada gerador monta o
    /// próprio layout.
    /// </summary>
    public interface IGerador_Remessa
    {
        /// <summary>Código do banco no arquivo (ex.: 104), usado pelo orquestrador para escolher o gerador.</summary>
        string Banco_Codigo { get; }

        /// <summary>
        /// Código do layout do arquivo.
        /// </summary>
        string Tipo_CNAB { get; }

        /// <summary>Confere os dados antes de tudo; retorna null se estão válidos ou a exceção descrevendo o problema.</summary>
        Exception Validar(Contexto_Remessa objContexto);

        /// <summary>Monta o texto completo do arquivo.</summary>
        string Montar(Contexto_Remessa objContexto);
    }
}
