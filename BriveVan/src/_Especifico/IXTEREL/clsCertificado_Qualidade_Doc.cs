/*
 * Persists one quality-certificate document through stored procedures. Salvar inserts or updates
 * it, Carregar reads one record by ID, Carregar_Todos lists the records in a date range, and
 * Excluir deletes one. The outgoing invoice, incoming invoice and certificate model are each held
 * both as an object and as a key string. Assigning the object rewrites the key, and reading the
 * object loads it from the key the first time. Carregar copies a row into every field through
 * _Carregar_Campos, and Documento can only be filled that way. An insert needs at least one linked
 * document key.
 */
using System;
using System.Data;

using CALTARIX.Exceptions;


using BriveVan.Objetos;

namespace BriveVan._Especifico.IXTEREL
{
    public class clsCertificado_Qualidade_Doc : ClasseBase
    {
  
        
        #region Campos

        private string myID = string.Empty;
        private System.Nullable<DateTime> myEmissao;
        private String myDocumento = string.Empty;
        private String myCerd_Mdcq_id = string.Empty;
        private String myObservacoes = string.Empty;
        private clsModelo_Certificado myModelo_Certificado;
        /// <summary>
        /// Filled on load from the linked document's own number column. Salvar never sends it.
        /// </summary>
        private String myNumero_Documento = string.Empty;
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria;
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros;
        /// <summary>
        /// These four keys link the certificate to a document. An insert sends only the first
        /// non-blank one, checked in this order: Nota_Saida, Pedido_Venda, Pedido_Compra,
        /// Nota_Entrada.
        /// </summary>
        private string myPedido_Venda_Id = string.Empty;
        private string myPedido_Compra_Id = string.Empty;
        private string myNota_Saida_Id = string.Empty;
        private string myNota_Entrada_Id = string.Empty;
        #endregion

        #region Funções

        /// <summary>
        /// Assigning null clears myNota_Saida_Id. Assigning an object copies its Pkey into
        /// myNota_Saida_Id.
        /// </summary>
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            set 
            { 
                myNota_Fiscal_Propria = value;
                myNota_Saida_Id = ((myNota_Fiscal_Propria != null) ? myNota_Fiscal_Propria.Pkey : string.Empty);
            }

                get
                {
                    // Loads only when nothing is cached and a key exists. With an empty key the
                    // getter returns null. The cache is checked first, so a key set later through
                    // Nota_Saida_Id does not replace an object already held.
                    if ((myNota_Fiscal_Propria == null) && (myNota_Saida_Id != string.Empty))
                    {
                        // An open shared connection is reused. Otherwise the child builds its own
                        // connection from the connection string and closes it after loading, which
                        // leaves this object's connection untouched.
                        if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        {
                            myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                            myNota_Fiscal_Propria.Pkey = myNota_Saida_Id;
                            myNota_Fiscal_Propria.Carregar();
                        }
                        else
                        {
                            myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
                            myNota_Fiscal_Propria.Pkey = myNota_Saida_Id;
                            myNota_Fiscal_Propria.Carregar();
                            // The loaded object stays cached even though its own connection is now
                            // closed.
                            myNota_Fiscal_Propria.Conexao.Fechar();
                        }
                    }

                    return myNota_Fiscal_Propria;
                }
            
        }

        /// <summary>
        /// Follows the same pattern as Nota_Fiscal_Propria, keyed by myNota_Entrada_Id.
        /// </summary>
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            set
            {
                myNota_Fiscal_Terceiros = value;
                myNota_Entrada_Id = ((myNota_Fiscal_Terceiros != null) ? myNota_Fiscal_Terceiros.Pkey : string.Empty);
            }

