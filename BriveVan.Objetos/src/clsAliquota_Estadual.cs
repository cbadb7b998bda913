/*
 * Holds the ICMS and FECP rates for a pair of states, origin and destination, and reads or writes
 * them through stored procedures keyed by that pair. Salvar sends every field plus the session
 * user's ID to one procedure. Carregar looks the pair up and, if a row exists, overwrites the
 * fields from it. Both need both states filled in first.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos.Eventos;

namespace BriveVan.Objetos
{
    public class clsAliquota_Estadual : ClasseBase
    {
        #region "Atributos da classe"
        public decimal Aliquota_ICMS_Total { get; set; }
        public decimal Aliquota_FECP { get; set; }
        public string UF_Origem { get; set; } = string.Empty;
        public string UF_Destino { get; set; } = string.Empty;
        #endregion

        public clsAliquota_Estadual(clsSessao objSessao) : base(objSessao) { }
        public clsAliquota_Estadual(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsAliquota_Estadual(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public void Salvar()
        {
            if (string.IsNullOrWhiteSpace(this.UF_Origem))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(UF_Origem)));
            }

            if (string.IsNullOrWhiteSpace(this.UF_Destino))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(UF_Destino)));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsAliquota_Estadual_Salvar_Atualizar");
            objSP.Adicionar_Parametro("@alqit_uf_origem", SqlDbType.VarChar, this.UF_Origem);
            objSP.Adicionar_Parametro("@alqit_uf_destino", SqlDbType.VarChar, this.UF_Destino);
            objSP.Adicionar_Parametro("@alqit_aliquota", SqlDbType.Decimal, this.Aliquota_ICMS_Total);
            objSP.Adicionar_Parametro("@alqit_aliquota_fecp", SqlDbType.Decimal, this.Aliquota_FECP);
            // The user ID is read from the session at call time rather than from the myUsuario
            // captured by the constructor.
            objSP.Adicionar_Parametro("@alqit_cuse_fkey", SqlDbType.Char, mySessao.Usuario.ID);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // Only a successful procedure call marks the object loaded; errors are rethrown
            // translated before this line.
            this.myCarregado = true;
        }

        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(this.UF_Origem))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(this.UF_Origem)));
            if (string.IsNullOrWhiteSpace(this.UF_Destino))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(this.UF_Destino)));

            var objSP = new Stored_Procedure("sp_clsAliquota_Estadual_Carregar_ID");
            objSP.Adicionar_Parametro("@alqit_uf_origem", SqlDbType.VarChar, this.UF_Origem);
            objSP.Adicionar_Parametro("@alqit_uf_destino", SqlDbType.VarChar, this.UF_Destino);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // When no row matches, the rate fields keep whatever they held and false is returned.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSP.Retorno_DataSet);
            }

            var bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // The UF columns are read back too, so the fields take the stored text of the pair
            // rather than the text used for the lookup.
            this.myCarregado = true;

            this.UF_Origem = dsQry.Tables[0].Rows[0]["alqit_uf_origem"].ToString();
            this.UF_Destino = dsQry.Tables[0].Rows[0]["alqit_uf_destino"].ToString();
            this.Aliquota_ICMS_Total = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["alqit_aliquota"]);
            this.Aliquota_FECP = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["alqit_aliquota_fecp"]);
        }
    }
}
