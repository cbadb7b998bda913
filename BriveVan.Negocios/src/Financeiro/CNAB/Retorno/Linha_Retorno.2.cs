/*
 * Holds the values read from one line of a CNAB return file: an occurrence code with its reasons,
 * the title's identifiers and bank account, its monetary amounts and its dates. Every property can
 * be read publicly, but only code in the same assembly can set it, so a parser there fills the
 * object and callers just consume it. One value, Data_Baixa, is derived from the two stored dates
 * rather than kept separately.
 */
using System;
using System.Collections.Generic;

using static System.Diagnostics.DebuggerBrowsableState;

using System.Diagnostics;

namespace BriveVan.Negocios.Financeiro.CNAB.Retorno {
	public class Linha_Retorno {
		/// <summary>
		/// Stays 0 until the filling code assigns the line's position.
		/// </summary>
		public int Numero_Linha { get; internal set; } = 0;
        public string Codigo_Ocorrencia { get; internal set; } = string.Empty;
        /// <summary>
        /// Starts as an empty list rather than null, so callers can enumerate it even when no
        /// reasons were set; the same holds for Avisos and Observacoes.
        /// </summary>
        public List< string > Motivos { get; internal set; } = new List< string >( );
        public string Identificacao_Empresa { get; internal set; } = string.Empty;
        public string Nosso_Numero { get; internal set; } = string.Empty;
        /// <summary>
        /// The private backing fields are hidden from the debugger, so each value shows up only
        /// once, through its property.
        /// </summary>
        [DebuggerBrowsable( Never )] private DateTime? _Vencimento = null;
        public string Numero_Documento { get; internal set; } = string.Empty;
        public string Carteira { get; internal set; } = string.Empty;
        public string Agencia { get; internal set; } = string.Empty;
        public string Conta { get; internal set; } = string.Empty;
        public string Identificacao_Conta { get; internal set; } = string.Empty;
        /// <summary>
        /// Amounts default to 0, so an amount that was never set cannot be told apart from a real
        /// zero; only the dates use null to mean unset.
        /// </summary>
        [DebuggerBrowsable( Never )] private decimal _Valor_Titulo = 0;
        [DebuggerBrowsable( Never )] private decimal _Valor_Pago = 0;
        [DebuggerBrowsable( Never )] private decimal _Valor_Creditado = 0;
        [DebuggerBrowsable( Never )] private decimal _Acrescimos = 0;
        [DebuggerBrowsable( Never )] private decimal _Juros = 0;
        [DebuggerBrowsable( Never )] private decimal _Multa = 0;
        [DebuggerBrowsable( Never )] private decimal _Desconto = 0;
        [DebuggerBrowsable( Never )] private decimal _Abatimento = 0;
        [DebuggerBrowsable( Never )] private decimal _IOF = 0;
        [DebuggerBrowsable( Never )] private decimal _Tarifa = 0;
        [DebuggerBrowsable( Never )] private decimal _Outras_Despesas = 0;
        [DebuggerBrowsable( Never )] private decimal _Outros_Creditos = 0;
        /// <summary>
        /// Stays null when the line carried no occurrence date, which affects the fallback in
        /// Data_Baixa.
        /// </summary>
        [DebuggerBrowsable( Never )] private DateTime? _Data_Ocorrencia = null;
        [DebuggerBrowsable( Never )] private DateTime? _Data_Credito = null;
        public List< string > Avisos { get; internal set; } = new List< string >( );
        public List< string > Observacoes { get; internal set; } = new List< string >( );
        /// <summary>
        /// Empty until assigned; nothing here fills it from the other fields.
        /// </summary>
        public string Texto { get; internal set; } = string.Empty;

        /// <summary>
        /// Leaves every member at its declared default, so an unfilled instance has empty strings,
        /// empty lists, zero amounts and null dates.
        /// </summary>
        public Linha_Retorno( ) { }

        /// <summary>
        /// These properties only pass values to and from their backing fields, with no checks on
        /// the values.
        /// </summary>
        public DateTime? Vencimento {
            get => _Vencimento;
            internal set => _Vencimento = value;
        }

        public decimal Valor_Titulo {
            get => _Valor_Titulo;
            internal set => _Valor_Titulo = value;
        }

        public decimal Valor_Pago {
            get => _Valor_Pago;
            internal set => _Valor_Pago = value;
        }

        public decimal Valor_Creditado {
            get => _Valor_Creditado;
            internal set => _Valor_Creditado = value;
        }

        public decimal Acrescimos {
            get => _Acrescimos;
            internal set => _Acrescimos = value;
        }

        public decimal Juros {
            get => _Juros;
            internal set => _Juros = value;
        }

        public decimal Multa {
            get => _Multa;
            internal set => _Multa = value;
        }

        public decimal Desconto {
            get => _Desconto;
            internal set => _Desconto = value;
        }

        public decimal Abatimento {
            get => _Abatimento;
            internal set => _Abatimento = value;
        }

        public decimal IOF {
            get => _IOF;
            internal set => _IOF = value;
        }

        public decimal Tarifa {
            get => _Tarifa;
            internal set => _Tarifa = value;
        }

        public decimal Outras_Despesas {
            get => _Outras_Despesas;
            internal set => _Outras_Despesas = value;
        }

        public decimal Outros_Creditos {
            get => _Outros_Creditos;
            internal set => _Outros_Creditos = value;
        }

        public DateTime? Data_Ocorrencia {
            get => _Data_Ocorrencia;
            internal set => _Data_Ocorrencia = value;
        }

        public DateTime? Data_Credito {
            get => _Data_Credito;
            internal set => _Data_Credito = value;
        }

        /// <summary>
        /// Uses the credit date when there is one, otherwise the occurrence date; for example,
        /// credit null and occurrence set gives the occurrence date, and null only when both are
        /// missing.
        /// </summary>
        public DateTime? Data_Baixa => Data_Credito ?? Data_Ocorrencia;

	}
}
