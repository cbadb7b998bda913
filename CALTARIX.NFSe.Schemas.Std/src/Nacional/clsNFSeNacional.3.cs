/*
 * Builds the XML request files for the national NFS-e service. Each Gerar_Xml_* method writes one
 * file whose path is the constructor's Path followed by Cnpj and NumeroDPS, and all of them use
 * the shared writer settings. Callers fill the properties and the nested prestador, tomador,
 * serviço and valores objects, plus the optional comércio exterior and IBSCBS objects, before
 * calling Gerar_Xml_EnviarDPS, which walks them in a fixed order to emit the full DPS. IdDPS must
 * be assigned before sending, for example from GerarIdDPS. The two NFSe query methods write only
 * an Id attribute, and the cancel method writes an event request keyed on ChaveNFSe.
 */
using System;
using System.Text;
using System.Xml;

namespace CALTARIX.NFSe.Schemas.Std.Nacional
{
    public class clsNFSeNacional
    {
        /// <summary>
        /// Shared by every Gerar_Xml_* method and configured once in the constructor.
        /// </summary>
        private XmlWriterSettings oSettings;
        private UTF8Encoding c;
        /// <summary>
        /// Prefix of every output file. It is joined directly to Cnpj, so when it names a directory
        /// it must end with its own separator.
        /// </summary>
        private string myPath = string.Empty;

        #region PROPRIEDADES

        private string myCnpj = string.Empty;
        public string Cnpj
        {
            get { return myCnpj; }
            set { myCnpj = value; }
        }

        private string myInscricaoMunicipal = string.Empty;
        public string InscricaoMunicipal
        {
            get { return myInscricaoMunicipal; }
            set { myInscricaoMunicipal = value; }
        }

        /// <summary>
        /// Written as tpAmb in the DPS and the cancel request. In the cancel request, the value 1
        /// also adds nPedRegEvento.
        /// </summary>
        private int myAmbiente = 1;
        public int Ambiente
        {
            get { return myAmbiente; }
            set { myAmbiente = value; }
        }

        /// <summary>
        /// Written as verAplic in both the DPS and the cancel request.
        /// </summary>
        private string myVersaoAplicativo = "20220719";
        public string VersaoAplicativo
        {
            get { return myVersaoAplicativo; }
            set { myVersaoAplicativo = value; }
        }

        /// <summary>
        /// Written unchanged as serie in the DPS, but left-padded with zeros to five characters
        /// inside GerarIdDPS, for example "1" becomes "00001".
        /// </summary>
        private string mySerie = "00010";
        public string Serie
        {
            get { return mySerie; }
            set { mySerie = value; }
        }

        /// <summary>
        /// Formatted as six digits in every file name (42 becomes "000042"), written plainly as
        /// nDPS, and padded to fifteen digits in GerarIdDPS.
        /// </summary>
        private int myNumeroDPS = 0;
        public int NumeroDPS
        {
            get { return myNumeroDPS; }
            set { myNumeroDPS = value; }
        }

        /// <summary>
        /// Defaults to the moment the object is created. It is written as dCompet with only the
        /// date part, yyyy-MM-dd.
        /// </summary>
        private DateTime myDataCompetencia = DateTime.Now;
        public DateTime DataCompetencia
        {
            get { return myDataCompetencia; }
            set { myDataCompetencia = value; }
        }

        private int myTipoEmissao = 1;
        public int TipoEmissao
        {
            get { return myTipoEmissao; }
            set { myTipoEmissao = value; }
        }

        /// <summary>
        /// Written as cLocEmi and placed right after the "DPS" prefix in GerarIdDPS, where its
        /// length decides whether the Id reaches 45 characters.
        /// </summary>
        private string myCodigoMunicipio = string.Empty;
        public string CodigoMunicipio
        {
            get { return myCodigoMunicipio; }
            set { myCodigoMunicipio = value; }
        }

        private clsPrestadorNacional myPrestador = new clsPrestadorNacional();
        public clsPrestadorNacional Prestador
        {
            get { return myPrestador; }
            set { myPrestador = value; }
        }

        private clsTomadorNacional myTomador = new clsTomadorNacional();
        public clsTomadorNacional Tomador
        {
            get { return myTomador; }
            set { myTomador = value; }
        }

        private clsServicoNacional myServico = new clsServicoNacional();
        public clsServicoNacional Servico
        {
            get { return myServico; }
            set { myServico = value; }
        }

        private clsValoresNacional myValores = new clsValoresNacional();
        public clsValoresNacional Valores
        {
            get { return myValores; }
            set { myValores = value; }
        }

