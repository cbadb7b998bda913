/*
 * Represents one period during which a tool is unavailable, read from and written to the database
 * through stored procedures on the connection held by the base class. Carregar looks up one row by
 * ID and copies it in through _Carregar_Campos. Salvar inserts when ID is blank and updates
 * otherwise, and Excluir deletes by ID. The tool and the creating session are held as private ids
 * taken from the row. The related objects are loaded on first access and cached until a setter or
 * a new load replaces them. Data_Fim uses DateTime.MinValue for an open end, both in memory and
 * when saving.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
	/// <summary>
	/// Relies on myConexao, mySessao, myUsuario and myCarregado inherited from ClasseBase. Every
	/// database call goes through myConexao, and any exception from it leaves the class as the
	/// exception that Erros.Traduzir_Erro returns.
	/// </summary>
	public class clsFerramentas_Indisponibilidade : ClasseBase
	{
		#region Propriedades (Físicas)

		/// <summary>
		/// Held as text even though every procedure takes it as Int. A blank value makes Salvar
		/// insert, and makes Carregar and Excluir throw CampoNaoPreenchido before any database
		/// call.
		/// </summary>
		public string ID { get; set; } = string.Empty;
		public clsFerramenta Ferramenta
		{
			get
			{
				// Lazily loads the tool from the id read by _Carregar_Campos, opening and closing
				// a separate connection when the shared one is not open.
				if (myFerramenta == null && Ferramenta_ID != string.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myFerramenta = new clsFerramenta(mySessao, myConexao);
						myFerramenta.ID = Ferramenta_ID;
						myFerramenta.Carregar();
					}
					else
					{
						myFerramenta = new clsFerramenta(mySessao, myConexao.String_Conexao);
						myFerramenta.ID = Ferramenta_ID;
						myFerramenta.Carregar();
						myFerramenta.Conexao.Fechar();
					}
				}
				return myFerramenta;
			}

			set
			{
				myFerramenta = value;
				// Assigning null sets the id to empty, so the lazy load is skipped.
				Ferramenta_ID = myFerramenta?.ID ?? string.Empty;
			}
		}
		/// <summary>
		/// Filled from frind_ferra_id by _Carregar_Campos or by the Ferramenta setter. The getter
		/// and Carregar_Ferramentas_Indisponibilidade read it, while Salvar reads myFerramenta
		/// instead.
		/// </summary>
		private string Ferramenta_ID { get; set; } = string.Empty;
		private clsFerramenta myFerramenta = null;

		/// <summary>
		/// Data_Inicio defaults to DateTime.MinValue but, unlike Data_Fim, it is sent as a plain
		/// value on insert and never as DBNull.
		/// </summary>
		public DateTime Data_Inicio { get; set; } = DateTime.MinValue;
		public DateTime Data_Fim { get; set; } = DateTime.MinValue;
		public string Observacao { get; set; } = string.Empty;
		public bool Bloqueio { get; set; } = false;
		public clsSessao Sessao_Criacao
		{

			get
			{
				// Works like the Ferramenta getter, except that the session is built from
				// myUsuario instead of mySessao. The cached value stays until the setter or
				// _Carregar_Campos replaces it.
				if (mySessao_Criacao == null && Sessao_Criacao_ID != String.Empty)
				{
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						mySessao_Criacao = new clsSessao(myUsuario, myConexao);
						mySessao_Criacao.ID = Sessao_Criacao_ID;
						mySessao_Criacao.Carregar();
					}
					else
					{
						mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
						mySessao_Criacao.ID = Sessao_Criacao_ID;
						mySessao_Criacao.Carregar();
						mySessao_Criacao.Conexao.Fechar();
					}
				}
				return mySessao_Criacao;
			}

			set
			{
				mySessao_Criacao = value;
				Sessao_Criacao_ID = mySessao_Criacao?.ID ?? string.Empty;
			}
		}

		/// <summary>
		/// Written only by _Carregar_Campos and the setter. Salvar reads mySessao_Criacao instead,
		/// and only on insert.
		/// </summary>
		private string Sessao_Criacao_ID { get; set; } = string.Empty;
		private clsSessao mySessao_Criacao = null;

		#endregion

		#region Construtores

		public clsFerramentas_Indisponibilidade(clsSessao objSessao) : base(objSessao)
		{ }

		public clsFerramentas_Indisponibilidade(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
		{ }

		public clsFerramentas_Indisponibilidade(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
		{ }

		#endregion

		/// <summary>
		/// An update sends only the ID, the end date, the block flag and the notes. The tool, start
		/// date and creating session of an existing period are never changed through this method.
		/// </summary>
		public void Salvar()
		{
			Stored_Procedure objComando;


			// A blank ID inserts; the insert requires the Ferramenta and Sessao_Criacao objects to
			// be assigned, since their IDs are read directly.
			if (string.IsNullOrWhiteSpace(ID))
			{
				objComando = new Stored_Procedure("sp_clsFerramentas_Indisponibilidade_Salvar_Inserir");
				objComando.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
				objComando.Adicionar_Parametro("@frind_ferra_id", SqlDbType.Int, myFerramenta.ID);
				objComando.Adicionar_Parametro("@frind_inicio", SqlDbType.DateTime, Data_Inicio);
				objComando.Adicionar_Parametro("@frind_sessa_id", SqlDbType.Int, mySessao_Criacao.ID);

			}
			else
			{
				objComando = new Stored_Procedure("sp_clsFerramentas_Indisponibilidade_Salvar_Atualizar");
				objComando.Adicionar_Parametro("@frind_id", SqlDbType.Int, ID);
			}

			// DateTime.MinValue means an open-ended period and is saved as DBNull.
			if (Data_Fim != DateTime.MinValue)
				objComando.Adicionar_Parametro("@frind_fim", SqlDbType.DateTime, Data_Fim);
			else
				objComando.Adicionar_Parametro("@frind_fim", SqlDbType.DateTime, System.DBNull.Value);

			objComando.Adicionar_Parametro("@frind_gera_bloqueio", SqlDbType.Bit, Bloqueio);
			objComando.Adicionar_Parametro("@frind_observacoes", SqlDbType.VarChar, Observacao);

			try
			{

				myConexao.Executar_Stored_Procedure(objComando);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}

			// Only an insert takes the returned key and marks the object loaded; an update leaves
			// ID as is.
			if (string.IsNullOrWhiteSpace(ID))
			{
				// Retorno_Valor holds the Int returned through @chave, stored as text in ID. A
				// second Salvar call on the same object then takes the update path.
				ID = objComando.Retorno_Valor.ToString();
				myCarregado = true;
			}

		}

		/// <summary>
		/// Deletes by ID and leaves every property, ID included, as it was.
		/// </summary>
		public void Excluir()
		{
			if (string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objComando = new Stored_Procedure("sp_clsFerramentas_Indisponibilidade_Excluir");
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
		/// Returns whether the ID matched a row. With no match the fields keep their old values and
		/// no exception is raised.
		/// </summary>
		public bool Carregar()
		{
			if (string.IsNullOrWhiteSpace(ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objQry = new Stored_Procedure("sp_clsFerramentas_Indisponibilidade_Carregar_ID");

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
		/// Reads every unavailability period of the assigned tool and leaves this object's own
		/// fields untouched.
		/// </summary>
		public DataSet Carregar_Ferramentas_Indisponibilidade()
		{
			// Requires an assigned tool with an ID; the query itself uses Ferramenta_ID, which the
			// setter keeps in step.
			if (string.IsNullOrWhiteSpace(myFerramenta?.ID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure objQry = new Stored_Procedure("sp_clsFerramentas_Indisponibilidade_Carregar");

			objQry.Adicionar_Parametro("@frind_ferra_id", SqlDbType.Int, Ferramenta_ID);
			try
			{
				myConexao.Carregar_Stored_Procedure(objQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			}
			catch (Exception ex)
			{
				throw Erros.Traduzir_Erro(ex);
			}

			// The caller owns the returned DataSet.
			return objQry.Retorno_DataSet;
		}

		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;

			ID = dsQry.Tables[0].Rows[0]["frind_id"].ToString();
			Ferramenta_ID = dsQry.Tables[0].Rows[0]["frind_ferra_id"].ToString();
			// frind_inicio is converted without a DBNull check, so the row must carry a start
			// date.
			Data_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["frind_inicio"]);
			// A null end sets Data_Fim to MinValue.
			if (!dsQry.Tables[0].Rows[0]["frind_fim"].Equals(System.DBNull.Value))
				Data_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["frind_fim"]);
			else
				Data_Fim = DateTime.MinValue;
			Observacao = dsQry.Tables[0].Rows[0]["frind_observacoes"].ToString();
			Bloqueio = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["frind_gera_bloqueio"]);
			// The cached session is dropped so that the next Sessao_Criacao access loads the
			// session named by the new id.
			mySessao_Criacao = null;
			Sessao_Criacao_ID = dsQry.Tables[0].Rows[0]["frind_sessa_id"].ToString();

		}
	}
}
