/*
 * Loads one record by its ID through stored procedures, then fills Itens with one loaded item
 * object per child row. Carregar checks that ID is set and runs the record procedure on the shared
 * connection. It copies the first row into the fields through _Carregar_Campos and then calls
 * _Carregar_Itens. That method reads the item keys and has each
 * clsCentro_Custo_Receita_Perfil_Item load itself on the same session and connection. ID must be
 * assigned before Carregar, and a record with n items costs n + 2 queries.
 */
using System;
using System.Data;
using System.Collections.Generic;
using EVRANO;

namespace BriveVan.Objetos
{
    #region Classe do Centro de Custo/Receita - Perfil
    public class clsCentro_Custo_Receita_Perfil : ClasseBase
    {
        #region Atributos
        public string ID { get { return myID; } set { myID = value; } } private string myID = string.Empty;
        public string Nome { get { return myNome; } set { myNome = value; } } private string myNome = string.Empty;
        public string Observacoes { get { return myObservacoes; } set { myObservacoes = value; } } private string myObservacoes = string.Empty;
        /// <summary>
        /// The reference is read-only, but _Carregar_Itens assigns a new list on each load, so a
        /// list obtained before Carregar never receives the loaded items.
        /// </summary>
        public List<clsCentro_Custo_Receita_Perfil_Item> Itens { get { return myItens; } } private List<clsCentro_Custo_Receita_Perfil_Item> myItens = new List<clsCentro_Custo_Receita_Perfil_Item>();
        #endregion

        #region Construtor
        public clsCentro_Custo_Receita_Perfil(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsCentro_Custo_Receita_Perfil(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsCentro_Custo_Receita_Perfil(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region Métodos
        private void Salvar()
        {
            
        }

        /// <summary>
        /// Throws the translated CampoNaoPreenchido error when ID is empty or whitespace, and
        /// procedure failures are rethrown through Traduzir_Erro. Returns true only when the first
        /// result table has at least one row.
        /// </summary>
        public bool Carregar()
        {
            // Verifica se alguma propriedade foi preenchida para o caso de ser necessário chamar carregar
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            } // fecha if

            bool Carregado;
            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_clsCentro_Custo_Receita_Perfil_Carregar");

            SP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // With no matching row nothing is copied and Itens is left as it was, so the object
            // keeps any earlier values and the method returns false.
            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Carrega os campos primeiro
                _Carregar_Campos(SP.Retorno_DataSet);

                // Carrega os itens
                _Carregar_Itens();
            } // fecha if

            Carregado = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            SP.Retorno_DataSet.Dispose();
            SP = null;

            return Carregado;
        }        

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["cctpl_id"].ToString();
            myNome = dsQry.Tables[0].Rows[0]["cctpl_nome"].ToString();
            myObservacoes = dsQry.Tables[0].Rows[0]["cctpl_memo"].ToString();
        }

        /// <summary>
        /// Queries with myID as already set by the caller and then by _Carregar_Campos. The list is
        /// rebuilt from scratch rather than appended to, so repeated loads do not duplicate items.
        /// </summary>
        private void _Carregar_Itens()
        {
            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_clsCentro_Custo_Receita_Perfil_Carregar_Itens");

            SP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
            myConexao.Carregar_Stored_Procedure(SP, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            myItens = new List<clsCentro_Custo_Receita_Perfil_Item>();

            foreach (DataRow DR in SP.Retorno_DataSet.Tables[0].Rows)
            {
                clsCentro_Custo_Receita_Perfil_Item Item = new clsCentro_Custo_Receita_Perfil_Item(mySessao, myConexao)
                {            
                    ID = DR["cctpi_id"].ToString()
                };

                // Each item runs its own load query on the shared connection. An item whose load
                // finds no row is still added, with only its ID filled.
                Item.Carregar();
                myItens.Add(Item);
            }

            SP = null;
        }
        #endregion
    }
    #endregion
}
