/*
 * Builds a fiscal entry-book record for an incoming document, which is either a third-party
 * invoice or a pre-DF-e NF-e, and then saves it back. A loader reads the header from the source
 * document and the emitter, then runs a stored procedure that returns three result sets: items,
 * referenced documents (C113) and complementary information (C110). While the document is not
 * validated, the loader recalculates ICMS, IPI, PIS and COFINS credits for each item. Salvar
 * writes the items and both child lists back inside a single transaction. It sends them to the
 * tables of whichever source was loaded. The lists and the recipient branch exist only after a
 * loader has run, so Calcular_Creditos, Salvar and the Adicionar methods all depend on a
 * successful load first.
 */
using EVRANO;
using CALTARIX.Std;
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe.NFe;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada
{
    /// <summary>
    /// Wraps one incoming document under either source type. The base class supplies the session
    /// and connection (mySessao, myConexao) that the loaders use to load related entities.
    /// </summary>
    public class Livro_Fiscal_Entrada : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region "- Atributos -"
        /// <summary>
        /// Set only by Carregar_Por_Pre_DFe_NFe. When it is non-null, Salvar writes to the pre-DF-e
        /// tables.
        /// </summary>
        private clsPre_DFe_NFe myPre_DFe_NFe;
        /// <summary>
        /// Set only by Carregar_Por_Nota_Fiscal_Terceiro. Salvar uses it when no pre-DF-e was
        /// loaded, and Tipo_Documento checks it first.
        /// </summary>
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros;
        #endregion

        #region "- Metodos para propriedades -"
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged. CallerMemberName fills in the name of the calling property, so a
        /// setter can call this with no argument.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string? propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region "- Propriedades -"
        public clsPre_DFe_NFe Pre_DFe_NFe => myPre_DFe_NFe;
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros => myNota_Fiscal_Terceiros;
        /// <summary>
        /// Reports the source type. It checks the third-party invoice before the pre-DF-e, so if
        /// both fields were set, this would report the invoice while Salvar would still pick the
        /// pre-DF-e path.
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
        /// Validated means Data_Validacao is set. Assigning true stamps the current time, and
        /// assigning false clears Data_Validacao so the record is no longer validated.
        /// </summary>
        public bool Validado
        {
            get { return Data_Validacao != DateTime.MinValue; }
            set { Data_Validacao = value ? DateTime.Now : DateTime.MinValue; }
        }

        /// <summary>
        /// Created fresh by each loader and filled from result set 0. It stays null until a loader
        /// runs, and Calcular_Creditos and both save paths iterate over it.
        /// </summary>
        public List<Livro_Fiscal_Entrada_Item> Items { get; private set; }
        /// <summary>
        /// Referenced documents, filled from result set 1. Adicionar_C113 keeps it free of
        /// duplicates. Each save deletes all stored rows and reinserts this list.
        /// </summary>
        public List<Livro_Fiscal_Entrada_C113> Items_C113 { get; private set; }
        /// <summary>
        /// Complementary-information entries, filled from result set 2. Adicionar_C110 keeps one
        /// entry per information ID.
        /// </summary>
        public List<Livro_Fiscal_Entrada_C110> Items_C110 { get; private set; }

        public List<Livro_Fiscal_Entrada_Validador_Critica> Criticas { get; private set; }

        /// <summary>
        /// Recipient branch of the loaded document. Calcular_Creditos reads its UF to choose the
        /// CFOP and its PIS and COFINS rates, so that method needs a loader to have set this first.
        /// </summary>
        private clsFilial Destinatario_Filial { get; set; } = null;
        /// <summary>
        /// DateTime.MinValue means not validated. Both loaders skip the credit recalculation when
        /// this holds any other value, so validated documents keep their stored credits.
        /// </summary>
        public DateTime Data_Validacao { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Makes Calcular_Creditos zero the ICMS rate and use CST 41 when the rate is zero. Neither
        /// loader assigns it, so a caller must set it before loading or before calling
        /// Calcular_Creditos.
        /// </summary>
        public bool Emitente_Simples_Nacional { get; set; } = false;
        /// <summary>
        /// Holds "Cliente" or "Fornecedor", depending on which emitter entity the loader found.
        /// </summary>
        public string Emitente_Tipo { get; set; } = string.Empty;
        public string Emitente_Rzs { get; set; } = string.Empty;
        /// <summary>
        /// Emitter state code, compared without regard to case with the branch UF and with "EX"
        /// when the CFOP is chosen.
        /// </summary>
        public string Emitente_UF { get; set; } = string.Empty;
        public string Numero { get; set; } = string.Empty;
        public string Serie { get; set; } = string.Empty;
        public string Modelo { get; set; } = string.Empty;
        public string Observacoes { get; set; } = string.Empty;
        #endregion

        #region "- Construtores -"
        /// <summary>
        /// Both constructors only pass the session, and optionally an existing connection, to the
        /// base class. No document data is loaded until a Carregar method is called.
        /// </summary>
        public Livro_Fiscal_Entrada(clsSessao objSessao) : base(objSessao) { }
        public Livro_Fiscal_Entrada(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region "- Metodos Gerais -"
        /// <summary>
        /// Loads a third-party invoice and everything under it. It returns null on success, or
        /// returns the caught exception instead of throwing, so callers must check the result. A
        /// failure partway through leaves the fields filled up to that point.
        /// </summary>
        public Exception Carregar_Por_Nota_Fiscal_Terceiro(clsNota_Fiscal_Terceiros objNF_Terceiro)
        {
            try
            {
                // Nota_Fiscal_Terceiros //
                myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                // Copies both ID and Pkey into a fresh instance, so the reload does not change the
                // object the caller passed in.
                myNota_Fiscal_Terceiros.ID = objNF_Terceiro.ID;
                myNota_Fiscal_Terceiros.Pkey = objNF_Terceiro.Pkey;
                myNota_Fiscal_Terceiros.Carregar();

                // The invoice stores validation only as a flag. A validated invoice is given the
                // current time as its validation date, which is enough for Validado to read true.
                if (myNota_Fiscal_Terceiros.SPED_Fiscal_Validado)
                    Data_Validacao = DateTime.Now;
                else
                    Data_Validacao = DateTime.MinValue;

                // Takes the emitter data from the client when there is one, and otherwise from the
                // supplier. The else branch expects Fornecedor to be loaded whenever Cliente is
                // null.
                if (myNota_Fiscal_Terceiros.Emitente.Cliente != null)
                {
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

                // Must be set before Calcular_Creditos is called further down, because that method
                // reads this branch's UF and PIS/COFINS rates.
                Destinatario_Filial = myNota_Fiscal_Terceiros.Filial;

                Numero = myNota_Fiscal_Terceiros.Numero;
                Serie = myNota_Fiscal_Terceiros.Serie;
                Modelo = myNota_Fiscal_Terceiros.Modelo.ID;
                Observacoes = myNota_Fiscal_Terceiros.Observacoes;

                // A new list, so a second load replaces the items instead of appending to them.
                Items = new List<Livro_Fiscal_Entrada_Item>();

                // Stored Procedure //
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Livro_Fiscal_Entrada_Carregar_Por_Nota_Fiscal_Terceiro");
                // The procedure is keyed by the invoice's integer ID and must return at least
                // three tables, which are read here in a fixed order.
                objStored_Procedure.Adicionar_Parametro("@fiin_id", SqlDbType.Int, objNF_Terceiro.ID);
                myConexao.Carregar_Stored_Procedure(objStored_Procedure);

                // Items //
                foreach (DataRow objRow in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each row becomes one item. The product and movement type are loaded from the
                    // database for each row, because Calcular_Creditos later reads their CSTs,
                    // CFOPs and debit/credit switches.
                    Livro_Fiscal_Entrada_Item objItem = new Livro_Fiscal_Entrada_Item();

                    objItem.Tipo_Vinculo = Livro_Fiscal_Entrada_Item.eTipo_Vinculo.NF_Terceiros;

                    clsProduto objProduto = new clsProduto(mySessao, myConexao);
                    objProduto.ID = objRow["fiit_prod_fkey"].ToString();
                    objProduto.Carregar();
                    objItem.Produto = objProduto;

                    clsTipo_Movimento objTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                    objTipo_Movimento.Pkey = objRow["fiit_moty_fkey"].ToString();
                    objTipo_Movimento.Carregar();

                    objItem.ID = objRow["fiit_pkey"].ToString();
                    objItem.Tipo_Movimento = objTipo_Movimento;
                    // The item sequence comes from the "Sequ" column and is converted to Int16.
                    objItem.nItem = Convert.ToInt16(objRow["Sequ"]);
                    objItem.Sufixo_ID = objRow["fiit_mttsf_id"].ToString();
                    objItem.Codigo = objRow["prod_bar__code"].ToString();
                    objItem.Descricao = objRow["prod_desc"].ToString();
                    objItem.UN = objRow["prod_unit"].ToString();
                    objItem.CFOP = objRow["fiit_clas_fkey"].ToString();
                    objItem.NCM = objRow["NCM"].ToString();
                    objItem.CST_Origem = objRow["CST_Origem"].ToString();
                    objItem.CST_ICMS = objRow["fiit_prod_trib_situ"].ToString();
                    objItem.CST_IPI = objRow["fiit_csti_fkey"].ToString();
                    objItem.CST_PIS = objRow["fiit_cstp_fkey"].ToString();
                    objItem.CST_COFINS = objRow["fiit_cstc_fkey"].ToString();
                    // These are the credit values as stored. They survive only when the document
                    // is validated; otherwise Calcular_Creditos overwrites them.
                    objItem.ICMS_BC = Convert.ToDouble(objRow["fiit_icms_credito_valor_base"]);
                    objItem.ICMS_Valor = Convert.ToDouble(objRow["fiit_icms_credito_valor"]);
                    objItem.ICMS_Aliquota = Convert.ToDouble(objRow["fiit_icms_credito_aliquota"]);
                    objItem.IPI_BC = Convert.ToDouble(objRow["fiit_ipi_credito_valor_base"]);
                    objItem.IPI_Valor = Convert.ToDouble(objRow["fiit_ipi_credito_valor"]);
                    objItem.IPI_Aliquota = Convert.ToDouble(objRow["fiit_ipi_credito_aliquota"]);
                    objItem.PIS_BC = Convert.ToDouble(objRow["fiit_pis_credito_base_valor"]);
                    objItem.PIS_Valor = Convert.ToDouble(objRow["fiit_pis_credito_valor"]);
                    objItem.PIS_Aliquota = Convert.ToDouble(objRow["fiit_pis_credito_aliquota"]);
                    objItem.COFINS_BC = Convert.ToDouble(objRow["fiit_cofins_credito_base_valor"]);
                    objItem.COFINS_Valor = Convert.ToDouble(objRow["fiit_cofins_credito_valor"]);
                    objItem.COFINS_Aliquota = Convert.ToDouble(objRow["fiit_cofins_credito_aliquota"]);
                    objItem.Unitario = Convert.ToDouble(objRow["Unitario"]);
                    objItem.Quantidade = Convert.ToDouble(objRow["Quantidade"]);

                    // Documento_Terceiro holds the tax figures printed on the source document.
                    // Calcular_Creditos reads these as its inputs and never writes to them.
                    objItem.Documento_Terceiro.ICMS_Aliquota = Convert.ToDouble(objRow["fiit_tax1_rate"]);
                    objItem.Documento_Terceiro.ICMS_pRedBC = Convert.ToDouble(objRow["fiit_tax1_redu"]);
                    objItem.Documento_Terceiro.ICMS_Valor = Convert.ToDouble(objRow["fiit_icms_valor"]);
                    objItem.Documento_Terceiro.ICMS_BC = Convert.ToDouble(objRow["fiit_icms_valor_base"]);
                    objItem.Documento_Terceiro.IPI_Aliquota = Convert.ToDouble(objRow["fiit_tax2_rate"]);
                    objItem.Documento_Terceiro.IPI_BC = Convert.ToDouble(objRow["fiit_ipi_valor_base"]);
                    objItem.Documento_Terceiro.IPI_Valor = Convert.ToDouble(objRow["fiit_ipi_valor"]);

                    // A zero IPI amount on the document is rebuilt from Total_Produto times the
                    // IPI rate, rounded to two decimals with midpoints away from zero. For
                    // example, 150.00 at a 5 rate gives 7.50.
                    if (objItem.Documento_Terceiro.IPI_Valor == 0)
                        objItem.Documento_Terceiro.IPI_Valor = Math.Round(objItem.Total_Produto * objItem.Documento_Terceiro.IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero);

                    objItem.Documento_Terceiro.PIS_Aliquota = Convert.ToDouble(objRow["fiit_pis_aliquota"]);
                    objItem.Documento_Terceiro.COFINS_Aliquota = Convert.ToDouble(objRow["fiit_cofins_aliquota"]);

                    Items.Add(objItem);
                }

                // Recalculates credits only for documents that are not validated. This runs after
                // the item loop because it needs the complete list.
                if (Data_Validacao == DateTime.MinValue)
                    Calcular_Creditos();

                Items_C113 = new List<Livro_Fiscal_Entrada_C113>();
                // Each C113 row references either an own invoice or a third-party invoice, both by
                // Pkey. If both keys are present, the own invoice wins. Rows with neither key are
                // skipped.
                foreach (DataRow objRow in objStored_Procedure.Retorno_DataSet.Tables[1].Rows)
                {
                    Livro_Fiscal_Entrada_C113? objItemC113 = null;
                    if (!objRow["fdirf_referenciada_fiou_fkey"].ToString().IsNullOrWhiteSpace())
                    {
                        clsNota_Fiscal_Propria objNF_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        objNF_Propria.Pkey = objRow["fdirf_referenciada_fiou_fkey"].ToString();
                        objNF_Propria.Carregar();
                        objItemC113 = new Livro_Fiscal_Entrada_C113();
                        objItemC113.Nota_Fiscal_Propria = objNF_Propria;
                        objItemC113.ID = objNF_Propria.ID;
                        objItemC113.Pkey = objNF_Propria.Pkey;
                        // The display name is the trade name of the own invoice's recipient, taken
                        // from the client or the supplier, whichever flag is set. If neither flag
                        // is set, the name stays unassigned.
                        if (objNF_Propria.Destinatario.Eh_Cliente)
                            objItemC113.Emitente_Destinatario = objNF_Propria.Destinatario.Cliente.Fantasia;
                        else if (objNF_Propria.Destinatario.Eh_Fornecedor)
                            objItemC113.Emitente_Destinatario = objNF_Propria.Destinatario.Fornecedor.Fantasia;

                    }
                    else if (!objRow["fdirf_referenciada_fiin_fkey"].ToString().IsNullOrWhiteSpace())
                    {
                        clsNota_Fiscal_Terceiros objNF_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);

                        objNF_Terceiros.Pkey = objRow["fdirf_referenciada_fiin_fkey"].ToString();
                        objNF_Terceiros.Carregar();

                        objItemC113 = new Livro_Fiscal_Entrada_C113();
                        objItemC113.Nota_Fiscal_Terceiros = objNF_Terceiros;
                        objItemC113.ID = objNF_Terceiros.ID;
                        objItemC113.Pkey = objNF_Terceiros.Pkey;

                        objItemC113.Emitente_Destinatario = objItemC113.Emitente_Destinatario;

                    }
                    // Only rows that matched one of the two key columns produce an entry.
                    if (objItemC113 != null)
                        Items_C113.Add(objItemC113);
                }

                Items_C110 = new List<Livro_Fiscal_Entrada_C110>();
                // Each C110 row loads its information-complementary definition by ID and keeps the
                // free-text complement next to it.
                foreach (DataRow objRow in objStored_Procedure.Retorno_DataSet.Tables[2].Rows)
                {
                    Livro_Fiscal_Entrada_C110 objItemC110 = new Livro_Fiscal_Entrada_C110();
                    objItemC110.Informacao_Complementar_Documento_Fiscal = new clsInformacao_Complementar_Documento_Fiscal(mySessao, myConexao);
                    objItemC110.Informacao_Complementar_Documento_Fiscal.ID = objRow["fincp_infdf_id"].ToString();
                    objItemC110.Informacao_Complementar_Documento_Fiscal.Carregar();
                    objItemC110.Informacao_Complementar = objRow["fincp_descricao_complementar"].ToString();
                    Items_C110.Add(objItemC110);

                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        /// <summary>
        /// Loads a pre-DF-e NF-e, following the same steps as the third-party loader. The
        /// differences are that header values come from the NF-e IDE, emit and infAdic parts, and
        /// references are keyed by integer IDs. It returns null on success or the caught exception.
        /// </summary>
        public Exception Carregar_Por_Pre_DFe_NFe(clsPre_DFe_NFe Pre_DFe_NFe)
        {
            try
            {
                myPre_DFe_NFe = new clsPre_DFe_NFe(mySessao, myConexao);
                myPre_DFe_NFe.ID = Pre_DFe_NFe.ID;
                myPre_DFe_NFe.Carregar();

                // The stored validation date is copied as it is. A value of DateTime.MinValue
                // means not validated, which triggers the credit recalculation further down.
                Data_Validacao = myPre_DFe_NFe.SPED_Data_Validacao;

                // The emitter, identification and additional-info parts are each loaded
                // separately, and each is linked to the freshly loaded document before its
                // Carregar call.
                clsPre_DFe_NFe_Emit Pre_DFe_NFe_Emit = new clsPre_DFe_NFe_Emit(mySessao, myConexao);
                Pre_DFe_NFe_Emit.Pre_DFe_NFe = myPre_DFe_NFe;
                Pre_DFe_NFe_Emit.Carregar();

                clsPre_DFe_NFe_IDE Pre_DFe_NFe_IDE = new clsPre_DFe_NFe_IDE(mySessao, myConexao);
                Pre_DFe_NFe_IDE.Pre_DFe_NFe = myPre_DFe_NFe;
                Pre_DFe_NFe_IDE.Carregar();

                clsPre_DFe_NFe_infAdic Pre_DFe_NFe_InfAdic = new clsPre_DFe_NFe_infAdic(mySessao, myConexao);
                Pre_DFe_NFe_InfAdic.Pre_DFe_NFe = myPre_DFe_NFe;
                Pre_DFe_NFe_InfAdic.Carregar();

                if (Pre_DFe_NFe_Emit.Cliente != null)
                {
                    Emitente_Tipo = "Cliente";
                    Emitente_Rzs = Pre_DFe_NFe_Emit.Cliente.Razao_Social;
                    Emitente_UF = Pre_DFe_NFe_Emit.Cliente.Endereco_Comercial.UF;
                }
                else
                {
                    Emitente_Tipo = "Fornecedor";
                    Emitente_Rzs = Pre_DFe_NFe_Emit.Fornecedor.Razao_Social;
                    Emitente_UF = Pre_DFe_NFe_Emit.Fornecedor.Endereco_Comercial.UF;
                }

                // As in the other loader, the branch must be set before Calcular_Creditos runs.
                Destinatario_Filial = myPre_DFe_NFe.Filial;

                Numero = Pre_DFe_NFe_IDE.nNf;
                Serie = Pre_DFe_NFe_IDE.serie;
                Modelo = Pre_DFe_NFe_IDE.mod;
                Observacoes = Pre_DFe_NFe_InfAdic.infCpl;

                Items = new List<Livro_Fiscal_Entrada_Item>();

                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Livro_Fiscal_Entrada_Carregar_Por_Pre_DFe_NFe");
                // The parameter is the document's ID. The rows returned are its det lines, plus
                // the C113 and C110 sets in tables 1 and 2.
                objStored_Procedure.Adicionar_Parametro("@pdnfe_det_pdnfe_id", SqlDbType.Int, Pre_DFe_NFe.ID);
                myConexao.Carregar_Stored_Procedure(objStored_Procedure);

                foreach (DataRow objRow in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                {
                    Livro_Fiscal_Entrada_Item? objItem = new Livro_Fiscal_Entrada_Item();

                    objItem.Tipo_Vinculo = Livro_Fiscal_Entrada_Item.eTipo_Vinculo.Pre_DFe_NFe;

                    // The item ID is the det line ID, which _Salvar_Pre_DFe_NFe later uses as the
                    // key of the SPED row it replaces.
                    objItem.ID = objRow["pdnfe_det_id"].ToString();
                    clsProduto objProduto = new clsProduto(mySessao, myConexao);
                    objProduto.ID = objRow["pdnfe_det_prod_fkey"].ToString();
                    objProduto.Carregar();
                    objItem.Produto = objProduto;

                    clsTipo_Movimento objTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                    objTipo_Movimento.Pkey = objRow["pdnfe_det_moty_fkey"].ToString();
                    objTipo_Movimento.Carregar();

                    objItem.Tipo_Movimento = objTipo_Movimento;
                    objItem.nItem = Convert.ToInt16(objRow["pdnfe_det_nitem"]);
                    objItem.Sufixo_ID = objRow["pdnfe_det_sped_mttsf_id"].ToString();
                    objItem.Codigo = objRow["prod_bar__code"].ToString();
                    objItem.Descricao = objRow["prod_desc"].ToString();
                    objItem.UN = objRow["prod_unit"].ToString();
                    objItem.CFOP = objRow["pdnfe_det_sped_cfop"].ToString();
                    objItem.NCM = objRow["NCM"].ToString();
                    objItem.CST_Origem = objRow["CST_Origem"].ToString();

                    objItem.CST_ICMS = objRow["pdnfe_det_sped_icms_cst"].ToString();
                    objItem.CST_IPI = objRow["pdnfe_det_sped_ipi_cst"].ToString();
                    objItem.CST_PIS = objRow["pdnfe_det_sped_pis_cst"].ToString();
                    objItem.CST_COFINS = objRow["pdnfe_det_sped_cofins_cst"].ToString();

                    objItem.ICMS_BC = Convert.ToDouble(objRow["pdnfe_det_sped_icms_credito_valor_base"]);
                    objItem.ICMS_Valor = Convert.ToDouble(objRow["pdnfe_det_sped_icms_credito_valor"]);
                    objItem.ICMS_Aliquota = Convert.ToDouble(objRow["pdnfe_det_sped_icms_credito_aliquota"]);

                    objItem.IPI_BC = Convert.ToDouble(objRow["pdnfe_det_sped_ipi_credito_valor_base"]);
                    objItem.IPI_Valor = Convert.ToDouble(objRow["pdnfe_det_sped_ipi_credito_valor"]);
                    objItem.IPI_Aliquota = Convert.ToDouble(objRow["pdnfe_det_sped_ipi_credito_aliquota"]);

                    objItem.PIS_BC = Convert.ToDouble(objRow["pdnfe_det_sped_pis_credito_valor_base"]);
                    objItem.PIS_Valor = Convert.ToDouble(objRow["pdnfe_det_sped_pis_credito_valor"]);
                    objItem.PIS_Aliquota = Convert.ToDouble(objRow["pdnfe_det_sped_pis_credito_aliquota"]);

                    objItem.COFINS_BC = Convert.ToDouble(objRow["pdnfe_det_sped_cofins_credito_valor_base"]);
                    objItem.COFINS_Valor = Convert.ToDouble(objRow["pdnfe_det_sped_cofins_credito_valor"]);
                    objItem.COFINS_Aliquota = Convert.ToDouble(objRow["pdnfe_det_sped_cofins_credito_aliquota"]);

                    objItem.Unitario = Convert.ToDouble(objRow["Unitario"]);
                    objItem.Quantidade = Convert.ToDouble(objRow["Quantidade"]);

                    // This loader also fills the document's ICMS CST and Simples Nacional credit.
                    // Calcular_Creditos uses the CST to keep CST 20, 70 or 90 and subtracts the
                    // credit from the PIS/COFINS base.
                    objItem.Documento_Terceiro.CST_ICMS = objRow["pdnfe_det_icms_CST"]?.ToString();
                    objItem.Documento_Terceiro.ICMS_BC = Convert.ToDouble(objRow["pdnfe_det_icms_vBC"]);
                    objItem.Documento_Terceiro.ICMS_Aliquota = Convert.ToDouble(objRow["pdnfe_det_icms_pICMS"]);
                    objItem.Documento_Terceiro.ICMS_Valor = Convert.ToDouble(objRow["pdnfe_det_icms_vICMS"]);
                    objItem.Documento_Terceiro.ICMS_pRedBC = Convert.ToDouble(objRow["pdnfe_det_icms_pRedBC"]);
                    objItem.Documento_Terceiro.ICMS_vCredICMSSN = Convert.ToDouble(objRow["pdnfe_det_icms_vCredICMSSN"]);

                    objItem.Documento_Terceiro.IPI_BC = Convert.ToDouble(objRow["pdnfe_det_ipi_vBC"]);
                    objItem.Documento_Terceiro.IPI_Aliquota = Convert.ToDouble(objRow["pdnfe_det_ipi_pIPI"]);
                    objItem.Documento_Terceiro.IPI_Valor = Convert.ToDouble(objRow["pdnfe_det_ipi_vIPI"]);

                    objItem.Documento_Terceiro.PIS_BC = Convert.ToDouble(objRow["pdnfe_det_pis_vBC"]);
                    objItem.Documento_Terceiro.PIS_Aliquota = Convert.ToDouble(objRow["pdnfe_det_pis_pPIS"]);
                    objItem.Documento_Terceiro.PIS_Valor = Convert.ToDouble(objRow["pdnfe_det_pis_vPIS"]);

                    objItem.Documento_Terceiro.COFINS_BC = Convert.ToDouble(objRow["pdnfe_det_cofins_vBC"]);
                    objItem.Documento_Terceiro.COFINS_Aliquota = Convert.ToDouble(objRow["pdnfe_det_cofins_pCOFINS"]);
                    objItem.Documento_Terceiro.COFINS_Valor = Convert.ToDouble(objRow["pdnfe_det_cofins_vCOFINS"]);

                    Items.Add(objItem);
                }

                // Same rule as the other loader: stored credits are kept only when a validation
                // date exists.
                if (Data_Validacao == DateTime.MinValue)
                    Calcular_Creditos();

                Items_C113 = new List<Livro_Fiscal_Entrada_C113>();
                foreach (DataRow objRow in objStored_Procedure.Retorno_DataSet.Tables[1].Rows)
                {
                    Livro_Fiscal_Entrada_C113? objItemC113 = null;
                    // References are stored as integer IDs here, so the own or third-party invoice
                    // is loaded by ID and not by Pkey. The own invoice again takes precedence.
                    if (!objRow["pdnfe_C113_referenciada_fiou_id"].ToString().IsNullOrWhiteSpace())
                    {
                        clsNota_Fiscal_Propria objNF_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        objNF_Propria.ID = Convert.ToInt32(objRow["pdnfe_C113_referenciada_fiou_id"]);
                        objNF_Propria.Carregar();
                        objItemC113 = new Livro_Fiscal_Entrada_C113();
                        objItemC113.Nota_Fiscal_Propria = objNF_Propria;
                        objItemC113.ID = objNF_Propria.ID;
                        objItemC113.Pkey = objNF_Propria.Pkey;
                        if (objNF_Propria.Destinatario.Eh_Cliente)
                            objItemC113.Emitente_Destinatario = objNF_Propria.Destinatario.Cliente.Fantasia;
                        else if (objNF_Propria.Destinatario.Eh_Fornecedor)
                            objItemC113.Emitente_Destinatario = objNF_Propria.Destinatario.Fornecedor.Fantasia;

                    }
                    else if (!objRow["pdnfe_C113_referenciada_fiin_id"].ToString().IsNullOrWhiteSpace())
                    {
                        clsNota_Fiscal_Terceiros objNF_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);

                        objNF_Terceiros.ID = Convert.ToInt32(objRow["pdnfe_C113_referenciada_fiin_id"]);
                        objNF_Terceiros.Carregar();

                        objItemC113 = new Livro_Fiscal_Entrada_C113();
                        objItemC113.Nota_Fiscal_Terceiros = objNF_Terceiros;
                        objItemC113.ID = objNF_Terceiros.ID;
                        objItemC113.Pkey = objNF_Terceiros.Pkey;

                        objItemC113.Emitente_Destinatario = objItemC113.Emitente_Destinatario;

                    }

                    if (objItemC113 != null)
                        Items_C113.Add(objItemC113);
                }

                Items_C110 = new List<Livro_Fiscal_Entrada_C110>();
                // Complementary information is read from the columns of the pre-DF-e C110 table.
                foreach (DataRow objRow in objStored_Procedure.Retorno_DataSet.Tables[2].Rows)
                {
                    Livro_Fiscal_Entrada_C110 objItemC110 = new Livro_Fiscal_Entrada_C110();
                    objItemC110.Informacao_Complementar_Documento_Fiscal = new clsInformacao_Complementar_Documento_Fiscal(mySessao, myConexao);
                    objItemC110.Informacao_Complementar_Documento_Fiscal.ID = objRow["pdnfe_det_C110_infdf_id"].ToString();
                    objItemC110.Informacao_Complementar_Documento_Fiscal.Carregar();
                    objItemC110.Informacao_Complementar = objRow["pdnfe_det_C110_COMPLEMENTO"].ToString();
                    Items_C110.Add(objItemC110);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }
        /// <summary>
        /// Recalculates all four taxes. Like the four-flag overload, it requires Items and
        /// Destinatario_Filial to be set.
        /// </summary>
        public void Calcular_Creditos()
        {
            Calcular_Creditos(true, true, true, true);
        }
        /// <summary>
        /// Rewrites the CFOP of each item on every call, whatever the flags say. Each flag then
        /// controls whether that tax's CST, rate, base and amount are rebuilt. The inputs are the
        /// movement type, the product, the document figures and the branch.
        /// </summary>
        public void Calcular_Creditos(bool bICMS, bool bIPI, bool bPIS, bool bCOFINS)
        {
            foreach (Livro_Fiscal_Entrada_Item objItem in Items)
            {
                #region "- Atualizando o CFOP -"
                // The CFOP depends on the emitter's location. The same UF as the branch, compared
                // without case (so "sp" matches "SP"), gives the internal CFOP. "EX" gives the
                // foreign-operation CFOP. Anything else gives the interstate CFOP.
                if (Emitente_UF.ToUpper() == Destinatario_Filial.Endereco.UF.ToUpper())
                {
                    objItem.CFOP = objItem.Tipo_Movimento.CFOP_Interno;
                }
                else if (Emitente_UF.ToUpper() == "EX")
                {
                    objItem.CFOP = objItem.Tipo_Movimento.CFOP_Operacao_Exterior;
                }
                else
                {
                    objItem.CFOP = objItem.Tipo_Movimento.CFOP_Interestadual;
                }
                #endregion

                #region "- Atualizando os dados tributarios do IPI -"
                if (bIPI)
                {
                    // The CST comes from the movement type when it has a non-blank one, otherwise
                    // from the product, otherwise it is an empty string. The same order is used
                    // for ICMS, PIS and COFINS.
                    string sIPI = string.Empty;

                    if (objItem.Tipo_Movimento.CST_IPI != null && !objItem.Tipo_Movimento.CST_IPI.ID.IsNullOrWhiteSpace())
                        sIPI = objItem.Tipo_Movimento.CST_IPI.ID;
                    else if (objItem.Produto.CST_IPI != null && !objItem.Produto.CST_IPI.ID.IsNullOrWhiteSpace())
                        sIPI = objItem.Produto.CST_IPI.ID;

                    // A movement type that does not debit or credit IPI gets a zero rate, base and
                    // amount. The resolved CST is still written.
                    if (!objItem.Tipo_Movimento.Debitar_Creditar_IPI)
                    {
                        objItem.IPI_Aliquota = 0;
                        objItem.IPI_BC = 0;
                        objItem.IPI_Valor = 0;
                    }
                    else
                    {
                        objItem.IPI_Aliquota = objItem.Documento_Terceiro.IPI_Aliquota;
                        if (objItem.IPI_Aliquota > 0)
                        {
                            // The base is quantity times unit price, rounded to two decimals. For
                            // example, 4 × 12.50 = 50.00, and at a rate of 10 the amount is 5.00.
                            objItem.IPI_BC = Math.Round(objItem.Quantidade * objItem.Unitario, 2, MidpointRounding.AwayFromZero);
                            objItem.IPI_Valor = Math.Round(objItem.IPI_BC * objItem.IPI_Aliquota / 100, 2, MidpointRounding.AwayFromZero);

                        }
                        else
                        {
                            objItem.IPI_BC = 0;
                            objItem.IPI_Valor = 0;
                            // With no IPI rate, a resolved CST of "00" becomes "03". Other CSTs
                            // are kept as they are.
                            if (sIPI == "00")
                            {
                                sIPI = "03";
                            }
                        }
                    }

                    objItem.CST_IPI = sIPI;
                }
                #endregion

                #region "- Atualizando os dados tributarios do ICMS -"
                if (bICMS)
                {
                    string sICMS = string.Empty;

                    if (objItem.Tipo_Movimento.CST_ICMS != null && !objItem.Tipo_Movimento.CST_ICMS.ID.IsNullOrWhiteSpace())
                        sICMS = objItem.Tipo_Movimento.CST_ICMS.ID;
                    else if (objItem.Produto.CST_ICMS != null && !objItem.Produto.CST_ICMS.ID.IsNullOrWhiteSpace())
                        sICMS = objItem.Produto.CST_ICMS.ID;

                    // When ICMS is neither debited nor credited, all three values are zeroed. The
                    // CST resolved above is still stored.
                    if (!objItem.Tipo_Movimento.Debitar_Creditar_ICMS)
                    {
                        objItem.ICMS_Aliquota = 0;
                        objItem.ICMS_BC = 0;
                        objItem.ICMS_Valor = 0;
                    }
                    else
                    {

                        // A Simples Nacional emitter has its ICMS credit rate forced to zero.
                        // Otherwise the document's rate is used.
                        if (Emitente_Simples_Nacional)
                        {
                            objItem.ICMS_Aliquota = 0;

                        }
                        else
                        {
                            objItem.ICMS_Aliquota = objItem.Documento_Terceiro.ICMS_Aliquota;
                        }

                        if (objItem.ICMS_Aliquota > 0)
                        {
                            // A positive rate copies the base and amount straight from the
                            // document without recomputing them. CST 20, 70 or 90 on the document
                            // replaces the resolved CST.
                            objItem.ICMS_BC = objItem.Documento_Terceiro.ICMS_BC;
                            objItem.ICMS_Valor = objItem.Documento_Terceiro.ICMS_Valor;
                            if (objItem.Documento_Terceiro.CST_ICMS == "20" || objItem.Documento_Terceiro.CST_ICMS == "70" || objItem.Documento_Terceiro.CST_ICMS == "90")
                            {
                                sICMS = objItem.Documento_Terceiro.CST_ICMS;
                            }
                        }
                        else
                        {
                            objItem.ICMS_BC = 0;
                            objItem.ICMS_Valor = 0;

                            // With a zero rate, Simples Nacional emitters get CST "41". Other
                            // emitters keep the resolved CST with a zero base and amount.
                            if (Emitente_Simples_Nacional)
                            {
                                sICMS = "41";
                            }
                        }
                    }
                    objItem.CST_ICMS = sICMS;
                }
                #endregion

                #region "- Atualizando o PIS -"
                if (bPIS)
                {
                    string sPIS = string.Empty;

                    if (objItem.Tipo_Movimento.CST_PIS != null && !objItem.Tipo_Movimento.CST_PIS.ID.IsNullOrWhiteSpace())
                        sPIS = objItem.Tipo_Movimento.CST_PIS.ID;
                    else if (objItem.Produto.CST_PIS != null && !objItem.Produto.CST_PIS.ID.IsNullOrWhiteSpace())
                        sPIS = objItem.Produto.CST_PIS.ID;

                    if (!objItem.Tipo_Movimento.Debitar_Creditar_PIS)
                    {
                        objItem.PIS_Aliquota = 0;
                        objItem.PIS_BC = 0;
                        objItem.PIS_Valor = 0;
                    }
                    else
                    {
                        // The PIS rate comes from the recipient branch, not from the document.
                        objItem.PIS_Aliquota = Destinatario_Filial.Aliquota_PIS;
                        if (objItem.PIS_Aliquota > 0)
                        {
                            objItem.PIS_BC = Math.Round(objItem.Quantidade * objItem.Unitario, 2, MidpointRounding.AwayFromZero);
                            // The base is the rounded product value minus the document's ICMS
                            // amount and Simples Nacional ICMS credit, with no rounding after the
                            // subtraction. For example, 200.00 − 36.00 − 0 = 164.00, and at 1.65
                            // the PIS amount is 2.706, rounded to 2.71.
                            objItem.PIS_BC = objItem.PIS_BC - objItem.Documento_Terceiro.ICMS_Valor - objItem.Documento_Terceiro.ICMS_vCredICMSSN;
                            objItem.PIS_Valor = Math.Round(objItem.PIS_BC * objItem.PIS_Aliquota / 100, 2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            objItem.PIS_BC = 0;
                            objItem.PIS_Valor = 0;
                        }
                    }
                    objItem.CST_PIS = sPIS;
                }
                #endregion

                #region "- Atualizando o COFINS -"
                if (bCOFINS)
                {
                    string sCOFINS = string.Empty;

                    if (objItem.Tipo_Movimento.CST_COFINS != null && !objItem.Tipo_Movimento.CST_COFINS.ID.IsNullOrWhiteSpace())
                        sCOFINS = objItem.Tipo_Movimento.CST_COFINS.ID;
                    else if (objItem.Produto.CST_COFINS != null && !objItem.Produto.CST_COFINS.ID.IsNullOrWhiteSpace())
                        sCOFINS = objItem.Produto.CST_COFINS.ID;

                    if (!objItem.Tipo_Movimento.Debitar_Creditar_COFINS)
                    {
                        objItem.COFINS_Aliquota = 0;
                        objItem.COFINS_BC = 0;
                        objItem.COFINS_Valor = 0;
                    }
                    else
                    {
                        // COFINS follows the same steps as PIS, using the branch's COFINS rate.
                        objItem.COFINS_Aliquota = Destinatario_Filial.Aliquota_COFINS;
                        if (objItem.COFINS_Aliquota > 0)
                        {
                            objItem.COFINS_BC = Math.Round(objItem.Quantidade * objItem.Unitario, 2, MidpointRounding.AwayFromZero);
                            // The same deductions apply. For example, a base of 164.00 at 7.6
                            // gives 12.464, which rounds to 12.46.
                            objItem.COFINS_BC = objItem.COFINS_BC - objItem.Documento_Terceiro.ICMS_Valor - objItem.Documento_Terceiro.ICMS_vCredICMSSN;
                            objItem.COFINS_Valor = Math.Round(objItem.COFINS_BC * objItem.COFINS_Aliquota / 100, 2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            objItem.COFINS_BC = 0;
                            objItem.COFINS_Valor = 0;
                        }
                    }
                    objItem.CST_COFINS = sCOFINS;
                }
                #endregion
            }

        }

        /// <summary>
        /// Saves to the pre-DF-e tables when one is loaded, otherwise to the third-party invoice
        /// tables. If nothing was loaded, it returns a bare Exception without touching the
        /// database.
        /// </summary>
        public Exception Salvar()
        {
            if (myPre_DFe_NFe != null)
                return _Salvar_Pre_DFe_NFe();
            else if (myNota_Fiscal_Terceiros != null)
                return _Salvar_Nota_Fiscal_Terceiros();
            else
                return new Exception();
        }

        /// <summary>
        /// Runs every write on a new connection built from the global logon string, not on the
        /// instance's connection. All the writes share one transaction, which is committed only
        /// after the last update.
        /// </summary>
        private Exception _Salvar_Pre_DFe_NFe()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                objConexao.Transacao_Begin();

                string sSQL = string.Empty;

                // Each item's SPED row is replaced: any existing row for that det line is deleted,
                // then a new row is inserted with the current CFOP, CSTs and credit figures.
                foreach (Livro_Fiscal_Entrada_Item objItem in Items)
                {
                    sSQL = "DELETE FROM Pre_DFe_NFe_Det_SPED WHERE pdnfe_det_sped_pdnfe_det_id = " + Convert.ToInt64(objItem.ID);
                    objConexao.Executar_Sql(sSQL);

                    SQLEdit objSQLEdit = new SQLEdit();
                    objSQLEdit.AddNew("Pre_DFe_NFe_Det_SPED", SQLEdit.eType.Table);
                    objSQLEdit.Fd("pdnfe_det_sped_pdnfe_det_id", objItem.ID, SQLEdit.eSQLEdit_DataType.Integer_Long);

                    // A blank suffix ID is written as a raw SQL NULL rather than an empty value.
                    if (!objItem.Sufixo_ID.IsNullOrWhiteSpace())
                        objSQLEdit.Fd("pdnfe_det_sped_mttsf_id", objItem.Sufixo_ID, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    else
                        objSQLEdit.Fd("pdnfe_det_sped_mttsf_id", "NULL", SQLEdit.eSQLEdit_DataType.Raw);

                    objSQLEdit.Fd("pdnfe_det_sped_cfop", objItem.CFOP, SQLEdit.eSQLEdit_DataType.String);
                    objSQLEdit.Fd("pdnfe_det_sped_icms_cst", objItem.CST_ICMS, SQLEdit.eSQLEdit_DataType.String);
                    objSQLEdit.Fd("pdnfe_det_sped_icms_credito_valor_base", objItem.ICMS_BC, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    objSQLEdit.Fd("pdnfe_det_sped_icms_credito_aliquota", objItem.ICMS_Aliquota, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    objSQLEdit.Fd("pdnfe_det_sped_icms_credito_valor", objItem.ICMS_Valor, SQLEdit.eSQLEdit_DataType.Integer_Long);

                    objSQLEdit.Fd("pdnfe_det_sped_ipi_cst", objItem.CST_IPI, SQLEdit.eSQLEdit_DataType.String);
                    objSQLEdit.Fd("pdnfe_det_sped_ipi_credito_valor_base", objItem.IPI_BC, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    objSQLEdit.Fd("pdnfe_det_sped_ipi_credito_aliquota", objItem.IPI_Aliquota, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    objSQLEdit.Fd("pdnfe_det_sped_ipi_credito_valor", objItem.IPI_Valor, SQLEdit.eSQLEdit_DataType.Integer_Long);

                    objSQLEdit.Fd("pdnfe_det_sped_pis_cst", objItem.CST_PIS, SQLEdit.eSQLEdit_DataType.String);
                    objSQLEdit.Fd("pdnfe_det_sped_pis_credito_valor_base", objItem.PIS_BC, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    objSQLEdit.Fd("pdnfe_det_sped_pis_credito_aliquota", objItem.PIS_Aliquota, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    objSQLEdit.Fd("pdnfe_det_sped_pis_credito_valor", objItem.PIS_Valor, SQLEdit.eSQLEdit_DataType.Integer_Long);

                    objSQLEdit.Fd("pdnfe_det_sped_cofins_cst", objItem.CST_COFINS, SQLEdit.eSQLEdit_DataType.String);
                    objSQLEdit.Fd("pdnfe_det_sped_cofins_credito_valor_base", objItem.COFINS_BC, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    objSQLEdit.Fd("pdnfe_det_sped_cofins_credito_aliquota", objItem.COFINS_Aliquota, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    objSQLEdit.Fd("pdnfe_det_sped_cofins_credito_valor", objItem.COFINS_Valor, SQLEdit.eSQLEdit_DataType.Integer_Long);

                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }

                // All C113 rows of the document are deleted first, so the table ends up mirroring
                // Items_C113 exactly. Entries removed from the list disappear from the database.
                sSQL = "DELETE FROM Pre_DFe_NFe_SPED_C113 WHERE pdnfe_C113_pdnfe_id = " + myPre_DFe_NFe.ID;
                objConexao.Executar_Sql(sSQL);

                foreach (Livro_Fiscal_Entrada_C113 objItem in Items_C113)
                {
                    SQLEdit objSQLEdit = new SQLEdit();
                    objSQLEdit.AddNew("Pre_DFe_NFe_SPED_C113", SQLEdit.eType.Table);
                    objSQLEdit.Fd("pdnfe_C113_pdnfe_id", myPre_DFe_NFe.ID, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    // Each row stores either the own invoice ID or the third-party invoice ID,
                    // with own invoices taking precedence. An entry with neither gets just the
                    // document ID.
                    if (objItem.Nota_Fiscal_Propria != null)
                        objSQLEdit.Fd("pdnfe_C113_referenciada_fiou_id", objItem.Nota_Fiscal_Propria.ID, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    else if (objItem.Nota_Fiscal_Terceiros != null)
                        objSQLEdit.Fd("pdnfe_C113_referenciada_fiin_id", objItem.Nota_Fiscal_Terceiros.ID, SQLEdit.eSQLEdit_DataType.Integer_Long);

                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }


                // C110 rows are replaced in the same delete-then-insert way, mirroring Items_C110.
                sSQL = "DELETE FROM Pre_DFe_NFe_Det_SPED_C110 WHERE pdnfe_det_C110_pdnfe_id = " + myPre_DFe_NFe.ID;
                objConexao.Executar_Sql(sSQL);

                foreach (Livro_Fiscal_Entrada_C110 objItem in Items_C110)
                {
                    SQLEdit objSQLEdit = new SQLEdit();
                    objSQLEdit.AddNew("Pre_DFe_NFe_Det_SPED_C110", SQLEdit.eType.Table);
                    objSQLEdit.Fd("pdnfe_det_C110_pdnfe_id", myPre_DFe_NFe.ID, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    objSQLEdit.Fd("pdnfe_det_C110_infdf_id", objItem.Informacao_Complementar_Documento_Fiscal.ID, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    objSQLEdit.Fd("pdnfe_det_C110_complemento", objItem.Informacao_Complementar, SQLEdit.eSQLEdit_DataType.String);

                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }

                // The observations are written back into the additional-info record of the
                // pre-DF-e.
                SQLEdit objSQLEditClie = new SQLEdit();
                objSQLEditClie.Edit("Pre_DFe_NFe_infAdic", "WHERE pdnfe_infAdic_pdnfe_id = " + myPre_DFe_NFe.ID, SQLEdit.eType.Table);
                objSQLEditClie.Fd("pdnfe_infAdic_infCpl", Observacoes, SQLEdit.eSQLEdit_DataType.String);
                objSQLEditClie.CreateSQL();
                objConexao.Executar_Sql(objSQLEditClie.SQL);

                SQLEdit objSQLEdit1 = new SQLEdit();
                objSQLEdit1.Edit("Pre_DFe_NFe", "WHERE pdnfe_id = " + myPre_DFe_NFe.ID, SQLEdit.eType.Table);
                // When validated, the current session ID and the database server's GETDATE() are
                // stored, not Data_Validacao. Otherwise both columns are set to NULL, which the
                // loader reads back as not validated.
                if (Validado)
                {
                    objSQLEdit1.Fd("pdnfe_sped_sessa_id", GlobalUtil.Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    objSQLEdit1.Fd("pdnfe_sped_data_validacao", "GETDATE()", SQLEdit.eSQLEdit_DataType.Raw);
                }
                else
                {
                    objSQLEdit1.Fd("pdnfe_sped_sessa_id", "NULL", SQLEdit.eSQLEdit_DataType.Raw);
                    objSQLEdit1.Fd("pdnfe_sped_data_validacao", "NULL", SQLEdit.eSQLEdit_DataType.Raw);
                }

                objSQLEdit1.CreateSQL();
                objConexao.Executar_Sql(objSQLEdit1.SQL);

                // The connection is closed only after the commit. Any exception before this point
                // goes to the catch block, which rolls back and returns the exception.
                objConexao.Transacao_Commit(false);
                objConexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null)
                    objConexao.Fechar_e_Rollback();
                return ex;
            }

        }
        /// <summary>
        /// Updates the existing item rows of the invoice in place, then replaces its referenced and
        /// complementary rows and finally sets the validation flag, all within one transaction on a
        /// new connection.
        /// </summary>
        private Exception _Salvar_Nota_Fiscal_Terceiros()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                objConexao.Transacao_Begin();

                SQLEdit objSQLEdit;

                foreach (Livro_Fiscal_Entrada_Item objItem in Items)
                {
                    objSQLEdit = new SQLEdit();
                    // Items are matched by their Pkey, held in objItem.ID, with single quotes
                    // doubled inside the literal.
                    objSQLEdit.Edit("Fiscal_Document_In_Item", "WHERE fiit_pkey = '" + objItem.ID?.Replace("'", "''") + "'", SQLEdit.eType.Table);
                    if (!objItem.Sufixo_ID.IsNullOrWhiteSpace())
                        objSQLEdit.Fd("fiit_mttsf_id", objItem.Sufixo_ID, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    else
                        objSQLEdit.Fd("fiit_mttsf_id", "NULL", SQLEdit.eSQLEdit_DataType.Raw);

                    objSQLEdit.Fd("fiit_clas_fkey", objItem.CFOP, SQLEdit.eSQLEdit_DataType.String);
                    objSQLEdit.Fd("fiit_prod_trib_situ", objItem.CST_ICMS, SQLEdit.eSQLEdit_DataType.String);
                    objSQLEdit.Fd("fiit_icms_credito_valor_base", objItem.ICMS_BC, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    objSQLEdit.Fd("fiit_icms_credito_aliquota", objItem.ICMS_Aliquota, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    objSQLEdit.Fd("fiit_icms_credito_valor", objItem.ICMS_Valor, SQLEdit.eSQLEdit_DataType.Integer_Long);

                    objSQLEdit.Fd("fiit_csti_fkey", objItem.CST_IPI, SQLEdit.eSQLEdit_DataType.String);
                    objSQLEdit.Fd("fiit_ipi_credito_valor_base", objItem.IPI_BC, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    objSQLEdit.Fd("fiit_ipi_credito_aliquota", objItem.IPI_Aliquota, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    objSQLEdit.Fd("fiit_ipi_credito_valor", objItem.IPI_Valor, SQLEdit.eSQLEdit_DataType.Integer_Long);

                    // The document's own IPI fields are overwritten only when there is a positive
                    // IPI credit rate. With a zero rate, the stored document IPI values are left
                    // unchanged.
                    if (objItem.IPI_Aliquota > 0)
                    {
                        objSQLEdit.Fd("fiit_ipi_valor_base", objItem.IPI_BC, SQLEdit.eSQLEdit_DataType.Integer_Long);
                        objSQLEdit.Fd("fiit_tax2_rate", objItem.IPI_Aliquota, SQLEdit.eSQLEdit_DataType.Integer_Long);
                        objSQLEdit.Fd("fiit_ipi_valor", objItem.IPI_Valor, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    }

                    objSQLEdit.Fd("fiit_cstp_fkey", objItem.CST_PIS, SQLEdit.eSQLEdit_DataType.String);
                    objSQLEdit.Fd("fiit_pis_credito_base_valor", objItem.PIS_BC, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    objSQLEdit.Fd("fiit_pis_credito_aliquota", objItem.PIS_Aliquota, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    objSQLEdit.Fd("fiit_pis_credito_valor", objItem.PIS_Valor, SQLEdit.eSQLEdit_DataType.Integer_Long);

                    objSQLEdit.Fd("fiit_cstc_fkey", objItem.CST_COFINS, SQLEdit.eSQLEdit_DataType.String);
                    objSQLEdit.Fd("fiit_cofins_credito_base_valor", objItem.COFINS_BC, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    objSQLEdit.Fd("fiit_cofins_credito_aliquota", objItem.COFINS_Aliquota, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    objSQLEdit.Fd("fiit_cofins_credito_valor", objItem.COFINS_Valor, SQLEdit.eSQLEdit_DataType.Integer_Long);

                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }

                // The child tables reference the invoice by its Pkey, so the Pkey is fetched by ID
                // inside the same transaction.
                string sTag = objConexao.Pegar_Campo($"SELECT fiin_pkey FROM Fiscal_Document_In WHERE fiin_id = {myNota_Fiscal_Terceiros.ID}", null).ToString();

                // Existing references are deleted and then reinserted from Items_C113, each
                // carrying the referenced invoice's Pkey in the column that matches its kind.
                string sSQL = "DELETE FROM Fiscal_Document_In_Referenciada WHERE fdirf_fiin_fkey = '" + sTag.Replace("'", "''") + "'";
                objConexao.Executar_Sql(sSQL);

                foreach (Livro_Fiscal_Entrada_C113 objItem in Items_C113)
                {
                    objSQLEdit = new SQLEdit();
                    objSQLEdit.AddNew("Fiscal_Document_In_Referenciada", SQLEdit.eType.Table);
                    objSQLEdit.Fd("fdirf_fiin_fkey", sTag, SQLEdit.eSQLEdit_DataType.String);
                    if (objItem.Nota_Fiscal_Propria != null)
                        objSQLEdit.Fd("fdirf_referenciada_fiou_fkey", objItem.Pkey, SQLEdit.eSQLEdit_DataType.String);
                    else if (objItem.Nota_Fiscal_Terceiros != null)
                        objSQLEdit.Fd("fdirf_referenciada_fiin_fkey", objItem.Pkey, SQLEdit.eSQLEdit_DataType.String);

                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }

                // Complementary information is replaced in the same way, keyed by the invoice
                // Pkey.
                sSQL = "DELETE FROM Fiscal_Document_In_Info_Complementar WHERE fincp_fiin_fkey = '" + sTag.Replace("'", "''") + "'";
                objConexao.Executar_Sql(sSQL);

                foreach (Livro_Fiscal_Entrada_C110 objItem in Items_C110)
                {
                    objSQLEdit = new SQLEdit();
                    objSQLEdit.AddNew("Fiscal_Document_In_Info_Complementar", SQLEdit.eType.Table);
                    objSQLEdit.Fd("fincp_fiin_fkey", sTag, SQLEdit.eSQLEdit_DataType.String);
                    objSQLEdit.Fd("fincp_infdf_id", objItem.Informacao_Complementar_Documento_Fiscal.ID, SQLEdit.eSQLEdit_DataType.Integer_Long);
                    objSQLEdit.Fd("fincp_descricao_complementar", objItem.Informacao_Complementar, SQLEdit.eSQLEdit_DataType.String);
                    objSQLEdit.CreateSQL();
                    objConexao.Executar_Sql(objSQLEdit.SQL);
                }

                objSQLEdit = new SQLEdit();
                objSQLEdit.Edit("Fiscal_Document_In", $"WHERE fiin_id = {myNota_Fiscal_Terceiros.ID}", SQLEdit.eType.Table);
                // Only the Boolean flag is stored. On reload, true turns into a validation date of
                // the current time.
                objSQLEdit.Fd("fiin_fiscal_validado", Validado, SQLEdit.eSQLEdit_DataType.Boolean);
                objSQLEdit.Fd("fiin_memo", Observacoes, SQLEdit.eSQLEdit_DataType.String);
                objSQLEdit.CreateSQL();
                objConexao.Executar_Sql(objSQLEdit.SQL);

                objConexao.Transacao_Commit(false);
                objConexao.Fechar();

                return null;
            }
            catch (Exception ex)
            {
                if (objConexao != null)
                    objConexao.Fechar_e_Rollback();
                return ex;
            }

        }
        /// <summary>
        /// Adds a reference only if no entry of the same kind already has that ID. An own invoice
        /// is compared with own invoices and a third-party invoice with third-party invoices. An
        /// entry with neither is ignored. Items_C113 must already exist, so a loader must have run.
        /// </summary>
        public void Adicionar_C113(Livro_Fiscal_Entrada_C113 itemC113)
        {
            if (itemC113.Nota_Fiscal_Propria != null)
            {
                // The ?. makes entries of the other kind compare as null, so they never count as
                // duplicates.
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
        /// Adds the entry unless one with the same information ID is already in the list. Like
        /// Adicionar_C113, it needs Items_C110 to be created by a loader first.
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
