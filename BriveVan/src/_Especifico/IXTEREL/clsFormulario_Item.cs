/*
 * Stores one item row that belongs to a parent form record, reading and writing it through stored
 * procedures on the connection held by the base class. Salvar inserts when ID is empty and updates
 * otherwise, and after an insert it keeps the returned key so the next call updates. Carregar
 * reads one row by ID and copies its columns into the private fields through _Carregar_Campos, and
 * Excluir deletes by ID. The parent form's key must be set before Salvar, either through the
 * Formulario setter or by loading; the Formulario getter uses that key to load the form lazily.
 */
using CALTARIX.Exceptions;
using BriveVan.Objetos.Repositorio;
using System;
using System.Data;
using CALTARIX;

namespace BriveVan._Especifico.IXTEREL
{
    public class clsFormulario_Item : BriveVan.Objetos.ClasseBase
    {

        #region "PROPRIEDADES"

        /// <summary>
        /// An empty ID means the item is not stored yet: Salvar takes the insert path and then
        /// fills this field from the procedure's return value.
        /// </summary>
        private string myID = string.Empty;

        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        public string ID { get => myID; set => myID = value; }
        public clsFormulario Formulario
        {
            get
            {
                // The form is loaded only on the first read, and only when a foreign key is set;
                // after that the cached object is returned without another database call.
                if (myFormulario == null && myAfoi_afor_fkey != string.Empty)
                {
                    // With the shared connection open the form reuses it; otherwise the form gets
                    // its own connection from the connection string, loads, and closes that
                    // connection before returning.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFormulario = new clsFormulario(mySessao, myConexao);
                        myFormulario.ID = myAfoi_afor_fkey;
                        myFormulario.Carregar();
                    }
                    else
                    {
                        myFormulario = new clsFormulario(mySessao, myConexao.String_Conexao);
                        myFormulario.ID = myAfoi_afor_fkey;
                        myFormulario.Carregar();
                        myFormulario.Conexao.Fechar();
                    }
                }
                return myFormulario;
            }
            set
            {
                // The value must not be null, since its ID is copied at once into the foreign key
                // that Salvar sends.
                myFormulario = value;
                myAfoi_afor_fkey = myFormulario.ID;
            }
        }

        public string Acao { get => myAcao; set => myAcao = value; }
        public string Acao_Descricao { get => myAcao_Descricao; set => myAcao_Descricao = value; }
        public string Responsavel { get => myResponsavel; set => myResponsavel = value; }
        public string Area_correspondente { get => myArea_correspondente; set => myArea_correspondente = value; }
        public DateTime Data_Registro { get => myData_Registro; set => myData_Registro = value; }

        private string myObservacoes = string.Empty;
        private string myAfoi_afor_fkey = string.Empty;
        private clsFormulario myFormulario = null;

        private string myAcao = string.Empty;
        private string myAcao_Descricao = string.Empty;
        private string myResponsavel = string.Empty;
        private string myArea_correspondente = string.Empty;
        /// <summary>
        /// DateTime.MinValue marks "no date set"; Salvar sends the current time in that case but
        /// leaves this field unchanged.
        /// </summary>
        private DateTime myData_Registro = DateTime.MinValue;

        #endregion

