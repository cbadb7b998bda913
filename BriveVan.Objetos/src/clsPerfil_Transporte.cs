/*
 * Reads transport profiles, each with an ID and a name, through stored procedures. Carregar needs
 * ID changed from its int.MinValue default and fills Nome from the first row returned.
 * Carregar_Todos is static and returns the whole DataSet of profiles for the given connection.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe para Perfil de transporte de itens do pedido de venda (clsPerfil_Transporte)
    /// </summary>
    public class clsPerfil_Transporte : ClasseBase
    {
        /// <summary>
        ///  ID 
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        ///  Nome 
        /// </summary>
        public string Nome { get; set; } = string.Empty;

        /// <summary>
        /// Construtor
        /// </summary>
        public clsPerfil_Transporte(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Construtor
        /// </summary>
        public clsPerfil_Transporte(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        /// Construtor
        /// </summary>
        public clsPerfil_Transporte(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Salvar
        /// </summary>
        public void Salvar()
        {
        }

        /// <summary>
        /// Carregar
        /// </summary>
        public bool Carregar()
        {
            // int.MinValue marks an unset ID. Any other value, including 0 or a negative number,
            // is sent to the database.
            if (ID == int.MinValue)
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID))));
            }
            
            Stored_Procedure spQry = new Stored_Procedure("sp_clsPerfil_Transporte_Carregar_ID");
            
            spQry.Adicionar_Parametro("@ptran_id", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(spQry, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
            // Fields are replaced only when a row exists. Otherwise Carregar returns false and the
            // object is unchanged.
            if (spQry.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spQry.Retorno_DataSet);
            }

            var retorno = spQry.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed after its values are copied.
            spQry.Retorno_DataSet.Dispose();

            return retorno;
        }

        /// <summary>
        /// Carregar campos
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // Convert.ToInt32 throws if ptran_id comes back as DBNull.
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ptran_id"]);
            Nome = dsQry.Tables[0].Rows[0]["ptran_nome"].ToString();
        }
        
        /// <summary>
        /// Carregar todos perfis de transporte
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure spQry = new Stored_Procedure("sp_clsPerfil_Transporte_Carregar_Todos");

            // Uses the overload without a return-type argument and hands the caller the DataSet
            // without disposing it.
            objConexao.Carregar_Stored_Procedure(spQry);

            return spQry.Retorno_DataSet;
        }
    }
}
