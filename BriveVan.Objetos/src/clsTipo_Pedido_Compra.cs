/*
 * Loads, lists, saves and deletes purchase-order types through stored procedures on the inherited
 * connection. Carregar fills ID, Nome, Observacoes and Cor from the returned row. Salvar inserts
 * when ID is blank, taking the new integer key from the return value, and otherwise updates by ID.
 * Carregar_Todos is static and uses a connection supplied by the caller.
 */
using System;

using CALTARIX;
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsTipo_Pedido_Compra : ClasseBase
    {
        #region Propriedades Privadas
        /// <summary>
        /// Backing field for Cor; new Decimal() is zero, so an unsaved type has colour 0 until it
        /// is set or loaded.
        /// </summary>
        private Decimal myCor = new Decimal();

        #endregion

        #region Propriedades Publicas

        public String ID { get; set; } = string.Empty;
        public String Nome { get; set; } = string.Empty;
        public String Observacoes { get; set; } = string.Empty;
        public Decimal Cor { get { return myCor; } set { myCor = value; } }

        #endregion

        public clsTipo_Pedido_Compra(clsSessao objSessao) : base(objSessao) { }
        public clsTipo_Pedido_Compra(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsTipo_Pedido_Compra(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #region Métodos Publicos

        public bool Carregar()
        {
            // Trim is called on ID directly, so ID must not be null here, whereas Salvar and
            // Excluir use IsNullOrWhiteSpace.
            if (ID.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSPC = new Stored_Procedure("sp_clsTipo_Pedido_Compra_Carregar_ID");
            objSPC.Adicionar_Parametro("@buypo_id", SqlDbType.Char, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSPC, ConexaoSqlClient.eTipo_Retorno_SP.SR_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // A missing row returns false and leaves the fields and myCarregado as they were.
            if (objSPC.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSPC.Retorno_DataSet);
            }
            bool lRetorno = (objSPC.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSPC.Retorno_DataSet.Dispose();
            objSPC = null;
            return lRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["buypo_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["buypo_desc"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["buypo_memo"].ToString();
            // Convert.ToDecimal throws on a database null, so a row without buypo_color fails the
            // load after ID, Nome and Observacoes were already overwritten.
            this.myCor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["buypo_color"]);
        }

        /// <summary>
        /// Errors are not translated here, and the DataSet is returned undisposed for the caller to
        /// release.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSPC = new Stored_Procedure("sp_clsTipo_Pedido_Compra_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSPC);
            return objSPC.Retorno_DataSet;
        }

        public void Salvar()
        {
            Stored_Procedure objSPC;
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSPC = new Stored_Procedure("sp_clsTipo_Pedido_Compra_Salvar_Inserir");
                // The insert reports the new key through an Int return parameter; the update
                // instead sends ID to name the row to change.
                objSPC.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            }
            else
            {
                objSPC = new Stored_Procedure("sp_clsTipo_Pedido_Compra_Salvar_Atualizar");
                objSPC.Adicionar_Parametro("@buypo_id", System.Data.SqlDbType.Int, ID, false);
            }

            objSPC.Adicionar_Parametro("@buypo_desc", System.Data.SqlDbType.VarChar, Nome, false);
            objSPC.Adicionar_Parametro("@buypo_memo", System.Data.SqlDbType.VarChar, Observacoes, false);
            objSPC.Adicionar_Parametro("@buypo_color", System.Data.SqlDbType.Decimal, Cor, false);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objSPC);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only after a successful insert: a return of 12 sets ID to "12" and marks the object
            // loaded, so the next Salvar updates.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSPC.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        public void Excluir()
        {
            // A blank ID is rejected before any call, and the object's properties are not cleared
            // after deletion.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSPC = new Stored_Procedure("sp_clsTipo_Pedido_Compra_Excluir");
            objSPC.Adicionar_Parametro("@buypo_id", System.Data.SqlDbType.Int, ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSPC);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
    }
}
