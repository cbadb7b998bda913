/*
 * Builds the XML request files for the national NFS-e web service: a DPS to issue a note, lookups
 * by DPS or NFS-e Id, a PDF request, and a cancellation event. The caller fills the scalar
 * properties and the Prestador, Tomador, Servico and Valores objects, and optionally
 * ComercioExterior and IBSCBS, then calls one Gerar_Xml_ method. Each method creates a new file in
 * the folder passed to the constructor, named from Cnpj and NumeroDPS, and writes it with the
 * shared writer settings. GerarIdDPS returns the 45-character Id, which the caller must store in
 * IdDPS before Gerar_Xml_EnviarDPS. The issue and cancel timestamps both come from
 * DataHora_Com_Margem.
 */
using CALTARIX.Funcoes;
using System;
using System.Text;
using System.Xml;

namespace CALTARIX.NFSe.Schemas.Std.Nacional
{
    /// <summary>
    /// Holds all input for one note as mutable state. Every generator reads the fields directly, so
    /// a property set before one call carries over to later calls on the same instance.
    /// </summary>
    public class clsNFSeNacional
    {
        /// <summary>
        /// Built once in the constructor and shared by every generator, so all output files get the
        /// same encoding and layout.
        /// </summary>
        XmlWriterSettings oSettings;
        UTF8Encoding encode;

        /// <summary>
        /// Folder prefix joined to the file names with plain concatenation. No separator is
        /// inserted, so it needs its trailing backslash or slash, e.g. "C:\nfse\" +
        /// "12345678000199" + "000042" + "-env-loterps.xml".
        /// </summary>
        string myPath = "";

        //DPS
        string myCnpj = "";
        string myInscricaoMunicipal = "";
        /// <summary>
        /// Written as tpAmb in the DPS and in the cancel event. The default is 1.
        /// </summary>
        int myAmbiente = 1;
        string myVersaoAplicativo = "20220719";
        /// <summary>
        /// Five-character series; GerarIdDPS left-pads a shorter value with zeros.
        /// </summary>
        string mySerie = "00010";
        /// <summary>
        /// Drives the file names (six digits, e.g. 42 gives "000042"), the nDPS element and the
        /// last 15 digits of the generated Id.
        /// </summary>
        int myNumeroDPS = 0;
        /// <summary>
        /// Taken at construction time; only the date part is written, as dCompet.
        /// </summary>
        DateTime myDataCompetencia = DateTime.Now;
        int myTipoEmissao = 1;
        /// <summary>
        /// Written as cLocEmi and used as the leading code of the generated Id. It needs seven
        /// characters for the Id length check to pass.
        /// </summary>
        string myCodigoMunicipio = "";
        //Fim das propriedades para DPS
        clsPrestadorNacional myPrestador = new clsPrestadorNacional();
        /// <summary>
        /// Created empty so the send method can read its members without a null check; the caller
        /// replaces or fills it.
        /// </summary>
        clsTomadorNacional myTomador = new clsTomadorNacional();
        clsServicoNacional myServico = new clsServicoNacional();
        clsValoresNacional myValores = new clsValoresNacional();
        /// <summary>
        /// Stays null unless assigned, and the send method writes comExt only when it is not null.
        /// </summary>
        clsComercioExteriorNacional myComercioExterior;

        //propriedades IBSCBS
        bool myHabilitarIBSCBS = false;
        /// <summary>
        /// Stays null unless assigned. Its block is written only when HabilitarIBSCBS is true, this
        /// is not null and CodigoIndicadorOperacao is positive.
        /// </summary>
        clsIBSCBSNacional myIBSCBS;
        //fim IBSCBS

        string myChaveNFSe = "";
        /// <summary>
        /// Must be non-blank before Gerar_Xml_EnviarDPS, which throws otherwise. The lookup by DPS
        /// writes it without a check.
        /// </summary>
        string myIdDPS = "";
        /// <summary>
        /// Id used by the NFS-e lookup and PDF requests.
        /// </summary>
        string myIdNFSe = "";

        /// <summary>
        /// Written as cMotivo in the cancel event. The default is 1.
        /// </summary>
        int myCodigoMotivoCancelamento = 1;
        string myDescricaoMotivoCancelamento = "";

        // MARGEM DE SEGURANÇA EM SEGUNDOS (ajuste conforme necessário)
        private const int MARGEM_DHEMI_SEGUNDOS = 60;

        public clsNFSeNacional(string Path)
        {
            // Stored as given, with no check that the folder exists. XmlWriter.Create fails at
            // generation time if it does not.
            myPath = Path;

            oSettings = new XmlWriterSettings();
            // The encoding assigned at the end of the constructor replaces this one, so that later
            // value is the one the files get.
            encode = new UTF8Encoding(false);
            oSettings.Encoding = encode;
            // With empty IndentChars, each element starts on its own line but nothing is indented.
            oSettings.Indent = true;
            oSettings.IndentChars = "";
            oSettings.NewLineOnAttributes = false;
            // The XML declaration is kept, so the WriteStartDocument call in each generator emits
            // it.
            oSettings.OmitXmlDeclaration = false;
            // Encoding.UTF8 writes a byte order mark. This assignment comes last, so it replaces
            // the BOM-less encoding set above.
            oSettings.Encoding = System.Text.Encoding.UTF8;
        }

