/*
 * Reads the company's customization ID and licence from a stored procedure that is called with no
 * parameters. ID_Customizacao and ID_Licenca have only getters, and _Carregar_Campos is the single
 * place that fills their backing fields. Carregar returns whether a row was found.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsEmpresa : ClasseBase
    {
        #region Propriedades Globais
        /// <summary>
        /// ID da Customização da Empresa
        /// </summary>
        public string ID_Customizacao { 
            get { return myID_Customizacao; } 
        }
        private string myID_Customizacao = string.Empty;

        /// <summary>
        /// Licença da Empresa
        /// </summary>
        public string ID_Licenca
        {
            get => myID_Licenca;
        }
        private string myID_Licenca = string.Empty;
        #endregion

        #region "Construtores"
        public clsEmpresa() : base(null) { }
        public clsEmpresa(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsEmpresa(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsEmpresa(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region "Métodos"
        private void Salvar()
        {

        }


        /// <summary>
        /// Carrega os dados da Empresa
        /// </summary>
        /// <returns></returns>
        public bool Carregar()
        {
            bool bCarregado = false;

            // No parameters are added, so the procedure alone decides which rows come back, and
            // only the first row is read.
            Stored_Procedure spCarregar = new Stored_Procedure("sp_EVRANO_clsEmpresa_Carregar_ID");


            try
            {
                myConexao.Carregar_Stored_Procedure(spCarregar, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception E)
            {
                throw Erros.Traduzir_Erro(E);
            }

            // With an empty result, both identifiers stay as empty strings and false is returned.
            if (spCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(spCarregar.Retorno_DataSet);
                bCarregado = true;
            }

            spCarregar.Retorno_DataSet.Dispose();
            spCarregar = null;

            return bCarregado;
        }

        /// <summary>
        /// Writes to the private backing fields, since the public properties cannot be assigned.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID_Customizacao = dsQry.Tables[0].Rows[0]["ente_id_customizacao"].ToString();
            myID_Licenca = dsQry.Tables[0].Rows[0]["ente_licenca"].ToString();
        }
        #endregion
    }
}
