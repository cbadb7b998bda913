namespace CALTARIX.NFe.Schemas.Std.PL_009k_NT2023_001_v120 {
    
    
    public partial class NewDataSet : System.Data.DataSet {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="1")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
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
                if ((ds.Tables["infProdNFF"] != null)) {
                    base.Tables.Add(new infProdNFFDataTable(ds.Tables["infProdNFF"]));
                }
                if ((ds.Tables["infProdEmb"] != null)) {
                    base.Tables.Add(new infProdEmbDataTable(ds.Tables["infProdEmb"]));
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
                if ((ds.Tables["origComb"] != null)) {
                    base.Tables.Add(new origCombDataTable(ds.Tables["origComb"]));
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
                if ((ds.Tables["ICMS02"] != null)) {
                    base.Tables.Add(new ICMS02DataTable(ds.Tables["ICMS02"]));
                }
                if ((ds.Tables["ICMS10"] != null)) {
                    base.Tables.Add(new ICMS10DataTable(ds.Tables["ICMS10"]));
                }
                if ((ds.Tables["ICMS15"] != null)) {
                    base.Tables.Add(new ICMS15DataTable(ds.Tables["ICMS15"]));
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
                if ((ds.Tables["ICMS53"] != null)) {
                    base.Tables.Add(new ICMS53DataTable(ds.Tables["ICMS53"]));
                }
                if ((ds.Tables["ICMS60"] != null)) {
                    base.Tables.Add(new ICMS60DataTable(ds.Tables["ICMS60"]));
                }
                if ((ds.Tables["ICMS61"] != null)) {
                    base.Tables.Add(new ICMS61DataTable(ds.Tables["ICMS61"]));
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
                if ((ds.Tables["obsItem"] != null)) {
                    base.Tables.Add(new obsItemDataTable(ds.Tables["obsItem"]));
                }
                if ((ds.Tables["obsCont"] != null)) {
                    base.Tables.Add(new obsContDataTable(ds.Tables["obsCont"]));
                }
                if ((ds.Tables["obsFisco"] != null)) {
                    base.Tables.Add(new obsFiscoDataTable(ds.Tables["obsFisco"]));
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
                if ((ds.Tables["infIntermed"] != null)) {
                    base.Tables.Add(new infIntermedDataTable(ds.Tables["infIntermed"]));
                }
                if ((ds.Tables["infAdic"] != null)) {
                    base.Tables.Add(new infAdicDataTable(ds.Tables["infAdic"]));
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
                if ((ds.Tables["infSolicNFF"] != null)) {
                    base.Tables.Add(new infSolicNFFDataTable(ds.Tables["infSolicNFF"]));
                }
                if ((ds.Tables["infNFeSupl"] != null)) {
                    base.Tables.Add(new infNFeSuplDataTable(ds.Tables["infNFeSupl"]));
                }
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
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            } else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }
    }
}
