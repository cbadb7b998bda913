namespace pl_008a
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(true)]
	[System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
	[System.Xml.Serialization.XmlRootAttribute("NewDataSet")]
    [System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class NewDataSet : global::System.Data.DataSet
    {
        private System.Data.SchemaSerializationMode _schemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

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

        private cardDataTable tablecard;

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

        private System.Data.DataRelation relationenviNFe_NFe;

        private System.Data.DataRelation relationNFe_infNFe;

        private System.Data.DataRelation relationinfNFe_ide;

        private System.Data.DataRelation relationide_NFref;

        private System.Data.DataRelation relationNFref_refNF;

        private System.Data.DataRelation relationNFref_refNFP;

        private System.Data.DataRelation relationNFref_refECF;

        private System.Data.DataRelation relationinfNFe_emit;

        private System.Data.DataRelation relationemit_enderEmit;

        private System.Data.DataRelation relationinfNFe_avulsa;

        private System.Data.DataRelation relationinfNFe_dest;

        private System.Data.DataRelation relationdest_enderDest;

        private System.Data.DataRelation relationinfNFe_retirada;

        private System.Data.DataRelation relationinfNFe_entrega;

        private System.Data.DataRelation relationinfNFe_autXML;

        private System.Data.DataRelation relationinfNFe_det;

        private System.Data.DataRelation relationdet_prod;

        private System.Data.DataRelation relationprod_DI;

        private System.Data.DataRelation relationDI_adi;

        private System.Data.DataRelation relationprod_detExport;

        private System.Data.DataRelation relationdetExport_exportInd;

        private System.Data.DataRelation relationprod_veicProd;

        private System.Data.DataRelation relationprod_med;

        private System.Data.DataRelation relationprod_arma;

        private System.Data.DataRelation relationprod_comb;

        private System.Data.DataRelation relationcomb_CIDE;

        private System.Data.DataRelation relationdet_imposto;

        private System.Data.DataRelation relationimposto_ICMS;

        private System.Data.DataRelation relationICMS_ICMS00;

        private System.Data.DataRelation relationICMS_ICMS10;

        private System.Data.DataRelation relationICMS_ICMS20;

        private System.Data.DataRelation relationICMS_ICMS30;

        private System.Data.DataRelation relationICMS_ICMS40;

        private System.Data.DataRelation relationICMS_ICMS51;

        private System.Data.DataRelation relationICMS_ICMS60;

        private System.Data.DataRelation relationICMS_ICMS70;

        private System.Data.DataRelation relationICMS_ICMS90;

        private System.Data.DataRelation relationICMS_ICMSPart;

        private System.Data.DataRelation relationICMS_ICMSST;

        private System.Data.DataRelation relationICMS_ICMSSN101;

        private System.Data.DataRelation relationICMS_ICMSSN102;

        private System.Data.DataRelation relationICMS_ICMSSN201;

        private System.Data.DataRelation relationICMS_ICMSSN202;

        private System.Data.DataRelation relationICMS_ICMSSN500;

        private System.Data.DataRelation relationICMS_ICMSSN900;

        private System.Data.DataRelation relationimposto_IPI;

        private System.Data.DataRelation relationimpostoDevol_IPI;

        private System.Data.DataRelation relationIPI_IPITrib;

        private System.Data.DataRelation relationIPI_IPINT;

        private System.Data.DataRelation relationimposto_II;

        private System.Data.DataRelation relationimposto_ISSQN;

        private System.Data.DataRelation relationimposto_PIS;

        private System.Data.DataRelation relationPIS_PISAliq;

        private System.Data.DataRelation relationPIS_PISQtde;

        private System.Data.DataRelation relationPIS_PISNT;

        private System.Data.DataRelation relationPIS_PISOutr;

        private System.Data.DataRelation relationimposto_PISST;

        private System.Data.DataRelation relationimposto_COFINS;

        private System.Data.DataRelation relationCOFINS_COFINSAliq;

        private System.Data.DataRelation relationCOFINS_COFINSQtde;

        private System.Data.DataRelation relationCOFINS_COFINSNT;

        private System.Data.DataRelation relationCOFINS_COFINSOutr;

        private System.Data.DataRelation relationimposto_COFINSST;

        private System.Data.DataRelation relationdet_impostoDevol;

        private System.Data.DataRelation relationinfNFe_total;

        private System.Data.DataRelation relationtotal_ICMSTot;

        private System.Data.DataRelation relationtotal_ISSQNtot;

        private System.Data.DataRelation relationtotal_retTrib;

        private System.Data.DataRelation relationinfNFe_transp;

        private System.Data.DataRelation relationtransp_transporta;

        private System.Data.DataRelation relationtransp_retTransp;

        private System.Data.DataRelation relationtransp_veicTransp;

        private System.Data.DataRelation relationtransp_reboque;

        private System.Data.DataRelation relationtransp_vol;

        private System.Data.DataRelation relationvol_lacres;

        private System.Data.DataRelation relationinfNFe_cobr;

        private System.Data.DataRelation relationcobr_fat;

        private System.Data.DataRelation relationcobr_dup;

        private System.Data.DataRelation relationinfNFe_pag;

        private System.Data.DataRelation relationpag_card;

        private System.Data.DataRelation relationinfNFe_infAdic;

        private System.Data.DataRelation relationinfAdic_obsCont;

        private System.Data.DataRelation relationinfAdic_obsFisco;

        private System.Data.DataRelation relationinfAdic_procRef;

        private System.Data.DataRelation relationinfNFe_exporta;

        private System.Data.DataRelation relationinfNFe_compra;

        private System.Data.DataRelation relationinfNFe_cana;

        private System.Data.DataRelation relationcana_forDia;

        private System.Data.DataRelation relationcana_deduc;

        private System.Data.DataRelation relationNFe_Signature;

        private System.Data.DataRelation relationSignature_SignedInfo;

        private System.Data.DataRelation relationSignedInfo_CanonicalizationMethod;

        private System.Data.DataRelation relationSignedInfo_SignatureMethod;

        private System.Data.DataRelation relationSignedInfo_Reference;

        private System.Data.DataRelation relationReference_Transforms;

        private System.Data.DataRelation relationTransforms_Transform;

        private System.Data.DataRelation relationReference_DigestMethod;

        private System.Data.DataRelation relationSignature_SignatureValue;

        private System.Data.DataRelation relationSignature_KeyInfo;

        private System.Data.DataRelation relationKeyInfo_X509Data;

		[System.Diagnostics.DebuggerNonUserCode()]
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
