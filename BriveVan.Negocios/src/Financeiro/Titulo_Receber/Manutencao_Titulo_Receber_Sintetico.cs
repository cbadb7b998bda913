/*
 * Runs a receivables query and turns its result into grid rows. Callers fill the filter object
 * exposed by Filtros, then call Atualizar_Grid. That method maps each filter field to a stored
 * procedure parameter and sends absent filters as DBNull. It then executes the procedure over the
 * inherited connection and converts each row of the first returned table into a
 * Manutencao_Titulo_Receber_Sintetico_GridCol appended to Itens. Errors come back as the method's
 * return value instead of being thrown, so Itens should be read only after a null return.
 */
using CALTARIX;
using CALTARIX.Extensions;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading;

namespace BriveVan.Negocios.Financeiro.Titulo_Receber
{
	public class Manutencao_Titulo_Receber_Sintetico : BriveVan.Objetos.ClasseBaseConexao
	{
		/// <summary>
		/// Read-only reference to a single filter instance created with the object; callers change
		/// its properties in place rather than replacing it, and each Atualizar_Grid call reads
		/// whatever values it holds at that moment.
		/// </summary>
		public Titulo_Receber_Filtro Filtros { get => myFiltros; }
		private Titulo_Receber_Filtro myFiltros = new Titulo_Receber_Filtro();

		/// <summary>
		/// Rebuilt from scratch on every Atualizar_Grid call; the setter is private so only this
		/// class replaces the list.
		/// </summary>
		public List<Manutencao_Titulo_Receber_Sintetico_GridCol> Itens { get; private set; } = new List<Manutencao_Titulo_Receber_Sintetico_GridCol>();
		
		/// <summary>
		/// The three constructors differ only in what they hand to the base class: the session
		/// alone, the session with a connection string, or the session with an existing connection;
		/// the filter and item list are initialised the same way in every case.
		/// </summary>
		public Manutencao_Titulo_Receber_Sintetico(BriveVan.Objetos.clsSessao objSessao)
			: base(objSessao)
		{
		}
		
		public Manutencao_Titulo_Receber_Sintetico(BriveVan.Objetos.clsSessao objSessao,	string sString_Conexao)
			: base(objSessao, sString_Conexao)
		{
		}
		
		public Manutencao_Titulo_Receber_Sintetico(BriveVan.Objetos.clsSessao objSessao,	ConexaoSqlClient objConexao)
			: base(objSessao, objConexao)
		{
		}

