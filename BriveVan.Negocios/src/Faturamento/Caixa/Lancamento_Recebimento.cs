/*
 * Holds one payment line of a cash receipt: the chosen method, the amounts, the card data, the
 * installment split, and the cheque or voucher when the method needs one. The derived flags read
 * the method's Tipo and are false while Tipo is null.
 */
using CALTARIX;
using BriveVan.Global;
using BriveVan.Negocios.Financeiro.Cheques;
using static BriveVan.Negocios.Financeiro.Vale_Credito;
using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Faturamento.Caixa
{
	/// <summary>
	/// Um lançamento de pagamento no recebimento do caixa: a forma, o valor, os dados do cartão,
	/// o desdobramento e, quando a forma exige, o cheque ou o vale.
	/// </summary>
	public class Lancamento_Recebimento
	{
		public int Linha { get; internal set; }
		public Formas_Recebimento.Tipo Tipo { get; internal set; }
		public string Parcela_Pedido_ID { get; internal set; } = String.Empty;
		public decimal Valor { get; internal set; }
		public decimal Valor_Recebido { get; internal set; }
		public int Dias { get; internal set; }
		/// <summary>
		/// Starts at Int32.MinValue until an administrator is set.
		/// </summary>
		public int Administradora_ID { get; set; } = Int32.MinValue;
		public string Bandeira_ID { get; set; } = String.Empty;
		public string Numero_Autorizacao { get; set; } = String.Empty;
		public List<Recebimento_Caixa.Desdobramento> Desdobramentos { get; internal set; } = new List<Recebimento_Caixa.Desdobramento>();
		public Manutencao_Cheque Cheque { get; internal set; }
		public BriveVan.Negocios.Financeiro.Vale_Credito.Vale Vale { get; internal set; }


		public bool Exige_Vale { get { return this.Tipo != null && this.Tipo.Vale_Credito; } }
		public bool Cartao { get { return this.Tipo != null && this.Tipo.Cartao; } }
		public bool Exige_Cheque { get { return this.Tipo != null && (this.Tipo.Cheque_A_Vista || this.Tipo.Cheque_Pre); } }
		/// <summary>
		/// Counts the splits but never returns 0. An empty list means 1 installment, and three
		/// splits mean 3.
		/// </summary>
		public int Parcelas { get { if (this.Desdobramentos.Count <= 0) { return 1; } return this.Desdobramentos.Count; } }


		public Lancamento_Recebimento()
		{
		}
	}
}
