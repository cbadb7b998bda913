// The typed tables and rows of this NF-e DataSet (the part of the generated DataSet that the tree lacks), written from
// the tables and relations the DataSet declares and the columns the callers read and write. Data columns are text, as in the layout.
namespace pl_006s {
    using System;
    using System.Data;

    public partial class NewDataSet {
        private enviNFeDataTable tableenviNFe;
        private NFeDataTable tableNFe;
        private infNFeDataTable tableinfNFe;
        private ideDataTable tableide;
        private NFrefDataTable tableNFref;
        private refNFDataTable tablerefNF;
        private refNFPDataTable tablerefNFP;
        private refECFDataTable tablerefECF;
        private emitDataTable tableemit;
        private enderEmitDataTable tableenderEmit;
        private avulsaDataTable tableavulsa;
        private destDataTable tabledest;
        private enderDestDataTable tableenderDest;
        private retiradaDataTable tableretirada;
        private entregaDataTable tableentrega;
        private detDataTable tabledet;
        private prodDataTable tableprod;
        private DIDataTable tableDI;
        private adiDataTable tableadi;
        private veicProdDataTable tableveicProd;
        private medDataTable tablemed;
        private armaDataTable tablearma;
        private combDataTable tablecomb;
        private CIDEDataTable tableCIDE;
        private impostoDataTable tableimposto;
        private ICMSDataTable tableICMS;
        private ICMS00DataTable tableICMS00;
        private ICMS10DataTable tableICMS10;
        private ICMS20DataTable tableICMS20;
        private ICMS30DataTable tableICMS30;
        private ICMS40DataTable tableICMS40;
        private ICMS51DataTable tableICMS51;
        private ICMS60DataTable tableICMS60;
        private ICMS70DataTable tableICMS70;
        private ICMS90DataTable tableICMS90;
        private ICMSPartDataTable tableICMSPart;
        private ICMSSTDataTable tableICMSST;
        private ICMSSN101DataTable tableICMSSN101;
        private ICMSSN102DataTable tableICMSSN102;
        private ICMSSN201DataTable tableICMSSN201;
        private ICMSSN202DataTable tableICMSSN202;
        private ICMSSN500DataTable tableICMSSN500;
        private ICMSSN900DataTable tableICMSSN900;
        private IPIDataTable tableIPI;
        private IPITribDataTable tableIPITrib;
        private IPINTDataTable tableIPINT;
        private IIDataTable tableII;
        private ISSQNDataTable tableISSQN;
        private PISDataTable tablePIS;
        private PISAliqDataTable tablePISAliq;
        private PISQtdeDataTable tablePISQtde;
        private PISNTDataTable tablePISNT;
        private PISOutrDataTable tablePISOutr;
        private PISSTDataTable tablePISST;
        private COFINSDataTable tableCOFINS;
        private COFINSAliqDataTable tableCOFINSAliq;
        private COFINSQtdeDataTable tableCOFINSQtde;
        private COFINSNTDataTable tableCOFINSNT;
        private COFINSOutrDataTable tableCOFINSOutr;
        private COFINSSTDataTable tableCOFINSST;
        private totalDataTable tabletotal;
        private ICMSTotDataTable tableICMSTot;
        private ISSQNtotDataTable tableISSQNtot;
        private retTribDataTable tableretTrib;
        private transpDataTable tabletransp;
        private transportaDataTable tabletransporta;
        private retTranspDataTable tableretTransp;
        private veicTranspDataTable tableveicTransp;
        private reboqueDataTable tablereboque;
        private volDataTable tablevol;
        private lacresDataTable tablelacres;
        private cobrDataTable tablecobr;
        private fatDataTable tablefat;
        private dupDataTable tabledup;
        private infAdicDataTable tableinfAdic;
        private obsContDataTable tableobsCont;
        private obsFiscoDataTable tableobsFisco;
        private procRefDataTable tableprocRef;
        private exportaDataTable tableexporta;
        private compraDataTable tablecompra;
        private canaDataTable tablecana;
        private forDiaDataTable tableforDia;
        private deducDataTable tablededuc;
        private SignatureDataTable tableSignature;
        private SignedInfoDataTable tableSignedInfo;
        private CanonicalizationMethodDataTable tableCanonicalizationMethod;
        private SignatureMethodDataTable tableSignatureMethod;
        private ReferenceDataTable tableReference;
        private TransformsDataTable tableTransforms;
        private TransformDataTable tableTransform;
        private DigestMethodDataTable tableDigestMethod;
        private SignatureValueDataTable tableSignatureValue;
        private KeyInfoDataTable tableKeyInfo;
        private X509DataDataTable tableX509Data;
        private DataRelation relationenviNFe_NFe;
        private DataRelation relationNFe_infNFe;
        private DataRelation relationinfNFe_ide;
        private DataRelation relationide_NFref;
        private DataRelation relationNFref_refNF;
        private DataRelation relationNFref_refNFP;
        private DataRelation relationNFref_refECF;
        private DataRelation relationinfNFe_emit;
        private DataRelation relationemit_enderEmit;
        private DataRelation relationinfNFe_avulsa;
        private DataRelation relationinfNFe_dest;
        private DataRelation relationdest_enderDest;
        private DataRelation relationinfNFe_retirada;
        private DataRelation relationinfNFe_entrega;
        private DataRelation relationinfNFe_det;
        private DataRelation relationdet_prod;
        private DataRelation relationprod_DI;
        private DataRelation relationDI_adi;
        private DataRelation relationprod_veicProd;
        private DataRelation relationprod_med;
        private DataRelation relationprod_arma;
        private DataRelation relationprod_comb;
        private DataRelation relationcomb_CIDE;
        private DataRelation relationdet_imposto;
        private DataRelation relationimposto_ICMS;
        private DataRelation relationICMS_ICMS00;
        private DataRelation relationICMS_ICMS10;
        private DataRelation relationICMS_ICMS20;
        private DataRelation relationICMS_ICMS30;
        private DataRelation relationICMS_ICMS40;
        private DataRelation relationICMS_ICMS51;
        private DataRelation relationICMS_ICMS60;
        private DataRelation relationICMS_ICMS70;
        private DataRelation relationICMS_ICMS90;
        private DataRelation relationICMS_ICMSPart;
        private DataRelation relationICMS_ICMSST;
        private DataRelation relationICMS_ICMSSN101;
        private DataRelation relationICMS_ICMSSN102;
        private DataRelation relationICMS_ICMSSN201;
        private DataRelation relationICMS_ICMSSN202;
        private DataRelation relationICMS_ICMSSN500;
        private DataRelation relationICMS_ICMSSN900;
        private DataRelation relationimposto_IPI;
        private DataRelation relationIPI_IPITrib;
        private DataRelation relationIPI_IPINT;
        private DataRelation relationimposto_II;
        private DataRelation relationimposto_ISSQN;
        private DataRelation relationimposto_PIS;
        private DataRelation relationPIS_PISAliq;
        private DataRelation relationPIS_PISQtde;
        private DataRelation relationPIS_PISNT;
        private DataRelation relationPIS_PISOutr;
        private DataRelation relationimposto_PISST;
        private DataRelation relationimposto_COFINS;
        private DataRelation relationCOFINS_COFINSAliq;
        private DataRelation relationCOFINS_COFINSQtde;
        private DataRelation relationCOFINS_COFINSNT;
        private DataRelation relationCOFINS_COFINSOutr;
        private DataRelation relationimposto_COFINSST;
        private DataRelation relationinfNFe_total;
        private DataRelation relationtotal_ICMSTot;
        private DataRelation relationtotal_ISSQNtot;
        private DataRelation relationtotal_retTrib;
        private DataRelation relationinfNFe_transp;
        private DataRelation relationtransp_transporta;
        private DataRelation relationtransp_retTransp;
        private DataRelation relationtransp_veicTransp;
        private DataRelation relationtransp_reboque;
        private DataRelation relationtransp_vol;
        private DataRelation relationvol_lacres;
        private DataRelation relationinfNFe_cobr;
        private DataRelation relationcobr_fat;
        private DataRelation relationcobr_dup;
        private DataRelation relationinfNFe_infAdic;
        private DataRelation relationinfAdic_obsCont;
        private DataRelation relationinfAdic_obsFisco;
        private DataRelation relationinfAdic_procRef;
        private DataRelation relationinfNFe_exporta;
        private DataRelation relationinfNFe_compra;
        private DataRelation relationinfNFe_cana;
        private DataRelation relationcana_forDia;
        private DataRelation relationcana_deduc;
        private DataRelation relationNFe_Signature;
        private DataRelation relationSignature_SignedInfo;
        private DataRelation relationSignedInfo_CanonicalizationMethod;
        private DataRelation relationSignedInfo_SignatureMethod;
        private DataRelation relationSignedInfo_Reference;
        private DataRelation relationReference_Transforms;
        private DataRelation relationTransforms_Transform;
        private DataRelation relationReference_DigestMethod;
        private DataRelation relationSignature_SignatureValue;
        private DataRelation relationSignature_KeyInfo;
        private DataRelation relationKeyInfo_X509Data;
        public NewDataSet() { this.BeginInit(); this.InitClass(); this.EndInit(); }
        internal void InitVars() { this.InitVars(true); }
        public enviNFeDataTable enviNFe => this.tableenviNFe;
        public NFeDataTable NFe => this.tableNFe;
        public infNFeDataTable infNFe => this.tableinfNFe;
        public ideDataTable ide => this.tableide;
        public NFrefDataTable NFref => this.tableNFref;
        public refNFDataTable refNF => this.tablerefNF;
        public refNFPDataTable refNFP => this.tablerefNFP;
        public refECFDataTable refECF => this.tablerefECF;
        public emitDataTable emit => this.tableemit;
        public enderEmitDataTable enderEmit => this.tableenderEmit;
        public avulsaDataTable avulsa => this.tableavulsa;
        public destDataTable dest => this.tabledest;
        public enderDestDataTable enderDest => this.tableenderDest;
        public retiradaDataTable retirada => this.tableretirada;
        public entregaDataTable entrega => this.tableentrega;
        public detDataTable det => this.tabledet;
        public prodDataTable prod => this.tableprod;
        public DIDataTable DI => this.tableDI;
        public adiDataTable adi => this.tableadi;
        public veicProdDataTable veicProd => this.tableveicProd;
        public medDataTable med => this.tablemed;
        public armaDataTable arma => this.tablearma;
        public combDataTable comb => this.tablecomb;
        public CIDEDataTable CIDE => this.tableCIDE;
        public impostoDataTable imposto => this.tableimposto;
        public ICMSDataTable ICMS => this.tableICMS;
        public ICMS00DataTable ICMS00 => this.tableICMS00;
        public ICMS10DataTable ICMS10 => this.tableICMS10;
        public ICMS20DataTable ICMS20 => this.tableICMS20;
        public ICMS30DataTable ICMS30 => this.tableICMS30;
        public ICMS40DataTable ICMS40 => this.tableICMS40;
        public ICMS51DataTable ICMS51 => this.tableICMS51;
        public ICMS60DataTable ICMS60 => this.tableICMS60;
        public ICMS70DataTable ICMS70 => this.tableICMS70;
        public ICMS90DataTable ICMS90 => this.tableICMS90;
        public ICMSPartDataTable ICMSPart => this.tableICMSPart;
        public ICMSSTDataTable ICMSST => this.tableICMSST;
        public ICMSSN101DataTable ICMSSN101 => this.tableICMSSN101;
        public ICMSSN102DataTable ICMSSN102 => this.tableICMSSN102;
        public ICMSSN201DataTable ICMSSN201 => this.tableICMSSN201;
        public ICMSSN202DataTable ICMSSN202 => this.tableICMSSN202;
        public ICMSSN500DataTable ICMSSN500 => this.tableICMSSN500;
        public ICMSSN900DataTable ICMSSN900 => this.tableICMSSN900;
        public IPIDataTable IPI => this.tableIPI;
        public IPITribDataTable IPITrib => this.tableIPITrib;
        public IPINTDataTable IPINT => this.tableIPINT;
        public IIDataTable II => this.tableII;
        public ISSQNDataTable ISSQN => this.tableISSQN;
        public PISDataTable PIS => this.tablePIS;
        public PISAliqDataTable PISAliq => this.tablePISAliq;
        public PISQtdeDataTable PISQtde => this.tablePISQtde;
        public PISNTDataTable PISNT => this.tablePISNT;
        public PISOutrDataTable PISOutr => this.tablePISOutr;
        public PISSTDataTable PISST => this.tablePISST;
        public COFINSDataTable COFINS => this.tableCOFINS;
        public COFINSAliqDataTable COFINSAliq => this.tableCOFINSAliq;
        public COFINSQtdeDataTable COFINSQtde => this.tableCOFINSQtde;
        public COFINSNTDataTable COFINSNT => this.tableCOFINSNT;
        public COFINSOutrDataTable COFINSOutr => this.tableCOFINSOutr;
        public COFINSSTDataTable COFINSST => this.tableCOFINSST;
        public totalDataTable total => this.tabletotal;
        public ICMSTotDataTable ICMSTot => this.tableICMSTot;
        public ISSQNtotDataTable ISSQNtot => this.tableISSQNtot;
        public retTribDataTable retTrib => this.tableretTrib;
        public transpDataTable transp => this.tabletransp;
        public transportaDataTable transporta => this.tabletransporta;
        public retTranspDataTable retTransp => this.tableretTransp;
        public veicTranspDataTable veicTransp => this.tableveicTransp;
        public reboqueDataTable reboque => this.tablereboque;
        public volDataTable vol => this.tablevol;
        public lacresDataTable lacres => this.tablelacres;
        public cobrDataTable cobr => this.tablecobr;
        public fatDataTable fat => this.tablefat;
        public dupDataTable dup => this.tabledup;
        public infAdicDataTable infAdic => this.tableinfAdic;
        public obsContDataTable obsCont => this.tableobsCont;
        public obsFiscoDataTable obsFisco => this.tableobsFisco;
        public procRefDataTable procRef => this.tableprocRef;
        public exportaDataTable exporta => this.tableexporta;
        public compraDataTable compra => this.tablecompra;
        public canaDataTable cana => this.tablecana;
        public forDiaDataTable forDia => this.tableforDia;
        public deducDataTable deduc => this.tablededuc;
        public SignatureDataTable Signature => this.tableSignature;
        public SignedInfoDataTable SignedInfo => this.tableSignedInfo;
        public CanonicalizationMethodDataTable CanonicalizationMethod => this.tableCanonicalizationMethod;
        public SignatureMethodDataTable SignatureMethod => this.tableSignatureMethod;
        public ReferenceDataTable Reference => this.tableReference;
        public TransformsDataTable Transforms => this.tableTransforms;
        public TransformDataTable Transform => this.tableTransform;
        public DigestMethodDataTable DigestMethod => this.tableDigestMethod;
        public SignatureValueDataTable SignatureValue => this.tableSignatureValue;
        public KeyInfoDataTable KeyInfo => this.tableKeyInfo;
        public X509DataDataTable X509Data => this.tableX509Data;
        internal void InitVars(bool initTable) {
            this.tableenviNFe = (enviNFeDataTable)base.Tables["enviNFe"];
            if (initTable && this.tableenviNFe != null) this.tableenviNFe.InitVars();
            this.tableNFe = (NFeDataTable)base.Tables["NFe"];
            if (initTable && this.tableNFe != null) this.tableNFe.InitVars();
            this.tableinfNFe = (infNFeDataTable)base.Tables["infNFe"];
            if (initTable && this.tableinfNFe != null) this.tableinfNFe.InitVars();
            this.tableide = (ideDataTable)base.Tables["ide"];
            if (initTable && this.tableide != null) this.tableide.InitVars();
            this.tableNFref = (NFrefDataTable)base.Tables["NFref"];
            if (initTable && this.tableNFref != null) this.tableNFref.InitVars();
            this.tablerefNF = (refNFDataTable)base.Tables["refNF"];
            if (initTable && this.tablerefNF != null) this.tablerefNF.InitVars();
            this.tablerefNFP = (refNFPDataTable)base.Tables["refNFP"];
            if (initTable && this.tablerefNFP != null) this.tablerefNFP.InitVars();
            this.tablerefECF = (refECFDataTable)base.Tables["refECF"];
            if (initTable && this.tablerefECF != null) this.tablerefECF.InitVars();
            this.tableemit = (emitDataTable)base.Tables["emit"];
            if (initTable && this.tableemit != null) this.tableemit.InitVars();
            this.tableenderEmit = (enderEmitDataTable)base.Tables["enderEmit"];
            if (initTable && this.tableenderEmit != null) this.tableenderEmit.InitVars();
            this.tableavulsa = (avulsaDataTable)base.Tables["avulsa"];
            if (initTable && this.tableavulsa != null) this.tableavulsa.InitVars();
            this.tabledest = (destDataTable)base.Tables["dest"];
            if (initTable && this.tabledest != null) this.tabledest.InitVars();
            this.tableenderDest = (enderDestDataTable)base.Tables["enderDest"];
            if (initTable && this.tableenderDest != null) this.tableenderDest.InitVars();
            this.tableretirada = (retiradaDataTable)base.Tables["retirada"];
            if (initTable && this.tableretirada != null) this.tableretirada.InitVars();
            this.tableentrega = (entregaDataTable)base.Tables["entrega"];
            if (initTable && this.tableentrega != null) this.tableentrega.InitVars();
            this.tabledet = (detDataTable)base.Tables["det"];
            if (initTable && this.tabledet != null) this.tabledet.InitVars();
            this.tableprod = (prodDataTable)base.Tables["prod"];
            if (initTable && this.tableprod != null) this.tableprod.InitVars();
            this.tableDI = (DIDataTable)base.Tables["DI"];
            if (initTable && this.tableDI != null) this.tableDI.InitVars();
            this.tableadi = (adiDataTable)base.Tables["adi"];
            if (initTable && this.tableadi != null) this.tableadi.InitVars();
            this.tableveicProd = (veicProdDataTable)base.Tables["veicProd"];
            if (initTable && this.tableveicProd != null) this.tableveicProd.InitVars();
            this.tablemed = (medDataTable)base.Tables["med"];
            if (initTable && this.tablemed != null) this.tablemed.InitVars();
            this.tablearma = (armaDataTable)base.Tables["arma"];
            if (initTable && this.tablearma != null) this.tablearma.InitVars();
            this.tablecomb = (combDataTable)base.Tables["comb"];
            if (initTable && this.tablecomb != null) this.tablecomb.InitVars();
            this.tableCIDE = (CIDEDataTable)base.Tables["CIDE"];
            if (initTable && this.tableCIDE != null) this.tableCIDE.InitVars();
            this.tableimposto = (impostoDataTable)base.Tables["imposto"];
            if (initTable && this.tableimposto != null) this.tableimposto.InitVars();
            this.tableICMS = (ICMSDataTable)base.Tables["ICMS"];
            if (initTable && this.tableICMS != null) this.tableICMS.InitVars();
            this.tableICMS00 = (ICMS00DataTable)base.Tables["ICMS00"];
            if (initTable && this.tableICMS00 != null) this.tableICMS00.InitVars();
            this.tableICMS10 = (ICMS10DataTable)base.Tables["ICMS10"];
            if (initTable && this.tableICMS10 != null) this.tableICMS10.InitVars();
            this.tableICMS20 = (ICMS20DataTable)base.Tables["ICMS20"];
            if (initTable && this.tableICMS20 != null) this.tableICMS20.InitVars();
            this.tableICMS30 = (ICMS30DataTable)base.Tables["ICMS30"];
            if (initTable && this.tableICMS30 != null) this.tableICMS30.InitVars();
            this.tableICMS40 = (ICMS40DataTable)base.Tables["ICMS40"];
            if (initTable && this.tableICMS40 != null) this.tableICMS40.InitVars();
            this.tableICMS51 = (ICMS51DataTable)base.Tables["ICMS51"];
            if (initTable && this.tableICMS51 != null) this.tableICMS51.InitVars();
            this.tableICMS60 = (ICMS60DataTable)base.Tables["ICMS60"];
            if (initTable && this.tableICMS60 != null) this.tableICMS60.InitVars();
            this.tableICMS70 = (ICMS70DataTable)base.Tables["ICMS70"];
            if (initTable && this.tableICMS70 != null) this.tableICMS70.InitVars();
            this.tableICMS90 = (ICMS90DataTable)base.Tables["ICMS90"];
            if (initTable && this.tableICMS90 != null) this.tableICMS90.InitVars();
            this.tableICMSPart = (ICMSPartDataTable)base.Tables["ICMSPart"];
            if (initTable && this.tableICMSPart != null) this.tableICMSPart.InitVars();
            this.tableICMSST = (ICMSSTDataTable)base.Tables["ICMSST"];
            if (initTable && this.tableICMSST != null) this.tableICMSST.InitVars();
            this.tableICMSSN101 = (ICMSSN101DataTable)base.Tables["ICMSSN101"];
            if (initTable && this.tableICMSSN101 != null) this.tableICMSSN101.InitVars();
            this.tableICMSSN102 = (ICMSSN102DataTable)base.Tables["ICMSSN102"];
            if (initTable && this.tableICMSSN102 != null) this.tableICMSSN102.InitVars();
            this.tableICMSSN201 = (ICMSSN201DataTable)base.Tables["ICMSSN201"];
            if (initTable && this.tableICMSSN201 != null) this.tableICMSSN201.InitVars();
            this.tableICMSSN202 = (ICMSSN202DataTable)base.Tables["ICMSSN202"];
            if (initTable && this.tableICMSSN202 != null) this.tableICMSSN202.InitVars();
            this.tableICMSSN500 = (ICMSSN500DataTable)base.Tables["ICMSSN500"];
            if (initTable && this.tableICMSSN500 != null) this.tableICMSSN500.InitVars();
            this.tableICMSSN900 = (ICMSSN900DataTable)base.Tables["ICMSSN900"];
            if (initTable && this.tableICMSSN900 != null) this.tableICMSSN900.InitVars();
            this.tableIPI = (IPIDataTable)base.Tables["IPI"];
            if (initTable && this.tableIPI != null) this.tableIPI.InitVars();
            this.tableIPITrib = (IPITribDataTable)base.Tables["IPITrib"];
            if (initTable && this.tableIPITrib != null) this.tableIPITrib.InitVars();
            this.tableIPINT = (IPINTDataTable)base.Tables["IPINT"];
            if (initTable && this.tableIPINT != null) this.tableIPINT.InitVars();
            this.tableII = (IIDataTable)base.Tables["II"];
            if (initTable && this.tableII != null) this.tableII.InitVars();
            this.tableISSQN = (ISSQNDataTable)base.Tables["ISSQN"];
            if (initTable && this.tableISSQN != null) this.tableISSQN.InitVars();
            this.tablePIS = (PISDataTable)base.Tables["PIS"];
            if (initTable && this.tablePIS != null) this.tablePIS.InitVars();
            this.tablePISAliq = (PISAliqDataTable)base.Tables["PISAliq"];
            if (initTable && this.tablePISAliq != null) this.tablePISAliq.InitVars();
            this.tablePISQtde = (PISQtdeDataTable)base.Tables["PISQtde"];
            if (initTable && this.tablePISQtde != null) this.tablePISQtde.InitVars();
            this.tablePISNT = (PISNTDataTable)base.Tables["PISNT"];
            if (initTable && this.tablePISNT != null) this.tablePISNT.InitVars();
            this.tablePISOutr = (PISOutrDataTable)base.Tables["PISOutr"];
            if (initTable && this.tablePISOutr != null) this.tablePISOutr.InitVars();
            this.tablePISST = (PISSTDataTable)base.Tables["PISST"];
            if (initTable && this.tablePISST != null) this.tablePISST.InitVars();
            this.tableCOFINS = (COFINSDataTable)base.Tables["COFINS"];
            if (initTable && this.tableCOFINS != null) this.tableCOFINS.InitVars();
            this.tableCOFINSAliq = (COFINSAliqDataTable)base.Tables["COFINSAliq"];
            if (initTable && this.tableCOFINSAliq != null) this.tableCOFINSAliq.InitVars();
            this.tableCOFINSQtde = (COFINSQtdeDataTable)base.Tables["COFINSQtde"];
            if (initTable && this.tableCOFINSQtde != null) this.tableCOFINSQtde.InitVars();
            this.tableCOFINSNT = (COFINSNTDataTable)base.Tables["COFINSNT"];
            if (initTable && this.tableCOFINSNT != null) this.tableCOFINSNT.InitVars();
            this.tableCOFINSOutr = (COFINSOutrDataTable)base.Tables["COFINSOutr"];
            if (initTable && this.tableCOFINSOutr != null) this.tableCOFINSOutr.InitVars();
            this.tableCOFINSST = (COFINSSTDataTable)base.Tables["COFINSST"];
            if (initTable && this.tableCOFINSST != null) this.tableCOFINSST.InitVars();
            this.tabletotal = (totalDataTable)base.Tables["total"];
            if (initTable && this.tabletotal != null) this.tabletotal.InitVars();
            this.tableICMSTot = (ICMSTotDataTable)base.Tables["ICMSTot"];
            if (initTable && this.tableICMSTot != null) this.tableICMSTot.InitVars();
            this.tableISSQNtot = (ISSQNtotDataTable)base.Tables["ISSQNtot"];
            if (initTable && this.tableISSQNtot != null) this.tableISSQNtot.InitVars();
            this.tableretTrib = (retTribDataTable)base.Tables["retTrib"];
            if (initTable && this.tableretTrib != null) this.tableretTrib.InitVars();
            this.tabletransp = (transpDataTable)base.Tables["transp"];
            if (initTable && this.tabletransp != null) this.tabletransp.InitVars();
            this.tabletransporta = (transportaDataTable)base.Tables["transporta"];
            if (initTable && this.tabletransporta != null) this.tabletransporta.InitVars();
            this.tableretTransp = (retTranspDataTable)base.Tables["retTransp"];
            if (initTable && this.tableretTransp != null) this.tableretTransp.InitVars();
            this.tableveicTransp = (veicTranspDataTable)base.Tables["veicTransp"];
            if (initTable && this.tableveicTransp != null) this.tableveicTransp.InitVars();
            this.tablereboque = (reboqueDataTable)base.Tables["reboque"];
            if (initTable && this.tablereboque != null) this.tablereboque.InitVars();
            this.tablevol = (volDataTable)base.Tables["vol"];
            if (initTable && this.tablevol != null) this.tablevol.InitVars();
            this.tablelacres = (lacresDataTable)base.Tables["lacres"];
            if (initTable && this.tablelacres != null) this.tablelacres.InitVars();
            this.tablecobr = (cobrDataTable)base.Tables["cobr"];
            if (initTable && this.tablecobr != null) this.tablecobr.InitVars();
            this.tablefat = (fatDataTable)base.Tables["fat"];
            if (initTable && this.tablefat != null) this.tablefat.InitVars();
            this.tabledup = (dupDataTable)base.Tables["dup"];
            if (initTable && this.tabledup != null) this.tabledup.InitVars();
            this.tableinfAdic = (infAdicDataTable)base.Tables["infAdic"];
            if (initTable && this.tableinfAdic != null) this.tableinfAdic.InitVars();
            this.tableobsCont = (obsContDataTable)base.Tables["obsCont"];
            if (initTable && this.tableobsCont != null) this.tableobsCont.InitVars();
            this.tableobsFisco = (obsFiscoDataTable)base.Tables["obsFisco"];
            if (initTable && this.tableobsFisco != null) this.tableobsFisco.InitVars();
            this.tableprocRef = (procRefDataTable)base.Tables["procRef"];
            if (initTable && this.tableprocRef != null) this.tableprocRef.InitVars();
            this.tableexporta = (exportaDataTable)base.Tables["exporta"];
            if (initTable && this.tableexporta != null) this.tableexporta.InitVars();
            this.tablecompra = (compraDataTable)base.Tables["compra"];
            if (initTable && this.tablecompra != null) this.tablecompra.InitVars();
            this.tablecana = (canaDataTable)base.Tables["cana"];
            if (initTable && this.tablecana != null) this.tablecana.InitVars();
            this.tableforDia = (forDiaDataTable)base.Tables["forDia"];
            if (initTable && this.tableforDia != null) this.tableforDia.InitVars();
            this.tablededuc = (deducDataTable)base.Tables["deduc"];
            if (initTable && this.tablededuc != null) this.tablededuc.InitVars();
            this.tableSignature = (SignatureDataTable)base.Tables["Signature"];
            if (initTable && this.tableSignature != null) this.tableSignature.InitVars();
            this.tableSignedInfo = (SignedInfoDataTable)base.Tables["SignedInfo"];
            if (initTable && this.tableSignedInfo != null) this.tableSignedInfo.InitVars();
            this.tableCanonicalizationMethod = (CanonicalizationMethodDataTable)base.Tables["CanonicalizationMethod"];
            if (initTable && this.tableCanonicalizationMethod != null) this.tableCanonicalizationMethod.InitVars();
            this.tableSignatureMethod = (SignatureMethodDataTable)base.Tables["SignatureMethod"];
            if (initTable && this.tableSignatureMethod != null) this.tableSignatureMethod.InitVars();
            this.tableReference = (ReferenceDataTable)base.Tables["Reference"];
            if (initTable && this.tableReference != null) this.tableReference.InitVars();
            this.tableTransforms = (TransformsDataTable)base.Tables["Transforms"];
            if (initTable && this.tableTransforms != null) this.tableTransforms.InitVars();
            this.tableTransform = (TransformDataTable)base.Tables["Transform"];
            if (initTable && this.tableTransform != null) this.tableTransform.InitVars();
            this.tableDigestMethod = (DigestMethodDataTable)base.Tables["DigestMethod"];
            if (initTable && this.tableDigestMethod != null) this.tableDigestMethod.InitVars();
            this.tableSignatureValue = (SignatureValueDataTable)base.Tables["SignatureValue"];
            if (initTable && this.tableSignatureValue != null) this.tableSignatureValue.InitVars();
            this.tableKeyInfo = (KeyInfoDataTable)base.Tables["KeyInfo"];
            if (initTable && this.tableKeyInfo != null) this.tableKeyInfo.InitVars();
            this.tableX509Data = (X509DataDataTable)base.Tables["X509Data"];
            if (initTable && this.tableX509Data != null) this.tableX509Data.InitVars();
            this.relationenviNFe_NFe = this.Relations["enviNFe_NFe"];
            this.relationNFe_infNFe = this.Relations["NFe_infNFe"];
            this.relationinfNFe_ide = this.Relations["infNFe_ide"];
            this.relationide_NFref = this.Relations["ide_NFref"];
            this.relationNFref_refNF = this.Relations["NFref_refNF"];
            this.relationNFref_refNFP = this.Relations["NFref_refNFP"];
            this.relationNFref_refECF = this.Relations["NFref_refECF"];
            this.relationinfNFe_emit = this.Relations["infNFe_emit"];
            this.relationemit_enderEmit = this.Relations["emit_enderEmit"];
            this.relationinfNFe_avulsa = this.Relations["infNFe_avulsa"];
            this.relationinfNFe_dest = this.Relations["infNFe_dest"];
            this.relationdest_enderDest = this.Relations["dest_enderDest"];
            this.relationinfNFe_retirada = this.Relations["infNFe_retirada"];
            this.relationinfNFe_entrega = this.Relations["infNFe_entrega"];
            this.relationinfNFe_det = this.Relations["infNFe_det"];
            this.relationdet_prod = this.Relations["det_prod"];
            this.relationprod_DI = this.Relations["prod_DI"];
            this.relationDI_adi = this.Relations["DI_adi"];
            this.relationprod_veicProd = this.Relations["prod_veicProd"];
            this.relationprod_med = this.Relations["prod_med"];
            this.relationprod_arma = this.Relations["prod_arma"];
            this.relationprod_comb = this.Relations["prod_comb"];
            this.relationcomb_CIDE = this.Relations["comb_CIDE"];
            this.relationdet_imposto = this.Relations["det_imposto"];
            this.relationimposto_ICMS = this.Relations["imposto_ICMS"];
            this.relationICMS_ICMS00 = this.Relations["ICMS_ICMS00"];
            this.relationICMS_ICMS10 = this.Relations["ICMS_ICMS10"];
            this.relationICMS_ICMS20 = this.Relations["ICMS_ICMS20"];
            this.relationICMS_ICMS30 = this.Relations["ICMS_ICMS30"];
            this.relationICMS_ICMS40 = this.Relations["ICMS_ICMS40"];
            this.relationICMS_ICMS51 = this.Relations["ICMS_ICMS51"];
            this.relationICMS_ICMS60 = this.Relations["ICMS_ICMS60"];
            this.relationICMS_ICMS70 = this.Relations["ICMS_ICMS70"];
            this.relationICMS_ICMS90 = this.Relations["ICMS_ICMS90"];
            this.relationICMS_ICMSPart = this.Relations["ICMS_ICMSPart"];
            this.relationICMS_ICMSST = this.Relations["ICMS_ICMSST"];
            this.relationICMS_ICMSSN101 = this.Relations["ICMS_ICMSSN101"];
            this.relationICMS_ICMSSN102 = this.Relations["ICMS_ICMSSN102"];
            this.relationICMS_ICMSSN201 = this.Relations["ICMS_ICMSSN201"];
            this.relationICMS_ICMSSN202 = this.Relations["ICMS_ICMSSN202"];
            this.relationICMS_ICMSSN500 = this.Relations["ICMS_ICMSSN500"];
            this.relationICMS_ICMSSN900 = this.Relations["ICMS_ICMSSN900"];
            this.relationimposto_IPI = this.Relations["imposto_IPI"];
            this.relationIPI_IPITrib = this.Relations["IPI_IPITrib"];
            this.relationIPI_IPINT = this.Relations["IPI_IPINT"];
            this.relationimposto_II = this.Relations["imposto_II"];
            this.relationimposto_ISSQN = this.Relations["imposto_ISSQN"];
            this.relationimposto_PIS = this.Relations["imposto_PIS"];
            this.relationPIS_PISAliq = this.Relations["PIS_PISAliq"];
            this.relationPIS_PISQtde = this.Relations["PIS_PISQtde"];
            this.relationPIS_PISNT = this.Relations["PIS_PISNT"];
            this.relationPIS_PISOutr = this.Relations["PIS_PISOutr"];
            this.relationimposto_PISST = this.Relations["imposto_PISST"];
            this.relationimposto_COFINS = this.Relations["imposto_COFINS"];
            this.relationCOFINS_COFINSAliq = this.Relations["COFINS_COFINSAliq"];
            this.relationCOFINS_COFINSQtde = this.Relations["COFINS_COFINSQtde"];
            this.relationCOFINS_COFINSNT = this.Relations["COFINS_COFINSNT"];
            this.relationCOFINS_COFINSOutr = this.Relations["COFINS_COFINSOutr"];
            this.relationimposto_COFINSST = this.Relations["imposto_COFINSST"];
            this.relationinfNFe_total = this.Relations["infNFe_total"];
            this.relationtotal_ICMSTot = this.Relations["total_ICMSTot"];
            this.relationtotal_ISSQNtot = this.Relations["total_ISSQNtot"];
            this.relationtotal_retTrib = this.Relations["total_retTrib"];
            this.relationinfNFe_transp = this.Relations["infNFe_transp"];
            this.relationtransp_transporta = this.Relations["transp_transporta"];
            this.relationtransp_retTransp = this.Relations["transp_retTransp"];
            this.relationtransp_veicTransp = this.Relations["transp_veicTransp"];
            this.relationtransp_reboque = this.Relations["transp_reboque"];
            this.relationtransp_vol = this.Relations["transp_vol"];
            this.relationvol_lacres = this.Relations["vol_lacres"];
            this.relationinfNFe_cobr = this.Relations["infNFe_cobr"];
            this.relationcobr_fat = this.Relations["cobr_fat"];
            this.relationcobr_dup = this.Relations["cobr_dup"];
            this.relationinfNFe_infAdic = this.Relations["infNFe_infAdic"];
            this.relationinfAdic_obsCont = this.Relations["infAdic_obsCont"];
            this.relationinfAdic_obsFisco = this.Relations["infAdic_obsFisco"];
            this.relationinfAdic_procRef = this.Relations["infAdic_procRef"];
            this.relationinfNFe_exporta = this.Relations["infNFe_exporta"];
            this.relationinfNFe_compra = this.Relations["infNFe_compra"];
            this.relationinfNFe_cana = this.Relations["infNFe_cana"];
            this.relationcana_forDia = this.Relations["cana_forDia"];
            this.relationcana_deduc = this.Relations["cana_deduc"];
            this.relationNFe_Signature = this.Relations["NFe_Signature"];
            this.relationSignature_SignedInfo = this.Relations["Signature_SignedInfo"];
            this.relationSignedInfo_CanonicalizationMethod = this.Relations["SignedInfo_CanonicalizationMethod"];
            this.relationSignedInfo_SignatureMethod = this.Relations["SignedInfo_SignatureMethod"];
            this.relationSignedInfo_Reference = this.Relations["SignedInfo_Reference"];
            this.relationReference_Transforms = this.Relations["Reference_Transforms"];
            this.relationTransforms_Transform = this.Relations["Transforms_Transform"];
            this.relationReference_DigestMethod = this.Relations["Reference_DigestMethod"];
            this.relationSignature_SignatureValue = this.Relations["Signature_SignatureValue"];
            this.relationSignature_KeyInfo = this.Relations["Signature_KeyInfo"];
            this.relationKeyInfo_X509Data = this.Relations["KeyInfo_X509Data"];
        }

        public partial class enviNFeDataTable : TypedTableBase<enviNFeRow> {
            private DataColumn columnenviNFe_Id;
            public enviNFeDataTable() { this.TableName = "enviNFe"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal enviNFeDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn enviNFe_IdColumn => this.columnenviNFe_Id;
            public int Count => this.Rows.Count;
            public enviNFeRow this[int index] => (enviNFeRow)this.Rows[index];
            public enviNFeRow NewenviNFeRow() => (enviNFeRow)this.NewRow();
            public void AddenviNFeRow(enviNFeRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new enviNFeDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new enviNFeRow(builder);
            protected override Type GetRowType() => typeof(enviNFeRow);
            internal void InitVars() {
                this.columnenviNFe_Id = base.Columns["enviNFe_Id"];
            }
            private void InitClass() {
                this.columnenviNFe_Id = new DataColumn("enviNFe_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnenviNFe_Id);
                this.columnenviNFe_Id.AutoIncrement = true; this.columnenviNFe_Id.AllowDBNull = false; this.columnenviNFe_Id.Unique = true;
            }
        }

        public partial class enviNFeRow : DataRow {
            private enviNFeDataTable tableenviNFe;
            internal enviNFeRow(DataRowBuilder rb) : base(rb) { this.tableenviNFe = (enviNFeDataTable)this.Table; }
            public int enviNFe_Id {
                get { try { return (int)this[this.tableenviNFe.enviNFe_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'enviNFe_Id' in table 'enviNFe' is DBNull.", e); } }
                set { this[this.tableenviNFe.enviNFe_IdColumn] = value; }
            }
            public bool IsenviNFe_IdNull() => this.IsNull(this.tableenviNFe.enviNFe_IdColumn);
            public void SetenviNFe_IdNull() => this[this.tableenviNFe.enviNFe_IdColumn] = Convert.DBNull;
            public NFeRow[] GetNFeRows() => this.Table.ChildRelations["enviNFe_NFe"] == null ? new NFeRow[0] : (NFeRow[])base.GetChildRows(this.Table.ChildRelations["enviNFe_NFe"]);
        }

        public partial class NFeDataTable : TypedTableBase<NFeRow> {
            private DataColumn columnNFe_Id;
            private DataColumn columnenviNFe_Id;
            public NFeDataTable() { this.TableName = "NFe"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal NFeDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn NFe_IdColumn => this.columnNFe_Id;
            public DataColumn enviNFe_IdColumn => this.columnenviNFe_Id;
            public int Count => this.Rows.Count;
            public NFeRow this[int index] => (NFeRow)this.Rows[index];
            public NFeRow NewNFeRow() => (NFeRow)this.NewRow();
            public void AddNFeRow(NFeRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new NFeDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new NFeRow(builder);
            protected override Type GetRowType() => typeof(NFeRow);
            internal void InitVars() {
                this.columnNFe_Id = base.Columns["NFe_Id"];
                this.columnenviNFe_Id = base.Columns["enviNFe_Id"];
            }
            private void InitClass() {
                this.columnNFe_Id = new DataColumn("NFe_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnNFe_Id);
                this.columnNFe_Id.AutoIncrement = true; this.columnNFe_Id.AllowDBNull = false; this.columnNFe_Id.Unique = true;
                this.columnenviNFe_Id = new DataColumn("enviNFe_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnenviNFe_Id);
            }
        }

        public partial class NFeRow : DataRow {
            private NFeDataTable tableNFe;
            internal NFeRow(DataRowBuilder rb) : base(rb) { this.tableNFe = (NFeDataTable)this.Table; }
            public int NFe_Id {
                get { try { return (int)this[this.tableNFe.NFe_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'NFe_Id' in table 'NFe' is DBNull.", e); } }
                set { this[this.tableNFe.NFe_IdColumn] = value; }
            }
            public bool IsNFe_IdNull() => this.IsNull(this.tableNFe.NFe_IdColumn);
            public void SetNFe_IdNull() => this[this.tableNFe.NFe_IdColumn] = Convert.DBNull;
            public int enviNFe_Id {
                get { try { return (int)this[this.tableNFe.enviNFe_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'enviNFe_Id' in table 'NFe' is DBNull.", e); } }
                set { this[this.tableNFe.enviNFe_IdColumn] = value; }
            }
            public bool IsenviNFe_IdNull() => this.IsNull(this.tableNFe.enviNFe_IdColumn);
            public void SetenviNFe_IdNull() => this[this.tableNFe.enviNFe_IdColumn] = Convert.DBNull;
            public enviNFeRow enviNFeRow {
                get => (enviNFeRow)this.GetParentRow(this.Table.ParentRelations["enviNFe_NFe"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["enviNFe_NFe"]);
            }
            public infNFeRow[] GetinfNFeRows() => this.Table.ChildRelations["NFe_infNFe"] == null ? new infNFeRow[0] : (infNFeRow[])base.GetChildRows(this.Table.ChildRelations["NFe_infNFe"]);
            public SignatureRow[] GetSignatureRows() => this.Table.ChildRelations["NFe_Signature"] == null ? new SignatureRow[0] : (SignatureRow[])base.GetChildRows(this.Table.ChildRelations["NFe_Signature"]);
        }

        public partial class infNFeDataTable : TypedTableBase<infNFeRow> {
            private DataColumn columnId;
            private DataColumn columnNFe_Id;
            private DataColumn columninfNFe_Id;
            public infNFeDataTable() { this.TableName = "infNFe"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal infNFeDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn IdColumn => this.columnId;
            public DataColumn NFe_IdColumn => this.columnNFe_Id;
            public DataColumn infNFe_IdColumn => this.columninfNFe_Id;
            public int Count => this.Rows.Count;
            public infNFeRow this[int index] => (infNFeRow)this.Rows[index];
            public infNFeRow NewinfNFeRow() => (infNFeRow)this.NewRow();
            public void AddinfNFeRow(infNFeRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new infNFeDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new infNFeRow(builder);
            protected override Type GetRowType() => typeof(infNFeRow);
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnNFe_Id = base.Columns["NFe_Id"];
                this.columninfNFe_Id = base.Columns["infNFe_Id"];
            }
            private void InitClass() {
                this.columnId = new DataColumn("Id", typeof(string), null, MappingType.Attribute);
                base.Columns.Add(this.columnId);
                this.columnNFe_Id = new DataColumn("NFe_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnNFe_Id);
                this.columninfNFe_Id = new DataColumn("infNFe_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columninfNFe_Id);
                this.columninfNFe_Id.AutoIncrement = true; this.columninfNFe_Id.AllowDBNull = false; this.columninfNFe_Id.Unique = true;
            }
        }

        public partial class infNFeRow : DataRow {
            private infNFeDataTable tableinfNFe;
            internal infNFeRow(DataRowBuilder rb) : base(rb) { this.tableinfNFe = (infNFeDataTable)this.Table; }
            public string Id {
                get { try { return (string)this[this.tableinfNFe.IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Id' in table 'infNFe' is DBNull.", e); } }
                set { this[this.tableinfNFe.IdColumn] = value; }
            }
            public bool IsIdNull() => this.IsNull(this.tableinfNFe.IdColumn);
            public void SetIdNull() => this[this.tableinfNFe.IdColumn] = Convert.DBNull;
            public int NFe_Id {
                get { try { return (int)this[this.tableinfNFe.NFe_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'NFe_Id' in table 'infNFe' is DBNull.", e); } }
                set { this[this.tableinfNFe.NFe_IdColumn] = value; }
            }
            public bool IsNFe_IdNull() => this.IsNull(this.tableinfNFe.NFe_IdColumn);
            public void SetNFe_IdNull() => this[this.tableinfNFe.NFe_IdColumn] = Convert.DBNull;
            public int infNFe_Id {
                get { try { return (int)this[this.tableinfNFe.infNFe_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'infNFe_Id' in table 'infNFe' is DBNull.", e); } }
                set { this[this.tableinfNFe.infNFe_IdColumn] = value; }
            }
            public bool IsinfNFe_IdNull() => this.IsNull(this.tableinfNFe.infNFe_IdColumn);
            public void SetinfNFe_IdNull() => this[this.tableinfNFe.infNFe_IdColumn] = Convert.DBNull;
            public NFeRow NFeRow {
                get => (NFeRow)this.GetParentRow(this.Table.ParentRelations["NFe_infNFe"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["NFe_infNFe"]);
            }
            public ideRow[] GetideRows() => this.Table.ChildRelations["infNFe_ide"] == null ? new ideRow[0] : (ideRow[])base.GetChildRows(this.Table.ChildRelations["infNFe_ide"]);
            public emitRow[] GetemitRows() => this.Table.ChildRelations["infNFe_emit"] == null ? new emitRow[0] : (emitRow[])base.GetChildRows(this.Table.ChildRelations["infNFe_emit"]);
            public avulsaRow[] GetavulsaRows() => this.Table.ChildRelations["infNFe_avulsa"] == null ? new avulsaRow[0] : (avulsaRow[])base.GetChildRows(this.Table.ChildRelations["infNFe_avulsa"]);
            public destRow[] GetdestRows() => this.Table.ChildRelations["infNFe_dest"] == null ? new destRow[0] : (destRow[])base.GetChildRows(this.Table.ChildRelations["infNFe_dest"]);
            public retiradaRow[] GetretiradaRows() => this.Table.ChildRelations["infNFe_retirada"] == null ? new retiradaRow[0] : (retiradaRow[])base.GetChildRows(this.Table.ChildRelations["infNFe_retirada"]);
            public entregaRow[] GetentregaRows() => this.Table.ChildRelations["infNFe_entrega"] == null ? new entregaRow[0] : (entregaRow[])base.GetChildRows(this.Table.ChildRelations["infNFe_entrega"]);
            public detRow[] GetdetRows() => this.Table.ChildRelations["infNFe_det"] == null ? new detRow[0] : (detRow[])base.GetChildRows(this.Table.ChildRelations["infNFe_det"]);
            public totalRow[] GettotalRows() => this.Table.ChildRelations["infNFe_total"] == null ? new totalRow[0] : (totalRow[])base.GetChildRows(this.Table.ChildRelations["infNFe_total"]);
            public transpRow[] GettranspRows() => this.Table.ChildRelations["infNFe_transp"] == null ? new transpRow[0] : (transpRow[])base.GetChildRows(this.Table.ChildRelations["infNFe_transp"]);
            public cobrRow[] GetcobrRows() => this.Table.ChildRelations["infNFe_cobr"] == null ? new cobrRow[0] : (cobrRow[])base.GetChildRows(this.Table.ChildRelations["infNFe_cobr"]);
            public infAdicRow[] GetinfAdicRows() => this.Table.ChildRelations["infNFe_infAdic"] == null ? new infAdicRow[0] : (infAdicRow[])base.GetChildRows(this.Table.ChildRelations["infNFe_infAdic"]);
            public exportaRow[] GetexportaRows() => this.Table.ChildRelations["infNFe_exporta"] == null ? new exportaRow[0] : (exportaRow[])base.GetChildRows(this.Table.ChildRelations["infNFe_exporta"]);
            public compraRow[] GetcompraRows() => this.Table.ChildRelations["infNFe_compra"] == null ? new compraRow[0] : (compraRow[])base.GetChildRows(this.Table.ChildRelations["infNFe_compra"]);
            public canaRow[] GetcanaRows() => this.Table.ChildRelations["infNFe_cana"] == null ? new canaRow[0] : (canaRow[])base.GetChildRows(this.Table.ChildRelations["infNFe_cana"]);
        }

        public partial class ideDataTable : TypedTableBase<ideRow> {
            private DataColumn columncUF;
            private DataColumn columncNF;
            private DataColumn columnnatOp;
            private DataColumn columnindPag;
            private DataColumn columnmod;
            private DataColumn columnserie;
            private DataColumn columnnNF;
            private DataColumn columndEmi;
            private DataColumn columndSaiEnt;
            private DataColumn columnhSaiEnt;
            private DataColumn columntpNF;
            private DataColumn columncMunFG;
            private DataColumn columntpEmis;
            private DataColumn columncDV;
            private DataColumn columnfinNFe;
            private DataColumn columnprocEmi;
            private DataColumn columndhCont;
            private DataColumn columnxJust;
            private DataColumn columnide_Id;
            private DataColumn columninfNFe_Id;
            public ideDataTable() { this.TableName = "ide"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ideDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn cUFColumn => this.columncUF;
            public DataColumn cNFColumn => this.columncNF;
            public DataColumn natOpColumn => this.columnnatOp;
            public DataColumn indPagColumn => this.columnindPag;
            public DataColumn modColumn => this.columnmod;
            public DataColumn serieColumn => this.columnserie;
            public DataColumn nNFColumn => this.columnnNF;
            public DataColumn dEmiColumn => this.columndEmi;
            public DataColumn dSaiEntColumn => this.columndSaiEnt;
            public DataColumn hSaiEntColumn => this.columnhSaiEnt;
            public DataColumn tpNFColumn => this.columntpNF;
            public DataColumn cMunFGColumn => this.columncMunFG;
            public DataColumn tpEmisColumn => this.columntpEmis;
            public DataColumn cDVColumn => this.columncDV;
            public DataColumn finNFeColumn => this.columnfinNFe;
            public DataColumn procEmiColumn => this.columnprocEmi;
            public DataColumn dhContColumn => this.columndhCont;
            public DataColumn xJustColumn => this.columnxJust;
            public DataColumn ide_IdColumn => this.columnide_Id;
            public DataColumn infNFe_IdColumn => this.columninfNFe_Id;
            public int Count => this.Rows.Count;
            public ideRow this[int index] => (ideRow)this.Rows[index];
            public ideRow NewideRow() => (ideRow)this.NewRow();
            public void AddideRow(ideRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ideDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ideRow(builder);
            protected override Type GetRowType() => typeof(ideRow);
            internal void InitVars() {
                this.columncUF = base.Columns["cUF"];
                this.columncNF = base.Columns["cNF"];
                this.columnnatOp = base.Columns["natOp"];
                this.columnindPag = base.Columns["indPag"];
                this.columnmod = base.Columns["mod"];
                this.columnserie = base.Columns["serie"];
                this.columnnNF = base.Columns["nNF"];
                this.columndEmi = base.Columns["dEmi"];
                this.columndSaiEnt = base.Columns["dSaiEnt"];
                this.columnhSaiEnt = base.Columns["hSaiEnt"];
                this.columntpNF = base.Columns["tpNF"];
                this.columncMunFG = base.Columns["cMunFG"];
                this.columntpEmis = base.Columns["tpEmis"];
                this.columncDV = base.Columns["cDV"];
                this.columnfinNFe = base.Columns["finNFe"];
                this.columnprocEmi = base.Columns["procEmi"];
                this.columndhCont = base.Columns["dhCont"];
                this.columnxJust = base.Columns["xJust"];
                this.columnide_Id = base.Columns["ide_Id"];
                this.columninfNFe_Id = base.Columns["infNFe_Id"];
            }
            private void InitClass() {
                this.columncUF = new DataColumn("cUF", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columncUF);
                this.columncNF = new DataColumn("cNF", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columncNF);
                this.columnnatOp = new DataColumn("natOp", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnnatOp);
                this.columnindPag = new DataColumn("indPag", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnindPag);
                this.columnmod = new DataColumn("mod", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnmod);
                this.columnserie = new DataColumn("serie", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnserie);
                this.columnnNF = new DataColumn("nNF", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnnNF);
                this.columndEmi = new DataColumn("dEmi", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columndEmi);
                this.columndSaiEnt = new DataColumn("dSaiEnt", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columndSaiEnt);
                this.columnhSaiEnt = new DataColumn("hSaiEnt", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnhSaiEnt);
                this.columntpNF = new DataColumn("tpNF", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columntpNF);
                this.columncMunFG = new DataColumn("cMunFG", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columncMunFG);
                this.columntpEmis = new DataColumn("tpEmis", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columntpEmis);
                this.columncDV = new DataColumn("cDV", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columncDV);
                this.columnfinNFe = new DataColumn("finNFe", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnfinNFe);
                this.columnprocEmi = new DataColumn("procEmi", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnprocEmi);
                this.columndhCont = new DataColumn("dhCont", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columndhCont);
                this.columnxJust = new DataColumn("xJust", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnxJust);
                this.columnide_Id = new DataColumn("ide_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnide_Id);
                this.columnide_Id.AutoIncrement = true; this.columnide_Id.AllowDBNull = false; this.columnide_Id.Unique = true;
                this.columninfNFe_Id = new DataColumn("infNFe_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columninfNFe_Id);
            }
        }

        public partial class ideRow : DataRow {
            private ideDataTable tableide;
            internal ideRow(DataRowBuilder rb) : base(rb) { this.tableide = (ideDataTable)this.Table; }
            public string cUF {
                get { try { return (string)this[this.tableide.cUFColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cUF' in table 'ide' is DBNull.", e); } }
                set { this[this.tableide.cUFColumn] = value; }
            }
            public bool IscUFNull() => this.IsNull(this.tableide.cUFColumn);
            public void SetcUFNull() => this[this.tableide.cUFColumn] = Convert.DBNull;
            public string cNF {
                get { try { return (string)this[this.tableide.cNFColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cNF' in table 'ide' is DBNull.", e); } }
                set { this[this.tableide.cNFColumn] = value; }
            }
            public bool IscNFNull() => this.IsNull(this.tableide.cNFColumn);
            public void SetcNFNull() => this[this.tableide.cNFColumn] = Convert.DBNull;
            public string natOp {
                get { try { return (string)this[this.tableide.natOpColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'natOp' in table 'ide' is DBNull.", e); } }
                set { this[this.tableide.natOpColumn] = value; }
            }
            public bool IsnatOpNull() => this.IsNull(this.tableide.natOpColumn);
            public void SetnatOpNull() => this[this.tableide.natOpColumn] = Convert.DBNull;
            public string indPag {
                get { try { return (string)this[this.tableide.indPagColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'indPag' in table 'ide' is DBNull.", e); } }
                set { this[this.tableide.indPagColumn] = value; }
            }
            public bool IsindPagNull() => this.IsNull(this.tableide.indPagColumn);
            public void SetindPagNull() => this[this.tableide.indPagColumn] = Convert.DBNull;
            public string mod {
                get { try { return (string)this[this.tableide.modColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'mod' in table 'ide' is DBNull.", e); } }
                set { this[this.tableide.modColumn] = value; }
            }
            public bool IsmodNull() => this.IsNull(this.tableide.modColumn);
            public void SetmodNull() => this[this.tableide.modColumn] = Convert.DBNull;
            public string serie {
                get { try { return (string)this[this.tableide.serieColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'serie' in table 'ide' is DBNull.", e); } }
                set { this[this.tableide.serieColumn] = value; }
            }
            public bool IsserieNull() => this.IsNull(this.tableide.serieColumn);
            public void SetserieNull() => this[this.tableide.serieColumn] = Convert.DBNull;
            public string nNF {
                get { try { return (string)this[this.tableide.nNFColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'nNF' in table 'ide' is DBNull.", e); } }
                set { this[this.tableide.nNFColumn] = value; }
            }
            public bool IsnNFNull() => this.IsNull(this.tableide.nNFColumn);
            public void SetnNFNull() => this[this.tableide.nNFColumn] = Convert.DBNull;
            public string dEmi {
                get { try { return (string)this[this.tableide.dEmiColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'dEmi' in table 'ide' is DBNull.", e); } }
                set { this[this.tableide.dEmiColumn] = value; }
            }
            public bool IsdEmiNull() => this.IsNull(this.tableide.dEmiColumn);
            public void SetdEmiNull() => this[this.tableide.dEmiColumn] = Convert.DBNull;
            public string dSaiEnt {
                get { try { return (string)this[this.tableide.dSaiEntColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'dSaiEnt' in table 'ide' is DBNull.", e); } }
                set { this[this.tableide.dSaiEntColumn] = value; }
            }
            public bool IsdSaiEntNull() => this.IsNull(this.tableide.dSaiEntColumn);
            public void SetdSaiEntNull() => this[this.tableide.dSaiEntColumn] = Convert.DBNull;
            public string hSaiEnt {
                get { try { return (string)this[this.tableide.hSaiEntColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'hSaiEnt' in table 'ide' is DBNull.", e); } }
                set { this[this.tableide.hSaiEntColumn] = value; }
            }
            public bool IshSaiEntNull() => this.IsNull(this.tableide.hSaiEntColumn);
            public void SethSaiEntNull() => this[this.tableide.hSaiEntColumn] = Convert.DBNull;
            public string tpNF {
                get { try { return (string)this[this.tableide.tpNFColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'tpNF' in table 'ide' is DBNull.", e); } }
                set { this[this.tableide.tpNFColumn] = value; }
            }
            public bool IstpNFNull() => this.IsNull(this.tableide.tpNFColumn);
            public void SettpNFNull() => this[this.tableide.tpNFColumn] = Convert.DBNull;
            public string cMunFG {
                get { try { return (string)this[this.tableide.cMunFGColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cMunFG' in table 'ide' is DBNull.", e); } }
                set { this[this.tableide.cMunFGColumn] = value; }
            }
            public bool IscMunFGNull() => this.IsNull(this.tableide.cMunFGColumn);
            public void SetcMunFGNull() => this[this.tableide.cMunFGColumn] = Convert.DBNull;
            public string tpEmis {
                get { try { return (string)this[this.tableide.tpEmisColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'tpEmis' in table 'ide' is DBNull.", e); } }
                set { this[this.tableide.tpEmisColumn] = value; }
            }
            public bool IstpEmisNull() => this.IsNull(this.tableide.tpEmisColumn);
            public void SettpEmisNull() => this[this.tableide.tpEmisColumn] = Convert.DBNull;
            public string cDV {
                get { try { return (string)this[this.tableide.cDVColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cDV' in table 'ide' is DBNull.", e); } }
                set { this[this.tableide.cDVColumn] = value; }
            }
            public bool IscDVNull() => this.IsNull(this.tableide.cDVColumn);
            public void SetcDVNull() => this[this.tableide.cDVColumn] = Convert.DBNull;
            public string finNFe {
                get { try { return (string)this[this.tableide.finNFeColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'finNFe' in table 'ide' is DBNull.", e); } }
                set { this[this.tableide.finNFeColumn] = value; }
            }
            public bool IsfinNFeNull() => this.IsNull(this.tableide.finNFeColumn);
            public void SetfinNFeNull() => this[this.tableide.finNFeColumn] = Convert.DBNull;
            public string procEmi {
                get { try { return (string)this[this.tableide.procEmiColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'procEmi' in table 'ide' is DBNull.", e); } }
                set { this[this.tableide.procEmiColumn] = value; }
            }
            public bool IsprocEmiNull() => this.IsNull(this.tableide.procEmiColumn);
            public void SetprocEmiNull() => this[this.tableide.procEmiColumn] = Convert.DBNull;
            public string dhCont {
                get { try { return (string)this[this.tableide.dhContColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'dhCont' in table 'ide' is DBNull.", e); } }
                set { this[this.tableide.dhContColumn] = value; }
            }
            public bool IsdhContNull() => this.IsNull(this.tableide.dhContColumn);
            public void SetdhContNull() => this[this.tableide.dhContColumn] = Convert.DBNull;
            public string xJust {
                get { try { return (string)this[this.tableide.xJustColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'xJust' in table 'ide' is DBNull.", e); } }
                set { this[this.tableide.xJustColumn] = value; }
            }
            public bool IsxJustNull() => this.IsNull(this.tableide.xJustColumn);
            public void SetxJustNull() => this[this.tableide.xJustColumn] = Convert.DBNull;
            public int ide_Id {
                get { try { return (int)this[this.tableide.ide_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ide_Id' in table 'ide' is DBNull.", e); } }
                set { this[this.tableide.ide_IdColumn] = value; }
            }
            public bool Iside_IdNull() => this.IsNull(this.tableide.ide_IdColumn);
            public void Setide_IdNull() => this[this.tableide.ide_IdColumn] = Convert.DBNull;
            public int infNFe_Id {
                get { try { return (int)this[this.tableide.infNFe_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'infNFe_Id' in table 'ide' is DBNull.", e); } }
                set { this[this.tableide.infNFe_IdColumn] = value; }
            }
            public bool IsinfNFe_IdNull() => this.IsNull(this.tableide.infNFe_IdColumn);
            public void SetinfNFe_IdNull() => this[this.tableide.infNFe_IdColumn] = Convert.DBNull;
            public infNFeRow infNFeRow {
                get => (infNFeRow)this.GetParentRow(this.Table.ParentRelations["infNFe_ide"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["infNFe_ide"]);
            }
            public NFrefRow[] GetNFrefRows() => this.Table.ChildRelations["ide_NFref"] == null ? new NFrefRow[0] : (NFrefRow[])base.GetChildRows(this.Table.ChildRelations["ide_NFref"]);
        }

        public partial class NFrefDataTable : TypedTableBase<NFrefRow> {
            private DataColumn columnrefNFe;
            private DataColumn columnNFref_Id;
            private DataColumn columnide_Id;
            public NFrefDataTable() { this.TableName = "NFref"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal NFrefDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn refNFeColumn => this.columnrefNFe;
            public DataColumn NFref_IdColumn => this.columnNFref_Id;
            public DataColumn ide_IdColumn => this.columnide_Id;
            public int Count => this.Rows.Count;
            public NFrefRow this[int index] => (NFrefRow)this.Rows[index];
            public NFrefRow NewNFrefRow() => (NFrefRow)this.NewRow();
            public void AddNFrefRow(NFrefRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new NFrefDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new NFrefRow(builder);
            protected override Type GetRowType() => typeof(NFrefRow);
            internal void InitVars() {
                this.columnrefNFe = base.Columns["refNFe"];
                this.columnNFref_Id = base.Columns["NFref_Id"];
                this.columnide_Id = base.Columns["ide_Id"];
            }
            private void InitClass() {
                this.columnrefNFe = new DataColumn("refNFe", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnrefNFe);
                this.columnNFref_Id = new DataColumn("NFref_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnNFref_Id);
                this.columnNFref_Id.AutoIncrement = true; this.columnNFref_Id.AllowDBNull = false; this.columnNFref_Id.Unique = true;
                this.columnide_Id = new DataColumn("ide_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnide_Id);
            }
        }

        public partial class NFrefRow : DataRow {
            private NFrefDataTable tableNFref;
            internal NFrefRow(DataRowBuilder rb) : base(rb) { this.tableNFref = (NFrefDataTable)this.Table; }
            public string refNFe {
                get { try { return (string)this[this.tableNFref.refNFeColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'refNFe' in table 'NFref' is DBNull.", e); } }
                set { this[this.tableNFref.refNFeColumn] = value; }
            }
            public bool IsrefNFeNull() => this.IsNull(this.tableNFref.refNFeColumn);
            public void SetrefNFeNull() => this[this.tableNFref.refNFeColumn] = Convert.DBNull;
            public int NFref_Id {
                get { try { return (int)this[this.tableNFref.NFref_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'NFref_Id' in table 'NFref' is DBNull.", e); } }
                set { this[this.tableNFref.NFref_IdColumn] = value; }
            }
            public bool IsNFref_IdNull() => this.IsNull(this.tableNFref.NFref_IdColumn);
            public void SetNFref_IdNull() => this[this.tableNFref.NFref_IdColumn] = Convert.DBNull;
            public int ide_Id {
                get { try { return (int)this[this.tableNFref.ide_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ide_Id' in table 'NFref' is DBNull.", e); } }
                set { this[this.tableNFref.ide_IdColumn] = value; }
            }
            public bool Iside_IdNull() => this.IsNull(this.tableNFref.ide_IdColumn);
            public void Setide_IdNull() => this[this.tableNFref.ide_IdColumn] = Convert.DBNull;
            public ideRow ideRow {
                get => (ideRow)this.GetParentRow(this.Table.ParentRelations["ide_NFref"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["ide_NFref"]);
            }
            public refNFRow[] GetrefNFRows() => this.Table.ChildRelations["NFref_refNF"] == null ? new refNFRow[0] : (refNFRow[])base.GetChildRows(this.Table.ChildRelations["NFref_refNF"]);
            public refNFPRow[] GetrefNFPRows() => this.Table.ChildRelations["NFref_refNFP"] == null ? new refNFPRow[0] : (refNFPRow[])base.GetChildRows(this.Table.ChildRelations["NFref_refNFP"]);
            public refECFRow[] GetrefECFRows() => this.Table.ChildRelations["NFref_refECF"] == null ? new refECFRow[0] : (refECFRow[])base.GetChildRows(this.Table.ChildRelations["NFref_refECF"]);
        }

        public partial class refNFDataTable : TypedTableBase<refNFRow> {
            private DataColumn columncUF;
            private DataColumn columnAAMM;
            private DataColumn columnCNPJ;
            private DataColumn columnmod;
            private DataColumn columnserie;
            private DataColumn columnnNF;
            private DataColumn columnNFref_Id;
            public refNFDataTable() { this.TableName = "refNF"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal refNFDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn cUFColumn => this.columncUF;
            public DataColumn AAMMColumn => this.columnAAMM;
            public DataColumn CNPJColumn => this.columnCNPJ;
            public DataColumn modColumn => this.columnmod;
            public DataColumn serieColumn => this.columnserie;
            public DataColumn nNFColumn => this.columnnNF;
            public DataColumn NFref_IdColumn => this.columnNFref_Id;
            public int Count => this.Rows.Count;
            public refNFRow this[int index] => (refNFRow)this.Rows[index];
            public refNFRow NewrefNFRow() => (refNFRow)this.NewRow();
            public void AddrefNFRow(refNFRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new refNFDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new refNFRow(builder);
            protected override Type GetRowType() => typeof(refNFRow);
            internal void InitVars() {
                this.columncUF = base.Columns["cUF"];
                this.columnAAMM = base.Columns["AAMM"];
                this.columnCNPJ = base.Columns["CNPJ"];
                this.columnmod = base.Columns["mod"];
                this.columnserie = base.Columns["serie"];
                this.columnnNF = base.Columns["nNF"];
                this.columnNFref_Id = base.Columns["NFref_Id"];
            }
            private void InitClass() {
                this.columncUF = new DataColumn("cUF", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columncUF);
                this.columnAAMM = new DataColumn("AAMM", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAAMM);
                this.columnCNPJ = new DataColumn("CNPJ", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCNPJ);
                this.columnmod = new DataColumn("mod", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnmod);
                this.columnserie = new DataColumn("serie", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnserie);
                this.columnnNF = new DataColumn("nNF", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnnNF);
                this.columnNFref_Id = new DataColumn("NFref_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnNFref_Id);
            }
        }

        public partial class refNFRow : DataRow {
            private refNFDataTable tablerefNF;
            internal refNFRow(DataRowBuilder rb) : base(rb) { this.tablerefNF = (refNFDataTable)this.Table; }
            public string cUF {
                get { try { return (string)this[this.tablerefNF.cUFColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cUF' in table 'refNF' is DBNull.", e); } }
                set { this[this.tablerefNF.cUFColumn] = value; }
            }
            public bool IscUFNull() => this.IsNull(this.tablerefNF.cUFColumn);
            public void SetcUFNull() => this[this.tablerefNF.cUFColumn] = Convert.DBNull;
            public string AAMM {
                get { try { return (string)this[this.tablerefNF.AAMMColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'AAMM' in table 'refNF' is DBNull.", e); } }
                set { this[this.tablerefNF.AAMMColumn] = value; }
            }
            public bool IsAAMMNull() => this.IsNull(this.tablerefNF.AAMMColumn);
            public void SetAAMMNull() => this[this.tablerefNF.AAMMColumn] = Convert.DBNull;
            public string CNPJ {
                get { try { return (string)this[this.tablerefNF.CNPJColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CNPJ' in table 'refNF' is DBNull.", e); } }
                set { this[this.tablerefNF.CNPJColumn] = value; }
            }
            public bool IsCNPJNull() => this.IsNull(this.tablerefNF.CNPJColumn);
            public void SetCNPJNull() => this[this.tablerefNF.CNPJColumn] = Convert.DBNull;
            public string mod {
                get { try { return (string)this[this.tablerefNF.modColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'mod' in table 'refNF' is DBNull.", e); } }
                set { this[this.tablerefNF.modColumn] = value; }
            }
            public bool IsmodNull() => this.IsNull(this.tablerefNF.modColumn);
            public void SetmodNull() => this[this.tablerefNF.modColumn] = Convert.DBNull;
            public string serie {
                get { try { return (string)this[this.tablerefNF.serieColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'serie' in table 'refNF' is DBNull.", e); } }
                set { this[this.tablerefNF.serieColumn] = value; }
            }
            public bool IsserieNull() => this.IsNull(this.tablerefNF.serieColumn);
            public void SetserieNull() => this[this.tablerefNF.serieColumn] = Convert.DBNull;
            public string nNF {
                get { try { return (string)this[this.tablerefNF.nNFColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'nNF' in table 'refNF' is DBNull.", e); } }
                set { this[this.tablerefNF.nNFColumn] = value; }
            }
            public bool IsnNFNull() => this.IsNull(this.tablerefNF.nNFColumn);
            public void SetnNFNull() => this[this.tablerefNF.nNFColumn] = Convert.DBNull;
            public int NFref_Id {
                get { try { return (int)this[this.tablerefNF.NFref_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'NFref_Id' in table 'refNF' is DBNull.", e); } }
                set { this[this.tablerefNF.NFref_IdColumn] = value; }
            }
            public bool IsNFref_IdNull() => this.IsNull(this.tablerefNF.NFref_IdColumn);
            public void SetNFref_IdNull() => this[this.tablerefNF.NFref_IdColumn] = Convert.DBNull;
            public NFrefRow NFrefRow {
                get => (NFrefRow)this.GetParentRow(this.Table.ParentRelations["NFref_refNF"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["NFref_refNF"]);
            }
        }

        public partial class refNFPDataTable : TypedTableBase<refNFPRow> {
            private DataColumn columnNFref_Id;
            public refNFPDataTable() { this.TableName = "refNFP"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal refNFPDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn NFref_IdColumn => this.columnNFref_Id;
            public int Count => this.Rows.Count;
            public refNFPRow this[int index] => (refNFPRow)this.Rows[index];
            public refNFPRow NewrefNFPRow() => (refNFPRow)this.NewRow();
            public void AddrefNFPRow(refNFPRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new refNFPDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new refNFPRow(builder);
            protected override Type GetRowType() => typeof(refNFPRow);
            internal void InitVars() {
                this.columnNFref_Id = base.Columns["NFref_Id"];
            }
            private void InitClass() {
                this.columnNFref_Id = new DataColumn("NFref_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnNFref_Id);
            }
        }

        public partial class refNFPRow : DataRow {
            private refNFPDataTable tablerefNFP;
            internal refNFPRow(DataRowBuilder rb) : base(rb) { this.tablerefNFP = (refNFPDataTable)this.Table; }
            public int NFref_Id {
                get { try { return (int)this[this.tablerefNFP.NFref_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'NFref_Id' in table 'refNFP' is DBNull.", e); } }
                set { this[this.tablerefNFP.NFref_IdColumn] = value; }
            }
            public bool IsNFref_IdNull() => this.IsNull(this.tablerefNFP.NFref_IdColumn);
            public void SetNFref_IdNull() => this[this.tablerefNFP.NFref_IdColumn] = Convert.DBNull;
            public NFrefRow NFrefRow {
                get => (NFrefRow)this.GetParentRow(this.Table.ParentRelations["NFref_refNFP"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["NFref_refNFP"]);
            }
        }

        public partial class refECFDataTable : TypedTableBase<refECFRow> {
            private DataColumn columnNFref_Id;
            public refECFDataTable() { this.TableName = "refECF"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal refECFDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn NFref_IdColumn => this.columnNFref_Id;
            public int Count => this.Rows.Count;
            public refECFRow this[int index] => (refECFRow)this.Rows[index];
            public refECFRow NewrefECFRow() => (refECFRow)this.NewRow();
            public void AddrefECFRow(refECFRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new refECFDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new refECFRow(builder);
            protected override Type GetRowType() => typeof(refECFRow);
            internal void InitVars() {
                this.columnNFref_Id = base.Columns["NFref_Id"];
            }
            private void InitClass() {
                this.columnNFref_Id = new DataColumn("NFref_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnNFref_Id);
            }
        }

        public partial class refECFRow : DataRow {
            private refECFDataTable tablerefECF;
            internal refECFRow(DataRowBuilder rb) : base(rb) { this.tablerefECF = (refECFDataTable)this.Table; }
            public int NFref_Id {
                get { try { return (int)this[this.tablerefECF.NFref_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'NFref_Id' in table 'refECF' is DBNull.", e); } }
                set { this[this.tablerefECF.NFref_IdColumn] = value; }
            }
            public bool IsNFref_IdNull() => this.IsNull(this.tablerefECF.NFref_IdColumn);
            public void SetNFref_IdNull() => this[this.tablerefECF.NFref_IdColumn] = Convert.DBNull;
            public NFrefRow NFrefRow {
                get => (NFrefRow)this.GetParentRow(this.Table.ParentRelations["NFref_refECF"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["NFref_refECF"]);
            }
        }

        public partial class emitDataTable : TypedTableBase<emitRow> {
            private DataColumn columnCPF;
            private DataColumn columnCNPJ;
            private DataColumn columnxNome;
            private DataColumn columnxFant;
            private DataColumn columnIE;
            private DataColumn columnIEST;
            private DataColumn columnIM;
            private DataColumn columnCNAE;
            private DataColumn columnCRT;
            private DataColumn columnemit_Id;
            private DataColumn columninfNFe_Id;
            public emitDataTable() { this.TableName = "emit"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal emitDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CPFColumn => this.columnCPF;
            public DataColumn CNPJColumn => this.columnCNPJ;
            public DataColumn xNomeColumn => this.columnxNome;
            public DataColumn xFantColumn => this.columnxFant;
            public DataColumn IEColumn => this.columnIE;
            public DataColumn IESTColumn => this.columnIEST;
            public DataColumn IMColumn => this.columnIM;
            public DataColumn CNAEColumn => this.columnCNAE;
            public DataColumn CRTColumn => this.columnCRT;
            public DataColumn emit_IdColumn => this.columnemit_Id;
            public DataColumn infNFe_IdColumn => this.columninfNFe_Id;
            public int Count => this.Rows.Count;
            public emitRow this[int index] => (emitRow)this.Rows[index];
            public emitRow NewemitRow() => (emitRow)this.NewRow();
            public void AddemitRow(emitRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new emitDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new emitRow(builder);
            protected override Type GetRowType() => typeof(emitRow);
            internal void InitVars() {
                this.columnCPF = base.Columns["CPF"];
                this.columnCNPJ = base.Columns["CNPJ"];
                this.columnxNome = base.Columns["xNome"];
                this.columnxFant = base.Columns["xFant"];
                this.columnIE = base.Columns["IE"];
                this.columnIEST = base.Columns["IEST"];
                this.columnIM = base.Columns["IM"];
                this.columnCNAE = base.Columns["CNAE"];
                this.columnCRT = base.Columns["CRT"];
                this.columnemit_Id = base.Columns["emit_Id"];
                this.columninfNFe_Id = base.Columns["infNFe_Id"];
            }
            private void InitClass() {
                this.columnCPF = new DataColumn("CPF", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCPF);
                this.columnCNPJ = new DataColumn("CNPJ", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCNPJ);
                this.columnxNome = new DataColumn("xNome", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnxNome);
                this.columnxFant = new DataColumn("xFant", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnxFant);
                this.columnIE = new DataColumn("IE", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnIE);
                this.columnIEST = new DataColumn("IEST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnIEST);
                this.columnIM = new DataColumn("IM", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnIM);
                this.columnCNAE = new DataColumn("CNAE", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCNAE);
                this.columnCRT = new DataColumn("CRT", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCRT);
                this.columnemit_Id = new DataColumn("emit_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnemit_Id);
                this.columnemit_Id.AutoIncrement = true; this.columnemit_Id.AllowDBNull = false; this.columnemit_Id.Unique = true;
                this.columninfNFe_Id = new DataColumn("infNFe_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columninfNFe_Id);
            }
        }

        public partial class emitRow : DataRow {
            private emitDataTable tableemit;
            internal emitRow(DataRowBuilder rb) : base(rb) { this.tableemit = (emitDataTable)this.Table; }
            public string CPF {
                get { try { return (string)this[this.tableemit.CPFColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CPF' in table 'emit' is DBNull.", e); } }
                set { this[this.tableemit.CPFColumn] = value; }
            }
            public bool IsCPFNull() => this.IsNull(this.tableemit.CPFColumn);
            public void SetCPFNull() => this[this.tableemit.CPFColumn] = Convert.DBNull;
            public string CNPJ {
                get { try { return (string)this[this.tableemit.CNPJColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CNPJ' in table 'emit' is DBNull.", e); } }
                set { this[this.tableemit.CNPJColumn] = value; }
            }
            public bool IsCNPJNull() => this.IsNull(this.tableemit.CNPJColumn);
            public void SetCNPJNull() => this[this.tableemit.CNPJColumn] = Convert.DBNull;
            public string xNome {
                get { try { return (string)this[this.tableemit.xNomeColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'xNome' in table 'emit' is DBNull.", e); } }
                set { this[this.tableemit.xNomeColumn] = value; }
            }
            public bool IsxNomeNull() => this.IsNull(this.tableemit.xNomeColumn);
            public void SetxNomeNull() => this[this.tableemit.xNomeColumn] = Convert.DBNull;
            public string xFant {
                get { try { return (string)this[this.tableemit.xFantColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'xFant' in table 'emit' is DBNull.", e); } }
                set { this[this.tableemit.xFantColumn] = value; }
            }
            public bool IsxFantNull() => this.IsNull(this.tableemit.xFantColumn);
            public void SetxFantNull() => this[this.tableemit.xFantColumn] = Convert.DBNull;
            public string IE {
                get { try { return (string)this[this.tableemit.IEColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'IE' in table 'emit' is DBNull.", e); } }
                set { this[this.tableemit.IEColumn] = value; }
            }
            public bool IsIENull() => this.IsNull(this.tableemit.IEColumn);
            public void SetIENull() => this[this.tableemit.IEColumn] = Convert.DBNull;
            public string IEST {
                get { try { return (string)this[this.tableemit.IESTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'IEST' in table 'emit' is DBNull.", e); } }
                set { this[this.tableemit.IESTColumn] = value; }
            }
            public bool IsIESTNull() => this.IsNull(this.tableemit.IESTColumn);
            public void SetIESTNull() => this[this.tableemit.IESTColumn] = Convert.DBNull;
            public string IM {
                get { try { return (string)this[this.tableemit.IMColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'IM' in table 'emit' is DBNull.", e); } }
                set { this[this.tableemit.IMColumn] = value; }
            }
            public bool IsIMNull() => this.IsNull(this.tableemit.IMColumn);
            public void SetIMNull() => this[this.tableemit.IMColumn] = Convert.DBNull;
            public string CNAE {
                get { try { return (string)this[this.tableemit.CNAEColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CNAE' in table 'emit' is DBNull.", e); } }
                set { this[this.tableemit.CNAEColumn] = value; }
            }
            public bool IsCNAENull() => this.IsNull(this.tableemit.CNAEColumn);
            public void SetCNAENull() => this[this.tableemit.CNAEColumn] = Convert.DBNull;
            public string CRT {
                get { try { return (string)this[this.tableemit.CRTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CRT' in table 'emit' is DBNull.", e); } }
                set { this[this.tableemit.CRTColumn] = value; }
            }
            public bool IsCRTNull() => this.IsNull(this.tableemit.CRTColumn);
            public void SetCRTNull() => this[this.tableemit.CRTColumn] = Convert.DBNull;
            public int emit_Id {
                get { try { return (int)this[this.tableemit.emit_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'emit_Id' in table 'emit' is DBNull.", e); } }
                set { this[this.tableemit.emit_IdColumn] = value; }
            }
            public bool Isemit_IdNull() => this.IsNull(this.tableemit.emit_IdColumn);
            public void Setemit_IdNull() => this[this.tableemit.emit_IdColumn] = Convert.DBNull;
            public int infNFe_Id {
                get { try { return (int)this[this.tableemit.infNFe_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'infNFe_Id' in table 'emit' is DBNull.", e); } }
                set { this[this.tableemit.infNFe_IdColumn] = value; }
            }
            public bool IsinfNFe_IdNull() => this.IsNull(this.tableemit.infNFe_IdColumn);
            public void SetinfNFe_IdNull() => this[this.tableemit.infNFe_IdColumn] = Convert.DBNull;
            public infNFeRow infNFeRow {
                get => (infNFeRow)this.GetParentRow(this.Table.ParentRelations["infNFe_emit"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["infNFe_emit"]);
            }
            public enderEmitRow[] GetenderEmitRows() => this.Table.ChildRelations["emit_enderEmit"] == null ? new enderEmitRow[0] : (enderEmitRow[])base.GetChildRows(this.Table.ChildRelations["emit_enderEmit"]);
        }

        public partial class enderEmitDataTable : TypedTableBase<enderEmitRow> {
            private DataColumn columnxLgr;
            private DataColumn columnnro;
            private DataColumn columnxCpl;
            private DataColumn columnxBairro;
            private DataColumn columncMun;
            private DataColumn columnxMun;
            private DataColumn columnUF;
            private DataColumn columnCEP;
            private DataColumn columncPais;
            private DataColumn columnxPais;
            private DataColumn columnfone;
            private DataColumn columnemit_Id;
            public enderEmitDataTable() { this.TableName = "enderEmit"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal enderEmitDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn xLgrColumn => this.columnxLgr;
            public DataColumn nroColumn => this.columnnro;
            public DataColumn xCplColumn => this.columnxCpl;
            public DataColumn xBairroColumn => this.columnxBairro;
            public DataColumn cMunColumn => this.columncMun;
            public DataColumn xMunColumn => this.columnxMun;
            public DataColumn UFColumn => this.columnUF;
            public DataColumn CEPColumn => this.columnCEP;
            public DataColumn cPaisColumn => this.columncPais;
            public DataColumn xPaisColumn => this.columnxPais;
            public DataColumn foneColumn => this.columnfone;
            public DataColumn emit_IdColumn => this.columnemit_Id;
            public int Count => this.Rows.Count;
            public enderEmitRow this[int index] => (enderEmitRow)this.Rows[index];
            public enderEmitRow NewenderEmitRow() => (enderEmitRow)this.NewRow();
            public void AddenderEmitRow(enderEmitRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new enderEmitDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new enderEmitRow(builder);
            protected override Type GetRowType() => typeof(enderEmitRow);
            internal void InitVars() {
                this.columnxLgr = base.Columns["xLgr"];
                this.columnnro = base.Columns["nro"];
                this.columnxCpl = base.Columns["xCpl"];
                this.columnxBairro = base.Columns["xBairro"];
                this.columncMun = base.Columns["cMun"];
                this.columnxMun = base.Columns["xMun"];
                this.columnUF = base.Columns["UF"];
                this.columnCEP = base.Columns["CEP"];
                this.columncPais = base.Columns["cPais"];
                this.columnxPais = base.Columns["xPais"];
                this.columnfone = base.Columns["fone"];
                this.columnemit_Id = base.Columns["emit_Id"];
            }
            private void InitClass() {
                this.columnxLgr = new DataColumn("xLgr", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnxLgr);
                this.columnnro = new DataColumn("nro", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnnro);
                this.columnxCpl = new DataColumn("xCpl", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnxCpl);
                this.columnxBairro = new DataColumn("xBairro", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnxBairro);
                this.columncMun = new DataColumn("cMun", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columncMun);
                this.columnxMun = new DataColumn("xMun", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnxMun);
                this.columnUF = new DataColumn("UF", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUF);
                this.columnCEP = new DataColumn("CEP", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCEP);
                this.columncPais = new DataColumn("cPais", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columncPais);
                this.columnxPais = new DataColumn("xPais", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnxPais);
                this.columnfone = new DataColumn("fone", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnfone);
                this.columnemit_Id = new DataColumn("emit_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnemit_Id);
            }
        }

        public partial class enderEmitRow : DataRow {
            private enderEmitDataTable tableenderEmit;
            internal enderEmitRow(DataRowBuilder rb) : base(rb) { this.tableenderEmit = (enderEmitDataTable)this.Table; }
            public string xLgr {
                get { try { return (string)this[this.tableenderEmit.xLgrColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'xLgr' in table 'enderEmit' is DBNull.", e); } }
                set { this[this.tableenderEmit.xLgrColumn] = value; }
            }
            public bool IsxLgrNull() => this.IsNull(this.tableenderEmit.xLgrColumn);
            public void SetxLgrNull() => this[this.tableenderEmit.xLgrColumn] = Convert.DBNull;
            public string nro {
                get { try { return (string)this[this.tableenderEmit.nroColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'nro' in table 'enderEmit' is DBNull.", e); } }
                set { this[this.tableenderEmit.nroColumn] = value; }
            }
            public bool IsnroNull() => this.IsNull(this.tableenderEmit.nroColumn);
            public void SetnroNull() => this[this.tableenderEmit.nroColumn] = Convert.DBNull;
            public string xCpl {
                get { try { return (string)this[this.tableenderEmit.xCplColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'xCpl' in table 'enderEmit' is DBNull.", e); } }
                set { this[this.tableenderEmit.xCplColumn] = value; }
            }
            public bool IsxCplNull() => this.IsNull(this.tableenderEmit.xCplColumn);
            public void SetxCplNull() => this[this.tableenderEmit.xCplColumn] = Convert.DBNull;
            public string xBairro {
                get { try { return (string)this[this.tableenderEmit.xBairroColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'xBairro' in table 'enderEmit' is DBNull.", e); } }
                set { this[this.tableenderEmit.xBairroColumn] = value; }
            }
            public bool IsxBairroNull() => this.IsNull(this.tableenderEmit.xBairroColumn);
            public void SetxBairroNull() => this[this.tableenderEmit.xBairroColumn] = Convert.DBNull;
            public string cMun {
                get { try { return (string)this[this.tableenderEmit.cMunColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cMun' in table 'enderEmit' is DBNull.", e); } }
                set { this[this.tableenderEmit.cMunColumn] = value; }
            }
            public bool IscMunNull() => this.IsNull(this.tableenderEmit.cMunColumn);
            public void SetcMunNull() => this[this.tableenderEmit.cMunColumn] = Convert.DBNull;
            public string xMun {
                get { try { return (string)this[this.tableenderEmit.xMunColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'xMun' in table 'enderEmit' is DBNull.", e); } }
                set { this[this.tableenderEmit.xMunColumn] = value; }
            }
            public bool IsxMunNull() => this.IsNull(this.tableenderEmit.xMunColumn);
            public void SetxMunNull() => this[this.tableenderEmit.xMunColumn] = Convert.DBNull;
            public string UF {
                get { try { return (string)this[this.tableenderEmit.UFColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'UF' in table 'enderEmit' is DBNull.", e); } }
                set { this[this.tableenderEmit.UFColumn] = value; }
            }
            public bool IsUFNull() => this.IsNull(this.tableenderEmit.UFColumn);
            public void SetUFNull() => this[this.tableenderEmit.UFColumn] = Convert.DBNull;
            public string CEP {
                get { try { return (string)this[this.tableenderEmit.CEPColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CEP' in table 'enderEmit' is DBNull.", e); } }
                set { this[this.tableenderEmit.CEPColumn] = value; }
            }
            public bool IsCEPNull() => this.IsNull(this.tableenderEmit.CEPColumn);
            public void SetCEPNull() => this[this.tableenderEmit.CEPColumn] = Convert.DBNull;
            public string cPais {
                get { try { return (string)this[this.tableenderEmit.cPaisColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cPais' in table 'enderEmit' is DBNull.", e); } }
                set { this[this.tableenderEmit.cPaisColumn] = value; }
            }
            public bool IscPaisNull() => this.IsNull(this.tableenderEmit.cPaisColumn);
            public void SetcPaisNull() => this[this.tableenderEmit.cPaisColumn] = Convert.DBNull;
            public string xPais {
                get { try { return (string)this[this.tableenderEmit.xPaisColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'xPais' in table 'enderEmit' is DBNull.", e); } }
                set { this[this.tableenderEmit.xPaisColumn] = value; }
            }
            public bool IsxPaisNull() => this.IsNull(this.tableenderEmit.xPaisColumn);
            public void SetxPaisNull() => this[this.tableenderEmit.xPaisColumn] = Convert.DBNull;
            public string fone {
                get { try { return (string)this[this.tableenderEmit.foneColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'fone' in table 'enderEmit' is DBNull.", e); } }
                set { this[this.tableenderEmit.foneColumn] = value; }
            }
            public bool IsfoneNull() => this.IsNull(this.tableenderEmit.foneColumn);
            public void SetfoneNull() => this[this.tableenderEmit.foneColumn] = Convert.DBNull;
            public int emit_Id {
                get { try { return (int)this[this.tableenderEmit.emit_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'emit_Id' in table 'enderEmit' is DBNull.", e); } }
                set { this[this.tableenderEmit.emit_IdColumn] = value; }
            }
            public bool Isemit_IdNull() => this.IsNull(this.tableenderEmit.emit_IdColumn);
            public void Setemit_IdNull() => this[this.tableenderEmit.emit_IdColumn] = Convert.DBNull;
            public emitRow emitRow {
                get => (emitRow)this.GetParentRow(this.Table.ParentRelations["emit_enderEmit"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["emit_enderEmit"]);
            }
        }

        public partial class avulsaDataTable : TypedTableBase<avulsaRow> {
            private DataColumn columninfNFe_Id;
            public avulsaDataTable() { this.TableName = "avulsa"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal avulsaDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn infNFe_IdColumn => this.columninfNFe_Id;
            public int Count => this.Rows.Count;
            public avulsaRow this[int index] => (avulsaRow)this.Rows[index];
            public avulsaRow NewavulsaRow() => (avulsaRow)this.NewRow();
            public void AddavulsaRow(avulsaRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new avulsaDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new avulsaRow(builder);
            protected override Type GetRowType() => typeof(avulsaRow);
            internal void InitVars() {
                this.columninfNFe_Id = base.Columns["infNFe_Id"];
            }
            private void InitClass() {
                this.columninfNFe_Id = new DataColumn("infNFe_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columninfNFe_Id);
            }
        }

        public partial class avulsaRow : DataRow {
            private avulsaDataTable tableavulsa;
            internal avulsaRow(DataRowBuilder rb) : base(rb) { this.tableavulsa = (avulsaDataTable)this.Table; }
            public int infNFe_Id {
                get { try { return (int)this[this.tableavulsa.infNFe_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'infNFe_Id' in table 'avulsa' is DBNull.", e); } }
                set { this[this.tableavulsa.infNFe_IdColumn] = value; }
            }
            public bool IsinfNFe_IdNull() => this.IsNull(this.tableavulsa.infNFe_IdColumn);
            public void SetinfNFe_IdNull() => this[this.tableavulsa.infNFe_IdColumn] = Convert.DBNull;
            public infNFeRow infNFeRow {
                get => (infNFeRow)this.GetParentRow(this.Table.ParentRelations["infNFe_avulsa"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["infNFe_avulsa"]);
            }
        }

        public partial class destDataTable : TypedTableBase<destRow> {
            private DataColumn columnCPF;
            private DataColumn columnCNPJ;
            private DataColumn columnxNome;
            private DataColumn columnIE;
            private DataColumn columnISUF;
            private DataColumn columnemail;
            private DataColumn columndest_Id;
            private DataColumn columninfNFe_Id;
            public destDataTable() { this.TableName = "dest"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal destDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CPFColumn => this.columnCPF;
            public DataColumn CNPJColumn => this.columnCNPJ;
            public DataColumn xNomeColumn => this.columnxNome;
            public DataColumn IEColumn => this.columnIE;
            public DataColumn ISUFColumn => this.columnISUF;
            public DataColumn emailColumn => this.columnemail;
            public DataColumn dest_IdColumn => this.columndest_Id;
            public DataColumn infNFe_IdColumn => this.columninfNFe_Id;
            public int Count => this.Rows.Count;
            public destRow this[int index] => (destRow)this.Rows[index];
            public destRow NewdestRow() => (destRow)this.NewRow();
            public void AdddestRow(destRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new destDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new destRow(builder);
            protected override Type GetRowType() => typeof(destRow);
            internal void InitVars() {
                this.columnCPF = base.Columns["CPF"];
                this.columnCNPJ = base.Columns["CNPJ"];
                this.columnxNome = base.Columns["xNome"];
                this.columnIE = base.Columns["IE"];
                this.columnISUF = base.Columns["ISUF"];
                this.columnemail = base.Columns["email"];
                this.columndest_Id = base.Columns["dest_Id"];
                this.columninfNFe_Id = base.Columns["infNFe_Id"];
            }
            private void InitClass() {
                this.columnCPF = new DataColumn("CPF", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCPF);
                this.columnCNPJ = new DataColumn("CNPJ", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCNPJ);
                this.columnxNome = new DataColumn("xNome", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnxNome);
                this.columnIE = new DataColumn("IE", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnIE);
                this.columnISUF = new DataColumn("ISUF", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnISUF);
                this.columnemail = new DataColumn("email", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnemail);
                this.columndest_Id = new DataColumn("dest_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columndest_Id);
                this.columndest_Id.AutoIncrement = true; this.columndest_Id.AllowDBNull = false; this.columndest_Id.Unique = true;
                this.columninfNFe_Id = new DataColumn("infNFe_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columninfNFe_Id);
            }
        }

        public partial class destRow : DataRow {
            private destDataTable tabledest;
            internal destRow(DataRowBuilder rb) : base(rb) { this.tabledest = (destDataTable)this.Table; }
            public string CPF {
                get { try { return (string)this[this.tabledest.CPFColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CPF' in table 'dest' is DBNull.", e); } }
                set { this[this.tabledest.CPFColumn] = value; }
            }
            public bool IsCPFNull() => this.IsNull(this.tabledest.CPFColumn);
            public void SetCPFNull() => this[this.tabledest.CPFColumn] = Convert.DBNull;
            public string CNPJ {
                get { try { return (string)this[this.tabledest.CNPJColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CNPJ' in table 'dest' is DBNull.", e); } }
                set { this[this.tabledest.CNPJColumn] = value; }
            }
            public bool IsCNPJNull() => this.IsNull(this.tabledest.CNPJColumn);
            public void SetCNPJNull() => this[this.tabledest.CNPJColumn] = Convert.DBNull;
            public string xNome {
                get { try { return (string)this[this.tabledest.xNomeColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'xNome' in table 'dest' is DBNull.", e); } }
                set { this[this.tabledest.xNomeColumn] = value; }
            }
            public bool IsxNomeNull() => this.IsNull(this.tabledest.xNomeColumn);
            public void SetxNomeNull() => this[this.tabledest.xNomeColumn] = Convert.DBNull;
            public string IE {
                get { try { return (string)this[this.tabledest.IEColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'IE' in table 'dest' is DBNull.", e); } }
                set { this[this.tabledest.IEColumn] = value; }
            }
            public bool IsIENull() => this.IsNull(this.tabledest.IEColumn);
            public void SetIENull() => this[this.tabledest.IEColumn] = Convert.DBNull;
            public string ISUF {
                get { try { return (string)this[this.tabledest.ISUFColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ISUF' in table 'dest' is DBNull.", e); } }
                set { this[this.tabledest.ISUFColumn] = value; }
            }
            public bool IsISUFNull() => this.IsNull(this.tabledest.ISUFColumn);
            public void SetISUFNull() => this[this.tabledest.ISUFColumn] = Convert.DBNull;
            public string email {
                get { try { return (string)this[this.tabledest.emailColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'email' in table 'dest' is DBNull.", e); } }
                set { this[this.tabledest.emailColumn] = value; }
            }
            public bool IsemailNull() => this.IsNull(this.tabledest.emailColumn);
            public void SetemailNull() => this[this.tabledest.emailColumn] = Convert.DBNull;
            public int dest_Id {
                get { try { return (int)this[this.tabledest.dest_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'dest_Id' in table 'dest' is DBNull.", e); } }
                set { this[this.tabledest.dest_IdColumn] = value; }
            }
            public bool Isdest_IdNull() => this.IsNull(this.tabledest.dest_IdColumn);
            public void Setdest_IdNull() => this[this.tabledest.dest_IdColumn] = Convert.DBNull;
            public int infNFe_Id {
                get { try { return (int)this[this.tabledest.infNFe_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'infNFe_Id' in table 'dest' is DBNull.", e); } }
                set { this[this.tabledest.infNFe_IdColumn] = value; }
            }
            public bool IsinfNFe_IdNull() => this.IsNull(this.tabledest.infNFe_IdColumn);
            public void SetinfNFe_IdNull() => this[this.tabledest.infNFe_IdColumn] = Convert.DBNull;
            public infNFeRow infNFeRow {
                get => (infNFeRow)this.GetParentRow(this.Table.ParentRelations["infNFe_dest"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["infNFe_dest"]);
            }
            public enderDestRow[] GetenderDestRows() => this.Table.ChildRelations["dest_enderDest"] == null ? new enderDestRow[0] : (enderDestRow[])base.GetChildRows(this.Table.ChildRelations["dest_enderDest"]);
        }

        public partial class enderDestDataTable : TypedTableBase<enderDestRow> {
            private DataColumn columnxLgr;
            private DataColumn columnnro;
            private DataColumn columnxCpl;
            private DataColumn columnxBairro;
            private DataColumn columncMun;
            private DataColumn columnxMun;
            private DataColumn columnUF;
            private DataColumn columnCEP;
            private DataColumn columncPais;
            private DataColumn columnxPais;
            private DataColumn columnfone;
            private DataColumn columndest_Id;
            public enderDestDataTable() { this.TableName = "enderDest"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal enderDestDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn xLgrColumn => this.columnxLgr;
            public DataColumn nroColumn => this.columnnro;
            public DataColumn xCplColumn => this.columnxCpl;
            public DataColumn xBairroColumn => this.columnxBairro;
            public DataColumn cMunColumn => this.columncMun;
            public DataColumn xMunColumn => this.columnxMun;
            public DataColumn UFColumn => this.columnUF;
            public DataColumn CEPColumn => this.columnCEP;
            public DataColumn cPaisColumn => this.columncPais;
            public DataColumn xPaisColumn => this.columnxPais;
            public DataColumn foneColumn => this.columnfone;
            public DataColumn dest_IdColumn => this.columndest_Id;
            public int Count => this.Rows.Count;
            public enderDestRow this[int index] => (enderDestRow)this.Rows[index];
            public enderDestRow NewenderDestRow() => (enderDestRow)this.NewRow();
            public void AddenderDestRow(enderDestRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new enderDestDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new enderDestRow(builder);
            protected override Type GetRowType() => typeof(enderDestRow);
            internal void InitVars() {
                this.columnxLgr = base.Columns["xLgr"];
                this.columnnro = base.Columns["nro"];
                this.columnxCpl = base.Columns["xCpl"];
                this.columnxBairro = base.Columns["xBairro"];
                this.columncMun = base.Columns["cMun"];
                this.columnxMun = base.Columns["xMun"];
                this.columnUF = base.Columns["UF"];
                this.columnCEP = base.Columns["CEP"];
                this.columncPais = base.Columns["cPais"];
                this.columnxPais = base.Columns["xPais"];
                this.columnfone = base.Columns["fone"];
                this.columndest_Id = base.Columns["dest_Id"];
            }
            private void InitClass() {
                this.columnxLgr = new DataColumn("xLgr", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnxLgr);
                this.columnnro = new DataColumn("nro", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnnro);
                this.columnxCpl = new DataColumn("xCpl", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnxCpl);
                this.columnxBairro = new DataColumn("xBairro", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnxBairro);
                this.columncMun = new DataColumn("cMun", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columncMun);
                this.columnxMun = new DataColumn("xMun", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnxMun);
                this.columnUF = new DataColumn("UF", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUF);
                this.columnCEP = new DataColumn("CEP", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCEP);
                this.columncPais = new DataColumn("cPais", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columncPais);
                this.columnxPais = new DataColumn("xPais", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnxPais);
                this.columnfone = new DataColumn("fone", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnfone);
                this.columndest_Id = new DataColumn("dest_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columndest_Id);
            }
        }

        public partial class enderDestRow : DataRow {
            private enderDestDataTable tableenderDest;
            internal enderDestRow(DataRowBuilder rb) : base(rb) { this.tableenderDest = (enderDestDataTable)this.Table; }
            public string xLgr {
                get { try { return (string)this[this.tableenderDest.xLgrColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'xLgr' in table 'enderDest' is DBNull.", e); } }
                set { this[this.tableenderDest.xLgrColumn] = value; }
            }
            public bool IsxLgrNull() => this.IsNull(this.tableenderDest.xLgrColumn);
            public void SetxLgrNull() => this[this.tableenderDest.xLgrColumn] = Convert.DBNull;
            public string nro {
                get { try { return (string)this[this.tableenderDest.nroColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'nro' in table 'enderDest' is DBNull.", e); } }
                set { this[this.tableenderDest.nroColumn] = value; }
            }
            public bool IsnroNull() => this.IsNull(this.tableenderDest.nroColumn);
            public void SetnroNull() => this[this.tableenderDest.nroColumn] = Convert.DBNull;
            public string xCpl {
                get { try { return (string)this[this.tableenderDest.xCplColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'xCpl' in table 'enderDest' is DBNull.", e); } }
                set { this[this.tableenderDest.xCplColumn] = value; }
            }
            public bool IsxCplNull() => this.IsNull(this.tableenderDest.xCplColumn);
            public void SetxCplNull() => this[this.tableenderDest.xCplColumn] = Convert.DBNull;
            public string xBairro {
                get { try { return (string)this[this.tableenderDest.xBairroColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'xBairro' in table 'enderDest' is DBNull.", e); } }
                set { this[this.tableenderDest.xBairroColumn] = value; }
            }
            public bool IsxBairroNull() => this.IsNull(this.tableenderDest.xBairroColumn);
            public void SetxBairroNull() => this[this.tableenderDest.xBairroColumn] = Convert.DBNull;
            public string cMun {
                get { try { return (string)this[this.tableenderDest.cMunColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cMun' in table 'enderDest' is DBNull.", e); } }
                set { this[this.tableenderDest.cMunColumn] = value; }
            }
            public bool IscMunNull() => this.IsNull(this.tableenderDest.cMunColumn);
            public void SetcMunNull() => this[this.tableenderDest.cMunColumn] = Convert.DBNull;
            public string xMun {
                get { try { return (string)this[this.tableenderDest.xMunColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'xMun' in table 'enderDest' is DBNull.", e); } }
                set { this[this.tableenderDest.xMunColumn] = value; }
            }
            public bool IsxMunNull() => this.IsNull(this.tableenderDest.xMunColumn);
            public void SetxMunNull() => this[this.tableenderDest.xMunColumn] = Convert.DBNull;
            public string UF {
                get { try { return (string)this[this.tableenderDest.UFColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'UF' in table 'enderDest' is DBNull.", e); } }
                set { this[this.tableenderDest.UFColumn] = value; }
            }
            public bool IsUFNull() => this.IsNull(this.tableenderDest.UFColumn);
            public void SetUFNull() => this[this.tableenderDest.UFColumn] = Convert.DBNull;
            public string CEP {
                get { try { return (string)this[this.tableenderDest.CEPColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CEP' in table 'enderDest' is DBNull.", e); } }
                set { this[this.tableenderDest.CEPColumn] = value; }
            }
            public bool IsCEPNull() => this.IsNull(this.tableenderDest.CEPColumn);
            public void SetCEPNull() => this[this.tableenderDest.CEPColumn] = Convert.DBNull;
            public string cPais {
                get { try { return (string)this[this.tableenderDest.cPaisColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cPais' in table 'enderDest' is DBNull.", e); } }
                set { this[this.tableenderDest.cPaisColumn] = value; }
            }
            public bool IscPaisNull() => this.IsNull(this.tableenderDest.cPaisColumn);
            public void SetcPaisNull() => this[this.tableenderDest.cPaisColumn] = Convert.DBNull;
            public string xPais {
                get { try { return (string)this[this.tableenderDest.xPaisColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'xPais' in table 'enderDest' is DBNull.", e); } }
                set { this[this.tableenderDest.xPaisColumn] = value; }
            }
            public bool IsxPaisNull() => this.IsNull(this.tableenderDest.xPaisColumn);
            public void SetxPaisNull() => this[this.tableenderDest.xPaisColumn] = Convert.DBNull;
            public string fone {
                get { try { return (string)this[this.tableenderDest.foneColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'fone' in table 'enderDest' is DBNull.", e); } }
                set { this[this.tableenderDest.foneColumn] = value; }
            }
            public bool IsfoneNull() => this.IsNull(this.tableenderDest.foneColumn);
            public void SetfoneNull() => this[this.tableenderDest.foneColumn] = Convert.DBNull;
            public int dest_Id {
                get { try { return (int)this[this.tableenderDest.dest_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'dest_Id' in table 'enderDest' is DBNull.", e); } }
                set { this[this.tableenderDest.dest_IdColumn] = value; }
            }
            public bool Isdest_IdNull() => this.IsNull(this.tableenderDest.dest_IdColumn);
            public void Setdest_IdNull() => this[this.tableenderDest.dest_IdColumn] = Convert.DBNull;
            public destRow destRow {
                get => (destRow)this.GetParentRow(this.Table.ParentRelations["dest_enderDest"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["dest_enderDest"]);
            }
        }

        public partial class retiradaDataTable : TypedTableBase<retiradaRow> {
            private DataColumn columninfNFe_Id;
            public retiradaDataTable() { this.TableName = "retirada"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal retiradaDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn infNFe_IdColumn => this.columninfNFe_Id;
            public int Count => this.Rows.Count;
            public retiradaRow this[int index] => (retiradaRow)this.Rows[index];
            public retiradaRow NewretiradaRow() => (retiradaRow)this.NewRow();
            public void AddretiradaRow(retiradaRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new retiradaDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new retiradaRow(builder);
            protected override Type GetRowType() => typeof(retiradaRow);
            internal void InitVars() {
                this.columninfNFe_Id = base.Columns["infNFe_Id"];
            }
            private void InitClass() {
                this.columninfNFe_Id = new DataColumn("infNFe_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columninfNFe_Id);
            }
        }

        public partial class retiradaRow : DataRow {
            private retiradaDataTable tableretirada;
            internal retiradaRow(DataRowBuilder rb) : base(rb) { this.tableretirada = (retiradaDataTable)this.Table; }
            public int infNFe_Id {
                get { try { return (int)this[this.tableretirada.infNFe_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'infNFe_Id' in table 'retirada' is DBNull.", e); } }
                set { this[this.tableretirada.infNFe_IdColumn] = value; }
            }
            public bool IsinfNFe_IdNull() => this.IsNull(this.tableretirada.infNFe_IdColumn);
            public void SetinfNFe_IdNull() => this[this.tableretirada.infNFe_IdColumn] = Convert.DBNull;
            public infNFeRow infNFeRow {
                get => (infNFeRow)this.GetParentRow(this.Table.ParentRelations["infNFe_retirada"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["infNFe_retirada"]);
            }
        }

        public partial class entregaDataTable : TypedTableBase<entregaRow> {
            private DataColumn columninfNFe_Id;
            public entregaDataTable() { this.TableName = "entrega"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal entregaDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn infNFe_IdColumn => this.columninfNFe_Id;
            public int Count => this.Rows.Count;
            public entregaRow this[int index] => (entregaRow)this.Rows[index];
            public entregaRow NewentregaRow() => (entregaRow)this.NewRow();
            public void AddentregaRow(entregaRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new entregaDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new entregaRow(builder);
            protected override Type GetRowType() => typeof(entregaRow);
            internal void InitVars() {
                this.columninfNFe_Id = base.Columns["infNFe_Id"];
            }
            private void InitClass() {
                this.columninfNFe_Id = new DataColumn("infNFe_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columninfNFe_Id);
            }
        }

        public partial class entregaRow : DataRow {
            private entregaDataTable tableentrega;
            internal entregaRow(DataRowBuilder rb) : base(rb) { this.tableentrega = (entregaDataTable)this.Table; }
            public int infNFe_Id {
                get { try { return (int)this[this.tableentrega.infNFe_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'infNFe_Id' in table 'entrega' is DBNull.", e); } }
                set { this[this.tableentrega.infNFe_IdColumn] = value; }
            }
            public bool IsinfNFe_IdNull() => this.IsNull(this.tableentrega.infNFe_IdColumn);
            public void SetinfNFe_IdNull() => this[this.tableentrega.infNFe_IdColumn] = Convert.DBNull;
            public infNFeRow infNFeRow {
                get => (infNFeRow)this.GetParentRow(this.Table.ParentRelations["infNFe_entrega"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["infNFe_entrega"]);
            }
        }

        public partial class detDataTable : TypedTableBase<detRow> {
            private DataColumn columnnItem;
            private DataColumn columninfAdProd;
            private DataColumn columndet_Id;
            private DataColumn columninfNFe_Id;
            public detDataTable() { this.TableName = "det"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal detDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn nItemColumn => this.columnnItem;
            public DataColumn infAdProdColumn => this.columninfAdProd;
            public DataColumn det_IdColumn => this.columndet_Id;
            public DataColumn infNFe_IdColumn => this.columninfNFe_Id;
            public int Count => this.Rows.Count;
            public detRow this[int index] => (detRow)this.Rows[index];
            public detRow NewdetRow() => (detRow)this.NewRow();
            public void AdddetRow(detRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new detDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new detRow(builder);
            protected override Type GetRowType() => typeof(detRow);
            internal void InitVars() {
                this.columnnItem = base.Columns["nItem"];
                this.columninfAdProd = base.Columns["infAdProd"];
                this.columndet_Id = base.Columns["det_Id"];
                this.columninfNFe_Id = base.Columns["infNFe_Id"];
            }
            private void InitClass() {
                this.columnnItem = new DataColumn("nItem", typeof(string), null, MappingType.Attribute);
                base.Columns.Add(this.columnnItem);
                this.columninfAdProd = new DataColumn("infAdProd", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columninfAdProd);
                this.columndet_Id = new DataColumn("det_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columndet_Id);
                this.columndet_Id.AutoIncrement = true; this.columndet_Id.AllowDBNull = false; this.columndet_Id.Unique = true;
                this.columninfNFe_Id = new DataColumn("infNFe_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columninfNFe_Id);
            }
        }

        public partial class detRow : DataRow {
            private detDataTable tabledet;
            internal detRow(DataRowBuilder rb) : base(rb) { this.tabledet = (detDataTable)this.Table; }
            public string nItem {
                get { try { return (string)this[this.tabledet.nItemColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'nItem' in table 'det' is DBNull.", e); } }
                set { this[this.tabledet.nItemColumn] = value; }
            }
            public bool IsnItemNull() => this.IsNull(this.tabledet.nItemColumn);
            public void SetnItemNull() => this[this.tabledet.nItemColumn] = Convert.DBNull;
            public string infAdProd {
                get { try { return (string)this[this.tabledet.infAdProdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'infAdProd' in table 'det' is DBNull.", e); } }
                set { this[this.tabledet.infAdProdColumn] = value; }
            }
            public bool IsinfAdProdNull() => this.IsNull(this.tabledet.infAdProdColumn);
            public void SetinfAdProdNull() => this[this.tabledet.infAdProdColumn] = Convert.DBNull;
            public int det_Id {
                get { try { return (int)this[this.tabledet.det_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'det_Id' in table 'det' is DBNull.", e); } }
                set { this[this.tabledet.det_IdColumn] = value; }
            }
            public bool Isdet_IdNull() => this.IsNull(this.tabledet.det_IdColumn);
            public void Setdet_IdNull() => this[this.tabledet.det_IdColumn] = Convert.DBNull;
            public int infNFe_Id {
                get { try { return (int)this[this.tabledet.infNFe_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'infNFe_Id' in table 'det' is DBNull.", e); } }
                set { this[this.tabledet.infNFe_IdColumn] = value; }
            }
            public bool IsinfNFe_IdNull() => this.IsNull(this.tabledet.infNFe_IdColumn);
            public void SetinfNFe_IdNull() => this[this.tabledet.infNFe_IdColumn] = Convert.DBNull;
            public infNFeRow infNFeRow {
                get => (infNFeRow)this.GetParentRow(this.Table.ParentRelations["infNFe_det"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["infNFe_det"]);
            }
            public prodRow[] GetprodRows() => this.Table.ChildRelations["det_prod"] == null ? new prodRow[0] : (prodRow[])base.GetChildRows(this.Table.ChildRelations["det_prod"]);
            public impostoRow[] GetimpostoRows() => this.Table.ChildRelations["det_imposto"] == null ? new impostoRow[0] : (impostoRow[])base.GetChildRows(this.Table.ChildRelations["det_imposto"]);
        }

        public partial class prodDataTable : TypedTableBase<prodRow> {
            private DataColumn columncProd;
            private DataColumn columncEAN;
            private DataColumn columnxProd;
            private DataColumn columnNCM;
            private DataColumn columnEXTIPI;
            private DataColumn columnCFOP;
            private DataColumn columnuCom;
            private DataColumn columnqCom;
            private DataColumn columnvUnCom;
            private DataColumn columnvProd;
            private DataColumn columncEANTrib;
            private DataColumn columnuTrib;
            private DataColumn columnqTrib;
            private DataColumn columnvUnTrib;
            private DataColumn columnvFrete;
            private DataColumn columnvSeg;
            private DataColumn columnvDesc;
            private DataColumn columnvOutro;
            private DataColumn columnindTot;
            private DataColumn columnxPed;
            private DataColumn columnnItemPed;
            private DataColumn columndet_Id;
            private DataColumn columnprod_Id;
            public prodDataTable() { this.TableName = "prod"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal prodDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn cProdColumn => this.columncProd;
            public DataColumn cEANColumn => this.columncEAN;
            public DataColumn xProdColumn => this.columnxProd;
            public DataColumn NCMColumn => this.columnNCM;
            public DataColumn EXTIPIColumn => this.columnEXTIPI;
            public DataColumn CFOPColumn => this.columnCFOP;
            public DataColumn uComColumn => this.columnuCom;
            public DataColumn qComColumn => this.columnqCom;
            public DataColumn vUnComColumn => this.columnvUnCom;
            public DataColumn vProdColumn => this.columnvProd;
            public DataColumn cEANTribColumn => this.columncEANTrib;
            public DataColumn uTribColumn => this.columnuTrib;
            public DataColumn qTribColumn => this.columnqTrib;
            public DataColumn vUnTribColumn => this.columnvUnTrib;
            public DataColumn vFreteColumn => this.columnvFrete;
            public DataColumn vSegColumn => this.columnvSeg;
            public DataColumn vDescColumn => this.columnvDesc;
            public DataColumn vOutroColumn => this.columnvOutro;
            public DataColumn indTotColumn => this.columnindTot;
            public DataColumn xPedColumn => this.columnxPed;
            public DataColumn nItemPedColumn => this.columnnItemPed;
            public DataColumn det_IdColumn => this.columndet_Id;
            public DataColumn prod_IdColumn => this.columnprod_Id;
            public int Count => this.Rows.Count;
            public prodRow this[int index] => (prodRow)this.Rows[index];
            public prodRow NewprodRow() => (prodRow)this.NewRow();
            public void AddprodRow(prodRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new prodDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new prodRow(builder);
            protected override Type GetRowType() => typeof(prodRow);
            internal void InitVars() {
                this.columncProd = base.Columns["cProd"];
                this.columncEAN = base.Columns["cEAN"];
                this.columnxProd = base.Columns["xProd"];
                this.columnNCM = base.Columns["NCM"];
                this.columnEXTIPI = base.Columns["EXTIPI"];
                this.columnCFOP = base.Columns["CFOP"];
                this.columnuCom = base.Columns["uCom"];
                this.columnqCom = base.Columns["qCom"];
                this.columnvUnCom = base.Columns["vUnCom"];
                this.columnvProd = base.Columns["vProd"];
                this.columncEANTrib = base.Columns["cEANTrib"];
                this.columnuTrib = base.Columns["uTrib"];
                this.columnqTrib = base.Columns["qTrib"];
                this.columnvUnTrib = base.Columns["vUnTrib"];
                this.columnvFrete = base.Columns["vFrete"];
                this.columnvSeg = base.Columns["vSeg"];
                this.columnvDesc = base.Columns["vDesc"];
                this.columnvOutro = base.Columns["vOutro"];
                this.columnindTot = base.Columns["indTot"];
                this.columnxPed = base.Columns["xPed"];
                this.columnnItemPed = base.Columns["nItemPed"];
                this.columndet_Id = base.Columns["det_Id"];
                this.columnprod_Id = base.Columns["prod_Id"];
            }
            private void InitClass() {
                this.columncProd = new DataColumn("cProd", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columncProd);
                this.columncEAN = new DataColumn("cEAN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columncEAN);
                this.columnxProd = new DataColumn("xProd", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnxProd);
                this.columnNCM = new DataColumn("NCM", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnNCM);
                this.columnEXTIPI = new DataColumn("EXTIPI", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnEXTIPI);
                this.columnCFOP = new DataColumn("CFOP", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCFOP);
                this.columnuCom = new DataColumn("uCom", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnuCom);
                this.columnqCom = new DataColumn("qCom", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnqCom);
                this.columnvUnCom = new DataColumn("vUnCom", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvUnCom);
                this.columnvProd = new DataColumn("vProd", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvProd);
                this.columncEANTrib = new DataColumn("cEANTrib", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columncEANTrib);
                this.columnuTrib = new DataColumn("uTrib", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnuTrib);
                this.columnqTrib = new DataColumn("qTrib", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnqTrib);
                this.columnvUnTrib = new DataColumn("vUnTrib", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvUnTrib);
                this.columnvFrete = new DataColumn("vFrete", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvFrete);
                this.columnvSeg = new DataColumn("vSeg", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvSeg);
                this.columnvDesc = new DataColumn("vDesc", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvDesc);
                this.columnvOutro = new DataColumn("vOutro", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvOutro);
                this.columnindTot = new DataColumn("indTot", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnindTot);
                this.columnxPed = new DataColumn("xPed", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnxPed);
                this.columnnItemPed = new DataColumn("nItemPed", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnnItemPed);
                this.columndet_Id = new DataColumn("det_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columndet_Id);
                this.columnprod_Id = new DataColumn("prod_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnprod_Id);
                this.columnprod_Id.AutoIncrement = true; this.columnprod_Id.AllowDBNull = false; this.columnprod_Id.Unique = true;
            }
        }

        public partial class prodRow : DataRow {
            private prodDataTable tableprod;
            internal prodRow(DataRowBuilder rb) : base(rb) { this.tableprod = (prodDataTable)this.Table; }
            public string cProd {
                get { try { return (string)this[this.tableprod.cProdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cProd' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.cProdColumn] = value; }
            }
            public bool IscProdNull() => this.IsNull(this.tableprod.cProdColumn);
            public void SetcProdNull() => this[this.tableprod.cProdColumn] = Convert.DBNull;
            public string cEAN {
                get { try { return (string)this[this.tableprod.cEANColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cEAN' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.cEANColumn] = value; }
            }
            public bool IscEANNull() => this.IsNull(this.tableprod.cEANColumn);
            public void SetcEANNull() => this[this.tableprod.cEANColumn] = Convert.DBNull;
            public string xProd {
                get { try { return (string)this[this.tableprod.xProdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'xProd' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.xProdColumn] = value; }
            }
            public bool IsxProdNull() => this.IsNull(this.tableprod.xProdColumn);
            public void SetxProdNull() => this[this.tableprod.xProdColumn] = Convert.DBNull;
            public string NCM {
                get { try { return (string)this[this.tableprod.NCMColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'NCM' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.NCMColumn] = value; }
            }
            public bool IsNCMNull() => this.IsNull(this.tableprod.NCMColumn);
            public void SetNCMNull() => this[this.tableprod.NCMColumn] = Convert.DBNull;
            public string EXTIPI {
                get { try { return (string)this[this.tableprod.EXTIPIColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'EXTIPI' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.EXTIPIColumn] = value; }
            }
            public bool IsEXTIPINull() => this.IsNull(this.tableprod.EXTIPIColumn);
            public void SetEXTIPINull() => this[this.tableprod.EXTIPIColumn] = Convert.DBNull;
            public string CFOP {
                get { try { return (string)this[this.tableprod.CFOPColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CFOP' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.CFOPColumn] = value; }
            }
            public bool IsCFOPNull() => this.IsNull(this.tableprod.CFOPColumn);
            public void SetCFOPNull() => this[this.tableprod.CFOPColumn] = Convert.DBNull;
            public string uCom {
                get { try { return (string)this[this.tableprod.uComColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'uCom' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.uComColumn] = value; }
            }
            public bool IsuComNull() => this.IsNull(this.tableprod.uComColumn);
            public void SetuComNull() => this[this.tableprod.uComColumn] = Convert.DBNull;
            public string qCom {
                get { try { return (string)this[this.tableprod.qComColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'qCom' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.qComColumn] = value; }
            }
            public bool IsqComNull() => this.IsNull(this.tableprod.qComColumn);
            public void SetqComNull() => this[this.tableprod.qComColumn] = Convert.DBNull;
            public string vUnCom {
                get { try { return (string)this[this.tableprod.vUnComColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vUnCom' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.vUnComColumn] = value; }
            }
            public bool IsvUnComNull() => this.IsNull(this.tableprod.vUnComColumn);
            public void SetvUnComNull() => this[this.tableprod.vUnComColumn] = Convert.DBNull;
            public string vProd {
                get { try { return (string)this[this.tableprod.vProdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vProd' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.vProdColumn] = value; }
            }
            public bool IsvProdNull() => this.IsNull(this.tableprod.vProdColumn);
            public void SetvProdNull() => this[this.tableprod.vProdColumn] = Convert.DBNull;
            public string cEANTrib {
                get { try { return (string)this[this.tableprod.cEANTribColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cEANTrib' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.cEANTribColumn] = value; }
            }
            public bool IscEANTribNull() => this.IsNull(this.tableprod.cEANTribColumn);
            public void SetcEANTribNull() => this[this.tableprod.cEANTribColumn] = Convert.DBNull;
            public string uTrib {
                get { try { return (string)this[this.tableprod.uTribColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'uTrib' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.uTribColumn] = value; }
            }
            public bool IsuTribNull() => this.IsNull(this.tableprod.uTribColumn);
            public void SetuTribNull() => this[this.tableprod.uTribColumn] = Convert.DBNull;
            public string qTrib {
                get { try { return (string)this[this.tableprod.qTribColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'qTrib' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.qTribColumn] = value; }
            }
            public bool IsqTribNull() => this.IsNull(this.tableprod.qTribColumn);
            public void SetqTribNull() => this[this.tableprod.qTribColumn] = Convert.DBNull;
            public string vUnTrib {
                get { try { return (string)this[this.tableprod.vUnTribColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vUnTrib' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.vUnTribColumn] = value; }
            }
            public bool IsvUnTribNull() => this.IsNull(this.tableprod.vUnTribColumn);
            public void SetvUnTribNull() => this[this.tableprod.vUnTribColumn] = Convert.DBNull;
            public string vFrete {
                get { try { return (string)this[this.tableprod.vFreteColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vFrete' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.vFreteColumn] = value; }
            }
            public bool IsvFreteNull() => this.IsNull(this.tableprod.vFreteColumn);
            public void SetvFreteNull() => this[this.tableprod.vFreteColumn] = Convert.DBNull;
            public string vSeg {
                get { try { return (string)this[this.tableprod.vSegColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vSeg' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.vSegColumn] = value; }
            }
            public bool IsvSegNull() => this.IsNull(this.tableprod.vSegColumn);
            public void SetvSegNull() => this[this.tableprod.vSegColumn] = Convert.DBNull;
            public string vDesc {
                get { try { return (string)this[this.tableprod.vDescColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vDesc' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.vDescColumn] = value; }
            }
            public bool IsvDescNull() => this.IsNull(this.tableprod.vDescColumn);
            public void SetvDescNull() => this[this.tableprod.vDescColumn] = Convert.DBNull;
            public string vOutro {
                get { try { return (string)this[this.tableprod.vOutroColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vOutro' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.vOutroColumn] = value; }
            }
            public bool IsvOutroNull() => this.IsNull(this.tableprod.vOutroColumn);
            public void SetvOutroNull() => this[this.tableprod.vOutroColumn] = Convert.DBNull;
            public string indTot {
                get { try { return (string)this[this.tableprod.indTotColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'indTot' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.indTotColumn] = value; }
            }
            public bool IsindTotNull() => this.IsNull(this.tableprod.indTotColumn);
            public void SetindTotNull() => this[this.tableprod.indTotColumn] = Convert.DBNull;
            public string xPed {
                get { try { return (string)this[this.tableprod.xPedColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'xPed' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.xPedColumn] = value; }
            }
            public bool IsxPedNull() => this.IsNull(this.tableprod.xPedColumn);
            public void SetxPedNull() => this[this.tableprod.xPedColumn] = Convert.DBNull;
            public string nItemPed {
                get { try { return (string)this[this.tableprod.nItemPedColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'nItemPed' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.nItemPedColumn] = value; }
            }
            public bool IsnItemPedNull() => this.IsNull(this.tableprod.nItemPedColumn);
            public void SetnItemPedNull() => this[this.tableprod.nItemPedColumn] = Convert.DBNull;
            public int det_Id {
                get { try { return (int)this[this.tableprod.det_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'det_Id' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.det_IdColumn] = value; }
            }
            public bool Isdet_IdNull() => this.IsNull(this.tableprod.det_IdColumn);
            public void Setdet_IdNull() => this[this.tableprod.det_IdColumn] = Convert.DBNull;
            public int prod_Id {
                get { try { return (int)this[this.tableprod.prod_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'prod_Id' in table 'prod' is DBNull.", e); } }
                set { this[this.tableprod.prod_IdColumn] = value; }
            }
            public bool Isprod_IdNull() => this.IsNull(this.tableprod.prod_IdColumn);
            public void Setprod_IdNull() => this[this.tableprod.prod_IdColumn] = Convert.DBNull;
            public detRow detRow {
                get => (detRow)this.GetParentRow(this.Table.ParentRelations["det_prod"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["det_prod"]);
            }
            public DIRow[] GetDIRows() => this.Table.ChildRelations["prod_DI"] == null ? new DIRow[0] : (DIRow[])base.GetChildRows(this.Table.ChildRelations["prod_DI"]);
            public veicProdRow[] GetveicProdRows() => this.Table.ChildRelations["prod_veicProd"] == null ? new veicProdRow[0] : (veicProdRow[])base.GetChildRows(this.Table.ChildRelations["prod_veicProd"]);
            public medRow[] GetmedRows() => this.Table.ChildRelations["prod_med"] == null ? new medRow[0] : (medRow[])base.GetChildRows(this.Table.ChildRelations["prod_med"]);
            public armaRow[] GetarmaRows() => this.Table.ChildRelations["prod_arma"] == null ? new armaRow[0] : (armaRow[])base.GetChildRows(this.Table.ChildRelations["prod_arma"]);
            public combRow[] GetcombRows() => this.Table.ChildRelations["prod_comb"] == null ? new combRow[0] : (combRow[])base.GetChildRows(this.Table.ChildRelations["prod_comb"]);
        }

        public partial class DIDataTable : TypedTableBase<DIRow> {
            private DataColumn columnnDI;
            private DataColumn columndDI;
            private DataColumn columnxLocDesemb;
            private DataColumn columnUFDesemb;
            private DataColumn columndDesemb;
            private DataColumn columncExportador;
            private DataColumn columnDI_Id;
            private DataColumn columnprod_Id;
            public DIDataTable() { this.TableName = "DI"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal DIDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn nDIColumn => this.columnnDI;
            public DataColumn dDIColumn => this.columndDI;
            public DataColumn xLocDesembColumn => this.columnxLocDesemb;
            public DataColumn UFDesembColumn => this.columnUFDesemb;
            public DataColumn dDesembColumn => this.columndDesemb;
            public DataColumn cExportadorColumn => this.columncExportador;
            public DataColumn DI_IdColumn => this.columnDI_Id;
            public DataColumn prod_IdColumn => this.columnprod_Id;
            public int Count => this.Rows.Count;
            public DIRow this[int index] => (DIRow)this.Rows[index];
            public DIRow NewDIRow() => (DIRow)this.NewRow();
            public void AddDIRow(DIRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new DIDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DIRow(builder);
            protected override Type GetRowType() => typeof(DIRow);
            internal void InitVars() {
                this.columnnDI = base.Columns["nDI"];
                this.columndDI = base.Columns["dDI"];
                this.columnxLocDesemb = base.Columns["xLocDesemb"];
                this.columnUFDesemb = base.Columns["UFDesemb"];
                this.columndDesemb = base.Columns["dDesemb"];
                this.columncExportador = base.Columns["cExportador"];
                this.columnDI_Id = base.Columns["DI_Id"];
                this.columnprod_Id = base.Columns["prod_Id"];
            }
            private void InitClass() {
                this.columnnDI = new DataColumn("nDI", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnnDI);
                this.columndDI = new DataColumn("dDI", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columndDI);
                this.columnxLocDesemb = new DataColumn("xLocDesemb", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnxLocDesemb);
                this.columnUFDesemb = new DataColumn("UFDesemb", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUFDesemb);
                this.columndDesemb = new DataColumn("dDesemb", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columndDesemb);
                this.columncExportador = new DataColumn("cExportador", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columncExportador);
                this.columnDI_Id = new DataColumn("DI_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnDI_Id);
                this.columnDI_Id.AutoIncrement = true; this.columnDI_Id.AllowDBNull = false; this.columnDI_Id.Unique = true;
                this.columnprod_Id = new DataColumn("prod_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnprod_Id);
            }
        }

        public partial class DIRow : DataRow {
            private DIDataTable tableDI;
            internal DIRow(DataRowBuilder rb) : base(rb) { this.tableDI = (DIDataTable)this.Table; }
            public string nDI {
                get { try { return (string)this[this.tableDI.nDIColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'nDI' in table 'DI' is DBNull.", e); } }
                set { this[this.tableDI.nDIColumn] = value; }
            }
            public bool IsnDINull() => this.IsNull(this.tableDI.nDIColumn);
            public void SetnDINull() => this[this.tableDI.nDIColumn] = Convert.DBNull;
            public string dDI {
                get { try { return (string)this[this.tableDI.dDIColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'dDI' in table 'DI' is DBNull.", e); } }
                set { this[this.tableDI.dDIColumn] = value; }
            }
            public bool IsdDINull() => this.IsNull(this.tableDI.dDIColumn);
            public void SetdDINull() => this[this.tableDI.dDIColumn] = Convert.DBNull;
            public string xLocDesemb {
                get { try { return (string)this[this.tableDI.xLocDesembColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'xLocDesemb' in table 'DI' is DBNull.", e); } }
                set { this[this.tableDI.xLocDesembColumn] = value; }
            }
            public bool IsxLocDesembNull() => this.IsNull(this.tableDI.xLocDesembColumn);
            public void SetxLocDesembNull() => this[this.tableDI.xLocDesembColumn] = Convert.DBNull;
            public string UFDesemb {
                get { try { return (string)this[this.tableDI.UFDesembColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'UFDesemb' in table 'DI' is DBNull.", e); } }
                set { this[this.tableDI.UFDesembColumn] = value; }
            }
            public bool IsUFDesembNull() => this.IsNull(this.tableDI.UFDesembColumn);
            public void SetUFDesembNull() => this[this.tableDI.UFDesembColumn] = Convert.DBNull;
            public string dDesemb {
                get { try { return (string)this[this.tableDI.dDesembColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'dDesemb' in table 'DI' is DBNull.", e); } }
                set { this[this.tableDI.dDesembColumn] = value; }
            }
            public bool IsdDesembNull() => this.IsNull(this.tableDI.dDesembColumn);
            public void SetdDesembNull() => this[this.tableDI.dDesembColumn] = Convert.DBNull;
            public string cExportador {
                get { try { return (string)this[this.tableDI.cExportadorColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cExportador' in table 'DI' is DBNull.", e); } }
                set { this[this.tableDI.cExportadorColumn] = value; }
            }
            public bool IscExportadorNull() => this.IsNull(this.tableDI.cExportadorColumn);
            public void SetcExportadorNull() => this[this.tableDI.cExportadorColumn] = Convert.DBNull;
            public int DI_Id {
                get { try { return (int)this[this.tableDI.DI_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'DI_Id' in table 'DI' is DBNull.", e); } }
                set { this[this.tableDI.DI_IdColumn] = value; }
            }
            public bool IsDI_IdNull() => this.IsNull(this.tableDI.DI_IdColumn);
            public void SetDI_IdNull() => this[this.tableDI.DI_IdColumn] = Convert.DBNull;
            public int prod_Id {
                get { try { return (int)this[this.tableDI.prod_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'prod_Id' in table 'DI' is DBNull.", e); } }
                set { this[this.tableDI.prod_IdColumn] = value; }
            }
            public bool Isprod_IdNull() => this.IsNull(this.tableDI.prod_IdColumn);
            public void Setprod_IdNull() => this[this.tableDI.prod_IdColumn] = Convert.DBNull;
            public prodRow prodRow {
                get => (prodRow)this.GetParentRow(this.Table.ParentRelations["prod_DI"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["prod_DI"]);
            }
            public adiRow[] GetadiRows() => this.Table.ChildRelations["DI_adi"] == null ? new adiRow[0] : (adiRow[])base.GetChildRows(this.Table.ChildRelations["DI_adi"]);
        }

        public partial class adiDataTable : TypedTableBase<adiRow> {
            private DataColumn columnnAdicao;
            private DataColumn columnnSeqAdic;
            private DataColumn columncFabricante;
            private DataColumn columnvDescDI;
            private DataColumn columnDI_Id;
            public adiDataTable() { this.TableName = "adi"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal adiDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn nAdicaoColumn => this.columnnAdicao;
            public DataColumn nSeqAdicColumn => this.columnnSeqAdic;
            public DataColumn cFabricanteColumn => this.columncFabricante;
            public DataColumn vDescDIColumn => this.columnvDescDI;
            public DataColumn DI_IdColumn => this.columnDI_Id;
            public int Count => this.Rows.Count;
            public adiRow this[int index] => (adiRow)this.Rows[index];
            public adiRow NewadiRow() => (adiRow)this.NewRow();
            public void AddadiRow(adiRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new adiDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new adiRow(builder);
            protected override Type GetRowType() => typeof(adiRow);
            internal void InitVars() {
                this.columnnAdicao = base.Columns["nAdicao"];
                this.columnnSeqAdic = base.Columns["nSeqAdic"];
                this.columncFabricante = base.Columns["cFabricante"];
                this.columnvDescDI = base.Columns["vDescDI"];
                this.columnDI_Id = base.Columns["DI_Id"];
            }
            private void InitClass() {
                this.columnnAdicao = new DataColumn("nAdicao", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnnAdicao);
                this.columnnSeqAdic = new DataColumn("nSeqAdic", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnnSeqAdic);
                this.columncFabricante = new DataColumn("cFabricante", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columncFabricante);
                this.columnvDescDI = new DataColumn("vDescDI", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvDescDI);
                this.columnDI_Id = new DataColumn("DI_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnDI_Id);
            }
        }

        public partial class adiRow : DataRow {
            private adiDataTable tableadi;
            internal adiRow(DataRowBuilder rb) : base(rb) { this.tableadi = (adiDataTable)this.Table; }
            public string nAdicao {
                get { try { return (string)this[this.tableadi.nAdicaoColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'nAdicao' in table 'adi' is DBNull.", e); } }
                set { this[this.tableadi.nAdicaoColumn] = value; }
            }
            public bool IsnAdicaoNull() => this.IsNull(this.tableadi.nAdicaoColumn);
            public void SetnAdicaoNull() => this[this.tableadi.nAdicaoColumn] = Convert.DBNull;
            public string nSeqAdic {
                get { try { return (string)this[this.tableadi.nSeqAdicColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'nSeqAdic' in table 'adi' is DBNull.", e); } }
                set { this[this.tableadi.nSeqAdicColumn] = value; }
            }
            public bool IsnSeqAdicNull() => this.IsNull(this.tableadi.nSeqAdicColumn);
            public void SetnSeqAdicNull() => this[this.tableadi.nSeqAdicColumn] = Convert.DBNull;
            public string cFabricante {
                get { try { return (string)this[this.tableadi.cFabricanteColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cFabricante' in table 'adi' is DBNull.", e); } }
                set { this[this.tableadi.cFabricanteColumn] = value; }
            }
            public bool IscFabricanteNull() => this.IsNull(this.tableadi.cFabricanteColumn);
            public void SetcFabricanteNull() => this[this.tableadi.cFabricanteColumn] = Convert.DBNull;
            public string vDescDI {
                get { try { return (string)this[this.tableadi.vDescDIColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vDescDI' in table 'adi' is DBNull.", e); } }
                set { this[this.tableadi.vDescDIColumn] = value; }
            }
            public bool IsvDescDINull() => this.IsNull(this.tableadi.vDescDIColumn);
            public void SetvDescDINull() => this[this.tableadi.vDescDIColumn] = Convert.DBNull;
            public int DI_Id {
                get { try { return (int)this[this.tableadi.DI_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'DI_Id' in table 'adi' is DBNull.", e); } }
                set { this[this.tableadi.DI_IdColumn] = value; }
            }
            public bool IsDI_IdNull() => this.IsNull(this.tableadi.DI_IdColumn);
            public void SetDI_IdNull() => this[this.tableadi.DI_IdColumn] = Convert.DBNull;
            public DIRow DIRow {
                get => (DIRow)this.GetParentRow(this.Table.ParentRelations["DI_adi"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["DI_adi"]);
            }
        }

        public partial class veicProdDataTable : TypedTableBase<veicProdRow> {
            private DataColumn columnprod_Id;
            public veicProdDataTable() { this.TableName = "veicProd"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal veicProdDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn prod_IdColumn => this.columnprod_Id;
            public int Count => this.Rows.Count;
            public veicProdRow this[int index] => (veicProdRow)this.Rows[index];
            public veicProdRow NewveicProdRow() => (veicProdRow)this.NewRow();
            public void AddveicProdRow(veicProdRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new veicProdDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new veicProdRow(builder);
            protected override Type GetRowType() => typeof(veicProdRow);
            internal void InitVars() {
                this.columnprod_Id = base.Columns["prod_Id"];
            }
            private void InitClass() {
                this.columnprod_Id = new DataColumn("prod_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnprod_Id);
            }
        }

        public partial class veicProdRow : DataRow {
            private veicProdDataTable tableveicProd;
            internal veicProdRow(DataRowBuilder rb) : base(rb) { this.tableveicProd = (veicProdDataTable)this.Table; }
            public int prod_Id {
                get { try { return (int)this[this.tableveicProd.prod_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'prod_Id' in table 'veicProd' is DBNull.", e); } }
                set { this[this.tableveicProd.prod_IdColumn] = value; }
            }
            public bool Isprod_IdNull() => this.IsNull(this.tableveicProd.prod_IdColumn);
            public void Setprod_IdNull() => this[this.tableveicProd.prod_IdColumn] = Convert.DBNull;
            public prodRow prodRow {
                get => (prodRow)this.GetParentRow(this.Table.ParentRelations["prod_veicProd"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["prod_veicProd"]);
            }
        }

        public partial class medDataTable : TypedTableBase<medRow> {
            private DataColumn columnprod_Id;
            public medDataTable() { this.TableName = "med"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal medDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn prod_IdColumn => this.columnprod_Id;
            public int Count => this.Rows.Count;
            public medRow this[int index] => (medRow)this.Rows[index];
            public medRow NewmedRow() => (medRow)this.NewRow();
            public void AddmedRow(medRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new medDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new medRow(builder);
            protected override Type GetRowType() => typeof(medRow);
            internal void InitVars() {
                this.columnprod_Id = base.Columns["prod_Id"];
            }
            private void InitClass() {
                this.columnprod_Id = new DataColumn("prod_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnprod_Id);
            }
        }

        public partial class medRow : DataRow {
            private medDataTable tablemed;
            internal medRow(DataRowBuilder rb) : base(rb) { this.tablemed = (medDataTable)this.Table; }
            public int prod_Id {
                get { try { return (int)this[this.tablemed.prod_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'prod_Id' in table 'med' is DBNull.", e); } }
                set { this[this.tablemed.prod_IdColumn] = value; }
            }
            public bool Isprod_IdNull() => this.IsNull(this.tablemed.prod_IdColumn);
            public void Setprod_IdNull() => this[this.tablemed.prod_IdColumn] = Convert.DBNull;
            public prodRow prodRow {
                get => (prodRow)this.GetParentRow(this.Table.ParentRelations["prod_med"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["prod_med"]);
            }
        }

        public partial class armaDataTable : TypedTableBase<armaRow> {
            private DataColumn columnprod_Id;
            public armaDataTable() { this.TableName = "arma"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal armaDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn prod_IdColumn => this.columnprod_Id;
            public int Count => this.Rows.Count;
            public armaRow this[int index] => (armaRow)this.Rows[index];
            public armaRow NewarmaRow() => (armaRow)this.NewRow();
            public void AddarmaRow(armaRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new armaDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new armaRow(builder);
            protected override Type GetRowType() => typeof(armaRow);
            internal void InitVars() {
                this.columnprod_Id = base.Columns["prod_Id"];
            }
            private void InitClass() {
                this.columnprod_Id = new DataColumn("prod_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnprod_Id);
            }
        }

        public partial class armaRow : DataRow {
            private armaDataTable tablearma;
            internal armaRow(DataRowBuilder rb) : base(rb) { this.tablearma = (armaDataTable)this.Table; }
            public int prod_Id {
                get { try { return (int)this[this.tablearma.prod_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'prod_Id' in table 'arma' is DBNull.", e); } }
                set { this[this.tablearma.prod_IdColumn] = value; }
            }
            public bool Isprod_IdNull() => this.IsNull(this.tablearma.prod_IdColumn);
            public void Setprod_IdNull() => this[this.tablearma.prod_IdColumn] = Convert.DBNull;
            public prodRow prodRow {
                get => (prodRow)this.GetParentRow(this.Table.ParentRelations["prod_arma"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["prod_arma"]);
            }
        }

        public partial class combDataTable : TypedTableBase<combRow> {
            private DataColumn columncomb_Id;
            private DataColumn columnprod_Id;
            public combDataTable() { this.TableName = "comb"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal combDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn comb_IdColumn => this.columncomb_Id;
            public DataColumn prod_IdColumn => this.columnprod_Id;
            public int Count => this.Rows.Count;
            public combRow this[int index] => (combRow)this.Rows[index];
            public combRow NewcombRow() => (combRow)this.NewRow();
            public void AddcombRow(combRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new combDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new combRow(builder);
            protected override Type GetRowType() => typeof(combRow);
            internal void InitVars() {
                this.columncomb_Id = base.Columns["comb_Id"];
                this.columnprod_Id = base.Columns["prod_Id"];
            }
            private void InitClass() {
                this.columncomb_Id = new DataColumn("comb_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columncomb_Id);
                this.columncomb_Id.AutoIncrement = true; this.columncomb_Id.AllowDBNull = false; this.columncomb_Id.Unique = true;
                this.columnprod_Id = new DataColumn("prod_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnprod_Id);
            }
        }

        public partial class combRow : DataRow {
            private combDataTable tablecomb;
            internal combRow(DataRowBuilder rb) : base(rb) { this.tablecomb = (combDataTable)this.Table; }
            public int comb_Id {
                get { try { return (int)this[this.tablecomb.comb_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'comb_Id' in table 'comb' is DBNull.", e); } }
                set { this[this.tablecomb.comb_IdColumn] = value; }
            }
            public bool Iscomb_IdNull() => this.IsNull(this.tablecomb.comb_IdColumn);
            public void Setcomb_IdNull() => this[this.tablecomb.comb_IdColumn] = Convert.DBNull;
            public int prod_Id {
                get { try { return (int)this[this.tablecomb.prod_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'prod_Id' in table 'comb' is DBNull.", e); } }
                set { this[this.tablecomb.prod_IdColumn] = value; }
            }
            public bool Isprod_IdNull() => this.IsNull(this.tablecomb.prod_IdColumn);
            public void Setprod_IdNull() => this[this.tablecomb.prod_IdColumn] = Convert.DBNull;
            public prodRow prodRow {
                get => (prodRow)this.GetParentRow(this.Table.ParentRelations["prod_comb"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["prod_comb"]);
            }
            public CIDERow[] GetCIDERows() => this.Table.ChildRelations["comb_CIDE"] == null ? new CIDERow[0] : (CIDERow[])base.GetChildRows(this.Table.ChildRelations["comb_CIDE"]);
        }

        public partial class CIDEDataTable : TypedTableBase<CIDERow> {
            private DataColumn columncomb_Id;
            public CIDEDataTable() { this.TableName = "CIDE"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal CIDEDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn comb_IdColumn => this.columncomb_Id;
            public int Count => this.Rows.Count;
            public CIDERow this[int index] => (CIDERow)this.Rows[index];
            public CIDERow NewCIDERow() => (CIDERow)this.NewRow();
            public void AddCIDERow(CIDERow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new CIDEDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CIDERow(builder);
            protected override Type GetRowType() => typeof(CIDERow);
            internal void InitVars() {
                this.columncomb_Id = base.Columns["comb_Id"];
            }
            private void InitClass() {
                this.columncomb_Id = new DataColumn("comb_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columncomb_Id);
            }
        }

        public partial class CIDERow : DataRow {
            private CIDEDataTable tableCIDE;
            internal CIDERow(DataRowBuilder rb) : base(rb) { this.tableCIDE = (CIDEDataTable)this.Table; }
            public int comb_Id {
                get { try { return (int)this[this.tableCIDE.comb_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'comb_Id' in table 'CIDE' is DBNull.", e); } }
                set { this[this.tableCIDE.comb_IdColumn] = value; }
            }
            public bool Iscomb_IdNull() => this.IsNull(this.tableCIDE.comb_IdColumn);
            public void Setcomb_IdNull() => this[this.tableCIDE.comb_IdColumn] = Convert.DBNull;
            public combRow combRow {
                get => (combRow)this.GetParentRow(this.Table.ParentRelations["comb_CIDE"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["comb_CIDE"]);
            }
        }

        public partial class impostoDataTable : TypedTableBase<impostoRow> {
            private DataColumn columnvTotTrib;
            private DataColumn columndet_Id;
            private DataColumn columnimposto_Id;
            public impostoDataTable() { this.TableName = "imposto"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal impostoDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn vTotTribColumn => this.columnvTotTrib;
            public DataColumn det_IdColumn => this.columndet_Id;
            public DataColumn imposto_IdColumn => this.columnimposto_Id;
            public int Count => this.Rows.Count;
            public impostoRow this[int index] => (impostoRow)this.Rows[index];
            public impostoRow NewimpostoRow() => (impostoRow)this.NewRow();
            public void AddimpostoRow(impostoRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new impostoDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new impostoRow(builder);
            protected override Type GetRowType() => typeof(impostoRow);
            internal void InitVars() {
                this.columnvTotTrib = base.Columns["vTotTrib"];
                this.columndet_Id = base.Columns["det_Id"];
                this.columnimposto_Id = base.Columns["imposto_Id"];
            }
            private void InitClass() {
                this.columnvTotTrib = new DataColumn("vTotTrib", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvTotTrib);
                this.columndet_Id = new DataColumn("det_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columndet_Id);
                this.columnimposto_Id = new DataColumn("imposto_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnimposto_Id);
                this.columnimposto_Id.AutoIncrement = true; this.columnimposto_Id.AllowDBNull = false; this.columnimposto_Id.Unique = true;
            }
        }

        public partial class impostoRow : DataRow {
            private impostoDataTable tableimposto;
            internal impostoRow(DataRowBuilder rb) : base(rb) { this.tableimposto = (impostoDataTable)this.Table; }
            public string vTotTrib {
                get { try { return (string)this[this.tableimposto.vTotTribColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vTotTrib' in table 'imposto' is DBNull.", e); } }
                set { this[this.tableimposto.vTotTribColumn] = value; }
            }
            public bool IsvTotTribNull() => this.IsNull(this.tableimposto.vTotTribColumn);
            public void SetvTotTribNull() => this[this.tableimposto.vTotTribColumn] = Convert.DBNull;
            public int det_Id {
                get { try { return (int)this[this.tableimposto.det_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'det_Id' in table 'imposto' is DBNull.", e); } }
                set { this[this.tableimposto.det_IdColumn] = value; }
            }
            public bool Isdet_IdNull() => this.IsNull(this.tableimposto.det_IdColumn);
            public void Setdet_IdNull() => this[this.tableimposto.det_IdColumn] = Convert.DBNull;
            public int imposto_Id {
                get { try { return (int)this[this.tableimposto.imposto_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'imposto_Id' in table 'imposto' is DBNull.", e); } }
                set { this[this.tableimposto.imposto_IdColumn] = value; }
            }
            public bool Isimposto_IdNull() => this.IsNull(this.tableimposto.imposto_IdColumn);
            public void Setimposto_IdNull() => this[this.tableimposto.imposto_IdColumn] = Convert.DBNull;
            public detRow detRow {
                get => (detRow)this.GetParentRow(this.Table.ParentRelations["det_imposto"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["det_imposto"]);
            }
            public ICMSRow[] GetICMSRows() => this.Table.ChildRelations["imposto_ICMS"] == null ? new ICMSRow[0] : (ICMSRow[])base.GetChildRows(this.Table.ChildRelations["imposto_ICMS"]);
            public IPIRow[] GetIPIRows() => this.Table.ChildRelations["imposto_IPI"] == null ? new IPIRow[0] : (IPIRow[])base.GetChildRows(this.Table.ChildRelations["imposto_IPI"]);
            public IIRow[] GetIIRows() => this.Table.ChildRelations["imposto_II"] == null ? new IIRow[0] : (IIRow[])base.GetChildRows(this.Table.ChildRelations["imposto_II"]);
            public ISSQNRow[] GetISSQNRows() => this.Table.ChildRelations["imposto_ISSQN"] == null ? new ISSQNRow[0] : (ISSQNRow[])base.GetChildRows(this.Table.ChildRelations["imposto_ISSQN"]);
            public PISRow[] GetPISRows() => this.Table.ChildRelations["imposto_PIS"] == null ? new PISRow[0] : (PISRow[])base.GetChildRows(this.Table.ChildRelations["imposto_PIS"]);
            public PISSTRow[] GetPISSTRows() => this.Table.ChildRelations["imposto_PISST"] == null ? new PISSTRow[0] : (PISSTRow[])base.GetChildRows(this.Table.ChildRelations["imposto_PISST"]);
            public COFINSRow[] GetCOFINSRows() => this.Table.ChildRelations["imposto_COFINS"] == null ? new COFINSRow[0] : (COFINSRow[])base.GetChildRows(this.Table.ChildRelations["imposto_COFINS"]);
            public COFINSSTRow[] GetCOFINSSTRows() => this.Table.ChildRelations["imposto_COFINSST"] == null ? new COFINSSTRow[0] : (COFINSSTRow[])base.GetChildRows(this.Table.ChildRelations["imposto_COFINSST"]);
        }

        public partial class ICMSDataTable : TypedTableBase<ICMSRow> {
            private DataColumn columnICMS_Id;
            private DataColumn columnimposto_Id;
            public ICMSDataTable() { this.TableName = "ICMS"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ICMSDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn ICMS_IdColumn => this.columnICMS_Id;
            public DataColumn imposto_IdColumn => this.columnimposto_Id;
            public int Count => this.Rows.Count;
            public ICMSRow this[int index] => (ICMSRow)this.Rows[index];
            public ICMSRow NewICMSRow() => (ICMSRow)this.NewRow();
            public void AddICMSRow(ICMSRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ICMSDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ICMSRow(builder);
            protected override Type GetRowType() => typeof(ICMSRow);
            internal void InitVars() {
                this.columnICMS_Id = base.Columns["ICMS_Id"];
                this.columnimposto_Id = base.Columns["imposto_Id"];
            }
            private void InitClass() {
                this.columnICMS_Id = new DataColumn("ICMS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnICMS_Id);
                this.columnICMS_Id.AutoIncrement = true; this.columnICMS_Id.AllowDBNull = false; this.columnICMS_Id.Unique = true;
                this.columnimposto_Id = new DataColumn("imposto_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnimposto_Id);
            }
        }

        public partial class ICMSRow : DataRow {
            private ICMSDataTable tableICMS;
            internal ICMSRow(DataRowBuilder rb) : base(rb) { this.tableICMS = (ICMSDataTable)this.Table; }
            public int ICMS_Id {
                get { try { return (int)this[this.tableICMS.ICMS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ICMS_Id' in table 'ICMS' is DBNull.", e); } }
                set { this[this.tableICMS.ICMS_IdColumn] = value; }
            }
            public bool IsICMS_IdNull() => this.IsNull(this.tableICMS.ICMS_IdColumn);
            public void SetICMS_IdNull() => this[this.tableICMS.ICMS_IdColumn] = Convert.DBNull;
            public int imposto_Id {
                get { try { return (int)this[this.tableICMS.imposto_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'imposto_Id' in table 'ICMS' is DBNull.", e); } }
                set { this[this.tableICMS.imposto_IdColumn] = value; }
            }
            public bool Isimposto_IdNull() => this.IsNull(this.tableICMS.imposto_IdColumn);
            public void Setimposto_IdNull() => this[this.tableICMS.imposto_IdColumn] = Convert.DBNull;
            public impostoRow impostoRow {
                get => (impostoRow)this.GetParentRow(this.Table.ParentRelations["imposto_ICMS"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["imposto_ICMS"]);
            }
            public ICMS00Row[] GetICMS00Rows() => this.Table.ChildRelations["ICMS_ICMS00"] == null ? new ICMS00Row[0] : (ICMS00Row[])base.GetChildRows(this.Table.ChildRelations["ICMS_ICMS00"]);
            public ICMS10Row[] GetICMS10Rows() => this.Table.ChildRelations["ICMS_ICMS10"] == null ? new ICMS10Row[0] : (ICMS10Row[])base.GetChildRows(this.Table.ChildRelations["ICMS_ICMS10"]);
            public ICMS20Row[] GetICMS20Rows() => this.Table.ChildRelations["ICMS_ICMS20"] == null ? new ICMS20Row[0] : (ICMS20Row[])base.GetChildRows(this.Table.ChildRelations["ICMS_ICMS20"]);
            public ICMS30Row[] GetICMS30Rows() => this.Table.ChildRelations["ICMS_ICMS30"] == null ? new ICMS30Row[0] : (ICMS30Row[])base.GetChildRows(this.Table.ChildRelations["ICMS_ICMS30"]);
            public ICMS40Row[] GetICMS40Rows() => this.Table.ChildRelations["ICMS_ICMS40"] == null ? new ICMS40Row[0] : (ICMS40Row[])base.GetChildRows(this.Table.ChildRelations["ICMS_ICMS40"]);
            public ICMS51Row[] GetICMS51Rows() => this.Table.ChildRelations["ICMS_ICMS51"] == null ? new ICMS51Row[0] : (ICMS51Row[])base.GetChildRows(this.Table.ChildRelations["ICMS_ICMS51"]);
            public ICMS60Row[] GetICMS60Rows() => this.Table.ChildRelations["ICMS_ICMS60"] == null ? new ICMS60Row[0] : (ICMS60Row[])base.GetChildRows(this.Table.ChildRelations["ICMS_ICMS60"]);
            public ICMS70Row[] GetICMS70Rows() => this.Table.ChildRelations["ICMS_ICMS70"] == null ? new ICMS70Row[0] : (ICMS70Row[])base.GetChildRows(this.Table.ChildRelations["ICMS_ICMS70"]);
            public ICMS90Row[] GetICMS90Rows() => this.Table.ChildRelations["ICMS_ICMS90"] == null ? new ICMS90Row[0] : (ICMS90Row[])base.GetChildRows(this.Table.ChildRelations["ICMS_ICMS90"]);
            public ICMSPartRow[] GetICMSPartRows() => this.Table.ChildRelations["ICMS_ICMSPart"] == null ? new ICMSPartRow[0] : (ICMSPartRow[])base.GetChildRows(this.Table.ChildRelations["ICMS_ICMSPart"]);
            public ICMSSTRow[] GetICMSSTRows() => this.Table.ChildRelations["ICMS_ICMSST"] == null ? new ICMSSTRow[0] : (ICMSSTRow[])base.GetChildRows(this.Table.ChildRelations["ICMS_ICMSST"]);
            public ICMSSN101Row[] GetICMSSN101Rows() => this.Table.ChildRelations["ICMS_ICMSSN101"] == null ? new ICMSSN101Row[0] : (ICMSSN101Row[])base.GetChildRows(this.Table.ChildRelations["ICMS_ICMSSN101"]);
            public ICMSSN102Row[] GetICMSSN102Rows() => this.Table.ChildRelations["ICMS_ICMSSN102"] == null ? new ICMSSN102Row[0] : (ICMSSN102Row[])base.GetChildRows(this.Table.ChildRelations["ICMS_ICMSSN102"]);
            public ICMSSN201Row[] GetICMSSN201Rows() => this.Table.ChildRelations["ICMS_ICMSSN201"] == null ? new ICMSSN201Row[0] : (ICMSSN201Row[])base.GetChildRows(this.Table.ChildRelations["ICMS_ICMSSN201"]);
            public ICMSSN202Row[] GetICMSSN202Rows() => this.Table.ChildRelations["ICMS_ICMSSN202"] == null ? new ICMSSN202Row[0] : (ICMSSN202Row[])base.GetChildRows(this.Table.ChildRelations["ICMS_ICMSSN202"]);
            public ICMSSN500Row[] GetICMSSN500Rows() => this.Table.ChildRelations["ICMS_ICMSSN500"] == null ? new ICMSSN500Row[0] : (ICMSSN500Row[])base.GetChildRows(this.Table.ChildRelations["ICMS_ICMSSN500"]);
            public ICMSSN900Row[] GetICMSSN900Rows() => this.Table.ChildRelations["ICMS_ICMSSN900"] == null ? new ICMSSN900Row[0] : (ICMSSN900Row[])base.GetChildRows(this.Table.ChildRelations["ICMS_ICMSSN900"]);
        }

        public partial class ICMS00DataTable : TypedTableBase<ICMS00Row> {
            private DataColumn columnorig;
            private DataColumn columnCST;
            private DataColumn columnmodBC;
            private DataColumn columnvBC;
            private DataColumn columnpICMS;
            private DataColumn columnvICMS;
            private DataColumn columnICMS_Id;
            public ICMS00DataTable() { this.TableName = "ICMS00"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ICMS00DataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn origColumn => this.columnorig;
            public DataColumn CSTColumn => this.columnCST;
            public DataColumn modBCColumn => this.columnmodBC;
            public DataColumn vBCColumn => this.columnvBC;
            public DataColumn pICMSColumn => this.columnpICMS;
            public DataColumn vICMSColumn => this.columnvICMS;
            public DataColumn ICMS_IdColumn => this.columnICMS_Id;
            public int Count => this.Rows.Count;
            public ICMS00Row this[int index] => (ICMS00Row)this.Rows[index];
            public ICMS00Row NewICMS00Row() => (ICMS00Row)this.NewRow();
            public void AddICMS00Row(ICMS00Row row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ICMS00DataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ICMS00Row(builder);
            protected override Type GetRowType() => typeof(ICMS00Row);
            internal void InitVars() {
                this.columnorig = base.Columns["orig"];
                this.columnCST = base.Columns["CST"];
                this.columnmodBC = base.Columns["modBC"];
                this.columnvBC = base.Columns["vBC"];
                this.columnpICMS = base.Columns["pICMS"];
                this.columnvICMS = base.Columns["vICMS"];
                this.columnICMS_Id = base.Columns["ICMS_Id"];
            }
            private void InitClass() {
                this.columnorig = new DataColumn("orig", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnorig);
                this.columnCST = new DataColumn("CST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCST);
                this.columnmodBC = new DataColumn("modBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnmodBC);
                this.columnvBC = new DataColumn("vBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBC);
                this.columnpICMS = new DataColumn("pICMS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpICMS);
                this.columnvICMS = new DataColumn("vICMS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvICMS);
                this.columnICMS_Id = new DataColumn("ICMS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnICMS_Id);
            }
        }

        public partial class ICMS00Row : DataRow {
            private ICMS00DataTable tableICMS00;
            internal ICMS00Row(DataRowBuilder rb) : base(rb) { this.tableICMS00 = (ICMS00DataTable)this.Table; }
            public string orig {
                get { try { return (string)this[this.tableICMS00.origColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'orig' in table 'ICMS00' is DBNull.", e); } }
                set { this[this.tableICMS00.origColumn] = value; }
            }
            public bool IsorigNull() => this.IsNull(this.tableICMS00.origColumn);
            public void SetorigNull() => this[this.tableICMS00.origColumn] = Convert.DBNull;
            public string CST {
                get { try { return (string)this[this.tableICMS00.CSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CST' in table 'ICMS00' is DBNull.", e); } }
                set { this[this.tableICMS00.CSTColumn] = value; }
            }
            public bool IsCSTNull() => this.IsNull(this.tableICMS00.CSTColumn);
            public void SetCSTNull() => this[this.tableICMS00.CSTColumn] = Convert.DBNull;
            public string modBC {
                get { try { return (string)this[this.tableICMS00.modBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'modBC' in table 'ICMS00' is DBNull.", e); } }
                set { this[this.tableICMS00.modBCColumn] = value; }
            }
            public bool IsmodBCNull() => this.IsNull(this.tableICMS00.modBCColumn);
            public void SetmodBCNull() => this[this.tableICMS00.modBCColumn] = Convert.DBNull;
            public string vBC {
                get { try { return (string)this[this.tableICMS00.vBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBC' in table 'ICMS00' is DBNull.", e); } }
                set { this[this.tableICMS00.vBCColumn] = value; }
            }
            public bool IsvBCNull() => this.IsNull(this.tableICMS00.vBCColumn);
            public void SetvBCNull() => this[this.tableICMS00.vBCColumn] = Convert.DBNull;
            public string pICMS {
                get { try { return (string)this[this.tableICMS00.pICMSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pICMS' in table 'ICMS00' is DBNull.", e); } }
                set { this[this.tableICMS00.pICMSColumn] = value; }
            }
            public bool IspICMSNull() => this.IsNull(this.tableICMS00.pICMSColumn);
            public void SetpICMSNull() => this[this.tableICMS00.pICMSColumn] = Convert.DBNull;
            public string vICMS {
                get { try { return (string)this[this.tableICMS00.vICMSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vICMS' in table 'ICMS00' is DBNull.", e); } }
                set { this[this.tableICMS00.vICMSColumn] = value; }
            }
            public bool IsvICMSNull() => this.IsNull(this.tableICMS00.vICMSColumn);
            public void SetvICMSNull() => this[this.tableICMS00.vICMSColumn] = Convert.DBNull;
            public int ICMS_Id {
                get { try { return (int)this[this.tableICMS00.ICMS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ICMS_Id' in table 'ICMS00' is DBNull.", e); } }
                set { this[this.tableICMS00.ICMS_IdColumn] = value; }
            }
            public bool IsICMS_IdNull() => this.IsNull(this.tableICMS00.ICMS_IdColumn);
            public void SetICMS_IdNull() => this[this.tableICMS00.ICMS_IdColumn] = Convert.DBNull;
            public ICMSRow ICMSRow {
                get => (ICMSRow)this.GetParentRow(this.Table.ParentRelations["ICMS_ICMS00"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["ICMS_ICMS00"]);
            }
        }

        public partial class ICMS10DataTable : TypedTableBase<ICMS10Row> {
            private DataColumn columnCST;
            private DataColumn columnorig;
            private DataColumn columnmodBC;
            private DataColumn columnvBC;
            private DataColumn columnpICMS;
            private DataColumn columnvICMS;
            private DataColumn columnmodBCST;
            private DataColumn columnpMVAST;
            private DataColumn columnpRedBCST;
            private DataColumn columnvBCST;
            private DataColumn columnpICMSST;
            private DataColumn columnvICMSST;
            private DataColumn columnICMS_Id;
            public ICMS10DataTable() { this.TableName = "ICMS10"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ICMS10DataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CSTColumn => this.columnCST;
            public DataColumn origColumn => this.columnorig;
            public DataColumn modBCColumn => this.columnmodBC;
            public DataColumn vBCColumn => this.columnvBC;
            public DataColumn pICMSColumn => this.columnpICMS;
            public DataColumn vICMSColumn => this.columnvICMS;
            public DataColumn modBCSTColumn => this.columnmodBCST;
            public DataColumn pMVASTColumn => this.columnpMVAST;
            public DataColumn pRedBCSTColumn => this.columnpRedBCST;
            public DataColumn vBCSTColumn => this.columnvBCST;
            public DataColumn pICMSSTColumn => this.columnpICMSST;
            public DataColumn vICMSSTColumn => this.columnvICMSST;
            public DataColumn ICMS_IdColumn => this.columnICMS_Id;
            public int Count => this.Rows.Count;
            public ICMS10Row this[int index] => (ICMS10Row)this.Rows[index];
            public ICMS10Row NewICMS10Row() => (ICMS10Row)this.NewRow();
            public void AddICMS10Row(ICMS10Row row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ICMS10DataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ICMS10Row(builder);
            protected override Type GetRowType() => typeof(ICMS10Row);
            internal void InitVars() {
                this.columnCST = base.Columns["CST"];
                this.columnorig = base.Columns["orig"];
                this.columnmodBC = base.Columns["modBC"];
                this.columnvBC = base.Columns["vBC"];
                this.columnpICMS = base.Columns["pICMS"];
                this.columnvICMS = base.Columns["vICMS"];
                this.columnmodBCST = base.Columns["modBCST"];
                this.columnpMVAST = base.Columns["pMVAST"];
                this.columnpRedBCST = base.Columns["pRedBCST"];
                this.columnvBCST = base.Columns["vBCST"];
                this.columnpICMSST = base.Columns["pICMSST"];
                this.columnvICMSST = base.Columns["vICMSST"];
                this.columnICMS_Id = base.Columns["ICMS_Id"];
            }
            private void InitClass() {
                this.columnCST = new DataColumn("CST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCST);
                this.columnorig = new DataColumn("orig", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnorig);
                this.columnmodBC = new DataColumn("modBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnmodBC);
                this.columnvBC = new DataColumn("vBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBC);
                this.columnpICMS = new DataColumn("pICMS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpICMS);
                this.columnvICMS = new DataColumn("vICMS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvICMS);
                this.columnmodBCST = new DataColumn("modBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnmodBCST);
                this.columnpMVAST = new DataColumn("pMVAST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpMVAST);
                this.columnpRedBCST = new DataColumn("pRedBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpRedBCST);
                this.columnvBCST = new DataColumn("vBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBCST);
                this.columnpICMSST = new DataColumn("pICMSST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpICMSST);
                this.columnvICMSST = new DataColumn("vICMSST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvICMSST);
                this.columnICMS_Id = new DataColumn("ICMS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnICMS_Id);
            }
        }

        public partial class ICMS10Row : DataRow {
            private ICMS10DataTable tableICMS10;
            internal ICMS10Row(DataRowBuilder rb) : base(rb) { this.tableICMS10 = (ICMS10DataTable)this.Table; }
            public string CST {
                get { try { return (string)this[this.tableICMS10.CSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CST' in table 'ICMS10' is DBNull.", e); } }
                set { this[this.tableICMS10.CSTColumn] = value; }
            }
            public bool IsCSTNull() => this.IsNull(this.tableICMS10.CSTColumn);
            public void SetCSTNull() => this[this.tableICMS10.CSTColumn] = Convert.DBNull;
            public string orig {
                get { try { return (string)this[this.tableICMS10.origColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'orig' in table 'ICMS10' is DBNull.", e); } }
                set { this[this.tableICMS10.origColumn] = value; }
            }
            public bool IsorigNull() => this.IsNull(this.tableICMS10.origColumn);
            public void SetorigNull() => this[this.tableICMS10.origColumn] = Convert.DBNull;
            public string modBC {
                get { try { return (string)this[this.tableICMS10.modBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'modBC' in table 'ICMS10' is DBNull.", e); } }
                set { this[this.tableICMS10.modBCColumn] = value; }
            }
            public bool IsmodBCNull() => this.IsNull(this.tableICMS10.modBCColumn);
            public void SetmodBCNull() => this[this.tableICMS10.modBCColumn] = Convert.DBNull;
            public string vBC {
                get { try { return (string)this[this.tableICMS10.vBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBC' in table 'ICMS10' is DBNull.", e); } }
                set { this[this.tableICMS10.vBCColumn] = value; }
            }
            public bool IsvBCNull() => this.IsNull(this.tableICMS10.vBCColumn);
            public void SetvBCNull() => this[this.tableICMS10.vBCColumn] = Convert.DBNull;
            public string pICMS {
                get { try { return (string)this[this.tableICMS10.pICMSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pICMS' in table 'ICMS10' is DBNull.", e); } }
                set { this[this.tableICMS10.pICMSColumn] = value; }
            }
            public bool IspICMSNull() => this.IsNull(this.tableICMS10.pICMSColumn);
            public void SetpICMSNull() => this[this.tableICMS10.pICMSColumn] = Convert.DBNull;
            public string vICMS {
                get { try { return (string)this[this.tableICMS10.vICMSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vICMS' in table 'ICMS10' is DBNull.", e); } }
                set { this[this.tableICMS10.vICMSColumn] = value; }
            }
            public bool IsvICMSNull() => this.IsNull(this.tableICMS10.vICMSColumn);
            public void SetvICMSNull() => this[this.tableICMS10.vICMSColumn] = Convert.DBNull;
            public string modBCST {
                get { try { return (string)this[this.tableICMS10.modBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'modBCST' in table 'ICMS10' is DBNull.", e); } }
                set { this[this.tableICMS10.modBCSTColumn] = value; }
            }
            public bool IsmodBCSTNull() => this.IsNull(this.tableICMS10.modBCSTColumn);
            public void SetmodBCSTNull() => this[this.tableICMS10.modBCSTColumn] = Convert.DBNull;
            public string pMVAST {
                get { try { return (string)this[this.tableICMS10.pMVASTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pMVAST' in table 'ICMS10' is DBNull.", e); } }
                set { this[this.tableICMS10.pMVASTColumn] = value; }
            }
            public bool IspMVASTNull() => this.IsNull(this.tableICMS10.pMVASTColumn);
            public void SetpMVASTNull() => this[this.tableICMS10.pMVASTColumn] = Convert.DBNull;
            public string pRedBCST {
                get { try { return (string)this[this.tableICMS10.pRedBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pRedBCST' in table 'ICMS10' is DBNull.", e); } }
                set { this[this.tableICMS10.pRedBCSTColumn] = value; }
            }
            public bool IspRedBCSTNull() => this.IsNull(this.tableICMS10.pRedBCSTColumn);
            public void SetpRedBCSTNull() => this[this.tableICMS10.pRedBCSTColumn] = Convert.DBNull;
            public string vBCST {
                get { try { return (string)this[this.tableICMS10.vBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBCST' in table 'ICMS10' is DBNull.", e); } }
                set { this[this.tableICMS10.vBCSTColumn] = value; }
            }
            public bool IsvBCSTNull() => this.IsNull(this.tableICMS10.vBCSTColumn);
            public void SetvBCSTNull() => this[this.tableICMS10.vBCSTColumn] = Convert.DBNull;
            public string pICMSST {
                get { try { return (string)this[this.tableICMS10.pICMSSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pICMSST' in table 'ICMS10' is DBNull.", e); } }
                set { this[this.tableICMS10.pICMSSTColumn] = value; }
            }
            public bool IspICMSSTNull() => this.IsNull(this.tableICMS10.pICMSSTColumn);
            public void SetpICMSSTNull() => this[this.tableICMS10.pICMSSTColumn] = Convert.DBNull;
            public string vICMSST {
                get { try { return (string)this[this.tableICMS10.vICMSSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vICMSST' in table 'ICMS10' is DBNull.", e); } }
                set { this[this.tableICMS10.vICMSSTColumn] = value; }
            }
            public bool IsvICMSSTNull() => this.IsNull(this.tableICMS10.vICMSSTColumn);
            public void SetvICMSSTNull() => this[this.tableICMS10.vICMSSTColumn] = Convert.DBNull;
            public int ICMS_Id {
                get { try { return (int)this[this.tableICMS10.ICMS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ICMS_Id' in table 'ICMS10' is DBNull.", e); } }
                set { this[this.tableICMS10.ICMS_IdColumn] = value; }
            }
            public bool IsICMS_IdNull() => this.IsNull(this.tableICMS10.ICMS_IdColumn);
            public void SetICMS_IdNull() => this[this.tableICMS10.ICMS_IdColumn] = Convert.DBNull;
            public ICMSRow ICMSRow {
                get => (ICMSRow)this.GetParentRow(this.Table.ParentRelations["ICMS_ICMS10"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["ICMS_ICMS10"]);
            }
        }

        public partial class ICMS20DataTable : TypedTableBase<ICMS20Row> {
            private DataColumn columnCST;
            private DataColumn columnorig;
            private DataColumn columnmodBC;
            private DataColumn columnvBC;
            private DataColumn columnpRedBC;
            private DataColumn columnpICMS;
            private DataColumn columnvICMS;
            private DataColumn columnICMS_Id;
            public ICMS20DataTable() { this.TableName = "ICMS20"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ICMS20DataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CSTColumn => this.columnCST;
            public DataColumn origColumn => this.columnorig;
            public DataColumn modBCColumn => this.columnmodBC;
            public DataColumn vBCColumn => this.columnvBC;
            public DataColumn pRedBCColumn => this.columnpRedBC;
            public DataColumn pICMSColumn => this.columnpICMS;
            public DataColumn vICMSColumn => this.columnvICMS;
            public DataColumn ICMS_IdColumn => this.columnICMS_Id;
            public int Count => this.Rows.Count;
            public ICMS20Row this[int index] => (ICMS20Row)this.Rows[index];
            public ICMS20Row NewICMS20Row() => (ICMS20Row)this.NewRow();
            public void AddICMS20Row(ICMS20Row row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ICMS20DataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ICMS20Row(builder);
            protected override Type GetRowType() => typeof(ICMS20Row);
            internal void InitVars() {
                this.columnCST = base.Columns["CST"];
                this.columnorig = base.Columns["orig"];
                this.columnmodBC = base.Columns["modBC"];
                this.columnvBC = base.Columns["vBC"];
                this.columnpRedBC = base.Columns["pRedBC"];
                this.columnpICMS = base.Columns["pICMS"];
                this.columnvICMS = base.Columns["vICMS"];
                this.columnICMS_Id = base.Columns["ICMS_Id"];
            }
            private void InitClass() {
                this.columnCST = new DataColumn("CST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCST);
                this.columnorig = new DataColumn("orig", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnorig);
                this.columnmodBC = new DataColumn("modBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnmodBC);
                this.columnvBC = new DataColumn("vBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBC);
                this.columnpRedBC = new DataColumn("pRedBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpRedBC);
                this.columnpICMS = new DataColumn("pICMS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpICMS);
                this.columnvICMS = new DataColumn("vICMS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvICMS);
                this.columnICMS_Id = new DataColumn("ICMS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnICMS_Id);
            }
        }

        public partial class ICMS20Row : DataRow {
            private ICMS20DataTable tableICMS20;
            internal ICMS20Row(DataRowBuilder rb) : base(rb) { this.tableICMS20 = (ICMS20DataTable)this.Table; }
            public string CST {
                get { try { return (string)this[this.tableICMS20.CSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CST' in table 'ICMS20' is DBNull.", e); } }
                set { this[this.tableICMS20.CSTColumn] = value; }
            }
            public bool IsCSTNull() => this.IsNull(this.tableICMS20.CSTColumn);
            public void SetCSTNull() => this[this.tableICMS20.CSTColumn] = Convert.DBNull;
            public string orig {
                get { try { return (string)this[this.tableICMS20.origColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'orig' in table 'ICMS20' is DBNull.", e); } }
                set { this[this.tableICMS20.origColumn] = value; }
            }
            public bool IsorigNull() => this.IsNull(this.tableICMS20.origColumn);
            public void SetorigNull() => this[this.tableICMS20.origColumn] = Convert.DBNull;
            public string modBC {
                get { try { return (string)this[this.tableICMS20.modBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'modBC' in table 'ICMS20' is DBNull.", e); } }
                set { this[this.tableICMS20.modBCColumn] = value; }
            }
            public bool IsmodBCNull() => this.IsNull(this.tableICMS20.modBCColumn);
            public void SetmodBCNull() => this[this.tableICMS20.modBCColumn] = Convert.DBNull;
            public string vBC {
                get { try { return (string)this[this.tableICMS20.vBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBC' in table 'ICMS20' is DBNull.", e); } }
                set { this[this.tableICMS20.vBCColumn] = value; }
            }
            public bool IsvBCNull() => this.IsNull(this.tableICMS20.vBCColumn);
            public void SetvBCNull() => this[this.tableICMS20.vBCColumn] = Convert.DBNull;
            public string pRedBC {
                get { try { return (string)this[this.tableICMS20.pRedBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pRedBC' in table 'ICMS20' is DBNull.", e); } }
                set { this[this.tableICMS20.pRedBCColumn] = value; }
            }
            public bool IspRedBCNull() => this.IsNull(this.tableICMS20.pRedBCColumn);
            public void SetpRedBCNull() => this[this.tableICMS20.pRedBCColumn] = Convert.DBNull;
            public string pICMS {
                get { try { return (string)this[this.tableICMS20.pICMSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pICMS' in table 'ICMS20' is DBNull.", e); } }
                set { this[this.tableICMS20.pICMSColumn] = value; }
            }
            public bool IspICMSNull() => this.IsNull(this.tableICMS20.pICMSColumn);
            public void SetpICMSNull() => this[this.tableICMS20.pICMSColumn] = Convert.DBNull;
            public string vICMS {
                get { try { return (string)this[this.tableICMS20.vICMSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vICMS' in table 'ICMS20' is DBNull.", e); } }
                set { this[this.tableICMS20.vICMSColumn] = value; }
            }
            public bool IsvICMSNull() => this.IsNull(this.tableICMS20.vICMSColumn);
            public void SetvICMSNull() => this[this.tableICMS20.vICMSColumn] = Convert.DBNull;
            public int ICMS_Id {
                get { try { return (int)this[this.tableICMS20.ICMS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ICMS_Id' in table 'ICMS20' is DBNull.", e); } }
                set { this[this.tableICMS20.ICMS_IdColumn] = value; }
            }
            public bool IsICMS_IdNull() => this.IsNull(this.tableICMS20.ICMS_IdColumn);
            public void SetICMS_IdNull() => this[this.tableICMS20.ICMS_IdColumn] = Convert.DBNull;
            public ICMSRow ICMSRow {
                get => (ICMSRow)this.GetParentRow(this.Table.ParentRelations["ICMS_ICMS20"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["ICMS_ICMS20"]);
            }
        }

        public partial class ICMS30DataTable : TypedTableBase<ICMS30Row> {
            private DataColumn columnCST;
            private DataColumn columnorig;
            private DataColumn columnmodBCST;
            private DataColumn columnpMVAST;
            private DataColumn columnpRedBCST;
            private DataColumn columnvBCST;
            private DataColumn columnpICMSST;
            private DataColumn columnvICMSST;
            private DataColumn columnICMS_Id;
            public ICMS30DataTable() { this.TableName = "ICMS30"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ICMS30DataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CSTColumn => this.columnCST;
            public DataColumn origColumn => this.columnorig;
            public DataColumn modBCSTColumn => this.columnmodBCST;
            public DataColumn pMVASTColumn => this.columnpMVAST;
            public DataColumn pRedBCSTColumn => this.columnpRedBCST;
            public DataColumn vBCSTColumn => this.columnvBCST;
            public DataColumn pICMSSTColumn => this.columnpICMSST;
            public DataColumn vICMSSTColumn => this.columnvICMSST;
            public DataColumn ICMS_IdColumn => this.columnICMS_Id;
            public int Count => this.Rows.Count;
            public ICMS30Row this[int index] => (ICMS30Row)this.Rows[index];
            public ICMS30Row NewICMS30Row() => (ICMS30Row)this.NewRow();
            public void AddICMS30Row(ICMS30Row row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ICMS30DataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ICMS30Row(builder);
            protected override Type GetRowType() => typeof(ICMS30Row);
            internal void InitVars() {
                this.columnCST = base.Columns["CST"];
                this.columnorig = base.Columns["orig"];
                this.columnmodBCST = base.Columns["modBCST"];
                this.columnpMVAST = base.Columns["pMVAST"];
                this.columnpRedBCST = base.Columns["pRedBCST"];
                this.columnvBCST = base.Columns["vBCST"];
                this.columnpICMSST = base.Columns["pICMSST"];
                this.columnvICMSST = base.Columns["vICMSST"];
                this.columnICMS_Id = base.Columns["ICMS_Id"];
            }
            private void InitClass() {
                this.columnCST = new DataColumn("CST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCST);
                this.columnorig = new DataColumn("orig", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnorig);
                this.columnmodBCST = new DataColumn("modBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnmodBCST);
                this.columnpMVAST = new DataColumn("pMVAST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpMVAST);
                this.columnpRedBCST = new DataColumn("pRedBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpRedBCST);
                this.columnvBCST = new DataColumn("vBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBCST);
                this.columnpICMSST = new DataColumn("pICMSST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpICMSST);
                this.columnvICMSST = new DataColumn("vICMSST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvICMSST);
                this.columnICMS_Id = new DataColumn("ICMS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnICMS_Id);
            }
        }

        public partial class ICMS30Row : DataRow {
            private ICMS30DataTable tableICMS30;
            internal ICMS30Row(DataRowBuilder rb) : base(rb) { this.tableICMS30 = (ICMS30DataTable)this.Table; }
            public string CST {
                get { try { return (string)this[this.tableICMS30.CSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CST' in table 'ICMS30' is DBNull.", e); } }
                set { this[this.tableICMS30.CSTColumn] = value; }
            }
            public bool IsCSTNull() => this.IsNull(this.tableICMS30.CSTColumn);
            public void SetCSTNull() => this[this.tableICMS30.CSTColumn] = Convert.DBNull;
            public string orig {
                get { try { return (string)this[this.tableICMS30.origColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'orig' in table 'ICMS30' is DBNull.", e); } }
                set { this[this.tableICMS30.origColumn] = value; }
            }
            public bool IsorigNull() => this.IsNull(this.tableICMS30.origColumn);
            public void SetorigNull() => this[this.tableICMS30.origColumn] = Convert.DBNull;
            public string modBCST {
                get { try { return (string)this[this.tableICMS30.modBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'modBCST' in table 'ICMS30' is DBNull.", e); } }
                set { this[this.tableICMS30.modBCSTColumn] = value; }
            }
            public bool IsmodBCSTNull() => this.IsNull(this.tableICMS30.modBCSTColumn);
            public void SetmodBCSTNull() => this[this.tableICMS30.modBCSTColumn] = Convert.DBNull;
            public string pMVAST {
                get { try { return (string)this[this.tableICMS30.pMVASTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pMVAST' in table 'ICMS30' is DBNull.", e); } }
                set { this[this.tableICMS30.pMVASTColumn] = value; }
            }
            public bool IspMVASTNull() => this.IsNull(this.tableICMS30.pMVASTColumn);
            public void SetpMVASTNull() => this[this.tableICMS30.pMVASTColumn] = Convert.DBNull;
            public string pRedBCST {
                get { try { return (string)this[this.tableICMS30.pRedBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pRedBCST' in table 'ICMS30' is DBNull.", e); } }
                set { this[this.tableICMS30.pRedBCSTColumn] = value; }
            }
            public bool IspRedBCSTNull() => this.IsNull(this.tableICMS30.pRedBCSTColumn);
            public void SetpRedBCSTNull() => this[this.tableICMS30.pRedBCSTColumn] = Convert.DBNull;
            public string vBCST {
                get { try { return (string)this[this.tableICMS30.vBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBCST' in table 'ICMS30' is DBNull.", e); } }
                set { this[this.tableICMS30.vBCSTColumn] = value; }
            }
            public bool IsvBCSTNull() => this.IsNull(this.tableICMS30.vBCSTColumn);
            public void SetvBCSTNull() => this[this.tableICMS30.vBCSTColumn] = Convert.DBNull;
            public string pICMSST {
                get { try { return (string)this[this.tableICMS30.pICMSSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pICMSST' in table 'ICMS30' is DBNull.", e); } }
                set { this[this.tableICMS30.pICMSSTColumn] = value; }
            }
            public bool IspICMSSTNull() => this.IsNull(this.tableICMS30.pICMSSTColumn);
            public void SetpICMSSTNull() => this[this.tableICMS30.pICMSSTColumn] = Convert.DBNull;
            public string vICMSST {
                get { try { return (string)this[this.tableICMS30.vICMSSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vICMSST' in table 'ICMS30' is DBNull.", e); } }
                set { this[this.tableICMS30.vICMSSTColumn] = value; }
            }
            public bool IsvICMSSTNull() => this.IsNull(this.tableICMS30.vICMSSTColumn);
            public void SetvICMSSTNull() => this[this.tableICMS30.vICMSSTColumn] = Convert.DBNull;
            public int ICMS_Id {
                get { try { return (int)this[this.tableICMS30.ICMS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ICMS_Id' in table 'ICMS30' is DBNull.", e); } }
                set { this[this.tableICMS30.ICMS_IdColumn] = value; }
            }
            public bool IsICMS_IdNull() => this.IsNull(this.tableICMS30.ICMS_IdColumn);
            public void SetICMS_IdNull() => this[this.tableICMS30.ICMS_IdColumn] = Convert.DBNull;
            public ICMSRow ICMSRow {
                get => (ICMSRow)this.GetParentRow(this.Table.ParentRelations["ICMS_ICMS30"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["ICMS_ICMS30"]);
            }
        }

        public partial class ICMS40DataTable : TypedTableBase<ICMS40Row> {
            private DataColumn columnCST;
            private DataColumn columnorig;
            private DataColumn columnvICMS;
            private DataColumn columnICMS_Id;
            public ICMS40DataTable() { this.TableName = "ICMS40"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ICMS40DataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CSTColumn => this.columnCST;
            public DataColumn origColumn => this.columnorig;
            public DataColumn vICMSColumn => this.columnvICMS;
            public DataColumn ICMS_IdColumn => this.columnICMS_Id;
            public int Count => this.Rows.Count;
            public ICMS40Row this[int index] => (ICMS40Row)this.Rows[index];
            public ICMS40Row NewICMS40Row() => (ICMS40Row)this.NewRow();
            public void AddICMS40Row(ICMS40Row row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ICMS40DataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ICMS40Row(builder);
            protected override Type GetRowType() => typeof(ICMS40Row);
            internal void InitVars() {
                this.columnCST = base.Columns["CST"];
                this.columnorig = base.Columns["orig"];
                this.columnvICMS = base.Columns["vICMS"];
                this.columnICMS_Id = base.Columns["ICMS_Id"];
            }
            private void InitClass() {
                this.columnCST = new DataColumn("CST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCST);
                this.columnorig = new DataColumn("orig", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnorig);
                this.columnvICMS = new DataColumn("vICMS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvICMS);
                this.columnICMS_Id = new DataColumn("ICMS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnICMS_Id);
            }
        }

        public partial class ICMS40Row : DataRow {
            private ICMS40DataTable tableICMS40;
            internal ICMS40Row(DataRowBuilder rb) : base(rb) { this.tableICMS40 = (ICMS40DataTable)this.Table; }
            public string CST {
                get { try { return (string)this[this.tableICMS40.CSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CST' in table 'ICMS40' is DBNull.", e); } }
                set { this[this.tableICMS40.CSTColumn] = value; }
            }
            public bool IsCSTNull() => this.IsNull(this.tableICMS40.CSTColumn);
            public void SetCSTNull() => this[this.tableICMS40.CSTColumn] = Convert.DBNull;
            public string orig {
                get { try { return (string)this[this.tableICMS40.origColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'orig' in table 'ICMS40' is DBNull.", e); } }
                set { this[this.tableICMS40.origColumn] = value; }
            }
            public bool IsorigNull() => this.IsNull(this.tableICMS40.origColumn);
            public void SetorigNull() => this[this.tableICMS40.origColumn] = Convert.DBNull;
            public string vICMS {
                get { try { return (string)this[this.tableICMS40.vICMSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vICMS' in table 'ICMS40' is DBNull.", e); } }
                set { this[this.tableICMS40.vICMSColumn] = value; }
            }
            public bool IsvICMSNull() => this.IsNull(this.tableICMS40.vICMSColumn);
            public void SetvICMSNull() => this[this.tableICMS40.vICMSColumn] = Convert.DBNull;
            public int ICMS_Id {
                get { try { return (int)this[this.tableICMS40.ICMS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ICMS_Id' in table 'ICMS40' is DBNull.", e); } }
                set { this[this.tableICMS40.ICMS_IdColumn] = value; }
            }
            public bool IsICMS_IdNull() => this.IsNull(this.tableICMS40.ICMS_IdColumn);
            public void SetICMS_IdNull() => this[this.tableICMS40.ICMS_IdColumn] = Convert.DBNull;
            public ICMSRow ICMSRow {
                get => (ICMSRow)this.GetParentRow(this.Table.ParentRelations["ICMS_ICMS40"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["ICMS_ICMS40"]);
            }
        }

        public partial class ICMS51DataTable : TypedTableBase<ICMS51Row> {
            private DataColumn columnCST;
            private DataColumn columnorig;
            private DataColumn columnmodBC;
            private DataColumn columnvBC;
            private DataColumn columnpRedBC;
            private DataColumn columnpICMS;
            private DataColumn columnvICMS;
            private DataColumn columnICMS_Id;
            public ICMS51DataTable() { this.TableName = "ICMS51"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ICMS51DataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CSTColumn => this.columnCST;
            public DataColumn origColumn => this.columnorig;
            public DataColumn modBCColumn => this.columnmodBC;
            public DataColumn vBCColumn => this.columnvBC;
            public DataColumn pRedBCColumn => this.columnpRedBC;
            public DataColumn pICMSColumn => this.columnpICMS;
            public DataColumn vICMSColumn => this.columnvICMS;
            public DataColumn ICMS_IdColumn => this.columnICMS_Id;
            public int Count => this.Rows.Count;
            public ICMS51Row this[int index] => (ICMS51Row)this.Rows[index];
            public ICMS51Row NewICMS51Row() => (ICMS51Row)this.NewRow();
            public void AddICMS51Row(ICMS51Row row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ICMS51DataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ICMS51Row(builder);
            protected override Type GetRowType() => typeof(ICMS51Row);
            internal void InitVars() {
                this.columnCST = base.Columns["CST"];
                this.columnorig = base.Columns["orig"];
                this.columnmodBC = base.Columns["modBC"];
                this.columnvBC = base.Columns["vBC"];
                this.columnpRedBC = base.Columns["pRedBC"];
                this.columnpICMS = base.Columns["pICMS"];
                this.columnvICMS = base.Columns["vICMS"];
                this.columnICMS_Id = base.Columns["ICMS_Id"];
            }
            private void InitClass() {
                this.columnCST = new DataColumn("CST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCST);
                this.columnorig = new DataColumn("orig", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnorig);
                this.columnmodBC = new DataColumn("modBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnmodBC);
                this.columnvBC = new DataColumn("vBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBC);
                this.columnpRedBC = new DataColumn("pRedBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpRedBC);
                this.columnpICMS = new DataColumn("pICMS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpICMS);
                this.columnvICMS = new DataColumn("vICMS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvICMS);
                this.columnICMS_Id = new DataColumn("ICMS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnICMS_Id);
            }
        }

        public partial class ICMS51Row : DataRow {
            private ICMS51DataTable tableICMS51;
            internal ICMS51Row(DataRowBuilder rb) : base(rb) { this.tableICMS51 = (ICMS51DataTable)this.Table; }
            public string CST {
                get { try { return (string)this[this.tableICMS51.CSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CST' in table 'ICMS51' is DBNull.", e); } }
                set { this[this.tableICMS51.CSTColumn] = value; }
            }
            public bool IsCSTNull() => this.IsNull(this.tableICMS51.CSTColumn);
            public void SetCSTNull() => this[this.tableICMS51.CSTColumn] = Convert.DBNull;
            public string orig {
                get { try { return (string)this[this.tableICMS51.origColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'orig' in table 'ICMS51' is DBNull.", e); } }
                set { this[this.tableICMS51.origColumn] = value; }
            }
            public bool IsorigNull() => this.IsNull(this.tableICMS51.origColumn);
            public void SetorigNull() => this[this.tableICMS51.origColumn] = Convert.DBNull;
            public string modBC {
                get { try { return (string)this[this.tableICMS51.modBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'modBC' in table 'ICMS51' is DBNull.", e); } }
                set { this[this.tableICMS51.modBCColumn] = value; }
            }
            public bool IsmodBCNull() => this.IsNull(this.tableICMS51.modBCColumn);
            public void SetmodBCNull() => this[this.tableICMS51.modBCColumn] = Convert.DBNull;
            public string vBC {
                get { try { return (string)this[this.tableICMS51.vBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBC' in table 'ICMS51' is DBNull.", e); } }
                set { this[this.tableICMS51.vBCColumn] = value; }
            }
            public bool IsvBCNull() => this.IsNull(this.tableICMS51.vBCColumn);
            public void SetvBCNull() => this[this.tableICMS51.vBCColumn] = Convert.DBNull;
            public string pRedBC {
                get { try { return (string)this[this.tableICMS51.pRedBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pRedBC' in table 'ICMS51' is DBNull.", e); } }
                set { this[this.tableICMS51.pRedBCColumn] = value; }
            }
            public bool IspRedBCNull() => this.IsNull(this.tableICMS51.pRedBCColumn);
            public void SetpRedBCNull() => this[this.tableICMS51.pRedBCColumn] = Convert.DBNull;
            public string pICMS {
                get { try { return (string)this[this.tableICMS51.pICMSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pICMS' in table 'ICMS51' is DBNull.", e); } }
                set { this[this.tableICMS51.pICMSColumn] = value; }
            }
            public bool IspICMSNull() => this.IsNull(this.tableICMS51.pICMSColumn);
            public void SetpICMSNull() => this[this.tableICMS51.pICMSColumn] = Convert.DBNull;
            public string vICMS {
                get { try { return (string)this[this.tableICMS51.vICMSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vICMS' in table 'ICMS51' is DBNull.", e); } }
                set { this[this.tableICMS51.vICMSColumn] = value; }
            }
            public bool IsvICMSNull() => this.IsNull(this.tableICMS51.vICMSColumn);
            public void SetvICMSNull() => this[this.tableICMS51.vICMSColumn] = Convert.DBNull;
            public int ICMS_Id {
                get { try { return (int)this[this.tableICMS51.ICMS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ICMS_Id' in table 'ICMS51' is DBNull.", e); } }
                set { this[this.tableICMS51.ICMS_IdColumn] = value; }
            }
            public bool IsICMS_IdNull() => this.IsNull(this.tableICMS51.ICMS_IdColumn);
            public void SetICMS_IdNull() => this[this.tableICMS51.ICMS_IdColumn] = Convert.DBNull;
            public ICMSRow ICMSRow {
                get => (ICMSRow)this.GetParentRow(this.Table.ParentRelations["ICMS_ICMS51"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["ICMS_ICMS51"]);
            }
        }

        public partial class ICMS60DataTable : TypedTableBase<ICMS60Row> {
            private DataColumn columnCST;
            private DataColumn columnorig;
            private DataColumn columnICMS_Id;
            public ICMS60DataTable() { this.TableName = "ICMS60"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ICMS60DataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CSTColumn => this.columnCST;
            public DataColumn origColumn => this.columnorig;
            public DataColumn ICMS_IdColumn => this.columnICMS_Id;
            public int Count => this.Rows.Count;
            public ICMS60Row this[int index] => (ICMS60Row)this.Rows[index];
            public ICMS60Row NewICMS60Row() => (ICMS60Row)this.NewRow();
            public void AddICMS60Row(ICMS60Row row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ICMS60DataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ICMS60Row(builder);
            protected override Type GetRowType() => typeof(ICMS60Row);
            internal void InitVars() {
                this.columnCST = base.Columns["CST"];
                this.columnorig = base.Columns["orig"];
                this.columnICMS_Id = base.Columns["ICMS_Id"];
            }
            private void InitClass() {
                this.columnCST = new DataColumn("CST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCST);
                this.columnorig = new DataColumn("orig", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnorig);
                this.columnICMS_Id = new DataColumn("ICMS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnICMS_Id);
            }
        }

        public partial class ICMS60Row : DataRow {
            private ICMS60DataTable tableICMS60;
            internal ICMS60Row(DataRowBuilder rb) : base(rb) { this.tableICMS60 = (ICMS60DataTable)this.Table; }
            public string CST {
                get { try { return (string)this[this.tableICMS60.CSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CST' in table 'ICMS60' is DBNull.", e); } }
                set { this[this.tableICMS60.CSTColumn] = value; }
            }
            public bool IsCSTNull() => this.IsNull(this.tableICMS60.CSTColumn);
            public void SetCSTNull() => this[this.tableICMS60.CSTColumn] = Convert.DBNull;
            public string orig {
                get { try { return (string)this[this.tableICMS60.origColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'orig' in table 'ICMS60' is DBNull.", e); } }
                set { this[this.tableICMS60.origColumn] = value; }
            }
            public bool IsorigNull() => this.IsNull(this.tableICMS60.origColumn);
            public void SetorigNull() => this[this.tableICMS60.origColumn] = Convert.DBNull;
            public int ICMS_Id {
                get { try { return (int)this[this.tableICMS60.ICMS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ICMS_Id' in table 'ICMS60' is DBNull.", e); } }
                set { this[this.tableICMS60.ICMS_IdColumn] = value; }
            }
            public bool IsICMS_IdNull() => this.IsNull(this.tableICMS60.ICMS_IdColumn);
            public void SetICMS_IdNull() => this[this.tableICMS60.ICMS_IdColumn] = Convert.DBNull;
            public ICMSRow ICMSRow {
                get => (ICMSRow)this.GetParentRow(this.Table.ParentRelations["ICMS_ICMS60"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["ICMS_ICMS60"]);
            }
        }

        public partial class ICMS70DataTable : TypedTableBase<ICMS70Row> {
            private DataColumn columnCST;
            private DataColumn columnorig;
            private DataColumn columnmodBC;
            private DataColumn columnvBC;
            private DataColumn columnpRedBC;
            private DataColumn columnpICMS;
            private DataColumn columnvICMS;
            private DataColumn columnmodBCST;
            private DataColumn columnpMVAST;
            private DataColumn columnpRedBCST;
            private DataColumn columnvBCST;
            private DataColumn columnpICMSST;
            private DataColumn columnvICMSST;
            private DataColumn columnICMS_Id;
            public ICMS70DataTable() { this.TableName = "ICMS70"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ICMS70DataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CSTColumn => this.columnCST;
            public DataColumn origColumn => this.columnorig;
            public DataColumn modBCColumn => this.columnmodBC;
            public DataColumn vBCColumn => this.columnvBC;
            public DataColumn pRedBCColumn => this.columnpRedBC;
            public DataColumn pICMSColumn => this.columnpICMS;
            public DataColumn vICMSColumn => this.columnvICMS;
            public DataColumn modBCSTColumn => this.columnmodBCST;
            public DataColumn pMVASTColumn => this.columnpMVAST;
            public DataColumn pRedBCSTColumn => this.columnpRedBCST;
            public DataColumn vBCSTColumn => this.columnvBCST;
            public DataColumn pICMSSTColumn => this.columnpICMSST;
            public DataColumn vICMSSTColumn => this.columnvICMSST;
            public DataColumn ICMS_IdColumn => this.columnICMS_Id;
            public int Count => this.Rows.Count;
            public ICMS70Row this[int index] => (ICMS70Row)this.Rows[index];
            public ICMS70Row NewICMS70Row() => (ICMS70Row)this.NewRow();
            public void AddICMS70Row(ICMS70Row row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ICMS70DataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ICMS70Row(builder);
            protected override Type GetRowType() => typeof(ICMS70Row);
            internal void InitVars() {
                this.columnCST = base.Columns["CST"];
                this.columnorig = base.Columns["orig"];
                this.columnmodBC = base.Columns["modBC"];
                this.columnvBC = base.Columns["vBC"];
                this.columnpRedBC = base.Columns["pRedBC"];
                this.columnpICMS = base.Columns["pICMS"];
                this.columnvICMS = base.Columns["vICMS"];
                this.columnmodBCST = base.Columns["modBCST"];
                this.columnpMVAST = base.Columns["pMVAST"];
                this.columnpRedBCST = base.Columns["pRedBCST"];
                this.columnvBCST = base.Columns["vBCST"];
                this.columnpICMSST = base.Columns["pICMSST"];
                this.columnvICMSST = base.Columns["vICMSST"];
                this.columnICMS_Id = base.Columns["ICMS_Id"];
            }
            private void InitClass() {
                this.columnCST = new DataColumn("CST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCST);
                this.columnorig = new DataColumn("orig", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnorig);
                this.columnmodBC = new DataColumn("modBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnmodBC);
                this.columnvBC = new DataColumn("vBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBC);
                this.columnpRedBC = new DataColumn("pRedBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpRedBC);
                this.columnpICMS = new DataColumn("pICMS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpICMS);
                this.columnvICMS = new DataColumn("vICMS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvICMS);
                this.columnmodBCST = new DataColumn("modBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnmodBCST);
                this.columnpMVAST = new DataColumn("pMVAST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpMVAST);
                this.columnpRedBCST = new DataColumn("pRedBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpRedBCST);
                this.columnvBCST = new DataColumn("vBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBCST);
                this.columnpICMSST = new DataColumn("pICMSST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpICMSST);
                this.columnvICMSST = new DataColumn("vICMSST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvICMSST);
                this.columnICMS_Id = new DataColumn("ICMS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnICMS_Id);
            }
        }

        public partial class ICMS70Row : DataRow {
            private ICMS70DataTable tableICMS70;
            internal ICMS70Row(DataRowBuilder rb) : base(rb) { this.tableICMS70 = (ICMS70DataTable)this.Table; }
            public string CST {
                get { try { return (string)this[this.tableICMS70.CSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CST' in table 'ICMS70' is DBNull.", e); } }
                set { this[this.tableICMS70.CSTColumn] = value; }
            }
            public bool IsCSTNull() => this.IsNull(this.tableICMS70.CSTColumn);
            public void SetCSTNull() => this[this.tableICMS70.CSTColumn] = Convert.DBNull;
            public string orig {
                get { try { return (string)this[this.tableICMS70.origColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'orig' in table 'ICMS70' is DBNull.", e); } }
                set { this[this.tableICMS70.origColumn] = value; }
            }
            public bool IsorigNull() => this.IsNull(this.tableICMS70.origColumn);
            public void SetorigNull() => this[this.tableICMS70.origColumn] = Convert.DBNull;
            public string modBC {
                get { try { return (string)this[this.tableICMS70.modBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'modBC' in table 'ICMS70' is DBNull.", e); } }
                set { this[this.tableICMS70.modBCColumn] = value; }
            }
            public bool IsmodBCNull() => this.IsNull(this.tableICMS70.modBCColumn);
            public void SetmodBCNull() => this[this.tableICMS70.modBCColumn] = Convert.DBNull;
            public string vBC {
                get { try { return (string)this[this.tableICMS70.vBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBC' in table 'ICMS70' is DBNull.", e); } }
                set { this[this.tableICMS70.vBCColumn] = value; }
            }
            public bool IsvBCNull() => this.IsNull(this.tableICMS70.vBCColumn);
            public void SetvBCNull() => this[this.tableICMS70.vBCColumn] = Convert.DBNull;
            public string pRedBC {
                get { try { return (string)this[this.tableICMS70.pRedBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pRedBC' in table 'ICMS70' is DBNull.", e); } }
                set { this[this.tableICMS70.pRedBCColumn] = value; }
            }
            public bool IspRedBCNull() => this.IsNull(this.tableICMS70.pRedBCColumn);
            public void SetpRedBCNull() => this[this.tableICMS70.pRedBCColumn] = Convert.DBNull;
            public string pICMS {
                get { try { return (string)this[this.tableICMS70.pICMSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pICMS' in table 'ICMS70' is DBNull.", e); } }
                set { this[this.tableICMS70.pICMSColumn] = value; }
            }
            public bool IspICMSNull() => this.IsNull(this.tableICMS70.pICMSColumn);
            public void SetpICMSNull() => this[this.tableICMS70.pICMSColumn] = Convert.DBNull;
            public string vICMS {
                get { try { return (string)this[this.tableICMS70.vICMSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vICMS' in table 'ICMS70' is DBNull.", e); } }
                set { this[this.tableICMS70.vICMSColumn] = value; }
            }
            public bool IsvICMSNull() => this.IsNull(this.tableICMS70.vICMSColumn);
            public void SetvICMSNull() => this[this.tableICMS70.vICMSColumn] = Convert.DBNull;
            public string modBCST {
                get { try { return (string)this[this.tableICMS70.modBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'modBCST' in table 'ICMS70' is DBNull.", e); } }
                set { this[this.tableICMS70.modBCSTColumn] = value; }
            }
            public bool IsmodBCSTNull() => this.IsNull(this.tableICMS70.modBCSTColumn);
            public void SetmodBCSTNull() => this[this.tableICMS70.modBCSTColumn] = Convert.DBNull;
            public string pMVAST {
                get { try { return (string)this[this.tableICMS70.pMVASTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pMVAST' in table 'ICMS70' is DBNull.", e); } }
                set { this[this.tableICMS70.pMVASTColumn] = value; }
            }
            public bool IspMVASTNull() => this.IsNull(this.tableICMS70.pMVASTColumn);
            public void SetpMVASTNull() => this[this.tableICMS70.pMVASTColumn] = Convert.DBNull;
            public string pRedBCST {
                get { try { return (string)this[this.tableICMS70.pRedBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pRedBCST' in table 'ICMS70' is DBNull.", e); } }
                set { this[this.tableICMS70.pRedBCSTColumn] = value; }
            }
            public bool IspRedBCSTNull() => this.IsNull(this.tableICMS70.pRedBCSTColumn);
            public void SetpRedBCSTNull() => this[this.tableICMS70.pRedBCSTColumn] = Convert.DBNull;
            public string vBCST {
                get { try { return (string)this[this.tableICMS70.vBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBCST' in table 'ICMS70' is DBNull.", e); } }
                set { this[this.tableICMS70.vBCSTColumn] = value; }
            }
            public bool IsvBCSTNull() => this.IsNull(this.tableICMS70.vBCSTColumn);
            public void SetvBCSTNull() => this[this.tableICMS70.vBCSTColumn] = Convert.DBNull;
            public string pICMSST {
                get { try { return (string)this[this.tableICMS70.pICMSSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pICMSST' in table 'ICMS70' is DBNull.", e); } }
                set { this[this.tableICMS70.pICMSSTColumn] = value; }
            }
            public bool IspICMSSTNull() => this.IsNull(this.tableICMS70.pICMSSTColumn);
            public void SetpICMSSTNull() => this[this.tableICMS70.pICMSSTColumn] = Convert.DBNull;
            public string vICMSST {
                get { try { return (string)this[this.tableICMS70.vICMSSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vICMSST' in table 'ICMS70' is DBNull.", e); } }
                set { this[this.tableICMS70.vICMSSTColumn] = value; }
            }
            public bool IsvICMSSTNull() => this.IsNull(this.tableICMS70.vICMSSTColumn);
            public void SetvICMSSTNull() => this[this.tableICMS70.vICMSSTColumn] = Convert.DBNull;
            public int ICMS_Id {
                get { try { return (int)this[this.tableICMS70.ICMS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ICMS_Id' in table 'ICMS70' is DBNull.", e); } }
                set { this[this.tableICMS70.ICMS_IdColumn] = value; }
            }
            public bool IsICMS_IdNull() => this.IsNull(this.tableICMS70.ICMS_IdColumn);
            public void SetICMS_IdNull() => this[this.tableICMS70.ICMS_IdColumn] = Convert.DBNull;
            public ICMSRow ICMSRow {
                get => (ICMSRow)this.GetParentRow(this.Table.ParentRelations["ICMS_ICMS70"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["ICMS_ICMS70"]);
            }
        }

        public partial class ICMS90DataTable : TypedTableBase<ICMS90Row> {
            private DataColumn columnorig;
            private DataColumn columnCST;
            private DataColumn columnmodBC;
            private DataColumn columnvBC;
            private DataColumn columnpRedBC;
            private DataColumn columnpICMS;
            private DataColumn columnvICMS;
            private DataColumn columnmodBCST;
            private DataColumn columnpMVAST;
            private DataColumn columnpRedBCST;
            private DataColumn columnvBCST;
            private DataColumn columnpICMSST;
            private DataColumn columnvICMSST;
            private DataColumn columnICMS_Id;
            public ICMS90DataTable() { this.TableName = "ICMS90"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ICMS90DataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn origColumn => this.columnorig;
            public DataColumn CSTColumn => this.columnCST;
            public DataColumn modBCColumn => this.columnmodBC;
            public DataColumn vBCColumn => this.columnvBC;
            public DataColumn pRedBCColumn => this.columnpRedBC;
            public DataColumn pICMSColumn => this.columnpICMS;
            public DataColumn vICMSColumn => this.columnvICMS;
            public DataColumn modBCSTColumn => this.columnmodBCST;
            public DataColumn pMVASTColumn => this.columnpMVAST;
            public DataColumn pRedBCSTColumn => this.columnpRedBCST;
            public DataColumn vBCSTColumn => this.columnvBCST;
            public DataColumn pICMSSTColumn => this.columnpICMSST;
            public DataColumn vICMSSTColumn => this.columnvICMSST;
            public DataColumn ICMS_IdColumn => this.columnICMS_Id;
            public int Count => this.Rows.Count;
            public ICMS90Row this[int index] => (ICMS90Row)this.Rows[index];
            public ICMS90Row NewICMS90Row() => (ICMS90Row)this.NewRow();
            public void AddICMS90Row(ICMS90Row row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ICMS90DataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ICMS90Row(builder);
            protected override Type GetRowType() => typeof(ICMS90Row);
            internal void InitVars() {
                this.columnorig = base.Columns["orig"];
                this.columnCST = base.Columns["CST"];
                this.columnmodBC = base.Columns["modBC"];
                this.columnvBC = base.Columns["vBC"];
                this.columnpRedBC = base.Columns["pRedBC"];
                this.columnpICMS = base.Columns["pICMS"];
                this.columnvICMS = base.Columns["vICMS"];
                this.columnmodBCST = base.Columns["modBCST"];
                this.columnpMVAST = base.Columns["pMVAST"];
                this.columnpRedBCST = base.Columns["pRedBCST"];
                this.columnvBCST = base.Columns["vBCST"];
                this.columnpICMSST = base.Columns["pICMSST"];
                this.columnvICMSST = base.Columns["vICMSST"];
                this.columnICMS_Id = base.Columns["ICMS_Id"];
            }
            private void InitClass() {
                this.columnorig = new DataColumn("orig", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnorig);
                this.columnCST = new DataColumn("CST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCST);
                this.columnmodBC = new DataColumn("modBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnmodBC);
                this.columnvBC = new DataColumn("vBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBC);
                this.columnpRedBC = new DataColumn("pRedBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpRedBC);
                this.columnpICMS = new DataColumn("pICMS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpICMS);
                this.columnvICMS = new DataColumn("vICMS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvICMS);
                this.columnmodBCST = new DataColumn("modBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnmodBCST);
                this.columnpMVAST = new DataColumn("pMVAST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpMVAST);
                this.columnpRedBCST = new DataColumn("pRedBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpRedBCST);
                this.columnvBCST = new DataColumn("vBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBCST);
                this.columnpICMSST = new DataColumn("pICMSST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpICMSST);
                this.columnvICMSST = new DataColumn("vICMSST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvICMSST);
                this.columnICMS_Id = new DataColumn("ICMS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnICMS_Id);
            }
        }

        public partial class ICMS90Row : DataRow {
            private ICMS90DataTable tableICMS90;
            internal ICMS90Row(DataRowBuilder rb) : base(rb) { this.tableICMS90 = (ICMS90DataTable)this.Table; }
            public string orig {
                get { try { return (string)this[this.tableICMS90.origColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'orig' in table 'ICMS90' is DBNull.", e); } }
                set { this[this.tableICMS90.origColumn] = value; }
            }
            public bool IsorigNull() => this.IsNull(this.tableICMS90.origColumn);
            public void SetorigNull() => this[this.tableICMS90.origColumn] = Convert.DBNull;
            public string CST {
                get { try { return (string)this[this.tableICMS90.CSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CST' in table 'ICMS90' is DBNull.", e); } }
                set { this[this.tableICMS90.CSTColumn] = value; }
            }
            public bool IsCSTNull() => this.IsNull(this.tableICMS90.CSTColumn);
            public void SetCSTNull() => this[this.tableICMS90.CSTColumn] = Convert.DBNull;
            public string modBC {
                get { try { return (string)this[this.tableICMS90.modBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'modBC' in table 'ICMS90' is DBNull.", e); } }
                set { this[this.tableICMS90.modBCColumn] = value; }
            }
            public bool IsmodBCNull() => this.IsNull(this.tableICMS90.modBCColumn);
            public void SetmodBCNull() => this[this.tableICMS90.modBCColumn] = Convert.DBNull;
            public string vBC {
                get { try { return (string)this[this.tableICMS90.vBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBC' in table 'ICMS90' is DBNull.", e); } }
                set { this[this.tableICMS90.vBCColumn] = value; }
            }
            public bool IsvBCNull() => this.IsNull(this.tableICMS90.vBCColumn);
            public void SetvBCNull() => this[this.tableICMS90.vBCColumn] = Convert.DBNull;
            public string pRedBC {
                get { try { return (string)this[this.tableICMS90.pRedBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pRedBC' in table 'ICMS90' is DBNull.", e); } }
                set { this[this.tableICMS90.pRedBCColumn] = value; }
            }
            public bool IspRedBCNull() => this.IsNull(this.tableICMS90.pRedBCColumn);
            public void SetpRedBCNull() => this[this.tableICMS90.pRedBCColumn] = Convert.DBNull;
            public string pICMS {
                get { try { return (string)this[this.tableICMS90.pICMSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pICMS' in table 'ICMS90' is DBNull.", e); } }
                set { this[this.tableICMS90.pICMSColumn] = value; }
            }
            public bool IspICMSNull() => this.IsNull(this.tableICMS90.pICMSColumn);
            public void SetpICMSNull() => this[this.tableICMS90.pICMSColumn] = Convert.DBNull;
            public string vICMS {
                get { try { return (string)this[this.tableICMS90.vICMSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vICMS' in table 'ICMS90' is DBNull.", e); } }
                set { this[this.tableICMS90.vICMSColumn] = value; }
            }
            public bool IsvICMSNull() => this.IsNull(this.tableICMS90.vICMSColumn);
            public void SetvICMSNull() => this[this.tableICMS90.vICMSColumn] = Convert.DBNull;
            public string modBCST {
                get { try { return (string)this[this.tableICMS90.modBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'modBCST' in table 'ICMS90' is DBNull.", e); } }
                set { this[this.tableICMS90.modBCSTColumn] = value; }
            }
            public bool IsmodBCSTNull() => this.IsNull(this.tableICMS90.modBCSTColumn);
            public void SetmodBCSTNull() => this[this.tableICMS90.modBCSTColumn] = Convert.DBNull;
            public string pMVAST {
                get { try { return (string)this[this.tableICMS90.pMVASTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pMVAST' in table 'ICMS90' is DBNull.", e); } }
                set { this[this.tableICMS90.pMVASTColumn] = value; }
            }
            public bool IspMVASTNull() => this.IsNull(this.tableICMS90.pMVASTColumn);
            public void SetpMVASTNull() => this[this.tableICMS90.pMVASTColumn] = Convert.DBNull;
            public string pRedBCST {
                get { try { return (string)this[this.tableICMS90.pRedBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pRedBCST' in table 'ICMS90' is DBNull.", e); } }
                set { this[this.tableICMS90.pRedBCSTColumn] = value; }
            }
            public bool IspRedBCSTNull() => this.IsNull(this.tableICMS90.pRedBCSTColumn);
            public void SetpRedBCSTNull() => this[this.tableICMS90.pRedBCSTColumn] = Convert.DBNull;
            public string vBCST {
                get { try { return (string)this[this.tableICMS90.vBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBCST' in table 'ICMS90' is DBNull.", e); } }
                set { this[this.tableICMS90.vBCSTColumn] = value; }
            }
            public bool IsvBCSTNull() => this.IsNull(this.tableICMS90.vBCSTColumn);
            public void SetvBCSTNull() => this[this.tableICMS90.vBCSTColumn] = Convert.DBNull;
            public string pICMSST {
                get { try { return (string)this[this.tableICMS90.pICMSSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pICMSST' in table 'ICMS90' is DBNull.", e); } }
                set { this[this.tableICMS90.pICMSSTColumn] = value; }
            }
            public bool IspICMSSTNull() => this.IsNull(this.tableICMS90.pICMSSTColumn);
            public void SetpICMSSTNull() => this[this.tableICMS90.pICMSSTColumn] = Convert.DBNull;
            public string vICMSST {
                get { try { return (string)this[this.tableICMS90.vICMSSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vICMSST' in table 'ICMS90' is DBNull.", e); } }
                set { this[this.tableICMS90.vICMSSTColumn] = value; }
            }
            public bool IsvICMSSTNull() => this.IsNull(this.tableICMS90.vICMSSTColumn);
            public void SetvICMSSTNull() => this[this.tableICMS90.vICMSSTColumn] = Convert.DBNull;
            public int ICMS_Id {
                get { try { return (int)this[this.tableICMS90.ICMS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ICMS_Id' in table 'ICMS90' is DBNull.", e); } }
                set { this[this.tableICMS90.ICMS_IdColumn] = value; }
            }
            public bool IsICMS_IdNull() => this.IsNull(this.tableICMS90.ICMS_IdColumn);
            public void SetICMS_IdNull() => this[this.tableICMS90.ICMS_IdColumn] = Convert.DBNull;
            public ICMSRow ICMSRow {
                get => (ICMSRow)this.GetParentRow(this.Table.ParentRelations["ICMS_ICMS90"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["ICMS_ICMS90"]);
            }
        }

        public partial class ICMSPartDataTable : TypedTableBase<ICMSPartRow> {
            private DataColumn columnICMS_Id;
            public ICMSPartDataTable() { this.TableName = "ICMSPart"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ICMSPartDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn ICMS_IdColumn => this.columnICMS_Id;
            public int Count => this.Rows.Count;
            public ICMSPartRow this[int index] => (ICMSPartRow)this.Rows[index];
            public ICMSPartRow NewICMSPartRow() => (ICMSPartRow)this.NewRow();
            public void AddICMSPartRow(ICMSPartRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ICMSPartDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ICMSPartRow(builder);
            protected override Type GetRowType() => typeof(ICMSPartRow);
            internal void InitVars() {
                this.columnICMS_Id = base.Columns["ICMS_Id"];
            }
            private void InitClass() {
                this.columnICMS_Id = new DataColumn("ICMS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnICMS_Id);
            }
        }

        public partial class ICMSPartRow : DataRow {
            private ICMSPartDataTable tableICMSPart;
            internal ICMSPartRow(DataRowBuilder rb) : base(rb) { this.tableICMSPart = (ICMSPartDataTable)this.Table; }
            public int ICMS_Id {
                get { try { return (int)this[this.tableICMSPart.ICMS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ICMS_Id' in table 'ICMSPart' is DBNull.", e); } }
                set { this[this.tableICMSPart.ICMS_IdColumn] = value; }
            }
            public bool IsICMS_IdNull() => this.IsNull(this.tableICMSPart.ICMS_IdColumn);
            public void SetICMS_IdNull() => this[this.tableICMSPart.ICMS_IdColumn] = Convert.DBNull;
            public ICMSRow ICMSRow {
                get => (ICMSRow)this.GetParentRow(this.Table.ParentRelations["ICMS_ICMSPart"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["ICMS_ICMSPart"]);
            }
        }

        public partial class ICMSSTDataTable : TypedTableBase<ICMSSTRow> {
            private DataColumn columnICMS_Id;
            public ICMSSTDataTable() { this.TableName = "ICMSST"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ICMSSTDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn ICMS_IdColumn => this.columnICMS_Id;
            public int Count => this.Rows.Count;
            public ICMSSTRow this[int index] => (ICMSSTRow)this.Rows[index];
            public ICMSSTRow NewICMSSTRow() => (ICMSSTRow)this.NewRow();
            public void AddICMSSTRow(ICMSSTRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ICMSSTDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ICMSSTRow(builder);
            protected override Type GetRowType() => typeof(ICMSSTRow);
            internal void InitVars() {
                this.columnICMS_Id = base.Columns["ICMS_Id"];
            }
            private void InitClass() {
                this.columnICMS_Id = new DataColumn("ICMS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnICMS_Id);
            }
        }

        public partial class ICMSSTRow : DataRow {
            private ICMSSTDataTable tableICMSST;
            internal ICMSSTRow(DataRowBuilder rb) : base(rb) { this.tableICMSST = (ICMSSTDataTable)this.Table; }
            public int ICMS_Id {
                get { try { return (int)this[this.tableICMSST.ICMS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ICMS_Id' in table 'ICMSST' is DBNull.", e); } }
                set { this[this.tableICMSST.ICMS_IdColumn] = value; }
            }
            public bool IsICMS_IdNull() => this.IsNull(this.tableICMSST.ICMS_IdColumn);
            public void SetICMS_IdNull() => this[this.tableICMSST.ICMS_IdColumn] = Convert.DBNull;
            public ICMSRow ICMSRow {
                get => (ICMSRow)this.GetParentRow(this.Table.ParentRelations["ICMS_ICMSST"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["ICMS_ICMSST"]);
            }
        }

        public partial class ICMSSN101DataTable : TypedTableBase<ICMSSN101Row> {
            private DataColumn columnCSOSN;
            private DataColumn columnorig;
            private DataColumn columnpCredSN;
            private DataColumn columnvCredICMSSN;
            private DataColumn columnICMS_Id;
            public ICMSSN101DataTable() { this.TableName = "ICMSSN101"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ICMSSN101DataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CSOSNColumn => this.columnCSOSN;
            public DataColumn origColumn => this.columnorig;
            public DataColumn pCredSNColumn => this.columnpCredSN;
            public DataColumn vCredICMSSNColumn => this.columnvCredICMSSN;
            public DataColumn ICMS_IdColumn => this.columnICMS_Id;
            public int Count => this.Rows.Count;
            public ICMSSN101Row this[int index] => (ICMSSN101Row)this.Rows[index];
            public ICMSSN101Row NewICMSSN101Row() => (ICMSSN101Row)this.NewRow();
            public void AddICMSSN101Row(ICMSSN101Row row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ICMSSN101DataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ICMSSN101Row(builder);
            protected override Type GetRowType() => typeof(ICMSSN101Row);
            internal void InitVars() {
                this.columnCSOSN = base.Columns["CSOSN"];
                this.columnorig = base.Columns["orig"];
                this.columnpCredSN = base.Columns["pCredSN"];
                this.columnvCredICMSSN = base.Columns["vCredICMSSN"];
                this.columnICMS_Id = base.Columns["ICMS_Id"];
            }
            private void InitClass() {
                this.columnCSOSN = new DataColumn("CSOSN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCSOSN);
                this.columnorig = new DataColumn("orig", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnorig);
                this.columnpCredSN = new DataColumn("pCredSN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpCredSN);
                this.columnvCredICMSSN = new DataColumn("vCredICMSSN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvCredICMSSN);
                this.columnICMS_Id = new DataColumn("ICMS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnICMS_Id);
            }
        }

        public partial class ICMSSN101Row : DataRow {
            private ICMSSN101DataTable tableICMSSN101;
            internal ICMSSN101Row(DataRowBuilder rb) : base(rb) { this.tableICMSSN101 = (ICMSSN101DataTable)this.Table; }
            public string CSOSN {
                get { try { return (string)this[this.tableICMSSN101.CSOSNColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CSOSN' in table 'ICMSSN101' is DBNull.", e); } }
                set { this[this.tableICMSSN101.CSOSNColumn] = value; }
            }
            public bool IsCSOSNNull() => this.IsNull(this.tableICMSSN101.CSOSNColumn);
            public void SetCSOSNNull() => this[this.tableICMSSN101.CSOSNColumn] = Convert.DBNull;
            public string orig {
                get { try { return (string)this[this.tableICMSSN101.origColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'orig' in table 'ICMSSN101' is DBNull.", e); } }
                set { this[this.tableICMSSN101.origColumn] = value; }
            }
            public bool IsorigNull() => this.IsNull(this.tableICMSSN101.origColumn);
            public void SetorigNull() => this[this.tableICMSSN101.origColumn] = Convert.DBNull;
            public string pCredSN {
                get { try { return (string)this[this.tableICMSSN101.pCredSNColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pCredSN' in table 'ICMSSN101' is DBNull.", e); } }
                set { this[this.tableICMSSN101.pCredSNColumn] = value; }
            }
            public bool IspCredSNNull() => this.IsNull(this.tableICMSSN101.pCredSNColumn);
            public void SetpCredSNNull() => this[this.tableICMSSN101.pCredSNColumn] = Convert.DBNull;
            public string vCredICMSSN {
                get { try { return (string)this[this.tableICMSSN101.vCredICMSSNColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vCredICMSSN' in table 'ICMSSN101' is DBNull.", e); } }
                set { this[this.tableICMSSN101.vCredICMSSNColumn] = value; }
            }
            public bool IsvCredICMSSNNull() => this.IsNull(this.tableICMSSN101.vCredICMSSNColumn);
            public void SetvCredICMSSNNull() => this[this.tableICMSSN101.vCredICMSSNColumn] = Convert.DBNull;
            public int ICMS_Id {
                get { try { return (int)this[this.tableICMSSN101.ICMS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ICMS_Id' in table 'ICMSSN101' is DBNull.", e); } }
                set { this[this.tableICMSSN101.ICMS_IdColumn] = value; }
            }
            public bool IsICMS_IdNull() => this.IsNull(this.tableICMSSN101.ICMS_IdColumn);
            public void SetICMS_IdNull() => this[this.tableICMSSN101.ICMS_IdColumn] = Convert.DBNull;
            public ICMSRow ICMSRow {
                get => (ICMSRow)this.GetParentRow(this.Table.ParentRelations["ICMS_ICMSSN101"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["ICMS_ICMSSN101"]);
            }
        }

        public partial class ICMSSN102DataTable : TypedTableBase<ICMSSN102Row> {
            private DataColumn columnCSOSN;
            private DataColumn columnorig;
            private DataColumn columnICMS_Id;
            public ICMSSN102DataTable() { this.TableName = "ICMSSN102"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ICMSSN102DataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CSOSNColumn => this.columnCSOSN;
            public DataColumn origColumn => this.columnorig;
            public DataColumn ICMS_IdColumn => this.columnICMS_Id;
            public int Count => this.Rows.Count;
            public ICMSSN102Row this[int index] => (ICMSSN102Row)this.Rows[index];
            public ICMSSN102Row NewICMSSN102Row() => (ICMSSN102Row)this.NewRow();
            public void AddICMSSN102Row(ICMSSN102Row row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ICMSSN102DataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ICMSSN102Row(builder);
            protected override Type GetRowType() => typeof(ICMSSN102Row);
            internal void InitVars() {
                this.columnCSOSN = base.Columns["CSOSN"];
                this.columnorig = base.Columns["orig"];
                this.columnICMS_Id = base.Columns["ICMS_Id"];
            }
            private void InitClass() {
                this.columnCSOSN = new DataColumn("CSOSN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCSOSN);
                this.columnorig = new DataColumn("orig", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnorig);
                this.columnICMS_Id = new DataColumn("ICMS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnICMS_Id);
            }
        }

        public partial class ICMSSN102Row : DataRow {
            private ICMSSN102DataTable tableICMSSN102;
            internal ICMSSN102Row(DataRowBuilder rb) : base(rb) { this.tableICMSSN102 = (ICMSSN102DataTable)this.Table; }
            public string CSOSN {
                get { try { return (string)this[this.tableICMSSN102.CSOSNColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CSOSN' in table 'ICMSSN102' is DBNull.", e); } }
                set { this[this.tableICMSSN102.CSOSNColumn] = value; }
            }
            public bool IsCSOSNNull() => this.IsNull(this.tableICMSSN102.CSOSNColumn);
            public void SetCSOSNNull() => this[this.tableICMSSN102.CSOSNColumn] = Convert.DBNull;
            public string orig {
                get { try { return (string)this[this.tableICMSSN102.origColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'orig' in table 'ICMSSN102' is DBNull.", e); } }
                set { this[this.tableICMSSN102.origColumn] = value; }
            }
            public bool IsorigNull() => this.IsNull(this.tableICMSSN102.origColumn);
            public void SetorigNull() => this[this.tableICMSSN102.origColumn] = Convert.DBNull;
            public int ICMS_Id {
                get { try { return (int)this[this.tableICMSSN102.ICMS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ICMS_Id' in table 'ICMSSN102' is DBNull.", e); } }
                set { this[this.tableICMSSN102.ICMS_IdColumn] = value; }
            }
            public bool IsICMS_IdNull() => this.IsNull(this.tableICMSSN102.ICMS_IdColumn);
            public void SetICMS_IdNull() => this[this.tableICMSSN102.ICMS_IdColumn] = Convert.DBNull;
            public ICMSRow ICMSRow {
                get => (ICMSRow)this.GetParentRow(this.Table.ParentRelations["ICMS_ICMSSN102"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["ICMS_ICMSSN102"]);
            }
        }

        public partial class ICMSSN201DataTable : TypedTableBase<ICMSSN201Row> {
            private DataColumn columnCSOSN;
            private DataColumn columnorig;
            private DataColumn columnmodBCST;
            private DataColumn columnpMVAST;
            private DataColumn columnpRedBCST;
            private DataColumn columnvBCST;
            private DataColumn columnpICMSST;
            private DataColumn columnvICMSST;
            private DataColumn columnpCredSN;
            private DataColumn columnvCredICMSSN;
            private DataColumn columnICMS_Id;
            public ICMSSN201DataTable() { this.TableName = "ICMSSN201"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ICMSSN201DataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CSOSNColumn => this.columnCSOSN;
            public DataColumn origColumn => this.columnorig;
            public DataColumn modBCSTColumn => this.columnmodBCST;
            public DataColumn pMVASTColumn => this.columnpMVAST;
            public DataColumn pRedBCSTColumn => this.columnpRedBCST;
            public DataColumn vBCSTColumn => this.columnvBCST;
            public DataColumn pICMSSTColumn => this.columnpICMSST;
            public DataColumn vICMSSTColumn => this.columnvICMSST;
            public DataColumn pCredSNColumn => this.columnpCredSN;
            public DataColumn vCredICMSSNColumn => this.columnvCredICMSSN;
            public DataColumn ICMS_IdColumn => this.columnICMS_Id;
            public int Count => this.Rows.Count;
            public ICMSSN201Row this[int index] => (ICMSSN201Row)this.Rows[index];
            public ICMSSN201Row NewICMSSN201Row() => (ICMSSN201Row)this.NewRow();
            public void AddICMSSN201Row(ICMSSN201Row row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ICMSSN201DataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ICMSSN201Row(builder);
            protected override Type GetRowType() => typeof(ICMSSN201Row);
            internal void InitVars() {
                this.columnCSOSN = base.Columns["CSOSN"];
                this.columnorig = base.Columns["orig"];
                this.columnmodBCST = base.Columns["modBCST"];
                this.columnpMVAST = base.Columns["pMVAST"];
                this.columnpRedBCST = base.Columns["pRedBCST"];
                this.columnvBCST = base.Columns["vBCST"];
                this.columnpICMSST = base.Columns["pICMSST"];
                this.columnvICMSST = base.Columns["vICMSST"];
                this.columnpCredSN = base.Columns["pCredSN"];
                this.columnvCredICMSSN = base.Columns["vCredICMSSN"];
                this.columnICMS_Id = base.Columns["ICMS_Id"];
            }
            private void InitClass() {
                this.columnCSOSN = new DataColumn("CSOSN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCSOSN);
                this.columnorig = new DataColumn("orig", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnorig);
                this.columnmodBCST = new DataColumn("modBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnmodBCST);
                this.columnpMVAST = new DataColumn("pMVAST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpMVAST);
                this.columnpRedBCST = new DataColumn("pRedBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpRedBCST);
                this.columnvBCST = new DataColumn("vBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBCST);
                this.columnpICMSST = new DataColumn("pICMSST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpICMSST);
                this.columnvICMSST = new DataColumn("vICMSST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvICMSST);
                this.columnpCredSN = new DataColumn("pCredSN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpCredSN);
                this.columnvCredICMSSN = new DataColumn("vCredICMSSN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvCredICMSSN);
                this.columnICMS_Id = new DataColumn("ICMS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnICMS_Id);
            }
        }

        public partial class ICMSSN201Row : DataRow {
            private ICMSSN201DataTable tableICMSSN201;
            internal ICMSSN201Row(DataRowBuilder rb) : base(rb) { this.tableICMSSN201 = (ICMSSN201DataTable)this.Table; }
            public string CSOSN {
                get { try { return (string)this[this.tableICMSSN201.CSOSNColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CSOSN' in table 'ICMSSN201' is DBNull.", e); } }
                set { this[this.tableICMSSN201.CSOSNColumn] = value; }
            }
            public bool IsCSOSNNull() => this.IsNull(this.tableICMSSN201.CSOSNColumn);
            public void SetCSOSNNull() => this[this.tableICMSSN201.CSOSNColumn] = Convert.DBNull;
            public string orig {
                get { try { return (string)this[this.tableICMSSN201.origColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'orig' in table 'ICMSSN201' is DBNull.", e); } }
                set { this[this.tableICMSSN201.origColumn] = value; }
            }
            public bool IsorigNull() => this.IsNull(this.tableICMSSN201.origColumn);
            public void SetorigNull() => this[this.tableICMSSN201.origColumn] = Convert.DBNull;
            public string modBCST {
                get { try { return (string)this[this.tableICMSSN201.modBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'modBCST' in table 'ICMSSN201' is DBNull.", e); } }
                set { this[this.tableICMSSN201.modBCSTColumn] = value; }
            }
            public bool IsmodBCSTNull() => this.IsNull(this.tableICMSSN201.modBCSTColumn);
            public void SetmodBCSTNull() => this[this.tableICMSSN201.modBCSTColumn] = Convert.DBNull;
            public string pMVAST {
                get { try { return (string)this[this.tableICMSSN201.pMVASTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pMVAST' in table 'ICMSSN201' is DBNull.", e); } }
                set { this[this.tableICMSSN201.pMVASTColumn] = value; }
            }
            public bool IspMVASTNull() => this.IsNull(this.tableICMSSN201.pMVASTColumn);
            public void SetpMVASTNull() => this[this.tableICMSSN201.pMVASTColumn] = Convert.DBNull;
            public string pRedBCST {
                get { try { return (string)this[this.tableICMSSN201.pRedBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pRedBCST' in table 'ICMSSN201' is DBNull.", e); } }
                set { this[this.tableICMSSN201.pRedBCSTColumn] = value; }
            }
            public bool IspRedBCSTNull() => this.IsNull(this.tableICMSSN201.pRedBCSTColumn);
            public void SetpRedBCSTNull() => this[this.tableICMSSN201.pRedBCSTColumn] = Convert.DBNull;
            public string vBCST {
                get { try { return (string)this[this.tableICMSSN201.vBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBCST' in table 'ICMSSN201' is DBNull.", e); } }
                set { this[this.tableICMSSN201.vBCSTColumn] = value; }
            }
            public bool IsvBCSTNull() => this.IsNull(this.tableICMSSN201.vBCSTColumn);
            public void SetvBCSTNull() => this[this.tableICMSSN201.vBCSTColumn] = Convert.DBNull;
            public string pICMSST {
                get { try { return (string)this[this.tableICMSSN201.pICMSSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pICMSST' in table 'ICMSSN201' is DBNull.", e); } }
                set { this[this.tableICMSSN201.pICMSSTColumn] = value; }
            }
            public bool IspICMSSTNull() => this.IsNull(this.tableICMSSN201.pICMSSTColumn);
            public void SetpICMSSTNull() => this[this.tableICMSSN201.pICMSSTColumn] = Convert.DBNull;
            public string vICMSST {
                get { try { return (string)this[this.tableICMSSN201.vICMSSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vICMSST' in table 'ICMSSN201' is DBNull.", e); } }
                set { this[this.tableICMSSN201.vICMSSTColumn] = value; }
            }
            public bool IsvICMSSTNull() => this.IsNull(this.tableICMSSN201.vICMSSTColumn);
            public void SetvICMSSTNull() => this[this.tableICMSSN201.vICMSSTColumn] = Convert.DBNull;
            public string pCredSN {
                get { try { return (string)this[this.tableICMSSN201.pCredSNColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pCredSN' in table 'ICMSSN201' is DBNull.", e); } }
                set { this[this.tableICMSSN201.pCredSNColumn] = value; }
            }
            public bool IspCredSNNull() => this.IsNull(this.tableICMSSN201.pCredSNColumn);
            public void SetpCredSNNull() => this[this.tableICMSSN201.pCredSNColumn] = Convert.DBNull;
            public string vCredICMSSN {
                get { try { return (string)this[this.tableICMSSN201.vCredICMSSNColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vCredICMSSN' in table 'ICMSSN201' is DBNull.", e); } }
                set { this[this.tableICMSSN201.vCredICMSSNColumn] = value; }
            }
            public bool IsvCredICMSSNNull() => this.IsNull(this.tableICMSSN201.vCredICMSSNColumn);
            public void SetvCredICMSSNNull() => this[this.tableICMSSN201.vCredICMSSNColumn] = Convert.DBNull;
            public int ICMS_Id {
                get { try { return (int)this[this.tableICMSSN201.ICMS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ICMS_Id' in table 'ICMSSN201' is DBNull.", e); } }
                set { this[this.tableICMSSN201.ICMS_IdColumn] = value; }
            }
            public bool IsICMS_IdNull() => this.IsNull(this.tableICMSSN201.ICMS_IdColumn);
            public void SetICMS_IdNull() => this[this.tableICMSSN201.ICMS_IdColumn] = Convert.DBNull;
            public ICMSRow ICMSRow {
                get => (ICMSRow)this.GetParentRow(this.Table.ParentRelations["ICMS_ICMSSN201"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["ICMS_ICMSSN201"]);
            }
        }

        public partial class ICMSSN202DataTable : TypedTableBase<ICMSSN202Row> {
            private DataColumn columnorig;
            private DataColumn columnCSOSN;
            private DataColumn columnmodBCST;
            private DataColumn columnpMVAST;
            private DataColumn columnpRedBCST;
            private DataColumn columnvBCST;
            private DataColumn columnpICMSST;
            private DataColumn columnvICMSST;
            private DataColumn columnICMS_Id;
            public ICMSSN202DataTable() { this.TableName = "ICMSSN202"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ICMSSN202DataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn origColumn => this.columnorig;
            public DataColumn CSOSNColumn => this.columnCSOSN;
            public DataColumn modBCSTColumn => this.columnmodBCST;
            public DataColumn pMVASTColumn => this.columnpMVAST;
            public DataColumn pRedBCSTColumn => this.columnpRedBCST;
            public DataColumn vBCSTColumn => this.columnvBCST;
            public DataColumn pICMSSTColumn => this.columnpICMSST;
            public DataColumn vICMSSTColumn => this.columnvICMSST;
            public DataColumn ICMS_IdColumn => this.columnICMS_Id;
            public int Count => this.Rows.Count;
            public ICMSSN202Row this[int index] => (ICMSSN202Row)this.Rows[index];
            public ICMSSN202Row NewICMSSN202Row() => (ICMSSN202Row)this.NewRow();
            public void AddICMSSN202Row(ICMSSN202Row row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ICMSSN202DataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ICMSSN202Row(builder);
            protected override Type GetRowType() => typeof(ICMSSN202Row);
            internal void InitVars() {
                this.columnorig = base.Columns["orig"];
                this.columnCSOSN = base.Columns["CSOSN"];
                this.columnmodBCST = base.Columns["modBCST"];
                this.columnpMVAST = base.Columns["pMVAST"];
                this.columnpRedBCST = base.Columns["pRedBCST"];
                this.columnvBCST = base.Columns["vBCST"];
                this.columnpICMSST = base.Columns["pICMSST"];
                this.columnvICMSST = base.Columns["vICMSST"];
                this.columnICMS_Id = base.Columns["ICMS_Id"];
            }
            private void InitClass() {
                this.columnorig = new DataColumn("orig", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnorig);
                this.columnCSOSN = new DataColumn("CSOSN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCSOSN);
                this.columnmodBCST = new DataColumn("modBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnmodBCST);
                this.columnpMVAST = new DataColumn("pMVAST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpMVAST);
                this.columnpRedBCST = new DataColumn("pRedBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpRedBCST);
                this.columnvBCST = new DataColumn("vBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBCST);
                this.columnpICMSST = new DataColumn("pICMSST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpICMSST);
                this.columnvICMSST = new DataColumn("vICMSST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvICMSST);
                this.columnICMS_Id = new DataColumn("ICMS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnICMS_Id);
            }
        }

        public partial class ICMSSN202Row : DataRow {
            private ICMSSN202DataTable tableICMSSN202;
            internal ICMSSN202Row(DataRowBuilder rb) : base(rb) { this.tableICMSSN202 = (ICMSSN202DataTable)this.Table; }
            public string orig {
                get { try { return (string)this[this.tableICMSSN202.origColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'orig' in table 'ICMSSN202' is DBNull.", e); } }
                set { this[this.tableICMSSN202.origColumn] = value; }
            }
            public bool IsorigNull() => this.IsNull(this.tableICMSSN202.origColumn);
            public void SetorigNull() => this[this.tableICMSSN202.origColumn] = Convert.DBNull;
            public string CSOSN {
                get { try { return (string)this[this.tableICMSSN202.CSOSNColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CSOSN' in table 'ICMSSN202' is DBNull.", e); } }
                set { this[this.tableICMSSN202.CSOSNColumn] = value; }
            }
            public bool IsCSOSNNull() => this.IsNull(this.tableICMSSN202.CSOSNColumn);
            public void SetCSOSNNull() => this[this.tableICMSSN202.CSOSNColumn] = Convert.DBNull;
            public string modBCST {
                get { try { return (string)this[this.tableICMSSN202.modBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'modBCST' in table 'ICMSSN202' is DBNull.", e); } }
                set { this[this.tableICMSSN202.modBCSTColumn] = value; }
            }
            public bool IsmodBCSTNull() => this.IsNull(this.tableICMSSN202.modBCSTColumn);
            public void SetmodBCSTNull() => this[this.tableICMSSN202.modBCSTColumn] = Convert.DBNull;
            public string pMVAST {
                get { try { return (string)this[this.tableICMSSN202.pMVASTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pMVAST' in table 'ICMSSN202' is DBNull.", e); } }
                set { this[this.tableICMSSN202.pMVASTColumn] = value; }
            }
            public bool IspMVASTNull() => this.IsNull(this.tableICMSSN202.pMVASTColumn);
            public void SetpMVASTNull() => this[this.tableICMSSN202.pMVASTColumn] = Convert.DBNull;
            public string pRedBCST {
                get { try { return (string)this[this.tableICMSSN202.pRedBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pRedBCST' in table 'ICMSSN202' is DBNull.", e); } }
                set { this[this.tableICMSSN202.pRedBCSTColumn] = value; }
            }
            public bool IspRedBCSTNull() => this.IsNull(this.tableICMSSN202.pRedBCSTColumn);
            public void SetpRedBCSTNull() => this[this.tableICMSSN202.pRedBCSTColumn] = Convert.DBNull;
            public string vBCST {
                get { try { return (string)this[this.tableICMSSN202.vBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBCST' in table 'ICMSSN202' is DBNull.", e); } }
                set { this[this.tableICMSSN202.vBCSTColumn] = value; }
            }
            public bool IsvBCSTNull() => this.IsNull(this.tableICMSSN202.vBCSTColumn);
            public void SetvBCSTNull() => this[this.tableICMSSN202.vBCSTColumn] = Convert.DBNull;
            public string pICMSST {
                get { try { return (string)this[this.tableICMSSN202.pICMSSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pICMSST' in table 'ICMSSN202' is DBNull.", e); } }
                set { this[this.tableICMSSN202.pICMSSTColumn] = value; }
            }
            public bool IspICMSSTNull() => this.IsNull(this.tableICMSSN202.pICMSSTColumn);
            public void SetpICMSSTNull() => this[this.tableICMSSN202.pICMSSTColumn] = Convert.DBNull;
            public string vICMSST {
                get { try { return (string)this[this.tableICMSSN202.vICMSSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vICMSST' in table 'ICMSSN202' is DBNull.", e); } }
                set { this[this.tableICMSSN202.vICMSSTColumn] = value; }
            }
            public bool IsvICMSSTNull() => this.IsNull(this.tableICMSSN202.vICMSSTColumn);
            public void SetvICMSSTNull() => this[this.tableICMSSN202.vICMSSTColumn] = Convert.DBNull;
            public int ICMS_Id {
                get { try { return (int)this[this.tableICMSSN202.ICMS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ICMS_Id' in table 'ICMSSN202' is DBNull.", e); } }
                set { this[this.tableICMSSN202.ICMS_IdColumn] = value; }
            }
            public bool IsICMS_IdNull() => this.IsNull(this.tableICMSSN202.ICMS_IdColumn);
            public void SetICMS_IdNull() => this[this.tableICMSSN202.ICMS_IdColumn] = Convert.DBNull;
            public ICMSRow ICMSRow {
                get => (ICMSRow)this.GetParentRow(this.Table.ParentRelations["ICMS_ICMSSN202"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["ICMS_ICMSSN202"]);
            }
        }

        public partial class ICMSSN500DataTable : TypedTableBase<ICMSSN500Row> {
            private DataColumn columnorig;
            private DataColumn columnCSOSN;
            private DataColumn columnvBCSTRet;
            private DataColumn columnvICMSSTRet;
            private DataColumn columnICMS_Id;
            public ICMSSN500DataTable() { this.TableName = "ICMSSN500"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ICMSSN500DataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn origColumn => this.columnorig;
            public DataColumn CSOSNColumn => this.columnCSOSN;
            public DataColumn vBCSTRetColumn => this.columnvBCSTRet;
            public DataColumn vICMSSTRetColumn => this.columnvICMSSTRet;
            public DataColumn ICMS_IdColumn => this.columnICMS_Id;
            public int Count => this.Rows.Count;
            public ICMSSN500Row this[int index] => (ICMSSN500Row)this.Rows[index];
            public ICMSSN500Row NewICMSSN500Row() => (ICMSSN500Row)this.NewRow();
            public void AddICMSSN500Row(ICMSSN500Row row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ICMSSN500DataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ICMSSN500Row(builder);
            protected override Type GetRowType() => typeof(ICMSSN500Row);
            internal void InitVars() {
                this.columnorig = base.Columns["orig"];
                this.columnCSOSN = base.Columns["CSOSN"];
                this.columnvBCSTRet = base.Columns["vBCSTRet"];
                this.columnvICMSSTRet = base.Columns["vICMSSTRet"];
                this.columnICMS_Id = base.Columns["ICMS_Id"];
            }
            private void InitClass() {
                this.columnorig = new DataColumn("orig", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnorig);
                this.columnCSOSN = new DataColumn("CSOSN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCSOSN);
                this.columnvBCSTRet = new DataColumn("vBCSTRet", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBCSTRet);
                this.columnvICMSSTRet = new DataColumn("vICMSSTRet", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvICMSSTRet);
                this.columnICMS_Id = new DataColumn("ICMS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnICMS_Id);
            }
        }

        public partial class ICMSSN500Row : DataRow {
            private ICMSSN500DataTable tableICMSSN500;
            internal ICMSSN500Row(DataRowBuilder rb) : base(rb) { this.tableICMSSN500 = (ICMSSN500DataTable)this.Table; }
            public string orig {
                get { try { return (string)this[this.tableICMSSN500.origColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'orig' in table 'ICMSSN500' is DBNull.", e); } }
                set { this[this.tableICMSSN500.origColumn] = value; }
            }
            public bool IsorigNull() => this.IsNull(this.tableICMSSN500.origColumn);
            public void SetorigNull() => this[this.tableICMSSN500.origColumn] = Convert.DBNull;
            public string CSOSN {
                get { try { return (string)this[this.tableICMSSN500.CSOSNColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CSOSN' in table 'ICMSSN500' is DBNull.", e); } }
                set { this[this.tableICMSSN500.CSOSNColumn] = value; }
            }
            public bool IsCSOSNNull() => this.IsNull(this.tableICMSSN500.CSOSNColumn);
            public void SetCSOSNNull() => this[this.tableICMSSN500.CSOSNColumn] = Convert.DBNull;
            public string vBCSTRet {
                get { try { return (string)this[this.tableICMSSN500.vBCSTRetColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBCSTRet' in table 'ICMSSN500' is DBNull.", e); } }
                set { this[this.tableICMSSN500.vBCSTRetColumn] = value; }
            }
            public bool IsvBCSTRetNull() => this.IsNull(this.tableICMSSN500.vBCSTRetColumn);
            public void SetvBCSTRetNull() => this[this.tableICMSSN500.vBCSTRetColumn] = Convert.DBNull;
            public string vICMSSTRet {
                get { try { return (string)this[this.tableICMSSN500.vICMSSTRetColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vICMSSTRet' in table 'ICMSSN500' is DBNull.", e); } }
                set { this[this.tableICMSSN500.vICMSSTRetColumn] = value; }
            }
            public bool IsvICMSSTRetNull() => this.IsNull(this.tableICMSSN500.vICMSSTRetColumn);
            public void SetvICMSSTRetNull() => this[this.tableICMSSN500.vICMSSTRetColumn] = Convert.DBNull;
            public int ICMS_Id {
                get { try { return (int)this[this.tableICMSSN500.ICMS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ICMS_Id' in table 'ICMSSN500' is DBNull.", e); } }
                set { this[this.tableICMSSN500.ICMS_IdColumn] = value; }
            }
            public bool IsICMS_IdNull() => this.IsNull(this.tableICMSSN500.ICMS_IdColumn);
            public void SetICMS_IdNull() => this[this.tableICMSSN500.ICMS_IdColumn] = Convert.DBNull;
            public ICMSRow ICMSRow {
                get => (ICMSRow)this.GetParentRow(this.Table.ParentRelations["ICMS_ICMSSN500"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["ICMS_ICMSSN500"]);
            }
        }

        public partial class ICMSSN900DataTable : TypedTableBase<ICMSSN900Row> {
            private DataColumn columnorig;
            private DataColumn columnCSOSN;
            private DataColumn columnmodBC;
            private DataColumn columnvBC;
            private DataColumn columnpRedBC;
            private DataColumn columnpICMS;
            private DataColumn columnvICMS;
            private DataColumn columnmodBCST;
            private DataColumn columnpMVAST;
            private DataColumn columnpRedBCST;
            private DataColumn columnvBCST;
            private DataColumn columnpICMSST;
            private DataColumn columnvICMSST;
            private DataColumn columnpCredSN;
            private DataColumn columnvCredICMSSN;
            private DataColumn columnICMS_Id;
            public ICMSSN900DataTable() { this.TableName = "ICMSSN900"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ICMSSN900DataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn origColumn => this.columnorig;
            public DataColumn CSOSNColumn => this.columnCSOSN;
            public DataColumn modBCColumn => this.columnmodBC;
            public DataColumn vBCColumn => this.columnvBC;
            public DataColumn pRedBCColumn => this.columnpRedBC;
            public DataColumn pICMSColumn => this.columnpICMS;
            public DataColumn vICMSColumn => this.columnvICMS;
            public DataColumn modBCSTColumn => this.columnmodBCST;
            public DataColumn pMVASTColumn => this.columnpMVAST;
            public DataColumn pRedBCSTColumn => this.columnpRedBCST;
            public DataColumn vBCSTColumn => this.columnvBCST;
            public DataColumn pICMSSTColumn => this.columnpICMSST;
            public DataColumn vICMSSTColumn => this.columnvICMSST;
            public DataColumn pCredSNColumn => this.columnpCredSN;
            public DataColumn vCredICMSSNColumn => this.columnvCredICMSSN;
            public DataColumn ICMS_IdColumn => this.columnICMS_Id;
            public int Count => this.Rows.Count;
            public ICMSSN900Row this[int index] => (ICMSSN900Row)this.Rows[index];
            public ICMSSN900Row NewICMSSN900Row() => (ICMSSN900Row)this.NewRow();
            public void AddICMSSN900Row(ICMSSN900Row row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ICMSSN900DataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ICMSSN900Row(builder);
            protected override Type GetRowType() => typeof(ICMSSN900Row);
            internal void InitVars() {
                this.columnorig = base.Columns["orig"];
                this.columnCSOSN = base.Columns["CSOSN"];
                this.columnmodBC = base.Columns["modBC"];
                this.columnvBC = base.Columns["vBC"];
                this.columnpRedBC = base.Columns["pRedBC"];
                this.columnpICMS = base.Columns["pICMS"];
                this.columnvICMS = base.Columns["vICMS"];
                this.columnmodBCST = base.Columns["modBCST"];
                this.columnpMVAST = base.Columns["pMVAST"];
                this.columnpRedBCST = base.Columns["pRedBCST"];
                this.columnvBCST = base.Columns["vBCST"];
                this.columnpICMSST = base.Columns["pICMSST"];
                this.columnvICMSST = base.Columns["vICMSST"];
                this.columnpCredSN = base.Columns["pCredSN"];
                this.columnvCredICMSSN = base.Columns["vCredICMSSN"];
                this.columnICMS_Id = base.Columns["ICMS_Id"];
            }
            private void InitClass() {
                this.columnorig = new DataColumn("orig", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnorig);
                this.columnCSOSN = new DataColumn("CSOSN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCSOSN);
                this.columnmodBC = new DataColumn("modBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnmodBC);
                this.columnvBC = new DataColumn("vBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBC);
                this.columnpRedBC = new DataColumn("pRedBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpRedBC);
                this.columnpICMS = new DataColumn("pICMS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpICMS);
                this.columnvICMS = new DataColumn("vICMS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvICMS);
                this.columnmodBCST = new DataColumn("modBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnmodBCST);
                this.columnpMVAST = new DataColumn("pMVAST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpMVAST);
                this.columnpRedBCST = new DataColumn("pRedBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpRedBCST);
                this.columnvBCST = new DataColumn("vBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBCST);
                this.columnpICMSST = new DataColumn("pICMSST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpICMSST);
                this.columnvICMSST = new DataColumn("vICMSST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvICMSST);
                this.columnpCredSN = new DataColumn("pCredSN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpCredSN);
                this.columnvCredICMSSN = new DataColumn("vCredICMSSN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvCredICMSSN);
                this.columnICMS_Id = new DataColumn("ICMS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnICMS_Id);
            }
        }

        public partial class ICMSSN900Row : DataRow {
            private ICMSSN900DataTable tableICMSSN900;
            internal ICMSSN900Row(DataRowBuilder rb) : base(rb) { this.tableICMSSN900 = (ICMSSN900DataTable)this.Table; }
            public string orig {
                get { try { return (string)this[this.tableICMSSN900.origColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'orig' in table 'ICMSSN900' is DBNull.", e); } }
                set { this[this.tableICMSSN900.origColumn] = value; }
            }
            public bool IsorigNull() => this.IsNull(this.tableICMSSN900.origColumn);
            public void SetorigNull() => this[this.tableICMSSN900.origColumn] = Convert.DBNull;
            public string CSOSN {
                get { try { return (string)this[this.tableICMSSN900.CSOSNColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CSOSN' in table 'ICMSSN900' is DBNull.", e); } }
                set { this[this.tableICMSSN900.CSOSNColumn] = value; }
            }
            public bool IsCSOSNNull() => this.IsNull(this.tableICMSSN900.CSOSNColumn);
            public void SetCSOSNNull() => this[this.tableICMSSN900.CSOSNColumn] = Convert.DBNull;
            public string modBC {
                get { try { return (string)this[this.tableICMSSN900.modBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'modBC' in table 'ICMSSN900' is DBNull.", e); } }
                set { this[this.tableICMSSN900.modBCColumn] = value; }
            }
            public bool IsmodBCNull() => this.IsNull(this.tableICMSSN900.modBCColumn);
            public void SetmodBCNull() => this[this.tableICMSSN900.modBCColumn] = Convert.DBNull;
            public string vBC {
                get { try { return (string)this[this.tableICMSSN900.vBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBC' in table 'ICMSSN900' is DBNull.", e); } }
                set { this[this.tableICMSSN900.vBCColumn] = value; }
            }
            public bool IsvBCNull() => this.IsNull(this.tableICMSSN900.vBCColumn);
            public void SetvBCNull() => this[this.tableICMSSN900.vBCColumn] = Convert.DBNull;
            public string pRedBC {
                get { try { return (string)this[this.tableICMSSN900.pRedBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pRedBC' in table 'ICMSSN900' is DBNull.", e); } }
                set { this[this.tableICMSSN900.pRedBCColumn] = value; }
            }
            public bool IspRedBCNull() => this.IsNull(this.tableICMSSN900.pRedBCColumn);
            public void SetpRedBCNull() => this[this.tableICMSSN900.pRedBCColumn] = Convert.DBNull;
            public string pICMS {
                get { try { return (string)this[this.tableICMSSN900.pICMSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pICMS' in table 'ICMSSN900' is DBNull.", e); } }
                set { this[this.tableICMSSN900.pICMSColumn] = value; }
            }
            public bool IspICMSNull() => this.IsNull(this.tableICMSSN900.pICMSColumn);
            public void SetpICMSNull() => this[this.tableICMSSN900.pICMSColumn] = Convert.DBNull;
            public string vICMS {
                get { try { return (string)this[this.tableICMSSN900.vICMSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vICMS' in table 'ICMSSN900' is DBNull.", e); } }
                set { this[this.tableICMSSN900.vICMSColumn] = value; }
            }
            public bool IsvICMSNull() => this.IsNull(this.tableICMSSN900.vICMSColumn);
            public void SetvICMSNull() => this[this.tableICMSSN900.vICMSColumn] = Convert.DBNull;
            public string modBCST {
                get { try { return (string)this[this.tableICMSSN900.modBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'modBCST' in table 'ICMSSN900' is DBNull.", e); } }
                set { this[this.tableICMSSN900.modBCSTColumn] = value; }
            }
            public bool IsmodBCSTNull() => this.IsNull(this.tableICMSSN900.modBCSTColumn);
            public void SetmodBCSTNull() => this[this.tableICMSSN900.modBCSTColumn] = Convert.DBNull;
            public string pMVAST {
                get { try { return (string)this[this.tableICMSSN900.pMVASTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pMVAST' in table 'ICMSSN900' is DBNull.", e); } }
                set { this[this.tableICMSSN900.pMVASTColumn] = value; }
            }
            public bool IspMVASTNull() => this.IsNull(this.tableICMSSN900.pMVASTColumn);
            public void SetpMVASTNull() => this[this.tableICMSSN900.pMVASTColumn] = Convert.DBNull;
            public string pRedBCST {
                get { try { return (string)this[this.tableICMSSN900.pRedBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pRedBCST' in table 'ICMSSN900' is DBNull.", e); } }
                set { this[this.tableICMSSN900.pRedBCSTColumn] = value; }
            }
            public bool IspRedBCSTNull() => this.IsNull(this.tableICMSSN900.pRedBCSTColumn);
            public void SetpRedBCSTNull() => this[this.tableICMSSN900.pRedBCSTColumn] = Convert.DBNull;
            public string vBCST {
                get { try { return (string)this[this.tableICMSSN900.vBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBCST' in table 'ICMSSN900' is DBNull.", e); } }
                set { this[this.tableICMSSN900.vBCSTColumn] = value; }
            }
            public bool IsvBCSTNull() => this.IsNull(this.tableICMSSN900.vBCSTColumn);
            public void SetvBCSTNull() => this[this.tableICMSSN900.vBCSTColumn] = Convert.DBNull;
            public string pICMSST {
                get { try { return (string)this[this.tableICMSSN900.pICMSSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pICMSST' in table 'ICMSSN900' is DBNull.", e); } }
                set { this[this.tableICMSSN900.pICMSSTColumn] = value; }
            }
            public bool IspICMSSTNull() => this.IsNull(this.tableICMSSN900.pICMSSTColumn);
            public void SetpICMSSTNull() => this[this.tableICMSSN900.pICMSSTColumn] = Convert.DBNull;
            public string vICMSST {
                get { try { return (string)this[this.tableICMSSN900.vICMSSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vICMSST' in table 'ICMSSN900' is DBNull.", e); } }
                set { this[this.tableICMSSN900.vICMSSTColumn] = value; }
            }
            public bool IsvICMSSTNull() => this.IsNull(this.tableICMSSN900.vICMSSTColumn);
            public void SetvICMSSTNull() => this[this.tableICMSSN900.vICMSSTColumn] = Convert.DBNull;
            public string pCredSN {
                get { try { return (string)this[this.tableICMSSN900.pCredSNColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pCredSN' in table 'ICMSSN900' is DBNull.", e); } }
                set { this[this.tableICMSSN900.pCredSNColumn] = value; }
            }
            public bool IspCredSNNull() => this.IsNull(this.tableICMSSN900.pCredSNColumn);
            public void SetpCredSNNull() => this[this.tableICMSSN900.pCredSNColumn] = Convert.DBNull;
            public string vCredICMSSN {
                get { try { return (string)this[this.tableICMSSN900.vCredICMSSNColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vCredICMSSN' in table 'ICMSSN900' is DBNull.", e); } }
                set { this[this.tableICMSSN900.vCredICMSSNColumn] = value; }
            }
            public bool IsvCredICMSSNNull() => this.IsNull(this.tableICMSSN900.vCredICMSSNColumn);
            public void SetvCredICMSSNNull() => this[this.tableICMSSN900.vCredICMSSNColumn] = Convert.DBNull;
            public int ICMS_Id {
                get { try { return (int)this[this.tableICMSSN900.ICMS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'ICMS_Id' in table 'ICMSSN900' is DBNull.", e); } }
                set { this[this.tableICMSSN900.ICMS_IdColumn] = value; }
            }
            public bool IsICMS_IdNull() => this.IsNull(this.tableICMSSN900.ICMS_IdColumn);
            public void SetICMS_IdNull() => this[this.tableICMSSN900.ICMS_IdColumn] = Convert.DBNull;
            public ICMSRow ICMSRow {
                get => (ICMSRow)this.GetParentRow(this.Table.ParentRelations["ICMS_ICMSSN900"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["ICMS_ICMSSN900"]);
            }
        }

        public partial class IPIDataTable : TypedTableBase<IPIRow> {
            private DataColumn columnclEnq;
            private DataColumn columnCNPJProd;
            private DataColumn columncSelo;
            private DataColumn columncEnq;
            private DataColumn columnqSelo;
            private DataColumn columnIPI_Id;
            private DataColumn columnimposto_Id;
            public IPIDataTable() { this.TableName = "IPI"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal IPIDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn clEnqColumn => this.columnclEnq;
            public DataColumn CNPJProdColumn => this.columnCNPJProd;
            public DataColumn cSeloColumn => this.columncSelo;
            public DataColumn cEnqColumn => this.columncEnq;
            public DataColumn qSeloColumn => this.columnqSelo;
            public DataColumn IPI_IdColumn => this.columnIPI_Id;
            public DataColumn imposto_IdColumn => this.columnimposto_Id;
            public int Count => this.Rows.Count;
            public IPIRow this[int index] => (IPIRow)this.Rows[index];
            public IPIRow NewIPIRow() => (IPIRow)this.NewRow();
            public void AddIPIRow(IPIRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new IPIDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new IPIRow(builder);
            protected override Type GetRowType() => typeof(IPIRow);
            internal void InitVars() {
                this.columnclEnq = base.Columns["clEnq"];
                this.columnCNPJProd = base.Columns["CNPJProd"];
                this.columncSelo = base.Columns["cSelo"];
                this.columncEnq = base.Columns["cEnq"];
                this.columnqSelo = base.Columns["qSelo"];
                this.columnIPI_Id = base.Columns["IPI_Id"];
                this.columnimposto_Id = base.Columns["imposto_Id"];
            }
            private void InitClass() {
                this.columnclEnq = new DataColumn("clEnq", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnclEnq);
                this.columnCNPJProd = new DataColumn("CNPJProd", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCNPJProd);
                this.columncSelo = new DataColumn("cSelo", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columncSelo);
                this.columncEnq = new DataColumn("cEnq", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columncEnq);
                this.columnqSelo = new DataColumn("qSelo", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnqSelo);
                this.columnIPI_Id = new DataColumn("IPI_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnIPI_Id);
                this.columnIPI_Id.AutoIncrement = true; this.columnIPI_Id.AllowDBNull = false; this.columnIPI_Id.Unique = true;
                this.columnimposto_Id = new DataColumn("imposto_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnimposto_Id);
            }
        }

        public partial class IPIRow : DataRow {
            private IPIDataTable tableIPI;
            internal IPIRow(DataRowBuilder rb) : base(rb) { this.tableIPI = (IPIDataTable)this.Table; }
            public string clEnq {
                get { try { return (string)this[this.tableIPI.clEnqColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'clEnq' in table 'IPI' is DBNull.", e); } }
                set { this[this.tableIPI.clEnqColumn] = value; }
            }
            public bool IsclEnqNull() => this.IsNull(this.tableIPI.clEnqColumn);
            public void SetclEnqNull() => this[this.tableIPI.clEnqColumn] = Convert.DBNull;
            public string CNPJProd {
                get { try { return (string)this[this.tableIPI.CNPJProdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CNPJProd' in table 'IPI' is DBNull.", e); } }
                set { this[this.tableIPI.CNPJProdColumn] = value; }
            }
            public bool IsCNPJProdNull() => this.IsNull(this.tableIPI.CNPJProdColumn);
            public void SetCNPJProdNull() => this[this.tableIPI.CNPJProdColumn] = Convert.DBNull;
            public string cSelo {
                get { try { return (string)this[this.tableIPI.cSeloColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cSelo' in table 'IPI' is DBNull.", e); } }
                set { this[this.tableIPI.cSeloColumn] = value; }
            }
            public bool IscSeloNull() => this.IsNull(this.tableIPI.cSeloColumn);
            public void SetcSeloNull() => this[this.tableIPI.cSeloColumn] = Convert.DBNull;
            public string cEnq {
                get { try { return (string)this[this.tableIPI.cEnqColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cEnq' in table 'IPI' is DBNull.", e); } }
                set { this[this.tableIPI.cEnqColumn] = value; }
            }
            public bool IscEnqNull() => this.IsNull(this.tableIPI.cEnqColumn);
            public void SetcEnqNull() => this[this.tableIPI.cEnqColumn] = Convert.DBNull;
            public string qSelo {
                get { try { return (string)this[this.tableIPI.qSeloColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'qSelo' in table 'IPI' is DBNull.", e); } }
                set { this[this.tableIPI.qSeloColumn] = value; }
            }
            public bool IsqSeloNull() => this.IsNull(this.tableIPI.qSeloColumn);
            public void SetqSeloNull() => this[this.tableIPI.qSeloColumn] = Convert.DBNull;
            public int IPI_Id {
                get { try { return (int)this[this.tableIPI.IPI_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'IPI_Id' in table 'IPI' is DBNull.", e); } }
                set { this[this.tableIPI.IPI_IdColumn] = value; }
            }
            public bool IsIPI_IdNull() => this.IsNull(this.tableIPI.IPI_IdColumn);
            public void SetIPI_IdNull() => this[this.tableIPI.IPI_IdColumn] = Convert.DBNull;
            public int imposto_Id {
                get { try { return (int)this[this.tableIPI.imposto_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'imposto_Id' in table 'IPI' is DBNull.", e); } }
                set { this[this.tableIPI.imposto_IdColumn] = value; }
            }
            public bool Isimposto_IdNull() => this.IsNull(this.tableIPI.imposto_IdColumn);
            public void Setimposto_IdNull() => this[this.tableIPI.imposto_IdColumn] = Convert.DBNull;
            public impostoRow impostoRow {
                get => (impostoRow)this.GetParentRow(this.Table.ParentRelations["imposto_IPI"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["imposto_IPI"]);
            }
            public IPITribRow[] GetIPITribRows() => this.Table.ChildRelations["IPI_IPITrib"] == null ? new IPITribRow[0] : (IPITribRow[])base.GetChildRows(this.Table.ChildRelations["IPI_IPITrib"]);
            public IPINTRow[] GetIPINTRows() => this.Table.ChildRelations["IPI_IPINT"] == null ? new IPINTRow[0] : (IPINTRow[])base.GetChildRows(this.Table.ChildRelations["IPI_IPINT"]);
        }

        public partial class IPITribDataTable : TypedTableBase<IPITribRow> {
            private DataColumn columnCST;
            private DataColumn columnvBC;
            private DataColumn columnpIPI;
            private DataColumn columnvIPI;
            private DataColumn columnqUnid;
            private DataColumn columnvUnid;
            private DataColumn columnIPI_Id;
            public IPITribDataTable() { this.TableName = "IPITrib"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal IPITribDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CSTColumn => this.columnCST;
            public DataColumn vBCColumn => this.columnvBC;
            public DataColumn pIPIColumn => this.columnpIPI;
            public DataColumn vIPIColumn => this.columnvIPI;
            public DataColumn qUnidColumn => this.columnqUnid;
            public DataColumn vUnidColumn => this.columnvUnid;
            public DataColumn IPI_IdColumn => this.columnIPI_Id;
            public int Count => this.Rows.Count;
            public IPITribRow this[int index] => (IPITribRow)this.Rows[index];
            public IPITribRow NewIPITribRow() => (IPITribRow)this.NewRow();
            public void AddIPITribRow(IPITribRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new IPITribDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new IPITribRow(builder);
            protected override Type GetRowType() => typeof(IPITribRow);
            internal void InitVars() {
                this.columnCST = base.Columns["CST"];
                this.columnvBC = base.Columns["vBC"];
                this.columnpIPI = base.Columns["pIPI"];
                this.columnvIPI = base.Columns["vIPI"];
                this.columnqUnid = base.Columns["qUnid"];
                this.columnvUnid = base.Columns["vUnid"];
                this.columnIPI_Id = base.Columns["IPI_Id"];
            }
            private void InitClass() {
                this.columnCST = new DataColumn("CST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCST);
                this.columnvBC = new DataColumn("vBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBC);
                this.columnpIPI = new DataColumn("pIPI", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpIPI);
                this.columnvIPI = new DataColumn("vIPI", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvIPI);
                this.columnqUnid = new DataColumn("qUnid", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnqUnid);
                this.columnvUnid = new DataColumn("vUnid", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvUnid);
                this.columnIPI_Id = new DataColumn("IPI_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnIPI_Id);
            }
        }

        public partial class IPITribRow : DataRow {
            private IPITribDataTable tableIPITrib;
            internal IPITribRow(DataRowBuilder rb) : base(rb) { this.tableIPITrib = (IPITribDataTable)this.Table; }
            public string CST {
                get { try { return (string)this[this.tableIPITrib.CSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CST' in table 'IPITrib' is DBNull.", e); } }
                set { this[this.tableIPITrib.CSTColumn] = value; }
            }
            public bool IsCSTNull() => this.IsNull(this.tableIPITrib.CSTColumn);
            public void SetCSTNull() => this[this.tableIPITrib.CSTColumn] = Convert.DBNull;
            public string vBC {
                get { try { return (string)this[this.tableIPITrib.vBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBC' in table 'IPITrib' is DBNull.", e); } }
                set { this[this.tableIPITrib.vBCColumn] = value; }
            }
            public bool IsvBCNull() => this.IsNull(this.tableIPITrib.vBCColumn);
            public void SetvBCNull() => this[this.tableIPITrib.vBCColumn] = Convert.DBNull;
            public string pIPI {
                get { try { return (string)this[this.tableIPITrib.pIPIColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pIPI' in table 'IPITrib' is DBNull.", e); } }
                set { this[this.tableIPITrib.pIPIColumn] = value; }
            }
            public bool IspIPINull() => this.IsNull(this.tableIPITrib.pIPIColumn);
            public void SetpIPINull() => this[this.tableIPITrib.pIPIColumn] = Convert.DBNull;
            public string vIPI {
                get { try { return (string)this[this.tableIPITrib.vIPIColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vIPI' in table 'IPITrib' is DBNull.", e); } }
                set { this[this.tableIPITrib.vIPIColumn] = value; }
            }
            public bool IsvIPINull() => this.IsNull(this.tableIPITrib.vIPIColumn);
            public void SetvIPINull() => this[this.tableIPITrib.vIPIColumn] = Convert.DBNull;
            public string qUnid {
                get { try { return (string)this[this.tableIPITrib.qUnidColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'qUnid' in table 'IPITrib' is DBNull.", e); } }
                set { this[this.tableIPITrib.qUnidColumn] = value; }
            }
            public bool IsqUnidNull() => this.IsNull(this.tableIPITrib.qUnidColumn);
            public void SetqUnidNull() => this[this.tableIPITrib.qUnidColumn] = Convert.DBNull;
            public string vUnid {
                get { try { return (string)this[this.tableIPITrib.vUnidColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vUnid' in table 'IPITrib' is DBNull.", e); } }
                set { this[this.tableIPITrib.vUnidColumn] = value; }
            }
            public bool IsvUnidNull() => this.IsNull(this.tableIPITrib.vUnidColumn);
            public void SetvUnidNull() => this[this.tableIPITrib.vUnidColumn] = Convert.DBNull;
            public int IPI_Id {
                get { try { return (int)this[this.tableIPITrib.IPI_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'IPI_Id' in table 'IPITrib' is DBNull.", e); } }
                set { this[this.tableIPITrib.IPI_IdColumn] = value; }
            }
            public bool IsIPI_IdNull() => this.IsNull(this.tableIPITrib.IPI_IdColumn);
            public void SetIPI_IdNull() => this[this.tableIPITrib.IPI_IdColumn] = Convert.DBNull;
            public IPIRow IPIRow {
                get => (IPIRow)this.GetParentRow(this.Table.ParentRelations["IPI_IPITrib"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["IPI_IPITrib"]);
            }
        }

        public partial class IPINTDataTable : TypedTableBase<IPINTRow> {
            private DataColumn columnCST;
            private DataColumn columnIPI_Id;
            public IPINTDataTable() { this.TableName = "IPINT"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal IPINTDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CSTColumn => this.columnCST;
            public DataColumn IPI_IdColumn => this.columnIPI_Id;
            public int Count => this.Rows.Count;
            public IPINTRow this[int index] => (IPINTRow)this.Rows[index];
            public IPINTRow NewIPINTRow() => (IPINTRow)this.NewRow();
            public void AddIPINTRow(IPINTRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new IPINTDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new IPINTRow(builder);
            protected override Type GetRowType() => typeof(IPINTRow);
            internal void InitVars() {
                this.columnCST = base.Columns["CST"];
                this.columnIPI_Id = base.Columns["IPI_Id"];
            }
            private void InitClass() {
                this.columnCST = new DataColumn("CST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCST);
                this.columnIPI_Id = new DataColumn("IPI_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnIPI_Id);
            }
        }

        public partial class IPINTRow : DataRow {
            private IPINTDataTable tableIPINT;
            internal IPINTRow(DataRowBuilder rb) : base(rb) { this.tableIPINT = (IPINTDataTable)this.Table; }
            public string CST {
                get { try { return (string)this[this.tableIPINT.CSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CST' in table 'IPINT' is DBNull.", e); } }
                set { this[this.tableIPINT.CSTColumn] = value; }
            }
            public bool IsCSTNull() => this.IsNull(this.tableIPINT.CSTColumn);
            public void SetCSTNull() => this[this.tableIPINT.CSTColumn] = Convert.DBNull;
            public int IPI_Id {
                get { try { return (int)this[this.tableIPINT.IPI_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'IPI_Id' in table 'IPINT' is DBNull.", e); } }
                set { this[this.tableIPINT.IPI_IdColumn] = value; }
            }
            public bool IsIPI_IdNull() => this.IsNull(this.tableIPINT.IPI_IdColumn);
            public void SetIPI_IdNull() => this[this.tableIPINT.IPI_IdColumn] = Convert.DBNull;
            public IPIRow IPIRow {
                get => (IPIRow)this.GetParentRow(this.Table.ParentRelations["IPI_IPINT"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["IPI_IPINT"]);
            }
        }

        public partial class IIDataTable : TypedTableBase<IIRow> {
            private DataColumn columnvBC;
            private DataColumn columnvDespAdu;
            private DataColumn columnvIOF;
            private DataColumn columnvII;
            private DataColumn columnimposto_Id;
            public IIDataTable() { this.TableName = "II"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal IIDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn vBCColumn => this.columnvBC;
            public DataColumn vDespAduColumn => this.columnvDespAdu;
            public DataColumn vIOFColumn => this.columnvIOF;
            public DataColumn vIIColumn => this.columnvII;
            public DataColumn imposto_IdColumn => this.columnimposto_Id;
            public int Count => this.Rows.Count;
            public IIRow this[int index] => (IIRow)this.Rows[index];
            public IIRow NewIIRow() => (IIRow)this.NewRow();
            public void AddIIRow(IIRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new IIDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new IIRow(builder);
            protected override Type GetRowType() => typeof(IIRow);
            internal void InitVars() {
                this.columnvBC = base.Columns["vBC"];
                this.columnvDespAdu = base.Columns["vDespAdu"];
                this.columnvIOF = base.Columns["vIOF"];
                this.columnvII = base.Columns["vII"];
                this.columnimposto_Id = base.Columns["imposto_Id"];
            }
            private void InitClass() {
                this.columnvBC = new DataColumn("vBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBC);
                this.columnvDespAdu = new DataColumn("vDespAdu", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvDespAdu);
                this.columnvIOF = new DataColumn("vIOF", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvIOF);
                this.columnvII = new DataColumn("vII", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvII);
                this.columnimposto_Id = new DataColumn("imposto_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnimposto_Id);
            }
        }

        public partial class IIRow : DataRow {
            private IIDataTable tableII;
            internal IIRow(DataRowBuilder rb) : base(rb) { this.tableII = (IIDataTable)this.Table; }
            public string vBC {
                get { try { return (string)this[this.tableII.vBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBC' in table 'II' is DBNull.", e); } }
                set { this[this.tableII.vBCColumn] = value; }
            }
            public bool IsvBCNull() => this.IsNull(this.tableII.vBCColumn);
            public void SetvBCNull() => this[this.tableII.vBCColumn] = Convert.DBNull;
            public string vDespAdu {
                get { try { return (string)this[this.tableII.vDespAduColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vDespAdu' in table 'II' is DBNull.", e); } }
                set { this[this.tableII.vDespAduColumn] = value; }
            }
            public bool IsvDespAduNull() => this.IsNull(this.tableII.vDespAduColumn);
            public void SetvDespAduNull() => this[this.tableII.vDespAduColumn] = Convert.DBNull;
            public string vIOF {
                get { try { return (string)this[this.tableII.vIOFColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vIOF' in table 'II' is DBNull.", e); } }
                set { this[this.tableII.vIOFColumn] = value; }
            }
            public bool IsvIOFNull() => this.IsNull(this.tableII.vIOFColumn);
            public void SetvIOFNull() => this[this.tableII.vIOFColumn] = Convert.DBNull;
            public string vII {
                get { try { return (string)this[this.tableII.vIIColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vII' in table 'II' is DBNull.", e); } }
                set { this[this.tableII.vIIColumn] = value; }
            }
            public bool IsvIINull() => this.IsNull(this.tableII.vIIColumn);
            public void SetvIINull() => this[this.tableII.vIIColumn] = Convert.DBNull;
            public int imposto_Id {
                get { try { return (int)this[this.tableII.imposto_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'imposto_Id' in table 'II' is DBNull.", e); } }
                set { this[this.tableII.imposto_IdColumn] = value; }
            }
            public bool Isimposto_IdNull() => this.IsNull(this.tableII.imposto_IdColumn);
            public void Setimposto_IdNull() => this[this.tableII.imposto_IdColumn] = Convert.DBNull;
            public impostoRow impostoRow {
                get => (impostoRow)this.GetParentRow(this.Table.ParentRelations["imposto_II"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["imposto_II"]);
            }
        }

        public partial class ISSQNDataTable : TypedTableBase<ISSQNRow> {
            private DataColumn columnvBC;
            private DataColumn columnvAliq;
            private DataColumn columnvISSQN;
            private DataColumn columncMunFG;
            private DataColumn columncListServ;
            private DataColumn columncSitTrib;
            private DataColumn columnimposto_Id;
            public ISSQNDataTable() { this.TableName = "ISSQN"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ISSQNDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn vBCColumn => this.columnvBC;
            public DataColumn vAliqColumn => this.columnvAliq;
            public DataColumn vISSQNColumn => this.columnvISSQN;
            public DataColumn cMunFGColumn => this.columncMunFG;
            public DataColumn cListServColumn => this.columncListServ;
            public DataColumn cSitTribColumn => this.columncSitTrib;
            public DataColumn imposto_IdColumn => this.columnimposto_Id;
            public int Count => this.Rows.Count;
            public ISSQNRow this[int index] => (ISSQNRow)this.Rows[index];
            public ISSQNRow NewISSQNRow() => (ISSQNRow)this.NewRow();
            public void AddISSQNRow(ISSQNRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ISSQNDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ISSQNRow(builder);
            protected override Type GetRowType() => typeof(ISSQNRow);
            internal void InitVars() {
                this.columnvBC = base.Columns["vBC"];
                this.columnvAliq = base.Columns["vAliq"];
                this.columnvISSQN = base.Columns["vISSQN"];
                this.columncMunFG = base.Columns["cMunFG"];
                this.columncListServ = base.Columns["cListServ"];
                this.columncSitTrib = base.Columns["cSitTrib"];
                this.columnimposto_Id = base.Columns["imposto_Id"];
            }
            private void InitClass() {
                this.columnvBC = new DataColumn("vBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBC);
                this.columnvAliq = new DataColumn("vAliq", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvAliq);
                this.columnvISSQN = new DataColumn("vISSQN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvISSQN);
                this.columncMunFG = new DataColumn("cMunFG", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columncMunFG);
                this.columncListServ = new DataColumn("cListServ", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columncListServ);
                this.columncSitTrib = new DataColumn("cSitTrib", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columncSitTrib);
                this.columnimposto_Id = new DataColumn("imposto_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnimposto_Id);
            }
        }

        public partial class ISSQNRow : DataRow {
            private ISSQNDataTable tableISSQN;
            internal ISSQNRow(DataRowBuilder rb) : base(rb) { this.tableISSQN = (ISSQNDataTable)this.Table; }
            public string vBC {
                get { try { return (string)this[this.tableISSQN.vBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBC' in table 'ISSQN' is DBNull.", e); } }
                set { this[this.tableISSQN.vBCColumn] = value; }
            }
            public bool IsvBCNull() => this.IsNull(this.tableISSQN.vBCColumn);
            public void SetvBCNull() => this[this.tableISSQN.vBCColumn] = Convert.DBNull;
            public string vAliq {
                get { try { return (string)this[this.tableISSQN.vAliqColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vAliq' in table 'ISSQN' is DBNull.", e); } }
                set { this[this.tableISSQN.vAliqColumn] = value; }
            }
            public bool IsvAliqNull() => this.IsNull(this.tableISSQN.vAliqColumn);
            public void SetvAliqNull() => this[this.tableISSQN.vAliqColumn] = Convert.DBNull;
            public string vISSQN {
                get { try { return (string)this[this.tableISSQN.vISSQNColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vISSQN' in table 'ISSQN' is DBNull.", e); } }
                set { this[this.tableISSQN.vISSQNColumn] = value; }
            }
            public bool IsvISSQNNull() => this.IsNull(this.tableISSQN.vISSQNColumn);
            public void SetvISSQNNull() => this[this.tableISSQN.vISSQNColumn] = Convert.DBNull;
            public string cMunFG {
                get { try { return (string)this[this.tableISSQN.cMunFGColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cMunFG' in table 'ISSQN' is DBNull.", e); } }
                set { this[this.tableISSQN.cMunFGColumn] = value; }
            }
            public bool IscMunFGNull() => this.IsNull(this.tableISSQN.cMunFGColumn);
            public void SetcMunFGNull() => this[this.tableISSQN.cMunFGColumn] = Convert.DBNull;
            public string cListServ {
                get { try { return (string)this[this.tableISSQN.cListServColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cListServ' in table 'ISSQN' is DBNull.", e); } }
                set { this[this.tableISSQN.cListServColumn] = value; }
            }
            public bool IscListServNull() => this.IsNull(this.tableISSQN.cListServColumn);
            public void SetcListServNull() => this[this.tableISSQN.cListServColumn] = Convert.DBNull;
            public string cSitTrib {
                get { try { return (string)this[this.tableISSQN.cSitTribColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cSitTrib' in table 'ISSQN' is DBNull.", e); } }
                set { this[this.tableISSQN.cSitTribColumn] = value; }
            }
            public bool IscSitTribNull() => this.IsNull(this.tableISSQN.cSitTribColumn);
            public void SetcSitTribNull() => this[this.tableISSQN.cSitTribColumn] = Convert.DBNull;
            public int imposto_Id {
                get { try { return (int)this[this.tableISSQN.imposto_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'imposto_Id' in table 'ISSQN' is DBNull.", e); } }
                set { this[this.tableISSQN.imposto_IdColumn] = value; }
            }
            public bool Isimposto_IdNull() => this.IsNull(this.tableISSQN.imposto_IdColumn);
            public void Setimposto_IdNull() => this[this.tableISSQN.imposto_IdColumn] = Convert.DBNull;
            public impostoRow impostoRow {
                get => (impostoRow)this.GetParentRow(this.Table.ParentRelations["imposto_ISSQN"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["imposto_ISSQN"]);
            }
        }

        public partial class PISDataTable : TypedTableBase<PISRow> {
            private DataColumn columnPIS_Id;
            private DataColumn columnimposto_Id;
            public PISDataTable() { this.TableName = "PIS"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal PISDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn PIS_IdColumn => this.columnPIS_Id;
            public DataColumn imposto_IdColumn => this.columnimposto_Id;
            public int Count => this.Rows.Count;
            public PISRow this[int index] => (PISRow)this.Rows[index];
            public PISRow NewPISRow() => (PISRow)this.NewRow();
            public void AddPISRow(PISRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new PISDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new PISRow(builder);
            protected override Type GetRowType() => typeof(PISRow);
            internal void InitVars() {
                this.columnPIS_Id = base.Columns["PIS_Id"];
                this.columnimposto_Id = base.Columns["imposto_Id"];
            }
            private void InitClass() {
                this.columnPIS_Id = new DataColumn("PIS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnPIS_Id);
                this.columnPIS_Id.AutoIncrement = true; this.columnPIS_Id.AllowDBNull = false; this.columnPIS_Id.Unique = true;
                this.columnimposto_Id = new DataColumn("imposto_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnimposto_Id);
            }
        }

        public partial class PISRow : DataRow {
            private PISDataTable tablePIS;
            internal PISRow(DataRowBuilder rb) : base(rb) { this.tablePIS = (PISDataTable)this.Table; }
            public int PIS_Id {
                get { try { return (int)this[this.tablePIS.PIS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'PIS_Id' in table 'PIS' is DBNull.", e); } }
                set { this[this.tablePIS.PIS_IdColumn] = value; }
            }
            public bool IsPIS_IdNull() => this.IsNull(this.tablePIS.PIS_IdColumn);
            public void SetPIS_IdNull() => this[this.tablePIS.PIS_IdColumn] = Convert.DBNull;
            public int imposto_Id {
                get { try { return (int)this[this.tablePIS.imposto_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'imposto_Id' in table 'PIS' is DBNull.", e); } }
                set { this[this.tablePIS.imposto_IdColumn] = value; }
            }
            public bool Isimposto_IdNull() => this.IsNull(this.tablePIS.imposto_IdColumn);
            public void Setimposto_IdNull() => this[this.tablePIS.imposto_IdColumn] = Convert.DBNull;
            public impostoRow impostoRow {
                get => (impostoRow)this.GetParentRow(this.Table.ParentRelations["imposto_PIS"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["imposto_PIS"]);
            }
            public PISAliqRow[] GetPISAliqRows() => this.Table.ChildRelations["PIS_PISAliq"] == null ? new PISAliqRow[0] : (PISAliqRow[])base.GetChildRows(this.Table.ChildRelations["PIS_PISAliq"]);
            public PISQtdeRow[] GetPISQtdeRows() => this.Table.ChildRelations["PIS_PISQtde"] == null ? new PISQtdeRow[0] : (PISQtdeRow[])base.GetChildRows(this.Table.ChildRelations["PIS_PISQtde"]);
            public PISNTRow[] GetPISNTRows() => this.Table.ChildRelations["PIS_PISNT"] == null ? new PISNTRow[0] : (PISNTRow[])base.GetChildRows(this.Table.ChildRelations["PIS_PISNT"]);
            public PISOutrRow[] GetPISOutrRows() => this.Table.ChildRelations["PIS_PISOutr"] == null ? new PISOutrRow[0] : (PISOutrRow[])base.GetChildRows(this.Table.ChildRelations["PIS_PISOutr"]);
        }

        public partial class PISAliqDataTable : TypedTableBase<PISAliqRow> {
            private DataColumn columnCST;
            private DataColumn columnvBC;
            private DataColumn columnpPIS;
            private DataColumn columnvPIS;
            private DataColumn columnPIS_Id;
            public PISAliqDataTable() { this.TableName = "PISAliq"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal PISAliqDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CSTColumn => this.columnCST;
            public DataColumn vBCColumn => this.columnvBC;
            public DataColumn pPISColumn => this.columnpPIS;
            public DataColumn vPISColumn => this.columnvPIS;
            public DataColumn PIS_IdColumn => this.columnPIS_Id;
            public int Count => this.Rows.Count;
            public PISAliqRow this[int index] => (PISAliqRow)this.Rows[index];
            public PISAliqRow NewPISAliqRow() => (PISAliqRow)this.NewRow();
            public void AddPISAliqRow(PISAliqRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new PISAliqDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new PISAliqRow(builder);
            protected override Type GetRowType() => typeof(PISAliqRow);
            internal void InitVars() {
                this.columnCST = base.Columns["CST"];
                this.columnvBC = base.Columns["vBC"];
                this.columnpPIS = base.Columns["pPIS"];
                this.columnvPIS = base.Columns["vPIS"];
                this.columnPIS_Id = base.Columns["PIS_Id"];
            }
            private void InitClass() {
                this.columnCST = new DataColumn("CST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCST);
                this.columnvBC = new DataColumn("vBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBC);
                this.columnpPIS = new DataColumn("pPIS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpPIS);
                this.columnvPIS = new DataColumn("vPIS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvPIS);
                this.columnPIS_Id = new DataColumn("PIS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnPIS_Id);
            }
        }

        public partial class PISAliqRow : DataRow {
            private PISAliqDataTable tablePISAliq;
            internal PISAliqRow(DataRowBuilder rb) : base(rb) { this.tablePISAliq = (PISAliqDataTable)this.Table; }
            public string CST {
                get { try { return (string)this[this.tablePISAliq.CSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CST' in table 'PISAliq' is DBNull.", e); } }
                set { this[this.tablePISAliq.CSTColumn] = value; }
            }
            public bool IsCSTNull() => this.IsNull(this.tablePISAliq.CSTColumn);
            public void SetCSTNull() => this[this.tablePISAliq.CSTColumn] = Convert.DBNull;
            public string vBC {
                get { try { return (string)this[this.tablePISAliq.vBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBC' in table 'PISAliq' is DBNull.", e); } }
                set { this[this.tablePISAliq.vBCColumn] = value; }
            }
            public bool IsvBCNull() => this.IsNull(this.tablePISAliq.vBCColumn);
            public void SetvBCNull() => this[this.tablePISAliq.vBCColumn] = Convert.DBNull;
            public string pPIS {
                get { try { return (string)this[this.tablePISAliq.pPISColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pPIS' in table 'PISAliq' is DBNull.", e); } }
                set { this[this.tablePISAliq.pPISColumn] = value; }
            }
            public bool IspPISNull() => this.IsNull(this.tablePISAliq.pPISColumn);
            public void SetpPISNull() => this[this.tablePISAliq.pPISColumn] = Convert.DBNull;
            public string vPIS {
                get { try { return (string)this[this.tablePISAliq.vPISColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vPIS' in table 'PISAliq' is DBNull.", e); } }
                set { this[this.tablePISAliq.vPISColumn] = value; }
            }
            public bool IsvPISNull() => this.IsNull(this.tablePISAliq.vPISColumn);
            public void SetvPISNull() => this[this.tablePISAliq.vPISColumn] = Convert.DBNull;
            public int PIS_Id {
                get { try { return (int)this[this.tablePISAliq.PIS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'PIS_Id' in table 'PISAliq' is DBNull.", e); } }
                set { this[this.tablePISAliq.PIS_IdColumn] = value; }
            }
            public bool IsPIS_IdNull() => this.IsNull(this.tablePISAliq.PIS_IdColumn);
            public void SetPIS_IdNull() => this[this.tablePISAliq.PIS_IdColumn] = Convert.DBNull;
            public PISRow PISRow {
                get => (PISRow)this.GetParentRow(this.Table.ParentRelations["PIS_PISAliq"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["PIS_PISAliq"]);
            }
        }

        public partial class PISQtdeDataTable : TypedTableBase<PISQtdeRow> {
            private DataColumn columnCST;
            private DataColumn columnqBCProd;
            private DataColumn columnvAliqProd;
            private DataColumn columnvPIS;
            private DataColumn columnPIS_Id;
            public PISQtdeDataTable() { this.TableName = "PISQtde"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal PISQtdeDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CSTColumn => this.columnCST;
            public DataColumn qBCProdColumn => this.columnqBCProd;
            public DataColumn vAliqProdColumn => this.columnvAliqProd;
            public DataColumn vPISColumn => this.columnvPIS;
            public DataColumn PIS_IdColumn => this.columnPIS_Id;
            public int Count => this.Rows.Count;
            public PISQtdeRow this[int index] => (PISQtdeRow)this.Rows[index];
            public PISQtdeRow NewPISQtdeRow() => (PISQtdeRow)this.NewRow();
            public void AddPISQtdeRow(PISQtdeRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new PISQtdeDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new PISQtdeRow(builder);
            protected override Type GetRowType() => typeof(PISQtdeRow);
            internal void InitVars() {
                this.columnCST = base.Columns["CST"];
                this.columnqBCProd = base.Columns["qBCProd"];
                this.columnvAliqProd = base.Columns["vAliqProd"];
                this.columnvPIS = base.Columns["vPIS"];
                this.columnPIS_Id = base.Columns["PIS_Id"];
            }
            private void InitClass() {
                this.columnCST = new DataColumn("CST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCST);
                this.columnqBCProd = new DataColumn("qBCProd", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnqBCProd);
                this.columnvAliqProd = new DataColumn("vAliqProd", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvAliqProd);
                this.columnvPIS = new DataColumn("vPIS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvPIS);
                this.columnPIS_Id = new DataColumn("PIS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnPIS_Id);
            }
        }

        public partial class PISQtdeRow : DataRow {
            private PISQtdeDataTable tablePISQtde;
            internal PISQtdeRow(DataRowBuilder rb) : base(rb) { this.tablePISQtde = (PISQtdeDataTable)this.Table; }
            public string CST {
                get { try { return (string)this[this.tablePISQtde.CSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CST' in table 'PISQtde' is DBNull.", e); } }
                set { this[this.tablePISQtde.CSTColumn] = value; }
            }
            public bool IsCSTNull() => this.IsNull(this.tablePISQtde.CSTColumn);
            public void SetCSTNull() => this[this.tablePISQtde.CSTColumn] = Convert.DBNull;
            public string qBCProd {
                get { try { return (string)this[this.tablePISQtde.qBCProdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'qBCProd' in table 'PISQtde' is DBNull.", e); } }
                set { this[this.tablePISQtde.qBCProdColumn] = value; }
            }
            public bool IsqBCProdNull() => this.IsNull(this.tablePISQtde.qBCProdColumn);
            public void SetqBCProdNull() => this[this.tablePISQtde.qBCProdColumn] = Convert.DBNull;
            public string vAliqProd {
                get { try { return (string)this[this.tablePISQtde.vAliqProdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vAliqProd' in table 'PISQtde' is DBNull.", e); } }
                set { this[this.tablePISQtde.vAliqProdColumn] = value; }
            }
            public bool IsvAliqProdNull() => this.IsNull(this.tablePISQtde.vAliqProdColumn);
            public void SetvAliqProdNull() => this[this.tablePISQtde.vAliqProdColumn] = Convert.DBNull;
            public string vPIS {
                get { try { return (string)this[this.tablePISQtde.vPISColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vPIS' in table 'PISQtde' is DBNull.", e); } }
                set { this[this.tablePISQtde.vPISColumn] = value; }
            }
            public bool IsvPISNull() => this.IsNull(this.tablePISQtde.vPISColumn);
            public void SetvPISNull() => this[this.tablePISQtde.vPISColumn] = Convert.DBNull;
            public int PIS_Id {
                get { try { return (int)this[this.tablePISQtde.PIS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'PIS_Id' in table 'PISQtde' is DBNull.", e); } }
                set { this[this.tablePISQtde.PIS_IdColumn] = value; }
            }
            public bool IsPIS_IdNull() => this.IsNull(this.tablePISQtde.PIS_IdColumn);
            public void SetPIS_IdNull() => this[this.tablePISQtde.PIS_IdColumn] = Convert.DBNull;
            public PISRow PISRow {
                get => (PISRow)this.GetParentRow(this.Table.ParentRelations["PIS_PISQtde"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["PIS_PISQtde"]);
            }
        }

        public partial class PISNTDataTable : TypedTableBase<PISNTRow> {
            private DataColumn columnCST;
            private DataColumn columnPIS_Id;
            public PISNTDataTable() { this.TableName = "PISNT"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal PISNTDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CSTColumn => this.columnCST;
            public DataColumn PIS_IdColumn => this.columnPIS_Id;
            public int Count => this.Rows.Count;
            public PISNTRow this[int index] => (PISNTRow)this.Rows[index];
            public PISNTRow NewPISNTRow() => (PISNTRow)this.NewRow();
            public void AddPISNTRow(PISNTRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new PISNTDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new PISNTRow(builder);
            protected override Type GetRowType() => typeof(PISNTRow);
            internal void InitVars() {
                this.columnCST = base.Columns["CST"];
                this.columnPIS_Id = base.Columns["PIS_Id"];
            }
            private void InitClass() {
                this.columnCST = new DataColumn("CST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCST);
                this.columnPIS_Id = new DataColumn("PIS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnPIS_Id);
            }
        }

        public partial class PISNTRow : DataRow {
            private PISNTDataTable tablePISNT;
            internal PISNTRow(DataRowBuilder rb) : base(rb) { this.tablePISNT = (PISNTDataTable)this.Table; }
            public string CST {
                get { try { return (string)this[this.tablePISNT.CSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CST' in table 'PISNT' is DBNull.", e); } }
                set { this[this.tablePISNT.CSTColumn] = value; }
            }
            public bool IsCSTNull() => this.IsNull(this.tablePISNT.CSTColumn);
            public void SetCSTNull() => this[this.tablePISNT.CSTColumn] = Convert.DBNull;
            public int PIS_Id {
                get { try { return (int)this[this.tablePISNT.PIS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'PIS_Id' in table 'PISNT' is DBNull.", e); } }
                set { this[this.tablePISNT.PIS_IdColumn] = value; }
            }
            public bool IsPIS_IdNull() => this.IsNull(this.tablePISNT.PIS_IdColumn);
            public void SetPIS_IdNull() => this[this.tablePISNT.PIS_IdColumn] = Convert.DBNull;
            public PISRow PISRow {
                get => (PISRow)this.GetParentRow(this.Table.ParentRelations["PIS_PISNT"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["PIS_PISNT"]);
            }
        }

        public partial class PISOutrDataTable : TypedTableBase<PISOutrRow> {
            private DataColumn columnCST;
            private DataColumn columnqBCProd;
            private DataColumn columnvAliqProd;
            private DataColumn columnvPIS;
            private DataColumn columnPIS_Id;
            public PISOutrDataTable() { this.TableName = "PISOutr"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal PISOutrDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CSTColumn => this.columnCST;
            public DataColumn qBCProdColumn => this.columnqBCProd;
            public DataColumn vAliqProdColumn => this.columnvAliqProd;
            public DataColumn vPISColumn => this.columnvPIS;
            public DataColumn PIS_IdColumn => this.columnPIS_Id;
            public int Count => this.Rows.Count;
            public PISOutrRow this[int index] => (PISOutrRow)this.Rows[index];
            public PISOutrRow NewPISOutrRow() => (PISOutrRow)this.NewRow();
            public void AddPISOutrRow(PISOutrRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new PISOutrDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new PISOutrRow(builder);
            protected override Type GetRowType() => typeof(PISOutrRow);
            internal void InitVars() {
                this.columnCST = base.Columns["CST"];
                this.columnqBCProd = base.Columns["qBCProd"];
                this.columnvAliqProd = base.Columns["vAliqProd"];
                this.columnvPIS = base.Columns["vPIS"];
                this.columnPIS_Id = base.Columns["PIS_Id"];
            }
            private void InitClass() {
                this.columnCST = new DataColumn("CST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCST);
                this.columnqBCProd = new DataColumn("qBCProd", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnqBCProd);
                this.columnvAliqProd = new DataColumn("vAliqProd", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvAliqProd);
                this.columnvPIS = new DataColumn("vPIS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvPIS);
                this.columnPIS_Id = new DataColumn("PIS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnPIS_Id);
            }
        }

        public partial class PISOutrRow : DataRow {
            private PISOutrDataTable tablePISOutr;
            internal PISOutrRow(DataRowBuilder rb) : base(rb) { this.tablePISOutr = (PISOutrDataTable)this.Table; }
            public string CST {
                get { try { return (string)this[this.tablePISOutr.CSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CST' in table 'PISOutr' is DBNull.", e); } }
                set { this[this.tablePISOutr.CSTColumn] = value; }
            }
            public bool IsCSTNull() => this.IsNull(this.tablePISOutr.CSTColumn);
            public void SetCSTNull() => this[this.tablePISOutr.CSTColumn] = Convert.DBNull;
            public string qBCProd {
                get { try { return (string)this[this.tablePISOutr.qBCProdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'qBCProd' in table 'PISOutr' is DBNull.", e); } }
                set { this[this.tablePISOutr.qBCProdColumn] = value; }
            }
            public bool IsqBCProdNull() => this.IsNull(this.tablePISOutr.qBCProdColumn);
            public void SetqBCProdNull() => this[this.tablePISOutr.qBCProdColumn] = Convert.DBNull;
            public string vAliqProd {
                get { try { return (string)this[this.tablePISOutr.vAliqProdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vAliqProd' in table 'PISOutr' is DBNull.", e); } }
                set { this[this.tablePISOutr.vAliqProdColumn] = value; }
            }
            public bool IsvAliqProdNull() => this.IsNull(this.tablePISOutr.vAliqProdColumn);
            public void SetvAliqProdNull() => this[this.tablePISOutr.vAliqProdColumn] = Convert.DBNull;
            public string vPIS {
                get { try { return (string)this[this.tablePISOutr.vPISColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vPIS' in table 'PISOutr' is DBNull.", e); } }
                set { this[this.tablePISOutr.vPISColumn] = value; }
            }
            public bool IsvPISNull() => this.IsNull(this.tablePISOutr.vPISColumn);
            public void SetvPISNull() => this[this.tablePISOutr.vPISColumn] = Convert.DBNull;
            public int PIS_Id {
                get { try { return (int)this[this.tablePISOutr.PIS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'PIS_Id' in table 'PISOutr' is DBNull.", e); } }
                set { this[this.tablePISOutr.PIS_IdColumn] = value; }
            }
            public bool IsPIS_IdNull() => this.IsNull(this.tablePISOutr.PIS_IdColumn);
            public void SetPIS_IdNull() => this[this.tablePISOutr.PIS_IdColumn] = Convert.DBNull;
            public PISRow PISRow {
                get => (PISRow)this.GetParentRow(this.Table.ParentRelations["PIS_PISOutr"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["PIS_PISOutr"]);
            }
        }

        public partial class PISSTDataTable : TypedTableBase<PISSTRow> {
            private DataColumn columnimposto_Id;
            public PISSTDataTable() { this.TableName = "PISST"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal PISSTDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn imposto_IdColumn => this.columnimposto_Id;
            public int Count => this.Rows.Count;
            public PISSTRow this[int index] => (PISSTRow)this.Rows[index];
            public PISSTRow NewPISSTRow() => (PISSTRow)this.NewRow();
            public void AddPISSTRow(PISSTRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new PISSTDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new PISSTRow(builder);
            protected override Type GetRowType() => typeof(PISSTRow);
            internal void InitVars() {
                this.columnimposto_Id = base.Columns["imposto_Id"];
            }
            private void InitClass() {
                this.columnimposto_Id = new DataColumn("imposto_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnimposto_Id);
            }
        }

        public partial class PISSTRow : DataRow {
            private PISSTDataTable tablePISST;
            internal PISSTRow(DataRowBuilder rb) : base(rb) { this.tablePISST = (PISSTDataTable)this.Table; }
            public int imposto_Id {
                get { try { return (int)this[this.tablePISST.imposto_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'imposto_Id' in table 'PISST' is DBNull.", e); } }
                set { this[this.tablePISST.imposto_IdColumn] = value; }
            }
            public bool Isimposto_IdNull() => this.IsNull(this.tablePISST.imposto_IdColumn);
            public void Setimposto_IdNull() => this[this.tablePISST.imposto_IdColumn] = Convert.DBNull;
            public impostoRow impostoRow {
                get => (impostoRow)this.GetParentRow(this.Table.ParentRelations["imposto_PISST"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["imposto_PISST"]);
            }
        }

        public partial class COFINSDataTable : TypedTableBase<COFINSRow> {
            private DataColumn columnCOFINS_Id;
            private DataColumn columnimposto_Id;
            public COFINSDataTable() { this.TableName = "COFINS"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal COFINSDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn COFINS_IdColumn => this.columnCOFINS_Id;
            public DataColumn imposto_IdColumn => this.columnimposto_Id;
            public int Count => this.Rows.Count;
            public COFINSRow this[int index] => (COFINSRow)this.Rows[index];
            public COFINSRow NewCOFINSRow() => (COFINSRow)this.NewRow();
            public void AddCOFINSRow(COFINSRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new COFINSDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new COFINSRow(builder);
            protected override Type GetRowType() => typeof(COFINSRow);
            internal void InitVars() {
                this.columnCOFINS_Id = base.Columns["COFINS_Id"];
                this.columnimposto_Id = base.Columns["imposto_Id"];
            }
            private void InitClass() {
                this.columnCOFINS_Id = new DataColumn("COFINS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnCOFINS_Id);
                this.columnCOFINS_Id.AutoIncrement = true; this.columnCOFINS_Id.AllowDBNull = false; this.columnCOFINS_Id.Unique = true;
                this.columnimposto_Id = new DataColumn("imposto_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnimposto_Id);
            }
        }

        public partial class COFINSRow : DataRow {
            private COFINSDataTable tableCOFINS;
            internal COFINSRow(DataRowBuilder rb) : base(rb) { this.tableCOFINS = (COFINSDataTable)this.Table; }
            public int COFINS_Id {
                get { try { return (int)this[this.tableCOFINS.COFINS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'COFINS_Id' in table 'COFINS' is DBNull.", e); } }
                set { this[this.tableCOFINS.COFINS_IdColumn] = value; }
            }
            public bool IsCOFINS_IdNull() => this.IsNull(this.tableCOFINS.COFINS_IdColumn);
            public void SetCOFINS_IdNull() => this[this.tableCOFINS.COFINS_IdColumn] = Convert.DBNull;
            public int imposto_Id {
                get { try { return (int)this[this.tableCOFINS.imposto_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'imposto_Id' in table 'COFINS' is DBNull.", e); } }
                set { this[this.tableCOFINS.imposto_IdColumn] = value; }
            }
            public bool Isimposto_IdNull() => this.IsNull(this.tableCOFINS.imposto_IdColumn);
            public void Setimposto_IdNull() => this[this.tableCOFINS.imposto_IdColumn] = Convert.DBNull;
            public impostoRow impostoRow {
                get => (impostoRow)this.GetParentRow(this.Table.ParentRelations["imposto_COFINS"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["imposto_COFINS"]);
            }
            public COFINSAliqRow[] GetCOFINSAliqRows() => this.Table.ChildRelations["COFINS_COFINSAliq"] == null ? new COFINSAliqRow[0] : (COFINSAliqRow[])base.GetChildRows(this.Table.ChildRelations["COFINS_COFINSAliq"]);
            public COFINSQtdeRow[] GetCOFINSQtdeRows() => this.Table.ChildRelations["COFINS_COFINSQtde"] == null ? new COFINSQtdeRow[0] : (COFINSQtdeRow[])base.GetChildRows(this.Table.ChildRelations["COFINS_COFINSQtde"]);
            public COFINSNTRow[] GetCOFINSNTRows() => this.Table.ChildRelations["COFINS_COFINSNT"] == null ? new COFINSNTRow[0] : (COFINSNTRow[])base.GetChildRows(this.Table.ChildRelations["COFINS_COFINSNT"]);
            public COFINSOutrRow[] GetCOFINSOutrRows() => this.Table.ChildRelations["COFINS_COFINSOutr"] == null ? new COFINSOutrRow[0] : (COFINSOutrRow[])base.GetChildRows(this.Table.ChildRelations["COFINS_COFINSOutr"]);
        }

        public partial class COFINSAliqDataTable : TypedTableBase<COFINSAliqRow> {
            private DataColumn columnCST;
            private DataColumn columnvBC;
            private DataColumn columnpCOFINS;
            private DataColumn columnvCOFINS;
            private DataColumn columnCOFINS_Id;
            public COFINSAliqDataTable() { this.TableName = "COFINSAliq"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal COFINSAliqDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CSTColumn => this.columnCST;
            public DataColumn vBCColumn => this.columnvBC;
            public DataColumn pCOFINSColumn => this.columnpCOFINS;
            public DataColumn vCOFINSColumn => this.columnvCOFINS;
            public DataColumn COFINS_IdColumn => this.columnCOFINS_Id;
            public int Count => this.Rows.Count;
            public COFINSAliqRow this[int index] => (COFINSAliqRow)this.Rows[index];
            public COFINSAliqRow NewCOFINSAliqRow() => (COFINSAliqRow)this.NewRow();
            public void AddCOFINSAliqRow(COFINSAliqRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new COFINSAliqDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new COFINSAliqRow(builder);
            protected override Type GetRowType() => typeof(COFINSAliqRow);
            internal void InitVars() {
                this.columnCST = base.Columns["CST"];
                this.columnvBC = base.Columns["vBC"];
                this.columnpCOFINS = base.Columns["pCOFINS"];
                this.columnvCOFINS = base.Columns["vCOFINS"];
                this.columnCOFINS_Id = base.Columns["COFINS_Id"];
            }
            private void InitClass() {
                this.columnCST = new DataColumn("CST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCST);
                this.columnvBC = new DataColumn("vBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBC);
                this.columnpCOFINS = new DataColumn("pCOFINS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnpCOFINS);
                this.columnvCOFINS = new DataColumn("vCOFINS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvCOFINS);
                this.columnCOFINS_Id = new DataColumn("COFINS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnCOFINS_Id);
            }
        }

        public partial class COFINSAliqRow : DataRow {
            private COFINSAliqDataTable tableCOFINSAliq;
            internal COFINSAliqRow(DataRowBuilder rb) : base(rb) { this.tableCOFINSAliq = (COFINSAliqDataTable)this.Table; }
            public string CST {
                get { try { return (string)this[this.tableCOFINSAliq.CSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CST' in table 'COFINSAliq' is DBNull.", e); } }
                set { this[this.tableCOFINSAliq.CSTColumn] = value; }
            }
            public bool IsCSTNull() => this.IsNull(this.tableCOFINSAliq.CSTColumn);
            public void SetCSTNull() => this[this.tableCOFINSAliq.CSTColumn] = Convert.DBNull;
            public string vBC {
                get { try { return (string)this[this.tableCOFINSAliq.vBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBC' in table 'COFINSAliq' is DBNull.", e); } }
                set { this[this.tableCOFINSAliq.vBCColumn] = value; }
            }
            public bool IsvBCNull() => this.IsNull(this.tableCOFINSAliq.vBCColumn);
            public void SetvBCNull() => this[this.tableCOFINSAliq.vBCColumn] = Convert.DBNull;
            public string pCOFINS {
                get { try { return (string)this[this.tableCOFINSAliq.pCOFINSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'pCOFINS' in table 'COFINSAliq' is DBNull.", e); } }
                set { this[this.tableCOFINSAliq.pCOFINSColumn] = value; }
            }
            public bool IspCOFINSNull() => this.IsNull(this.tableCOFINSAliq.pCOFINSColumn);
            public void SetpCOFINSNull() => this[this.tableCOFINSAliq.pCOFINSColumn] = Convert.DBNull;
            public string vCOFINS {
                get { try { return (string)this[this.tableCOFINSAliq.vCOFINSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vCOFINS' in table 'COFINSAliq' is DBNull.", e); } }
                set { this[this.tableCOFINSAliq.vCOFINSColumn] = value; }
            }
            public bool IsvCOFINSNull() => this.IsNull(this.tableCOFINSAliq.vCOFINSColumn);
            public void SetvCOFINSNull() => this[this.tableCOFINSAliq.vCOFINSColumn] = Convert.DBNull;
            public int COFINS_Id {
                get { try { return (int)this[this.tableCOFINSAliq.COFINS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'COFINS_Id' in table 'COFINSAliq' is DBNull.", e); } }
                set { this[this.tableCOFINSAliq.COFINS_IdColumn] = value; }
            }
            public bool IsCOFINS_IdNull() => this.IsNull(this.tableCOFINSAliq.COFINS_IdColumn);
            public void SetCOFINS_IdNull() => this[this.tableCOFINSAliq.COFINS_IdColumn] = Convert.DBNull;
            public COFINSRow COFINSRow {
                get => (COFINSRow)this.GetParentRow(this.Table.ParentRelations["COFINS_COFINSAliq"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["COFINS_COFINSAliq"]);
            }
        }

        public partial class COFINSQtdeDataTable : TypedTableBase<COFINSQtdeRow> {
            private DataColumn columnCST;
            private DataColumn columnvCOFINS;
            private DataColumn columnqBCProd;
            private DataColumn columnvAliqProd;
            private DataColumn columnCOFINS_Id;
            public COFINSQtdeDataTable() { this.TableName = "COFINSQtde"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal COFINSQtdeDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CSTColumn => this.columnCST;
            public DataColumn vCOFINSColumn => this.columnvCOFINS;
            public DataColumn qBCProdColumn => this.columnqBCProd;
            public DataColumn vAliqProdColumn => this.columnvAliqProd;
            public DataColumn COFINS_IdColumn => this.columnCOFINS_Id;
            public int Count => this.Rows.Count;
            public COFINSQtdeRow this[int index] => (COFINSQtdeRow)this.Rows[index];
            public COFINSQtdeRow NewCOFINSQtdeRow() => (COFINSQtdeRow)this.NewRow();
            public void AddCOFINSQtdeRow(COFINSQtdeRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new COFINSQtdeDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new COFINSQtdeRow(builder);
            protected override Type GetRowType() => typeof(COFINSQtdeRow);
            internal void InitVars() {
                this.columnCST = base.Columns["CST"];
                this.columnvCOFINS = base.Columns["vCOFINS"];
                this.columnqBCProd = base.Columns["qBCProd"];
                this.columnvAliqProd = base.Columns["vAliqProd"];
                this.columnCOFINS_Id = base.Columns["COFINS_Id"];
            }
            private void InitClass() {
                this.columnCST = new DataColumn("CST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCST);
                this.columnvCOFINS = new DataColumn("vCOFINS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvCOFINS);
                this.columnqBCProd = new DataColumn("qBCProd", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnqBCProd);
                this.columnvAliqProd = new DataColumn("vAliqProd", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvAliqProd);
                this.columnCOFINS_Id = new DataColumn("COFINS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnCOFINS_Id);
            }
        }

        public partial class COFINSQtdeRow : DataRow {
            private COFINSQtdeDataTable tableCOFINSQtde;
            internal COFINSQtdeRow(DataRowBuilder rb) : base(rb) { this.tableCOFINSQtde = (COFINSQtdeDataTable)this.Table; }
            public string CST {
                get { try { return (string)this[this.tableCOFINSQtde.CSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CST' in table 'COFINSQtde' is DBNull.", e); } }
                set { this[this.tableCOFINSQtde.CSTColumn] = value; }
            }
            public bool IsCSTNull() => this.IsNull(this.tableCOFINSQtde.CSTColumn);
            public void SetCSTNull() => this[this.tableCOFINSQtde.CSTColumn] = Convert.DBNull;
            public string vCOFINS {
                get { try { return (string)this[this.tableCOFINSQtde.vCOFINSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vCOFINS' in table 'COFINSQtde' is DBNull.", e); } }
                set { this[this.tableCOFINSQtde.vCOFINSColumn] = value; }
            }
            public bool IsvCOFINSNull() => this.IsNull(this.tableCOFINSQtde.vCOFINSColumn);
            public void SetvCOFINSNull() => this[this.tableCOFINSQtde.vCOFINSColumn] = Convert.DBNull;
            public string qBCProd {
                get { try { return (string)this[this.tableCOFINSQtde.qBCProdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'qBCProd' in table 'COFINSQtde' is DBNull.", e); } }
                set { this[this.tableCOFINSQtde.qBCProdColumn] = value; }
            }
            public bool IsqBCProdNull() => this.IsNull(this.tableCOFINSQtde.qBCProdColumn);
            public void SetqBCProdNull() => this[this.tableCOFINSQtde.qBCProdColumn] = Convert.DBNull;
            public string vAliqProd {
                get { try { return (string)this[this.tableCOFINSQtde.vAliqProdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vAliqProd' in table 'COFINSQtde' is DBNull.", e); } }
                set { this[this.tableCOFINSQtde.vAliqProdColumn] = value; }
            }
            public bool IsvAliqProdNull() => this.IsNull(this.tableCOFINSQtde.vAliqProdColumn);
            public void SetvAliqProdNull() => this[this.tableCOFINSQtde.vAliqProdColumn] = Convert.DBNull;
            public int COFINS_Id {
                get { try { return (int)this[this.tableCOFINSQtde.COFINS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'COFINS_Id' in table 'COFINSQtde' is DBNull.", e); } }
                set { this[this.tableCOFINSQtde.COFINS_IdColumn] = value; }
            }
            public bool IsCOFINS_IdNull() => this.IsNull(this.tableCOFINSQtde.COFINS_IdColumn);
            public void SetCOFINS_IdNull() => this[this.tableCOFINSQtde.COFINS_IdColumn] = Convert.DBNull;
            public COFINSRow COFINSRow {
                get => (COFINSRow)this.GetParentRow(this.Table.ParentRelations["COFINS_COFINSQtde"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["COFINS_COFINSQtde"]);
            }
        }

        public partial class COFINSNTDataTable : TypedTableBase<COFINSNTRow> {
            private DataColumn columnCST;
            private DataColumn columnCOFINS_Id;
            public COFINSNTDataTable() { this.TableName = "COFINSNT"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal COFINSNTDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CSTColumn => this.columnCST;
            public DataColumn COFINS_IdColumn => this.columnCOFINS_Id;
            public int Count => this.Rows.Count;
            public COFINSNTRow this[int index] => (COFINSNTRow)this.Rows[index];
            public COFINSNTRow NewCOFINSNTRow() => (COFINSNTRow)this.NewRow();
            public void AddCOFINSNTRow(COFINSNTRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new COFINSNTDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new COFINSNTRow(builder);
            protected override Type GetRowType() => typeof(COFINSNTRow);
            internal void InitVars() {
                this.columnCST = base.Columns["CST"];
                this.columnCOFINS_Id = base.Columns["COFINS_Id"];
            }
            private void InitClass() {
                this.columnCST = new DataColumn("CST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCST);
                this.columnCOFINS_Id = new DataColumn("COFINS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnCOFINS_Id);
            }
        }

        public partial class COFINSNTRow : DataRow {
            private COFINSNTDataTable tableCOFINSNT;
            internal COFINSNTRow(DataRowBuilder rb) : base(rb) { this.tableCOFINSNT = (COFINSNTDataTable)this.Table; }
            public string CST {
                get { try { return (string)this[this.tableCOFINSNT.CSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CST' in table 'COFINSNT' is DBNull.", e); } }
                set { this[this.tableCOFINSNT.CSTColumn] = value; }
            }
            public bool IsCSTNull() => this.IsNull(this.tableCOFINSNT.CSTColumn);
            public void SetCSTNull() => this[this.tableCOFINSNT.CSTColumn] = Convert.DBNull;
            public int COFINS_Id {
                get { try { return (int)this[this.tableCOFINSNT.COFINS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'COFINS_Id' in table 'COFINSNT' is DBNull.", e); } }
                set { this[this.tableCOFINSNT.COFINS_IdColumn] = value; }
            }
            public bool IsCOFINS_IdNull() => this.IsNull(this.tableCOFINSNT.COFINS_IdColumn);
            public void SetCOFINS_IdNull() => this[this.tableCOFINSNT.COFINS_IdColumn] = Convert.DBNull;
            public COFINSRow COFINSRow {
                get => (COFINSRow)this.GetParentRow(this.Table.ParentRelations["COFINS_COFINSNT"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["COFINS_COFINSNT"]);
            }
        }

        public partial class COFINSOutrDataTable : TypedTableBase<COFINSOutrRow> {
            private DataColumn columnCST;
            private DataColumn columnvCOFINS;
            private DataColumn columnqBCProd;
            private DataColumn columnvAliqProd;
            private DataColumn columnCOFINS_Id;
            public COFINSOutrDataTable() { this.TableName = "COFINSOutr"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal COFINSOutrDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CSTColumn => this.columnCST;
            public DataColumn vCOFINSColumn => this.columnvCOFINS;
            public DataColumn qBCProdColumn => this.columnqBCProd;
            public DataColumn vAliqProdColumn => this.columnvAliqProd;
            public DataColumn COFINS_IdColumn => this.columnCOFINS_Id;
            public int Count => this.Rows.Count;
            public COFINSOutrRow this[int index] => (COFINSOutrRow)this.Rows[index];
            public COFINSOutrRow NewCOFINSOutrRow() => (COFINSOutrRow)this.NewRow();
            public void AddCOFINSOutrRow(COFINSOutrRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new COFINSOutrDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new COFINSOutrRow(builder);
            protected override Type GetRowType() => typeof(COFINSOutrRow);
            internal void InitVars() {
                this.columnCST = base.Columns["CST"];
                this.columnvCOFINS = base.Columns["vCOFINS"];
                this.columnqBCProd = base.Columns["qBCProd"];
                this.columnvAliqProd = base.Columns["vAliqProd"];
                this.columnCOFINS_Id = base.Columns["COFINS_Id"];
            }
            private void InitClass() {
                this.columnCST = new DataColumn("CST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCST);
                this.columnvCOFINS = new DataColumn("vCOFINS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvCOFINS);
                this.columnqBCProd = new DataColumn("qBCProd", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnqBCProd);
                this.columnvAliqProd = new DataColumn("vAliqProd", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvAliqProd);
                this.columnCOFINS_Id = new DataColumn("COFINS_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnCOFINS_Id);
            }
        }

        public partial class COFINSOutrRow : DataRow {
            private COFINSOutrDataTable tableCOFINSOutr;
            internal COFINSOutrRow(DataRowBuilder rb) : base(rb) { this.tableCOFINSOutr = (COFINSOutrDataTable)this.Table; }
            public string CST {
                get { try { return (string)this[this.tableCOFINSOutr.CSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CST' in table 'COFINSOutr' is DBNull.", e); } }
                set { this[this.tableCOFINSOutr.CSTColumn] = value; }
            }
            public bool IsCSTNull() => this.IsNull(this.tableCOFINSOutr.CSTColumn);
            public void SetCSTNull() => this[this.tableCOFINSOutr.CSTColumn] = Convert.DBNull;
            public string vCOFINS {
                get { try { return (string)this[this.tableCOFINSOutr.vCOFINSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vCOFINS' in table 'COFINSOutr' is DBNull.", e); } }
                set { this[this.tableCOFINSOutr.vCOFINSColumn] = value; }
            }
            public bool IsvCOFINSNull() => this.IsNull(this.tableCOFINSOutr.vCOFINSColumn);
            public void SetvCOFINSNull() => this[this.tableCOFINSOutr.vCOFINSColumn] = Convert.DBNull;
            public string qBCProd {
                get { try { return (string)this[this.tableCOFINSOutr.qBCProdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'qBCProd' in table 'COFINSOutr' is DBNull.", e); } }
                set { this[this.tableCOFINSOutr.qBCProdColumn] = value; }
            }
            public bool IsqBCProdNull() => this.IsNull(this.tableCOFINSOutr.qBCProdColumn);
            public void SetqBCProdNull() => this[this.tableCOFINSOutr.qBCProdColumn] = Convert.DBNull;
            public string vAliqProd {
                get { try { return (string)this[this.tableCOFINSOutr.vAliqProdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vAliqProd' in table 'COFINSOutr' is DBNull.", e); } }
                set { this[this.tableCOFINSOutr.vAliqProdColumn] = value; }
            }
            public bool IsvAliqProdNull() => this.IsNull(this.tableCOFINSOutr.vAliqProdColumn);
            public void SetvAliqProdNull() => this[this.tableCOFINSOutr.vAliqProdColumn] = Convert.DBNull;
            public int COFINS_Id {
                get { try { return (int)this[this.tableCOFINSOutr.COFINS_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'COFINS_Id' in table 'COFINSOutr' is DBNull.", e); } }
                set { this[this.tableCOFINSOutr.COFINS_IdColumn] = value; }
            }
            public bool IsCOFINS_IdNull() => this.IsNull(this.tableCOFINSOutr.COFINS_IdColumn);
            public void SetCOFINS_IdNull() => this[this.tableCOFINSOutr.COFINS_IdColumn] = Convert.DBNull;
            public COFINSRow COFINSRow {
                get => (COFINSRow)this.GetParentRow(this.Table.ParentRelations["COFINS_COFINSOutr"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["COFINS_COFINSOutr"]);
            }
        }

        public partial class COFINSSTDataTable : TypedTableBase<COFINSSTRow> {
            private DataColumn columnimposto_Id;
            public COFINSSTDataTable() { this.TableName = "COFINSST"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal COFINSSTDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn imposto_IdColumn => this.columnimposto_Id;
            public int Count => this.Rows.Count;
            public COFINSSTRow this[int index] => (COFINSSTRow)this.Rows[index];
            public COFINSSTRow NewCOFINSSTRow() => (COFINSSTRow)this.NewRow();
            public void AddCOFINSSTRow(COFINSSTRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new COFINSSTDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new COFINSSTRow(builder);
            protected override Type GetRowType() => typeof(COFINSSTRow);
            internal void InitVars() {
                this.columnimposto_Id = base.Columns["imposto_Id"];
            }
            private void InitClass() {
                this.columnimposto_Id = new DataColumn("imposto_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnimposto_Id);
            }
        }

        public partial class COFINSSTRow : DataRow {
            private COFINSSTDataTable tableCOFINSST;
            internal COFINSSTRow(DataRowBuilder rb) : base(rb) { this.tableCOFINSST = (COFINSSTDataTable)this.Table; }
            public int imposto_Id {
                get { try { return (int)this[this.tableCOFINSST.imposto_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'imposto_Id' in table 'COFINSST' is DBNull.", e); } }
                set { this[this.tableCOFINSST.imposto_IdColumn] = value; }
            }
            public bool Isimposto_IdNull() => this.IsNull(this.tableCOFINSST.imposto_IdColumn);
            public void Setimposto_IdNull() => this[this.tableCOFINSST.imposto_IdColumn] = Convert.DBNull;
            public impostoRow impostoRow {
                get => (impostoRow)this.GetParentRow(this.Table.ParentRelations["imposto_COFINSST"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["imposto_COFINSST"]);
            }
        }

        public partial class totalDataTable : TypedTableBase<totalRow> {
            private DataColumn columninfNFe_Id;
            private DataColumn columntotal_Id;
            public totalDataTable() { this.TableName = "total"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal totalDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn infNFe_IdColumn => this.columninfNFe_Id;
            public DataColumn total_IdColumn => this.columntotal_Id;
            public int Count => this.Rows.Count;
            public totalRow this[int index] => (totalRow)this.Rows[index];
            public totalRow NewtotalRow() => (totalRow)this.NewRow();
            public void AddtotalRow(totalRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new totalDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new totalRow(builder);
            protected override Type GetRowType() => typeof(totalRow);
            internal void InitVars() {
                this.columninfNFe_Id = base.Columns["infNFe_Id"];
                this.columntotal_Id = base.Columns["total_Id"];
            }
            private void InitClass() {
                this.columninfNFe_Id = new DataColumn("infNFe_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columninfNFe_Id);
                this.columntotal_Id = new DataColumn("total_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columntotal_Id);
                this.columntotal_Id.AutoIncrement = true; this.columntotal_Id.AllowDBNull = false; this.columntotal_Id.Unique = true;
            }
        }

        public partial class totalRow : DataRow {
            private totalDataTable tabletotal;
            internal totalRow(DataRowBuilder rb) : base(rb) { this.tabletotal = (totalDataTable)this.Table; }
            public int infNFe_Id {
                get { try { return (int)this[this.tabletotal.infNFe_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'infNFe_Id' in table 'total' is DBNull.", e); } }
                set { this[this.tabletotal.infNFe_IdColumn] = value; }
            }
            public bool IsinfNFe_IdNull() => this.IsNull(this.tabletotal.infNFe_IdColumn);
            public void SetinfNFe_IdNull() => this[this.tabletotal.infNFe_IdColumn] = Convert.DBNull;
            public int total_Id {
                get { try { return (int)this[this.tabletotal.total_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'total_Id' in table 'total' is DBNull.", e); } }
                set { this[this.tabletotal.total_IdColumn] = value; }
            }
            public bool Istotal_IdNull() => this.IsNull(this.tabletotal.total_IdColumn);
            public void Settotal_IdNull() => this[this.tabletotal.total_IdColumn] = Convert.DBNull;
            public infNFeRow infNFeRow {
                get => (infNFeRow)this.GetParentRow(this.Table.ParentRelations["infNFe_total"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["infNFe_total"]);
            }
            public ICMSTotRow[] GetICMSTotRows() => this.Table.ChildRelations["total_ICMSTot"] == null ? new ICMSTotRow[0] : (ICMSTotRow[])base.GetChildRows(this.Table.ChildRelations["total_ICMSTot"]);
            public ISSQNtotRow[] GetISSQNtotRows() => this.Table.ChildRelations["total_ISSQNtot"] == null ? new ISSQNtotRow[0] : (ISSQNtotRow[])base.GetChildRows(this.Table.ChildRelations["total_ISSQNtot"]);
            public retTribRow[] GetretTribRows() => this.Table.ChildRelations["total_retTrib"] == null ? new retTribRow[0] : (retTribRow[])base.GetChildRows(this.Table.ChildRelations["total_retTrib"]);
        }

        public partial class ICMSTotDataTable : TypedTableBase<ICMSTotRow> {
            private DataColumn columnvBC;
            private DataColumn columnvICMS;
            private DataColumn columnvBCST;
            private DataColumn columnvST;
            private DataColumn columnvProd;
            private DataColumn columnvFrete;
            private DataColumn columnvSeg;
            private DataColumn columnvDesc;
            private DataColumn columnvII;
            private DataColumn columnvIPI;
            private DataColumn columnvPIS;
            private DataColumn columnvCOFINS;
            private DataColumn columnvOutro;
            private DataColumn columnvNF;
            private DataColumn columntotal_Id;
            public ICMSTotDataTable() { this.TableName = "ICMSTot"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ICMSTotDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn vBCColumn => this.columnvBC;
            public DataColumn vICMSColumn => this.columnvICMS;
            public DataColumn vBCSTColumn => this.columnvBCST;
            public DataColumn vSTColumn => this.columnvST;
            public DataColumn vProdColumn => this.columnvProd;
            public DataColumn vFreteColumn => this.columnvFrete;
            public DataColumn vSegColumn => this.columnvSeg;
            public DataColumn vDescColumn => this.columnvDesc;
            public DataColumn vIIColumn => this.columnvII;
            public DataColumn vIPIColumn => this.columnvIPI;
            public DataColumn vPISColumn => this.columnvPIS;
            public DataColumn vCOFINSColumn => this.columnvCOFINS;
            public DataColumn vOutroColumn => this.columnvOutro;
            public DataColumn vNFColumn => this.columnvNF;
            public DataColumn total_IdColumn => this.columntotal_Id;
            public int Count => this.Rows.Count;
            public ICMSTotRow this[int index] => (ICMSTotRow)this.Rows[index];
            public ICMSTotRow NewICMSTotRow() => (ICMSTotRow)this.NewRow();
            public void AddICMSTotRow(ICMSTotRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ICMSTotDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ICMSTotRow(builder);
            protected override Type GetRowType() => typeof(ICMSTotRow);
            internal void InitVars() {
                this.columnvBC = base.Columns["vBC"];
                this.columnvICMS = base.Columns["vICMS"];
                this.columnvBCST = base.Columns["vBCST"];
                this.columnvST = base.Columns["vST"];
                this.columnvProd = base.Columns["vProd"];
                this.columnvFrete = base.Columns["vFrete"];
                this.columnvSeg = base.Columns["vSeg"];
                this.columnvDesc = base.Columns["vDesc"];
                this.columnvII = base.Columns["vII"];
                this.columnvIPI = base.Columns["vIPI"];
                this.columnvPIS = base.Columns["vPIS"];
                this.columnvCOFINS = base.Columns["vCOFINS"];
                this.columnvOutro = base.Columns["vOutro"];
                this.columnvNF = base.Columns["vNF"];
                this.columntotal_Id = base.Columns["total_Id"];
            }
            private void InitClass() {
                this.columnvBC = new DataColumn("vBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBC);
                this.columnvICMS = new DataColumn("vICMS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvICMS);
                this.columnvBCST = new DataColumn("vBCST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBCST);
                this.columnvST = new DataColumn("vST", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvST);
                this.columnvProd = new DataColumn("vProd", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvProd);
                this.columnvFrete = new DataColumn("vFrete", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvFrete);
                this.columnvSeg = new DataColumn("vSeg", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvSeg);
                this.columnvDesc = new DataColumn("vDesc", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvDesc);
                this.columnvII = new DataColumn("vII", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvII);
                this.columnvIPI = new DataColumn("vIPI", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvIPI);
                this.columnvPIS = new DataColumn("vPIS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvPIS);
                this.columnvCOFINS = new DataColumn("vCOFINS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvCOFINS);
                this.columnvOutro = new DataColumn("vOutro", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvOutro);
                this.columnvNF = new DataColumn("vNF", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvNF);
                this.columntotal_Id = new DataColumn("total_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columntotal_Id);
            }
        }

        public partial class ICMSTotRow : DataRow {
            private ICMSTotDataTable tableICMSTot;
            internal ICMSTotRow(DataRowBuilder rb) : base(rb) { this.tableICMSTot = (ICMSTotDataTable)this.Table; }
            public string vBC {
                get { try { return (string)this[this.tableICMSTot.vBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBC' in table 'ICMSTot' is DBNull.", e); } }
                set { this[this.tableICMSTot.vBCColumn] = value; }
            }
            public bool IsvBCNull() => this.IsNull(this.tableICMSTot.vBCColumn);
            public void SetvBCNull() => this[this.tableICMSTot.vBCColumn] = Convert.DBNull;
            public string vICMS {
                get { try { return (string)this[this.tableICMSTot.vICMSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vICMS' in table 'ICMSTot' is DBNull.", e); } }
                set { this[this.tableICMSTot.vICMSColumn] = value; }
            }
            public bool IsvICMSNull() => this.IsNull(this.tableICMSTot.vICMSColumn);
            public void SetvICMSNull() => this[this.tableICMSTot.vICMSColumn] = Convert.DBNull;
            public string vBCST {
                get { try { return (string)this[this.tableICMSTot.vBCSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBCST' in table 'ICMSTot' is DBNull.", e); } }
                set { this[this.tableICMSTot.vBCSTColumn] = value; }
            }
            public bool IsvBCSTNull() => this.IsNull(this.tableICMSTot.vBCSTColumn);
            public void SetvBCSTNull() => this[this.tableICMSTot.vBCSTColumn] = Convert.DBNull;
            public string vST {
                get { try { return (string)this[this.tableICMSTot.vSTColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vST' in table 'ICMSTot' is DBNull.", e); } }
                set { this[this.tableICMSTot.vSTColumn] = value; }
            }
            public bool IsvSTNull() => this.IsNull(this.tableICMSTot.vSTColumn);
            public void SetvSTNull() => this[this.tableICMSTot.vSTColumn] = Convert.DBNull;
            public string vProd {
                get { try { return (string)this[this.tableICMSTot.vProdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vProd' in table 'ICMSTot' is DBNull.", e); } }
                set { this[this.tableICMSTot.vProdColumn] = value; }
            }
            public bool IsvProdNull() => this.IsNull(this.tableICMSTot.vProdColumn);
            public void SetvProdNull() => this[this.tableICMSTot.vProdColumn] = Convert.DBNull;
            public string vFrete {
                get { try { return (string)this[this.tableICMSTot.vFreteColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vFrete' in table 'ICMSTot' is DBNull.", e); } }
                set { this[this.tableICMSTot.vFreteColumn] = value; }
            }
            public bool IsvFreteNull() => this.IsNull(this.tableICMSTot.vFreteColumn);
            public void SetvFreteNull() => this[this.tableICMSTot.vFreteColumn] = Convert.DBNull;
            public string vSeg {
                get { try { return (string)this[this.tableICMSTot.vSegColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vSeg' in table 'ICMSTot' is DBNull.", e); } }
                set { this[this.tableICMSTot.vSegColumn] = value; }
            }
            public bool IsvSegNull() => this.IsNull(this.tableICMSTot.vSegColumn);
            public void SetvSegNull() => this[this.tableICMSTot.vSegColumn] = Convert.DBNull;
            public string vDesc {
                get { try { return (string)this[this.tableICMSTot.vDescColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vDesc' in table 'ICMSTot' is DBNull.", e); } }
                set { this[this.tableICMSTot.vDescColumn] = value; }
            }
            public bool IsvDescNull() => this.IsNull(this.tableICMSTot.vDescColumn);
            public void SetvDescNull() => this[this.tableICMSTot.vDescColumn] = Convert.DBNull;
            public string vII {
                get { try { return (string)this[this.tableICMSTot.vIIColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vII' in table 'ICMSTot' is DBNull.", e); } }
                set { this[this.tableICMSTot.vIIColumn] = value; }
            }
            public bool IsvIINull() => this.IsNull(this.tableICMSTot.vIIColumn);
            public void SetvIINull() => this[this.tableICMSTot.vIIColumn] = Convert.DBNull;
            public string vIPI {
                get { try { return (string)this[this.tableICMSTot.vIPIColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vIPI' in table 'ICMSTot' is DBNull.", e); } }
                set { this[this.tableICMSTot.vIPIColumn] = value; }
            }
            public bool IsvIPINull() => this.IsNull(this.tableICMSTot.vIPIColumn);
            public void SetvIPINull() => this[this.tableICMSTot.vIPIColumn] = Convert.DBNull;
            public string vPIS {
                get { try { return (string)this[this.tableICMSTot.vPISColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vPIS' in table 'ICMSTot' is DBNull.", e); } }
                set { this[this.tableICMSTot.vPISColumn] = value; }
            }
            public bool IsvPISNull() => this.IsNull(this.tableICMSTot.vPISColumn);
            public void SetvPISNull() => this[this.tableICMSTot.vPISColumn] = Convert.DBNull;
            public string vCOFINS {
                get { try { return (string)this[this.tableICMSTot.vCOFINSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vCOFINS' in table 'ICMSTot' is DBNull.", e); } }
                set { this[this.tableICMSTot.vCOFINSColumn] = value; }
            }
            public bool IsvCOFINSNull() => this.IsNull(this.tableICMSTot.vCOFINSColumn);
            public void SetvCOFINSNull() => this[this.tableICMSTot.vCOFINSColumn] = Convert.DBNull;
            public string vOutro {
                get { try { return (string)this[this.tableICMSTot.vOutroColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vOutro' in table 'ICMSTot' is DBNull.", e); } }
                set { this[this.tableICMSTot.vOutroColumn] = value; }
            }
            public bool IsvOutroNull() => this.IsNull(this.tableICMSTot.vOutroColumn);
            public void SetvOutroNull() => this[this.tableICMSTot.vOutroColumn] = Convert.DBNull;
            public string vNF {
                get { try { return (string)this[this.tableICMSTot.vNFColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vNF' in table 'ICMSTot' is DBNull.", e); } }
                set { this[this.tableICMSTot.vNFColumn] = value; }
            }
            public bool IsvNFNull() => this.IsNull(this.tableICMSTot.vNFColumn);
            public void SetvNFNull() => this[this.tableICMSTot.vNFColumn] = Convert.DBNull;
            public int total_Id {
                get { try { return (int)this[this.tableICMSTot.total_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'total_Id' in table 'ICMSTot' is DBNull.", e); } }
                set { this[this.tableICMSTot.total_IdColumn] = value; }
            }
            public bool Istotal_IdNull() => this.IsNull(this.tableICMSTot.total_IdColumn);
            public void Settotal_IdNull() => this[this.tableICMSTot.total_IdColumn] = Convert.DBNull;
            public totalRow totalRow {
                get => (totalRow)this.GetParentRow(this.Table.ParentRelations["total_ICMSTot"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["total_ICMSTot"]);
            }
        }

        public partial class ISSQNtotDataTable : TypedTableBase<ISSQNtotRow> {
            private DataColumn columnvServ;
            private DataColumn columnvBC;
            private DataColumn columnvISS;
            private DataColumn columnvPIS;
            private DataColumn columnvCOFINS;
            private DataColumn columntotal_Id;
            public ISSQNtotDataTable() { this.TableName = "ISSQNtot"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ISSQNtotDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn vServColumn => this.columnvServ;
            public DataColumn vBCColumn => this.columnvBC;
            public DataColumn vISSColumn => this.columnvISS;
            public DataColumn vPISColumn => this.columnvPIS;
            public DataColumn vCOFINSColumn => this.columnvCOFINS;
            public DataColumn total_IdColumn => this.columntotal_Id;
            public int Count => this.Rows.Count;
            public ISSQNtotRow this[int index] => (ISSQNtotRow)this.Rows[index];
            public ISSQNtotRow NewISSQNtotRow() => (ISSQNtotRow)this.NewRow();
            public void AddISSQNtotRow(ISSQNtotRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ISSQNtotDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ISSQNtotRow(builder);
            protected override Type GetRowType() => typeof(ISSQNtotRow);
            internal void InitVars() {
                this.columnvServ = base.Columns["vServ"];
                this.columnvBC = base.Columns["vBC"];
                this.columnvISS = base.Columns["vISS"];
                this.columnvPIS = base.Columns["vPIS"];
                this.columnvCOFINS = base.Columns["vCOFINS"];
                this.columntotal_Id = base.Columns["total_Id"];
            }
            private void InitClass() {
                this.columnvServ = new DataColumn("vServ", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvServ);
                this.columnvBC = new DataColumn("vBC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBC);
                this.columnvISS = new DataColumn("vISS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvISS);
                this.columnvPIS = new DataColumn("vPIS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvPIS);
                this.columnvCOFINS = new DataColumn("vCOFINS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvCOFINS);
                this.columntotal_Id = new DataColumn("total_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columntotal_Id);
            }
        }

        public partial class ISSQNtotRow : DataRow {
            private ISSQNtotDataTable tableISSQNtot;
            internal ISSQNtotRow(DataRowBuilder rb) : base(rb) { this.tableISSQNtot = (ISSQNtotDataTable)this.Table; }
            public string vServ {
                get { try { return (string)this[this.tableISSQNtot.vServColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vServ' in table 'ISSQNtot' is DBNull.", e); } }
                set { this[this.tableISSQNtot.vServColumn] = value; }
            }
            public bool IsvServNull() => this.IsNull(this.tableISSQNtot.vServColumn);
            public void SetvServNull() => this[this.tableISSQNtot.vServColumn] = Convert.DBNull;
            public string vBC {
                get { try { return (string)this[this.tableISSQNtot.vBCColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBC' in table 'ISSQNtot' is DBNull.", e); } }
                set { this[this.tableISSQNtot.vBCColumn] = value; }
            }
            public bool IsvBCNull() => this.IsNull(this.tableISSQNtot.vBCColumn);
            public void SetvBCNull() => this[this.tableISSQNtot.vBCColumn] = Convert.DBNull;
            public string vISS {
                get { try { return (string)this[this.tableISSQNtot.vISSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vISS' in table 'ISSQNtot' is DBNull.", e); } }
                set { this[this.tableISSQNtot.vISSColumn] = value; }
            }
            public bool IsvISSNull() => this.IsNull(this.tableISSQNtot.vISSColumn);
            public void SetvISSNull() => this[this.tableISSQNtot.vISSColumn] = Convert.DBNull;
            public string vPIS {
                get { try { return (string)this[this.tableISSQNtot.vPISColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vPIS' in table 'ISSQNtot' is DBNull.", e); } }
                set { this[this.tableISSQNtot.vPISColumn] = value; }
            }
            public bool IsvPISNull() => this.IsNull(this.tableISSQNtot.vPISColumn);
            public void SetvPISNull() => this[this.tableISSQNtot.vPISColumn] = Convert.DBNull;
            public string vCOFINS {
                get { try { return (string)this[this.tableISSQNtot.vCOFINSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vCOFINS' in table 'ISSQNtot' is DBNull.", e); } }
                set { this[this.tableISSQNtot.vCOFINSColumn] = value; }
            }
            public bool IsvCOFINSNull() => this.IsNull(this.tableISSQNtot.vCOFINSColumn);
            public void SetvCOFINSNull() => this[this.tableISSQNtot.vCOFINSColumn] = Convert.DBNull;
            public int total_Id {
                get { try { return (int)this[this.tableISSQNtot.total_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'total_Id' in table 'ISSQNtot' is DBNull.", e); } }
                set { this[this.tableISSQNtot.total_IdColumn] = value; }
            }
            public bool Istotal_IdNull() => this.IsNull(this.tableISSQNtot.total_IdColumn);
            public void Settotal_IdNull() => this[this.tableISSQNtot.total_IdColumn] = Convert.DBNull;
            public totalRow totalRow {
                get => (totalRow)this.GetParentRow(this.Table.ParentRelations["total_ISSQNtot"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["total_ISSQNtot"]);
            }
        }

        public partial class retTribDataTable : TypedTableBase<retTribRow> {
            private DataColumn columnvRetPIS;
            private DataColumn columnvRetCOFINS;
            private DataColumn columnvRetCSLL;
            private DataColumn columnvBCIRRF;
            private DataColumn columnvIRRF;
            private DataColumn columnvBCRetPrev;
            private DataColumn columnvRetPrev;
            private DataColumn columntotal_Id;
            public retTribDataTable() { this.TableName = "retTrib"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal retTribDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn vRetPISColumn => this.columnvRetPIS;
            public DataColumn vRetCOFINSColumn => this.columnvRetCOFINS;
            public DataColumn vRetCSLLColumn => this.columnvRetCSLL;
            public DataColumn vBCIRRFColumn => this.columnvBCIRRF;
            public DataColumn vIRRFColumn => this.columnvIRRF;
            public DataColumn vBCRetPrevColumn => this.columnvBCRetPrev;
            public DataColumn vRetPrevColumn => this.columnvRetPrev;
            public DataColumn total_IdColumn => this.columntotal_Id;
            public int Count => this.Rows.Count;
            public retTribRow this[int index] => (retTribRow)this.Rows[index];
            public retTribRow NewretTribRow() => (retTribRow)this.NewRow();
            public void AddretTribRow(retTribRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new retTribDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new retTribRow(builder);
            protected override Type GetRowType() => typeof(retTribRow);
            internal void InitVars() {
                this.columnvRetPIS = base.Columns["vRetPIS"];
                this.columnvRetCOFINS = base.Columns["vRetCOFINS"];
                this.columnvRetCSLL = base.Columns["vRetCSLL"];
                this.columnvBCIRRF = base.Columns["vBCIRRF"];
                this.columnvIRRF = base.Columns["vIRRF"];
                this.columnvBCRetPrev = base.Columns["vBCRetPrev"];
                this.columnvRetPrev = base.Columns["vRetPrev"];
                this.columntotal_Id = base.Columns["total_Id"];
            }
            private void InitClass() {
                this.columnvRetPIS = new DataColumn("vRetPIS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvRetPIS);
                this.columnvRetCOFINS = new DataColumn("vRetCOFINS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvRetCOFINS);
                this.columnvRetCSLL = new DataColumn("vRetCSLL", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvRetCSLL);
                this.columnvBCIRRF = new DataColumn("vBCIRRF", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBCIRRF);
                this.columnvIRRF = new DataColumn("vIRRF", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvIRRF);
                this.columnvBCRetPrev = new DataColumn("vBCRetPrev", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvBCRetPrev);
                this.columnvRetPrev = new DataColumn("vRetPrev", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnvRetPrev);
                this.columntotal_Id = new DataColumn("total_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columntotal_Id);
            }
        }

        public partial class retTribRow : DataRow {
            private retTribDataTable tableretTrib;
            internal retTribRow(DataRowBuilder rb) : base(rb) { this.tableretTrib = (retTribDataTable)this.Table; }
            public string vRetPIS {
                get { try { return (string)this[this.tableretTrib.vRetPISColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vRetPIS' in table 'retTrib' is DBNull.", e); } }
                set { this[this.tableretTrib.vRetPISColumn] = value; }
            }
            public bool IsvRetPISNull() => this.IsNull(this.tableretTrib.vRetPISColumn);
            public void SetvRetPISNull() => this[this.tableretTrib.vRetPISColumn] = Convert.DBNull;
            public string vRetCOFINS {
                get { try { return (string)this[this.tableretTrib.vRetCOFINSColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vRetCOFINS' in table 'retTrib' is DBNull.", e); } }
                set { this[this.tableretTrib.vRetCOFINSColumn] = value; }
            }
            public bool IsvRetCOFINSNull() => this.IsNull(this.tableretTrib.vRetCOFINSColumn);
            public void SetvRetCOFINSNull() => this[this.tableretTrib.vRetCOFINSColumn] = Convert.DBNull;
            public string vRetCSLL {
                get { try { return (string)this[this.tableretTrib.vRetCSLLColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vRetCSLL' in table 'retTrib' is DBNull.", e); } }
                set { this[this.tableretTrib.vRetCSLLColumn] = value; }
            }
            public bool IsvRetCSLLNull() => this.IsNull(this.tableretTrib.vRetCSLLColumn);
            public void SetvRetCSLLNull() => this[this.tableretTrib.vRetCSLLColumn] = Convert.DBNull;
            public string vBCIRRF {
                get { try { return (string)this[this.tableretTrib.vBCIRRFColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBCIRRF' in table 'retTrib' is DBNull.", e); } }
                set { this[this.tableretTrib.vBCIRRFColumn] = value; }
            }
            public bool IsvBCIRRFNull() => this.IsNull(this.tableretTrib.vBCIRRFColumn);
            public void SetvBCIRRFNull() => this[this.tableretTrib.vBCIRRFColumn] = Convert.DBNull;
            public string vIRRF {
                get { try { return (string)this[this.tableretTrib.vIRRFColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vIRRF' in table 'retTrib' is DBNull.", e); } }
                set { this[this.tableretTrib.vIRRFColumn] = value; }
            }
            public bool IsvIRRFNull() => this.IsNull(this.tableretTrib.vIRRFColumn);
            public void SetvIRRFNull() => this[this.tableretTrib.vIRRFColumn] = Convert.DBNull;
            public string vBCRetPrev {
                get { try { return (string)this[this.tableretTrib.vBCRetPrevColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vBCRetPrev' in table 'retTrib' is DBNull.", e); } }
                set { this[this.tableretTrib.vBCRetPrevColumn] = value; }
            }
            public bool IsvBCRetPrevNull() => this.IsNull(this.tableretTrib.vBCRetPrevColumn);
            public void SetvBCRetPrevNull() => this[this.tableretTrib.vBCRetPrevColumn] = Convert.DBNull;
            public string vRetPrev {
                get { try { return (string)this[this.tableretTrib.vRetPrevColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vRetPrev' in table 'retTrib' is DBNull.", e); } }
                set { this[this.tableretTrib.vRetPrevColumn] = value; }
            }
            public bool IsvRetPrevNull() => this.IsNull(this.tableretTrib.vRetPrevColumn);
            public void SetvRetPrevNull() => this[this.tableretTrib.vRetPrevColumn] = Convert.DBNull;
            public int total_Id {
                get { try { return (int)this[this.tableretTrib.total_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'total_Id' in table 'retTrib' is DBNull.", e); } }
                set { this[this.tableretTrib.total_IdColumn] = value; }
            }
            public bool Istotal_IdNull() => this.IsNull(this.tableretTrib.total_IdColumn);
            public void Settotal_IdNull() => this[this.tableretTrib.total_IdColumn] = Convert.DBNull;
            public totalRow totalRow {
                get => (totalRow)this.GetParentRow(this.Table.ParentRelations["total_retTrib"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["total_retTrib"]);
            }
        }

        public partial class transpDataTable : TypedTableBase<transpRow> {
            private DataColumn columnmodFrete;
            private DataColumn columninfNFe_Id;
            private DataColumn columntransp_Id;
            public transpDataTable() { this.TableName = "transp"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal transpDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn modFreteColumn => this.columnmodFrete;
            public DataColumn infNFe_IdColumn => this.columninfNFe_Id;
            public DataColumn transp_IdColumn => this.columntransp_Id;
            public int Count => this.Rows.Count;
            public transpRow this[int index] => (transpRow)this.Rows[index];
            public transpRow NewtranspRow() => (transpRow)this.NewRow();
            public void AddtranspRow(transpRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new transpDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new transpRow(builder);
            protected override Type GetRowType() => typeof(transpRow);
            internal void InitVars() {
                this.columnmodFrete = base.Columns["modFrete"];
                this.columninfNFe_Id = base.Columns["infNFe_Id"];
                this.columntransp_Id = base.Columns["transp_Id"];
            }
            private void InitClass() {
                this.columnmodFrete = new DataColumn("modFrete", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnmodFrete);
                this.columninfNFe_Id = new DataColumn("infNFe_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columninfNFe_Id);
                this.columntransp_Id = new DataColumn("transp_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columntransp_Id);
                this.columntransp_Id.AutoIncrement = true; this.columntransp_Id.AllowDBNull = false; this.columntransp_Id.Unique = true;
            }
        }

        public partial class transpRow : DataRow {
            private transpDataTable tabletransp;
            internal transpRow(DataRowBuilder rb) : base(rb) { this.tabletransp = (transpDataTable)this.Table; }
            public string modFrete {
                get { try { return (string)this[this.tabletransp.modFreteColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'modFrete' in table 'transp' is DBNull.", e); } }
                set { this[this.tabletransp.modFreteColumn] = value; }
            }
            public bool IsmodFreteNull() => this.IsNull(this.tabletransp.modFreteColumn);
            public void SetmodFreteNull() => this[this.tabletransp.modFreteColumn] = Convert.DBNull;
            public int infNFe_Id {
                get { try { return (int)this[this.tabletransp.infNFe_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'infNFe_Id' in table 'transp' is DBNull.", e); } }
                set { this[this.tabletransp.infNFe_IdColumn] = value; }
            }
            public bool IsinfNFe_IdNull() => this.IsNull(this.tabletransp.infNFe_IdColumn);
            public void SetinfNFe_IdNull() => this[this.tabletransp.infNFe_IdColumn] = Convert.DBNull;
            public int transp_Id {
                get { try { return (int)this[this.tabletransp.transp_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'transp_Id' in table 'transp' is DBNull.", e); } }
                set { this[this.tabletransp.transp_IdColumn] = value; }
            }
            public bool Istransp_IdNull() => this.IsNull(this.tabletransp.transp_IdColumn);
            public void Settransp_IdNull() => this[this.tabletransp.transp_IdColumn] = Convert.DBNull;
            public infNFeRow infNFeRow {
                get => (infNFeRow)this.GetParentRow(this.Table.ParentRelations["infNFe_transp"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["infNFe_transp"]);
            }
            public transportaRow[] GettransportaRows() => this.Table.ChildRelations["transp_transporta"] == null ? new transportaRow[0] : (transportaRow[])base.GetChildRows(this.Table.ChildRelations["transp_transporta"]);
            public retTranspRow[] GetretTranspRows() => this.Table.ChildRelations["transp_retTransp"] == null ? new retTranspRow[0] : (retTranspRow[])base.GetChildRows(this.Table.ChildRelations["transp_retTransp"]);
            public veicTranspRow[] GetveicTranspRows() => this.Table.ChildRelations["transp_veicTransp"] == null ? new veicTranspRow[0] : (veicTranspRow[])base.GetChildRows(this.Table.ChildRelations["transp_veicTransp"]);
            public reboqueRow[] GetreboqueRows() => this.Table.ChildRelations["transp_reboque"] == null ? new reboqueRow[0] : (reboqueRow[])base.GetChildRows(this.Table.ChildRelations["transp_reboque"]);
            public volRow[] GetvolRows() => this.Table.ChildRelations["transp_vol"] == null ? new volRow[0] : (volRow[])base.GetChildRows(this.Table.ChildRelations["transp_vol"]);
        }

        public partial class transportaDataTable : TypedTableBase<transportaRow> {
            private DataColumn columnCNPJ;
            private DataColumn columnCPF;
            private DataColumn columnIE;
            private DataColumn columnxNome;
            private DataColumn columnxEnder;
            private DataColumn columnxMun;
            private DataColumn columnUF;
            private DataColumn columntransp_Id;
            public transportaDataTable() { this.TableName = "transporta"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal transportaDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn CNPJColumn => this.columnCNPJ;
            public DataColumn CPFColumn => this.columnCPF;
            public DataColumn IEColumn => this.columnIE;
            public DataColumn xNomeColumn => this.columnxNome;
            public DataColumn xEnderColumn => this.columnxEnder;
            public DataColumn xMunColumn => this.columnxMun;
            public DataColumn UFColumn => this.columnUF;
            public DataColumn transp_IdColumn => this.columntransp_Id;
            public int Count => this.Rows.Count;
            public transportaRow this[int index] => (transportaRow)this.Rows[index];
            public transportaRow NewtransportaRow() => (transportaRow)this.NewRow();
            public void AddtransportaRow(transportaRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new transportaDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new transportaRow(builder);
            protected override Type GetRowType() => typeof(transportaRow);
            internal void InitVars() {
                this.columnCNPJ = base.Columns["CNPJ"];
                this.columnCPF = base.Columns["CPF"];
                this.columnIE = base.Columns["IE"];
                this.columnxNome = base.Columns["xNome"];
                this.columnxEnder = base.Columns["xEnder"];
                this.columnxMun = base.Columns["xMun"];
                this.columnUF = base.Columns["UF"];
                this.columntransp_Id = base.Columns["transp_Id"];
            }
            private void InitClass() {
                this.columnCNPJ = new DataColumn("CNPJ", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCNPJ);
                this.columnCPF = new DataColumn("CPF", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCPF);
                this.columnIE = new DataColumn("IE", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnIE);
                this.columnxNome = new DataColumn("xNome", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnxNome);
                this.columnxEnder = new DataColumn("xEnder", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnxEnder);
                this.columnxMun = new DataColumn("xMun", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnxMun);
                this.columnUF = new DataColumn("UF", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUF);
                this.columntransp_Id = new DataColumn("transp_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columntransp_Id);
            }
        }

        public partial class transportaRow : DataRow {
            private transportaDataTable tabletransporta;
            internal transportaRow(DataRowBuilder rb) : base(rb) { this.tabletransporta = (transportaDataTable)this.Table; }
            public string CNPJ {
                get { try { return (string)this[this.tabletransporta.CNPJColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CNPJ' in table 'transporta' is DBNull.", e); } }
                set { this[this.tabletransporta.CNPJColumn] = value; }
            }
            public bool IsCNPJNull() => this.IsNull(this.tabletransporta.CNPJColumn);
            public void SetCNPJNull() => this[this.tabletransporta.CNPJColumn] = Convert.DBNull;
            public string CPF {
                get { try { return (string)this[this.tabletransporta.CPFColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'CPF' in table 'transporta' is DBNull.", e); } }
                set { this[this.tabletransporta.CPFColumn] = value; }
            }
            public bool IsCPFNull() => this.IsNull(this.tabletransporta.CPFColumn);
            public void SetCPFNull() => this[this.tabletransporta.CPFColumn] = Convert.DBNull;
            public string IE {
                get { try { return (string)this[this.tabletransporta.IEColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'IE' in table 'transporta' is DBNull.", e); } }
                set { this[this.tabletransporta.IEColumn] = value; }
            }
            public bool IsIENull() => this.IsNull(this.tabletransporta.IEColumn);
            public void SetIENull() => this[this.tabletransporta.IEColumn] = Convert.DBNull;
            public string xNome {
                get { try { return (string)this[this.tabletransporta.xNomeColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'xNome' in table 'transporta' is DBNull.", e); } }
                set { this[this.tabletransporta.xNomeColumn] = value; }
            }
            public bool IsxNomeNull() => this.IsNull(this.tabletransporta.xNomeColumn);
            public void SetxNomeNull() => this[this.tabletransporta.xNomeColumn] = Convert.DBNull;
            public string xEnder {
                get { try { return (string)this[this.tabletransporta.xEnderColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'xEnder' in table 'transporta' is DBNull.", e); } }
                set { this[this.tabletransporta.xEnderColumn] = value; }
            }
            public bool IsxEnderNull() => this.IsNull(this.tabletransporta.xEnderColumn);
            public void SetxEnderNull() => this[this.tabletransporta.xEnderColumn] = Convert.DBNull;
            public string xMun {
                get { try { return (string)this[this.tabletransporta.xMunColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'xMun' in table 'transporta' is DBNull.", e); } }
                set { this[this.tabletransporta.xMunColumn] = value; }
            }
            public bool IsxMunNull() => this.IsNull(this.tabletransporta.xMunColumn);
            public void SetxMunNull() => this[this.tabletransporta.xMunColumn] = Convert.DBNull;
            public string UF {
                get { try { return (string)this[this.tabletransporta.UFColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'UF' in table 'transporta' is DBNull.", e); } }
                set { this[this.tabletransporta.UFColumn] = value; }
            }
            public bool IsUFNull() => this.IsNull(this.tabletransporta.UFColumn);
            public void SetUFNull() => this[this.tabletransporta.UFColumn] = Convert.DBNull;
            public int transp_Id {
                get { try { return (int)this[this.tabletransporta.transp_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'transp_Id' in table 'transporta' is DBNull.", e); } }
                set { this[this.tabletransporta.transp_IdColumn] = value; }
            }
            public bool Istransp_IdNull() => this.IsNull(this.tabletransporta.transp_IdColumn);
            public void Settransp_IdNull() => this[this.tabletransporta.transp_IdColumn] = Convert.DBNull;
            public transpRow transpRow {
                get => (transpRow)this.GetParentRow(this.Table.ParentRelations["transp_transporta"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["transp_transporta"]);
            }
        }

        public partial class retTranspDataTable : TypedTableBase<retTranspRow> {
            private DataColumn columntransp_Id;
            public retTranspDataTable() { this.TableName = "retTransp"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal retTranspDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn transp_IdColumn => this.columntransp_Id;
            public int Count => this.Rows.Count;
            public retTranspRow this[int index] => (retTranspRow)this.Rows[index];
            public retTranspRow NewretTranspRow() => (retTranspRow)this.NewRow();
            public void AddretTranspRow(retTranspRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new retTranspDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new retTranspRow(builder);
            protected override Type GetRowType() => typeof(retTranspRow);
            internal void InitVars() {
                this.columntransp_Id = base.Columns["transp_Id"];
            }
            private void InitClass() {
                this.columntransp_Id = new DataColumn("transp_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columntransp_Id);
            }
        }

        public partial class retTranspRow : DataRow {
            private retTranspDataTable tableretTransp;
            internal retTranspRow(DataRowBuilder rb) : base(rb) { this.tableretTransp = (retTranspDataTable)this.Table; }
            public int transp_Id {
                get { try { return (int)this[this.tableretTransp.transp_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'transp_Id' in table 'retTransp' is DBNull.", e); } }
                set { this[this.tableretTransp.transp_IdColumn] = value; }
            }
            public bool Istransp_IdNull() => this.IsNull(this.tableretTransp.transp_IdColumn);
            public void Settransp_IdNull() => this[this.tableretTransp.transp_IdColumn] = Convert.DBNull;
            public transpRow transpRow {
                get => (transpRow)this.GetParentRow(this.Table.ParentRelations["transp_retTransp"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["transp_retTransp"]);
            }
        }

        public partial class veicTranspDataTable : TypedTableBase<veicTranspRow> {
            private DataColumn columntransp_Id;
            public veicTranspDataTable() { this.TableName = "veicTransp"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal veicTranspDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn transp_IdColumn => this.columntransp_Id;
            public int Count => this.Rows.Count;
            public veicTranspRow this[int index] => (veicTranspRow)this.Rows[index];
            public veicTranspRow NewveicTranspRow() => (veicTranspRow)this.NewRow();
            public void AddveicTranspRow(veicTranspRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new veicTranspDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new veicTranspRow(builder);
            protected override Type GetRowType() => typeof(veicTranspRow);
            internal void InitVars() {
                this.columntransp_Id = base.Columns["transp_Id"];
            }
            private void InitClass() {
                this.columntransp_Id = new DataColumn("transp_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columntransp_Id);
            }
        }

        public partial class veicTranspRow : DataRow {
            private veicTranspDataTable tableveicTransp;
            internal veicTranspRow(DataRowBuilder rb) : base(rb) { this.tableveicTransp = (veicTranspDataTable)this.Table; }
            public int transp_Id {
                get { try { return (int)this[this.tableveicTransp.transp_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'transp_Id' in table 'veicTransp' is DBNull.", e); } }
                set { this[this.tableveicTransp.transp_IdColumn] = value; }
            }
            public bool Istransp_IdNull() => this.IsNull(this.tableveicTransp.transp_IdColumn);
            public void Settransp_IdNull() => this[this.tableveicTransp.transp_IdColumn] = Convert.DBNull;
            public transpRow transpRow {
                get => (transpRow)this.GetParentRow(this.Table.ParentRelations["transp_veicTransp"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["transp_veicTransp"]);
            }
        }

        public partial class reboqueDataTable : TypedTableBase<reboqueRow> {
            private DataColumn columntransp_Id;
            public reboqueDataTable() { this.TableName = "reboque"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal reboqueDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn transp_IdColumn => this.columntransp_Id;
            public int Count => this.Rows.Count;
            public reboqueRow this[int index] => (reboqueRow)this.Rows[index];
            public reboqueRow NewreboqueRow() => (reboqueRow)this.NewRow();
            public void AddreboqueRow(reboqueRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new reboqueDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new reboqueRow(builder);
            protected override Type GetRowType() => typeof(reboqueRow);
            internal void InitVars() {
                this.columntransp_Id = base.Columns["transp_Id"];
            }
            private void InitClass() {
                this.columntransp_Id = new DataColumn("transp_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columntransp_Id);
            }
        }

        public partial class reboqueRow : DataRow {
            private reboqueDataTable tablereboque;
            internal reboqueRow(DataRowBuilder rb) : base(rb) { this.tablereboque = (reboqueDataTable)this.Table; }
            public int transp_Id {
                get { try { return (int)this[this.tablereboque.transp_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'transp_Id' in table 'reboque' is DBNull.", e); } }
                set { this[this.tablereboque.transp_IdColumn] = value; }
            }
            public bool Istransp_IdNull() => this.IsNull(this.tablereboque.transp_IdColumn);
            public void Settransp_IdNull() => this[this.tablereboque.transp_IdColumn] = Convert.DBNull;
            public transpRow transpRow {
                get => (transpRow)this.GetParentRow(this.Table.ParentRelations["transp_reboque"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["transp_reboque"]);
            }
        }

        public partial class volDataTable : TypedTableBase<volRow> {
            private DataColumn columntransp_Id;
            private DataColumn columnvol_Id;
            public volDataTable() { this.TableName = "vol"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal volDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn transp_IdColumn => this.columntransp_Id;
            public DataColumn vol_IdColumn => this.columnvol_Id;
            public int Count => this.Rows.Count;
            public volRow this[int index] => (volRow)this.Rows[index];
            public volRow NewvolRow() => (volRow)this.NewRow();
            public void AddvolRow(volRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new volDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new volRow(builder);
            protected override Type GetRowType() => typeof(volRow);
            internal void InitVars() {
                this.columntransp_Id = base.Columns["transp_Id"];
                this.columnvol_Id = base.Columns["vol_Id"];
            }
            private void InitClass() {
                this.columntransp_Id = new DataColumn("transp_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columntransp_Id);
                this.columnvol_Id = new DataColumn("vol_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnvol_Id);
                this.columnvol_Id.AutoIncrement = true; this.columnvol_Id.AllowDBNull = false; this.columnvol_Id.Unique = true;
            }
        }

        public partial class volRow : DataRow {
            private volDataTable tablevol;
            internal volRow(DataRowBuilder rb) : base(rb) { this.tablevol = (volDataTable)this.Table; }
            public int transp_Id {
                get { try { return (int)this[this.tablevol.transp_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'transp_Id' in table 'vol' is DBNull.", e); } }
                set { this[this.tablevol.transp_IdColumn] = value; }
            }
            public bool Istransp_IdNull() => this.IsNull(this.tablevol.transp_IdColumn);
            public void Settransp_IdNull() => this[this.tablevol.transp_IdColumn] = Convert.DBNull;
            public int vol_Id {
                get { try { return (int)this[this.tablevol.vol_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vol_Id' in table 'vol' is DBNull.", e); } }
                set { this[this.tablevol.vol_IdColumn] = value; }
            }
            public bool Isvol_IdNull() => this.IsNull(this.tablevol.vol_IdColumn);
            public void Setvol_IdNull() => this[this.tablevol.vol_IdColumn] = Convert.DBNull;
            public transpRow transpRow {
                get => (transpRow)this.GetParentRow(this.Table.ParentRelations["transp_vol"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["transp_vol"]);
            }
            public lacresRow[] GetlacresRows() => this.Table.ChildRelations["vol_lacres"] == null ? new lacresRow[0] : (lacresRow[])base.GetChildRows(this.Table.ChildRelations["vol_lacres"]);
        }

        public partial class lacresDataTable : TypedTableBase<lacresRow> {
            private DataColumn columnvol_Id;
            public lacresDataTable() { this.TableName = "lacres"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal lacresDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn vol_IdColumn => this.columnvol_Id;
            public int Count => this.Rows.Count;
            public lacresRow this[int index] => (lacresRow)this.Rows[index];
            public lacresRow NewlacresRow() => (lacresRow)this.NewRow();
            public void AddlacresRow(lacresRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new lacresDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new lacresRow(builder);
            protected override Type GetRowType() => typeof(lacresRow);
            internal void InitVars() {
                this.columnvol_Id = base.Columns["vol_Id"];
            }
            private void InitClass() {
                this.columnvol_Id = new DataColumn("vol_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnvol_Id);
            }
        }

        public partial class lacresRow : DataRow {
            private lacresDataTable tablelacres;
            internal lacresRow(DataRowBuilder rb) : base(rb) { this.tablelacres = (lacresDataTable)this.Table; }
            public int vol_Id {
                get { try { return (int)this[this.tablelacres.vol_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'vol_Id' in table 'lacres' is DBNull.", e); } }
                set { this[this.tablelacres.vol_IdColumn] = value; }
            }
            public bool Isvol_IdNull() => this.IsNull(this.tablelacres.vol_IdColumn);
            public void Setvol_IdNull() => this[this.tablelacres.vol_IdColumn] = Convert.DBNull;
            public volRow volRow {
                get => (volRow)this.GetParentRow(this.Table.ParentRelations["vol_lacres"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["vol_lacres"]);
            }
        }

        public partial class cobrDataTable : TypedTableBase<cobrRow> {
            private DataColumn columncobr_Id;
            private DataColumn columninfNFe_Id;
            public cobrDataTable() { this.TableName = "cobr"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal cobrDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn cobr_IdColumn => this.columncobr_Id;
            public DataColumn infNFe_IdColumn => this.columninfNFe_Id;
            public int Count => this.Rows.Count;
            public cobrRow this[int index] => (cobrRow)this.Rows[index];
            public cobrRow NewcobrRow() => (cobrRow)this.NewRow();
            public void AddcobrRow(cobrRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new cobrDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new cobrRow(builder);
            protected override Type GetRowType() => typeof(cobrRow);
            internal void InitVars() {
                this.columncobr_Id = base.Columns["cobr_Id"];
                this.columninfNFe_Id = base.Columns["infNFe_Id"];
            }
            private void InitClass() {
                this.columncobr_Id = new DataColumn("cobr_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columncobr_Id);
                this.columncobr_Id.AutoIncrement = true; this.columncobr_Id.AllowDBNull = false; this.columncobr_Id.Unique = true;
                this.columninfNFe_Id = new DataColumn("infNFe_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columninfNFe_Id);
            }
        }

        public partial class cobrRow : DataRow {
            private cobrDataTable tablecobr;
            internal cobrRow(DataRowBuilder rb) : base(rb) { this.tablecobr = (cobrDataTable)this.Table; }
            public int cobr_Id {
                get { try { return (int)this[this.tablecobr.cobr_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cobr_Id' in table 'cobr' is DBNull.", e); } }
                set { this[this.tablecobr.cobr_IdColumn] = value; }
            }
            public bool Iscobr_IdNull() => this.IsNull(this.tablecobr.cobr_IdColumn);
            public void Setcobr_IdNull() => this[this.tablecobr.cobr_IdColumn] = Convert.DBNull;
            public int infNFe_Id {
                get { try { return (int)this[this.tablecobr.infNFe_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'infNFe_Id' in table 'cobr' is DBNull.", e); } }
                set { this[this.tablecobr.infNFe_IdColumn] = value; }
            }
            public bool IsinfNFe_IdNull() => this.IsNull(this.tablecobr.infNFe_IdColumn);
            public void SetinfNFe_IdNull() => this[this.tablecobr.infNFe_IdColumn] = Convert.DBNull;
            public infNFeRow infNFeRow {
                get => (infNFeRow)this.GetParentRow(this.Table.ParentRelations["infNFe_cobr"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["infNFe_cobr"]);
            }
            public fatRow[] GetfatRows() => this.Table.ChildRelations["cobr_fat"] == null ? new fatRow[0] : (fatRow[])base.GetChildRows(this.Table.ChildRelations["cobr_fat"]);
            public dupRow[] GetdupRows() => this.Table.ChildRelations["cobr_dup"] == null ? new dupRow[0] : (dupRow[])base.GetChildRows(this.Table.ChildRelations["cobr_dup"]);
        }

        public partial class fatDataTable : TypedTableBase<fatRow> {
            private DataColumn columncobr_Id;
            public fatDataTable() { this.TableName = "fat"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal fatDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn cobr_IdColumn => this.columncobr_Id;
            public int Count => this.Rows.Count;
            public fatRow this[int index] => (fatRow)this.Rows[index];
            public fatRow NewfatRow() => (fatRow)this.NewRow();
            public void AddfatRow(fatRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new fatDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new fatRow(builder);
            protected override Type GetRowType() => typeof(fatRow);
            internal void InitVars() {
                this.columncobr_Id = base.Columns["cobr_Id"];
            }
            private void InitClass() {
                this.columncobr_Id = new DataColumn("cobr_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columncobr_Id);
            }
        }

        public partial class fatRow : DataRow {
            private fatDataTable tablefat;
            internal fatRow(DataRowBuilder rb) : base(rb) { this.tablefat = (fatDataTable)this.Table; }
            public int cobr_Id {
                get { try { return (int)this[this.tablefat.cobr_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cobr_Id' in table 'fat' is DBNull.", e); } }
                set { this[this.tablefat.cobr_IdColumn] = value; }
            }
            public bool Iscobr_IdNull() => this.IsNull(this.tablefat.cobr_IdColumn);
            public void Setcobr_IdNull() => this[this.tablefat.cobr_IdColumn] = Convert.DBNull;
            public cobrRow cobrRow {
                get => (cobrRow)this.GetParentRow(this.Table.ParentRelations["cobr_fat"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["cobr_fat"]);
            }
        }

        public partial class dupDataTable : TypedTableBase<dupRow> {
            private DataColumn columncobr_Id;
            public dupDataTable() { this.TableName = "dup"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal dupDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn cobr_IdColumn => this.columncobr_Id;
            public int Count => this.Rows.Count;
            public dupRow this[int index] => (dupRow)this.Rows[index];
            public dupRow NewdupRow() => (dupRow)this.NewRow();
            public void AdddupRow(dupRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new dupDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new dupRow(builder);
            protected override Type GetRowType() => typeof(dupRow);
            internal void InitVars() {
                this.columncobr_Id = base.Columns["cobr_Id"];
            }
            private void InitClass() {
                this.columncobr_Id = new DataColumn("cobr_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columncobr_Id);
            }
        }

        public partial class dupRow : DataRow {
            private dupDataTable tabledup;
            internal dupRow(DataRowBuilder rb) : base(rb) { this.tabledup = (dupDataTable)this.Table; }
            public int cobr_Id {
                get { try { return (int)this[this.tabledup.cobr_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cobr_Id' in table 'dup' is DBNull.", e); } }
                set { this[this.tabledup.cobr_IdColumn] = value; }
            }
            public bool Iscobr_IdNull() => this.IsNull(this.tabledup.cobr_IdColumn);
            public void Setcobr_IdNull() => this[this.tabledup.cobr_IdColumn] = Convert.DBNull;
            public cobrRow cobrRow {
                get => (cobrRow)this.GetParentRow(this.Table.ParentRelations["cobr_dup"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["cobr_dup"]);
            }
        }

        public partial class infAdicDataTable : TypedTableBase<infAdicRow> {
            private DataColumn columninfAdic_Id;
            private DataColumn columninfNFe_Id;
            public infAdicDataTable() { this.TableName = "infAdic"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal infAdicDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn infAdic_IdColumn => this.columninfAdic_Id;
            public DataColumn infNFe_IdColumn => this.columninfNFe_Id;
            public int Count => this.Rows.Count;
            public infAdicRow this[int index] => (infAdicRow)this.Rows[index];
            public infAdicRow NewinfAdicRow() => (infAdicRow)this.NewRow();
            public void AddinfAdicRow(infAdicRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new infAdicDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new infAdicRow(builder);
            protected override Type GetRowType() => typeof(infAdicRow);
            internal void InitVars() {
                this.columninfAdic_Id = base.Columns["infAdic_Id"];
                this.columninfNFe_Id = base.Columns["infNFe_Id"];
            }
            private void InitClass() {
                this.columninfAdic_Id = new DataColumn("infAdic_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columninfAdic_Id);
                this.columninfAdic_Id.AutoIncrement = true; this.columninfAdic_Id.AllowDBNull = false; this.columninfAdic_Id.Unique = true;
                this.columninfNFe_Id = new DataColumn("infNFe_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columninfNFe_Id);
            }
        }

        public partial class infAdicRow : DataRow {
            private infAdicDataTable tableinfAdic;
            internal infAdicRow(DataRowBuilder rb) : base(rb) { this.tableinfAdic = (infAdicDataTable)this.Table; }
            public int infAdic_Id {
                get { try { return (int)this[this.tableinfAdic.infAdic_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'infAdic_Id' in table 'infAdic' is DBNull.", e); } }
                set { this[this.tableinfAdic.infAdic_IdColumn] = value; }
            }
            public bool IsinfAdic_IdNull() => this.IsNull(this.tableinfAdic.infAdic_IdColumn);
            public void SetinfAdic_IdNull() => this[this.tableinfAdic.infAdic_IdColumn] = Convert.DBNull;
            public int infNFe_Id {
                get { try { return (int)this[this.tableinfAdic.infNFe_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'infNFe_Id' in table 'infAdic' is DBNull.", e); } }
                set { this[this.tableinfAdic.infNFe_IdColumn] = value; }
            }
            public bool IsinfNFe_IdNull() => this.IsNull(this.tableinfAdic.infNFe_IdColumn);
            public void SetinfNFe_IdNull() => this[this.tableinfAdic.infNFe_IdColumn] = Convert.DBNull;
            public infNFeRow infNFeRow {
                get => (infNFeRow)this.GetParentRow(this.Table.ParentRelations["infNFe_infAdic"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["infNFe_infAdic"]);
            }
            public obsContRow[] GetobsContRows() => this.Table.ChildRelations["infAdic_obsCont"] == null ? new obsContRow[0] : (obsContRow[])base.GetChildRows(this.Table.ChildRelations["infAdic_obsCont"]);
            public obsFiscoRow[] GetobsFiscoRows() => this.Table.ChildRelations["infAdic_obsFisco"] == null ? new obsFiscoRow[0] : (obsFiscoRow[])base.GetChildRows(this.Table.ChildRelations["infAdic_obsFisco"]);
            public procRefRow[] GetprocRefRows() => this.Table.ChildRelations["infAdic_procRef"] == null ? new procRefRow[0] : (procRefRow[])base.GetChildRows(this.Table.ChildRelations["infAdic_procRef"]);
        }

        public partial class obsContDataTable : TypedTableBase<obsContRow> {
            private DataColumn columninfAdic_Id;
            public obsContDataTable() { this.TableName = "obsCont"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal obsContDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn infAdic_IdColumn => this.columninfAdic_Id;
            public int Count => this.Rows.Count;
            public obsContRow this[int index] => (obsContRow)this.Rows[index];
            public obsContRow NewobsContRow() => (obsContRow)this.NewRow();
            public void AddobsContRow(obsContRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new obsContDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new obsContRow(builder);
            protected override Type GetRowType() => typeof(obsContRow);
            internal void InitVars() {
                this.columninfAdic_Id = base.Columns["infAdic_Id"];
            }
            private void InitClass() {
                this.columninfAdic_Id = new DataColumn("infAdic_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columninfAdic_Id);
            }
        }

        public partial class obsContRow : DataRow {
            private obsContDataTable tableobsCont;
            internal obsContRow(DataRowBuilder rb) : base(rb) { this.tableobsCont = (obsContDataTable)this.Table; }
            public int infAdic_Id {
                get { try { return (int)this[this.tableobsCont.infAdic_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'infAdic_Id' in table 'obsCont' is DBNull.", e); } }
                set { this[this.tableobsCont.infAdic_IdColumn] = value; }
            }
            public bool IsinfAdic_IdNull() => this.IsNull(this.tableobsCont.infAdic_IdColumn);
            public void SetinfAdic_IdNull() => this[this.tableobsCont.infAdic_IdColumn] = Convert.DBNull;
            public infAdicRow infAdicRow {
                get => (infAdicRow)this.GetParentRow(this.Table.ParentRelations["infAdic_obsCont"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["infAdic_obsCont"]);
            }
        }

        public partial class obsFiscoDataTable : TypedTableBase<obsFiscoRow> {
            private DataColumn columninfAdic_Id;
            public obsFiscoDataTable() { this.TableName = "obsFisco"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal obsFiscoDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn infAdic_IdColumn => this.columninfAdic_Id;
            public int Count => this.Rows.Count;
            public obsFiscoRow this[int index] => (obsFiscoRow)this.Rows[index];
            public obsFiscoRow NewobsFiscoRow() => (obsFiscoRow)this.NewRow();
            public void AddobsFiscoRow(obsFiscoRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new obsFiscoDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new obsFiscoRow(builder);
            protected override Type GetRowType() => typeof(obsFiscoRow);
            internal void InitVars() {
                this.columninfAdic_Id = base.Columns["infAdic_Id"];
            }
            private void InitClass() {
                this.columninfAdic_Id = new DataColumn("infAdic_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columninfAdic_Id);
            }
        }

        public partial class obsFiscoRow : DataRow {
            private obsFiscoDataTable tableobsFisco;
            internal obsFiscoRow(DataRowBuilder rb) : base(rb) { this.tableobsFisco = (obsFiscoDataTable)this.Table; }
            public int infAdic_Id {
                get { try { return (int)this[this.tableobsFisco.infAdic_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'infAdic_Id' in table 'obsFisco' is DBNull.", e); } }
                set { this[this.tableobsFisco.infAdic_IdColumn] = value; }
            }
            public bool IsinfAdic_IdNull() => this.IsNull(this.tableobsFisco.infAdic_IdColumn);
            public void SetinfAdic_IdNull() => this[this.tableobsFisco.infAdic_IdColumn] = Convert.DBNull;
            public infAdicRow infAdicRow {
                get => (infAdicRow)this.GetParentRow(this.Table.ParentRelations["infAdic_obsFisco"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["infAdic_obsFisco"]);
            }
        }

        public partial class procRefDataTable : TypedTableBase<procRefRow> {
            private DataColumn columninfAdic_Id;
            public procRefDataTable() { this.TableName = "procRef"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal procRefDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn infAdic_IdColumn => this.columninfAdic_Id;
            public int Count => this.Rows.Count;
            public procRefRow this[int index] => (procRefRow)this.Rows[index];
            public procRefRow NewprocRefRow() => (procRefRow)this.NewRow();
            public void AddprocRefRow(procRefRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new procRefDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new procRefRow(builder);
            protected override Type GetRowType() => typeof(procRefRow);
            internal void InitVars() {
                this.columninfAdic_Id = base.Columns["infAdic_Id"];
            }
            private void InitClass() {
                this.columninfAdic_Id = new DataColumn("infAdic_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columninfAdic_Id);
            }
        }

        public partial class procRefRow : DataRow {
            private procRefDataTable tableprocRef;
            internal procRefRow(DataRowBuilder rb) : base(rb) { this.tableprocRef = (procRefDataTable)this.Table; }
            public int infAdic_Id {
                get { try { return (int)this[this.tableprocRef.infAdic_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'infAdic_Id' in table 'procRef' is DBNull.", e); } }
                set { this[this.tableprocRef.infAdic_IdColumn] = value; }
            }
            public bool IsinfAdic_IdNull() => this.IsNull(this.tableprocRef.infAdic_IdColumn);
            public void SetinfAdic_IdNull() => this[this.tableprocRef.infAdic_IdColumn] = Convert.DBNull;
            public infAdicRow infAdicRow {
                get => (infAdicRow)this.GetParentRow(this.Table.ParentRelations["infAdic_procRef"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["infAdic_procRef"]);
            }
        }

        public partial class exportaDataTable : TypedTableBase<exportaRow> {
            private DataColumn columninfNFe_Id;
            public exportaDataTable() { this.TableName = "exporta"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal exportaDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn infNFe_IdColumn => this.columninfNFe_Id;
            public int Count => this.Rows.Count;
            public exportaRow this[int index] => (exportaRow)this.Rows[index];
            public exportaRow NewexportaRow() => (exportaRow)this.NewRow();
            public void AddexportaRow(exportaRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new exportaDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new exportaRow(builder);
            protected override Type GetRowType() => typeof(exportaRow);
            internal void InitVars() {
                this.columninfNFe_Id = base.Columns["infNFe_Id"];
            }
            private void InitClass() {
                this.columninfNFe_Id = new DataColumn("infNFe_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columninfNFe_Id);
            }
        }

        public partial class exportaRow : DataRow {
            private exportaDataTable tableexporta;
            internal exportaRow(DataRowBuilder rb) : base(rb) { this.tableexporta = (exportaDataTable)this.Table; }
            public int infNFe_Id {
                get { try { return (int)this[this.tableexporta.infNFe_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'infNFe_Id' in table 'exporta' is DBNull.", e); } }
                set { this[this.tableexporta.infNFe_IdColumn] = value; }
            }
            public bool IsinfNFe_IdNull() => this.IsNull(this.tableexporta.infNFe_IdColumn);
            public void SetinfNFe_IdNull() => this[this.tableexporta.infNFe_IdColumn] = Convert.DBNull;
            public infNFeRow infNFeRow {
                get => (infNFeRow)this.GetParentRow(this.Table.ParentRelations["infNFe_exporta"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["infNFe_exporta"]);
            }
        }

        public partial class compraDataTable : TypedTableBase<compraRow> {
            private DataColumn columninfNFe_Id;
            public compraDataTable() { this.TableName = "compra"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal compraDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn infNFe_IdColumn => this.columninfNFe_Id;
            public int Count => this.Rows.Count;
            public compraRow this[int index] => (compraRow)this.Rows[index];
            public compraRow NewcompraRow() => (compraRow)this.NewRow();
            public void AddcompraRow(compraRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new compraDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new compraRow(builder);
            protected override Type GetRowType() => typeof(compraRow);
            internal void InitVars() {
                this.columninfNFe_Id = base.Columns["infNFe_Id"];
            }
            private void InitClass() {
                this.columninfNFe_Id = new DataColumn("infNFe_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columninfNFe_Id);
            }
        }

        public partial class compraRow : DataRow {
            private compraDataTable tablecompra;
            internal compraRow(DataRowBuilder rb) : base(rb) { this.tablecompra = (compraDataTable)this.Table; }
            public int infNFe_Id {
                get { try { return (int)this[this.tablecompra.infNFe_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'infNFe_Id' in table 'compra' is DBNull.", e); } }
                set { this[this.tablecompra.infNFe_IdColumn] = value; }
            }
            public bool IsinfNFe_IdNull() => this.IsNull(this.tablecompra.infNFe_IdColumn);
            public void SetinfNFe_IdNull() => this[this.tablecompra.infNFe_IdColumn] = Convert.DBNull;
            public infNFeRow infNFeRow {
                get => (infNFeRow)this.GetParentRow(this.Table.ParentRelations["infNFe_compra"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["infNFe_compra"]);
            }
        }

        public partial class canaDataTable : TypedTableBase<canaRow> {
            private DataColumn columncana_Id;
            private DataColumn columninfNFe_Id;
            public canaDataTable() { this.TableName = "cana"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal canaDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn cana_IdColumn => this.columncana_Id;
            public DataColumn infNFe_IdColumn => this.columninfNFe_Id;
            public int Count => this.Rows.Count;
            public canaRow this[int index] => (canaRow)this.Rows[index];
            public canaRow NewcanaRow() => (canaRow)this.NewRow();
            public void AddcanaRow(canaRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new canaDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new canaRow(builder);
            protected override Type GetRowType() => typeof(canaRow);
            internal void InitVars() {
                this.columncana_Id = base.Columns["cana_Id"];
                this.columninfNFe_Id = base.Columns["infNFe_Id"];
            }
            private void InitClass() {
                this.columncana_Id = new DataColumn("cana_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columncana_Id);
                this.columncana_Id.AutoIncrement = true; this.columncana_Id.AllowDBNull = false; this.columncana_Id.Unique = true;
                this.columninfNFe_Id = new DataColumn("infNFe_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columninfNFe_Id);
            }
        }

        public partial class canaRow : DataRow {
            private canaDataTable tablecana;
            internal canaRow(DataRowBuilder rb) : base(rb) { this.tablecana = (canaDataTable)this.Table; }
            public int cana_Id {
                get { try { return (int)this[this.tablecana.cana_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cana_Id' in table 'cana' is DBNull.", e); } }
                set { this[this.tablecana.cana_IdColumn] = value; }
            }
            public bool Iscana_IdNull() => this.IsNull(this.tablecana.cana_IdColumn);
            public void Setcana_IdNull() => this[this.tablecana.cana_IdColumn] = Convert.DBNull;
            public int infNFe_Id {
                get { try { return (int)this[this.tablecana.infNFe_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'infNFe_Id' in table 'cana' is DBNull.", e); } }
                set { this[this.tablecana.infNFe_IdColumn] = value; }
            }
            public bool IsinfNFe_IdNull() => this.IsNull(this.tablecana.infNFe_IdColumn);
            public void SetinfNFe_IdNull() => this[this.tablecana.infNFe_IdColumn] = Convert.DBNull;
            public infNFeRow infNFeRow {
                get => (infNFeRow)this.GetParentRow(this.Table.ParentRelations["infNFe_cana"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["infNFe_cana"]);
            }
            public forDiaRow[] GetforDiaRows() => this.Table.ChildRelations["cana_forDia"] == null ? new forDiaRow[0] : (forDiaRow[])base.GetChildRows(this.Table.ChildRelations["cana_forDia"]);
            public deducRow[] GetdeducRows() => this.Table.ChildRelations["cana_deduc"] == null ? new deducRow[0] : (deducRow[])base.GetChildRows(this.Table.ChildRelations["cana_deduc"]);
        }

        public partial class forDiaDataTable : TypedTableBase<forDiaRow> {
            private DataColumn columncana_Id;
            public forDiaDataTable() { this.TableName = "forDia"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal forDiaDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn cana_IdColumn => this.columncana_Id;
            public int Count => this.Rows.Count;
            public forDiaRow this[int index] => (forDiaRow)this.Rows[index];
            public forDiaRow NewforDiaRow() => (forDiaRow)this.NewRow();
            public void AddforDiaRow(forDiaRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new forDiaDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new forDiaRow(builder);
            protected override Type GetRowType() => typeof(forDiaRow);
            internal void InitVars() {
                this.columncana_Id = base.Columns["cana_Id"];
            }
            private void InitClass() {
                this.columncana_Id = new DataColumn("cana_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columncana_Id);
            }
        }

        public partial class forDiaRow : DataRow {
            private forDiaDataTable tableforDia;
            internal forDiaRow(DataRowBuilder rb) : base(rb) { this.tableforDia = (forDiaDataTable)this.Table; }
            public int cana_Id {
                get { try { return (int)this[this.tableforDia.cana_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cana_Id' in table 'forDia' is DBNull.", e); } }
                set { this[this.tableforDia.cana_IdColumn] = value; }
            }
            public bool Iscana_IdNull() => this.IsNull(this.tableforDia.cana_IdColumn);
            public void Setcana_IdNull() => this[this.tableforDia.cana_IdColumn] = Convert.DBNull;
            public canaRow canaRow {
                get => (canaRow)this.GetParentRow(this.Table.ParentRelations["cana_forDia"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["cana_forDia"]);
            }
        }

        public partial class deducDataTable : TypedTableBase<deducRow> {
            private DataColumn columncana_Id;
            public deducDataTable() { this.TableName = "deduc"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal deducDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn cana_IdColumn => this.columncana_Id;
            public int Count => this.Rows.Count;
            public deducRow this[int index] => (deducRow)this.Rows[index];
            public deducRow NewdeducRow() => (deducRow)this.NewRow();
            public void AdddeducRow(deducRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new deducDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new deducRow(builder);
            protected override Type GetRowType() => typeof(deducRow);
            internal void InitVars() {
                this.columncana_Id = base.Columns["cana_Id"];
            }
            private void InitClass() {
                this.columncana_Id = new DataColumn("cana_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columncana_Id);
            }
        }

        public partial class deducRow : DataRow {
            private deducDataTable tablededuc;
            internal deducRow(DataRowBuilder rb) : base(rb) { this.tablededuc = (deducDataTable)this.Table; }
            public int cana_Id {
                get { try { return (int)this[this.tablededuc.cana_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'cana_Id' in table 'deduc' is DBNull.", e); } }
                set { this[this.tablededuc.cana_IdColumn] = value; }
            }
            public bool Iscana_IdNull() => this.IsNull(this.tablededuc.cana_IdColumn);
            public void Setcana_IdNull() => this[this.tablededuc.cana_IdColumn] = Convert.DBNull;
            public canaRow canaRow {
                get => (canaRow)this.GetParentRow(this.Table.ParentRelations["cana_deduc"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["cana_deduc"]);
            }
        }

        public partial class SignatureDataTable : TypedTableBase<SignatureRow> {
            private DataColumn columnNFe_Id;
            private DataColumn columnSignature_Id;
            public SignatureDataTable() { this.TableName = "Signature"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal SignatureDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn NFe_IdColumn => this.columnNFe_Id;
            public DataColumn Signature_IdColumn => this.columnSignature_Id;
            public int Count => this.Rows.Count;
            public SignatureRow this[int index] => (SignatureRow)this.Rows[index];
            public SignatureRow NewSignatureRow() => (SignatureRow)this.NewRow();
            public void AddSignatureRow(SignatureRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new SignatureDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new SignatureRow(builder);
            protected override Type GetRowType() => typeof(SignatureRow);
            internal void InitVars() {
                this.columnNFe_Id = base.Columns["NFe_Id"];
                this.columnSignature_Id = base.Columns["Signature_Id"];
            }
            private void InitClass() {
                this.columnNFe_Id = new DataColumn("NFe_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnNFe_Id);
                this.columnSignature_Id = new DataColumn("Signature_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnSignature_Id);
                this.columnSignature_Id.AutoIncrement = true; this.columnSignature_Id.AllowDBNull = false; this.columnSignature_Id.Unique = true;
            }
        }

        public partial class SignatureRow : DataRow {
            private SignatureDataTable tableSignature;
            internal SignatureRow(DataRowBuilder rb) : base(rb) { this.tableSignature = (SignatureDataTable)this.Table; }
            public int NFe_Id {
                get { try { return (int)this[this.tableSignature.NFe_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'NFe_Id' in table 'Signature' is DBNull.", e); } }
                set { this[this.tableSignature.NFe_IdColumn] = value; }
            }
            public bool IsNFe_IdNull() => this.IsNull(this.tableSignature.NFe_IdColumn);
            public void SetNFe_IdNull() => this[this.tableSignature.NFe_IdColumn] = Convert.DBNull;
            public int Signature_Id {
                get { try { return (int)this[this.tableSignature.Signature_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Signature_Id' in table 'Signature' is DBNull.", e); } }
                set { this[this.tableSignature.Signature_IdColumn] = value; }
            }
            public bool IsSignature_IdNull() => this.IsNull(this.tableSignature.Signature_IdColumn);
            public void SetSignature_IdNull() => this[this.tableSignature.Signature_IdColumn] = Convert.DBNull;
            public NFeRow NFeRow {
                get => (NFeRow)this.GetParentRow(this.Table.ParentRelations["NFe_Signature"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["NFe_Signature"]);
            }
            public SignedInfoRow[] GetSignedInfoRows() => this.Table.ChildRelations["Signature_SignedInfo"] == null ? new SignedInfoRow[0] : (SignedInfoRow[])base.GetChildRows(this.Table.ChildRelations["Signature_SignedInfo"]);
            public SignatureValueRow[] GetSignatureValueRows() => this.Table.ChildRelations["Signature_SignatureValue"] == null ? new SignatureValueRow[0] : (SignatureValueRow[])base.GetChildRows(this.Table.ChildRelations["Signature_SignatureValue"]);
            public KeyInfoRow[] GetKeyInfoRows() => this.Table.ChildRelations["Signature_KeyInfo"] == null ? new KeyInfoRow[0] : (KeyInfoRow[])base.GetChildRows(this.Table.ChildRelations["Signature_KeyInfo"]);
        }

        public partial class SignedInfoDataTable : TypedTableBase<SignedInfoRow> {
            private DataColumn columnSignature_Id;
            private DataColumn columnSignedInfo_Id;
            public SignedInfoDataTable() { this.TableName = "SignedInfo"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal SignedInfoDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn Signature_IdColumn => this.columnSignature_Id;
            public DataColumn SignedInfo_IdColumn => this.columnSignedInfo_Id;
            public int Count => this.Rows.Count;
            public SignedInfoRow this[int index] => (SignedInfoRow)this.Rows[index];
            public SignedInfoRow NewSignedInfoRow() => (SignedInfoRow)this.NewRow();
            public void AddSignedInfoRow(SignedInfoRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new SignedInfoDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new SignedInfoRow(builder);
            protected override Type GetRowType() => typeof(SignedInfoRow);
            internal void InitVars() {
                this.columnSignature_Id = base.Columns["Signature_Id"];
                this.columnSignedInfo_Id = base.Columns["SignedInfo_Id"];
            }
            private void InitClass() {
                this.columnSignature_Id = new DataColumn("Signature_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnSignature_Id);
                this.columnSignedInfo_Id = new DataColumn("SignedInfo_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnSignedInfo_Id);
                this.columnSignedInfo_Id.AutoIncrement = true; this.columnSignedInfo_Id.AllowDBNull = false; this.columnSignedInfo_Id.Unique = true;
            }
        }

        public partial class SignedInfoRow : DataRow {
            private SignedInfoDataTable tableSignedInfo;
            internal SignedInfoRow(DataRowBuilder rb) : base(rb) { this.tableSignedInfo = (SignedInfoDataTable)this.Table; }
            public int Signature_Id {
                get { try { return (int)this[this.tableSignedInfo.Signature_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Signature_Id' in table 'SignedInfo' is DBNull.", e); } }
                set { this[this.tableSignedInfo.Signature_IdColumn] = value; }
            }
            public bool IsSignature_IdNull() => this.IsNull(this.tableSignedInfo.Signature_IdColumn);
            public void SetSignature_IdNull() => this[this.tableSignedInfo.Signature_IdColumn] = Convert.DBNull;
            public int SignedInfo_Id {
                get { try { return (int)this[this.tableSignedInfo.SignedInfo_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'SignedInfo_Id' in table 'SignedInfo' is DBNull.", e); } }
                set { this[this.tableSignedInfo.SignedInfo_IdColumn] = value; }
            }
            public bool IsSignedInfo_IdNull() => this.IsNull(this.tableSignedInfo.SignedInfo_IdColumn);
            public void SetSignedInfo_IdNull() => this[this.tableSignedInfo.SignedInfo_IdColumn] = Convert.DBNull;
            public SignatureRow SignatureRow {
                get => (SignatureRow)this.GetParentRow(this.Table.ParentRelations["Signature_SignedInfo"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["Signature_SignedInfo"]);
            }
            public CanonicalizationMethodRow[] GetCanonicalizationMethodRows() => this.Table.ChildRelations["SignedInfo_CanonicalizationMethod"] == null ? new CanonicalizationMethodRow[0] : (CanonicalizationMethodRow[])base.GetChildRows(this.Table.ChildRelations["SignedInfo_CanonicalizationMethod"]);
            public SignatureMethodRow[] GetSignatureMethodRows() => this.Table.ChildRelations["SignedInfo_SignatureMethod"] == null ? new SignatureMethodRow[0] : (SignatureMethodRow[])base.GetChildRows(this.Table.ChildRelations["SignedInfo_SignatureMethod"]);
            public ReferenceRow[] GetReferenceRows() => this.Table.ChildRelations["SignedInfo_Reference"] == null ? new ReferenceRow[0] : (ReferenceRow[])base.GetChildRows(this.Table.ChildRelations["SignedInfo_Reference"]);
        }

        public partial class CanonicalizationMethodDataTable : TypedTableBase<CanonicalizationMethodRow> {
            private DataColumn columnSignedInfo_Id;
            public CanonicalizationMethodDataTable() { this.TableName = "CanonicalizationMethod"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal CanonicalizationMethodDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn SignedInfo_IdColumn => this.columnSignedInfo_Id;
            public int Count => this.Rows.Count;
            public CanonicalizationMethodRow this[int index] => (CanonicalizationMethodRow)this.Rows[index];
            public CanonicalizationMethodRow NewCanonicalizationMethodRow() => (CanonicalizationMethodRow)this.NewRow();
            public void AddCanonicalizationMethodRow(CanonicalizationMethodRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new CanonicalizationMethodDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CanonicalizationMethodRow(builder);
            protected override Type GetRowType() => typeof(CanonicalizationMethodRow);
            internal void InitVars() {
                this.columnSignedInfo_Id = base.Columns["SignedInfo_Id"];
            }
            private void InitClass() {
                this.columnSignedInfo_Id = new DataColumn("SignedInfo_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnSignedInfo_Id);
            }
        }

        public partial class CanonicalizationMethodRow : DataRow {
            private CanonicalizationMethodDataTable tableCanonicalizationMethod;
            internal CanonicalizationMethodRow(DataRowBuilder rb) : base(rb) { this.tableCanonicalizationMethod = (CanonicalizationMethodDataTable)this.Table; }
            public int SignedInfo_Id {
                get { try { return (int)this[this.tableCanonicalizationMethod.SignedInfo_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'SignedInfo_Id' in table 'CanonicalizationMethod' is DBNull.", e); } }
                set { this[this.tableCanonicalizationMethod.SignedInfo_IdColumn] = value; }
            }
            public bool IsSignedInfo_IdNull() => this.IsNull(this.tableCanonicalizationMethod.SignedInfo_IdColumn);
            public void SetSignedInfo_IdNull() => this[this.tableCanonicalizationMethod.SignedInfo_IdColumn] = Convert.DBNull;
            public SignedInfoRow SignedInfoRow {
                get => (SignedInfoRow)this.GetParentRow(this.Table.ParentRelations["SignedInfo_CanonicalizationMethod"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["SignedInfo_CanonicalizationMethod"]);
            }
        }

        public partial class SignatureMethodDataTable : TypedTableBase<SignatureMethodRow> {
            private DataColumn columnSignedInfo_Id;
            public SignatureMethodDataTable() { this.TableName = "SignatureMethod"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal SignatureMethodDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn SignedInfo_IdColumn => this.columnSignedInfo_Id;
            public int Count => this.Rows.Count;
            public SignatureMethodRow this[int index] => (SignatureMethodRow)this.Rows[index];
            public SignatureMethodRow NewSignatureMethodRow() => (SignatureMethodRow)this.NewRow();
            public void AddSignatureMethodRow(SignatureMethodRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new SignatureMethodDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new SignatureMethodRow(builder);
            protected override Type GetRowType() => typeof(SignatureMethodRow);
            internal void InitVars() {
                this.columnSignedInfo_Id = base.Columns["SignedInfo_Id"];
            }
            private void InitClass() {
                this.columnSignedInfo_Id = new DataColumn("SignedInfo_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnSignedInfo_Id);
            }
        }

        public partial class SignatureMethodRow : DataRow {
            private SignatureMethodDataTable tableSignatureMethod;
            internal SignatureMethodRow(DataRowBuilder rb) : base(rb) { this.tableSignatureMethod = (SignatureMethodDataTable)this.Table; }
            public int SignedInfo_Id {
                get { try { return (int)this[this.tableSignatureMethod.SignedInfo_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'SignedInfo_Id' in table 'SignatureMethod' is DBNull.", e); } }
                set { this[this.tableSignatureMethod.SignedInfo_IdColumn] = value; }
            }
            public bool IsSignedInfo_IdNull() => this.IsNull(this.tableSignatureMethod.SignedInfo_IdColumn);
            public void SetSignedInfo_IdNull() => this[this.tableSignatureMethod.SignedInfo_IdColumn] = Convert.DBNull;
            public SignedInfoRow SignedInfoRow {
                get => (SignedInfoRow)this.GetParentRow(this.Table.ParentRelations["SignedInfo_SignatureMethod"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["SignedInfo_SignatureMethod"]);
            }
        }

        public partial class ReferenceDataTable : TypedTableBase<ReferenceRow> {
            private DataColumn columnReference_Id;
            private DataColumn columnSignedInfo_Id;
            public ReferenceDataTable() { this.TableName = "Reference"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal ReferenceDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn Reference_IdColumn => this.columnReference_Id;
            public DataColumn SignedInfo_IdColumn => this.columnSignedInfo_Id;
            public int Count => this.Rows.Count;
            public ReferenceRow this[int index] => (ReferenceRow)this.Rows[index];
            public ReferenceRow NewReferenceRow() => (ReferenceRow)this.NewRow();
            public void AddReferenceRow(ReferenceRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new ReferenceDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ReferenceRow(builder);
            protected override Type GetRowType() => typeof(ReferenceRow);
            internal void InitVars() {
                this.columnReference_Id = base.Columns["Reference_Id"];
                this.columnSignedInfo_Id = base.Columns["SignedInfo_Id"];
            }
            private void InitClass() {
                this.columnReference_Id = new DataColumn("Reference_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnReference_Id);
                this.columnReference_Id.AutoIncrement = true; this.columnReference_Id.AllowDBNull = false; this.columnReference_Id.Unique = true;
                this.columnSignedInfo_Id = new DataColumn("SignedInfo_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnSignedInfo_Id);
            }
        }

        public partial class ReferenceRow : DataRow {
            private ReferenceDataTable tableReference;
            internal ReferenceRow(DataRowBuilder rb) : base(rb) { this.tableReference = (ReferenceDataTable)this.Table; }
            public int Reference_Id {
                get { try { return (int)this[this.tableReference.Reference_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Reference_Id' in table 'Reference' is DBNull.", e); } }
                set { this[this.tableReference.Reference_IdColumn] = value; }
            }
            public bool IsReference_IdNull() => this.IsNull(this.tableReference.Reference_IdColumn);
            public void SetReference_IdNull() => this[this.tableReference.Reference_IdColumn] = Convert.DBNull;
            public int SignedInfo_Id {
                get { try { return (int)this[this.tableReference.SignedInfo_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'SignedInfo_Id' in table 'Reference' is DBNull.", e); } }
                set { this[this.tableReference.SignedInfo_IdColumn] = value; }
            }
            public bool IsSignedInfo_IdNull() => this.IsNull(this.tableReference.SignedInfo_IdColumn);
            public void SetSignedInfo_IdNull() => this[this.tableReference.SignedInfo_IdColumn] = Convert.DBNull;
            public SignedInfoRow SignedInfoRow {
                get => (SignedInfoRow)this.GetParentRow(this.Table.ParentRelations["SignedInfo_Reference"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["SignedInfo_Reference"]);
            }
            public TransformsRow[] GetTransformsRows() => this.Table.ChildRelations["Reference_Transforms"] == null ? new TransformsRow[0] : (TransformsRow[])base.GetChildRows(this.Table.ChildRelations["Reference_Transforms"]);
            public DigestMethodRow[] GetDigestMethodRows() => this.Table.ChildRelations["Reference_DigestMethod"] == null ? new DigestMethodRow[0] : (DigestMethodRow[])base.GetChildRows(this.Table.ChildRelations["Reference_DigestMethod"]);
        }

        public partial class TransformsDataTable : TypedTableBase<TransformsRow> {
            private DataColumn columnReference_Id;
            private DataColumn columnTransforms_Id;
            public TransformsDataTable() { this.TableName = "Transforms"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal TransformsDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn Reference_IdColumn => this.columnReference_Id;
            public DataColumn Transforms_IdColumn => this.columnTransforms_Id;
            public int Count => this.Rows.Count;
            public TransformsRow this[int index] => (TransformsRow)this.Rows[index];
            public TransformsRow NewTransformsRow() => (TransformsRow)this.NewRow();
            public void AddTransformsRow(TransformsRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new TransformsDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TransformsRow(builder);
            protected override Type GetRowType() => typeof(TransformsRow);
            internal void InitVars() {
                this.columnReference_Id = base.Columns["Reference_Id"];
                this.columnTransforms_Id = base.Columns["Transforms_Id"];
            }
            private void InitClass() {
                this.columnReference_Id = new DataColumn("Reference_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnReference_Id);
                this.columnTransforms_Id = new DataColumn("Transforms_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnTransforms_Id);
                this.columnTransforms_Id.AutoIncrement = true; this.columnTransforms_Id.AllowDBNull = false; this.columnTransforms_Id.Unique = true;
            }
        }

        public partial class TransformsRow : DataRow {
            private TransformsDataTable tableTransforms;
            internal TransformsRow(DataRowBuilder rb) : base(rb) { this.tableTransforms = (TransformsDataTable)this.Table; }
            public int Reference_Id {
                get { try { return (int)this[this.tableTransforms.Reference_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Reference_Id' in table 'Transforms' is DBNull.", e); } }
                set { this[this.tableTransforms.Reference_IdColumn] = value; }
            }
            public bool IsReference_IdNull() => this.IsNull(this.tableTransforms.Reference_IdColumn);
            public void SetReference_IdNull() => this[this.tableTransforms.Reference_IdColumn] = Convert.DBNull;
            public int Transforms_Id {
                get { try { return (int)this[this.tableTransforms.Transforms_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Transforms_Id' in table 'Transforms' is DBNull.", e); } }
                set { this[this.tableTransforms.Transforms_IdColumn] = value; }
            }
            public bool IsTransforms_IdNull() => this.IsNull(this.tableTransforms.Transforms_IdColumn);
            public void SetTransforms_IdNull() => this[this.tableTransforms.Transforms_IdColumn] = Convert.DBNull;
            public ReferenceRow ReferenceRow {
                get => (ReferenceRow)this.GetParentRow(this.Table.ParentRelations["Reference_Transforms"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["Reference_Transforms"]);
            }
            public TransformRow[] GetTransformRows() => this.Table.ChildRelations["Transforms_Transform"] == null ? new TransformRow[0] : (TransformRow[])base.GetChildRows(this.Table.ChildRelations["Transforms_Transform"]);
        }

        public partial class TransformDataTable : TypedTableBase<TransformRow> {
            private DataColumn columnTransforms_Id;
            public TransformDataTable() { this.TableName = "Transform"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal TransformDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn Transforms_IdColumn => this.columnTransforms_Id;
            public int Count => this.Rows.Count;
            public TransformRow this[int index] => (TransformRow)this.Rows[index];
            public TransformRow NewTransformRow() => (TransformRow)this.NewRow();
            public void AddTransformRow(TransformRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new TransformDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TransformRow(builder);
            protected override Type GetRowType() => typeof(TransformRow);
            internal void InitVars() {
                this.columnTransforms_Id = base.Columns["Transforms_Id"];
            }
            private void InitClass() {
                this.columnTransforms_Id = new DataColumn("Transforms_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnTransforms_Id);
            }
        }

        public partial class TransformRow : DataRow {
            private TransformDataTable tableTransform;
            internal TransformRow(DataRowBuilder rb) : base(rb) { this.tableTransform = (TransformDataTable)this.Table; }
            public int Transforms_Id {
                get { try { return (int)this[this.tableTransform.Transforms_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Transforms_Id' in table 'Transform' is DBNull.", e); } }
                set { this[this.tableTransform.Transforms_IdColumn] = value; }
            }
            public bool IsTransforms_IdNull() => this.IsNull(this.tableTransform.Transforms_IdColumn);
            public void SetTransforms_IdNull() => this[this.tableTransform.Transforms_IdColumn] = Convert.DBNull;
            public TransformsRow TransformsRow {
                get => (TransformsRow)this.GetParentRow(this.Table.ParentRelations["Transforms_Transform"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["Transforms_Transform"]);
            }
        }

        public partial class DigestMethodDataTable : TypedTableBase<DigestMethodRow> {
            private DataColumn columnReference_Id;
            public DigestMethodDataTable() { this.TableName = "DigestMethod"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal DigestMethodDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn Reference_IdColumn => this.columnReference_Id;
            public int Count => this.Rows.Count;
            public DigestMethodRow this[int index] => (DigestMethodRow)this.Rows[index];
            public DigestMethodRow NewDigestMethodRow() => (DigestMethodRow)this.NewRow();
            public void AddDigestMethodRow(DigestMethodRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new DigestMethodDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DigestMethodRow(builder);
            protected override Type GetRowType() => typeof(DigestMethodRow);
            internal void InitVars() {
                this.columnReference_Id = base.Columns["Reference_Id"];
            }
            private void InitClass() {
                this.columnReference_Id = new DataColumn("Reference_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnReference_Id);
            }
        }

        public partial class DigestMethodRow : DataRow {
            private DigestMethodDataTable tableDigestMethod;
            internal DigestMethodRow(DataRowBuilder rb) : base(rb) { this.tableDigestMethod = (DigestMethodDataTable)this.Table; }
            public int Reference_Id {
                get { try { return (int)this[this.tableDigestMethod.Reference_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Reference_Id' in table 'DigestMethod' is DBNull.", e); } }
                set { this[this.tableDigestMethod.Reference_IdColumn] = value; }
            }
            public bool IsReference_IdNull() => this.IsNull(this.tableDigestMethod.Reference_IdColumn);
            public void SetReference_IdNull() => this[this.tableDigestMethod.Reference_IdColumn] = Convert.DBNull;
            public ReferenceRow ReferenceRow {
                get => (ReferenceRow)this.GetParentRow(this.Table.ParentRelations["Reference_DigestMethod"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["Reference_DigestMethod"]);
            }
        }

        public partial class SignatureValueDataTable : TypedTableBase<SignatureValueRow> {
            private DataColumn columnSignature_Id;
            public SignatureValueDataTable() { this.TableName = "SignatureValue"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal SignatureValueDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn Signature_IdColumn => this.columnSignature_Id;
            public int Count => this.Rows.Count;
            public SignatureValueRow this[int index] => (SignatureValueRow)this.Rows[index];
            public SignatureValueRow NewSignatureValueRow() => (SignatureValueRow)this.NewRow();
            public void AddSignatureValueRow(SignatureValueRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new SignatureValueDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new SignatureValueRow(builder);
            protected override Type GetRowType() => typeof(SignatureValueRow);
            internal void InitVars() {
                this.columnSignature_Id = base.Columns["Signature_Id"];
            }
            private void InitClass() {
                this.columnSignature_Id = new DataColumn("Signature_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnSignature_Id);
            }
        }

        public partial class SignatureValueRow : DataRow {
            private SignatureValueDataTable tableSignatureValue;
            internal SignatureValueRow(DataRowBuilder rb) : base(rb) { this.tableSignatureValue = (SignatureValueDataTable)this.Table; }
            public int Signature_Id {
                get { try { return (int)this[this.tableSignatureValue.Signature_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Signature_Id' in table 'SignatureValue' is DBNull.", e); } }
                set { this[this.tableSignatureValue.Signature_IdColumn] = value; }
            }
            public bool IsSignature_IdNull() => this.IsNull(this.tableSignatureValue.Signature_IdColumn);
            public void SetSignature_IdNull() => this[this.tableSignatureValue.Signature_IdColumn] = Convert.DBNull;
            public SignatureRow SignatureRow {
                get => (SignatureRow)this.GetParentRow(this.Table.ParentRelations["Signature_SignatureValue"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["Signature_SignatureValue"]);
            }
        }

        public partial class KeyInfoDataTable : TypedTableBase<KeyInfoRow> {
            private DataColumn columnKeyInfo_Id;
            private DataColumn columnSignature_Id;
            public KeyInfoDataTable() { this.TableName = "KeyInfo"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal KeyInfoDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn KeyInfo_IdColumn => this.columnKeyInfo_Id;
            public DataColumn Signature_IdColumn => this.columnSignature_Id;
            public int Count => this.Rows.Count;
            public KeyInfoRow this[int index] => (KeyInfoRow)this.Rows[index];
            public KeyInfoRow NewKeyInfoRow() => (KeyInfoRow)this.NewRow();
            public void AddKeyInfoRow(KeyInfoRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new KeyInfoDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new KeyInfoRow(builder);
            protected override Type GetRowType() => typeof(KeyInfoRow);
            internal void InitVars() {
                this.columnKeyInfo_Id = base.Columns["KeyInfo_Id"];
                this.columnSignature_Id = base.Columns["Signature_Id"];
            }
            private void InitClass() {
                this.columnKeyInfo_Id = new DataColumn("KeyInfo_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnKeyInfo_Id);
                this.columnKeyInfo_Id.AutoIncrement = true; this.columnKeyInfo_Id.AllowDBNull = false; this.columnKeyInfo_Id.Unique = true;
                this.columnSignature_Id = new DataColumn("Signature_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnSignature_Id);
            }
        }

        public partial class KeyInfoRow : DataRow {
            private KeyInfoDataTable tableKeyInfo;
            internal KeyInfoRow(DataRowBuilder rb) : base(rb) { this.tableKeyInfo = (KeyInfoDataTable)this.Table; }
            public int KeyInfo_Id {
                get { try { return (int)this[this.tableKeyInfo.KeyInfo_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'KeyInfo_Id' in table 'KeyInfo' is DBNull.", e); } }
                set { this[this.tableKeyInfo.KeyInfo_IdColumn] = value; }
            }
            public bool IsKeyInfo_IdNull() => this.IsNull(this.tableKeyInfo.KeyInfo_IdColumn);
            public void SetKeyInfo_IdNull() => this[this.tableKeyInfo.KeyInfo_IdColumn] = Convert.DBNull;
            public int Signature_Id {
                get { try { return (int)this[this.tableKeyInfo.Signature_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'Signature_Id' in table 'KeyInfo' is DBNull.", e); } }
                set { this[this.tableKeyInfo.Signature_IdColumn] = value; }
            }
            public bool IsSignature_IdNull() => this.IsNull(this.tableKeyInfo.Signature_IdColumn);
            public void SetSignature_IdNull() => this[this.tableKeyInfo.Signature_IdColumn] = Convert.DBNull;
            public SignatureRow SignatureRow {
                get => (SignatureRow)this.GetParentRow(this.Table.ParentRelations["Signature_KeyInfo"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["Signature_KeyInfo"]);
            }
            public X509DataRow[] GetX509DataRows() => this.Table.ChildRelations["KeyInfo_X509Data"] == null ? new X509DataRow[0] : (X509DataRow[])base.GetChildRows(this.Table.ChildRelations["KeyInfo_X509Data"]);
        }

        public partial class X509DataDataTable : TypedTableBase<X509DataRow> {
            private DataColumn columnKeyInfo_Id;
            public X509DataDataTable() { this.TableName = "X509Data"; this.BeginInit(); this.InitClass(); this.EndInit(); }
            internal X509DataDataTable(DataTable table) { this.TableName = table.TableName; this.Namespace = table.Namespace; this.Prefix = table.Prefix; }
            public DataColumn KeyInfo_IdColumn => this.columnKeyInfo_Id;
            public int Count => this.Rows.Count;
            public X509DataRow this[int index] => (X509DataRow)this.Rows[index];
            public X509DataRow NewX509DataRow() => (X509DataRow)this.NewRow();
            public void AddX509DataRow(X509DataRow row) => this.Rows.Add(row);
            protected override DataTable CreateInstance() => new X509DataDataTable();
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new X509DataRow(builder);
            protected override Type GetRowType() => typeof(X509DataRow);
            internal void InitVars() {
                this.columnKeyInfo_Id = base.Columns["KeyInfo_Id"];
            }
            private void InitClass() {
                this.columnKeyInfo_Id = new DataColumn("KeyInfo_Id", typeof(int), null, MappingType.Hidden);
                base.Columns.Add(this.columnKeyInfo_Id);
            }
        }

        public partial class X509DataRow : DataRow {
            private X509DataDataTable tableX509Data;
            internal X509DataRow(DataRowBuilder rb) : base(rb) { this.tableX509Data = (X509DataDataTable)this.Table; }
            public int KeyInfo_Id {
                get { try { return (int)this[this.tableX509Data.KeyInfo_IdColumn]; } catch (InvalidCastException e) { throw new StrongTypingException("The value for column 'KeyInfo_Id' in table 'X509Data' is DBNull.", e); } }
                set { this[this.tableX509Data.KeyInfo_IdColumn] = value; }
            }
            public bool IsKeyInfo_IdNull() => this.IsNull(this.tableX509Data.KeyInfo_IdColumn);
            public void SetKeyInfo_IdNull() => this[this.tableX509Data.KeyInfo_IdColumn] = Convert.DBNull;
            public KeyInfoRow KeyInfoRow {
                get => (KeyInfoRow)this.GetParentRow(this.Table.ParentRelations["KeyInfo_X509Data"]);
                set => this.SetParentRow(value, this.Table.ParentRelations["KeyInfo_X509Data"]);
            }
        }

    }
}
