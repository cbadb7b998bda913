/*
 * Builds the entry fiscal book view of one incoming document, either a third-party fiscal note or
 * a Pre DF-e NF-e, and writes its tax credits back. A Carregar_Por_* method loads the header, then
 * runs one stored procedure whose three result tables fill the item, C113 reference and C110
 * complementary-info lists. When the document is not yet validated, the load calls
 * Calcular_Creditos to derive CFOP, CST and the ICMS, IPI, PIS and COFINS credit base, rate and
 * value for each item. Adicionar_C113 and Adicionar_C110 append references without duplicates.
 * Salvar picks the write path by which source field is set and persists everything in one
 * transaction on a new connection, returning null on success or the caught Exception.
 */
using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using System;
using System.Linq;
using System.Collections.Generic;

using BriveVan.Global;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe.NFe;

namespace BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada
{
    /// <summary>
    /// A Carregar_Por_* call has to run before Calcular_Creditos, the Adicionar_* methods or
    /// Salvar. Those methods read Items, the C113 and C110 lists, Destinatario_Filial and the
    /// source fields, and only the load methods assign them.
    /// </summary>
    public class Livro_Fiscal_Entrada : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Atributos

        /// <summary>
        /// Set by Carregar_Por_Pre_DFe_NFe. When this is non-null, Salvar writes to the Pre DF-e
        /// tables, even if myNota_Fiscal_Terceiros is also set.
        /// </summary>
        private clsPre_DFe_NFe myPre_DFe_NFe = null;
        /// <summary>
        /// Set by Carregar_Por_Nota_Fiscal_Terceiro. Tipo_Documento checks this field before
        /// myPre_DFe_NFe, while Salvar checks it second.
        /// </summary>
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;

        #endregion

        #region Eventos

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the caller's member name, supplied through CallerMemberName
        /// when the argument is omitted. The null-conditional invoke makes the call a no-op when
        /// there are no subscribers.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        } 

        #endregion

        #region Propriedades

        /// <summary>
        /// Exposes the instance created inside the load method, not the object passed to it. It
        /// stays null until Carregar_Por_Pre_DFe_NFe runs.
        /// </summary>
        public clsPre_DFe_NFe Pre_DFe_NFe => myPre_DFe_NFe;
        

        /// <summary>
        /// Like Pre_DFe_NFe, this is the freshly loaded instance built from the argument's ID and
        /// Pkey, and it is null before Carregar_Por_Nota_Fiscal_Terceiro.
        /// </summary>
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros => myNota_Fiscal_Terceiros;
        
        /// <summary>
        /// The third-party note wins when both sources are set. With neither loaded, the text
        /// "&lt;&lt;DESCONHECIDO&gt;&gt;" is returned.
        /// </summary>
        public string Tipo_Documento
        {
            get
            {
                if (myNota_Fiscal_Terceiros != null)
                    return "Nota Fiscal de Terceiros";
                else if (myPre_DFe_NFe != null)
                    return "Pré DF-e";
                else
                    return "<<DESCONHECIDO>>";
            }
        }
        /// <summary>
        /// Validation is encoded only in Data_Validacao, where MinValue means not validated.
        /// Setting true stamps the current time, even when the document was already validated, and
        /// setting false resets the date to MinValue.
        /// </summary>
        public bool Validado
        {
            get => Data_Validacao != DateTime.MinValue;
            set => Data_Validacao = value ? DateTime.Now : DateTime.MinValue;
        }
        /// <summary>
        /// Besides feeding Validado, this date decides at load time whether Calcular_Creditos
        /// overwrites the stored credits. Only documents left at MinValue are recalculated.
        /// </summary>
        public DateTime Data_Validacao { get; set; } = DateTime.MinValue;

        // Dados do documento
        public bool Emitente_Simples_Nacional { get; set; } = false;
        /// <summary>
        /// Filled during load with "Cliente" when the emitter resolves to a client record, and
        /// "Fornecedor" otherwise.
        /// </summary>
        public string Emitente_Tipo { get; set; } = string.Empty;
        public string Emitente_Rzs { get; set; } = string.Empty;
        /// <summary>
        /// Compared case-insensitively with the branch UF in Calcular_Creditos to choose the CFOP.
        /// The value "EX" selects the foreign-operation CFOP.
        /// </summary>
        public string Emitente_UF { get; set; } = string.Empty;
        /// <summary>
        /// Branch receiving the document, taken from the loaded source. Calcular_Creditos reads its
        /// address UF and its PIS and COFINS rates, so a load must set it before that call.
        /// </summary>
        private clsFilial Destinatario_Filial { get; set; } = null;
        public string Numero { get; set; } = string.Empty;
        public string Serie { get; set; } = string.Empty;
        /// <summary>
        /// Holds the model ID for third-party notes and the mod field of the ide group for a Pre
        /// DF-e.
        /// </summary>
        public string Modelo { get; set; } = string.Empty;

        // Itens
        public List<Livro_Fiscal_Entrada_Item> Items { get; private set; }
        /// <summary>
        /// Each load replaces these lists with new instances, so a list reference obtained before a
        /// reload keeps the old contents. The lists stay null until a load runs.
        /// </summary>
        public List<Livro_Fiscal_Entrada_C113> Items_C113 { get; private set; }
        /// <summary>
        /// Adicionar_C110 refuses a second entry with the same complementary-info ID.
        /// </summary>
        public List<Livro_Fiscal_Entrada_C110> Items_C110{ get; private set; }

        // Observações
        public string Observacoes { get; set; } = string.Empty;

        // Criticas
        public List<Livro_Fiscal_Entrada_Validador_Critica> Criticas{ get; private set; }
        #endregion

