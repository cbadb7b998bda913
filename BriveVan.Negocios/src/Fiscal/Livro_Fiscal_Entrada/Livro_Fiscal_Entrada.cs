/*
 * Builds the incoming fiscal book record for one purchase document, taken either from a
 * third-party invoice or from a pre-DF-e NF-e, and saves its tax credits back to that document's
 * own tables. A Carregar_Por_ method reads the header, then runs a stored procedure whose three
 * result tables fill the items, the C113 referenced-document list and the C110
 * complementary-information list, in that order. When the document is not yet validated,
 * Calcular_Creditos then derives CFOP, CST, base, rate and value for ICMS, IPI, PIS and COFINS per
 * item. Salvar later writes everything in one transaction on a fresh connection. It picks the
 * branch by which source field the loader filled, so a loader must run before Calcular_Creditos,
 * Salvar or the Adicionar_ methods.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe.NFe;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Data;

using System.ComponentModel;
using static CALTARIX.Stored_Procedure;
using BriveVan.Global;
using Microsoft.Data.SqlClient;

namespace BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada
{
    /// <summary>
    /// Holds one document's fiscal book data in memory. The two source fields, the header strings,
    /// Destinatario_Filial and the three lists are all filled by a loader and then read by the
    /// credit calculation and the save routines. Errors are returned as Exception values instead of
    /// being thrown, with null meaning success.
    /// </summary>
    public class Livro_Fiscal_Entrada : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills propertyName with the calling member's name when no argument is
        /// passed, so a property setter can raise the event without spelling out its own name.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Filled only by Carregar_Por_Pre_DFe_NFe. When it is non-null, Salvar takes the pre-DF-e
        /// branch even if the third-party invoice field is also set.
        /// </summary>
        private clsPre_DFe_NFe myPre_DFe_NFe;
        public clsPre_DFe_NFe Pre_DFe_NFe
        {
            get { return myPre_DFe_NFe; }
        }

        /// <summary>
        /// Filled only by Carregar_Por_Nota_Fiscal_Terceiros. Neither loader clears the other
        /// source field, so both can be set if both loaders run on one instance.
        /// </summary>
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros;
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get { return myNota_Fiscal_Terceiros; }
        }

        /// <summary>
        /// Checks the third-party invoice first. This is the reverse of the order Salvar uses, so
        /// with both sources loaded this label and the save branch point to different documents.
        /// </summary>
        public string Tipo_Documento
        {
            get
            {
                if (myNota_Fiscal_Terceiros != null)
                {
                    return "Nota Fiscal de Terceiros";
                }
                else if (myPre_DFe_NFe != null)
                {
                    return "Pré DF-e";
                }
                else
                {
                    return "<<DESCONHECIDO>>";
                }
            }
        }

        /// <summary>
        /// DateTime.MinValue is the "not validated" marker. Validado and both loaders rely on that
        /// exact value, and the loaders skip Calcular_Creditos whenever it differs.
        /// </summary>
        public DateTime Data_Validacao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Derived entirely from Data_Validacao. Setting it to true stamps the local clock, and
        /// setting it to false resets the date to MinValue, so toggling it also changes whether a
        /// later load recalculates credits.
        /// </summary>
        public bool Validado
        {
            get
            {
                return Data_Validacao != DateTime.MinValue;
            }
            set
            {
                Data_Validacao = value ? DateTime.Now : DateTime.MinValue;
            }
        }

        /// <summary>
        /// Read only by the ICMS part of Calcular_Creditos, where true forces a zero rate and CST
        /// "41". Neither loader assigns it, so it stays false unless a caller sets it before
        /// calculating.
        /// </summary>
        public bool Emitente_Simples_Nacional { get; set; }

        public string Emitente_Tipo { get; set; } = string.Empty;
        public string Emitente_Rzs { get; set; } = string.Empty;
        public string Emitente_UF { get; set; } = string.Empty;
        public string Numero { get; set; } = string.Empty;
        public string Serie { get; set; } = string.Empty;
        public string Modelo { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        /// <summary>
        /// The receiving branch. Its UF picks the CFOP family, and its PIS and COFINS rates become
        /// the item rates, so Calcular_Creditos throws a NullReferenceException if no loader has
        /// set it.
        /// </summary>
        private clsFilial Destinatario_Filial { get; set; }

        /// <summary>
        /// Rebuilt on every load, one entry per row of the stored procedure's first result table.
        /// Each entry keeps its own computed credits and a Documento_Terceiro block with the values
        /// printed on the supplier's document.
        /// </summary>
        public List<Livro_Fiscal_Entrada_Item> Items { get; private set; }
        public List<Livro_Fiscal_Entrada_C113> Items_C113 { get; private set; }
        public List<Livro_Fiscal_Entrada_C110> Items_C110 { get; private set; }
        /// <summary>
        /// Never assigned in this class, so it stays null unless code outside this class fills it.
        /// </summary>
        public List<Livro_Fiscal_Entrada_Validador_Critica> Criticas { get; private set; }

        /// <summary>
        /// Uses only the session. The base class decides which connection myConexao holds, and both
        /// loaders run all their reads through it.
        /// </summary>
        public Livro_Fiscal_Entrada(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Takes an explicit connection, so the loader reads can share that connection. The Salvar
        /// routines ignore it and always open their own.
        /// </summary>
        public Livro_Fiscal_Entrada(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Only the ID and Pkey of the argument are used. The invoice is reloaded through
        /// myConexao, so unsaved changes on the passed object are not seen. If a step fails, the
        /// fields and lists assigned before it keep their new values, and the exception is
        /// returned.
        /// </summary>
        public Exception Carregar_Por_Nota_Fiscal_Terceiro(clsNota_Fiscal_Terceiros objNF_Terceiro)
        {
            try
            {
                // Nota Fiscal
                myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                // Both keys are copied because the callee's Carregar may look the record up by
                // either of them.
                myNota_Fiscal_Terceiros.ID = objNF_Terceiro.ID;
                myNota_Fiscal_Terceiros.Pkey = objNF_Terceiro.Pkey;
                myNota_Fiscal_Terceiros.Carregar();

                // Já está validado?
                if (myNota_Fiscal_Terceiros.SPED_Fiscal_Validado)
                {
                    // The stored invoice has only a validated flag and no date, so the current
                    // time stands in as the validation date. This is enough to keep Data_Validacao
                    // away from MinValue and to skip the recalculation below.
                    Data_Validacao = DateTime.Now;
                }
                else
                {
                    Data_Validacao = DateTime.MinValue;
                }

                // Emitente
                if (myNota_Fiscal_Terceiros.Emitente.Cliente != null)
                {
                    // A client as issuer takes priority. In any other case the issuer is assumed
                    // to be a supplier, and Emitente.Fornecedor is dereferenced without a null
                    // check.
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

                // Destinatário
                Destinatario_Filial = myNota_Fiscal_Terceiros.Filial;

                // Principais informações para exibição
                Numero = myNota_Fiscal_Terceiros.Numero;
                Serie = myNota_Fiscal_Terceiros.Serie;
                // Modelo is the ID of the model object, so Modelo must be non-null after Carregar.
                Modelo = myNota_Fiscal_Terceiros.Modelo.ID;
                Observacoes = myNota_Fiscal_Terceiros.Observacoes;

                // Carrega os items
                Items = new List<Livro_Fiscal_Entrada_Item>();
                // The procedure returns three result tables, which are read by index: 0 for items,
                // 1 for C113 references and 2 for C110 information. Changing their order in the
                // procedure silently swaps what each loop reads.
                Stored_Procedure tdb = new Stored_Procedure("sp_Livro_Fiscal_Entrada_Carregar_Por_Nota_Fiscal_Terceiro");
                tdb.Adicionar_Parametro("@fiin_id", SqlDbType.Int, objNF_Terceiro.ID, false);
                myConexao.Carregar_Stored_Procedure(tdb);

                // For each row, the product and the movement type are loaded with one extra
                // database round trip each, so load time grows linearly with the item count.
                foreach (DataRow Linha in tdb.Retorno_DataSet.Tables[0].Rows)
                {
                    // Vínculo
                    Livro_Fiscal_Entrada_Item objItem = new Livro_Fiscal_Entrada_Item();
                    // The link type tells downstream code that ID holds the text key fiit_pkey.
                    // _Salvar_Nota_Fiscal_Terceiros uses it as a quoted string in its WHERE
                    // clause.
                    objItem.Tipo_Vinculo = Livro_Fiscal_Entrada_Item.eTipo_Vinculo.NF_Terceiros;

                    // Produto
                    clsProduto objProduto = new clsProduto(mySessao, myConexao);
                    objProduto.Pkey = Linha["fiit_prod_fkey"].ToString();
                    objProduto.Carregar();
                    objItem.Produto = objProduto;

                    // Tipo Movimento
                    clsTipo_Movimento objTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                    objTipo_Movimento.Pkey = Linha["fiit_moty_fkey"].ToString();
                    objTipo_Movimento.Carregar();

                    // Item
                    objItem.ID = Linha["fiit_pkey"].ToString();
                    objItem.Tipo_Movimento = objTipo_Movimento;
                    // Convert.ToInt16 throws an OverflowException above 32767 and an
                    // InvalidCastException on DBNull. Either one aborts the whole load through the
                    // catch block.
                    objItem.nItem = Convert.ToInt16(Linha["Sequ"]);
                    objItem.Sufixo_ID = Linha["fiit_mttsf_id"].ToString();
                    objItem.Codigo = Linha["prod_bar__code"].ToString();
                    objItem.Descricao = Linha["prod_desc"].ToString();
                    objItem.UN = Linha["prod_unit"].ToString();
                    objItem.CFOP = Linha["fiit_clas_fkey"].ToString();
                    objItem.NCM = Linha["NCM"].ToString();
                    objItem.CST_Origem = Linha["CST_Origem"].ToString();
                    objItem.CST_ICMS = Linha["fiit_prod_trib_situ"].ToString();
                    objItem.CST_IPI = Linha["fiit_csti_fkey"].ToString();
                    objItem.CST_PIS = Linha["fiit_cstp_fkey"].ToString();
                    objItem.CST_COFINS = Linha["fiit_cstc_fkey"].ToString();
                    objItem.ICMS_BC = Convert.ToDecimal(Linha["fiit_icms_credito_valor_base"]);
                    objItem.ICMS_Valor = Convert.ToDecimal(Linha["fiit_icms_credito_valor"]);
                    objItem.ICMS_Aliquota = Convert.ToDecimal(Linha["fiit_icms_credito_aliquota"]);
                    objItem.IPI_BC = Convert.ToDecimal(Linha["fiit_ipi_credito_valor_base"]);
                    objItem.IPI_Valor = Convert.ToDecimal(Linha["fiit_ipi_credito_valor"]);
                    objItem.IPI_Aliquota = Convert.ToDecimal(Linha["fiit_ipi_credito_aliquota"]);
                    objItem.PIS_BC = Convert.ToDecimal(Linha["fiit_pis_credito_base_valor"]);
                    objItem.PIS_Valor = Convert.ToDecimal(Linha["fiit_pis_credito_valor"]);
                    objItem.PIS_Aliquota = Convert.ToDecimal(Linha["fiit_pis_credito_aliquota"]);
                    objItem.COFINS_BC = Convert.ToDecimal(Linha["fiit_cofins_credito_base_valor"]);
                    objItem.COFINS_Valor = Convert.ToDecimal(Linha["fiit_cofins_credito_valor"]);
                    objItem.COFINS_Aliquota = Convert.ToDecimal(Linha["fiit_cofins_credito_aliquota"]);
                    objItem.Unitario = Convert.ToDecimal(Linha["Unitario"]);
                    objItem.Quantidade = Convert.ToDecimal(Linha["Quantidade"]);

                    // Informações Documento Terceiro
                    objItem.Documento_Terceiro.ICMS_Aliquota = Convert.ToDecimal(Linha["fiit_tax1_rate"]);
                    objItem.Documento_Terceiro.ICMS_pRedBC = Convert.ToDecimal(Linha["fiit_tax1_redu"]);
                    objItem.Documento_Terceiro.ICMS_Valor = Convert.ToDecimal(Linha["fiit_icms_valor"]);
                    objItem.Documento_Terceiro.ICMS_BC = Convert.ToDecimal(Linha["fiit_icms_valor_base"]);

                    objItem.Documento_Terceiro.IPI_Aliquota = Convert.ToDecimal(Linha["fiit_tax2_rate"]);
                    objItem.Documento_Terceiro.IPI_BC = Convert.ToDecimal(Linha["fiit_ipi_valor_base"]);
                    objItem.Documento_Terceiro.IPI_Valor = Convert.ToDecimal(Linha["fiit_ipi_valor"]);
                    // A zero IPI value on the document is replaced by Total_Produto times the rate
                    // over 100, rounded to two places away from zero. For example, 150.00 at 5
                    // gives 7.50. The replacement happens only when the stored value is exactly
                    // zero.
                    if (objItem.Documento_Terceiro.IPI_Valor == 0)
                        objItem.Documento_Terceiro.IPI_Valor = Math.Round(objItem.Total_Produto * objItem.Documento_Terceiro.IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero);

                    objItem.Documento_Terceiro.PIS_Aliquota = Convert.ToDecimal(Linha["fiit_pis_aliquota"]);
                    objItem.Documento_Terceiro.COFINS_Aliquota = Convert.ToDecimal(Linha["fiit_cofins_aliquota"]);

                    // Insere o item na lista
                    Items.Add(objItem);
                }

                // Runs only for documents not yet validated, so a validated document keeps the
                // credit values read from the database. It runs before the C113 and C110 loops,
                // which do not depend on the items.
                if (Data_Validacao == DateTime.MinValue)
                    Calcular_Creditos();

                // Itens C113
                Items_C113 = new List<Livro_Fiscal_Entrada_C113>();
                // A row fills exactly one C113 entry. The own-invoice key wins if both keys are
                // present, and rows with neither key are dropped by the null check below.
                foreach (DataRow Linha in tdb.Retorno_DataSet.Tables[1].Rows)
                {
                    // Objeto final
                    Livro_Fiscal_Entrada_C113 objItem_C113 = null;

                    // ToString on a DBNull gives an empty string, so the IsNullOrWhiteSpace test
                    // treats a NULL column as "no reference".
                    if (!string.IsNullOrWhiteSpace(Linha["fdirf_referenciada_fiou_fkey"].ToString()))
                    {
                        // Carrega a nota fiscal propria
                        clsNota_Fiscal_Propria objNF = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        objNF.Pkey = Linha["fdirf_referenciada_fiou_fkey"].ToString();
                        objNF.Carregar();

                        // Cria o objeto final
                        objItem_C113 = new Livro_Fiscal_Entrada_C113();
                        objItem_C113.Nota_Fiscal_Propria = objNF;

                        // Preenche informações do emitente
                        objItem_C113.ID = objNF.ID;
                        objItem_C113.Pkey = objNF.Pkey;
                        // For an own invoice, the name shown is the recipient's trade name. If the
                        // recipient is neither client nor supplier, Emitente_Destinatario stays at
                        // its default.
                        if (objNF.Destinatario.Eh_Cliente)
                            objItem_C113.Emitente_Destinatario = objNF.Destinatario.Cliente.Fantasia;
                        else if (objNF.Destinatario.Eh_Fornecedor)
                            objItem_C113.Emitente_Destinatario = objNF.Destinatario.Fornecedor.Fantasia;
                    }
                    else if (!string.IsNullOrWhiteSpace(Linha["fdirf_referenciada_fiin_fkey"].ToString()))
                    {
                        // Carrega a nota fiscal de terceiros
                        clsNota_Fiscal_Terceiros objNF = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                        objNF.Pkey = Linha["fdirf_referenciada_fiin_fkey"].ToString();
                        objNF.Carregar();

                        // Cria o objeto final
                        objItem_C113 = new Livro_Fiscal_Entrada_C113();
                        objItem_C113.Nota_Fiscal_Terceiros = objNF;

                        // Preenche informações do emitente
                        objItem_C113.ID = objNF.ID;
                        objItem_C113.Pkey = objNF.Pkey;
                        objItem_C113.Emitente_Destinatario = objNF.Emitente.Emitente_Fantasia;
                    }

                    // Adiciona a lista
                    if (objItem_C113 != null)
                        Items_C113.Add(objItem_C113);
                }

                // Itens C110
                Items_C110 = new List<Livro_Fiscal_Entrada_C110>();
                // Each row triggers a separate load of the complementary-information definition by
                // ID, then its free text is attached. Duplicates coming from the database are not
                // filtered here, unlike in Adicionar_C110.
                foreach (DataRow Linha in tdb.Retorno_DataSet.Tables[2].Rows)
                {
                    // Objeto
                    Livro_Fiscal_Entrada_C110 objItem_C110 = new Livro_Fiscal_Entrada_C110();
                    objItem_C110.Informacao_Complementar_Documento_Fiscal = new clsInformacao_Complementar_Documento_Fiscal(mySessao, myConexao);
                    objItem_C110.Informacao_Complementar_Documento_Fiscal.ID = Linha["fincp_infdf_id"].ToString();
                    objItem_C110.Informacao_Complementar_Documento_Fiscal.Carregar();
                    objItem_C110.Informacao_Complementar = Linha["fincp_descricao_complementar"].ToString();

                    // Adiciona na lista
                    Items_C110.Add(objItem_C110);
                }

                // OK
                return null;
            }
            catch (Exception ex)
            {
                // Returned and not thrown, so callers must check the return value. Lists created
                // before the failure stay partly filled.
                return ex;
            }
        }

        /// <summary>
        /// Mirrors the third-party loader but reads header data from the Emit, IDE and infAdic
        /// parts and identifies everything by integer ID. Only the ID of the argument is used, and
        /// the record is reloaded.
        /// </summary>
        public Exception Carregar_Por_Pre_DFe_NFe(clsPre_DFe_NFe Pre_DFe_NFe)
        {
            try
            {
                // Carrega Pre_DFe_NFe
                myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                myPre_DFe_NFe.ID = Pre_DFe_NFe.ID;
                // The stored SPED validation date is used as it is, so a MinValue there means "not
                // validated" and causes the recalculation below.
                myPre_DFe_NFe.Carregar();

                // Já está validado?
                Data_Validacao = myPre_DFe_NFe.SPED_Data_Validacao;

                // Carrega informações do Pre_DFe_NFe
                clsPre_DFe_NFe_Emit objPre_DFe_NFe_Emit = new clsPre_DFe_NFe_Emit(mySessao, myConexao);
                // The Emit, IDE and infAdic parts each need the loaded parent assigned before
                // their Carregar, because the parent is the only link passed to them.
                objPre_DFe_NFe_Emit.Pre_DFe_NFe = myPre_DFe_NFe;
                objPre_DFe_NFe_Emit.Carregar();

                clsPre_DFe_NFe_IDE objPre_DFe_NFe_IDE = new clsPre_DFe_NFe_IDE(mySessao, myConexao);
                objPre_DFe_NFe_IDE.Pre_DFe_NFe = myPre_DFe_NFe;
                objPre_DFe_NFe_IDE.Carregar();

                clsPre_DFe_NFe_infAdic objPre_DFe_NFe_infAdic = new clsPre_DFe_NFe_infAdic(mySessao, myConexao);
                objPre_DFe_NFe_infAdic.Pre_DFe_NFe = myPre_DFe_NFe;
                objPre_DFe_NFe_infAdic.Carregar();

                // Emitente
                if (objPre_DFe_NFe_Emit.Cliente != null)
                {
                    // The same client-first rule as the other loader, this time taken from the
                    // issuer part of the NF-e.
                    Emitente_Tipo = "Cliente";
                    Emitente_Rzs = objPre_DFe_NFe_Emit.Cliente.Razao_Social;
                    Emitente_UF = objPre_DFe_NFe_Emit.Cliente.Endereco_Comercial.UF;
                }
                else
                {
                    Emitente_Tipo = "Fornecedor";
                    Emitente_Rzs = objPre_DFe_NFe_Emit.Fornecedor.Razao_Social;
                    Emitente_UF = objPre_DFe_NFe_Emit.Fornecedor.Endereco_Comercial.UF;
                }

                // Destinatário
                Destinatario_Filial = myPre_DFe_NFe.Filial;

                // Informações para exibição
                Numero = objPre_DFe_NFe_IDE.nNf;
                Serie = objPre_DFe_NFe_IDE.serie;
                Modelo = objPre_DFe_NFe_IDE.mod;
                Observacoes = objPre_DFe_NFe_infAdic.infCpl;

                // Carrega os items
                Items = new List<Livro_Fiscal_Entrada_Item>();
                // Same three-table layout as the third-party procedure, but keyed by the integer
                // pre-DF-e ID and with pdnfe_ column names.
                Stored_Procedure tdb = new Stored_Procedure("sp_Livro_Fiscal_Entrada_Carregar_Por_Pre_DFe_NFe");
                tdb.Adicionar_Parametro("@pdnfe_det_pdnfe_id", SqlDbType.Int, Pre_DFe_NFe.ID, false);
                myConexao.Carregar_Stored_Procedure(tdb);

                // ID here holds pdnfe_det_id. _Salvar_Pre_DFe_NFe converts it back with
                // Convert.ToInt32, so it must stay a numeric string.
                foreach (DataRow Linha in tdb.Retorno_DataSet.Tables[0].Rows)
                {
                    // Vínculo
                    Livro_Fiscal_Entrada_Item objItem = new Livro_Fiscal_Entrada_Item();
                    objItem.Tipo_Vinculo = Livro_Fiscal_Entrada_Item.eTipo_Vinculo.Pre_DFe_NFe;

                    // Item
                    objItem.ID = Linha["pdnfe_det_id"].ToString();

                    // Produto
                    clsProduto objProduto = new clsProduto(mySessao, myConexao);
                    objProduto.Pkey = Linha["pdnfe_det_prod_fkey"].ToString();
                    objProduto.Carregar();
                    objItem.Produto = objProduto;

                    // Tipo Movimento
                    clsTipo_Movimento objTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                    objTipo_Movimento.Pkey = Linha["pdnfe_det_moty_fkey"].ToString();
                    objTipo_Movimento.Carregar();
                    objItem.Tipo_Movimento = objTipo_Movimento;

                    // Informações
                    objItem.nItem = Convert.ToInt16(Linha["pdnfe_det_nitem"]);
                    objItem.Sufixo_ID = Linha["pdnfe_det_sped_mttsf_id"].ToString();
                    objItem.Codigo = Linha["prod_bar__code"].ToString();
                    objItem.Descricao = Linha["prod_desc"].ToString();
                    objItem.UN = Linha["prod_unit"].ToString();
                    objItem.CFOP = Linha["pdnfe_det_sped_cfop"].ToString();
                    objItem.NCM = Linha["NCM"].ToString();
                    objItem.CST_Origem = Linha["CST_Origem"].ToString();
                    objItem.CST_ICMS = Linha["pdnfe_det_sped_icms_cst"].ToString();
                    objItem.CST_IPI = Linha["pdnfe_det_sped_ipi_cst"].ToString();
                    objItem.CST_PIS = Linha["pdnfe_det_sped_pis_cst"].ToString();
                    objItem.CST_COFINS = Linha["pdnfe_det_sped_cofins_cst"].ToString();
                    objItem.ICMS_BC = Convert.ToDecimal(Linha["pdnfe_det_sped_icms_credito_valor_base"]);
                    objItem.ICMS_Valor = Convert.ToDecimal(Linha["pdnfe_det_sped_icms_credito_valor"]);
                    objItem.ICMS_Aliquota = Convert.ToDecimal(Linha["pdnfe_det_sped_icms_credito_aliquota"]);
                    objItem.IPI_BC = Convert.ToDecimal(Linha["pdnfe_det_sped_ipi_credito_valor_base"]);
                    objItem.IPI_Valor = Convert.ToDecimal(Linha["pdnfe_det_sped_ipi_credito_valor"]);
                    objItem.IPI_Aliquota = Convert.ToDecimal(Linha["pdnfe_det_sped_ipi_credito_aliquota"]);
                    objItem.PIS_BC = Convert.ToDecimal(Linha["pdnfe_det_sped_pis_credito_valor_base"]);
                    objItem.PIS_Valor = Convert.ToDecimal(Linha["pdnfe_det_sped_pis_credito_valor"]);
                    objItem.PIS_Aliquota = Convert.ToDecimal(Linha["pdnfe_det_sped_pis_credito_aliquota"]);
                    objItem.COFINS_BC = Convert.ToDecimal(Linha["pdnfe_det_sped_cofins_credito_valor_base"]);
                    objItem.COFINS_Valor = Convert.ToDecimal(Linha["pdnfe_det_sped_cofins_credito_valor"]);
                    objItem.COFINS_Aliquota = Convert.ToDecimal(Linha["pdnfe_det_sped_cofins_credito_aliquota"]);
                    objItem.Unitario = Convert.ToDecimal(Linha["Unitario"]);
                    objItem.Quantidade = Convert.ToDecimal(Linha["Quantidade"]);

                    // Informações Documento Terceiro
                    objItem.Documento_Terceiro.CST_ICMS = Linha["pdnfe_det_icms_CST"]?.ToString();
                    objItem.Documento_Terceiro.ICMS_BC = Convert.ToDecimal(Linha["pdnfe_det_icms_vBC"]);
                    objItem.Documento_Terceiro.ICMS_Aliquota = Convert.ToDecimal(Linha["pdnfe_det_icms_pICMS"]);
                    objItem.Documento_Terceiro.ICMS_Valor = Convert.ToDecimal(Linha["pdnfe_det_icms_vICMS"]);
                    objItem.Documento_Terceiro.ICMS_pRedBC = Convert.ToDecimal(Linha["pdnfe_det_icms_pRedBC"]);
                    // vCredICMSSN is the ICMS credit of a Simples Nacional issuer.
                    // Calcular_Creditos subtracts it from the PIS and COFINS bases along with the
                    // document ICMS value.
                    objItem.Documento_Terceiro.ICMS_vCredICMSSN = Convert.ToDecimal(Linha["pdnfe_det_icms_vCredICMSSN"]);

                    objItem.Documento_Terceiro.IPI_BC = Convert.ToDecimal(Linha["pdnfe_det_ipi_vBC"]);
                    objItem.Documento_Terceiro.IPI_Aliquota = Convert.ToDecimal(Linha["pdnfe_det_ipi_pIPI"]);
                    objItem.Documento_Terceiro.IPI_Valor = Convert.ToDecimal(Linha["pdnfe_det_ipi_vIPI"]);

                    objItem.Documento_Terceiro.PIS_BC = Convert.ToDecimal(Linha["pdnfe_det_pis_vBC"]);
                    objItem.Documento_Terceiro.PIS_Aliquota = Convert.ToDecimal(Linha["pdnfe_det_pis_pPIS"]);
                    objItem.Documento_Terceiro.PIS_Valor = Convert.ToDecimal(Linha["pdnfe_det_pis_vPIS"]);

                    objItem.Documento_Terceiro.COFINS_BC = Convert.ToDecimal(Linha["pdnfe_det_cofins_vBC"]);
                    objItem.Documento_Terceiro.COFINS_Aliquota = Convert.ToDecimal(Linha["pdnfe_det_cofins_pCOFINS"]);
                    objItem.Documento_Terceiro.COFINS_Valor = Convert.ToDecimal(Linha["pdnfe_det_cofins_vCOFINS"]);

                    // Insere o item na lista
                    Items.Add(objItem);
                }

                // Same rule as the third-party loader: only items of a document without a
                // validation date are recalculated.
                if (Data_Validacao == DateTime.MinValue)
                    Calcular_Creditos();

                // Itens C113
                Items_C113 = new List<Livro_Fiscal_Entrada_C113>();
                foreach (DataRow Linha in tdb.Retorno_DataSet.Tables[1].Rows)
                {
                    // Objeto Final
                    Livro_Fiscal_Entrada_C113 objItem_C113 = null;

                    // Here the references are integer IDs and not text keys, so Convert.ToInt32
                    // throws if the column holds something non-numeric.
                    if (!string.IsNullOrWhiteSpace(Linha["pdnfe_C113_referenciada_fiou_id"].ToString()))
                    {
                        // Carrega a nota fiscal propria
                        clsNota_Fiscal_Propria objNF = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        // The own invoice is loaded by ID, and its Pkey is then copied from the
                        // loaded object into the C113 entry.
                        objNF.ID = Convert.ToInt32(Linha["pdnfe_C113_referenciada_fiou_id"]);
                        objNF.Carregar();

                        // Cria o objeto final
                        objItem_C113 = new Livro_Fiscal_Entrada_C113();
                        objItem_C113.Nota_Fiscal_Propria = objNF;

                        // Preenche informações do emitente
                        objItem_C113.ID = objNF.ID;
                        objItem_C113.Pkey = objNF.Pkey;
                        if (objNF.Destinatario.Eh_Cliente)
                            objItem_C113.Emitente_Destinatario = objNF.Destinatario.Cliente.Fantasia;
                        else if (objNF.Destinatario.Eh_Fornecedor)
                            objItem_C113.Emitente_Destinatario = objNF.Destinatario.Fornecedor.Fantasia;
                    }
                    else if (!string.IsNullOrWhiteSpace(Linha["pdnfe_C113_referenciada_fiin_id"].ToString()))
                    {
                        // Carrega a nota fiscal de terceiros
                        clsNota_Fiscal_Terceiros objNF = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                        // The referenced third-party invoice is likewise loaded by integer ID
                        // before its trade name and keys are copied.
                        objNF.ID = Convert.ToInt32(Linha["pdnfe_C113_referenciada_fiin_id"]);
                        objNF.Carregar();

                        // Cria o objeto final
                        objItem_C113 = new Livro_Fiscal_Entrada_C113();
                        objItem_C113.Nota_Fiscal_Terceiros = objNF;

                        // Preenche informações do emitente
                        objItem_C113.ID = objNF.ID;
                        objItem_C113.Pkey = objNF.Pkey;
                        objItem_C113.Emitente_Destinatario = objNF.Emitente.Emitente_Fantasia;
                    }

                    // Adiciona a lista
                    if (objItem_C113 != null)
                        Items_C113.Add(objItem_C113);
                }

                // Itens C110
                Items_C110 = new List<Livro_Fiscal_Entrada_C110>();
                // Reads the third result table. The ID column is a string here and is stored as-is
                // on the information object before loading it.
                foreach (DataRow Linha in tdb.Retorno_DataSet.Tables[2].Rows)
                {
                    // Objeto
                    Livro_Fiscal_Entrada_C110 objItem_C110 = new Livro_Fiscal_Entrada_C110();
                    objItem_C110.Informacao_Complementar_Documento_Fiscal = new clsInformacao_Complementar_Documento_Fiscal(mySessao, myConexao);
                    objItem_C110.Informacao_Complementar_Documento_Fiscal.ID = Linha["pdnfe_det_C110_infdf_id"].ToString();
                    objItem_C110.Informacao_Complementar_Documento_Fiscal.Carregar();
                    objItem_C110.Informacao_Complementar = Linha["pdnfe_det_C110_COMPLEMENTO"].ToString();

                    // Adiciona na lista
                    Items_C110.Add(objItem_C110);
                }

                // OK
                return null;
            }
            catch (Exception ex)
            {
                // As in the other loader, the exception is handed back and the partial state is
                // kept.
                return ex;
            }
        }

        /// <summary>
        /// Recalculates all four taxes, overwriting every item's CFOP, CSTs, bases, rates and
        /// values.
        /// </summary>
        public void Calcular_Creditos()
        {
            Calcular_Creditos(true, true, true, true);
        }

        /// <summary>
        /// Each flag limits which taxes are touched, but the CFOP is always recalculated. Requires
        /// Items and Destinatario_Filial from a loader. Every CST is first taken from the movement
        /// type, then from the product, and is empty if neither has a non-blank ID.
        /// </summary>
        public void Calcular_Creditos(bool bICMS, bool bIPI, bool bPIS, bool bCOFINS)
        {
            // Emitente_UF and the branch UF are compared without regard to case. Same UF gives the
            // internal CFOP, "EX" gives the foreign-trade CFOP, and anything else gives the
            // interstate CFOP. For example, an SP issuer and an RJ branch get CFOP_Interestadual.
            foreach (Livro_Fiscal_Entrada_Item objItem in Items)
            {
                // Calcula o CFOP do item
                if (Emitente_UF.ToUpper() == Destinatario_Filial.Endereco.UF.ToUpper())
                    objItem.CFOP = objItem.Tipo_Movimento.CFOP_Interno;
                else if (Emitente_UF.ToUpper() == "EX")
                    objItem.CFOP = objItem.Tipo_Movimento.CFOP_Operacao_Exterior;
                else
                    objItem.CFOP = objItem.Tipo_Movimento.CFOP_Interestadual;

                // Calcula os creditos de IPI do item
                if (bIPI)
                {
                    // Resolved before the permission check, so the CST is written even when the
                    // movement type allows no IPI credit.
                    string CST_IPI = string.Empty;
                    if (objItem.Tipo_Movimento.CST_IPI != null && !objItem.Tipo_Movimento.CST_IPI.ID.IsNullOrWhiteSpace())
                        CST_IPI = objItem.Tipo_Movimento.CST_IPI.ID;
                    else if (objItem.Produto.CST_IPI != null && !objItem.Produto.CST_IPI.ID.IsNullOrWhiteSpace())
                        CST_IPI = objItem.Produto.CST_IPI.ID;

                    // Caso a operacao nao permita
                    if (!objItem.Tipo_Movimento.Debitar_Creditar_IPI)
                    {
                        // When the movement type does not allow IPI credit, the base, rate and
                        // value are all zeroed whatever the document says.
                        objItem.IPI_Aliquota = 0.00m;
                        objItem.IPI_BC = 0.00m;
                        objItem.IPI_Valor = 0.00m;
                    }
                    else
                    {
                        // The rate comes from the supplier document, but the base is recalculated
                        // from quantity times unit price and not copied.
                        objItem.IPI_Aliquota = objItem.Documento_Terceiro.IPI_Aliquota;
                        if (objItem.IPI_Aliquota > 0.00m)
                        {
                            // Example: quantity 3 at 12.345 gives 37.035, which rounds away from
                            // zero to 37.04. At a rate of 10, the value is 3.704, which rounds to
                            // 3.70.
                            objItem.IPI_BC = Math.Round(objItem.Quantidade * objItem.Unitario, 2, MidpointRounding.AwayFromZero);
                            objItem.IPI_Valor = Math.Round(objItem.IPI_BC * objItem.IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            objItem.IPI_BC = 0.00m;
                            objItem.IPI_Valor = 0.00m;

                            // A zero IPI rate with CST "00" is switched to "03". Any other CST is
                            // left as resolved.
                            if (CST_IPI == "00")
                                CST_IPI = "03";
                        }
                    }

                    // Grava o CST do item
                    objItem.CST_IPI = CST_IPI;
                }

                // Calcula os creditos de ICMS do item
                if (bICMS)
                {
                    // Resolved in the same order as for IPI, from the movement type and then the
                    // product. It may be replaced below by the document CST or by "41".
                    string CST_ICMS = string.Empty;
                    if (objItem.Tipo_Movimento.CST_ICMS != null && !objItem.Tipo_Movimento.CST_ICMS.ID.IsNullOrWhiteSpace())
                        CST_ICMS = objItem.Tipo_Movimento.CST_ICMS.ID;
                    else if (objItem.Produto.CST_ICMS != null && !objItem.Produto.CST_ICMS.ID.IsNullOrWhiteSpace())
                        CST_ICMS = objItem.Produto.CST_ICMS.ID;

                    // When the movement type does not allow ICMS credit, the figures are zeroed
                    // but the resolved CST is still written.
                    if (!objItem.Tipo_Movimento.Debitar_Creditar_ICMS)
                    {
                        objItem.ICMS_Aliquota = 0.00m;
                        objItem.ICMS_BC = 0.00m;
                        objItem.ICMS_Valor = 0.00m;
                    }
                    else
                    {
                        // A Simples Nacional issuer always gets a zero rate here, which sends the
                        // flow to the zero branch below.
                        if (Emitente_Simples_Nacional)
                            objItem.ICMS_Aliquota = 0.00m;
                        else
                            objItem.ICMS_Aliquota = objItem.Documento_Terceiro.ICMS_Aliquota;

                        if (objItem.ICMS_Aliquota > 0.00m)
                        {
                            // Unlike IPI, PIS and COFINS, the ICMS base and value are copied from
                            // the document and not recalculated.
                            objItem.ICMS_BC = objItem.Documento_Terceiro.ICMS_BC; // Valor Informado no Documento
                            objItem.ICMS_Valor = objItem.Documento_Terceiro.ICMS_Valor; // Valor Informado no Documento

                            // Neste caso se mantém o CST
                            if (objItem.Documento_Terceiro.CST_ICMS == "20" ||
                                objItem.Documento_Terceiro.CST_ICMS == "70" ||
                                objItem.Documento_Terceiro.CST_ICMS == "90")
                            {
                                // For these three document CSTs the supplier's CST replaces the
                                // one from the movement type or product. Every other CST is
                                // ignored.
                                CST_ICMS = objItem.Documento_Terceiro.CST_ICMS;
                            }
                        }
                        else
                        {
                            objItem.ICMS_BC = 0.00m;
                            objItem.ICMS_Valor = 0.00m;

                            // Only a Simples Nacional issuer gets CST "41". A regular issuer with
                            // a zero document rate keeps the resolved CST.
                            if (Emitente_Simples_Nacional)
                                CST_ICMS = "41"; // Não tributada
                        }
                    }

                    // Grava o CST do item
                    objItem.CST_ICMS = CST_ICMS;
                }

                // Calcula os creditos de PIS do item
                if (bPIS)
                {
                    // Resolved from the movement type and then the product, as for the other
                    // taxes.
                    string CST_PIS = string.Empty;
                    if (objItem.Tipo_Movimento.CST_PIS != null && !objItem.Tipo_Movimento.CST_PIS.ID.IsNullOrWhiteSpace())
                        CST_PIS = objItem.Tipo_Movimento.CST_PIS.ID;
                    else if (objItem.Produto.CST_PIS != null && !objItem.Produto.CST_PIS.ID.IsNullOrWhiteSpace())
                        CST_PIS = objItem.Produto.CST_PIS.ID;

                    if (!objItem.Tipo_Movimento.Debitar_Creditar_PIS)
                    {
                        objItem.PIS_Aliquota = 0.00m;
                        objItem.PIS_BC = 0.00m;
                        objItem.PIS_Valor = 0.00m;
                    }
                    else
                    {
                        // The PIS rate comes from the receiving branch, not from the document, so
                        // the same rate applies to every item.
                        objItem.PIS_Aliquota = Destinatario_Filial.Aliquota_PIS;
                        if (objItem.PIS_Aliquota > 0.00m)
                        {
                            // The base is the rounded product total minus the document ICMS value
                            // and the Simples Nacional ICMS credit. These subtractions are not
                            // rounded again and can make the base negative.
                            objItem.PIS_BC = Math.Round(objItem.Quantidade * objItem.Unitario, 2, MidpointRounding.AwayFromZero);
                            objItem.PIS_BC -= objItem.Documento_Terceiro.ICMS_Valor;
                            objItem.PIS_BC -= objItem.Documento_Terceiro.ICMS_vCredICMSSN;
                            // Example: total 1000.00 minus document ICMS 180.00 gives a base of
                            // 820.00. At 1.65 the value is 13.53.
                            objItem.PIS_Valor = Math.Round(objItem.PIS_BC * objItem.PIS_Aliquota / 100, 2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            objItem.PIS_BC = 0.00m;
                            objItem.PIS_Valor = 0.00m;
                        }
                    }

                    // Grava o CST do item
                    objItem.CST_PIS = CST_PIS;
                }

                // Calcula os creditos de COFINS do item
                if (bCOFINS)
                {
                    // The same resolution order again: movement type, then product, then empty.
                    string CST_COFINS = string.Empty;
                    if (objItem.Tipo_Movimento.CST_COFINS != null && !objItem.Tipo_Movimento.CST_COFINS.ID.IsNullOrWhiteSpace())
                        CST_COFINS = objItem.Tipo_Movimento.CST_COFINS.ID;
                    else if (objItem.Produto.CST_COFINS != null && !objItem.Produto.CST_COFINS.ID.IsNullOrWhiteSpace())
                        CST_COFINS = objItem.Produto.CST_COFINS.ID;

                    if (!objItem.Tipo_Movimento.Debitar_Creditar_COFINS)
                    {
                        objItem.COFINS_Aliquota = 0.00m;
                        objItem.COFINS_BC = 0.00m;
                        objItem.COFINS_Valor = 0.00m;
                    }
                    else
                    {
                        // The COFINS rate also comes from the receiving branch, and the base is
                        // built exactly as for PIS.
                        objItem.COFINS_Aliquota = Destinatario_Filial.Aliquota_COFINS;
                        if (objItem.COFINS_Aliquota > 0.00m)
                        {
                            // Example: a base of 820.00 at 7.6 gives a COFINS value of 62.32.
                            objItem.COFINS_BC = Math.Round(objItem.Quantidade * objItem.Unitario, 2, MidpointRounding.AwayFromZero);
                            objItem.COFINS_BC -= objItem.Documento_Terceiro.ICMS_Valor;
                            objItem.COFINS_BC -= objItem.Documento_Terceiro.ICMS_vCredICMSSN;
                            objItem.COFINS_Valor = Math.Round(objItem.COFINS_BC * objItem.COFINS_Aliquota / 100, 2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            objItem.COFINS_BC = 0.00m;
                            objItem.COFINS_Valor = 0.00m;
                        }
                    }

                    // Grava o CST do item
                    objItem.CST_COFINS = CST_COFINS;
                }
            }
        }

        /// <summary>
        /// Branches on which source field is filled, checking the pre-DF-e first. With no source
        /// loaded, it returns a new Exception without throwing it.
        /// </summary>
        public Exception Salvar()
        {
            // Both save paths read Items, Items_C113 and Items_C110 without null checks, so a
            // loader must have run successfully first.
            if (myPre_DFe_NFe != null)
                return _Salvar_Pre_DFe_NFe();
            else if (myNota_Fiscal_Terceiros != null)
                return _Salvar_Nota_Fiscal_Terceiros();
            else
                return new Exception();
        }

        /// <summary>
        /// Replaces the SPED rows of each item, the C113 and C110 rows, then updates the notes and
        /// validation state, all inside one transaction. Any error rolls back everything and is
        /// returned.
        /// </summary>
        private Exception _Salvar_Pre_DFe_NFe()
        {
            SQLEdit objClsSQLEdit;
            string SQL;

            ConexaoSqlClient sqlTransacao = null;
            try
            {
                // A new connection is opened from the logon connection string, so this transaction
                // is separate from myConexao used for loading.
                sqlTransacao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                sqlTransacao.Transacao_Begin();

                foreach(Livro_Fiscal_Entrada_Item objItem in Items)
                {
                    // Deleta informações do Pre_DFe_NFe_Det_SPED
                    SQL = "DELETE FROM Pre_DFe_NFe_Det_SPED WHERE pdnfe_det_sped_pdnfe_det_id = " + Convert.ToInt32(objItem.ID);
                    // Delete-then-insert per item replaces the item's SPED row. Items no longer in
                    // the list keep their old rows, because only listed IDs are deleted.
                    sqlTransacao.Executar_Sql(SQL);

                    // Insere os dados no Pre_DFe_NFe_Det_SPED
                    objClsSQLEdit = new SQLEdit();
                    objClsSQLEdit.AddNew("Pre_DFe_NFe_Det_SPED", SQLEdit.eType.Inserir);
                    objClsSQLEdit.Fd("pdnfe_det_sped_pdnfe_det_id", objItem.ID, SQLEdit.eSQLEdit_DataType.Decimal);
                    // A blank suffix is written as an unquoted SQL NULL and not as an empty or
                    // zero value.
                    if (!objItem.Sufixo_ID.IsNullOrWhiteSpace())
                        objClsSQLEdit.Fd("pdnfe_det_sped_mttsf_id", objItem.Sufixo_ID, SQLEdit.eSQLEdit_DataType.Decimal);
                    else
                        objClsSQLEdit.Fd("pdnfe_det_sped_mttsf_id", "NULL", SQLEdit.eSQLEdit_DataType.SemAspas);
                    objClsSQLEdit.Fd("pdnfe_det_sped_cfop", objItem.CFOP, SQLEdit.eSQLEdit_DataType.Char);
                    objClsSQLEdit.Fd("pdnfe_det_sped_icms_cst", objItem.CST_ICMS, SQLEdit.eSQLEdit_DataType.Char);
                    objClsSQLEdit.Fd("pdnfe_det_sped_icms_credito_valor_base", objItem.ICMS_BC, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("pdnfe_det_sped_icms_credito_aliquota", objItem.ICMS_Aliquota, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("pdnfe_det_sped_icms_credito_valor", objItem.ICMS_Valor, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("pdnfe_det_sped_ipi_cst", objItem.CST_IPI, SQLEdit.eSQLEdit_DataType.Char);
                    objClsSQLEdit.Fd("pdnfe_det_sped_ipi_credito_valor_base", objItem.IPI_BC, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("pdnfe_det_sped_ipi_credito_aliquota", objItem.IPI_Aliquota, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("pdnfe_det_sped_ipi_credito_valor", objItem.IPI_Valor, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("pdnfe_det_sped_pis_cst", objItem.CST_PIS, SQLEdit.eSQLEdit_DataType.Char);
                    objClsSQLEdit.Fd("pdnfe_det_sped_pis_credito_valor_base", objItem.PIS_BC, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("pdnfe_det_sped_pis_credito_aliquota", objItem.PIS_Aliquota, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("pdnfe_det_sped_pis_credito_valor", objItem.PIS_Valor, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("pdnfe_det_sped_cofins_cst", objItem.CST_COFINS, SQLEdit.eSQLEdit_DataType.Char);
                    objClsSQLEdit.Fd("pdnfe_det_sped_cofins_credito_valor_base", objItem.COFINS_BC, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("pdnfe_det_sped_cofins_credito_aliquota", objItem.COFINS_Aliquota, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("pdnfe_det_sped_cofins_credito_valor", objItem.COFINS_Valor, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.CreateSQL();
                    sqlTransacao.Executar_Sql(objClsSQLEdit.SQL);
                }

                // Deleta informações do Pre_DFe_NFe_SPED_C113
                SQL = "DELETE FROM Pre_DFe_NFe_SPED_C113 WHERE pdnfe_C113_pdnfe_id = " + myPre_DFe_NFe.ID;
                // All C113 rows of the document are deleted before the list is re-inserted, so an
                // empty list clears them all.
                sqlTransacao.Executar_Sql(SQL);

                // Insere informacoes no Pre_DFe_NFe_SPED_C113
                foreach (Livro_Fiscal_Entrada_C113 objItem in Items_C113)
                {
                    objClsSQLEdit = new SQLEdit();
                    objClsSQLEdit.AddNew("Pre_DFe_NFe_SPED_C113", SQLEdit.eType.Inserir);
                    // Own invoices go to the fiou_id column and third-party ones to the fiin_id
                    // column. An entry with neither gets a row holding only the document ID.
                    objClsSQLEdit.Fd("pdnfe_C113_pdnfe_id", myPre_DFe_NFe.ID, SQLEdit.eSQLEdit_DataType.Decimal);
                    if(objItem.Nota_Fiscal_Propria != null)
                        objClsSQLEdit.Fd("pdnfe_C113_referenciada_fiou_id", objItem.Nota_Fiscal_Propria.ID, SQLEdit.eSQLEdit_DataType.Decimal);
                    else if(objItem.Nota_Fiscal_Terceiros != null)
                        objClsSQLEdit.Fd("pdnfe_C113_referenciada_fiin_id", objItem.Nota_Fiscal_Terceiros.ID, SQLEdit.eSQLEdit_DataType.Decimal);

                    objClsSQLEdit.CreateSQL();
                    sqlTransacao.Executar_Sql(objClsSQLEdit.SQL);
                }

                // Deleta informações do Pre_DFe_NFe_Det_SPED_C110
                SQL = "DELETE FROM Pre_DFe_NFe_Det_SPED_C110 WHERE pdnfe_det_C110_pdnfe_id = " + myPre_DFe_NFe.ID;
                // C110 is also fully replaced, so removing an entry from Items_C110 removes it
                // from the database on save.
                sqlTransacao.Executar_Sql(SQL);

                // Insere informacoes no Pre_DFe_NFe_Det_SPED_C110
                foreach (Livro_Fiscal_Entrada_C110 objItem in Items_C110)
                {
                    objClsSQLEdit = new SQLEdit();
                    objClsSQLEdit.AddNew("Pre_DFe_NFe_Det_SPED_C110", SQLEdit.eType.Inserir);
                    objClsSQLEdit.Fd("pdnfe_det_C110_pdnfe_id", myPre_DFe_NFe.ID, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("pdnfe_det_C110_infdf_id", objItem.Informacao_Complementar_Documento_Fiscal.ID, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("pdnfe_det_C110_complemento", objItem.Informacao_Complementar, SQLEdit.eSQLEdit_DataType.Char);

                    objClsSQLEdit.CreateSQL();
                    sqlTransacao.Executar_Sql(objClsSQLEdit.SQL);
                }

                // Atualisa informações do Pre_DFe_NFe_infAdic
                objClsSQLEdit = new SQLEdit();
                // Observacoes is written back to the NF-e additional info, replacing what the
                // loader read from infCpl.
                objClsSQLEdit.Edit("Pre_DFe_NFe_infAdic", "WHERE pdnfe_infAdic_pdnfe_id = " + myPre_DFe_NFe.ID, SQLEdit.eType.Inserir);
                objClsSQLEdit.Fd("pdnfe_infAdic_infCpl", Observacoes, SQLEdit.eSQLEdit_DataType.Char);
                objClsSQLEdit.CreateSQL();
                sqlTransacao.Executar_Sql(objClsSQLEdit.SQL);

                // Atualisa informações do Pre_DFe_NFe
                objClsSQLEdit = new SQLEdit();
                objClsSQLEdit.Edit("Pre_DFe_NFe", "WHERE pdnfe_id = " + myPre_DFe_NFe.ID, SQLEdit.eType.Inserir);
                // When validated, the date stored is the server's GETDATE(), not Data_Validacao,
                // along with the current session. When not validated, both columns are set to
                // NULL.
                if (Validado)
                {
                    objClsSQLEdit.Fd("pdnfe_sped_sessa_id", GlobalUtil.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("pdnfe_sped_data_validacao", "GETDATE()", SQLEdit.eSQLEdit_DataType.SemAspas);
                }
                else
                {
                    objClsSQLEdit.Fd("pdnfe_sped_sessa_id", "NULL", SQLEdit.eSQLEdit_DataType.SemAspas);
                    objClsSQLEdit.Fd("pdnfe_sped_data_validacao", "NULL", SQLEdit.eSQLEdit_DataType.SemAspas);
                }
                objClsSQLEdit.CreateSQL();
                sqlTransacao.Executar_Sql(objClsSQLEdit.SQL);

                // Commit
                sqlTransacao.Transacao_Commit(false);
                // The connection is closed only after the commit. If the commit throws, the catch
                // block rolls back and closes it.
                sqlTransacao.Fechar();
                return null;
            }
            catch (Exception ex)
            {
                // The null check covers a failure in the constructor, before any transaction
                // exists.
                if (sqlTransacao != null)
                    sqlTransacao.Fechar_e_Rollback();

                return ex;
            }
        }

        /// <summary>
        /// Updates each item row in place by its text key, then replaces the C113 and C110 rows
        /// linked by the document's text key, and updates the validated flag and memo, all in one
        /// transaction.
        /// </summary>
        private Exception _Salvar_Nota_Fiscal_Terceiros()
        {
            SQLEdit objClsSQLEdit;
            string SQL;
            string Fiin_pkey;

            ConexaoSqlClient sqlTransacao = null;
            try
            {
                // Also uses its own connection and transaction, independent of the one used while
                // loading.
                sqlTransacao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                sqlTransacao.Transacao_Begin();

                // Itens
                foreach (Livro_Fiscal_Entrada_Item objItem in Items)
                {
                    // Atualisa informações do item
                    objClsSQLEdit = new SQLEdit();
                    // Single quotes in the key are doubled before it is inlined in the WHERE
                    // clause. A null ID gives an empty key that matches no row.
                    objClsSQLEdit.Edit("Fiscal_Document_In_Item", "WHERE fiit_pkey = '" + objItem.ID?.Replace("'", "''") + "'", SQLEdit.eType.Inserir);
                    if (!objItem.Sufixo_ID.IsNullOrWhiteSpace())
                        objClsSQLEdit.Fd("fiit_mttsf_id", objItem.Sufixo_ID, SQLEdit.eSQLEdit_DataType.Decimal);
                    else
                        objClsSQLEdit.Fd("fiit_mttsf_id", "NULL", SQLEdit.eSQLEdit_DataType.SemAspas);
                    objClsSQLEdit.Fd("fiit_clas_fkey", objItem.CFOP, SQLEdit.eSQLEdit_DataType.Char);
                    objClsSQLEdit.Fd("fiit_prod_trib_situ", objItem.CST_ICMS, SQLEdit.eSQLEdit_DataType.Char);
                    objClsSQLEdit.Fd("fiit_icms_credito_valor_base", objItem.ICMS_BC, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("fiit_icms_credito_aliquota", objItem.ICMS_Aliquota, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("fiit_icms_credito_valor", objItem.ICMS_Valor, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("fiit_csti_fkey", objItem.CST_IPI, SQLEdit.eSQLEdit_DataType.Char);
                    objClsSQLEdit.Fd("fiit_ipi_credito_valor_base", objItem.IPI_BC, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("fiit_ipi_credito_aliquota", objItem.IPI_Aliquota, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("fiit_ipi_credito_valor", objItem.IPI_Valor, SQLEdit.eSQLEdit_DataType.Decimal);

                    // Grava também os valores de IPI do documento
                    if (objItem.IPI_Aliquota > 0.00m)
                    {
                        // When there is an IPI credit, the computed base, rate and value also
                        // overwrite the document's own IPI columns. A later load therefore reads
                        // these as the document values.
                        objClsSQLEdit.Fd("fiit_ipi_valor_base", objItem.IPI_BC, SQLEdit.eSQLEdit_DataType.Decimal);
                        objClsSQLEdit.Fd("fiit_tax2_rate", objItem.IPI_Aliquota, SQLEdit.eSQLEdit_DataType.Decimal);
                        objClsSQLEdit.Fd("fiit_ipi_valor", objItem.IPI_Valor, SQLEdit.eSQLEdit_DataType.Decimal);
                    }

                    // NT 2013.005 - Grupo Q - Pis e NT 2013.005 - Grupo S - Cofins
                    objClsSQLEdit.Fd("fiit_cstp_fkey", objItem.CST_PIS, SQLEdit.eSQLEdit_DataType.Char);
                    objClsSQLEdit.Fd("fiit_pis_credito_base_valor", objItem.PIS_BC, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("fiit_pis_credito_aliquota", objItem.PIS_Aliquota, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("fiit_pis_credito_valor", objItem.PIS_Valor, SQLEdit.eSQLEdit_DataType.Decimal);

                    // NT 2013.005 - Grupo S - Cofins
                    objClsSQLEdit.Fd("fiit_cstc_fkey", objItem.CST_COFINS, SQLEdit.eSQLEdit_DataType.Char);
                    objClsSQLEdit.Fd("fiit_cofins_credito_base_valor", objItem.COFINS_BC, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("fiit_cofins_credito_aliquota", objItem.COFINS_Aliquota, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("fiit_cofins_credito_valor", objItem.COFINS_Valor, SQLEdit.eSQLEdit_DataType.Decimal);

                    objClsSQLEdit.CreateSQL();
                    sqlTransacao.Executar_Sql(objClsSQLEdit.SQL);
                }

                // The text key is looked up inside the transaction, because the C113 and C110
                // tables link to the document by fiin_pkey and not by ID.
                Fiin_pkey = sqlTransacao.Pegar_Campo("SELECT fiin_pkey FROM Fiscal_Document_In WHERE fiin_id = " + myNota_Fiscal_Terceiros.ID).ToString();

                // Deleta informações atuais dos itens C113
                SQL = "DELETE FROM Fiscal_Document_In_Referenciada WHERE fdirf_fiin_fkey = '" + Fiin_pkey.Replace("'", "''") + "'";
                // All references of this document are deleted first, so the insert loop below
                // rebuilds the full list.
                sqlTransacao.Executar_Sql(SQL);

                // Itens C113
                foreach (Livro_Fiscal_Entrada_C113 objItem in Items_C113)
                {
                    objClsSQLEdit = new SQLEdit();
                    objClsSQLEdit.AddNew("Fiscal_Document_In_Referenciada", SQLEdit.eType.Inserir);
                    // The referenced document's Pkey is stored in the fiou or fiin column
                    // depending on which invoice the entry holds. An entry with neither is saved
                    // with only the parent key.
                    objClsSQLEdit.Fd("fdirf_fiin_fkey", Fiin_pkey, SQLEdit.eSQLEdit_DataType.Char);
                    if (objItem.Nota_Fiscal_Propria != null)
                        objClsSQLEdit.Fd("fdirf_referenciada_fiou_fkey", objItem.Pkey, SQLEdit.eSQLEdit_DataType.Char);
                    else if (objItem.Nota_Fiscal_Terceiros != null)
                        objClsSQLEdit.Fd("fdirf_referenciada_fiin_fkey", objItem.Pkey, SQLEdit.eSQLEdit_DataType.Char);
                    objClsSQLEdit.CreateSQL();
                    sqlTransacao.Executar_Sql(objClsSQLEdit.SQL);
                }

                // Deleta informações atuais ddos itens C110
                SQL = "DELETE FROM Fiscal_Document_In_Info_Complementar WHERE fincp_fiin_fkey = '" + Fiin_pkey.Replace("'", "''") + "'";
                // Same full replacement for the complementary-information rows.
                sqlTransacao.Executar_Sql(SQL);

                // Itens C110
                foreach (Livro_Fiscal_Entrada_C110 objItem in Items_C110)
                {
                    objClsSQLEdit = new SQLEdit();
                    objClsSQLEdit.AddNew("Fiscal_Document_In_Info_Complementar", SQLEdit.eType.Inserir);
                    objClsSQLEdit.Fd("fincp_fiin_fkey", Fiin_pkey, SQLEdit.eSQLEdit_DataType.Char);
                    objClsSQLEdit.Fd("fincp_infdf_id", objItem.Informacao_Complementar_Documento_Fiscal.ID, SQLEdit.eSQLEdit_DataType.Decimal);
                    objClsSQLEdit.Fd("fincp_descricao_complementar", objItem.Informacao_Complementar, SQLEdit.eSQLEdit_DataType.Char);
                    objClsSQLEdit.CreateSQL();
                    sqlTransacao.Executar_Sql(objClsSQLEdit.SQL);
                }

                // Atualisa informações adicionais da NFe
                objClsSQLEdit = new SQLEdit();
                // Only a validated flag is stored, with no date, which is why the loader stamps
                // DateTime.Now when reading a validated invoice.
                objClsSQLEdit.Edit("Fiscal_Document_In", "WHERE fiin_id = " + myNota_Fiscal_Terceiros.ID, SQLEdit.eType.Inserir);
                objClsSQLEdit.Fd("fiin_fiscal_validado", Validado, SQLEdit.eSQLEdit_DataType.Logico);
                objClsSQLEdit.Fd("fiin_memo", Observacoes, SQLEdit.eSQLEdit_DataType.Char);
                objClsSQLEdit.CreateSQL();
                sqlTransacao.Executar_Sql(objClsSQLEdit.SQL);

                // Commit
                sqlTransacao.Transacao_Commit(false);
                sqlTransacao.Fechar();
                return null;
            }
            catch (Exception ex)
            {
                // Rollback and close happen together. The exception is returned to the Salvar
                // caller.
                if (sqlTransacao != null)
                    sqlTransacao.Fechar_e_Rollback();

                return ex;
            }
        }

        /// <summary>
        /// Items_C113 must already exist from a loader. Duplicates are matched by ID within the
        /// same invoice kind, so an own invoice and a third-party invoice with equal IDs can both
        /// be present. An entry with neither invoice is ignored.
        /// </summary>
        public void Adicionar_C113(Livro_Fiscal_Entrada_C113 itemC113)
        {
            if (itemC113.Nota_Fiscal_Propria != null)
            {
                // The null-conditional makes entries of the other kind yield null, which never
                // equals an own invoice's ID, so only own invoices are compared.
                if (!Items_C113.Any(item => itemC113.Nota_Fiscal_Propria.ID == item.Nota_Fiscal_Propria?.ID))
                    Items_C113.Add(itemC113);
            }
            else if (itemC113.Nota_Fiscal_Terceiros != null && !Items_C113.Any(item => itemC113.Nota_Fiscal_Terceiros.ID == item.Nota_Fiscal_Terceiros?.ID))
                Items_C113.Add(itemC113);
        }

        /// <summary>
        /// Adds the information unless an entry with the same definition ID is already listed. The
        /// argument's definition object must be non-null, or the lambda throws.
        /// </summary>
        public void Adicionar_C110(Livro_Fiscal_Entrada_C110 itemC110)
        {
            // Existing entries with a null definition are never treated as matches because of the
            // null-conditional.
            if (!Items_C110.Any(item => itemC110.Informacao_Complementar_Documento_Fiscal.ID == item.Informacao_Complementar_Documento_Fiscal?.ID))
                Items_C110.Add(itemC110);
        }

    }
}
