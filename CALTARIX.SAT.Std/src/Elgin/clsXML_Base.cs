namespace CALTARIX.SAT.Std.Elgin
{
    // Classes de Inicio/Fim #################################################################
    #region -------------------

    /// <summary>
    /// Inicia o XML do SAT.
    /// </summary>
    public class clsXML_Inicio
    {
        // Variaveis globais:----------------------------------------//
        private string myCNPJEmpresa = string.Empty;
        private string myNomeEmpresa = string.Empty;
        private string mySigAcSat = string.Empty;
        private string myCNPJSoftHouse = string.Empty;
        private string myIEEmpresa = string.Empty;
        private string myVersao_XML = string.Empty;
        // Propriedades:---------------------------------------------//
        /// <summary>
        /// CNPJ da empresa.
        /// Ex: 00000000000000
        /// </summary>
        public string CNPJEmpresa { get => myCNPJEmpresa; set => myCNPJEmpresa = value; }
        /// <summary>
        /// Nome da empresa/Razao Social.
        /// Ex: Nome Empresa
        /// </summary>
        public string NomeEmpresa { get => myNomeEmpresa; set => myNomeEmpresa = value; }
        /// <summary>
        /// Assinatura de ativação do SAT.
        /// </summary>
        public string SigAcSat { get => mySigAcSat; set => mySigAcSat = value; }
        /// <summary>
        /// Codigo CNPJ da SOFTHOUSE.
        /// </summary>
        public string CNPJSoftHouse { get => myCNPJSoftHouse; set => myCNPJSoftHouse = value; }
        /// <summary>
        /// Codigo IE Estadual na empresa.
        /// </summary>
        public string IEEmpresa { get => myIEEmpresa; set => myIEEmpresa = value; }
        /// <summary>
        /// Caso não informado usa-se: 0.07
        /// </summary>
        public string Versao_XML { get => myVersao_XML; set => myVersao_XML = value; }




        // Sub-Programas:--------------------------------------------//

        /// <summary>
        /// Monta o XML de Inicio do documento.
        /// </summary>
        /// <returns>String XML de Inicio do Documento.</returns>
        public override string ToString()
        {
            // The document starts with the XML declaration and opens CFe and infCFe, which stay
            // open. clsXML_Fim must be appended last to close them. The item, dest, imposto and
            // infAdic fragments from the other classes go in between.
            string mXML = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
            // Coloca infCFe - versão.
            mXML += "<CFe>";
            // Coloca versão infCFe.
            if (myVersao_XML.Trim() != "")
                mXML += "<infCFe versaoDadosEnt=\"" + myVersao_XML + "\">";
            else
                mXML += "<infCFe versaoDadosEnt=\"0.07\">";
            // Monta ambiente.
            mXML += "<ide>";
            // Coloca CNPJ
            mXML += string.Format("<CNPJ>{0}</CNPJ>", myCNPJSoftHouse);
            // Coloca assinatura de ativação.
            mXML += string.Format("<signAC>{0}</signAC>", mySigAcSat);
            // Coloca numero do caixa.
            mXML += "<numeroCaixa>001</numeroCaixa>";
            // Finalisa ambiente.
            mXML += "</ide>";
            // Dados da empresa
            mXML += "<emit>";
            // Coloca CNPJ.
            mXML += string.Format("<CNPJ>{0}</CNPJ>", myCNPJEmpresa);
            // Coloca Inscrição Estadual.
            mXML += string.Format("<IE>{0}</IE>", myIEEmpresa);
            // Coloca operação.
            mXML += "<indRatISSQN>S</indRatISSQN>";
            // Finaliza dados da empresa.
            mXML += "</emit>";
            // Only the opening tags are returned. NomeEmpresa is not written anywhere in this
            // fragment.
            return mXML;
        }
    }

    /// <summary>
    /// Finaliza o XML do SAT.
    /// </summary>
    public class clsXML_Fim
    {
        /// <summary>
        /// Monta o XML de Fim do documento.
        /// </summary>
        /// <returns>String XML de Fim do Documento.</returns>
        public override string ToString()
        {
            // Finalisa documento.
            string mXML = "</infCFe>";
            // These closings must match the opening order from clsXML_Inicio: infCFe is closed
            // first, then CFe.
            mXML += "</CFe>";
            return mXML;
        }
    }

    #endregion

    // Classes de XML Canelamento SAT ########################################################
    #region -------------------

    /// <summary>
    /// Cancelamento do CF-e.
    /// </summary>
    public class clsXML_Cancelar_Sat
    {
        // Variaveis globais:----------------------------------------//
        private string myCNPJ = string.Empty;
        private string mychave = string.Empty;
        private string myCPF = string.Empty;
        private string mySigAcSat = string.Empty;

        // Propriedades:---------------------------------------------//
        /// <summary>
        /// Assinatura de ativação.
        /// </summary>
        public string SigAcSat { get => mySigAcSat; set => mySigAcSat = value; }
        /// <summary>
        /// Chave do documento a ser cancelado.
        /// </summary>
        public string Chave { get => mychave; set => mychave = value; }
        /// <summary>
        /// CNPJ do cliente.
        /// </summary>
        public string CNPJ { get => myCNPJ; set => myCNPJ = value; }
        /// <summary>
        /// CPF do cliente.
        /// </summary>
        public string CPF { get => myCPF; set => myCPF = value; }

        /// <summary>
        /// Monta XML de cancelamento.
        /// </summary>
        /// <returns>String do XML de cancelamento.</returns>
        public override string ToString()
        {
            // The cancellation request is a complete document with its own declaration. It is sent
            // alone, not wrapped by clsXML_Inicio or clsXML_Fim.
            string mXML = "";
            // Inicio XML.
            mXML = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
            // Coloca cancelamento.
            mXML += "<CFeCanc>";
            // Coloca chave de cancelamento.
            mXML += "<infCFe chCanc=\"" + mychave + "\">";
            // Dados Internos:
            mXML += "<ide>";
            // A valid CNPJ goes in ide; a valid consumer CPF goes in dest below.
            if (myCNPJ != "")
            {
                if (CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(myCNPJ))
                {
                    // Coloca CNPJ.
                    mXML += string.Format("<CNPJ>{0}</CNPJ>", myCNPJ);
                }
            }
            // Coloca assinatura de ativação.
            mXML += string.Format("<signAC>{0}</signAC>", mySigAcSat);
            // Coloca número do caixa.
            mXML += "<numeroCaixa>001</numeroCaixa>";
            // Finaliza ambiente.
            mXML += "</ide>";
            // Dados da Empresa.
            mXML += "<emit/>";
            // Dados do Cliente.
            mXML += "<dest>" + (myCPF != "" && CALTARIX.Funcoes.Documentos.Eh_CPF_Valido(myCPF) ? string.Format("<CPF>{0}</CPF>", myCPF) : "") + "</dest>";
            // Total da venda.
            mXML += "<total/>";
            // Finaliza cancelamento.
            mXML += "</infCFe>";
            // The emit and total elements are written empty, so the cancellation carries the key
            // in chCanc, the ide data and the consumer CPF.
            mXML += "</CFeCanc>";
            return mXML;
        }
    }

    #endregion

    // Classes de XML de Venda SAT ###########################################################
    #region -------------------

    /// <summary>
    /// Classe de destinátário.
    /// </summary>
    internal class clsXML_Destinatario
    {
        // Variaveis Globais:----------------------------------------//
        private string myCNPJ = string.Empty;
        private string myxNome = string.Empty;

        // Propriedades:---------------------------------------------//
        /// <summary>
        /// Nome/Razão social da empresa ou cliente.
        /// </summary>
        public string Nome { get => myxNome; set => myxNome = value; }
        /// <summary>
        /// Codigo CNPJ da empresa ou cliente.
        /// </summary>
        public string CNPJ { get => myCNPJ; set => myCNPJ = value; }

        /// <summary>
        /// Monta XML da empresa ou cliente.
        /// </summary>
        /// <returns>String XML da empresa ou cliente.</returns>
        public override string ToString()
        {
            // Both CNPJ and xNome are always written, even when empty, so an unset property yields
            // an empty element rather than a missing one.
            string mXML = "<dest>";
            mXML += string.Format("<CNPJ>{0}</CNPJ>", myCNPJ);
            mXML += string.Format("<xNome>{0}</xNome>", myxNome);
            mXML += "</dest>";
            return mXML;
        }
    }

    /// <summary>
    /// Cabeçalho de CF-e venda.
    /// </summary>
    public class clsXML_Cabecalho
    {
        // Variaveis Globais:----------------------------------------//
        private string myCNPJ = string.Empty;
        private string myxNome = string.Empty;
        private string myCPF = string.Empty;
        private string myEntregaxLgr = string.Empty;
        private string myEntreganro = string.Empty;
        private string myEntregaxCpl = string.Empty;
        private string myEntregaBairro = string.Empty;
        private string myEntregaxMun = string.Empty;
        private string myEntregaUF = string.Empty;
        private string myRegime_tributario = "";
        // Propriedades:---------------------------------------------//
        public string Regime_tributario { get => myRegime_tributario; set => myRegime_tributario = value; }
        /// <summary>
        /// UF do cliente. Ex: MG
        /// </summary>
        public string EntregaUF { get => myEntregaUF; set => myEntregaUF = value; }
        /// <summary>
        /// Cidade do cliente.
        /// </summary>
        public string EntregaxMun { get => myEntregaxMun; set => myEntregaxMun = value; }
        /// <summary>
        /// Bairro do cliente.
        /// </summary>
        public string EntregaBairro { get => myEntregaBairro; set => myEntregaBairro = value; }
        /// <summary>
        /// Complemento do cliente. Ex: Apt
        /// </summary>
        public string EntregaxCpl { get => myEntregaxCpl; set => myEntregaxCpl = value; }
        /// <summary>
        /// Número da casa do cliente.
        /// </summary>
        public string Entreganro { get => myEntreganro; set => myEntreganro = value; }
        /// <summary>
        /// Rua do cliente.
        /// </summary>
        public string EntregaxLgr { get => myEntregaxLgr; set => myEntregaxLgr = value; }
        /// <summary>
        /// CPF do cliente.
        /// </summary>
        public string CPF { get => myCPF; set => myCPF = value; }
        /// <summary>
        /// Nome do cliente.
        /// </summary>
        public string Nome { get => myxNome; set => myxNome = CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(CALTARIX.Funcoes.Texto.Remover_Acentos(value)); }
        /// <summary>
        /// CNPJ do cliente.
        /// </summary>
        public string CNPJ { get => myCNPJ; set => myCNPJ = value; }

        /// <summary>
        /// Monta XML do cabecalho do CF-e.
        /// </summary>
        /// <returns>Texto do XML.</returns>
        public override string ToString()
        {
            // The result is built only from tags whose data passes validation. An empty result at
            // the end is replaced by a default anonymous consumer.
            string mXML = "";
            // Coloca dados do enderecço destinado, caso tenha.
            if (myCNPJ != "" && CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(myCNPJ))
            {
                // The CNPJ block is written only when the CNPJ is non-empty and passes validation.
                // Any other CNPJ is dropped without notice, and the name is then used only if a
                // valid CPF follows.
                mXML += "<dest>";
                mXML += string.Format("<CNPJ>{0}</CNPJ>", myCNPJ);
                mXML += string.Format("<xNome>{0}</xNome>", myxNome);
            }
            // Coloca dados do enderecço destinado, caso tenha.
            if (myCPF != "" && CALTARIX.Funcoes.Documentos.Eh_CPF_Valido(myCPF))
            {
                // For a valid CPF the name is mandatory, so an empty name is replaced by
                // CONSUMIDOR. For example, CPF set and Nome empty gives <xNome>CONSUMIDOR</xNome>.
                mXML += "<dest>";
                mXML += string.Format("<CPF>{0}</CPF>", myCPF);
                //--------------------------------------------------//
                // A Receita Federal, considera o consumidor deva ter o nome no cupom.
                //--------------------------------------------------//
                if (myxNome != "")
                    mXML += string.Format("<xNome>{0}</xNome>", myxNome);
                else
                    mXML += "<xNome>CONSUMIDOR</xNome>";
            }
            // The delivery block depends only on the street being non-empty. The other address
            // parts are written even when empty, as empty elements.
            if (myEntregaxLgr != "")
            {
                if (mXML == "") mXML = "<dest>";
                mXML += "<entrega>";
                mXML += string.Format("<xLgr>{0}</xLgr>", myEntregaxLgr);
                mXML += string.Format("<nro>{0}</nro>", myEntreganro);
                mXML += string.Format("<xCpl>{0}</xCpl>", myEntregaxCpl);
                mXML += string.Format("<xBairro>{0}</xBairro>", myEntregaBairro);
                mXML += string.Format("<xMun>{0}</xMun>", myEntregaxMun);
                mXML += string.Format("<UF>{0}</UF>", myEntregaUF);
                mXML += "</entrega>";
            }
            // When nothing was written (no valid CNPJ, no valid CPF, no street), the whole block
            // becomes a dest holding only CONSUMIDOR. Otherwise dest is closed after the delivery
            // data.
            if (mXML != "")
                mXML += "</dest>";
            else
                mXML = "<dest><xNome>CONSUMIDOR</xNome></dest>";
            return mXML;
        }
    }

    /// <summary>
    /// Impostos do CF-e Venda.
    /// </summary>
    public class clsXML_Impostos
    {
        // Variaveis Globais:----------------------------------------//
        private double myvItem12741 = 0;
        private string myICMS00CST = string.Empty;
        private double myICMS00pICMS = 0;
        private double myICMS00vICMS = 0;
        private string myICMS00Orig = string.Empty;
        private string myICMS40CST = string.Empty;
        private string myICMS40SOrig = string.Empty;
        private string myICMS102CSOSN = string.Empty;
        private string myICMS102NOrig = string.Empty;
        private string myICMS900Orig = string.Empty;
        private string myICMS900CSOSN = string.Empty;
        private double myICMS900pICMS = 0;
        private double myICMS900vICMS = 0;

        private string myPISAliqCST = string.Empty;
        private double myPISAliqvBCPIS = 0;
        private double myPISAliqpPIS = 0;
        private double myPISAliqvPIS = 0;
        private double myPISQtdevAliqProd = 0;
        private double myPISQtdevPIS = 0;
        private double myPISQtdeqBCProd = 0;
        private string myPISQtdeCST = string.Empty;
        private string myPISNTCST = string.Empty;
        private string myPISSNCST = string.Empty;
        private string myPISOutrCST = string.Empty;
        private double myPISOutrvBC = 0;
        private double myPISOutrpPIS = 0;
        private double myPISOutrqBCProd = 0;
        private double myPISOutrvAliqProd = 0;
        private double myPISOutrvPIS = 0;
        private double myPISSTvBC = 0;
        private double myPISSTpPIS = 0;
        private double myPISSTqBCProd = 0;
        private double myPISSTvAliqProd = 0;
        private double myPISSTvPIS = 0;

        private string myCOFINSAliqCST = string.Empty;
        private double myCOFINSAliqvBC = 0;
        private double myCOFINSAliqpCOFINS = 0;
        private double myCOFINSAliqvCOFINS = 0;
        private string myCOFINSQtdeCST = string.Empty;
        private double myCOFINSQtdeqBCProd = 0;
        private double myCOFINSQtdevAliqProd = 0;
        private double myCOFINSQtdevCOFINS = 0;
        private string myCOFINSNTCST = string.Empty;
        private string myCOFINSSNCST = string.Empty;
        private string myCOFINSOutrCST = string.Empty;
        private double myCOFINSOutrvBC = 0;
        private double myCOFINSOutrpCOFINS = 0;
        private double myCOFINSOutrqBCProd = 0;
        private double myCOFINSOutrvAliqProd = 0;
        private double myCOFINSOutrvCOFINS = 0;
        private double myCOFINSSTvBC = 0;
        private double myCOFINSSTpCOFINS = 0;
        private double myCOFINSSTqBCProd = 0;
        private double myCOFINSSTvAliqProd = 0;
        private double myCOFINSSTvCOFINS = 0;

        private double myISSQNvDeducISSQN = 0;
        private double myISSQNvBC = 0;
        private double myISSQNvAliq = 0;
        private double myISSQNvISSQN = 0;
        private string myISSQNcMunFG = string.Empty;
        private string myISSQNcListServ = string.Empty;
        private string myISSQNcServTribMun = string.Empty;
        private string myISSQNcNatOp = string.Empty;
        private double myISSQNindIncFisc = 0;

        // Propriedades:---------------------------------------------//
        public double vItem12741 { get => myvItem12741; set => myvItem12741 = value; }

        // ICMS
        /// <summary>
        /// Origem do ICMS00.
        /// </summary>
        public string ICMS00Orig { get => myICMS00Orig; set => myICMS00Orig = value; }
        /// <summary>
        /// Codigo CST - ICMS00.
        /// </summary>
        public string ICMS00CST { get => myICMS00CST; set => myICMS00CST = value; }
        /// <summary>
        /// Aliquota de ICMS.
        /// </summary>
        public double ICMS00pICMS { get => myICMS00pICMS; set => myICMS00pICMS = value; }
        /// <summary>
        /// Valor de ICMS.
        /// </summary>
        public double ICMS00vICMS { get => myICMS00vICMS; set => myICMS00vICMS = value; }
        /// <summary>
        /// Valor de ICMS - Simples Nacional.
        /// </summary>
        public double ICMS900vICMS { get => myICMS900vICMS; set => myICMS900vICMS = value; }
        /// <summary>
        /// Aliquota de ICMS - Simples Nacional.
        /// </summary>
        public double ICMS900pICMS { get => myICMS900pICMS; set => myICMS900pICMS = value; }
        /// <summary>
        /// Codigo CSOSN - Simples Nacional.
        /// </summary>
        public string ICMS900CSOSN { get => myICMS900CSOSN; set => myICMS900CSOSN = value; }
        /// <summary>
        /// Origem do ICMS900.
        /// </summary>
        public string ICMS900Orig { get => myICMS900Orig; set => myICMS900Orig = value; }
        /// <summary>
        /// Origem do ICMS102N.
        /// </summary>
        public string ICMS102NOrig { get => myICMS102NOrig; set => myICMS102NOrig = value; }
        /// <summary>
        /// Codigo CSOSN do ICMS102N.
        /// </summary>
        public string ICMS102CSOSN { get => myICMS102CSOSN; set => myICMS102CSOSN = value; }
        /// <summary>
        /// Origem do ICMS40N.
        /// </summary>
        public string ICMS40SOrig { get => myICMS40SOrig; set => myICMS40SOrig = value; }
        /// <summary>
        /// Codigo CST do ICMS40N.
        /// </summary>
        public string ICMS40CST { get => myICMS40CST; set => myICMS40CST = value; }

        // PIS
        /// <summary>
        /// Valor de PIS - ST.
        /// </summary>
        public double PISSTvPIS { get => myPISSTvPIS; set => myPISSTvPIS = value; }
        /// <summary>
        /// Valor de aliquota de produto - ST.
        /// </summary>
        public double PISSTvAliqProd { get => myPISSTvAliqProd; set => myPISSTvAliqProd = value; }
        /// <summary>
        /// Quantidade de BC do produto - ST.
        /// </summary>
        public double PISSTqBCProd { get => myPISSTqBCProd; set => myPISSTqBCProd = value; }
        /// <summary>
        /// Valor de PIS - Outros.
        /// </summary>
        public double PISOutrvPIS { get => myPISOutrvPIS; set => myPISOutrvPIS = value; }
        /// <summary>
        /// Valor de aliquota de produto - outros.
        /// </summary>
        public double PISOutrvAliqProd { get => myPISOutrvAliqProd; set => myPISOutrvAliqProd = value; }
        /// <summary>
        /// Quantidade de BC do produto - outros.
        /// </summary>
        public double PISOutrqBCProd { get => myPISOutrqBCProd; set => myPISOutrqBCProd = value; }
        /// <summary>
        /// Porcentagem de PIS - Outros.
        /// </summary>
        public double PISOutrpPIS { get => myPISOutrpPIS; set => myPISOutrpPIS = value; }
        /// <summary>
        /// Valor de BC do pis - outros
        /// </summary>
        public double PISOutrvBC { get => myPISOutrvBC; set => myPISOutrvBC = value; }
        /// <summary>
        /// CST do PIS - Outros.
        /// </summary>
        public string PISOutrCST { get => myPISOutrCST; set => myPISOutrCST = value; }
        /// <summary>
        /// CST - PIS Simples Nacional.
        /// </summary>
        public string PISSNCST { get => myPISSNCST; set => myPISSNCST = value; }
        /// <summary>
        /// CST do PIS - Não tributado.
        /// </summary>
        public string PISNTCST { get => myPISNTCST; set => myPISNTCST = value; }
        /// <summary>
        /// CST do PIS - Quantidade.
        /// </summary>
        public string PISQtdeCST { get => myPISQtdeCST; set => myPISQtdeCST = value; }
        /// <summary>
        /// Quantidade BC do produto - PIS Quantidade.
        /// </summary>
        public double PISQtdeBCProd { get => myPISQtdeqBCProd; set => myPISQtdeqBCProd = value; }
        /// <summary>
        /// Aliquota do produto - PIS Quantidade.
        /// </summary>
        public double PISQtdeAliqProd { get => myPISQtdevAliqProd; set => myPISQtdevAliqProd = value; }
        /// <summary>
        /// Valor do PIS - PIS Quantidade.
        /// </summary>
        public double PISQtdevPIS { get => myPISQtdevPIS; set => myPISQtdevPIS = value; }
        /// <summary>
        /// Valor do PIS - PIS Aliquota.
        /// </summary>
        public double PISAliqvPIS { get => myPISAliqvPIS; set => myPISAliqvPIS = value; }
        /// <summary>
        /// CST do PIS - PIS Aliquota.
        /// </summary>
        public string PISAliqCST { get => myPISAliqCST; set => myPISAliqCST = value; }
        /// <summary>
        /// Valor de BC do PIS - PIS Aliquota.
        /// </summary>
        public double PISAliqvBCPIS { get => myPISAliqvBCPIS; set => myPISAliqvBCPIS = value; }
        /// <summary>
        /// Porcentagem do PIS - PIS Aliquota.
        /// </summary>
        public double PISAliqpPIS { get => myPISAliqpPIS; set => myPISAliqpPIS = value; }
        /// <summary>
        /// Valor BC do PIS - Substituion.
        /// </summary>
        public double PISSTvBC { get => myPISSTvBC; set => myPISSTvBC = value; }
        /// <summary>
        /// Porcentagem do PIS - Substituion.
        /// </summary>
        public double PISSTpPIS { get => myPISSTpPIS; set => myPISSTpPIS = value; }

        // COFINS
        /// <summary>
        /// Valor do COFINS - ST
        /// </summary>
        public double COFINSSTvCOFINS { get => myCOFINSSTvCOFINS; set => myCOFINSSTvCOFINS = value; }
        /// <summary>
        /// Valor da aliquota de produto - ST
        /// </summary>
        public double COFINSSTvAliqProd { get => myCOFINSSTvAliqProd; set => myCOFINSSTvAliqProd = value; }
        /// <summary>
        /// Quantidade de BC do produto - ST.
        /// </summary>
        public double COFINSSTqBCProd { get => myCOFINSSTqBCProd; set => myCOFINSSTqBCProd = value; }
        /// <summary>
        /// Porcentagem do COFINS - ST.
        /// </summary>
        public double COFINSSTpCOFINS { get => myCOFINSSTpCOFINS; set => myCOFINSSTpCOFINS = value; }
        /// <summary>
        /// Valor BC do COFINS - ST.
        /// </summary>
        public double COFINSSTvBC { get => myCOFINSSTvBC; set => myCOFINSSTvBC = value; }
        /// <summary>
        /// Valor do COFINS - Outros.
        /// </summary>
        public double COFINSOutrvCOFINS { get => myCOFINSOutrvCOFINS; set => myCOFINSOutrvCOFINS = value; }
        /// <summary>
        /// Valor de aliq do produto - outros.
        /// </summary>
        public double COFINSOutrvAliqProd { get => myCOFINSOutrvAliqProd; set => myCOFINSOutrvAliqProd = value; }
        /// <summary>
        /// Quantidade BC do produto - outros.
        /// </summary>
        public double COFINSOutrqBCProd { get => myCOFINSOutrqBCProd; set => myCOFINSOutrqBCProd = value; }
        /// <summary>
        /// Porcentagem do COFINS - Outros.
        /// </summary>
        public double COFINSOutrpCOFINS { get => myCOFINSOutrpCOFINS; set => myCOFINSOutrpCOFINS = value; }
        /// <summary>
        /// Valor BC do COFINS - Outros.
        /// </summary>
        public double COFINSOutrvBC { get => myCOFINSOutrvBC; set => myCOFINSOutrvBC = value; }
        /// <summary>
        /// CST do COFINS - Outros.
        /// </summary>
        public string COFINSOutrCST { get => myCOFINSOutrCST; set => myCOFINSOutrCST = value; }
        /// <summary>
        /// CST - COFINS Simples Nacional.
        /// </summary>
        public string COFINSSNCST { get => myCOFINSSNCST; set => myCOFINSSNCST = value; }
        /// <summary>
        /// CST - COFINS - Não tributado.
        /// </summary>
        public string COFINSNTCST { get => myCOFINSNTCST; set => myCOFINSNTCST = value; }
        /// <summary>
        /// Valor COFINS - Quantidade.
        /// </summary>
        public double COFINSQtdevntCOFINS { get => myCOFINSQtdevCOFINS; set => myCOFINSQtdevCOFINS = value; }
        /// <summary>
        /// Valor do produto - Quantidade.
        /// </summary>
        public double COFINSQtdevAliqProd { get => myCOFINSQtdevAliqProd; set => myCOFINSQtdevAliqProd = value; }
        /// <summary>
        /// Quantidade do produto - Quantidade.
        /// </summary>
        public double COFINSQtdeqBCProd { get => myCOFINSQtdeqBCProd; set => myCOFINSQtdeqBCProd = value; }
        /// <summary>
        /// CST do COFINS - Quantidade.
        /// </summary>
        public string COFINSQtdeCST { get => myCOFINSQtdeCST; set => myCOFINSQtdeCST = value; }
        /// <summary>
        /// Valor BC do COFINS - Aliquota.
        /// </summary>
        public double COFINSAliqvBC { get => myCOFINSAliqvBC; set => myCOFINSAliqvBC = value; }
        /// <summary>
        /// Valor do COFINS - Aliquota.
        /// </summary>
        public double COFINSAliqvCOFINS { get => myCOFINSAliqvCOFINS; set => myCOFINSAliqvCOFINS = value; }
        /// <summary>
        /// Porcentagem do COFINS - Aliquota.
        /// </summary>
        public double COFINSAliqpCOFINS { get => myCOFINSAliqpCOFINS; set => myCOFINSAliqpCOFINS = value; }
        /// <summary>
        /// CST do COFINS - Aliquota.
        /// </summary>
        public string COFINSAliqCST { get => myCOFINSAliqCST; set => myCOFINSAliqCST = value; }

        // ISSQN
        /// <summary>
        /// Indicador de incentivo fiscal do ISSQN.
        /// </summary>
        public double ISSQNindIncFisc { get => myISSQNindIncFisc; set => myISSQNindIncFisc = value; }
        /// <summary>
        /// Codigo natuireza de Operação.
        /// </summary>
        public string ISSQNcNatOp { get => myISSQNcNatOp; set => myISSQNcNatOp = value; }
        /// <summary>
        /// Codigo de Servico Tributavel - Municipio.
        /// </summary>
        public string ISSQNcServTribMun { get => myISSQNcServTribMun; set => myISSQNcServTribMun = value; }
        /// <summary>
        /// Codigo de Serviço na LC116.
        /// </summary>
        public string ISSQNcListServ { get => myISSQNcListServ; set => myISSQNcListServ = value; }
        /// <summary>
        /// Codigo de municipio ISSQN.
        /// </summary>
        public string ISSQNcMunFG { get => myISSQNcMunFG; set => myISSQNcMunFG = value; }
        /// <summary>
        /// Valor de ISSQN.
        /// </summary>
        public double ISSQNvISSQN { get => myISSQNvISSQN; set => myISSQNvISSQN = value; }
        /// <summary>
        /// Vallor de aliquota.
        /// </summary>
        public double ISSQNvAliq { get => myISSQNvAliq; set => myISSQNvAliq = value; }
        /// <summary>
        /// Valor de BC do ISSQN.
        /// </summary>
        public double ISSQNvBC { get => myISSQNvBC; set => myISSQNvBC = value; }
        /// <summary>
        /// Valor de deducação de ISSQN.
        /// </summary>
        public double ISSQNvDeducISSQN { get => myISSQNvDeducISSQN; set => myISSQNvDeducISSQN = value; }


        // Sub-Programas:--------------------------------------------//
        /// <summary>
        /// Monta XML de imposto do CF-e Venda.
        /// </summary>
        /// <returns>String do XML de imposto.</returns>
        public override string ToString()
        {
            // Each tax group below is emitted independently from its own fields. Setting fields of
            // more than one ICMS, PIS or COFINS variant makes the output carry several blocks side
            // by side, so a caller should fill only one variant per tax.
            string mXML = "<imposto>";
            bool mAchado = false;
            // Monetary values use Formatar_Numero_SQL with two decimals. For example, 12.5 is
            // expected to come out as 12.50.
            mXML += string.Format("<vItem12741>{0}</vItem12741>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myvItem12741, 2));
            mXML += "<ICMS>";
            // ICMS.
            // ICMS 00
            if (myICMS00CST != "")
            {
                // Only CST 00 or 20 produce an ICMS00 block. Any other non-empty CST writes
                // nothing and leaves mAchado false, so the default SN102 block below is used
                // instead.
                if (myICMS00CST == "00" || myICMS00CST == "20")
                {
                    mXML += "<ICMS00>";
                    mXML += string.Format("<Orig>{0}</Orig>", myICMS00Orig);
                    mXML += string.Format("<CST>{0}</CST>", myICMS00CST);
                    // Only the rate is written for ICMS00; the ICMS00vICMS value is kept but not
                    // emitted here.
                    mXML += string.Format("<pICMS>{0}</pICMS>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myICMS00pICMS, 2));
                    mXML += "</ICMS00>";
                    mAchado = true;
                }
            }
            // 40
            if (myICMS40CST != "")
            {
                mXML += "<ICMS40>";
                mXML += string.Format("<Orig>{0}</Orig>", myICMS40SOrig);
                mXML += string.Format("<CST>{0}</CST>", myICMS40CST);
                mXML += "</ICMS40>";
                mAchado = true;
            }
            // SN 102 102N
            if (myICMS102CSOSN != "")
            {
                // When the origin is empty, the block falls back to Orig 0 and CSOSN 102. In that
                // case the CSOSN the caller set is ignored, not just the origin.
                if (myICMS102NOrig != "")
                {
                    mXML += "<ICMSSN102>";
                    mXML += string.Format("<Orig>{0}</Orig>", myICMS102NOrig);
                    mXML += string.Format("<CSOSN>{0}</CSOSN>", myICMS102CSOSN);
                    mXML += "</ICMSSN102>";
                    mAchado = true;
                }
                else
                {
                    mXML += "<ICMSSN102>";
                    mXML += "<Orig>0</Orig>";
                    mXML += "<CSOSN>102</CSOSN>";
                    mXML += "</ICMSSN102>";
                    mAchado = true;
                }
            }
            // 900
            if (myICMS900CSOSN != "")
            {
                // The SN900 block writes the origin and CSOSN as given, with the rate at two
                // decimals. The ICMS900vICMS value is not emitted.
                mXML += "<ICMSSN900>";
                mXML += "<Orig>" + myICMS900Orig + "</Orig>";
                mXML += "<CSOSN>" + myICMS900CSOSN + "</CSOSN>";
                mXML += "<pICMS>" + CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myICMS900pICMS, 2) + "</pICMS>";
                mXML += "</ICMSSN900>";
                mAchado = true;
            }
            // Caso Não encontre nada
            if (!mAchado)
            {
                // This fallback keeps the ICMS element from ever being empty: with no recognised
                // group, the item is reported as SN102 with origin 0.
                mXML += "<ICMSSN102>";
                mXML += "<Orig>0</Orig>";
                mXML += "<CSOSN>102</CSOSN>";
                mXML += "</ICMSSN102>";
            }
            mXML += "</ICMS>";
            // PIS
            if (myPISAliqCST != "")
            {
                mXML += "<PIS><PISAliq>";
                mXML += string.Format("<CST>{0}</CST>", myPISAliqCST);
                mXML += string.Format("<vBC>{0}</vBC>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myPISAliqvBCPIS, 2));
                // Rates use four decimals, and any decimal comma from the current culture is
                // turned into a dot. For example, 0.0165 under a comma culture gives "0,0165",
                // which becomes "0.0165".
                mXML += string.Format("<pPIS>{0}</pPIS>", myPISAliqpPIS.ToString("0.0000").Replace(",", "."));
                mXML += "</PISAliq></PIS>";
            }
            // The quantity base uses two decimals while the per-unit rate uses four. For example,
            // 3 units at 0.1234 give qBCProd 3.00 and vAliqProd 0.1234.
            if (myPISQtdeCST != "")
            {
                mXML += "<PIS><PISQtde>";
                mXML += string.Format("<CST>{0}</CST>", myPISQtdeCST);
                mXML += string.Format("<qBCProd>{0}</qBCProd>",CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myPISQtdeqBCProd,2));
                mXML += string.Format("<vAliqProd>{0}</vAliqProd>", myPISQtdevAliqProd.ToString("0.0000").Replace(",", "."));
                mXML += "</PISQtde></PIS>";
            }
            // Atribui NT
            if (myPISNTCST != "")
            {
                mXML += "<PIS><PISNT>";
                mXML += string.Format("<CST>{0}</CST>", myPISNTCST);
                mXML += "</PISNT></PIS>";
            }
            // Atribui SN
            if (myPISSNCST != "")
            {
                mXML += "<PIS><PISSN>";
                mXML += string.Format("<CST>{0}</CST>", myPISSNCST);
                mXML += "</PISSN></PIS>";
            }
            if (myPISOutrCST != "")
            {
                mXML += "<PIS><PISOutr>";
                mXML += string.Format("<CST>{0}</CST>", myPISOutrCST);
                mXML += string.Format("<vBC>{0}</vBC>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myPISOutrvBC, 2));
                mXML += string.Format("<pPIS>{0}</pPIS>", myPISOutrpPIS.ToString("0.0000").Replace(",", "."));
                mXML += "</PISOutr></PIS>";
            }
            // PIS ST is triggered by a positive base value, not by a CST. A zero or negative vBC
            // omits the block even if the rate is set.
            if (myPISSTvBC > 0)
            {
                mXML += "<PIS><PISST>"; 
                mXML += string.Format("<vBC>{0}</vBC>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myPISSTvBC, 2));
                // The ST block writes only base and rate. The qBCProd, vAliqProd and vPIS fields
                // for ST are not emitted.
                mXML += string.Format("<pPIS>{0}</pPIS>", myPISSTpPIS.ToString("0.0000").Replace(",", "."));
                mXML += "</PISST></PIS>";
            }
            // COFINS
            if (myCOFINSAliqCST != "")
            {
                mXML += "<COFINS><COFINSAliq>";
                mXML += string.Format("<CST>{0}</CST>", myCOFINSAliqCST);
                mXML += string.Format("<vBC>{0}</vBC>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myCOFINSAliqvBC, 2));
                // This uses the same four-decimal, dot-separated rate rule as PIS, so both taxes
                // format rates identically regardless of culture.
                mXML += string.Format("<pCOFINS>{0}</pCOFINS>", myCOFINSAliqpCOFINS.ToString("0.0000").Replace(",", "."));
                mXML += "</COFINSAliq></COFINS>";
            }
            if (myCOFINSQtdeCST != "")
            {
                mXML += "<COFINS><COFINSQtde>";
                mXML += string.Format("<CST>{0}</CST>", myCOFINSQtdeCST);
                mXML += string.Format("<qBCProd>{0}</qBCProd>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myCOFINSQtdeqBCProd, 2));
                // Two decimals for quantity and four for the per-unit rate, matching the PIS
                // quantity block.
                mXML += string.Format("<vAliqProd>{0}</vAliqProd>", myCOFINSQtdevAliqProd.ToString("0.0000").Replace(",", "."));
                mXML += "</COFINSQtde></COFINS>";
            }
            if (myCOFINSNTCST != "")
            {
                mXML += "<COFINS><COFINSNT>";
                mXML += string.Format("<CST>{0}</CST>", myCOFINSNTCST);
                mXML += "</COFINSNT></COFINS>";
            }
            if (myCOFINSSNCST != "")
            {
                mXML += "<COFINS><COFINSSN>";
                mXML += string.Format("<CST>{0}</CST>", myCOFINSSNCST);
                mXML += "</COFINSSN></COFINS>";
            }
            if (myCOFINSOutrCST != "")
            {
                mXML += "<COFINS><COFINSOutr>";
                mXML += string.Format("<CST>{0}</CST>", myCOFINSOutrCST);
                mXML += string.Format("<vBC>{0}</vBC>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myCOFINSOutrvBC, 2));
                mXML += string.Format("<pCOFINS>{0}</pCOFINS>", myCOFINSOutrpCOFINS.ToString("0.0000").Replace(",", "."));
                mXML += "</COFINSOutr></COFINS>";
            }
            if (myCOFINSSTvBC > 0)
            {
                mXML += "<COFINS><COFINSST>";
                mXML += string.Format("<vBC>{0}</vBC>", CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myCOFINSSTvBC, 2));
                mXML += string.Format("<pCOFINS>{0}</pCOFINS>", myCOFINSSTpCOFINS.ToString("0.0000").Replace(",", "."));
                mXML += "</COFINSST></COFINS>";
            }
            // ISSQN is emitted only when its base is positive. With a zero base, every other ISSQN
            // field is ignored.
            if (myISSQNvBC > 0)
            {
                mXML += "<ISSQN>";
                mXML += "<vDeducISSQN>"+ CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myISSQNvDeducISSQN, 2) +"</vDeducISSQN>";
                mXML += "<vBC>"+ CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myISSQNvBC, 2) +"</vBC>";
                mXML += "<vAliq>"+ CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myISSQNvAliq, 2) +"</vAliq>";
                mXML += "<vISSQN>"+ CALTARIX.Funcoes.Numeros.Formatar_Numero_SQL(myISSQNvISSQN, 2) +"</vISSQN>";
                // The three service codes are optional and left out when empty. cNatOp and
                // indIncFisc below are always written, even when empty or zero.
                if (myISSQNcMunFG != "")
                    mXML += "<cMunFG>"+ myISSQNcMunFG +"</cMunFG>";
                if (myISSQNcListServ != "")
                    mXML += "<cListServ>"+ myISSQNcListServ +"</cListServ>";
                if (myISSQNcServTribMun != "")
                    mXML += "<cServTribMun>"+ myISSQNcServTribMun +"</cServTribMun>";
                mXML += "<cNatOp>"+ myISSQNcNatOp +"</cNatOp>";
                // The incentive indicator uses double.ToString, so it follows the current culture
                // and has no fixed decimals. For example, 1 gives "1" and 2 gives "2".
                mXML += "<indIncFisc>"+ myISSQNindIncFisc.ToString() +"</indIncFisc>";
                mXML += "</ISSQN>";
            }
            mXML += "</imposto>";
            // The result is one complete imposto element for a single item, opened and closed
            // here.
            return mXML;
        }
    }

    /// <summary>
    /// Informações adicionais CF-e Venda.
    /// </summary>
    public class clsXML_Inf_Adicionais_CFe
    {
        // Variaveis globais:----------------------------------------//
        private string myInfCpl = string.Empty;

        // Propriedades:---------------------------------------------//
        /// <summary>
        /// Informação de venda.
        /// </summary>
        public string InfCpl { get => myInfCpl; set => myInfCpl = CALTARIX.Funcoes.Texto.Remover_Caracter_Especial(CALTARIX.Funcoes.Texto.Remover_Acentos(value)); }

        /// <summary>
        /// Monta XML de Informação adicional de venda.
        /// </summary>
        /// <returns>Texto do XML.</returns>
        public override string ToString()
        {
            // An empty InfCpl still produces an infAdic block, so this fragment is never empty.
            string mXML = "";
            if (myInfCpl != "")
            {
                // The text was already stripped of accents and special characters by the property
                // setter, so it is written without further treatment.
                mXML += "<infAdic>";
                mXML += string.Format("<infCpl>{0}</infCpl>",myInfCpl);
                mXML += "</infAdic>";
            }
            else
            {
                mXML += "<infAdic>";
                // A fixed thank-you message is used when no complementary text was set.
                mXML += "<infCpl>OBRIGADO PELA PREFERENCIA - VOLTE SEMPRE !!!</infCpl>";
                mXML += "</infAdic>";
            }
            return mXML;
        }
    }

    #endregion

    // Classes Auxiliar de XML do SAT ########################################################
    #region ------------------------------

    /// <summary>
    /// Informações auxiliares.
    /// </summary>
    public class clsXML_InfAdicionais_Produto
    {
        // Variaveis Globais:----------------------------------------//
        private string myInfAdProd = string.Empty;

        // Propriedades:---------------------------------------------//
        /// <summary>
        /// Informação adicional do produto.
        /// </summary>
        public string InfAdProd { get => myInfAdProd; set => myInfAdProd = value; }

        /// <summary>
        /// Monta texto da informação adicional.
        /// </summary>
        public override string ToString()
        {
            // An empty InfAdProd yields an empty string, so the caller can append the result
            // unconditionally without creating an empty element.
            string mXML = "";
            if (myInfAdProd != "")
                mXML += string.Format("<InfAdProd>{0}</InfAdProd>", myInfAdProd);
            return mXML;
        }
    }

    #endregion
}
