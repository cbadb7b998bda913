using System;
using System.Data;
using CALTARIX;
using System.Data.Common;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    /// <summary>
    /// Protocolo de Status resultante do processamento da NF-e.Tag principal utilizada no retorno do processamento da NF-e.
    /// </summary>
    public class clsPre_DFe_NFe_infProt : ClasseBase
    {
        #region "Atributos"

        /// <summary>
        /// This works as both the key and the parent's ID, following the same rules as the IDE and
        /// infAdic records.
        /// </summary>
        private string myPdnfe_infProt_pdnfe_id = string.Empty;
        private clsPre_DFe_NFe myPre_DFe_NFe = null;
        /// <summary>
        /// The parent is loaded lazily and cached. It reuses an open shared connection, and
        /// otherwise opens and then closes a connection of its own.
        /// </summary>
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {
                if (myPre_DFe_NFe == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.myPdnfe_infProt_pdnfe_id))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                        myPre_DFe_NFe.ID = myPdnfe_infProt_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                    }
                    else
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe.ID = myPdnfe_infProt_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                        myPre_DFe_NFe.Conexao.Fechar();
                    }
                }
                return myPre_DFe_NFe;
            }
            set
            {
                myPre_DFe_NFe = value;
                if (value != null)
                    myPdnfe_infProt_pdnfe_id = myPre_DFe_NFe.ID;
                else
                    myPdnfe_infProt_pdnfe_id = string.Empty;
            }
        }
        /// <summary>
        /// Ambiente do protocolo:
        /// 1 - Produção;
        /// 2 - Homologação
        /// </summary>
        public string tpAmb { get; set; } = string.Empty;

        /// <summary>
        /// Versão do Aplicativo que processou a NFe
        /// </summary>
        public string verAplic { get; set; } = string.Empty;

        /// <summary>
        /// Chave de Acesso da NF-e.
        /// </summary>
        public string chNFe { get; set; } = string.Empty;

        /// <summary>
        /// Data e Hora do Recebimento. Formato:AAAA-MM-DDTHH:MM:SSTZD (v2.0)
        /// </summary>
        public DateTime dhRecbto { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Número do Protocolo de Status da NFe. 1 posição (UF)+02 Ano+10 seqüencial por UF
        /// </summary>
        public string nProt { get; set; } = string.Empty;

        /// <summary>
        /// Digest Value da NF-e processada. Utilizado para conferir a integridade da NF-e original.
        /// </summary>
        public string digVal { get; set; } = string.Empty;

        /// <summary>
        /// Código do status de resposta do pedido do Autorizador
        /// </summary>
        public string cStat { get; set; } = string.Empty;

        /// <summary>
        /// Descrição literal do status do pedido do Autorizador
        /// </summary>
        public string xMotivo { get; set; } = string.Empty;

        #endregion

        #region "Construtores"

        /// <summary>
        /// Instancia uma nova conexão do próprio sistema que o comando vai ser executado
        /// </summary>
        public clsPre_DFe_NFe_infProt(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Instancia uma nova conexão com a conexão informada por parametro
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public clsPre_DFe_NFe_infProt(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        ///  Utiliza da conexão já instanciada
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public clsPre_DFe_NFe_infProt(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region "Métodos"

        #region "Referente a carregar e Salvar"

        /// <summary>
        /// Carrega os dados do banco de acordo com o atributo ID.
        /// </summary>
        /// <returns>Retorna tru caso encontro ou false caso não.</returns>
        public bool Carregar()
        {
            // The parent key must already be set. It is sent as Int, so it must be numeric.
            if (string.IsNullOrWhiteSpace(myPdnfe_infProt_pdnfe_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
            }

            Stored_Procedure objDB = new Stored_Procedure("sp_clsPre_DFe_NFe_infProt_Carregar_ID");
            objDB.Adicionar_Parametro("@pdnfe_infProt_pdnfe_id", SqlDbType.Int, myPdnfe_infProt_pdnfe_id);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objDB, ConexaoSqlClient.eTipo_Retorno_SP.Ambos);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // When no row is found, the fields keep their current values and the method returns
            // false.
            if (objDB.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objDB.Retorno_DataSet);
            }

            bool resultado = objDB.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objDB.Retorno_DataSet.Dispose();

            return resultado;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.myPdnfe_infProt_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_infProt_pdnfe_id"].ToString();
            // The cached parent is dropped so the next read reloads it for the key that was just
            // loaded.
            this.myPre_DFe_NFe = null;
            this.tpAmb = dsQry.Tables[0].Rows[0]["pdnfe_infProt_tpAmb"].ToString();
            this.verAplic = dsQry.Tables[0].Rows[0]["pdnfe_infProt_verAplic"].ToString();
            this.chNFe = dsQry.Tables[0].Rows[0]["pdnfe_infProt_chNFe"].ToString();
            // A null dhRecbto column is loaded as DateTime.MinValue.
            this.dhRecbto = dsQry.Tables[0].Rows[0]["pdnfe_infProt_dhRecbto"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_infProt_dhRecbto"]);
            this.nProt = dsQry.Tables[0].Rows[0]["pdnfe_infProt_nProt"].ToString();
            this.digVal = dsQry.Tables[0].Rows[0]["pdnfe_infProt_digVal"].ToString();
            this.cStat = dsQry.Tables[0].Rows[0]["pdnfe_infProt_cStat"].ToString();
            this.xMotivo = dsQry.Tables[0].Rows[0]["pdnfe_infProt_xMotivo"].ToString();
        }

        private void Salvar()
        {

        }

        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myPdnfe_infProt_pdnfe_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("myPdnfe_infProt_pdnfe_id"));
            }

            Stored_Procedure objDB = new Stored_Procedure("sp_clsPre_DFe_NFe_infProt_Inserir");
            objDB.Adicionar_Parametro("@pdnfe_infProt_pdnfe_id", SqlDbType.Int, myPdnfe_infProt_pdnfe_id);
            objDB.Adicionar_Parametro("@pdnfe_infProt_tpAmb", SqlDbType.VarChar, this.tpAmb);
            objDB.Adicionar_Parametro("@pdnfe_infProt_verAplic", SqlDbType.VarChar, this.verAplic);
            objDB.Adicionar_Parametro("@pdnfe_infProt_chNFe", SqlDbType.VarChar, this.chNFe);
            // dhRecbto is sent as NULL while it still holds DateTime.MinValue, the way the IDE
            // class does.
            objDB.Adicionar_Parametro("@pdnfe_infProt_dhRecbto", SqlDbType.DateTime, this.dhRecbto == DateTime.MinValue ? (object)DBNull.Value : this.dhRecbto);
            objDB.Adicionar_Parametro("@pdnfe_infProt_nProt", SqlDbType.VarChar, this.nProt);
            objDB.Adicionar_Parametro("@pdnfe_infProt_digVal", SqlDbType.VarChar, this.digVal);
            objDB.Adicionar_Parametro("@pdnfe_infProt_cStat", SqlDbType.VarChar, this.cStat);
            objDB.Adicionar_Parametro("@pdnfe_infProt_xMotivo", SqlDbType.VarChar, this.xMotivo);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objDB);
                this.myCarregado = true;
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }
        #endregion


        #endregion
    }
}
