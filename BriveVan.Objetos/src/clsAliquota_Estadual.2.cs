/*
 * Holds a state tax rate entry keyed by the UF_Origem and UF_Destino pair, with an ICMS total rate
 * and a FECP rate. Salvar checks both keys, then passes all four values and the session user's ID
 * to a save stored procedure. Carregar checks the same keys, runs a load procedure and, when a row
 * returns, copies it into the properties through _Carregar_Campos. Both use the inherited
 * connection, which must be set by a constructor or the Conexao property before either call.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;
using System.Diagnostics;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Código da classe de Alíquota Estadual
    /// </summary>
    public class clsAliquota_Estadual : ClasseBase
    {
        #region "Atributos"

        public string UF_Origem { get; set; } = string.Empty;

        public string UF_Destino { get; set; } = string.Empty;

        /// <summary>
        /// Hidden from the debugger so only the public property shows when inspecting an instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal myAliquota_ICMS_Total = 0;

        public decimal Aliquota_ICMS_Total
        {
            get => myAliquota_ICMS_Total;
            set => myAliquota_ICMS_Total = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal myAliquota_FECP = 0;

        public decimal Aliquota_FECP
        {
            get => myAliquota_FECP;
            set => myAliquota_FECP = value;
        }

        #endregion

        #region "Construtores"
        /// <summary>
        /// Construtor que aceita objeto de sessão, sem abrir conexão
        /// </summary>
        public clsAliquota_Estadual(clsSessao objSessao) : base(objSessao)
        { }
        /// <summary>
        /// Construtor que aceita objeto de sessão e abre conexâo à string passada
        /// </summary>
        public clsAliquota_Estadual(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        /// <summary>
        /// Construtor que aceita conexão passada nos parâmetros. 
        /// Método mais recomendado de uso para classes de negócio que 
        /// sempre devem ter um objeto de conexão de SqlClient.
        /// </summary>
        public clsAliquota_Estadual(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }

        #endregion

        #region "Métodos"

        /// <summary>
        /// Método que salva uma atualização dessa Alíquota Estadual no banco de dados.
        /// </summary>
        public void Salvar()
        {
            // Whitespace-only values count as missing, so an empty key throws the translated
            // CampoNaoPreenchido error before any database work.
            if (string.IsNullOrWhiteSpace(UF_Origem))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("UF_Origem"));
            }
            if (string.IsNullOrWhiteSpace(UF_Destino))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("UF_Destino"));
            }
            var stp = new Stored_Procedure("sp_clsAliquota_Estadual_Salvar_Atualizar");
            stp.Adicionar_Parametro("@alqit_uf_origem", SqlDbType.VarChar, UF_Origem);
            stp.Adicionar_Parametro("@alqit_uf_destino", SqlDbType.VarChar, UF_Destino);
            stp.Adicionar_Parametro("@alqit_aliquota", SqlDbType.Decimal, Aliquota_ICMS_Total);
            stp.Adicionar_Parametro("@alqit_aliquota_fecp", SqlDbType.Decimal, Aliquota_FECP);
            // Read from mySessao rather than myUsuario, so Salvar needs a session with a user;
            // this line runs outside the try below.
            stp.Adicionar_Parametro("@alqit_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID);

            // Only the procedure call's exceptions pass through Erros.Traduzir_Erro here; the
            // checks above already throw translated errors.
            try
            {
                myConexao.Executar_Stored_Procedure(stp);
            }
            catch(Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Reached only when the procedure returned without throwing.
            myCarregado = true;
        }

        /// <summary>
        /// Declared without override, so it hides the base Carregar; returns true only when a row
        /// exists for the UF pair.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(UF_Origem))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("UF_Origem"));
            }
            if (string.IsNullOrWhiteSpace(UF_Destino))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("UF_Destino"));
            }
            var stp = new Stored_Procedure("sp_clsAliquota_Estadual_Carregar_ID");
            stp.Adicionar_Parametro("@alqit_uf_origem", SqlDbType.VarChar, UF_Origem);
            stp.Adicionar_Parametro("@alqit_uf_destino", SqlDbType.VarChar, UF_Destino);
            try
            {
                myConexao.Carregar_Stored_Procedure(stp, ConexaoSqlClient.eTipo_Retorno_SP.Retorny_DataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // When no row matches, properties keep their current values and myCarregado is not
            // changed.
            if(stp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(stp.Retorno_DataSet);
            }
            bool retorno = stp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // Disposed once the row count is taken, so the DataSet is not reachable after Carregar
            // returns.
            stp.Retorno_DataSet.Dispose();
            stp = null;
            return retorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Set before the column reads, so a failing conversion below leaves myCarregado true
            // with only some fields filled.
            myCarregado = true;
            UF_Origem = dsQry.Tables[0].Rows[0]["alqit_uf_origem"].ToString();
            UF_Destino = dsQry.Tables[0].Rows[0]["alqit_uf_destino"].ToString();
            // Convert.ToDecimal throws on DBNull, so both rate columns must hold values in the
            // returned row.
            Aliquota_ICMS_Total = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["alqit_aliquota"]);
            Aliquota_FECP = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["alqit_aliquota_fecp"]);
        }
        #endregion

    }
}
