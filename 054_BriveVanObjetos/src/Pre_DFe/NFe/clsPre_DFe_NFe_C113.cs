/*
 * Represents a note reference of a pre-NFe. The row has its own ID, the pre-NFe it belongs to, and
 * a referenced note, which can be an own note, a third-party note, or both. The pre-NFe link is a
 * string id where empty means unset. The two note links are int ids where int.MinValue means
 * unset; Inserir turns that into DBNull and _Carregar_Campos maps NULL back to it. Every link
 * loads lazily on first read. Carregar and Excluir work by ID, while Inserir needs the pre-NFe and
 * at least one note, and fills ID from the new key.
 */
using EVRANO;

using CALTARIX.FCI;
using CALTARIX.Std;
using CALTARIX.Std.Extensions;

using BriveVan.Objetos.Utilidades;

using System;
using System.Data;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    /// <summary>
    /// Define a classe que representa o campo /Pre_DFe_C113 de uma Pre_DFe.
    /// </summary>
    /// 
    public class clsPre_DFe_NFe_C113 : ClasseBase
    {
        // Dados
        //

        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Empty means no pre-NFe is set. Inserir rejects that, and the getter then returns null.
        /// </summary>
        private string myPdnfe_C113_pdnfe_id = string.Empty;

        /// <summary>
        /// Loads the pre-NFe once, when it is not cached and the id is not blank. It shares an open
        /// connection, or builds from the connection string and closes the object's Conexao after
        /// Carregar.
        /// </summary>
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {

                if (myPre_DFe_NFe == null && !myPdnfe_C113_pdnfe_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {

                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                        myPre_DFe_NFe.ID = myPdnfe_C113_pdnfe_id;
                        myPre_DFe_NFe.Carregar();

                    }
                    else
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe.ID = myPdnfe_C113_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                        myPre_DFe_NFe.Conexao.Fechar();
                    }
                }

                return myPre_DFe_NFe;

            }
            set
            {
                myPre_DFe_NFe = value;
                if (value != null)
                    myPdnfe_C113_pdnfe_id = myPre_DFe_NFe.ID;
                else
                    myPdnfe_C113_pdnfe_id = string.Empty;
            }
        }

        private clsPre_DFe_NFe myPre_DFe_NFe = null;

        /// <summary>
        /// int.MinValue marks "no own note". It is never sent to the database as a number.
        /// </summary>
        private int myPdnfe_C113_referenciada_fiou_id = int.MinValue;

        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {

                // Because the id is an int, "unset" is tested against the int.MinValue sentinel
                // rather than with a blank check.
                if (myNota_Fiscal_Propria == null && !myPdnfe_C113_referenciada_fiou_id.Equals(int.MinValue))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {

                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        myNota_Fiscal_Propria.ID = myPdnfe_C113_referenciada_fiou_id;
                        myNota_Fiscal_Propria.Carregar();

                    }
                    else
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria.ID = myPdnfe_C113_referenciada_fiou_id;
                        myNota_Fiscal_Propria.Carregar();
                        myNota_Fiscal_Propria.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Propria;

            }
            set
            {
                myNota_Fiscal_Propria = value;

                // Setting a note also stores its ID. Null restores the sentinel, so Inserir sends
                // DBNull for it.
                if (value != null)
                    myPdnfe_C113_referenciada_fiou_id = myNota_Fiscal_Propria.ID;
                else
                    myPdnfe_C113_referenciada_fiou_id = int.MinValue;
            }
        }

        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;

        /// <summary>
        /// Third-party counterpart of the own-note id, with the same int.MinValue sentinel.
        /// </summary>
        private int myPdnfe_C113_referenciada_fiin_id = int.MinValue;

        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get
            {

                // Same lazy load as Nota_Fiscal_Propria, using the third-party id.
                if (myNota_Fiscal_Terceiros == null && !myPdnfe_C113_referenciada_fiin_id.Equals(int.MinValue))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {

                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                        myNota_Fiscal_Terceiros.ID = myPdnfe_C113_referenciada_fiin_id;
                        myNota_Fiscal_Terceiros.Carregar();

                    }
                    else
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros.ID = myPdnfe_C113_referenciada_fiin_id;
                        myNota_Fiscal_Terceiros.Carregar();
                        myNota_Fiscal_Terceiros.Conexao.Fechar();
                    }
                }

                return myNota_Fiscal_Terceiros;

            }
            set
            {
                myNota_Fiscal_Terceiros = value;

                if (value != null)
                    myPdnfe_C113_referenciada_fiin_id = myNota_Fiscal_Terceiros.ID;
                else
                    myPdnfe_C113_referenciada_fiin_id = int.MinValue;
            }
        }

        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;

        // Construtor
        // 
        public clsPre_DFe_NFe_C113(clsSessao objSessao) : base(objSessao) { }

        public clsPre_DFe_NFe_C113(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsPre_DFe_NFe_C113(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        

        /// <summary>
        /// Loads by ID, not by the links, and returns whether a row was found. Any failure is
        /// rethrown through Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {

            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objProc = new Stored_Procedure("sp_clsPre_DFe_NFe_C113_Carregar_ID");

            objProc.Adicionar_Parametro("@pdnfe_C113_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objProc, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {

                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Only the first returned row is used.
            if (objProc.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objProc.Retorno_DataSet);
            }

            // The row count is read before the DataSet is disposed.
            bool bRetorno = objProc.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objProc.Retorno_DataSet.Dispose();

            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // ID is reread from the row, together with the pre-NFe id as text.
            ID = dsQry.Tables[0].Rows[0]["pdnfe_C113_id"].ToString();
            myPdnfe_C113_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_C113_pdnfe_id"].ToString();
            myPre_DFe_NFe = null;
            // A NULL column maps back to int.MinValue. For example, a row with fiou_id 42 and a
            // NULL fiin_id makes Nota_Fiscal_Propria load note 42 on read and
            // Nota_Fiscal_Terceiros return null.
            if (!dsQry.Tables[0].Rows[0]["pdnfe_C113_referenciada_fiou_id"].Equals(DBNull.Value))
                myPdnfe_C113_referenciada_fiou_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pdnfe_C113_referenciada_fiou_id"]);
            else
                myPdnfe_C113_referenciada_fiou_id = int.MinValue;
            // Each cached object is nulled after its id changes, so the next read reloads it for
            // the new id.
            myNota_Fiscal_Propria = null;
            if (!dsQry.Tables[0].Rows[0]["pdnfe_C113_referenciada_fiin_id"].Equals(DBNull.Value))
                myPdnfe_C113_referenciada_fiin_id = Convert.ToInt32(dsQry.Tables[0].Rows[0]["pdnfe_C113_referenciada_fiin_id"]);
            else
                myPdnfe_C113_referenciada_fiin_id = int.MinValue;
            myNota_Fiscal_Terceiros = null;

        }

        private void Salvar()
        {

        }

        public void Inserir()
        {
            // A blank pre-NFe id throws before the reference check.
            if (myPdnfe_C113_pdnfe_id.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pré Nota"));
            }

            // Rejects only the case where both notes are unset. Either note alone, or both
            // together, passes.
            if (myPdnfe_C113_referenciada_fiou_id.Equals(int.MinValue) && myPdnfe_C113_referenciada_fiin_id.Equals(int.MinValue))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Nota Referenciada"));
            }
            
            Stored_Procedure objProc = new Stored_Procedure("sp_clsPre_DFe_NFe_C113_Inserir");

            objProc.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objProc.Adicionar_Parametro("@pdnfe_C113_pdnfe_id", SqlDbType.Int, myPdnfe_C113_pdnfe_id);
            // Each note id goes out as its value, or as DBNull when it holds the sentinel. The
            // procedure therefore gets NULL rather than -2147483648.
            if (!myPdnfe_C113_referenciada_fiou_id.Equals(int.MinValue))
                objProc.Adicionar_Parametro("@pdnfe_C113_referenciada_fiou_id", SqlDbType.Int, myPdnfe_C113_referenciada_fiou_id);
            else
                objProc.Adicionar_Parametro("@pdnfe_C113_referenciada_fiou_id", SqlDbType.Int, DBNull.Value);
            if (!myPdnfe_C113_referenciada_fiin_id.Equals(int.MinValue))
                objProc.Adicionar_Parametro("@pdnfe_C113_referenciada_fiin_id", SqlDbType.Int, myPdnfe_C113_referenciada_fiin_id);
            else
                objProc.Adicionar_Parametro("@pdnfe_C113_referenciada_fiin_id", SqlDbType.Int, DBNull.Value);

            try
            {
                myConexao.Executar_Stored_Procedure(objProc);
                // ID and myCarregado are set only when execution succeeds. ID comes from the
                // @chave return value.
                ID = objProc.Retorno_Valor.ToString();
                myCarregado = true;

            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// Deletes by ID only. The object's ID, link ids, cached objects and myCarregado are all
        /// left unchanged.
        /// </summary>
        public void Excluir()
        {

            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objProc = new Stored_Procedure("sp_clsPre_DFe_NFe_C113_Excluir");

            objProc.Adicionar_Parametro("@pdnfe_C113_id", SqlDbType.Int, ID);

            try
            {
                // Any failure is rethrown through Traduzir_Erro.
                myConexao.Executar_Stored_Procedure(objProc);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }
        }

        
    }

    
}
