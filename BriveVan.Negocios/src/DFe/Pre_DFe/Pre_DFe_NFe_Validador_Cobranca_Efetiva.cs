/*
 * Wraps one effective billing duplicate of an NF-e so a grid can show and edit its due date, value
 * and payment type. It also shows how many days the due date falls after the note's emission.
 * Carregar stores the emission date, then builds the record from the given ID and loads it. Every
 * grid property reads that record, so none may be used before Carregar.
 */
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe.NFe;

namespace BriveVan.Negocios.DFe.Pre_DFe {
	public class Pre_DFe_NFe_Validador_Cobranca_Efetiva : ClasseBaseConexao {
		// Acesso privado
		private System.DateTime myEmissao_NFe = System.DateTime.MinValue;
		// Acesso público
		public clsPre_DFe_NFe_Cobr_Dup_Efetivo Pre_DFe_NFe_Cobr_Dup_Efetivo { get; private set; }

		// Métodos para o Grid
		public System.DateTime GridCol_Vencimento { get => Pre_DFe_NFe_Cobr_Dup_Efetivo.Vencimento; set => Pre_DFe_NFe_Cobr_Dup_Efetivo.Vencimento = value; }
		/// <summary>
		/// Subtracts the emission date from the due date and converts the total days with
		/// Convert.ToInt16. A fractional day rounds to the nearest whole day, and a span outside
		/// the Int16 range throws OverflowException. For example, both at midnight with the due
		/// date 30 days later gives 30.
		/// </summary>
		public int GridCol_Dias { get => System.Convert.ToInt16(Pre_DFe_NFe_Cobr_Dup_Efetivo.Vencimento.Subtract(myEmissao_NFe).TotalDays); }
		public decimal GridCol_Valor { get => Pre_DFe_NFe_Cobr_Dup_Efetivo.Valor; set => Pre_DFe_NFe_Cobr_Dup_Efetivo.Valor = value; }
		public string GridCol_Tipo_Pagamento {
			get {
				return Pre_DFe_NFe_Cobr_Dup_Efetivo.Tipo_Pagamento != null ? Pre_DFe_NFe_Cobr_Dup_Efetivo.Tipo_Pagamento.ID + " - " + Pre_DFe_NFe_Cobr_Dup_Efetivo.Tipo_Pagamento.Nome : string.Empty;
			}
			// Blank text clears the payment type. Otherwise only the text before the first space
			// becomes the ID, so "15 - Name" sets ID "15", and Nome is not filled here.
			set {
				if (value.IsNullOrWhiteSpace())
					Pre_DFe_NFe_Cobr_Dup_Efetivo.Tipo_Pagamento = null;
				else
					Pre_DFe_NFe_Cobr_Dup_Efetivo.Tipo_Pagamento = new clsTipo_Pagamento(mySessao) { ID = value.Split(' ')[0] };
			}
		}
		public string GridCol_ID { get => Pre_DFe_NFe_Cobr_Dup_Efetivo.ID; }

		// Construtors
		public Pre_DFe_NFe_Validador_Cobranca_Efetiva(clsSessao objSessao) : base(objSessao) { }
		public Pre_DFe_NFe_Validador_Cobranca_Efetiva(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public Pre_DFe_NFe_Validador_Cobranca_Efetiva(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		// Métodos da classe
		public void Carregar(string sID, System.DateTime Emissao_NFe) {
			// The date is stored first because GridCol_Dias measures from it.
			myEmissao_NFe = Emissao_NFe;
			// The record is built with the global current session and this instance's connection,
			// and its ID is set before its own Carregar runs.
			Pre_DFe_NFe_Cobr_Dup_Efetivo = new clsPre_DFe_NFe_Cobr_Dup_Efetivo(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, myConexao)
			{
				ID = sID
			};
			Pre_DFe_NFe_Cobr_Dup_Efetivo.Carregar();
		}
	}
}
