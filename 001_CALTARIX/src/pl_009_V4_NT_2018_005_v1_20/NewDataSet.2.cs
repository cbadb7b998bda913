namespace pl_009_V4_NT_2018_005_v1_20 {
public partial class NewDataSet : global::System.Data.DataSet {
    /// <summary>
    /// One read-only property per schema element table. Each name is the same as the string used
    /// for that table in ReadXmlSerializable.
    /// </summary>
    public NewDataSet.enviNFeDataTable enviNFe { get; }
    public NewDataSet.NFeDataTable NFe { get; }
    public NewDataSet.infNFeDataTable infNFe { get; }
    public NewDataSet.ideDataTable ide { get; }
    public NewDataSet.NFrefDataTable NFref { get; }
    public NewDataSet.refNFDataTable refNF { get; }
    public NewDataSet.refNFPDataTable refNFP { get; }
    public NewDataSet.refECFDataTable refECF { get; }
    public NewDataSet.emitDataTable emit { get; }
    public NewDataSet.enderEmitDataTable enderEmit { get; }
    public NewDataSet.avulsaDataTable avulsa { get; }
    public NewDataSet.destDataTable dest { get; }
    public NewDataSet.enderDestDataTable enderDest { get; }
    public NewDataSet.retiradaDataTable retirada { get; }
    public NewDataSet.entregaDataTable entrega { get; }
    public NewDataSet.autXMLDataTable autXML { get; }
    public NewDataSet.detDataTable det { get; }
    public NewDataSet.prodDataTable prod { get; }
    public NewDataSet.DIDataTable DI { get; }
    public NewDataSet.adiDataTable adi { get; }
    public NewDataSet.detExportDataTable detExport { get; }
    public NewDataSet.exportIndDataTable exportInd { get; }
    public NewDataSet.rastroDataTable rastro { get; }
    public NewDataSet.veicProdDataTable veicProd { get; }
    public NewDataSet.medDataTable med { get; }
    public NewDataSet.armaDataTable arma { get; }
    public NewDataSet.combDataTable comb { get; }
    public NewDataSet.CIDEDataTable CIDE { get; }
    public NewDataSet.encerranteDataTable encerrante { get; }
    public NewDataSet.impostoDataTable imposto { get; }
    public NewDataSet.ICMSDataTable ICMS { get; }
    public NewDataSet.ICMS00DataTable ICMS00 { get; }
    public NewDataSet.ICMS10DataTable ICMS10 { get; }
    public NewDataSet.ICMS20DataTable ICMS20 { get; }
    public NewDataSet.ICMS30DataTable ICMS30 { get; }
    public NewDataSet.ICMS40DataTable ICMS40 { get; }
    public NewDataSet.ICMS51DataTable ICMS51 { get; }
    public NewDataSet.ICMS60DataTable ICMS60 { get; }
    public NewDataSet.ICMS70DataTable ICMS70 { get; }
    public NewDataSet.ICMS90DataTable ICMS90 { get; }
    public NewDataSet.ICMSPartDataTable ICMSPart { get; }
    public NewDataSet.ICMSSTDataTable ICMSST { get; }
    public NewDataSet.ICMSSN101DataTable ICMSSN101 { get; }
    public NewDataSet.ICMSSN102DataTable ICMSSN102 { get; }
    public NewDataSet.ICMSSN201DataTable ICMSSN201 { get; }
    public NewDataSet.ICMSSN202DataTable ICMSSN202 { get; }
    public NewDataSet.ICMSSN500DataTable ICMSSN500 { get; }
    public NewDataSet.ICMSSN900DataTable ICMSSN900 { get; }
    public NewDataSet.IPIDataTable IPI { get; }
    public NewDataSet.IPITribDataTable IPITrib { get; }
    public NewDataSet.IPINTDataTable IPINT { get; }
    public NewDataSet.IIDataTable II { get; }
    public NewDataSet.ISSQNDataTable ISSQN { get; }
    public NewDataSet.PISDataTable PIS { get; }
    public NewDataSet.PISAliqDataTable PISAliq { get; }
    public NewDataSet.PISQtdeDataTable PISQtde { get; }
    public NewDataSet.PISNTDataTable PISNT { get; }
    public NewDataSet.PISOutrDataTable PISOutr { get; }
    public NewDataSet.PISSTDataTable PISST { get; }
    public NewDataSet.COFINSDataTable COFINS { get; }
    public NewDataSet.COFINSAliqDataTable COFINSAliq { get; }
    public NewDataSet.COFINSQtdeDataTable COFINSQtde { get; }
    public NewDataSet.COFINSNTDataTable COFINSNT { get; }
    public NewDataSet.COFINSOutrDataTable COFINSOutr { get; }
    public NewDataSet.COFINSSTDataTable COFINSST { get; }
    public NewDataSet.ICMSUFDestDataTable ICMSUFDest { get; }
    public NewDataSet.impostoDevolDataTable impostoDevol { get; }
    public NewDataSet.totalDataTable total { get; }
    public NewDataSet.ICMSTotDataTable ICMSTot { get; }
    public NewDataSet.ISSQNtotDataTable ISSQNtot { get; }
    public NewDataSet.retTribDataTable retTrib { get; }
    public NewDataSet.transpDataTable transp { get; }
    public NewDataSet.transportaDataTable transporta { get; }
    public NewDataSet.retTranspDataTable retTransp { get; }
    public NewDataSet.veicTranspDataTable veicTransp { get; }
    public NewDataSet.reboqueDataTable reboque { get; }
    public NewDataSet.volDataTable vol { get; }
    public NewDataSet.lacresDataTable lacres { get; }
    public NewDataSet.cobrDataTable cobr { get; }
    public NewDataSet.fatDataTable fat { get; }
    public NewDataSet.dupDataTable dup { get; }
    public NewDataSet.pagDataTable pag { get; }
    public NewDataSet.detPagDataTable detPag { get; }
    public NewDataSet.cardDataTable card { get; }
    public NewDataSet.infAdicDataTable infAdic { get; }
    public NewDataSet.obsContDataTable obsCont { get; }
    public NewDataSet.obsFiscoDataTable obsFisco { get; }
    public NewDataSet.procRefDataTable procRef { get; }
    public NewDataSet.exportaDataTable exporta { get; }
    public NewDataSet.compraDataTable compra { get; }
    public NewDataSet.canaDataTable cana { get; }
    public NewDataSet.forDiaDataTable forDia { get; }
    public NewDataSet.deducDataTable deduc { get; }
    public NewDataSet.infRespTecDataTable infRespTec { get; }
    public NewDataSet.infNFeSuplDataTable infNFeSupl { get; }
    public NewDataSet.SignatureDataTable Signature { get; }
    public NewDataSet.SignedInfoDataTable SignedInfo { get; }
    public NewDataSet.CanonicalizationMethodDataTable CanonicalizationMethod { get; }
    public NewDataSet.SignatureMethodDataTable SignatureMethod { get; }
    public NewDataSet.ReferenceDataTable Reference { get; }
    public NewDataSet.TransformsDataTable Transforms { get; }
    public NewDataSet.TransformDataTable Transform { get; }
    public NewDataSet.DigestMethodDataTable DigestMethod { get; }
    public NewDataSet.SignatureValueDataTable SignatureValue { get; }
    public NewDataSet.KeyInfoDataTable KeyInfo { get; }
    public NewDataSet.X509DataDataTable X509Data { get; }
    /// <summary>
    /// The value set here decides whether serialized XML carries the inline schema. The reading
    /// side chooses its branch in ReadXmlSerializable from what the XML says, not from its own
    /// setting.
    /// </summary>
    public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
        get {
            return this._schemaSerializationMode;
        }
        set {
            this._schemaSerializationMode = value;
        }
    }
    /// <summary>
    /// Returns the inherited collection unchanged. The new modifier only changes what callers typed
    /// as NewDataSet bind to at compile time; both reach the same tables.
    /// </summary>
    public new global::System.Data.DataTableCollection Tables {
        get {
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
            ds.ReadXml(reader);
            // Each known name is wrapped in its typed table class, built from the staged table. A
            // name absent from the XML is skipped, never an error. The string must equal the typed
            // property name, so renaming a table means changing both places.
            if ((ds.Tables["enviNFe"] != null)) {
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
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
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
            this.InitVars();
        }
    }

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
        return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
    }
    
    /// <summary>
    /// Shorthand for the overload taking true, called after either load path.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
    internal void InitVars() {
        this.InitVars(true);
    }
}
}
