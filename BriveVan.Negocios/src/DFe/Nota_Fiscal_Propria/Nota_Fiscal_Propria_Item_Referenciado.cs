using System;
using System.Data;

using BriveVan.Global;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
	/// <summary>
	/// Referências de um item da Nota Fiscal Própria aos itens de notas de origem: inclusão,
	/// remoção e montagem automática pela ordem das notas mais antigas (FIFO).
	///
	/// Cada operação confere na tela que a nota está carregada e o item informado, e grava numa
	/// transação pela procedure correspondente.
	/// </summary>
	public static class Nota_Fiscal_Propria_Item_Referenciado
	{
		#region Gravar

		/// <summary>
		/// Grava uma referência no item: o item da nota de origem e a quantidade referenciada.
		/// Os problemas encontrados pela procedure voltam como mensagem.
		/// </summary>
		public static System.Exception Adicionar(Nota_Fiscal_Propria objNota,
												 string sFiot_Pkey,
												 string sFiit_Pkey,
												 decimal dQuantidade)
		{
			System.Exception objExceptionRetorno = _Conferir_Regra(objNota, sFiot_Pkey);
			if (objExceptionRetorno != null)
			{
				return objExceptionRetorno;
			}

			if (string.IsNullOrWhiteSpace(sFiit_Pkey))
			{
				return new MensagemInformativa_Exception("Escolha o item da nota de origem.");
			}

			return _Executar((ConexaoSqlClient objConexao) =>
			{
				Stored_Procedure objSp = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_Referencia_Adicionar");
				objSp.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, sFiot_Pkey.Trim(), false);
				objSp.Adicionar_Parametro("@fiit_pkey", SqlDbType.Char, sFiit_Pkey.Trim(), false);
				// The quantity is not checked here. Zero or negative values reach the procedure as
				// they are.
				objSp.Adicionar_Parametro("@fddp_qtde", SqlDbType.Decimal, dQuantidade, false);
				objConexao.Carregar_Stored_Procedure(objSp);

				string sProblema = objSp.Retorno_DataSet.Tables[0].Rows[0]["Problema"].ToString().Trim();
				// An empty Problema means success. Any text becomes the message, and _Executar
				// then rolls back the reference.
				return sProblema == string.Empty ? null : new MensagemInformativa_Exception(sProblema);
			});
		}

		/// <summary>
		/// Remove uma referência do item pelo Guid do vínculo.
		/// </summary>
		public static System.Exception Remover(Nota_Fiscal_Propria objNota,
											   string sFiot_Pkey,
											   Guid gVinculo)
		{
			System.Exception objExceptionRetorno = _Conferir_Regra(objNota, sFiot_Pkey);
			if (objExceptionRetorno != null)
			{
				return objExceptionRetorno;
			}

			return _Executar((ConexaoSqlClient objConexao) =>
			{
				Stored_Procedure objSp = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_Referencia_Remover");
				objSp.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, sFiot_Pkey.Trim(), false);
				objSp.Adicionar_Parametro("@fddp_pkey", SqlDbType.UniqueIdentifier, gVinculo, false);
				objConexao.Carregar_Stored_Procedure(objSp);

				// Removeu = 0 returns the message, so _Executar rolls back and nothing else is
				// written.
				return Convert.ToInt32(objSp.Retorno_DataSet.Tables[0].Rows[0]["Removeu"]) == 0
					? new MensagemInformativa_Exception("A referência não foi localizada. Ela pode ter sido removida por outro usuário.")
					: null;
			});
		}

		#endregion

		#region FIFO

		/// <summary>
		/// FIFO da referência do item: a procedure monta e grava os vínculos na mesma transação e
		/// devolve quantos vínculos ficaram, a quantidade referenciada e a que falta.
		/// </summary>
		public static System.Exception FIFO(Nota_Fiscal_Propria objNota,
											string sFiot_Pkey,
											out int iVinculos,
											out decimal dReferenciada,
											out decimal dFalta)
		{
			// Out parameters cannot be captured by a lambda, so the callback fills these locals.
			// They are copied to the outs only on success, and otherwise the outs stay 0.
			int iVinculos_FIFO = 0;
			decimal dReferenciada_FIFO = default(decimal);
			decimal dFalta_FIFO = default(decimal);

			iVinculos = 0;
			dReferenciada = default(decimal);
			dFalta = default(decimal);

			System.Exception objExceptionRetorno = _Conferir_Regra(objNota, sFiot_Pkey);
			if (objExceptionRetorno != null)
			{
				return objExceptionRetorno;
			}

			System.Exception objExceptionFIFO = _Executar((ConexaoSqlClient objConexao) =>
			{
				Stored_Procedure objSp = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Item_Referencia_FIFO");
				objSp.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, sFiot_Pkey.Trim(), false);
				objConexao.Carregar_Stored_Procedure(objSp);

				DataRow objResumo = objSp.Retorno_DataSet.Tables[0].Rows[0];
				iVinculos_FIFO = Convert.ToInt32(objResumo["Vinculos"]);
				dReferenciada_FIFO = Convert.ToDecimal(objResumo["Referenciada"]);
				dFalta_FIFO = Convert.ToDecimal(objResumo["Falta"]);

				return null;
			});
			if (objExceptionFIFO == null)
			{
				iVinculos = iVinculos_FIFO;
				dReferenciada = dReferenciada_FIFO;
				dFalta = dFalta_FIFO;
			}

			return objExceptionFIFO;
		}

		#endregion

		#region Auxiliares

		private static System.Exception _Conferir_Regra(Nota_Fiscal_Propria objNota,
													string sFiot_Pkey)
		{
			// Only Carregado is checked. Unlike inclusion and mask, Permite_Editar is not
			// consulted here.
			if (objNota == null || objNota.Carregado == false)
			{
				return new MensagemInformativa_Exception("A nota fiscal não está carregada.");
			}
			if (string.IsNullOrWhiteSpace(sFiot_Pkey))
			{
				return new MensagemInformativa_Exception("O item da nota fiscal não foi informado.");
			}
			return null;
		}

		/// <summary>
		/// Abre a conexão, começa a transação, grava com o tratamento de erro padrão do módulo
		/// (rollback na transação aberta, fechamento da conexão) e confirma no final.
		/// </summary>
		private static System.Exception _Executar(System.Func<ConexaoSqlClient, System.Exception> fnGravar)
		{
			// Every operation in this class runs through here, so each gets one connection and one
			// transaction, closed on every path.
			ConexaoSqlClient objConexao = null;
			bool bTransacaoAberta = false;
			try
			{
				objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
				objConexao.Transacao_Begin();
				bTransacaoAberta = true;

				// Any non-null result from the callback rolls back. A problem reported by a
				// procedure therefore leaves nothing written.
				System.Exception objException = fnGravar(objConexao);
				if (objException != null)
				{
					objConexao.Transacao_Rollback();
					bTransacaoAberta = false;
					return objException;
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
	}
}
