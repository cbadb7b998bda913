using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Financeiro.CNAB.Retorno
{
    /// <summary>
    /// Dados lidos de um arquivo de retorno de CNAB: o header do arquivo, as linhas e os avisos.
    /// </summary>
    public class Arquivo_Retorno
    {
        /// <summary>
        /// Leiaute stays 0 and Data_Geracao stays null until they are set internally.
        /// </summary>
        public int Leiaute { get; internal set; }
        public string Banco { get; internal set; } = string.Empty;
        public DateTime? Data_Geracao { get; internal set; }
        // Campos do header do arquivo.
        public string Header_Inscricao { get; internal set; } = string.Empty;
        public string Header_Convenio { get; internal set; } = string.Empty;
        public string Header_Agencia { get; internal set; } = string.Empty;
        public string Header_Agencia_DV { get; internal set; } = string.Empty;
        public string Header_Conta { get; internal set; } = string.Empty;
        public string Header_Conta_DV { get; internal set; } = string.Empty;
        public string Header_Nome_Empresa { get; internal set; } = string.Empty;
        public string Sequencial_Banco { get; internal set; } = string.Empty;
        public List<string> Header_Identificacoes { get; internal set; } = new List<string>();
        public List<Linha_Retorno> Linhas { get; internal set; } = new List<Linha_Retorno>();
        public List<string> Avisos { get; internal set; } = new List<string>();
        /// <summary>Bytes do arquivo do jeito que chegou.</summary>
        public byte[] Conteudo { get; internal set; } = System.Array.Empty<byte>();

        /// <summary>
        /// Starts as an empty array, like Conteudo, so it is not null by default.
        /// </summary>
        public byte[] Hash { get; internal set; } = System.Array.Empty<byte>();
    }
}
