/*
 * Holds a country record and fills it from the database by one of two keys, its name or its BACEN
 * code, using stored procedures on the inherited connection. Each load method checks that its key
 * property is set, runs its procedure, copies the first returned row into the fields through
 * _Carregar_Campos, and reports whether any row came back. Set the key property before calling a
 * load method.
 */
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsPais : ClasseBase
    {
        private string myNome;
        private string myCodigo_BACEN;
        private string myCodigo_Dominio;
        private string myISO_3166_Alpha_2;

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

        public string Codigo_Dominio
        {
            get { return myCodigo_Dominio; }
            set { myCodigo_Dominio = value; }
        }

        public string ISO_3166_Alpha_2
        {
            get { return myISO_3166_Alpha_2; }
            set { myISO_3166_Alpha_2 = value; }
        }

        public clsPais(clsSessao objSessao) 
            : base(objSessao)
        {
        }

        public clsPais(clsSessao objSessao, string sString_Conexao) 
            : base(objSessao, sString_Conexao)
        {
        }

        public clsPais(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) 
            : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {
            
        }

        private void Excluir()
        {

        }

        /// <summary>
        /// Carrega um pais, atribuindo os valores encontrados as propriedades
        /// </summary>
        public bool Carregar()
        {
            // A blank name is rejected before any database call, and the error goes through
            // Erros.Traduzir_Erro just as database errors do.
            if (string.IsNullOrWhiteSpace(myNome))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsPais_Carregar_ID");
            // The name is the only parameter, sent as VarChar under @coun_desc.
            objSP.Adicionar_Parametro("@coun_desc", SqlDbType.VarChar, myNome, false);

            try
            {
                // Any exception from the call is rethrown through Erros.Traduzir_Erro, so callers
                // get the translated form rather than the raw one.
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DBNull_Eh_Erro);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Fields are overwritten only when a row is found. With no match the object keeps its
            // earlier values, including the name that was searched for, and false is returned.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bAchou = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            // The result DataSet is disposed once its row count has been read, since nothing keeps
            // it after the fields are copied.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bAchou;
        }

        /// <summary>
        /// Carrega um pais, atribuindo os valores encontrados as propriedades
        /// </summary>
        public bool Carregar_Por_BACEN()
        {
            // Same flow as Carregar, keyed by the BACEN code instead of the name.
            if (string.IsNullOrWhiteSpace(myCodigo_BACEN))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Codigo_BACEN"));
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsPais_Carregar_BACEN");
            // The code is held as a string but is sent here typed as an Int parameter.
            objSP.Adicionar_Parametro("@coun_codigo_bacen", SqlDbType.Int, myCodigo_BACEN, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DBNull_Eh_Erro);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bAchou = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);

            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bAchou;
        }

        /// <summary>
        /// Reads only the first row of the first table. Name and BACEN code are always overwritten,
        /// and ToString turns a database null into an empty string. Domain code and ISO code are
        /// set only when they are not DBNull, so a null column leaves the earlier value in place.
        /// Only the ISO code is trimmed.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myNome = dsQry.Tables[0].Rows[0]["coun_desc"].ToString();
            myCodigo_BACEN = dsQry.Tables[0].Rows[0]["coun_codigo_bacen"].ToString();

            if (dsQry.Tables[0].Rows[0]["coun_codigo_dominio"] != System.DBNull.Value)
            {
                myCodigo_Dominio = dsQry.Tables[0].Rows[0]["coun_codigo_dominio"].ToString();
            }

            if (dsQry.Tables[0].Rows[0]["coun_ISO_3166_Alpha_2"] != System.DBNull.Value)
            {
                myISO_3166_Alpha_2 = dsQry.Tables[0].Rows[0]["coun_ISO_3166_Alpha_2"].ToString().Trim();
            }
        }
    }
}
