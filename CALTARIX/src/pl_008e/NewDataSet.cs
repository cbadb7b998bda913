/*
 * Declares NewDataSet, a DataSet subclass that holds 100 typed table fields and 100 DataRelation
 * fields. It also holds a schema serialization mode that starts at IncludeSchema. The constructor
 * builds the object in a fixed order: it opens an initialization block with BeginInit, calls
 * InitClass, attaches SchemaChanged to both the Tables and Relations collections, and closes the
 * block with EndInit. The class attributes set the XML root element name to NewDataSet and tell
 * XmlSerializer to get the schema from a static method named GetTypedDataSetSchema. Further
 * attributes mark the type serializable, open it in code view in the designer and let it appear in
 * the toolbox.
 */
namespace pl_008e {
    using System;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(true)]
    [System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [System.Xml.Serialization.XmlRootAttribute("NewDataSet")]
    [System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [Serializable()]
    public partial class NewDataSet : global::System.Data.DataSet {
        /// <summary>
        /// Table fields, one per table type. Each name is the word table followed by the type name
        /// without its DataTable suffix, so tableide holds an ideDataTable. The names keep the
        /// type's exact casing, so tableNFe and tableinfNFe are different fields. Like any C#
        /// reference field, each one is null until something assigns it.
        /// </summary>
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
        /// <summary>
        /// The same naming rule holds for this run of fields, tabledet through tableimpostoDevol,
        /// and for every field after it.
        /// </summary>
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
        /// <summary>
        /// The ICMS table is followed by separate tables named ICMS00 through ICMSSN900. Each has
        /// its own field here and its own relation field below, named relationICMS_ followed by the
        /// table name, for example relationICMS_ICMS00.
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
        /// <summary>
        /// The last eleven table fields use element names from the XML Signature standard:
        /// Signature, SignedInfo, CanonicalizationMethod, SignatureMethod, Reference, Transforms,
        /// Transform, DigestMethod, SignatureValue, KeyInfo and X509Data.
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
        /// Relation fields. Each name is the word relation followed by two table names joined by an
        /// underscore, so relationNFe_infNFe names NFe and infNFe. In a DataSet, a DataRelation
        /// ties child rows to a parent row through matching columns. When a relation is marked
        /// nested, WriteXml writes the child rows inside their parent row's element.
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
        private global::System.Data.DataRelation relationprod_veicProd;
        private global::System.Data.DataRelation relationprod_med;
        private global::System.Data.DataRelation relationprod_arma;
        private global::System.Data.DataRelation relationprod_comb;
        private global::System.Data.DataRelation relationcomb_CIDE;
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
        /// <summary>
        /// IPI is the second name in two relation fields, relationimposto_IPI and
        /// relationimpostoDevol_IPI. A DataTable may take part as the child in more than one
        /// DataRelation.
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
        /// relationimposto_PISST pairs PISST with imposto rather than with PIS. This differs from
        /// the four PIS variants just above it. The same pattern holds for relationimposto_COFINSST
        /// further down.
        /// </summary>
        private global::System.Data.DataRelation relationimposto_PISST;
        private global::System.Data.DataRelation relationimposto_COFINS;
        private global::System.Data.DataRelation relationCOFINS_COFINSAliq;
        private global::System.Data.DataRelation relationCOFINS_COFINSQtde;
        private global::System.Data.DataRelation relationCOFINS_COFINSNT;
        private global::System.Data.DataRelation relationCOFINS_COFINSOutr;
        private global::System.Data.DataRelation relationimposto_COFINSST;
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
        private global::System.Data.DataRelation relationpag_card;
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
        /// relationNFe_Signature pairs Signature with NFe, not with infNFe. The relations after it
        /// pair only signature tables with each other, ending with relationKeyInfo_X509Data.
        /// </summary>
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
        /// Starts as IncludeSchema, the DataSet mode under which serializing the DataSet writes its
        /// schema along with its data. A reader then needs no separate copy of the schema to
        /// rebuild the tables.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        /// <summary>
        /// DebuggerNonUserCode makes the debugger treat the constructor as non-user code. With Just
        /// My Code enabled, stepping passes over it instead of into it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public NewDataSet() {
            // BeginInit opens the ISupportInitialize block that DataSet implements. While the
            // block is open, tables and relations added through AddRange are held back. They are
            // applied together at EndInit, so a relation added this way does not need its tables
            // to be in place at the moment it is added.
            this.BeginInit();
            // InitClass runs inside the initialization block and before any CollectionChanged
            // handler is attached to this instance.
            this.InitClass();
            // One delegate instance serves both collections. As a result, an added or removed
            // table or relation goes to the same SchemaChanged method, which can tell the cases
            // apart through the event's sender and CollectionChangeEventArgs.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            // DataTableCollection raises CollectionChanged with a CollectionChangeAction of Add,
            // Remove or Refresh, and passes the affected table as the element.
            base.Tables.CollectionChanged += schemaChangedHandler;
            // DataRelationCollection raises the same event, passing the affected DataRelation, so
            // relation changes reach the handler just as table changes do.
            base.Relations.CollectionChanged += schemaChangedHandler;
            // EndInit closes the block and applies anything held back since BeginInit. The handler
            // is already attached by this point, so it is in place for every change to either
            // collection from here on.
            this.EndInit();
        }
    }
}

#pragma warning restore 1591
