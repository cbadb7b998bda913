// The typed tables and rows of the NF-e 3.10 (PL_008h2) DataSet, written from their callers in BriveVan.Objetos
// (clsNFe.Gerar_Dataset_pl_008h2.cs fills them, clsNFe.Gerar_XML_pl_008h2.cs writes the XML from them): only the tables, columns, parent rows and child
// lists those callers use. Data columns are text, as in the layout.
namespace pl_008h2 {
    using System.Data;

    public partial class NewDataSet {
        /// <summary>
        /// NFeDataTable is the root table of the tree. It passes null where every other table names
        /// a parent, and it lists no columns after the row factory. Its rows exist only to be
        /// parents, and infNFeDataTable names "NFe" as its parent string.
        /// </summary>
        public class NFeDataTable : TableBase<NFeRow> {
            /// <summary>
            /// The factory passes the table's DataRowBuilder to the internal NFeRow constructor.
            /// DataRowBuilder has no public constructor, so an NFeRow can only be created through
            /// this table's NewRow. Every other table in the file uses the same factory pattern for
            /// its own row class.
            /// </summary>
            public NFeDataTable() : base("NFe", null, b => new NFeRow(b)) { }
            /// <summary>
            /// DataTable.NewRow returns a detached row with this table's columns. The cast succeeds
            /// because the factory above builds an NFeRow. If the factory and the cast named
            /// different row classes, this line would throw InvalidCastException.
            /// </summary>
            public NFeRow NewNFeRow() => (NFeRow)this.NewRow();
            /// <summary>
            /// The row stays detached and absent from Rows until this call. Rows.Add throws
            /// ArgumentNullException for null. It throws ArgumentException when the row belongs to
            /// another table or is already in this one, so adding the same row twice fails.
            /// </summary>
            public void AddNFeRow(NFeRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// NFeRow has no properties, no parent accessor and no child getter. The link down to
        /// infNFe is reached only from the child side, through infNFeRow.NFeRow.
        /// </summary>
        public class NFeRow : RowBase {
            internal NFeRow(DataRowBuilder rb) : base(rb) { }
        }

        /// <summary>
        /// infNFeDataTable sits directly under the root and names "NFe" as its parent string. That
        /// string must equal the first argument of NFeDataTable's constructor, because a mismatched
        /// string is not a compile error. Fourteen child tables name "infNFe" as their parent,
        /// which makes this row the hub of the tree.
        /// </summary>
        public class infNFeDataTable : TableBase<infNFeRow> {
            public infNFeDataTable() : base("infNFe", "NFe", b => new infNFeRow(b), "@versao", "@Id") { }
            public infNFeRow NewinfNFeRow() => (infNFeRow)this.NewRow();
            public void AddinfNFeRow(infNFeRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An infNFeRow has two text values, one parent accessor and fourteen child getters. Each
        /// getter passes the name of a child table as a string. A renamed child table needs the
        /// matching string changed here as well.
        /// </summary>
        public class infNFeRow : RowBase {
            internal infNFeRow(DataRowBuilder rb) : base(rb) { }
            public string versao { get => this.Get(); set => this.Set(value); }
            public string Id { get => this.Get(); set => this.Set(value); }
            /// <summary>
            /// The parent is found by row type alone, since GetParent receives no relation name.
            /// The child getters below pass a name to GetChildren. Each row class in this file has
            /// at most one parent type.
            /// </summary>
            public NFeRow NFeRow { get => this.GetParent<NFeRow>(); set => this.SetParent(value); }
            /// <summary>
            /// The string "ide" must equal the first argument of ideDataTable's constructor. The
            /// same rule holds for every GetChildren string in the file.
            /// </summary>
            public ideRow[] GetideRows() => this.GetChildren<ideRow>("ide");
            public emitRow[] GetemitRows() => this.GetChildren<emitRow>("emit");
            public destRow[] GetdestRows() => this.GetChildren<destRow>("dest");
            public retiradaRow[] GetretiradaRows() => this.GetChildren<retiradaRow>("retirada");
            public entregaRow[] GetentregaRows() => this.GetChildren<entregaRow>("entrega");
            public autXMLRow[] GetautXMLRows() => this.GetChildren<autXMLRow>("autXML");
            /// <summary>
            /// Each det row is itself a parent of prod and imposto rows. The path NFe → infNFe →
            /// det → prod → DI → adi is six tables deep, the longest chain alongside the imposto
            /// branches.
            /// </summary>
            public detRow[] GetdetRows() => this.GetChildren<detRow>("det");
            /// <summary>
            /// totalRow has no columns of its own. Its values live in the ICMSTot, ISSQNtot and
            /// retTrib rows reached through it.
            /// </summary>
            public totalRow[] GettotalRows() => this.GetChildren<totalRow>("total");
            public transpRow[] GettranspRows() => this.GetChildren<transpRow>("transp");
            /// <summary>
            /// cobrRow carries no values either; fat and dup hold them.
            /// </summary>
            public cobrRow[] GetcobrRows() => this.GetChildren<cobrRow>("cobr");
            public pagRow[] GetpagRows() => this.GetChildren<pagRow>("pag");
            public infAdicRow[] GetinfAdicRows() => this.GetChildren<infAdicRow>("infAdic");
            public exportaRow[] GetexportaRows() => this.GetChildren<exportaRow>("exporta");
            public compraRow[] GetcompraRows() => this.GetChildren<compraRow>("compra");
        }

        /// <summary>
        /// ideDataTable lists 23 columns under "infNFe", from cUF to xJust. The ideRow properties
        /// below follow the same order. This table has one child table, NFref.
        /// </summary>
        public class ideDataTable : TableBase<ideRow> {
            /// <summary>
            /// dhEmi, dhSaiEnt and dhCont are strings like every other column. Any date format they
            /// must follow is fixed by whoever assigns them, not by this constructor.
            /// </summary>
            public ideDataTable() : base("ide", "infNFe", b => new ideRow(b), "cUF", "cNF", "natOp", "indPag", "mod", "serie", "nNF", "dhEmi", "dhSaiEnt", "tpNF", "idDest", "cMunFG", "tpImp", "tpEmis", "cDV", "tpAmb", "finNFe", "indFinal", "indPres", "procEmi", "verProc", "dhCont", "xJust") { }
            public ideRow NewideRow() => (ideRow)this.NewRow();
            public void AddideRow(ideRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ideRow has 23 string properties, one per constructor column, plus a parent infNFeRow
        /// and a single child list of NFrefRow.
        /// </summary>
        public class ideRow : RowBase {
            internal ideRow(DataRowBuilder rb) : base(rb) { }
            public string cUF { get => this.Get(); set => this.Set(value); }
            public string cNF { get => this.Get(); set => this.Set(value); }
            public string natOp { get => this.Get(); set => this.Set(value); }
            /// <summary>
            /// indPag appears only in this table.
            /// </summary>
            public string indPag { get => this.Get(); set => this.Set(value); }
            public string mod { get => this.Get(); set => this.Set(value); }
            public string serie { get => this.Get(); set => this.Set(value); }
            public string nNF { get => this.Get(); set => this.Set(value); }
            public string dhEmi { get => this.Get(); set => this.Set(value); }
            public string dhSaiEnt { get => this.Get(); set => this.Set(value); }
            public string tpNF { get => this.Get(); set => this.Set(value); }
            public string idDest { get => this.Get(); set => this.Set(value); }
            public string cMunFG { get => this.Get(); set => this.Set(value); }
            public string tpImp { get => this.Get(); set => this.Set(value); }
            public string tpEmis { get => this.Get(); set => this.Set(value); }
            public string cDV { get => this.Get(); set => this.Set(value); }
            public string tpAmb { get => this.Get(); set => this.Set(value); }
            public string finNFe { get => this.Get(); set => this.Set(value); }
            public string indFinal { get => this.Get(); set => this.Set(value); }
            public string indPres { get => this.Get(); set => this.Set(value); }
            public string procEmi { get => this.Get(); set => this.Set(value); }
            public string verProc { get => this.Get(); set => this.Set(value); }
            public string dhCont { get => this.Get(); set => this.Set(value); }
            public string xJust { get => this.Get(); set => this.Set(value); }
            /// <summary>
            /// The setter hands the given infNFeRow to SetParent. The getter asks GetParent for an
            /// infNFeRow by type, with no relation name.
            /// </summary>
            public infNFeRow infNFeRow { get => this.GetParent<infNFeRow>(); set => this.SetParent(value); }
            /// <summary>
            /// The name "NFref" must equal the first argument of NFrefDataTable's constructor.
            /// </summary>
            public NFrefRow[] GetNFrefRows() => this.GetChildren<NFrefRow>("NFref");
        }

        /// <summary>
        /// NFrefDataTable sits under "ide" with two columns, refNFe and refCTe. Three further
        /// tables, refNF, refNFP and refECF, name "NFref" as their parent.
        /// </summary>
        public class NFrefDataTable : TableBase<NFrefRow> {
            public NFrefDataTable() : base("NFref", "ide", b => new NFrefRow(b), "refNFe", "refCTe") { }
            public NFrefRow NewNFrefRow() => (NFrefRow)this.NewRow();
            public void AddNFrefRow(NFrefRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An NFrefRow is the only row class here whose parent is an ideRow. Its three child
        /// getters cover refNF, refNFP and refECF.
        /// </summary>
        public class NFrefRow : RowBase {
            internal NFrefRow(DataRowBuilder rb) : base(rb) { }
            public string refNFe { get => this.Get(); set => this.Set(value); }
            public string refCTe { get => this.Get(); set => this.Set(value); }
            public ideRow ideRow { get => this.GetParent<ideRow>(); set => this.SetParent(value); }
            public refNFRow[] GetrefNFRows() => this.GetChildren<refNFRow>("refNF");
            public refNFPRow[] GetrefNFPRows() => this.GetChildren<refNFPRow>("refNFP");
            public refECFRow[] GetrefECFRows() => this.GetChildren<refECFRow>("refECF");
        }

        /// <summary>
        /// refNFDataTable has six columns: cUF, AAMM, CNPJ, mod, serie and nNF. refNFP repeats all
        /// six and adds CPF and IE. A column added to one table is not added to the other.
        /// </summary>
        public class refNFDataTable : TableBase<refNFRow> {
            public refNFDataTable() : base("refNF", "NFref", b => new refNFRow(b), "cUF", "AAMM", "CNPJ", "mod", "serie", "nNF") { }
            public refNFRow NewrefNFRow() => (refNFRow)this.NewRow();
            public void AddrefNFRow(refNFRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A refNFRow exposes the six refNF columns and a parent NFrefRow. It has no children.
        /// </summary>
        public class refNFRow : RowBase {
            internal refNFRow(DataRowBuilder rb) : base(rb) { }
            public string cUF { get => this.Get(); set => this.Set(value); }
            public string AAMM { get => this.Get(); set => this.Set(value); }
            public string CNPJ { get => this.Get(); set => this.Set(value); }
            public string mod { get => this.Get(); set => this.Set(value); }
            public string serie { get => this.Get(); set => this.Set(value); }
            public string nNF { get => this.Get(); set => this.Set(value); }
            public NFrefRow NFrefRow { get => this.GetParent<NFrefRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// refNFPDataTable has eight columns. CPF comes right after AAMM, and IE right after CNPJ,
        /// so the order differs from refNF even for the columns the two share.
        /// </summary>
        public class refNFPDataTable : TableBase<refNFPRow> {
            public refNFPDataTable() : base("refNFP", "NFref", b => new refNFPRow(b), "cUF", "AAMM", "CPF", "CNPJ", "IE", "mod", "serie", "nNF") { }
            public refNFPRow NewrefNFPRow() => (refNFPRow)this.NewRow();
            public void AddrefNFPRow(refNFPRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A refNFPRow keeps the refNFP constructor order in its properties. Its parent is the same
        /// NFrefRow type used by refNF and refECF.
        /// </summary>
        public class refNFPRow : RowBase {
            internal refNFPRow(DataRowBuilder rb) : base(rb) { }
            public string cUF { get => this.Get(); set => this.Set(value); }
            public string AAMM { get => this.Get(); set => this.Set(value); }
            public string CPF { get => this.Get(); set => this.Set(value); }
            public string CNPJ { get => this.Get(); set => this.Set(value); }
            public string IE { get => this.Get(); set => this.Set(value); }
            public string mod { get => this.Get(); set => this.Set(value); }
            public string serie { get => this.Get(); set => this.Set(value); }
            public string nNF { get => this.Get(); set => this.Set(value); }
            public NFrefRow NFrefRow { get => this.GetParent<NFrefRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// refECFDataTable has three columns, mod, nECF and nCOO. It is the third and last child
        /// table of NFref.
        /// </summary>
        public class refECFDataTable : TableBase<refECFRow> {
            public refECFDataTable() : base("refECF", "NFref", b => new refECFRow(b), "mod", "nECF", "nCOO") { }
            public refECFRow NewrefECFRow() => (refECFRow)this.NewRow();
            public void AddrefECFRow(refECFRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// The refECFRow shares only the name mod with refNF and refNFP. Each table holds its own
        /// column with that name.
        /// </summary>
        public class refECFRow : RowBase {
            internal refECFRow(DataRowBuilder rb) : base(rb) { }
            public string mod { get => this.Get(); set => this.Set(value); }
            public string nECF { get => this.Get(); set => this.Set(value); }
            public string nCOO { get => this.Get(); set => this.Set(value); }
            public NFrefRow NFrefRow { get => this.GetParent<NFrefRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// emitDataTable lists nine columns under "infNFe" and has one child table, enderEmit. CNPJ
        /// and CPF are two separate columns, so a row may have either, both or neither set.
        /// </summary>
        public class emitDataTable : TableBase<emitRow> {
            public emitDataTable() : base("emit", "infNFe", b => new emitRow(b), "CNPJ", "CPF", "xNome", "xFant", "IE", "IEST", "IM", "CNAE", "CRT") { }
            public emitRow NewemitRow() => (emitRow)this.NewRow();
            public void AddemitRow(emitRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An emitRow has nine string properties, a parent infNFeRow and a child list of
        /// enderEmitRow.
        /// </summary>
        public class emitRow : RowBase {
            internal emitRow(DataRowBuilder rb) : base(rb) { }
            public string CNPJ { get => this.Get(); set => this.Set(value); }
            public string CPF { get => this.Get(); set => this.Set(value); }
            public string xNome { get => this.Get(); set => this.Set(value); }
            public string xFant { get => this.Get(); set => this.Set(value); }
            public string IE { get => this.Get(); set => this.Set(value); }
            public string IEST { get => this.Get(); set => this.Set(value); }
            public string IM { get => this.Get(); set => this.Set(value); }
            public string CNAE { get => this.Get(); set => this.Set(value); }
            public string CRT { get => this.Get(); set => this.Set(value); }
            public infNFeRow infNFeRow { get => this.GetParent<infNFeRow>(); set => this.SetParent(value); }
            /// <summary>
            /// The string "enderEmit" must equal the first argument of enderEmitDataTable's
            /// constructor.
            /// </summary>
            public enderEmitRow[] GetenderEmitRows() => this.GetChildren<enderEmitRow>("enderEmit");
        }

        /// <summary>
        /// enderEmitDataTable lists eleven columns, from xLgr to fone. enderDest uses the same
        /// names in the same order. Only the parent string differs: "emit" here, "dest" there.
        /// </summary>
        public class enderEmitDataTable : TableBase<enderEmitRow> {
            public enderEmitDataTable() : base("enderEmit", "emit", b => new enderEmitRow(b), "xLgr", "nro", "xCpl", "xBairro", "cMun", "xMun", "UF", "CEP", "cPais", "xPais", "fone") { }
            public enderEmitRow NewenderEmitRow() => (enderEmitRow)this.NewRow();
            public void AddenderEmitRow(enderEmitRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An enderEmitRow has the eleven address properties and a parent emitRow. It has no
        /// children.
        /// </summary>
        public class enderEmitRow : RowBase {
            internal enderEmitRow(DataRowBuilder rb) : base(rb) { }
            public string xLgr { get => this.Get(); set => this.Set(value); }
            public string nro { get => this.Get(); set => this.Set(value); }
            public string xCpl { get => this.Get(); set => this.Set(value); }
            public string xBairro { get => this.Get(); set => this.Set(value); }
            public string cMun { get => this.Get(); set => this.Set(value); }
            public string xMun { get => this.Get(); set => this.Set(value); }
            public string UF { get => this.Get(); set => this.Set(value); }
            public string CEP { get => this.Get(); set => this.Set(value); }
            public string cPais { get => this.Get(); set => this.Set(value); }
            public string xPais { get => this.Get(); set => this.Set(value); }
            public string fone { get => this.Get(); set => this.Set(value); }
            /// <summary>
            /// The parent here is found by type emitRow. enderDestRow looks for destRow, even
            /// though the two row classes have the same columns.
            /// </summary>
            public emitRow emitRow { get => this.GetParent<emitRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// destDataTable lists nine columns under "infNFe". It shares CNPJ, CPF, xNome, IE and IM
        /// with emit. It adds idEstrangeiro, indIEDest, ISUF and email, and leaves out xFant, IEST,
        /// CNAE and CRT.
        /// </summary>
        public class destDataTable : TableBase<destRow> {
            public destDataTable() : base("dest", "infNFe", b => new destRow(b), "CNPJ", "CPF", "idEstrangeiro", "xNome", "indIEDest", "IE", "ISUF", "IM", "email") { }
            public destRow NewdestRow() => (destRow)this.NewRow();
            public void AdddestRow(destRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A destRow has nine string properties, a parent infNFeRow and a child list of
        /// enderDestRow.
        /// </summary>
        public class destRow : RowBase {
            internal destRow(DataRowBuilder rb) : base(rb) { }
            public string CNPJ { get => this.Get(); set => this.Set(value); }
            public string CPF { get => this.Get(); set => this.Set(value); }
            public string idEstrangeiro { get => this.Get(); set => this.Set(value); }
            public string xNome { get => this.Get(); set => this.Set(value); }
            public string indIEDest { get => this.Get(); set => this.Set(value); }
            public string IE { get => this.Get(); set => this.Set(value); }
            public string ISUF { get => this.Get(); set => this.Set(value); }
            public string IM { get => this.Get(); set => this.Set(value); }
            public string email { get => this.Get(); set => this.Set(value); }
            public infNFeRow infNFeRow { get => this.GetParent<infNFeRow>(); set => this.SetParent(value); }
            /// <summary>
            /// The string "enderDest" must equal the first argument of enderDestDataTable's
            /// constructor.
            /// </summary>
            public enderDestRow[] GetenderDestRows() => this.GetChildren<enderDestRow>("enderDest");
        }

        /// <summary>
        /// enderDestDataTable has the same eleven columns as enderEmit, with "dest" as its parent
        /// string.
        /// </summary>
        public class enderDestDataTable : TableBase<enderDestRow> {
            public enderDestDataTable() : base("enderDest", "dest", b => new enderDestRow(b), "xLgr", "nro", "xCpl", "xBairro", "cMun", "xMun", "UF", "CEP", "cPais", "xPais", "fone") { }
            public enderDestRow NewenderDestRow() => (enderDestRow)this.NewRow();
            public void AddenderDestRow(enderDestRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An enderDestRow differs from enderEmitRow only in its parent accessor, which returns a
        /// destRow.
        /// </summary>
        public class enderDestRow : RowBase {
            internal enderDestRow(DataRowBuilder rb) : base(rb) { }
            public string xLgr { get => this.Get(); set => this.Set(value); }
            public string nro { get => this.Get(); set => this.Set(value); }
            public string xCpl { get => this.Get(); set => this.Set(value); }
            public string xBairro { get => this.Get(); set => this.Set(value); }
            public string cMun { get => this.Get(); set => this.Set(value); }
            public string xMun { get => this.Get(); set => this.Set(value); }
            public string UF { get => this.Get(); set => this.Set(value); }
            public string CEP { get => this.Get(); set => this.Set(value); }
            public string cPais { get => this.Get(); set => this.Set(value); }
            public string xPais { get => this.Get(); set => this.Set(value); }
            public string fone { get => this.Get(); set => this.Set(value); }
            public destRow destRow { get => this.GetParent<destRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// retiradaDataTable lists nine columns under "infNFe": CNPJ, CPF and seven address
        /// columns. entrega has the identical list. Neither table has children.
        /// </summary>
        public class retiradaDataTable : TableBase<retiradaRow> {
            public retiradaDataTable() : base("retirada", "infNFe", b => new retiradaRow(b), "CNPJ", "CPF", "xLgr", "nro", "xCpl", "xBairro", "cMun", "xMun", "UF") { }
            public retiradaRow NewretiradaRow() => (retiradaRow)this.NewRow();
            public void AddretiradaRow(retiradaRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A retiradaRow has the nine retirada properties and a parent infNFeRow.
        /// </summary>
        public class retiradaRow : RowBase {
            internal retiradaRow(DataRowBuilder rb) : base(rb) { }
            public string CNPJ { get => this.Get(); set => this.Set(value); }
            public string CPF { get => this.Get(); set => this.Set(value); }
            public string xLgr { get => this.Get(); set => this.Set(value); }
            public string nro { get => this.Get(); set => this.Set(value); }
            public string xCpl { get => this.Get(); set => this.Set(value); }
            public string xBairro { get => this.Get(); set => this.Set(value); }
            public string cMun { get => this.Get(); set => this.Set(value); }
            public string xMun { get => this.Get(); set => this.Set(value); }
            public string UF { get => this.Get(); set => this.Set(value); }
            public infNFeRow infNFeRow { get => this.GetParent<infNFeRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// entregaDataTable matches retirada column for column. Changing one list leaves the other
        /// as it was.
        /// </summary>
        public class entregaDataTable : TableBase<entregaRow> {
            public entregaDataTable() : base("entrega", "infNFe", b => new entregaRow(b), "CNPJ", "CPF", "xLgr", "nro", "xCpl", "xBairro", "cMun", "xMun", "UF") { }
            public entregaRow NewentregaRow() => (entregaRow)this.NewRow();
            public void AddentregaRow(entregaRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An entregaRow mirrors retiradaRow, including the parent infNFeRow accessor.
        /// </summary>
        public class entregaRow : RowBase {
            internal entregaRow(DataRowBuilder rb) : base(rb) { }
            public string CNPJ { get => this.Get(); set => this.Set(value); }
            public string CPF { get => this.Get(); set => this.Set(value); }
            public string xLgr { get => this.Get(); set => this.Set(value); }
            public string nro { get => this.Get(); set => this.Set(value); }
            public string xCpl { get => this.Get(); set => this.Set(value); }
            public string xBairro { get => this.Get(); set => this.Set(value); }
            public string cMun { get => this.Get(); set => this.Set(value); }
            public string xMun { get => this.Get(); set => this.Set(value); }
            public string UF { get => this.Get(); set => this.Set(value); }
            public infNFeRow infNFeRow { get => this.GetParent<infNFeRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// autXMLDataTable has two columns, CNPJ and CPF, and sits directly under "infNFe". An
        /// infNFeRow can hold any number of these rows, all reached through GetautXMLRows.
        /// </summary>
        public class autXMLDataTable : TableBase<autXMLRow> {
            public autXMLDataTable() : base("autXML", "infNFe", b => new autXMLRow(b), "CNPJ", "CPF") { }
            public autXMLRow NewautXMLRow() => (autXMLRow)this.NewRow();
            public void AddautXMLRow(autXMLRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An autXMLRow is a leaf: two properties and a parent infNFeRow, with no child getter.
        /// </summary>
        public class autXMLRow : RowBase {
            internal autXMLRow(DataRowBuilder rb) : base(rb) { }
            public string CNPJ { get => this.Get(); set => this.Set(value); }
            public string CPF { get => this.Get(); set => this.Set(value); }
            public infNFeRow infNFeRow { get => this.GetParent<infNFeRow>(); set => this.SetParent(value); }
        }

        public class detDataTable : TableBase<detRow> {
            public detDataTable() : base("det", "infNFe", b => new detRow(b), "@nItem", "infAdProd") { }
            public detRow NewdetRow() => (detRow)this.NewRow();
            public void AdddetRow(detRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A detRow groups the prod and imposto rows of one entry under the same infNFeRow.
        /// </summary>
        public class detRow : RowBase {
            internal detRow(DataRowBuilder rb) : base(rb) { }
            public string nItem { get => this.Get(); set => this.Set(value); }
            public string infAdProd { get => this.Get(); set => this.Set(value); }
            public infNFeRow infNFeRow { get => this.GetParent<infNFeRow>(); set => this.SetParent(value); }
            /// <summary>
            /// The string "prod" must equal the first argument of prodDataTable's constructor.
            /// </summary>
            public prodRow[] GetprodRows() => this.GetChildren<prodRow>("prod");
            /// <summary>
            /// The string "imposto" must equal the first argument of impostoDataTable's
            /// constructor.
            /// </summary>
            public impostoRow[] GetimpostoRows() => this.GetChildren<impostoRow>("imposto");
        }

        /// <summary>
        /// prodDataTable lists 25 columns under "det", from cProd to nRECOPI. Three child tables
        /// name "prod" as parent: DI, detExport and comb. qCom, vUnCom, vProd and the other
        /// number-like columns are strings, so no arithmetic happens at this level.
        /// </summary>
        public class prodDataTable : TableBase<prodRow> {
            public prodDataTable() : base("prod", "det", b => new prodRow(b), "cProd", "cEAN", "xProd", "NCM", "NVE", "CEST", "EXTIPI", "CFOP", "uCom", "qCom", "vUnCom", "vProd", "cEANTrib", "uTrib", "qTrib", "vUnTrib", "vFrete", "vSeg", "vDesc", "vOutro", "indTot", "xPed", "nItemPed", "nFCI", "nRECOPI") { }
            public prodRow NewprodRow() => (prodRow)this.NewRow();
            public void AddprodRow(prodRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A prodRow has the 25 prod properties, a parent detRow and three child lists.
        /// </summary>
        public class prodRow : RowBase {
            internal prodRow(DataRowBuilder rb) : base(rb) { }
            public string cProd { get => this.Get(); set => this.Set(value); }
            public string cEAN { get => this.Get(); set => this.Set(value); }
            public string xProd { get => this.Get(); set => this.Set(value); }
            public string NCM { get => this.Get(); set => this.Set(value); }
            public string NVE { get => this.Get(); set => this.Set(value); }
            public string CEST { get => this.Get(); set => this.Set(value); }
            public string EXTIPI { get => this.Get(); set => this.Set(value); }
            public string CFOP { get => this.Get(); set => this.Set(value); }
            public string uCom { get => this.Get(); set => this.Set(value); }
            public string qCom { get => this.Get(); set => this.Set(value); }
            public string vUnCom { get => this.Get(); set => this.Set(value); }
            public string vProd { get => this.Get(); set => this.Set(value); }
            public string cEANTrib { get => this.Get(); set => this.Set(value); }
            public string uTrib { get => this.Get(); set => this.Set(value); }
            public string qTrib { get => this.Get(); set => this.Set(value); }
            public string vUnTrib { get => this.Get(); set => this.Set(value); }
            public string vFrete { get => this.Get(); set => this.Set(value); }
            public string vSeg { get => this.Get(); set => this.Set(value); }
            public string vDesc { get => this.Get(); set => this.Set(value); }
            public string vOutro { get => this.Get(); set => this.Set(value); }
            public string indTot { get => this.Get(); set => this.Set(value); }
            /// <summary>
            /// xPed is also a column of compra. The two are separate columns in separate tables.
            /// </summary>
            public string xPed { get => this.Get(); set => this.Set(value); }
            public string nItemPed { get => this.Get(); set => this.Set(value); }
            public string nFCI { get => this.Get(); set => this.Set(value); }
            public string nRECOPI { get => this.Get(); set => this.Set(value); }
            public detRow detRow { get => this.GetParent<detRow>(); set => this.SetParent(value); }
            public DIRow[] GetDIRows() => this.GetChildren<DIRow>("DI");
            public detExportRow[] GetdetExportRows() => this.GetChildren<detExportRow>("detExport");
            /// <summary>
            /// The string "comb" must equal the first argument of combDataTable's constructor.
            /// </summary>
            public combRow[] GetcombRows() => this.GetChildren<combRow>("comb");
        }

        /// <summary>
        /// DIDataTable lists eleven columns under "prod" and is the parent of the adi table. dDI
        /// and dDesemb are strings with no fixed date format here.
        /// </summary>
        public class DIDataTable : TableBase<DIRow> {
            public DIDataTable() : base("DI", "prod", b => new DIRow(b), "nDI", "dDI", "xLocDesemb", "UFDesemb", "dDesemb", "tpViaTransp", "vAFRMM", "tpIntermedio", "CNPJ", "UFTerceiro", "cExportador") { }
            public DIRow NewDIRow() => (DIRow)this.NewRow();
            public void AddDIRow(DIRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A DIRow has eleven properties, a parent prodRow and a child list of adiRow.
        /// </summary>
        public class DIRow : RowBase {
            internal DIRow(DataRowBuilder rb) : base(rb) { }
            public string nDI { get => this.Get(); set => this.Set(value); }
            public string dDI { get => this.Get(); set => this.Set(value); }
            public string xLocDesemb { get => this.Get(); set => this.Set(value); }
            public string UFDesemb { get => this.Get(); set => this.Set(value); }
            public string dDesemb { get => this.Get(); set => this.Set(value); }
            public string tpViaTransp { get => this.Get(); set => this.Set(value); }
            public string vAFRMM { get => this.Get(); set => this.Set(value); }
            public string tpIntermedio { get => this.Get(); set => this.Set(value); }
            public string CNPJ { get => this.Get(); set => this.Set(value); }
            public string UFTerceiro { get => this.Get(); set => this.Set(value); }
            public string cExportador { get => this.Get(); set => this.Set(value); }
            public prodRow prodRow { get => this.GetParent<prodRow>(); set => this.SetParent(value); }
            /// <summary>
            /// The string "adi" must equal the first argument of adiDataTable's constructor.
            /// </summary>
            public adiRow[] GetadiRows() => this.GetChildren<adiRow>("adi");
        }

        /// <summary>
        /// adiDataTable has five columns under "DI". nDraw also appears in detExport, as a separate
        /// column in a separate table.
        /// </summary>
        public class adiDataTable : TableBase<adiRow> {
            public adiDataTable() : base("adi", "DI", b => new adiRow(b), "nAdicao", "nSeqAdic", "cFabricante", "vDescDI", "nDraw") { }
            public adiRow NewadiRow() => (adiRow)this.NewRow();
            public void AddadiRow(adiRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An adiRow is a leaf six tables below NFe, with a parent DIRow and no children.
        /// </summary>
        public class adiRow : RowBase {
            internal adiRow(DataRowBuilder rb) : base(rb) { }
            public string nAdicao { get => this.Get(); set => this.Set(value); }
            public string nSeqAdic { get => this.Get(); set => this.Set(value); }
            public string cFabricante { get => this.Get(); set => this.Set(value); }
            public string vDescDI { get => this.Get(); set => this.Set(value); }
            public string nDraw { get => this.Get(); set => this.Set(value); }
            public DIRow DIRow { get => this.GetParent<DIRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// detExportDataTable holds a single column, nDraw, under "prod". exportInd names it as
        /// parent, so each detExport row can carry several exportInd rows.
        /// </summary>
        public class detExportDataTable : TableBase<detExportRow> {
            public detExportDataTable() : base("detExport", "prod", b => new detExportRow(b), "nDraw") { }
            public detExportRow NewdetExportRow() => (detExportRow)this.NewRow();
            public void AdddetExportRow(detExportRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A detExportRow has one property, a parent prodRow and a child list of exportIndRow.
        /// </summary>
        public class detExportRow : RowBase {
            internal detExportRow(DataRowBuilder rb) : base(rb) { }
            public string nDraw { get => this.Get(); set => this.Set(value); }
            public prodRow prodRow { get => this.GetParent<prodRow>(); set => this.SetParent(value); }
            public exportIndRow[] GetexportIndRows() => this.GetChildren<exportIndRow>("exportInd");
        }

        /// <summary>
        /// exportIndDataTable has three columns: nRE, chNFe and qExport.
        /// </summary>
        public class exportIndDataTable : TableBase<exportIndRow> {
            public exportIndDataTable() : base("exportInd", "detExport", b => new exportIndRow(b), "nRE", "chNFe", "qExport") { }
            public exportIndRow NewexportIndRow() => (exportIndRow)this.NewRow();
            public void AddexportIndRow(exportIndRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An exportIndRow reaches NFe through detExport, prod, det and infNFe.
        /// </summary>
        public class exportIndRow : RowBase {
            internal exportIndRow(DataRowBuilder rb) : base(rb) { }
            public string nRE { get => this.Get(); set => this.Set(value); }
            public string chNFe { get => this.Get(); set => this.Set(value); }
            public string qExport { get => this.Get(); set => this.Set(value); }
            public detExportRow detExportRow { get => this.GetParent<detExportRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// combDataTable has three columns, cProdANP, pMixGN and UFCons, under "prod".
        /// </summary>
        public class combDataTable : TableBase<combRow> {
            public combDataTable() : base("comb", "prod", b => new combRow(b), "cProdANP", "pMixGN", "UFCons") { }
            public combRow NewcombRow() => (combRow)this.NewRow();
            public void AddcombRow(combRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A combRow is a leaf with three properties and a parent prodRow.
        /// </summary>
        public class combRow : RowBase {
            internal combRow(DataRowBuilder rb) : base(rb) { }
            public string cProdANP { get => this.Get(); set => this.Set(value); }
            public string pMixGN { get => this.Get(); set => this.Set(value); }
            public string UFCons { get => this.Get(); set => this.Set(value); }
            public prodRow prodRow { get => this.GetParent<prodRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// impostoDataTable has one column, vTotTrib, under "det". Nine tables name "imposto" as
        /// parent: ICMS, IPI, II, PIS, PISST, COFINS, COFINSST, ISSQN and ICMSUFDest.
        /// </summary>
        public class impostoDataTable : TableBase<impostoRow> {
            public impostoDataTable() : base("imposto", "det", b => new impostoRow(b), "vTotTrib") { }
            public impostoRow NewimpostoRow() => (impostoRow)this.NewRow();
            public void AddimpostoRow(impostoRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An impostoRow carries vTotTrib and nine child getters. The string passed to each getter
        /// must equal the first argument of the matching table's constructor.
        /// </summary>
        public class impostoRow : RowBase {
            internal impostoRow(DataRowBuilder rb) : base(rb) { }
            public string vTotTrib { get => this.Get(); set => this.Set(value); }
            public detRow detRow { get => this.GetParent<detRow>(); set => this.SetParent(value); }
            public ICMSRow[] GetICMSRows() => this.GetChildren<ICMSRow>("ICMS");
            public IPIRow[] GetIPIRows() => this.GetChildren<IPIRow>("IPI");
            public IIRow[] GetIIRows() => this.GetChildren<IIRow>("II");
            public PISRow[] GetPISRows() => this.GetChildren<PISRow>("PIS");
            public PISSTRow[] GetPISSTRows() => this.GetChildren<PISSTRow>("PISST");
            public COFINSRow[] GetCOFINSRows() => this.GetChildren<COFINSRow>("COFINS");
            public COFINSSTRow[] GetCOFINSSTRows() => this.GetChildren<COFINSSTRow>("COFINSST");
            public ISSQNRow[] GetISSQNRows() => this.GetChildren<ISSQNRow>("ISSQN");
            public ICMSUFDestRow[] GetICMSUFDestRows() => this.GetChildren<ICMSUFDestRow>("ICMSUFDest");
        }

        /// <summary>
        /// ICMSDataTable lists no columns. It only groups the fifteen ICMS variant tables, each of
        /// which names "ICMS" as parent.
        /// </summary>
        public class ICMSDataTable : TableBase<ICMSRow> {
            public ICMSDataTable() : base("ICMS", "imposto", b => new ICMSRow(b)) { }
            public ICMSRow NewICMSRow() => (ICMSRow)this.NewRow();
            public void AddICMSRow(ICMSRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ICMSRow has no values of its own. Its data sits in whichever variant child rows are
        /// attached to it. Nothing in this class limits how many variant rows one ICMSRow may
        /// carry.
        /// </summary>
        public class ICMSRow : RowBase {
            internal ICMSRow(DataRowBuilder rb) : base(rb) { }
            public impostoRow impostoRow { get => this.GetParent<impostoRow>(); set => this.SetParent(value); }
            /// <summary>
            /// The string "ICMS00" must equal the first argument of ICMS00DataTable's constructor.
            /// Each of the fifteen getters pairs its string with a table name in the same way.
            /// </summary>
            public ICMS00Row[] GetICMS00Rows() => this.GetChildren<ICMS00Row>("ICMS00");
            public ICMS10Row[] GetICMS10Rows() => this.GetChildren<ICMS10Row>("ICMS10");
            public ICMS20Row[] GetICMS20Rows() => this.GetChildren<ICMS20Row>("ICMS20");
            public ICMS30Row[] GetICMS30Rows() => this.GetChildren<ICMS30Row>("ICMS30");
            public ICMS40Row[] GetICMS40Rows() => this.GetChildren<ICMS40Row>("ICMS40");
            public ICMS51Row[] GetICMS51Rows() => this.GetChildren<ICMS51Row>("ICMS51");
            public ICMS60Row[] GetICMS60Rows() => this.GetChildren<ICMS60Row>("ICMS60");
            public ICMS70Row[] GetICMS70Rows() => this.GetChildren<ICMS70Row>("ICMS70");
            public ICMS90Row[] GetICMS90Rows() => this.GetChildren<ICMS90Row>("ICMS90");
            public ICMSSN101Row[] GetICMSSN101Rows() => this.GetChildren<ICMSSN101Row>("ICMSSN101");
            public ICMSSN102Row[] GetICMSSN102Rows() => this.GetChildren<ICMSSN102Row>("ICMSSN102");
            public ICMSSN201Row[] GetICMSSN201Rows() => this.GetChildren<ICMSSN201Row>("ICMSSN201");
            public ICMSSN202Row[] GetICMSSN202Rows() => this.GetChildren<ICMSSN202Row>("ICMSSN202");
            public ICMSSN500Row[] GetICMSSN500Rows() => this.GetChildren<ICMSSN500Row>("ICMSSN500");
            public ICMSSN900Row[] GetICMSSN900Rows() => this.GetChildren<ICMSSN900Row>("ICMSSN900");
        }

        /// <summary>
        /// ICMS00DataTable has six columns: orig, CST, modBC, vBC, pICMS and vICMS. ICMS10 and
        /// ICMS70 start with these same six names, though ICMS70 places pRedBC among them.
        /// </summary>
        public class ICMS00DataTable : TableBase<ICMS00Row> {
            public ICMS00DataTable() : base("ICMS00", "ICMS", b => new ICMS00Row(b), "orig", "CST", "modBC", "vBC", "pICMS", "vICMS") { }
            public ICMS00Row NewICMS00Row() => (ICMS00Row)this.NewRow();
            public void AddICMS00Row(ICMS00Row row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ICMS00Row exposes the six ICMS00 columns and a parent ICMSRow.
        /// </summary>
        public class ICMS00Row : RowBase {
            internal ICMS00Row(DataRowBuilder rb) : base(rb) { }
            public string orig { get => this.Get(); set => this.Set(value); }
            public string CST { get => this.Get(); set => this.Set(value); }
            public string modBC { get => this.Get(); set => this.Set(value); }
            public string vBC { get => this.Get(); set => this.Set(value); }
            public string pICMS { get => this.Get(); set => this.Set(value); }
            public string vICMS { get => this.Get(); set => this.Set(value); }
            public ICMSRow ICMSRow { get => this.GetParent<ICMSRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// ICMS10DataTable has twelve columns: the six of ICMS00 followed by modBCST, pMVAST,
        /// pRedBCST, vBCST, pICMSST and vICMSST. That six-column block recurs in ICMS30, ICMS70,
        /// ICMS90 and three ICMSSN tables.
        /// </summary>
        public class ICMS10DataTable : TableBase<ICMS10Row> {
            public ICMS10DataTable() : base("ICMS10", "ICMS", b => new ICMS10Row(b), "orig", "CST", "modBC", "vBC", "pICMS", "vICMS", "modBCST", "pMVAST", "pRedBCST", "vBCST", "pICMSST", "vICMSST") { }
            public ICMS10Row NewICMS10Row() => (ICMS10Row)this.NewRow();
            public void AddICMS10Row(ICMS10Row row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ICMS10Row has twelve properties in constructor order and a parent ICMSRow.
        /// </summary>
        public class ICMS10Row : RowBase {
            internal ICMS10Row(DataRowBuilder rb) : base(rb) { }
            public string orig { get => this.Get(); set => this.Set(value); }
            public string CST { get => this.Get(); set => this.Set(value); }
            public string modBC { get => this.Get(); set => this.Set(value); }
            public string vBC { get => this.Get(); set => this.Set(value); }
            public string pICMS { get => this.Get(); set => this.Set(value); }
            public string vICMS { get => this.Get(); set => this.Set(value); }
            public string modBCST { get => this.Get(); set => this.Set(value); }
            public string pMVAST { get => this.Get(); set => this.Set(value); }
            public string pRedBCST { get => this.Get(); set => this.Set(value); }
            public string vBCST { get => this.Get(); set => this.Set(value); }
            public string pICMSST { get => this.Get(); set => this.Set(value); }
            public string vICMSST { get => this.Get(); set => this.Set(value); }
            public ICMSRow ICMSRow { get => this.GetParent<ICMSRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// ICMS20DataTable has nine columns. pRedBC comes before vBC, and the list ends with
        /// vICMSDeson and motDesICMS.
        /// </summary>
        public class ICMS20DataTable : TableBase<ICMS20Row> {
            public ICMS20DataTable() : base("ICMS20", "ICMS", b => new ICMS20Row(b), "orig", "CST", "modBC", "pRedBC", "vBC", "pICMS", "vICMS", "vICMSDeson", "motDesICMS") { }
            public ICMS20Row NewICMS20Row() => (ICMS20Row)this.NewRow();
            public void AddICMS20Row(ICMS20Row row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ICMS20Row has the nine ICMS20 properties and a parent ICMSRow.
        /// </summary>
        public class ICMS20Row : RowBase {
            internal ICMS20Row(DataRowBuilder rb) : base(rb) { }
            public string orig { get => this.Get(); set => this.Set(value); }
            public string CST { get => this.Get(); set => this.Set(value); }
            public string modBC { get => this.Get(); set => this.Set(value); }
            public string pRedBC { get => this.Get(); set => this.Set(value); }
            public string vBC { get => this.Get(); set => this.Set(value); }
            public string pICMS { get => this.Get(); set => this.Set(value); }
            public string vICMS { get => this.Get(); set => this.Set(value); }
            public string vICMSDeson { get => this.Get(); set => this.Set(value); }
            public string motDesICMS { get => this.Get(); set => this.Set(value); }
            public ICMSRow ICMSRow { get => this.GetParent<ICMSRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// ICMS30DataTable has ten columns: orig, CST, the six-column block starting at modBCST,
        /// then vICMSDeson and motDesICMS. It has no modBC, vBC, pICMS or vICMS.
        /// </summary>
        public class ICMS30DataTable : TableBase<ICMS30Row> {
            public ICMS30DataTable() : base("ICMS30", "ICMS", b => new ICMS30Row(b), "orig", "CST", "modBCST", "pMVAST", "pRedBCST", "vBCST", "pICMSST", "vICMSST", "vICMSDeson", "motDesICMS") { }
            public ICMS30Row NewICMS30Row() => (ICMS30Row)this.NewRow();
            public void AddICMS30Row(ICMS30Row row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ICMS30Row holds only the columns after CST that belong to that block and the closing
        /// pair.
        /// </summary>
        public class ICMS30Row : RowBase {
            internal ICMS30Row(DataRowBuilder rb) : base(rb) { }
            public string orig { get => this.Get(); set => this.Set(value); }
            public string CST { get => this.Get(); set => this.Set(value); }
            public string modBCST { get => this.Get(); set => this.Set(value); }
            public string pMVAST { get => this.Get(); set => this.Set(value); }
            public string pRedBCST { get => this.Get(); set => this.Set(value); }
            public string vBCST { get => this.Get(); set => this.Set(value); }
            public string pICMSST { get => this.Get(); set => this.Set(value); }
            public string vICMSST { get => this.Get(); set => this.Set(value); }
            public string vICMSDeson { get => this.Get(); set => this.Set(value); }
            public string motDesICMS { get => this.Get(); set => this.Set(value); }
            public ICMSRow ICMSRow { get => this.GetParent<ICMSRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// ICMS40DataTable has four columns: orig, CST, vICMSDeson and motDesICMS.
        /// </summary>
        public class ICMS40DataTable : TableBase<ICMS40Row> {
            public ICMS40DataTable() : base("ICMS40", "ICMS", b => new ICMS40Row(b), "orig", "CST", "vICMSDeson", "motDesICMS") { }
            public ICMS40Row NewICMS40Row() => (ICMS40Row)this.NewRow();
            public void AddICMS40Row(ICMS40Row row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ICMS40Row is the smallest ICMS variant that still carries CST.
        /// </summary>
        public class ICMS40Row : RowBase {
            internal ICMS40Row(DataRowBuilder rb) : base(rb) { }
            public string orig { get => this.Get(); set => this.Set(value); }
            public string CST { get => this.Get(); set => this.Set(value); }
            public string vICMSDeson { get => this.Get(); set => this.Set(value); }
            public string motDesICMS { get => this.Get(); set => this.Set(value); }
            public ICMSRow ICMSRow { get => this.GetParent<ICMSRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// ICMS51DataTable has ten columns. vICMSOp, pDif and vICMSDif sit between pICMS and vICMS,
        /// so vICMS comes last here, unlike in ICMS00 and ICMS20.
        /// </summary>
        public class ICMS51DataTable : TableBase<ICMS51Row> {
            public ICMS51DataTable() : base("ICMS51", "ICMS", b => new ICMS51Row(b), "orig", "CST", "modBC", "pRedBC", "vBC", "pICMS", "vICMSOp", "pDif", "vICMSDif", "vICMS") { }
            public ICMS51Row NewICMS51Row() => (ICMS51Row)this.NewRow();
            public void AddICMS51Row(ICMS51Row row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ICMS51Row has ten properties in constructor order and a parent ICMSRow.
        /// </summary>
        public class ICMS51Row : RowBase {
            internal ICMS51Row(DataRowBuilder rb) : base(rb) { }
            public string orig { get => this.Get(); set => this.Set(value); }
            public string CST { get => this.Get(); set => this.Set(value); }
            public string modBC { get => this.Get(); set => this.Set(value); }
            public string pRedBC { get => this.Get(); set => this.Set(value); }
            public string vBC { get => this.Get(); set => this.Set(value); }
            public string pICMS { get => this.Get(); set => this.Set(value); }
            public string vICMSOp { get => this.Get(); set => this.Set(value); }
            public string pDif { get => this.Get(); set => this.Set(value); }
            public string vICMSDif { get => this.Get(); set => this.Set(value); }
            public string vICMS { get => this.Get(); set => this.Set(value); }
            public ICMSRow ICMSRow { get => this.GetParent<ICMSRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// ICMS60DataTable has four columns. vBCSTRet and vICMSSTRet also appear in ICMSSN500,
        /// whose only other difference is CSOSN in place of CST.
        /// </summary>
        public class ICMS60DataTable : TableBase<ICMS60Row> {
            public ICMS60DataTable() : base("ICMS60", "ICMS", b => new ICMS60Row(b), "orig", "CST", "vBCSTRet", "vICMSSTRet") { }
            public ICMS60Row NewICMS60Row() => (ICMS60Row)this.NewRow();
            public void AddICMS60Row(ICMS60Row row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ICMS60Row has four properties and a parent ICMSRow.
        /// </summary>
        public class ICMS60Row : RowBase {
            internal ICMS60Row(DataRowBuilder rb) : base(rb) { }
            public string orig { get => this.Get(); set => this.Set(value); }
            public string CST { get => this.Get(); set => this.Set(value); }
            public string vBCSTRet { get => this.Get(); set => this.Set(value); }
            public string vICMSSTRet { get => this.Get(); set => this.Set(value); }
            public ICMSRow ICMSRow { get => this.GetParent<ICMSRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// ICMS70DataTable lists fifteen columns: orig, CST, modBC, pRedBC, vBC, pICMS, vICMS, the
        /// six-column block, vICMSDeson and motDesICMS.
        /// </summary>
        public class ICMS70DataTable : TableBase<ICMS70Row> {
            public ICMS70DataTable() : base("ICMS70", "ICMS", b => new ICMS70Row(b), "orig", "CST", "modBC", "pRedBC", "vBC", "pICMS", "vICMS", "modBCST", "pMVAST", "pRedBCST", "vBCST", "pICMSST", "vICMSST", "vICMSDeson", "motDesICMS") { }
            public ICMS70Row NewICMS70Row() => (ICMS70Row)this.NewRow();
            public void AddICMS70Row(ICMS70Row row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ICMS70Row has fifteen properties in constructor order and a parent ICMSRow.
        /// </summary>
        public class ICMS70Row : RowBase {
            internal ICMS70Row(DataRowBuilder rb) : base(rb) { }
            public string orig { get => this.Get(); set => this.Set(value); }
            public string CST { get => this.Get(); set => this.Set(value); }
            public string modBC { get => this.Get(); set => this.Set(value); }
            public string pRedBC { get => this.Get(); set => this.Set(value); }
            public string vBC { get => this.Get(); set => this.Set(value); }
            public string pICMS { get => this.Get(); set => this.Set(value); }
            public string vICMS { get => this.Get(); set => this.Set(value); }
            public string modBCST { get => this.Get(); set => this.Set(value); }
            public string pMVAST { get => this.Get(); set => this.Set(value); }
            public string pRedBCST { get => this.Get(); set => this.Set(value); }
            public string vBCST { get => this.Get(); set => this.Set(value); }
            public string pICMSST { get => this.Get(); set => this.Set(value); }
            public string vICMSST { get => this.Get(); set => this.Set(value); }
            public string vICMSDeson { get => this.Get(); set => this.Set(value); }
            public string motDesICMS { get => this.Get(); set => this.Set(value); }
            public ICMSRow ICMSRow { get => this.GetParent<ICMSRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// ICMS90DataTable has the same fifteen names as ICMS70. Here vBC comes before pRedBC,
        /// while ICMS70 has pRedBC first.
        /// </summary>
        public class ICMS90DataTable : TableBase<ICMS90Row> {
            public ICMS90DataTable() : base("ICMS90", "ICMS", b => new ICMS90Row(b), "orig", "CST", "modBC", "vBC", "pRedBC", "pICMS", "vICMS", "modBCST", "pMVAST", "pRedBCST", "vBCST", "pICMSST", "vICMSST", "vICMSDeson", "motDesICMS") { }
            public ICMS90Row NewICMS90Row() => (ICMS90Row)this.NewRow();
            public void AddICMS90Row(ICMS90Row row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ICMS90Row keeps vBC before pRedBC, matching its own table rather than ICMS70.
        /// </summary>
        public class ICMS90Row : RowBase {
            internal ICMS90Row(DataRowBuilder rb) : base(rb) { }
            public string orig { get => this.Get(); set => this.Set(value); }
            public string CST { get => this.Get(); set => this.Set(value); }
            public string modBC { get => this.Get(); set => this.Set(value); }
            public string vBC { get => this.Get(); set => this.Set(value); }
            public string pRedBC { get => this.Get(); set => this.Set(value); }
            public string pICMS { get => this.Get(); set => this.Set(value); }
            public string vICMS { get => this.Get(); set => this.Set(value); }
            public string modBCST { get => this.Get(); set => this.Set(value); }
            public string pMVAST { get => this.Get(); set => this.Set(value); }
            public string pRedBCST { get => this.Get(); set => this.Set(value); }
            public string vBCST { get => this.Get(); set => this.Set(value); }
            public string pICMSST { get => this.Get(); set => this.Set(value); }
            public string vICMSST { get => this.Get(); set => this.Set(value); }
            public string vICMSDeson { get => this.Get(); set => this.Set(value); }
            public string motDesICMS { get => this.Get(); set => this.Set(value); }
            public ICMSRow ICMSRow { get => this.GetParent<ICMSRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// ICMSSN101DataTable has four columns: orig, CSOSN, pCredSN and vCredICMSSN. Every ICMSSN
        /// table uses CSOSN where the ICMS00 to ICMS90 tables use CST, and no table here has both.
        /// </summary>
        public class ICMSSN101DataTable : TableBase<ICMSSN101Row> {
            public ICMSSN101DataTable() : base("ICMSSN101", "ICMS", b => new ICMSSN101Row(b), "orig", "CSOSN", "pCredSN", "vCredICMSSN") { }
            public ICMSSN101Row NewICMSSN101Row() => (ICMSSN101Row)this.NewRow();
            public void AddICMSSN101Row(ICMSSN101Row row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ICMSSN101Row has four properties and a parent ICMSRow.
        /// </summary>
        public class ICMSSN101Row : RowBase {
            internal ICMSSN101Row(DataRowBuilder rb) : base(rb) { }
            public string orig { get => this.Get(); set => this.Set(value); }
            public string CSOSN { get => this.Get(); set => this.Set(value); }
            public string pCredSN { get => this.Get(); set => this.Set(value); }
            public string vCredICMSSN { get => this.Get(); set => this.Set(value); }
            public ICMSRow ICMSRow { get => this.GetParent<ICMSRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// ICMSSN102DataTable has just two columns, orig and CSOSN, making it the narrowest of the
        /// fifteen variants.
        /// </summary>
        public class ICMSSN102DataTable : TableBase<ICMSSN102Row> {
            public ICMSSN102DataTable() : base("ICMSSN102", "ICMS", b => new ICMSSN102Row(b), "orig", "CSOSN") { }
            public ICMSSN102Row NewICMSSN102Row() => (ICMSSN102Row)this.NewRow();
            public void AddICMSSN102Row(ICMSSN102Row row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ICMSSN102Row carries orig and CSOSN and a parent ICMSRow.
        /// </summary>
        public class ICMSSN102Row : RowBase {
            internal ICMSSN102Row(DataRowBuilder rb) : base(rb) { }
            public string orig { get => this.Get(); set => this.Set(value); }
            public string CSOSN { get => this.Get(); set => this.Set(value); }
            public ICMSRow ICMSRow { get => this.GetParent<ICMSRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// ICMSSN201DataTable has ten columns: orig, CSOSN, the six-column block starting at
        /// modBCST, then pCredSN and vCredICMSSN.
        /// </summary>
        public class ICMSSN201DataTable : TableBase<ICMSSN201Row> {
            public ICMSSN201DataTable() : base("ICMSSN201", "ICMS", b => new ICMSSN201Row(b), "orig", "CSOSN", "modBCST", "pMVAST", "pRedBCST", "vBCST", "pICMSST", "vICMSST", "pCredSN", "vCredICMSSN") { }
            public ICMSSN201Row NewICMSSN201Row() => (ICMSSN201Row)this.NewRow();
            public void AddICMSSN201Row(ICMSSN201Row row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ICMSSN201Row has ten properties in constructor order.
        /// </summary>
        public class ICMSSN201Row : RowBase {
            internal ICMSSN201Row(DataRowBuilder rb) : base(rb) { }
            public string orig { get => this.Get(); set => this.Set(value); }
            public string CSOSN { get => this.Get(); set => this.Set(value); }
            public string modBCST { get => this.Get(); set => this.Set(value); }
            public string pMVAST { get => this.Get(); set => this.Set(value); }
            public string pRedBCST { get => this.Get(); set => this.Set(value); }
            public string vBCST { get => this.Get(); set => this.Set(value); }
            public string pICMSST { get => this.Get(); set => this.Set(value); }
            public string vICMSST { get => this.Get(); set => this.Set(value); }
            public string pCredSN { get => this.Get(); set => this.Set(value); }
            public string vCredICMSSN { get => this.Get(); set => this.Set(value); }
            public ICMSRow ICMSRow { get => this.GetParent<ICMSRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// ICMSSN202DataTable has eight columns: ICMSSN201 without the closing pCredSN and
        /// vCredICMSSN pair.
        /// </summary>
        public class ICMSSN202DataTable : TableBase<ICMSSN202Row> {
            public ICMSSN202DataTable() : base("ICMSSN202", "ICMS", b => new ICMSSN202Row(b), "orig", "CSOSN", "modBCST", "pMVAST", "pRedBCST", "vBCST", "pICMSST", "vICMSST") { }
            public ICMSSN202Row NewICMSSN202Row() => (ICMSSN202Row)this.NewRow();
            public void AddICMSSN202Row(ICMSSN202Row row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ICMSSN202Row has eight properties and a parent ICMSRow.
        /// </summary>
        public class ICMSSN202Row : RowBase {
            internal ICMSSN202Row(DataRowBuilder rb) : base(rb) { }
            public string orig { get => this.Get(); set => this.Set(value); }
            public string CSOSN { get => this.Get(); set => this.Set(value); }
            public string modBCST { get => this.Get(); set => this.Set(value); }
            public string pMVAST { get => this.Get(); set => this.Set(value); }
            public string pRedBCST { get => this.Get(); set => this.Set(value); }
            public string vBCST { get => this.Get(); set => this.Set(value); }
            public string pICMSST { get => this.Get(); set => this.Set(value); }
            public string vICMSST { get => this.Get(); set => this.Set(value); }
            public ICMSRow ICMSRow { get => this.GetParent<ICMSRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// ICMSSN500DataTable has four columns: orig, CSOSN, vBCSTRet and vICMSSTRet.
        /// </summary>
        public class ICMSSN500DataTable : TableBase<ICMSSN500Row> {
            public ICMSSN500DataTable() : base("ICMSSN500", "ICMS", b => new ICMSSN500Row(b), "orig", "CSOSN", "vBCSTRet", "vICMSSTRet") { }
            public ICMSSN500Row NewICMSSN500Row() => (ICMSSN500Row)this.NewRow();
            public void AddICMSSN500Row(ICMSSN500Row row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ICMSSN500Row has four properties and a parent ICMSRow.
        /// </summary>
        public class ICMSSN500Row : RowBase {
            internal ICMSSN500Row(DataRowBuilder rb) : base(rb) { }
            public string orig { get => this.Get(); set => this.Set(value); }
            public string CSOSN { get => this.Get(); set => this.Set(value); }
            public string vBCSTRet { get => this.Get(); set => this.Set(value); }
            public string vICMSSTRet { get => this.Get(); set => this.Set(value); }
            public ICMSRow ICMSRow { get => this.GetParent<ICMSRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// ICMSSN900DataTable lists fifteen columns. It follows the ICMS90 order, with vBC before
        /// pRedBC, except that CSOSN replaces CST. It ends with pCredSN and vCredICMSSN instead of
        /// vICMSDeson and motDesICMS.
        /// </summary>
        public class ICMSSN900DataTable : TableBase<ICMSSN900Row> {
            public ICMSSN900DataTable() : base("ICMSSN900", "ICMS", b => new ICMSSN900Row(b), "orig", "CSOSN", "modBC", "vBC", "pRedBC", "pICMS", "vICMS", "modBCST", "pMVAST", "pRedBCST", "vBCST", "pICMSST", "vICMSST", "pCredSN", "vCredICMSSN") { }
            public ICMSSN900Row NewICMSSN900Row() => (ICMSSN900Row)this.NewRow();
            public void AddICMSSN900Row(ICMSSN900Row row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ICMSSN900Row has fifteen properties in constructor order.
        /// </summary>
        public class ICMSSN900Row : RowBase {
            internal ICMSSN900Row(DataRowBuilder rb) : base(rb) { }
            public string orig { get => this.Get(); set => this.Set(value); }
            public string CSOSN { get => this.Get(); set => this.Set(value); }
            public string modBC { get => this.Get(); set => this.Set(value); }
            public string vBC { get => this.Get(); set => this.Set(value); }
            public string pRedBC { get => this.Get(); set => this.Set(value); }
            public string pICMS { get => this.Get(); set => this.Set(value); }
            public string vICMS { get => this.Get(); set => this.Set(value); }
            public string modBCST { get => this.Get(); set => this.Set(value); }
            public string pMVAST { get => this.Get(); set => this.Set(value); }
            public string pRedBCST { get => this.Get(); set => this.Set(value); }
            public string vBCST { get => this.Get(); set => this.Set(value); }
            public string pICMSST { get => this.Get(); set => this.Set(value); }
            public string vICMSST { get => this.Get(); set => this.Set(value); }
            public string pCredSN { get => this.Get(); set => this.Set(value); }
            public string vCredICMSSN { get => this.Get(); set => this.Set(value); }
            public ICMSRow ICMSRow { get => this.GetParent<ICMSRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// IPIDataTable has five columns: clEnq, CNPJProd, cSelo, qSelo and cEnq. Two tables name
        /// "IPI" as parent: IPITrib and IPINT.
        /// </summary>
        public class IPIDataTable : TableBase<IPIRow> {
            public IPIDataTable() : base("IPI", "imposto", b => new IPIRow(b), "clEnq", "CNPJProd", "cSelo", "qSelo", "cEnq") { }
            public IPIRow NewIPIRow() => (IPIRow)this.NewRow();
            public void AddIPIRow(IPIRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An IPIRow has five properties, a parent impostoRow and two child lists.
        /// </summary>
        public class IPIRow : RowBase {
            internal IPIRow(DataRowBuilder rb) : base(rb) { }
            public string clEnq { get => this.Get(); set => this.Set(value); }
            public string CNPJProd { get => this.Get(); set => this.Set(value); }
            public string cSelo { get => this.Get(); set => this.Set(value); }
            public string qSelo { get => this.Get(); set => this.Set(value); }
            public string cEnq { get => this.Get(); set => this.Set(value); }
            public impostoRow impostoRow { get => this.GetParent<impostoRow>(); set => this.SetParent(value); }
            /// <summary>
            /// The string "IPITrib" must equal the first argument of IPITribDataTable's
            /// constructor.
            /// </summary>
            public IPITribRow[] GetIPITribRows() => this.GetChildren<IPITribRow>("IPITrib");
            public IPINTRow[] GetIPINTRows() => this.GetChildren<IPINTRow>("IPINT");
        }

        /// <summary>
        /// IPITribDataTable has six columns. It holds vBC with pIPI and qUnid with vUnid as
        /// separate columns, so a row may fill one pair and leave the other unset.
        /// </summary>
        public class IPITribDataTable : TableBase<IPITribRow> {
            public IPITribDataTable() : base("IPITrib", "IPI", b => new IPITribRow(b), "CST", "vBC", "pIPI", "qUnid", "vUnid", "vIPI") { }
            public IPITribRow NewIPITribRow() => (IPITribRow)this.NewRow();
            public void AddIPITribRow(IPITribRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An IPITribRow has six properties and a parent IPIRow.
        /// </summary>
        public class IPITribRow : RowBase {
            internal IPITribRow(DataRowBuilder rb) : base(rb) { }
            public string CST { get => this.Get(); set => this.Set(value); }
            public string vBC { get => this.Get(); set => this.Set(value); }
            public string pIPI { get => this.Get(); set => this.Set(value); }
            public string qUnid { get => this.Get(); set => this.Set(value); }
            public string vUnid { get => this.Get(); set => this.Set(value); }
            public string vIPI { get => this.Get(); set => this.Set(value); }
            public IPIRow IPIRow { get => this.GetParent<IPIRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// IPINTDataTable has a single column, CST.
        /// </summary>
        public class IPINTDataTable : TableBase<IPINTRow> {
            public IPINTDataTable() : base("IPINT", "IPI", b => new IPINTRow(b), "CST") { }
            public IPINTRow NewIPINTRow() => (IPINTRow)this.NewRow();
            public void AddIPINTRow(IPINTRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An IPINTRow carries CST and a parent IPIRow. IPITrib also has a CST column, but it
        /// belongs to a different table.
        /// </summary>
        public class IPINTRow : RowBase {
            internal IPINTRow(DataRowBuilder rb) : base(rb) { }
            public string CST { get => this.Get(); set => this.Set(value); }
            public IPIRow IPIRow { get => this.GetParent<IPIRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// IIDataTable has four columns, vBC, vDespAdu, vII and vIOF, directly under "imposto".
        /// </summary>
        public class IIDataTable : TableBase<IIRow> {
            public IIDataTable() : base("II", "imposto", b => new IIRow(b), "vBC", "vDespAdu", "vII", "vIOF") { }
            public IIRow NewIIRow() => (IIRow)this.NewRow();
            public void AddIIRow(IIRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An IIRow has four properties and a parent impostoRow, with no children.
        /// </summary>
        public class IIRow : RowBase {
            internal IIRow(DataRowBuilder rb) : base(rb) { }
            public string vBC { get => this.Get(); set => this.Set(value); }
            public string vDespAdu { get => this.Get(); set => this.Set(value); }
            public string vII { get => this.Get(); set => this.Set(value); }
            public string vIOF { get => this.Get(); set => this.Set(value); }
            public impostoRow impostoRow { get => this.GetParent<impostoRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// PISDataTable lists no columns. It groups four tables: PISAliq, PISQtde, PISNT and
        /// PISOutr.
        /// </summary>
        public class PISDataTable : TableBase<PISRow> {
            public PISDataTable() : base("PIS", "imposto", b => new PISRow(b)) { }
            public PISRow NewPISRow() => (PISRow)this.NewRow();
            public void AddPISRow(PISRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A PISRow has only its parent accessor and the four child getters. COFINSRow has the same
        /// shape.
        /// </summary>
        public class PISRow : RowBase {
            internal PISRow(DataRowBuilder rb) : base(rb) { }
            public impostoRow impostoRow { get => this.GetParent<impostoRow>(); set => this.SetParent(value); }
            public PISAliqRow[] GetPISAliqRows() => this.GetChildren<PISAliqRow>("PISAliq");
            public PISQtdeRow[] GetPISQtdeRows() => this.GetChildren<PISQtdeRow>("PISQtde");
            public PISNTRow[] GetPISNTRows() => this.GetChildren<PISNTRow>("PISNT");
            public PISOutrRow[] GetPISOutrRows() => this.GetChildren<PISOutrRow>("PISOutr");
        }

        /// <summary>
        /// PISAliqDataTable has four columns: CST, vBC, pPIS and vPIS. COFINSAliq has the same
        /// layout, with pCOFINS and vCOFINS in place of pPIS and vPIS.
        /// </summary>
        public class PISAliqDataTable : TableBase<PISAliqRow> {
            public PISAliqDataTable() : base("PISAliq", "PIS", b => new PISAliqRow(b), "CST", "vBC", "pPIS", "vPIS") { }
            public PISAliqRow NewPISAliqRow() => (PISAliqRow)this.NewRow();
            public void AddPISAliqRow(PISAliqRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A PISAliqRow has four properties and a parent PISRow.
        /// </summary>
        public class PISAliqRow : RowBase {
            internal PISAliqRow(DataRowBuilder rb) : base(rb) { }
            public string CST { get => this.Get(); set => this.Set(value); }
            public string vBC { get => this.Get(); set => this.Set(value); }
            public string pPIS { get => this.Get(); set => this.Set(value); }
            public string vPIS { get => this.Get(); set => this.Set(value); }
            public PISRow PISRow { get => this.GetParent<PISRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// PISQtdeDataTable has four columns: CST, qBCProd, vAliqProd and vPIS.
        /// </summary>
        public class PISQtdeDataTable : TableBase<PISQtdeRow> {
            public PISQtdeDataTable() : base("PISQtde", "PIS", b => new PISQtdeRow(b), "CST", "qBCProd", "vAliqProd", "vPIS") { }
            public PISQtdeRow NewPISQtdeRow() => (PISQtdeRow)this.NewRow();
            public void AddPISQtdeRow(PISQtdeRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A PISQtdeRow has four properties and a parent PISRow.
        /// </summary>
        public class PISQtdeRow : RowBase {
            internal PISQtdeRow(DataRowBuilder rb) : base(rb) { }
            public string CST { get => this.Get(); set => this.Set(value); }
            public string qBCProd { get => this.Get(); set => this.Set(value); }
            public string vAliqProd { get => this.Get(); set => this.Set(value); }
            public string vPIS { get => this.Get(); set => this.Set(value); }
            public PISRow PISRow { get => this.GetParent<PISRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// PISNTDataTable holds CST alone.
        /// </summary>
        public class PISNTDataTable : TableBase<PISNTRow> {
            public PISNTDataTable() : base("PISNT", "PIS", b => new PISNTRow(b), "CST") { }
            public PISNTRow NewPISNTRow() => (PISNTRow)this.NewRow();
            public void AddPISNTRow(PISNTRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A PISNTRow has one property and a parent PISRow.
        /// </summary>
        public class PISNTRow : RowBase {
            internal PISNTRow(DataRowBuilder rb) : base(rb) { }
            public string CST { get => this.Get(); set => this.Set(value); }
            public PISRow PISRow { get => this.GetParent<PISRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// PISOutrDataTable has six columns. It combines PISAliq's vBC and pPIS with PISQtde's
        /// qBCProd and vAliqProd, then CST first and vPIS last.
        /// </summary>
        public class PISOutrDataTable : TableBase<PISOutrRow> {
            public PISOutrDataTable() : base("PISOutr", "PIS", b => new PISOutrRow(b), "CST", "vBC", "pPIS", "qBCProd", "vAliqProd", "vPIS") { }
            public PISOutrRow NewPISOutrRow() => (PISOutrRow)this.NewRow();
            public void AddPISOutrRow(PISOutrRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A PISOutrRow has six properties in constructor order.
        /// </summary>
        public class PISOutrRow : RowBase {
            internal PISOutrRow(DataRowBuilder rb) : base(rb) { }
            public string CST { get => this.Get(); set => this.Set(value); }
            public string vBC { get => this.Get(); set => this.Set(value); }
            public string pPIS { get => this.Get(); set => this.Set(value); }
            public string qBCProd { get => this.Get(); set => this.Set(value); }
            public string vAliqProd { get => this.Get(); set => this.Set(value); }
            public string vPIS { get => this.Get(); set => this.Set(value); }
            public PISRow PISRow { get => this.GetParent<PISRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// PISSTDataTable has the five PISOutr columns other than CST. It names "imposto" as
        /// parent, not "PIS", so a PISST row hangs beside the PISRow rather than under it.
        /// </summary>
        public class PISSTDataTable : TableBase<PISSTRow> {
            public PISSTDataTable() : base("PISST", "imposto", b => new PISSTRow(b), "vBC", "pPIS", "qBCProd", "vAliqProd", "vPIS") { }
            public PISSTRow NewPISSTRow() => (PISSTRow)this.NewRow();
            public void AddPISSTRow(PISSTRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// The parent of a PISSTRow is an impostoRow, not a PISRow.
        /// </summary>
        public class PISSTRow : RowBase {
            internal PISSTRow(DataRowBuilder rb) : base(rb) { }
            public string vBC { get => this.Get(); set => this.Set(value); }
            public string pPIS { get => this.Get(); set => this.Set(value); }
            public string qBCProd { get => this.Get(); set => this.Set(value); }
            public string vAliqProd { get => this.Get(); set => this.Set(value); }
            public string vPIS { get => this.Get(); set => this.Set(value); }
            public impostoRow impostoRow { get => this.GetParent<impostoRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// COFINSDataTable lists no columns and groups COFINSAliq, COFINSQtde, COFINSNT and
        /// COFINSOutr. It mirrors PISDataTable.
        /// </summary>
        public class COFINSDataTable : TableBase<COFINSRow> {
            public COFINSDataTable() : base("COFINS", "imposto", b => new COFINSRow(b)) { }
            public COFINSRow NewCOFINSRow() => (COFINSRow)this.NewRow();
            public void AddCOFINSRow(COFINSRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A COFINSRow has only its parent accessor and the four child getters.
        /// </summary>
        public class COFINSRow : RowBase {
            internal COFINSRow(DataRowBuilder rb) : base(rb) { }
            public impostoRow impostoRow { get => this.GetParent<impostoRow>(); set => this.SetParent(value); }
            public COFINSAliqRow[] GetCOFINSAliqRows() => this.GetChildren<COFINSAliqRow>("COFINSAliq");
            public COFINSQtdeRow[] GetCOFINSQtdeRows() => this.GetChildren<COFINSQtdeRow>("COFINSQtde");
            public COFINSNTRow[] GetCOFINSNTRows() => this.GetChildren<COFINSNTRow>("COFINSNT");
            public COFINSOutrRow[] GetCOFINSOutrRows() => this.GetChildren<COFINSOutrRow>("COFINSOutr");
        }

        /// <summary>
        /// COFINSAliqDataTable has four columns: CST, vBC, pCOFINS and vCOFINS.
        /// </summary>
        public class COFINSAliqDataTable : TableBase<COFINSAliqRow> {
            public COFINSAliqDataTable() : base("COFINSAliq", "COFINS", b => new COFINSAliqRow(b), "CST", "vBC", "pCOFINS", "vCOFINS") { }
            public COFINSAliqRow NewCOFINSAliqRow() => (COFINSAliqRow)this.NewRow();
            public void AddCOFINSAliqRow(COFINSAliqRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A COFINSAliqRow has four properties and a parent COFINSRow.
        /// </summary>
        public class COFINSAliqRow : RowBase {
            internal COFINSAliqRow(DataRowBuilder rb) : base(rb) { }
            public string CST { get => this.Get(); set => this.Set(value); }
            public string vBC { get => this.Get(); set => this.Set(value); }
            public string pCOFINS { get => this.Get(); set => this.Set(value); }
            public string vCOFINS { get => this.Get(); set => this.Set(value); }
            public COFINSRow COFINSRow { get => this.GetParent<COFINSRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// COFINSQtdeDataTable has four columns: CST, qBCProd, vAliqProd and vCOFINS. qBCProd and
        /// vAliqProd have the same names as in PISQtde.
        /// </summary>
        public class COFINSQtdeDataTable : TableBase<COFINSQtdeRow> {
            public COFINSQtdeDataTable() : base("COFINSQtde", "COFINS", b => new COFINSQtdeRow(b), "CST", "qBCProd", "vAliqProd", "vCOFINS") { }
            public COFINSQtdeRow NewCOFINSQtdeRow() => (COFINSQtdeRow)this.NewRow();
            public void AddCOFINSQtdeRow(COFINSQtdeRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A COFINSQtdeRow has four properties and a parent COFINSRow.
        /// </summary>
        public class COFINSQtdeRow : RowBase {
            internal COFINSQtdeRow(DataRowBuilder rb) : base(rb) { }
            public string CST { get => this.Get(); set => this.Set(value); }
            public string qBCProd { get => this.Get(); set => this.Set(value); }
            public string vAliqProd { get => this.Get(); set => this.Set(value); }
            public string vCOFINS { get => this.Get(); set => this.Set(value); }
            public COFINSRow COFINSRow { get => this.GetParent<COFINSRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// COFINSNTDataTable holds CST alone.
        /// </summary>
        public class COFINSNTDataTable : TableBase<COFINSNTRow> {
            public COFINSNTDataTable() : base("COFINSNT", "COFINS", b => new COFINSNTRow(b), "CST") { }
            public COFINSNTRow NewCOFINSNTRow() => (COFINSNTRow)this.NewRow();
            public void AddCOFINSNTRow(COFINSNTRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A COFINSNTRow has one property and a parent COFINSRow.
        /// </summary>
        public class COFINSNTRow : RowBase {
            internal COFINSNTRow(DataRowBuilder rb) : base(rb) { }
            public string CST { get => this.Get(); set => this.Set(value); }
            public COFINSRow COFINSRow { get => this.GetParent<COFINSRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// COFINSOutrDataTable has six columns and follows the PISOutr order, with COFINS names for
        /// the rate and value.
        /// </summary>
        public class COFINSOutrDataTable : TableBase<COFINSOutrRow> {
            public COFINSOutrDataTable() : base("COFINSOutr", "COFINS", b => new COFINSOutrRow(b), "CST", "vBC", "pCOFINS", "qBCProd", "vAliqProd", "vCOFINS") { }
            public COFINSOutrRow NewCOFINSOutrRow() => (COFINSOutrRow)this.NewRow();
            public void AddCOFINSOutrRow(COFINSOutrRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A COFINSOutrRow has six properties in constructor order.
        /// </summary>
        public class COFINSOutrRow : RowBase {
            internal COFINSOutrRow(DataRowBuilder rb) : base(rb) { }
            public string CST { get => this.Get(); set => this.Set(value); }
            public string vBC { get => this.Get(); set => this.Set(value); }
            public string pCOFINS { get => this.Get(); set => this.Set(value); }
            public string qBCProd { get => this.Get(); set => this.Set(value); }
            public string vAliqProd { get => this.Get(); set => this.Set(value); }
            public string vCOFINS { get => this.Get(); set => this.Set(value); }
            public COFINSRow COFINSRow { get => this.GetParent<COFINSRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// COFINSSTDataTable is the COFINS counterpart of PISST. It has five columns with no CST
        /// and names "imposto" as parent.
        /// </summary>
        public class COFINSSTDataTable : TableBase<COFINSSTRow> {
            public COFINSSTDataTable() : base("COFINSST", "imposto", b => new COFINSSTRow(b), "vBC", "pCOFINS", "qBCProd", "vAliqProd", "vCOFINS") { }
            public COFINSSTRow NewCOFINSSTRow() => (COFINSSTRow)this.NewRow();
            public void AddCOFINSSTRow(COFINSSTRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// The parent of a COFINSSTRow is an impostoRow, not a COFINSRow.
        /// </summary>
        public class COFINSSTRow : RowBase {
            internal COFINSSTRow(DataRowBuilder rb) : base(rb) { }
            public string vBC { get => this.Get(); set => this.Set(value); }
            public string pCOFINS { get => this.Get(); set => this.Set(value); }
            public string qBCProd { get => this.Get(); set => this.Set(value); }
            public string vAliqProd { get => this.Get(); set => this.Set(value); }
            public string vCOFINS { get => this.Get(); set => this.Set(value); }
            public impostoRow impostoRow { get => this.GetParent<impostoRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// ISSQNDataTable lists fifteen columns under "imposto", from vBC to indIncentivo. cMunFG
        /// also appears in ide and retTransp, cMun in the address tables, and cPais in enderEmit
        /// and enderDest, each as its own column.
        /// </summary>
        public class ISSQNDataTable : TableBase<ISSQNRow> {
            public ISSQNDataTable() : base("ISSQN", "imposto", b => new ISSQNRow(b), "vBC", "vAliq", "vISSQN", "cMunFG", "cListServ", "vDeducao", "vOutro", "vDescIncond", "vISSRet", "indISS", "cServico", "cMun", "cPais", "nProcesso", "indIncentivo") { }
            public ISSQNRow NewISSQNRow() => (ISSQNRow)this.NewRow();
            public void AddISSQNRow(ISSQNRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ISSQNRow has fifteen properties in constructor order and a parent impostoRow.
        /// </summary>
        public class ISSQNRow : RowBase {
            internal ISSQNRow(DataRowBuilder rb) : base(rb) { }
            public string vBC { get => this.Get(); set => this.Set(value); }
            public string vAliq { get => this.Get(); set => this.Set(value); }
            public string vISSQN { get => this.Get(); set => this.Set(value); }
            public string cMunFG { get => this.Get(); set => this.Set(value); }
            public string cListServ { get => this.Get(); set => this.Set(value); }
            public string vDeducao { get => this.Get(); set => this.Set(value); }
            public string vOutro { get => this.Get(); set => this.Set(value); }
            public string vDescIncond { get => this.Get(); set => this.Set(value); }
            public string vISSRet { get => this.Get(); set => this.Set(value); }
            public string indISS { get => this.Get(); set => this.Set(value); }
            public string cServico { get => this.Get(); set => this.Set(value); }
            public string cMun { get => this.Get(); set => this.Set(value); }
            public string cPais { get => this.Get(); set => this.Set(value); }
            public string nProcesso { get => this.Get(); set => this.Set(value); }
            public string indIncentivo { get => this.Get(); set => this.Set(value); }
            public impostoRow impostoRow { get => this.GetParent<impostoRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// ICMSUFDestDataTable has eight columns, from vBCUFDest to vICMSUFRemet. vFCPUFDest,
        /// vICMSUFDest and vICMSUFRemet reappear in ICMSTot under the same names.
        /// </summary>
        public class ICMSUFDestDataTable : TableBase<ICMSUFDestRow> {
            public ICMSUFDestDataTable() : base("ICMSUFDest", "imposto", b => new ICMSUFDestRow(b), "vBCUFDest", "pFCPUFDest", "pICMSUFDest", "pICMSInter", "pICMSInterPart", "vFCPUFDest", "vICMSUFDest", "vICMSUFRemet") { }
            public ICMSUFDestRow NewICMSUFDestRow() => (ICMSUFDestRow)this.NewRow();
            public void AddICMSUFDestRow(ICMSUFDestRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ICMSUFDestRow has eight properties and a parent impostoRow.
        /// </summary>
        public class ICMSUFDestRow : RowBase {
            internal ICMSUFDestRow(DataRowBuilder rb) : base(rb) { }
            public string vBCUFDest { get => this.Get(); set => this.Set(value); }
            public string pFCPUFDest { get => this.Get(); set => this.Set(value); }
            public string pICMSUFDest { get => this.Get(); set => this.Set(value); }
            public string pICMSInter { get => this.Get(); set => this.Set(value); }
            public string pICMSInterPart { get => this.Get(); set => this.Set(value); }
            public string vFCPUFDest { get => this.Get(); set => this.Set(value); }
            public string vICMSUFDest { get => this.Get(); set => this.Set(value); }
            public string vICMSUFRemet { get => this.Get(); set => this.Set(value); }
            public impostoRow impostoRow { get => this.GetParent<impostoRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// totalDataTable lists no columns under "infNFe". It groups three tables: ICMSTot,
        /// ISSQNtot and retTrib.
        /// </summary>
        public class totalDataTable : TableBase<totalRow> {
            public totalDataTable() : base("total", "infNFe", b => new totalRow(b)) { }
            public totalRow NewtotalRow() => (totalRow)this.NewRow();
            public void AddtotalRow(totalRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A totalRow has only its parent accessor and the three child getters.
        /// </summary>
        public class totalRow : RowBase {
            internal totalRow(DataRowBuilder rb) : base(rb) { }
            public infNFeRow infNFeRow { get => this.GetParent<infNFeRow>(); set => this.SetParent(value); }
            public ICMSTotRow[] GetICMSTotRows() => this.GetChildren<ICMSTotRow>("ICMSTot");
            public ISSQNtotRow[] GetISSQNtotRows() => this.GetChildren<ISSQNtotRow>("ISSQNtot");
            public retTribRow[] GetretTribRows() => this.GetChildren<retTribRow>("retTrib");
        }

        /// <summary>
        /// ICMSTotDataTable has nineteen columns, from vBC to vTotTrib, including vProd, vII, vIPI,
        /// vPIS, vCOFINS and vNF. These are strings like the entry-level columns, so no total is
        /// computed from other rows here.
        /// </summary>
        public class ICMSTotDataTable : TableBase<ICMSTotRow> {
            public ICMSTotDataTable() : base("ICMSTot", "total", b => new ICMSTotRow(b), "vBC", "vICMS", "vICMSDeson", "vICMSUFDest", "vFCPUFDest", "vICMSUFRemet", "vBCST", "vST", "vProd", "vFrete", "vSeg", "vDesc", "vII", "vIPI", "vPIS", "vCOFINS", "vOutro", "vNF", "vTotTrib") { }
            public ICMSTotRow NewICMSTotRow() => (ICMSTotRow)this.NewRow();
            public void AddICMSTotRow(ICMSTotRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ICMSTotRow has nineteen properties in constructor order and a parent totalRow.
        /// </summary>
        public class ICMSTotRow : RowBase {
            internal ICMSTotRow(DataRowBuilder rb) : base(rb) { }
            public string vBC { get => this.Get(); set => this.Set(value); }
            public string vICMS { get => this.Get(); set => this.Set(value); }
            public string vICMSDeson { get => this.Get(); set => this.Set(value); }
            public string vICMSUFDest { get => this.Get(); set => this.Set(value); }
            public string vFCPUFDest { get => this.Get(); set => this.Set(value); }
            public string vICMSUFRemet { get => this.Get(); set => this.Set(value); }
            public string vBCST { get => this.Get(); set => this.Set(value); }
            public string vST { get => this.Get(); set => this.Set(value); }
            public string vProd { get => this.Get(); set => this.Set(value); }
            public string vFrete { get => this.Get(); set => this.Set(value); }
            public string vSeg { get => this.Get(); set => this.Set(value); }
            public string vDesc { get => this.Get(); set => this.Set(value); }
            public string vII { get => this.Get(); set => this.Set(value); }
            public string vIPI { get => this.Get(); set => this.Set(value); }
            public string vPIS { get => this.Get(); set => this.Set(value); }
            public string vCOFINS { get => this.Get(); set => this.Set(value); }
            public string vOutro { get => this.Get(); set => this.Set(value); }
            public string vNF { get => this.Get(); set => this.Set(value); }
            public string vTotTrib { get => this.Get(); set => this.Set(value); }
            public totalRow totalRow { get => this.GetParent<totalRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// ISSQNtotDataTable has twelve columns. dCompet is a string like the date columns in ide.
        /// vPIS and vCOFINS here are separate from the ICMSTot columns with the same names.
        /// </summary>
        public class ISSQNtotDataTable : TableBase<ISSQNtotRow> {
            public ISSQNtotDataTable() : base("ISSQNtot", "total", b => new ISSQNtotRow(b), "vServ", "vBC", "vISS", "vPIS", "vCOFINS", "dCompet", "vDeducao", "vOutro", "vDescIncond", "vDescCond", "vISSRet", "cRegTrib") { }
            public ISSQNtotRow NewISSQNtotRow() => (ISSQNtotRow)this.NewRow();
            public void AddISSQNtotRow(ISSQNtotRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An ISSQNtotRow has twelve properties in constructor order and a parent totalRow.
        /// </summary>
        public class ISSQNtotRow : RowBase {
            internal ISSQNtotRow(DataRowBuilder rb) : base(rb) { }
            public string vServ { get => this.Get(); set => this.Set(value); }
            public string vBC { get => this.Get(); set => this.Set(value); }
            public string vISS { get => this.Get(); set => this.Set(value); }
            public string vPIS { get => this.Get(); set => this.Set(value); }
            public string vCOFINS { get => this.Get(); set => this.Set(value); }
            public string dCompet { get => this.Get(); set => this.Set(value); }
            public string vDeducao { get => this.Get(); set => this.Set(value); }
            public string vOutro { get => this.Get(); set => this.Set(value); }
            public string vDescIncond { get => this.Get(); set => this.Set(value); }
            public string vDescCond { get => this.Get(); set => this.Set(value); }
            public string vISSRet { get => this.Get(); set => this.Set(value); }
            public string cRegTrib { get => this.Get(); set => this.Set(value); }
            public totalRow totalRow { get => this.GetParent<totalRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// retTribDataTable has seven columns, from vRetPIS to vRetPrev, under "total".
        /// </summary>
        public class retTribDataTable : TableBase<retTribRow> {
            public retTribDataTable() : base("retTrib", "total", b => new retTribRow(b), "vRetPIS", "vRetCOFINS", "vRetCSLL", "vBCIRRF", "vIRRF", "vBCRetPrev", "vRetPrev") { }
            public retTribRow NewretTribRow() => (retTribRow)this.NewRow();
            public void AddretTribRow(retTribRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A retTribRow has seven properties and a parent totalRow, with no children.
        /// </summary>
        public class retTribRow : RowBase {
            internal retTribRow(DataRowBuilder rb) : base(rb) { }
            public string vRetPIS { get => this.Get(); set => this.Set(value); }
            public string vRetCOFINS { get => this.Get(); set => this.Set(value); }
            public string vRetCSLL { get => this.Get(); set => this.Set(value); }
            public string vBCIRRF { get => this.Get(); set => this.Set(value); }
            public string vIRRF { get => this.Get(); set => this.Set(value); }
            public string vBCRetPrev { get => this.Get(); set => this.Set(value); }
            public string vRetPrev { get => this.Get(); set => this.Set(value); }
            public totalRow totalRow { get => this.GetParent<totalRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// transpDataTable has three columns, modFrete, vagao and balsa. Five tables name "transp"
        /// as parent: transporta, retTransp, veicTransp, reboque and vol.
        /// </summary>
        public class transpDataTable : TableBase<transpRow> {
            public transpDataTable() : base("transp", "infNFe", b => new transpRow(b), "modFrete", "vagao", "balsa") { }
            public transpRow NewtranspRow() => (transpRow)this.NewRow();
            public void AddtranspRow(transpRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A transpRow has three properties, a parent infNFeRow and five child getters.
        /// </summary>
        public class transpRow : RowBase {
            internal transpRow(DataRowBuilder rb) : base(rb) { }
            public string modFrete { get => this.Get(); set => this.Set(value); }
            public string vagao { get => this.Get(); set => this.Set(value); }
            public string balsa { get => this.Get(); set => this.Set(value); }
            public infNFeRow infNFeRow { get => this.GetParent<infNFeRow>(); set => this.SetParent(value); }
            public transportaRow[] GettransportaRows() => this.GetChildren<transportaRow>("transporta");
            public retTranspRow[] GetretTranspRows() => this.GetChildren<retTranspRow>("retTransp");
            public veicTranspRow[] GetveicTranspRows() => this.GetChildren<veicTranspRow>("veicTransp");
            public reboqueRow[] GetreboqueRows() => this.GetChildren<reboqueRow>("reboque");
            /// <summary>
            /// The string "vol" must equal the first argument of volDataTable's constructor.
            /// </summary>
            public volRow[] GetvolRows() => this.GetChildren<volRow>("vol");
        }

        /// <summary>
        /// transportaDataTable has seven columns. The address is held in a single xEnder column
        /// plus xMun and UF, not in the split columns of enderEmit.
        /// </summary>
        public class transportaDataTable : TableBase<transportaRow> {
            public transportaDataTable() : base("transporta", "transp", b => new transportaRow(b), "CNPJ", "CPF", "xNome", "IE", "xEnder", "xMun", "UF") { }
            public transportaRow NewtransportaRow() => (transportaRow)this.NewRow();
            public void AddtransportaRow(transportaRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A transportaRow has seven properties and a parent transpRow.
        /// </summary>
        public class transportaRow : RowBase {
            internal transportaRow(DataRowBuilder rb) : base(rb) { }
            public string CNPJ { get => this.Get(); set => this.Set(value); }
            public string CPF { get => this.Get(); set => this.Set(value); }
            public string xNome { get => this.Get(); set => this.Set(value); }
            public string IE { get => this.Get(); set => this.Set(value); }
            public string xEnder { get => this.Get(); set => this.Set(value); }
            public string xMun { get => this.Get(); set => this.Set(value); }
            public string UF { get => this.Get(); set => this.Set(value); }
            public transpRow transpRow { get => this.GetParent<transpRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// retTranspDataTable has six columns. CFOP and cMunFG share names with columns in prod and
        /// ide but are stored in this table only.
        /// </summary>
        public class retTranspDataTable : TableBase<retTranspRow> {
            public retTranspDataTable() : base("retTransp", "transp", b => new retTranspRow(b), "vServ", "vBCRet", "pICMSRet", "vICMSRet", "CFOP", "cMunFG") { }
            public retTranspRow NewretTranspRow() => (retTranspRow)this.NewRow();
            public void AddretTranspRow(retTranspRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A retTranspRow has six properties and a parent transpRow.
        /// </summary>
        public class retTranspRow : RowBase {
            internal retTranspRow(DataRowBuilder rb) : base(rb) { }
            public string vServ { get => this.Get(); set => this.Set(value); }
            public string vBCRet { get => this.Get(); set => this.Set(value); }
            public string pICMSRet { get => this.Get(); set => this.Set(value); }
            public string vICMSRet { get => this.Get(); set => this.Set(value); }
            public string CFOP { get => this.Get(); set => this.Set(value); }
            public string cMunFG { get => this.Get(); set => this.Set(value); }
            public transpRow transpRow { get => this.GetParent<transpRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// veicTranspDataTable has three columns, placa, UF and RNTC. reboque has the same list and
        /// also names "transp" as parent.
        /// </summary>
        public class veicTranspDataTable : TableBase<veicTranspRow> {
            public veicTranspDataTable() : base("veicTransp", "transp", b => new veicTranspRow(b), "placa", "UF", "RNTC") { }
            public veicTranspRow NewveicTranspRow() => (veicTranspRow)this.NewRow();
            public void AddveicTranspRow(veicTranspRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A veicTranspRow has three properties and a parent transpRow.
        /// </summary>
        public class veicTranspRow : RowBase {
            internal veicTranspRow(DataRowBuilder rb) : base(rb) { }
            public string placa { get => this.Get(); set => this.Set(value); }
            public string UF { get => this.Get(); set => this.Set(value); }
            public string RNTC { get => this.Get(); set => this.Set(value); }
            public transpRow transpRow { get => this.GetParent<transpRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// reboqueDataTable repeats the veicTransp columns. The two tables differ only in their
        /// names and their row classes.
        /// </summary>
        public class reboqueDataTable : TableBase<reboqueRow> {
            public reboqueDataTable() : base("reboque", "transp", b => new reboqueRow(b), "placa", "UF", "RNTC") { }
            public reboqueRow NewreboqueRow() => (reboqueRow)this.NewRow();
            public void AddreboqueRow(reboqueRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A reboqueRow mirrors veicTranspRow apart from the class it belongs to.
        /// </summary>
        public class reboqueRow : RowBase {
            internal reboqueRow(DataRowBuilder rb) : base(rb) { }
            public string placa { get => this.Get(); set => this.Set(value); }
            public string UF { get => this.Get(); set => this.Set(value); }
            public string RNTC { get => this.Get(); set => this.Set(value); }
            public transpRow transpRow { get => this.GetParent<transpRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// volDataTable has six columns, from qVol to pesoB. lacres names "vol" as parent, so each
        /// vol row can carry its own list of lacres rows.
        /// </summary>
        public class volDataTable : TableBase<volRow> {
            public volDataTable() : base("vol", "transp", b => new volRow(b), "qVol", "esp", "marca", "nVol", "pesoL", "pesoB") { }
            public volRow NewvolRow() => (volRow)this.NewRow();
            public void AddvolRow(volRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A volRow has six properties, a parent transpRow and a child list of lacresRow.
        /// </summary>
        public class volRow : RowBase {
            internal volRow(DataRowBuilder rb) : base(rb) { }
            public string qVol { get => this.Get(); set => this.Set(value); }
            public string esp { get => this.Get(); set => this.Set(value); }
            public string marca { get => this.Get(); set => this.Set(value); }
            public string nVol { get => this.Get(); set => this.Set(value); }
            public string pesoL { get => this.Get(); set => this.Set(value); }
            public string pesoB { get => this.Get(); set => this.Set(value); }
            public transpRow transpRow { get => this.GetParent<transpRow>(); set => this.SetParent(value); }
            /// <summary>
            /// The string "lacres" must equal the first argument of lacresDataTable's constructor.
            /// </summary>
            public lacresRow[] GetlacresRows() => this.GetChildren<lacresRow>("lacres");
        }

        /// <summary>
        /// lacresDataTable holds the single column nLacre. Its rows sit on the path NFe → infNFe →
        /// transp → vol → lacres, the deepest chain under transp.
        /// </summary>
        public class lacresDataTable : TableBase<lacresRow> {
            public lacresDataTable() : base("lacres", "vol", b => new lacresRow(b), "nLacre") { }
            public lacresRow NewlacresRow() => (lacresRow)this.NewRow();
            public void AddlacresRow(lacresRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A lacresRow has one property and a parent volRow.
        /// </summary>
        public class lacresRow : RowBase {
            internal lacresRow(DataRowBuilder rb) : base(rb) { }
            public string nLacre { get => this.Get(); set => this.Set(value); }
            public volRow volRow { get => this.GetParent<volRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// cobrDataTable lists no columns under "infNFe". It groups two tables, fat and dup.
        /// </summary>
        public class cobrDataTable : TableBase<cobrRow> {
            public cobrDataTable() : base("cobr", "infNFe", b => new cobrRow(b)) { }
            public cobrRow NewcobrRow() => (cobrRow)this.NewRow();
            public void AddcobrRow(cobrRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A cobrRow has only its parent accessor and two child getters.
        /// </summary>
        public class cobrRow : RowBase {
            internal cobrRow(DataRowBuilder rb) : base(rb) { }
            public infNFeRow infNFeRow { get => this.GetParent<infNFeRow>(); set => this.SetParent(value); }
            public fatRow[] GetfatRows() => this.GetChildren<fatRow>("fat");
            public dupRow[] GetdupRows() => this.GetChildren<dupRow>("dup");
        }

        /// <summary>
        /// fatDataTable has four columns: nFat, vOrig, vDesc and vLiq. vDesc here is separate from
        /// the vDesc columns of prod and ICMSTot.
        /// </summary>
        public class fatDataTable : TableBase<fatRow> {
            public fatDataTable() : base("fat", "cobr", b => new fatRow(b), "nFat", "vOrig", "vDesc", "vLiq") { }
            public fatRow NewfatRow() => (fatRow)this.NewRow();
            public void AddfatRow(fatRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A fatRow has four properties and a parent cobrRow.
        /// </summary>
        public class fatRow : RowBase {
            internal fatRow(DataRowBuilder rb) : base(rb) { }
            public string nFat { get => this.Get(); set => this.Set(value); }
            public string vOrig { get => this.Get(); set => this.Set(value); }
            public string vDesc { get => this.Get(); set => this.Set(value); }
            public string vLiq { get => this.Get(); set => this.Set(value); }
            public cobrRow cobrRow { get => this.GetParent<cobrRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// dupDataTable has three columns, nDup, dVenc and vDup. A single cobrRow can hold many dup
        /// rows.
        /// </summary>
        public class dupDataTable : TableBase<dupRow> {
            public dupDataTable() : base("dup", "cobr", b => new dupRow(b), "nDup", "dVenc", "vDup") { }
            public dupRow NewdupRow() => (dupRow)this.NewRow();
            public void AdddupRow(dupRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A dupRow has three properties and a parent cobrRow.
        /// </summary>
        public class dupRow : RowBase {
            internal dupRow(DataRowBuilder rb) : base(rb) { }
            public string nDup { get => this.Get(); set => this.Set(value); }
            public string dVenc { get => this.Get(); set => this.Set(value); }
            public string vDup { get => this.Get(); set => this.Set(value); }
            public cobrRow cobrRow { get => this.GetParent<cobrRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// pagDataTable has two columns, tPag and vPag. It sits directly under "infNFe", with no
        /// grouping table like cobr between them.
        /// </summary>
        public class pagDataTable : TableBase<pagRow> {
            public pagDataTable() : base("pag", "infNFe", b => new pagRow(b), "tPag", "vPag") { }
            public pagRow NewpagRow() => (pagRow)this.NewRow();
            public void AddpagRow(pagRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A pagRow has two properties and a parent infNFeRow. An infNFeRow can hold any number of
        /// pag rows through GetpagRows.
        /// </summary>
        public class pagRow : RowBase {
            internal pagRow(DataRowBuilder rb) : base(rb) { }
            public string tPag { get => this.Get(); set => this.Set(value); }
            public string vPag { get => this.Get(); set => this.Set(value); }
            public infNFeRow infNFeRow { get => this.GetParent<infNFeRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// infAdicDataTable has two columns, infAdFisco and infCpl. obsCont names "infAdic" as
        /// parent.
        /// </summary>
        public class infAdicDataTable : TableBase<infAdicRow> {
            public infAdicDataTable() : base("infAdic", "infNFe", b => new infAdicRow(b), "infAdFisco", "infCpl") { }
            public infAdicRow NewinfAdicRow() => (infAdicRow)this.NewRow();
            public void AddinfAdicRow(infAdicRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An infAdicRow has two properties, a parent infNFeRow and a child list of obsContRow.
        /// </summary>
        public class infAdicRow : RowBase {
            internal infAdicRow(DataRowBuilder rb) : base(rb) { }
            public string infAdFisco { get => this.Get(); set => this.Set(value); }
            public string infCpl { get => this.Get(); set => this.Set(value); }
            public infNFeRow infNFeRow { get => this.GetParent<infNFeRow>(); set => this.SetParent(value); }
            /// <summary>
            /// The string "obsCont" must equal the first argument of obsContDataTable's
            /// constructor.
            /// </summary>
            public obsContRow[] GetobsContRows() => this.GetChildren<obsContRow>("obsCont");
        }

        /// <summary>
        /// obsContDataTable has two columns, xCampo and xTexto.
        /// </summary>
        public class obsContDataTable : TableBase<obsContRow> {
            public obsContDataTable() : base("obsCont", "infAdic", b => new obsContRow(b), "xCampo", "xTexto") { }
            public obsContRow NewobsContRow() => (obsContRow)this.NewRow();
            public void AddobsContRow(obsContRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An obsContRow has two properties and a parent infAdicRow.
        /// </summary>
        public class obsContRow : RowBase {
            internal obsContRow(DataRowBuilder rb) : base(rb) { }
            public string xCampo { get => this.Get(); set => this.Set(value); }
            public string xTexto { get => this.Get(); set => this.Set(value); }
            public infAdicRow infAdicRow { get => this.GetParent<infAdicRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// exportaDataTable has three columns, UFSaidaPais, xLocExporta and xLocDespacho, directly
        /// under "infNFe".
        /// </summary>
        public class exportaDataTable : TableBase<exportaRow> {
            public exportaDataTable() : base("exporta", "infNFe", b => new exportaRow(b), "UFSaidaPais", "xLocExporta", "xLocDespacho") { }
            public exportaRow NewexportaRow() => (exportaRow)this.NewRow();
            public void AddexportaRow(exportaRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// An exportaRow has three properties and a parent infNFeRow, with no children.
        /// </summary>
        public class exportaRow : RowBase {
            internal exportaRow(DataRowBuilder rb) : base(rb) { }
            public string UFSaidaPais { get => this.Get(); set => this.Set(value); }
            public string xLocExporta { get => this.Get(); set => this.Set(value); }
            public string xLocDespacho { get => this.Get(); set => this.Set(value); }
            public infNFeRow infNFeRow { get => this.GetParent<infNFeRow>(); set => this.SetParent(value); }
        }

        /// <summary>
        /// compraDataTable has three columns, xNEmp, xPed and xCont. It is the last of the fourteen
        /// child tables of infNFe.
        /// </summary>
        public class compraDataTable : TableBase<compraRow> {
            public compraDataTable() : base("compra", "infNFe", b => new compraRow(b), "xNEmp", "xPed", "xCont") { }
            public compraRow NewcompraRow() => (compraRow)this.NewRow();
            public void AddcompraRow(compraRow row) => this.Rows.Add(row);
        }

        /// <summary>
        /// A compraRow has three properties and a parent infNFeRow, with no children.
        /// </summary>
        public class compraRow : RowBase {
            internal compraRow(DataRowBuilder rb) : base(rb) { }
            public string xNEmp { get => this.Get(); set => this.Set(value); }
            public string xPed { get => this.Get(); set => this.Set(value); }
            public string xCont { get => this.Get(); set => this.Set(value); }
            public infNFeRow infNFeRow { get => this.GetParent<infNFeRow>(); set => this.SetParent(value); }
        }
    }
}
