/*
 * Represents one 1300 line (date, debit and credit accounts, amount, history code and text, user
 * and branch) and writes it as a pipe-delimited text line through ToString. Child 1310 records go
 * in a list that callers fill through Registros_1310. ToString writes only this record's own
 * fields, so the children must be written separately.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CALTARIX.Dominio.Std.Blocos_Entrada
{
    public class Registro_1300
    {
        public string Identificacao_Registro { get; private set; } = "1300";
        public DateTime? Data_Lancamento { get; set; }
        public int? Conta_Contabil_Debito { get; set; }
        public int? Conta_Contabil_Credito { get; set; }
        public decimal? Valor_Lancamento { get; set; }
        public int? Codigo_Historico_Contabil { get; set; }
        public string Descricao_Historico_Contabil { get; set; }
        public string Usuario { get; set; }
        public int? Codigo_Filial { get; set; }

        // Registros filhos (1310)
        private List<Registro_1310> mvarRegistros_1310;
        /// <summary>
        /// Getter only: the constructor creates the list once and nothing replaces it, so callers
        /// add children to this list directly and it is not null after construction.
        /// </summary>
        public List<Registro_1310> Registros_1310
        {
            get { return this.mvarRegistros_1310; }
        }

        public Registro_1300()
        {
            this.mvarRegistros_1310 = new List<Registro_1310>();
        }

        /// <summary>
        /// A null value gives an empty field. Otherwise the value gets the given number of decimals
        /// with a comma separator and no digit grouping, so 1234.5 with 2 places gives "1234,50".
        /// </summary>
        private string FormatarDecimal(decimal? valor, int casasDecimais)
            => valor.HasValue ? valor.Value.ToString("F" + casasDecimais, new CultureInfo("pt-BR")) : "";

        public override string ToString()
        {
            // The line opens with a pipe and each field is followed by one, so any null field
            // leaves an empty slot between two pipes.
            string linha = "|";
            linha += $"{this.Identificacao_Registro}|";
            linha += $"{this.Data_Lancamento?.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)}|";
            linha += $"{this.Conta_Contabil_Debito}|";
            linha += $"{this.Conta_Contabil_Credito}|";
            linha += $"{FormatarDecimal(this.Valor_Lancamento, 2)}|";
            linha += $"{this.Codigo_Historico_Contabil}|";
            linha += $"{this.Descricao_Historico_Contabil}|";
            linha += $"{this.Usuario}|";
            linha += $"{this.Codigo_Filial}|";

            return linha;
        }
    }
}
