using System;
using System.Data;
using CALTARIX;
using System.Data.Common;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    /// <summary>
    /// Tipo como foi utilizado para coletar as NFs.
    /// </summary>
    public class clsPre_DFe_NFe_Tipo_Coleta : ClasseBase
    {
        #region "Atributos"


        /// <summary>
        /// ID do resultado.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Descrição do tipo de filtro.
        /// </summary>
        public string Nome { get; set; } = string.Empty;

        #endregion

        #region "Construtores"

        /// <summary>
        /// Instancia uma nova conexão do próprio sistema que o comando vai ser executado
        /// </summary>
        public clsPre_DFe_NFe_Tipo_Coleta(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Instancia uma nova conexão com a conexão informada por parametro
        /// </summary>
        public clsPre_DFe_NFe_Tipo_Coleta(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        ///  Utiliza da conexão já instanciada
        /// </summary>
        public clsPre_DFe_NFe_Tipo_Coleta(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region "Métodos"

        #region "Referente a carregar e Salvar"

        /// <summary>
        /// This is a no-op. Tipo_Coleta records are only read in this class.
        /// </summary>
        public void Salvar()
        {

        }

        /// <summary>
        /// Carrega os dados do banco de acordo com o atributo ID.
        /// </summary>
        /// <returns>Retorna tru caso encontro ou false caso não.</returns>
        public bool Carregar()
        {
            // An ID is required, and it is sent as Int, so it must be numeric.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objDB = new Stored_Procedure("sp_clsPre_DFe_NFe_Tipo_Coleta_Carregar_ID");
            objDB.Adicionar_Parametro("@pdtcl_id", SqlDbType.Int, ID);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objDB, ConexaoSqlClient.eTipo_Retorno_SP.Ambos);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // When no row is found, ID and Nome keep their values and the method returns false.
            if (objDB.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objDB.Retorno_DataSet);
            }

            bool resultado = objDB.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objDB.Retorno_DataSet.Dispose();
            objDB = null;

            return resultado;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.ID = dsQry.Tables[0].Rows[0]["pdtcl_id"].ToString();
            this.Nome = dsQry.Tables[0].Rows[0]["pdtcl_nome"].ToString();
        }
        /// <summary>
        /// Carregar todos os tipos de coleta.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            // Unlike Carregar, errors here are not passed through Traduzir_Erro. The caller gets
            // the raw exception and must dispose the returned DataSet.
            Stored_Procedure objDB = new Stored_Procedure("sp_clsPre_DFe_NFe_Tipo_Coleta_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objDB);

            return objDB.Retorno_DataSet;
        }
        #endregion


        #endregion
    }
}