        /// <summary>
        /// The switch for the IBSCBS block. Even when true, the block also needs IBSCBS set and a
        /// positive CodigoIndicadorOperacao.
        /// </summary>
        public bool HabilitarIBSCBS
        {
            get { return myHabilitarIBSCBS; }
            set { myHabilitarIBSCBS = value; }
        }

        public clsIBSCBSNacional IBSCBS
        {
            get { return myIBSCBS; }
            set { myIBSCBS = value; }
        }

        /// <summary>
        /// The issuer CNPJ of this request, used in every file name, as CNPJAutor in the cancel
        /// event and, zero-padded, in the generated Id. The DPS prest block writes Prestador.Cnpj
        /// instead.
        /// </summary>
        public string Cnpj
        {
            get { return myCnpj; }
            set { myCnpj = value; }
        }

        public string InscricaoMunicipal
        {
            get { return myInscricaoMunicipal; }
            set { myInscricaoMunicipal = value; }
        }

        public int Ambiente
        {
            get { return myAmbiente; }
            set { myAmbiente = value; }
        }

        public string VersaoAplicativo
        {
            get { return myVersaoAplicativo; }
            set { myVersaoAplicativo = value; }
        }

        public string Serie
        {
            get { return mySerie; }
            set { mySerie = value; }
        }

        /// <summary>
        /// Set this before GerarIdDPS and before any generator, because both the Id and the file
        /// names read it.
        /// </summary>
        public int NumeroDPS
        {
            get { return myNumeroDPS; }
            set { myNumeroDPS = value; }
        }

        public DateTime DataCompetencia
        {
            get { return myDataCompetencia; }
            set { myDataCompetencia = value; }
        }

        public int TipoEmissao
        {
            get { return myTipoEmissao; }
            set { myTipoEmissao = value; }
        }

        public string CodigoMunicipio
        {
            get { return myCodigoMunicipio; }
            set { myCodigoMunicipio = value; }
        }

        public clsPrestadorNacional Prestador
        {
            get { return myPrestador; }
            set { myPrestador = value; }
        }

        public clsTomadorNacional Tomador
        {
            get { return myTomador; }
            set { myTomador = value; }
        }

        public clsServicoNacional Servico
        {
            get { return myServico; }
            set { myServico = value; }
        }

        public clsValoresNacional Valores
        {
            get { return myValores; }
            set { myValores = value; }
        }

        public clsComercioExteriorNacional ComercioExterior
        {
            get { return myComercioExterior; }
            set { myComercioExterior = value; }
        }

        public string ChaveNFSe
        {
            get { return myChaveNFSe; }
            set { myChaveNFSe = value; }
        }

        public string IdDPS
        {
            get { return myIdDPS; }
            set { myIdDPS = value; }
        }

        public string IdNFSe
        {
            get { return myIdNFSe; }
            set { myIdNFSe = value; }
        }

        /// <summary>
        /// Written without validation into cMotivo of the cancel event.
        /// </summary>
        public int CodigoMotivoCancelamento
        {
            get { return myCodigoMotivoCancelamento; }
            set { myCodigoMotivoCancelamento = value; }
        }

        public string DescricaoMotivoCancelamento
        {
            get { return myDescricaoMotivoCancelamento; }
            set { myDescricaoMotivoCancelamento = value; }
        }

        /// <summary>
        /// Retorna uma DateTime com margem de segurança, garantindo que nunca fique no futuro
        /// </summary>
        private DateTime DataHora_Com_Margem()
        {
            // Read once, so the date comparison and the returned value refer to the same instant.
            DateTime dtNow = DateTime.Now;
            // Moves the timestamp back by MARGEM_DHEMI_SEGUNDOS (60 s), so a clock slightly ahead
            // of the server still gives a time that is not in the future.
            DateTime dtComMargem = dtNow.AddSeconds(-MARGEM_DHEMI_SEGUNDOS);

            // If the margin crosses midnight, the result is clamped to the start of today so the
            // date part does not change. At 00:00:30 the margin gives 23:59:30 of the previous
            // day, so 00:00:00 today is returned; at 14:05:20 it returns 14:04:20.
            return dtComMargem.Date < dtNow.Date ? dtNow.Date : dtComMargem;
        }

