/*
 * Exposes the tables of a typed DataSet and handles how it is read from and written as XML. Each
 * typed property returns a backing field, and the same table names appear as strings in
 * ReadXmlSerializable. When the incoming XML carries an inline schema, that method empties the set
 * and reads the XML into a throwaway DataSet. It then wraps each known table found there in its
 * typed class, copies the set-level settings and merges the rows in. Without an inline schema it
 * reads straight into the existing tables, and both paths end with InitVars, while
 * GetSchemaSerializable writes the current schema out and parses it back as an XmlSchema.
 */
namespace pl_009_V4_NT_2018_005_v1_20 {
public partial class NewDataSet : global::System.Data.DataSet {
    /// <summary>
    /// One read-only property per schema element table. Each name is the same as the string used
    /// for that table in ReadXmlSerializable.
    /// </summary>
    public NewDataSet.enviNFeDataTable enviNFe => this.tableenviNFe;
    /// <summary>
    /// Like every property in this list, the getter hands back the backing field and does no lookup
    /// in Tables. It changes only when that field is reassigned, not when tables are added to or
    /// removed from the collection, so the value seen after a load depends on what InitVars, called
    /// at the end of both load paths, assigns.
    /// </summary>
    public NewDataSet.NFeDataTable NFe => this.tableNFe;
    public NewDataSet.infNFeDataTable infNFe => this.tableinfNFe;
    public NewDataSet.ideDataTable ide => this.tableide;
    public NewDataSet.NFrefDataTable NFref => this.tableNFref;
    public NewDataSet.refNFDataTable refNF => this.tablerefNF;
    public NewDataSet.refNFPDataTable refNFP => this.tablerefNFP;
    public NewDataSet.refECFDataTable refECF => this.tablerefECF;
    public NewDataSet.emitDataTable emit => this.tableemit;
    public NewDataSet.enderEmitDataTable enderEmit => this.tableenderEmit;
    public NewDataSet.avulsaDataTable avulsa => this.tableavulsa;
    public NewDataSet.destDataTable dest => this.tabledest;
    public NewDataSet.enderDestDataTable enderDest => this.tableenderDest;
    public NewDataSet.retiradaDataTable retirada => this.tableretirada;
    public NewDataSet.entregaDataTable entrega => this.tableentrega;
    public NewDataSet.autXMLDataTable autXML => this.tableautXML;
    public NewDataSet.detDataTable det => this.tabledet;
    public NewDataSet.prodDataTable prod => this.tableprod;
    public NewDataSet.DIDataTable DI => this.tableDI;
    public NewDataSet.adiDataTable adi => this.tableadi;
    public NewDataSet.detExportDataTable detExport => this.tabledetExport;
    public NewDataSet.exportIndDataTable exportInd => this.tableexportInd;
    public NewDataSet.rastroDataTable rastro => this.tablerastro;
    public NewDataSet.veicProdDataTable veicProd => this.tableveicProd;
    public NewDataSet.medDataTable med => this.tablemed;
    public NewDataSet.armaDataTable arma => this.tablearma;
    public NewDataSet.combDataTable comb => this.tablecomb;
    public NewDataSet.CIDEDataTable CIDE => this.tableCIDE;
    public NewDataSet.encerranteDataTable encerrante => this.tableencerrante;
    public NewDataSet.impostoDataTable imposto => this.tableimposto;
    /// <summary>
    /// ICMS and each ICMS-prefixed name below are separate tables with separate fields, and none of
    /// these properties forwards to another. To find which variant a document filled, code has to
    /// check each property in turn.
    /// </summary>
    public NewDataSet.ICMSDataTable ICMS => this.tableICMS;
    public NewDataSet.ICMS00DataTable ICMS00 => this.tableICMS00;
    public NewDataSet.ICMS10DataTable ICMS10 => this.tableICMS10;
    public NewDataSet.ICMS20DataTable ICMS20 => this.tableICMS20;
    public NewDataSet.ICMS30DataTable ICMS30 => this.tableICMS30;
    public NewDataSet.ICMS40DataTable ICMS40 => this.tableICMS40;
    public NewDataSet.ICMS51DataTable ICMS51 => this.tableICMS51;
    public NewDataSet.ICMS60DataTable ICMS60 => this.tableICMS60;
    public NewDataSet.ICMS70DataTable ICMS70 => this.tableICMS70;
    public NewDataSet.ICMS90DataTable ICMS90 => this.tableICMS90;
    public NewDataSet.ICMSPartDataTable ICMSPart => this.tableICMSPart;
    public NewDataSet.ICMSSTDataTable ICMSST => this.tableICMSST;
    public NewDataSet.ICMSSN101DataTable ICMSSN101 => this.tableICMSSN101;
    public NewDataSet.ICMSSN102DataTable ICMSSN102 => this.tableICMSSN102;
    public NewDataSet.ICMSSN201DataTable ICMSSN201 => this.tableICMSSN201;
    public NewDataSet.ICMSSN202DataTable ICMSSN202 => this.tableICMSSN202;
    public NewDataSet.ICMSSN500DataTable ICMSSN500 => this.tableICMSSN500;
    public NewDataSet.ICMSSN900DataTable ICMSSN900 => this.tableICMSSN900;
    public NewDataSet.IPIDataTable IPI => this.tableIPI;
    public NewDataSet.IPITribDataTable IPITrib => this.tableIPITrib;
    public NewDataSet.IPINTDataTable IPINT => this.tableIPINT;
    public NewDataSet.IIDataTable II => this.tableII;
    public NewDataSet.ISSQNDataTable ISSQN => this.tableISSQN;
    /// <summary>
    /// The PIS and COFINS families list the same suffixes (Aliq, Qtde, NT, Outr, ST) in the same
    /// order, both here and in the checks of ReadXmlSerializable. Keeping that order makes a
    /// missing entry in either place easy to spot.
    /// </summary>
    public NewDataSet.PISDataTable PIS => this.tablePIS;
    public NewDataSet.PISAliqDataTable PISAliq => this.tablePISAliq;
    public NewDataSet.PISQtdeDataTable PISQtde => this.tablePISQtde;
    public NewDataSet.PISNTDataTable PISNT => this.tablePISNT;
    public NewDataSet.PISOutrDataTable PISOutr => this.tablePISOutr;
    public NewDataSet.PISSTDataTable PISST => this.tablePISST;
    public NewDataSet.COFINSDataTable COFINS => this.tableCOFINS;
    public NewDataSet.COFINSAliqDataTable COFINSAliq => this.tableCOFINSAliq;
    public NewDataSet.COFINSQtdeDataTable COFINSQtde => this.tableCOFINSQtde;
    public NewDataSet.COFINSNTDataTable COFINSNT => this.tableCOFINSNT;
    public NewDataSet.COFINSOutrDataTable COFINSOutr => this.tableCOFINSOutr;
    public NewDataSet.COFINSSTDataTable COFINSST => this.tableCOFINSST;
    public NewDataSet.ICMSUFDestDataTable ICMSUFDest => this.tableICMSUFDest;
    public NewDataSet.impostoDevolDataTable impostoDevol => this.tableimpostoDevol;
    public NewDataSet.totalDataTable total => this.tabletotal;
    public NewDataSet.ICMSTotDataTable ICMSTot => this.tableICMSTot;
    public NewDataSet.ISSQNtotDataTable ISSQNtot => this.tableISSQNtot;
    public NewDataSet.retTribDataTable retTrib => this.tableretTrib;
    public NewDataSet.transpDataTable transp => this.tabletransp;
    public NewDataSet.transportaDataTable transporta => this.tabletransporta;
    public NewDataSet.retTranspDataTable retTransp => this.tableretTransp;
    public NewDataSet.veicTranspDataTable veicTransp => this.tableveicTransp;
    public NewDataSet.reboqueDataTable reboque => this.tablereboque;
    public NewDataSet.volDataTable vol => this.tablevol;
    public NewDataSet.lacresDataTable lacres => this.tablelacres;
    public NewDataSet.cobrDataTable cobr => this.tablecobr;
    public NewDataSet.fatDataTable fat => this.tablefat;
    public NewDataSet.dupDataTable dup => this.tabledup;
    public NewDataSet.pagDataTable pag => this.tablepag;
    public NewDataSet.detPagDataTable detPag => this.tabledetPag;
    public NewDataSet.cardDataTable card => this.tablecard;
    public NewDataSet.infAdicDataTable infAdic => this.tableinfAdic;
    public NewDataSet.obsContDataTable obsCont => this.tableobsCont;
    public NewDataSet.obsFiscoDataTable obsFisco => this.tableobsFisco;
    public NewDataSet.procRefDataTable procRef => this.tableprocRef;
    public NewDataSet.exportaDataTable exporta => this.tableexporta;
    public NewDataSet.compraDataTable compra => this.tablecompra;
    public NewDataSet.canaDataTable cana => this.tablecana;
    public NewDataSet.forDiaDataTable forDia => this.tableforDia;
    public NewDataSet.deducDataTable deduc => this.tablededuc;
    public NewDataSet.infRespTecDataTable infRespTec => this.tableinfRespTec;
    public NewDataSet.infNFeSuplDataTable infNFeSupl => this.tableinfNFeSupl;
    public NewDataSet.SignatureDataTable Signature => this.tableSignature;
    public NewDataSet.SignedInfoDataTable SignedInfo => this.tableSignedInfo;
    public NewDataSet.CanonicalizationMethodDataTable CanonicalizationMethod => this.tableCanonicalizationMethod;
    public NewDataSet.SignatureMethodDataTable SignatureMethod => this.tableSignatureMethod;
    public NewDataSet.ReferenceDataTable Reference => this.tableReference;
    public NewDataSet.TransformsDataTable Transforms => this.tableTransforms;
    public NewDataSet.TransformDataTable Transform => this.tableTransform;
    public NewDataSet.DigestMethodDataTable DigestMethod => this.tableDigestMethod;
    public NewDataSet.SignatureValueDataTable SignatureValue => this.tableSignatureValue;
    public NewDataSet.KeyInfoDataTable KeyInfo => this.tableKeyInfo;
    /// <summary>
    /// The typed class name repeats Data because the element name X509Data gets the same DataTable
    /// suffix as every other table here, giving X509DataDataTable.
    /// </summary>
    public NewDataSet.X509DataDataTable X509Data => this.tableX509Data;
    /// <summary>
    /// The value set here decides whether serialized XML carries the inline schema. The reading
    /// side chooses its branch in ReadXmlSerializable from what the XML says, not from its own
    /// setting.
    /// </summary>
    public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
        get {
            // Returns whatever was last stored; this getter makes no check against the tables
            // actually present in the set.
            return this._schemaSerializationMode;
        }
        set {
            // Any enum value is stored unchecked, and the tables and rows already in the set are
            // not touched. The new value matters only the next time the set is serialized.
            this._schemaSerializationMode = value;
        }
    }
    /// <summary>
    /// Returns the inherited collection unchanged. The new modifier only changes what callers typed
    /// as NewDataSet bind to at compile time; both reach the same tables.
    /// </summary>
    public new global::System.Data.DataTableCollection Tables {
        get {
            // This returns base.Tables itself, so tables added through base.Tables in
            // ReadXmlSerializable appear here at once. Code holding the collection also sees later
            // adds and removals.
            return base.Tables;
        }
    }
    /// <summary>
    /// Fills the set from XML produced by DataSet serialization. Both branches end with InitVars,
    /// so the typed members are set up again after any load.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
        // The mode comes from the incoming XML, not from this instance's property. With
        // IncludeSchema the inline schema defines the tables, so they are rebuilt from it;
        // otherwise the tables already on this instance take the data.
        if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
            // Reset removes every table, relation and constraint first, so after this branch only
            // the tables present in the incoming XML exist. For example, a document holding ide
            // and emit but no det leaves Tables with those two typed tables and no det table.
            this.Reset();
            // Staging set: ReadXml here builds tables and columns from the inline schema without
            // touching this instance, which has just been emptied.
            global::System.Data.DataSet ds = new global::System.Data.DataSet();
            // ReadXml advances the reader through the content it reads, so the reader is used up
            // by this call and nothing later reads from it again. This branch was chosen for XML
            // with an inline schema, so ds takes its tables and columns from that schema before
            // loading rows. ds is local and is dropped when the method returns, after Merge has
            // copied from it.
            ds.ReadXml(reader);
            // Each known name is wrapped in its typed table class, built from the staged table. A
            // name absent from the XML is skipped, never an error. The string must equal the typed
            // property name, so renaming a table means changing both places.
            if ((ds.Tables["enviNFe"] != null)) {
                // Add would throw if a table with the same name and namespace were already in the
                // collection, but Reset has just emptied it, so each typed table is added at most
                // once. The staged table is only passed as an argument and still belongs to ds, so
                // ds keeps it for Merge to read, and the typed table is a separate new object.
                base.Tables.Add(new enviNFeDataTable(ds.Tables["enviNFe"]));
            }
            if ((ds.Tables["NFe"] != null)) {
                base.Tables.Add(new NFeDataTable(ds.Tables["NFe"]));
            }
            if ((ds.Tables["infNFe"] != null)) {
                base.Tables.Add(new infNFeDataTable(ds.Tables["infNFe"]));
            }
            if ((ds.Tables["ide"] != null)) {
                base.Tables.Add(new ideDataTable(ds.Tables["ide"]));
            }
            if ((ds.Tables["NFref"] != null)) {
                base.Tables.Add(new NFrefDataTable(ds.Tables["NFref"]));
            }
            if ((ds.Tables["refNF"] != null)) {
                base.Tables.Add(new refNFDataTable(ds.Tables["refNF"]));
            }
            if ((ds.Tables["refNFP"] != null)) {
                base.Tables.Add(new refNFPDataTable(ds.Tables["refNFP"]));
            }
            if ((ds.Tables["refECF"] != null)) {
                base.Tables.Add(new refECFDataTable(ds.Tables["refECF"]));
            }
            if ((ds.Tables["emit"] != null)) {
                base.Tables.Add(new emitDataTable(ds.Tables["emit"]));
            }
            if ((ds.Tables["enderEmit"] != null)) {
                base.Tables.Add(new enderEmitDataTable(ds.Tables["enderEmit"]));
            }
            if ((ds.Tables["avulsa"] != null)) {
                base.Tables.Add(new avulsaDataTable(ds.Tables["avulsa"]));
            }
            if ((ds.Tables["dest"] != null)) {
                base.Tables.Add(new destDataTable(ds.Tables["dest"]));
            }
            if ((ds.Tables["enderDest"] != null)) {
                base.Tables.Add(new enderDestDataTable(ds.Tables["enderDest"]));
            }
            if ((ds.Tables["retirada"] != null)) {
                base.Tables.Add(new retiradaDataTable(ds.Tables["retirada"]));
            }
            if ((ds.Tables["entrega"] != null)) {
                base.Tables.Add(new entregaDataTable(ds.Tables["entrega"]));
            }
            if ((ds.Tables["autXML"] != null)) {
                base.Tables.Add(new autXMLDataTable(ds.Tables["autXML"]));
            }
            // Tables keeps the order of these Add calls, so a table's index depends on which
            // tables the XML held. With only ide, emit and det staged, ide gets index 0, emit 1
            // and det 2; a document that also has NFe gives NFe 0, ide 1, emit 2 and det 3. Look
            // tables up by name or through the typed properties, not by position.
            if ((ds.Tables["det"] != null)) {
                base.Tables.Add(new detDataTable(ds.Tables["det"]));
            }
            if ((ds.Tables["prod"] != null)) {
                base.Tables.Add(new prodDataTable(ds.Tables["prod"]));
            }
            if ((ds.Tables["DI"] != null)) {
                base.Tables.Add(new DIDataTable(ds.Tables["DI"]));
            }
            if ((ds.Tables["adi"] != null)) {
                base.Tables.Add(new adiDataTable(ds.Tables["adi"]));
            }
            if ((ds.Tables["detExport"] != null)) {
                base.Tables.Add(new detExportDataTable(ds.Tables["detExport"]));
            }
            if ((ds.Tables["exportInd"] != null)) {
                base.Tables.Add(new exportIndDataTable(ds.Tables["exportInd"]));
            }
            if ((ds.Tables["rastro"] != null)) {
                base.Tables.Add(new rastroDataTable(ds.Tables["rastro"]));
            }
            if ((ds.Tables["veicProd"] != null)) {
                base.Tables.Add(new veicProdDataTable(ds.Tables["veicProd"]));
            }
            if ((ds.Tables["med"] != null)) {
                base.Tables.Add(new medDataTable(ds.Tables["med"]));
            }
            if ((ds.Tables["arma"] != null)) {
                base.Tables.Add(new armaDataTable(ds.Tables["arma"]));
            }
            if ((ds.Tables["comb"] != null)) {
                base.Tables.Add(new combDataTable(ds.Tables["comb"]));
            }
            if ((ds.Tables["CIDE"] != null)) {
                base.Tables.Add(new CIDEDataTable(ds.Tables["CIDE"]));
            }
            if ((ds.Tables["encerrante"] != null)) {
                base.Tables.Add(new encerranteDataTable(ds.Tables["encerrante"]));
            }
            if ((ds.Tables["imposto"] != null)) {
                base.Tables.Add(new impostoDataTable(ds.Tables["imposto"]));
            }
            // A name reaches the typed set only through its own check here. A staged table that no
            // check names still arrives, but Merge adds it as a plain DataTable with no typed
            // property. Supporting a new variant therefore needs a property, a typed class and a
            // matching check in this list.
            if ((ds.Tables["ICMS"] != null)) {
                base.Tables.Add(new ICMSDataTable(ds.Tables["ICMS"]));
            }
            if ((ds.Tables["ICMS00"] != null)) {
                base.Tables.Add(new ICMS00DataTable(ds.Tables["ICMS00"]));
            }
            if ((ds.Tables["ICMS10"] != null)) {
                base.Tables.Add(new ICMS10DataTable(ds.Tables["ICMS10"]));
            }
            if ((ds.Tables["ICMS20"] != null)) {
                base.Tables.Add(new ICMS20DataTable(ds.Tables["ICMS20"]));
            }
            if ((ds.Tables["ICMS30"] != null)) {
                base.Tables.Add(new ICMS30DataTable(ds.Tables["ICMS30"]));
            }
            if ((ds.Tables["ICMS40"] != null)) {
                base.Tables.Add(new ICMS40DataTable(ds.Tables["ICMS40"]));
            }
            if ((ds.Tables["ICMS51"] != null)) {
                base.Tables.Add(new ICMS51DataTable(ds.Tables["ICMS51"]));
            }
            if ((ds.Tables["ICMS60"] != null)) {
                base.Tables.Add(new ICMS60DataTable(ds.Tables["ICMS60"]));
            }
            if ((ds.Tables["ICMS70"] != null)) {
                base.Tables.Add(new ICMS70DataTable(ds.Tables["ICMS70"]));
            }
            if ((ds.Tables["ICMS90"] != null)) {
                base.Tables.Add(new ICMS90DataTable(ds.Tables["ICMS90"]));
            }
            if ((ds.Tables["ICMSPart"] != null)) {
                base.Tables.Add(new ICMSPartDataTable(ds.Tables["ICMSPart"]));
            }
            if ((ds.Tables["ICMSST"] != null)) {
                base.Tables.Add(new ICMSSTDataTable(ds.Tables["ICMSST"]));
            }
            if ((ds.Tables["ICMSSN101"] != null)) {
                base.Tables.Add(new ICMSSN101DataTable(ds.Tables["ICMSSN101"]));
            }
            if ((ds.Tables["ICMSSN102"] != null)) {
                base.Tables.Add(new ICMSSN102DataTable(ds.Tables["ICMSSN102"]));
            }
            if ((ds.Tables["ICMSSN201"] != null)) {
                base.Tables.Add(new ICMSSN201DataTable(ds.Tables["ICMSSN201"]));
            }
            if ((ds.Tables["ICMSSN202"] != null)) {
                base.Tables.Add(new ICMSSN202DataTable(ds.Tables["ICMSSN202"]));
            }
            if ((ds.Tables["ICMSSN500"] != null)) {
                base.Tables.Add(new ICMSSN500DataTable(ds.Tables["ICMSSN500"]));
            }
            if ((ds.Tables["ICMSSN900"] != null)) {
                base.Tables.Add(new ICMSSN900DataTable(ds.Tables["ICMSSN900"]));
            }
            if ((ds.Tables["IPI"] != null)) {
                base.Tables.Add(new IPIDataTable(ds.Tables["IPI"]));
            }
            if ((ds.Tables["IPITrib"] != null)) {
                base.Tables.Add(new IPITribDataTable(ds.Tables["IPITrib"]));
            }
            if ((ds.Tables["IPINT"] != null)) {
                base.Tables.Add(new IPINTDataTable(ds.Tables["IPINT"]));
            }
            if ((ds.Tables["II"] != null)) {
                base.Tables.Add(new IIDataTable(ds.Tables["II"]));
            }
            if ((ds.Tables["ISSQN"] != null)) {
                base.Tables.Add(new ISSQNDataTable(ds.Tables["ISSQN"]));
            }
            if ((ds.Tables["PIS"] != null)) {
                base.Tables.Add(new PISDataTable(ds.Tables["PIS"]));
            }
            if ((ds.Tables["PISAliq"] != null)) {
                base.Tables.Add(new PISAliqDataTable(ds.Tables["PISAliq"]));
            }
            if ((ds.Tables["PISQtde"] != null)) {
                base.Tables.Add(new PISQtdeDataTable(ds.Tables["PISQtde"]));
            }
            if ((ds.Tables["PISNT"] != null)) {
                base.Tables.Add(new PISNTDataTable(ds.Tables["PISNT"]));
            }
            if ((ds.Tables["PISOutr"] != null)) {
                base.Tables.Add(new PISOutrDataTable(ds.Tables["PISOutr"]));
            }
            if ((ds.Tables["PISST"] != null)) {
                base.Tables.Add(new PISSTDataTable(ds.Tables["PISST"]));
            }
            if ((ds.Tables["COFINS"] != null)) {
                base.Tables.Add(new COFINSDataTable(ds.Tables["COFINS"]));
            }
            if ((ds.Tables["COFINSAliq"] != null)) {
                base.Tables.Add(new COFINSAliqDataTable(ds.Tables["COFINSAliq"]));
            }
            if ((ds.Tables["COFINSQtde"] != null)) {
                base.Tables.Add(new COFINSQtdeDataTable(ds.Tables["COFINSQtde"]));
            }
            if ((ds.Tables["COFINSNT"] != null)) {
                base.Tables.Add(new COFINSNTDataTable(ds.Tables["COFINSNT"]));
            }
            if ((ds.Tables["COFINSOutr"] != null)) {
                base.Tables.Add(new COFINSOutrDataTable(ds.Tables["COFINSOutr"]));
            }
            if ((ds.Tables["COFINSST"] != null)) {
                base.Tables.Add(new COFINSSTDataTable(ds.Tables["COFINSST"]));
            }
            if ((ds.Tables["ICMSUFDest"] != null)) {
                base.Tables.Add(new ICMSUFDestDataTable(ds.Tables["ICMSUFDest"]));
            }
            if ((ds.Tables["impostoDevol"] != null)) {
                base.Tables.Add(new impostoDevolDataTable(ds.Tables["impostoDevol"]));
            }
            if ((ds.Tables["total"] != null)) {
                base.Tables.Add(new totalDataTable(ds.Tables["total"]));
            }
            if ((ds.Tables["ICMSTot"] != null)) {
                base.Tables.Add(new ICMSTotDataTable(ds.Tables["ICMSTot"]));
            }
            if ((ds.Tables["ISSQNtot"] != null)) {
                base.Tables.Add(new ISSQNtotDataTable(ds.Tables["ISSQNtot"]));
            }
            if ((ds.Tables["retTrib"] != null)) {
                base.Tables.Add(new retTribDataTable(ds.Tables["retTrib"]));
            }
            if ((ds.Tables["transp"] != null)) {
                base.Tables.Add(new transpDataTable(ds.Tables["transp"]));
            }
            if ((ds.Tables["transporta"] != null)) {
                base.Tables.Add(new transportaDataTable(ds.Tables["transporta"]));
            }
            if ((ds.Tables["retTransp"] != null)) {
                base.Tables.Add(new retTranspDataTable(ds.Tables["retTransp"]));
            }
            if ((ds.Tables["veicTransp"] != null)) {
                base.Tables.Add(new veicTranspDataTable(ds.Tables["veicTransp"]));
            }
            if ((ds.Tables["reboque"] != null)) {
                base.Tables.Add(new reboqueDataTable(ds.Tables["reboque"]));
            }
            if ((ds.Tables["vol"] != null)) {
                base.Tables.Add(new volDataTable(ds.Tables["vol"]));
            }
            if ((ds.Tables["lacres"] != null)) {
                base.Tables.Add(new lacresDataTable(ds.Tables["lacres"]));
            }
            if ((ds.Tables["cobr"] != null)) {
                base.Tables.Add(new cobrDataTable(ds.Tables["cobr"]));
            }
            if ((ds.Tables["fat"] != null)) {
                base.Tables.Add(new fatDataTable(ds.Tables["fat"]));
            }
            if ((ds.Tables["dup"] != null)) {
                base.Tables.Add(new dupDataTable(ds.Tables["dup"]));
            }
            if ((ds.Tables["pag"] != null)) {
                base.Tables.Add(new pagDataTable(ds.Tables["pag"]));
            }
            if ((ds.Tables["detPag"] != null)) {
                base.Tables.Add(new detPagDataTable(ds.Tables["detPag"]));
            }
            if ((ds.Tables["card"] != null)) {
                base.Tables.Add(new cardDataTable(ds.Tables["card"]));
            }
            if ((ds.Tables["infAdic"] != null)) {
                base.Tables.Add(new infAdicDataTable(ds.Tables["infAdic"]));
            }
            if ((ds.Tables["obsCont"] != null)) {
                base.Tables.Add(new obsContDataTable(ds.Tables["obsCont"]));
            }
            if ((ds.Tables["obsFisco"] != null)) {
                base.Tables.Add(new obsFiscoDataTable(ds.Tables["obsFisco"]));
            }
            if ((ds.Tables["procRef"] != null)) {
                base.Tables.Add(new procRefDataTable(ds.Tables["procRef"]));
            }
            if ((ds.Tables["exporta"] != null)) {
                base.Tables.Add(new exportaDataTable(ds.Tables["exporta"]));
            }
            if ((ds.Tables["compra"] != null)) {
                base.Tables.Add(new compraDataTable(ds.Tables["compra"]));
            }
            if ((ds.Tables["cana"] != null)) {
                base.Tables.Add(new canaDataTable(ds.Tables["cana"]));
            }
            if ((ds.Tables["forDia"] != null)) {
                base.Tables.Add(new forDiaDataTable(ds.Tables["forDia"]));
            }
            if ((ds.Tables["deduc"] != null)) {
                base.Tables.Add(new deducDataTable(ds.Tables["deduc"]));
            }
            if ((ds.Tables["infRespTec"] != null)) {
                base.Tables.Add(new infRespTecDataTable(ds.Tables["infRespTec"]));
            }
            if ((ds.Tables["infNFeSupl"] != null)) {
                base.Tables.Add(new infNFeSuplDataTable(ds.Tables["infNFeSupl"]));
            }
            // The tables from Signature onward hold the digital signature block. They go through
            // the same lookup, so an unsigned document yields none of them.
            if ((ds.Tables["Signature"] != null)) {
                base.Tables.Add(new SignatureDataTable(ds.Tables["Signature"]));
            }
            if ((ds.Tables["SignedInfo"] != null)) {
                base.Tables.Add(new SignedInfoDataTable(ds.Tables["SignedInfo"]));
            }
            if ((ds.Tables["CanonicalizationMethod"] != null)) {
                base.Tables.Add(new CanonicalizationMethodDataTable(ds.Tables["CanonicalizationMethod"]));
            }
            if ((ds.Tables["SignatureMethod"] != null)) {
                base.Tables.Add(new SignatureMethodDataTable(ds.Tables["SignatureMethod"]));
            }
            if ((ds.Tables["Reference"] != null)) {
                base.Tables.Add(new ReferenceDataTable(ds.Tables["Reference"]));
            }
            if ((ds.Tables["Transforms"] != null)) {
                base.Tables.Add(new TransformsDataTable(ds.Tables["Transforms"]));
            }
            if ((ds.Tables["Transform"] != null)) {
                base.Tables.Add(new TransformDataTable(ds.Tables["Transform"]));
            }
            if ((ds.Tables["DigestMethod"] != null)) {
                base.Tables.Add(new DigestMethodDataTable(ds.Tables["DigestMethod"]));
            }
            if ((ds.Tables["SignatureValue"] != null)) {
                base.Tables.Add(new SignatureValueDataTable(ds.Tables["SignatureValue"]));
            }
            if ((ds.Tables["KeyInfo"] != null)) {
                base.Tables.Add(new KeyInfoDataTable(ds.Tables["KeyInfo"]));
            }
            if ((ds.Tables["X509Data"] != null)) {
                base.Tables.Add(new X509DataDataTable(ds.Tables["X509Data"]));
            }
            // The set-level settings come from the staged set so the result reflects the incoming
            // document. They are assigned before Merge so the merged rows go in under them rather
            // than under this instance's previous values.
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            // A table whose own Namespace is not set takes the set's value. Copying Namespace and
            // Prefix therefore changes how such tables are qualified when the set is written out
            // again.
            this.Namespace = ds.Namespace;
            // Locale drives culture-sensitive string comparison and sorting in the tables that
            // inherit it. A document saved under another culture keeps that behaviour here, so
            // Select and sort results on text columns can differ after this line.
            this.Locale = ds.Locale;
            // CaseSensitive decides whether string comparisons in Select, sorting and unique
            // constraints treat upper and lower case as different. With false, values such as "SP"
            // and "sp" compare equal in a unique column.
            this.CaseSensitive = ds.CaseSensitive;
            // Merge suspends constraint checking while it copies and restores this setting at the
            // end. When the staged set has it true, rows that break a unique or foreign key
            // constraint make the load fail with an exception once the copy is done. With false
            // the rows stay and nothing is checked.
            this.EnforceConstraints = ds.EnforceConstraints;
            // Merge has to come after the typed tables are added. It matches tables by name, so
            // rows from the staging set land in the typed instances created above. preserveChanges
            // false lets the incoming values overwrite. MissingSchemaAction.Add keeps any extra
            // table or column in the XML as a plain DataTable or DataColumn instead of dropping
            // it, so Tables can hold more than the typed properties expose.
            this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
            // Runs after Merge so it sees the final table collection, including tables that were
            // absent or added as plain tables.
            this.InitVars();
        }
        else {
            // Without an inline schema the tables already defined on this instance receive the
            // data, so the XML element names have to match those tables and their columns.
            this.ReadXml(reader);
            // This branch uses no staging set and never calls Reset. Tables defined before the
            // load stay in place, and nothing here clears their existing rows before ReadXml adds
            // to them; InitVars follows for the same reason as in the other branch.
            this.InitVars();
        }
    }

    /// <summary>
    /// Returns an XmlSchema built from the live tables, so its content follows the last load. After
    /// a load through the inline-schema branch of a document holding only ide and emit, it
    /// describes those two tables plus any plain tables Merge added, not every typed table this
    /// class defines.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
        // The schema is written to memory and parsed back, which gives a new XmlSchema object on
        // every call that reflects the tables present at that moment.
        global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
        // A null encoding makes XmlTextWriter write UTF-8 with no encoding attribute in the
        // declaration.
        this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
        // Rewind: writing leaves the position at the end, and reading from there would find no
        // schema.
        stream.Position = 0;
        // Passing null as the validation handler means a problem in the schema text makes Read
        // throw instead of being reported to a callback. The failure therefore reaches whoever
        // asked for the schema.
        return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
    }
    
    /// <summary>
    /// Shorthand for the overload taking true, called after either load path.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    internal void InitVars() {
        // Both calls in ReadXmlSerializable go through this overload, so both load paths always
        // pass true. A path that needs a different argument has to call the other overload
        // directly.
        this.InitVars(true);
    }
}
}
