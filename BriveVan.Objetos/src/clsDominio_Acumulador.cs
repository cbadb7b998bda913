/*
 * Maps one accumulator row to an object and moves it to and from SQL Server through stored
 * procedures run on the connection held by ClasseBase. Salvar inserts when ID is blank and updates
 * otherwise. Carregar reads by ID and Carregar_Por_Cfop_Grupo reads by CFOP and Sufixo, and both
 * fill the fields through _Carregar_Campos. _Carregar_Campos uses _Ler_Int so that NULL columns
 * come back as zero, the same value Salvar turns into NULL on the way out. The ID filled by an
 * insert or a load is what later Salvar and Carregar calls act on.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;

namespace BriveVan.Objetos
{
    public class clsDominio_Acumulador: ClasseBase
    {
        /// <summary>
        /// Kept as a string; a blank or whitespace value makes Salvar insert instead of update and
        /// makes Carregar throw.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public int Empresa { get; set; } = 0;
        public int CFOP { get; set; } = 0;
        public int Sufixo { get; set; } = 0;
        public int Codigo_Acumulador { get; set; } = 0;
        public int Conta_Contabil_Credito { get; set; } = 0;
        public int Conta_Contabil_Debito { get; set; } = 0;
        /// <summary>
        /// This and Codigo_historico are set only when a row is loaded; Salvar sends no parameter
        /// for either.
        /// </summary>
        public int doca_reg_100_codigo_grupo { get; set; } = 0;
        public int Codigo_historico { get; set; } = 0;

        public clsDominio_Acumulador(clsSessao objSessao) : base(objSessao)
        {


        }
        public clsDominio_Acumulador(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }
        public clsDominio_Acumulador(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {


        }

        public void Salvar()
        {
            Stored_Procedure objProcedure;

            if (string.IsNullOrWhiteSpace(this.ID))
            {
                objProcedure = new Stored_Procedure("sp_clsDominio_Acumulador_Inserir");
                objProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.VarChar, 50);
            }
            else
            {
                objProcedure = new Stored_Procedure("sp_clsDominio_Acumulador_Atualizar");
                objProcedure.Adicionar_Parametro("@doac_id", SqlDbType.VarChar, this.ID);
            }

            // Every int field follows the same rule: a value above zero is sent, and anything
            // else, negatives included, goes as NULL. So Empresa = 0 reaches the database as NULL
            // and reloads as 0 through _Ler_Int.
            if (this.Empresa>0)
                objProcedure.Adicionar_Parametro("@doac_empresa", SqlDbType.Int, this.Empresa);
            else
                objProcedure.Adicionar_Parametro("@doac_empresa", SqlDbType.Int, System.DBNull.Value);

            if (this.CFOP > 0)
                objProcedure.Adicionar_Parametro("@doac_cfop", SqlDbType.Int, this.CFOP);
            else
                objProcedure.Adicionar_Parametro("@doac_cfop", SqlDbType.Int, System.DBNull.Value);

            if (this.Sufixo>0)
                objProcedure.Adicionar_Parametro("@doac_sufixo", SqlDbType.Int, this.Sufixo);
            else
                objProcedure.Adicionar_Parametro("@doac_sufixo", SqlDbType.Int, System.DBNull.Value);

            if (this.Codigo_Acumulador>0)
                objProcedure.Adicionar_Parametro("@doac_codigo_acumulador", SqlDbType.Int, this.Codigo_Acumulador);
            else
                objProcedure.Adicionar_Parametro("@doac_codigo_acumulador", SqlDbType.Int, System.DBNull.Value);

            if (this.Conta_Contabil_Credito>0)
                objProcedure.Adicionar_Parametro("@doac_codigo_conta_contabil_credito", SqlDbType.Int, this.Conta_Contabil_Credito);
            else
                objProcedure.Adicionar_Parametro("@doac_codigo_conta_contabil_credito", SqlDbType.Int, System.DBNull.Value);

            if (this.Conta_Contabil_Debito>0)
                objProcedure.Adicionar_Parametro("@doac_codigo_conta_contabil_debito", SqlDbType.Int, this.Conta_Contabil_Debito);
            else
                objProcedure.Adicionar_Parametro("@doac_codigo_conta_contabil_debito", SqlDbType.Int, System.DBNull.Value);

            // Provider errors are rethrown through Traduzir_Erro, and ID is left unchanged when
            // the call fails.
            try
            {
                this.myConexao.Executar_Stored_Procedure(objProcedure);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Only an insert takes the generated key from the return parameter and marks the
            // object loaded; an update leaves ID and myCarregado as they were.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = objProcedure.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }
        /// <summary>
        /// Returns true when the ID lookup found a row and false when it found none, in which case
        /// the fields keep their previous values. A blank ID throws before any database call.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsDominio_Acumulador_Carregar_ID");
            objProcedure.Adicionar_Parametro("@doac_id", SqlDbType.VarChar, this.ID);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                    _Carregar_Campos(objProcedure.Retorno_DataSet);
            }

            // The row count is read before the DataSet is disposed, since the result must come
            // from it.
            bool bRetorno = objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objProcedure.Retorno_DataSet.Dispose();
            objProcedure = null;

            return bRetorno;

        }

        /// <summary>
        /// Unlike Salvar, CFOP and Sufixo are sent as they are, so zero is passed as 0 and not as
        /// NULL. A match overwrites every field, ID included, from the first row returned.
        /// </summary>
        public bool Carregar_Por_Cfop_Grupo() 
        {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsDominio_Acumulador_Carregar_Cfop_Sufixo");
            objProcedure.Adicionar_Parametro("@doac_cfop", SqlDbType.Int, this.CFOP);
            objProcedure.Adicionar_Parametro("@doac_sufixo", SqlDbType.Int, this.Sufixo);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objProcedure.Retorno_DataSet);
            }

            bool bRetorno = objProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objProcedure.Retorno_DataSet.Dispose();
            objProcedure = null;

            return bRetorno;
        }

        /// <summary>
        /// Only the first row of the first table is read. A NULL int column loads as zero, the
        /// value Salvar sends as NULL. Several column names use the doacc_ prefix and must
        /// match what both load procedures return.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["doac_id"].ToString().Trim();
            this.Empresa = _Ler_Int(dsQry.Tables[0].Rows[0]["doac_empresa"]);
            this.CFOP = _Ler_Int(dsQry.Tables[0].Rows[0]["doac_cfop"]);
            this.Sufixo = _Ler_Int(dsQry.Tables[0].Rows[0]["doac_sufixo"]);
            this.Codigo_Acumulador = _Ler_Int(dsQry.Tables[0].Rows[0]["doacc_codigo_acumulador"]);
            this.Conta_Contabil_Credito = _Ler_Int(dsQry.Tables[0].Rows[0]["doacc_conta_credito"]);
            this.Conta_Contabil_Debito = _Ler_Int(dsQry.Tables[0].Rows[0]["doacc_conta_debito"]);
            this.doca_reg_100_codigo_grupo = _Ler_Int(dsQry.Tables[0].Rows[0]["doac_reg_100_codigo_grupo"]);
            this.Codigo_historico = _Ler_Int(dsQry.Tables[0].Rows[0]["doacc_codigo_historico"]);
        }

        /// <summary>
        /// Null and DBNull both read as 0. Any other value goes through Convert.ToInt32, so a
        /// decimal value is rounded and a non-numeric one throws.
        /// </summary>
        private static int _Ler_Int(object oValor)
        {
            return oValor == null || oValor == DBNull.Value ? 0 : Convert.ToInt32(oValor);
        }


    }
}
