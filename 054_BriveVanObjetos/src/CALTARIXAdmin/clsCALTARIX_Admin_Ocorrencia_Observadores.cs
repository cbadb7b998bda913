/*
 * Links one occurrence record to one contact as an observer, loading the link by ID and inserting
 * new links through stored procedures. Each end is held as a text ID plus a lazily loaded object.
 * The property setters keep the two in step, and _Carregar_Campos clears the objects so the next
 * read reloads them. Inserir needs both IDs and takes the new key from the procedure's return
 * value.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using EVRANO;
using CALTARIX.Exceptions;


namespace BriveVan.Objetos.CALTARIXAdmin
{
    public class clsCALTARIX_Admin_Ocorrencia_Observadores : ClasseBase
    {

        /// <summary>
        /// Occurrence ID as text; Inserir requires it and sends it as an Int parameter.
        /// </summary>
        private string myCoobs_cocrr_id = string.Empty;
        private Objetos.CALTARIXAdmin.clsCALTARIX_Admin_Ocorrencia myOcorrencia = null;
        private string myCoobs_cont_id = string.Empty;
        private clsContato myContato = null;

        /// <summary>
        /// Auto-property that hides the base ID with new. Carregar reads it, while Inserir and
        /// _Carregar_Campos overwrite it.
        /// </summary>
        public new string ID { get; set; } = string.Empty;

        public Objetos.CALTARIXAdmin.clsCALTARIX_Admin_Ocorrencia Ocorrencia
        {
            get
            {
                // A cached occurrence or an empty ID skips loading, so the getter returns null
                // until an ID is known.
                if (this.myOcorrencia == null && this.myCoobs_cocrr_id != string.Empty)
                {
                    // An open shared connection is reused and left open. A closed one leads to a
                    // new connection built from its string, which is closed once the occurrence is
                    // loaded.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myOcorrencia = new Objetos.CALTARIXAdmin.clsCALTARIX_Admin_Ocorrencia(this.mySessao, this.myConexao);
                        this.myOcorrencia.ID = this.myCoobs_cocrr_id; 
                        this.myOcorrencia.Carregar();
                    }
                    else
                    {
                        this.myOcorrencia = new Objetos.CALTARIXAdmin.clsCALTARIX_Admin_Ocorrencia(this.mySessao, this.myConexao.String_Conexao);
                        this.myOcorrencia.ID = this.myCoobs_cocrr_id; 
                        this.myOcorrencia.Carregar();
                        this.myOcorrencia.Conexao.Fechar();
                    }
                }

                return this.myOcorrencia;
            }
            set
            {
                
                this.myOcorrencia = value;
                // Assigning null resets the ID to empty, which later makes Inserir throw for
                // Ocorrencia.
                this.myCoobs_cocrr_id = this.myOcorrencia?.ID ?? string.Empty;
            }
        }
        public clsContato Contato
        {
            get
            {
                // Same lazy load as Ocorrencia, applied to the contact.
                if (this.myContato == null && this.myCoobs_cont_id != string.Empty)
                {
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myContato = new clsContato(this.mySessao, this.myConexao);
                        this.myContato.ID = this.myCoobs_cont_id;
                        this.myContato.Carregar();
                    }
                    else
                    {
                        this.myContato = new clsContato(this.mySessao, this.myConexao.String_Conexao);
                        this.myContato.ID = this.myCoobs_cont_id;
                        this.myContato.Carregar();
                        this.myContato.Conexao.Fechar();
                    }
                }

                return this.myContato;
            }
            set
            {  
                this.myContato = value;
                // Keeps the contact ID in step with the assigned object; null clears it.
                this.myCoobs_cont_id = this.myContato?.ID ?? string.Empty;
            }
        }

        public clsCALTARIX_Admin_Ocorrencia_Observadores(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsCALTARIX_Admin_Ocorrencia_Observadores(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsCALTARIX_Admin_Ocorrencia_Observadores(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public bool Carregar()
        {
            // Verifica se o ID foi preenchido
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Observadores_Carregar_ID");
            objSP.Adicionar_Parametro("@coobs_id", SqlDbType.Int, this.ID);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Reads only the first row and stores the two foreign keys as text. Nulling both caches
        /// makes the properties load the objects for the new IDs on the next read.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["coobs_id"].ToString();

            myCoobs_cocrr_id = dsQry.Tables[0].Rows[0]["coobs_cocrr_id"].ToString(); 
            myOcorrencia = null;
            myCoobs_cont_id = dsQry.Tables[0].Rows[0]["coobs_cont_id"].ToString(); 
            myContato = null;
        }

        private void Salvar()
        {
        }

        /// <summary>
        /// Both IDs must be non-blank before the procedure runs. The occurrence is checked first,
        /// so when both are missing the error names Ocorrencia.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myCoobs_cocrr_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Ocorrencia"));
            }

            if (string.IsNullOrWhiteSpace(myCoobs_cont_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Contato"));
            }


            Stored_Procedure objSP = new Stored_Procedure("sp_clsCALTARIX_Admin_Ocorrencia_Observadores_Inserir");
            objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objSP.Adicionar_Parametro("@coobs_cocrr_id", SqlDbType.Int, myCoobs_cocrr_id, false);
            objSP.Adicionar_Parametro("@coobs_cont_id", SqlDbType.Int, myCoobs_cont_id, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSP);
                // The @chave return value becomes the new ID and the object counts as loaded; a
                // failure leaves ID unchanged.
                this.ID = objSP.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }
    }
}