        #region "CONSTRUTORES"
        public clsFormulario_Item(BriveVan.Objetos.clsSessao objSessao) : base(objSessao) { }
        public clsFormulario_Item(BriveVan.Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsFormulario_Item(BriveVan.Objetos.clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region "FUNÇÕES"
        /// <summary>
        /// Realiza a inserção ou atualização de um item baseado na propriedade ID
        /// </summary>
        public void Salvar()
        {
            // The parent form's key is required for both insert and update, so a blank key stops
            // the save before any procedure is built.
            if (string.IsNullOrWhiteSpace(myAfoi_afor_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception($"NÃO É POSSIVEL SALVAR"));
            }

            CALTARIX.Stored_Procedure objStored;

            // An empty ID selects the insert procedure, whose integer return parameter @chave
            // carries the new key; otherwise the update procedure receives the existing ID as
            // @afoi_id.
            if (string.IsNullOrWhiteSpace(myID))
            {
                objStored = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsFormulario_Item_Salvar_Inserir");
                objStored.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objStored = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsFormulario_Item_Salvar_Atualizar");
                objStored.Adicionar_Parametro("@afoi_id", SqlDbType.Int, myID);
            }

            objStored.Adicionar_Parametro("@afoi_afor_fkey", SqlDbType.VarChar, myAfoi_afor_fkey);
            objStored.Adicionar_Parametro("@afoi_acao", SqlDbType.VarChar, myAcao);
            objStored.Adicionar_Parametro("@afoi_acao_descricao", SqlDbType.VarChar, myAcao_Descricao);
            objStored.Adicionar_Parametro("@afoi_responsavel", SqlDbType.VarChar, myResponsavel);
            objStored.Adicionar_Parametro("@afoi_area_correspondente", SqlDbType.VarChar, myArea_correspondente);

            // For example, a new item whose date was never assigned is stored with the moment of
            // the save.
            if (myData_Registro != DateTime.MinValue)
                objStored.Adicionar_Parametro("@afoi_data_registro", SqlDbType.DateTime, myData_Registro);
            else
                objStored.Adicionar_Parametro("@afoi_data_registro", SqlDbType.DateTime, DateTime.Now);

            objStored.Adicionar_Parametro("@afoi_memo", SqlDbType.VarChar, myObservacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(objStored);
            }
            catch (Exception Ex)
            {
                // A failure in the procedure call is passed through Erros.Traduzir_Erro and
                // rethrown, so ID stays empty after a failed insert.
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }

            // This runs only after a successful insert: the return value becomes the ID and the
            // object is marked loaded, so calling Salvar again on the same instance updates that
            // row.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objStored.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carrega o item de acordo com a propriedade ID
        /// </summary>
        public bool Carregar()
        {
            // A blank or whitespace ID is rejected before any query is built.
            if (myID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsFormulario_Item_Carregar_ID");
            objStored.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            bool retval;
            try
            {
                // The Dataset return mode fills Retorno_DataSet, which the lines below read.
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
            }
            catch (Exception Ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(Ex);
            }

            // Only the first row of the first table is used; with no rows the fields keep their
            // previous values and the method returns false.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            retval = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed only after the fields have been copied out of it.
            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return retval;
        }

        /// <summary>
        /// The loaded flag is set before the columns are copied by name from row 0;
        /// Convert.ToDateTime throws on a DBNull date value, and that exception escapes Carregar
        /// without translation.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["Afoi_id"].ToString();

            myObservacoes = dsQry.Tables[0].Rows[0]["Afoi_memo"].ToString();
            myAfoi_afor_fkey = dsQry.Tables[0].Rows[0]["afoi_afor_fkey"].ToString();
            myAcao = dsQry.Tables[0].Rows[0]["afoi_acao"].ToString();
            myAcao_Descricao = dsQry.Tables[0].Rows[0]["afoi_acao_descricao"].ToString();
            myResponsavel = dsQry.Tables[0].Rows[0]["afoi_responsavel"].ToString();
            myArea_correspondente = dsQry.Tables[0].Rows[0]["afoi_area_correspondente"].ToString();
            myData_Registro = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["afoi_data_registro"]);
            myObservacoes = dsQry.Tables[0].Rows[0]["afoi_memo"].ToString();
        }

        /// <summary>
        /// Retorna um DataSet com todos os itens do formulário
        /// </summary>
        public DataSet Carregar_Todos()
        {
            // Unlike Carregar, this method does not pass errors through Traduzir_Erro and does not
            // dispose the DataSet, which the caller owns.
            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsFormulario_Item_Carregar");
            objStored.Adicionar_Parametro("@afoi_afor_fkey", SqlDbType.Int, myAfoi_afor_fkey);

            myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.Dataset);

            return objStored.Retorno_DataSet;
        }

        /// <summary>
        /// Exclui o item
        /// </summary>
        public bool Excluir()
        {
            // The method returns true whenever the procedure call returns without throwing; the
            // fields, ID included, keep their values afterwards.
            if (myID.Trim() == string.Empty)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_IXTEREL_clsFormulario_Item_Excluir");
            objStored.Adicionar_Parametro("@afoi_id", SqlDbType.Int, myID);

            myConexao.Executar_Stored_Procedure(objStored);




            return true;
        }

        #endregion
    }
}