            get
            {
                if ((myNota_Fiscal_Terceiros == null) && (myNota_Entrada_Id != string.Empty))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                        myNota_Fiscal_Terceiros.Pkey = myNota_Entrada_Id;
                        myNota_Fiscal_Terceiros.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros.Pkey = myNota_Entrada_Id;
                        myNota_Fiscal_Terceiros.Carregar();
                        myNota_Fiscal_Terceiros.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Terceiros;
            }
        }

        public string Observacoes
        {
            set { myObservacoes = value; }
            get { return myObservacoes; }
        }

        /// <summary>
        /// Follows the same pattern, but uses the model's ID rather than a Pkey.
        /// </summary>
        public clsModelo_Certificado Modelo_Certificado
        {
            set
            {
                myModelo_Certificado = value;
                myCerd_Mdcq_id = ((myModelo_Certificado != null) ? myModelo_Certificado.ID : string.Empty);
            }

            get
            {
                if ((myModelo_Certificado == null) && (myCerd_Mdcq_id != string.Empty))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myModelo_Certificado = new clsModelo_Certificado(mySessao, myConexao);
                        myModelo_Certificado.ID = myCerd_Mdcq_id;
                        myModelo_Certificado.Carregar();
                    }
                    else
                    {
                        myModelo_Certificado = new clsModelo_Certificado(mySessao, myConexao.String_Conexao);
                        myModelo_Certificado.ID = myCerd_Mdcq_id;
                        myModelo_Certificado.Carregar();
                        myModelo_Certificado.Conexao.Fechar();
                    }
                }

                return myModelo_Certificado;
            }
        }

        public System.Nullable<DateTime> Emissao
        {
            set { myEmissao = value; }
            get { return myEmissao; }
        }
       
        /// <summary>
        /// Read-only. It is set only from cerd_docu_numb when a record is loaded.
        /// </summary>
        public String Documento
        {
            get { return myDocumento; }
        }

        public String ID
        {
            set { myID = value; }
            get { return myID; }
        }
        public string Pedido_Venda_Id
        {
            set { myPedido_Venda_Id = value; }
            get { return myPedido_Venda_Id; }
        }

        public string Pedido_Compra_Id
        {
            set { myPedido_Compra_Id = value; }
            get { return myPedido_Compra_Id; }
        }

        public string Nota_Saida_Id
        {
            set { myNota_Saida_Id = value; }
            get { return myNota_Saida_Id; }
        }
        public string Nota_Entrada_Id
        {
            set { myNota_Entrada_Id = value; }
            get { return myNota_Entrada_Id; }
        }

        public string Numero_Documento
        {
            set { myNumero_Documento = value; }
            get { return myNumero_Documento; }
        }

        #endregion

        #region Construtores

        public clsCertificado_Qualidade_Doc(clsSessao objSessao)
            : base(objSessao) {}

        public clsCertificado_Qualidade_Doc(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, (String)sString_Conexao) { }

        public clsCertificado_Qualidade_Doc(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
            : base(objSessao, (CALTARIX.ConexaoSqlClient) objConexao) { }

        #endregion

        #region Métodos
     
        public void Salvar()
        {
            CALTARIX.Stored_Procedure SP;

            if (String.IsNullOrWhiteSpace(myID))
            {
                SP = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Doc_Salvar_Inserir");
                // The procedure returns the new certificate's key through @chave, and it is read
                // back into myID after execution.
                SP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
                SP.Adicionar_Parametro("@cerd_regi_date", System.Data.SqlDbType.DateTime, myEmissao, false);
                SP.Adicionar_Parametro("@cerd_mdcq_id", System.Data.SqlDbType.Int, myCerd_Mdcq_id, false);

                // Example: if both Nota_Saida_Id and Pedido_Venda_Id are filled, only
                // @cerd_fiou_pkey is sent and the sales order key is ignored.
                if (!String.IsNullOrWhiteSpace(myNota_Saida_Id))
                {
                    SP.Adicionar_Parametro("@cerd_fiou_pkey", System.Data.SqlDbType.Char, myNota_Saida_Id, false);

                }       
                else if (!String.IsNullOrWhiteSpace(myPedido_Venda_Id))
                {
                    // Guid.Parse throws FormatException for a value not in GUID form. This happens
                    // before the try block, so that error is not passed through
                    // Erros.Traduzir_Erro.
                    SP.Adicionar_Parametro("@cerd_selo_pkey", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(myPedido_Venda_Id), false);
                }
                else if (!String.IsNullOrWhiteSpace(myPedido_Compra_Id))
                {
                    SP.Adicionar_Parametro("@cerd_buyo_pkey", System.Data.SqlDbType.Char, myPedido_Compra_Id, false);
                }
                else if (!String.IsNullOrWhiteSpace(myNota_Entrada_Id))
                {
                    SP.Adicionar_Parametro("@cerd_fiin_pkey", System.Data.SqlDbType.Char, myNota_Entrada_Id, false);
                }
                else
                {
                    // Raised before any database call when no document key is filled.
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID DOCUMENTO"));
                }

            }
            else
            {
                SP = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Doc_Salvar_Atualizar");
                SP.Adicionar_Parametro("@cerd_id", System.Data.SqlDbType.Int, myID, false);
            }

            // Sent on both paths, so notes can be changed by an update.
            SP.Adicionar_Parametro("@cerd_memo", System.Data.SqlDbType.VarChar, myObservacoes, false);

            try
            {
                myConexao.Executar_Stored_Procedure(SP);
            }
            catch (Exception ex)
            {
                // On failure myID stays blank, so calling Salvar again attempts another insert.
                throw Erros.Traduzir_Erro(ex);
            }

            // Still blank here only on the insert path, because the update path requires a
            // non-blank ID.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = SP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when a row was found. When no row is found it returns false and leaves
        /// every field as it was.
        /// </summary>
        public bool Carregar()
        {
            CALTARIX.Stored_Procedure CmdSql;

            // Blank or whitespace-only IDs are rejected before querying.
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            
            CmdSql = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Doc_Carregar_ID");
            CmdSql.Adicionar_Parametro("@ID", System.Data.SqlDbType.Char, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(CmdSql, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            }

      

            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row of the first table is used.
            if (CmdSql.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(CmdSql.Retorno_DataSet);
            }


            bool RetornoBool = (CmdSql.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The DataSet is disposed once its values have been copied into fields.
            CmdSql.Retorno_DataSet.Dispose();
            CmdSql = null;
            return RetornoBool;
        }

        /// <summary>
        /// Sets myCarregado first, then overwrites every field from row 0. Null foreign-key columns
        /// become empty strings, because DBNull.ToString returns an empty string.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["cerd_id"].ToString();
            myEmissao = ((DateTime)dsQry.Tables[0].Rows[0]["cerd_regi_date"]);
            myDocumento = dsQry.Tables[0].Rows[0]["cerd_docu_numb"].ToString();
            myCerd_Mdcq_id = dsQry.Tables[0].Rows[0]["cerd_mdcq_id"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["cerd_memo"].ToString();

            myPedido_Venda_Id = dsQry.Tables[0].Rows[0]["cerd_selo_fkey"].ToString();
            myPedido_Compra_Id = dsQry.Tables[0].Rows[0]["cerd_buyo_fkey"].ToString();
            myNota_Saida_Id = dsQry.Tables[0].Rows[0]["cerd_fiou_fkey"].ToString();
            myNota_Entrada_Id = dsQry.Tables[0].Rows[0]["cerd_fiin_fkey"].ToString();
            // These checks run in sequence, and each match overwrites the previous one, so the
            // last filled key wins. Example: with both cerd_selo_fkey and cerd_fiin_fkey filled,
            // Numero_Documento ends up as fiin_code.
            if (myPedido_Venda_Id != "")
                myNumero_Documento = dsQry.Tables[0].Rows[0]["selo_docu_numb"].ToString();
                    
            if (myPedido_Compra_Id != "")
                myNumero_Documento = dsQry.Tables[0].Rows[0]["buyo_code"].ToString();
   
            if (myNota_Saida_Id != "")
                myNumero_Documento = dsQry.Tables[0].Rows[0]["fiou_docu_numb"].ToString();
   
             if (myNota_Entrada_Id != "")
                myNumero_Documento = dsQry.Tables[0].Rows[0]["fiin_code"].ToString();
        }

        /// <summary>
        /// Both dates are passed unchanged to the procedure. The returned DataSet is not disposed
        /// here, so the caller owns it. Errors are not passed through Erros.Traduzir_Erro in this
        /// method.
        /// </summary>
        public DataSet Carregar_Todos(DateTime DataInicial, DateTime DataFinal)
        {
            CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Doc_Carregar");
            SP.Adicionar_Parametro("@DataInicial", System.Data.SqlDbType.DateTime, DataInicial, false);
            SP.Adicionar_Parametro("@DataFinal", System.Data.SqlDbType.DateTime, DataFinal, false);

            myConexao.Carregar_Stored_Procedure(SP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            return SP.Retorno_DataSet;
        }

      
        /// <summary>
        /// Returns true whenever the procedure runs without throwing. Procedure errors propagate
        /// without translation, and the object's fields are not cleared after deletion.
        /// </summary>
        public bool Excluir()
        {
            if (myID.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Doc_Excluir");
            // The ID string is sent as an Int parameter, the same way Salvar sends it on update.
            SP.Adicionar_Parametro("@cerd_id", System.Data.SqlDbType.Int, myID, false);

            myConexao.Executar_Stored_Procedure(SP);

            return true;
        }
        #endregion

    }
}
