using System;
using System.Data;
using System.Data.SqlClient;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Esta classe representa a tabela: [glb_Perfil_Transporte].
    /// </summary>
    public class clsPerfil_Transporte : ClasseBase
    {
        #region Campos

        /// <summary>
        /// Este campo representa o campo: [ptran_id] da tabela:
        ///                                [glb_Perfil_Transporte].
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Este campo representa o campo: [ptran_nome] da tabela:
        ///                                [glb_Perfil_Transporte].
        /// </summary>
        public string Nome { get; set; } = string.Empty;

        #endregion
        #region Construtores

        public clsPerfil_Transporte(clsSessao objSessao)
            : base(objSessao)
        {
        }

        /// <summary>
        /// Can be built with a session only, with a connection string, or with an existing
        /// ConexaoSqlClient. All three pass straight to ClasseBase.
        /// </summary>
        public clsPerfil_Transporte(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsPerfil_Transporte(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Procedimentos internos

        public void Salvar()
        {
        }

        #endregion

        #region Procedimentos gerais

        /// <summary>
        ///     <para>
        ///     Carrega: Perfil_Transporte campos: [...] usando como referência a
        ///     chave primária.
        ///     </para>
        /// </summary>
        public bool Carregar()
        {
            //Verifica se o campo: ID; está preenchido!
            if (ID == int.MinValue)
            {
                // int.MinValue marks an unset ID, so an ID must be assigned before loading.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objSP = new Stored_Procedure("sp_clsPerfil_Transporte_Carregar_ID");
            objSP.Adicionar_Parametro("@ptran_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception EX)
            {
                throw Erros.Traduzir_Erro(EX);
            }

            // With no matching row the fields keep their current values and false is returned.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            var ret = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed here, and only the result flag is returned.
            objSP.Retorno_DataSet.Dispose();
            return ret;
        }

        /// <summary>
        ///     <para>
        ///     Carrega os campos de uma consulta do DataSet para dentro das
        ///     variáveis do sistema.
        ///     </para>
        /// </summary>
        /// <param name="dsQry">
        ///     DataSet com os campos que serão carregados.
        /// </param>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            // Only the first row is read. ID is overwritten with the stored key.
            myCarregado = true;
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ptran_id"]);
            Nome = dsQry.Tables[0].Rows[0]["ptran_nome"].ToString();
        }

        /// <summary>
        /// Runs on the given connection, so no instance is needed. The caller gets the procedure's
        /// DataSet and is responsible for disposing it.
        /// </summary>
        public static System.Data.DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            var sConsulta = "sp_clsPerfil_Transporte_Carregar_Todos";
            var objSP = new Stored_Procedure(sConsulta);
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }

        #endregion
    }
}
