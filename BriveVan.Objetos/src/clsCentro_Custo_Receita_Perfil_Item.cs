/*
 * Models one line of a cost/revenue center apportionment profile: a percentage tied to a profile
 * and to a cost/revenue center through two string keys. Carregar fetches the row by ID through a
 * stored procedure, and _Carregar_Campos copies its columns into the fields, keys included. The
 * two navigation properties then load their related objects from those keys on first read and
 * cache them. Assigning an object updates the matching key, while Centro_ID replaces the center
 * key and drops the cached center. ID must be set before Carregar is called.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsCentro_Custo_Receita_Perfil_Item : ClasseBase
    {
        #region Atributos
        /// <summary>
        /// Cached related center; it stays null until the Centro_Custo_Receita getter loads it or a
        /// caller assigns it.
        /// </summary>
        private clsCentro_Custo_Receita myCentro_Custo_Receita;
        private clsCentro_Custo_Receita_Perfil myCentro_Custo_Receita_Perfil;
        private decimal myPercentual;
        private string myID = string.Empty;
        /// <summary>
        /// Key of the related center, filled by _Carregar_Campos, by Centro_ID or by assigning
        /// Centro_Custo_Receita; empty means there is no center to load.
        /// </summary>
        private string myCctpi_acco_fkey = string.Empty;
        /// <summary>
        /// Key of the owning profile; empty means the Centro_Custo_Receita_Perfil getter has
        /// nothing to load.
        /// </summary>
        private string myCctpi_cctpl_id = string.Empty;
        #endregion

        #region Propriedades de leitura/escrita
        /// <summary>
        /// Alimenta esta propriedade para relacionar este item de rateio com um perfil.
        /// </summary>
        public clsCentro_Custo_Receita_Perfil Centro_Custo_Receita_Perfil
        {
            get
            {
                // Loads only once: a cached object or an empty key skips the database. Setting the
                // property to null clears the cache but keeps the key, so the next read reloads
                // the same profile.
                if (myCentro_Custo_Receita_Perfil == null && myCctpi_cctpl_id != string.Empty)
                {
                    // With an open shared connection the profile reuses it; otherwise the profile
                    // gets its own connection from the connection string, which it closes right
                    // after loading.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                }
                return myCentro_Custo_Receita_Perfil;
            }
            set
            {
                myCentro_Custo_Receita_Perfil = value;
                if (value != null)
                {
                    // Keeps the key in step with the assigned object, so later reads and any
                    // reload see the same profile.
                    myCctpi_cctpl_id = myCentro_Custo_Receita_Perfil.ID;
                }
            }
        }

        /// <summary>
        /// Alimenta esta propriedade para relacionar este item com um Centro de Custo/Receita.
        /// </summary>
        public clsCentro_Custo_Receita Centro_Custo_Receita
        {
            get
            {
                // Same lazy rule as the profile: load only when nothing is cached and a key
                // exists, reusing an open shared connection or else opening and closing a private
                // one.
                if (myCentro_Custo_Receita == null && myCctpi_acco_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                }
                return myCentro_Custo_Receita;
            }
            set
            {
                myCentro_Custo_Receita = value;
                if (value != null)
                {
                    myCctpi_acco_fkey = myCentro_Custo_Receita.ID;
                }
            }
        }

        public decimal Percentual
        {
            get { return this.myPercentual; }
            set { this.myPercentual = value; }
        }

        public string ID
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

        public string Centro_ID
        {
            get { return this.myCctpi_acco_fkey; }
            set
            {
                // Null is stored as empty so the getter's empty-key check still prevents a load.
                myCctpi_acco_fkey = value ?? string.Empty;
                // Dropping the cached object makes the next Centro_Custo_Receita read load the
                // center for the new key instead of returning the old one.
                myCentro_Custo_Receita = null; //Limpando destino do relacionamento.
            }
        }        
        #endregion

        #region Construtores
        public clsCentro_Custo_Receita_Perfil_Item(clsSessao objSessao) :
            base(objSessao)
        {
        }
        public clsCentro_Custo_Receita_Perfil_Item(clsSessao objSessao, string sString_Conexao) :
            base(objSessao, sString_Conexao)
        {
        }
        public clsCentro_Custo_Receita_Perfil_Item(clsSessao objSessao, ConexaoSqlClient objConexao) :
            base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos
        private void Salvar()
        {
        }

        /// <summary>
        /// Carrega este objeto com as informações deste item.
        /// </summary>
        public bool Carregar()
        {
            // A blank or whitespace ID fails before any database call, and the error goes through
            // Erros.Traduzir_Erro like the database failures below.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsCentro_Custo_Receita_Perfil_Item_Carregar");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, myID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP,
                                                    ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
            // Zero rows leaves every field as it was and the method returns false; with several
            // rows only the first is used.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once the fields are copied, since the caller receives only
            // the boolean.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marks the object as loaded before copying; ToString turns a NULL key into an empty
            // string, which the lazy getters treat as no relation.
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["cctpi_id"].ToString();
            myCctpi_acco_fkey = dsQry.Tables[0].Rows[0]["cctpi_acco_fkey"].ToString();
            myCctpi_cctpl_id = dsQry.Tables[0].Rows[0]["cctpi_cctpl_id"].ToString();
            // A NULL percentage makes Convert.ToDecimal throw, because DBNull cannot be converted
            // to decimal.
            myPercentual = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cctpi_percentual"]);
        }
        #endregion
    }
}
