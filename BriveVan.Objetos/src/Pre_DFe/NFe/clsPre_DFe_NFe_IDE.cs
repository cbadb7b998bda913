using System;
using System.Data;
using CALTARIX;
using System.Data.Common;

namespace BriveVan.Objetos.Pre_DFe.NFe
{
    /// <summary>
    /// Principal tag da NF-e, contém informações de controle da NF-e.
    /// </summary>
    public class clsPre_DFe_NFe_IDE : ClasseBase
    {
        #region "Atributos"

        /// <summary>
        /// The same value serves as this record's key and as the ID of the parent clsPre_DFe_NFe,
        /// so the record shares its parent's ID. An empty string means no parent has been set yet.
        /// </summary>
        private string myPdnfe_ide_pdnfe_id = string.Empty;
        private clsPre_DFe_NFe myPre_DFe_NFe = null;
        /// <summary>
        /// The parent is loaded lazily on first read and then cached. The setter keeps the cached
        /// object and the stored key in step, so assigning null clears the key too.
        /// </summary>
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get
            {
                // With no key there is nothing to load, so the getter returns null and never
                // builds an empty parent.
                if (myPre_DFe_NFe == null && !CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(this.myPdnfe_ide_pdnfe_id))
                {
                    // When the shared connection is already open, the parent reuses it so it can
                    // take part in the same ongoing work. When it is closed, the parent gets its
                    // own connection from the same connection string.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                        myPre_DFe_NFe.ID = myPdnfe_ide_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                    }
                    else
                    {
                        myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao.String_Conexao);
                        myPre_DFe_NFe.ID = myPdnfe_ide_pdnfe_id;
                        myPre_DFe_NFe.Carregar();
                        // Only the connection opened for this one load is closed. A shared open
                        // connection is left as it was, because the caller owns it.
                        myPre_DFe_NFe.Conexao.Fechar();
                    }
                }
                return myPre_DFe_NFe;
            }
            set
            {
                myPre_DFe_NFe = value;
                // Taking the parent's ID here means a later Inserir or Carregar uses that parent
                // as the key.
                if (value != null)
                    myPdnfe_ide_pdnfe_id = myPre_DFe_NFe.ID;
                else
                    myPdnfe_ide_pdnfe_id = string.Empty;
            }
        }
        /// <summary>
        /// Código da UF do emitente do Documento Fiscal
        /// </summary>
        public string cUF { get; set; } = string.Empty;

        /// <summary>
        /// Código numérico que compõe a Chave de Acesso. Número aleatório gerado pelo emitente para cada NF-e.
        /// </summary>
        public string cNF { get; set; } = string.Empty;

        /// <summary>
        /// Descrição da Natureza da Operação
        /// </summary>
        public string natOp { get; set; } = string.Empty;

        /// <summary>
        /// Código do Modelo do Documento Fiscal. Utilizar 55 para identificação da NF-e, emitida em substituição ao modelo 1 ou 1A
        /// </summary>
        public string mod { get; set; } = string.Empty;

        /// <summary>
        /// Série do Documento Fiscal.
        /// </summary>
        public string serie { get; set; } = string.Empty;

        /// <summary>
        /// Número do Documento Fiscal.
        /// Informar 0 no caso da NF-e não ter número atribuído (NF-e em contingência via SCAN, DPEC e FS-DA).
        /// </summary>
        public string nNf { get; set; } = string.Empty;

        /// <summary>
        /// Data e Hora de Emissão do Documento Fiscal.
        /// </summary>
        public DateTime dhEmi { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Data e Hora de Saída ou da Entrada da Mercadoria/Produto.
        /// </summary>
        public DateTime dhSaiEnt { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Tipo de Operação:
        /// 0 = Entrada;
        /// 1 = Saída
        /// </summary>
        public string tpNf { get; set; } = string.Empty;

        /// <summary>
        /// Identificador de local de destino da operação:
        /// 1 = Operação interna;
        /// 2 = Operação interestadual;
        /// 3 = Operação com exterior.
        /// </summary>
        public string idDest { get; set; } = string.Empty;

        /// <summary>
        /// Código do Município de Ocorrência do Fato Gerador (utilizar a tabela do IBGE).
        /// </summary>;
        public string cMunFG { get; set; } = string.Empty;

        /// <summary>
        /// Formato de impressão do DANFE:
        /// 0 = Sem geração de DANFE;
        /// 1 = DANFE normal, Retrato;
        /// 2 = DANFE normal, Paisagem;
        /// 3 = DANFE Simplificado;
        /// 4 = DANFE NFC-e
        /// </summary>
        public string tpImp { get; set; } = string.Empty;

        /// <summary>
        /// Forma de Emissão da NF-e:
        /// 1 = Emissão Normal (não em contingência);
        /// 2 = Contingência FS-IA , com impressão do DANFE em formulário de segurança;
        /// 3 = Contingência SCAN (Sistema de Contingência do Ambiente Nacional);
        /// 4 = Contingência DPEC (Declaração Prévia da Emissão em Contingência);
        /// 5 = Contingência FS-DA , com impressão do DANFE em formulário de segurança;
        /// 6 = Contingência SVC-AN (SEFAZ Virtual de Contingência do AN);
        /// 7 = Contingência SVC-RS (SEFAZ Virtual de Contingência do RS);
        /// 9 = Contingência off-line da NFC-e.
        /// </summary>
        public string tpEmis { get; set; } = string.Empty;

        /// <summary>
        /// Dígito Verificador da Chave de Acesso da NF-e.
        /// </summary>
        public string cDv { get; set; } = string.Empty;

        /// <summary>
        /// Identificação do Ambiente:
        /// 1 - Produção;
        /// 2 - Homologação.
        /// </summary>
        public string tpAmb { get; set; } = string.Empty;

        /// <summary>
        /// Finalidade de emissão da NF-e:
        /// 1 = NF-e normal;
        /// 2 = NF-e complementar;
        /// 3 = NF-e de ajuste;
        /// 4 = Devolução de mercadoria.Nota Fiscal referente a uma operação anterior.
        /// </summary>
        public string finNfe { get; set; } = string.Empty;

        /// <summary>
        /// Indica operação com Consumidor final
        /// 0 = Normal;
        /// 1 = Consumidor final.
        /// </summary>
        public string indFinal { get; set; } = string.Empty;

        /// <summary>
        /// Indicador de Presença do comprador no estabelecimento comercial no momento da operação:
        /// 0 = Não se aplica (por exemplo, Nota Fiscal complementar ou de ajuste);
        /// 1 = Operação presencial;
        /// 2 = Operação não presencial, pela Internet;
        /// 3 = Operação não presencial, Teleatendimento;
        /// 4 = NFC-e em operação com entrega em domicilio;
        /// 5 = Operação presencial fora do estabelecimento;
        /// 9 = Operação não presencial, outros.
        /// </summary>
        public string indPres { get; set; } = string.Empty;

        /// <summary>
        /// Identificador do processo de emissão da NF-e
        /// 0 = emissão de NF-e com aplicativo do contribuinte
        /// 1 = emissão de NF-e avulsa pelo Fisco
        /// 2 = emissão de NF-e avulsa, pelo contribuinte com seu certificado digital, através do site do Fisco
        /// 3 = emissão NF-e pelo contribuinte com aplicativo fornecido pelo Fisco.
        /// </summary>
        public string procEmi { get; set; } = string.Empty;

        /// <summary>
        /// Versão do aplicativo utilizado no processo de emissão
        /// </summary>
        public string verProc { get; set; } = string.Empty;

        /// <summary>
        /// Data e Hora em que ocorreu o erro que antecedeu a entrada em contingência. Formato: AAAA-MM-DDTHH:MM:SSTZD (UTC) (v2.0)
        /// </summary>
        public DateTime dhCont { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Justificativa da entrada em contingência (v2.0)
        /// </summary>
        public string xJust { get; set; } = string.Empty;

        /// <summary>
        /// Tipo do Nota de Debito.
        /// 0 = ICMS 
        /// 1 = IPI
        /// </summary>
        public string tpNFDebito { get; set; } = string.Empty;

        /// <summary>
        /// Tipo do Nota de Crédito.
        /// 0 = PIS-PASEP
        /// 1 = COFINS
        /// </summary>
        public string tpNFCredito { get; set; } = string.Empty;


        #endregion

        #region "Construtores"

        /// <summary>
        /// Instancia uma nova conexão do próprio sistema que o comando vai ser executado
        /// </summary>
        public clsPre_DFe_NFe_IDE(clsSessao objSessao) : base(objSessao) { }

        /// <summary>
        /// Instancia uma nova conexão com a conexão informada por parametro
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="sString_Conexao"></param>
        public clsPre_DFe_NFe_IDE(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        /// <summary>
        ///  Utiliza da conexão já instanciada
        /// </summary>
        /// <param name="objSessao"></param>
        /// <param name="objConexao"></param>
        public clsPre_DFe_NFe_IDE(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region "Métodos"

        #region "Referente a carregar e Salvar"

        /// <summary>
        /// Carrega os dados do banco de acordo com o atributo ID.
        /// </summary>
        /// <returns>Retorna tru caso encontro ou false caso não.</returns>
        public bool Carregar()
        {
            // Carregar needs the parent key set first, either through Pre_DFe_NFe or by an earlier
            // load.
            if (string.IsNullOrWhiteSpace(myPdnfe_ide_pdnfe_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objDB = new Stored_Procedure("sp_clsPre_DFe_NFe_IDE_Carregar_ID");
            // The key is held as a string but sent as Int. A value that is not numeric fails in
            // the database call, and that error is passed through Traduzir_Erro.
            objDB.Adicionar_Parametro("@pdnfe_ide_pdnfe_id", SqlDbType.Int, myPdnfe_ide_pdnfe_id);

            try
            {
                this.myConexao.Carregar_Stored_Procedure(objDB, ConexaoSqlClient.eTipo_Retorno_SP.Ambos);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }

            // An empty result leaves every field unchanged and returns false, so a missing record
            // does not wipe the current values.
            if (objDB.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objDB.Retorno_DataSet);
            }

            bool resultado = objDB.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed only after resultado has been read from it. Reading Rows
            // after Dispose would rely on the disposed object.
            objDB.Retorno_DataSet.Dispose();

            return resultado;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;
            this.myPdnfe_ide_pdnfe_id = dsQry.Tables[0].Rows[0]["pdnfe_ide_pdnfe_id"].ToString();
            // The cached parent is dropped so the next read of Pre_DFe_NFe reloads it for the key
            // that was just loaded.
            this.myPre_DFe_NFe = null;
            this.cUF = dsQry.Tables[0].Rows[0]["pdnfe_ide_cUF"].ToString();
            this.cNF = dsQry.Tables[0].Rows[0]["pdnfe_ide_cNF"].ToString();
            this.natOp = dsQry.Tables[0].Rows[0]["pdnfe_ide_natOp"].ToString();
            this.mod = dsQry.Tables[0].Rows[0]["pdnfe_ide_mod"].ToString();
            this.serie = dsQry.Tables[0].Rows[0]["pdnfe_ide_serie"].ToString();
            this.nNf = dsQry.Tables[0].Rows[0]["pdnfe_ide_nNf"].ToString();
            // dhEmi is converted with no DBNull check, so a null column here throws. This differs
            // from dhSaiEnt and dhCont below.
            this.dhEmi = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_ide_dhEmi"]);
            // A DBNull column is stored as DateTime.MinValue. Inserir turns MinValue back into
            // DBNull, so a missing date survives a load and insert.
            if (!dsQry.Tables[0].Rows[0]["pdnfe_ide_dhSaiEnt"].Equals(DBNull.Value))
                this.dhSaiEnt = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_ide_dhSaiEnt"]);
            else
                this.dhSaiEnt = DateTime.MinValue;
            this.tpNf = dsQry.Tables[0].Rows[0]["pdnfe_ide_tpNf"].ToString();
            this.idDest = dsQry.Tables[0].Rows[0]["pdnfe_ide_idDest"].ToString();
            this.cMunFG = dsQry.Tables[0].Rows[0]["pdnfe_ide_cMunFG"].ToString();
            this.tpImp = dsQry.Tables[0].Rows[0]["pdnfe_ide_tpImp"].ToString();
            this.tpEmis = dsQry.Tables[0].Rows[0]["pdnfe_ide_tpEmis"].ToString();
            this.cDv = dsQry.Tables[0].Rows[0]["pdnfe_ide_cDv"].ToString();
            this.tpAmb = dsQry.Tables[0].Rows[0]["pdnfe_ide_tpAmb"].ToString();
            this.finNfe = dsQry.Tables[0].Rows[0]["pdnfe_ide_finNfe"].ToString();
            this.indFinal = dsQry.Tables[0].Rows[0]["pdnfe_ide_indFinal"].ToString();
            this.indPres = dsQry.Tables[0].Rows[0]["pdnfe_ide_indPres"].ToString();
            this.procEmi = dsQry.Tables[0].Rows[0]["pdnfe_ide_procEmi"].ToString();
            this.verProc = dsQry.Tables[0].Rows[0]["pdnfe_ide_verProc"].ToString();
            // xJust is read only when dhCont has a value. If dhCont is null, any text in xJust is
            // dropped and the field is left empty.
            if (!dsQry.Tables[0].Rows[0]["pdnfe_ide_dhCont"].Equals(DBNull.Value))
            {
                this.dhCont = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["pdnfe_ide_dhCont"]);
                this.xJust = dsQry.Tables[0].Rows[0]["pdnfe_ide_xJust"].ToString();
            }
            else
            {
                this.dhCont = DateTime.MinValue;
                this.xJust = string.Empty;
            }

            this.tpNFDebito = dsQry.Tables[0].Rows[0]["pdnfe_ide_tpNFDebito"].ToString();
            this.tpNFCredito = dsQry.Tables[0].Rows[0]["pdnfe_ide_tpNFCredito"].ToString();
        }

        private void Salvar()
        {

        }

        public void Inserir()
        {
            // The key comes from the parent, so a parent must be assigned before the insert.
            if (string.IsNullOrWhiteSpace(myPdnfe_ide_pdnfe_id))
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("Pre_DFe_NFe"));
            }

            Stored_Procedure objDB = new Stored_Procedure("sp_clsPre_DFe_NFe_IDE_Inserir");
            objDB.Adicionar_Parametro("@pdnfe_ide_pdnfe_id", SqlDbType.Int, myPdnfe_ide_pdnfe_id);
            objDB.Adicionar_Parametro("@pdnfe_ide_cUF", SqlDbType.VarChar, this.cUF);
            objDB.Adicionar_Parametro("@pdnfe_ide_cNF", SqlDbType.VarChar, this.cNF);
            objDB.Adicionar_Parametro("@pdnfe_ide_natOp", SqlDbType.VarChar, this.natOp);
            objDB.Adicionar_Parametro("@pdnfe_ide_mod", SqlDbType.VarChar, this.mod);
            objDB.Adicionar_Parametro("@pdnfe_ide_serie", SqlDbType.VarChar, this.serie);
            objDB.Adicionar_Parametro("@pdnfe_ide_nNf", SqlDbType.VarChar, this.nNf);
            objDB.Adicionar_Parametro("@pdnfe_ide_dhEmi", SqlDbType.DateTime, this.dhEmi);
            // MinValue stands for "not informed" and is sent as NULL. SQL Server's datetime type
            // also cannot hold a year as early as MinValue.
            if (this.dhSaiEnt != System.DateTime.MinValue)
                objDB.Adicionar_Parametro("@pdnfe_ide_dhSaiEnt", SqlDbType.DateTime, this.dhSaiEnt);
            else
                objDB.Adicionar_Parametro("@pdnfe_ide_dhSaiEnt", SqlDbType.DateTime, DBNull.Value);
            objDB.Adicionar_Parametro("@pdnfe_ide_tpNf", SqlDbType.VarChar, this.tpNf);
            objDB.Adicionar_Parametro("@pdnfe_ide_idDest", SqlDbType.VarChar, this.idDest);
            objDB.Adicionar_Parametro("@pdnfe_ide_cMunFG", SqlDbType.VarChar, this.cMunFG);
            objDB.Adicionar_Parametro("@pdnfe_ide_tpImp", SqlDbType.VarChar, this.tpImp);
            objDB.Adicionar_Parametro("@pdnfe_ide_tpEmis", SqlDbType.VarChar, this.tpEmis);
            objDB.Adicionar_Parametro("@pdnfe_ide_cDv", SqlDbType.VarChar, this.cDv);
            objDB.Adicionar_Parametro("@pdnfe_ide_tpAmb", SqlDbType.VarChar, this.tpAmb);
            objDB.Adicionar_Parametro("@pdnfe_ide_finNfe", SqlDbType.VarChar, this.finNfe);
            objDB.Adicionar_Parametro("@pdnfe_ide_indFinal", SqlDbType.VarChar, this.indFinal);
            objDB.Adicionar_Parametro("@pdnfe_ide_indPres", SqlDbType.VarChar, this.indPres);
            objDB.Adicionar_Parametro("@pdnfe_ide_procEmi", SqlDbType.VarChar, this.procEmi);
            objDB.Adicionar_Parametro("@pdnfe_ide_verProc", SqlDbType.VarChar, this.verProc);
            // dhCont and xJust go out as a pair. When there is no contingency date, both are sent
            // as NULL even if xJust has text, which matches how _Carregar_Campos reads them.
            if (this.dhCont != System.DateTime.MinValue)
            {
                objDB.Adicionar_Parametro("@pdnfe_ide_dhCont", SqlDbType.DateTime, this.dhCont);
                objDB.Adicionar_Parametro("@pdnfe_ide_xJust", SqlDbType.VarChar, this.xJust);
            }
            else
            {
                objDB.Adicionar_Parametro("@pdnfe_ide_dhCont", SqlDbType.DateTime, DBNull.Value);
                objDB.Adicionar_Parametro("@pdnfe_ide_xJust", SqlDbType.VarChar, DBNull.Value);
            }
            objDB.Adicionar_Parametro("@pdnfe_ide_tpNFDebito", SqlDbType.VarChar, this.tpNFDebito);
            objDB.Adicionar_Parametro("@pdnfe_ide_tpNFCredito", SqlDbType.VarChar, this.tpNFCredito);

            try
            {
                this.myConexao.Executar_Stored_Procedure(objDB);
                // After a successful insert the object counts as loaded, just as after Carregar.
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
