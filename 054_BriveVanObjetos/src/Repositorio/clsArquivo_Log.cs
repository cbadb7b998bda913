/*
 * Records and reads log entries for stored files. Each entry links a file, a revision, a log type,
 * free-text notes and the session that created it. Inserir requires a linked file and writes the
 * current session's ID, or DBNull when there is none. Carregar fetches an entry by ID and copies
 * its row through _Carregar_Campos. The file and the creating session are kept as keys and loaded
 * lazily on first read, using the same open-connection-or-connection-string rule as the other
 * entity classes.
 */
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos.Repositorio
{
    public class clsArquivo_Log : ClasseBase
    {
        /// <summary>
        /// Stored as its integer value. Desconhecido (-1) is the default until a type is assigned.
        /// </summary>
        public enum eLog_Tipo { 
            Desconhecido = -1,
            Upload = 0,
            Download = 1,
            Exclusao = 2,
        }

        public string ID { set; get; } = String.Empty;

        private String myArqui_id = String.Empty;
        private clsArquivo myArquivo = null;
        public clsArquivo Arquivo
        {
            get
            {
                // Uses IsNullOrWhiteSpace, so a blank or whitespace-only key loads nothing and the
                // getter returns null.
                if (myArquivo == null && !string.IsNullOrWhiteSpace(myArqui_id))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myArquivo = new clsArquivo(mySessao, myConexao);
                        myArquivo.ID = myArqui_id;
                        myArquivo.Carregar();
                    }
                    else
                    {
                        myArquivo = new clsArquivo(mySessao, myConexao.String_Conexao);
                        myArquivo.ID = myArqui_id;
                        myArquivo.Carregar();
                        myArquivo.Conexao.Fechar();
                    }
                }

                return myArquivo;
            }
            set
            {
                myArquivo = value;
                if (value != null)
                    myArqui_id = myArquivo.ID;
                else
                    myArqui_id = String.Empty;
            }


        }

        public eLog_Tipo Log_Tipo { set; get; } = eLog_Tipo.Desconhecido; 

        public String Observacoes { set; get; } = String.Empty;
        /// <summary>
        /// Defaults to -1, and Inserir sends it unchanged if it was never set.
        /// </summary>
        public int Revisao { set; get; } = -1;

        private String Sessao_Criacao_ID { set; get; } = string.Empty;
        private clsSessao mySessao_Criacao = null;
        /// <summary>
        /// Read-only. The creating session is known only after Carregar fills Sessao_Criacao_ID, so
        /// on a new entry this returns null.
        /// </summary>
        public clsSessao Sessao
        {
            get
            {
                if (mySessao_Criacao == null && Sessao_Criacao_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        // The clsSessao is constructed from the inherited myUsuario, not from
                        // mySessao.
                        mySessao_Criacao = new clsSessao(this.myUsuario, myConexao);
                        mySessao_Criacao.ID = this.Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(this.myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = this.Sessao_Criacao_ID;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
        }

        public clsArquivo_Log(clsSessao objSessao) : base(objSessao) { }

        public clsArquivo_Log(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsArquivo_Log(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        private void Salvar()
        {

        }

        public void Inserir()
        {
            // This checks the key, not the cached object, so either assigning Arquivo or having
            // loaded an entry satisfies it.
            if (String.IsNullOrWhiteSpace(this.myArqui_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Arquivo"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("_sp_clsArquivo_Log_Inserir");
            objSP.Adicionar_Parametro("@arqlg_arqui_id", SqlDbType.UniqueIdentifier, Guid.Parse(this.myArqui_id), false);
            objSP.Adicionar_Parametro("@arqlg_revisao", SqlDbType.Int, this.Revisao, false);
            // The session sent is the current one (mySessao), not Sessao_Criacao. With no session
            // or a blank session ID, the column gets DBNull.
            if (mySessao != null && !mySessao.ID.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@arqlg_sessa_id", SqlDbType.Int, mySessao.ID, false);
            else
                objSP.Adicionar_Parametro("@arqlg_sessa_id", SqlDbType.Int, System.DBNull.Value, false);
            objSP.Adicionar_Parametro("@arqlg_tipo", SqlDbType.TinyInt, (int)this.Log_Tipo, false);
            objSP.Adicionar_Parametro("@arqlg_observacoes", SqlDbType.VarChar, this.Observacoes, false);

            try
            {
                // ID is not read back after the insert, so this object's ID stays as it was.
                this.myConexao.Executar_Stored_Procedure(objSP);
            }
            catch(Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        private void Excluir()
        {

        }

        public bool Carregar()
        {
            if (String.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            EVRANO.Stored_Procedure objSP = new EVRANO.Stored_Procedure("_sp_clsArquivo_Log_Carregar");
            objSP.Adicionar_Parametro("@arqlg_id", SqlDbType.Int, this.ID, false);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With no row, the fields stay unchanged and the method returns false. The DataSet is
            // disposed once the count has been read.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            Boolean bRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["arqlg_id"].ToString();
            this.Revisao = Convert.ToInt32(dsQry.Tables[0].Rows[0]["arqlg_revisao"]);
            // The stored integer is cast straight to eLog_Tipo; in C# a value outside the enum
            // still casts without error.
            this.Log_Tipo = (eLog_Tipo) Convert.ToInt32(dsQry.Tables[0].Rows[0]["arqlg_tipo"]);
            this.Observacoes = dsQry.Tables[0].Rows[0]["arqlg_observacoes"].ToString();
            // The keys are written and then the caches are set to null, so Arquivo and Sessao
            // reload the records for this row instead of returning objects cached from an earlier
            // one. The fields are set directly, bypassing the Arquivo setter.
            myArqui_id = dsQry.Tables[0].Rows[0]["arqlg_arqui_id"].ToString();
            myArquivo = null;
            this.Sessao_Criacao_ID = dsQry.Tables[0].Rows[0]["arqlg_sessa_id"].ToString();
            mySessao_Criacao = null;
        }
    }
}
