using System;
using System.Collections.Generic;
using System.Data;

using BriveVan.Global;
using BriveVan.Negocios.Faturamento;
using BriveVan.Objetos;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
	/// <summary>
	/// Inclusão de item numa Nota Fiscal Própria (NF-e modelo 55 e NFC-e modelo 65).
	///
	/// - Calcular : a tributação do item sem gravar nada, para a tela mostrar o cálculo.
	/// - Incluir  : grava o item, recalcula a tributação dele e totaliza os itens da nota.
	///
	/// As regras do item são conferidas por uma procedure antes da gravação, na mesma conexão.
	/// </summary>
	public static class Nota_Fiscal_Propria_Item_Inclusao
	{
		/// <summary>
		/// Same text as cntMudou_Situacao in Nota_Fiscal_Propria_Item_Mascara. Change both together
		/// so the two screens give the same message.
		/// </summary>
		internal const string cntNota_Mudou = "A nota fiscal mudou de situação depois que esta tela foi aberta e não pode mais ser alterada. Nada foi gravado. Feche a tela e abra a nota de novo.";

		#region Dados de entrada

		/// <summary>O que o usuário preenche na janela: o produto, a quantidade e o unitário.</summary>
		public class Dados
		{
			#region Atributos privados

			private string m_Produto_Pkey = string.Empty;
			/// <summary>
			/// Quantity defaults to 1 and the unit price to 0 until the screen sets them.
			/// </summary>
			private decimal m_Quantidade = decimal.One;
			private decimal m_Unitario;

			#endregion

			#region Propriedades

			public string Produto_Pkey
			{
				get
				{
					return this.m_Produto_Pkey;
				}
				set
				{
					this.m_Produto_Pkey = value;
				}
			}

			public decimal Quantidade
			{
				get
				{
					return this.m_Quantidade;
				}
				set
				{
					this.m_Quantidade = value;
				}
			}

			public decimal Unitario
			{
				get
				{
					return this.m_Unitario;
				}
				set
				{
					this.m_Unitario = value;
				}
			}

			#endregion
		}

		#endregion

		#region Tributação do item

		/// <summary>
		/// Prévia da tributação do item, sem gravar nada: a conta é feita pelo recálculo da
		/// nota própria e devolvida para a tela mostrar.
		/// </summary>
		public static System.Exception Calcular(
			Nota_Fiscal_Propria objNota,
			Dados objDados,
			out Previa objPrevia)
		{
			// objPrevia stays null on every error path. Callers must check the returned exception
			// before using it.
			objPrevia = null;

			System.Exception objExceptionRetorno = _Conferir_Regra(objNota, objDados);
			if (objExceptionRetorno != null)
			{
				return objExceptionRetorno;
			}

			ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

				bool bImportacao;
				bool bValor_Zerado;
				System.Exception objExceptionValidar = _Validar(objConexao, objNota, objDados, out bImportacao, out bValor_Zerado);
				if (objExceptionValidar != null)
				{
					return objExceptionValidar;
				}

				// Uses the same connection as validation. No transaction is opened in Calcular.
				Nota_Fiscal_Propria_Recalculo objRecalculo = new Nota_Fiscal_Propria_Recalculo(GlobalUtil.Sessao.Sessao_Atual, objConexao);

				Fiscal.Impostos.Calculo_Tributario_Item objCalculo;
				System.Exception objExceptionRetorno2 = objRecalculo.Calcular_Item_Novo(objNota.Cabecalho.Nota_Fiscal.ID, objDados.Produto_Pkey, objDados.Quantidade, objDados.Unitario, out objCalculo);
				if (objExceptionRetorno2 != null)
				{
					return objExceptionRetorno2;
				}

				objPrevia = _Montar_Previa(objCalculo, _Pegar_CEST(objConexao, objDados.Produto_Pkey));

				// Importação: indicada pela procedure ou pelo CFOP do item (grupo 3).
				objPrevia.Importacao = bImportacao || (objCalculo.CFOP ?? string.Empty).Trim().StartsWith("3");

				// Item sem valor, conforme a procedure de validação.
				objPrevia.Valor_Zerado = bValor_Zerado;

				return null;
			}
			catch (System.Exception exception)
			{
				return exception;
			}
			finally
			{
				// objConexao is still null if the constructor threw. The connection is closed only
				// when it is open.
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}
			}
		}

		#endregion

		#region PÚBLICO

		/// <summary>
		/// Inclui o item, grava a tributação dele e totaliza os itens da nota, numa única conexão
		/// e numa única transação. <paramref name="bTotal_Pela_Base_ICMS"/> só vale quando o item é
		/// de importação.
		/// </summary>
		public static System.Exception Incluir(Nota_Fiscal_Propria objNota,
											   Dados objDados,
											   bool bTotal_Pela_Base_ICMS,
											   out Resultado objResultado)
		{
			// Created before any check, so callers never receive null, even on error. Its fields
			// then keep their defaults: empty strings and zeros.
			objResultado = new Resultado();

			// Runs before any connection is opened, so a note that cannot be edited, or a missing
			// product, never reaches the database.
			System.Exception objExceptionRetorno = _Conferir_Regra(objNota, objDados);
			if (objExceptionRetorno != null)
			{
				return objExceptionRetorno;
			}

			ConexaoSqlClient objConexao = null;
			bool bTransacaoAberta = false;
			try
			{
				objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

				bool bImportacao;
				bool bValor_Zerado;
				System.Exception objExceptionValidar = _Validar(objConexao, objNota, objDados, out bImportacao, out bValor_Zerado);
				if (objExceptionValidar != null)
				{
					return objExceptionValidar;
				}

				string sFiou_Pkey = objNota.Cabecalho.Nota_Fiscal.Pkey;
				string sCEST = _Pegar_CEST(objConexao, objDados.Produto_Pkey);

				// The transaction begins only after validation and the CEST lookup, so those reads
				// stay outside it. On rollback, the insert, the recorded taxes and the totals are
				// undone together.
				objConexao.Transacao_Begin();
				bTransacaoAberta = true;

				// A null row means the procedure reported Incluiu = 0. Rolling back here leaves
				// nothing written for the item.
				DataRow objLinha = Incluir_Linha(objConexao, sFiou_Pkey, objDados.Produto_Pkey, objDados.Quantidade, objDados.Unitario, sCEST, null);
				if (objLinha == null)
				{
					// A nota mudou de situação entre a conferência desta tela e a gravação.
					objConexao.Transacao_Rollback();
					bTransacaoAberta = false;
					return new MensagemInformativa_Exception(cntNota_Mudou);
				}

				objResultado.Item_Pkey = objLinha["fiot_pkey"].ToString().Trim();
				objResultado.Sequencia = objLinha["fiot_sequ"].ToString().Trim();

				Nota_Fiscal_Propria_Recalculo objRecalculo = new Nota_Fiscal_Propria_Recalculo(GlobalUtil.Sessao.Sessao_Atual, objConexao);

				Fiscal.Impostos.Calculo_Tributario_Item objCalculo;
				// fiot_id goes through Convert.ToInt32, so a DBNull from the procedure throws, and
				// the catch rolls back the insert.
				System.Exception objExceptionGravar = objRecalculo.Gravar_Item_Novo(objNota.Cabecalho.Nota_Fiscal.ID, objResultado.Item_Pkey, Convert.ToInt32(objLinha["fiot_id"]), objDados.Produto_Pkey, objDados.Quantidade, objDados.Unitario, out objCalculo);
				if (objExceptionGravar != null)
				{
					objConexao.Transacao_Rollback();
					bTransacaoAberta = false;
					return objExceptionGravar;
				}

				// Totaliza os itens da nota; pela base do ICMS só quando o item é de importação.
				bool bPela_Base_ICMS = bTotal_Pela_Base_ICMS && (bImportacao || (objCalculo.CFOP ?? string.Empty).Trim().StartsWith("3"));
				Stored_Procedure objSpTotal = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Totalizar_Itens");
				objSpTotal.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey, false);
				objSpTotal.Adicionar_Parametro("@Total_Pela_Base_ICMS", SqlDbType.Bit, bPela_Base_ICMS, false);
				objConexao.Carregar_Stored_Procedure(objSpTotal);

				// Rows[0] expects exactly one totals row. An empty result throws, and the catch
				// rolls back the item with it.
				DataRow objTotal = objSpTotal.Retorno_DataSet.Tables[0].Rows[0];
				objResultado.Total_Antes = Convert.ToDecimal(objTotal["Total_Antes"]);
				objResultado.Total_Depois = Convert.ToDecimal(objTotal["Total_Depois"]);
				objResultado.Duplicatas = Convert.ToInt32(objTotal["Duplicatas"]);
				objResultado.Total_Duplicatas = Convert.ToDecimal(objTotal["Total_Duplicatas"]);

				// The commit comes only after the totals are read, so a failure while reading them
				// still undoes the insert.
				objConexao.Transacao_Commit(false);
				bTransacaoAberta = false;

				return null;
			}
			catch (System.Exception exception)
			{
				// bTransacaoAberta is cleared after every explicit rollback or commit. This keeps
				// the catch from rolling back twice, or before Transacao_Begin ran.
				if (bTransacaoAberta && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Transacao_Rollback();
				}

				return exception;
			}
			finally
			{
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}
			}
		}

		/// <summary>
		/// Chama a inclusão do item numa conexão já aberta e na transação dela.
		/// </summary>
		/// <remarks>Devolve null se a nota mudou de situação e não recebeu o item. <paramref name="sTipo_Movimento"/> em branco não é enviado à procedure.</remarks>
		internal static DataRow Incluir_Linha(ConexaoSqlClient objConexao,
											string sFiou_Pkey,
											string sProd_Pkey,
											decimal dQuantidade,
											decimal dUnitario,
											string sCEST,
											string sTipo_Movimento = null)
		{
			Stored_Procedure objSp = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_Incluir");
			objSp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, sFiou_Pkey, false);
			objSp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, (sProd_Pkey ?? string.Empty).Trim(), false);
			objSp.Adicionar_Parametro("@fiot_qty", SqlDbType.Decimal, dQuantidade, false);
			objSp.Adicionar_Parametro("@fiot_unit_pric", SqlDbType.Decimal, dUnitario, false);
			objSp.Adicionar_Parametro("@fiot_cest", SqlDbType.VarChar, sCEST ?? string.Empty, false);
			objSp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID, false);
			// A blank movement type is left out entirely, so the procedure's own default for
			// @fiot_moty_fkey applies.
			if (!string.IsNullOrWhiteSpace(sTipo_Movimento))
			{
				objSp.Adicionar_Parametro("@fiot_moty_fkey", SqlDbType.Char, sTipo_Movimento.Trim(), false);
			}
			objConexao.Carregar_Stored_Procedure(objSp);

			// Rows[0] expects one row from the procedure. An empty result throws to the caller,
			// who must roll back.
			DataRow objLinha = objSp.Retorno_DataSet.Tables[0].Rows[0];

			// Only 0 means "not included". Any other value returns the row. Callers must treat
			// null as a changed note and roll back.
			return Convert.ToInt32(objLinha["Incluiu"]) == 0 ? null : objLinha;
		}

		#endregion

		#region Auxiliares

		/// <summary>
		/// Conferência da tela: a nota tem que permitir edição e o produto tem que estar informado.
		/// </summary>
		private static System.Exception _Conferir_Regra(Nota_Fiscal_Propria objNota,
													Dados objDados)
		{
			// Permite_Editar reflects the note as loaded. A later change in the database is caught
			// only by Incluir_Linha's Incluiu flag.
			if (objNota == null || objNota.Permite_Editar == false)
			{
				return new MensagemInformativa_Exception("Esta nota fiscal não pode ser alterada: ela já foi autorizada, foi cancelada ou não está numa situação que permita alteração.");
			}
			if (objDados == null || string.IsNullOrWhiteSpace(objDados.Produto_Pkey))
			{
				return new MensagemInformativa_Exception("Escolha o produto ou serviço do item.");
			}
			return null;
		}

		/// <summary>
		/// Validações do item pela procedure, antes de o item ser gravado: devolve os problemas
		/// encontrados numa única mensagem e informa se o item é de importação e se tem valor zerado.
		/// </summary>
		private static System.Exception _Validar(ConexaoSqlClient objConexao,
									Nota_Fiscal_Propria objNota,
									Dados objDados,
									out bool bImportacao,
									out bool bValor_Zerado)
		{
			Stored_Procedure objSp = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_Incluir_Validar");
			// Validation identifies the note by its int ID, while the insert and the totals use
			// fiou_pkey.
			objSp.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID, false);
			objSp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, (objDados.Produto_Pkey ?? string.Empty).Trim(), false);
			objSp.Adicionar_Parametro("@fiot_qty", SqlDbType.Decimal, objDados.Quantidade, false);
			objSp.Adicionar_Parametro("@fiot_unit_pric", SqlDbType.Decimal, objDados.Unitario, false);
			objConexao.Carregar_Stored_Procedure(objSp);

			List<string> lstProblemas = new List<string>();
			// Table 0 holds one row per problem and may be empty. Each text is trimmed before it
			// is joined.
			foreach (DataRow objLinha in objSp.Retorno_DataSet.Tables[0].Rows)
			{
				lstProblemas.Add(objLinha["Problema"].ToString().Trim());
			}

			// Table 1 must return one flags row even when problems exist. The out flags are set
			// before the problem check, so they hold values on both paths.
			DataRow objFlags = objSp.Retorno_DataSet.Tables[1].Rows[0];
			bImportacao = Convert.ToBoolean(objFlags["Importacao"]);
			bValor_Zerado = Convert.ToBoolean(objFlags["Valor_Zerado"]);

			if (lstProblemas.Count > 0)
			{
				// With problems "A" and "B", the message is "O item não foi incluído:", a blank
				// line, then "- A" and "- B" on separate lines.
				return new MensagemInformativa_Exception("O item não foi incluído:" + Environment.NewLine + Environment.NewLine + "- " + string.Join(Environment.NewLine + "- ", lstProblemas));
			}

			return null;
		}

		/// <summary>
		/// CEST do produto. Vazio quando o produto não tem um cadastrado.
		/// </summary>
		internal static string _Pegar_CEST(ConexaoSqlClient objConexao,
										   string sProd_Pkey)
		{
			clsProduto objProduto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual, objConexao);
			// Trim throws on a null key. Both callers pass Produto_Pkey, which _Conferir_Regra has
			// already found non-blank.
			objProduto.Pkey = sProd_Pkey.Trim();

			return (objProduto.Pesquisar_Codigo_CEST(false) ?? string.Empty).Trim();
		}

		/// <summary>
		/// Monta a prévia que a tela mostra: os dados do produto, as alíquotas e os valores de
		/// saída calculados para o item.
		/// </summary>
		private static Previa _Montar_Previa(Fiscal.Impostos.Calculo_Tributario_Item objCalculo,
														 string sCEST)
		{
			clsProduto objProduto = objCalculo.Produto;
			Previa objPrevia = new Previa();
			objPrevia.Codigo = (objProduto.Codigo ?? string.Empty).Trim();
			objPrevia.Descricao = (objProduto.Descricao ?? string.Empty).Trim();
			objPrevia.Unidade = (objProduto.Unidade_Medida_ID ?? string.Empty).Trim();
			objPrevia.NCM = (objProduto.NCM ?? string.Empty).Trim();
			objPrevia.Eh_Servico = objCalculo.Eh_Servico;
			objPrevia.CEST = sCEST;
			objPrevia.CFOP = (objCalculo.CFOP ?? string.Empty).Trim();
			objPrevia.CST_Origem = (objCalculo.CST_Origem ?? string.Empty).Trim();
			objPrevia.CST_ICMS = (objCalculo.CST_ICMS ?? string.Empty).Trim();
			objPrevia.CSOSN = (objCalculo.CSOSN ?? string.Empty).Trim();
			objPrevia.ICMS_Aliquota = objCalculo.ICMS_Aliquota;
			// For example, a reduction of 40 gives a base of 60, and no reduction (0) gives 100.
			objPrevia.ICMS_Base_Percentual = new Decimal(100) - objCalculo.ICMS_Reducao_Aliquota;
			objPrevia.ICMS_BC_Valor = objCalculo.Saida_ICMS_BC_Valor;
			objPrevia.ICMS_Valor = objCalculo.Saida_ICMS_Valor;
			objPrevia.ICMS_ST_BC_Valor = objCalculo.Saida_ICMS_BC_ST_Valor;
			objPrevia.ICMS_ST_Valor = objCalculo.Saida_ICMS_ST_Valor;
			objPrevia.IPI_Aliquota = objCalculo.IPI_Aliquota;
			objPrevia.IPI_Valor = objCalculo.Saida_IPI_Valor;
			objPrevia.ISS_Aliquota = objCalculo.ISS_Aliquota;
			objPrevia.ISS_Valor = objCalculo.Saida_ISS_Valor;
			objPrevia.PIS_Aliquota = objCalculo.PIS_Aliquota;
			objPrevia.PIS_Valor = objCalculo.Saida_PIS_Valor;
			objPrevia.COFINS_Aliquota = objCalculo.COFINS_Aliquota;
			objPrevia.COFINS_Valor = objCalculo.Saida_COFINS_Valor;
			objPrevia.IBSCBS_CST = (objCalculo.IBSCBS_CST ?? string.Empty).Trim();
			objPrevia.IBSCBS_cClassTrib = (objCalculo.IBSCBS_cClassTrib ?? string.Empty).Trim();
			// IBS is the sum of the state part and the municipal part.
			objPrevia.IBS_Valor = objCalculo.Saida_IBSCBS_vIBSUF + objCalculo.Saida_IBSCBS_vIBSMun;
			objPrevia.CBS_Valor = objCalculo.Saida_IBSCBS_vCBS;
			// A product item and a service item both fit here, since the two totals are added.
			objPrevia.Total_Item = objCalculo.Total_Produto + objCalculo.Total_Servico;

			return objPrevia;
		}

		#region Prévia e resultado

		public class Previa
		{
			#region Atributos privados

			private string m_Codigo = string.Empty;
			private string m_Descricao = string.Empty;
			private string m_Unidade = string.Empty;
			private string m_NCM = string.Empty;
			private string m_CEST = string.Empty;
			private string m_CFOP = string.Empty;
			private string m_CST_Origem = string.Empty;
			private string m_CST_ICMS = string.Empty;
			private string m_CSOSN = string.Empty;
			/// <summary>
			/// 100 means a full base with no reduction, for a preview built without a calculation.
			/// </summary>
			private decimal m_ICMS_Base_Percentual = new Decimal(100);
			private string m_IBSCBS_CST = string.Empty;
			private string m_IBSCBS_cClassTrib = string.Empty;

			#endregion

			#region Propriedades

			public bool Eh_Servico { get; internal set; }
			public string Codigo
			{
				get
				{
					return this.m_Codigo;
				}
				internal set
				{
					this.m_Codigo = value;
				}
			}
			public string Descricao
			{
				get
				{
					return this.m_Descricao;
				}
				internal set
				{
					this.m_Descricao = value;
				}
			}
			public string Unidade
			{
				get
				{
					return this.m_Unidade;
				}
				internal set
				{
					this.m_Unidade = value;
				}
			}
			public string NCM
			{
				get
				{
					return this.m_NCM;
				}
				internal set
				{
					this.m_NCM = value;
				}
			}
			public string CEST
			{
				get
				{
					return this.m_CEST;
				}
				internal set
				{
					this.m_CEST = value;
				}
			}
			public string CFOP
			{
				get
				{
					return this.m_CFOP;
				}
				internal set
				{
					this.m_CFOP = value;
				}
			}
			public string CST_Origem
			{
				get
				{
					return this.m_CST_Origem;
				}
				internal set
				{
					this.m_CST_Origem = value;
				}
			}
			public string CST_ICMS
			{
				get
				{
					return this.m_CST_ICMS;
				}
				internal set
				{
					this.m_CST_ICMS = value;
				}
			}
			public string CSOSN
			{
				get
				{
					return this.m_CSOSN;
				}
				internal set
				{
					this.m_CSOSN = value;
				}
			}
			public decimal ICMS_Aliquota { get; internal set; }
			/// <summary>
			/// Percentual da base de cálculo do ICMS: 100 menos a redução (100 quando não há redução).
			/// </summary>
			public decimal ICMS_Base_Percentual
			{
				get
				{
					return this.m_ICMS_Base_Percentual;
				}
				internal set
				{
					this.m_ICMS_Base_Percentual = value;
				}
			}
			public decimal ICMS_BC_Valor { get; internal set; }
			public decimal ICMS_Valor { get; internal set; }
			public decimal ICMS_ST_BC_Valor { get; internal set; }
			public decimal ICMS_ST_Valor { get; internal set; }
			public decimal IPI_Aliquota { get; internal set; }
			public decimal IPI_Valor { get; internal set; }
			public decimal ISS_Aliquota { get; internal set; }
			public decimal ISS_Valor { get; internal set; }
			public decimal PIS_Aliquota { get; internal set; }
			public decimal PIS_Valor { get; internal set; }
			public decimal COFINS_Aliquota { get; internal set; }
			public decimal COFINS_Valor { get; internal set; }
			public string IBSCBS_CST
			{
				get
				{
					return this.m_IBSCBS_CST;
				}
				internal set
				{
					this.m_IBSCBS_CST = value;
				}
			}
			public string IBSCBS_cClassTrib
			{
				get
				{
					return this.m_IBSCBS_cClassTrib;
				}
				internal set
				{
					this.m_IBSCBS_cClassTrib = value;
				}
			}
			public decimal IBS_Valor { get; internal set; }
			public decimal CBS_Valor { get; internal set; }
			public decimal Total_Item { get; internal set; }
			/// <summary>
			/// Item de importação: indicado pela procedure de validação ou por CFOP do grupo 3.
			/// </summary>
			public bool Importacao { get; internal set; }
			/// <summary>
			/// Item sem valor, conforme a procedure de validação.
			/// </summary>
			public bool Valor_Zerado { get; internal set; }

			#endregion
		}

		public class Resultado
		{
			#region Atributos privados

			#endregion

			#region Propriedades

			/// <summary>
			/// Totais dos itens da nota antes e depois da inclusão, e a quantidade e o total das duplicatas.
			/// </summary>
			public decimal Total_Antes { get; internal set; }
			public decimal Total_Depois { get; internal set; }
			public int Duplicatas { get; internal set; }
			public decimal Total_Duplicatas { get; internal set; }
			/// <summary>O total dos itens mudou com a inclusão.</summary>
			public bool Total_Mudou
			{
				get
				{
					// An exact decimal comparison: 100.00 before and 100.00 after gives false.
					return this.Total_Antes != this.Total_Depois;
				}
			}
			/// <summary>Com duplicatas, o total delas ficou diferente do total dos itens.</summary>
			public bool Duplicatas_Divergentes
			{
				get
				{
					// With no duplicatas this is always false. Two duplicatas totalling 90 against
					// items totalling 100 give true.
					return this.Duplicatas > 0 && this.Total_Duplicatas != this.Total_Depois;
				}
			}
			public string Item_Pkey { get; internal set; } = string.Empty;
			public string Sequencia { get; internal set; } = string.Empty;

			#endregion
		}

		#endregion

		#endregion
	}
}
