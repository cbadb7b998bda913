/*
 * Holds a sales-order type with a colour, default delivery days and a default flag, and loads,
 * lists, saves and deletes it through stored procedures. Its key is text: the insert returns it
 * through a five-character Char parameter, and load, update and delete all send it as Char.
 * Carregar copies the returned row into the properties, converting the numeric and bit columns.
 * Salvar switches between insert and update depending on whether ID is blank.
 */
using System;

using CALTARIX;
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsTipo_Pedido_Venda : ClasseBase
    {
        #region Propriedades Privadas
        private Decimal myCor = new Decimal();
        /// <summary>
        /// Declared Decimal, but a load fills it through Convert.ToInt32, so after Carregar it
        /// always holds a whole number.
        /// </summary>
        private Decimal myEntrega_Padrao_Dias = new Decimal();

        #endregion

        #region Propriedades Publicas

        public String ID { get; set; } = string.Empty;
        public String Nome { get; set; } = string.Empty;
        public Decimal Cor { get { return myCor; } set { myCor = value; } }
        public Decimal Entrega_Padrao_Dias { get { return myEntrega_Padrao_Dias; } set { myEntrega_Padrao_Dias = value; } }
        /// <summary>
        /// Read from the sopo_default column and saved back as Bit.
        /// </summary>
        public Boolean Posicao_Default { get; set; } = false;

        #endregion

        #region Construtores
        public clsTipo_Pedido_Venda(clsSessao objSessao) : base(objSessao) { }
        public clsTipo_Pedido_Venda(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsTipo_Pedido_Venda(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos Publicos

        public bool Carregar()
        {
            // ID.Trim needs a non-null ID; blank text throws the translated
            // CampoNaoPreenchido_Exception.
            if (ID.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSPC = new Stored_Procedure("sp_clsTipo_Pedido_Venda_Carregar_ID");
            objSPC.Adicionar_Parametro("@sopo_pkey", SqlDbType.Char, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSPC, ConexaoSqlClient.eTipo_Retorno_SP.SR_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // With no row, false is returned and nothing on the object changes.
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
            ID = dsQry.Tables[0].Rows[0]["sopo_pkey"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["sopo_desc"].ToString();
            // These Convert calls throw on a database null, leaving the object partly filled, with
            // ID, Nome and myCarregado already set.
            Cor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["sopo_color"]);
            // Convert.ToInt32 rounds to the nearest integer with ties to even, so 2.5 gives 2 and
            // 3.5 gives 4.
            Entrega_Padrao_Dias = Convert.ToInt32(dsQry.Tables[0].Rows[0]["sopo_entrega_padrao"]);
            Posicao_Default = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["sopo_default"]);
        }

        /// <summary>
        /// Static listing on the caller's connection; errors propagate untranslated and the DataSet
        /// is left for the caller to dispose.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSPC = new Stored_Procedure("sp_clsTipo_Pedido_Venda_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSPC);
            return objSPC.Retorno_DataSet;
        }

        public void Salvar()
        {
            Stored_Procedure objSPC;
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSPC = new Stored_Procedure("sp_clsTipo_Pedido_Venda_Salvar_Inserir");
                // The new key comes back as a Char of length five, and ID takes it after the call.
                objSPC.Adicionar_Parametro_Retorno("@chave",SqlDbType.Char, 5);
            }
            else
            {
                objSPC = new Stored_Procedure("sp_clsTipo_Pedido_Venda_Salvar_Atualizar");
                objSPC.Adicionar_Parametro("@sopo_pkey", System.Data.SqlDbType.Char, ID, false);
            }

            objSPC.Adicionar_Parametro("@sopo_desc", System.Data.SqlDbType.VarChar, Nome, false);
            objSPC.Adicionar_Parametro("@sopo_color", System.Data.SqlDbType.Float, Cor, false);
            objSPC.Adicionar_Parametro("@sopo_entrega_padrao", System.Data.SqlDbType.Int, Entrega_Padrao_Dias, false);
            objSPC.Adicionar_Parametro("@sopo_default", System.Data.SqlDbType.Bit, Posicao_Default, false);
            try
            {
                this.myConexao.Executar_Stored_Procedure(objSPC);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Runs only for an insert and only when no exception was thrown above; afterwards the
            // object saves by update.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSPC.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        public void Excluir()
        {
            // Deletion goes by the Char key alone; a blank ID is rejected before any call.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSPC = new Stored_Procedure("sp_clsTipo_Pedido_Venda_Excluir");
            objSPC.Adicionar_Parametro("@sopo_pkey", System.Data.SqlDbType.Char, ID, false);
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
