/*
 * Reads and writes one quality-certificate record through stored procedures on the shared
 * connection `myConexao`, and lists such records for a date range. Each record links a certificate
 * model to one source document: an outgoing invoice, an incoming invoice, a sales order or a
 * purchase order. `Salvar` decides between insert and update by whether `myID` is blank, and after
 * an insert it stores the new key. `Carregar` fills every field from the first returned row
 * through `_Carregar_Campos`. The invoice and model properties load their objects lazily from the
 * stored ids and cache them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Schema;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.ServiceModel;
using BriveVan.Objetos;

namespace BriveVan._Especifico.IXTEREL
{
  public class clsCertificado_Qualidade_Doc : ClasseBase
  {
        #region Variaveis e atributos

    /// <summary>
    /// A blank `myID` means the record has not been saved yet. `Salvar` uses this to choose insert
    /// over update, and `Carregar` and `Excluir` reject a blank id.
    /// </summary>
    private String myID = String.Empty;
        private String myDocumento = String.Empty;
    private DateTime? myEmissao = null;    
    private String myCerd_Mdcq_id = String.Empty;
        private clsModelo_Certificado myModelo_Certificado = null;
        private String myObservacoes = String.Empty;        
        private String myNumero_Documento = String.Empty;

        /// <summary>
        /// Of the four source-document ids, `Salvar` sends at most one on insert, chosen by the
        /// priority order of its if/else chain.
        /// </summary>
        private String myPedido_Venda_Id = String.Empty;
        private String myPedido_Compra_Id = String.Empty;

        private String myNota_Saida_Id = String.Empty;
        private String myNota_Entrada_Id = String.Empty;

        /// <summary>
        /// These are caches for the lazy getters. Setting `Nota_Saida_Id` or `Nota_Entrada_Id`
        /// directly changes the id but keeps any object already cached here.
        /// </summary>
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;

        #endregion

            #region Construtores

        public clsCertificado_Qualidade_Doc(clsSessao objSessao)
                        : base(objSessao)
        {
        }

        public clsCertificado_Qualidade_Doc(clsSessao objSessao, String sString_Conexao)
                        : base(objSessao, sString_Conexao)
        {
        }

        public clsCertificado_Qualidade_Doc(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
                        : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Propriedades de Acesso ao objeto
                        
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                // The object is built only when nothing is cached and an id is known; a blank id
                // returns null.
                if (myNota_Fiscal_Propria == null && myNota_Saida_Id != String.Empty)
                {
                    // When the shared connection is open, the new object loads through it.
                    // Otherwise the object gets its own connection from the connection string, and
                    // that connection is closed after `Carregar`, leaving `myConexao` as it was.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                        myNota_Fiscal_Propria.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Propria;
            }
            set 
            { 
                myNota_Fiscal_Propria = value;
                // Setting null clears myNota_Saida_Id to String.Empty, which the lazy
                // getter compares against.
                myNota_Saida_Id = myNota_Fiscal_Propria?.Pkey ?? String.Empty; 
            }
                }

        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get
            {
                // Follows the same lazy pattern as `Nota_Fiscal_Propria`, keyed by
                // `myNota_Entrada_Id`.
                if (myNota_Fiscal_Terceiros == null && myNota_Entrada_Id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
            set 
            { 
                myNota_Fiscal_Terceiros = value; 
                // The setter reads Pkey from the new value; assigning null clears the id to
                // String.Empty.
                myNota_Entrada_Id = myNota_Fiscal_Terceiros?.Pkey ?? String.Empty; 
            }
        }
                        
        public String Observacoes
        {
            get 
            {
                return myObservacoes;            
            }
            set 
            {
                myObservacoes = value;
            }
        }  
        
        public clsModelo_Certificado Modelo_Certificado
        {
            get
            {
                // Follows the same lazy pattern, but the loaded object is keyed through its `ID`
                // rather than its `Pkey`.
                if (myModelo_Certificado == null && myCerd_Mdcq_id != String.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
            set 
            { 
                myModelo_Certificado = value;
                // The setter reads ID from the new value; assigning null clears the id to
                // String.Empty.
                myCerd_Mdcq_id = myModelo_Certificado?.ID ?? String.Empty;
            }
        }
        
        public DateTime? Emissao
        {
            get 
            {
                return myEmissao;            
            }
            set 
            {
                myEmissao = value;
            }
        }
        
        /// <summary>
        /// Is read-only and is set only by `_Carregar_Campos` from `cerd_docu_numb`.
        /// </summary>
        public String Documento
        {
            get 
            {
                return myDocumento;            
            }
        }

        public String ID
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

        public String Pedido_Venda_Id { get => myPedido_Venda_Id; set => myPedido_Venda_Id = value; }
        public String Pedido_Compra_Id { get => myPedido_Compra_Id; set => myPedido_Compra_Id = value; }


        public String Nota_Saida_Id { get => myNota_Saida_Id; set => myNota_Saida_Id = value; }

        public String Nota_Entrada_Id { get => myNota_Entrada_Id; set => myNota_Entrada_Id = value; }

        /// <summary>
        /// Is filled on load from the number column of whichever source document is linked.
        /// </summary>
        public String Numero_Documento { get => myNumero_Documento; set => myNumero_Documento = value; }
        #endregion

        #region Metodos
        public void Salvar()
        {
            CALTARIX.Stored_Procedure objSql;

            if (String.IsNullOrWhiteSpace(myID))
            {
                objSql = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Doc_Salvar_Inserir");
                // The return parameter `@chave` carries the new key, which is read back once the
                // call succeeds.
                objSql.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSql.Adicionar_Parametro("@cerd_regi_date", SqlDbType.DateTime, myEmissao);                
                objSql.Adicionar_Parametro("@cerd_mdcq_id", SqlDbType.Int, myCerd_Mdcq_id);

                // Only the first non-blank id in this chain is sent. For example, with
                // `Nota_Saida_Id` "123" and `Pedido_Venda_Id` also set, only `@cerd_fiou_pkey` is
                // passed.
                if (!String.IsNullOrWhiteSpace(myNota_Saida_Id))
                {//Quando Nota Fiscal
                    objSql.Adicionar_Parametro("@cerd_fiou_pkey", SqlDbType.Char, myNota_Saida_Id);
                }
                else if (!String.IsNullOrWhiteSpace(myPedido_Venda_Id))
                {//Pedido de venda
                    // `Guid.Parse` needs GUID text and throws `FormatException` otherwise. That
                    // happens before the try block, so the exception does not pass through
                    // `Traduzir_Erro`.
                    objSql.Adicionar_Parametro("@cerd_selo_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPedido_Venda_Id));
                }
                else if (!String.IsNullOrWhiteSpace(myPedido_Compra_Id))
                {//Pedido de compra
                    objSql.Adicionar_Parametro("@cerd_buyo_pkey", SqlDbType.Char, myPedido_Compra_Id);
                }
                else if (!String.IsNullOrWhiteSpace(myNota_Entrada_Id))
                {//Nota de entrada
                    objSql.Adicionar_Parametro("@cerd_fiin_pkey", SqlDbType.Char, myNota_Entrada_Id);
                }
                else
                {
                    // Throws when no source id is set, before anything is sent to the database.
                    throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID DOCUMENTO"));
                }
            }
            else
            {
                // The update call receives only `@cerd_id` plus the memo added below, so
                // `Observacoes` is the only field passed on update.
                objSql = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Doc_Salvar_Atualizar");
                objSql.Adicionar_Parametro("@cerd_id", SqlDbType.Int, myID);
            }

            objSql.Adicionar_Parametro("@cerd_memo", SqlDbType.VarChar, myObservacoes);

            // Database errors are translated and rethrown. On a failed insert `myID` stays blank,
            // so the next call tries the insert again.
            try
            {
                myConexao.Executar_Stored_Procedure(objSql);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // `myID` is still blank here only on the insert path. For example, a return value of
            // 57 sets `myID` to "57`, and the next `Salvar` takes the update branch.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = objSql.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when a row was found. When no row comes back, the fields keep their current
        /// values and the method returns false.
        /// </summary>
        public Boolean Carregar()
        {
            if (myID.Trim() == String.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSql = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Doc_Carregar_ID");
            objSql.Adicionar_Parametro("@ID", SqlDbType.Char, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSql, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSql.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSql.Retorno_DataSet);
            }

            // The row count is captured before the `DataSet` is disposed, because the fields have
            // already been copied out of it.
            Boolean vRetorno = objSql.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSql.Retorno_DataSet.Dispose();
            objSql = null;
            return vRetorno;
        }

        /// <summary>
        /// Reads only the first row. The cast of `cerd_regi_date` requires that column to be
        /// non-null.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["cerd_id"].ToString();
      myEmissao = (DateTime)dsQry.Tables[0].Rows[0]["cerd_regi_date"];
            myDocumento = dsQry.Tables[0].Rows[0]["cerd_docu_numb"].ToString();
      myCerd_Mdcq_id = dsQry.Tables[0].Rows[0]["cerd_mdcq_id"].ToString();      
            myObservacoes = dsQry.Tables[0].Rows[0]["cerd_memo"].ToString();

            // `DBNull.ToString()` returns an empty string, so unset foreign keys become "", which
            // the checks below rely on.
            myPedido_Venda_Id = dsQry.Tables[0].Rows[0]["cerd_selo_fkey"].ToString();
            myPedido_Compra_Id = dsQry.Tables[0].Rows[0]["cerd_buyo_fkey"].ToString();
            myNota_Saida_Id = dsQry.Tables[0].Rows[0]["cerd_fiou_fkey"].ToString();
            myNota_Entrada_Id = dsQry.Tables[0].Rows[0]["cerd_fiin_fkey"].ToString();

            // Each number column is read only if its key is non-empty, and later lines overwrite
            // earlier ones. For example, with both `cerd_selo_fkey` and `cerd_fiou_fkey` present,
            // `Numero_Documento` ends as `fiou_docu_numb`.
            if (myPedido_Venda_Id != "") myNumero_Documento = dsQry.Tables[0].Rows[0]["selo_docu_numb"].ToString();
            if (myPedido_Compra_Id != "") myNumero_Documento = dsQry.Tables[0].Rows[0]["buyo_code"].ToString();
            if (myNota_Saida_Id != "") myNumero_Documento = dsQry.Tables[0].Rows[0]["fiou_docu_numb"].ToString();
            if (myNota_Entrada_Id != "") myNumero_Documento = dsQry.Tables[0].Rows[0]["fiin_code"].ToString();
        }

        /// <summary>
        /// Returns the `DataSet` as produced, without disposing it, so the caller owns it. Errors
        /// here are not passed through `Traduzir_Erro`.
        /// </summary>
        public DataSet Carregar_Todos(DateTime DataInicial, DateTime DataFinal)
        {
            CALTARIX.Stored_Procedure objSql = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Doc_Carregar");
            objSql.Adicionar_Parametro("@DataInicial", SqlDbType.DateTime, DataInicial);
            objSql.Adicionar_Parametro("@DataFinal", SqlDbType.DateTime, DataFinal);

            myConexao.Carregar_Stored_Procedure(objSql, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            return objSql.Retorno_DataSet;
        }

        /// <summary>
        /// Returns true whenever no exception occurs. The object's fields, including `myID`, are
        /// left unchanged after the delete.
        /// </summary>
        public Boolean Excluir()
        {
            if (myID.Trim() == String.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSql = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsCertificado_Qualidade_Doc_Excluir");
            objSql.Adicionar_Parametro("@cerd_id", SqlDbType.Int, myID);
            myConexao.Executar_Stored_Procedure(objSql);

            return true;
        }                

        #endregion

    }
}
