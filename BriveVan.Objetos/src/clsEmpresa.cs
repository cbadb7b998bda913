using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Company data that is only read. Both properties stay empty strings until a successful
    /// Carregar.
    /// </summary>
    public class clsEmpresa : ClasseBase
    {
        #region Propriedades
        public string ID_Customizacao { get { return myID_Customizacao; } }
        private string myID_Customizacao = string.Empty;


        public string ID_Licenca { get { return myID_Licenca; } }
        private string myID_Licenca = string.Empty;

        #endregion
        #region Construtores

        /// <summary>
        /// Allows loading without a session. The null is cast so the call selects the clsSessao
        /// constructor of the base class.
        /// </summary>
        public clsEmpresa() : base((clsSessao)null)
        {
        }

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

        #region Metodos

        /// <summary>
        /// Private and empty, so company data can never be saved through this class.
        /// </summary>
        private void Salvar()
        {
        }

        /// <summary>
        /// Carrega os dados da empresa
        /// </summary>
        /// <returns>True caso tenha carregado</returns>
        public bool Carregar()
        {

            //Query
            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsEmpresa_Carregar_ID");

            //Executar Query
            try
            {
                // The procedure takes no parameters, so the company returned is whatever the
                // procedure selects, and only the first row is used.
                myConexao.Carregar_Stored_Procedure(objStored, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw Erros.Traduzir_Erro(exErro);
            }

            //Carregar dados no objeto
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored.Retorno_DataSet);
            }

            //Verificar se a consulta retornou registro
            bool bRetorno = objStored.Retorno_DataSet.Tables[0].Rows.Count > 0;

            //fim do método
            objStored.Retorno_DataSet.Dispose();
            objStored = null;

            return bRetorno;
        }

        /// <summary>
        /// Preenche as propriedades com os valores do data set passado no parametro
        /// </summary>
        /// <param name="dsQry">DataSet com os dados da empresa</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            // NULL columns become empty strings through ToString, the same as "not loaded".
            myID_Customizacao = dsQry.Tables[0].Rows[0]["ente_id_customizacao"].ToString();
            myID_Licenca = dsQry.Tables[0].Rows[0]["ente_licenca"].ToString();
        }

        #endregion
    }
}
