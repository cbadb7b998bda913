/*
 * Holds a strongly typed System.Data.DataSet whose XML root element is "NewDataSet", with one
 * private typed-table field per element of a nested document and one DataRelation field per
 * parent-to-child link between those tables. The tree descends from enviNFe through NFe and infNFe
 * into sections such as ide, emit, dest, det, total, transp, cobr, pag and infAdic, and ends with
 * the signature tables. XmlSchemaProviderAttribute names GetTypedDataSetSchema as the static
 * method the XML serializer calls to get the schema. The constructor calls InitClass inside a
 * BeginInit/EndInit pair and only then hooks SchemaChanged to the table and relation collections.
 */
namespace pl_009_V4_NT_2016_002_v1_50 {
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(true)]
    [System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [System.Xml.Serialization.XmlRootAttribute("NewDataSet")]
    [System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class NewDataSet : System.Data.DataSet {
        /// <summary>
        /// Table fields are listed from the outermost element, enviNFe, inward, so a parent's table
        /// generally comes before its children's. Each table reappears by name in the relation
        /// fields further down, either as a parent or as a child.
        /// </summary>
        private enviNFeDataTable tableenviNFe;
        
        private NFeDataTable tableNFe;
        
        private infNFeDataTable tableinfNFe;
        
        private ideDataTable tableide;
        
        /// <summary>
        /// By the relation names, NFref is the parent of three tables: refNF, refNFP and refECF.
        /// </summary>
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
        
        /// <summary>
        /// By the relation names, det has three children: prod, imposto and impostoDevol. The tax
        /// tables below it hang off imposto, except one link that runs from impostoDevol.
        /// </summary>
        private detDataTable tabledet;
        
        /// <summary>
        /// prod is the parent in seven relations, relationprod_DI through relationprod_comb. Two of
        /// those children have children of their own: detExport has exportInd, and comb has CIDE
        /// and encerrante.
        /// </summary>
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
        
        /// <summary>
        /// ICMS has no data-specific siblings here; instead, seventeen tables from ICMS00 to
        /// ICMSSN900 each link to it through their own relation, relationICMS_ICMS00 through
        /// relationICMS_ICMSSN900.
        /// </summary>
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
        
        /// <summary>
        /// IPI is the parent of IPITrib and IPINT. Unlike most tables here, it is also named as a
        /// child of two different parents.
        /// </summary>
        private IPIDataTable tableIPI;
        
        private IPITribDataTable tableIPITrib;
        
        private IPINTDataTable tableIPINT;
        
        private IIDataTable tableII;
        
        private ISSQNDataTable tableISSQN;
        
        /// <summary>
        /// PIS is the parent of four tables: PISAliq, PISQtde, PISNT and PISOutr. PISST is not
        /// among them. It links straight to imposto through relationimposto_PISST, so it sits
        /// beside PIS, not under it.
        /// </summary>
        private PISDataTable tablePIS;
        
        private PISAliqDataTable tablePISAliq;
        
        private PISQtdeDataTable tablePISQtde;
        
        private PISNTDataTable tablePISNT;
        
        private PISOutrDataTable tablePISOutr;
        
        private PISSTDataTable tablePISST;
        
        /// <summary>
        /// COFINS follows the PIS layout. COFINSAliq, COFINSQtde, COFINSNT and COFINSOutr are its
        /// children, while COFINSST hangs directly off imposto.
        /// </summary>
        private COFINSDataTable tableCOFINS;
        
        private COFINSAliqDataTable tableCOFINSAliq;
        
        private COFINSQtdeDataTable tableCOFINSQtde;
        
        private COFINSNTDataTable tableCOFINSNT;
        
        private COFINSOutrDataTable tableCOFINSOutr;
        
        private COFINSSTDataTable tableCOFINSST;
        
        private ICMSUFDestDataTable tableICMSUFDest;
        
        private impostoDevolDataTable tableimpostoDevol;
        
        /// <summary>
        /// total is the parent of ICMSTot, ISSQNtot and retTrib, and is itself a child of infNFe.
        /// </summary>
        private totalDataTable tabletotal;
        
        private ICMSTotDataTable tableICMSTot;
        
        private ISSQNtotDataTable tableISSQNtot;
        
        private retTribDataTable tableretTrib;
        
        /// <summary>
        /// transp is the parent of five tables: transporta, retTransp, veicTransp, reboque and vol.
        /// lacres sits one level deeper, under vol.
        /// </summary>
        private transpDataTable tabletransp;
        
        private transportaDataTable tabletransporta;
        
        private retTranspDataTable tableretTransp;
        
        private veicTranspDataTable tableveicTransp;
        
        private reboqueDataTable tablereboque;
        
        private volDataTable tablevol;
        
        private lacresDataTable tablelacres;
        
        /// <summary>
        /// cobr is the parent of fat and dup.
        /// </summary>
        private cobrDataTable tablecobr;
        
        private fatDataTable tablefat;
        
        private dupDataTable tabledup;
        
        /// <summary>
        /// pag, detPag and card form a three-level chain (infNFe to pag, pag to detPag, detPag to
        /// card).
        /// </summary>
        private pagDataTable tablepag;
        
        private detPagDataTable tabledetPag;
        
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
        
        /// <summary>
        /// infNFeSupl and Signature are children of NFe, not of infNFe, so they are siblings of
        /// infNFe.
        /// </summary>
        private infNFeSuplDataTable tableinfNFeSupl;
        
        /// <summary>
        /// The remaining tables model the signature block under NFe. Signature is the parent of
        /// SignedInfo, SignatureValue and KeyInfo. SignedInfo holds CanonicalizationMethod,
        /// SignatureMethod and Reference. Reference holds Transforms and DigestMethod. Transforms
        /// holds Transform, and KeyInfo holds X509Data.
        /// </summary>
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
        
        /// <summary>
        /// Each relation field is named parent_child after the two tables it joins.
        /// relationenviNFe_NFe is the top link, from the outermost table to NFe.
        /// </summary>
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
        
        /// <summary>
        /// The first link into the tax subtree, from imposto to ICMS. The seventeen relations after
        /// it all have ICMS as their parent.
        /// </summary>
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
        
        /// <summary>
        /// Paired with relationimposto_IPI just above. These names give the IPI table two parents,
        /// imposto and impostoDevol, so a change to either relation touches the same child table.
        /// </summary>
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
        
        /// <summary>
        /// This relation and relationimposto_COFINSST join the ST tables to imposto directly,
        /// bypassing PIS and COFINS.
        /// </summary>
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
        
        private global::System.Data.DataRelation relationinfNFe_infAdic;
        
        private global::System.Data.DataRelation relationinfAdic_obsCont;
        
        private global::System.Data.DataRelation relationinfAdic_obsFisco;
        
        private global::System.Data.DataRelation relationinfAdic_procRef;
        
        private global::System.Data.DataRelation relationinfNFe_exporta;
        
        private global::System.Data.DataRelation relationinfNFe_compra;
        
        private global::System.Data.DataRelation relationinfNFe_cana;
        
        private global::System.Data.DataRelation relationcana_forDia;
        
        private global::System.Data.DataRelation relationcana_deduc;
        
        /// <summary>
        /// Only infNFe, infNFeSupl and Signature are named as direct children of NFe in these
        /// relations.
        /// </summary>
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
        
        /// <summary>
        /// Starts as IncludeSchema, the SchemaSerializationMode value under which a DataSet writes
        /// its schema together with its data when serialized.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        /// <summary>
        /// The constructor prepares an empty instance. It calls InitClass between BeginInit and
        /// EndInit, then registers SchemaChanged for later changes to the Tables and Relations
        /// collections. DebuggerNonUserCodeAttribute makes the debugger step over this body.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public NewDataSet() {
            // BeginInit and the matching EndInit at the end bracket the setup. The work in
            // between, including InitClass and the handler wiring, runs as one initialization.
            this.BeginInit();
            this.InitClass();
            // A single delegate is shared by both collections, so a table change and a relation
            // change reach the same SchemaChanged method.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            // This subscription comes after InitClass. Any tables InitClass adds to base.Tables
            // therefore raise no SchemaChanged, and only changes made after construction do.
            base.Tables.CollectionChanged += schemaChangedHandler1;
            // The Relations collection gets the same handler, so adding or removing a relation
            // after construction is reported the same way as a table change.
            base.Relations.CollectionChanged += schemaChangedHandler1;
            // EndInit closes the initialization started by BeginInit. It runs last, after both
            // handlers are attached.
            this.EndInit();
        }
    }
}
