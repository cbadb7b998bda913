// NF-e layout 3.10 (schema package PL_008h2): the typed DataSet, written from its callers in BriveVan.Objetos
// (clsNFe.Gerar_Dataset_NFe_v310_pl_008h2 fills it, clsNFe.Gerar_XML_v310_pl_008h2 writes the NF-e XML from it,
// clsInterop hands it from one to the other). It follows the generated sets of the other layouts beside it
// (pl_008e, pl_009, ...): one table per element group, a hidden <table>_Id key, a <parent>_Id column and a nested
// DataRelation named parent_child for each group under its parent, typed rows whose text columns throw
// StrongTypingException when read unset. The tables, columns and members are those its callers use.
namespace pl_008h2 {
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class NewDataSet : DataSet {
        /// <summary>
        /// Namespace puts the XML the set writes or reads in the NF-e namespace; DataSetName is the
        /// root element name of that XML.
        /// </summary>
        public NewDataSet() {
            this.DataSetName = "NewDataSet";
            this.Namespace = "http://www.portalfiscal.inf.br/nfe";
            // Every table must be added before the loop below, because each relation looks up its
            // parent table by name in Tables.
            this.Tables.AddRange(new DataTable[] {
                new NFeDataTable(), new infNFeDataTable(), new ideDataTable(), new NFrefDataTable(),
                new refNFDataTable(), new refNFPDataTable(), new refECFDataTable(), new emitDataTable(),
                new enderEmitDataTable(), new destDataTable(), new enderDestDataTable(), new retiradaDataTable(),
                new entregaDataTable(), new autXMLDataTable(), new detDataTable(), new prodDataTable(),
                new DIDataTable(), new adiDataTable(), new detExportDataTable(), new exportIndDataTable(),
                new combDataTable(), new impostoDataTable(), new ICMSDataTable(), new ICMS00DataTable(),
                new ICMS10DataTable(), new ICMS20DataTable(), new ICMS30DataTable(), new ICMS40DataTable(),
                new ICMS51DataTable(), new ICMS60DataTable(), new ICMS70DataTable(), new ICMS90DataTable(),
                new ICMSSN101DataTable(), new ICMSSN102DataTable(), new ICMSSN201DataTable(), new ICMSSN202DataTable(),
                new ICMSSN500DataTable(), new ICMSSN900DataTable(), new IPIDataTable(), new IPITribDataTable(),
                new IPINTDataTable(), new IIDataTable(), new PISDataTable(), new PISAliqDataTable(),
                new PISQtdeDataTable(), new PISNTDataTable(), new PISOutrDataTable(), new PISSTDataTable(),
                new COFINSDataTable(), new COFINSAliqDataTable(), new COFINSQtdeDataTable(), new COFINSNTDataTable(),
                new COFINSOutrDataTable(), new COFINSSTDataTable(), new ISSQNDataTable(), new ICMSUFDestDataTable(),
                new totalDataTable(), new ICMSTotDataTable(), new ISSQNtotDataTable(), new retTribDataTable(),
                new transpDataTable(), new transportaDataTable(), new retTranspDataTable(), new veicTranspDataTable(),
                new reboqueDataTable(), new volDataTable(), new lacresDataTable(), new cobrDataTable(),
                new fatDataTable(), new dupDataTable(), new pagDataTable(), new infAdicDataTable(),
                new obsContDataTable(), new exportaDataTable(), new compraDataTable() });

            // Every table with a ParentName gets one relation named parent_child, from the
            // parent's key column parent_Id to the child's parent_Id column. For example, a table
            // B under A gets relation A_B on A.A_Id and B.A_Id. Passing false creates no
            // foreign-key constraint, so a child may hold a parent key not yet present. Nested
            // makes WriteXml put child elements inside their parent's element.
            foreach (DataTable child in this.Tables) {
                string parent = ((ITableBase)child).ParentName;
                // A null ParentName marks a top-level table, which gets no relation. Any other
                // ParentName must name a table in this set, or the lookup below yields null and
                // throws.
                if (parent == null) continue;
                this.Relations.Add(new DataRelation(parent + "_" + child.TableName, this.Tables[parent].Columns[parent + "_Id"],
                    child.Columns[parent + "_Id"], false) { Nested = true });
            }
        }

        /// <summary>
        /// Each accessor looks up its table by name on every call and casts it. The names must
        /// match those passed to the table constructors.
        /// </summary>
        public NFeDataTable NFe => (NFeDataTable)this.Tables["NFe"];
        public infNFeDataTable infNFe => (infNFeDataTable)this.Tables["infNFe"];
        public ideDataTable ide => (ideDataTable)this.Tables["ide"];
        public NFrefDataTable NFref => (NFrefDataTable)this.Tables["NFref"];
        public refNFDataTable refNF => (refNFDataTable)this.Tables["refNF"];
        public refNFPDataTable refNFP => (refNFPDataTable)this.Tables["refNFP"];
        public refECFDataTable refECF => (refECFDataTable)this.Tables["refECF"];
        public emitDataTable emit => (emitDataTable)this.Tables["emit"];
        public enderEmitDataTable enderEmit => (enderEmitDataTable)this.Tables["enderEmit"];
        public destDataTable dest => (destDataTable)this.Tables["dest"];
        public enderDestDataTable enderDest => (enderDestDataTable)this.Tables["enderDest"];
        public retiradaDataTable retirada => (retiradaDataTable)this.Tables["retirada"];
        public entregaDataTable entrega => (entregaDataTable)this.Tables["entrega"];
        public autXMLDataTable autXML => (autXMLDataTable)this.Tables["autXML"];
        public detDataTable det => (detDataTable)this.Tables["det"];
        public prodDataTable prod => (prodDataTable)this.Tables["prod"];
        public DIDataTable DI => (DIDataTable)this.Tables["DI"];
        public adiDataTable adi => (adiDataTable)this.Tables["adi"];
        public detExportDataTable detExport => (detExportDataTable)this.Tables["detExport"];
        public exportIndDataTable exportInd => (exportIndDataTable)this.Tables["exportInd"];
        public combDataTable comb => (combDataTable)this.Tables["comb"];
        public impostoDataTable imposto => (impostoDataTable)this.Tables["imposto"];
        public ICMSDataTable ICMS => (ICMSDataTable)this.Tables["ICMS"];
        public ICMS00DataTable ICMS00 => (ICMS00DataTable)this.Tables["ICMS00"];
        public ICMS10DataTable ICMS10 => (ICMS10DataTable)this.Tables["ICMS10"];
        public ICMS20DataTable ICMS20 => (ICMS20DataTable)this.Tables["ICMS20"];
        public ICMS30DataTable ICMS30 => (ICMS30DataTable)this.Tables["ICMS30"];
        public ICMS40DataTable ICMS40 => (ICMS40DataTable)this.Tables["ICMS40"];
        public ICMS51DataTable ICMS51 => (ICMS51DataTable)this.Tables["ICMS51"];
        public ICMS60DataTable ICMS60 => (ICMS60DataTable)this.Tables["ICMS60"];
        public ICMS70DataTable ICMS70 => (ICMS70DataTable)this.Tables["ICMS70"];
        public ICMS90DataTable ICMS90 => (ICMS90DataTable)this.Tables["ICMS90"];
        public ICMSSN101DataTable ICMSSN101 => (ICMSSN101DataTable)this.Tables["ICMSSN101"];
        public ICMSSN102DataTable ICMSSN102 => (ICMSSN102DataTable)this.Tables["ICMSSN102"];
        public ICMSSN201DataTable ICMSSN201 => (ICMSSN201DataTable)this.Tables["ICMSSN201"];
        public ICMSSN202DataTable ICMSSN202 => (ICMSSN202DataTable)this.Tables["ICMSSN202"];
        public ICMSSN500DataTable ICMSSN500 => (ICMSSN500DataTable)this.Tables["ICMSSN500"];
        public ICMSSN900DataTable ICMSSN900 => (ICMSSN900DataTable)this.Tables["ICMSSN900"];
        public IPIDataTable IPI => (IPIDataTable)this.Tables["IPI"];
        public IPITribDataTable IPITrib => (IPITribDataTable)this.Tables["IPITrib"];
        public IPINTDataTable IPINT => (IPINTDataTable)this.Tables["IPINT"];
        public IIDataTable II => (IIDataTable)this.Tables["II"];
        public PISDataTable PIS => (PISDataTable)this.Tables["PIS"];
        public PISAliqDataTable PISAliq => (PISAliqDataTable)this.Tables["PISAliq"];
        public PISQtdeDataTable PISQtde => (PISQtdeDataTable)this.Tables["PISQtde"];
        public PISNTDataTable PISNT => (PISNTDataTable)this.Tables["PISNT"];
        public PISOutrDataTable PISOutr => (PISOutrDataTable)this.Tables["PISOutr"];
        public PISSTDataTable PISST => (PISSTDataTable)this.Tables["PISST"];
        public COFINSDataTable COFINS => (COFINSDataTable)this.Tables["COFINS"];
        public COFINSAliqDataTable COFINSAliq => (COFINSAliqDataTable)this.Tables["COFINSAliq"];
        public COFINSQtdeDataTable COFINSQtde => (COFINSQtdeDataTable)this.Tables["COFINSQtde"];
        public COFINSNTDataTable COFINSNT => (COFINSNTDataTable)this.Tables["COFINSNT"];
        public COFINSOutrDataTable COFINSOutr => (COFINSOutrDataTable)this.Tables["COFINSOutr"];
        public COFINSSTDataTable COFINSST => (COFINSSTDataTable)this.Tables["COFINSST"];
        public ISSQNDataTable ISSQN => (ISSQNDataTable)this.Tables["ISSQN"];
        public ICMSUFDestDataTable ICMSUFDest => (ICMSUFDestDataTable)this.Tables["ICMSUFDest"];
        public totalDataTable total => (totalDataTable)this.Tables["total"];
        public ICMSTotDataTable ICMSTot => (ICMSTotDataTable)this.Tables["ICMSTot"];
        public ISSQNtotDataTable ISSQNtot => (ISSQNtotDataTable)this.Tables["ISSQNtot"];
        public retTribDataTable retTrib => (retTribDataTable)this.Tables["retTrib"];
        public transpDataTable transp => (transpDataTable)this.Tables["transp"];
        public transportaDataTable transporta => (transportaDataTable)this.Tables["transporta"];
        public retTranspDataTable retTransp => (retTranspDataTable)this.Tables["retTransp"];
        public veicTranspDataTable veicTransp => (veicTranspDataTable)this.Tables["veicTransp"];
        public reboqueDataTable reboque => (reboqueDataTable)this.Tables["reboque"];
        public volDataTable vol => (volDataTable)this.Tables["vol"];
        public lacresDataTable lacres => (lacresDataTable)this.Tables["lacres"];
        public cobrDataTable cobr => (cobrDataTable)this.Tables["cobr"];
        public fatDataTable fat => (fatDataTable)this.Tables["fat"];
        public dupDataTable dup => (dupDataTable)this.Tables["dup"];
        public pagDataTable pag => (pagDataTable)this.Tables["pag"];
        public infAdicDataTable infAdic => (infAdicDataTable)this.Tables["infAdic"];
        public obsContDataTable obsCont => (obsContDataTable)this.Tables["obsCont"];
        public exportaDataTable exporta => (exportaDataTable)this.Tables["exporta"];
        public compraDataTable compra => (compraDataTable)this.Tables["compra"];

        /// <summary>
        /// Lets the constructor read ParentName from any table without knowing its row type.
        /// </summary>
        private interface ITableBase { string ParentName { get; } }

        /// <summary>
        /// A typed table of the set: its hidden auto-numbered key <c>name_Id</c>, the key column <c>parent_Id</c> of the
        /// group it hangs from, then its text columns (a leading '@' marks one written as an XML attribute).
        /// </summary>
        public abstract class TableBase<TRow> : TypedTableBase<TRow>, ITableBase where TRow : DataRow {
            /// <summary>
            /// Builds the row subclass; NewRowFromBuilder calls it so that NewRow returns a TRow.
            /// </summary>
            private readonly Func<DataRowBuilder, TRow> newRow;

            protected TableBase(string name, string parentName, Func<DataRowBuilder, TRow> newRow, params string[] columns) {
                this.TableName = name;
                this.ParentName = parentName;
                this.newRow = newRow;
                // The key column is hidden from the XML, auto-incremented from 0 by steps of 1,
                // and unique. This gives each added row its own key for the relations to link by.
                DataColumn key = this.Columns.Add(name + "_Id", typeof(int));
                key.ColumnMapping = MappingType.Hidden; key.AutoIncrement = true; key.AllowDBNull = false; key.Unique = true;
                // The parent key column is hidden too and allows null until SetParent fills it.
                if (parentName != null) this.Columns.Add(parentName + "_Id", typeof(int)).ColumnMapping = MappingType.Hidden;
                foreach (string column in columns) {
                    // A name "@a" adds column "a" written as an attribute of the table's element;
                    // every other name becomes a child element. All these columns are strings, and
                    // a new row holds DBNull in them until they are set.
                    bool attribute = column.StartsWith("@");
                    this.Columns.Add(attribute ? column.Substring(1) : column, typeof(string)).ColumnMapping =
                        attribute ? MappingType.Attribute : MappingType.Element;
                }
            }

            public string ParentName { get; }
            /// <summary>
            /// Count and the indexer read Rows directly, so an index outside 0 to Count-1 throws.
            /// </summary>
            public int Count => this.Rows.Count;
            public TRow this[int index] => (TRow)this.Rows[index];
            /// <summary>
            /// DataTable calls this whenever it creates a row, so every row of the table is a TRow
            /// built by newRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => this.newRow(builder);
            protected override Type GetRowType() => typeof(TRow);
            /// <summary>
            /// Clone and Copy call CreateInstance. Activator needs the concrete table class to have
            /// a parameterless constructor, and that constructor rebuilds the key and text columns
            /// through TableBase.
            /// </summary>
            protected override DataTable CreateInstance() => (DataTable)Activator.CreateInstance(this.GetType());
        }

        /// <summary>A typed row: text columns read and written by the property's own name, its parent and child rows.</summary>
        public abstract class RowBase : DataRow {
            protected RowBase(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// CallerMemberName makes the calling property's name the column name, so a property
            /// xNome reads column xNome with no string argument. An unset column holds DBNull;
            /// casting it fails, and the error is rethrown as a StrongTypingException naming the
            /// column and table.
            /// </summary>
            protected string Get([CallerMemberName] string column = null) {
                try { return (string)this[column]; }
                catch (InvalidCastException e) {
                    throw new StrongTypingException("The value for column '" + column + "' in table '" + this.Table.TableName + "' is DBNull.", e);
                }
            }

            /// <summary>
            /// Writes the column named after the calling property, so each typed property must
            /// share its column's exact name, written without the '@' for attributes.
            /// </summary>
            protected void Set(string value, [CallerMemberName] string column = null) => this[column] = value;
            /// <summary>
            /// Uses the first parent relation, which is the only one, since the set's constructor
            /// adds at most one relation per child table. A top-level table has none, so the index
            /// throws.
            /// </summary>
            protected TParent GetParent<TParent>() where TParent : DataRow => (TParent)this.GetParentRow(this.Table.ParentRelations[0]);
            /// <summary>
            /// Links this row by copying the parent's key into this row's parent_Id column.
            /// </summary>
            protected void SetParent(DataRow parent) => this.SetParentRow(parent, this.Table.ParentRelations[0]);
            /// <summary>
            /// child is the child table's name. The relation is found through the constructor's
            /// parent_child naming, and each child row is cast to TChild. A name with no such
            /// relation fails.
            /// </summary>
            protected TChild[] GetChildren<TChild>(string child) where TChild : DataRow =>
                Array.ConvertAll(this.GetChildRows(this.Table.ChildRelations[this.Table.TableName + "_" + child]), row => (TChild)row);
        }
    }
}
