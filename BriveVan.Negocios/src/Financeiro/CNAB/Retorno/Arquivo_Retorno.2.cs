/*
 * Holds the data read from one bank return file: header fields, the detail lines, warnings, and
 * the file's raw bytes and hash; it has no behavior of its own.
 */
using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Financeiro.CNAB.Retorno
{
    public class Arquivo_Retorno
    {
        public string Banco { get; internal set; } = string.Empty;
        public int Leiaute { get; internal set; } = 0;
        public string Header_Inscricao { get; internal set; } = string.Empty;
        public string Header_Convenio { get; internal set; } = string.Empty;
        public string Header_Agencia { get; internal set; } = string.Empty;
        public string Header_Agencia_DV { get; internal set; } = string.Empty;
        public string Header_Conta { get; internal set; } = string.Empty;
        public string Header_Conta_DV { get; internal set; } = string.Empty;
        public string Header_Nome_Empresa { get; internal set; } = string.Empty;
        public List<string> Header_Identificacoes { get; internal set; } = new List<string>();
        /// <summary>
        /// Null until a generation date is set; the lists and byte arrays start empty instead of
        /// null, and only code in the same assembly can set any property.
        /// </summary>
        public DateTime? Data_Geracao { get; internal set; } = null;
        public string Sequencial_Banco { get; internal set; } = string.Empty;
        public List<Linha_Retorno> Linhas { get; internal set; } = new List<Linha_Retorno>();
        public List<string> Avisos { get; internal set; } = new List<string>();
        public byte[] Conteudo { get; internal set; } = new byte[0];
        public byte[] Hash { get; internal set; } = new byte[0];
    }
}
