/*
 * Saves and loads the interstate ICMS and FECP rates for one origin and destination state pair
 * through two stored procedures. Both operations need the two state codes as the key and rethrow
 * any database error through Erros.Traduzir_Erro. Carregar fills the properties from the first
 * returned row and reports whether a row existed. Salvar also sends the session user's ID.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsAliquota_Estadual : ClasseBase
    {
        #region Campos
        /// <summary>
        /// Chave primária, estado de origem
        /// </summary>
        public string UF_Origem { get; set; } = string.Empty;
        /// <summary>
        /// Chave primária, estado de destino
        /// </summary>
        public string UF_Destino { get; set; } = string.Empty;
        /// <summary>
        /// Aliquota de ICMS total na operação entre os estados, sem a soma do FECP
        /// </summary>
        public double Aliquota_ICMS_Total { get; set; } = 0;
        /// <summary>
        /// Percentual sobre o ICMS para o FECP
        /// </summary>
        public double Aliquota_FECP { get; set; } = 0;
        #endregion

        #region Construtores
        public clsAliquota_Estadual(clsSessao objSessao) : base(objSessao) { }
        public clsAliquota_Estadual(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsAliquota_Estadual(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos

        /// <summary>
        /// Hides ClasseBase.Salvar, so it runs only through a clsAliquota_Estadual reference. A
        /// blank key throws before any database call.
        /// </summary>
        public new void Salvar()
        {
            if (string.IsNullOrWhiteSpace(UF_Origem))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("UF_Origem"));
            }
            if (string.IsNullOrWhiteSpace(UF_Destino))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("UF_Destino"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsAliquota_Estadual_Salvar_Atualizar");
            sp.Adicionar_Parametro("@alqit_uf_origem", SqlDbType.VarChar, UF_Origem, false);
            sp.Adicionar_Parametro("@alqit_uf_destino", SqlDbType.VarChar, UF_Destino, false);
            // Both rates are double properties but are sent as SqlDbType.Decimal parameters.
            sp.Adicionar_Parametro("@alqit_aliquota", SqlDbType.Decimal, Aliquota_ICMS_Total, false);
            sp.Adicionar_Parametro("@alqit_aliquota_fecp", SqlDbType.Decimal, Aliquota_FECP, false);
            // Read from the session, not from myUsuario, so a null session or user throws
            // NullReferenceException here.
            sp.Adicionar_Parametro("@alqit_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch(Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }

            // Reached only when the procedure ran without error, and it marks the pair as
            // persisted.
            myCarregado = true;
        }

        public new bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(UF_Origem))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("UF_Origem"));
            }
            if (string.IsNullOrWhiteSpace(UF_Destino))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("UF_Destino"));
            }

            Stored_Procedure sp = new Stored_Procedure("sp_clsAliquota_Estadual_Carregar_ID");
            sp.Adicionar_Parametro("@alqit_uf_origem", SqlDbType.VarChar, UF_Origem, false);
            sp.Adicionar_Parametro("@alqit_uf_destino", SqlDbType.VarChar, UF_Destino, false);

            try
            {
                // Requests the DataSet return mode; the rows checked below are then read from
                // sp.Retorno_DataSet.
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exc)
            {
                throw Erros.Traduzir_Erro(exc);
            }
            
            if(sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }

            // False for an unknown pair, and the properties then keep their previous values; the
            // DataSet is disposed before returning.
            bool ret = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return ret;
        }

        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            UF_Origem = dsQry.Tables[0].Rows[0]["alqit_uf_origem"].ToString();
            UF_Destino = dsQry.Tables[0].Rows[0]["alqit_uf_destino"].ToString();
            Aliquota_ICMS_Total = Convert.ToDouble(dsQry.Tables[0].Rows[0]["alqit_aliquota"]);
            Aliquota_FECP = Convert.ToDouble(dsQry.Tables[0].Rows[0]["alqit_aliquota_fecp"]);
        }
        #endregion
    }
}
