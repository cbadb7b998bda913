/*
 * Loads and saves a unit of measure through stored procedures on the session's connection. Salvar
 * sends all four fields to one procedure that both inserts and updates, and takes the new key from
 * its return value only when ID was blank. Carregar reads a row by ID and fills the fields through
 * _Carregar_Campos.
 */
using EVRANO;
using System;
using System.Data;
using Exceptions = CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Classe de unidade de medida....
    /// </summary>
    public class clsUnidade_Medida : ClasseBase
    {
        public string ID { get; set; } = string.Empty;

        public bool Somente_Inteiros { get; set; } = false;

        public string Sigla_Internacional { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;



        #region Construtores

        public clsUnidade_Medida(clsSessao objSessao) : base(objSessao) { }
        public clsUnidade_Medida(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsUnidade_Medida(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion


        #region Métodos


        public void Salvar()
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsUnidade_Medida_Salvar_Inserir_Atualizar");
            objSP.Adicionar_Parametro("@unme_pkey", System.Data.SqlDbType.VarChar, ID);
            objSP.Adicionar_Parametro("@unme_desc", System.Data.SqlDbType.VarChar, Nome);
            objSP.Adicionar_Parametro("@unme_unit_exte", System.Data.SqlDbType.VarChar, Sigla_Internacional);
            objSP.Adicionar_Parametro("@unme_only_int", System.Data.SqlDbType.Bit, Somente_Inteiros);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                // Errors are rethrown through Traduzir_Erro before ID is touched, so a failed save
                // leaves ID as it was.
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
            // Example: with ID empty, the procedure's return value becomes ID and myCarregado
            // turns true. With ID already set, the return value is ignored and ID stays unchanged.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = (objSP.Retorno_Valor).ToString();
                myCarregado = true;
            }
        }

        public void Excluir()
        {
        }

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID)) { throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID")); }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsUnidade_Medida_Carregar_ID");
            // ID goes to the procedure as Char here, whereas Salvar sends it as VarChar.
            objSP.Adicionar_Parametro("@unme_pkey", SqlDbType.Char, ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.Retorna_DataSet);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
            // When no row matches, the method returns false and the fields keep their previous
            // values.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool bSucesso = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return bSucesso;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["unme_pkey"].ToString();
            // Name and international acronym are trimmed, but ID is kept exactly as read.
            Nome = dsQry.Tables[0].Rows[0]["unme_desc"].ToString().Trim();
            Sigla_Internacional = dsQry.Tables[0].Rows[0]["unme_unit_exte"].ToString().Trim();
            // The column is cast straight to bool, so it must hold a bit value.
            Somente_Inteiros = (bool)dsQry.Tables[0].Rows[0]["unme_only_int"];
        }

        #endregion
    }
}
