/*
 * Validates and saves edits to a vale's Quem_Retirou and Observacoes. The record and its audit
 * event are written in one transaction, on either the caller's connection or one it creates and
 * closes itself. Input equal to the stored values is a no-op.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Negocios.Faturamento.Vale
{
	public static class Vale_Alteracao
	{
		/// <summary>
		/// Checked after trimming, so 40 characters pass and 41 are rejected.
		/// </summary>
		public const int cntTamanho_Quem_Retirou = 40;

		public static Exception Alterar(string sVale_ID,
			string sQuem_Retirou, string sObservacoes,
			string sLog_Fonte,
			out bool bAlterou,
			ConexaoSqlClient objConexao = null)
		{
			bAlterou = false;
			bool bAberta = false;
			bool bIniciada = false;
			try
			{
				// Quem_Retirou is trimmed on both sides but Observacoes only at the end, so
				// leading spaces in the notes are kept.
				sQuem_Retirou = (sQuem_Retirou ?? string.Empty).Trim();
				sObservacoes = (sObservacoes ?? string.Empty).TrimEnd();

				if (sQuem_Retirou.IsNullOrWhiteSpace())
					return new MensagemInformativa_Exception("Informe quem retirou a mercadoria.");

				if (sQuem_Retirou.Length > cntTamanho_Quem_Retirou)
					return new MensagemInformativa_Exception($"Quem retirou aceita até {cntTamanho_Quem_Retirou} caracteres.");

				// bAberta marks a connection created here; the finally block closes only that one,
				// never the caller's.
				if (objConexao is null)
				{
					objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
					bAberta = true;
				}

				clsVale objVale = new clsVale(GlobalUtil.Sessao.Sessao_Atual, objConexao);
				objVale.ID = sVale_ID;

				if (!objVale.Carregar())
					return new MensagemInformativa_Exception("O vale não foi encontrado. Ele pode ter sido excluído depois que a tela foi aberta.");

				string sAntes_QuemRetirou = objVale.Quem_Retirou;
				string sAntes_Observacoes = objVale.Observacoes;

				// Normalized input is compared with the stored values, and the stored notes are
				// end-trimmed too. Re-saving the same text with trailing spaces returns null with
				// bAlterou false and opens no transaction.
				if (sAntes_QuemRetirou == sQuem_Retirou && sAntes_Observacoes.TrimEnd() == sObservacoes)
					return null;

				objVale.Quem_Retirou = sQuem_Retirou;
				objVale.Observacoes = sObservacoes;

				objConexao.Transacao_Begin();
				bIniciada = true;

				objVale.Salvar();

				GlobalUtil.Seguranca.Registrar_Evento(objConexao,
					eEventos.Faturamento_Vale_Alterado,
					sLog_Fonte, objVale.Numero,
					objVale.ID,
					$"Vale {objVale.Numero} alterado nos Detalhes do Vale",
					null,
					new KeyValuePair<string, string>("Quem_Retirou_Antes", sAntes_QuemRetirou),
					new KeyValuePair<string, string>("Quem_Retirou_Depois", sQuem_Retirou),
					new KeyValuePair<string, string>("Observacoes_Antes", sAntes_Observacoes),
					new KeyValuePair<string, string>("Observacoes_Depois", sObservacoes));

				objConexao.Transacao_Commit();
				// Cleared right after commit, so a later exception does not attempt to roll back a
				// committed transaction.
				bIniciada = false;

				bAlterou = true;
				return null;
			}
			catch (Exception ex)
			{
				if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					if (bIniciada)
						objConexao.Transacao_Rollback();
				}

				return ex;
			}
			finally
			{
				if (objConexao is not null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					if (bAberta)
						objConexao.Fechar();
				}
			}
		}
	}
}
