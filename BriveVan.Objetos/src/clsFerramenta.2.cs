/*
 * Saves, deletes and loads one tool record together with a fixed set of extension slots, using
 * stored procedures. Salvar runs the main insert or update and then the extension save inside one
 * transaction, and on failure rolls back and clears an ID it had just assigned. _Carregar_Campos
 * rebuilds the extension slots from frext_ columns whose names follow the same pattern Salvar
 * uses. Unavailability records are loaded lazily, and a static method reads the field dictionary
 * for the extension slots.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
	public class clsFerramenta : ClasseBase
	{
		#region Propriedades Físicas

		public string ID { get; set; } = string.Empty;
		public string Nome { get; set; } = string.Empty;
		public string Observacoes { get; set; } = string.Empty;
		public string Contador { get; set; } = string.Empty;
		/// <summary>
		/// Values are addressed by slot index 1 through cntMaxExtensaoCadastral, and each slot
		/// holds text, a date, a number and a flag.
		/// </summary>
		public clsExtensao_Cadastral Extensao_Cadastral { get; set; } = new clsExtensao_Cadastral();

		/// <summary>
		/// Loads only while the list is empty, so a tool with no records queries again on every
		/// read. Carregar does not clear this list.
		/// </summary>
		public List<clsFerramentas_Indisponibilidade> Ferramentas_Indisponibilidade
		{
			get
			{
				if (myFerramentas_Indisponibilidade.Count == 0)
					Carregar_Ferramentas_Indisponibilidade();
				return myFerramentas_Indisponibilidade;
			}
		}

		#endregion

		#region Variaveis Globais

		private List<clsFerramentas_Indisponibilidade> myFerramentas_Indisponibilidade = new List<clsFerramentas_Indisponibilidade>();

		#endregion

		#region Construtores
		public clsFerramenta(clsSessao objSessao) : base(objSessao)
		{
		}

		public clsFerramenta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{
		}

		public clsFerramenta(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{
		}

		#endregion

		/// <summary>
		/// Slot count used by Salvar and _Carregar_Campos. The index is formatted with two digits,
		/// so slot 3 maps to names ending in "_03" and slot 16 to "_16".
		/// </summary>
		public const int cntMaxExtensaoCadastral = 16;

		public void Salvar()
		{
			Stored_Procedure objComando;


			// A blank ID selects the insert procedure, which returns the new key in @chave.
			// Otherwise the update procedure receives the ID.
			if (string.IsNullOrWhiteSpace(ID))
			{
				objComando = new Stored_Procedure("sp_clsFerramenta_Salvar_Inserir");
				objComando.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

			}
			else
			{
				objComando = new Stored_Procedure("sp_clsFerramenta_Salvar_Atualizar");
				objComando.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
			}


			{
				objComando.Adicionar_Parametro("@ferra_nome", SqlDbType.VarChar, Nome);
				objComando.Adicionar_Parametro("@ferra_observacoes", SqlDbType.VarChar, Observacoes);
			}

			// Taken before the try block because ID is assigned inside it. The catch uses this
			// flag to undo that assignment.
			bool bInserir = string.IsNullOrWhiteSpace(ID);
			try
			{
				myConexao.Transacao_Begin();

				myConexao.Executar_Stored_Procedure(objComando);

				if (string.IsNullOrWhiteSpace(ID))
				{
					ID = objComando.Retorno_Valor.ToString();
					
				}

				// The extension command needs the tool ID, so it can only run after the main
				// procedure has produced or confirmed it.
				objComando = new Stored_Procedure("sp_clsFerramenta_Salvar_Inserir_Extensao");
				objComando.Adicionar_Parametro("@frext_ferra_id", SqlDbType.Int, this.ID);

				for (int i = 1; i <= cntMaxExtensaoCadastral; i++)
				{
					objComando.Adicionar_Parametro(string.Format("frext_varchar_{0:00}", i), SqlDbType.Char, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Texto(i));

					// DateTime.MinValue marks an empty date slot and is sent as NULL.
					if (this.Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i) != DateTime.MinValue)
						objComando.Adicionar_Parametro(string.Format("frext_datetime_{0:00}", i), SqlDbType.DateTime, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_DateTime(i));
					else
						objComando.Adicionar_Parametro(string.Format("frext_datetime_{0:00}", i), SqlDbType.DateTime, System.DBNull.Value);

					objComando.Adicionar_Parametro(string.Format("frext_numeric_{0:00}", i), SqlDbType.Decimal, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Numerico(i));
					objComando.Adicionar_Parametro(string.Format("frext_bit_{0:00}", i), SqlDbType.Decimal, this.Extensao_Cadastral.CALTARIX_Pegar_Valor_Booleano(i));
				}

				myConexao.Executar_Stored_Procedure(objComando);
				myConexao.Transacao_Commit(false);
			}
			catch (Exception ex)
			{
				// Rolling back undoes both procedures, so neither the main row nor the extension
				// row is kept after a failure.
				myConexao.Transacao_Rollback();
				if (bInserir)
					ID = string.Empty;
				throw Erros.Traduzir_Erro(ex);
			}

			myCarregado = true;
		}

		/// <summary>
		/// Only the database row is removed; the fields of this object keep their values.
		/// </summary>
		public void Excluir()
		{
			if (string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objComando = new Stored_Procedure("sp_clsFerramenta_Excluir");
			objComando.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
			try
			{
				myConexao.Executar_Stored_Procedure(objComando);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}
		}

		/// <summary>
		/// Returns false when no row matches, and the fields keep their values in that case.
		/// </summary>
		public bool Carregar()
		{
			if (string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objQry = new Stored_Procedure("sp_clsFerramenta_Carregar_ID");

			objQry.Adicionar_Parametro("@ID", SqlDbType.Int, ID);
			try
			{
				myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}

			if (objQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(objQry.Retorno_DataSet);
			}

			bool bExiste = objQry.Retorno_DataSet.Tables[0].Rows.Count > 0;
			objQry.Retorno_DataSet.Dispose();
			objQry = null;
			return bExiste;
		}

		/// <summary>
		/// Reads only the first row. A new extension object replaces the old one, so no slot keeps
		/// earlier values; NULL becomes DateTime.MinValue, zero or false, and text is trimmed.
		/// </summary>
		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;

			ID = dsQry.Tables[0].Rows[0]["ferra_id"].ToString();
			Nome = dsQry.Tables[0].Rows[0]["ferra_nome"].ToString();
			Observacoes = dsQry.Tables[0].Rows[0]["ferra_observacoes"].ToString();
			Contador = dsQry.Tables[0].Rows[0]["ferra_contador"].ToString();


			Extensao_Cadastral = new clsExtensao_Cadastral();

			for (int c = 1; c <= cntMaxExtensaoCadastral; c++)
			{
				Extensao_Cadastral.CALTARIX_Setar_Valor_Texto(c, dsQry.Tables[0].Rows[0][String.Format("frext_varchar_{0:00}", c)].ToString().Trim());

				if (!dsQry.Tables[0].Rows[0][String.Format("frext_datetime_{0:00}", c)].Equals(System.DBNull.Value))
					Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(c, Convert.ToDateTime(dsQry.Tables[0].Rows[0][String.Format("frext_datetime_{0:00}", c)]));
				else
					Extensao_Cadastral.CALTARIX_Setar_Valor_DateTime(c, DateTime.MinValue);

				if (!dsQry.Tables[0].Rows[0][String.Format("frext_numeric_{0:00}", c)].Equals(System.DBNull.Value))
					Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(c, Convert.ToDecimal(dsQry.Tables[0].Rows[0][String.Format("frext_numeric_{0:00}", c)]));
				else
					Extensao_Cadastral.CALTARIX_Setar_Valor_Numerico(c, decimal.Zero);

				if (!dsQry.Tables[0].Rows[0][String.Format("frext_bit_{0:00}", c)].Equals(System.DBNull.Value))
					Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(c, Convert.ToBoolean(dsQry.Tables[0].Rows[0][String.Format("frext_bit_{0:00}", c)]));
				else
					Extensao_Cadastral.CALTARIX_Setar_Valor_Booleano(c, false);
			}
		}

		/// <summary>
		/// The first query only yields frind_id values. Each row is then loaded with its own
		/// Carregar call, so N records take N+1 queries. Results are appended to the existing list.
		/// </summary>
		private void Carregar_Ferramentas_Indisponibilidade()
		{
			clsFerramentas_Indisponibilidade objFerramentas_Indisponibilidade = new clsFerramentas_Indisponibilidade(mySessao, myConexao);
			objFerramentas_Indisponibilidade.Ferramenta = this;
			DataSet dtsRetorno = objFerramentas_Indisponibilidade.Carregar_Ferramentas_Indisponibilidade();
			foreach (DataRow dtrLinha in dtsRetorno.Tables[0].Rows)
			{
				objFerramentas_Indisponibilidade = new clsFerramentas_Indisponibilidade(mySessao, myConexao);
				objFerramentas_Indisponibilidade.ID = dtrLinha["frind_id"].ToString();
				objFerramentas_Indisponibilidade.Carregar();
				myFerramentas_Indisponibilidade.Add(objFerramentas_Indisponibilidade);
			}
		}

		/// <summary>
		/// Pega o Dicionário de dados da tabela Ferramenta_Extensao_Cadastral.
		/// </summary>
		/// <param name="objConexao">Conexão desejada.</param>
		/// <returns>Lista do conteúdo do Dicionário de Dados da tabela Ferramenta_Extensao_Cadastral</returns>
		public static List<clsExtensao_Dicionario> Pegar_Dicionario(ConexaoSqlClient objConexao)
		{
			List<clsExtensao_Dicionario> aLista = new List<clsExtensao_Dicionario>();

			Stored_Procedure objComando = new Stored_Procedure("sp_clsFerramenta_Pegar_Dicionario");
			objConexao.Carregar_Stored_Procedure(objComando);
			foreach (DataRow drwLinha in objComando.Retorno_DataSet.Tables[0].Rows)
			{
				clsExtensao_Dicionario objExtensao_Dicionario = new clsExtensao_Dicionario();
				objExtensao_Dicionario.Campo = drwLinha["fexdc_campo"].ToString();
				objExtensao_Dicionario.Nome = drwLinha["fexdc_campo_nome"].ToString();
				objExtensao_Dicionario.Descricao = drwLinha["fexdc_campo_descricao"].ToString();
				objExtensao_Dicionario.Obrigatorio = Convert.ToBoolean(drwLinha["fexdc_campo_obrigatorio"]);
				objExtensao_Dicionario.Numerico_Mascara = drwLinha["fexdc_campo_numeric_mascara"].ToString();
				objExtensao_Dicionario.Texto_Tamanho = Convert.ToInt32(drwLinha["fexdc_campo_varchar_tamanho"]);
				objExtensao_Dicionario.Ativo = !Convert.ToBoolean(drwLinha["fexdc_inativo"]);

				aLista.Add(objExtensao_Dicionario);
			}

			return aLista;
		}
	}
}
