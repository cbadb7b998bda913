/*
 * Represents a product type with a name, a code and two virtual-store codes, held in private
 * fields behind plain properties. It can be loaded either by ID or by Nome. Both paths run a
 * stored procedure and share _Carregar_Campos, which copies the returned row, ID included, into
 * the fields. Salvar inserts when ID is blank, taking the new key from the return parameter, and
 * otherwise updates by ID. Excluir deletes by ID, and Carregar_Todos lists every type on a
 * connection supplied by the caller.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsTipo_Produto : ClasseBase
    {
        #region Propriedades Privadas
        /// <summary>
        /// Carregar reads this field directly and calls Trim on it, so ID must not be null before a
        /// load.
        /// </summary>
        private String myID = String.Empty;
        /// <summary>
        /// Filled by both loaders, but it is not among the parameters Salvar sends.
        /// </summary>
        private String myCodigo = String.Empty;
        private String myNome = String.Empty;
        private String myCodigo_Loja_Virtual_01 = string.Empty;
        private String myCodigo_Loja_Virtual_02 = String.Empty;
        #endregion

        #region Propriedades Públicas

        public String Nome { get { return myNome; } set { myNome = value; } }
        public String Codigo { get { return myCodigo; } set { myCodigo = value; } }
        public String ID { get { return myID; } set { myID = value; } }
        public String Codigo_Loja_Virtual_01 { get => myCodigo_Loja_Virtual_01; set => myCodigo_Loja_Virtual_01 = value; }
        public String Codigo_Loja_Virtual_02 { get => myCodigo_Loja_Virtual_02; set => myCodigo_Loja_Virtual_02 = value; }

        #endregion

        #region Construtores
        public clsTipo_Produto(clsSessao objSessao) : base(objSessao) { }
        public clsTipo_Produto(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsTipo_Produto(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos Públicos
        public void Salvar()
        {
            Stored_Procedure objSPC;
            if (String.IsNullOrWhiteSpace(ID))
            {
                objSPC = new Stored_Procedure("sp_clsTipo_Produto_Salvar_Inserir");
                // The insert returns a VarChar key of up to five characters; the update sends the
                // existing ID as Char to identify the row.
                objSPC.Adicionar_Parametro_Retorno("@chave", SqlDbType.VarChar, 5);
            }
            else
            {
                objSPC = new Stored_Procedure("sp_clsTipo_Produto_Salvar_Atualizar");
                objSPC.Adicionar_Parametro("@tipr_pkey", System.Data.SqlDbType.Char, ID, false);
            }
            objSPC.Adicionar_Parametro("@tipr_desc", SqlDbType.VarChar, Nome, false);
            objSPC.Adicionar_Parametro("@tipr_codigo_loja_virtual", SqlDbType.VarChar, Codigo_Loja_Virtual_01, false);
            objSPC.Adicionar_Parametro("@tipr_codigo_loja_virtual_2", SqlDbType.VarChar, Codigo_Loja_Virtual_02, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSPC);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // After a successful insert only, ID takes the returned key and myCarregado is set, so
            // a second Salvar on the same object runs the update.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSPC.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true on success and never returns false; a blank ID or any failure surfaces as
        /// an exception instead.
        /// </summary>
        public Boolean Excluir()
        {

            if (String.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSPC = new Stored_Procedure("sp_clsTipo_Produto_Excluir_ID");
            objSPC.Adicionar_Parametro("@ID", SqlDbType.Char, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSPC);
                return true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        public Boolean Carregar()
        {
            if (myID.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSPC = new Stored_Procedure("sp_EVRANO_clsTipo_Produto_Carregar_ID");
            objSPC.Adicionar_Parametro("@tipr_pkey", SqlDbType.Char, myID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSPC, ConexaoSqlClient.eTipo_Retorno_SP.SR_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // A miss returns false without touching the fields.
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
            // The row overwrites myID. After Carregar_Por_Nome, ID therefore holds the key that
            // was found, and a later Salvar updates that row.
            myID = dsQry.Tables[0].Rows[0]["tipr_pkey"].ToString();
            myCodigo = dsQry.Tables[0].Rows[0]["tipr_code"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["tipr_desc"].ToString();
            myCodigo_Loja_Virtual_01 = dsQry.Tables[0].Rows[0]["tipr_codigo_loja_virtual"].ToString();
            myCodigo_Loja_Virtual_02 = dsQry.Tables[0].Rows[0]["tipr_codigo_loja_virtual_2"].ToString();
        }

        public Boolean Carregar_Por_Nome()
        {
            // Lookup by name needs a non-blank Nome, and the Trim call means Nome must not be null
            // either.
            if (myNome.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("NOME"));

            Stored_Procedure objSPC = new Stored_Procedure("sp_EVRANO_clsTipo_Produto_Carregar_Nome");
            // Nome is sent untrimmed; if several rows come back, only the first is copied by
            // _Carregar_Campos.
            objSPC.Adicionar_Parametro("@tipr_desc", System.Data.SqlDbType.VarChar, myNome, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSPC, ConexaoSqlClient.eTipo_Retorno_SP.SR_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objSPC.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSPC.Retorno_DataSet);
            }
            bool lRetorno = (objSPC.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSPC.Retorno_DataSet.Dispose();
            objSPC = null;
            return lRetorno;
        }

        /// <summary>
        /// Errors are not translated here, and the caller owns and must dispose the returned
        /// DataSet.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSPC = new Stored_Procedure("sp_clsTipo_Produto_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSPC);
            return objSPC.Retorno_DataSet;
        }

        #endregion
    }
}