        /// <summary>
        /// Null by default, in which case no comExt element is written.
        /// </summary>
        private clsComercioExteriorNacional myComercioExterior = null;
        public clsComercioExteriorNacional ComercioExterior
        {
            get { return myComercioExterior; }
            set { myComercioExterior = value; }
        }

        /// <summary>
        /// Used by Gerar_Xml_CancelarNFSe both for chNFSe and inside the event Id.
        /// </summary>
        private string myChaveNFSe = string.Empty;
        public string ChaveNFSe
        {
            get { return myChaveNFSe; }
            set { myChaveNFSe = value; }
        }

        /// <summary>
        /// Required by Gerar_Xml_EnviarDPS, which throws when it is blank.
        /// Gerar_Xml_ConsultarNFSePorDPS writes it without any check.
        /// </summary>
        private string myIdDPS = string.Empty;
        public string IdDPS
        {
            get { return myIdDPS; }
            set { myIdDPS = value; }
        }

        /// <summary>
        /// The only identifying value in the XML of both NFSe query files.
        /// </summary>
        private string myIdNFSe = string.Empty;
        public string IdNFSe
        {
            get { return myIdNFSe; }
            set { myIdNFSe = value; }
        }

        /// <summary>
        /// The cancel request writes this as cMotivo, and DescricaoMotivoCancelamento below as
        /// xMotivo.
        /// </summary>
        private int myCodigoMotivoCancelamento = 1;
        public int CodigoMotivoCancelamento
        {
            get { return myCodigoMotivoCancelamento; }
            set { myCodigoMotivoCancelamento = value; }
        }

        private string myDescricaoMotivoCancelamento = string.Empty;
        public string DescricaoMotivoCancelamento
        {
            get { return myDescricaoMotivoCancelamento; }
            set { myDescricaoMotivoCancelamento = value; }
        }

        /// <summary>
        /// The IBSCBS block is written only when this is true, IBSCBS is non-null and
        /// IBSCBS.CodigoIndicadorOperacao is positive.
        /// </summary>
        private bool myHabilitarIBSCBS = false;
        public bool HabilitarIBSCBS
        {
            get { return myHabilitarIBSCBS; }
            set { myHabilitarIBSCBS = value; }
        }

        private clsIBSCBSNacional myIBSCBS = null;
        public clsIBSCBSNacional IBSCBS
        {
            get { return myIBSCBS; }
            set { myIBSCBS = value; }
        }

        #endregion

        #region CONTRUTORES

        /// <summary>
        /// Stores Path as the file prefix and configures the writer. The final encoding is UTF-8,
        /// and indentation is on with empty indent characters, so each element starts a new line
        /// without leading spaces; the XML declaration is kept.
        /// </summary>
        public clsNFSeNacional(string Path)
        {
            myPath = Path;
            oSettings = new XmlWriterSettings();
            c = new UTF8Encoding(false);
            oSettings.Encoding = c;
            oSettings.Indent = true;
            oSettings.IndentChars = "";
            oSettings.NewLineOnAttributes = false;
            oSettings.OmitXmlDeclaration = false;
            oSettings.Encoding = Encoding.UTF8;
        }

        #endregion

        #region GERAR XML ENVIO DPS

