/*
 * Builds the whole relational schema of a typed DataSet that mirrors a nested XML document. It
 * first sets options for the whole set: XML naming, culture, constraint checking and schema
 * serialization. It then creates 154 typed tables, adds each one to Tables and keeps each in its
 * own field. Next it links the tables twice, using the same names and columns both times. The
 * first pass adds a ForeignKeyConstraint on every child table, with cascading delete and update.
 * The second adds a DataRelation without constraints, which supplies row navigation and XML
 * nesting. This order is required, because a constraint or relation can only refer to columns of
 * tables that are already in the set.
 */
namespace CALTARIX.NFe.Schemas.Std.PL_010e_v1_02 {
    using System.Xml.Serialization;

    public partial class NewDataSet : System.Data.DataSet {
        
        /// <summary>
        /// Neither attribute changes what the method does at run time. The first lets a debugger
        /// that shows only user code step over this method instead of stopping in it. The second is
        /// metadata that tools can read.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitClass() {
            // DataSetName is the name of the root element that WriteXml writes around all
            // top-level rows. Rows of tables without a nested parent are written directly beneath
            // it.
            this.DataSetName = "NewDataSet";
            // Prefix goes with the Namespace set next. It is the XML prefix used for that
            // namespace on the set's own element when the set is written out. It changes only how
            // names are spelled in written XML, not how rows, checks or cascades behave.
            this.Prefix = "";
            // WriteXml qualifies the written elements with this namespace. When reading against
            // this schema, ReadXml matches elements to tables by name and namespace. A document in
            // a different namespace does not fill these tables.
            this.Namespace = "http://www.portalfiscal.inf.br/nfe";
            // Locale drives string comparison, sorting and Select filters for every table that
            // does not set a locale of its own. It is set here rather than taken from the current
            // thread, so changing it changes how string values compare in lookups and unique
            // checks.
            this.Locale = new System.Globalization.CultureInfo("");
            // Constraints are checked from the first row added. A child row whose non-null parent
            // id has no matching parent row throws at once, so parent rows must be added before
            // their children. A child with a null parent id is not checked. Setting
            // EnforceConstraints to false defers the checks. Setting it back to true validates
            // every row and throws if any link is broken.
            this.EnforceConstraints = true;
            // When the DataSet is serialized as a whole, the schema travels with the data. The
            // receiving side can then rebuild all tables and relations from the stream.
            this.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // enviNFe is created first, so it becomes Tables[0]. No constraint in this method
            // checks an enviNFe row against another table. A tree of rows is therefore built by
            // adding an enviNFe row first, then an NFe row that copies its enviNFe_Id, and so on
            // down the tree.
            this.tableenviNFe = new enviNFeDataTable();
            // Each table is added right after it is created. Positions in base.Tables follow this
            // sequence, so inserting a table earlier shifts the index of every table after it.
            base.Tables.Add(this.tableenviNFe);
            // NFe becomes Tables[1]. Each NFe row has two id columns. enviNFe_Id is checked
            // against enviNFe. NFe_Id is the row's own key, and the tables one level down copy it.
            // The typed table class exposes both columns as soon as the table is constructed,
            // which is what the link section further down relies on.
            this.tableNFe = new NFeDataTable();
            // Tables.Add throws in two cases: when the table already belongs to another DataSet,
            // and when a table with the same name and namespace is already here. On a fresh set
            // every table is new, so each call succeeds. Running this setup a second time on the
            // same set would create a new table with a name already present and fail at the first
            // Add.
            base.Tables.Add(this.tableNFe);
            // infNFe becomes Tables[2]. It has 21 child tables, more than any other parent here,
            // and every one of them copies infNFe_Id. That single column is therefore the parent
            // key for 21 constraints and 21 relations below. Changing it on one row reaches all 21
            // tables at once.
            this.tableinfNFe = new infNFeDataTable();
            base.Tables.Add(this.tableinfNFe);
            // ide becomes Tables[3]. It is a child through infNFe_Id and a parent through ide_Id.
            // Its subtree is created right after it: NFref at Tables[4], NFref's three children at
            // Tables[5] to Tables[7], and gCompraGov and gPagAntecipado at Tables[8] and
            // Tables[9].
            this.tableide = new ideDataTable();
            base.Tables.Add(this.tableide);
            // NFref becomes Tables[4]. Counting from the root, it is on the fifth level: enviNFe,
            // NFe, infNFe, ide, NFref. Deleting one enviNFe row therefore reaches NFref rows
            // through four cascades, and reaches the ref tables below NFref through five.
            this.tableNFref = new NFrefDataTable();
            base.Tables.Add(this.tableNFref);
            // refNF, refNFP and refECF become Tables[5] to Tables[7]. No id column of theirs is
            // used as a parent key anywhere in this method, so they are leaves. Deleting one of
            // their rows cascades nowhere, and changing any of their values rewrites nothing
            // elsewhere.
            this.tablerefNF = new refNFDataTable();
            base.Tables.Add(this.tablerefNF);
            this.tablerefNFP = new refNFPDataTable();
            base.Tables.Add(this.tablerefNFP);
            this.tablerefECF = new refECFDataTable();
            base.Tables.Add(this.tablerefECF);
            // gCompraGov and gPagAntecipado become Tables[8] and Tables[9]. Only their ide_Id
            // column takes part in a link. Apart from that, their columns are checked only by
            // rules the typed table classes set for themselves.
            this.tablegCompraGov = new gCompraGovDataTable();
            base.Tables.Add(this.tablegCompraGov);
            this.tablegPagAntecipado = new gPagAntecipadoDataTable();
            base.Tables.Add(this.tablegPagAntecipado);
            // emit becomes Tables[10] and its address table enderEmit becomes Tables[11]. emit_Id
            // is emit's own key and is separate from infNFe_Id. One infNFe row may therefore own
            // several emit rows, each with its own emit_Id. Nothing here limits that count.
            this.tableemit = new emitDataTable();
            base.Tables.Add(this.tableemit);
            this.tableenderEmit = new enderEmitDataTable();
            base.Tables.Add(this.tableenderEmit);
            // avulsa becomes Tables[12]. Only its infNFe_Id takes part in the links below. The
            // same holds for retirada, entrega and autXML, which are created at Tables[15] to
            // Tables[17].
            this.tableavulsa = new avulsaDataTable();
            base.Tables.Add(this.tableavulsa);
            // dest and enderDest become Tables[13] and Tables[14]. dest_Id is a key of its own,
            // unrelated to emit_Id. Equal numbers in those two columns link nothing, because each
            // column is checked only against its own table.
            this.tabledest = new destDataTable();
            base.Tables.Add(this.tabledest);
            this.tableenderDest = new enderDestDataTable();
            base.Tables.Add(this.tableenderDest);
            this.tableretirada = new retiradaDataTable();
            base.Tables.Add(this.tableretirada);
            this.tableentrega = new entregaDataTable();
            base.Tables.Add(this.tableentrega);
            // autXML becomes Tables[17]. Several autXML rows may share one infNFe_Id. The link
            // checks only that the value exists in infNFe, not how many rows use it.
            this.tableautXML = new autXMLDataTable();
            base.Tables.Add(this.tableautXML);
            // det becomes Tables[18]. Five child tables copy its det_Id. The item subtree below
            // them, from prod and imposto down to the IBS and CBS groups, is created at Tables[19]
            // to Tables[104]. Some tables in that range can also hang from the totals or infAdic
            // side.
            this.tabledet = new detDataTable();
            base.Tables.Add(this.tabledet);
            // prod becomes Tables[19], ahead of its ten children. Those children and their own
            // children fill Tables[20] to Tables[34]. The constraints below need the parent key
            // prod_IdColumn and each child's prod_IdColumn to already belong to tables in this
            // set.
            this.tableprod = new prodDataTable();
            base.Tables.Add(this.tableprod);
            this.tablegCred = new gCredDataTable();
            base.Tables.Add(this.tablegCred);
            // DI becomes Tables[21] and adi becomes Tables[22]. An adi row links only to DI,
            // through DI_Id. It reaches prod and det only through its DI row, so a prod_Id change
            // never touches adi rows directly.
            this.tableDI = new DIDataTable();
            base.Tables.Add(this.tableDI);
            this.tableadi = new adiDataTable();
            base.Tables.Add(this.tableadi);
            // detExport becomes Tables[23] and exportInd becomes Tables[24]. This is the same
            // two-level shape as DI and adi, with its own detExport_Id key.
            this.tabledetExport = new detExportDataTable();
            base.Tables.Add(this.tabledetExport);
            this.tableexportInd = new exportIndDataTable();
            base.Tables.Add(this.tableexportInd);
            // rastro, infProdNFF, infProdEmb, veicProd, med and arma take Tables[25] to
            // Tables[30]. Each links to prod by prod_Id alone and has no children of its own.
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
            // comb becomes Tables[31]. CIDE, encerrante and origComb follow at Tables[32] to
            // Tables[34], so comb is the last prod child to be created.
            this.tablecomb = new combDataTable();
            base.Tables.Add(this.tablecomb);
            this.tableCIDE = new CIDEDataTable();
            base.Tables.Add(this.tableCIDE);
            this.tableencerrante = new encerranteDataTable();
            base.Tables.Add(this.tableencerrante);
            this.tableorigComb = new origCombDataTable();
            base.Tables.Add(this.tableorigComb);
            // imposto becomes Tables[35]. Its sibling impostoDevol is the other det child that IPI
            // can hang from, and it is created much later, at Tables[100]. The gap does not
            // matter, because no link is built until every table is in the set.
            this.tableimposto = new impostoDataTable();
            base.Tables.Add(this.tableimposto);
            // ICMS becomes Tables[36]. Its 21 variant tables follow at Tables[37] to Tables[57],
            // in the same order as their constraints and relations further down. Inserting another
            // variant here would shift every later index by one.
            this.tableICMS = new ICMSDataTable();
            base.Tables.Add(this.tableICMS);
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
            this.tableICMSPart = new ICMSPartDataTable();
            base.Tables.Add(this.tableICMSPart);
            this.tableICMSST = new ICMSSTDataTable();
            base.Tables.Add(this.tableICMSST);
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
            // IPI becomes Tables[58]. It is the first table here with two parent-id columns,
            // imposto_Id and impostoDevol_Id. impostoDevol does not exist yet at this point. That
            // is harmless, because no link is built until all 154 tables are in the set.
            this.tableIPI = new IPIDataTable();
            base.Tables.Add(this.tableIPI);
            // IPITrib and IPINT become Tables[59] and Tables[60]. They link only to IPI_Id.
            // Whether they end up under imposto or impostoDevol is decided by their IPI row, not
            // by them.
            this.tableIPITrib = new IPITribDataTable();
            base.Tables.Add(this.tableIPITrib);
            this.tableIPINT = new IPINTDataTable();
            base.Tables.Add(this.tableIPINT);
            // II and ISSQN become Tables[61] and Tables[62]. Both are single-parent leaves under
            // imposto.
            this.tableII = new IIDataTable();
            base.Tables.Add(this.tableII);
            this.tableISSQN = new ISSQNDataTable();
            base.Tables.Add(this.tableISSQN);
            // PIS becomes Tables[63], and its four detail tables follow at Tables[64] to
            // Tables[67].
            this.tablePIS = new PISDataTable();
            base.Tables.Add(this.tablePIS);
            this.tablePISAliq = new PISAliqDataTable();
            base.Tables.Add(this.tablePISAliq);
            this.tablePISQtde = new PISQtdeDataTable();
            base.Tables.Add(this.tablePISQtde);
            this.tablePISNT = new PISNTDataTable();
            base.Tables.Add(this.tablePISNT);
            this.tablePISOutr = new PISOutrDataTable();
            base.Tables.Add(this.tablePISOutr);
            // PISST becomes Tables[68]. Being created right after the PIS detail tables does not
            // make it a PIS child. Its only link is imposto_Id, so its place in Tables says
            // nothing about its parent.
            this.tablePISST = new PISSTDataTable();
            base.Tables.Add(this.tablePISST);
            // COFINS and its four detail tables take Tables[69] to Tables[73], and COFINSST takes
            // Tables[74]. This matches the PIS and PISST layout one for one.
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
            // ICMSUFDest and IS become Tables[75] and Tables[76]. Both are leaves under imposto.
            this.tableICMSUFDest = new ICMSUFDestDataTable();
            base.Tables.Add(this.tableICMSUFDest);
            this.tableIS = new ISDataTable();
            base.Tables.Add(this.tableIS);
            // IBSCBS becomes Tables[77]. All 22 tables from gIBSCBS at Tables[78] to
            // gCredPresIBSZFM at Tables[99] sit somewhere below it. Several of them can also hang
            // from the totals side through a second parent-id column.
            this.tableIBSCBS = new IBSCBSDataTable();
            base.Tables.Add(this.tableIBSCBS);
            // gIBSCBS becomes Tables[78]. Its gIBSCBS_Id is the parent key for five child tables.
            // Three of those five also take a second parent from the totals side.
            this.tablegIBSCBS = new gIBSCBSDataTable();
            base.Tables.Add(this.tablegIBSCBS);
            // gIBSUF becomes Tables[79]. It has gIBSCBS_Id and gIBS_Id as parent ids and gIBSUF_Id
            // as its own key. gIBS itself is not created until Tables[111].
            this.tablegIBSUF = new gIBSUFDataTable();
            base.Tables.Add(this.tablegIBSUF);
            // gDif, gDevTrib and gRed become Tables[80] to Tables[82]. Each has three parent-id
            // columns: gIBSUF_Id, gIBSMun_Id and gCBS_Id. Two of those parents are created after
            // them, at Tables[83] and Tables[84].
            this.tablegDif = new gDifDataTable();
            base.Tables.Add(this.tablegDif);
            this.tablegDevTrib = new gDevTribDataTable();
            base.Tables.Add(this.tablegDevTrib);
            this.tablegRed = new gRedDataTable();
            base.Tables.Add(this.tablegRed);
            // gIBSMun becomes Tables[83]. Like gIBSUF, it has gIBSCBS_Id and gIBS_Id as parent
            // ids. Its own gIBSMun_Id is the key that gDif, gDevTrib and gRed copy.
            this.tablegIBSMun = new gIBSMunDataTable();
            base.Tables.Add(this.tablegIBSMun);
            // gCBS becomes Tables[84]. Its parent ids are gIBSCBS_Id and IBSCBSTot_Id. On the
            // totals side it therefore links straight to IBSCBSTot and skips the gIBS level that
            // gIBSUF and gIBSMun use.
            this.tablegCBS = new gCBSDataTable();
            base.Tables.Add(this.tablegCBS);
            // gALCZFMCBS becomes Tables[85]. gTribRegular and gTribCompraGov follow at Tables[86]
            // and Tables[87]; all three are leaves.
            this.tablegALCZFMCBS = new gALCZFMCBSDataTable();
            base.Tables.Add(this.tablegALCZFMCBS);
            this.tablegTribRegular = new gTribRegularDataTable();
            base.Tables.Add(this.tablegTribRegular);
            this.tablegTribCompraGov = new gTribCompraGovDataTable();
            base.Tables.Add(this.tablegTribCompraGov);
            // gIBSCBSMono becomes Tables[88], and its four children take Tables[89] to Tables[92].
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
            // gTransfCred and gAjusteCompet become Tables[93] and Tables[94]. Both are leaves
            // under IBSCBS.
            this.tablegTransfCred = new gTransfCredDataTable();
            base.Tables.Add(this.tablegTransfCred);
            this.tablegAjusteCompet = new gAjusteCompetDataTable();
            base.Tables.Add(this.tablegAjusteCompet);
            // gEstornoCred becomes Tables[95]. It has IBSCBS_Id and IBSCBSTot_Id, one parent id
            // for each side. IBSCBSTot is created later, at Tables[110].
            this.tablegEstornoCred = new gEstornoCredDataTable();
            base.Tables.Add(this.tablegEstornoCred);
            // gCredPresOper becomes Tables[96], with gIBSCredPres and gCBSCredPres at Tables[97]
            // and Tables[98]. gCredPresIBSZFM follows at Tables[99] and closes the IBSCBS subtree.
            this.tablegCredPresOper = new gCredPresOperDataTable();
            base.Tables.Add(this.tablegCredPresOper);
            this.tablegIBSCredPres = new gIBSCredPresDataTable();
            base.Tables.Add(this.tablegIBSCredPres);
            this.tablegCBSCredPres = new gCBSCredPresDataTable();
            base.Tables.Add(this.tablegCBSCredPres);
            this.tablegCredPresIBSZFM = new gCredPresIBSZFMDataTable();
            base.Tables.Add(this.tablegCredPresIBSZFM);
            // impostoDevol becomes Tables[100]. Its impostoDevol_Id is the key that IPI's second
            // parent-id column points at.
            this.tableimpostoDevol = new impostoDevolDataTable();
            base.Tables.Add(this.tableimpostoDevol);
            // obsItem becomes Tables[101]. Its obsItem_Id is one of two possible parent keys for
            // obsCont and obsFisco, which are created right after it.
            this.tableobsItem = new obsItemDataTable();
            base.Tables.Add(this.tableobsItem);
            // obsCont and obsFisco become Tables[102] and Tables[103]. Each has both obsItem_Id
            // and infAdic_Id. infAdic is not created until Tables[127].
            this.tableobsCont = new obsContDataTable();
            base.Tables.Add(this.tableobsCont);
            this.tableobsFisco = new obsFiscoDataTable();
            base.Tables.Add(this.tableobsFisco);
            // DFeReferenciado becomes Tables[104]. It is the last det child in creation order.
            this.tableDFeReferenciado = new DFeReferenciadoDataTable();
            base.Tables.Add(this.tableDFeReferenciado);
            // total becomes Tables[105]. Its five children follow at Tables[106] to Tables[110].
            this.tabletotal = new totalDataTable();
            base.Tables.Add(this.tabletotal);
            this.tableICMSTot = new ICMSTotDataTable();
            base.Tables.Add(this.tableICMSTot);
            this.tableISSQNtot = new ISSQNtotDataTable();
            base.Tables.Add(this.tableISSQNtot);
            this.tableretTrib = new retTribDataTable();
            base.Tables.Add(this.tableretTrib);
            this.tableISTot = new ISTotDataTable();
            base.Tables.Add(this.tableISTot);
            // IBSCBSTot becomes Tables[110]. Its IBSCBSTot_Id is the parent key for four tables:
            // gIBS and gMono, created right after it, and gCBS and gEstornoCred, created earlier
            // on the item side.
            this.tableIBSCBSTot = new IBSCBSTotDataTable();
            base.Tables.Add(this.tableIBSCBSTot);
            // gIBS becomes Tables[111]. Its gIBS_Id is the totals-side key that gIBSUF and gIBSMun
            // point at, even though both were created much earlier. gMono follows at Tables[112].
            this.tablegIBS = new gIBSDataTable();
            base.Tables.Add(this.tablegIBS);
            this.tablegMono = new gMonoDataTable();
            base.Tables.Add(this.tablegMono);
            // transp becomes Tables[113]. Its subtree fills Tables[114] to Tables[119], including
            // lacres, which belongs to vol.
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
            this.tablevol = new volDataTable();
            base.Tables.Add(this.tablevol);
            this.tablelacres = new lacresDataTable();
            base.Tables.Add(this.tablelacres);
            // cobr becomes Tables[120], with fat and dup at Tables[121] and Tables[122].
            this.tablecobr = new cobrDataTable();
            base.Tables.Add(this.tablecobr);
            this.tablefat = new fatDataTable();
            base.Tables.Add(this.tablefat);
            this.tabledup = new dupDataTable();
            base.Tables.Add(this.tabledup);
            // pag becomes Tables[123], detPag Tables[124] and card Tables[125], forming a
            // three-level chain under infNFe.
            this.tablepag = new pagDataTable();
            base.Tables.Add(this.tablepag);
            this.tabledetPag = new detPagDataTable();
            base.Tables.Add(this.tabledetPag);
            this.tablecard = new cardDataTable();
            base.Tables.Add(this.tablecard);
            // infIntermed becomes Tables[126]. It is a leaf under infNFe.
            this.tableinfIntermed = new infIntermedDataTable();
            base.Tables.Add(this.tableinfIntermed);
            // infAdic becomes Tables[127]. Besides being the parent of procRef at Tables[128], it
            // is the second possible parent of obsCont and obsFisco.
            this.tableinfAdic = new infAdicDataTable();
            base.Tables.Add(this.tableinfAdic);
            this.tableprocRef = new procRefDataTable();
            base.Tables.Add(this.tableprocRef);
            // exporta and compra become Tables[129] and Tables[130]. Both are leaves under infNFe.
            this.tableexporta = new exportaDataTable();
            base.Tables.Add(this.tableexporta);
            this.tablecompra = new compraDataTable();
            base.Tables.Add(this.tablecompra);
            // cana becomes Tables[131], with forDia and deduc at Tables[132] and Tables[133].
            this.tablecana = new canaDataTable();
            base.Tables.Add(this.tablecana);
            this.tableforDia = new forDiaDataTable();
            base.Tables.Add(this.tableforDia);
            this.tablededuc = new deducDataTable();
            base.Tables.Add(this.tablededuc);
            // infRespTec and infSolicNFF become Tables[134] and Tables[135]. Both are leaves under
            // infNFe.
            this.tableinfRespTec = new infRespTecDataTable();
            base.Tables.Add(this.tableinfRespTec);
            this.tableinfSolicNFF = new infSolicNFFDataTable();
            base.Tables.Add(this.tableinfSolicNFF);
            // agropecuario becomes Tables[136], with defensivo and guiaTransito at Tables[137] and
            // Tables[138].
            this.tableagropecuario = new agropecuarioDataTable();
            base.Tables.Add(this.tableagropecuario);
            this.tabledefensivo = new defensivoDataTable();
            base.Tables.Add(this.tabledefensivo);
            this.tableguiaTransito = new guiaTransitoDataTable();
            base.Tables.Add(this.tableguiaTransito);
            // infPAA becomes Tables[139], PAASignature Tables[140] and RSAKeyValue Tables[141].
            // This is the last subtree under infNFe.
            this.tableinfPAA = new infPAADataTable();
            base.Tables.Add(this.tableinfPAA);
            this.tablePAASignature = new PAASignatureDataTable();
            base.Tables.Add(this.tablePAASignature);
            this.tableRSAKeyValue = new RSAKeyValueDataTable();
            base.Tables.Add(this.tableRSAKeyValue);
            // infNFeSupl becomes Tables[142]. It is created after the whole infNFe subtree, even
            // though it hangs from NFe, one level above infNFe.
            this.tableinfNFeSupl = new infNFeSuplDataTable();
            base.Tables.Add(this.tableinfNFeSupl);
            // Signature becomes Tables[143]. Its subtree of ten tables fills Tables[144] to
            // Tables[153], the end of the collection.
            this.tableSignature = new SignatureDataTable();
            base.Tables.Add(this.tableSignature);
            this.tableSignedInfo = new SignedInfoDataTable();
            base.Tables.Add(this.tableSignedInfo);
            this.tableCanonicalizationMethod = new CanonicalizationMethodDataTable();
            base.Tables.Add(this.tableCanonicalizationMethod);
            this.tableSignatureMethod = new SignatureMethodDataTable();
            base.Tables.Add(this.tableSignatureMethod);
            // Reference becomes Tables[147]. Transforms and DigestMethod copy its Reference_Id,
            // and Transforms adds one more level with Transform.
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
            // KeyInfo becomes Tables[152]. X509Data, its only child, is the last table created.
            this.tableKeyInfo = new KeyInfoDataTable();
            base.Tables.Add(this.tableKeyInfo);
            // X509Data becomes Tables[153], so the set ends up with 154 tables. Every table and
            // column named in the link section below is one of these.
            this.tableX509Data = new X509DataDataTable();
            base.Tables.Add(this.tableX509Data);
            // One variable is reused for every constraint. Each assignment creates a new object,
            // and the previous constraint stays in the collection it was added to.
            System.Data.ForeignKeyConstraint fkc;
            // Each foreign key runs from a parent's own id column to the same-named column in the
            // child. When a ForeignKeyConstraint is added, ADO.NET also adds a UniqueConstraint on
            // the parent column if none exists there. enviNFe_Id values in enviNFe must therefore
            // be unique; a duplicate throws while constraints are enforced.
            fkc = new System.Data.ForeignKeyConstraint("enviNFe_NFe", new System.Data.DataColumn[] {
                        this.tableenviNFe.enviNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableNFe.enviNFe_IdColumn});
            // The constraint is stored on the child table, NFe, because that is the table it
            // checks. The tables are still empty at this point, so adding it cannot fail on
            // existing data.
            this.tableNFe.Constraints.Add(fkc);
            // The rules are set after Add, but they act on the same object, so they still apply.
            // AcceptRejectRule.None means AcceptChanges or RejectChanges on a parent row leaves
            // the row states and pending edits of its child rows alone.
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            // Cascade delete: removing an enviNFe row deletes its NFe rows. Each of those deletes
            // fires the constraints below NFe in turn, so the whole document tree is removed.
            fkc.DeleteRule = System.Data.Rule.Cascade;
            // Cascade update: changing enviNFe_Id on a parent row rewrites enviNFe_Id in its NFe
            // rows. The NFe rows keep their own NFe_Id, so nothing further down is touched.
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // Every constraint needs parent and child columns with matching data types, or the
            // constructor throws. Both sides come from the typed table classes. Changing an id
            // column's type therefore means changing it on every table that copies that id.
            fkc = new System.Data.ForeignKeyConstraint("NFe_infNFe", new System.Data.DataColumn[] {
                        this.tableNFe.NFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableinfNFe.NFe_IdColumn});
            // NFe is the parent of infNFe, infNFeSupl and Signature. This means the signature
            // tables sit beside infNFe, not under it.
            this.tableinfNFe.Constraints.Add(fkc);
            // Example with AcceptRejectRule None: an NFe row and its infNFe row are both modified,
            // and AcceptChanges is called on the NFe row alone. The infNFe row stays Modified.
            // Only accepting changes on the infNFe table, or on the whole set, commits it too.
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            // Example: deleting an NFe row that owns one infNFe row, one infNFeSupl row and one
            // Signature row removes all three, each through its own constraint. Each of those
            // deletes then keeps cascading into its own subtree.
            fkc.DeleteRule = System.Data.Rule.Cascade;
            // Example: if NFe_Id 3 becomes 8, the infNFe, infNFeSupl and Signature rows holding 3
            // are rewritten to 8. Their own ids do not change, so the rewrite stops at this level.
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // This is the first of 21 constraints keyed on infNFe.infNFe_Id. Its Add creates the
            // unique constraint on that column. The 20 later constraints on the same column find
            // it in place and reuse it. From here on, two infNFe rows with the same infNFe_Id
            // throw a ConstraintException.
            fkc = new System.Data.ForeignKeyConstraint("infNFe_ide", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableide.infNFe_IdColumn});
            // Nothing in these constraints limits how many child rows point at one parent: two ide
            // rows with the same infNFe_Id both pass. Any one-per-parent rule has to be checked
            // outside this schema.
            this.tableide.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // Example: an ide row owns two NFref rows, each with one refNF row. Deleting the ide
            // row removes itself, both NFref rows and both refNF rows, five rows in all. Any
            // gCompraGov and gPagAntecipado rows of that ide go as well.
            fkc = new System.Data.ForeignKeyConstraint("ide_NFref", new System.Data.DataColumn[] {
                        this.tableide.ide_IdColumn}, new System.Data.DataColumn[] {
                        this.tableNFref.ide_IdColumn});
            // NFref rows belong to ide. Each NFref row in turn owns its refNF, refNFP and refECF
            // rows, and deleting the NFref row removes all three kinds.
            this.tableNFref.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // NFref has two separate id columns. ide_Id is checked against ide. NFref_Id is
            // NFref's own key and becomes unique through this Add, so no two NFref rows may share
            // it, even under different ide rows.
            fkc = new System.Data.ForeignKeyConstraint("NFref_refNF", new System.Data.DataColumn[] {
                        this.tableNFref.NFref_IdColumn}, new System.Data.DataColumn[] {
                        this.tablerefNF.NFref_IdColumn});
            // refNF, refNFP and refECF each point at NFref through their own NFref_Id column. The
            // tables do not stop one NFref row from having rows in more than one of them.
            this.tablerefNF.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // This uses the same parent column as NFref_refNF. NFref.NFref_Id already has its
            // unique constraint, so this Add only attaches the foreign key to refNFP.
            fkc = new System.Data.ForeignKeyConstraint("NFref_refNFP", new System.Data.DataColumn[] {
                        this.tableNFref.NFref_IdColumn}, new System.Data.DataColumn[] {
                        this.tablerefNFP.NFref_IdColumn});
            this.tablerefNFP.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // This is the third constraint on NFref.NFref_Id. After it, changing an NFref_Id
            // rewrites the matching refNF, refNFP and refECF rows alike.
            fkc = new System.Data.ForeignKeyConstraint("NFref_refECF", new System.Data.DataColumn[] {
                        this.tableNFref.NFref_IdColumn}, new System.Data.DataColumn[] {
                        this.tablerefECF.NFref_IdColumn});
            this.tablerefECF.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // Example of the check: adding a gCompraGov row with ide_Id 6 throws an
            // InvalidConstraintException if no ide row has ide_Id 6. The same row with ide_Id null
            // is accepted and belongs to no ide row.
            fkc = new System.Data.ForeignKeyConstraint("ide_gCompraGov", new System.Data.DataColumn[] {
                        this.tableide.ide_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegCompraGov.ide_IdColumn});
            // gCompraGov hangs from ide, not directly from infNFe. Deleting an ide row removes it
            // together with the NFref rows.
            this.tablegCompraGov.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("ide_gPagAntecipado", new System.Data.DataColumn[] {
                        this.tableide.ide_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegPagAntecipado.ide_IdColumn});
            // gPagAntecipado is also an ide child, so it follows the same cascade as gCompraGov.
            this.tablegPagAntecipado.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            // Example: if an ide_Id changes from 2 to 5, gPagAntecipado rows holding 2 are
            // rewritten to 5, together with the NFref and gCompraGov rows that also held 2.
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // Example of the check: while EnforceConstraints is true and no infNFe row has
            // infNFe_Id 5, adding an emit row with infNFe_Id 5 throws an
            // InvalidConstraintException. The same row with infNFe_Id left null is accepted.
            fkc = new System.Data.ForeignKeyConstraint("infNFe_emit", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableemit.infNFe_IdColumn});
            // emit owns enderEmit one level down. Removing an emit row cascades into its address
            // rows.
            this.tableemit.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // This Add gives emit.emit_Id its unique constraint. emit_Id values must therefore
            // differ across the whole emit table, not just among the emit rows of one infNFe row.
            fkc = new System.Data.ForeignKeyConstraint("emit_enderEmit", new System.Data.DataColumn[] {
                        this.tableemit.emit_IdColumn}, new System.Data.DataColumn[] {
                        this.tableenderEmit.emit_IdColumn});
            this.tableenderEmit.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("infNFe_avulsa", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableavulsa.infNFe_IdColumn});
            // avulsa is a direct infNFe child with no children of its own in this schema.
            // retirada, entrega and autXML below are the same.
            this.tableavulsa.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("infNFe_dest", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tabledest.infNFe_IdColumn});
            // dest owns enderDest, just as emit owns enderEmit. Deleting the dest row removes the
            // address.
            this.tabledest.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // dest.dest_Id becomes unique here. An enderDest row whose dest_Id has no dest row
            // fails the check, even if some emit row uses the same number as its emit_Id.
            fkc = new System.Data.ForeignKeyConstraint("dest_enderDest", new System.Data.DataColumn[] {
                        this.tabledest.dest_IdColumn}, new System.Data.DataColumn[] {
                        this.tableenderDest.dest_IdColumn});
            this.tableenderDest.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // retirada and entrega get the same rules as every other infNFe child. Their infNFe_Id
            // columns are checked independently of each other, so a document may have either one,
            // both or neither.
            fkc = new System.Data.ForeignKeyConstraint("infNFe_retirada", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableretirada.infNFe_IdColumn});
            this.tableretirada.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("infNFe_entrega", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableentrega.infNFe_IdColumn});
            this.tableentrega.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // autXML is the seventh infNFe child so far. Many autXML rows may name one infNFe row,
            // and no count limit is set here.
            fkc = new System.Data.ForeignKeyConstraint("infNFe_autXML", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableautXML.infNFe_IdColumn});
            this.tableautXML.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // det is on the fourth level: enviNFe, NFe, infNFe, det. Item rows therefore sit three
            // cascades below an enviNFe row, and one cascade below their infNFe row.
            fkc = new System.Data.ForeignKeyConstraint("infNFe_det", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tabledet.infNFe_IdColumn});
            // det holds one row per item. Five tables hang from it: prod, imposto, impostoDevol,
            // obsItem and DFeReferenciado.
            this.tabledet.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            // Deleting one infNFe row removes its det rows and, through them, everything below.
            // Example: with three det rows, each with one prod row and one imposto row, 1 + 3 + 3
            // + 3 = 10 rows leave these four tables, before counting ICMS, PIS and the other tax
            // rows.
            fkc.DeleteRule = System.Data.Rule.Cascade;
            // Example of the update cascade: if an infNFe row's infNFe_Id changes from 7 to 12,
            // every ide, emit, det, total and other direct child holding 7 now holds 12. prod
            // keeps pointing at det_Id, which did not change, so nothing deeper is rewritten.
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // det.det_Id becomes unique through this Add. The four later constraints keyed on it
            // reuse that unique constraint: det_imposto, det_impostoDevol, det_obsItem and
            // det_DFeReferenciado. Adding a second det row with an existing det_Id now throws a
            // ConstraintException.
            fkc = new System.Data.ForeignKeyConstraint("det_prod", new System.Data.DataColumn[] {
                        this.tabledet.det_IdColumn}, new System.Data.DataColumn[] {
                        this.tableprod.det_IdColumn});
            // prod is the parent of ten tables: gCred, DI, detExport, rastro, infProdNFF,
            // infProdEmb, veicProd, med, arma and comb. Deleting a prod row reaches all of them.
            this.tableprod.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            // Cascaded deletes follow the same row-state rules as a direct Delete. A child row
            // still in the Added state leaves its table at once. An Unchanged or Modified child
            // row stays in the table as Deleted until changes are accepted.
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // prod.prod_Id becomes unique through this first of ten constraints keyed on it, and
            // the other nine reuse it. gCred rows link to prod alone.
            fkc = new System.Data.ForeignKeyConstraint("prod_gCred", new System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegCred.prod_IdColumn});
            this.tablegCred.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("prod_DI", new System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new System.Data.DataColumn[] {
                        this.tableDI.prod_IdColumn});
            // DI owns adi one level down, so deleting a prod row reaches adi through DI.
            this.tableDI.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // Example: a prod row has two DI rows, and each DI row owns three adi rows. Deleting
            // the prod row removes 1 + 2 + 6 = 9 rows from prod, DI and adi, plus any rows in
            // prod's other child tables.
            fkc = new System.Data.ForeignKeyConstraint("DI_adi", new System.Data.DataColumn[] {
                        this.tableDI.DI_IdColumn}, new System.Data.DataColumn[] {
                        this.tableadi.DI_IdColumn});
            this.tableadi.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("prod_detExport", new System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new System.Data.DataColumn[] {
                        this.tabledetExport.prod_IdColumn});
            // detExport owns exportInd, giving the same two-step cascade as DI and adi.
            this.tabledetExport.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // exportInd links only through detExport_Id. A detExport_Id change rewrites exportInd
            // rows. A prod_Id change stops at detExport, whose own detExport_Id stays the same.
            fkc = new System.Data.ForeignKeyConstraint("detExport_exportInd", new System.Data.DataColumn[] {
                        this.tabledetExport.detExport_IdColumn}, new System.Data.DataColumn[] {
                        this.tableexportInd.detExport_IdColumn});
            this.tableexportInd.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // rastro is the first of six single-level prod children. Each of them is checked only
            // against prod_Id.
            fkc = new System.Data.ForeignKeyConstraint("prod_rastro", new System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new System.Data.DataColumn[] {
                        this.tablerastro.prod_IdColumn});
            this.tablerastro.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("prod_infProdNFF", new System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new System.Data.DataColumn[] {
                        this.tableinfProdNFF.prod_IdColumn});
            this.tableinfProdNFF.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("prod_infProdEmb", new System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new System.Data.DataColumn[] {
                        this.tableinfProdEmb.prod_IdColumn});
            this.tableinfProdEmb.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("prod_veicProd", new System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new System.Data.DataColumn[] {
                        this.tableveicProd.prod_IdColumn});
            this.tableveicProd.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // med, arma and comb follow the same pattern. Only comb goes on to have children of
            // its own.
            fkc = new System.Data.ForeignKeyConstraint("prod_med", new System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new System.Data.DataColumn[] {
                        this.tablemed.prod_IdColumn});
            this.tablemed.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("prod_arma", new System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new System.Data.DataColumn[] {
                        this.tablearma.prod_IdColumn});
            this.tablearma.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("prod_comb", new System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new System.Data.DataColumn[] {
                        this.tablecomb.prod_IdColumn});
            // comb, like DI and detExport, has children of its own: CIDE, encerrante and origComb.
            // These are removed when the comb row or its prod row goes.
            this.tablecomb.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // comb.comb_Id becomes unique through this Add. The constraints for encerrante and
            // origComb reuse it.
            fkc = new System.Data.ForeignKeyConstraint("comb_CIDE", new System.Data.DataColumn[] {
                        this.tablecomb.comb_IdColumn}, new System.Data.DataColumn[] {
                        this.tableCIDE.comb_IdColumn});
            this.tableCIDE.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("comb_encerrante", new System.Data.DataColumn[] {
                        this.tablecomb.comb_IdColumn}, new System.Data.DataColumn[] {
                        this.tableencerrante.comb_IdColumn});
            this.tableencerrante.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // Example: a det row's prod row owns one comb row, which has one CIDE row, two
            // encerrante rows and one origComb row. Deleting the det row removes those four rows,
            // the comb row and the prod row, plus everything else below det.
            fkc = new System.Data.ForeignKeyConstraint("comb_origComb", new System.Data.DataColumn[] {
                        this.tablecomb.comb_IdColumn}, new System.Data.DataColumn[] {
                        this.tableorigComb.comb_IdColumn});
            this.tableorigComb.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // imposto is the second det child. Its imposto_Id becomes unique through the first
            // constraint that uses it as parent, imposto_ICMS, and then serves as the parent key
            // for all 11 imposto constraints.
            fkc = new System.Data.ForeignKeyConstraint("det_imposto", new System.Data.DataColumn[] {
                        this.tabledet.det_IdColumn}, new System.Data.DataColumn[] {
                        this.tableimposto.det_IdColumn});
            // imposto is the tax parent of one item. Its direct children are ICMS, IPI, II, ISSQN,
            // PIS, PISST, COFINS, COFINSST, ICMSUFDest, IS and IBSCBS, eleven tables in all.
            this.tableimposto.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("imposto_ICMS", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS.imposto_IdColumn});
            // ICMS is a wrapper with 21 variant tables below it, from ICMS00 through ICMSSN900.
            // These constraints let one ICMS row have rows in any number of the variant tables;
            // nothing in this schema enforces a single choice.
            this.tableICMS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMS00", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS00.ICMS_IdColumn});
            // Every variant table links to ICMS by ICMS_Id. A further variant needs its own table,
            // constraint and relation, following the same three steps as these.
            this.tableICMS00.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            // Example: if an ICMS row's ICMS_Id changes from 4 to 9, every variant row that held 4
            // is rewritten to 9. This happens across all 21 variant tables, each through its own
            // constraint's update rule.
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMS02", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS02.ICMS_IdColumn});
            this.tableICMS02.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMS10", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS10.ICMS_IdColumn});
            this.tableICMS10.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMS15", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS15.ICMS_IdColumn});
            this.tableICMS15.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMS20", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS20.ICMS_IdColumn});
            this.tableICMS20.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMS30", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS30.ICMS_IdColumn});
            this.tableICMS30.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMS40", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS40.ICMS_IdColumn});
            this.tableICMS40.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMS51", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS51.ICMS_IdColumn});
            this.tableICMS51.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMS53", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS53.ICMS_IdColumn});
            this.tableICMS53.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMS60", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS60.ICMS_IdColumn});
            this.tableICMS60.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMS61", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS61.ICMS_IdColumn});
            this.tableICMS61.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMS70", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS70.ICMS_IdColumn});
            this.tableICMS70.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // ICMS90 is the last of the numbered variants. ICMSPart, ICMSST and the six ICMSSN
            // tables follow with the same three rules.
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMS90", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS90.ICMS_IdColumn});
            this.tableICMS90.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMSPart", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMSPart.ICMS_IdColumn});
            this.tableICMSPart.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMSST", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMSST.ICMS_IdColumn});
            this.tableICMSST.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMSSN101", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMSSN101.ICMS_IdColumn});
            this.tableICMSSN101.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMSSN102", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMSSN102.ICMS_IdColumn});
            this.tableICMSSN102.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMSSN201", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMSSN201.ICMS_IdColumn});
            this.tableICMSSN201.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMSSN202", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMSSN202.ICMS_IdColumn});
            this.tableICMSSN202.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMSSN500", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMSSN500.ICMS_IdColumn});
            this.tableICMSSN500.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // This is the last of the 21 variant constraints. Deleting one ICMS row fires all of
            // them, so every variant row with that ICMS_Id is removed, whichever variant tables
            // those rows are in.
            fkc = new System.Data.ForeignKeyConstraint("ICMS_ICMSSN900", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMSSN900.ICMS_IdColumn});
            this.tableICMSSN900.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // This is the first foreign key on IPI, checked against imposto.imposto_Id. It is
            // added under its own name, imposto_IPI, so the second IPI key can sit beside it in
            // the same collection without a name clash.
            fkc = new System.Data.ForeignKeyConstraint("imposto_IPI", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tableIPI.imposto_IdColumn});
            this.tableIPI.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // Second foreign key on IPI. A foreign-key check skips a child row whose key column is
            // null. So an IPI row with imposto_Id set and impostoDevol_Id null is checked only
            // against imposto, and the reverse holds for a row under impostoDevol. A row with both
            // columns filled belongs to two parents at once, and deleting either parent deletes it
            // through the cascade.
            fkc = new System.Data.ForeignKeyConstraint("impostoDevol_IPI", new System.Data.DataColumn[] {
                        this.tableimpostoDevol.impostoDevol_IdColumn}, new System.Data.DataColumn[] {
                        this.tableIPI.impostoDevol_IdColumn});
            // The second foreign key goes onto the same IPI table. A table can hold several
            // foreign keys as long as each one has a distinct name.
            this.tableIPI.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            // Example: if an impostoDevol_Id changes from 5 to 9, IPI rows holding 5 in
            // impostoDevol_Id are rewritten to 9. Their imposto_Id and IPI_Id stay unchanged, so
            // IPITrib and IPINT rows are not touched.
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // IPI.IPI_Id becomes unique through this Add, and IPI_IPINT reuses it. Two IPI rows
            // may not share an IPI_Id, even if one hangs from imposto and the other from
            // impostoDevol.
            fkc = new System.Data.ForeignKeyConstraint("IPI_IPITrib", new System.Data.DataColumn[] {
                        this.tableIPI.IPI_IdColumn}, new System.Data.DataColumn[] {
                        this.tableIPITrib.IPI_IdColumn});
            // IPITrib and IPINT hang from IPI, so they follow whichever parent the IPI row has.
            // Deleting an impostoDevol row removes its IPI row and these rows with it.
            this.tableIPITrib.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("IPI_IPINT", new System.Data.DataColumn[] {
                        this.tableIPI.IPI_IdColumn}, new System.Data.DataColumn[] {
                        this.tableIPINT.IPI_IdColumn});
            this.tableIPINT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // II and ISSQN each link to imposto alone, with the same cascade rules as the other
            // imposto children.
            fkc = new System.Data.ForeignKeyConstraint("imposto_II", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tableII.imposto_IdColumn});
            this.tableII.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("imposto_ISSQN", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tableISSQN.imposto_IdColumn});
            this.tableISSQN.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("imposto_PIS", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tablePIS.imposto_IdColumn});
            // PIS owns PISAliq, PISQtde, PISNT and PISOutr.
            this.tablePIS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // PIS.PIS_Id becomes unique through this first of four PIS detail constraints.
            fkc = new System.Data.ForeignKeyConstraint("PIS_PISAliq", new System.Data.DataColumn[] {
                        this.tablePIS.PIS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablePISAliq.PIS_IdColumn});
            this.tablePISAliq.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("PIS_PISQtde", new System.Data.DataColumn[] {
                        this.tablePIS.PIS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablePISQtde.PIS_IdColumn});
            this.tablePISQtde.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("PIS_PISNT", new System.Data.DataColumn[] {
                        this.tablePIS.PIS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablePISNT.PIS_IdColumn});
            this.tablePISNT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // Example: a PIS row has one PISAliq row and one PISOutr row. Deleting it removes
            // those two rows. PISQtde and PISNT rows that belong to other PIS rows are untouched.
            fkc = new System.Data.ForeignKeyConstraint("PIS_PISOutr", new System.Data.DataColumn[] {
                        this.tablePIS.PIS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablePISOutr.PIS_IdColumn});
            this.tablePISOutr.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("imposto_PISST", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tablePISST.imposto_IdColumn});
            // PISST hangs from imposto, not from PIS. Deleting a PIS row therefore leaves PISST in
            // place; both go only when imposto does.
            this.tablePISST.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("imposto_COFINS", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tableCOFINS.imposto_IdColumn});
            // COFINS mirrors PIS, with COFINSAliq, COFINSQtde, COFINSNT and COFINSOutr below it.
            this.tableCOFINS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // COFINS.COFINS_Id becomes unique through this Add. The four COFINS detail constraints
            // share it, just as the PIS ones share PIS_Id.
            fkc = new System.Data.ForeignKeyConstraint("COFINS_COFINSAliq", new System.Data.DataColumn[] {
                        this.tableCOFINS.COFINS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableCOFINSAliq.COFINS_IdColumn});
            this.tableCOFINSAliq.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("COFINS_COFINSQtde", new System.Data.DataColumn[] {
                        this.tableCOFINS.COFINS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableCOFINSQtde.COFINS_IdColumn});
            this.tableCOFINSQtde.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("COFINS_COFINSNT", new System.Data.DataColumn[] {
                        this.tableCOFINS.COFINS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableCOFINSNT.COFINS_IdColumn});
            this.tableCOFINSNT.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("COFINS_COFINSOutr", new System.Data.DataColumn[] {
                        this.tableCOFINS.COFINS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableCOFINSOutr.COFINS_IdColumn});
            this.tableCOFINSOutr.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("imposto_COFINSST", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tableCOFINSST.imposto_IdColumn});
            // COFINSST, like PISST, is a sibling of COFINS under imposto rather than a child of
            // it.
            this.tableCOFINSST.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // ICMSUFDest and IS are single-parent leaves under imposto.
            fkc = new System.Data.ForeignKeyConstraint("imposto_ICMSUFDest", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMSUFDest.imposto_IdColumn});
            this.tableICMSUFDest.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("imposto_IS", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tableIS.imposto_IdColumn});
            this.tableIS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // IBSCBS.IBSCBS_Id is the parent key for the seven constraints that follow. One of
            // them is the item-side link of gEstornoCred.
            fkc = new System.Data.ForeignKeyConstraint("imposto_IBSCBS", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tableIBSCBS.imposto_IdColumn});
            // IBSCBS has seven children: gIBSCBS, gIBSCBSMono, gTransfCred, gAjusteCompet,
            // gEstornoCred, gCredPresOper and gCredPresIBSZFM. Deleting an imposto row reaches all
            // of them.
            this.tableIBSCBS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // gIBSCBS.gIBSCBS_Id becomes unique through its first use as a parent key. It is then
            // the parent key for five later constraints, on gIBSUF, gIBSMun, gCBS, gTribRegular
            // and gTribCompraGov.
            fkc = new System.Data.ForeignKeyConstraint("IBSCBS_gIBSCBS", new System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegIBSCBS.IBSCBS_IdColumn});
            // gIBSCBS fans out to gIBSUF, gIBSMun, gCBS, gTribRegular and gTribCompraGov. The
            // first three also accept parents from the totals side.
            this.tablegIBSCBS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // First of gIBSUF's two foreign keys. Deleting a gIBSCBS row removes the gIBSUF rows
            // tied to it, and their gDif, gDevTrib and gRed rows as well.
            fkc = new System.Data.ForeignKeyConstraint("gIBSCBS_gIBSUF", new System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegIBSUF.gIBSCBS_IdColumn});
            // gIBSUF's item-side key is attached first. gIBS already exists in the set, so the
            // totals-side key can be added right after it.
            this.tablegIBSUF.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // gIBSUF has two possible parents: gIBSCBS on the item side and gIBS under IBSCBSTot
            // on the totals side. A row that fills one id column and leaves the other null is
            // checked only against that one parent. Deleting an IBSCBSTot row cascades through
            // gIBS into the gIBSUF rows tied to it, and on into their gDif, gDevTrib and gRed
            // rows.
            fkc = new System.Data.ForeignKeyConstraint("gIBS_gIBSUF", new System.Data.DataColumn[] {
                        this.tablegIBS.gIBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegIBSUF.gIBS_IdColumn});
            // Both gIBSUF keys sit on the same table under different names. Example: a gIBSUF row
            // with gIBSCBS_Id 3 and gIBS_Id null passes as long as gIBSCBS row 3 exists, even if
            // the gIBS table is empty.
            this.tablegIBSUF.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // gDif carries three foreign keys, to gIBSUF, gIBSMun and gCBS, so the same table
            // serves all three parents. The null rule applies to each one: only the filled id
            // column is checked. A row with two ids filled is removed when either of those parents
            // is deleted.
            fkc = new System.Data.ForeignKeyConstraint("gIBSUF_gDif", new System.Data.DataColumn[] {
                        this.tablegIBSUF.gIBSUF_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegDif.gIBSUF_IdColumn});
            // gIBSUF.gIBSUF_Id becomes unique through this Add. It is the parent key for gDif,
            // gDevTrib and gRed.
            this.tablegDif.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // Example: a gDif row with gIBSUF_Id 4, gIBSMun_Id null and gCBS_Id null is checked
            // only by gIBSUF_gDif. Deleting gIBSMun row 4 leaves it alone, because its gIBSMun_Id
            // is null, even though the number 4 appears in another column.
            fkc = new System.Data.ForeignKeyConstraint("gIBSMun_gDif", new System.Data.DataColumn[] {
                        this.tablegIBSMun.gIBSMun_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegDif.gIBSMun_IdColumn});
            this.tablegDif.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // gCBS_gDif is the third key on gDif. Each of the three has its own name, which lets
            // them share one Constraints collection.
            fkc = new System.Data.ForeignKeyConstraint("gCBS_gDif", new System.Data.DataColumn[] {
                        this.tablegCBS.gCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegDif.gCBS_IdColumn});
            this.tablegDif.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // gDevTrib uses the same three-parent layout as gDif. Cascaded deletes and id rewrites
            // arrive from whichever of gIBSUF, gIBSMun or gCBS the row points at. The id columns
            // left null are not checked.
            fkc = new System.Data.ForeignKeyConstraint("gIBSUF_gDevTrib", new System.Data.DataColumn[] {
                        this.tablegIBSUF.gIBSUF_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegDevTrib.gIBSUF_IdColumn});
            // Example of an update cascade on a multi-parent table: if a gIBSUF_Id changes from 4
            // to 7, gDevTrib rows holding 4 in gIBSUF_Id are rewritten to 7. Their gIBSMun_Id and
            // gCBS_Id values stay as they were.
            this.tablegDevTrib.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("gIBSMun_gDevTrib", new System.Data.DataColumn[] {
                        this.tablegIBSMun.gIBSMun_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegDevTrib.gIBSMun_IdColumn});
            this.tablegDevTrib.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("gCBS_gDevTrib", new System.Data.DataColumn[] {
                        this.tablegCBS.gCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegDevTrib.gCBS_IdColumn});
            this.tablegDevTrib.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // gRed repeats the three-parent layout of gDif and gDevTrib. A gRed row is checked
            // only against the parents whose id column it fills, and it is deleted when any of
            // those parents is deleted.
            fkc = new System.Data.ForeignKeyConstraint("gIBSUF_gRed", new System.Data.DataColumn[] {
                        this.tablegIBSUF.gIBSUF_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegRed.gIBSUF_IdColumn});
            // gRed takes the same three keys as gDif and gDevTrib. Once gCBS_gRed is added below,
            // gIBSUF, gIBSMun and gCBS are each a parent of all three of these tables.
            this.tablegRed.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("gIBSMun_gRed", new System.Data.DataColumn[] {
                        this.tablegIBSMun.gIBSMun_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegRed.gIBSMun_IdColumn});
            this.tablegRed.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("gCBS_gRed", new System.Data.DataColumn[] {
                        this.tablegCBS.gCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegRed.gCBS_IdColumn});
            this.tablegRed.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // gIBSMun has two parents, gIBSCBS and gIBS, in the same way as gIBSUF. Deleting a
            // gIBSMun row cascades on to the gDif, gDevTrib and gRed rows whose gIBSMun_Id
            // matches.
            fkc = new System.Data.ForeignKeyConstraint("gIBSCBS_gIBSMun", new System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegIBSMun.gIBSCBS_IdColumn});
            // gIBSCBS is the parent in this key. A gIBSMun row under an item's gIBSCBS row is
            // therefore removed when that item's det row is deleted, through imposto, IBSCBS and
            // gIBSCBS.
            this.tablegIBSMun.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("gIBS_gIBSMun", new System.Data.DataColumn[] {
                        this.tablegIBS.gIBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegIBSMun.gIBS_IdColumn});
            // This is the second gIBSMun key. The parent column gIBS.gIBS_Id already has its
            // unique constraint from gIBS_gIBSUF, so this Add creates no new one and only checks
            // gIBS_Id values.
            this.tablegIBSMun.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // gCBS has two parents, gIBSCBS and IBSCBSTot. A gCBS row removed by either cascade
            // takes its gDif, gDevTrib, gRed and gALCZFMCBS rows with it.
            fkc = new System.Data.ForeignKeyConstraint("gIBSCBS_gCBS", new System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegCBS.gIBSCBS_IdColumn});
            // gCBS.gCBS_Id was already used above as a parent key for gDif, gDevTrib and gRed,
            // before gCBS itself is given a parent here. The order of Adds across tables does not
            // matter, as long as every table is already in the set.
            this.tablegCBS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // Second foreign key on gCBS. Deleting an IBSCBSTot row cascades into the gCBS rows
            // whose IBSCBSTot_Id matches, and from there into everything that hangs off those gCBS
            // rows. Changing an IBSCBSTot_Id rewrites that column in the gCBS rows only.
            fkc = new System.Data.ForeignKeyConstraint("IBSCBSTot_gCBS", new System.Data.DataColumn[] {
                        this.tableIBSCBSTot.IBSCBSTot_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegCBS.IBSCBSTot_IdColumn});
            // IBSCBSTot.IBSCBSTot_Id gets its unique constraint from this Add, because this is the
            // first foreign key that uses it as a parent key.
            this.tablegCBS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // gALCZFMCBS has only gCBS as its parent, so it follows whichever side, item or
            // totals, the gCBS row belongs to.
            fkc = new System.Data.ForeignKeyConstraint("gCBS_gALCZFMCBS", new System.Data.DataColumn[] {
                        this.tablegCBS.gCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegALCZFMCBS.gCBS_IdColumn});
            // gALCZFMCBS is the fourth and last table keyed on gCBS_Id.
            this.tablegALCZFMCBS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("gIBSCBS_gTribRegular", new System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegTribRegular.gIBSCBS_IdColumn});
            // gTribRegular and gTribCompraGov each link only to gIBSCBS. Neither has a totals-side
            // parent.
            this.tablegTribRegular.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("gIBSCBS_gTribCompraGov", new System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegTribCompraGov.gIBSCBS_IdColumn});
            this.tablegTribCompraGov.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("IBSCBS_gIBSCBSMono", new System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegIBSCBSMono.IBSCBS_IdColumn});
            // gIBSCBSMono owns four tables: gMonoPadrao, gMonoReten, gMonoRet and gMonoDif.
            this.tablegIBSCBSMono.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // gIBSCBSMono.gIBSCBSMono_Id becomes unique through this first of its four child
            // constraints.
            fkc = new System.Data.ForeignKeyConstraint("gIBSCBSMono_gMonoPadrao", new System.Data.DataColumn[] {
                        this.tablegIBSCBSMono.gIBSCBSMono_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegMonoPadrao.gIBSCBSMono_IdColumn});
            this.tablegMonoPadrao.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("gIBSCBSMono_gMonoReten", new System.Data.DataColumn[] {
                        this.tablegIBSCBSMono.gIBSCBSMono_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegMonoReten.gIBSCBSMono_IdColumn});
            this.tablegMonoReten.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("gIBSCBSMono_gMonoRet", new System.Data.DataColumn[] {
                        this.tablegIBSCBSMono.gIBSCBSMono_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegMonoRet.gIBSCBSMono_IdColumn});
            this.tablegMonoRet.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("gIBSCBSMono_gMonoDif", new System.Data.DataColumn[] {
                        this.tablegIBSCBSMono.gIBSCBSMono_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegMonoDif.gIBSCBSMono_IdColumn});
            this.tablegMonoDif.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("IBSCBS_gTransfCred", new System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegTransfCred.IBSCBS_IdColumn});
            // gTransfCred and gAjusteCompet are single-parent leaves under IBSCBS.
            this.tablegTransfCred.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("IBSCBS_gAjusteCompet", new System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegAjusteCompet.IBSCBS_IdColumn});
            this.tablegAjusteCompet.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("IBSCBS_gEstornoCred", new System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegEstornoCred.IBSCBS_IdColumn});
            // This is the item-side key of gEstornoCred, added before its totals-side key. The two
            // must have different names because they live in the same collection.
            this.tablegEstornoCred.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // gEstornoCred belongs either to an item's IBSCBS group or to the IBSCBSTot totals
            // group. The id column left null decides which of the two constraints is skipped for a
            // row.
            fkc = new System.Data.ForeignKeyConstraint("IBSCBSTot_gEstornoCred", new System.Data.DataColumn[] {
                        this.tableIBSCBSTot.IBSCBSTot_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegEstornoCred.IBSCBSTot_IdColumn});
            // Example: a gEstornoCred row with IBSCBS_Id null and IBSCBSTot_Id 2 is checked only
            // against IBSCBSTot row 2. Deleting any IBSCBS row leaves it in place.
            this.tablegEstornoCred.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("IBSCBS_gCredPresOper", new System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegCredPresOper.IBSCBS_IdColumn});
            // gCredPresOper owns gIBSCredPres and gCBSCredPres. Deleting it removes both.
            this.tablegCredPresOper.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // gCredPresOper.gCredPresOper_Id becomes unique through this first of its two child
            // constraints.
            fkc = new System.Data.ForeignKeyConstraint("gCredPresOper_gIBSCredPres", new System.Data.DataColumn[] {
                        this.tablegCredPresOper.gCredPresOper_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegIBSCredPres.gCredPresOper_IdColumn});
            this.tablegIBSCredPres.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("gCredPresOper_gCBSCredPres", new System.Data.DataColumn[] {
                        this.tablegCredPresOper.gCredPresOper_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegCBSCredPres.gCredPresOper_IdColumn});
            this.tablegCBSCredPres.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // This is the last of the seven IBSCBS constraints.
            fkc = new System.Data.ForeignKeyConstraint("IBSCBS_gCredPresIBSZFM", new System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegCredPresIBSZFM.IBSCBS_IdColumn});
            // gCredPresIBSZFM is a direct child of IBSCBS, not of gCredPresOper.
            this.tablegCredPresIBSZFM.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // det_impostoDevol completes the second path to IPI: det, impostoDevol, IPI. A det row
            // can therefore reach IPI rows both through imposto and through impostoDevol.
            fkc = new System.Data.ForeignKeyConstraint("det_impostoDevol", new System.Data.DataColumn[] {
                        this.tabledet.det_IdColumn}, new System.Data.DataColumn[] {
                        this.tableimpostoDevol.det_IdColumn});
            // impostoDevol is a det child that sits beside imposto. Its only child in this schema
            // is IPI, through the second IPI foreign key.
            this.tableimpostoDevol.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("det_obsItem", new System.Data.DataColumn[] {
                        this.tabledet.det_IdColumn}, new System.Data.DataColumn[] {
                        this.tableobsItem.det_IdColumn});
            // obsItem owns obsCont and obsFisco, which it shares with infAdic.
            this.tableobsItem.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // obsCont hangs either from an item's obsItem or from the document-level infAdic. Each
            // row is checked only against the parent whose id column it fills. A null in the other
            // column is not an error.
            fkc = new System.Data.ForeignKeyConstraint("obsItem_obsCont", new System.Data.DataColumn[] {
                        this.tableobsItem.obsItem_IdColumn}, new System.Data.DataColumn[] {
                        this.tableobsCont.obsItem_IdColumn});
            this.tableobsCont.Constraints.Add(fkc);
            // obsItem.obsItem_Id becomes unique through this Add, the first of the two constraints
            // keyed on it.
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // Second foreign key on obsCont. Deleting an infAdic row cascades into its obsCont
            // rows, and deleting an obsItem row does the same for the rows tied to it.
            fkc = new System.Data.ForeignKeyConstraint("infAdic_obsCont", new System.Data.DataColumn[] {
                        this.tableinfAdic.infAdic_IdColumn}, new System.Data.DataColumn[] {
                        this.tableobsCont.infAdic_IdColumn});
            // infAdic.infAdic_Id gets its unique constraint from this Add. That happens before
            // infAdic itself is linked to infNFe further down.
            this.tableobsCont.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // obsFisco mirrors obsCont: it has two possible parents, obsItem and infAdic, and each
            // is checked only when its id column is non-null.
            fkc = new System.Data.ForeignKeyConstraint("obsItem_obsFisco", new System.Data.DataColumn[] {
                        this.tableobsItem.obsItem_IdColumn}, new System.Data.DataColumn[] {
                        this.tableobsFisco.obsItem_IdColumn});
            // Example: an obsFisco row with obsItem_Id 3 and infAdic_Id null passes while obsItem
            // row 3 exists. Deleting infAdic rows never touches it.
            this.tableobsFisco.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // Second foreign key on obsFisco. The same cascade applies from infAdic as from
            // obsItem.
            fkc = new System.Data.ForeignKeyConstraint("infAdic_obsFisco", new System.Data.DataColumn[] {
                        this.tableinfAdic.infAdic_IdColumn}, new System.Data.DataColumn[] {
                        this.tableobsFisco.infAdic_IdColumn});
            this.tableobsFisco.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("det_DFeReferenciado", new System.Data.DataColumn[] {
                        this.tabledet.det_IdColumn}, new System.Data.DataColumn[] {
                        this.tableDFeReferenciado.det_IdColumn});
            // DFeReferenciado is a leaf directly under det.
            this.tableDFeReferenciado.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("infNFe_total", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tabletotal.infNFe_IdColumn});
            // total owns ICMSTot, ISSQNtot, retTrib, ISTot and IBSCBSTot.
            this.tabletotal.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // total.total_Id becomes unique through this first of its five child constraints.
            fkc = new System.Data.ForeignKeyConstraint("total_ICMSTot", new System.Data.DataColumn[] {
                        this.tabletotal.total_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMSTot.total_IdColumn});
            this.tableICMSTot.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("total_ISSQNtot", new System.Data.DataColumn[] {
                        this.tabletotal.total_IdColumn}, new System.Data.DataColumn[] {
                        this.tableISSQNtot.total_IdColumn});
            this.tableISSQNtot.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("total_retTrib", new System.Data.DataColumn[] {
                        this.tabletotal.total_IdColumn}, new System.Data.DataColumn[] {
                        this.tableretTrib.total_IdColumn});
            this.tableretTrib.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("total_ISTot", new System.Data.DataColumn[] {
                        this.tabletotal.total_IdColumn}, new System.Data.DataColumn[] {
                        this.tableISTot.total_IdColumn});
            this.tableISTot.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("total_IBSCBSTot", new System.Data.DataColumn[] {
                        this.tabletotal.total_IdColumn}, new System.Data.DataColumn[] {
                        this.tableIBSCBSTot.total_IdColumn});
            // IBSCBSTot owns gIBS and gMono, and also gCBS and gEstornoCred through non-nested
            // links. Deleting one IBSCBSTot row reaches gIBSUF and gIBSMun through gIBS, and from
            // there gDif, gDevTrib and gRed.
            this.tableIBSCBSTot.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("IBSCBSTot_gIBS", new System.Data.DataColumn[] {
                        this.tableIBSCBSTot.IBSCBSTot_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegIBS.IBSCBSTot_IdColumn});
            // gIBS is the totals-side parent of gIBSUF and gIBSMun.
            this.tablegIBS.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // gMono links to IBSCBSTot alone. Unlike gIBS, it has no children.
            fkc = new System.Data.ForeignKeyConstraint("IBSCBSTot_gMono", new System.Data.DataColumn[] {
                        this.tableIBSCBSTot.IBSCBSTot_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegMono.IBSCBSTot_IdColumn});
            this.tablegMono.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("infNFe_transp", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tabletransp.infNFe_IdColumn});
            // transp owns transporta, retTransp, veicTransp, reboque and vol, and vol in turn owns
            // lacres.
            this.tabletransp.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // transp.transp_Id becomes unique through this Add and is shared by the five transp
            // child constraints.
            fkc = new System.Data.ForeignKeyConstraint("transp_transporta", new System.Data.DataColumn[] {
                        this.tabletransp.transp_IdColumn}, new System.Data.DataColumn[] {
                        this.tabletransporta.transp_IdColumn});
            this.tabletransporta.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("transp_retTransp", new System.Data.DataColumn[] {
                        this.tabletransp.transp_IdColumn}, new System.Data.DataColumn[] {
                        this.tableretTransp.transp_IdColumn});
            this.tableretTransp.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("transp_veicTransp", new System.Data.DataColumn[] {
                        this.tabletransp.transp_IdColumn}, new System.Data.DataColumn[] {
                        this.tableveicTransp.transp_IdColumn});
            this.tableveicTransp.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("transp_reboque", new System.Data.DataColumn[] {
                        this.tabletransp.transp_IdColumn}, new System.Data.DataColumn[] {
                        this.tablereboque.transp_IdColumn});
            this.tablereboque.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("transp_vol", new System.Data.DataColumn[] {
                        this.tabletransp.transp_IdColumn}, new System.Data.DataColumn[] {
                        this.tablevol.transp_IdColumn});
            this.tablevol.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // Example: a transp row has two vol rows, and each vol row has three lacres rows.
            // Deleting the transp row removes 1 + 2 + 6 = 9 rows from transp, vol and lacres, plus
            // its other child rows.
            fkc = new System.Data.ForeignKeyConstraint("vol_lacres", new System.Data.DataColumn[] {
                        this.tablevol.vol_IdColumn}, new System.Data.DataColumn[] {
                        this.tablelacres.vol_IdColumn});
            this.tablelacres.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("infNFe_cobr", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tablecobr.infNFe_IdColumn});
            // cobr owns fat and dup.
            this.tablecobr.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // cobr.cobr_Id becomes unique through this Add. fat and dup are both checked against
            // it.
            fkc = new System.Data.ForeignKeyConstraint("cobr_fat", new System.Data.DataColumn[] {
                        this.tablecobr.cobr_IdColumn}, new System.Data.DataColumn[] {
                        this.tablefat.cobr_IdColumn});
            this.tablefat.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // Many dup rows may share one cobr_Id. The check only requires that the cobr row
            // exists.
            fkc = new System.Data.ForeignKeyConstraint("cobr_dup", new System.Data.DataColumn[] {
                        this.tablecobr.cobr_IdColumn}, new System.Data.DataColumn[] {
                        this.tabledup.cobr_IdColumn});
            this.tabledup.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("infNFe_pag", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tablepag.infNFe_IdColumn});
            // pag owns detPag, which owns card, so deleting a pag row reaches card two levels
            // down.
            this.tablepag.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // pag.pag_Id becomes unique through this Add. detPag.detPag_Id becomes unique later,
            // through detPag_card.
            fkc = new System.Data.ForeignKeyConstraint("pag_detPag", new System.Data.DataColumn[] {
                        this.tablepag.pag_IdColumn}, new System.Data.DataColumn[] {
                        this.tabledetPag.pag_IdColumn});
            this.tabledetPag.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("detPag_card", new System.Data.DataColumn[] {
                        this.tabledetPag.detPag_IdColumn}, new System.Data.DataColumn[] {
                        this.tablecard.detPag_IdColumn});
            this.tablecard.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // infIntermed is a single-parent leaf under infNFe.
            fkc = new System.Data.ForeignKeyConstraint("infNFe_infIntermed", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableinfIntermed.infNFe_IdColumn});
            this.tableinfIntermed.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("infNFe_infAdic", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableinfAdic.infNFe_IdColumn});
            // infAdic owns procRef, obsCont and obsFisco. The last two can also belong to an
            // item's obsItem.
            this.tableinfAdic.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // procRef links only through infAdic_Id and is removed together with its infAdic row.
            fkc = new System.Data.ForeignKeyConstraint("infAdic_procRef", new System.Data.DataColumn[] {
                        this.tableinfAdic.infAdic_IdColumn}, new System.Data.DataColumn[] {
                        this.tableprocRef.infAdic_IdColumn});
            this.tableprocRef.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // exporta and compra are leaves under infNFe.
            fkc = new System.Data.ForeignKeyConstraint("infNFe_exporta", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableexporta.infNFe_IdColumn});
            this.tableexporta.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("infNFe_compra", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tablecompra.infNFe_IdColumn});
            this.tablecompra.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("infNFe_cana", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tablecana.infNFe_IdColumn});
            // cana owns forDia and deduc.
            this.tablecana.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // cana.cana_Id becomes unique through this Add and is shared by forDia and deduc.
            fkc = new System.Data.ForeignKeyConstraint("cana_forDia", new System.Data.DataColumn[] {
                        this.tablecana.cana_IdColumn}, new System.Data.DataColumn[] {
                        this.tableforDia.cana_IdColumn});
            this.tableforDia.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("cana_deduc", new System.Data.DataColumn[] {
                        this.tablecana.cana_IdColumn}, new System.Data.DataColumn[] {
                        this.tablededuc.cana_IdColumn});
            this.tablededuc.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // infRespTec and infSolicNFF are leaves under infNFe.
            fkc = new System.Data.ForeignKeyConstraint("infNFe_infRespTec", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableinfRespTec.infNFe_IdColumn});
            this.tableinfRespTec.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("infNFe_infSolicNFF", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableinfSolicNFF.infNFe_IdColumn});
            this.tableinfSolicNFF.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("infNFe_agropecuario", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableagropecuario.infNFe_IdColumn});
            // agropecuario owns defensivo and guiaTransito.
            this.tableagropecuario.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // agropecuario.agropecuario_Id becomes unique through this Add. defensivo and
            // guiaTransito are both checked against it.
            fkc = new System.Data.ForeignKeyConstraint("agropecuario_defensivo", new System.Data.DataColumn[] {
                        this.tableagropecuario.agropecuario_IdColumn}, new System.Data.DataColumn[] {
                        this.tabledefensivo.agropecuario_IdColumn});
            this.tabledefensivo.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("agropecuario_guiaTransito", new System.Data.DataColumn[] {
                        this.tableagropecuario.agropecuario_IdColumn}, new System.Data.DataColumn[] {
                        this.tableguiaTransito.agropecuario_IdColumn});
            this.tableguiaTransito.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("infNFe_infPAA", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableinfPAA.infNFe_IdColumn});
            // infPAA starts a chain inside infNFe: infPAA, then PAASignature, then RSAKeyValue.
            // This chain is separate from the Signature tables under NFe. Deleting infNFe removes
            // the chain but not the NFe signature.
            this.tableinfPAA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // Example: an infPAA row has one PAASignature row, which owns one RSAKeyValue row.
            // Deleting the infPAA row removes all three rows.
            fkc = new System.Data.ForeignKeyConstraint("infPAA_PAASignature", new System.Data.DataColumn[] {
                        this.tableinfPAA.infPAA_IdColumn}, new System.Data.DataColumn[] {
                        this.tablePAASignature.infPAA_IdColumn});
            this.tablePAASignature.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("PAASignature_RSAKeyValue", new System.Data.DataColumn[] {
                        this.tablePAASignature.PAASignature_IdColumn}, new System.Data.DataColumn[] {
                        this.tableRSAKeyValue.PAASignature_IdColumn});
            this.tableRSAKeyValue.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("NFe_infNFeSupl", new System.Data.DataColumn[] {
                        this.tableNFe.NFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableinfNFeSupl.NFe_IdColumn});
            // infNFeSupl hangs from NFe, beside infNFe. It survives deletion of the infNFe row and
            // is removed only with its NFe row.
            this.tableinfNFeSupl.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("NFe_Signature", new System.Data.DataColumn[] {
                        this.tableNFe.NFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableSignature.NFe_IdColumn});
            // The Signature tables hang from NFe, beside infNFe. Deleting an infNFe row, or
            // changing its id, leaves the signature rows untouched; only deleting the NFe row
            // removes them.
            this.tableSignature.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("Signature_SignedInfo", new System.Data.DataColumn[] {
                        this.tableSignature.Signature_IdColumn}, new System.Data.DataColumn[] {
                        this.tableSignedInfo.Signature_IdColumn});
            // SignedInfo owns CanonicalizationMethod, SignatureMethod and Reference. Reference
            // owns Transforms and DigestMethod, and Transforms owns Transform. Deleting a
            // Signature row clears all of these, plus SignatureValue, KeyInfo and X509Data.
            this.tableSignedInfo.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // SignedInfo.SignedInfo_Id becomes unique through this Add and is shared by three
            // child constraints.
            fkc = new System.Data.ForeignKeyConstraint("SignedInfo_CanonicalizationMethod", new System.Data.DataColumn[] {
                        this.tableSignedInfo.SignedInfo_IdColumn}, new System.Data.DataColumn[] {
                        this.tableCanonicalizationMethod.SignedInfo_IdColumn});
            this.tableCanonicalizationMethod.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("SignedInfo_SignatureMethod", new System.Data.DataColumn[] {
                        this.tableSignedInfo.SignedInfo_IdColumn}, new System.Data.DataColumn[] {
                        this.tableSignatureMethod.SignedInfo_IdColumn});
            this.tableSignatureMethod.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // Reference.Reference_Id is the parent key of Transforms and DigestMethod. Transforms
            // in turn is the parent of Transform, which therefore sits four levels below
            // Signature.
            fkc = new System.Data.ForeignKeyConstraint("SignedInfo_Reference", new System.Data.DataColumn[] {
                        this.tableSignedInfo.SignedInfo_IdColumn}, new System.Data.DataColumn[] {
                        this.tableReference.SignedInfo_IdColumn});
            this.tableReference.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("Reference_Transforms", new System.Data.DataColumn[] {
                        this.tableReference.Reference_IdColumn}, new System.Data.DataColumn[] {
                        this.tableTransforms.Reference_IdColumn});
            this.tableTransforms.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // Example: a Signature row's Reference row has one Transforms row with two Transform
            // rows. Deleting the Signature row removes those two Transform rows, the Transforms
            // row, the Reference row and the SignedInfo row, together with the rest of that
            // signature.
            fkc = new System.Data.ForeignKeyConstraint("Transforms_Transform", new System.Data.DataColumn[] {
                        this.tableTransforms.Transforms_IdColumn}, new System.Data.DataColumn[] {
                        this.tableTransform.Transforms_IdColumn});
            this.tableTransform.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("Reference_DigestMethod", new System.Data.DataColumn[] {
                        this.tableReference.Reference_IdColumn}, new System.Data.DataColumn[] {
                        this.tableDigestMethod.Reference_IdColumn});
            this.tableDigestMethod.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // SignatureValue and KeyInfo hang directly from Signature, beside SignedInfo.
            fkc = new System.Data.ForeignKeyConstraint("Signature_SignatureValue", new System.Data.DataColumn[] {
                        this.tableSignature.Signature_IdColumn}, new System.Data.DataColumn[] {
                        this.tableSignatureValue.Signature_IdColumn});
            this.tableSignatureValue.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("Signature_KeyInfo", new System.Data.DataColumn[] {
                        this.tableSignature.Signature_IdColumn}, new System.Data.DataColumn[] {
                        this.tableKeyInfo.Signature_IdColumn});
            this.tableKeyInfo.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            fkc = new System.Data.ForeignKeyConstraint("KeyInfo_X509Data", new System.Data.DataColumn[] {
                        this.tableKeyInfo.KeyInfo_IdColumn}, new System.Data.DataColumn[] {
                        this.tableX509Data.KeyInfo_IdColumn});
            // Last constraint. Every relation built below has a constraint with the same name and
            // the same columns here.
            this.tableX509Data.Constraints.Add(fkc);
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = System.Data.Rule.Cascade;
            // The constraint block ends with 166 foreign keys. Each of the 153 non-root tables has
            // one. Thirteen more are second or third keys: one each on IPI, gIBSUF, gIBSMun, gCBS,
            // gEstornoCred, obsCont and obsFisco, and two each on gDif, gDevTrib and gRed.
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // Relations are built with createConstraints false because the matching foreign keys
            // already exist above. The relations supply row navigation and XML nesting. Without
            // the constraint block, rows would still be linked, but nothing would be checked or
            // cascaded.
            this.relationenviNFe_NFe = new System.Data.DataRelation("enviNFe_NFe", new System.Data.DataColumn[] {
                        this.tableenviNFe.enviNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableNFe.enviNFe_IdColumn}, false);
            // Nested true makes WriteXml write each NFe element inside its enviNFe element, and
            // makes ReadXml fill enviNFe_Id for an NFe read inside an enviNFe element. A nested
            // child row whose parent id is null has no parent element and is written at the top
            // level instead.
            this.relationenviNFe_NFe.Nested = true;
            // Relation names must be unique within the Relations collection. Each relation here
            // reuses the name of its constraint.
            base.Relations.Add(this.relationenviNFe_NFe);
            // The relation reuses the two DataColumn objects of the NFe_infNFe constraint.
            // Relations.Add throws if either table is not in this set, and the earlier table block
            // ensures that both are.
            this.relationNFe_infNFe = new System.Data.DataRelation("NFe_infNFe", new System.Data.DataColumn[] {
                        this.tableNFe.NFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableinfNFe.NFe_IdColumn}, false);
            // NFe_infNFe, NFe_infNFeSupl and NFe_Signature are all nested, so infNFe, infNFeSupl
            // and Signature are written as siblings inside NFe.
            this.relationNFe_infNFe.Nested = true;
            base.Relations.Add(this.relationNFe_infNFe);
            // Called on an infNFe row with this relation, GetChildRows returns the ide rows whose
            // infNFe_Id equals that row's infNFe_Id. GetParentRow on an ide row goes the other
            // way. Every other relation here navigates the same way.
            this.relationinfNFe_ide = new System.Data.DataRelation("infNFe_ide", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableide.infNFe_IdColumn}, false);
            // infNFe is the nested parent of 21 sections: ide, emit, avulsa, dest, retirada,
            // entrega, autXML, det, total, transp, cobr, pag, infIntermed, infAdic, exporta,
            // compra, cana, infRespTec, infSolicNFF, agropecuario and infPAA.
            this.relationinfNFe_ide.Nested = true;
            base.Relations.Add(this.relationinfNFe_ide);
            // Example of the nested layout: one ide row with one NFref row that holds one refNF
            // row is written as an ide element containing an NFref element, which contains a refNF
            // element.
            this.relationide_NFref = new System.Data.DataRelation("ide_NFref", new System.Data.DataColumn[] {
                        this.tableide.ide_IdColumn}, new System.Data.DataColumn[] {
                        this.tableNFref.ide_IdColumn}, false);
            // NFref is written inside ide, together with gCompraGov and gPagAntecipado.
            this.relationide_NFref.Nested = true;
            base.Relations.Add(this.relationide_NFref);
            // All three NFref relations are nested. Each NFref element therefore contains
            // whichever refNF, refNFP and refECF rows point at it.
            this.relationNFref_refNF = new System.Data.DataRelation("NFref_refNF", new System.Data.DataColumn[] {
                        this.tableNFref.NFref_IdColumn}, new System.Data.DataColumn[] {
                        this.tablerefNF.NFref_IdColumn}, false);
            this.relationNFref_refNF.Nested = true;
            base.Relations.Add(this.relationNFref_refNF);
            this.relationNFref_refNFP = new System.Data.DataRelation("NFref_refNFP", new System.Data.DataColumn[] {
                        this.tableNFref.NFref_IdColumn}, new System.Data.DataColumn[] {
                        this.tablerefNFP.NFref_IdColumn}, false);
            this.relationNFref_refNFP.Nested = true;
            base.Relations.Add(this.relationNFref_refNFP);
            this.relationNFref_refECF = new System.Data.DataRelation("NFref_refECF", new System.Data.DataColumn[] {
                        this.tableNFref.NFref_IdColumn}, new System.Data.DataColumn[] {
                        this.tablerefECF.NFref_IdColumn}, false);
            this.relationNFref_refECF.Nested = true;
            base.Relations.Add(this.relationNFref_refECF);
            // gCompraGov and gPagAntecipado are nested under ide, so they appear inside the ide
            // element alongside NFref.
            this.relationide_gCompraGov = new System.Data.DataRelation("ide_gCompraGov", new System.Data.DataColumn[] {
                        this.tableide.ide_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegCompraGov.ide_IdColumn}, false);
            this.relationide_gCompraGov.Nested = true;
            base.Relations.Add(this.relationide_gCompraGov);
            this.relationide_gPagAntecipado = new System.Data.DataRelation("ide_gPagAntecipado", new System.Data.DataColumn[] {
                        this.tableide.ide_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegPagAntecipado.ide_IdColumn}, false);
            this.relationide_gPagAntecipado.Nested = true;
            base.Relations.Add(this.relationide_gPagAntecipado);
            // emit and enderEmit are both nested. The address is written inside the emit element,
            // which is written inside infNFe.
            this.relationinfNFe_emit = new System.Data.DataRelation("infNFe_emit", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableemit.infNFe_IdColumn}, false);
            this.relationinfNFe_emit.Nested = true;
            base.Relations.Add(this.relationinfNFe_emit);
            this.relationemit_enderEmit = new System.Data.DataRelation("emit_enderEmit", new System.Data.DataColumn[] {
                        this.tableemit.emit_IdColumn}, new System.Data.DataColumn[] {
                        this.tableenderEmit.emit_IdColumn}, false);
            this.relationemit_enderEmit.Nested = true;
            base.Relations.Add(this.relationemit_enderEmit);
            // avulsa, retirada, entrega and autXML are nested leaves. Each of their rows becomes
            // an element inside its infNFe element.
            this.relationinfNFe_avulsa = new System.Data.DataRelation("infNFe_avulsa", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableavulsa.infNFe_IdColumn}, false);
            this.relationinfNFe_avulsa.Nested = true;
            base.Relations.Add(this.relationinfNFe_avulsa);
            this.relationinfNFe_dest = new System.Data.DataRelation("infNFe_dest", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tabledest.infNFe_IdColumn}, false);
            this.relationinfNFe_dest.Nested = true;
            base.Relations.Add(this.relationinfNFe_dest);
            // This is nested like emit_enderEmit, so each enderDest element sits inside its dest
            // element.
            this.relationdest_enderDest = new System.Data.DataRelation("dest_enderDest", new System.Data.DataColumn[] {
                        this.tabledest.dest_IdColumn}, new System.Data.DataColumn[] {
                        this.tableenderDest.dest_IdColumn}, false);
            this.relationdest_enderDest.Nested = true;
            base.Relations.Add(this.relationdest_enderDest);
            this.relationinfNFe_retirada = new System.Data.DataRelation("infNFe_retirada", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableretirada.infNFe_IdColumn}, false);
            this.relationinfNFe_retirada.Nested = true;
            base.Relations.Add(this.relationinfNFe_retirada);
            this.relationinfNFe_entrega = new System.Data.DataRelation("infNFe_entrega", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableentrega.infNFe_IdColumn}, false);
            this.relationinfNFe_entrega.Nested = true;
            base.Relations.Add(this.relationinfNFe_entrega);
            this.relationinfNFe_autXML = new System.Data.DataRelation("infNFe_autXML", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableautXML.infNFe_IdColumn}, false);
            this.relationinfNFe_autXML.Nested = true;
            base.Relations.Add(this.relationinfNFe_autXML);
            this.relationinfNFe_det = new System.Data.DataRelation("infNFe_det", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tabledet.infNFe_IdColumn}, false);
            // det elements are written inside infNFe, one per det row, with prod, imposto,
            // impostoDevol, obsItem and DFeReferenciado inside each of them.
            this.relationinfNFe_det.Nested = true;
            base.Relations.Add(this.relationinfNFe_det);
            this.relationdet_prod = new System.Data.DataRelation("det_prod", new System.Data.DataColumn[] {
                        this.tabledet.det_IdColumn}, new System.Data.DataColumn[] {
                        this.tableprod.det_IdColumn}, false);
            // All ten prod children are nested, as are the children of DI, detExport and comb, so
            // the whole product subtree is written inside prod.
            this.relationdet_prod.Nested = true;
            base.Relations.Add(this.relationdet_prod);
            // Called on a prod row, GetChildRows with this relation returns only its gCred rows.
            // Each of prod's ten relations gives its own list. No single call returns all of a
            // prod row's children.
            this.relationprod_gCred = new System.Data.DataRelation("prod_gCred", new System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegCred.prod_IdColumn}, false);
            this.relationprod_gCred.Nested = true;
            base.Relations.Add(this.relationprod_gCred);
            this.relationprod_DI = new System.Data.DataRelation("prod_DI", new System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new System.Data.DataColumn[] {
                        this.tableDI.prod_IdColumn}, false);
            this.relationprod_DI.Nested = true;
            base.Relations.Add(this.relationprod_DI);
            // adi is nested under DI, which is nested under prod. adi elements therefore end up
            // three levels inside the det element: det, prod, DI, adi.
            this.relationDI_adi = new System.Data.DataRelation("DI_adi", new System.Data.DataColumn[] {
                        this.tableDI.DI_IdColumn}, new System.Data.DataColumn[] {
                        this.tableadi.DI_IdColumn}, false);
            this.relationDI_adi.Nested = true;
            base.Relations.Add(this.relationDI_adi);
            this.relationprod_detExport = new System.Data.DataRelation("prod_detExport", new System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new System.Data.DataColumn[] {
                        this.tabledetExport.prod_IdColumn}, false);
            this.relationprod_detExport.Nested = true;
            base.Relations.Add(this.relationprod_detExport);
            // This is the same two-level nesting as DI and adi.
            this.relationdetExport_exportInd = new System.Data.DataRelation("detExport_exportInd", new System.Data.DataColumn[] {
                        this.tabledetExport.detExport_IdColumn}, new System.Data.DataColumn[] {
                        this.tableexportInd.detExport_IdColumn}, false);
            this.relationdetExport_exportInd.Nested = true;
            base.Relations.Add(this.relationdetExport_exportInd);
            this.relationprod_rastro = new System.Data.DataRelation("prod_rastro", new System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new System.Data.DataColumn[] {
                        this.tablerastro.prod_IdColumn}, false);
            this.relationprod_rastro.Nested = true;
            base.Relations.Add(this.relationprod_rastro);
            this.relationprod_infProdNFF = new System.Data.DataRelation("prod_infProdNFF", new System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new System.Data.DataColumn[] {
                        this.tableinfProdNFF.prod_IdColumn}, false);
            this.relationprod_infProdNFF.Nested = true;
            base.Relations.Add(this.relationprod_infProdNFF);
            this.relationprod_infProdEmb = new System.Data.DataRelation("prod_infProdEmb", new System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new System.Data.DataColumn[] {
                        this.tableinfProdEmb.prod_IdColumn}, false);
            this.relationprod_infProdEmb.Nested = true;
            base.Relations.Add(this.relationprod_infProdEmb);
            this.relationprod_veicProd = new System.Data.DataRelation("prod_veicProd", new System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new System.Data.DataColumn[] {
                        this.tableveicProd.prod_IdColumn}, false);
            this.relationprod_veicProd.Nested = true;
            base.Relations.Add(this.relationprod_veicProd);
            this.relationprod_med = new System.Data.DataRelation("prod_med", new System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new System.Data.DataColumn[] {
                        this.tablemed.prod_IdColumn}, false);
            this.relationprod_med.Nested = true;
            base.Relations.Add(this.relationprod_med);
            this.relationprod_arma = new System.Data.DataRelation("prod_arma", new System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new System.Data.DataColumn[] {
                        this.tablearma.prod_IdColumn}, false);
            this.relationprod_arma.Nested = true;
            base.Relations.Add(this.relationprod_arma);
            // comb and its three children are nested all the way down to the leaves.
            this.relationprod_comb = new System.Data.DataRelation("prod_comb", new System.Data.DataColumn[] {
                        this.tableprod.prod_IdColumn}, new System.Data.DataColumn[] {
                        this.tablecomb.prod_IdColumn}, false);
            this.relationprod_comb.Nested = true;
            base.Relations.Add(this.relationprod_comb);
            this.relationcomb_CIDE = new System.Data.DataRelation("comb_CIDE", new System.Data.DataColumn[] {
                        this.tablecomb.comb_IdColumn}, new System.Data.DataColumn[] {
                        this.tableCIDE.comb_IdColumn}, false);
            this.relationcomb_CIDE.Nested = true;
            base.Relations.Add(this.relationcomb_CIDE);
            this.relationcomb_encerrante = new System.Data.DataRelation("comb_encerrante", new System.Data.DataColumn[] {
                        this.tablecomb.comb_IdColumn}, new System.Data.DataColumn[] {
                        this.tableencerrante.comb_IdColumn}, false);
            this.relationcomb_encerrante.Nested = true;
            base.Relations.Add(this.relationcomb_encerrante);
            this.relationcomb_origComb = new System.Data.DataRelation("comb_origComb", new System.Data.DataColumn[] {
                        this.tablecomb.comb_IdColumn}, new System.Data.DataColumn[] {
                        this.tableorigComb.comb_IdColumn}, false);
            this.relationcomb_origComb.Nested = true;
            base.Relations.Add(this.relationcomb_origComb);
            // imposto is nested in det, next to prod, so one det element contains both.
            this.relationdet_imposto = new System.Data.DataRelation("det_imposto", new System.Data.DataColumn[] {
                        this.tabledet.det_IdColumn}, new System.Data.DataColumn[] {
                        this.tableimposto.det_IdColumn}, false);
            this.relationdet_imposto.Nested = true;
            base.Relations.Add(this.relationdet_imposto);
            this.relationimposto_ICMS = new System.Data.DataRelation("imposto_ICMS", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS.imposto_IdColumn}, false);
            // Every direct child of imposto is nested under it. IPI is the one table that has a
            // second, non-nested parent.
            this.relationimposto_ICMS.Nested = true;
            base.Relations.Add(this.relationimposto_ICMS);
            this.relationICMS_ICMS00 = new System.Data.DataRelation("ICMS_ICMS00", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS00.ICMS_IdColumn}, false);
            // All 21 ICMS variant relations are nested, so any variant rows present are written
            // inside the ICMS element.
            this.relationICMS_ICMS00.Nested = true;
            base.Relations.Add(this.relationICMS_ICMS00);
            this.relationICMS_ICMS02 = new System.Data.DataRelation("ICMS_ICMS02", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS02.ICMS_IdColumn}, false);
            this.relationICMS_ICMS02.Nested = true;
            base.Relations.Add(this.relationICMS_ICMS02);
            this.relationICMS_ICMS10 = new System.Data.DataRelation("ICMS_ICMS10", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS10.ICMS_IdColumn}, false);
            this.relationICMS_ICMS10.Nested = true;
            base.Relations.Add(this.relationICMS_ICMS10);
            this.relationICMS_ICMS15 = new System.Data.DataRelation("ICMS_ICMS15", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS15.ICMS_IdColumn}, false);
            this.relationICMS_ICMS15.Nested = true;
            base.Relations.Add(this.relationICMS_ICMS15);
            this.relationICMS_ICMS20 = new System.Data.DataRelation("ICMS_ICMS20", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS20.ICMS_IdColumn}, false);
            this.relationICMS_ICMS20.Nested = true;
            base.Relations.Add(this.relationICMS_ICMS20);
            this.relationICMS_ICMS30 = new System.Data.DataRelation("ICMS_ICMS30", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS30.ICMS_IdColumn}, false);
            this.relationICMS_ICMS30.Nested = true;
            base.Relations.Add(this.relationICMS_ICMS30);
            this.relationICMS_ICMS40 = new System.Data.DataRelation("ICMS_ICMS40", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS40.ICMS_IdColumn}, false);
            this.relationICMS_ICMS40.Nested = true;
            base.Relations.Add(this.relationICMS_ICMS40);
            this.relationICMS_ICMS51 = new System.Data.DataRelation("ICMS_ICMS51", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS51.ICMS_IdColumn}, false);
            this.relationICMS_ICMS51.Nested = true;
            base.Relations.Add(this.relationICMS_ICMS51);
            this.relationICMS_ICMS53 = new System.Data.DataRelation("ICMS_ICMS53", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS53.ICMS_IdColumn}, false);
            this.relationICMS_ICMS53.Nested = true;
            base.Relations.Add(this.relationICMS_ICMS53);
            this.relationICMS_ICMS60 = new System.Data.DataRelation("ICMS_ICMS60", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS60.ICMS_IdColumn}, false);
            this.relationICMS_ICMS60.Nested = true;
            base.Relations.Add(this.relationICMS_ICMS60);
            this.relationICMS_ICMS61 = new System.Data.DataRelation("ICMS_ICMS61", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS61.ICMS_IdColumn}, false);
            this.relationICMS_ICMS61.Nested = true;
            base.Relations.Add(this.relationICMS_ICMS61);
            this.relationICMS_ICMS70 = new System.Data.DataRelation("ICMS_ICMS70", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS70.ICMS_IdColumn}, false);
            this.relationICMS_ICMS70.Nested = true;
            base.Relations.Add(this.relationICMS_ICMS70);
            this.relationICMS_ICMS90 = new System.Data.DataRelation("ICMS_ICMS90", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMS90.ICMS_IdColumn}, false);
            this.relationICMS_ICMS90.Nested = true;
            base.Relations.Add(this.relationICMS_ICMS90);
            this.relationICMS_ICMSPart = new System.Data.DataRelation("ICMS_ICMSPart", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMSPart.ICMS_IdColumn}, false);
            this.relationICMS_ICMSPart.Nested = true;
            base.Relations.Add(this.relationICMS_ICMSPart);
            this.relationICMS_ICMSST = new System.Data.DataRelation("ICMS_ICMSST", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMSST.ICMS_IdColumn}, false);
            this.relationICMS_ICMSST.Nested = true;
            base.Relations.Add(this.relationICMS_ICMSST);
            this.relationICMS_ICMSSN101 = new System.Data.DataRelation("ICMS_ICMSSN101", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMSSN101.ICMS_IdColumn}, false);
            this.relationICMS_ICMSSN101.Nested = true;
            base.Relations.Add(this.relationICMS_ICMSSN101);
            this.relationICMS_ICMSSN102 = new System.Data.DataRelation("ICMS_ICMSSN102", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMSSN102.ICMS_IdColumn}, false);
            this.relationICMS_ICMSSN102.Nested = true;
            base.Relations.Add(this.relationICMS_ICMSSN102);
            this.relationICMS_ICMSSN201 = new System.Data.DataRelation("ICMS_ICMSSN201", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMSSN201.ICMS_IdColumn}, false);
            this.relationICMS_ICMSSN201.Nested = true;
            base.Relations.Add(this.relationICMS_ICMSSN201);
            this.relationICMS_ICMSSN202 = new System.Data.DataRelation("ICMS_ICMSSN202", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMSSN202.ICMS_IdColumn}, false);
            this.relationICMS_ICMSSN202.Nested = true;
            base.Relations.Add(this.relationICMS_ICMSSN202);
            this.relationICMS_ICMSSN500 = new System.Data.DataRelation("ICMS_ICMSSN500", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMSSN500.ICMS_IdColumn}, false);
            this.relationICMS_ICMSSN500.Nested = true;
            base.Relations.Add(this.relationICMS_ICMSSN500);
            this.relationICMS_ICMSSN900 = new System.Data.DataRelation("ICMS_ICMSSN900", new System.Data.DataColumn[] {
                        this.tableICMS.ICMS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMSSN900.ICMS_IdColumn}, false);
            this.relationICMS_ICMSSN900.Nested = true;
            base.Relations.Add(this.relationICMS_ICMSSN900);
            this.relationimposto_IPI = new System.Data.DataRelation("imposto_IPI", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tableIPI.imposto_IdColumn}, false);
            // This is the link that decides where IPI rows appear in written XML: inside imposto.
            // This holds even for IPI rows that also point at impostoDevol.
            this.relationimposto_IPI.Nested = true;
            base.Relations.Add(this.relationimposto_IPI);
            this.relationimpostoDevol_IPI = new System.Data.DataRelation("impostoDevol_IPI", new System.Data.DataColumn[] {
                        this.tableimpostoDevol.impostoDevol_IdColumn}, new System.Data.DataColumn[] {
                        this.tableIPI.impostoDevol_IdColumn}, false);
            // IPI has two parent links, imposto and impostoDevol, and only the imposto link is
            // nested. WriteXml therefore writes IPI elements inside imposto. An IPI row tied only
            // through impostoDevol is not written inside the impostoDevol element; it is matched
            // back to it only by its impostoDevol_Id value. Flipping this flag changes where those
            // rows appear in the written XML.
            this.relationimpostoDevol_IPI.Nested = false;
            base.Relations.Add(this.relationimpostoDevol_IPI);
            // IPITrib and IPINT are nested under IPI. They are therefore written inside the
            // imposto element together with their IPI row.
            this.relationIPI_IPITrib = new System.Data.DataRelation("IPI_IPITrib", new System.Data.DataColumn[] {
                        this.tableIPI.IPI_IdColumn}, new System.Data.DataColumn[] {
                        this.tableIPITrib.IPI_IdColumn}, false);
            this.relationIPI_IPITrib.Nested = true;
            base.Relations.Add(this.relationIPI_IPITrib);
            this.relationIPI_IPINT = new System.Data.DataRelation("IPI_IPINT", new System.Data.DataColumn[] {
                        this.tableIPI.IPI_IdColumn}, new System.Data.DataColumn[] {
                        this.tableIPINT.IPI_IdColumn}, false);
            this.relationIPI_IPINT.Nested = true;
            base.Relations.Add(this.relationIPI_IPINT);
            this.relationimposto_II = new System.Data.DataRelation("imposto_II", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tableII.imposto_IdColumn}, false);
            this.relationimposto_II.Nested = true;
            base.Relations.Add(this.relationimposto_II);
            this.relationimposto_ISSQN = new System.Data.DataRelation("imposto_ISSQN", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tableISSQN.imposto_IdColumn}, false);
            this.relationimposto_ISSQN.Nested = true;
            base.Relations.Add(this.relationimposto_ISSQN);
            // PIS and its four detail tables are all nested, so the details are written inside
            // their PIS element.
            this.relationimposto_PIS = new System.Data.DataRelation("imposto_PIS", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tablePIS.imposto_IdColumn}, false);
            this.relationimposto_PIS.Nested = true;
            base.Relations.Add(this.relationimposto_PIS);
            this.relationPIS_PISAliq = new System.Data.DataRelation("PIS_PISAliq", new System.Data.DataColumn[] {
                        this.tablePIS.PIS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablePISAliq.PIS_IdColumn}, false);
            this.relationPIS_PISAliq.Nested = true;
            base.Relations.Add(this.relationPIS_PISAliq);
            this.relationPIS_PISQtde = new System.Data.DataRelation("PIS_PISQtde", new System.Data.DataColumn[] {
                        this.tablePIS.PIS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablePISQtde.PIS_IdColumn}, false);
            this.relationPIS_PISQtde.Nested = true;
            base.Relations.Add(this.relationPIS_PISQtde);
            this.relationPIS_PISNT = new System.Data.DataRelation("PIS_PISNT", new System.Data.DataColumn[] {
                        this.tablePIS.PIS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablePISNT.PIS_IdColumn}, false);
            this.relationPIS_PISNT.Nested = true;
            base.Relations.Add(this.relationPIS_PISNT);
            this.relationPIS_PISOutr = new System.Data.DataRelation("PIS_PISOutr", new System.Data.DataColumn[] {
                        this.tablePIS.PIS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablePISOutr.PIS_IdColumn}, false);
            this.relationPIS_PISOutr.Nested = true;
            base.Relations.Add(this.relationPIS_PISOutr);
            // PISST is nested directly in imposto, next to PIS rather than inside it.
            this.relationimposto_PISST = new System.Data.DataRelation("imposto_PISST", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tablePISST.imposto_IdColumn}, false);
            this.relationimposto_PISST.Nested = true;
            base.Relations.Add(this.relationimposto_PISST);
            // COFINS follows the PIS layout. COFINS and its details are nested, and COFINSST is
            // nested in imposto beside COFINS.
            this.relationimposto_COFINS = new System.Data.DataRelation("imposto_COFINS", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tableCOFINS.imposto_IdColumn}, false);
            this.relationimposto_COFINS.Nested = true;
            base.Relations.Add(this.relationimposto_COFINS);
            this.relationCOFINS_COFINSAliq = new System.Data.DataRelation("COFINS_COFINSAliq", new System.Data.DataColumn[] {
                        this.tableCOFINS.COFINS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableCOFINSAliq.COFINS_IdColumn}, false);
            this.relationCOFINS_COFINSAliq.Nested = true;
            base.Relations.Add(this.relationCOFINS_COFINSAliq);
            this.relationCOFINS_COFINSQtde = new System.Data.DataRelation("COFINS_COFINSQtde", new System.Data.DataColumn[] {
                        this.tableCOFINS.COFINS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableCOFINSQtde.COFINS_IdColumn}, false);
            this.relationCOFINS_COFINSQtde.Nested = true;
            base.Relations.Add(this.relationCOFINS_COFINSQtde);
            this.relationCOFINS_COFINSNT = new System.Data.DataRelation("COFINS_COFINSNT", new System.Data.DataColumn[] {
                        this.tableCOFINS.COFINS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableCOFINSNT.COFINS_IdColumn}, false);
            this.relationCOFINS_COFINSNT.Nested = true;
            base.Relations.Add(this.relationCOFINS_COFINSNT);
            this.relationCOFINS_COFINSOutr = new System.Data.DataRelation("COFINS_COFINSOutr", new System.Data.DataColumn[] {
                        this.tableCOFINS.COFINS_IdColumn}, new System.Data.DataColumn[] {
                        this.tableCOFINSOutr.COFINS_IdColumn}, false);
            this.relationCOFINS_COFINSOutr.Nested = true;
            base.Relations.Add(this.relationCOFINS_COFINSOutr);
            this.relationimposto_COFINSST = new System.Data.DataRelation("imposto_COFINSST", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tableCOFINSST.imposto_IdColumn}, false);
            this.relationimposto_COFINSST.Nested = true;
            base.Relations.Add(this.relationimposto_COFINSST);
            this.relationimposto_ICMSUFDest = new System.Data.DataRelation("imposto_ICMSUFDest", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMSUFDest.imposto_IdColumn}, false);
            this.relationimposto_ICMSUFDest.Nested = true;
            base.Relations.Add(this.relationimposto_ICMSUFDest);
            // IS and IBSCBS are the last two imposto relations, and both are nested.
            this.relationimposto_IS = new System.Data.DataRelation("imposto_IS", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tableIS.imposto_IdColumn}, false);
            this.relationimposto_IS.Nested = true;
            base.Relations.Add(this.relationimposto_IS);
            this.relationimposto_IBSCBS = new System.Data.DataRelation("imposto_IBSCBS", new System.Data.DataColumn[] {
                        this.tableimposto.imposto_IdColumn}, new System.Data.DataColumn[] {
                        this.tableIBSCBS.imposto_IdColumn}, false);
            this.relationimposto_IBSCBS.Nested = true;
            base.Relations.Add(this.relationimposto_IBSCBS);
            this.relationIBSCBS_gIBSCBS = new System.Data.DataRelation("IBSCBS_gIBSCBS", new System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegIBSCBS.IBSCBS_IdColumn}, false);
            // gIBSCBS is written inside IBSCBS. Below it, only gIBSUF, gTribRegular and
            // gTribCompraGov are nested.
            this.relationIBSCBS_gIBSCBS.Nested = true;
            base.Relations.Add(this.relationIBSCBS_gIBSCBS);
            this.relationgIBSCBS_gIBSUF = new System.Data.DataRelation("gIBSCBS_gIBSUF", new System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegIBSUF.gIBSCBS_IdColumn}, false);
            // gIBSUF is the first value group written inside gIBSCBS, before gIBSMun and gCBS.
            this.relationgIBSCBS_gIBSUF.Nested = true;
            base.Relations.Add(this.relationgIBSCBS_gIBSUF);
            this.relationgIBS_gIBSUF = new System.Data.DataRelation("gIBS_gIBSUF", new System.Data.DataColumn[] {
                        this.tablegIBS.gIBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegIBSUF.gIBS_IdColumn}, false);
            // Only the gIBSCBS link of gIBSUF is nested. gIBSUF rows that belong to gIBS are not
            // written inside the gIBS element. Anyone reading the written XML must join them back
            // through gIBS_Id.
            this.relationgIBS_gIBSUF.Nested = false;
            base.Relations.Add(this.relationgIBS_gIBSUF);
            this.relationgIBSUF_gDif = new System.Data.DataRelation("gIBSUF_gDif", new System.Data.DataColumn[] {
                        this.tablegIBSUF.gIBSUF_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegDif.gIBSUF_IdColumn}, false);
            // gDif has three parent links, and only gCBS_gDif among them is nested. gDif rows tied
            // to gIBSUF are written outside the gIBSUF element and carry only the id column that
            // points back at it.
            this.relationgIBSUF_gDif.Nested = false;
            base.Relations.Add(this.relationgIBSUF_gDif);
            this.relationgIBSMun_gDif = new System.Data.DataRelation("gIBSMun_gDif", new System.Data.DataColumn[] {
                        this.tablegIBSMun.gIBSMun_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegDif.gIBSMun_IdColumn}, false);
            // As with gIBSUF_gDif, a gDif row under a gIBSMun row is not written inside it. The
            // gIBSMun_Id column is the only thing that ties the two together in the XML.
            this.relationgIBSMun_gDif.Nested = false;
            base.Relations.Add(this.relationgIBSMun_gDif);
            this.relationgCBS_gDif = new System.Data.DataRelation("gCBS_gDif", new System.Data.DataColumn[] {
                        this.tablegCBS.gCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegDif.gCBS_IdColumn}, false);
            // This is the only nested parent link of gDif, so gDif elements that belong to a gCBS
            // row are written inside that gCBS element, which itself sits inside gIBSCBS (see
            // gIBSCBS_gCBS below).
            this.relationgCBS_gDif.Nested = true;
            base.Relations.Add(this.relationgCBS_gDif);
            this.relationgIBSUF_gDevTrib = new System.Data.DataRelation("gIBSUF_gDevTrib", new System.Data.DataColumn[] {
                        this.tablegIBSUF.gIBSUF_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegDevTrib.gIBSUF_IdColumn}, false);
            // None of the three gDevTrib relations is nested, so gDevTrib has no nested parent at
            // all. WriteXml writes every gDevTrib row directly under the DataSet element. Its link
            // to a gIBSUF, gIBSMun or gCBS row lives only in the matching id column.
            this.relationgIBSUF_gDevTrib.Nested = false;
            base.Relations.Add(this.relationgIBSUF_gDevTrib);
            this.relationgIBSMun_gDevTrib = new System.Data.DataRelation("gIBSMun_gDevTrib", new System.Data.DataColumn[] {
                        this.tablegIBSMun.gIBSMun_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegDevTrib.gIBSMun_IdColumn}, false);
            // Non-nested like the other two gDevTrib links. A gDevTrib row under a gIBSMun row is
            // found again only through gIBSMun_Id.
            this.relationgIBSMun_gDevTrib.Nested = false;
            base.Relations.Add(this.relationgIBSMun_gDevTrib);
            this.relationgCBS_gDevTrib = new System.Data.DataRelation("gCBS_gDevTrib", new System.Data.DataColumn[] {
                        this.tablegCBS.gCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegDevTrib.gCBS_IdColumn}, false);
            // Non-nested. gDevTrib rows under a gCBS row are not written inside the gCBS element,
            // even though gDif and gALCZFMCBS rows are.
            this.relationgCBS_gDevTrib.Nested = false;
            base.Relations.Add(this.relationgCBS_gDevTrib);
            this.relationgIBSUF_gRed = new System.Data.DataRelation("gIBSUF_gRed", new System.Data.DataColumn[] {
                        this.tablegIBSUF.gIBSUF_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegRed.gIBSUF_IdColumn}, false);
            // All three gRed relations are non-nested. gRed rows are written directly under the
            // DataSet element and are tied to their gIBSUF, gIBSMun or gCBS row only by id.
            this.relationgIBSUF_gRed.Nested = false;
            base.Relations.Add(this.relationgIBSUF_gRed);
            this.relationgIBSMun_gRed = new System.Data.DataRelation("gIBSMun_gRed", new System.Data.DataColumn[] {
                        this.tablegIBSMun.gIBSMun_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegRed.gIBSMun_IdColumn}, false);
            // Non-nested like gIBSUF_gRed. A gRed row belonging to a gIBSMun row is placed outside
            // it in written XML.
            this.relationgIBSMun_gRed.Nested = false;
            base.Relations.Add(this.relationgIBSMun_gRed);
            this.relationgCBS_gRed = new System.Data.DataRelation("gCBS_gRed", new System.Data.DataColumn[] {
                        this.tablegCBS.gCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegRed.gCBS_IdColumn}, false);
            // Non-nested. This completes gRed's three links, none of which puts gRed inside its
            // parent element.
            this.relationgCBS_gRed.Nested = false;
            base.Relations.Add(this.relationgCBS_gRed);
            this.relationgIBSCBS_gIBSMun = new System.Data.DataRelation("gIBSCBS_gIBSMun", new System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegIBSMun.gIBSCBS_IdColumn}, false);
            // Like gIBSUF, gIBSMun is nested under gIBSCBS, so its rows are written inside the
            // gIBSCBS element. None of the relations below gIBSMun is nested, so nothing is
            // written inside a gIBSMun element from these tables.
            this.relationgIBSCBS_gIBSMun.Nested = true;
            base.Relations.Add(this.relationgIBSCBS_gIBSMun);
            this.relationgIBS_gIBSMun = new System.Data.DataRelation("gIBS_gIBSMun", new System.Data.DataColumn[] {
                        this.tablegIBS.gIBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegIBSMun.gIBS_IdColumn}, false);
            // Non-nested, matching gIBS_gIBSUF. Totals-side gIBSMun rows are tied to gIBS only
            // through gIBS_Id.
            this.relationgIBS_gIBSMun.Nested = false;
            base.Relations.Add(this.relationgIBS_gIBSMun);
            this.relationgIBSCBS_gCBS = new System.Data.DataRelation("gIBSCBS_gCBS", new System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegCBS.gIBSCBS_IdColumn}, false);
            // Of gCBS's two parent links only this one is nested, so item gCBS rows are written
            // inside the gIBSCBS element. Their own nested children, gDif through gCBS_gDif and
            // gALCZFMCBS, are written inside each gCBS element.
            this.relationgIBSCBS_gCBS.Nested = true;
            base.Relations.Add(this.relationgIBSCBS_gCBS);
            this.relationIBSCBSTot_gCBS = new System.Data.DataRelation("IBSCBSTot_gCBS", new System.Data.DataColumn[] {
                        this.tableIBSCBSTot.IBSCBSTot_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegCBS.IBSCBSTot_IdColumn}, false);
            // Non-nested, matching gIBSCBS_gCBS. Totals-side gCBS rows are tied to IBSCBSTot only
            // through IBSCBSTot_Id.
            this.relationIBSCBSTot_gCBS.Nested = false;
            base.Relations.Add(this.relationIBSCBSTot_gCBS);
            this.relationgCBS_gALCZFMCBS = new System.Data.DataRelation("gCBS_gALCZFMCBS", new System.Data.DataColumn[] {
                        this.tablegCBS.gCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegALCZFMCBS.gCBS_IdColumn}, false);
            // gALCZFMCBS is written inside its gCBS element.
            this.relationgCBS_gALCZFMCBS.Nested = true;
            base.Relations.Add(this.relationgCBS_gALCZFMCBS);
            this.relationgIBSCBS_gTribRegular = new System.Data.DataRelation("gIBSCBS_gTribRegular", new System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegTribRegular.gIBSCBS_IdColumn}, false);
            // gTribRegular and gTribCompraGov are written inside gIBSCBS.
            this.relationgIBSCBS_gTribRegular.Nested = true;
            base.Relations.Add(this.relationgIBSCBS_gTribRegular);
            this.relationgIBSCBS_gTribCompraGov = new System.Data.DataRelation("gIBSCBS_gTribCompraGov", new System.Data.DataColumn[] {
                        this.tablegIBSCBS.gIBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegTribCompraGov.gIBSCBS_IdColumn}, false);
            this.relationgIBSCBS_gTribCompraGov.Nested = true;
            base.Relations.Add(this.relationgIBSCBS_gTribCompraGov);
            this.relationIBSCBS_gIBSCBSMono = new System.Data.DataRelation("IBSCBS_gIBSCBSMono", new System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegIBSCBSMono.IBSCBS_IdColumn}, false);
            // gIBSCBSMono is nested under IBSCBS, and its four children are nested under it.
            this.relationIBSCBS_gIBSCBSMono.Nested = true;
            base.Relations.Add(this.relationIBSCBS_gIBSCBSMono);
            // The four gMono relations are nested leaves under gIBSCBSMono.
            this.relationgIBSCBSMono_gMonoPadrao = new System.Data.DataRelation("gIBSCBSMono_gMonoPadrao", new System.Data.DataColumn[] {
                        this.tablegIBSCBSMono.gIBSCBSMono_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegMonoPadrao.gIBSCBSMono_IdColumn}, false);
            this.relationgIBSCBSMono_gMonoPadrao.Nested = true;
            base.Relations.Add(this.relationgIBSCBSMono_gMonoPadrao);
            this.relationgIBSCBSMono_gMonoReten = new System.Data.DataRelation("gIBSCBSMono_gMonoReten", new System.Data.DataColumn[] {
                        this.tablegIBSCBSMono.gIBSCBSMono_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegMonoReten.gIBSCBSMono_IdColumn}, false);
            this.relationgIBSCBSMono_gMonoReten.Nested = true;
            base.Relations.Add(this.relationgIBSCBSMono_gMonoReten);
            this.relationgIBSCBSMono_gMonoRet = new System.Data.DataRelation("gIBSCBSMono_gMonoRet", new System.Data.DataColumn[] {
                        this.tablegIBSCBSMono.gIBSCBSMono_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegMonoRet.gIBSCBSMono_IdColumn}, false);
            this.relationgIBSCBSMono_gMonoRet.Nested = true;
            base.Relations.Add(this.relationgIBSCBSMono_gMonoRet);
            this.relationgIBSCBSMono_gMonoDif = new System.Data.DataRelation("gIBSCBSMono_gMonoDif", new System.Data.DataColumn[] {
                        this.tablegIBSCBSMono.gIBSCBSMono_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegMonoDif.gIBSCBSMono_IdColumn}, false);
            this.relationgIBSCBSMono_gMonoDif.Nested = true;
            base.Relations.Add(this.relationgIBSCBSMono_gMonoDif);
            // gTransfCred and gAjusteCompet are nested leaves under IBSCBS.
            this.relationIBSCBS_gTransfCred = new System.Data.DataRelation("IBSCBS_gTransfCred", new System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegTransfCred.IBSCBS_IdColumn}, false);
            this.relationIBSCBS_gTransfCred.Nested = true;
            base.Relations.Add(this.relationIBSCBS_gTransfCred);
            this.relationIBSCBS_gAjusteCompet = new System.Data.DataRelation("IBSCBS_gAjusteCompet", new System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegAjusteCompet.IBSCBS_IdColumn}, false);
            this.relationIBSCBS_gAjusteCompet.Nested = true;
            base.Relations.Add(this.relationIBSCBS_gAjusteCompet);
            this.relationIBSCBS_gEstornoCred = new System.Data.DataRelation("IBSCBS_gEstornoCred", new System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegEstornoCred.IBSCBS_IdColumn}, false);
            // gEstornoCred rows that belong to an IBSCBS row are written inside it. Rows tied only
            // to IBSCBSTot are not (see IBSCBSTot_gEstornoCred).
            this.relationIBSCBS_gEstornoCred.Nested = true;
            base.Relations.Add(this.relationIBSCBS_gEstornoCred);
            this.relationIBSCBSTot_gEstornoCred = new System.Data.DataRelation("IBSCBSTot_gEstornoCred", new System.Data.DataColumn[] {
                        this.tableIBSCBSTot.IBSCBSTot_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegEstornoCred.IBSCBSTot_IdColumn}, false);
            // Only the item-side link of gEstornoCred (IBSCBS_gEstornoCred above) is nested. A
            // totals-side gEstornoCred row is written outside the IBSCBSTot element and is found
            // again only by IBSCBSTot_Id.
            this.relationIBSCBSTot_gEstornoCred.Nested = false;
            // After this relation, no table has more than one nested parent relation. IPI, gIBSUF,
            // gIBSMun, gCBS, gDif and gEstornoCred nest under one parent only. gDevTrib and gRed
            // nest under none, and obsCont and obsFisco, whose relations come below, also nest
            // under none.
            base.Relations.Add(this.relationIBSCBSTot_gEstornoCred);
            // gCredPresOper is nested in IBSCBS, and its two children are nested in turn.
            this.relationIBSCBS_gCredPresOper = new System.Data.DataRelation("IBSCBS_gCredPresOper", new System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegCredPresOper.IBSCBS_IdColumn}, false);
            this.relationIBSCBS_gCredPresOper.Nested = true;
            base.Relations.Add(this.relationIBSCBS_gCredPresOper);
            this.relationgCredPresOper_gIBSCredPres = new System.Data.DataRelation("gCredPresOper_gIBSCredPres", new System.Data.DataColumn[] {
                        this.tablegCredPresOper.gCredPresOper_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegIBSCredPres.gCredPresOper_IdColumn}, false);
            // gIBSCredPres and gCBSCredPres are written inside gCredPresOper.
            this.relationgCredPresOper_gIBSCredPres.Nested = true;
            base.Relations.Add(this.relationgCredPresOper_gIBSCredPres);
            this.relationgCredPresOper_gCBSCredPres = new System.Data.DataRelation("gCredPresOper_gCBSCredPres", new System.Data.DataColumn[] {
                        this.tablegCredPresOper.gCredPresOper_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegCBSCredPres.gCredPresOper_IdColumn}, false);
            this.relationgCredPresOper_gCBSCredPres.Nested = true;
            base.Relations.Add(this.relationgCredPresOper_gCBSCredPres);
            // gCredPresIBSZFM is nested directly in IBSCBS, beside gCredPresOper.
            this.relationIBSCBS_gCredPresIBSZFM = new System.Data.DataRelation("IBSCBS_gCredPresIBSZFM", new System.Data.DataColumn[] {
                        this.tableIBSCBS.IBSCBS_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegCredPresIBSZFM.IBSCBS_IdColumn}, false);
            this.relationIBSCBS_gCredPresIBSZFM.Nested = true;
            base.Relations.Add(this.relationIBSCBS_gCredPresIBSZFM);
            this.relationdet_impostoDevol = new System.Data.DataRelation("det_impostoDevol", new System.Data.DataColumn[] {
                        this.tabledet.det_IdColumn}, new System.Data.DataColumn[] {
                        this.tableimpostoDevol.det_IdColumn}, false);
            // impostoDevol is written inside det. Its IPI rows, however, are not written inside
            // impostoDevol (see impostoDevol_IPI).
            this.relationdet_impostoDevol.Nested = true;
            base.Relations.Add(this.relationdet_impostoDevol);
            this.relationdet_obsItem = new System.Data.DataRelation("det_obsItem", new System.Data.DataColumn[] {
                        this.tabledet.det_IdColumn}, new System.Data.DataColumn[] {
                        this.tableobsItem.det_IdColumn}, false);
            // obsItem is written inside det, but its obsCont and obsFisco rows are not written
            // inside obsItem.
            this.relationdet_obsItem.Nested = true;
            base.Relations.Add(this.relationdet_obsItem);
            this.relationobsItem_obsCont = new System.Data.DataRelation("obsItem_obsCont", new System.Data.DataColumn[] {
                        this.tableobsItem.obsItem_IdColumn}, new System.Data.DataColumn[] {
                        this.tableobsCont.obsItem_IdColumn}, false);
            // None of the four obsCont and obsFisco relations is nested. Those rows are written
            // directly under the DataSet element in both the item case and the infAdic case. Their
            // tie to a parent exists only in obsItem_Id or infAdic_Id.
            this.relationobsItem_obsCont.Nested = false;
            base.Relations.Add(this.relationobsItem_obsCont);
            this.relationinfAdic_obsCont = new System.Data.DataRelation("infAdic_obsCont", new System.Data.DataColumn[] {
                        this.tableinfAdic.infAdic_IdColumn}, new System.Data.DataColumn[] {
                        this.tableobsCont.infAdic_IdColumn}, false);
            // Non-nested like obsItem_obsCont. Document-level obsCont rows are not written inside
            // infAdic, although procRef rows are.
            this.relationinfAdic_obsCont.Nested = false;
            base.Relations.Add(this.relationinfAdic_obsCont);
            this.relationobsItem_obsFisco = new System.Data.DataRelation("obsItem_obsFisco", new System.Data.DataColumn[] {
                        this.tableobsItem.obsItem_IdColumn}, new System.Data.DataColumn[] {
                        this.tableobsFisco.obsItem_IdColumn}, false);
            // Non-nested. obsFisco rows of an item are placed outside the obsItem element.
            this.relationobsItem_obsFisco.Nested = false;
            base.Relations.Add(this.relationobsItem_obsFisco);
            this.relationinfAdic_obsFisco = new System.Data.DataRelation("infAdic_obsFisco", new System.Data.DataColumn[] {
                        this.tableinfAdic.infAdic_IdColumn}, new System.Data.DataColumn[] {
                        this.tableobsFisco.infAdic_IdColumn}, false);
            // Non-nested. This is the last of the four observation links, and none of them places
            // its rows inside the parent element.
            this.relationinfAdic_obsFisco.Nested = false;
            base.Relations.Add(this.relationinfAdic_obsFisco);
            // DFeReferenciado is nested in det.
            this.relationdet_DFeReferenciado = new System.Data.DataRelation("det_DFeReferenciado", new System.Data.DataColumn[] {
                        this.tabledet.det_IdColumn}, new System.Data.DataColumn[] {
                        this.tableDFeReferenciado.det_IdColumn}, false);
            this.relationdet_DFeReferenciado.Nested = true;
            base.Relations.Add(this.relationdet_DFeReferenciado);
            // total is nested in infNFe, and its five relations below are nested too. ICMSTot,
            // ISSQNtot, retTrib, ISTot and IBSCBSTot therefore appear inside the total element.
            this.relationinfNFe_total = new System.Data.DataRelation("infNFe_total", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tabletotal.infNFe_IdColumn}, false);
            this.relationinfNFe_total.Nested = true;
            base.Relations.Add(this.relationinfNFe_total);
            this.relationtotal_ICMSTot = new System.Data.DataRelation("total_ICMSTot", new System.Data.DataColumn[] {
                        this.tabletotal.total_IdColumn}, new System.Data.DataColumn[] {
                        this.tableICMSTot.total_IdColumn}, false);
            this.relationtotal_ICMSTot.Nested = true;
            base.Relations.Add(this.relationtotal_ICMSTot);
            this.relationtotal_ISSQNtot = new System.Data.DataRelation("total_ISSQNtot", new System.Data.DataColumn[] {
                        this.tabletotal.total_IdColumn}, new System.Data.DataColumn[] {
                        this.tableISSQNtot.total_IdColumn}, false);
            this.relationtotal_ISSQNtot.Nested = true;
            base.Relations.Add(this.relationtotal_ISSQNtot);
            this.relationtotal_retTrib = new System.Data.DataRelation("total_retTrib", new System.Data.DataColumn[] {
                        this.tabletotal.total_IdColumn}, new System.Data.DataColumn[] {
                        this.tableretTrib.total_IdColumn}, false);
            this.relationtotal_retTrib.Nested = true;
            base.Relations.Add(this.relationtotal_retTrib);
            this.relationtotal_ISTot = new System.Data.DataRelation("total_ISTot", new System.Data.DataColumn[] {
                        this.tabletotal.total_IdColumn}, new System.Data.DataColumn[] {
                        this.tableISTot.total_IdColumn}, false);
            this.relationtotal_ISTot.Nested = true;
            base.Relations.Add(this.relationtotal_ISTot);
            this.relationtotal_IBSCBSTot = new System.Data.DataRelation("total_IBSCBSTot", new System.Data.DataColumn[] {
                        this.tabletotal.total_IdColumn}, new System.Data.DataColumn[] {
                        this.tableIBSCBSTot.total_IdColumn}, false);
            this.relationtotal_IBSCBSTot.Nested = true;
            base.Relations.Add(this.relationtotal_IBSCBSTot);
            this.relationIBSCBSTot_gIBS = new System.Data.DataRelation("IBSCBSTot_gIBS", new System.Data.DataColumn[] {
                        this.tableIBSCBSTot.IBSCBSTot_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegIBS.IBSCBSTot_IdColumn}, false);
            // gIBS is written inside IBSCBSTot. Its gIBSUF and gIBSMun rows are not written inside
            // gIBS.
            this.relationIBSCBSTot_gIBS.Nested = true;
            base.Relations.Add(this.relationIBSCBSTot_gIBS);
            this.relationIBSCBSTot_gMono = new System.Data.DataRelation("IBSCBSTot_gMono", new System.Data.DataColumn[] {
                        this.tableIBSCBSTot.IBSCBSTot_IdColumn}, new System.Data.DataColumn[] {
                        this.tablegMono.IBSCBSTot_IdColumn}, false);
            // gMono is a nested leaf under IBSCBSTot.
            this.relationIBSCBSTot_gMono.Nested = true;
            base.Relations.Add(this.relationIBSCBSTot_gMono);
            // All six transp relations, including vol_lacres, are nested. The transport subtree is
            // written as one block inside infNFe.
            this.relationinfNFe_transp = new System.Data.DataRelation("infNFe_transp", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tabletransp.infNFe_IdColumn}, false);
            this.relationinfNFe_transp.Nested = true;
            base.Relations.Add(this.relationinfNFe_transp);
            this.relationtransp_transporta = new System.Data.DataRelation("transp_transporta", new System.Data.DataColumn[] {
                        this.tabletransp.transp_IdColumn}, new System.Data.DataColumn[] {
                        this.tabletransporta.transp_IdColumn}, false);
            this.relationtransp_transporta.Nested = true;
            base.Relations.Add(this.relationtransp_transporta);
            this.relationtransp_retTransp = new System.Data.DataRelation("transp_retTransp", new System.Data.DataColumn[] {
                        this.tabletransp.transp_IdColumn}, new System.Data.DataColumn[] {
                        this.tableretTransp.transp_IdColumn}, false);
            this.relationtransp_retTransp.Nested = true;
            base.Relations.Add(this.relationtransp_retTransp);
            this.relationtransp_veicTransp = new System.Data.DataRelation("transp_veicTransp", new System.Data.DataColumn[] {
                        this.tabletransp.transp_IdColumn}, new System.Data.DataColumn[] {
                        this.tableveicTransp.transp_IdColumn}, false);
            this.relationtransp_veicTransp.Nested = true;
            base.Relations.Add(this.relationtransp_veicTransp);
            this.relationtransp_reboque = new System.Data.DataRelation("transp_reboque", new System.Data.DataColumn[] {
                        this.tabletransp.transp_IdColumn}, new System.Data.DataColumn[] {
                        this.tablereboque.transp_IdColumn}, false);
            this.relationtransp_reboque.Nested = true;
            base.Relations.Add(this.relationtransp_reboque);
            this.relationtransp_vol = new System.Data.DataRelation("transp_vol", new System.Data.DataColumn[] {
                        this.tabletransp.transp_IdColumn}, new System.Data.DataColumn[] {
                        this.tablevol.transp_IdColumn}, false);
            this.relationtransp_vol.Nested = true;
            base.Relations.Add(this.relationtransp_vol);
            this.relationvol_lacres = new System.Data.DataRelation("vol_lacres", new System.Data.DataColumn[] {
                        this.tablevol.vol_IdColumn}, new System.Data.DataColumn[] {
                        this.tablelacres.vol_IdColumn}, false);
            this.relationvol_lacres.Nested = true;
            base.Relations.Add(this.relationvol_lacres);
            // cobr, fat and dup are all nested.
            this.relationinfNFe_cobr = new System.Data.DataRelation("infNFe_cobr", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tablecobr.infNFe_IdColumn}, false);
            this.relationinfNFe_cobr.Nested = true;
            base.Relations.Add(this.relationinfNFe_cobr);
            this.relationcobr_fat = new System.Data.DataRelation("cobr_fat", new System.Data.DataColumn[] {
                        this.tablecobr.cobr_IdColumn}, new System.Data.DataColumn[] {
                        this.tablefat.cobr_IdColumn}, false);
            this.relationcobr_fat.Nested = true;
            base.Relations.Add(this.relationcobr_fat);
            this.relationcobr_dup = new System.Data.DataRelation("cobr_dup", new System.Data.DataColumn[] {
                        this.tablecobr.cobr_IdColumn}, new System.Data.DataColumn[] {
                        this.tabledup.cobr_IdColumn}, false);
            this.relationcobr_dup.Nested = true;
            base.Relations.Add(this.relationcobr_dup);
            // pag, detPag and card are nested three deep inside infNFe.
            this.relationinfNFe_pag = new System.Data.DataRelation("infNFe_pag", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tablepag.infNFe_IdColumn}, false);
            this.relationinfNFe_pag.Nested = true;
            base.Relations.Add(this.relationinfNFe_pag);
            this.relationpag_detPag = new System.Data.DataRelation("pag_detPag", new System.Data.DataColumn[] {
                        this.tablepag.pag_IdColumn}, new System.Data.DataColumn[] {
                        this.tabledetPag.pag_IdColumn}, false);
            this.relationpag_detPag.Nested = true;
            base.Relations.Add(this.relationpag_detPag);
            this.relationdetPag_card = new System.Data.DataRelation("detPag_card", new System.Data.DataColumn[] {
                        this.tabledetPag.detPag_IdColumn}, new System.Data.DataColumn[] {
                        this.tablecard.detPag_IdColumn}, false);
            this.relationdetPag_card.Nested = true;
            base.Relations.Add(this.relationdetPag_card);
            this.relationinfNFe_infIntermed = new System.Data.DataRelation("infNFe_infIntermed", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableinfIntermed.infNFe_IdColumn}, false);
            this.relationinfNFe_infIntermed.Nested = true;
            base.Relations.Add(this.relationinfNFe_infIntermed);
            // infAdic is nested in infNFe, but only one of its three child relations is nested.
            this.relationinfNFe_infAdic = new System.Data.DataRelation("infNFe_infAdic", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableinfAdic.infNFe_IdColumn}, false);
            this.relationinfNFe_infAdic.Nested = true;
            base.Relations.Add(this.relationinfNFe_infAdic);
            this.relationinfAdic_procRef = new System.Data.DataRelation("infAdic_procRef", new System.Data.DataColumn[] {
                        this.tableinfAdic.infAdic_IdColumn}, new System.Data.DataColumn[] {
                        this.tableprocRef.infAdic_IdColumn}, false);
            // procRef is the only infAdic child that is written inside infAdic.
            this.relationinfAdic_procRef.Nested = true;
            base.Relations.Add(this.relationinfAdic_procRef);
            // exporta and compra are nested leaves.
            this.relationinfNFe_exporta = new System.Data.DataRelation("infNFe_exporta", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableexporta.infNFe_IdColumn}, false);
            this.relationinfNFe_exporta.Nested = true;
            base.Relations.Add(this.relationinfNFe_exporta);
            this.relationinfNFe_compra = new System.Data.DataRelation("infNFe_compra", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tablecompra.infNFe_IdColumn}, false);
            this.relationinfNFe_compra.Nested = true;
            base.Relations.Add(this.relationinfNFe_compra);
            // cana is nested, and so are its two children.
            this.relationinfNFe_cana = new System.Data.DataRelation("infNFe_cana", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tablecana.infNFe_IdColumn}, false);
            this.relationinfNFe_cana.Nested = true;
            base.Relations.Add(this.relationinfNFe_cana);
            this.relationcana_forDia = new System.Data.DataRelation("cana_forDia", new System.Data.DataColumn[] {
                        this.tablecana.cana_IdColumn}, new System.Data.DataColumn[] {
                        this.tableforDia.cana_IdColumn}, false);
            this.relationcana_forDia.Nested = true;
            base.Relations.Add(this.relationcana_forDia);
            this.relationcana_deduc = new System.Data.DataRelation("cana_deduc", new System.Data.DataColumn[] {
                        this.tablecana.cana_IdColumn}, new System.Data.DataColumn[] {
                        this.tablededuc.cana_IdColumn}, false);
            this.relationcana_deduc.Nested = true;
            base.Relations.Add(this.relationcana_deduc);
            // infRespTec and infSolicNFF are nested leaves.
            this.relationinfNFe_infRespTec = new System.Data.DataRelation("infNFe_infRespTec", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableinfRespTec.infNFe_IdColumn}, false);
            this.relationinfNFe_infRespTec.Nested = true;
            base.Relations.Add(this.relationinfNFe_infRespTec);
            this.relationinfNFe_infSolicNFF = new System.Data.DataRelation("infNFe_infSolicNFF", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableinfSolicNFF.infNFe_IdColumn}, false);
            this.relationinfNFe_infSolicNFF.Nested = true;
            base.Relations.Add(this.relationinfNFe_infSolicNFF);
            // agropecuario is nested, together with defensivo and guiaTransito.
            this.relationinfNFe_agropecuario = new System.Data.DataRelation("infNFe_agropecuario", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableagropecuario.infNFe_IdColumn}, false);
            this.relationinfNFe_agropecuario.Nested = true;
            base.Relations.Add(this.relationinfNFe_agropecuario);
            this.relationagropecuario_defensivo = new System.Data.DataRelation("agropecuario_defensivo", new System.Data.DataColumn[] {
                        this.tableagropecuario.agropecuario_IdColumn}, new System.Data.DataColumn[] {
                        this.tabledefensivo.agropecuario_IdColumn}, false);
            this.relationagropecuario_defensivo.Nested = true;
            base.Relations.Add(this.relationagropecuario_defensivo);
            this.relationagropecuario_guiaTransito = new System.Data.DataRelation("agropecuario_guiaTransito", new System.Data.DataColumn[] {
                        this.tableagropecuario.agropecuario_IdColumn}, new System.Data.DataColumn[] {
                        this.tableguiaTransito.agropecuario_IdColumn}, false);
            this.relationagropecuario_guiaTransito.Nested = true;
            base.Relations.Add(this.relationagropecuario_guiaTransito);
            // infPAA is nested in infNFe.
            this.relationinfNFe_infPAA = new System.Data.DataRelation("infNFe_infPAA", new System.Data.DataColumn[] {
                        this.tableinfNFe.infNFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableinfPAA.infNFe_IdColumn}, false);
            this.relationinfNFe_infPAA.Nested = true;
            base.Relations.Add(this.relationinfNFe_infPAA);
            this.relationinfPAA_PAASignature = new System.Data.DataRelation("infPAA_PAASignature", new System.Data.DataColumn[] {
                        this.tableinfPAA.infPAA_IdColumn}, new System.Data.DataColumn[] {
                        this.tablePAASignature.infPAA_IdColumn}, false);
            // The infPAA, PAASignature and RSAKeyValue chain is nested all the way down inside
            // infNFe.
            this.relationinfPAA_PAASignature.Nested = true;
            base.Relations.Add(this.relationinfPAA_PAASignature);
            this.relationPAASignature_RSAKeyValue = new System.Data.DataRelation("PAASignature_RSAKeyValue", new System.Data.DataColumn[] {
                        this.tablePAASignature.PAASignature_IdColumn}, new System.Data.DataColumn[] {
                        this.tableRSAKeyValue.PAASignature_IdColumn}, false);
            this.relationPAASignature_RSAKeyValue.Nested = true;
            base.Relations.Add(this.relationPAASignature_RSAKeyValue);
            // infNFeSupl is nested in NFe, so it is written inside the NFe element but outside
            // infNFe.
            this.relationNFe_infNFeSupl = new System.Data.DataRelation("NFe_infNFeSupl", new System.Data.DataColumn[] {
                        this.tableNFe.NFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableinfNFeSupl.NFe_IdColumn}, false);
            this.relationNFe_infNFeSupl.Nested = true;
            base.Relations.Add(this.relationNFe_infNFeSupl);
            this.relationNFe_Signature = new System.Data.DataRelation("NFe_Signature", new System.Data.DataColumn[] {
                        this.tableNFe.NFe_IdColumn}, new System.Data.DataColumn[] {
                        this.tableSignature.NFe_IdColumn}, false);
            // Signature is written inside NFe, beside infNFe rather than within it.
            this.relationNFe_Signature.Nested = true;
            base.Relations.Add(this.relationNFe_Signature);
            // The whole Signature subtree, down to Transform and X509Data, is nested. Each
            // signature is therefore written as one block inside its NFe element.
            this.relationSignature_SignedInfo = new System.Data.DataRelation("Signature_SignedInfo", new System.Data.DataColumn[] {
                        this.tableSignature.Signature_IdColumn}, new System.Data.DataColumn[] {
                        this.tableSignedInfo.Signature_IdColumn}, false);
            this.relationSignature_SignedInfo.Nested = true;
            base.Relations.Add(this.relationSignature_SignedInfo);
            this.relationSignedInfo_CanonicalizationMethod = new System.Data.DataRelation("SignedInfo_CanonicalizationMethod", new System.Data.DataColumn[] {
                        this.tableSignedInfo.SignedInfo_IdColumn}, new System.Data.DataColumn[] {
                        this.tableCanonicalizationMethod.SignedInfo_IdColumn}, false);
            this.relationSignedInfo_CanonicalizationMethod.Nested = true;
            base.Relations.Add(this.relationSignedInfo_CanonicalizationMethod);
            this.relationSignedInfo_SignatureMethod = new System.Data.DataRelation("SignedInfo_SignatureMethod", new System.Data.DataColumn[] {
                        this.tableSignedInfo.SignedInfo_IdColumn}, new System.Data.DataColumn[] {
                        this.tableSignatureMethod.SignedInfo_IdColumn}, false);
            this.relationSignedInfo_SignatureMethod.Nested = true;
            base.Relations.Add(this.relationSignedInfo_SignatureMethod);
            this.relationSignedInfo_Reference = new System.Data.DataRelation("SignedInfo_Reference", new System.Data.DataColumn[] {
                        this.tableSignedInfo.SignedInfo_IdColumn}, new System.Data.DataColumn[] {
                        this.tableReference.SignedInfo_IdColumn}, false);
            this.relationSignedInfo_Reference.Nested = true;
            base.Relations.Add(this.relationSignedInfo_Reference);
            this.relationReference_Transforms = new System.Data.DataRelation("Reference_Transforms", new System.Data.DataColumn[] {
                        this.tableReference.Reference_IdColumn}, new System.Data.DataColumn[] {
                        this.tableTransforms.Reference_IdColumn}, false);
            this.relationReference_Transforms.Nested = true;
            base.Relations.Add(this.relationReference_Transforms);
            this.relationTransforms_Transform = new System.Data.DataRelation("Transforms_Transform", new System.Data.DataColumn[] {
                        this.tableTransforms.Transforms_IdColumn}, new System.Data.DataColumn[] {
                        this.tableTransform.Transforms_IdColumn}, false);
            this.relationTransforms_Transform.Nested = true;
            base.Relations.Add(this.relationTransforms_Transform);
            this.relationReference_DigestMethod = new System.Data.DataRelation("Reference_DigestMethod", new System.Data.DataColumn[] {
                        this.tableReference.Reference_IdColumn}, new System.Data.DataColumn[] {
                        this.tableDigestMethod.Reference_IdColumn}, false);
            this.relationReference_DigestMethod.Nested = true;
            base.Relations.Add(this.relationReference_DigestMethod);
            this.relationSignature_SignatureValue = new System.Data.DataRelation("Signature_SignatureValue", new System.Data.DataColumn[] {
                        this.tableSignature.Signature_IdColumn}, new System.Data.DataColumn[] {
                        this.tableSignatureValue.Signature_IdColumn}, false);
            this.relationSignature_SignatureValue.Nested = true;
            base.Relations.Add(this.relationSignature_SignatureValue);
            this.relationSignature_KeyInfo = new System.Data.DataRelation("Signature_KeyInfo", new System.Data.DataColumn[] {
                        this.tableSignature.Signature_IdColumn}, new System.Data.DataColumn[] {
                        this.tableKeyInfo.Signature_IdColumn}, false);
            this.relationSignature_KeyInfo.Nested = true;
            base.Relations.Add(this.relationSignature_KeyInfo);
            // This relation and the 165 before it each match, by name and columns, one constraint
            // built above.
            this.relationKeyInfo_X509Data = new System.Data.DataRelation("KeyInfo_X509Data", new System.Data.DataColumn[] {
                        this.tableKeyInfo.KeyInfo_IdColumn}, new System.Data.DataColumn[] {
                        this.tableX509Data.KeyInfo_IdColumn}, false);
            this.relationKeyInfo_X509Data.Nested = true;
            // Last relation. Every table except enviNFe now has at least one parent relation.
            base.Relations.Add(this.relationKeyInfo_X509Data);
        }
    }
}
