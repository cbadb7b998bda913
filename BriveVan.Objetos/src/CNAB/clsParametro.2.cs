/*
 * Loads and writes per-account CNAB parameter values through stored procedures on a
 * ConexaoSqlClient. An instance uses ID_Conta and Nome_Parametro as its lookup key: Carregar
 * checks them, runs the load procedure on the instance's connection and copies the first returned
 * row into ID and Valor. Pegar is the static route that builds such an instance on a connection
 * that is already open. Carregar_Conta and Gravar_Se_Inalterado are static and need only an open
 * connection. Database exceptions are passed through Erros.Traduzir_Erro and the result is
 * rethrown.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.CNAB
{
    public class clsParametro : ClasseBase
    {
        #region Propriedades

        /// <summary>
        /// Filled from the bacp_pkey column by _Carregar_Campos; stays empty when no row matches.
        /// </summary>
        public string ID { get; set; } = String.Empty; // string
        public string ID_Conta { get; set; } = String.Empty; // string
        public string Valor { get; set; } = String.Empty; // string
        public string Nome_Parametro { get; set; } = String.Empty; // string // Cnab_Parametro_Nome

        #endregion Propriedades

        #region Construtores
        public clsParametro(clsSessao objSessao) : base(objSessao) { }
        public clsParametro(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsParametro(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion Construtores

        #region Métodos
        public void Salvar()
        {
        }

        /// <summary>
        /// Returns true only when the procedure's first table has at least one row. A false result
        /// leaves ID and Valor at their previous values, which are empty on a new instance.
        /// </summary>
        public bool Carregar()
        {
            #region Validação
            // Both key fields are checked before any database work, so a blank key throws without
            // touching the connection.
            if (String.IsNullOrWhiteSpace(Nome_Parametro))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome Parametro"));
            }

            if (String.IsNullOrWhiteSpace(ID_Conta))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID Conta Corrente"));
            }
            #endregion Validação

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_CALTARIX_clsParametro_CNAB_Carregar_ID");
            // The account ID is trimmed before it is sent. The parameter name on the next line is
            // not trimmed.
            objStored_Procedure.Adicionar_Parametro("@bacp_bacc_Fkey", SqlDbType.VarChar, ID_Conta.Trim());
            objStored_Procedure.Adicionar_Parametro("@bacp_cnpa_Fkey", SqlDbType.VarChar, Nome_Parametro);

            try
            {
                myConexao.Carregar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the first row is read. If the procedure returns several rows, the rest are
            // ignored.
            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStored_Procedure.Retorno_DataSet);
            }

            bool bCarregado = objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The row count is taken into bCarregado before this point because the DataSet is
            // disposed here.
            objStored_Procedure.Retorno_DataSet.Dispose();
            objStored_Procedure = null;

            return bCarregado;
        }

        /// <summary>
        /// Expects at least one row in Tables[0]; Carregar guarantees this before calling. It also
        /// sets myCarregado on the base object.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["bacp_pkey"].ToString();
            Valor = dsQry.Tables[0].Rows[0]["bacp_valu"].ToString();
        }

        public void Excluir()
        {
        }

        public static clsParametro Pegar(ConexaoSqlClient objConexao, string sNome_Parametro, string sID_Conta)
        {
            return _Pegar(objConexao, sNome_Parametro, sID_Conta);
        }

        /// <summary>
        /// The account ID is not checked here. Carregar checks it and throws
        /// CampoNaoPreenchido_Exception if it is blank.
        /// </summary>
        private static clsParametro _Pegar(ConexaoSqlClient objConexao, string sNome_Parametro, string sID_Conta)
        {
            #region Validações
            if (String.IsNullOrWhiteSpace(sNome_Parametro))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(sNome_Parametro)));
            }

            if (objConexao == null || objConexao.Estado_Conexao != ConnectionState.Open)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(objConexao)));
            }
            #endregion Validações

            // Created with a null session on the caller's open connection.
            clsParametro objParametro = new clsParametro(null, objConexao);
            objParametro.Nome_Parametro = sNome_Parametro;
            objParametro.ID_Conta = sID_Conta;
            // The boolean result is discarded, so when no row matches, the returned object still
            // exists with empty ID and Valor. Callers must inspect Valor themselves.
            objParametro.Carregar();

            return objParametro;
        }

        /// <summary>
        /// Returns the procedure's DataSet as is, without disposing it, so the caller owns it and
        /// must dispose it.
        /// </summary>
        public static DataSet Carregar_Conta(ConexaoSqlClient objConexao, string sConta_ID)
        {
            #region Validações
            if (String.IsNullOrWhiteSpace(sConta_ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(sConta_ID)));
            }

            if (objConexao == null || objConexao.Estado_Conexao != ConnectionState.Open)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(objConexao)));
            }
            #endregion Validações

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_CALTARIX_clsParametro_CNAB_Carregar_Conta");
            // Sent as SqlDbType.Char after trimming.
            objStored_Procedure.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, sConta_ID.Trim());

            try
            {
                objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            return objStored_Procedure.Retorno_DataSet;
        }

        /// <summary>
        /// Grava (INSERT ou UPDATE) o valor do parâmetro somente se ainda for o mesmo gravado na tabela de parâmetros
        /// </summary>
        /// <param name="objConexao">Conexão onde vai procurar os dados</param>
        /// <param name="sConta_ID">ID da conta (CHAR 12)</param>
        /// <param name="sParametro_ID">ID do parâmetro (CHAR 12)</param>
        /// <param name="bExistia">Se o parâmetro já existia, para fazer o UPDATE e não o INSERT</param>
        /// <param name="sValor_Lido">Valor lido da tabela para comparar antes do Gravado (limite de 500)</param>
        /// <param name="sValor_Novo">Valor novo a gravar (limite de 500)</param>
        /// <param name="sValor_Atual">Valor atual gravado no banco (se validação falhar, vai voltar o novo valor gravado pelo usuário na tela de edição)</param>
        /// <returns>True se gravava, false se falhar na validação para gravar e estar diferente do esperado</returns>
        public static bool Gravar_Se_Inalterado(ConexaoSqlClient objConexao,
                                                string sConta_ID, string sParametro_ID, bool bExistia,
                                                string sValor_Lido, string sValor_Novo, out string sValor_Atual)
        {
            // Saída:
            sValor_Atual = null;

            // Validar:
            if (String.IsNullOrWhiteSpace(sConta_ID))
            {
                // All three inputs are validated before the stored procedure is built.
                // sValor_Atual has already been set to null, so it is defined even when an
                // exception is thrown.
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(sConta_ID)));
            }

            if (String.IsNullOrWhiteSpace(sParametro_ID))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(sParametro_ID)));
            }

            if (objConexao == null || objConexao.Estado_Conexao != ConnectionState.Open)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(objConexao)));
            }

            // Preparar a chamada SP:
            Stored_Procedure objSp = new Stored_Procedure("sp_CALTARIX_clsParametro_CNAB_Gravar");
            objSp.Adicionar_Parametro("@bacc_pkey", SqlDbType.Char, sConta_ID.Trim());
            objSp.Adicionar_Parametro("@cnpa_pkey", SqlDbType.Char, sParametro_ID.Trim());
            objSp.Adicionar_Parametro("@Existia", SqlDbType.Bit, bExistia);
            // A null read value goes to the procedure as DBNull. A null new value becomes an empty
            // string, so the procedure never receives NULL for @Valor_Novo.
            objSp.Adicionar_Parametro("@Valor_Lido", SqlDbType.VarChar, sValor_Lido ?? (object) DBNull.Value);
            objSp.Adicionar_Parametro("@Valor_Novo", SqlDbType.VarChar, sValor_Novo ?? String.Empty);

            // Executar a SP:
            try
            {
                // The value comparison and the INSERT or UPDATE decision, chosen by @Existia,
                // happen inside the procedure. This method only passes the values and reads the
                // result.
                objConexao.Carregar_Stored_Procedure(objSp);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Receber os valores no resultset da SP:
            DataRow objLinha = objSp.Retorno_DataSet.Tables[0].Rows[0];
            // Expects the first table to hold at least one row with Valor_Atual and Gravado
            // columns. A NULL Valor_Atual leaves sValor_Atual as null.
            if (objLinha["Valor_Atual"] != DBNull.Value) sValor_Atual = objLinha["Valor_Atual"].ToString();

            // The return value comes only from the Gravado column. For example, a Gravado of 0
            // yields false, and sValor_Atual then carries whatever the procedure reported as the
            // stored value.
            bool bGravado = Convert.ToBoolean(objLinha["Gravado"]);

            // Remover resultset:
            objSp.Retorno_DataSet.Dispose();
            objSp = null;

            return bGravado;
        }
        #endregion Métodos
    }
}