        /// <summary>
        /// Envio de DPS - Nacional: Conforme Documentação: dps_v1.01.xsd
        /// </summary>
        public void Gerar_Xml_EnviarDPS()
        {
            // Formatador usado para todos valores
            var culture = new System.Globalization.CultureInfo("en-US");

            // The file is named from the folder, Cnpj, the six-digit NumeroDPS and a fixed suffix,
            // with no separator. An existing file of the same name is replaced.
            using (XmlWriter writer = XmlWriter.Create(myPath + Cnpj + NumeroDPS.ToString("000000") + "-env-loterps.xml", oSettings))
            {
                // APLICAR MARGEM NO DHEMI
                DateTime dhEmi = DataHora_Com_Margem();

                // Writes the XML declaration, which the shared settings keep.
                writer.WriteStartDocument();
                // Sets the default namespace on the root. Child elements written without a
                // namespace argument stay in it, so none of them repeat the declaration.
                writer.WriteStartElement("DPS", "http://www.sped.fazenda.gov.br/nfse");
                writer.WriteAttributeString("versao", "1.01");
                writer.WriteStartElement("infDPS");

                // Checked after the root elements are already written. The exception leaves the
                // using block, which disposes the writer, so the file may be left partly written.
                if (string.IsNullOrWhiteSpace(IdDPS))
                {
                    throw new Exception("IdDPS não foi definido.");
                }
                writer.WriteAttributeString("Id", IdDPS);
                writer.WriteElementString("tpAmb", Ambiente.ToString());
                // The zzz specifier appends the local UTC offset, e.g. 2024-05-10T14:04:20-03:00.
                writer.WriteElementString("dhEmi", dhEmi.ToString("yyyy-MM-ddTHH:mm:sszzz"));
                writer.WriteElementString("verAplic", VersaoAplicativo);
                writer.WriteElementString("serie", Serie);
                writer.WriteElementString("nDPS", NumeroDPS.ToString());
                writer.WriteElementString("dCompet", DataCompetencia.ToString("yyyy-MM-dd"));
                writer.WriteElementString("tpEmit", TipoEmissao.ToString());
                writer.WriteElementString("cLocEmi", CodigoMunicipio);
                writer.WriteStartElement("prest");
                // Prestador.Cnpj is written here, not this class's Cnpj, so the two can differ.
                writer.WriteElementString("CNPJ", Prestador.Cnpj);
                // Optional contact fields are left out when null or empty, not written as empty
                // elements.
                if (!string.IsNullOrEmpty(Prestador.InscricaoMunicipal))
                {
                    writer.WriteElementString("IM", Prestador.InscricaoMunicipal);
                }
                if (!string.IsNullOrEmpty(Prestador.Telefone))
                {
                    writer.WriteElementString("fone", Prestador.Telefone);
                }
                if (!string.IsNullOrEmpty(Prestador.Email))
                {
                    writer.WriteElementString("email", Prestador.Email);
                }
                writer.WriteStartElement("regTrib");
                // The integer code is written as is; 1 and 3 also change later choices (pAliq,
                // totTrib).
                writer.WriteElementString("opSimpNac", Prestador.OptanteSimplesNacional.ToString());
                // The apportionment regime is written only when opSimpNac is 3 and a positive
                // regime is set.
                if (Prestador.OptanteSimplesNacional == 3 && Prestador.RegimeApuracaoSN > 0)
                {
                    writer.WriteElementString("regApTribSN", Prestador.RegimeApuracaoSN.ToString());
                }
                // Always written, so zero is sent when nothing is set.
                writer.WriteElementString("regEspTrib", Prestador.RegimeEspecialTributacao.ToString());
                writer.WriteEndElement();
                writer.WriteEndElement();
                // The id choice inside toma has exactly one child: NIF or cNaoNIF for a foreign
                // taker, CNPJ or CPF for a local one.
                writer.WriteStartElement("toma");

                // Verificar se é tomador exterior (foreign taker)
                if (Tomador.Eh_Exterior)
                {
                    // Para tomador exterior: usar NIF ou cNaoNIF ao invés de CPF/CNPJ
                    if (!string.IsNullOrWhiteSpace(Tomador.NIF))
                    {
                        // A non-blank NIF wins. Otherwise cNaoNIF is sent with the caller's code,
                        // or "0" when that code is blank.
                        writer.WriteElementString("NIF", Tomador.NIF);
                    }
                    else
                    {
                        // Se não tem NIF, usar codigo de não-NIF
                        writer.WriteElementString("cNaoNIF", string.IsNullOrWhiteSpace(Tomador.CodigoNaoNIF) ? "0" : Tomador.CodigoNaoNIF);
                    }
                }
                else
                {
                    // Tomador no Brasil: usar CPF/CNPJ
                    if (Documentos.Eh_CNPJ_Valido(Tomador.CpfCnpj))
                    {
                        // Only a value that passes the CNPJ check is sent as CNPJ.
                        writer.WriteElementString("CNPJ", Tomador.CpfCnpj);
                    }
                    else
                    {
                        // Anything else goes as CPF, including an empty or malformed value,
                        // without a further check.
                        writer.WriteElementString("CPF", Tomador.CpfCnpj);
                    }
                }

                // Optional contact fields are left out when null or empty, not written as empty
                // elements.
                if (!string.IsNullOrEmpty(Tomador.InscricaoMunicipal))
                {
                    writer.WriteElementString("IM", Tomador.InscricaoMunicipal);
                }
                // Written even when empty, because xNome has no presence check.
                writer.WriteElementString("xNome", Tomador.RazaoSocial);
                // end always has street, number and district. It holds endExt for a foreign taker,
                // and endNac only when the taker's municipality code is set.
                writer.WriteStartElement("end");

                // Endereço do tomador - diferente para nacional vs exterior conforme schema TCEndNac/TCEndExt
                if (Tomador.Eh_Exterior)
                {
                    // Para tomador exterior usar endExt
                    writer.WriteStartElement("endExt");
                    // All four foreign-address fields are written unconditionally, so null values
                    // come out as empty elements.
                    writer.WriteElementString("cPais", Tomador.CodigoPaisISO);
                    writer.WriteElementString("cEndPost", Tomador.CodigoPostalExterior);
                    writer.WriteElementString("xCidade", Tomador.CidadeExterior);
                    writer.WriteElementString("xEstProvReg", Tomador.EstadoProvinciaRegiao);
                    writer.WriteEndElement();
                }
                else
                {
                    // Para tomador nacional usar endNac
                    if (!string.IsNullOrEmpty(Tomador.CodigoMunicipio))
                    {
                        // Omitted as a whole when the municipality code is empty; CEP is optional
                        // inside it.
                        writer.WriteStartElement("endNac");
                        writer.WriteElementString("cMun", Tomador.CodigoMunicipio);
                        if (!string.IsNullOrEmpty(Tomador.Cep))
                        {
                            writer.WriteElementString("CEP", Tomador.Cep);
                        }
                        writer.WriteEndElement();
                    }
                }

                // Campos de endereço (comuns para ambos)
                writer.WriteElementString("xLgr", Tomador.Endereco);
                // Street, number and district are written even when empty; only the complement is
                // optional.
                writer.WriteElementString("nro", Tomador.Numero);
                if (!string.IsNullOrEmpty(Tomador.Complemento))
                {
                    writer.WriteElementString("xCpl", Tomador.Complemento);
                }
                writer.WriteElementString("xBairro", Tomador.Bairro);

                // The end element closes before the optional phone and email, which follow it
                // inside toma.
                writer.WriteEndElement(); // Fecha end

                // Optional contact fields are left out when null or empty, not written as empty
                // elements.
                if (!string.IsNullOrEmpty(Tomador.Telefone))
                {
                    writer.WriteElementString("fone", Tomador.Telefone);
                }
                if (!string.IsNullOrEmpty(Tomador.Email))
                {
                    writer.WriteElementString("email", Tomador.Email);
                }
                // Closes toma.
                writer.WriteEndElement();
                writer.WriteStartElement("serv");
                writer.WriteStartElement("locPrest");
                // Written as is, without a presence check.
                writer.WriteElementString("cLocPrestacao", Servico.CodigoMunicipioPrestacao);
                writer.WriteEndElement();
                writer.WriteStartElement("cServ");
                // cTribNac and xDescServ are always written; the municipal code, NBS and internal
                // code appear only when non-empty.
                writer.WriteElementString("cTribNac", this.Servico.CodigoTributacaoNacional);
                if (!string.IsNullOrEmpty(Servico.CodigoTributacaoMunicipal))
                {
                    writer.WriteElementString("cTribMun", Servico.CodigoTributacaoMunicipal);
                }
                writer.WriteElementString("xDescServ", Servico.Discriminacao);
                if (!string.IsNullOrEmpty(Servico.CodigoNBS))
                {
                    writer.WriteElementString("cNBS", Servico.CodigoNBS);
                }
                if (!string.IsNullOrEmpty(Servico.CodigoInterno))
                {
                    writer.WriteElementString("cIntContrib", Servico.CodigoInterno);
                }
                writer.WriteEndElement();
                // comExt is written only for a non-null ComercioExterior and sits inside serv
                // after cServ.
                if (ComercioExterior != null)
                {
                    writer.WriteStartElement("comExt");
                    writer.WriteElementString("mdPrestacao", ComercioExterior.ModoPrestacao);
                    writer.WriteElementString("vincPrest", ComercioExterior.VinculoPrestacao);
                    writer.WriteElementString("tpMoeda", ComercioExterior.TipoMoeda);
                    // Formatted with en-US and two decimals, so the separator is a point: 1234.5
                    // becomes "1234.50".
                    writer.WriteElementString("vServMoeda", ComercioExterior.ValorServicoMoeda.ToString("F2", culture));
                    writer.WriteElementString("mecAFComexP", ComercioExterior.MecanismoApoioPrestador);
                    writer.WriteElementString("mecAFComexT", ComercioExterior.MecanismoApoioTomador);
                    writer.WriteElementString("movTempBens", ComercioExterior.MovimentacaoTemporariaBens);
                    // The import and export registration numbers are optional and skipped when
                    // blank; mdic is always written.
                    if (!string.IsNullOrWhiteSpace(ComercioExterior.NumeroDI))
                    {
                        writer.WriteElementString("nDI", ComercioExterior.NumeroDI);
                    }
                    if (!string.IsNullOrWhiteSpace(ComercioExterior.NumeroRE))
                    {
                        writer.WriteElementString("nRE", ComercioExterior.NumeroRE);
                    }
                    writer.WriteElementString("mdic", ComercioExterior.EnviarMDIC);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement(); // Fecha serv
                // The values group is built in a fixed order: optional discounts, service value,
                // then the trib group.
                writer.WriteStartElement("valores");
                // vDesc is written only when at least one discount is positive, and then only the
                // positive ones.
                if (Valores.DescontoIncondicionado > 0 || Valores.DescontoCondicionado > 0)
                {
                    writer.WriteStartElement("vDesc");
                    if (Valores.DescontoIncondicionado > 0)
                    {
                        writer.WriteElementString("vDescIncond", Valores.DescontoIncondicionado.ToString("F2", culture));
                    }
                    if (Valores.DescontoCondicionado > 0)
                    {
                        writer.WriteElementString("vDescCond", Valores.DescontoCondicionado.ToString("F2", culture));
                    }
                    writer.WriteEndElement();
                }
                writer.WriteStartElement("vServPrest");
                // Always written, even when the service value is zero.
                writer.WriteElementString("vServ", Valores.ValorServicos.ToString("F2", culture));
                writer.WriteEndElement();
                writer.WriteStartElement("trib");
                writer.WriteStartElement("tribMun");
                // The ISSQN taxation code also decides which of the next two optional elements can
                // appear.
                writer.WriteElementString("tribISSQN", Valores.TributacaoISSQN.ToString());
                // The result country is written only for code 3 with a non-empty country.
                if (Valores.TributacaoISSQN == 3 && !string.IsNullOrEmpty(Servico.CodigoPaisResultado))
                {
                    writer.WriteElementString("cPaisResult", Servico.CodigoPaisResultado);
                }
                // The immunity type is written only for code 2 with a positive type.
                if (Valores.TributacaoISSQN == 2 && Valores.TipoImunidade > 0)
                {
                    writer.WriteElementString("tpImunidade", Valores.TipoImunidade.ToString());
                }
                // The suspension group needs both the flag and a non-empty process number; either
                // one alone is not enough.
                if (Valores.TemExigibilidadeSuspensa && !string.IsNullOrEmpty(Valores.NumeroProcesso))
                {
                    writer.WriteStartElement("exigSusp");
                    writer.WriteElementString("tpSusp", Valores.TipoSuspensao.ToString());
                    writer.WriteElementString("nProcesso", Valores.NumeroProcesso);
                    writer.WriteEndElement();
                }
                // The benefit number opens BM. Inside it a positive value reduction wins over a
                // percentage, so at most one of the two is written.
                if (!string.IsNullOrEmpty(Valores.NumeroBeneficioMunicipal))
                {
                    writer.WriteStartElement("BM");
                    writer.WriteElementString("nBM", Valores.NumeroBeneficioMunicipal);
                    if (Valores.ValorReducaoBCBM > 0)
                    {
                        writer.WriteElementString("vRedBCBM", Valores.ValorReducaoBCBM.ToString("F2", culture));
                    }
                    else if (Valores.PercentualReducaoBCBM > 0)
                    {
                        writer.WriteElementString("pRedBCBM", Valores.PercentualReducaoBCBM.ToString("F2", culture));
                    }
                    writer.WriteEndElement();
                }
                // Always written.
                writer.WriteElementString("tpRetISSQN", Valores.TipoRetencaoISSQN.ToString());
                // The rate is left out when it is zero or when opSimpNac is 1.
                if (Valores.Aliquota > 0 && Prestador.OptanteSimplesNacional != 1)
                {
                    writer.WriteElementString("pAliq", Valores.Aliquota.ToString("F2", culture));
                }
                writer.WriteEndElement();
                // tribFed is written only if a CP, IRRF or CSLL withholding is positive or
                // PIS/COFINS is flagged. Inside it, every amount appears only when positive.
                if ((Valores.ValorRetencaoCP > decimal.Zero) || (Valores.ValorRetencaoIRRF > decimal.Zero) || (Valores.ValorRetencaoCSLL > decimal.Zero) || Valores.TemPisCofins)
                {
                    writer.WriteStartElement("tribFed");
                    if (Valores.TemPisCofins)
                    {
                        writer.WriteStartElement("piscofins");
                        // Padded to two digits, e.g. 1 becomes "01".
                        writer.WriteElementString("CST", Valores.CST_PisCofins.ToString("00"));
                        if (Valores.BaseCalculoPisCofins > decimal.Zero)
                        {
                            writer.WriteElementString("vBCPisCofins", Valores.BaseCalculoPisCofins.ToString("F2", culture));
                        }
                        if (Valores.AliquotaPis > decimal.Zero)
                        {
                            writer.WriteElementString("pAliqPis", Valores.AliquotaPis.ToString("F2", culture));
                        }
                        if (Valores.AliquotaCofins > decimal.Zero)
                        {
                            writer.WriteElementString("pAliqCofins", Valores.AliquotaCofins.ToString("F2", culture));
                        }
                        if (Valores.ValorPis > decimal.Zero)
                        {
                            writer.WriteElementString("vPis", Valores.ValorPis.ToString("F2", culture));
                        }
                        if (Valores.ValorCofins > decimal.Zero)
                        {
                            writer.WriteElementString("vCofins", Valores.ValorCofins.ToString("F2", culture));
                        }
                        // Written only when the PIS/COFINS retention type is positive.
                        if (Valores.TipoRetencaoPisCofins > 0)
                        {
                            writer.WriteElementString("tpRetPisCofins", Valores.TipoRetencaoPisCofins.ToString());
                        }
                        writer.WriteEndElement();
                    }
                    if (Valores.ValorRetencaoCP > decimal.Zero)
                    {
                        writer.WriteElementString("vRetCP", Valores.ValorRetencaoCP.ToString("F2", culture));
                    }
                    if (Valores.ValorRetencaoIRRF > decimal.Zero)
                    {
                        writer.WriteElementString("vRetIRRF", Valores.ValorRetencaoIRRF.ToString("F2", culture));
                    }
                    if (Valores.ValorRetencaoCSLL > decimal.Zero)
                    {
                        writer.WriteElementString("vRetCSLL", Valores.ValorRetencaoCSLL.ToString("F2", culture));
                    }
                    writer.WriteEndElement();
                }
                // True when any of the three tax totals is positive.
                bool temTributos = Valores.TotalTributosFederais > decimal.Zero ||
                  Valores.TotalTributosEstaduais > decimal.Zero || Valores.TotalTributosMunicipais > decimal.Zero;
                // True only for opSimpNac 3 with a positive Simples Nacional percentage.
                bool temSN = Prestador.OptanteSimplesNacional == 3 && Valores.PercentualSimplesNacional > decimal.Zero;
                // totTrib always gets exactly one child, picked in this order: amounts, Simples
                // Nacional percentage, zero percentages for opSimpNac 1, else indTotTrib "0". For
                // example, InformarTotalTributos true with only municipal tax 10 writes vTotTrib
                // with "0.00", "0.00", "10.00".
                writer.WriteStartElement("totTrib");
                // The non-short-circuit & on two bools gives the same result as && here; both
                // sides are plain values already computed.
                if (Valores.InformarTotalTributos & temTributos)
                {
                    writer.WriteStartElement("vTotTrib");
                    writer.WriteElementString("vTotTribFed", Valores.TotalTributosFederais.ToString("F2", culture));
                    writer.WriteElementString("vTotTribEst", Valores.TotalTributosEstaduais.ToString("F2", culture));
                    writer.WriteElementString("vTotTribMun", Valores.TotalTributosMunicipais.ToString("F2", culture));
                    writer.WriteEndElement();
                }
                else if (Valores.InformarTotalTributos & temSN)
                {
                    writer.WriteElementString("pTotTribSN", Valores.PercentualSimplesNacional.ToString("F2", culture));
                }
                else if (Prestador.OptanteSimplesNacional == 1)
                {
                    // Fixed zero percentages, written as literal strings.
                    writer.WriteStartElement("pTotTrib");
                    writer.WriteElementString("pTotTribFed", "0.00");
                    writer.WriteElementString("pTotTribEst", "0.00");
                    writer.WriteElementString("pTotTribMun", "0.00");
                    writer.WriteEndElement();
                }
                else
                {
                    // The fallback when no branch above applies, including when
                    // InformarTotalTributos is false for a provider not on opSimpNac 1.
                    writer.WriteElementString("indTotTrib", "0");
                }
                // The three closes end totTrib, then trib, then valores; the comments on the next
                // two name them.
                writer.WriteEndElement();
                writer.WriteEndElement(); // Fecha trib
                writer.WriteEndElement(); // Fecha valores

                // ADIÇÃO IBSCBS - APENAS SE HABILITADO E PREENCHIDO
                if (HabilitarIBSCBS && IBSCBS != null && IBSCBS.CodigoIndicadorOperacao > 0)
                {
                    // The IBS/CBS block comes after valores and before infDPS closes.
                    writer.WriteStartElement("IBSCBS");
                    // Always written once the block is opened.
                    writer.WriteElementString("finNFSe", IBSCBS.FinNFSe.ToString());

                    if (IBSCBS.IndFinal > 0)
                        writer.WriteElementString("indFinal", IBSCBS.IndFinal.ToString());

                    // Zero-padded to six digits, e.g. 123 becomes "000123".
                    writer.WriteElementString("cIndOp", IBSCBS.CodigoIndicadorOperacao.ToString("000000"));

                    if (IBSCBS.TipoOperacao > 0)
                        writer.WriteElementString("tpOper", IBSCBS.TipoOperacao.ToString());

                    // Suporte para múltiplas NFS-e referenciadas
                    if (IBSCBS.NFSeReferenciadas != null && IBSCBS.NFSeReferenciadas.Count > 0)
                    {
                        // One refNFSe is written per list entry, in list order; a null or empty
                        // list leaves out gRefNFSe.
                        writer.WriteStartElement("gRefNFSe");
                        foreach (string nfseRef in IBSCBS.NFSeReferenciadas)
                        {
                            writer.WriteElementString("refNFSe", nfseRef);
                        }
                        writer.WriteEndElement(); // gRefNFSe
                    }

                    if (IBSCBS.TipoEnteGov > 0)
                        writer.WriteElementString("tpEnteGov", IBSCBS.TipoEnteGov.ToString());

                    // Always written once the block is opened.
                    writer.WriteElementString("indDest", IBSCBS.IndicadorDestinatario.ToString());

                    // valores (obrigatório dentro de IBSCBS)
                    // NÃO ALTERAR A ORDEM PARA NÃO DAR ERRO DE SCHEMAS
                    writer.WriteStartElement("valores");

                    // trib
                    writer.WriteStartElement("trib");
                    writer.WriteStartElement("gIBSCBS");
                    // Fixed widths: CST gets three digits and cClassTrib six, e.g. 1 gives "001"
                    // and "000001".
                    writer.WriteElementString("CST", IBSCBS.CST_IBSCBS.ToString("000"));
                    writer.WriteElementString("cClassTrib", IBSCBS.CodigoClassTrib.ToString("000000"));

                    // The presumed-credit code is written only when positive, padded to two
                    // digits.
                    if (IBSCBS.CodigoCreditoPres > 0)
                        writer.WriteElementString("cCredPres", IBSCBS.CodigoCreditoPres.ToString("00"));

                    // gTribRegular apenas se houver CST Reg ativo
                    if (IBSCBS.CST_Reg > 0 && IBSCBS.CodigoClassTribReg > 0)
                    {
                        // Needs both a positive regular CST and a positive regular class code.
                        writer.WriteStartElement("gTribRegular");
                        writer.WriteElementString("CSTReg", IBSCBS.CST_Reg.ToString("000"));
                        writer.WriteElementString("cClassTribReg", IBSCBS.CodigoClassTribReg.ToString("000000"));
                        writer.WriteEndElement(); // gTribRegular
                    }

                    // gDif (apenas se tiver algum percentual diferenciado)
                    if (IBSCBS.PercentualDifUF > 0 || IBSCBS.PercentualDifMun > 0 || IBSCBS.PercentualDifCBS > 0)
                    {
                        // When any one percentage is positive all three are written, so the others
                        // come out as "0.00".
                        writer.WriteStartElement("gDif");
                        writer.WriteElementString("pDifUF", IBSCBS.PercentualDifUF.ToString("F2", culture));
                        writer.WriteElementString("pDifMun", IBSCBS.PercentualDifMun.ToString("F2", culture));
                        writer.WriteElementString("pDifCBS", IBSCBS.PercentualDifCBS.ToString("F2", culture));
                        writer.WriteEndElement(); // gDif
                    }

                    writer.WriteEndElement(); // gIBSCBS

                    writer.WriteEndElement(); // trib
                    writer.WriteEndElement(); // valores (dentro de IBSCBS)

                    writer.WriteEndElement(); // IBSCBS (tag-mãe)
                }

                writer.WriteEndElement(); // Fecha infDPS
                writer.WriteEndElement(); // Fecha DPS
                // Flush and Close end the file before the using block disposes the writer.
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Consultar NFSe por DPS - Nacional
        /// </summary>
        public void Gerar_Xml_ConsultarNFSePorDPS()
        {
            // This and the three requests below use an underscore between Cnpj and the number,
            // unlike the send file.
            using (XmlWriter writer = XmlWriter.Create(myPath + Cnpj + "_" + NumeroDPS.ToString("000000") + "-ped-sitnfserps.xml", oSettings))
            {
                writer.WriteStartDocument();
                // Same DPS root and namespace as the send, but it carries only infDPS with its Id
                // attribute.
                writer.WriteStartElement("DPS", "http://www.sped.fazenda.gov.br/nfse");
                writer.WriteAttributeString("versao", "1.01");
                writer.WriteStartElement("infDPS");
                // Written without a blank check, so an unset IdDPS produces an empty Id attribute.
                writer.WriteAttributeString("Id", IdDPS);
                writer.WriteEndElement(); // Fecha infDPS
                writer.WriteEndElement(); // Fecha DPS
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Consultar NFSe - Nacional
        /// </summary>
        public void Gerar_Xml_ConsultarNFSe()
        {
            // Root NFSe with only infNFSe and its Id.
            using (XmlWriter writer = XmlWriter.Create(myPath + Cnpj + "_" + NumeroDPS.ToString("000000") + "-ped-sitnfse.xml", oSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("NFSe", "http://www.sped.fazenda.gov.br/nfse");
                writer.WriteAttributeString("versao", "1.01");
                writer.WriteStartElement("infNFSe");
                // Written without a blank check, so an unset IdNFSe produces an empty Id
                // attribute.
                writer.WriteAttributeString("Id", IdNFSe);
                writer.WriteEndElement(); // Fecha infNFSe
                writer.WriteEndElement(); // Fecha NFSe
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Consultar Pdf NFSe - Nacional
        /// </summary>
        public void Gerar_Xml_ConsultarPdfNFSe()
        {
            // Same body as the NFS-e lookup; only the file suffix differs.
            using (XmlWriter writer = XmlWriter.Create(myPath + Cnpj + "_" + NumeroDPS.ToString("000000") + "-ped-nfsepdf.xml", oSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("NFSe", "http://www.sped.fazenda.gov.br/nfse");
                writer.WriteAttributeString("versao", "1.01");
                writer.WriteStartElement("infNFSe");
                writer.WriteAttributeString("Id", IdNFSe);
                writer.WriteEndElement(); // Fecha infNFSe
                writer.WriteEndElement(); // Fecha NFSe
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Cancelar NFSe - Nacional: Conforme Documentação: pedRegEvento_v1.01.xsd
        /// </summary>
        public void Gerar_Xml_CancelarNFSe()
        {
            // The cancel file name still uses NumeroDPS, so set it to tell cancel files apart.
            using (XmlWriter writer = XmlWriter.Create(myPath + Cnpj + "_" + NumeroDPS.ToString("000000") + "-ped-cannfse.xml", oSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("pedRegEvento", "http://www.sped.fazenda.gov.br/nfse");
                writer.WriteAttributeString("versao", "1.01");
                // Passing the same namespace as the root leaves it in place without a second
                // declaration.
                writer.WriteStartElement("infPedReg", "http://www.sped.fazenda.gov.br/nfse");
                // The event Id joins "PRE", the note key and the event code 101101, which also
                // names the e101101 element below.
                string id = "PRE" + ChaveNFSe + "101101";
                writer.WriteAttributeString("Id", id);
                writer.WriteElementString("tpAmb", Ambiente.ToString());
                writer.WriteElementString("verAplic", VersaoAplicativo);
                // Uses the same margin rule as dhEmi, so the event time is also at least 60
                // seconds in the past unless clamped at midnight.
                writer.WriteElementString("dhEvento", DataHora_Com_Margem().ToString("yyyy-MM-ddTHH:mm:sszzz"));
                // The class Cnpj is the event author here, not Prestador.Cnpj.
                writer.WriteElementString("CNPJAutor", Cnpj);
                writer.WriteElementString("chNFSe", ChaveNFSe);
                writer.WriteStartElement("e101101");
                // Fixed text; only the reason code and its description come from the properties.
                writer.WriteElementString("xDesc", "Cancelamento de NFS-e");
                writer.WriteElementString("cMotivo", CodigoMotivoCancelamento.ToString());
                writer.WriteElementString("xMotivo", DescricaoMotivoCancelamento);
                writer.WriteEndElement(); // Fecha e101101
                writer.WriteEndElement(); // Fecha infPedReg
                writer.WriteEndElement(); // Fecha pedRegEvento
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Returns the Id without storing it, so the caller must assign the result to IdDPS before
        /// the send method.
        /// </summary>
        public string GerarIdDPS()
        {
            // GERAÇÃO DO Id da DPS no padrão chDPS (45 caracteres)
            string prefixo = "DPS";
            // The municipality code is inserted as given, with no padding. Any length other than
            // seven throws at the length check.
            string cUF = CodigoMunicipio; // código IBGE do município (7 posições)
            DateTime dataAtual = DateTime.Now;
            string AAMMDDhhmm = dataAtual.ToString("yyMMddHHmm"); // 10 posições
            // PadLeft only pads, so a CNPJ longer than 14 characters is not cut and fails the
            // length check.
            string CNPJ = Cnpj.PadLeft(14, '0'); // 14 posições
            // The fixed "2" sits between the municipality code and the CNPJ.
            string tpInsc = "2";
            string serie = Serie.PadLeft(5, '0'); // 5 posições
            // Zero-padded to 15 digits, e.g. 42 becomes 000000000000042.
            string nDPS = NumeroDPS.ToString().PadLeft(15, '0'); // 15 posições

            // Concatena tudo em uma única string
            string idGerado = prefixo + cUF + tpInsc + CNPJ + serie + nDPS;


            // Validação de tamanho
            if (idGerado.Length != 45)
            {
                // The error message lists each part with its value so the part with the wrong
                // length can be found. Length: 3 prefix + 7 municipality + 1 type + 14 CNPJ + 5
                // series + 15 number = 45.
                string msgErro = $"ERRO: ID do DPS com tamanho incorreto!\n" +
                        $"Esperado: 60 caracteres\n" +
                        $"Gerado: {idGerado.Length} caracteres\n" +
                        $"ID: {idGerado}\n\n" +
                        $"Detalhamento:\n" +
                        $"Prefixo (3): {prefixo}\n" +
                        $"UF (2): {cUF}\n" +
                        $"dhEmi (10): {AAMMDDhhmm}\n" +
                        $"CNPJ (14): {CNPJ}\n" +
                        $"Série (5): {serie}\n" +
                        $"NumeroDPS (15): {nDPS}\n" +
                        $"TipoEmis (1): {tpInsc}\n";

                // Throws a plain Exception, so nothing is returned and IdDPS keeps its earlier
                // value.
                throw new Exception(msgErro);
            }

            // Gera ID final
            return idGerado;
        }


    }
}
