/*
 * Records a user's session in the application: station name, module, build and logon times, saved
 * and loaded through stored procedures on the ClasseBase connection. Inserir stamps the logon
 * start with the server's date. When no ID is set yet, it takes the ID from the procedure's return
 * value. Carregar reads a session by its numeric ID and copies the first row into the fields. The
 * session's user is known directly when the object was built with one. After a load, the user is
 * resolved lazily from the foreign key by the Usuario property.
 */
using EVRANO;
using CALTARIX.Comum;
using CALTARIX.Exceptions;
using CALTARIX.Versao;
using BriveVan.Objetos;
using System;
using System.Data;

namespace BriveVan.Objetos.Repositorio
{
	/// <summary>
	/// Sessão de um usuário no aplicativo
	/// </summary>
	public class clsSessao : ClasseBase
	{
		//Propriedades
		public string ID
		{
			get
			{
				return myID;
			}
			set
			{
				myID = value;
			}
		}
		private string myID = string.Empty;
		public string Nome_Estacao
		{
			get
			{
				return myNome_Estacao;
			}
			set
			{
				myNome_Estacao = value;
			}
		}
		private string myNome_Estacao = String.Empty;
		public string Modulo
		{
			get
			{
				return myModulo;
			}
			set
			{
				myModulo = value;
			}
		}
		private string myModulo = String.Empty;
		public string Build
		{
			get
			{
				// A blank build reads as "<DESCONHECIDO>". Inserir sends the raw myBuild field, so
				// the placeholder never reaches the database.
				return string.IsNullOrWhiteSpace(myBuild) ? "<DESCONHECIDO>" : myBuild;
			}
			set
			{
				myBuild = value;
			}
		}
		private string myBuild = String.Empty;


		/// <summary>
		/// Holds the user key read from the session row. Usuario uses it to load the user after a
		/// load.
		/// </summary>
		private string mySessa_cuse_fkey = string.Empty;
		public DateTime Logon_Inicio	
		{
			get
			{
				return myLogon_Inicio;
			}
			set
			{
				myLogon_Inicio = value;
			}
		}
		private DateTime myLogon_Inicio = DateTime.MinValue;
		public DateTime Logon_Fim
		{
			get
			{
				return myLogon_Fim;
			}
			set
			{
				myLogon_Fim = value;
			}
		}
		private DateTime myLogon_Fim = DateTime.MinValue;
		private clsUsuario myUsuario_Sessao = null;
		public clsUsuario Usuario
        {
            get
            {
                // The cached user is returned as it is. A user is loaded only when none is cached
                // and a key is known, over the open connection or over a temporary one that is
                // closed afterwards.
                if(myUsuario_Sessao==null && mySessa_cuse_fkey!= String.Empty)
                {
					if (myConexao.Estado_Conexao == ConnectionState.Open)
					{
						myUsuario_Sessao = new clsUsuario(myConexao);
						myUsuario_Sessao.ID = mySessa_cuse_fkey;
						myUsuario_Sessao.Carregar();
					}
					else
					{
						myUsuario_Sessao = new clsUsuario(myConexao.String_Conexao);
						myUsuario_Sessao.ID = mySessa_cuse_fkey;
						myUsuario_Sessao.Carregar();
						myUsuario_Sessao.Conexao.Fechar();
					}
				}

                return myUsuario_Sessao;
            }
        }
        //Funções da Classe
		/// <summary>
		/// Cria uma sessão de empresa e usuario para operacinoar
		/// </summary>
		/// <param name="objUsuario"></param>
		public clsSessao(clsUsuario objUsuario) : base((BriveVan.Objetos.clsSessao)null) 
		{
			// The given user becomes both the base user and the session's user, so Usuario returns
			// it without going to the database.
			myUsuario = objUsuario;
			myUsuario_Sessao = objUsuario;
		}

		/// <summary>
		/// Monta a sessão com base em uma string de conexão
		/// </summary>
		/// <param name="sString_Conexao">String de conexão com o DB</param>
		public clsSessao(clsUsuario objUsuario, string sString_Conexao) : base(null, sString_Conexao) 
		{
			myUsuario = objUsuario;
			myUsuario_Sessao = objUsuario;
		}
		/// <summary>
		/// Constroi uma sessão com base em uma conexão aberta
		/// </summary>
		/// <param name="objConexao">Conexão aberta com o DB</param>
		public clsSessao(clsUsuario objUsuario, ConexaoSqlClient objConexao) : base(null, objConexao) 
		{
			myUsuario = objUsuario;
			myUsuario_Sessao = objUsuario;
		}

		private void Salvar()
		{

		}

		/// <summary>
		/// Cria a sessão no DB, depois recupera o ID para operar
		/// </summary>
        public void Inserir()
        {
            Stored_Procedure Stored = new Stored_Procedure("_sp_clsSessao_Salvar_Inserir");

            Stored.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, this.ID, false);
            Stored.Adicionar_Parametro("@sessa_cuse_fkey", System.Data.SqlDbType.Char, this.myUsuario.ID, false);
            // The logon start time comes from the database server, not from the local clock.
            DateTime dtLogon_Inicio = myConexao.Pegar_Data_Servidor();
            Stored.Adicionar_Parametro("@sessa_logon_inicio", System.Data.SqlDbType.DateTime, dtLogon_Inicio, false);
            Stored.Adicionar_Parametro("@sessa_estacao_nome", System.Data.SqlDbType.VarChar, this.myNome_Estacao, false);
            Stored.Adicionar_Parametro("@sessa_modulo", System.Data.SqlDbType.VarChar, this.myModulo, false);
            Stored.Adicionar_Parametro("@sessa_build", System.Data.SqlDbType.VarChar, this.myBuild, false);
            try
            {
                myConexao.Executar_Stored_Procedure(Stored);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
            // The procedure's return value becomes the ID only when no ID was set beforehand. With
            // a preset ID, the object keeps that ID and myCarregado is left unchanged.
            if (string.IsNullOrWhiteSpace(myID))
			{
                myID = Stored.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }


        

		public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure Stored = new Stored_Procedure("_sp_clsSessao_Carregar_ID");
            // The ID is held as a string but sent as Int, so it must be numeric text.
            Stored.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(Stored, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (Stored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(Stored.Retorno_DataSet);
            }

            //libera a memória
            bool retorno = Stored.Retorno_DataSet.Tables[0].Rows.Count > 0;
            Stored.Retorno_DataSet.Dispose();
            Stored = null;

            return retorno;
        }

		private void _Carregar_Campos(DataSet dsQry)
		{
			myCarregado = true;

			myID = dsQry.Tables[0].Rows[0]["sessa_id"].ToString();
			myNome_Estacao = dsQry.Tables[0].Rows[0]["sessa_estacao_nome"].ToString();
			myModulo = dsQry.Tables[0].Rows[0]["sessa_modulo"].ToString();
			myBuild = dsQry.Tables[0].Rows[0]["sessa_build"].ToString();
			mySessa_cuse_fkey = dsQry.Tables[0].Rows[0]["sessa_cuse_fkey"].ToString();
			myLogon_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sessa_logon_inicio"]);
			// A null end time reads back as DBNull, whose ToString is empty, so an open session
			// gets DateTime.MinValue as its logon end.
			if(String.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["sessa_logon_fim"].ToString()))
				myLogon_Fim = DateTime.MinValue;
			else
				myLogon_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sessa_logon_fim"]);
			// Clearing the cached user makes the next read of Usuario load the user named by this
			// row's key.
			myUsuario_Sessao = null;
		}
	}
}