		/// <summary>
		/// Returns null on success and the caught exception otherwise, so callers must test the
		/// result instead of wrapping the call in try/catch. The token is inspected only in the
		/// exception filter below; a cancellation request that arrives without any exception being
		/// raised does not interrupt the query or the loop.
		/// </summary>
		public Exception Atualizar_Grid(CancellationToken token)
		{
			try
			{
				// The list is replaced before the query runs, so the previous results are gone at
				// once, and if an exception occurs mid-loop Itens keeps only the rows converted up
				// to that point.
				Itens = new List<Manutencao_Titulo_Receber_Sintetico_GridCol>();

				// Every optional filter below follows the same pattern: a null lookup object, or a
				// string that is null, empty or only spaces, is sent as DBNull, so for example a
				// document text of three spaces applies no document filter.
				Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Manutencao_Titulo_Receber_Sintetico_Atualizar_Grid");

				// filial atual
				if (Filtros.Filial != null)
					objSP.Adicionar_Parametro("@tore_site", System.Data.SqlDbType.Char, Filtros.Filial.ID);
				else
					objSP.Adicionar_Parametro("@tore_site", System.Data.SqlDbType.Char, System.DBNull.Value);

				// lista de clientes a consultar. se nulo, traz todos
				if (!Filtros.Clientes_SQL_IN.IsNullOrWhiteSpace())
					objSP.Adicionar_Parametro("@tore_cust_fkey_in", System.Data.SqlDbType.VarChar, Filtros.Clientes_SQL_IN);
				else
					objSP.Adicionar_Parametro("@tore_cust_fkey_in", System.Data.SqlDbType.VarChar, System.DBNull.Value);

				// data pesquisada de filtro
				objSP.Adicionar_Parametro("@Tipo_Data", System.Data.SqlDbType.TinyInt, Convert.ToInt32(Filtros.Tipo_Data));
				// Tipo_Data is sent just before this as its enum number, so the default Emissao
				// goes as 1. When Data_Preenchida is false both dates go as DBNull even if
				// Data_Inicial and Data_Final hold values, so the flag, not the dates, decides
				// whether a period is sent.
				if (Filtros.Data_Preenchida)
				{
					objSP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, Filtros.Data_Inicial);
					objSP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, Filtros.Data_Final);
				}
				else
				{
					objSP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, System.DBNull.Value);
					objSP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, System.DBNull.Value);
				}

				// texto parcial documento
				if (!Filtros.Texto_Parcial_Documento.IsNullOrWhiteSpace())
					objSP.Adicionar_Parametro("@tore_docu_numb", System.Data.SqlDbType.VarChar, Filtros.Texto_Parcial_Documento);
				else
					objSP.Adicionar_Parametro("@tore_docu_numb", System.Data.SqlDbType.VarChar, System.DBNull.Value);

				// texto parcial descrição
				if (!Filtros.Texto_Parcial_Descricao.IsNullOrWhiteSpace())
					objSP.Adicionar_Parametro("@tore_desc", System.Data.SqlDbType.VarChar, Filtros.Texto_Parcial_Descricao);
				else
					objSP.Adicionar_Parametro("@tore_desc", System.Data.SqlDbType.VarChar, System.DBNull.Value);

				// texto parcial observacoes
				if (!Filtros.Texto_Parcial_Observacoes.IsNullOrWhiteSpace())
					objSP.Adicionar_Parametro("@tore_memo", System.Data.SqlDbType.VarChar, Filtros.Texto_Parcial_Observacoes);
				else
					objSP.Adicionar_Parametro("@tore_memo", System.Data.SqlDbType.VarChar, System.DBNull.Value);

				// texto parcial pagador
				if (!Filtros.Texto_Parcial_Pagador.IsNullOrWhiteSpace())
					objSP.Adicionar_Parametro("@cust_desc", System.Data.SqlDbType.VarChar, Filtros.Texto_Parcial_Pagador);
				else
					objSP.Adicionar_Parametro("@cust_desc", System.Data.SqlDbType.VarChar, System.DBNull.Value);

				// segmentação posição
				objSP.Adicionar_Parametro("@Apenas_Posicao_Parcial", System.Data.SqlDbType.Bit, Filtros.Apenas_Posicao_Parcial);
				// The three position flags are passed through as they are, so all false and all
				// true both reach the procedure unchanged; nothing here reconciles them.
				objSP.Adicionar_Parametro("@Apenas_Posicao_Pendentes", System.Data.SqlDbType.Bit, Filtros.Apenas_Posicao_Pendentes);
				objSP.Adicionar_Parametro("@Apenas_Posicao_Liquidado", System.Data.SqlDbType.Bit, Filtros.Apenas_Posicao_Liquidado);

				// conta gerencial
				if (Filtros.Conta_Fluxo_Caixa != null)
					objSP.Adicionar_Parametro("@tore_cafl_fkey", System.Data.SqlDbType.Char, Filtros.Conta_Fluxo_Caixa.ID);
				else
					objSP.Adicionar_Parametro("@tore_cafl_fkey", System.Data.SqlDbType.Char, System.DBNull.Value);

				// carteira de recebimento
				if (Filtros.Carteira != null)
					objSP.Adicionar_Parametro("@tore_acpo_fkey", System.Data.SqlDbType.Char, Filtros.Carteira.ID);
				else
					objSP.Adicionar_Parametro("@tore_acpo_fkey", System.Data.SqlDbType.Char, System.DBNull.Value);

				// tipo de pagamento
				if (Filtros.Tipo_Pagamento != null)
					objSP.Adicionar_Parametro("@tore_acpa_fkey", System.Data.SqlDbType.Char, Filtros.Tipo_Pagamento.ID);
				else
					objSP.Adicionar_Parametro("@tore_acpa_fkey", System.Data.SqlDbType.Char, System.DBNull.Value);

				// indica se deseja filtrar os títulos pela sua classificação de desdobramento (desdobramento ou nao 
				objSP.Adicionar_Parametro("@Desdobramento", System.Data.SqlDbType.Int, Filtros.Desdobramento_Int);

				// indica se deseja filtrar os títulos pela sua faixa de valor de emissão mínima e máxima esperadas;
				// caso sejam passados valores decimais zerados, a consulta consiste em não filtrar por faixa de valor
				if (Filtros.Faixa_Valor > 0 || Filtros.Faixa_Valor_Variacao != 0)
				{
					// Entered when Faixa_Valor is positive or the variation is non-zero. A
					// Faixa_Valor of 0 with variation 10 still sends the real values with
					// Faixa_Valor_Tipo, while -50 with variation 0 fails both tests and goes to
					// the else branch as zeros.
					objSP.Adicionar_Parametro("@Faixa_Valor_Tipo", System.Data.SqlDbType.Int, Filtros.Faixa_Valor_Tipo);
					objSP.Adicionar_Parametro("@Faixa_Valor", System.Data.SqlDbType.Decimal, Filtros.Faixa_Valor);
					objSP.Adicionar_Parametro("@Faixa_Valor_Variacao", System.Data.SqlDbType.Decimal, Filtros.Faixa_Valor_Variacao);
				}
				else
				{
					// Faixa_Valor_Tipo is forced to 0 here too, whatever the filter holds, so
					// every no-range case sends the same three zeros.
					objSP.Adicionar_Parametro("@Faixa_Valor_Tipo", System.Data.SqlDbType.Int, 0);
					objSP.Adicionar_Parametro("@Faixa_Valor", System.Data.SqlDbType.Decimal, 0);
					objSP.Adicionar_Parametro("@Faixa_Valor_Variacao", System.Data.SqlDbType.Decimal, 0);
				}

				// Executes the procedure through the connection inherited from the base class; the
				// rows are then read from objSP.Retorno_DataSet, and only its first table is used.
				myConexao.Carregar_Stored_Procedure(objSP);
				// Columns are looked up by name, so a column missing from the result throws, ends
				// the loop, and the method returns that exception with Itens partly filled.
				foreach (System.Data.DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
				{
					var it = new Manutencao_Titulo_Receber_Sintetico_GridCol();
					// Convert.ToInt32, ToDecimal and ToDateTime throw InvalidCastException on
					// DBNull, so the integer, decimal and non-nullable date columns read here must
					// never come back NULL; the string columns tolerate NULL because
					// DBNull.ToString() yields an empty string.
					it.GridCol_ID = Convert.ToInt32(dr["GridCol_ID"]);
					it.GridCol_Pkey = dr["GridCol_Pkey"].ToString();
					it.GridCol_Auditado = Convert.ToInt32(dr["GridCol_Auditado"]);
					it.GridCol_Eventos = Convert.ToInt32(dr["GridCol_Eventos"]);
					it.GridCol_Emissao = Convert.ToDateTime(dr["GridCol_Emissao"]);
					it.GridCol_Cliente_Rzs = dr["GridCol_Cliente_Rzs"].ToString();
					it.GridCol_Cliente_Fantasia = dr["GridCol_Cliente_Fantasia"].ToString();
					it.GridCol_Vencimento = Convert.ToDateTime(dr["GridCol_Vencimento"]);
					it.GridCol_Documento = dr["GridCol_Documento"].ToString();
					it.GridCol_Descricao = dr["GridCol_Descricao"].ToString();
					it.GridCol_Valor_Emissao = Convert.ToDecimal(dr["GridCol_Valor_Emissao"]);
					it.GridCol_Valor_Liquido = Convert.ToDecimal(dr["GridCol_Valor_Liquido"]);
					it.GridCol_Valor_Quitado = Convert.ToDecimal(dr["GridCol_Valor_Quitado"]);
					it.GridCol_Cheque = dr["GridCol_Cheque"].ToString();
					// Only the value 1 counts as true; 0, 2 or any other integer gives false.
					it.GridCol_Cheque_A_Depositar = Convert.ToInt32(dr["GridCol_Cheque_A_Depositar"]) == 1;
					it.GridCol_Vencto_Original = Convert.ToDateTime(dr["GridCol_Vencto_Original"]);
					it.GridCol_Banco_Portador = dr["GridCol_Banco_Portador"].ToString();
					it.GridCol_Plano_Conta = dr["GridCol_Plano_Conta"].ToString();
					it.GridCol_Grupo_Plano_Conta = dr["GridCol_Grupo_Plano_Conta"].ToString();
					it.GridCol_Carteira = dr["GridCol_Carteira"].ToString();
					it.GridCol_Tipo_Pagamento = dr["GridCol_Tipo_Pagamento"].ToString();
					it.GridCol_Acrescimos = Convert.ToDecimal(dr["GridCol_Acrescimos"]);
					it.GridCol_Descontos = Convert.ToDecimal(dr["GridCol_Descontos"]);
					it.GridCol_Observacoes = dr["GridCol_Observacoes"].ToString();
					it.GridCol_Filial = dr["GridCol_Filial"].ToString();
					it.GridCol_Cartao_Admin = dr["GridCol_Cartao_Admin"].ToString();
					it.GridCol_Cartao_Bandeira = dr["GridCol_Cartao_Bandeira"].ToString();
					// When the colour column is NULL the property keeps its int.MinValue default,
					// which marks a row with no colour.
					if (!(dr["GridCol_acpo_color"] == DBNull.Value))
						it.GridCol_acpo_color = Convert.ToInt32(dr["GridCol_acpo_color"]);
					// These three optional dates map NULL to null instead of converting, unlike
					// the emission, due and original due dates above.
					it.GridCol_Data_Carteira = dr["GridCol_Data_Carteira"] == System.DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["GridCol_Data_Carteira"]);
					it.GridCol_Data_Pagto = dr["GridCol_Data_Pagto"] == System.DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["GridCol_Data_Pagto"]);
					it.GridCol_Data_CNAB = dr["GridCol_Data_CNAB"] == System.DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr["GridCol_Data_CNAB"]);										
					it.GridCol_Conta_Pagto = dr["GridCol_Conta_Pagto"].ToString();
					it.GridCol_Banco_Pagto = dr["GridCol_Banco_Pagto"].ToString();
					it.GridCol_Obs_Quitacao = dr["GridCol_Obs_Quitacao"].ToString();
					it.GridCol_Pedido_Venda = dr["GridCol_Pedido_Venda"].ToString();
					it.GridCol_PV_Ref_Cliente = dr["GridCol_PV_Ref_Cliente"].ToString();
					it.GridCol_Vendedor = dr["GridCol_Vendedor"].ToString();
					it.GridCol_Cliente_Codigo = dr["GridCol_Cliente_Codigo"].ToString();
					it.GridCol_Cliente_Telefone = dr["GridCol_Cliente_Telefone"].ToString();
					// The raw document number goes through the CALTARIX CNPJ/CPF formatting
					// extension before it is stored; the card brand's CNPJ below is treated the
					// same way.
					it.GridCol_Cliente_CNPJ_CPF = dr["GridCol_Cliente_CNPJ_CPF"].ToString().CALTARIX_Formatar_CNPJ_CPF();
					it.GridCol_Cliente_CEP = dr["GridCol_Cliente_CEP"].ToString();
					it.GridCol_Saldo_Credito = Convert.ToDecimal(dr["GridCol_Saldo_Credito"]);
					it.GridCol_Nosso_Numero = dr["GridCol_Nosso_Numero"].ToString();
					it.GridCol_Cartao_Autorizacao = dr["GridCol_Cartao_Autorizacao"].ToString();
					it.GridCol_Cartao_Bandeira_CNPJ = dr["GridCol_Cartao_Bandeira_CNPJ"].ToString().CALTARIX_Formatar_CNPJ_CPF();
					it.GridCol_Boleto_Conta = dr["GridCol_Boleto_Conta"].ToString();
					Itens.Add(it);
				}
				// Null signals success; Itens now holds one entry per returned row, in the order
				// the procedure returned them, and is empty when the table has no rows.
				return null;
			}
			catch (Exception ex) when (token.IsCancellationRequested)
			{
				// Runs only when cancellation had already been requested when the exception was
				// caught; the original exception is kept as the inner exception and the token
				// attached, so callers can recognise it as OperationCanceledException.
				return new OperationCanceledException("Operação cancelada", ex, token);
			}
			catch (Exception ex)
			{
				// Any other exception, whether from the connection, the procedure or a conversion,
				// is returned unchanged rather than rethrown.
				return ex;
			}
		}
	}
}
