/*
 * Maps one service order type row to an object and saves, loads, deletes and lists it through
 * stored procedures on the connection from ClasseBase. Salvar inserts when ID is blank and takes
 * the new key from the @chave output; otherwise it updates. Carregar requires an ID, fills the
 * properties from the first returned row and reports whether a row was found. Database errors are
 * rethrown through Erros.Traduzir_Erro.
 */
namespace BriveVan.Objetos
{
    using CALTARIX;
    using CALTARIX.Exceptions;
    using System;
    using System.Data;

    public class clsOrdem_Servico_Tipo : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Only filled by Carregar; Salvar does not send it.
        /// </summary>
        public string Codigo { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
        public bool Tipo_Padrao { get; set; }
        public string Problema_Sugerido { get; set; } = string.Empty;
        public clsOrdem_Servico_Tipo(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsOrdem_Servico_Tipo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsOrdem_Servico_Tipo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// After a successful insert the returned key becomes ID, so a second Salvar on the same
        /// object updates that row instead of inserting again.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure objSP;
            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsOrdem_Servico_Tipo_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Char, 6);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsOrdem_Servico_Tipo_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@osti_pkey", System.Data.SqlDbType.Char, ID);
            }

            objSP.Adicionar_Parametro("@osti_desc", System.Data.SqlDbType.VarChar, Nome);
            objSP.Adicionar_Parametro("@osti_sugerir_problema", System.Data.SqlDbType.VarChar, Problema_Sugerido);
            objSP.Adicionar_Parametro("@osti_default", System.Data.SqlDbType.Bit, Tipo_Padrao);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception objException)
            {
                throw Erros.Traduzir_Erro(objException);
            }

            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns false and leaves the properties untouched when no row matches; the DataSet is
        /// disposed before returning either way.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objSP = new Stored_Procedure("sp_clsOrdem_Servico_Tipo_Carregar_ID");
            objSP.Adicionar_Parametro("@osti_pkey", System.Data.SqlDbType.VarChar, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception objException)
            {
                throw Erros.Traduzir_Erro(objException);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }
            bool retorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            return retorno;
        }

        /// <summary>
        /// Values go through ToString, so a DBNull description or suggested problem arrives as an
        /// empty string.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["osti_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["osti_code"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["osti_desc"].ToString();
            Tipo_Padrao = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["osti_default"]);
            Problema_Sugerido = dsQry.Tables[0].Rows[0]["osti_sugerir_problema"].ToString();
        }

        /// <summary>
        /// Deletes by ID. A blank ID throws before the database is called, and the object's
        /// properties are left as they were.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            var objSP = new Stored_Procedure("sp_clsOrdem_Servico_Tipo_Excluir");
            objSP.Adicionar_Parametro("@osti_pkey", System.Data.SqlDbType.Char, ID);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception objException)
            {
                throw Erros.Traduzir_Erro(objException);
            }
        }

        /// <summary>
        /// Lists every type as a DataSet on the given connection and returns it undisposed.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsOrdem_Servico_Tipo_Carregar_Todos");
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }
    }
}