        /// <summary>
        /// Writes the complete DPS to Path + Cnpj + six-digit NumeroDPS + "-env-loterps.xml", with
        /// no underscore, so Cnpj "123" and NumeroDPS 7 give "123000007-env-loterps.xml". Optional
        /// elements are left out when their source value is empty or not positive, while required
        /// ones are written even when empty.
        /// </summary>
        public void Gerar_Xml_EnviarDPS()
        {
            // All decimal values use this culture with "F2", so the separator is a period whatever
            // the machine culture, for example 1500.5m becomes "1500.50".
            System.Globalization.CultureInfo culturaInvariante = new System.Globalization.CultureInfo("en-US");
            string caminho = myPath + Cnpj + NumeroDPS.ToString("000000") + "-env-loterps.xml";

            using (XmlWriter xWriter = XmlWriter.Create(caminho, oSettings))
            {
                // Taken once when the file opens and written as dhEmi. The "zzz" specifier appends
                // the local UTC offset, such as "-03:00".
                DateTime now = DateTime.Now;
                xWriter.WriteStartDocument();
                xWriter.WriteStartElement("DPS", "http://www.sped.fazenda.gov.br/nfse");
                xWriter.WriteAttributeString("versao", "1.01");
                xWriter.WriteStartElement("infDPS");

                // The Id attribute of infDPS must be written before its child elements, so the
                // check sits here. A blank or whitespace IdDPS throws and stops the write.
                if (string.IsNullOrWhiteSpace(IdDPS))
                    throw new Exception("IdDPS não foi definido.");
                xWriter.WriteAttributeString("Id", IdDPS);
                xWriter.WriteElementString("tpAmb", Ambiente.ToString());
                xWriter.WriteElementString("dhEmi", now.ToString("yyyy-MM-ddTHH:mm:sszzz"));
                xWriter.WriteElementString("verAplic", VersaoAplicativo);
                xWriter.WriteElementString("serie", Serie);
                xWriter.WriteElementString("nDPS", NumeroDPS.ToString());
                xWriter.WriteElementString("dCompet", DataCompetencia.ToString("yyyy-MM-dd"));
                xWriter.WriteElementString("tpEmit", TipoEmissao.ToString());
                xWriter.WriteElementString("cLocEmi", CodigoMunicipio);

                xWriter.WriteStartElement("prest");
                xWriter.WriteElementString("CNPJ", Prestador.Cnpj);
                if (!string.IsNullOrEmpty(Prestador.InscricaoMunicipal))
                    xWriter.WriteElementString("IM", Prestador.InscricaoMunicipal);
                if (!string.IsNullOrEmpty(Prestador.Telefone))
                    xWriter.WriteElementString("fone", Prestador.Telefone);
                if (!string.IsNullOrEmpty(Prestador.Email))
                    xWriter.WriteElementString("email", Prestador.Email);
                // opSimpNac is always written. regApTribSN is added only when opSimpNac is 3 and
                // RegimeApuracaoSN is positive.
                xWriter.WriteStartElement("regTrib");
                xWriter.WriteElementString("opSimpNac", Prestador.OptanteSimplesNacional.ToString());
                if (Prestador.OptanteSimplesNacional == 3 && Prestador.RegimeApuracaoSN > 0)
                {
                    xWriter.WriteElementString("regApTribSN", Prestador.RegimeApuracaoSN.ToString());
                }
                xWriter.WriteElementString("regEspTrib", Prestador.RegimeEspecialTributacao.ToString());
                xWriter.WriteEndElement();
                xWriter.WriteEndElement();

                xWriter.WriteStartElement("toma");
                // A taker counts as foreign when Tomador.CodigoPaisISO is non-blank. Such a taker
                // is identified by NIF, or, when NIF is blank, by cNaoNIF using CodigoNaoNIF or
                // "0". A domestic document goes out as CNPJ when Eh_CNPJ_Valido accepts it, and
                // any other string goes out as CPF.
                if (Tomador.Eh_Exterior)
                {
                    if (!string.IsNullOrWhiteSpace(Tomador.NIF))
                        xWriter.WriteElementString("NIF", Tomador.NIF);
                    else
                        xWriter.WriteElementString("cNaoNIF", string.IsNullOrWhiteSpace(Tomador.CodigoNaoNIF) ? "0" : Tomador.CodigoNaoNIF);
                }
                else if (CALTARIX.Funcoes.Documentos.Eh_CNPJ_Valido(Tomador.CpfCnpj))
                    xWriter.WriteElementString("CNPJ", Tomador.CpfCnpj);
                else
                    xWriter.WriteElementString("CPF", Tomador.CpfCnpj);
                if (!string.IsNullOrEmpty(Tomador.InscricaoMunicipal))
                    xWriter.WriteElementString("IM", Tomador.InscricaoMunicipal);
                xWriter.WriteElementString("xNome", Tomador.RazaoSocial);

                // A foreign taker gets endExt. A domestic taker gets endNac only when its
                // CodigoMunicipio is non-empty. xLgr, nro and xBairro follow in every case, even
                // when they are empty.
                xWriter.WriteStartElement("end");
                if (Tomador.Eh_Exterior)
                {
                    xWriter.WriteStartElement("endExt");
                    xWriter.WriteElementString("cPais", Tomador.CodigoPaisISO);
                    xWriter.WriteElementString("cEndPost", Tomador.CodigoPostalExterior);
                    xWriter.WriteElementString("xCidade", Tomador.CidadeExterior);
                    xWriter.WriteElementString("xEstProvReg", Tomador.EstadoProvinciaRegiao);
                    xWriter.WriteEndElement();
                }
                else if (!string.IsNullOrEmpty(Tomador.CodigoMunicipio))
                {
                    xWriter.WriteStartElement("endNac");
                    xWriter.WriteElementString("cMun", Tomador.CodigoMunicipio);
                    if (!string.IsNullOrEmpty(Tomador.Cep))
                        xWriter.WriteElementString("CEP", Tomador.Cep);
                    xWriter.WriteEndElement();
                }
                xWriter.WriteElementString("xLgr", Tomador.Endereco);
                xWriter.WriteElementString("nro", Tomador.Numero);
                if (!string.IsNullOrEmpty(Tomador.Complemento))
                    xWriter.WriteElementString("xCpl", Tomador.Complemento);
                xWriter.WriteElementString("xBairro", Tomador.Bairro);
                xWriter.WriteEndElement(); // end

                if (!string.IsNullOrEmpty(Tomador.Telefone))
                    xWriter.WriteElementString("fone", Tomador.Telefone);
                if (!string.IsNullOrEmpty(Tomador.Email))
                    xWriter.WriteElementString("email", Tomador.Email);
                xWriter.WriteEndElement(); // toma

                xWriter.WriteStartElement("serv");
                // cLocPrestacao is written unconditionally, so an empty CodigoMunicipioPrestacao
                // yields an empty element.
                xWriter.WriteStartElement("locPrest");
                xWriter.WriteElementString("cLocPrestacao", Servico.CodigoMunicipioPrestacao);
                xWriter.WriteEndElement();

                xWriter.WriteStartElement("cServ");
                xWriter.WriteElementString("cTribNac", Servico.CodigoTributacaoNacional);
                if (!string.IsNullOrEmpty(Servico.CodigoTributacaoMunicipal))
                    xWriter.WriteElementString("cTribMun", Servico.CodigoTributacaoMunicipal);
                xWriter.WriteElementString("xDescServ", Servico.Discriminacao);
                if (!string.IsNullOrEmpty(Servico.CodigoNBS))
                    xWriter.WriteElementString("cNBS", Servico.CodigoNBS);
                if (!string.IsNullOrEmpty(Servico.CodigoInterno))
                    xWriter.WriteElementString("cIntContrib", Servico.CodigoInterno);
                xWriter.WriteEndElement();

                // comExt sits inside serv after cServ and is written only when ComercioExterior
                // has been assigned. nDI and nRE are skipped when they are blank.
                if (ComercioExterior != null)
                {
                    xWriter.WriteStartElement("comExt");
                    xWriter.WriteElementString("mdPrestacao", ComercioExterior.ModoPrestacao);
                    xWriter.WriteElementString("vincPrest", ComercioExterior.VinculoPrestacao);
                    xWriter.WriteElementString("tpMoeda", ComercioExterior.TipoMoeda);
                    xWriter.WriteElementString("vServMoeda", ComercioExterior.ValorServicoMoeda.ToString("F2", culturaInvariante));
                    xWriter.WriteElementString("mecAFComexP", ComercioExterior.MecanismoApoioPrestador);
                    xWriter.WriteElementString("mecAFComexT", ComercioExterior.MecanismoApoioTomador);
                    xWriter.WriteElementString("movTempBens", ComercioExterior.MovimentacaoTemporariaBens);
                    if (!string.IsNullOrWhiteSpace(ComercioExterior.NumeroDI))
                        xWriter.WriteElementString("nDI", ComercioExterior.NumeroDI);
                    if (!string.IsNullOrWhiteSpace(ComercioExterior.NumeroRE))
                        xWriter.WriteElementString("nRE", ComercioExterior.NumeroRE);
                    xWriter.WriteElementString("mdic", ComercioExterior.EnviarMDIC);
                    xWriter.WriteEndElement(); // comExt
                }
                xWriter.WriteEndElement(); // serv

                xWriter.WriteStartElement("valores");
                // vDesc appears only if at least one discount is positive, and each child is then
                // written only for its own positive value.
                if (Valores.DescontoIncondicionado > 0 || Valores.DescontoCondicionado > 0)
                {
                    xWriter.WriteStartElement("vDesc");
                    if (Valores.DescontoIncondicionado > 0)
                        xWriter.WriteElementString("vDescIncond", Valores.DescontoIncondicionado.ToString("F2", culturaInvariante));
                    if (Valores.DescontoCondicionado > 0)
                        xWriter.WriteElementString("vDescCond", Valores.DescontoCondicionado.ToString("F2", culturaInvariante));
                    xWriter.WriteEndElement();
                }
                // vServ is always written, so a zero ValorServicos becomes "0.00".
                xWriter.WriteStartElement("vServPrest");
                xWriter.WriteElementString("vServ", Valores.ValorServicos.ToString("F2", culturaInvariante));
                xWriter.WriteEndElement();

                xWriter.WriteStartElement("trib");
                xWriter.WriteStartElement("tribMun");
                xWriter.WriteElementString("tribISSQN", Valores.TributacaoISSQN.ToString());
                // cPaisResult requires TributacaoISSQN 3 and a country code. tpImunidade below
                // requires TributacaoISSQN 2 and a positive type.
                if (Valores.TributacaoISSQN == 3 && !string.IsNullOrEmpty(Servico.CodigoPaisResultado))
                {
                    xWriter.WriteElementString("cPaisResult", Servico.CodigoPaisResultado);
                }
                if (Valores.TributacaoISSQN == 2 && Valores.TipoImunidade > 0)
                {
                    xWriter.WriteElementString("tpImunidade", Valores.TipoImunidade.ToString());
                }
                // Both conditions are needed. A suspension flag without a process number writes no
                // exigSusp at all.
                if (Valores.TemExigibilidadeSuspensa && !string.IsNullOrEmpty(Valores.NumeroProcesso))
                {
                    xWriter.WriteStartElement("exigSusp");
                    xWriter.WriteElementString("tpSusp", Valores.TipoSuspensao.ToString());
                    xWriter.WriteElementString("nProcesso", Valores.NumeroProcesso);
                    xWriter.WriteEndElement();
                }
                // BM is written only with a benefit number. A positive value reduction wins over a
                // percentage when both are set, and with neither only nBM is written.
                if (!string.IsNullOrEmpty(Valores.NumeroBeneficioMunicipal))
                {
                    xWriter.WriteStartElement("BM");
                    xWriter.WriteElementString("nBM", Valores.NumeroBeneficioMunicipal);
                    if (Valores.ValorReducaoBCBM > 0)
                        xWriter.WriteElementString("vRedBCBM", Valores.ValorReducaoBCBM.ToString("F2", culturaInvariante));
                    else if (Valores.PercentualReducaoBCBM > 0)
                        xWriter.WriteElementString("pRedBCBM", Valores.PercentualReducaoBCBM.ToString("F2", culturaInvariante));
                    xWriter.WriteEndElement();
                }
                xWriter.WriteElementString("tpRetISSQN", Valores.TipoRetencaoISSQN.ToString());
                // pAliq is skipped when the rate is not positive or when OptanteSimplesNacional is
                // 1.
                if (Valores.Aliquota > 0 && Prestador.OptanteSimplesNacional != 1)
                {
                    xWriter.WriteElementString("pAliq", Valores.Aliquota.ToString("F2", culturaInvariante));
                }
                xWriter.WriteEndElement(); // tribMun

                // tribFed exists only if some retention is positive or PIS/COFINS is flagged.
                // Inside it, each amount is written only when positive, and CST is always two
                // digits (1 becomes "01").
                bool hasTribFed = (Valores.ValorRetencaoCP > 0 || Valores.ValorRetencaoIRRF > 0 || Valores.ValorRetencaoCSLL > 0 || Valores.TemPisCofins);
                if (hasTribFed)
                {
                    xWriter.WriteStartElement("tribFed");
                    if (Valores.TemPisCofins)
                    {
                        xWriter.WriteStartElement("piscofins");
                        xWriter.WriteElementString("CST", Valores.CST_PisCofins.ToString("00"));
                        if (Valores.BaseCalculoPisCofins > 0)
                            xWriter.WriteElementString("vBCPisCofins", Valores.BaseCalculoPisCofins.ToString("F2", culturaInvariante));
                        if (Valores.AliquotaPis > 0)
                            xWriter.WriteElementString("pAliqPis", Valores.AliquotaPis.ToString("F2", culturaInvariante));
                        if (Valores.AliquotaCofins > 0)
                            xWriter.WriteElementString("pAliqCofins", Valores.AliquotaCofins.ToString("F2", culturaInvariante));
                        if (Valores.ValorPis > 0)
                            xWriter.WriteElementString("vPis", Valores.ValorPis.ToString("F2", culturaInvariante));
                        if (Valores.ValorCofins > 0)
                            xWriter.WriteElementString("vCofins", Valores.ValorCofins.ToString("F2", culturaInvariante));
                        if (Valores.TipoRetencaoPisCofins > 0)
                            xWriter.WriteElementString("tpRetPisCofins", Valores.TipoRetencaoPisCofins.ToString());
                        xWriter.WriteEndElement(); // piscofins
                    }
                    if (Valores.ValorRetencaoCP > 0)
                        xWriter.WriteElementString("vRetCP", Valores.ValorRetencaoCP.ToString("F2", culturaInvariante));
                    if (Valores.ValorRetencaoIRRF > 0)
                        xWriter.WriteElementString("vRetIRRF", Valores.ValorRetencaoIRRF.ToString("F2", culturaInvariante));
                    if (Valores.ValorRetencaoCSLL > 0)
                        xWriter.WriteElementString("vRetCSLL", Valores.ValorRetencaoCSLL.ToString("F2", culturaInvariante));
                    xWriter.WriteEndElement(); // tribFed
                }

                // totTrib is always written, and exactly one branch fills it, checked in this
                // order. The first gives explicit totals, all three written even when zero, when
                // InformarTotalTributos is set and any total is positive. The second gives
                // pTotTribSN for opSimpNac 3 with a positive percentage. The third gives zero
                // percentages for opSimpNac 1, and the last gives indTotTrib "0". For example,
                // InformarTotalTributos false with opSimpNac 2 gives indTotTrib.
                bool hasTotTrib = (Valores.TotalTributosFederais > 0 || Valores.TotalTributosEstaduais > 0 || Valores.TotalTributosMunicipais > 0);
                bool hasPerc = (Prestador.OptanteSimplesNacional == 3 && Valores.PercentualSimplesNacional > 0);
                xWriter.WriteStartElement("totTrib");
                if (Valores.InformarTotalTributos && hasTotTrib)
                {
                    xWriter.WriteStartElement("vTotTrib");
                    xWriter.WriteElementString("vTotTribFed", Valores.TotalTributosFederais.ToString("F2", culturaInvariante));
                    xWriter.WriteElementString("vTotTribEst", Valores.TotalTributosEstaduais.ToString("F2", culturaInvariante));
                    xWriter.WriteElementString("vTotTribMun", Valores.TotalTributosMunicipais.ToString("F2", culturaInvariante));
                    xWriter.WriteEndElement();
                }
                else if (Valores.InformarTotalTributos && hasPerc)
                {
                    xWriter.WriteElementString("pTotTribSN", Valores.PercentualSimplesNacional.ToString("F2", culturaInvariante));
                }
                else if (Prestador.OptanteSimplesNacional == 1)
                {
                    xWriter.WriteStartElement("pTotTrib");
                    xWriter.WriteElementString("pTotTribFed", "0.00");
                    xWriter.WriteElementString("pTotTribEst", "0.00");
                    xWriter.WriteElementString("pTotTribMun", "0.00");
                    xWriter.WriteEndElement();
                }
                else
                {
                    xWriter.WriteElementString("indTotTrib", "0");
                }
                xWriter.WriteEndElement(); // totTrib

                xWriter.WriteEndElement(); // trib

                xWriter.WriteEndElement(); // valores

                // If any of the three conditions fails, the block is silently omitted. Codes are
                // zero-padded, so cIndOp 1234 becomes "001234", CST 0 becomes "000" and cCredPres
                // 5 becomes "05".
                if (HabilitarIBSCBS && IBSCBS != null && IBSCBS.CodigoIndicadorOperacao > 0)
                {
                    xWriter.WriteStartElement("IBSCBS");
                    xWriter.WriteElementString("finNFSe", IBSCBS.FinNFSe.ToString());
                    if (IBSCBS.IndFinal > 0)
                        xWriter.WriteElementString("indFinal", IBSCBS.IndFinal.ToString());
                    xWriter.WriteElementString("cIndOp", IBSCBS.CodigoIndicadorOperacao.ToString("000000"));
                    if (IBSCBS.TipoOperacao > 0)
                        xWriter.WriteElementString("tpOper", IBSCBS.TipoOperacao.ToString());

                    // One refNFSe is written per list entry, in list order. A null or empty list
                    // omits gRefNFSe entirely.
                    if (IBSCBS.NFSeReferenciadas != null && IBSCBS.NFSeReferenciadas.Count > 0)
                    {
                        xWriter.WriteStartElement("gRefNFSe");
                        foreach (var nfsRef in IBSCBS.NFSeReferenciadas)
                        {
                            xWriter.WriteElementString("refNFSe", nfsRef);
                        }
                        xWriter.WriteEndElement();
                    }

                    if (IBSCBS.TipoEnteGov > 0)
                        xWriter.WriteElementString("tpEnteGov", IBSCBS.TipoEnteGov.ToString());
                    xWriter.WriteElementString("indDest", IBSCBS.IndicadorDestinatario.ToString());

                    // These valores and trib elements are nested inside IBSCBS and are separate
                    // from the earlier valores element of infDPS.
                    xWriter.WriteStartElement("valores");
                    xWriter.WriteStartElement("trib");
                    xWriter.WriteStartElement("gIBSCBS");
                    xWriter.WriteElementString("CST", IBSCBS.CST_IBSCBS.ToString("000"));
                    xWriter.WriteElementString("cClassTrib", IBSCBS.CodigoClassTrib.ToString("000000"));
                    if (IBSCBS.CodigoCreditoPres > 0)
                        xWriter.WriteElementString("cCredPres", IBSCBS.CodigoCreditoPres.ToString("00"));

                    // gTribRegular needs both CST_Reg and CodigoClassTribReg to be positive. Only
                    // one of them being set writes nothing.
                    if (IBSCBS.CST_Reg > 0 && IBSCBS.CodigoClassTribReg > 0)
                    {
                        xWriter.WriteStartElement("gTribRegular");
                        xWriter.WriteElementString("CSTReg", IBSCBS.CST_Reg.ToString("000"));
                        xWriter.WriteElementString("cClassTribReg", IBSCBS.CodigoClassTribReg.ToString("000000"));
                        xWriter.WriteEndElement();
                    }

                    // If any deferral percentage is positive, all three are written, so the zero
                    // ones appear as "0.00".
                    if (IBSCBS.PercentualDifUF > 0 || IBSCBS.PercentualDifMun > 0 || IBSCBS.PercentualDifCBS > 0)
                    {
                        xWriter.WriteStartElement("gDif");
                        xWriter.WriteElementString("pDifUF", IBSCBS.PercentualDifUF.ToString("F2", culturaInvariante));
                        xWriter.WriteElementString("pDifMun", IBSCBS.PercentualDifMun.ToString("F2", culturaInvariante));
                        xWriter.WriteElementString("pDifCBS", IBSCBS.PercentualDifCBS.ToString("F2", culturaInvariante));
                        xWriter.WriteEndElement();
                    }

                    xWriter.WriteEndElement(); // gIBSCBS
                    xWriter.WriteEndElement(); // trib
                    xWriter.WriteEndElement(); // valores
                    xWriter.WriteEndElement(); // IBSCBS
                }

                // The closing calls must mirror the opening order: infDPS closes before the DPS
                // root.
                xWriter.WriteEndElement(); // infDPS
                xWriter.WriteEndElement(); // Element DPS

                xWriter.Flush();
                xWriter.Close();
            }
        }
        #endregion

