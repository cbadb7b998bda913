/*
 * Holds one item of a profile: a percentage plus the keys of a related profile and of a related
 * centre, loaded by ID through a stored procedure. _Carregar_Campos stores only the two foreign
 * keys. The related clsCentro_Custo_Receita_Perfil and clsCentro_Custo_Receita objects are built
 * on the first read of their properties and cached in private fields. Setting either property to a
 * non-null object replaces the cache and copies that object's ID into the matching key.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe que representa um item de um perfil de rateio entre centros de custo ou receita
    /// </summary>

    public class clsCentro_Custo_Receita_Perfil_Item : ClasseBase
    {

        #region Propriedades

        private string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }


        /// <summary>
        /// Holds cctpi_percentual as read through Convert.ToDecimal; this class enforces no range
        /// on it.
        /// </summary>
        public decimal Percentual
        {
            get { return myPercentual; }
            set { myPercentual = value; }
        }

        public clsCentro_Custo_Receita_Perfil Centro_Custo_Receita_Perfil
        {
            get
            {
                // Builds the profile only when nothing is cached and a profile key is present.
                // With no cache and an empty key, the getter returns null.
                if (myCentro_Custo_Receita_Perfil == null && myCctpi_cctpl_id != string.Empty)
                {

                    // If this object's connection is open, the profile shares it. Otherwise the
                    // profile opens its own connection from the same connection string, which is
                    // closed once Carregar has filled its fields.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCentro_Custo_Receita_Perfil = new clsCentro_Custo_Receita_Perfil(this.mySessao, this.myConexao);
                        this.myCentro_Custo_Receita_Perfil.ID = this.myCctpi_cctpl_id;
                        this.myCentro_Custo_Receita_Perfil.Carregar();
                    }
                    else
                    {
                        this.myCentro_Custo_Receita_Perfil = new clsCentro_Custo_Receita_Perfil(this.mySessao, this.myConexao.String_Conexao);
                        this.myCentro_Custo_Receita_Perfil.ID = this.myCctpi_cctpl_id;
                        this.myCentro_Custo_Receita_Perfil.Carregar();
                        this.myCentro_Custo_Receita_Perfil.Conexao.Fechar();
                    }
                }

                return myCentro_Custo_Receita_Perfil;
            }
            set 
            { 
                // Assigning null clears the cache but keeps the old key, so the next read reloads
                // the previous profile from that key.
                myCentro_Custo_Receita_Perfil = value;
                if (value != null)
                    this.myCctpi_cctpl_id = this.myCentro_Custo_Receita_Perfil.ID;
            }
        }

        public clsCentro_Custo_Receita Centro_Custo_Receita
        {
            get
            {
                // Uses the same lazy pattern as the profile, keyed by cctpi_acco_fkey. An empty
                // key makes the getter return null.
                if (myCentro_Custo_Receita == null && myCctpi_acco_fkey != string.Empty)
                {

                    // Shares the open connection; otherwise the centre loads through its own
                    // connection, which is closed after Carregar.
                    if (this.myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        this.myCentro_Custo_Receita = new clsCentro_Custo_Receita(this.mySessao, this.myConexao);
                        this.myCentro_Custo_Receita.ID = this.myCctpi_acco_fkey;
                        this.myCentro_Custo_Receita.Carregar();
                    }
                    else
                    {
                        this.myCentro_Custo_Receita = new clsCentro_Custo_Receita(this.mySessao, this.myConexao.String_Conexao);
                        this.myCentro_Custo_Receita.ID = this.myCctpi_acco_fkey;
                        this.myCentro_Custo_Receita.Carregar();
                        this.myCentro_Custo_Receita.Conexao.Fechar();
                    }
                }

                return myCentro_Custo_Receita;
            }
            set 
            { 
                // As with the profile, assigning null keeps the old key, so the next read reloads
                // that centre.
                myCentro_Custo_Receita = value;
                if (value != null)
                    this.myCctpi_acco_fkey = this.myCentro_Custo_Receita.ID;
            }
        }

        /// <summary>
        /// The foreign keys hold strings read from the row. string.Empty is what the lazy getters
        /// treat as having no related record.
        /// </summary>
        private string myCctpi_acco_fkey = string.Empty;
        private clsCentro_Custo_Receita myCentro_Custo_Receita = null;
        private string myCctpi_cctpl_id = string.Empty;
        private clsCentro_Custo_Receita_Perfil myCentro_Custo_Receita_Perfil = null;
        private decimal myPercentual = 0.0m;
        #endregion

        #region Construtores

        public clsCentro_Custo_Receita_Perfil_Item(clsSessao objSessao) : base(objSessao) { }
        public clsCentro_Custo_Receita_Perfil_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCentro_Custo_Receita_Perfil_Item(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Metodos Públicos

        private void Salvar()
        {
        }


        public bool Carregar()
        {
            // A blank ID throws before any query is made.
            if (string.IsNullOrWhiteSpace(this.myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsCentro_Custo_Receita_Perfil_Item_Carregar");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, this.myID);
            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // When no row is found, the method returns false and keeps all previous values,
            // including any cached related objects.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool s = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return s;
        }


        #endregion

        #region Metodos Privados

        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            this.myCarregado = true;

            this.myID = dsQry.Tables[0].Rows[0]["cctpi_id"].ToString();
            // Replaces the keys but not the cached objects, so related objects read before a
            // reload still reflect the earlier keys.
            this.myCctpi_acco_fkey = dsQry.Tables[0].Rows[0]["cctpi_acco_fkey"].ToString();
            this.myCctpi_cctpl_id = dsQry.Tables[0].Rows[0]["cctpi_cctpl_id"].ToString();
            // Convert.ToDecimal throws if this column is DBNull, unlike the ToString reads above,
            // which yield empty strings.
            this.myPercentual = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["cctpi_percentual"]);

        }

        
        #endregion
    }
}
