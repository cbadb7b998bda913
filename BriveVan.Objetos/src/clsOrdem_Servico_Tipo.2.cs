/*
 * Stores and reads order-type records through stored procedures. Salvar inserts when ID is blank
 * and updates otherwise, Carregar reads one row by ID into the properties through
 * _Carregar_Campos, and Excluir deletes by ID. Carregar_Todos returns the full list as a DataSet
 * without an instance. clsOrdem_Servico_Status also loads these types lazily through
 * Remessa_OS_Tipo, which sets ID and then calls Carregar.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Cláusula que representa os tipos
    /// </summary>
    public class clsOrdem_Servico_Tipo : ClasseBase
    {
        #region Propriedades
        public string ID { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public bool Tipo_Padrao { get; set; } = false;
        public string Problema_Sugerido { get; set; } = string.Empty;
        #endregion

        public clsOrdem_Servico_Tipo(clsSessao objSessao) : base(objSessao) { }

        public clsOrdem_Servico_Tipo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsOrdem_Servico_Tipo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #region Métodos
        public void Salvar()
        {
            Stored_Procedure sp;

            // A blank ID selects the insert procedure, which returns the new six-character key in
            // @chave; otherwise the existing key goes in @osti_pkey. Codigo is not sent in either
            // case and is only read back by Carregar.
            if (string.IsNullOrWhiteSpace(ID))
            {
                sp = new Stored_Procedure("sp_clsOrdem_Servico_Tipo_Salvar_Inserir");
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 6);
            }
            else
            {
                sp = new Stored_Procedure("sp_clsOrdem_Servico_Tipo_Salvar_Atualizar");
                sp.Adicionar_Parametro("@osti_pkey", SqlDbType.Char, ID);
            }

            sp.Adicionar_Parametro("@osti_desc", SqlDbType.VarChar, Nome);
            sp.Adicionar_Parametro("@osti_sugerir_problema", SqlDbType.VarChar, Problema_Sugerido);
            sp.Adicionar_Parametro("@osti_default", SqlDbType.Bit, Tipo_Padrao);

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is still blank here only after an insert, so the returned key is stored and the
            // object marked loaded; calling Salvar again then updates the same row.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = sp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Carrega uma configuração do tipo na base de dados.
        /// </summary>
        /// <returns>Retorna true se encontrar a configuração solicitada.</returns>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsOrdem_Servico_Tipo_Carregar_ID");
            sp.Adicionar_Parametro("@osti_pkey", SqlDbType.VarChar, ID);
            bool bEncontrado;
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // A missing row returns false and leaves the properties untouched; the DataSet is
            // disposed either way.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }
            bEncontrado = (sp.Retorno_DataSet.Tables[0].Rows.Count > 0);
            sp.Retorno_DataSet.Dispose();
            return bEncontrado;
        }

        void _Carregar_Campos(DataSet dsQry)
        {
            // Reads only the first row. osti_default must be non-null for Convert.ToBoolean, while
            // null text columns become empty strings through DBNull.ToString.
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["osti_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["osti_code"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["osti_desc"].ToString();
            Tipo_Padrao = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["osti_default"]);
            Problema_Sugerido = dsQry.Tables[0].Rows[0]["osti_sugerir_problema"].ToString();
        }

        public void Excluir()
        {
            // A blank ID is rejected before the delete procedure runs, and the properties are not
            // cleared afterwards.
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsOrdem_Servico_Tipo_Excluir");
            sp.Adicionar_Parametro("@osti_pkey", SqlDbType.Char, ID);
            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }

        /// <summary>
        /// The returned DataSet belongs to the caller, who is left to dispose it.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_clsOrdem_Servico_Tipo_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(sp);

            return sp.Retorno_DataSet;
        }
        #endregion
    }
}
