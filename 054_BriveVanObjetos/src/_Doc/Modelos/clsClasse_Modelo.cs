/*
 * Maps one record, an integer key and a name, to stored procedures through the connection held by
 * ClasseBase. Salvar runs the insert procedure when ID is blank and the update procedure
 * otherwise. After an insert it takes the new key from the procedure's return value. Carregar
 * needs ID to be set; it reads the record into a DataSet and copies the first row into the
 * properties through _Carregar_Campos.
 */
using System;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;
using CALTARIX.Criptografia;
using System.Data;
using EVRANO;

namespace BriveVan.Objetos._Doc.Modelos
{
    public class clsClasse_Modelo : ClasseBase
    {
        #region Propriedades
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        #endregion
        #region construtores
        public clsClasse_Modelo(clsSessao objSessao) : base(objSessao)
        { }
        public clsClasse_Modelo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }
        public clsClasse_Modelo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }
        #endregion
        #region Metodos
        /// <summary>
        /// The blank-ID test chooses the procedure and also, after the call, whether to read the
        /// return value. The second test still sees the ID from before the call, because nothing
        /// between the two tests changes it.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP = null;
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsClasse_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsClasse_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@campo_id", SqlDbType.Int, ID);
            }
            objSP.Adicionar_Parametro("@nome", SqlDbType.VarChar, Nome);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                // Any failure from the call is rethrown as whatever Erros.Traduzir_Erro returns,
                // and ID is left unchanged.
                throw Erros.Traduzir_Erro(ex);
            }
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }

        }
        /// <summary>
        /// Returns false when the procedure finds no row, and the properties then keep their
        /// previous values. True means they now hold the row's values. The DataSet is disposed
        /// before the method returns.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure objSP = new Stored_Procedure("sp_clsClasse_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Data_Set);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bRetorno;
        }
        #endregion
        #region Privados
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["campo_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["campo_nome"].ToString();
        }
        #endregion
    }
}
