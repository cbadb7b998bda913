/*
 * Builds the schema of a typed DataSet for the enviNFe XML document in the portalfiscal nfe
 * namespace. InitClass runs in three phases: it creates one DataTable per element and adds it to
 * this DataSet, ties each child table to its parent with a cascading ForeignKeyConstraint, and
 * then adds a DataRelation per link for navigation and, when nested, for the XML element layout.
 * The phases must keep that order, because constraints and relations may only refer to tables
 * already in this DataSet. Every table except enviNFe hangs from enviNFe, directly or through
 * others. Some tables take two or three parents, and at most one of those links is nested.
 */
namespace CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20 {
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(true)]
    [System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [System.Xml.Serialization.XmlRootAttribute("NewDataSet")]
    [System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class NewDataSet : global::System.Data.DataSet {
        /// <summary>
        /// InitClass expects a DataSet that holds none of these tables, constraints or relations
        /// yet. It assigns a new object to every table and relation field, so the fields match this
        /// DataSet's contents once the method has returned. Nothing is rolled back on failure. If
        /// an Add throws part way through, the DataSet keeps only the tables, constraints and
        /// relations added up to that point, and the remaining fields are not assigned by this
        /// call.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitClass() {
            // The DataSet name is used as the root element when the data is written as XML. It
            // matches the XmlRoot name declared on the class.
            this.DataSetName = "NewDataSet";
            // With an empty prefix, elements in this namespace are written with a default
            // namespace declaration rather than a prefix.
            this.Prefix = "";
            // Tables that do not set a namespace of their own inherit this one, so their elements
            // are written and read in the portalfiscal namespace. Reading a document whose
            // elements use a different namespace will not match these tables.
            this.Namespace = "http://www.portalfiscal.inf.br/nfe";
            // An empty culture name gives the invariant culture. String comparison, sorting and
            // filtering in this DataSet then behave the same regardless of the culture of the
            // thread that runs it.
            this.Locale = new global::System.Globalization.CultureInfo("");
            // With enforcement on, a change that leaves a non-null foreign key without a matching
            // parent row throws, and so does a duplicate value in a unique key. Rows must
            // therefore be added parent first. Example: add an infNFe row with key 3 before any
            // det row with infNFe_Id 3. To load rows in another order, turn enforcement off and
            // back on. Turning it on checks every row and throws ConstraintException if any fails.
            this.EnforceConstraints = true;
            // IncludeSchema writes the full schema together with the data when the DataSet is
            // serialized. A reader can then rebuild the tables without this class.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Tables are created and added here, before any constraint or relation below refers to
            // them. The order of Tables.Add does not decide nesting or element order under a
            // parent; the relations do.
            this.tableenviNFe = new enviNFeDataTable();
            // enviNFe is the root table. No constraint below gives it a parent, and its enviNFe_Id
            // column is the parent key of NFe only. No constraint or relation exists yet, so this
            // Add can only fail if the table cannot join this DataSet, for example because a table
            // with the same name is already present, which DataTableCollection.Add refuses.
            base.Tables.Add(this.tableenviNFe);
            // NFe has one parent, enviNFe, through enviNFe_Id. Its own NFe_Id is the parent key of
            // three tables: infNFe, infNFeSupl and Signature. Because NFe_Id becomes a parent key,
            // the first foreign key on it requires unique values in that column. Either the table
            // already has a unique constraint there or ADO.NET adds one, so two NFe rows may not
            // share an NFe_Id.
            this.tableNFe = new NFeDataTable();
            // Tables.Add also sets the table's DataSet to this object. A table that did not set
            // its own Locale takes the invariant culture set above, so comparisons inside each
            // table follow the same culture as the DataSet.
            base.Tables.Add(this.tableNFe);
            // infNFe is the hub of the tree. Twenty tables take infNFe_Id as their foreign key,
            // from ide through agropecuario. Example: one infNFe row with key 3 anchors every ide,
            // det, total and other row that holds infNFe_Id 3, and deleting that row reaches all
            // of them in one call.
            this.tableinfNFe = new infNFeDataTable();
            // A DataTable can belong to only one DataSet. Tables.Add throws if the table already
            // belongs to another, which is why each table here is created fresh right before it is
            // added.
            base.Tables.Add(this.tableinfNFe);
            // ide is both a child of infNFe and a parent. Its ide_Id key is referenced by NFref,
            // gCompraGov and gPagAntecipado. A row in any of those three must carry an ide_Id that
            // exists in ide, or leave it null.
            this.tableide = new ideDataTable();
            base.Tables.Add(this.tableide);
            // NFref sits two links below infNFe, through ide. It is itself the parent of refNF,
            // refNFP and refECF through NFref_Id. One ide row may own several NFref rows, each
            // with its own NFref_Id, because the constraint limits only which values child rows
            // may hold, not how many rows hold them.
            this.tableNFref = new NFrefDataTable();
            base.Tables.Add(this.tableNFref);
            // refNF, refNFP and refECF are leaf tables. No constraint below takes their keys as a
            // parent key. Their only link is NFref_Id, so while enforcement is on, a row whose
            // NFref_Id is missing from NFref is refused.
            this.tablerefNF = new refNFDataTable();
            base.Tables.Add(this.tablerefNF);
            this.tablerefNFP = new refNFPDataTable();
            base.Tables.Add(this.tablerefNFP);
            this.tablerefECF = new refECFDataTable();
            base.Tables.Add(this.tablerefECF);
            // gCompraGov and gPagAntecipado are leaves under ide, keyed on ide_Id. With the
            // cascade rules below, changing an ide row's ide_Id from 1 to 8 rewrites ide_Id from 1
            // to 8 in their rows, and in the NFref rows, in the same operation.
            this.tablegCompraGov = new gCompraGovDataTable();
            base.Tables.Add(this.tablegCompraGov);
            this.tablegPagAntecipado = new gPagAntecipadoDataTable();
            base.Tables.Add(this.tablegPagAntecipado);
            // emit has infNFe as its parent and enderEmit as its only child, linked through
            // emit_Id. The emit and enderEmit pair has the same shape as dest and enderDest
            // created a few lines down.
            this.tableemit = new emitDataTable();
            base.Tables.Add(this.tableemit);
            this.tableenderEmit = new enderEmitDataTable();
            base.Tables.Add(this.tableenderEmit);
            // avulsa is a leaf directly under infNFe. Only infNFe_Id ties it to the tree, and no
            // constraint below refers to its rows.
            this.tableavulsa = new avulsaDataTable();
            base.Tables.Add(this.tableavulsa);
            // dest owns enderDest through dest_Id. A dest row with no enderDest rows is valid,
            // because a foreign key checks only the child rows that exist and sets no minimum
            // count.
            this.tabledest = new destDataTable();
            base.Tables.Add(this.tabledest);
            this.tableenderDest = new enderDestDataTable();
            base.Tables.Add(this.tableenderDest);
            // retirada, entrega and autXML are leaves under infNFe. Each has infNFe_Id as its only
            // foreign key column, so each row needs a matching infNFe row or a null infNFe_Id.
            this.tableretirada = new retiradaDataTable();
            base.Tables.Add(this.tableretirada);
            this.tableentrega = new entregaDataTable();
            base.Tables.Add(this.tableentrega);
            this.tableautXML = new autXMLDataTable();
            base.Tables.Add(this.tableautXML);
            // det holds one row per item under infNFe. Its det_Id is the parent key of prod,
            // imposto, impostoDevol, obsItem and DFeReferenciado. The product and tax subtrees
            // descend from those five tables, so most of the tables created below are reached from
            // a det row.
            this.tabledet = new detDataTable();
            base.Tables.Add(this.tabledet);
            // prod carries prod_Id, which is the parent key of ten child tables, gCred through
            // comb. prod itself hangs from det by det_Id, so a whole product subtree is tied to
            // one item through a single det_Id value.
            this.tableprod = new prodDataTable();
            base.Tables.Add(this.tableprod);
            this.tablegCred = new gCredDataTable();
            base.Tables.Add(this.tablegCred);
            // DI has prod as its parent and adi as its child. It is the middle table of the
            // three-level chain prod, DI, adi, and an adi row reaches prod only through the DI_Id
            // it holds.
            this.tableDI = new DIDataTable();
            base.Tables.Add(this.tableDI);
            this.tableadi = new adiDataTable();
            base.Tables.Add(this.tableadi);
            // detExport hangs from prod and is the parent of exportInd through detExport_Id. This
            // is the same three-level shape as prod, DI and adi.
            this.tabledetExport = new detExportDataTable();
            base.Tables.Add(this.tabledetExport);
            this.tableexportInd = new exportIndDataTable();
            base.Tables.Add(this.tableexportInd);
            // rastro, infProdNFF, infProdEmb, veicProd, med and arma are leaves under prod. Each
            // has prod_Id as its only foreign key column, so each checks only against
            // prod.prod_Id.
            this.tablerastro = new rastroDataTable();
            base.Tables.Add(this.tablerastro);
            this.tableinfProdNFF = new infProdNFFDataTable();
            base.Tables.Add(this.tableinfProdNFF);
            this.tableinfProdEmb = new infProdEmbDataTable();
            base.Tables.Add(this.tableinfProdEmb);
            this.tableveicProd = new veicProdDataTable();
            base.Tables.Add(this.tableveicProd);
            this.tablemed = new medDataTable();
            base.Tables.Add(this.tablemed);
            this.tablearma = new armaDataTable();
            base.Tables.Add(this.tablearma);
            // comb is one of three prod children that have children of their own, next to DI and
            // detExport. CIDE, encerrante and origComb take comb_Id as their foreign key.
            this.tablecomb = new combDataTable();
            base.Tables.Add(this.tablecomb);
            // CIDE, encerrante and origComb are leaves four links below infNFe: infNFe, det, prod,
            // comb, then the leaf. A delete at infNFe reaches them only after four cascading
            // steps.
            this.tableCIDE = new CIDEDataTable();
            base.Tables.Add(this.tableCIDE);
            this.tableencerrante = new encerranteDataTable();
            base.Tables.Add(this.tableencerrante);
            this.tableorigComb = new origCombDataTable();
            base.Tables.Add(this.tableorigComb);
            // imposto holds imposto_Id, the parent key of eleven tax tables: ICMS, IPI, II, ISSQN,
            // PIS, PISST, COFINS, COFINSST, ICMSUFDest, IS and IBSCBS. Like prod, it hangs from
            // det through det_Id, so one det row can own both a prod and an imposto row.
            this.tableimposto = new impostoDataTable();
            base.Tables.Add(this.tableimposto);
            // ICMS and the tables for each ICMS variant are added side by side. How they connect
            // is set up entirely by the ICMS_ foreign keys and relations further down.
            this.tableICMS = new ICMSDataTable();
            // ICMS has imposto as its parent and twenty-one variant tables as children, all keyed
            // on ICMS_Id: thirteen ICMS tables with two-digit suffixes, ICMSPart, ICMSST and six
            // ICMSSN tables. Nothing in these constraints limits an ICMS row to one filled
            // variant, so several variant tables may hold rows with the same ICMS_Id.
            base.Tables.Add(this.tableICMS);
            // Each ICMS variant table, starting with ICMS00, is a leaf whose only link is ICMS_Id.
            // While enforcement is on, a variant row with ICMS_Id 6 needs an ICMS row with key 6,
            // and a null ICMS_Id skips the check.
            this.tableICMS00 = new ICMS00DataTable();
            base.Tables.Add(this.tableICMS00);
            this.tableICMS02 = new ICMS02DataTable();
            base.Tables.Add(this.tableICMS02);
            this.tableICMS10 = new ICMS10DataTable();
            base.Tables.Add(this.tableICMS10);
            this.tableICMS15 = new ICMS15DataTable();
            base.Tables.Add(this.tableICMS15);
            this.tableICMS20 = new ICMS20DataTable();
            base.Tables.Add(this.tableICMS20);
            this.tableICMS30 = new ICMS30DataTable();
            base.Tables.Add(this.tableICMS30);
            this.tableICMS40 = new ICMS40DataTable();
            base.Tables.Add(this.tableICMS40);
            this.tableICMS51 = new ICMS51DataTable();
            base.Tables.Add(this.tableICMS51);
            this.tableICMS53 = new ICMS53DataTable();
            base.Tables.Add(this.tableICMS53);
            this.tableICMS60 = new ICMS60DataTable();
            base.Tables.Add(this.tableICMS60);
            this.tableICMS61 = new ICMS61DataTable();
            base.Tables.Add(this.tableICMS61);
            this.tableICMS70 = new ICMS70DataTable();
            base.Tables.Add(this.tableICMS70);
            this.tableICMS90 = new ICMS90DataTable();
            base.Tables.Add(this.tableICMS90);
            // ICMSPart and ICMSST take the same ICMS_Id link as the numbered variants. They are
            // created between ICMS90 and the ICMSSN tables, and their relations are added at the
            // same place below.
            this.tableICMSPart = new ICMSPartDataTable();
            base.Tables.Add(this.tableICMSPart);
            this.tableICMSST = new ICMSSTDataTable();
            base.Tables.Add(this.tableICMSST);
            // The ICMSSN tables close the variant list. Like the others, each is reached from
            // imposto in two steps, imposto then ICMS, so deleting an imposto row removes their
            // rows through the ICMS row.
            this.tableICMSSN101 = new ICMSSN101DataTable();
            base.Tables.Add(this.tableICMSSN101);
            this.tableICMSSN102 = new ICMSSN102DataTable();
            base.Tables.Add(this.tableICMSSN102);
            this.tableICMSSN201 = new ICMSSN201DataTable();
            base.Tables.Add(this.tableICMSSN201);
            this.tableICMSSN202 = new ICMSSN202DataTable();
            base.Tables.Add(this.tableICMSSN202);
            this.tableICMSSN500 = new ICMSSN500DataTable();
            base.Tables.Add(this.tableICMSSN500);
            this.tableICMSSN900 = new ICMSSN900DataTable();
            base.Tables.Add(this.tableICMSSN900);
            // IPI is the first table here with two parents: imposto through imposto_Id and
            // impostoDevol through impostoDevol_Id. Its own IPI_Id is the parent key of IPITrib
            // and IPINT. impostoDevol is created much further down, which does no harm, because no
            // link is made until every table exists.
            this.tableIPI = new IPIDataTable();
            base.Tables.Add(this.tableIPI);
            // IPITrib and IPINT take IPI_Id as their only foreign key. They reach imposto or
            // impostoDevol only through whichever key their IPI row fills.
            this.tableIPITrib = new IPITribDataTable();
            base.Tables.Add(this.tableIPITrib);
            this.tableIPINT = new IPINTDataTable();
            base.Tables.Add(this.tableIPINT);
            // II and ISSQN have imposto_Id as their only foreign key column, and no constraint
            // below uses their keys as a parent key.
            this.tableII = new IIDataTable();
            base.Tables.Add(this.tableII);
            this.tableISSQN = new ISSQNDataTable();
            base.Tables.Add(this.tableISSQN);
            // PIS and COFINS each come with their own Aliq, Qtde, NT and Outr tables. PISST and
            // COFINSST are separate tables and hang directly under imposto, not under PIS or
            // COFINS.
            this.tablePIS = new PISDataTable();
            // PIS has imposto as its parent and owns PISAliq, PISQtde, PISNT and PISOutr through
            // PIS_Id. Each sub-table is a separate table, so no constraint here decides which of
            // them holds rows for a given PIS row. One, several or none may.
            base.Tables.Add(this.tablePIS);
            this.tablePISAliq = new PISAliqDataTable();
            base.Tables.Add(this.tablePISAliq);
            this.tablePISQtde = new PISQtdeDataTable();
            base.Tables.Add(this.tablePISQtde);
            this.tablePISNT = new PISNTDataTable();
            base.Tables.Add(this.tablePISNT);
            this.tablePISOutr = new PISOutrDataTable();
            base.Tables.Add(this.tablePISOutr);
            // PISST takes imposto_Id rather than PIS_Id, so a PISST row can exist for an imposto
            // row that has no PIS row at all.
            this.tablePISST = new PISSTDataTable();
            base.Tables.Add(this.tablePISST);
            // COFINS, its four sub-tables and COFINSST beside them repeat the PIS layout, with
            // COFINS_Id in place of PIS_Id.
            this.tableCOFINS = new COFINSDataTable();
            base.Tables.Add(this.tableCOFINS);
            this.tableCOFINSAliq = new COFINSAliqDataTable();
            base.Tables.Add(this.tableCOFINSAliq);
            this.tableCOFINSQtde = new COFINSQtdeDataTable();
            base.Tables.Add(this.tableCOFINSQtde);
            this.tableCOFINSNT = new COFINSNTDataTable();
            base.Tables.Add(this.tableCOFINSNT);
            this.tableCOFINSOutr = new COFINSOutrDataTable();
            base.Tables.Add(this.tableCOFINSOutr);
            this.tableCOFINSST = new COFINSSTDataTable();
            base.Tables.Add(this.tableCOFINSST);
            // ICMSUFDest is a leaf under imposto with imposto_Id as its only foreign key column.
            // No constraint links it to the ICMS table or to any ICMS variant.
            this.tableICMSUFDest = new ICMSUFDestDataTable();
            base.Tables.Add(this.tableICMSUFDest);
            // IS is a leaf under imposto with imposto_Id as its only foreign key column.
            this.tableIS = new ISDataTable();
            base.Tables.Add(this.tableIS);
            // These tables form the IBSCBS branch. Several of them (gIBSUF, gDif, gDevTrib, gRed,
            // gIBSMun, gCBS) get more than one parent below, and some of those parents sit under
            // total rather than under an item.
            this.tableIBSCBS = new IBSCBSDataTable();
            // IBSCBS opens the deepest branch under imposto. Through IBSCBS_Id it owns gIBSCBS,
            // gIBSCBSMono, gTransfCred and gCredPresIBSZFM. Through gIBSCBS it reaches gIBSUF,
            // gIBSMun and gCBS, and those in turn own gDif, gDevTrib and gRed.
            base.Tables.Add(this.tableIBSCBS);
            // gIBSCBS_Id is the parent key of seven tables. Three of them, gIBSUF, gIBSMun and
            // gCBS, also have a parent in the totals branch, so deleting a gIBSCBS row is not the
            // only way their rows can be removed.
            this.tablegIBSCBS = new gIBSCBSDataTable();
            base.Tables.Add(this.tablegIBSCBS);
            // gIBSUF has two foreign key columns, gIBSCBS_Id and gIBS_Id, while its own gIBSUF_Id
            // is the parent key of gDif, gDevTrib and gRed. It is created before gIBS, which does
            // no harm, since both tables exist before the first constraint is built.
            this.tablegIBSUF = new gIBSUFDataTable();
            base.Tables.Add(this.tablegIBSUF);
            // gDif, gDevTrib and gRed each carry three foreign key columns: gIBSUF_Id, gIBSMun_Id
            // and gCBS_Id. A row may fill one, two or all three, and each filled column must match
            // a row in its own parent while enforcement is on.
            this.tablegDif = new gDifDataTable();
            base.Tables.Add(this.tablegDif);
            this.tablegDevTrib = new gDevTribDataTable();
            base.Tables.Add(this.tablegDevTrib);
            this.tablegRed = new gRedDataTable();
            base.Tables.Add(this.tablegRed);
            // gIBSMun mirrors gIBSUF. It has two foreign key columns, gIBSCBS_Id and gIBS_Id, and
            // gIBSMun_Id is a parent key for gDif, gDevTrib and gRed.
            this.tablegIBSMun = new gIBSMunDataTable();
            base.Tables.Add(this.tablegIBSMun);
            // gCBS differs from gIBSUF and gIBSMun in its second parent. Its foreign key columns
            // are gIBSCBS_Id and IBSCBSTot_Id, which link it to the totals branch directly rather
            // than through gIBS.
            this.tablegCBS = new gCBSDataTable();
            base.Tables.Add(this.tablegCBS);
            // gTribRegular, gIBSCredPres, gCBSCredPres and gTribCompraGov are leaves with
            // gIBSCBS_Id as their one foreign key column.
            this.tablegTribRegular = new gTribRegularDataTable();
            base.Tables.Add(this.tablegTribRegular);
            this.tablegIBSCredPres = new gIBSCredPresDataTable();
            base.Tables.Add(this.tablegIBSCredPres);
            this.tablegCBSCredPres = new gCBSCredPresDataTable();
            base.Tables.Add(this.tablegCBSCredPres);
            this.tablegTribCompraGov = new gTribCompraGovDataTable();
            base.Tables.Add(this.tablegTribCompraGov);
            // gIBSCBSMono hangs from IBSCBS and owns gMonoPadrao, gMonoReten, gMonoRet and
            // gMonoDif through gIBSCBSMono_Id. Unlike the gIBSCBS subtree, none of these four
            // tables has a second parent, and none has children.
            this.tablegIBSCBSMono = new gIBSCBSMonoDataTable();
            base.Tables.Add(this.tablegIBSCBSMono);
            this.tablegMonoPadrao = new gMonoPadraoDataTable();
            base.Tables.Add(this.tablegMonoPadrao);
            this.tablegMonoReten = new gMonoRetenDataTable();
            base.Tables.Add(this.tablegMonoReten);
            this.tablegMonoRet = new gMonoRetDataTable();
            base.Tables.Add(this.tablegMonoRet);
            this.tablegMonoDif = new gMonoDifDataTable();
            base.Tables.Add(this.tablegMonoDif);
            this.tablegTransfCred = new gTransfCredDataTable();
            base.Tables.Add(this.tablegTransfCred);
            this.tablegCredPresIBSZFM = new gCredPresIBSZFMDataTable();
            base.Tables.Add(this.tablegCredPresIBSZFM);
            // impostoDevol hangs from det and is the second parent of IPI. Its impostoDevol_Id is
            // the value an IPI row fills when it belongs to an impostoDevol row, instead of or as
            // well as an imposto row.
            this.tableimpostoDevol = new impostoDevolDataTable();
            base.Tables.Add(this.tableimpostoDevol);
            // obsItem hangs from det. Its obsItem_Id is one of the two foreign key columns of
            // obsCont and of obsFisco. The other is infAdic_Id, whose table is created much later.
            this.tableobsItem = new obsItemDataTable();
            base.Tables.Add(this.tableobsItem);
            this.tableobsCont = new obsContDataTable();
            base.Tables.Add(this.tableobsCont);
            this.tableobsFisco = new obsFiscoDataTable();
            base.Tables.Add(this.tableobsFisco);
            // DFeReferenciado is a leaf under det with det_Id as its only foreign key column.
            this.tableDFeReferenciado = new DFeReferenciadoDataTable();
            base.Tables.Add(this.tableDFeReferenciado);
            // total hangs from infNFe and owns ICMSTot, ISSQNtot, retTrib, ISTot and IBSCBSTot
            // through total_Id. Through IBSCBSTot it also reaches gIBS, gMono and gCBS, and
            // through gIBS the tables gIBSUF and gIBSMun.
            this.tabletotal = new totalDataTable();
            base.Tables.Add(this.tabletotal);
            // ICMSTot, ISSQNtot, retTrib and ISTot are leaves with total_Id as their only foreign
            // key column.
            this.tableICMSTot = new ICMSTotDataTable();
            base.Tables.Add(this.tableICMSTot);
            this.tableISSQNtot = new ISSQNtotDataTable();
            base.Tables.Add(this.tableISSQNtot);
            this.tableretTrib = new retTribDataTable();
            base.Tables.Add(this.tableretTrib);
            this.tableISTot = new ISTotDataTable();
            base.Tables.Add(this.tableISTot);
            // IBSCBSTot_Id is the parent key of gIBS, gMono and gCBS. IBSCBSTot is the only child
            // of total whose key reaches tables the item branch also uses.
            this.tableIBSCBSTot = new IBSCBSTotDataTable();
            base.Tables.Add(this.tableIBSCBSTot);
            // gIBS and gMono are children of IBSCBSTot in the totals branch. gIBS also serves as a
            // second parent of gIBSUF and gIBSMun.
            this.tablegIBS = new gIBSDataTable();
            // gIBS hangs from IBSCBSTot. gIBS_Id is the column gIBSUF and gIBSMun fill for their
            // parent on the totals side.
            base.Tables.Add(this.tablegIBS);
            // gMono is a leaf under IBSCBSTot. No constraint links it to gIBSCBSMono or to the
            // four tables under gIBSCBSMono.
            this.tablegMono = new gMonoDataTable();
            base.Tables.Add(this.tablegMono);
            // transp owns transporta, retTransp, veicTransp, reboque and vol through transp_Id.
            // lacres hangs one level lower, from vol.
            this.tabletransp = new transpDataTable();
            base.Tables.Add(this.tabletransp);
            this.tabletransporta = new transportaDataTable();
            base.Tables.Add(this.tabletransporta);
            this.tableretTransp = new retTranspDataTable();
            base.Tables.Add(this.tableretTransp);
            this.tableveicTransp = new veicTranspDataTable();
            base.Tables.Add(this.tableveicTransp);
            this.tablereboque = new reboqueDataTable();
            base.Tables.Add(this.tablereboque);
            // vol is a child of transp and the parent of lacres through vol_Id. A lacres row
            // therefore reaches infNFe through three links: vol, transp, infNFe.
            this.tablevol = new volDataTable();
            base.Tables.Add(this.tablevol);
            this.tablelacres = new lacresDataTable();
            base.Tables.Add(this.tablelacres);
            // cobr owns fat and dup through cobr_Id. Neither fat nor dup has children of its own.
            this.tablecobr = new cobrDataTable();
            base.Tables.Add(this.tablecobr);
            this.tablefat = new fatDataTable();
            base.Tables.Add(this.tablefat);
            this.tabledup = new dupDataTable();
            base.Tables.Add(this.tabledup);
            // pag, detPag and card form a three-level chain. card rows carry detPag_Id, detPag
            // rows carry pag_Id, and pag rows carry infNFe_Id.
            this.tablepag = new pagDataTable();
            base.Tables.Add(this.tablepag);
            this.tabledetPag = new detPagDataTable();
            base.Tables.Add(this.tabledetPag);
            this.tablecard = new cardDataTable();
            base.Tables.Add(this.tablecard);
            // infIntermed is a leaf under infNFe with infNFe_Id as its only foreign key column.
            this.tableinfIntermed = new infIntermedDataTable();
            base.Tables.Add(this.tableinfIntermed);
            // infAdic hangs from infNFe. Its infAdic_Id is the parent key of procRef and the
            // second parent key of obsCont and obsFisco, whose other parent is the item-level
            // obsItem.
            this.tableinfAdic = new infAdicDataTable();
            base.Tables.Add(this.tableinfAdic);
            this.tableprocRef = new procRefDataTable();
            base.Tables.Add(this.tableprocRef);
            // exporta, compra, infRespTec and infSolicNFF are leaves under infNFe, each keyed only
            // on infNFe_Id.
            this.tableexporta = new exportaDataTable();
            base.Tables.Add(this.tableexporta);
            this.tablecompra = new compraDataTable();
            base.Tables.Add(this.tablecompra);
            // cana owns forDia and deduc through cana_Id. Both are leaves.
            this.tablecana = new canaDataTable();
            base.Tables.Add(this.tablecana);
            this.tableforDia = new forDiaDataTable();
            base.Tables.Add(this.tableforDia);
            this.tablededuc = new deducDataTable();
            base.Tables.Add(this.tablededuc);
            this.tableinfRespTec = new infRespTecDataTable();
            base.Tables.Add(this.tableinfRespTec);
            this.tableinfSolicNFF = new infSolicNFFDataTable();
            base.Tables.Add(this.tableinfSolicNFF);
            // agropecuario owns defensivo and guiaTransito through agropecuario_Id. It is the last
            // of infNFe's twenty children in both the constraints and the relations.
            this.tableagropecuario = new agropecuarioDataTable();
            base.Tables.Add(this.tableagropecuario);
            this.tabledefensivo = new defensivoDataTable();
            base.Tables.Add(this.tabledefensivo);
            this.tableguiaTransito = new guiaTransitoDataTable();
            base.Tables.Add(this.tableguiaTransito);
            // infNFeSupl takes NFe_Id, not infNFe_Id, so it is a sibling of infNFe under NFe. It
            // is a leaf with no children.
            this.tableinfNFeSupl = new infNFeSuplDataTable();
            base.Tables.Add(this.tableinfNFeSupl);
            // The signature tables hang from NFe, next to infNFe and infNFeSupl. They are linked
            // only through the Signature_ foreign keys and relations below.
            this.tableSignature = new SignatureDataTable();
            // Signature hangs from NFe through NFe_Id. Its Signature_Id is the parent key of
            // SignedInfo, SignatureValue and KeyInfo, and each of those starts a chain of its own.
            base.Tables.Add(this.tableSignature);
            this.tableSignedInfo = new SignedInfoDataTable();
            base.Tables.Add(this.tableSignedInfo);
            this.tableCanonicalizationMethod = new CanonicalizationMethodDataTable();
            base.Tables.Add(this.tableCanonicalizationMethod);
            this.tableSignatureMethod = new SignatureMethodDataTable();
            base.Tables.Add(this.tableSignatureMethod);
            // Reference hangs from SignedInfo and owns Transforms and DigestMethod through
            // Reference_Id.
            this.tableReference = new ReferenceDataTable();
            base.Tables.Add(this.tableReference);
            this.tableTransforms = new TransformsDataTable();
            base.Tables.Add(this.tableTransforms);
            this.tableTransform = new TransformDataTable();
            base.Tables.Add(this.tableTransform);
            this.tableDigestMethod = new DigestMethodDataTable();
            base.Tables.Add(this.tableDigestMethod);
            this.tableSignatureValue = new SignatureValueDataTable();
            base.Tables.Add(this.tableSignatureValue);
            // KeyInfo hangs from Signature and owns X509Data through KeyInfo_Id. SignatureValue,
            // created just before it, is a leaf.
            this.tableKeyInfo = new KeyInfoDataTable();
            base.Tables.Add(this.tableKeyInfo);
            this.tableX509Data = new X509DataDataTable();
            base.Tables.Add(this.tableX509Data);
            // One variable is reused for every foreign key. Each constraint object is handed to
            // its child table's Constraints first and given its rules afterwards. That works
            // because the collection keeps that same object, so rules set after Add still apply.
            // Reassigning fkc only repoints the variable; it does not undo the previous
            // constraint.
            global::System.Data.ForeignKeyConstraint fkc;
            // The first column array is the parent key and the second is the child key. Both
            // tables were added to this DataSet above. A constraint whose columns belong to tables
            // in different DataSets is rejected, so every table is added before any constraint or
            // relation refers to it.
            fkc = new global::System.Data.ForeignKeyConstraint("enviNFe_NFe", new global::System.Data.DataColumn[] {
                        this.tableenviNFe.enviNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableNFe.enviNFe_IdColumn});
            // The constraint goes into the child table's collection. Adding a foreign key requires
            // a unique constraint on the parent columns. If enviNFe has none on enviNFe_Id,
            // ADO.NET adds one, after which two enviNFe rows with the same key are refused. All
            // tables are empty at this point, so adding the constraint cannot fail on existing
            // rows.
            this.tableNFe.Constraints.Add(fkc);
            // With None, AcceptChanges or RejectChanges called on a single enviNFe row does not
            // reach its NFe rows, which keep their own pending state. DataSet-level AcceptChanges
            // and RejectChanges still cover every table.
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            // Deleting an enviNFe row deletes every NFe row holding its key. Because every link
            // below also cascades, one delete at the root clears the whole tree beneath it:
            // infNFe, items, taxes, totals, signature and so on.
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            // Changing a parent key rewrites the child's foreign key column only. Example: if an
            // enviNFe key changes from 2 to 5, each NFe row holding 2 now holds 5. The NFe rows'
            // own NFe_Id keys are untouched, so nothing cascades further down.
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Each NFe row owns its infNFe rows. Deleting an NFe row removes its infNFe row, and
            // through the links below, every invoice part under that infNFe.
            fkc = new global::System.Data.ForeignKeyConstraint("NFe_infNFe", new global::System.Data.DataColumn[] {
                        this.tableNFe.NFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableinfNFe.NFe_IdColumn});
            // Adding this constraint makes NFe_Id a parent key. The unique constraint that ADO.NET
            // adds for it, when NFe has none, goes into NFe's Constraints, not infNFe's. So NFe
            // itself then refuses duplicate NFe_Id values, even with no infNFe rows present.
            this.tableinfNFe.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            // Cascade is also the default DeleteRule and UpdateRule of a new ForeignKeyConstraint,
            // and None is the default AcceptRejectRule. These three settings therefore state the
            // rules explicitly rather than change them. Editing one of them at this point is how a
            // single link would take different rules.
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            // Example: if an NFe row's NFe_Id changes from 10 to 11, NFe_Id is rewritten from 10
            // to 11 in its infNFe rows, and, through the two later constraints, in its infNFeSupl
            // and Signature rows. infNFe_Id in those infNFe rows does not change.
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // From here on, every direct child of infNFe gets a foreign key on infNFe_Id: ide,
            // emit, avulsa, dest, retirada, entrega, autXML, det, total, transp, cobr, pag,
            // infIntermed, infAdic, exporta, compra, cana, infRespTec, infSolicNFF and
            // agropecuario. Deleting one infNFe row cascades into all of them.
            fkc = new global::System.Data.ForeignKeyConstraint("infNFe_ide", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableide.infNFe_IdColumn});
            // This is the first of twenty constraints on infNFe.infNFe_Id. Only the first can
            // create the unique constraint on that column. The other nineteen find it already
            // there and reuse it.
            this.tableide.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            // Example of a delete at this level: deleting infNFe row 3 deletes the ide rows with
            // infNFe_Id 3. Each of those ide rows then cascades its own delete to NFref,
            // gCompraGov and gPagAntecipado.
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // NFref rows hang from ide, and refNF, refNFP and refECF hang from NFref. Deleting an
            // ide row removes its NFref rows and, through them, their refNF, refNFP and refECF
            // rows.
            fkc = new global::System.Data.ForeignKeyConstraint("ide_NFref", new global::System.Data.DataColumn[] {
                        this.tableide.ide_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableNFref.ide_IdColumn});
            // NFref rows must name an existing ide row. Example: with ide rows 1 and 2, adding an
            // NFref row with ide_Id 5 throws while enforcement is on, and an NFref row with ide_Id
            // null is accepted.
            this.tableNFref.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // These three foreign keys all take NFref_Id as the child key. Any number of refNF,
            // refNFP and refECF rows may point at one NFref row; these constraints place no limit
            // on how many.
            fkc = new global::System.Data.ForeignKeyConstraint("NFref_refNF", new global::System.Data.DataColumn[] {
                        this.tableNFref.NFref_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablerefNF.NFref_IdColumn});
            // All three NFref constraints use the parent column NFref.NFref_Id, so they share the
            // one unique constraint on it. It is created here if NFref has none.
            this.tablerefNF.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("NFref_refNFP", new global::System.Data.DataColumn[] {
                        this.tableNFref.NFref_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablerefNFP.NFref_IdColumn});
            this.tablerefNFP.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("NFref_refECF", new global::System.Data.DataColumn[] {
                        this.tableNFref.NFref_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablerefECF.NFref_IdColumn});
            this.tablerefECF.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            // An update cascades further only through a column that is a key in both roles.
            // NFref_Id is the parent key here, but a cascaded change to ide_Id in an NFref row
            // goes no further, because no table refers to an NFref row by its ide_Id.
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // gCompraGov and gPagAntecipado are further children of ide. Deleting an ide row
            // deletes them as well as its NFref rows.
            fkc = new global::System.Data.ForeignKeyConstraint("ide_gCompraGov", new global::System.Data.DataColumn[] {
                        this.tableide.ide_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegCompraGov.ide_IdColumn});
            this.tablegCompraGov.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ide_gPagAntecipado", new global::System.Data.DataColumn[] {
                        this.tableide.ide_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegPagAntecipado.ide_IdColumn});
            this.tablegPagAntecipado.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // enderEmit belongs to emit, which belongs to infNFe. Deleting the infNFe row reaches
            // enderEmit in two cascading steps.
            fkc = new global::System.Data.ForeignKeyConstraint("infNFe_emit", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableemit.infNFe_IdColumn});
            // This constraint is stored on emit, the child, yet its delete and update rules act on
            // changes made to infNFe rows. Child rows change as a result, while the parent row
            // itself is never touched by the child table.
            this.tableemit.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("emit_enderEmit", new global::System.Data.DataColumn[] {
                        this.tableemit.emit_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableenderEmit.emit_IdColumn});
            // enderEmit rows are checked against emit.emit_Id only. How far they sit from infNFe
            // plays no part in the check.
            this.tableenderEmit.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("infNFe_avulsa", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableavulsa.infNFe_IdColumn});
            this.tableavulsa.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // dest and enderDest form the same two-level chain as emit and enderEmit. Each cascade
            // removes only the rows holding the deleted parent's key.
            fkc = new global::System.Data.ForeignKeyConstraint("infNFe_dest", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabledest.infNFe_IdColumn});
            this.tabledest.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("dest_enderDest", new global::System.Data.DataColumn[] {
                        this.tabledest.dest_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableenderDest.dest_IdColumn});
            this.tableenderDest.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("infNFe_retirada", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableretirada.infNFe_IdColumn});
            this.tableretirada.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("infNFe_entrega", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableentrega.infNFe_IdColumn});
            this.tableentrega.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("infNFe_autXML", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableautXML.infNFe_IdColumn});
            this.tableautXML.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // det is the item table. Its rows carry infNFe_Id, so every item belongs to one infNFe
            // row. Deleting an infNFe row deletes all of its det rows, and through them every
            // product and tax row below.
            fkc = new global::System.Data.ForeignKeyConstraint("infNFe_det", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabledet.infNFe_IdColumn});
            // One infNFe row may own many det rows. Example: an infNFe row with key 3 and four
            // items has four det rows, each with infNFe_Id 3 and its own det_Id. Each det_Id then
            // serves as the parent key of that item's prod and imposto rows.
            this.tabledet.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            // Example of the reach of one delete: with four det rows, each holding one prod and
            // one imposto row, deleting the infNFe row removes 4 + 4 + 4 = 12 rows at the det
            // level alone, before the cascade goes deeper.
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Each det row owns its prod, imposto, impostoDevol, obsItem and DFeReferenciado rows
            // through det_Id. Example: deleting one det row that has one prod, one imposto, one
            // ICMS and one ICMS00 row removes 1 + 1 + 1 + 1 + 1 = 5 rows in one call.
            fkc = new global::System.Data.ForeignKeyConstraint("det_prod", new global::System.Data.DataColumn[] {
                        this.tabledet.det_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableprod.det_IdColumn});
            // A prod row with det_Id 2 passes only if det holds a row whose det_Id is 2. It is not
            // checked against infNFe directly.
            this.tableprod.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // prod is the parent of gCred, DI, detExport, rastro, infProdNFF, infProdEmb,
            // veicProd, med, arma and comb, all keyed on prod_Id.
            fkc = new global::System.Data.ForeignKeyConstraint("prod_gCred", new global::System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegCred.prod_IdColumn});
            // This is the first constraint on prod.prod_Id. Nine more follow with the same parent
            // column, DI through comb, and all of them share one unique constraint on prod.
            this.tablegCred.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("prod_DI", new global::System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDI.prod_IdColumn});
            this.tableDI.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // adi hangs two levels below prod, through DI. Deleting a prod row removes its DI rows
            // and then their adi rows.
            fkc = new global::System.Data.ForeignKeyConstraint("DI_adi", new global::System.Data.DataColumn[] {
                        this.tableDI.DI_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableadi.DI_IdColumn});
            // adi rows hold DI_Id only, so an adi row can be moved to another DI row by changing
            // that value. While enforcement is on, the new value is checked against DI, and the
            // change is refused if no DI row has that key.
            this.tableadi.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("prod_detExport", new global::System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabledetExport.prod_IdColumn});
            this.tabledetExport.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // exportInd follows the same two-level pattern under prod through detExport.
            fkc = new global::System.Data.ForeignKeyConstraint("detExport_exportInd", new global::System.Data.DataColumn[] {
                        this.tabledetExport.detExport_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableexportInd.detExport_IdColumn});
            this.tableexportInd.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("prod_rastro", new global::System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablerastro.prod_IdColumn});
            this.tablerastro.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("prod_infProdNFF", new global::System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableinfProdNFF.prod_IdColumn});
            this.tableinfProdNFF.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("prod_infProdEmb", new global::System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableinfProdEmb.prod_IdColumn});
            this.tableinfProdEmb.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("prod_veicProd", new global::System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableveicProd.prod_IdColumn});
            this.tableveicProd.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("prod_med", new global::System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablemed.prod_IdColumn});
            this.tablemed.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("prod_arma", new global::System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablearma.prod_IdColumn});
            this.tablearma.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("prod_comb", new global::System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablecomb.prod_IdColumn});
            // Adding comb's constraint makes comb_Id a parent key. The next three constraints give
            // CIDE, encerrante and origComb their comb_Id checks.
            this.tablecomb.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // CIDE, encerrante and origComb hang from comb, which hangs from prod. They are
            // removed with the comb row, or with the prod or det row above it.
            fkc = new global::System.Data.ForeignKeyConstraint("comb_CIDE", new global::System.Data.DataColumn[] {
                        this.tablecomb.comb_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCIDE.comb_IdColumn});
            // The cascade from det to CIDE runs through prod and comb. Changing a det_Id rewrites
            // det_Id in prod and in the other four det child tables only. prod_Id and comb_Id stay
            // the same, so CIDE rows are not touched.
            this.tableCIDE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("comb_encerrante", new global::System.Data.DataColumn[] {
                        this.tablecomb.comb_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableencerrante.comb_IdColumn});
            this.tableencerrante.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("comb_origComb", new global::System.Data.DataColumn[] {
                        this.tablecomb.comb_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableorigComb.comb_IdColumn});
            this.tableorigComb.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // imposto is the parent of every item-level tax table. Below it come ICMS, IPI, II,
            // ISSQN, PIS, PISST, COFINS, COFINSST, ICMSUFDest, IS and IBSCBS.
            fkc = new global::System.Data.ForeignKeyConstraint("det_imposto", new global::System.Data.DataColumn[] {
                        this.tabledet.det_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableimposto.det_IdColumn});
            // imposto takes det_Id as its foreign key, the same column name prod uses, so one det
            // row can own a prod row and an imposto row with the same det_Id.
            this.tableimposto.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // The ICMS row sits between imposto and the variant tables. Each variant table (ICMS00
            // through ICMSSN900, ICMSPart and ICMSST) takes its foreign key on ICMS_Id.
            fkc = new global::System.Data.ForeignKeyConstraint("imposto_ICMS", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS.imposto_IdColumn});
            // The variant constraints below all use ICMS.ICMS_Id as their parent key. A variant
            // row keyed to a missing ICMS row is therefore refused, and one keyed to a deleted
            // ICMS row is removed, whatever variant it is.
            this.tableICMS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Every ICMS variant table has its own cascading foreign key to ICMS. Deleting an ICMS
            // row removes its rows in every variant table, whichever variant was filled.
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMS00", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS00.ICMS_IdColumn});
            // Example of the variant pattern: imposto row 5 has ICMS row 9, and ICMS00 holds one
            // row with ICMS_Id 9. Deleting imposto 5 deletes ICMS 9, which deletes that ICMS00
            // row. An ICMS row 10 under a different imposto row keeps its variants.
            this.tableICMS00.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMS02", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS02.ICMS_IdColumn});
            this.tableICMS02.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMS10", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS10.ICMS_IdColumn});
            this.tableICMS10.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMS15", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS15.ICMS_IdColumn});
            this.tableICMS15.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMS20", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS20.ICMS_IdColumn});
            this.tableICMS20.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMS30", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS30.ICMS_IdColumn});
            this.tableICMS30.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMS40", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS40.ICMS_IdColumn});
            this.tableICMS40.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMS51", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS51.ICMS_IdColumn});
            this.tableICMS51.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMS53", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS53.ICMS_IdColumn});
            this.tableICMS53.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMS60", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS60.ICMS_IdColumn});
            this.tableICMS60.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMS61", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS61.ICMS_IdColumn});
            this.tableICMS61.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMS70", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS70.ICMS_IdColumn});
            this.tableICMS70.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMS90", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS90.ICMS_IdColumn});
            this.tableICMS90.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMSPart", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMSPart.ICMS_IdColumn});
            this.tableICMSPart.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMSST", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMSST.ICMS_IdColumn});
            this.tableICMSST.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMSSN101", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMSSN101.ICMS_IdColumn});
            this.tableICMSSN101.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMSSN102", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMSSN102.ICMS_IdColumn});
            this.tableICMSSN102.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMSSN201", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMSSN201.ICMS_IdColumn});
            this.tableICMSSN201.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMSSN202", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMSSN202.ICMS_IdColumn});
            this.tableICMSSN202.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMSSN500", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMSSN500.ICMS_IdColumn});
            this.tableICMSSN500.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ICMS_ICMSSN900", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMSSN900.ICMS_IdColumn});
            this.tableICMSSN900.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // IPI's first parent is imposto. The second, impostoDevol, follows below, which makes
            // IPI one of the tables that can hang under either of two parents.
            fkc = new global::System.Data.ForeignKeyConstraint("imposto_IPI", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIPI.imposto_IdColumn});
            // This constraint checks imposto_Id on IPI, and the next one checks impostoDevol_Id on
            // the same table. They are separate objects in IPI's Constraints, so they need
            // distinct names, which the two strings give. A duplicate constraint name in one
            // collection is refused.
            this.tableIPI.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("impostoDevol_IPI", new global::System.Data.DataColumn[] {
                        this.tableimpostoDevol.impostoDevol_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIPI.impostoDevol_IdColumn});
            // This is the second foreign key on IPI, alongside the one from imposto above. Each
            // IPI row is checked against both. A foreign key value that is null is not checked, so
            // a row can leave impostoDevol_Id null and still pass. That is what lets one table
            // hang under either parent. A row that fills both keys is deleted when either parent
            // row is deleted.
            this.tableIPI.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            // Example: an IPI row with imposto_Id 5 and impostoDevol_Id null is removed when
            // imposto row 5 is deleted and is untouched by any impostoDevol delete. If the same
            // row also held impostoDevol_Id 2, deleting impostoDevol row 2 would remove it too.
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // IPITrib and IPINT hang from IPI. Whichever parent an IPI row has, deleting that
            // parent removes the IPI row and then its IPITrib and IPINT rows.
            fkc = new global::System.Data.ForeignKeyConstraint("IPI_IPITrib", new global::System.Data.DataColumn[] {
                        this.tableIPI.IPI_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIPITrib.IPI_IdColumn});
            this.tableIPITrib.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("IPI_IPINT", new global::System.Data.DataColumn[] {
                        this.tableIPI.IPI_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIPINT.IPI_IdColumn});
            this.tableIPINT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // II and ISSQN are single tables directly under imposto, with no sub-tables of their
            // own.
            fkc = new global::System.Data.ForeignKeyConstraint("imposto_II", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableII.imposto_IdColumn});
            this.tableII.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("imposto_ISSQN", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableISSQN.imposto_IdColumn});
            this.tableISSQN.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // PIS has four sub-tables keyed on PIS_Id. PISST is a sibling of PIS under imposto
            // rather than one of its children, so deleting a PIS row does not touch PISST rows.
            fkc = new global::System.Data.ForeignKeyConstraint("imposto_PIS", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePIS.imposto_IdColumn});
            this.tablePIS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("PIS_PISAliq", new global::System.Data.DataColumn[] {
                        this.tablePIS.PIS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePISAliq.PIS_IdColumn});
            // The four PIS sub-tables share one parent column, PIS.PIS_Id, so the unique
            // constraint on it is created once, with PISAliq, and reused by the other three.
            this.tablePISAliq.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("PIS_PISQtde", new global::System.Data.DataColumn[] {
                        this.tablePIS.PIS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePISQtde.PIS_IdColumn});
            this.tablePISQtde.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("PIS_PISNT", new global::System.Data.DataColumn[] {
                        this.tablePIS.PIS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePISNT.PIS_IdColumn});
            this.tablePISNT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("PIS_PISOutr", new global::System.Data.DataColumn[] {
                        this.tablePIS.PIS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePISOutr.PIS_IdColumn});
            this.tablePISOutr.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("imposto_PISST", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePISST.imposto_IdColumn});
            // PISST is checked against imposto.imposto_Id, the same parent column as PIS, so the
            // unique constraint made earlier on imposto_Id covers this link as well.
            this.tablePISST.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // COFINS mirrors PIS: four sub-tables keyed on COFINS_Id, with COFINSST a sibling
            // under imposto.
            fkc = new global::System.Data.ForeignKeyConstraint("imposto_COFINS", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOFINS.imposto_IdColumn});
            this.tableCOFINS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("COFINS_COFINSAliq", new global::System.Data.DataColumn[] {
                        this.tableCOFINS.COFINS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOFINSAliq.COFINS_IdColumn});
            this.tableCOFINSAliq.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("COFINS_COFINSQtde", new global::System.Data.DataColumn[] {
                        this.tableCOFINS.COFINS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOFINSQtde.COFINS_IdColumn});
            this.tableCOFINSQtde.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("COFINS_COFINSNT", new global::System.Data.DataColumn[] {
                        this.tableCOFINS.COFINS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOFINSNT.COFINS_IdColumn});
            this.tableCOFINSNT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("COFINS_COFINSOutr", new global::System.Data.DataColumn[] {
                        this.tableCOFINS.COFINS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOFINSOutr.COFINS_IdColumn});
            this.tableCOFINSOutr.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("imposto_COFINSST", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOFINSST.imposto_IdColumn});
            this.tableCOFINSST.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("imposto_ICMSUFDest", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMSUFDest.imposto_IdColumn});
            this.tableICMSUFDest.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // IS and IBSCBS are further children of imposto. Deleting an imposto row reaches the
            // whole IBSCBS branch through them.
            fkc = new global::System.Data.ForeignKeyConstraint("imposto_IS", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIS.imposto_IdColumn});
            this.tableIS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // IBSCBS is the parent of gIBSCBS, gIBSCBSMono, gTransfCred and gCredPresIBSZFM.
            fkc = new global::System.Data.ForeignKeyConstraint("imposto_IBSCBS", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIBSCBS.imposto_IdColumn});
            // Depth of this branch: infNFe, det, imposto, IBSCBS, gIBSCBS, gCBS and gDif are seven
            // tables in a row. A delete at infNFe reaches gDif only after six cascading steps.
            this.tableIBSCBS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // gIBSCBS is a parent for gIBSUF, gIBSMun, gCBS, gTribRegular, gIBSCredPres,
            // gCBSCredPres and gTribCompraGov. Several of those also take a second parent
            // elsewhere, and the null-key rule lets a row fill only one of its parent keys.
            fkc = new global::System.Data.ForeignKeyConstraint("IBSCBS_gIBSCBS", new global::System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegIBSCBS.IBSCBS_IdColumn});
            this.tablegIBSCBS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // This is gIBSUF's first parent; gIBS follows as its second. Deleting a gIBSCBS row
            // deletes the gIBSUF rows holding its key and, through them, the matching gDif,
            // gDevTrib and gRed rows.
            fkc = new global::System.Data.ForeignKeyConstraint("gIBSCBS_gIBSUF", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegIBSUF.gIBSCBS_IdColumn});
            // This is the first of gIBSUF's two constraints. The table's Constraints then holds
            // both, gIBSCBS_gIBSUF and gIBS_gIBSUF, and each checks its own column when a row is
            // added or changed.
            this.tablegIBSUF.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("gIBS_gIBSUF", new global::System.Data.DataColumn[] {
                        this.tablegIBS.gIBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegIBSUF.gIBS_IdColumn});
            // gIBSUF gets a second parent here, gIBS, next to gIBSCBS above. The null rule
            // applies: only the keys a row actually fills are checked. Deleting a gIBS row deletes
            // the gIBSUF rows that hold its key. Those deletions then cascade to the gDif,
            // gDevTrib and gRed rows keyed to each removed gIBSUF row.
            this.tablegIBSUF.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("gIBSUF_gDif", new global::System.Data.DataColumn[] {
                        this.tablegIBSUF.gIBSUF_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegDif.gIBSUF_IdColumn});
            // gDif takes three foreign keys: from gIBSUF here, then from gIBSMun and gCBS. A gDif
            // row is checked only against the parents whose key columns it fills. Example: a row
            // with gCBS_Id 4 and the other two keys null needs only a gCBS row with key 4.
            this.tablegDif.Constraints.Add(fkc);
            // Each of gDif's three constraints builds or reuses a unique constraint on its own
            // parent column: gIBSUF.gIBSUF_Id here, then gIBSMun.gIBSMun_Id and gCBS.gCBS_Id.
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("gIBSMun_gDif", new global::System.Data.DataColumn[] {
                        this.tablegIBSMun.gIBSMun_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegDif.gIBSMun_IdColumn});
            // This is the first constraint whose parent column is gIBSMun.gIBSMun_Id, although
            // gIBSMun's own constraints come later. The order does not matter, because all tables
            // are empty and already in this DataSet.
            this.tablegDif.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("gCBS_gDif", new global::System.Data.DataColumn[] {
                        this.tablegCBS.gCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegDif.gCBS_IdColumn});
            this.tablegDif.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            // Example of a row with all three keys: gIBSUF_Id 1, gIBSMun_Id 2 and gCBS_Id 3. It
            // needs all three parent rows to exist, and deleting gIBSUF 1, gIBSMun 2 or gCBS 3
            // each deletes it.
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("gIBSUF_gDevTrib", new global::System.Data.DataColumn[] {
                        this.tablegIBSUF.gIBSUF_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegDevTrib.gIBSUF_IdColumn});
            // gDevTrib takes three foreign keys: from gIBSUF, gIBSMun and gCBS. As with gDif, null
            // keys are skipped, so a row is checked only against the parents whose keys it fills.
            // Deleting any one of those parent rows deletes the gDevTrib rows holding its key.
            this.tablegDevTrib.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("gIBSMun_gDevTrib", new global::System.Data.DataColumn[] {
                        this.tablegIBSMun.gIBSMun_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegDevTrib.gIBSMun_IdColumn});
            this.tablegDevTrib.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("gCBS_gDevTrib", new global::System.Data.DataColumn[] {
                        this.tablegCBS.gCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegDevTrib.gCBS_IdColumn});
            this.tablegDevTrib.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("gIBSUF_gRed", new global::System.Data.DataColumn[] {
                        this.tablegIBSUF.gIBSUF_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegRed.gIBSUF_IdColumn});
            // gRed takes the same three parents as gDif and gDevTrib: gIBSUF, gIBSMun and gCBS.
            // Each of the three constraints checks only rows whose matching key is not null, and
            // each one cascades deletes and key changes from its own parent.
            this.tablegRed.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("gIBSMun_gRed", new global::System.Data.DataColumn[] {
                        this.tablegIBSMun.gIBSMun_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegRed.gIBSMun_IdColumn});
            this.tablegRed.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("gCBS_gRed", new global::System.Data.DataColumn[] {
                        this.tablegCBS.gCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegRed.gCBS_IdColumn});
            this.tablegRed.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("gIBSCBS_gIBSMun", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegIBSMun.gIBSCBS_IdColumn});
            // gIBSMun has two parents, gIBSCBS here and gIBS just below. Deleting a row of either
            // one deletes the gIBSMun rows keyed to it. Through the constraints above, that in
            // turn deletes the gDif, gDevTrib and gRed rows keyed to those gIBSMun rows.
            this.tablegIBSMun.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("gIBS_gIBSMun", new global::System.Data.DataColumn[] {
                        this.tablegIBS.gIBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegIBSMun.gIBS_IdColumn});
            // This is the second foreign key on gIBSMun. A row that leaves gIBS_Id null is not
            // checked against gIBS.
            this.tablegIBSMun.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("gIBSCBS_gCBS", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegCBS.gIBSCBS_IdColumn});
            // gCBS has parents in two branches. One is gIBSCBS, which sits under an item's imposto
            // through IBSCBS. The other is IBSCBSTot, which sits under total. A gCBS row is
            // checked only against the parent whose key it fills.
            this.tablegCBS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("IBSCBSTot_gCBS", new global::System.Data.DataColumn[] {
                        this.tableIBSCBSTot.IBSCBSTot_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegCBS.IBSCBSTot_IdColumn});
            // Deleting a total row cascades through IBSCBSTot to the gCBS rows holding that
            // IBSCBSTot_Id. From there it reaches their gDif, gDevTrib and gRed rows through the
            // constraints above.
            this.tablegCBS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // gTribRegular, gIBSCredPres, gCBSCredPres and gTribCompraGov each have gIBSCBS as
            // their only parent.
            fkc = new global::System.Data.ForeignKeyConstraint("gIBSCBS_gTribRegular", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegTribRegular.gIBSCBS_IdColumn});
            // gTribRegular has gIBSCBS_Id as its single foreign key column. A row with that column
            // null passes the foreign key check, because no other foreign key covers the table.
            this.tablegTribRegular.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("gIBSCBS_gIBSCredPres", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegIBSCredPres.gIBSCBS_IdColumn});
            this.tablegIBSCredPres.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("gIBSCBS_gCBSCredPres", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegCBSCredPres.gIBSCBS_IdColumn});
            this.tablegCBSCredPres.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("gIBSCBS_gTribCompraGov", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegTribCompraGov.gIBSCBS_IdColumn});
            this.tablegTribCompraGov.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // gIBSCBSMono hangs from IBSCBS, and gMonoPadrao, gMonoReten, gMonoRet and gMonoDif
            // hang from it.
            fkc = new global::System.Data.ForeignKeyConstraint("IBSCBS_gIBSCBSMono", new global::System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegIBSCBSMono.IBSCBS_IdColumn});
            // The gIBSCBSMono subtree is a plain tree. Each of its tables gets exactly one foreign
            // key in this method, so a delete or key change flows down one path only.
            this.tablegIBSCBSMono.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("gIBSCBSMono_gMonoPadrao", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBSMono.gIBSCBSMono_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegMonoPadrao.gIBSCBSMono_IdColumn});
            this.tablegMonoPadrao.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("gIBSCBSMono_gMonoReten", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBSMono.gIBSCBSMono_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegMonoReten.gIBSCBSMono_IdColumn});
            this.tablegMonoReten.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("gIBSCBSMono_gMonoRet", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBSMono.gIBSCBSMono_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegMonoRet.gIBSCBSMono_IdColumn});
            this.tablegMonoRet.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("gIBSCBSMono_gMonoDif", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBSMono.gIBSCBSMono_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegMonoDif.gIBSCBSMono_IdColumn});
            this.tablegMonoDif.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // gTransfCred and gCredPresIBSZFM are direct children of IBSCBS with no sub-tables.
            fkc = new global::System.Data.ForeignKeyConstraint("IBSCBS_gTransfCred", new global::System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegTransfCred.IBSCBS_IdColumn});
            this.tablegTransfCred.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("IBSCBS_gCredPresIBSZFM", new global::System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegCredPresIBSZFM.IBSCBS_IdColumn});
            this.tablegCredPresIBSZFM.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // impostoDevol is a child of det alongside imposto. It is also the second parent of
            // IPI, so deleting an impostoDevol row deletes the IPI rows keyed to it and their
            // IPITrib and IPINT rows.
            fkc = new global::System.Data.ForeignKeyConstraint("det_impostoDevol", new global::System.Data.DataColumn[] {
                        this.tabledet.det_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableimpostoDevol.det_IdColumn});
            // impostoDevol gets its own constraint only now, although IPI already has one that
            // uses impostoDevol_Id as its parent key. That earlier constraint created or reused
            // the unique constraint on impostoDevol, and this one adds det as impostoDevol's
            // parent.
            this.tableimpostoDevol.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // obsItem hangs from det and is one of the two parents of obsCont and obsFisco.
            fkc = new global::System.Data.ForeignKeyConstraint("det_obsItem", new global::System.Data.DataColumn[] {
                        this.tabledet.det_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableobsItem.det_IdColumn});
            // obsItem_Id becomes a parent key twice below, once for obsCont and once for obsFisco.
            // Both share the unique constraint on obsItem that the first of them creates or
            // reuses.
            this.tableobsItem.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("obsItem_obsCont", new global::System.Data.DataColumn[] {
                        this.tableobsItem.obsItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableobsCont.obsItem_IdColumn});
            // obsCont has two parents. One is obsItem, which hangs under one det. The other is
            // infAdic, which hangs under the whole infNFe. A row is checked only against the
            // parent whose key it fills, and deleting either parent deletes the obsCont rows that
            // hold its key.
            this.tableobsCont.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("infAdic_obsCont", new global::System.Data.DataColumn[] {
                        this.tableinfAdic.infAdic_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableobsCont.infAdic_IdColumn});
            // This is the second foreign key on obsCont. A null infAdic_Id exempts the row from
            // this check, so an item-level row needs only its obsItem parent.
            this.tableobsCont.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("obsItem_obsFisco", new global::System.Data.DataColumn[] {
                        this.tableobsItem.obsItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableobsFisco.obsItem_IdColumn});
            // obsFisco mirrors obsCont: one foreign key from obsItem here and one from infAdic
            // below. Null keys are skipped the same way.
            this.tableobsFisco.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("infAdic_obsFisco", new global::System.Data.DataColumn[] {
                        this.tableinfAdic.infAdic_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableobsFisco.infAdic_IdColumn});
            // infAdic's constraints to obsCont and obsFisco are added before infAdic's own link to
            // infNFe further down. On empty tables the order of constraints has no effect.
            this.tableobsFisco.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // DFeReferenciado is the last child of det and has no sub-tables.
            fkc = new global::System.Data.ForeignKeyConstraint("det_DFeReferenciado", new global::System.Data.DataColumn[] {
                        this.tabledet.det_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDFeReferenciado.det_IdColumn});
            this.tableDFeReferenciado.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // total hangs from infNFe. Below it are ICMSTot, ISSQNtot, retTrib, ISTot and
            // IBSCBSTot.
            fkc = new global::System.Data.ForeignKeyConstraint("infNFe_total", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabletotal.infNFe_IdColumn});
            // total takes infNFe_Id, and its total_Id then serves five constraints. The first of
            // them, ICMSTot's, is where the unique constraint on total.total_Id is created if the
            // table has none.
            this.tabletotal.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("total_ICMSTot", new global::System.Data.DataColumn[] {
                        this.tabletotal.total_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMSTot.total_IdColumn});
            this.tableICMSTot.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("total_ISSQNtot", new global::System.Data.DataColumn[] {
                        this.tabletotal.total_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableISSQNtot.total_IdColumn});
            this.tableISSQNtot.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("total_retTrib", new global::System.Data.DataColumn[] {
                        this.tabletotal.total_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableretTrib.total_IdColumn});
            this.tableretTrib.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("total_ISTot", new global::System.Data.DataColumn[] {
                        this.tabletotal.total_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableISTot.total_IdColumn});
            this.tableISTot.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // IBSCBSTot is the parent of gIBS and gMono below. It is also one of gCBS's two
            // parents, so the totals branch reaches tables that the item branch uses as well.
            fkc = new global::System.Data.ForeignKeyConstraint("total_IBSCBSTot", new global::System.Data.DataColumn[] {
                        this.tabletotal.total_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIBSCBSTot.total_IdColumn});
            // By this point IBSCBSTot.IBSCBSTot_Id already has a unique constraint, either its own
            // or the one added for the earlier IBSCBSTot_gCBS constraint. The gIBS and gMono
            // constraints below reuse it.
            this.tableIBSCBSTot.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // gIBS is a second parent of gIBSUF and gIBSMun. Deleting a total row can therefore
            // remove rows from those tables as well.
            fkc = new global::System.Data.ForeignKeyConstraint("IBSCBSTot_gIBS", new global::System.Data.DataColumn[] {
                        this.tableIBSCBSTot.IBSCBSTot_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegIBS.IBSCBSTot_IdColumn});
            // Example of a cascade from the totals side: deleting total row 1 deletes IBSCBSTot
            // rows with total_Id 1, say key 4. That deletes gIBS rows with IBSCBSTot_Id 4, say key
            // 6. Those then delete gIBSUF and gIBSMun rows holding gIBS_Id 6, followed by their
            // gDif, gDevTrib and gRed rows.
            this.tablegIBS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("IBSCBSTot_gMono", new global::System.Data.DataColumn[] {
                        this.tableIBSCBSTot.IBSCBSTot_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegMono.IBSCBSTot_IdColumn});
            this.tablegMono.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // transp hangs from infNFe. Below it are transporta, retTransp, veicTransp, reboque
            // and vol, and lacres hangs one level further down, under vol.
            fkc = new global::System.Data.ForeignKeyConstraint("infNFe_transp", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabletransp.infNFe_IdColumn});
            this.tabletransp.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("transp_transporta", new global::System.Data.DataColumn[] {
                        this.tabletransp.transp_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabletransporta.transp_IdColumn});
            this.tabletransporta.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("transp_retTransp", new global::System.Data.DataColumn[] {
                        this.tabletransp.transp_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableretTransp.transp_IdColumn});
            this.tableretTransp.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("transp_veicTransp", new global::System.Data.DataColumn[] {
                        this.tabletransp.transp_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableveicTransp.transp_IdColumn});
            this.tableveicTransp.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("transp_reboque", new global::System.Data.DataColumn[] {
                        this.tabletransp.transp_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablereboque.transp_IdColumn});
            this.tablereboque.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("transp_vol", new global::System.Data.DataColumn[] {
                        this.tabletransp.transp_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablevol.transp_IdColumn});
            this.tablevol.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Deleting a transp row removes its vol rows and, through them, their lacres rows.
            fkc = new global::System.Data.ForeignKeyConstraint("vol_lacres", new global::System.Data.DataColumn[] {
                        this.tablevol.vol_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablelacres.vol_IdColumn});
            // lacres rows sit three cascading steps below infNFe: from infNFe to transp, from
            // transp to vol, and from vol to lacres.
            this.tablelacres.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // fat and dup hang from cobr. Example: deleting one cobr row that has one fat and
            // three dup rows removes 1 + 1 + 3 = 5 rows.
            fkc = new global::System.Data.ForeignKeyConstraint("infNFe_cobr", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablecobr.infNFe_IdColumn});
            this.tablecobr.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("cobr_fat", new global::System.Data.DataColumn[] {
                        this.tablecobr.cobr_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablefat.cobr_IdColumn});
            this.tablefat.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("cobr_dup", new global::System.Data.DataColumn[] {
                        this.tablecobr.cobr_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabledup.cobr_IdColumn});
            // dup rows, like fat rows, need only a matching cobr_Id. Nothing here limits how many
            // dup rows one cobr row may have.
            this.tabledup.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // detPag hangs from pag, and card hangs from detPag. Deleting a pag row removes both
            // levels.
            fkc = new global::System.Data.ForeignKeyConstraint("infNFe_pag", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablepag.infNFe_IdColumn});
            this.tablepag.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("pag_detPag", new global::System.Data.DataColumn[] {
                        this.tablepag.pag_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabledetPag.pag_IdColumn});
            this.tabledetPag.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("detPag_card", new global::System.Data.DataColumn[] {
                        this.tabledetPag.detPag_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablecard.detPag_IdColumn});
            // card takes detPag_Id, so a card row is deleted with its detPag row even when the pag
            // row above stays.
            this.tablecard.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("infNFe_infIntermed", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableinfIntermed.infNFe_IdColumn});
            this.tableinfIntermed.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // infAdic hangs from infNFe. It owns procRef directly and is also one parent of
            // obsCont and obsFisco.
            fkc = new global::System.Data.ForeignKeyConstraint("infNFe_infAdic", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableinfAdic.infNFe_IdColumn});
            // infAdic gets a parent only from this line on. Its key was already the parent key of
            // obsCont and obsFisco, and on empty tables that earlier use cannot make this Add
            // fail.
            this.tableinfAdic.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("infAdic_procRef", new global::System.Data.DataColumn[] {
                        this.tableinfAdic.infAdic_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableprocRef.infAdic_IdColumn});
            this.tableprocRef.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("infNFe_exporta", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableexporta.infNFe_IdColumn});
            this.tableexporta.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("infNFe_compra", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablecompra.infNFe_IdColumn});
            this.tablecompra.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // forDia and deduc hang from cana, which hangs from infNFe.
            fkc = new global::System.Data.ForeignKeyConstraint("infNFe_cana", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablecana.infNFe_IdColumn});
            this.tablecana.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("cana_forDia", new global::System.Data.DataColumn[] {
                        this.tablecana.cana_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableforDia.cana_IdColumn});
            this.tableforDia.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("cana_deduc", new global::System.Data.DataColumn[] {
                        this.tablecana.cana_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablededuc.cana_IdColumn});
            this.tablededuc.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("infNFe_infRespTec", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableinfRespTec.infNFe_IdColumn});
            this.tableinfRespTec.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("infNFe_infSolicNFF", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableinfSolicNFF.infNFe_IdColumn});
            this.tableinfSolicNFF.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // defensivo and guiaTransito hang from agropecuario, which hangs from infNFe.
            fkc = new global::System.Data.ForeignKeyConstraint("infNFe_agropecuario", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableagropecuario.infNFe_IdColumn});
            this.tableagropecuario.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("agropecuario_defensivo", new global::System.Data.DataColumn[] {
                        this.tableagropecuario.agropecuario_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabledefensivo.agropecuario_IdColumn});
            this.tabledefensivo.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("agropecuario_guiaTransito", new global::System.Data.DataColumn[] {
                        this.tableagropecuario.agropecuario_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableguiaTransito.agropecuario_IdColumn});
            this.tableguiaTransito.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // infNFeSupl and Signature hang from NFe, not infNFe. Deleting an infNFe row leaves
            // them in place; deleting the NFe row removes them.
            fkc = new global::System.Data.ForeignKeyConstraint("NFe_infNFeSupl", new global::System.Data.DataColumn[] {
                        this.tableNFe.NFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableinfNFeSupl.NFe_IdColumn});
            // NFe_Id now serves three constraints, for infNFe, infNFeSupl and Signature, and all
            // three rely on the same unique constraint on NFe.
            this.tableinfNFeSupl.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // The signature tables form a chain. Signature owns SignedInfo, SignatureValue and
            // KeyInfo. SignedInfo owns CanonicalizationMethod, SignatureMethod and Reference.
            // Reference owns Transforms and DigestMethod. Transforms owns Transform, and KeyInfo
            // owns X509Data. Deleting a Signature row clears every level of that chain.
            fkc = new global::System.Data.ForeignKeyConstraint("NFe_Signature", new global::System.Data.DataColumn[] {
                        this.tableNFe.NFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSignature.NFe_IdColumn});
            this.tableSignature.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Signature_SignedInfo", new global::System.Data.DataColumn[] {
                        this.tableSignature.Signature_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSignedInfo.Signature_IdColumn});
            // Each constraint in the signature chain joins only two adjacent tables. SignedInfo
            // rows carry Signature_Id and Reference rows carry SignedInfo_Id, so a Reference row
            // never stores a Signature_Id.
            this.tableSignedInfo.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("SignedInfo_CanonicalizationMethod", new global::System.Data.DataColumn[] {
                        this.tableSignedInfo.SignedInfo_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCanonicalizationMethod.SignedInfo_IdColumn});
            this.tableCanonicalizationMethod.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("SignedInfo_SignatureMethod", new global::System.Data.DataColumn[] {
                        this.tableSignedInfo.SignedInfo_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSignatureMethod.SignedInfo_IdColumn});
            this.tableSignatureMethod.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("SignedInfo_Reference", new global::System.Data.DataColumn[] {
                        this.tableSignedInfo.SignedInfo_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableReference.SignedInfo_IdColumn});
            this.tableReference.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Transform sits four levels below Signature: Signature, SignedInfo, Reference,
            // Transforms, Transform. A change to a key at any level cascades only one level down,
            // to the rows whose foreign key holds it.
            fkc = new global::System.Data.ForeignKeyConstraint("Reference_Transforms", new global::System.Data.DataColumn[] {
                        this.tableReference.Reference_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTransforms.Reference_IdColumn});
            this.tableTransforms.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Transforms_Transform", new global::System.Data.DataColumn[] {
                        this.tableTransforms.Transforms_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTransform.Transforms_IdColumn});
            // Example: deleting a Signature row that has one SignedInfo, one Reference, one
            // Transforms and two Transform rows removes 1 + 1 + 1 + 1 + 2 = 6 rows. Any
            // CanonicalizationMethod, SignatureMethod, DigestMethod, SignatureValue, KeyInfo and
            // X509Data rows under it go as well.
            this.tableTransform.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Reference_DigestMethod", new global::System.Data.DataColumn[] {
                        this.tableReference.Reference_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDigestMethod.Reference_IdColumn});
            this.tableDigestMethod.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Signature_SignatureValue", new global::System.Data.DataColumn[] {
                        this.tableSignature.Signature_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSignatureValue.Signature_IdColumn});
            this.tableSignatureValue.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Signature_KeyInfo", new global::System.Data.DataColumn[] {
                        this.tableSignature.Signature_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableKeyInfo.Signature_IdColumn});
            this.tableKeyInfo.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("KeyInfo_X509Data", new global::System.Data.DataColumn[] {
                        this.tableKeyInfo.KeyInfo_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableX509Data.KeyInfo_IdColumn});
            // This is the last foreign key added. The relation phase that follows creates no
            // constraints, so these are all the cross-table checks this method sets up.
            this.tableX509Data.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // With createConstraints false, the relation adds no constraints of its own.
            // Enforcement comes from the ForeignKeyConstraint above that has the same name and
            // columns. The relation supplies navigation between the two tables and the XML
            // nesting.
            this.relationenviNFe_NFe = new global::System.Data.DataRelation("enviNFe_NFe", new global::System.Data.DataColumn[] {
                        this.tableenviNFe.enviNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableNFe.enviNFe_IdColumn}, false);
            // Nested makes WriteXml place each NFe row inside the element of its enviNFe parent.
            // It also makes ReadXml fill NFe.enviNFe_Id from the enclosing element. Without it,
            // the link would exist only as a key value.
            this.relationenviNFe_NFe.Nested = true;
            // Relations are added to the parent table's child relations in this order. WriteXml
            // writes the nested children of a row by walking those relations in turn. Moving an
            // Add call therefore changes where that child element appears under its parent.
            // Relation names must be unique within the DataSet, so adding a duplicate name throws.
            this.Relations.Add(this.relationenviNFe_NFe);
            // This infNFe relation is added before the infNFeSupl and Signature relations below.
            // Inside an NFe element, infNFe is therefore written first, then infNFeSupl, then
            // Signature.
            this.relationNFe_infNFe = new global::System.Data.DataRelation("NFe_infNFe", new global::System.Data.DataColumn[] {
                        this.tableNFe.NFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableinfNFe.NFe_IdColumn}, false);
            this.relationNFe_infNFe.Nested = true;
            // After this Add, GetChildRows on an NFe row with this relation returns its infNFe
            // rows, and GetParentRow on an infNFe row returns its NFe row. Both are found by
            // matching NFe_Id values; the rows store no reference to each other.
            this.Relations.Add(this.relationNFe_infNFe);
            // These are the relations of infNFe's direct children, added in the order ide, emit,
            // avulsa, dest, retirada, entrega, autXML, det, total, transp, cobr, pag, infIntermed,
            // infAdic, exporta, compra, cana, infRespTec, infSolicNFF, agropecuario. That is the
            // order of their elements inside infNFe.
            this.relationinfNFe_ide = new global::System.Data.DataRelation("infNFe_ide", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableide.infNFe_IdColumn}, false);
            this.relationinfNFe_ide.Nested = true;
            // ide's relation is the first child relation of infNFe, so ide is the first child
            // element written inside each infNFe element. det comes eighth and agropecuario
            // twentieth.
            this.Relations.Add(this.relationinfNFe_ide);
            // Under ide, NFref rows are written before gCompraGov and gPagAntecipado because this
            // relation is added first.
            this.relationide_NFref = new global::System.Data.DataRelation("ide_NFref", new global::System.Data.DataColumn[] {
                        this.tableide.ide_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableNFref.ide_IdColumn}, false);
            this.relationide_NFref.Nested = true;
            // The relations for ide's children are added right after ide's own relation, but that
            // is only grouping. Element order is decided only by the order among relations that
            // share a parent table.
            this.Relations.Add(this.relationide_NFref);
            // Within one NFref element, the refNF, refNFP and refECF children are written in this
            // order.
            this.relationNFref_refNF = new global::System.Data.DataRelation("NFref_refNF", new global::System.Data.DataColumn[] {
                        this.tableNFref.NFref_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablerefNF.NFref_IdColumn}, false);
            this.relationNFref_refNF.Nested = true;
            // Example layout: an NFref row with one refNF row and two refECF rows is written as an
            // NFref element that contains the refNF element first and then both refECF elements.
            // No refNFP element is written, because there is no refNFP row.
            this.Relations.Add(this.relationNFref_refNF);
            this.relationNFref_refNFP = new global::System.Data.DataRelation("NFref_refNFP", new global::System.Data.DataColumn[] {
                        this.tableNFref.NFref_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablerefNFP.NFref_IdColumn}, false);
            this.relationNFref_refNFP.Nested = true;
            this.Relations.Add(this.relationNFref_refNFP);
            this.relationNFref_refECF = new global::System.Data.DataRelation("NFref_refECF", new global::System.Data.DataColumn[] {
                        this.tableNFref.NFref_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablerefECF.NFref_IdColumn}, false);
            this.relationNFref_refECF.Nested = true;
            this.Relations.Add(this.relationNFref_refECF);
            this.relationide_gCompraGov = new global::System.Data.DataRelation("ide_gCompraGov", new global::System.Data.DataColumn[] {
                        this.tableide.ide_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegCompraGov.ide_IdColumn}, false);
            this.relationide_gCompraGov.Nested = true;
            this.Relations.Add(this.relationide_gCompraGov);
            this.relationide_gPagAntecipado = new global::System.Data.DataRelation("ide_gPagAntecipado", new global::System.Data.DataColumn[] {
                        this.tableide.ide_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegPagAntecipado.ide_IdColumn}, false);
            this.relationide_gPagAntecipado.Nested = true;
            this.Relations.Add(this.relationide_gPagAntecipado);
            this.relationinfNFe_emit = new global::System.Data.DataRelation("infNFe_emit", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableemit.infNFe_IdColumn}, false);
            this.relationinfNFe_emit.Nested = true;
            this.Relations.Add(this.relationinfNFe_emit);
            this.relationemit_enderEmit = new global::System.Data.DataRelation("emit_enderEmit", new global::System.Data.DataColumn[] {
                        this.tableemit.emit_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableenderEmit.emit_IdColumn}, false);
            this.relationemit_enderEmit.Nested = true;
            this.Relations.Add(this.relationemit_enderEmit);
            this.relationinfNFe_avulsa = new global::System.Data.DataRelation("infNFe_avulsa", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableavulsa.infNFe_IdColumn}, false);
            this.relationinfNFe_avulsa.Nested = true;
            this.Relations.Add(this.relationinfNFe_avulsa);
            this.relationinfNFe_dest = new global::System.Data.DataRelation("infNFe_dest", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabledest.infNFe_IdColumn}, false);
            this.relationinfNFe_dest.Nested = true;
            this.Relations.Add(this.relationinfNFe_dest);
            this.relationdest_enderDest = new global::System.Data.DataRelation("dest_enderDest", new global::System.Data.DataColumn[] {
                        this.tabledest.dest_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableenderDest.dest_IdColumn}, false);
            this.relationdest_enderDest.Nested = true;
            this.Relations.Add(this.relationdest_enderDest);
            this.relationinfNFe_retirada = new global::System.Data.DataRelation("infNFe_retirada", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableretirada.infNFe_IdColumn}, false);
            this.relationinfNFe_retirada.Nested = true;
            this.Relations.Add(this.relationinfNFe_retirada);
            this.relationinfNFe_entrega = new global::System.Data.DataRelation("infNFe_entrega", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableentrega.infNFe_IdColumn}, false);
            this.relationinfNFe_entrega.Nested = true;
            this.Relations.Add(this.relationinfNFe_entrega);
            this.relationinfNFe_autXML = new global::System.Data.DataRelation("infNFe_autXML", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableautXML.infNFe_IdColumn}, false);
            this.relationinfNFe_autXML.Nested = true;
            this.Relations.Add(this.relationinfNFe_autXML);
            this.relationinfNFe_det = new global::System.Data.DataRelation("infNFe_det", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabledet.infNFe_IdColumn}, false);
            this.relationinfNFe_det.Nested = true;
            this.Relations.Add(this.relationinfNFe_det);
            // Under det the child order is prod, imposto, impostoDevol, obsItem, DFeReferenciado,
            // following the order of these relations. The last three are added much further down.
            this.relationdet_prod = new global::System.Data.DataRelation("det_prod", new global::System.Data.DataColumn[] {
                        this.tabledet.det_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableprod.det_IdColumn}, false);
            this.relationdet_prod.Nested = true;
            this.Relations.Add(this.relationdet_prod);
            // Under prod, children are written in relation order: gCred, DI, detExport, rastro,
            // infProdNFF, infProdEmb, veicProd, med, arma, comb. All rows of one child table come
            // before the next child table.
            this.relationprod_gCred = new global::System.Data.DataRelation("prod_gCred", new global::System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegCred.prod_IdColumn}, false);
            this.relationprod_gCred.Nested = true;
            // From here to comb_origComb every relation is nested, so each prod element carries
            // its whole subtree: gCred, DI with its adi elements, detExport with its exportInd
            // elements, and so on down to comb with CIDE, encerrante and origComb.
            this.Relations.Add(this.relationprod_gCred);
            this.relationprod_DI = new global::System.Data.DataRelation("prod_DI", new global::System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDI.prod_IdColumn}, false);
            this.relationprod_DI.Nested = true;
            this.Relations.Add(this.relationprod_DI);
            // adi is nested inside DI, so it is written inside its DI element rather than directly
            // under prod.
            this.relationDI_adi = new global::System.Data.DataRelation("DI_adi", new global::System.Data.DataColumn[] {
                        this.tableDI.DI_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableadi.DI_IdColumn}, false);
            this.relationDI_adi.Nested = true;
            // This relation's parent is DI, not prod, so it takes no place in prod's child order.
            // It is added between prod_DI and prod_detExport, yet detExport still directly follows
            // DI inside prod.
            this.Relations.Add(this.relationDI_adi);
            this.relationprod_detExport = new global::System.Data.DataRelation("prod_detExport", new global::System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabledetExport.prod_IdColumn}, false);
            this.relationprod_detExport.Nested = true;
            this.Relations.Add(this.relationprod_detExport);
            this.relationdetExport_exportInd = new global::System.Data.DataRelation("detExport_exportInd", new global::System.Data.DataColumn[] {
                        this.tabledetExport.detExport_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableexportInd.detExport_IdColumn}, false);
            this.relationdetExport_exportInd.Nested = true;
            this.Relations.Add(this.relationdetExport_exportInd);
            this.relationprod_rastro = new global::System.Data.DataRelation("prod_rastro", new global::System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablerastro.prod_IdColumn}, false);
            this.relationprod_rastro.Nested = true;
            this.Relations.Add(this.relationprod_rastro);
            this.relationprod_infProdNFF = new global::System.Data.DataRelation("prod_infProdNFF", new global::System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableinfProdNFF.prod_IdColumn}, false);
            this.relationprod_infProdNFF.Nested = true;
            this.Relations.Add(this.relationprod_infProdNFF);
            this.relationprod_infProdEmb = new global::System.Data.DataRelation("prod_infProdEmb", new global::System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableinfProdEmb.prod_IdColumn}, false);
            this.relationprod_infProdEmb.Nested = true;
            this.Relations.Add(this.relationprod_infProdEmb);
            this.relationprod_veicProd = new global::System.Data.DataRelation("prod_veicProd", new global::System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableveicProd.prod_IdColumn}, false);
            this.relationprod_veicProd.Nested = true;
            this.Relations.Add(this.relationprod_veicProd);
            this.relationprod_med = new global::System.Data.DataRelation("prod_med", new global::System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablemed.prod_IdColumn}, false);
            this.relationprod_med.Nested = true;
            this.Relations.Add(this.relationprod_med);
            this.relationprod_arma = new global::System.Data.DataRelation("prod_arma", new global::System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablearma.prod_IdColumn}, false);
            this.relationprod_arma.Nested = true;
            this.Relations.Add(this.relationprod_arma);
            this.relationprod_comb = new global::System.Data.DataRelation("prod_comb", new global::System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablecomb.prod_IdColumn}, false);
            this.relationprod_comb.Nested = true;
            // comb is prod's tenth and last nested child. A comb element is therefore written
            // after all the other child elements of the same prod.
            this.Relations.Add(this.relationprod_comb);
            // Under comb, CIDE, encerrante and origComb are written in this order.
            this.relationcomb_CIDE = new global::System.Data.DataRelation("comb_CIDE", new global::System.Data.DataColumn[] {
                        this.tablecomb.comb_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCIDE.comb_IdColumn}, false);
            this.relationcomb_CIDE.Nested = true;
            this.Relations.Add(this.relationcomb_CIDE);
            this.relationcomb_encerrante = new global::System.Data.DataRelation("comb_encerrante", new global::System.Data.DataColumn[] {
                        this.tablecomb.comb_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableencerrante.comb_IdColumn}, false);
            this.relationcomb_encerrante.Nested = true;
            this.Relations.Add(this.relationcomb_encerrante);
            this.relationcomb_origComb = new global::System.Data.DataRelation("comb_origComb", new global::System.Data.DataColumn[] {
                        this.tablecomb.comb_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableorigComb.comb_IdColumn}, false);
            this.relationcomb_origComb.Nested = true;
            this.Relations.Add(this.relationcomb_origComb);
            // imposto is added as det's second nested child. It is written after prod and before
            // impostoDevol, whose relation is added later.
            this.relationdet_imposto = new global::System.Data.DataRelation("det_imposto", new global::System.Data.DataColumn[] {
                        this.tabledet.det_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableimposto.det_IdColumn}, false);
            this.relationdet_imposto.Nested = true;
            this.Relations.Add(this.relationdet_imposto);
            // Under imposto, children are written in relation order: ICMS, IPI, II, ISSQN, PIS,
            // PISST, COFINS, COFINSST, ICMSUFDest, IS, IBSCBS.
            this.relationimposto_ICMS = new global::System.Data.DataRelation("imposto_ICMS", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS.imposto_IdColumn}, false);
            this.relationimposto_ICMS.Nested = true;
            // ICMS is imposto's first nested child. An imposto element starts with its ICMS
            // element, with the variant elements inside it, before any IPI or PIS element.
            this.Relations.Add(this.relationimposto_ICMS);
            // Under one ICMS row, every variant table is nested. Each filled variant is written in
            // relation order, from ICMS00 through ICMSSN900, with ICMSPart and ICMSST between
            // ICMS90 and ICMSSN101.
            this.relationICMS_ICMS00 = new global::System.Data.DataRelation("ICMS_ICMS00", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS00.ICMS_IdColumn}, false);
            this.relationICMS_ICMS00.Nested = true;
            // These relations give ICMS twenty-one child relations. If one ICMS row had rows in
            // both ICMS00 and ICMS90, both elements would be written inside it, ICMS00 first,
            // because nothing here restricts an ICMS row to one variant.
            this.Relations.Add(this.relationICMS_ICMS00);
            this.relationICMS_ICMS02 = new global::System.Data.DataRelation("ICMS_ICMS02", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS02.ICMS_IdColumn}, false);
            this.relationICMS_ICMS02.Nested = true;
            this.Relations.Add(this.relationICMS_ICMS02);
            this.relationICMS_ICMS10 = new global::System.Data.DataRelation("ICMS_ICMS10", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS10.ICMS_IdColumn}, false);
            this.relationICMS_ICMS10.Nested = true;
            this.Relations.Add(this.relationICMS_ICMS10);
            this.relationICMS_ICMS15 = new global::System.Data.DataRelation("ICMS_ICMS15", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS15.ICMS_IdColumn}, false);
            this.relationICMS_ICMS15.Nested = true;
            this.Relations.Add(this.relationICMS_ICMS15);
            this.relationICMS_ICMS20 = new global::System.Data.DataRelation("ICMS_ICMS20", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS20.ICMS_IdColumn}, false);
            this.relationICMS_ICMS20.Nested = true;
            this.Relations.Add(this.relationICMS_ICMS20);
            this.relationICMS_ICMS30 = new global::System.Data.DataRelation("ICMS_ICMS30", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS30.ICMS_IdColumn}, false);
            this.relationICMS_ICMS30.Nested = true;
            this.Relations.Add(this.relationICMS_ICMS30);
            this.relationICMS_ICMS40 = new global::System.Data.DataRelation("ICMS_ICMS40", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS40.ICMS_IdColumn}, false);
            this.relationICMS_ICMS40.Nested = true;
            this.Relations.Add(this.relationICMS_ICMS40);
            this.relationICMS_ICMS51 = new global::System.Data.DataRelation("ICMS_ICMS51", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS51.ICMS_IdColumn}, false);
            this.relationICMS_ICMS51.Nested = true;
            this.Relations.Add(this.relationICMS_ICMS51);
            this.relationICMS_ICMS53 = new global::System.Data.DataRelation("ICMS_ICMS53", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS53.ICMS_IdColumn}, false);
            this.relationICMS_ICMS53.Nested = true;
            this.Relations.Add(this.relationICMS_ICMS53);
            this.relationICMS_ICMS60 = new global::System.Data.DataRelation("ICMS_ICMS60", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS60.ICMS_IdColumn}, false);
            this.relationICMS_ICMS60.Nested = true;
            this.Relations.Add(this.relationICMS_ICMS60);
            this.relationICMS_ICMS61 = new global::System.Data.DataRelation("ICMS_ICMS61", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS61.ICMS_IdColumn}, false);
            this.relationICMS_ICMS61.Nested = true;
            this.Relations.Add(this.relationICMS_ICMS61);
            this.relationICMS_ICMS70 = new global::System.Data.DataRelation("ICMS_ICMS70", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS70.ICMS_IdColumn}, false);
            this.relationICMS_ICMS70.Nested = true;
            this.Relations.Add(this.relationICMS_ICMS70);
            this.relationICMS_ICMS90 = new global::System.Data.DataRelation("ICMS_ICMS90", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMS90.ICMS_IdColumn}, false);
            this.relationICMS_ICMS90.Nested = true;
            this.Relations.Add(this.relationICMS_ICMS90);
            this.relationICMS_ICMSPart = new global::System.Data.DataRelation("ICMS_ICMSPart", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMSPart.ICMS_IdColumn}, false);
            this.relationICMS_ICMSPart.Nested = true;
            this.Relations.Add(this.relationICMS_ICMSPart);
            this.relationICMS_ICMSST = new global::System.Data.DataRelation("ICMS_ICMSST", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMSST.ICMS_IdColumn}, false);
            this.relationICMS_ICMSST.Nested = true;
            this.Relations.Add(this.relationICMS_ICMSST);
            this.relationICMS_ICMSSN101 = new global::System.Data.DataRelation("ICMS_ICMSSN101", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMSSN101.ICMS_IdColumn}, false);
            this.relationICMS_ICMSSN101.Nested = true;
            this.Relations.Add(this.relationICMS_ICMSSN101);
            this.relationICMS_ICMSSN102 = new global::System.Data.DataRelation("ICMS_ICMSSN102", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMSSN102.ICMS_IdColumn}, false);
            this.relationICMS_ICMSSN102.Nested = true;
            this.Relations.Add(this.relationICMS_ICMSSN102);
            this.relationICMS_ICMSSN201 = new global::System.Data.DataRelation("ICMS_ICMSSN201", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMSSN201.ICMS_IdColumn}, false);
            this.relationICMS_ICMSSN201.Nested = true;
            this.Relations.Add(this.relationICMS_ICMSSN201);
            this.relationICMS_ICMSSN202 = new global::System.Data.DataRelation("ICMS_ICMSSN202", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMSSN202.ICMS_IdColumn}, false);
            this.relationICMS_ICMSSN202.Nested = true;
            this.Relations.Add(this.relationICMS_ICMSSN202);
            this.relationICMS_ICMSSN500 = new global::System.Data.DataRelation("ICMS_ICMSSN500", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMSSN500.ICMS_IdColumn}, false);
            this.relationICMS_ICMSSN500.Nested = true;
            this.Relations.Add(this.relationICMS_ICMSSN500);
            this.relationICMS_ICMSSN900 = new global::System.Data.DataRelation("ICMS_ICMSSN900", new global::System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMSSN900.ICMS_IdColumn}, false);
            this.relationICMS_ICMSSN900.Nested = true;
            this.Relations.Add(this.relationICMS_ICMSSN900);
            // IPI is nested under imposto. Its other parent link, from impostoDevol, is added
            // right after this as not nested.
            this.relationimposto_IPI = new global::System.Data.DataRelation("imposto_IPI", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIPI.imposto_IdColumn}, false);
            this.relationimposto_IPI.Nested = true;
            // IPI is imposto's second nested child, right after ICMS. This nested flag is what
            // places IPI elements inside imposto; IPI's other parent link has Nested off.
            this.Relations.Add(this.relationimposto_IPI);
            this.relationimpostoDevol_IPI = new global::System.Data.DataRelation("impostoDevol_IPI", new global::System.Data.DataColumn[] {
                        this.tableimpostoDevol.impostoDevol_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIPI.impostoDevol_IdColumn}, false);
            // IPI has two parent tables, imposto and impostoDevol, and only the link from imposto
            // is nested. When the DataSet is written, an IPI row goes inside the element of its
            // imposto parent. Its tie to impostoDevol is only the matching impostoDevol_Id value,
            // and that tie never moves the element. No table in this DataSet has more than one
            // nested parent link, and the multi-parent tables further down follow the same
            // pattern.
            this.relationimpostoDevol_IPI.Nested = false;
            // This relation does not clash with imposto_IPI because it uses a different child
            // column on IPI, impostoDevol_Id instead of imposto_Id. Relations.Add would reject a
            // second relation on exactly the same child columns.
            this.Relations.Add(this.relationimpostoDevol_IPI);
            // IPITrib and IPINT are written inside their IPI element in this order, whichever
            // parent the IPI row belongs to.
            this.relationIPI_IPITrib = new global::System.Data.DataRelation("IPI_IPITrib", new global::System.Data.DataColumn[] {
                        this.tableIPI.IPI_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIPITrib.IPI_IdColumn}, false);
            this.relationIPI_IPITrib.Nested = true;
            this.Relations.Add(this.relationIPI_IPITrib);
            this.relationIPI_IPINT = new global::System.Data.DataRelation("IPI_IPINT", new global::System.Data.DataColumn[] {
                        this.tableIPI.IPI_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIPINT.IPI_IdColumn}, false);
            this.relationIPI_IPINT.Nested = true;
            this.Relations.Add(this.relationIPI_IPINT);
            this.relationimposto_II = new global::System.Data.DataRelation("imposto_II", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableII.imposto_IdColumn}, false);
            this.relationimposto_II.Nested = true;
            // II and ISSQN are imposto's third and fourth nested children, after ICMS and IPI and
            // before PIS.
            this.Relations.Add(this.relationimposto_II);
            this.relationimposto_ISSQN = new global::System.Data.DataRelation("imposto_ISSQN", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableISSQN.imposto_IdColumn}, false);
            this.relationimposto_ISSQN.Nested = true;
            this.Relations.Add(this.relationimposto_ISSQN);
            // PIS is nested under imposto, with its four sub-tables nested under PIS. PISST is
            // added after them as its own child of imposto, so it is written after the PIS
            // element.
            this.relationimposto_PIS = new global::System.Data.DataRelation("imposto_PIS", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePIS.imposto_IdColumn}, false);
            this.relationimposto_PIS.Nested = true;
            this.Relations.Add(this.relationimposto_PIS);
            this.relationPIS_PISAliq = new global::System.Data.DataRelation("PIS_PISAliq", new global::System.Data.DataColumn[] {
                        this.tablePIS.PIS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePISAliq.PIS_IdColumn}, false);
            this.relationPIS_PISAliq.Nested = true;
            // Inside a PIS element, the sub-elements are written in the order PISAliq, PISQtde,
            // PISNT, PISOutr. A PIS row with rows in only one of these tables gets only that
            // element.
            this.Relations.Add(this.relationPIS_PISAliq);
            this.relationPIS_PISQtde = new global::System.Data.DataRelation("PIS_PISQtde", new global::System.Data.DataColumn[] {
                        this.tablePIS.PIS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePISQtde.PIS_IdColumn}, false);
            this.relationPIS_PISQtde.Nested = true;
            this.Relations.Add(this.relationPIS_PISQtde);
            this.relationPIS_PISNT = new global::System.Data.DataRelation("PIS_PISNT", new global::System.Data.DataColumn[] {
                        this.tablePIS.PIS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePISNT.PIS_IdColumn}, false);
            this.relationPIS_PISNT.Nested = true;
            this.Relations.Add(this.relationPIS_PISNT);
            this.relationPIS_PISOutr = new global::System.Data.DataRelation("PIS_PISOutr", new global::System.Data.DataColumn[] {
                        this.tablePIS.PIS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePISOutr.PIS_IdColumn}, false);
            this.relationPIS_PISOutr.Nested = true;
            this.Relations.Add(this.relationPIS_PISOutr);
            this.relationimposto_PISST = new global::System.Data.DataRelation("imposto_PISST", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePISST.imposto_IdColumn}, false);
            this.relationimposto_PISST.Nested = true;
            this.Relations.Add(this.relationimposto_PISST);
            // COFINS repeats the PIS layout. COFINSST is written after the COFINS element.
            this.relationimposto_COFINS = new global::System.Data.DataRelation("imposto_COFINS", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOFINS.imposto_IdColumn}, false);
            this.relationimposto_COFINS.Nested = true;
            this.Relations.Add(this.relationimposto_COFINS);
            this.relationCOFINS_COFINSAliq = new global::System.Data.DataRelation("COFINS_COFINSAliq", new global::System.Data.DataColumn[] {
                        this.tableCOFINS.COFINS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOFINSAliq.COFINS_IdColumn}, false);
            this.relationCOFINS_COFINSAliq.Nested = true;
            this.Relations.Add(this.relationCOFINS_COFINSAliq);
            this.relationCOFINS_COFINSQtde = new global::System.Data.DataRelation("COFINS_COFINSQtde", new global::System.Data.DataColumn[] {
                        this.tableCOFINS.COFINS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOFINSQtde.COFINS_IdColumn}, false);
            this.relationCOFINS_COFINSQtde.Nested = true;
            this.Relations.Add(this.relationCOFINS_COFINSQtde);
            this.relationCOFINS_COFINSNT = new global::System.Data.DataRelation("COFINS_COFINSNT", new global::System.Data.DataColumn[] {
                        this.tableCOFINS.COFINS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOFINSNT.COFINS_IdColumn}, false);
            this.relationCOFINS_COFINSNT.Nested = true;
            this.Relations.Add(this.relationCOFINS_COFINSNT);
            this.relationCOFINS_COFINSOutr = new global::System.Data.DataRelation("COFINS_COFINSOutr", new global::System.Data.DataColumn[] {
                        this.tableCOFINS.COFINS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOFINSOutr.COFINS_IdColumn}, false);
            this.relationCOFINS_COFINSOutr.Nested = true;
            this.Relations.Add(this.relationCOFINS_COFINSOutr);
            this.relationimposto_COFINSST = new global::System.Data.DataRelation("imposto_COFINSST", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCOFINSST.imposto_IdColumn}, false);
            this.relationimposto_COFINSST.Nested = true;
            this.Relations.Add(this.relationimposto_COFINSST);
            this.relationimposto_ICMSUFDest = new global::System.Data.DataRelation("imposto_ICMSUFDest", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMSUFDest.imposto_IdColumn}, false);
            this.relationimposto_ICMSUFDest.Nested = true;
            // ICMSUFDest is imposto's ninth nested child, written after COFINSST and before IS.
            this.Relations.Add(this.relationimposto_ICMSUFDest);
            this.relationimposto_IS = new global::System.Data.DataRelation("imposto_IS", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIS.imposto_IdColumn}, false);
            this.relationimposto_IS.Nested = true;
            this.Relations.Add(this.relationimposto_IS);
            // IBSCBS is the last nested child of imposto, so it is written after IS.
            this.relationimposto_IBSCBS = new global::System.Data.DataRelation("imposto_IBSCBS", new global::System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIBSCBS.imposto_IdColumn}, false);
            this.relationimposto_IBSCBS.Nested = true;
            this.Relations.Add(this.relationimposto_IBSCBS);
            // Among gIBSCBS's relations, those to gIBSUF, gIBSMun, gCBS, gTribRegular,
            // gIBSCredPres, gCBSCredPres and gTribCompraGov are nested. Those are written inside
            // the gIBSCBS element.
            this.relationIBSCBS_gIBSCBS = new global::System.Data.DataRelation("IBSCBS_gIBSCBS", new global::System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegIBSCBS.IBSCBS_IdColumn}, false);
            this.relationIBSCBS_gIBSCBS.Nested = true;
            // gIBSCBS is the first nested child of IBSCBS. gIBSCBSMono, gTransfCred and
            // gCredPresIBSZFM follow, and their relations are added after the whole gIBSCBS group.
            this.Relations.Add(this.relationIBSCBS_gIBSCBS);
            // gIBSUF is the first nested child of gIBSCBS.
            this.relationgIBSCBS_gIBSUF = new global::System.Data.DataRelation("gIBSCBS_gIBSUF", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegIBSUF.gIBSCBS_IdColumn}, false);
            this.relationgIBSCBS_gIBSUF.Nested = true;
            this.Relations.Add(this.relationgIBSCBS_gIBSUF);
            this.relationgIBS_gIBSUF = new global::System.Data.DataRelation("gIBS_gIBSUF", new global::System.Data.DataColumn[] {
                        this.tablegIBS.gIBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegIBSUF.gIBS_IdColumn}, false);
            // This relation is not nested, so gIBSUF rows are written inside gIBSCBS through the
            // relation above and never inside gIBS. The gIBS link exists only as a key value. The
            // constraint set up earlier still checks it and still cascades deletes and key
            // changes.
            this.relationgIBS_gIBSUF.Nested = false;
            this.Relations.Add(this.relationgIBS_gIBSUF);
            this.relationgIBSUF_gDif = new global::System.Data.DataRelation("gIBSUF_gDif", new global::System.Data.DataColumn[] {
                        this.tablegIBSUF.gIBSUF_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegDif.gIBSUF_IdColumn}, false);
            // This link is not nested, so a gDif row is not placed inside its gIBSUF element when
            // written. The constraint still deletes the gDif row along with its gIBSUF parent.
            this.relationgIBSUF_gDif.Nested = false;
            this.Relations.Add(this.relationgIBSUF_gDif);
            this.relationgIBSMun_gDif = new global::System.Data.DataRelation("gIBSMun_gDif", new global::System.Data.DataColumn[] {
                        this.tablegIBSMun.gIBSMun_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegDif.gIBSMun_IdColumn}, false);
            // This link is not nested either. A gDif row keyed only to a gIBSMun row is tied to it
            // by the gIBSMun_Id value alone, and this relation gives it no enclosing element.
            this.relationgIBSMun_gDif.Nested = false;
            this.Relations.Add(this.relationgIBSMun_gDif);
            this.relationgCBS_gDif = new global::System.Data.DataRelation("gCBS_gDif", new global::System.Data.DataColumn[] {
                        this.tablegCBS.gCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegDif.gCBS_IdColumn}, false);
            // Of the three gDif parents, only gCBS is linked as nested, so gDif elements are
            // written inside their gCBS element. The gIBSUF and gIBSMun links just above are not
            // nested and carry the relationship only as key values.
            this.relationgCBS_gDif.Nested = true;
            // ReadXml works the other way round: a gDif element found inside a gCBS element gets
            // that gCBS row's gCBS_Id. Its gIBSUF_Id and gIBSMun_Id get no value from the nesting.
            this.Relations.Add(this.relationgCBS_gDif);
            this.relationgIBSUF_gDevTrib = new global::System.Data.DataRelation("gIBSUF_gDevTrib", new global::System.Data.DataColumn[] {
                        this.tablegIBSUF.gIBSUF_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegDevTrib.gIBSUF_IdColumn}, false);
            // None of gDevTrib's three parent links is nested, so no gDevTrib row is written
            // inside a parent element through these relations. The rows are matched to gIBSUF,
            // gIBSMun or gCBS purely by key value. Nesting changes only the XML layout; the
            // constraints above still enforce and cascade.
            this.relationgIBSUF_gDevTrib.Nested = false;
            this.Relations.Add(this.relationgIBSUF_gDevTrib);
            this.relationgIBSMun_gDevTrib = new global::System.Data.DataRelation("gIBSMun_gDevTrib", new global::System.Data.DataColumn[] {
                        this.tablegIBSMun.gIBSMun_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegDevTrib.gIBSMun_IdColumn}, false);
            // This link is not nested; gDevTrib rows are matched to gIBSMun by key only.
            this.relationgIBSMun_gDevTrib.Nested = false;
            this.Relations.Add(this.relationgIBSMun_gDevTrib);
            this.relationgCBS_gDevTrib = new global::System.Data.DataRelation("gCBS_gDevTrib", new global::System.Data.DataColumn[] {
                        this.tablegCBS.gCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegDevTrib.gCBS_IdColumn}, false);
            // This link is not nested; gDevTrib rows are matched to gCBS by key only.
            this.relationgCBS_gDevTrib.Nested = false;
            // With all three links flat, a gDevTrib row's parents can be found only by key.
            // GetParentRow with one of these three relations returns the gIBSUF, gIBSMun or gCBS
            // row that holds the same value, or null when there is none.
            this.Relations.Add(this.relationgCBS_gDevTrib);
            this.relationgIBSUF_gRed = new global::System.Data.DataRelation("gIBSUF_gRed", new global::System.Data.DataColumn[] {
                        this.tablegIBSUF.gIBSUF_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegRed.gIBSUF_IdColumn}, false);
            // None of gRed's three parent links is nested. When written, its rows sit outside the
            // parent elements and are tied to them only by the gIBSUF_Id, gIBSMun_Id and gCBS_Id
            // values.
            this.relationgIBSUF_gRed.Nested = false;
            this.Relations.Add(this.relationgIBSUF_gRed);
            this.relationgIBSMun_gRed = new global::System.Data.DataRelation("gIBSMun_gRed", new global::System.Data.DataColumn[] {
                        this.tablegIBSMun.gIBSMun_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegRed.gIBSMun_IdColumn}, false);
            // This link is not nested; gRed rows are matched to gIBSMun by key only.
            this.relationgIBSMun_gRed.Nested = false;
            this.Relations.Add(this.relationgIBSMun_gRed);
            this.relationgCBS_gRed = new global::System.Data.DataRelation("gCBS_gRed", new global::System.Data.DataColumn[] {
                        this.tablegCBS.gCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegRed.gCBS_IdColumn}, false);
            // This link is not nested; gRed rows are matched to gCBS by key only.
            this.relationgCBS_gRed.Nested = false;
            this.Relations.Add(this.relationgCBS_gRed);
            this.relationgIBSCBS_gIBSMun = new global::System.Data.DataRelation("gIBSCBS_gIBSMun", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegIBSMun.gIBSCBS_IdColumn}, false);
            // Of gIBSMun's two parent links, only this one is nested. Its rows are written inside
            // the gIBSCBS element and are joined to gIBS only by key values.
            this.relationgIBSCBS_gIBSMun.Nested = true;
            // gIBSMun is gIBSCBS's second nested child after gIBSUF, even though several gDif,
            // gDevTrib and gRed relations were added in between. Those have other parent tables
            // and do not count in gIBSCBS's order.
            this.Relations.Add(this.relationgIBSCBS_gIBSMun);
            this.relationgIBS_gIBSMun = new global::System.Data.DataRelation("gIBS_gIBSMun", new global::System.Data.DataColumn[] {
                        this.tablegIBS.gIBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegIBSMun.gIBS_IdColumn}, false);
            // This link is not nested; gIBSMun rows are matched to gIBS by key only.
            this.relationgIBS_gIBSMun.Nested = false;
            this.Relations.Add(this.relationgIBS_gIBSMun);
            this.relationgIBSCBS_gCBS = new global::System.Data.DataRelation("gIBSCBS_gCBS", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegCBS.gIBSCBS_IdColumn}, false);
            // Of gCBS's two parent links, only this one is nested. Its rows are written inside
            // the gIBSCBS element and are tied to IBSCBSTot only by key values.
            this.relationgIBSCBS_gCBS.Nested = true;
            // gCBS is gIBSCBS's third nested child. Inside gIBSCBS the order is therefore gIBSUF,
            // gIBSMun, gCBS, then gTribRegular, gIBSCredPres, gCBSCredPres and gTribCompraGov.
            this.Relations.Add(this.relationgIBSCBS_gCBS);
            this.relationIBSCBSTot_gCBS = new global::System.Data.DataRelation("IBSCBSTot_gCBS", new global::System.Data.DataColumn[] {
                        this.tableIBSCBSTot.IBSCBSTot_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegCBS.IBSCBSTot_IdColumn}, false);
            // This link is not nested; gCBS rows are matched to IBSCBSTot by key only.
            this.relationIBSCBSTot_gCBS.Nested = false;
            this.Relations.Add(this.relationIBSCBSTot_gCBS);
            // gTribRegular, gIBSCredPres, gCBSCredPres and gTribCompraGov are nested under gIBSCBS
            // in this order, after gIBSUF.
            this.relationgIBSCBS_gTribRegular = new global::System.Data.DataRelation("gIBSCBS_gTribRegular", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegTribRegular.gIBSCBS_IdColumn}, false);
            this.relationgIBSCBS_gTribRegular.Nested = true;
            this.Relations.Add(this.relationgIBSCBS_gTribRegular);
            this.relationgIBSCBS_gIBSCredPres = new global::System.Data.DataRelation("gIBSCBS_gIBSCredPres", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegIBSCredPres.gIBSCBS_IdColumn}, false);
            this.relationgIBSCBS_gIBSCredPres.Nested = true;
            this.Relations.Add(this.relationgIBSCBS_gIBSCredPres);
            this.relationgIBSCBS_gCBSCredPres = new global::System.Data.DataRelation("gIBSCBS_gCBSCredPres", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegCBSCredPres.gIBSCBS_IdColumn}, false);
            this.relationgIBSCBS_gCBSCredPres.Nested = true;
            this.Relations.Add(this.relationgIBSCBS_gCBSCredPres);
            this.relationgIBSCBS_gTribCompraGov = new global::System.Data.DataRelation("gIBSCBS_gTribCompraGov", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegTribCompraGov.gIBSCBS_IdColumn}, false);
            this.relationgIBSCBS_gTribCompraGov.Nested = true;
            this.Relations.Add(this.relationgIBSCBS_gTribCompraGov);
            // Under IBSCBS, gIBSCBSMono comes after gIBSCBS, followed by gTransfCred and
            // gCredPresIBSZFM.
            this.relationIBSCBS_gIBSCBSMono = new global::System.Data.DataRelation("IBSCBS_gIBSCBSMono", new global::System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegIBSCBSMono.IBSCBS_IdColumn}, false);
            this.relationIBSCBS_gIBSCBSMono.Nested = true;
            this.Relations.Add(this.relationIBSCBS_gIBSCBSMono);
            // gMonoPadrao, gMonoReten, gMonoRet and gMonoDif are nested under gIBSCBSMono in this
            // order.
            this.relationgIBSCBSMono_gMonoPadrao = new global::System.Data.DataRelation("gIBSCBSMono_gMonoPadrao", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBSMono.gIBSCBSMono_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegMonoPadrao.gIBSCBSMono_IdColumn}, false);
            this.relationgIBSCBSMono_gMonoPadrao.Nested = true;
            this.Relations.Add(this.relationgIBSCBSMono_gMonoPadrao);
            this.relationgIBSCBSMono_gMonoReten = new global::System.Data.DataRelation("gIBSCBSMono_gMonoReten", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBSMono.gIBSCBSMono_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegMonoReten.gIBSCBSMono_IdColumn}, false);
            this.relationgIBSCBSMono_gMonoReten.Nested = true;
            this.Relations.Add(this.relationgIBSCBSMono_gMonoReten);
            this.relationgIBSCBSMono_gMonoRet = new global::System.Data.DataRelation("gIBSCBSMono_gMonoRet", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBSMono.gIBSCBSMono_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegMonoRet.gIBSCBSMono_IdColumn}, false);
            this.relationgIBSCBSMono_gMonoRet.Nested = true;
            this.Relations.Add(this.relationgIBSCBSMono_gMonoRet);
            this.relationgIBSCBSMono_gMonoDif = new global::System.Data.DataRelation("gIBSCBSMono_gMonoDif", new global::System.Data.DataColumn[] {
                        this.tablegIBSCBSMono.gIBSCBSMono_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegMonoDif.gIBSCBSMono_IdColumn}, false);
            this.relationgIBSCBSMono_gMonoDif.Nested = true;
            this.Relations.Add(this.relationgIBSCBSMono_gMonoDif);
            this.relationIBSCBS_gTransfCred = new global::System.Data.DataRelation("IBSCBS_gTransfCred", new global::System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegTransfCred.IBSCBS_IdColumn}, false);
            this.relationIBSCBS_gTransfCred.Nested = true;
            // gTransfCred and gCredPresIBSZFM are IBSCBS's third and fourth nested children, so
            // they close each IBSCBS element.
            this.Relations.Add(this.relationIBSCBS_gTransfCred);
            this.relationIBSCBS_gCredPresIBSZFM = new global::System.Data.DataRelation("IBSCBS_gCredPresIBSZFM", new global::System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegCredPresIBSZFM.IBSCBS_IdColumn}, false);
            this.relationIBSCBS_gCredPresIBSZFM.Nested = true;
            this.Relations.Add(this.relationIBSCBS_gCredPresIBSZFM);
            // impostoDevol is nested under det after imposto, so its element follows imposto's.
            // Its link to IPI is the non-nested one.
            this.relationdet_impostoDevol = new global::System.Data.DataRelation("det_impostoDevol", new global::System.Data.DataColumn[] {
                        this.tabledet.det_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableimpostoDevol.det_IdColumn}, false);
            this.relationdet_impostoDevol.Nested = true;
            this.Relations.Add(this.relationdet_impostoDevol);
            // obsItem is nested under det, but its links to obsCont and obsFisco below are not.
            this.relationdet_obsItem = new global::System.Data.DataRelation("det_obsItem", new global::System.Data.DataColumn[] {
                        this.tabledet.det_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableobsItem.det_IdColumn}, false);
            this.relationdet_obsItem.Nested = true;
            // obsItem is det's fourth nested child. These relations put no obsCont or obsFisco
            // elements inside it, because both of those links are flat.
            this.Relations.Add(this.relationdet_obsItem);
            this.relationobsItem_obsCont = new global::System.Data.DataRelation("obsItem_obsCont", new global::System.Data.DataColumn[] {
                        this.tableobsItem.obsItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableobsCont.obsItem_IdColumn}, false);
            // Neither parent link of obsCont is nested, so its rows are not written inside an
            // obsItem or infAdic element through these relations. They are joined to those parents
            // only by key values, and the constraints above still cascade.
            this.relationobsItem_obsCont.Nested = false;
            this.Relations.Add(this.relationobsItem_obsCont);
            this.relationinfAdic_obsCont = new global::System.Data.DataRelation("infAdic_obsCont", new global::System.Data.DataColumn[] {
                        this.tableinfAdic.infAdic_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableobsCont.infAdic_IdColumn}, false);
            // This link is not nested; obsCont rows are matched to infAdic by key only.
            this.relationinfAdic_obsCont.Nested = false;
            this.Relations.Add(this.relationinfAdic_obsCont);
            this.relationobsItem_obsFisco = new global::System.Data.DataRelation("obsItem_obsFisco", new global::System.Data.DataColumn[] {
                        this.tableobsItem.obsItem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableobsFisco.obsItem_IdColumn}, false);
            // Neither parent link of obsFisco is nested, so its rows are tied to obsItem and
            // infAdic only by key values.
            this.relationobsItem_obsFisco.Nested = false;
            this.Relations.Add(this.relationobsItem_obsFisco);
            this.relationinfAdic_obsFisco = new global::System.Data.DataRelation("infAdic_obsFisco", new global::System.Data.DataColumn[] {
                        this.tableinfAdic.infAdic_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableobsFisco.infAdic_IdColumn}, false);
            // This link is not nested; obsFisco rows are matched to infAdic by key only.
            this.relationinfAdic_obsFisco.Nested = false;
            this.Relations.Add(this.relationinfAdic_obsFisco);
            this.relationdet_DFeReferenciado = new global::System.Data.DataRelation("det_DFeReferenciado", new global::System.Data.DataColumn[] {
                        this.tabledet.det_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDFeReferenciado.det_IdColumn}, false);
            // DFeReferenciado is the last nested child of det.
            this.relationdet_DFeReferenciado.Nested = true;
            // With this relation det has all five of its nested child relations, and each det
            // element ends with its DFeReferenciado elements.
            this.Relations.Add(this.relationdet_DFeReferenciado);
            // total is nested under infNFe after det. It is written after all item elements.
            this.relationinfNFe_total = new global::System.Data.DataRelation("infNFe_total", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabletotal.infNFe_IdColumn}, false);
            this.relationinfNFe_total.Nested = true;
            this.Relations.Add(this.relationinfNFe_total);
            // Under total, children are written in the order ICMSTot, ISSQNtot, retTrib, ISTot,
            // IBSCBSTot.
            this.relationtotal_ICMSTot = new global::System.Data.DataRelation("total_ICMSTot", new global::System.Data.DataColumn[] {
                        this.tabletotal.total_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableICMSTot.total_IdColumn}, false);
            this.relationtotal_ICMSTot.Nested = true;
            this.Relations.Add(this.relationtotal_ICMSTot);
            this.relationtotal_ISSQNtot = new global::System.Data.DataRelation("total_ISSQNtot", new global::System.Data.DataColumn[] {
                        this.tabletotal.total_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableISSQNtot.total_IdColumn}, false);
            this.relationtotal_ISSQNtot.Nested = true;
            this.Relations.Add(this.relationtotal_ISSQNtot);
            this.relationtotal_retTrib = new global::System.Data.DataRelation("total_retTrib", new global::System.Data.DataColumn[] {
                        this.tabletotal.total_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableretTrib.total_IdColumn}, false);
            this.relationtotal_retTrib.Nested = true;
            this.Relations.Add(this.relationtotal_retTrib);
            this.relationtotal_ISTot = new global::System.Data.DataRelation("total_ISTot", new global::System.Data.DataColumn[] {
                        this.tabletotal.total_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableISTot.total_IdColumn}, false);
            this.relationtotal_ISTot.Nested = true;
            this.Relations.Add(this.relationtotal_ISTot);
            this.relationtotal_IBSCBSTot = new global::System.Data.DataRelation("total_IBSCBSTot", new global::System.Data.DataColumn[] {
                        this.tabletotal.total_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableIBSCBSTot.total_IdColumn}, false);
            this.relationtotal_IBSCBSTot.Nested = true;
            // IBSCBSTot is total's fifth and last nested child. Its own nested children, gIBS and
            // gMono, are added right after, so a written total element ends with IBSCBSTot
            // containing gIBS and gMono.
            this.Relations.Add(this.relationtotal_IBSCBSTot);
            // gIBS and gMono are nested under IBSCBSTot in this order. gCBS's link to IBSCBSTot
            // above is not nested.
            this.relationIBSCBSTot_gIBS = new global::System.Data.DataRelation("IBSCBSTot_gIBS", new global::System.Data.DataColumn[] {
                        this.tableIBSCBSTot.IBSCBSTot_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegIBS.IBSCBSTot_IdColumn}, false);
            this.relationIBSCBSTot_gIBS.Nested = true;
            // IBSCBSTot now has three child relations, but only gIBS and gMono are nested. The
            // gCBS relation added earlier is flat and never changes what is written inside
            // IBSCBSTot.
            this.Relations.Add(this.relationIBSCBSTot_gIBS);
            this.relationIBSCBSTot_gMono = new global::System.Data.DataRelation("IBSCBSTot_gMono", new global::System.Data.DataColumn[] {
                        this.tableIBSCBSTot.IBSCBSTot_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablegMono.IBSCBSTot_IdColumn}, false);
            this.relationIBSCBSTot_gMono.Nested = true;
            this.Relations.Add(this.relationIBSCBSTot_gMono);
            this.relationinfNFe_transp = new global::System.Data.DataRelation("infNFe_transp", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabletransp.infNFe_IdColumn}, false);
            this.relationinfNFe_transp.Nested = true;
            // transp is infNFe's tenth nested child and follows total.
            this.Relations.Add(this.relationinfNFe_transp);
            // Under transp, children are written in the order transporta, retTransp, veicTransp,
            // reboque, vol. lacres is nested inside each vol element.
            this.relationtransp_transporta = new global::System.Data.DataRelation("transp_transporta", new global::System.Data.DataColumn[] {
                        this.tabletransp.transp_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabletransporta.transp_IdColumn}, false);
            this.relationtransp_transporta.Nested = true;
            this.Relations.Add(this.relationtransp_transporta);
            this.relationtransp_retTransp = new global::System.Data.DataRelation("transp_retTransp", new global::System.Data.DataColumn[] {
                        this.tabletransp.transp_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableretTransp.transp_IdColumn}, false);
            this.relationtransp_retTransp.Nested = true;
            this.Relations.Add(this.relationtransp_retTransp);
            this.relationtransp_veicTransp = new global::System.Data.DataRelation("transp_veicTransp", new global::System.Data.DataColumn[] {
                        this.tabletransp.transp_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableveicTransp.transp_IdColumn}, false);
            this.relationtransp_veicTransp.Nested = true;
            this.Relations.Add(this.relationtransp_veicTransp);
            this.relationtransp_reboque = new global::System.Data.DataRelation("transp_reboque", new global::System.Data.DataColumn[] {
                        this.tabletransp.transp_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablereboque.transp_IdColumn}, false);
            this.relationtransp_reboque.Nested = true;
            this.Relations.Add(this.relationtransp_reboque);
            this.relationtransp_vol = new global::System.Data.DataRelation("transp_vol", new global::System.Data.DataColumn[] {
                        this.tabletransp.transp_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablevol.transp_IdColumn}, false);
            this.relationtransp_vol.Nested = true;
            // vol is transp's last nested child. One transp row may have several vol elements,
            // each containing its own lacres elements.
            this.Relations.Add(this.relationtransp_vol);
            this.relationvol_lacres = new global::System.Data.DataRelation("vol_lacres", new global::System.Data.DataColumn[] {
                        this.tablevol.vol_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablelacres.vol_IdColumn}, false);
            this.relationvol_lacres.Nested = true;
            this.Relations.Add(this.relationvol_lacres);
            this.relationinfNFe_cobr = new global::System.Data.DataRelation("infNFe_cobr", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablecobr.infNFe_IdColumn}, false);
            this.relationinfNFe_cobr.Nested = true;
            // cobr is infNFe's eleventh nested child. pag, infIntermed and infAdic follow it.
            this.Relations.Add(this.relationinfNFe_cobr);
            // fat is written before dup inside cobr.
            this.relationcobr_fat = new global::System.Data.DataRelation("cobr_fat", new global::System.Data.DataColumn[] {
                        this.tablecobr.cobr_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablefat.cobr_IdColumn}, false);
            this.relationcobr_fat.Nested = true;
            this.Relations.Add(this.relationcobr_fat);
            this.relationcobr_dup = new global::System.Data.DataRelation("cobr_dup", new global::System.Data.DataColumn[] {
                        this.tablecobr.cobr_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabledup.cobr_IdColumn}, false);
            this.relationcobr_dup.Nested = true;
            this.Relations.Add(this.relationcobr_dup);
            this.relationinfNFe_pag = new global::System.Data.DataRelation("infNFe_pag", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablepag.infNFe_IdColumn}, false);
            this.relationinfNFe_pag.Nested = true;
            this.Relations.Add(this.relationinfNFe_pag);
            // detPag is nested under pag, and card under detPag.
            this.relationpag_detPag = new global::System.Data.DataRelation("pag_detPag", new global::System.Data.DataColumn[] {
                        this.tablepag.pag_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabledetPag.pag_IdColumn}, false);
            this.relationpag_detPag.Nested = true;
            // Example layout: a pag row with two detPag rows, only one of which has a card row, is
            // written as a pag element with two detPag elements inside it, and only one of those
            // contains a card element.
            this.Relations.Add(this.relationpag_detPag);
            this.relationdetPag_card = new global::System.Data.DataRelation("detPag_card", new global::System.Data.DataColumn[] {
                        this.tabledetPag.detPag_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablecard.detPag_IdColumn}, false);
            this.relationdetPag_card.Nested = true;
            this.Relations.Add(this.relationdetPag_card);
            this.relationinfNFe_infIntermed = new global::System.Data.DataRelation("infNFe_infIntermed", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableinfIntermed.infNFe_IdColumn}, false);
            this.relationinfNFe_infIntermed.Nested = true;
            this.Relations.Add(this.relationinfNFe_infIntermed);
            this.relationinfNFe_infAdic = new global::System.Data.DataRelation("infNFe_infAdic", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableinfAdic.infNFe_IdColumn}, false);
            this.relationinfNFe_infAdic.Nested = true;
            this.Relations.Add(this.relationinfNFe_infAdic);
            // procRef is infAdic's only nested child; obsCont and obsFisco are tied to infAdic by
            // key only.
            this.relationinfAdic_procRef = new global::System.Data.DataRelation("infAdic_procRef", new global::System.Data.DataColumn[] {
                        this.tableinfAdic.infAdic_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableprocRef.infAdic_IdColumn}, false);
            this.relationinfAdic_procRef.Nested = true;
            this.Relations.Add(this.relationinfAdic_procRef);
            this.relationinfNFe_exporta = new global::System.Data.DataRelation("infNFe_exporta", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableexporta.infNFe_IdColumn}, false);
            this.relationinfNFe_exporta.Nested = true;
            this.Relations.Add(this.relationinfNFe_exporta);
            this.relationinfNFe_compra = new global::System.Data.DataRelation("infNFe_compra", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablecompra.infNFe_IdColumn}, false);
            this.relationinfNFe_compra.Nested = true;
            this.Relations.Add(this.relationinfNFe_compra);
            this.relationinfNFe_cana = new global::System.Data.DataRelation("infNFe_cana", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablecana.infNFe_IdColumn}, false);
            this.relationinfNFe_cana.Nested = true;
            // cana is infNFe's seventeenth nested child, and forDia and deduc are nested inside
            // it.
            this.Relations.Add(this.relationinfNFe_cana);
            // forDia is written before deduc inside cana.
            this.relationcana_forDia = new global::System.Data.DataRelation("cana_forDia", new global::System.Data.DataColumn[] {
                        this.tablecana.cana_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableforDia.cana_IdColumn}, false);
            this.relationcana_forDia.Nested = true;
            this.Relations.Add(this.relationcana_forDia);
            this.relationcana_deduc = new global::System.Data.DataRelation("cana_deduc", new global::System.Data.DataColumn[] {
                        this.tablecana.cana_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablededuc.cana_IdColumn}, false);
            this.relationcana_deduc.Nested = true;
            this.Relations.Add(this.relationcana_deduc);
            this.relationinfNFe_infRespTec = new global::System.Data.DataRelation("infNFe_infRespTec", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableinfRespTec.infNFe_IdColumn}, false);
            this.relationinfNFe_infRespTec.Nested = true;
            this.Relations.Add(this.relationinfNFe_infRespTec);
            this.relationinfNFe_infSolicNFF = new global::System.Data.DataRelation("infNFe_infSolicNFF", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableinfSolicNFF.infNFe_IdColumn}, false);
            this.relationinfNFe_infSolicNFF.Nested = true;
            this.Relations.Add(this.relationinfNFe_infSolicNFF);
            this.relationinfNFe_agropecuario = new global::System.Data.DataRelation("infNFe_agropecuario", new global::System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableagropecuario.infNFe_IdColumn}, false);
            this.relationinfNFe_agropecuario.Nested = true;
            // agropecuario is the twentieth and last nested child of infNFe, so it closes every
            // infNFe element.
            this.Relations.Add(this.relationinfNFe_agropecuario);
            // defensivo is written before guiaTransito inside agropecuario.
            this.relationagropecuario_defensivo = new global::System.Data.DataRelation("agropecuario_defensivo", new global::System.Data.DataColumn[] {
                        this.tableagropecuario.agropecuario_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tabledefensivo.agropecuario_IdColumn}, false);
            this.relationagropecuario_defensivo.Nested = true;
            this.Relations.Add(this.relationagropecuario_defensivo);
            this.relationagropecuario_guiaTransito = new global::System.Data.DataRelation("agropecuario_guiaTransito", new global::System.Data.DataColumn[] {
                        this.tableagropecuario.agropecuario_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableguiaTransito.agropecuario_IdColumn}, false);
            this.relationagropecuario_guiaTransito.Nested = true;
            this.Relations.Add(this.relationagropecuario_guiaTransito);
            this.relationNFe_infNFeSupl = new global::System.Data.DataRelation("NFe_infNFeSupl", new global::System.Data.DataColumn[] {
                        this.tableNFe.NFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableinfNFeSupl.NFe_IdColumn}, false);
            this.relationNFe_infNFeSupl.Nested = true;
            // infNFeSupl is NFe's second nested child, between infNFe and Signature.
            this.Relations.Add(this.relationNFe_infNFeSupl);
            // Signature is the last nested child of NFe, so its element follows infNFe and
            // infNFeSupl.
            this.relationNFe_Signature = new global::System.Data.DataRelation("NFe_Signature", new global::System.Data.DataColumn[] {
                        this.tableNFe.NFe_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSignature.NFe_IdColumn}, false);
            this.relationNFe_Signature.Nested = true;
            this.Relations.Add(this.relationNFe_Signature);
            // Under Signature, the order is SignedInfo, SignatureValue, KeyInfo.
            this.relationSignature_SignedInfo = new global::System.Data.DataRelation("Signature_SignedInfo", new global::System.Data.DataColumn[] {
                        this.tableSignature.Signature_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSignedInfo.Signature_IdColumn}, false);
            this.relationSignature_SignedInfo.Nested = true;
            this.Relations.Add(this.relationSignature_SignedInfo);
            // Under SignedInfo, the order is CanonicalizationMethod, SignatureMethod, Reference.
            this.relationSignedInfo_CanonicalizationMethod = new global::System.Data.DataRelation("SignedInfo_CanonicalizationMethod", new global::System.Data.DataColumn[] {
                        this.tableSignedInfo.SignedInfo_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCanonicalizationMethod.SignedInfo_IdColumn}, false);
            this.relationSignedInfo_CanonicalizationMethod.Nested = true;
            this.Relations.Add(this.relationSignedInfo_CanonicalizationMethod);
            this.relationSignedInfo_SignatureMethod = new global::System.Data.DataRelation("SignedInfo_SignatureMethod", new global::System.Data.DataColumn[] {
                        this.tableSignedInfo.SignedInfo_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSignatureMethod.SignedInfo_IdColumn}, false);
            this.relationSignedInfo_SignatureMethod.Nested = true;
            this.Relations.Add(this.relationSignedInfo_SignatureMethod);
            this.relationSignedInfo_Reference = new global::System.Data.DataRelation("SignedInfo_Reference", new global::System.Data.DataColumn[] {
                        this.tableSignedInfo.SignedInfo_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableReference.SignedInfo_IdColumn}, false);
            this.relationSignedInfo_Reference.Nested = true;
            this.Relations.Add(this.relationSignedInfo_Reference);
            // Under Reference, Transforms is written before DigestMethod, and Transform is nested
            // inside Transforms.
            this.relationReference_Transforms = new global::System.Data.DataRelation("Reference_Transforms", new global::System.Data.DataColumn[] {
                        this.tableReference.Reference_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTransforms.Reference_IdColumn}, false);
            this.relationReference_Transforms.Nested = true;
            this.Relations.Add(this.relationReference_Transforms);
            this.relationTransforms_Transform = new global::System.Data.DataRelation("Transforms_Transform", new global::System.Data.DataColumn[] {
                        this.tableTransforms.Transforms_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTransform.Transforms_IdColumn}, false);
            this.relationTransforms_Transform.Nested = true;
            // Transform is nested in Transforms, not directly in Reference. Each Transform element
            // therefore appears inside a Transforms element, which itself sits inside Reference.
            this.Relations.Add(this.relationTransforms_Transform);
            this.relationReference_DigestMethod = new global::System.Data.DataRelation("Reference_DigestMethod", new global::System.Data.DataColumn[] {
                        this.tableReference.Reference_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDigestMethod.Reference_IdColumn}, false);
            this.relationReference_DigestMethod.Nested = true;
            this.Relations.Add(this.relationReference_DigestMethod);
            this.relationSignature_SignatureValue = new global::System.Data.DataRelation("Signature_SignatureValue", new global::System.Data.DataColumn[] {
                        this.tableSignature.Signature_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSignatureValue.Signature_IdColumn}, false);
            this.relationSignature_SignatureValue.Nested = true;
            // SignatureValue is Signature's second nested child. Its relation is added after the
            // whole SignedInfo subtree, which only means its element follows SignedInfo inside
            // Signature.
            this.Relations.Add(this.relationSignature_SignatureValue);
            this.relationSignature_KeyInfo = new global::System.Data.DataRelation("Signature_KeyInfo", new global::System.Data.DataColumn[] {
                        this.tableSignature.Signature_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableKeyInfo.Signature_IdColumn}, false);
            this.relationSignature_KeyInfo.Nested = true;
            // KeyInfo is Signature's third and last nested child.
            this.Relations.Add(this.relationSignature_KeyInfo);
            // X509Data is nested inside KeyInfo. With this last relation added, every table except
            // enviNFe has at least one parent link.
            this.relationKeyInfo_X509Data = new global::System.Data.DataRelation("KeyInfo_X509Data", new global::System.Data.DataColumn[] {
                        this.tableKeyInfo.KeyInfo_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableX509Data.KeyInfo_IdColumn}, false);
            this.relationKeyInfo_X509Data.Nested = true;
            // This is the last relation added. Sixteen relations in this method have Nested off:
            // impostoDevol_IPI, gIBS_gIBSUF, gIBS_gIBSMun, IBSCBSTot_gCBS, the eight side links of
            // gDif, gDevTrib and gRed, and the four links of obsCont and obsFisco. All the others
            // are nested.
            this.Relations.Add(this.relationKeyInfo_X509Data);
        }
    }
}
