/*
 * Represents a country record loaded by name or by central-bank code. Each lookup uses a stored
 * procedure, and the first row's name and code are copied into the two fields. clsCidade's Pais
 * getter uses this class by setting Nome and then calling Carregar.
 */
using System;
using CALTARIX.Std;
using CALTARIX.Exceptions.Std;
using System.Data;

namespace BriveVan.Objetos.Std
{
    public class clsPais : ClasseBase
    {
        /// <summary>
        /// Unlike the other classes, these fields start as null. IsNullOrWhiteSpace in Carregar
        /// still treats a null name as missing.
        /// </summary>
        string myNome;
        string myCodigo_BACEN;

        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }

        public string Codigo_BACEN
        {
            get { return myCodigo_BACEN; }
            set { myCodigo_BACEN = value; }
        }

        public clsPais(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsPais(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsPais(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {
        }

        private void Excluir()
        {
        }

        /// <summary>
        /// Throws the not-filled exception before any database call when Nome is blank. Returns
        /// true when a row matches and copies only the first row. When nothing matches, Nome and
        /// Codigo_BACEN are left as they were.
        /// </summary>
        public bool Carregar()
        {

            // Verificar se esta tudo preenchido antes de efetuar a pesquisa...

            if (String.IsNullOrWhiteSpace(myNome))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));


            // Montar sql para pesquisa...

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsPais_Carregar_ID");

            objSP.Adicionar_Parametro("@coun_desc", SqlDbType.VarChar, this.myNome);

            // Consultar PAIS...

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                // Database failures are rethrown through Erros.Traduzir_Erro, just like every
                // other lookup in these classes.
                throw Erros.Traduzir_Erro(ex);
            }

            // Verificar se encontrou algo...

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //Carregar Campos da pesquisa para as prop.
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            // The count must be read before the DataSet is disposed on the next line.
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose(); ;
            objSP = null;

            return bRetorno;
        }

        /// <summary>
        /// The search key is Codigo_BACEN instead of the name. A successful match overwrites the
        /// name with the one stored in the database.
        /// </summary>
        public bool Carregar_Por_BACEN()
        {
            // Verificar se esta preenchida a propriedade codigo...

            if (this.myCodigo_BACEN.Trim() == string.Empty)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo_BACEN"));

            // Montar sql para pesquisa...

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsPais_Carregar_BACEN");

            objSP.Adicionar_Parametro("@coun_codigo_bacen", SqlDbType.Int, this.myCodigo_BACEN);

            // Consultar PAIS...

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Verificar se encontrou algo...

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                //Carregar Campos da pesquisa para as prop.
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objSP.Retorno_DataSet.Dispose(); ;
            objSP = null;

            return bRetorno;
        }

        /// <summary>
        /// Overwrites both fields from row 0. The code is stored as text through ToString.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myNome = dsQry.Tables[0].Rows[0]["coun_desc"].ToString();
            myCodigo_BACEN = dsQry.Tables[0].Rows[0]["coun_codigo_bacen"].ToString();
        }
    }
}
