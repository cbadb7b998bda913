/*
 * Records one run of a clsDisparador record. Inserir creates the row from the linked parent id and
 * takes the new ID from the procedure's return value. Registrar_Conclusao then writes error and
 * info text for that ID, and Carregar reads a row back by ID through _Carregar_Campos. Inicio,
 * Fim, Erro and Info_Adicional have private setters and change only when a row is loaded. The
 * calls therefore need this order: set Disparador, Inserir, Registrar_Conclusao, then Carregar to
 * see the stored values.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Disparador
{
    public class clsDisparador_Execucao : ClasseBase
    {
        #region Atributos

        #region Privados
        /// <summary>
        /// Cached parent record and its id; the getter loads the parent from the id on first read.
        /// </summary>
        private clsDisparador myDisparador;

        private string myDsexc_dispr_id = string.Empty;
        #endregion

        #region Públicos
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Lazy-loads the parent the same way clsDisparador's getters do: it reuses an open
        /// connection, or otherwise loads from the connection string and closes that connection
        /// afterwards. The setter copies the parent's ID at assignment, so a later change to the
        /// parent's ID is not followed.
        /// </summary>
        public clsDisparador Disparador
        {
            get
            {
                if (myDisparador == null && myDsexc_dispr_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myDisparador = new clsDisparador(mySessao, myConexao);
                        myDisparador.ID = myDsexc_dispr_id;
                        myDisparador.Carregar();
                    }
                    else
                    {
                        myDisparador = new clsDisparador(mySessao, myConexao.String_Conexao);
                        myDisparador.ID = myDsexc_dispr_id;
                        myDisparador.Carregar();
                        myDisparador.Conexao.Fechar();
                    }
                }

                return myDisparador;
            }
            set
            {
                myDisparador = value;
                myDsexc_dispr_id = (myDisparador != null ? myDisparador.ID : null);
            }
        }

        /// <summary>
        /// Set only by _Carregar_Campos; Inserir sends no start time, so a fresh object keeps
        /// MinValue until Carregar.
        /// </summary>
        public DateTime Inicio { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Stays MinValue when the loaded row has no end time.
        /// </summary>
        public DateTime Fim { get; private set; } = DateTime.MinValue;

        public string Erro { get; private set; } = string.Empty;

        public string Info_Adicional { get; private set; } = string.Empty;
        #endregion

        #endregion

        #region Construtores
        public clsDisparador_Execucao(clsSessao objSessao) : base(objSessao) { }

        public clsDisparador_Execucao(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsDisparador_Execucao(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos

        #region Privados
        private void Salvar() { }
        #endregion

        #region Públicos
        public void Inserir()
        {
            Stored_Procedure spStored_Procedure;

            spStored_Procedure = new Stored_Procedure("sp_clsDisparador_Execucao_Inserir");
            spStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            spStored_Procedure.Adicionar_Parametro("@dsexc_dispr_id", SqlDbType.Int, myDsexc_dispr_id);

            try
            {
                myConexao.Executar_Stored_Procedure(spStored_Procedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = spStored_Procedure.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Same pattern as clsDisparador.Carregar: throws a translated error on a blank ID, returns
        /// whether a row came back, and leaves the fields untouched when none did.
        /// </summary>
        public bool Carregar()
        {

            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spStored_Procedure = new Stored_Procedure("sp_clsDisparador_Execucao_Carregar_ID");

            spStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(spStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (spStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spStored_Procedure.Retorno_DataSet);
            }

            bool oRetorno_Bool = spStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            spStored_Procedure.Retorno_DataSet.Dispose();
            spStored_Procedure = null;

            return oRetorno_Bool;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["dsexc_id"].ToString();

            // Clears the cached parent so the getter reloads it from the new id.
            myDisparador = null;
            myDsexc_dispr_id = dsQry.Tables[0].Rows[0]["dsexc_dispr_id"].ToString();

            this.Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["dsexc_inicio"]);

            // DBNull.ToString() gives an empty string, so a NULL end time skips the assignment and
            // Fim keeps its earlier value, which is MinValue for a fresh object.
            if (!string.IsNullOrEmpty(dsQry.Tables[0].Rows[0]["dsexc_fim"].ToString()))
            {
                this.Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["dsexc_fim"]);
            }

            this.Erro = dsQry.Tables[0].Rows[0]["dsexc_erro"].ToString();
            this.Info_Adicional = dsQry.Tables[0].Rows[0]["dsexc_info"].ToString();
        }

        /// <summary>
        /// Writes the error and info text to the row with this ID; a blank ID throws the translated
        /// CampoNaoPreenchido error. There is no try around the call, so procedure errors surface
        /// without translation. Erro and Info_Adicional on this object stay unchanged until
        /// Carregar is called.
        /// </summary>
        public void Registrar_Conclusao(string sErro, string sInfo_Adicional)
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spStored_Procedure = new Stored_Procedure("sp_clsDisparador_Execucao_Registrar_Conclusao");

            spStored_Procedure.Adicionar_Parametro("@dsexc_id", SqlDbType.Int, this.ID);

            spStored_Procedure.Adicionar_Parametro("@dsexc_erro", SqlDbType.VarChar, sErro);
            spStored_Procedure.Adicionar_Parametro("@dsexc_info", SqlDbType.VarChar, sInfo_Adicional);

            myConexao.Executar_Stored_Procedure(spStored_Procedure);
        }
        #endregion

        #endregion
    }
}
