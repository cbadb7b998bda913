using System;
using System.Collections.Generic;
using System.Data;

using BriveVan.Global;
using BriveVan.Negocios.Fiscal;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
	/// <summary>
	/// Máscara da unidade do item da Nota Fiscal Própria (NF-e modelo 55 e NFC-e modelo 65).
	///
	/// - Carregar  : a unidade do item, a máscara dele (se tiver) e as quantidades gravadas.
	/// - Gravar    : troca a máscara do item; a máscara da unidade é obtida ou criada na mesma
	///               transação.
	/// - Aplicar_Automatica: aplica a máscara automática aos itens da nota e devolve os que mudaram.
	/// </summary>
	public static class Nota_Fiscal_Propria_Item_Mascara
	{
		private const string cntNao_Editavel = "Esta nota fiscal não pode ser alterada: ela já foi autorizada, foi cancelada ou não está numa situação que permita alteração.";
		/// <summary>
		/// Same text as cntNota_Mudou in Nota_Fiscal_Propria_Item_Inclusao. Change both together.
		/// </summary>
		private const string cntMudou_Situacao = "A nota fiscal mudou de situação depois que esta tela foi aberta e não pode mais ser alterada. Nada foi gravado. Feche a tela e abra a nota de novo.";

		#region Carregar

		/// <summary>
		/// Carrega o que a tela da máscara precisa do item de uma nota: a unidade (código e descrição),
		/// as quantidades do item e a máscara que o item já usa, se tiver.
		/// </summary>
		public static System.Exception Carregar(Nota_Fiscal_Propria objNota,
											   string sFiot_Pkey,
											   out Situacao objSituacao)
		{
			objSituacao = null;

			if (objNota == null || string.IsNullOrWhiteSpace(sFiot_Pkey))
			{
				return new MensagemInformativa_Exception("O item da nota fiscal não foi informado.");
			}

			ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

				Stored_Procedure objSp = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_Mascara_Carregar");
				objSp.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.Cabecalho.Nota_Fiscal.ID, false);
				objSp.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, sFiot_Pkey.Trim(), false);
				objConexao.Carregar_Stored_Procedure(objSp);

				// Zero rows means the item is not in this note under @fiou_id.
				if (objSp.Retorno_DataSet.Tables[0].Rows.Count == 0)
				{
					return new MensagemInformativa_Exception("O item não foi localizado nesta nota. Ele pode ter sido excluído por outro usuário.");
				}

				DataRow objLinha = objSp.Retorno_DataSet.Tables[0].Rows[0];

				objSituacao = new Situacao();
				objSituacao.Unidade = objLinha["Unidade"].ToString().Trim();
				objSituacao.Unidade_Descricao = objLinha["Unidade_Descricao"].ToString().Trim();
				objSituacao.Quantidade = Convert.ToDecimal(objLinha["Quantidade"]);
				objSituacao.Total = Convert.ToDecimal(objLinha["Total"]);
				// A DBNull mask key becomes empty, so Tem_Mascara is false. The other mask columns
				// go through Convert, which throws on DBNull, so the procedure must return values
				// for them even when there is no mask.
				objSituacao.Mascara_Pkey = objLinha["Mascara_Pkey"] == DBNull.Value ? string.Empty : objLinha["Mascara_Pkey"].ToString().Trim();
				objSituacao.Destino = objLinha["Mascara_Destino"].ToString().Trim();
				objSituacao.Qtde_Origem = Convert.ToDecimal(objLinha["Mascara_Qtde_Origem"]);
				objSituacao.Qtde_Destino = Convert.ToDecimal(objLinha["Mascara_Qtde_Destino"]);

				return null;
			}
			catch (System.Exception exception)
			{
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

		#endregion

		#region Gravar

		/// <summary>
		/// Grava a máscara do item. Com máscara (bUsar_Mascara = true), os dados são conferidos pelo
		/// cadastro da máscara da unidade, que é obtida ou criada na mesma transação. Sem máscara, o
		/// item fica sem máscara.
		/// </summary>
		/// <remarks>
		/// Se a nota mudou de situação no meio da gravação, nada é gravado e volta a mensagem
		/// informando isso.
		/// </remarks>
		public static System.Exception Gravar(Nota_Fiscal_Propria objNota,
											 string sFiot_Pkey,
											 bool bUsar_Mascara,
											 string sDestino,
											 decimal dQtde_Origem,
											 decimal dQtde_Destino)
		{
			if (objNota == null || objNota.Permite_Editar == false)
			{
				return new MensagemInformativa_Exception(cntNao_Editavel);
			}

			Situacao objSituacao;
			// Carregar uses and closes its own connection before the transaction. It also confirms
			// the item still belongs to this note. The editable check is done just above, because
			// Carregar does not make it.
			System.Exception objExceptionCarregar = Carregar(objNota, sFiot_Pkey, out objSituacao);
			if (objExceptionCarregar != null)
			{
				return objExceptionCarregar;
			}

			if (bUsar_Mascara)
			{
				// Checked against the unit loaded from the item, before any connection is opened.
				// Invalid mask data therefore never starts a transaction.
				System.Exception objExceptionMascara = Mascara_Unidade.Conferir(objSituacao.Unidade, dQtde_Origem, sDestino, dQtde_Destino);
				if (objExceptionMascara != null)
				{
					return objExceptionMascara;
				}
			}

			ConexaoSqlClient objConexao = null;
			bool bTransacaoAberta = false;
			try
			{
				objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
				objConexao.Transacao_Begin();
				bTransacaoAberta = true;

				// With bUsar_Mascara false, this empty key is what gets sent, which removes the
				// item's mask.
				string sMascara_Pkey = string.Empty;
				if (bUsar_Mascara)
				{
					System.Exception objExceptionObter = Mascara_Unidade.Obter_Ou_Criar(objSituacao.Unidade, dQtde_Origem, sDestino, dQtde_Destino, objConexao, out sMascara_Pkey);
					if (objExceptionObter != null)
					{
						objConexao.Transacao_Rollback();
						bTransacaoAberta = false;
						return objExceptionObter;
					}
				}

				Stored_Procedure objSp = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_Mascara_Gravar");
				objSp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objNota.Cabecalho.Nota_Fiscal.Pkey, false);
				objSp.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, sFiot_Pkey.Trim(), false);
				objSp.Adicionar_Parametro("@fiot_pumc_fkey", SqlDbType.VarChar, sMascara_Pkey, false);
				objSp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID, false);
				objConexao.Carregar_Stored_Procedure(objSp);

				if (Convert.ToInt32(objSp.Retorno_DataSet.Tables[0].Rows[0]["Alterou"]) == 0)
				{
					// A nota mudou de situação no caminho: o rollback desfaz também a máscara
					// criada nesta transação.
					objConexao.Transacao_Rollback();
					bTransacaoAberta = false;
					return new MensagemInformativa_Exception(cntMudou_Situacao);
				}

				objConexao.Transacao_Commit(false);
				bTransacaoAberta = false;

				return null;
			}
			catch (System.Exception exception)
			{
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

		#endregion

		#region Aplicar_Automatica

		/// <summary>
		/// Aplica a máscara automática aos itens da nota e devolve a lista dos itens que mudaram,
		/// para a mensagem.
		/// </summary>
		public static System.Exception Aplicar_Automatica(Nota_Fiscal_Propria objNota,
														 out List<Item_Automatico> lstAlterados)
		{
			lstAlterados = new List<Item_Automatico>();

			if (objNota == null || objNota.Permite_Editar == false)
			{
				return new MensagemInformativa_Exception(cntNao_Editavel);
			}

			ConexaoSqlClient objConexao = null;
			bool bTransacaoAberta = false;
			try
			{
				objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
				objConexao.Transacao_Begin();
				bTransacaoAberta = true;

				Stored_Procedure objSp = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Itens_Mascara_Automatica");
				objSp.Adicionar_Parametro("@fiou_pkey", SqlDbType.Char, objNota.Cabecalho.Nota_Fiscal.Pkey, false);
				objSp.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.ID, false);
				objConexao.Carregar_Stored_Procedure(objSp);

				// The flag is checked before table 1 is read, so lstAlterados stays empty when the
				// note changed.
				if (Convert.ToInt32(objSp.Retorno_DataSet.Tables[0].Rows[0]["Alterou"]) == 0)
				{
					// A nota mudou de situação no caminho. Nada foi gravado.
					objConexao.Transacao_Rollback();
					bTransacaoAberta = false;
					return new MensagemInformativa_Exception(cntMudou_Situacao);
				}

				// An empty table 1 means no item changed. That still returns success, with an
				// empty list.
				foreach (DataRow objLinha in objSp.Retorno_DataSet.Tables[1].Rows)
				{
					Item_Automatico objAlterado = new Item_Automatico();
					objAlterado.Descricao = objLinha["Descricao"].ToString().Trim();
					objAlterado.Unidade = objLinha["Unidade"].ToString().Trim();
					objAlterado.Destino = objLinha["Destino"].ToString().Trim();
					objAlterado.Qtde_Destino = Convert.ToDecimal(objLinha["Qtde_Destino"]);
					lstAlterados.Add(objAlterado);
				}

				objConexao.Transacao_Commit(false);
				bTransacaoAberta = false;

				return null;
			}
			catch (System.Exception exception)
			{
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

		#endregion

		#region Situações

		public class Situacao
		{
			#region Atributos privados

			#endregion

			#region Propriedades

			public string Unidade { get; internal set; } = string.Empty;
			public string Unidade_Descricao { get; internal set; } = string.Empty;
			public decimal Quantidade { get; internal set; }
			public decimal Total { get; internal set; }
			public string Mascara_Pkey { get; internal set; } = string.Empty;
			public string Destino { get; internal set; } = string.Empty;
			public decimal Qtde_Origem { get; internal set; }
			public decimal Qtde_Destino { get; internal set; }

			/// <summary>O item já usa uma máscara.</summary>
			public bool Tem_Mascara
			{
				get
				{
					// Carregar stores the trimmed key or string.Empty, so a comparison with
					// string.Empty is enough.
					return this.Mascara_Pkey != string.Empty;
				}
			}

			#endregion

		}

		public class Item_Automatico
		{
			#region Atributos privados

			#endregion

			#region Propriedades

			public string Descricao { get; internal set; } = string.Empty;
			public string Unidade { get; internal set; } = string.Empty;
			public string Destino { get; internal set; } = string.Empty;
			public decimal Qtde_Destino { get; internal set; }

			#endregion

		}

		#endregion
	}
}
