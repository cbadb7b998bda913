namespace CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [ToolboxItem(true)]
    [XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [XmlRootAttribute("NewDataSet")]
    [System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class NewDataSet : DataSet
    {
        private SchemaSerializationMode _schemaSerializationMode = SchemaSerializationMode.IncludeSchema;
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
        private autXMLDataTable tableautXML;
        private detDataTable tabledet;
        private prodDataTable tableprod;
        private DIDataTable tableDI;
        private adiDataTable tableadi;
        private detExportDataTable tabledetExport;
        private exportIndDataTable tableexportInd;
        private rastroDataTable tablerastro;
        private veicProdDataTable tableveicProd;
        private medDataTable tablemed;
        private armaDataTable tablearma;
        private combDataTable tablecomb;
        private CIDEDataTable tableCIDE;
        private encerranteDataTable tableencerrante;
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
        private ICMSUFDestDataTable tableICMSUFDest;
        private impostoDevolDataTable tableimpostoDevol;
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
        private pagDataTable tablepag;
        private detPagDataTable tabledetPag;
        private cardDataTable tablecard;
        private infIntermedDataTable tableinfIntermed;
        private infAdicDataTable tableinfAdic;
        private obsContDataTable tableobsCont;
        private obsFiscoDataTable tableobsFisco;
        private procRefDataTable tableprocRef;
        private exportaDataTable tableexporta;
        private compraDataTable tablecompra;
        private canaDataTable tablecana;
        private forDiaDataTable tableforDia;
        private deducDataTable tablededuc;
        private infRespTecDataTable tableinfRespTec;
        private infNFeSuplDataTable tableinfNFeSupl;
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
        private global::System.Data.DataRelation relationenviNFe_NFe;
        
        private global::System.Data.DataRelation relationNFe_infNFe;
        
        private global::System.Data.DataRelation relationinfNFe_ide;
        
        private global::System.Data.DataRelation relationide_NFref;
        
        private global::System.Data.DataRelation relationNFref_refNF;
        
        private global::System.Data.DataRelation relationNFref_refNFP;
        
        private global::System.Data.DataRelation relationNFref_refECF;
        
        private global::System.Data.DataRelation relationinfNFe_emit;
        
        private global::System.Data.DataRelation relationemit_enderEmit;
        
        private global::System.Data.DataRelation relationinfNFe_avulsa;
        
        private global::System.Data.DataRelation relationinfNFe_dest;
        
        private global::System.Data.DataRelation relationdest_enderDest;
        
        private global::System.Data.DataRelation relationinfNFe_retirada;
        
        private global::System.Data.DataRelation relationinfNFe_entrega;
        
        private global::System.Data.DataRelation relationinfNFe_autXML;
        
        private global::System.Data.DataRelation relationinfNFe_det;
        
        private global::System.Data.DataRelation relationdet_prod;
        
        private global::System.Data.DataRelation relationprod_DI;
        
        private global::System.Data.DataRelation relationDI_adi;
        
        private global::System.Data.DataRelation relationprod_detExport;
        
        private global::System.Data.DataRelation relationdetExport_exportInd;
        
        private global::System.Data.DataRelation relationprod_rastro;
        
        private global::System.Data.DataRelation relationprod_veicProd;
        
        private global::System.Data.DataRelation relationprod_med;
        
        private global::System.Data.DataRelation relationprod_arma;
        
        private global::System.Data.DataRelation relationprod_comb;
        
        private global::System.Data.DataRelation relationcomb_CIDE;
        
        private global::System.Data.DataRelation relationcomb_encerrante;
        
        private global::System.Data.DataRelation relationdet_imposto;
        
        private global::System.Data.DataRelation relationimposto_ICMS;
        
        private global::System.Data.DataRelation relationICMS_ICMS00;
        
        private global::System.Data.DataRelation relationICMS_ICMS10;
        
        private global::System.Data.DataRelation relationICMS_ICMS20;
        
        private global::System.Data.DataRelation relationICMS_ICMS30;
        
        private global::System.Data.DataRelation relationICMS_ICMS40;
        
        private global::System.Data.DataRelation relationICMS_ICMS51;
        
        private global::System.Data.DataRelation relationICMS_ICMS60;
        
        private global::System.Data.DataRelation relationICMS_ICMS70;
        
        private global::System.Data.DataRelation relationICMS_ICMS90;
        
        private global::System.Data.DataRelation relationICMS_ICMSPart;
        
        private global::System.Data.DataRelation relationICMS_ICMSST;
        
        private global::System.Data.DataRelation relationICMS_ICMSSN101;
        
        private global::System.Data.DataRelation relationICMS_ICMSSN102;
        
        private global::System.Data.DataRelation relationICMS_ICMSSN201;
        
        private global::System.Data.DataRelation relationICMS_ICMSSN202;
        
        private global::System.Data.DataRelation relationICMS_ICMSSN500;
        
        private global::System.Data.DataRelation relationICMS_ICMSSN900;
        
        private global::System.Data.DataRelation relationimposto_IPI;
        
        private global::System.Data.DataRelation relationimpostoDevol_IPI;
        
        private global::System.Data.DataRelation relationIPI_IPITrib;
        
        private global::System.Data.DataRelation relationIPI_IPINT;
        
        private global::System.Data.DataRelation relationimposto_II;
        
        private global::System.Data.DataRelation relationimposto_ISSQN;
        
        private global::System.Data.DataRelation relationimposto_PIS;
        
        private global::System.Data.DataRelation relationPIS_PISAliq;
        
        private global::System.Data.DataRelation relationPIS_PISQtde;
        
        private global::System.Data.DataRelation relationPIS_PISNT;
        
        private global::System.Data.DataRelation relationPIS_PISOutr;
        
        private global::System.Data.DataRelation relationimposto_PISST;
        
        private global::System.Data.DataRelation relationimposto_COFINS;
        
        private global::System.Data.DataRelation relationCOFINS_COFINSAliq;
        
        private global::System.Data.DataRelation relationCOFINS_COFINSQtde;
        
        private global::System.Data.DataRelation relationCOFINS_COFINSNT;
        
        private global::System.Data.DataRelation relationCOFINS_COFINSOutr;
        
        private global::System.Data.DataRelation relationimposto_COFINSST;
        
        private global::System.Data.DataRelation relationimposto_ICMSUFDest;
        
        private global::System.Data.DataRelation relationdet_impostoDevol;
        
        private global::System.Data.DataRelation relationinfNFe_total;
        
        private global::System.Data.DataRelation relationtotal_ICMSTot;
        
        private global::System.Data.DataRelation relationtotal_ISSQNtot;
        
        private global::System.Data.DataRelation relationtotal_retTrib;
        
        private global::System.Data.DataRelation relationinfNFe_transp;
        
        private global::System.Data.DataRelation relationtransp_transporta;
        
        private global::System.Data.DataRelation relationtransp_retTransp;
        
        private global::System.Data.DataRelation relationtransp_veicTransp;
        
        private global::System.Data.DataRelation relationtransp_reboque;
        
        private global::System.Data.DataRelation relationtransp_vol;
        
        private global::System.Data.DataRelation relationvol_lacres;
        
        private global::System.Data.DataRelation relationinfNFe_cobr;
        
        private global::System.Data.DataRelation relationcobr_fat;
        
        private global::System.Data.DataRelation relationcobr_dup;
        
        private global::System.Data.DataRelation relationinfNFe_pag;
        
        private global::System.Data.DataRelation relationpag_detPag;
        
        private global::System.Data.DataRelation relationdetPag_card;
        
        private global::System.Data.DataRelation relationinfNFe_infIntermed;
        
        private global::System.Data.DataRelation relationinfNFe_infAdic;
        
        private global::System.Data.DataRelation relationinfAdic_obsCont;
        
        private global::System.Data.DataRelation relationinfAdic_obsFisco;
        
        private global::System.Data.DataRelation relationinfAdic_procRef;
        
        private global::System.Data.DataRelation relationinfNFe_exporta;
        
        private global::System.Data.DataRelation relationinfNFe_compra;
        
        private global::System.Data.DataRelation relationinfNFe_cana;
        
        private global::System.Data.DataRelation relationcana_forDia;
        
        private global::System.Data.DataRelation relationcana_deduc;
        
        private global::System.Data.DataRelation relationinfNFe_infRespTec;
        
        private global::System.Data.DataRelation relationNFe_infNFeSupl;
        
        private global::System.Data.DataRelation relationNFe_Signature;
        
        private global::System.Data.DataRelation relationSignature_SignedInfo;
        
        private global::System.Data.DataRelation relationSignedInfo_CanonicalizationMethod;
        
        private global::System.Data.DataRelation relationSignedInfo_SignatureMethod;
        
        private global::System.Data.DataRelation relationSignedInfo_Reference;
        
        private global::System.Data.DataRelation relationReference_Transforms;
        
        private global::System.Data.DataRelation relationTransforms_Transform;
        
        private global::System.Data.DataRelation relationReference_DigestMethod;
        
        private global::System.Data.DataRelation relationSignature_SignatureValue;
        
        private global::System.Data.DataRelation relationSignature_KeyInfo;
        
        private global::System.Data.DataRelation relationKeyInfo_X509Data;

        [DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public NewDataSet()
        {
            this.BeginInit();
            this.InitClass();
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
    }
}