        #region Construtor
        /// <summary>
        /// mySessao and myConexao, used by every load call, are inherited from ClasseBaseConexao.
        /// </summary>
        public Livro_Fiscal_Entrada(clsSessao objSessao): base(objSessao)
        {
        }
        /// <summary>
        /// Supplies an explicit connection for the loads. Both save paths still open their own
        /// connection from GlobalUtil.Logon.String_Conexao.
        /// </summary>
        public Livro_Fiscal_Entrada(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao): base(objSessao, objConexao)
        {
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Loads a third-party note into this book entry. Only ID and Pkey are taken from the
        /// argument, and a new instance is loaded with them. Errors are returned rather than
        /// thrown, and fields assigned before a failure keep their new values, so callers must
        /// check for a non-null result before using the object.
        /// </summary>
        public Exception Carregar_Por_Nota_Fiscal_Terceiro(clsNota_Fiscal_Terceiros objNF_Terceiro)
        {
            try
            {
                // Carregar informações da Nota Fiscal de Terceiro
                myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);

                // Both keys are set on the fresh instance before Carregar fills it.
                myNota_Fiscal_Terceiros.ID = objNF_Terceiro.ID;
                myNota_Fiscal_Terceiros.Pkey = objNF_Terceiro.Pkey;
                myNota_Fiscal_Terceiros.Carregar();

                // Third-party notes store only a validated flag, so a validated note gets the load
                // time as its validation date. That non-MinValue date later keeps the stored
                // credits from being recalculated.
                if (myNota_Fiscal_Terceiros.SPED_Fiscal_Validado) Data_Validacao = DateTime.Now;
                else Data_Validacao = DateTime.MinValue;

                // Definir os dados do Emitente
                if(myNota_Fiscal_Terceiros.Emitente.Cliente != null)
                {
                    // The client takes precedence. When Cliente is null, the emitter name and UF
                    // are read from Fornecedor.
                    Emitente_Tipo = "Cliente";
                    Emitente_Rzs = myNota_Fiscal_Terceiros.Emitente.Cliente.Razao_Social;
                    Emitente_UF = myNota_Fiscal_Terceiros.Emitente.Cliente.Endereco_Comercial.UF;
                }
                else 
                {
                    Emitente_Tipo = "Fornecedor";
                    Emitente_Rzs = myNota_Fiscal_Terceiros.Emitente.Fornecedor.Razao_Social;
                    Emitente_UF = myNota_Fiscal_Terceiros.Emitente.Fornecedor.Endereco_Comercial.UF;
                }

                // The branch is the recipient used by Calcular_Creditos for the UF comparison and
                // the PIS and COFINS rates.
                Destinatario_Filial = myNota_Fiscal_Terceiros.Filial;

                Numero = myNota_Fiscal_Terceiros.Numero;
                Serie = myNota_Fiscal_Terceiros.Serie;
                Modelo = myNota_Fiscal_Terceiros.Modelo.ID;

                // Observacoes round-trips to fiin_memo on save.
                Observacoes = myNota_Fiscal_Terceiros.Observacoes;

                // Carregar Ítems da Nota Fiscal de Terceiro
                Items = new List<Livro_Fiscal_Entrada_Item>();

                // One call returns three result tables, read by index. Table 0 holds item rows, 1
                // holds referenced documents for C113, and 2 holds complementary information for
                // C110. The loops below depend on that table order.
                CALTARIX.Stored_Procedure objConselt = new CALTARIX.Stored_Procedure("sp_Livro_Fiscal_Entrada_Carregar_Por_Nota_Fiscal_Terceiro");
                objConselt.Adicionar_Parametro("@fiin_id", SqlDbType.Int, objNF_Terceiro.ID, false);

                myConexao.Carregar_Stored_Procedure(objConselt);

                // Each row becomes one item. After this loop, while Data_Validacao is still
                // MinValue, Calcular_Creditos overwrites the credit fields read here, so the
                // stored credit columns survive only for validated notes.
                foreach(DataRow dr in objConselt.Retorno_DataSet.Tables[0].Rows)
                {
                    // Criação de item da Livro Fiscal de Entrada
                    var item_Livro_Fiscal_Entrada = new Livro_Fiscal_Entrada_Item();
                    item_Livro_Fiscal_Entrada.Tipo_Vinculo = Livro_Fiscal_Entrada_Item.eTipo_Vinculo.NF_Terceiros;

                    // Produto
                    var produto = new clsProduto(mySessao, myConexao);
                    // Product and movement type are loaded per row by their keys.
                    // Calcular_Creditos later reads their CFOPs, CSTs and debit/credit flags.
                    produto.Pkey = dr["fiit_prod_fkey"].ToString();
                    produto.Carregar();
                    item_Livro_Fiscal_Entrada.Produto = produto;

                    // Tipo de movimento
                    var tipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                    tipo_Movimento.Pkey = dr["fiit_moty_fkey"].ToString();
                    tipo_Movimento.Carregar();
                    // The item key is kept as a string. _Salvar_Nota_Fiscal_Terceiros uses it in
                    // the WHERE on fiit_pkey.
                    item_Livro_Fiscal_Entrada.ID = dr["fiit_pkey"].ToString();
                    item_Livro_Fiscal_Entrada.Tipo_Movimento = tipo_Movimento;

                    // Convert.ToInt16 throws OverflowException above 32767 and
                    // InvalidCastException on a DB NULL. Either one aborts the load and becomes
                    // the returned Exception.
                    item_Livro_Fiscal_Entrada.nItem = Convert.ToInt16(dr["Sequ"]);
                    // DBNull.ToString gives an empty string, which the save paths write as a NULL
                    // suffix column.
                    item_Livro_Fiscal_Entrada.Sufixo_ID = dr["fiit_mttsf_id"].ToString();                    
                    item_Livro_Fiscal_Entrada.Codigo = dr["prod_bar__code"].ToString();
                    item_Livro_Fiscal_Entrada.Descricao = dr["prod_desc"].ToString();
                    item_Livro_Fiscal_Entrada.UN = dr["prod_unit"].ToString();

                    // CFOP starts as the stored class key. It is replaced by one of the movement
                    // type's CFOPs whenever credits are recalculated.
                    item_Livro_Fiscal_Entrada.CFOP = dr["fiit_clas_fkey"].ToString();
                    item_Livro_Fiscal_Entrada.NCM = dr["NCM"].ToString();
                    item_Livro_Fiscal_Entrada.CST_Origem = dr["CST_Origem"].ToString();

                    item_Livro_Fiscal_Entrada.CST_ICMS = dr["fiit_prod_trib_situ"].ToString();
                    item_Livro_Fiscal_Entrada.CST_IPI = dr["fiit_csti_fkey"].ToString();
                    item_Livro_Fiscal_Entrada.CST_PIS = dr["fiit_cstp_fkey"].ToString();
                    item_Livro_Fiscal_Entrada.CST_COFINS = dr["fiit_cstc_fkey"].ToString();

                    // These are the credit fields the book itself records. Every Convert.ToDecimal
                    // here throws on a DB NULL, so the procedure has to return numbers for these
                    // columns.
                    item_Livro_Fiscal_Entrada.ICMS_BC = Convert.ToDecimal(dr["fiit_icms_credito_valor_base"]);
                    item_Livro_Fiscal_Entrada.ICMS_Valor = Convert.ToDecimal(dr["fiit_icms_credito_valor"]);
                    item_Livro_Fiscal_Entrada.ICMS_Aliquota = Convert.ToDecimal(dr["fiit_icms_credito_aliquota"]);

                    item_Livro_Fiscal_Entrada.IPI_BC = Convert.ToDecimal(dr["fiit_ipi_credito_valor_base"]);
                    item_Livro_Fiscal_Entrada.IPI_Valor = Convert.ToDecimal(dr["fiit_ipi_credito_valor"]);
                    item_Livro_Fiscal_Entrada.IPI_Aliquota = Convert.ToDecimal(dr["fiit_ipi_credito_aliquota"]);

                    item_Livro_Fiscal_Entrada.PIS_BC = Convert.ToDecimal(dr["fiit_pis_credito_base_valor"]);
                    item_Livro_Fiscal_Entrada.PIS_Valor = Convert.ToDecimal(dr["fiit_pis_credito_valor"]);
                    item_Livro_Fiscal_Entrada.PIS_Aliquota = Convert.ToDecimal(dr["fiit_pis_credito_aliquota"]);

                    item_Livro_Fiscal_Entrada.COFINS_BC = Convert.ToDecimal(dr["fiit_cofins_credito_base_valor"]);
                    item_Livro_Fiscal_Entrada.COFINS_Valor = Convert.ToDecimal(dr["fiit_cofins_credito_valor"]);
                    item_Livro_Fiscal_Entrada.COFINS_Aliquota = Convert.ToDecimal(dr["fiit_cofins_credito_aliquota"]);

                    item_Livro_Fiscal_Entrada.Unitario = Convert.ToDecimal(dr["Unitario"]);
                    item_Livro_Fiscal_Entrada.Quantidade = Convert.ToDecimal(dr["Quantidade"]);

                    // Documento_Terceiro keeps the taxes as stated on the incoming document, and
                    // Calcular_Creditos uses them as input. Here the tax1 and tax2 columns supply
                    // the ICMS and IPI rates and the ICMS base reduction.
                    item_Livro_Fiscal_Entrada.Documento_Terceiro.ICMS_Aliquota = Convert.ToDecimal(dr["fiit_tax1_rate"]);
                    item_Livro_Fiscal_Entrada.Documento_Terceiro.ICMS_pRedBC = Convert.ToDecimal(dr["fiit_tax1_redu"]);
                    item_Livro_Fiscal_Entrada.Documento_Terceiro.ICMS_Valor = Convert.ToDecimal(dr["fiit_icms_valor"]);
                    item_Livro_Fiscal_Entrada.Documento_Terceiro.ICMS_BC = Convert.ToDecimal(dr["fiit_icms_valor_base"]);                    

                    item_Livro_Fiscal_Entrada.Documento_Terceiro.IPI_Aliquota = Convert.ToDecimal(dr["fiit_tax2_rate"]);
                    item_Livro_Fiscal_Entrada.Documento_Terceiro.IPI_BC = Convert.ToDecimal(dr["fiit_ipi_valor_base"]);
                    item_Livro_Fiscal_Entrada.Documento_Terceiro.IPI_Valor = Convert.ToDecimal(dr["fiit_ipi_valor"]);
                    
                    // A zero IPI value on the note is treated as missing and derived from the
                    // rate. For example, Total_Produto 200.00 at rate 5 gives 200.00 * 5 / 100 =
                    // 10.00, rounded to two places with midpoints away from zero.
                    if(item_Livro_Fiscal_Entrada.Documento_Terceiro.IPI_Valor == 0.0M)
                    {
                        item_Livro_Fiscal_Entrada.Documento_Terceiro.IPI_Valor = Math.Round(item_Livro_Fiscal_Entrada.Total_Produto * item_Livro_Fiscal_Entrada.Documento_Terceiro.IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero);
                    }
                    
                    // Only the PIS and COFINS rates are read from a third-party note. Their
                    // document base and value are not assigned in this method.
                    item_Livro_Fiscal_Entrada.Documento_Terceiro.PIS_Aliquota = Convert.ToDecimal(dr["fiit_pis_aliquota"]);

                    item_Livro_Fiscal_Entrada.Documento_Terceiro.COFINS_Aliquota = Convert.ToDecimal(dr["fiit_cofins_aliquota"]);

                    Items.Add(item_Livro_Fiscal_Entrada);
                }

                // Caso a validação seja 0, setar todos os créditos automáticamente
                if(Data_Validacao == DateTime.MinValue) Calcular_Creditos();

                // Carregar Items_C113
                Items_C113 = new List<Livro_Fiscal_Entrada_C113>();
                // Each reference row points by Pkey either at an own note (fiou key) or at another
                // third-party note (fiin key). The own note is checked first. A row with both keys
                // blank, which includes DB NULL read as an empty string, adds nothing.
                foreach(DataRow dr in objConselt.Retorno_DataSet.Tables[1].Rows)
                {
                    var item_Livro_Fiscal_Entrada_C113 = (Livro_Fiscal_Entrada_C113)null;
                      
                    if(!dr["fdirf_referenciada_fiou_fkey"].ToString().IsNullOrWhiteSpace())
                    {
                        clsNota_Fiscal_Propria objNF_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        objNF_Propria.Pkey = dr["fdirf_referenciada_fiou_fkey"].ToString();
                        objNF_Propria.Carregar();

                        item_Livro_Fiscal_Entrada_C113 = new Livro_Fiscal_Entrada_C113();
                        item_Livro_Fiscal_Entrada_C113.Nota_Fiscal_Propria = objNF_Propria;

                        item_Livro_Fiscal_Entrada_C113.ID = objNF_Propria.ID;
                        item_Livro_Fiscal_Entrada_C113.Pkey = objNF_Propria.Pkey;

                        // Emitente_Destinatario takes the recipient's Fantasia from whichever of
                        // client or supplier it is. If neither flag is set, it stays unassigned.
                        if (objNF_Propria.Destinatario.Eh_Cliente)
                            item_Livro_Fiscal_Entrada_C113.Emitente_Destinatario = objNF_Propria.Destinatario.Cliente.Fantasia;
                        else if (objNF_Propria.Destinatario.Eh_Fornecedor)
                            item_Livro_Fiscal_Entrada_C113.Emitente_Destinatario = objNF_Propria.Destinatario.Fornecedor.Fantasia;
                    }
                    else if (!dr["fdirf_referenciada_fiin_fkey"].ToString().IsNullOrWhiteSpace())
                    {
                        clsNota_Fiscal_Terceiros objNF_Terceiro_Referenciada = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                        objNF_Terceiro_Referenciada.Pkey = dr["fdirf_referenciada_fiin_fkey"].ToString();
                        objNF_Terceiro_Referenciada.Carregar();

                        item_Livro_Fiscal_Entrada_C113 = new Livro_Fiscal_Entrada_C113();
                        item_Livro_Fiscal_Entrada_C113.Nota_Fiscal_Terceiros = objNF_Terceiro_Referenciada;

                        item_Livro_Fiscal_Entrada_C113.ID = objNF_Terceiro_Referenciada.ID;
                        item_Livro_Fiscal_Entrada_C113.Pkey = objNF_Terceiro_Referenciada.Pkey;

                        // For a referenced third-party note, the display name is its emitter's
                        // Fantasia.
                        item_Livro_Fiscal_Entrada_C113.Emitente_Destinatario = objNF_Terceiro_Referenciada.Emitente.Emitente_Fantasia;

                    }

                    if (item_Livro_Fiscal_Entrada_C113 != null)
                        Items_C113.Add(item_Livro_Fiscal_Entrada_C113);
                }

                // Carregar Items_C110
                Items_C110 = new List<Livro_Fiscal_Entrada_C110>();
                // Every C110 row is added. The information record is loaded by ID, and the free
                // text comes from the row.
                foreach (DataRow dr in objConselt.Retorno_DataSet.Tables[2].Rows)
                {
                    var item_Livro_Fiscal_Entrada_C110 = new Livro_Fiscal_Entrada_C110();

                    item_Livro_Fiscal_Entrada_C110.Informacao_Complementar_Documento_Fiscal = new clsInformacao_Complementar_Documento_Fiscal(mySessao, myConexao)
                        {
                            ID = dr["fincp_infdf_id"].ToString()
                        };
                    item_Livro_Fiscal_Entrada_C110.Informacao_Complementar_Documento_Fiscal.Carregar();

                    item_Livro_Fiscal_Entrada_C110.Informacao_Complementar = dr["fincp_descricao_complementar"].ToString();

                    Items_C110.Add(item_Livro_Fiscal_Entrada_C110);
                }

                // A null result signals a complete load.
                return null;
            }
            catch (Exception ex)
            {
                // The exception is handed back instead of rethrown, and the object keeps whatever
                // was assigned before the failure.
                return ex;
            }
        }
        /// <summary>
        /// Loads a Pre DF-e NF-e with the same shape as the third-party loader. Header data comes
        /// from the Emit, IDE and infAdic companion objects, and C113 references are resolved by
        /// integer ID instead of Pkey. Only the argument's ID is used, and errors are returned, not
        /// thrown.
        /// </summary>
        public Exception Carregar_Por_Pre_DFe_NFe(clsPre_DFe_NFe Pre_DFe_NFe)
        {
            try
            {

                myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);

                myPre_DFe_NFe.ID = Pre_DFe_NFe.ID;
                myPre_DFe_NFe.Carregar();

                // The stored validation date is used directly. Recalculation below runs only if
                // this value is DateTime.MinValue.
                Data_Validacao = myPre_DFe_NFe.SPED_Data_Validacao;                     

                // Each companion object gets Pre_DFe_NFe assigned before its Carregar. They supply
                // header fields only and are not kept on this instance.
                var pre_DFE_NFE_Emit = new clsPre_DFe_NFe_Emit(mySessao, myConexao);
                pre_DFE_NFE_Emit.Pre_DFe_NFe = myPre_DFe_NFe;
                pre_DFE_NFE_Emit.Carregar();

                var pre_DFE_NFE_Ide = new clsPre_DFe_NFe_IDE(mySessao, myConexao);
                pre_DFE_NFE_Ide.Pre_DFe_NFe = myPre_DFe_NFe;
                pre_DFE_NFE_Ide.Carregar();

                var pre_DFE_NFE_InfAdic = new clsPre_DFe_NFe_infAdic(mySessao, myConexao);
                pre_DFE_NFE_InfAdic.Pre_DFe_NFe = myPre_DFe_NFe;
                pre_DFE_NFE_InfAdic.Carregar();

                // Same client-before-supplier rule as the third-party load.
                if (pre_DFE_NFE_Emit.Cliente != null)
                {
                    Emitente_Tipo = "Cliente";
                    Emitente_Rzs = pre_DFE_NFE_Emit.Cliente.Razao_Social;
                    Emitente_UF = pre_DFE_NFE_Emit.Cliente.Endereco_Comercial.UF;
                }
                else
                {
                    Emitente_Tipo = "Fornecedor";
                    Emitente_Rzs = pre_DFE_NFE_Emit.Fornecedor.Razao_Social;
                    Emitente_UF = pre_DFE_NFE_Emit.Fornecedor.Endereco_Comercial.UF;
                }

                Destinatario_Filial = myPre_DFe_NFe.Filial;

                // Number, series and model come from the ide group.
                Numero = pre_DFE_NFE_Ide.nNf;
                Serie = pre_DFE_NFE_Ide.serie;
                Modelo = pre_DFE_NFE_Ide.mod;

                // infCpl becomes Observacoes, and the save path writes it back to
                // Pre_DFe_NFe_infAdic.
                Observacoes = pre_DFE_NFE_InfAdic.infCpl;

                // Carregar Ítems do Pré DF-e
                Items = new List<Livro_Fiscal_Entrada_Item>();

                // Same three-table contract as the third-party procedure, keyed by the Pre DF-e
                // ID.
                CALTARIX.Stored_Procedure objConselt = new CALTARIX.Stored_Procedure("sp_Livro_Fiscal_Entrada_Carregar_Por_Pre_DFe_NFe");
                objConselt.Adicionar_Parametro("@pdnfe_det_pdnfe_id", SqlDbType.Int, Pre_DFe_NFe.ID, false);

                myConexao.Carregar_Stored_Procedure(objConselt);

                // Unlike the third-party path, the document side here reads the full base, rate
                // and value for ICMS, IPI, PIS and COFINS, plus CST, pRedBC and vCredICMSSN, so no
                // IPI value is derived.
                foreach (DataRow dr in objConselt.Retorno_DataSet.Tables[0].Rows)
                {
                    // Criação de item da Livro Fiscal de Entrada
                    var item_Livro_Fiscal_Entrada = new Livro_Fiscal_Entrada_Item();
                    item_Livro_Fiscal_Entrada.Tipo_Vinculo = Livro_Fiscal_Entrada_Item.eTipo_Vinculo.Pre_DFe_NFe;
                    // pdnfe_det_id must be numeric, because _Salvar_Pre_DFe_NFe converts it with
                    // Convert.ToInt32 for its DELETE and writes it as a number.
                    item_Livro_Fiscal_Entrada.ID = dr["pdnfe_det_id"].ToString();

                    // Produto
                    var produto = new clsProduto(mySessao, myConexao);
                    produto.Pkey = dr["pdnfe_det_prod_fkey"].ToString();
                    produto.Carregar();
                    item_Livro_Fiscal_Entrada.Produto = produto;

                    // Tipo de movimento
                    var tipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                    tipo_Movimento.Pkey = dr["pdnfe_det_moty_fkey"].ToString();
                    tipo_Movimento.Carregar();                    
                    item_Livro_Fiscal_Entrada.Tipo_Movimento = tipo_Movimento;
                    
                    item_Livro_Fiscal_Entrada.nItem = Convert.ToInt16(dr["pdnfe_det_nitem"]);
                    item_Livro_Fiscal_Entrada.Sufixo_ID = dr["pdnfe_det_sped_mttsf_id"].ToString();   
                    item_Livro_Fiscal_Entrada.Codigo = dr["prod_bar__code"].ToString();
                    item_Livro_Fiscal_Entrada.Descricao = dr["prod_desc"].ToString();
                    item_Livro_Fiscal_Entrada.UN = dr["prod_unit"].ToString();

                    item_Livro_Fiscal_Entrada.CFOP = dr["pdnfe_det_sped_cfop"].ToString();
                    item_Livro_Fiscal_Entrada.NCM = dr["NCM"].ToString();
                    item_Livro_Fiscal_Entrada.CST_Origem = dr["CST_Origem"].ToString();

                    item_Livro_Fiscal_Entrada.CST_ICMS = dr["pdnfe_det_sped_icms_cst"].ToString();
                    item_Livro_Fiscal_Entrada.CST_IPI = dr["pdnfe_det_sped_ipi_cst"].ToString();
                    item_Livro_Fiscal_Entrada.CST_PIS = dr["pdnfe_det_sped_pis_cst"].ToString();
                    item_Livro_Fiscal_Entrada.CST_COFINS = dr["pdnfe_det_sped_cofins_cst"].ToString();
                    
                    item_Livro_Fiscal_Entrada.ICMS_BC = Convert.ToDecimal(dr["pdnfe_det_sped_icms_credito_valor_base"]);
                    item_Livro_Fiscal_Entrada.ICMS_Valor = Convert.ToDecimal(dr["pdnfe_det_sped_icms_credito_valor"]);
                    item_Livro_Fiscal_Entrada.ICMS_Aliquota = Convert.ToDecimal(dr["pdnfe_det_sped_icms_credito_aliquota"]);

                    item_Livro_Fiscal_Entrada.IPI_BC = Convert.ToDecimal(dr["pdnfe_det_sped_ipi_credito_valor_base"]);
                    item_Livro_Fiscal_Entrada.IPI_Valor = Convert.ToDecimal(dr["pdnfe_det_sped_ipi_credito_valor"]);
                    item_Livro_Fiscal_Entrada.IPI_Aliquota = Convert.ToDecimal(dr["pdnfe_det_sped_ipi_credito_aliquota"]);

                    item_Livro_Fiscal_Entrada.PIS_BC = Convert.ToDecimal(dr["pdnfe_det_sped_pis_credito_valor_base"]);
                    item_Livro_Fiscal_Entrada.PIS_Valor = Convert.ToDecimal(dr["pdnfe_det_sped_pis_credito_valor"]);
                    item_Livro_Fiscal_Entrada.PIS_Aliquota = Convert.ToDecimal(dr["pdnfe_det_sped_pis_credito_aliquota"]);

                    item_Livro_Fiscal_Entrada.COFINS_BC = Convert.ToDecimal(dr["pdnfe_det_sped_cofins_credito_valor_base"]);
                    item_Livro_Fiscal_Entrada.COFINS_Valor = Convert.ToDecimal(dr["pdnfe_det_sped_cofins_credito_valor"]);
                    item_Livro_Fiscal_Entrada.COFINS_Aliquota = Convert.ToDecimal(dr["pdnfe_det_sped_cofins_credito_aliquota"]);

                    item_Livro_Fiscal_Entrada.Unitario = Convert.ToDecimal(dr["Unitario"]);
                    item_Livro_Fiscal_Entrada.Quantidade = Convert.ToDecimal(dr["Quantidade"]);

                    // This document CST feeds the "20"/"70"/"90" override in Calcular_Creditos.
                    // The third-party loader leaves it unassigned.
                    item_Livro_Fiscal_Entrada.Documento_Terceiro.CST_ICMS = dr["pdnfe_det_icms_CST"]?.ToString();
                    item_Livro_Fiscal_Entrada.Documento_Terceiro.ICMS_BC = Convert.ToDecimal(dr["pdnfe_det_icms_vBC"]);
                    item_Livro_Fiscal_Entrada.Documento_Terceiro.ICMS_Aliquota = Convert.ToDecimal(dr["pdnfe_det_icms_pICMS"]);
                    item_Livro_Fiscal_Entrada.Documento_Terceiro.ICMS_Valor = Convert.ToDecimal(dr["pdnfe_det_icms_vICMS"]);
                    item_Livro_Fiscal_Entrada.Documento_Terceiro.ICMS_pRedBC = Convert.ToDecimal(dr["pdnfe_det_icms_pRedBC"]);
                    // vCredICMSSN and vICMS are both subtracted from the PIS and COFINS credit
                    // bases in Calcular_Creditos.
                    item_Livro_Fiscal_Entrada.Documento_Terceiro.ICMS_vCredICMSSN = Convert.ToDecimal(dr["pdnfe_det_icms_vCredICMSSN"]);

                    item_Livro_Fiscal_Entrada.Documento_Terceiro.IPI_BC = Convert.ToDecimal(dr["pdnfe_det_ipi_vBC"]);
                    item_Livro_Fiscal_Entrada.Documento_Terceiro.IPI_Aliquota = Convert.ToDecimal(dr["pdnfe_det_ipi_pIPI"]);
                    item_Livro_Fiscal_Entrada.Documento_Terceiro.IPI_Valor = Convert.ToDecimal(dr["pdnfe_det_ipi_vIPI"]);

                    item_Livro_Fiscal_Entrada.Documento_Terceiro.PIS_BC = Convert.ToDecimal(dr["pdnfe_det_pis_vBC"]);
                    item_Livro_Fiscal_Entrada.Documento_Terceiro.PIS_Aliquota = Convert.ToDecimal(dr["pdnfe_det_pis_pPIS"]);
                    item_Livro_Fiscal_Entrada.Documento_Terceiro.PIS_Valor = Convert.ToDecimal(dr["pdnfe_det_pis_vPIS"]);

                    item_Livro_Fiscal_Entrada.Documento_Terceiro.COFINS_BC = Convert.ToDecimal(dr["pdnfe_det_cofins_vBC"]);
                    item_Livro_Fiscal_Entrada.Documento_Terceiro.COFINS_Aliquota = Convert.ToDecimal(dr["pdnfe_det_cofins_pCOFINS"]);
                    item_Livro_Fiscal_Entrada.Documento_Terceiro.COFINS_Valor = Convert.ToDecimal(dr["pdnfe_det_cofins_vCOFINS"]);

                    Items.Add(item_Livro_Fiscal_Entrada);
                }

                // Caso a valiação seja 0, setar todos os créditos automáticamente
                if (Data_Validacao == DateTime.MinValue) Calcular_Creditos();

                // Carregar Items_C113
                Items_C113 = new List<Livro_Fiscal_Entrada_C113>();
                // Same skip-if-blank rule as the third-party path. The ID columns go through
                // Convert.ToInt32, so a non-numeric value aborts the load.
                foreach (DataRow dr in objConselt.Retorno_DataSet.Tables[1].Rows)
                {
                    var item_Livro_Fiscal_Entrada_C113 = (Livro_Fiscal_Entrada_C113)null;

                    if (!dr["pdnfe_C113_referenciada_fiou_id"].ToString().IsNullOrWhiteSpace())
                    {
                        clsNota_Fiscal_Propria objNF_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        objNF_Propria.ID = Convert.ToInt32(dr["pdnfe_C113_referenciada_fiou_id"]);
                        objNF_Propria.Carregar();

                        item_Livro_Fiscal_Entrada_C113 = new Livro_Fiscal_Entrada_C113();
                        item_Livro_Fiscal_Entrada_C113.Nota_Fiscal_Propria = objNF_Propria;

                        item_Livro_Fiscal_Entrada_C113.ID = objNF_Propria.ID;
                        item_Livro_Fiscal_Entrada_C113.Pkey = objNF_Propria.Pkey;

                        if (objNF_Propria.Destinatario.Eh_Cliente)
                            item_Livro_Fiscal_Entrada_C113.Emitente_Destinatario = objNF_Propria.Destinatario.Cliente.Fantasia;
                        else if (objNF_Propria.Destinatario.Eh_Fornecedor)
                            item_Livro_Fiscal_Entrada_C113.Emitente_Destinatario = objNF_Propria.Destinatario.Fornecedor.Fantasia;
                    }
                    else if (!dr["pdnfe_C113_referenciada_fiin_id"].ToString().IsNullOrWhiteSpace())
                    {
                        clsNota_Fiscal_Terceiros objNF_Terceiro = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                        objNF_Terceiro.ID = Convert.ToInt32(dr["pdnfe_C113_referenciada_fiin_id"]);
                        objNF_Terceiro.Carregar();

                        item_Livro_Fiscal_Entrada_C113 = new Livro_Fiscal_Entrada_C113();
                        item_Livro_Fiscal_Entrada_C113.Nota_Fiscal_Terceiros = objNF_Terceiro;

                        item_Livro_Fiscal_Entrada_C113.ID = objNF_Terceiro.ID;
                        item_Livro_Fiscal_Entrada_C113.Pkey = objNF_Terceiro.Pkey;

                        item_Livro_Fiscal_Entrada_C113.Emitente_Destinatario = objNF_Terceiro.Emitente.Emitente_Fantasia;

                    }

                    if (item_Livro_Fiscal_Entrada_C113 != null)
                        Items_C113.Add(item_Livro_Fiscal_Entrada_C113);
                }

                // Carregar Items_C110
                Items_C110 = new List<Livro_Fiscal_Entrada_C110>();
                // C110 rows come from the Pre DF-e tables but build the same objects as the
                // third-party path.
                foreach (DataRow dr in objConselt.Retorno_DataSet.Tables[2].Rows)
                {
                    var item_Livro_Fiscal_Entrada_C110 = new Livro_Fiscal_Entrada_C110();

                    item_Livro_Fiscal_Entrada_C110.Informacao_Complementar_Documento_Fiscal = new clsInformacao_Complementar_Documento_Fiscal(mySessao, myConexao)
                    {
                        ID = dr["pdnfe_det_C110_infdf_id"].ToString()
                    };
                    item_Livro_Fiscal_Entrada_C110.Informacao_Complementar_Documento_Fiscal.Carregar();

                    item_Livro_Fiscal_Entrada_C110.Informacao_Complementar = dr["pdnfe_det_C110_COMPLEMENTO"].ToString();

                    Items_C110.Add(item_Livro_Fiscal_Entrada_C110);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Recomputes all four taxes. The load methods call this overload for documents that are
        /// not yet validated.
        /// </summary>
        public void Calcular_Creditos()
        {
            Calcular_Creditos(true, true, true, true);
        }
        /// <summary>
        /// Rewrites CFOP, CST and the credit base, rate and value of every item from the movement
        /// type, product, branch and the document values. CFOP is recomputed even with every flag
        /// false, because each flag gates only its own tax block. PIS and COFINS subtract the
        /// document ICMS, not the computed ICMS credit, so the blocks do not depend on each other's
        /// order. Items and Destinatario_Filial must come from a prior load.
        /// </summary>
        public void Calcular_Creditos(bool bICMS, bool bIPI, bool bPIS, bool bCOFINS)
        {
            // Calcular os impostos de cada item da nota fiscal
            foreach (Livro_Fiscal_Entrada_Item item in Items)
            {
                // Definir o CFOP interno, interestadual, ou de estrangeiro
                if (Emitente_UF.ToUpper() == Destinatario_Filial.Endereco.UF.ToUpper())
                {
                    // Se a UF do emitente e do destinatário for a mesma, usar o CFOP Interno
                    item.CFOP = item.Tipo_Movimento.CFOP_Interno;
                }
                else if(Emitente_UF.ToUpper() == "EX") // Operação com o Exterior
                {
                    // UFs are compared after ToUpper. An emitter "sp" against a branch "SP" picks
                    // CFOP_Interno, an emitter "EX" picks this foreign CFOP, and "RJ" against "SP"
                    // falls through to CFOP_Interestadual. The same-UF test runs first.
                    item.CFOP = item.Tipo_Movimento.CFOP_Operacao_Exterior;
                }
                else
                {
                    // Se a UF do emitente e do destinatário forem diferentes, usar o CFOP Intestadual.
                    item.CFOP = item.Tipo_Movimento.CFOP_Interestadual;
                }

                // Calcular crédito de IPI
                if(bIPI)
                {
                    // CST source order is the movement type CST if present and non-blank, then the
                    // product CST, then an empty string. The same rule repeats for ICMS, PIS and
                    // COFINS.
                    var cst_IPI = string.Empty;
                    
                    if (item.Tipo_Movimento.CST_IPI != null && !item.Tipo_Movimento.CST_IPI.ID.IsNullOrWhiteSpace())
                        cst_IPI = item.Tipo_Movimento.CST_IPI.ID;
                    else if (item.Produto.CST_IPI != null && !item.Produto.CST_IPI.ID.IsNullOrWhiteSpace())
                        cst_IPI = item.Produto.CST_IPI.ID;

                    // When the movement type does not debit or credit IPI, the base, rate and
                    // value are zeroed, but the CST chosen above is still written.
                    if (!item.Tipo_Movimento.Debitar_Creditar_IPI)
                    {
                        item.IPI_Aliquota = 0.0M;
                        item.IPI_BC = 0.0M;
                        item.IPI_Valor = 0.0M;
                    }
                    else
                    {
                        // Recuperar Aliquota da Nota Fiscal do Item
                        item.IPI_Aliquota = item.Documento_Terceiro.IPI_Aliquota;

                        // The IPI credit base is quantity times unit price rounded to cents. For
                        // example, 3 x 10.005 = 30.015 becomes 30.02 with AwayFromZero, and at
                        // rate 10 the value is 30.02 x 10 / 100 = 3.002, rounded to 3.00.
                        if(item.IPI_Aliquota > 0.0M)
                        {
                            // Calcular Base - Quantidade * Unitario
                            item.IPI_BC = Math.Round(item.Quantidade * item.Unitario, 2, MidpointRounding.AwayFromZero);

                            // Calcular valor do imposto para o item
                            item.IPI_Valor = Math.Round(item.IPI_BC * item.IPI_Aliquota / (decimal)100, 2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            item.IPI_BC = 0.0M;
                            item.IPI_Valor = 0.0M;

                            // With a zero rate, a CST of "00" is replaced by "03". Any other CST
                            // is kept as chosen.
                            if (cst_IPI == "00")
                            {
                                cst_IPI = "03";
                            }
                        }
                    }

                    item.CST_IPI = cst_IPI;
                }

                // Calcular crédito de ICMS
                if (bICMS)
                {
                    var cst_ICMS = string.Empty;
                    
                    if (item.Tipo_Movimento.CST_ICMS != null && !item.Tipo_Movimento.CST_ICMS.ID.IsNullOrWhiteSpace())
                        cst_ICMS = item.Tipo_Movimento.CST_ICMS.ID;
                    else if (item.Produto.CST_ICMS != null && !item.Produto.CST_ICMS.ID.IsNullOrWhiteSpace())
                        cst_ICMS = item.Produto.CST_ICMS.ID;

                    // When the movement type does not debit or credit ICMS, the base, rate and
                    // value are zeroed, but the selected CST is still written.
                    if(!item.Tipo_Movimento.Debitar_Creditar_ICMS)
                    {
                        item.ICMS_Aliquota = 0.0M;
                        item.ICMS_BC = 0.0M;
                        item.ICMS_Valor = 0.0M;
                    }
                    else
                    {
                        // Recuperar aliquota da nota fiscal do emitente
                        if (Emitente_Simples_Nacional)
                        {
                            // For a Simples Nacional emitter, the rate is forced to zero. That
                            // leads into the zero branch below, where the CST becomes "41".
                            // Emitente_Simples_Nacional defaults to false, so this path runs only
                            // if it is set true before the call.
                            item.ICMS_Aliquota = 0.0M;
                        }                            
                        else
                        {
                            item.ICMS_Aliquota = item.Documento_Terceiro.ICMS_Aliquota;
                        }

                        // With a positive rate, the ICMS base and value are copied from the
                        // document as they are. pRedBC is not applied here.
                        if (item.ICMS_Aliquota > 0.0M)
                        {
                            // Recuperar Base e Valor do ICMS calculado na nota fiscal do emitente.
                            item.ICMS_BC = item.Documento_Terceiro.ICMS_BC;
                            item.ICMS_Valor = item.Documento_Terceiro.ICMS_Valor;

                            // Caso o CST de ICMS do Terceiro seja 20, 70 ou 90
                            if (item.Documento_Terceiro.CST_ICMS == "20" || item.Documento_Terceiro.CST_ICMS == "70" || item.Documento_Terceiro.CST_ICMS == "90")
                            {
                                // Only the document CSTs "20", "70" and "90" replace the
                                // configured CST. For other document CSTs, the movement-type or
                                // product CST stays.
                                cst_ICMS = item.Documento_Terceiro.CST_ICMS;
                            }
                        }
                        else
                        {
                            item.ICMS_BC = 0.0M;
                            item.ICMS_Valor = 0.0M;

                            // Simples Nacional sem Permissão de Crédito
                            if (Emitente_Simples_Nacional)
                            {
                                cst_ICMS = "41";
                            }
                        }
                    }

                    item.CST_ICMS = cst_ICMS;
                }

                // Calcular crédito de PIS
                if(bPIS)
                {
                    var cst_PIS = string.Empty;
                    
                    if (item.Tipo_Movimento.CST_PIS != null && !item.Tipo_Movimento.CST_PIS.ID.IsNullOrWhiteSpace())
                        cst_PIS = item.Tipo_Movimento.CST_PIS.ID;
                    else if (item.Produto.CST_PIS != null && !item.Produto.CST_PIS.ID.IsNullOrWhiteSpace())
                        cst_PIS = item.Produto.CST_PIS.ID;

                    if (!item.Tipo_Movimento.Debitar_Creditar_PIS)
                    {
                        item.PIS_Aliquota = 0.0M;
                        item.PIS_BC = 0.0M;
                        item.PIS_Valor = 0.0M;
                    }
                    else
                    {
                        // Recuperar Aliquota de PIS
                        item.PIS_Aliquota = Destinatario_Filial.Aliquota_PIS;

                        // PIS uses the branch rate, not the document rate. For example, 2 x 50.00
                        // = 100.00, minus document ICMS 12.00 and vCredICMSSN 0, gives a base of
                        // 88.00. At 1.65 the value is 1.452, rounded to 1.45.
                        if(item.PIS_Aliquota > 0.0M)
                        {
                            // Calcular Base - Quantidade * Unitario
                            item.PIS_BC = Math.Round(item.Quantidade * item.Unitario, 2, MidpointRounding.AwayFromZero);

                            // Subtrair valores de ICMS da base do PIS
                            item.PIS_BC = item.PIS_BC - item.Documento_Terceiro.ICMS_Valor - item.Documento_Terceiro.ICMS_vCredICMSSN;

                            // Calcular valor do imposto para o item
                            item.PIS_Valor = Math.Round(item.PIS_BC * item.PIS_Aliquota / (decimal)100, 2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            item.PIS_BC = 0.0M;
                            item.PIS_Valor = 0.0M;
                        }
                    }

                    item.CST_PIS = cst_PIS;
                }

                // Calcular crédito de COFINS
                if(bCOFINS)
                {
                    var cst_COFINS = string.Empty;
                    
                    if (item.Tipo_Movimento.CST_COFINS != null && !item.Tipo_Movimento.CST_COFINS.ID.IsNullOrWhiteSpace())
                        cst_COFINS = item.Tipo_Movimento.CST_COFINS.ID;
                    else if (item.Produto.CST_COFINS != null && !item.Produto.CST_COFINS.ID.IsNullOrWhiteSpace())
                        cst_COFINS = item.Produto.CST_COFINS.ID;

                    if (!item.Tipo_Movimento.Debitar_Creditar_COFINS)
                    {
                        item.COFINS_Aliquota = 0.0M;
                        item.COFINS_BC = 0.0M;
                        item.COFINS_Valor = 0.0M;
                    }
                    else
                    {
                        // Recuperar Aliquota da filial
                        item.COFINS_Aliquota = Destinatario_Filial.Aliquota_COFINS;

                        // Same formula as PIS with the branch COFINS rate. A base of 88.00 at 7.6
                        // gives 6.688, rounded to 6.69.
                        if(item.COFINS_Aliquota > 0.0M)
                        {
                            // Calcular Base - Quantidade * Unitario
                            item.COFINS_BC = Math.Round(item.Quantidade * item.Unitario, 2, MidpointRounding.AwayFromZero);

                            // Subtrair valores de ICMS da base do COFINS
                            item.COFINS_BC = item.COFINS_BC - item.Documento_Terceiro.ICMS_Valor - item.Documento_Terceiro.ICMS_vCredICMSSN;

                            // Caclular valor do imposto para o item
                            item.COFINS_Valor = Math.Round(item.COFINS_BC * item.COFINS_Aliquota / (decimal)100, 2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            item.COFINS_BC = 0.0M;
                            item.COFINS_Valor = 0.0M;
                        }                        
                    }

                    item.CST_COFINS = cst_COFINS;
                }
            }
        }

        /// <summary>
        /// Dispatches on whichever source was loaded, checking the Pre DF-e first. With neither
        /// loaded, it returns a new Exception without a message, keeping the rule that only null
        /// means success.
        /// </summary>
        public Exception Salvar()
        {   
            // Verificar tipo de documento para chamar classe de salvamento adequada
            if (myPre_DFe_NFe != null)
                return _Salvar_Pre_DFe_NFe();
            else if (myNota_Fiscal_Terceiros != null)
                return _Salvar_Nota_Fiscal_Terceiros();
            else
                return new Exception();
        }

        /// <summary>
        /// Writes the Pre DF-e credits in one transaction on a new connection built from
        /// GlobalUtil.Logon.String_Conexao, not on myConexao. The order is: per-item delete and
        /// insert of the SPED row, replace the C113 rows, replace the C110 rows, update the infAdic
        /// text, update the validation stamp, then commit and close. Any exception rolls back the
        /// whole set.
        /// </summary>
        private Exception _Salvar_Pre_DFe_NFe()
        {
            CALTARIX.ConexaoSqlClient objConselt = null;

            try
            {
                // Instanciar conexão nova para salvar
                objConselt = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // Abrir transação de salvamento
                objConselt.Transacao_Begin();

                // Salvar itens
                string sql;
                CALTARIX.SQLEdit objSQL;

                foreach (var item in Items)
                {
                    // Limpar entradas anteriores
                    sql = "DELETE FROM Pre_DFe_NFe_Det_SPED WHERE pdnfe_det_sped_pdnfe_det_id = " + Convert.ToInt32(item.ID);
                    // Delete-then-insert for each item leaves one SPED row per detail line after
                    // the save. Convert.ToInt32 on item.ID throws for a non-numeric ID, which
                    // rolls everything back.
                    objConselt.Executar_Sql(sql);

                    // Criar tabela de salvamento de SQL
                    objSQL = new CALTARIX.SQLEdit();
                    objSQL.AddNew("Pre_DFe_NFe_Det_SPED", CALTARIX.SQLEdit.eType.Sql_Server);
                    objSQL.Fd("pdnfe_det_sped_pdnfe_det_id", item.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);

                    // An empty suffix is written as SQL NULL by passing the literal "NULL" with
                    // the NoChanges type, the same type used for GETDATE() further down.
                    if (!item.Sufixo_ID.IsNullOrWhiteSpace())
                        objSQL.Fd("pdnfe_det_sped_mttsf_id", item.Sufixo_ID, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    else
                        objSQL.Fd("pdnfe_det_sped_mttsf_id", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);

                    objSQL.Fd("pdnfe_det_sped_cfop", item.CFOP, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);

                    // The values written are those currently held on the item, whether loaded from
                    // the database, recomputed by Calcular_Creditos or edited afterwards.
                    objSQL.Fd("pdnfe_det_sped_icms_cst", item.CST_ICMS, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    objSQL.Fd("pdnfe_det_sped_icms_credito_valor_base", item.ICMS_BC, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objSQL.Fd("pdnfe_det_sped_icms_credito_aliquota", item.ICMS_Aliquota, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objSQL.Fd("pdnfe_det_sped_icms_credito_valor", item.ICMS_Valor, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);

                    objSQL.Fd("pdnfe_det_sped_ipi_cst", item.CST_IPI, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    objSQL.Fd("pdnfe_det_sped_ipi_credito_valor_base", item.IPI_BC, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objSQL.Fd("pdnfe_det_sped_ipi_credito_aliquota", item.IPI_Aliquota, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objSQL.Fd("pdnfe_det_sped_ipi_credito_valor", item.IPI_Valor, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);

                    objSQL.Fd("pdnfe_det_sped_pis_cst", item.CST_PIS, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    objSQL.Fd("pdnfe_det_sped_pis_credito_valor_base", item.PIS_BC, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objSQL.Fd("pdnfe_det_sped_pis_credito_aliquota", item.PIS_Aliquota, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objSQL.Fd("pdnfe_det_sped_pis_credito_valor", item.PIS_Valor, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);

                    objSQL.Fd("pdnfe_det_sped_cofins_cst", item.CST_COFINS, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    objSQL.Fd("pdnfe_det_sped_cofins_credito_valor_base", item.COFINS_BC, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objSQL.Fd("pdnfe_det_sped_cofins_credito_aliquota", item.COFINS_Aliquota, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objSQL.Fd("pdnfe_det_sped_cofins_credito_valor", item.COFINS_Valor, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);

                    objSQL.CreateSQL();
                    objConselt.Executar_Sql(objSQL.SQL);
                }

                // Salvar C113
                sql = "DELETE FROM Pre_DFe_NFe_SPED_C113 WHERE pdnfe_C113_pdnfe_id = " + myPre_DFe_NFe.ID;
                // All C113 rows of this Pre DF-e are deleted and the in-memory list is reinserted,
                // so entries removed from Items_C113 disappear on save.
                objConselt.Executar_Sql(sql);

                foreach (var item in Items_C113)
                {
                    objSQL = new CALTARIX.SQLEdit();
                    objSQL.AddNew("Pre_DFe_NFe_SPED_C113", CALTARIX.SQLEdit.eType.Sql_Server);
                    objSQL.Fd("pdnfe_C113_pdnfe_id", myPre_DFe_NFe.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    // Own notes are referenced by ID in the fiou column and third-party notes by
                    // ID in the fiin column. An entry with neither set produces a row carrying
                    // only the parent ID.
                    if (item.Nota_Fiscal_Propria != null)
                        objSQL.Fd("pdnfe_C113_referenciada_fiou_id", item.Nota_Fiscal_Propria.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    else if (item.Nota_Fiscal_Terceiros != null)
                        objSQL.Fd("pdnfe_C113_referenciada_fiin_id", item.Nota_Fiscal_Terceiros.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);

                    objSQL.CreateSQL();
                    objConselt.Executar_Sql(objSQL.SQL);
                }

                // Salvar C110
                sql = "DELETE FROM Pre_DFe_NFe_Det_SPED_C110 WHERE pdnfe_det_C110_pdnfe_id = " + myPre_DFe_NFe.ID;
                // C110 uses the same replace-all pattern, keyed on the Pre DF-e ID.
                objConselt.Executar_Sql(sql);

                foreach (var item in Items_C110)
                {
                    objSQL = new CALTARIX.SQLEdit();
                    objSQL.AddNew("Pre_DFe_NFe_Det_SPED_C110", CALTARIX.SQLEdit.eType.Sql_Server);
                    objSQL.Fd("pdnfe_det_C110_pdnfe_id", myPre_DFe_NFe.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objSQL.Fd("pdnfe_det_C110_infdf_id", item.Informacao_Complementar_Documento_Fiscal.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objSQL.Fd("pdnfe_det_C110_complemento", item.Informacao_Complementar, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);

                    objSQL.CreateSQL();
                    objConselt.Executar_Sql(objSQL.SQL);
                }
                
                // Salvar informações adicionais
                objSQL = new CALTARIX.SQLEdit();
                // Observacoes is written to infCpl of the infAdic row matched by the Pre DF-e ID.
                objSQL.Edit("Pre_DFe_NFe_infAdic", "WHERE pdnfe_infAdic_pdnfe_id = " + myPre_DFe_NFe.ID, CALTARIX.SQLEdit.eType.Sql_Server);

                objSQL.Fd("pdnfe_infAdic_infCpl", Observacoes, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);

                objSQL.CreateSQL();
                objConselt.Executar_Sql(objSQL.SQL);

                // Salvar dados da nota
                objSQL = new CALTARIX.SQLEdit();
                objSQL.Edit("Pre_DFe_NFe", "WHERE pdnfe_id = " + myPre_DFe_NFe.ID, CALTARIX.SQLEdit.eType.Sql_Server);

                // When validated, the session ID and the SQL Server time from GETDATE() are
                // stored, so the saved date is the moment of saving, not Data_Validacao. When not
                // validated, both columns become NULL.
                if (Validado)
                {
                    objSQL.Fd("pdnfe_sped_sessa_id", GlobalUtil.Sessao.Sessao_Atual.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objSQL.Fd("pdnfe_sped_data_validacao", "GETDATE()", CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
                }
                else
                {
                    objSQL.Fd("pdnfe_sped_sessa_id", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
                    objSQL.Fd("pdnfe_sped_data_validacao", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);
                }

                objSQL.CreateSQL();
                objConselt.Executar_Sql(objSQL.SQL);

                // Efetivar a ppersistência.
                objConselt.Transacao_Commit(false);
                // Commit comes before Fechar. If either throws, the catch closes the connection
                // with a rollback.
                objConselt.Fechar();

                // Finalizar
                return null;
            }
            catch (Exception ex)
            {
                // Caso exista alguma conexão iniciada, finalizar rollback
                if (objConselt != null)
                    objConselt.Fechar_e_Rollback();

                // Retornar erro
                return ex;
            }
        }
        /// <summary>
        /// Writes the third-party note credits in one transaction on a new connection. Item rows
        /// are updated in place by fiit_pkey rather than replaced. C113 and C110 rows are replaced
        /// under the note's fiin_pkey, then the validation flag and memo are updated, then the
        /// transaction commits.
        /// </summary>
        private Exception _Salvar_Nota_Fiscal_Terceiros()
        {
            CALTARIX.ConexaoSqlClient objConselt = null;
            
            try
            {
                // Instanciar conexão nova para salvar
                objConselt = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // Abrir transação de salvamento
                objConselt.Transacao_Begin();

                // Salvar os Items
                CALTARIX.SQLEdit objSQL;
                foreach (Livro_Fiscal_Entrada_Item item in Items)
                {
                    objSQL = new CALTARIX.SQLEdit();
                    // Single quotes in the item key are doubled before the key is embedded in the
                    // WHERE text.
                    objSQL.Edit("Fiscal_Document_In_Item", "WHERE fiit_pkey = '" + item.ID?.Replace("'", "''") + "'", CALTARIX.SQLEdit.eType.Sql_Server);

                    if (!item.Sufixo_ID.IsNullOrWhiteSpace())
                        objSQL.Fd("fiit_mttsf_id", item.Sufixo_ID, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    else
                        objSQL.Fd("fiit_mttsf_id", "NULL", CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges, 0, false);

                    objSQL.Fd("fiit_clas_fkey", item.CFOP, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);

                    objSQL.Fd("fiit_prod_trib_situ", item.CST_ICMS, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    objSQL.Fd("fiit_icms_credito_valor_base", item.ICMS_BC, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objSQL.Fd("fiit_icms_credito_aliquota", item.ICMS_Aliquota, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objSQL.Fd("fiit_icms_credito_valor", item.ICMS_Valor, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);

                    objSQL.Fd("fiit_csti_fkey", item.CST_IPI, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    objSQL.Fd("fiit_ipi_credito_valor_base", item.IPI_BC, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objSQL.Fd("fiit_ipi_credito_aliquota", item.IPI_Aliquota, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objSQL.Fd("fiit_ipi_credito_valor", item.IPI_Valor, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);

                    // The document IPI columns (base, tax2 rate, value) are overwritten with the
                    // credit values only when the IPI credit rate is positive. Otherwise the
                    // note's own IPI figures are left as they were.
                    if(item.IPI_Aliquota > 0.0M)
                    {
                        objSQL.Fd("fiit_ipi_valor_base", item.IPI_BC, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                        objSQL.Fd("fiit_tax2_rate", item.IPI_Aliquota, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                        objSQL.Fd("fiit_ipi_valor", item.IPI_Valor, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    }

                    objSQL.Fd("fiit_cstp_fkey", item.CST_PIS, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    objSQL.Fd("fiit_pis_credito_base_valor", item.PIS_BC, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objSQL.Fd("fiit_pis_credito_aliquota", item.PIS_Aliquota, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objSQL.Fd("fiit_pis_credito_valor", item.PIS_Valor, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    
                    objSQL.Fd("fiit_cstc_fkey", item.CST_COFINS, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    objSQL.Fd("fiit_cofins_credito_base_valor", item.COFINS_BC, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objSQL.Fd("fiit_cofins_credito_aliquota", item.COFINS_Aliquota, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objSQL.Fd("fiit_cofins_credito_valor", item.COFINS_Valor, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);

                    objSQL.CreateSQL();
                    objConselt.Executar_Sql(objSQL.SQL);
                }

                // Recuperar PKEY da nota fiscal de terceiro
                var nota_Fiscal_Terceiros = objConselt.Pegar_Campo(string.Format("SELECT fiin_pkey FROM Fiscal_Document_In WHERE fiin_id = {0}", myNota_Fiscal_Terceiros.ID), null);
                // The C113 and C110 tables are keyed by the note's fiin_pkey, so it is fetched by
                // fiin_id on the saving connection before those tables are touched.
                string pKEY = nota_Fiscal_Terceiros.ToString();

                // Salvar C113
                var sql = "DELETE FROM Fiscal_Document_In_Referenciada WHERE fdirf_fiin_fkey = '" + pKEY.Replace("'", "''") + "'";
                // Replace-all for references, as in the Pre DF-e path, but keyed by the Pkey text
                // with single quotes doubled.
                objConselt.Executar_Sql(sql);

                foreach (var item in Items_C113)
                {
                    objSQL = new CALTARIX.SQLEdit();

                    objSQL.AddNew("Fiscal_Document_In_Referenciada", CALTARIX.SQLEdit.eType.Sql_Server);
                    objSQL.Fd("fdirf_fiin_fkey", pKEY, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    // Here the reference is stored by the entry's Pkey, which therefore has to be
                    // filled on every C113 entry. The Pre DF-e path stores IDs instead.
                    if(item.Nota_Fiscal_Propria != null)
                        objSQL.Fd("fdirf_referenciada_fiou_fkey", item.Pkey, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    else if(item.Nota_Fiscal_Terceiros != null)
                        objSQL.Fd("fdirf_referenciada_fiin_fkey", item.Pkey, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);

                    objSQL.CreateSQL();
                    objConselt.Executar_Sql(objSQL.SQL);
                }

                // Salvar C110
                sql = "DELETE FROM Fiscal_Document_In_Info_Complementar WHERE fincp_fiin_fkey = '" + pKEY.Replace("'", "''") + "'";
                objConselt.Executar_Sql(sql);

                foreach (var item in Items_C110)
                {
                    objSQL = new CALTARIX.SQLEdit();

                    objSQL.AddNew("Fiscal_Document_In_Info_Complementar", CALTARIX.SQLEdit.eType.Sql_Server);
                    objSQL.Fd("fincp_fiin_fkey", pKEY, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);
                    objSQL.Fd("fincp_infdf_id", item.Informacao_Complementar_Documento_Fiscal.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Number, 0, false);
                    objSQL.Fd("fincp_descricao_complementar", item.Informacao_Complementar, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);

                    objSQL.CreateSQL();
                    objConselt.Executar_Sql(objSQL.SQL);
                }

                // Salvar dados da nota
                objSQL = new CALTARIX.SQLEdit();
                objSQL.Edit("Fiscal_Document_In", string.Format("WHERE fiin_id = {0}", myNota_Fiscal_Terceiros.ID), CALTARIX.SQLEdit.eType.Sql_Server);

                // Only the boolean is stored. The Data_Validacao timestamp is not persisted for
                // third-party notes, which is why the loader substitutes the load time.
                objSQL.Fd("fiin_fiscal_validado", Validado, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_Boolean, 0, false);

                objSQL.Fd("fiin_memo", Observacoes, CALTARIX.SQLEdit.eSQLEdit_DataType.sqlEdit_String, 0, false);

                objSQL.CreateSQL();
                objConselt.Executar_Sql(objSQL.SQL);

                // Efetivar a ppersistência.
                objConselt.Transacao_Commit(false);
                objConselt.Fechar();

                // Finalizar
                return null;
            }
            catch (Exception ex)
            {
                // Caso exista alguma conexão iniciada, finalizar rollback
                if (objConselt != null)
                    objConselt.Fechar_e_Rollback();

                // Retornar erro
                return ex;
            }
        }
        /// <summary>
        /// Adds a C113 reference unless one to the same note of the same kind is already listed,
        /// comparing by ID. Existing entries of the other kind yield null through ?. and so do not
        /// match. An entry with neither note set is ignored. Items_C113 must already exist, so a
        /// load has to run first.
        /// </summary>
        public void Adicionar_C113(Livro_Fiscal_Entrada_C113 itemC113)
        {
            if (itemC113.Nota_Fiscal_Propria != null)
            {
                if (!Items_C113.Any(item => itemC113.Nota_Fiscal_Propria.ID == item.Nota_Fiscal_Propria?.ID))
                {
                    Items_C113.Add(itemC113);
                }
            }
            else if (itemC113.Nota_Fiscal_Terceiros != null)
            {
                if (!Items_C113.Any(item => itemC113.Nota_Fiscal_Terceiros.ID == item.Nota_Fiscal_Terceiros?.ID))
                {
                    Items_C113.Add(itemC113);
                }
            }
        }
        /// <summary>
        /// Keeps one C110 entry per complementary-info ID. A second entry with the same ID but
        /// different text is dropped, not merged. Items_C110 is created by a load, so one must run
        /// before this call.
        /// </summary>
        public void Adicionar_C110(Livro_Fiscal_Entrada_C110 itemC110)
        {
            if (!Items_C110.Any(item => itemC110.Informacao_Complementar_Documento_Fiscal.ID == item.Informacao_Complementar_Documento_Fiscal?.ID))
            {
                Items_C110.Add(itemC110);
            }
        }

        #endregion
    }
}
