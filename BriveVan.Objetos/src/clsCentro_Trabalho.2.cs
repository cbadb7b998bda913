/*
 * Keeps one work-center record in private fields and reads and writes it through stored procedures
 * on the inherited connection myConexao. Salvar inserts when myID is blank and stores the returned
 * key, and updates otherwise. Carregar and Carregar_Por_Codigo look the record up by ID or by code
 * and copy the first returned row into the fields through _Carregar_Campos. The equipment methods
 * link, unlink and count equipment rows against the current myID, so a record should be saved or
 * loaded before they are called.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
	public class clsCentro_Trabalho : ClasseBase
	{
		#region Propriedades e Atributos

		public bool Inativo
		{
			get { return myInativo; }
			set { myInativo = value; }
		}

		public eConceito_Tempo Conceito_Tempo
		{
			get { return myConceito_Tempo; }
			set { myConceito_Tempo = value; }
		}

		public String Codigo
		{
			get { return myCodigo; }
			set { myCodigo = value; }
		}

		public String Descricao
		{
			// Descricao reads and writes myNome, which maps to the centr_nome column and the
			// @centr_nome parameter.
			get { return myNome; }
			set { myNome = value; }
		}

		public String Observacoes
		{
			get { return myObservacoes; }
			set { myObservacoes = value; }
		}

		public String ID
		{
			get { return myID; }
			set { myID = value; }
		}

        #endregion

        #region Atributos

        private String myID = string.Empty;
        private String myCodigo = string.Empty;
        private String myNome = string.Empty;
        private String myObservacoes = string.Empty;
        /// <summary>
        /// Tempo_Padrao is the starting value and also the fallback when a loaded value is not 1, 2
        /// or 3.
        /// </summary>
        private eConceito_Tempo myConceito_Tempo = eConceito_Tempo.Tempo_Padrao;
        private bool myInativo = false;

        #endregion

        #region Construtores

        public clsCentro_Trabalho() : base() { }
		public clsCentro_Trabalho(clsSessao objSessao) : base(objSessao) { }
		public clsCentro_Trabalho(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
		public clsCentro_Trabalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

		#endregion

		#region Métodos

		public void Salvar()
		{
			Stored_Procedure clsSP;

			// A null, empty or whitespace myID selects the insert procedure; any other value
			// updates the row with that ID.
			if (System.String.IsNullOrWhiteSpace(myID))
			{   
				// Inserir
				clsSP = new Stored_Procedure("sp_EVRANO_clsCentro_Trabalho_Salvar_Inserir");
				clsSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
			}
			else
			{
				// Atualizar
				clsSP = new Stored_Procedure("sp_EVRANO_clsCentro_Trabalho_Salvar_Atualizar");
				// myID is sent as an Int, so on this path it must hold text that converts to an
				// integer.
				clsSP.Adicionar_Parametro("@centr_id", SqlDbType.Int, myID, false);
			}

			// Parâmetros
			clsSP.Adicionar_Parametro("@centr_codigo", SqlDbType.VarChar, myCodigo, false);
			clsSP.Adicionar_Parametro("@centr_nome", SqlDbType.VarChar, myNome, false);
			clsSP.Adicionar_Parametro("@centr_observacoes", SqlDbType.VarChar, myObservacoes, false);
			// The enum is sent as its number: Tempo_Padrao 1, Duracao_Fixa 2 and Tempo_por_Lote 3.
			clsSP.Adicionar_Parametro("@centr_conceito_tempo", SqlDbType.TinyInt, (int)myConceito_Tempo, false);
			clsSP.Adicionar_Parametro("@centr_inativo", SqlDbType.Bit, myInativo, false);

			// Executa
			try
			{
				myConexao.Executar_Stored_Procedure(clsSP);
			}
			catch (Exception erro)
			{
				// Errors are rethrown through Erros.Traduzir_Erro, and myID is left unchanged, so
				// a failed insert leaves the object still on the insert path.
				throw Erros.Traduzir_Erro(erro);
			}

			// Pega a chave autoincrement
			if (System.String.IsNullOrWhiteSpace(myID))
			{
				myID = clsSP.Retorno_Valor.ToString();
				myCarregado = true;
			}
		}

		public bool Carregar()
		{
			// A blank ID throws before any database call is made.
			if (System.String.IsNullOrWhiteSpace(myID))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
			}

			Stored_Procedure clsSP = new Stored_Procedure("sp_EVRANO_clsCentro_Trabalho_Carregar_ID");
			clsSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID, false);

			try
			{
				myConexao.Carregar_Stored_Procedure(clsSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabelas);
			}
			catch (Exception erro)
			{
				throw Erros.Traduzir_Erro(erro);
			}

			// With zero rows the fields stay unchanged and the method returns false; with several
			// rows only the first one is copied.
			if (clsSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(clsSP.Retorno_DataSet);
			}

			bool retorno = (clsSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

			// The row count is captured before the DataSet is disposed, so callers get only the
			// boolean.
			clsSP.Retorno_DataSet.Dispose();
			clsSP = null;

			return retorno;
		}

		public bool Carregar_Por_Codigo()
		{
			// Works like Carregar but looks the record up by code; on success myID is overwritten
			// with the loaded centr_id.
			if (System.String.IsNullOrWhiteSpace(myCodigo))
			{
				throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo"));
			}

			Stored_Procedure clsSP = new Stored_Procedure("sp_EVRANO_clsCentro_Trabalho_Carregar_Codigo");
			clsSP.Adicionar_Parametro("@Codigo", SqlDbType.VarChar, myCodigo, false);

			try
			{
				myConexao.Carregar_Stored_Procedure(clsSP, ConexaoSqlClient.eTipo_Retorno_SP.Tabelas);
			}
			catch (Exception erro)
			{
				throw Erros.Traduzir_Erro(erro);
			}

			if (clsSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				_Carregar_Campos(clsSP.Retorno_DataSet);
			}

			bool retorno = (clsSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

			clsSP.Retorno_DataSet.Dispose();
			clsSP = null;

			return retorno;
		}

		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;

			// Only row 0 of table 0 is read; both callers first check that the table has at least
			// one row.
			myID = dsQry.Tables[0].Rows[0]["centr_id"].ToString();
			myCodigo = dsQry.Tables[0].Rows[0]["centr_codigo"].ToString();
			myNome = dsQry.Tables[0].Rows[0]["centr_nome"].ToString();
			myObservacoes = dsQry.Tables[0].Rows[0]["centr_observacoes"].ToString();

			// The column is compared as text. For example, 2 gives Duracao_Fixa, and a DBNull
			// becomes an empty string and falls to Tempo_Padrao.
			if (dsQry.Tables[0].Rows[0]["centr_conceito_tempo"].ToString() == "1")
				myConceito_Tempo = eConceito_Tempo.Tempo_Padrao;
			else if (dsQry.Tables[0].Rows[0]["centr_conceito_tempo"].ToString() == "2")
				myConceito_Tempo = eConceito_Tempo.Duracao_Fixa;
			else if (dsQry.Tables[0].Rows[0]["centr_conceito_tempo"].ToString() == "3")
				myConceito_Tempo = eConceito_Tempo.Tempo_por_Lote;
			else
				myConceito_Tempo = eConceito_Tempo.Tempo_Padrao;

            myInativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["centr_inativo"]);
		}

		/// <summary>
		/// Pega o próximo código de cadastro
		/// </summary>
		/// <returns>Próximo id para cadastro.</returns>
		public String Pegar_Proximo_Codigo()
		{
			// The next code comes from the connection helper for the centr_codigo column of
			// Centros_de_Trabalho, with 3 passed through as given.
			return myConexao.Pegar_Proximo_Codigo("Centros_de_Trabalho", "centr_codigo", 3);
		}

        public void Relacionar_Equipamento(clsEquipamento objEquipamento)
        {
            // Unlike Salvar, this method does not check myID and does not pass errors through
            // Erros.Traduzir_Erro, so exceptions reach the caller as thrown.
            Stored_Procedure clsSP = new Stored_Procedure("sp_clsCentro_Trabalho_Adicionar_Equipamento_Inserir");
            clsSP.Adicionar_Parametro("@centr_id", SqlDbType.Int, myID, false);
            clsSP.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, objEquipamento.ID, false);
            myConexao.Executar_Stored_Procedure(clsSP);
        }

        public void Remover_Equipamento(clsEquipamento objEquipamento)
        {
            Stored_Procedure clsSP = new Stored_Procedure("sp_clsCentro_Trabalho_Adicionar_Equipamento_Excluir");
            clsSP.Adicionar_Parametro("@centr_id", SqlDbType.Int, myID, false);
            clsSP.Adicionar_Parametro("@ouqu_pkey", SqlDbType.Char, objEquipamento.ID, false);
            myConexao.Executar_Stored_Procedure(clsSP);
        }

        public bool Existe_Equipamento_Relacionado(clsEquipamento objEquipamento)
        {
            DataSet dsQuery = new DataSet();
            // Single quotes in both values are doubled before they are placed inside the quoted
            // literals; a null value formats as empty text.
            String sCommand_SQL = String.Format("SELECT COUNT(0) AS Total FROM Our_Equipments WHERE ouqu_centr_id = '{0}' AND ouqu_pkey = '{1}'", myID?.Replace("'", "''"), objEquipamento.ID?.Replace("'", "''"));

            bool bRetorno = false;

            dsQuery = myConexao.Carregar_DataSet(sCommand_SQL);

            // COUNT returns exactly one row, so row 0 exists; the result is true when at least one
            // matching equipment row is found.
            if (Convert.ToInt32(dsQuery.Tables[0].Rows[0]["Total"]) > 0)
                bRetorno = true;
            else
                bRetorno = false;

            return bRetorno;
        }

        #endregion

        #region Enums

        /// <summary>
        /// These numbers match what Salvar sends and what _Carregar_Campos recognises.
        /// </summary>
        public enum eConceito_Tempo
		{
			Tempo_Padrao = 1,
			Duracao_Fixa = 2,
			Tempo_por_Lote = 3
		}

		#endregion
	}
}