        #region GERAR XML CONSULTAR NFSe POR DPS

        /// <summary>
        /// Writes Path + Cnpj + "_" + six-digit NumeroDPS + "-ped-sitnfserps.xml". The file
        /// contains only a DPS root whose infDPS carries IdDPS as its Id.
        /// </summary>
        public void Gerar_Xml_ConsultarNFSePorDPS()
        {
            string caminho = myPath + Cnpj + "_" + NumeroDPS.ToString("000000") + "-ped-sitnfserps.xml";

            using (XmlWriter xWriter = XmlWriter.Create(caminho, oSettings))
            {
                xWriter.WriteStartDocument();
                xWriter.WriteStartElement("DPS", "http://www.sped.fazenda.gov.br/nfse");
                xWriter.WriteAttributeString("versao", "1.01");
                xWriter.WriteStartElement("infDPS");
                xWriter.WriteAttributeString("Id", IdDPS);
                xWriter.WriteEndElement();
                xWriter.WriteEndElement();
                xWriter.Flush();
                xWriter.Close();
            }
        }

        #endregion

        #region GERAR XML CONSULTAR NFSe

        /// <summary>
        /// Writes Path + Cnpj + "_" + six-digit NumeroDPS + "-ped-sitnfse.xml" with an NFSe root
        /// whose infNFSe carries IdNFSe. NumeroDPS affects only the file name.
        /// </summary>
        public void Gerar_Xml_ConsultarNFSe()
        {
            string caminho = myPath + Cnpj + "_" + NumeroDPS.ToString("000000") + "-ped-sitnfse.xml";

            using (XmlWriter xWriter = XmlWriter.Create(caminho, oSettings))
            {
                xWriter.WriteStartDocument();
                xWriter.WriteStartElement("NFSe", "http://www.sped.fazenda.gov.br/nfse");
                xWriter.WriteAttributeString("versao", "1.01");
                xWriter.WriteStartElement("infNFSe");
                xWriter.WriteAttributeString("Id", IdNFSe);
                xWriter.WriteEndElement();
                xWriter.WriteEndElement();
                xWriter.Flush();
                xWriter.Close();
            }
        }

