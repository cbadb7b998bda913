/*
 * Holds one item row that links two other records by key and carries a percentage. Carregar reads
 * the row by ID and stores the two foreign keys as strings. The Centro_Custo_Receita and
 * Centro_Custo_Receita_Perfil properties turn those keys into loaded objects only on first read
 * and then cache them. Each lazy read reuses the item's connection when it is open; otherwise it
 * creates a separate one from the connection string and closes it after loading. ID must be set
 * before Carregar.
 */
using System;
using System.Data;
using EVRANO;

namespace BriveVan.Objetos
{
    #region Classe do Centro de Custo/Receita - Perfil - Item
    public class clsCentro_Custo_Receita_Perfil_Item : ClasseBase
    {
        public string ID { get { return myID; } set { myID = value; } } private string myID = string.Empty;
        #region Centro de Custo/Receita
        /// <summary>
        /// Raw key read from cctpi_acco_fkey. While it is empty and nothing is cached, the getter
        /// returns null without querying.
        /// </summary>
        private string myCctpi_acco_fkey = string.Empty;
        private clsCentro_Custo_Receita myCentro_Custo_Receita = null;
        public clsCentro_Custo_Receita Centro_Custo_Receita
        {
            get
            {
                // Loads only once. After a non-null object is cached, later reads return it
                // without querying, even if Carregar has since replaced the key.
                if (myCentro_Custo_Receita == null && myCctpi_acco_fkey != string.Empty)
                {
                    // An open connection is shared with the loaded object. Otherwise the object
                    // gets its own connection from the connection string, which is closed right
                    // after its Carregar.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCentro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao);
                        myCentro_Custo_Receita.ID = myCctpi_acco_fkey;
                        myCentro_Custo_Receita.Carregar();
                    }
                    else
                    {
                        myCentro_Custo_Receita = new clsCentro_Custo_Receita(mySessao, myConexao.String_Conexao);
                        myCentro_Custo_Receita.ID = myCctpi_acco_fkey;
                        myCentro_Custo_Receita.Carregar();
                        myCentro_Custo_Receita.Conexao.Fechar();
                    }
                } // fecha if interno

                return myCentro_Custo_Receita;
            }
            set
            {
                myCentro_Custo_Receita = value;
                // Assigning null drops the cached object but keeps the old key, so the next read
                // loads the object again from that key.
                if (value != null) myCctpi_acco_fkey = myCentro_Custo_Receita.ID;
            }
        }
        #endregion

        #region Centro de Custo/Receita - Perfil
        private string myCctpi_cctpl_id = string.Empty;
        private clsCentro_Custo_Receita_Perfil myCentro_Custo_Receita_Perfil = null;
        /// <summary>
        /// Same lazy pattern, keyed by cctpi_cctpl_id. Loading this object also loads every one of
        /// its items, each with its own query.
        /// </summary>
        public clsCentro_Custo_Receita_Perfil Centro_Custo_Receita_Perfil
        {
            get
            {
                if (myCentro_Custo_Receita_Perfil == null && myCctpi_cctpl_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCentro_Custo_Receita_Perfil = new clsCentro_Custo_Receita_Perfil(mySessao, myConexao);
                        myCentro_Custo_Receita_Perfil.ID = myCctpi_cctpl_id;
                        myCentro_Custo_Receita_Perfil.Carregar();
                    }
                    else
                    {
                        myCentro_Custo_Receita_Perfil = new clsCentro_Custo_Receita_Perfil(mySessao, myConexao.String_Conexao);
                        myCentro_Custo_Receita_Perfil.ID = myCctpi_cctpl_id;
                        myCentro_Custo_Receita_Perfil.Carregar();
                        myCentro_Custo_Receita_Perfil.Conexao.Fechar();
                    }
                } // fecha if interno

                return myCentro_Custo_Receita_Perfil;
            }
            set
            {
                myCentro_Custo_Receita_Perfil = value;
                if (value != null) myCctpi_cctpl_id = myCentro_Custo_Receita_Perfil.ID;
            }
        }
        #endregion

        public double Percentual { get { return myPercentual; } set { myPercentual = value; } } private double myPercentual = 0;

        #region Construtor
        public clsCentro_Custo_Receita_Perfil_Item(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsCentro_Custo_Receita_Perfil_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsCentro_Custo_Receita_Perfil_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region Métodos
        private void Salvar()
        {
            
        }

        /// <summary>
        /// Requires a non-blank ID. Returns false and leaves every field unchanged when the
        /// procedure returns no row; procedure errors are rethrown through Traduzir_Erro.
        /// </summary>
        public bool Carregar()
        {
            // Verifica se alguma propriedade foi preenchida para o caso de ser necessário chamar carregar
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            } // fecha if

            bool Carregado;
            Stored_Procedure SP = new Stored_Procedure("sp_EVRANO_clsCentro_Custo_Receita_Perfil_Item_Carregar");

            SP.Adicionar_Parametro("@ID", SqlDbType.Char, myID);

            try
            {
                myConexao.Carregar_Stored_Procedure(SP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            if (SP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Carrega os campos primeiro
                _Carregar_Campos(SP.Retorno_DataSet);
            } // fecha if

            Carregado = SP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            SP.Retorno_DataSet.Dispose();
            SP = null;

            return Carregado;
        }

        /// <summary>
        /// Reads only the first row and sets myCarregado; Carregar calls it only after checking
        /// that a row exists. Keys are stored as text, and the linked objects are resolved later by
        /// the property getters.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["cctpi_id"].ToString();
            myCctpi_acco_fkey = dsQry.Tables[0].Rows[0]["cctpi_acco_fkey"].ToString();
            myCctpi_cctpl_id = dsQry.Tables[0].Rows[0]["cctpi_cctpl_id"].ToString();
            myPercentual = Convert.ToDouble(dsQry.Tables[0].Rows[0]["cctpi_percentual"]);            
        }
        #endregion
    }
    #endregion
}