        #endregion

        #region GERAR XML CONSULTAR PDF the NFSe

        /// <summary>
        /// Produces the same XML as Gerar_Xml_ConsultarNFSe, and only the "-ped-nfsepdf.xml" suffix
        /// of the file name differs.
        /// </summary>
        public void Gerar_Xml_ConsultarPdfNFSe()
        {
            string caminho = myPath + Cnpj + "_" + NumeroDPS.ToString("000000") + "-ped-nfsepdf.xml";

            using (XmlWriter xWriter = XmlWriter.Create(caminho, oSettings))
            {
                xWriter.WriteStartDocument();
                xWriter.WriteStartElement("NFSe", "http://www.sped.fazenda.gov.br/nfse");
                xWriter.WriteAttributeString("versao", "1.01");
                xWriter.WriteStartElement("infNFSe");
                xWriter.WriteAttributeString("Id", IdNFSe);
                xWriter.WriteEndElement();
                xWriter.WriteEndElement();
                xWriter.Flush();
                xWriter.Close();
            }
        }

        #endregion

        #region GERAR XML CANCELAR NFSe

        /// <summary>
        /// Writes the cancellation event request to Path + Cnpj + "_" + six-digit NumeroDPS +
        /// "-ped-cannfse.xml". It needs ChaveNFSe, Cnpj and the cancellation reason to be set.
        /// </summary>
        public void Gerar_Xml_CancelarNFSe()
        {
            string caminho = myPath + Cnpj + "_" + NumeroDPS.ToString("000000") + "-ped-cannfse.xml";

            using (XmlWriter xWriter = XmlWriter.Create(caminho, oSettings))
            {
                xWriter.WriteStartDocument();
                xWriter.WriteStartElement("pedRegEvento", "http://www.sped.fazenda.gov.br/nfse");
                xWriter.WriteAttributeString("versao", "1.01");
                // Passing the root's namespace again adds no new declaration, because the writer
                // sees that it is already in scope.
                xWriter.WriteStartElement("infPedReg", "http://www.sped.fazenda.gov.br/nfse");

                // The Id wraps the key between "PRE" and the same event code used by the e101101
                // element, so a key K yields "PREK101101".
                string idStr = "PRE" + ChaveNFSe + "101101";

                xWriter.WriteAttributeString("Id", idStr);
                xWriter.WriteElementString("tpAmb", Ambiente.ToString());
                xWriter.WriteElementString("verAplic", VersaoAplicativo);
                xWriter.WriteElementString("dhEvento", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz"));
                xWriter.WriteElementString("CNPJAutor", Cnpj);
                xWriter.WriteElementString("chNFSe", ChaveNFSe);
                if (Ambiente == 1) xWriter.WriteElementString("nPedRegEvento", "001");

                // The event description is fixed text. The reason code and text come from
                // CodigoMotivoCancelamento and DescricaoMotivoCancelamento.
                xWriter.WriteStartElement("e101101");
                xWriter.WriteElementString("xDesc", "Cancelamento de NFS-e");
                xWriter.WriteElementString("cMotivo", CodigoMotivoCancelamento.ToString());
                xWriter.WriteElementString("xMotivo", DescricaoMotivoCancelamento);
                xWriter.WriteEndElement();

                xWriter.WriteEndElement();
                xWriter.WriteEndElement();
                xWriter.Flush();
                xWriter.Close();
            }
        }
        #endregion

        #region GERAR ID DPS

        /// <summary>
        /// Builds and returns the DPS Id but does not store it, so the caller must assign the
        /// result to IdDPS. The Id is "DPS" + CodigoMunicipio + "2" + Cnpj padded to 14 + Serie
        /// padded to 5 + NumeroDPS padded to 15. With a seven-character municipality code this
        /// gives 3+7+1+14+5+15 = 45 characters.
        /// </summary>
        public string GerarIdDPS()
        {
            string preFixo = "DPS";
            string CMun_IBGE = CodigoMunicipio;
            // The timestamp appears only in the error text and is not part of the Id.
            DateTime now = DateTime.Now;
            string dataEmi = now.ToString("yyMMddHHmm");
            string cnpj = Cnpj.PadLeft(14, '0');
            string tipoId = "2";
            string serie = Serie.PadLeft(5, '0');
            string numeroDps = NumeroDPS.ToString().PadLeft(15, '0');

            string chaveDPS = preFixo + CMun_IBGE + tipoId + cnpj + serie + numeroDps;

            // PadLeft never shortens a value, so a Cnpj longer than 14 characters, a Serie longer
            // than 5, or a municipality code other than seven characters changes the length and
            // throws here.
            if (chaveDPS.Length != 45)
            {
                throw new Exception(
                    "ERRO: ID do DPS com tamanho incorreto!\n" +
                    "Esperado: 60 caracteres\n" +
                    $"Gerado: {chaveDPS.Length} caracteres\n" +
                    $"ID: {chaveDPS}\n\n" +
                    $"Detalhamento:\n" +
                    $"Prefixo (3): {preFixo}\n" +
                    $"UF (2): {CMun_IBGE}\n" +
                    $"dhEmi (10): {dataEmi}\n" +
                    $"CNPJ (14): {cnpj}\n" +
                    $"Série (5): {serie}\n" +
                    $"NumeroDPS (15): {numeroDps}\n" +
                    $"TipoEmis (1): {tipoId}\n");
            }

            return chaveDPS;
        }
        #endregion
    }
}
