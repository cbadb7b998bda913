/*
 * Represents one line item of an incoming third-party invoice: product, quantity, unit price, tax
 * codes, tax bases, rates and values, apportioned freight, insurance, discount and expenses, cost
 * and weight. Related records such as product, unit, CFOP, tax situation codes, movement type and
 * the parent invoice are kept as key strings and turned into objects on first read, using the
 * shared connection when it is open or a temporary one otherwise. Carregar picks a stored
 * procedure by ID or by Pkey and hands the result to _Carregar_Campos. _Carregar_Campos resets
 * every key and clears every cached object, so the next getter reloads from the new key. Salvar
 * inserts when Pkey is empty and updates otherwise, reads most related keys back through those
 * getters, and on insert stores the returned key in Pkey.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Itens utilizados nas Notas fiscais de entrada em terceiros.
    /// </summary>
    public class clsNota_Fiscal_Terceiros_Item : ClasseBase
    {
        /// <summary>
        /// Inválido = -2147483648
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Inválido = string.Empty
        /// </summary>
        public string Pkey { get; set; } = string.Empty;

        /// <summary>
        /// Cached unit object and its key. The getter below loads the object from the key only on
        /// first access. Every other related property in the class repeats this pair of cached
        /// object plus key string.
        /// </summary>
        private clsUnidade_Medida myUnidade_Medida = null;
        private string myFiit_prod_unit = string.Empty;
        public clsUnidade_Medida Unidade_Medida
        {
            get
            {
                // Loads only when nothing is cached and a key is known. With an empty key the
                // getter returns null, and so does a getter whose object was never set.
                if (myUnidade_Medida == null && myFiit_prod_unit != string.Empty)
                {
                    // When the item's shared connection is already open, the related object is
                    // built on that same connection and is not closed here, so its lifetime stays
                    // with the item's owner.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUnidade_Medida = new clsUnidade_Medida(mySessao, myConexao);
                        myUnidade_Medida.ID = myFiit_prod_unit;
                        myUnidade_Medida.Carregar();
                    }
                    else
                    {
                        // Otherwise the related object gets its own connection from the same
                        // connection string, loads, and then closes that connection itself,
                        // leaving myConexao untouched.
                        myUnidade_Medida = new clsUnidade_Medida(mySessao, myConexao.String_Conexao);
                        myUnidade_Medida.ID = myFiit_prod_unit;
                        myUnidade_Medida.Carregar();
                        myUnidade_Medida.Conexao.Fechar();
                    }
                }
                return myUnidade_Medida;
            }
            set
            {
                // Assigning an object also copies its ID into the key, so Salvar sends the new key
                // and a later reload stays consistent.
                myUnidade_Medida = value;
                myFiit_prod_unit = myUnidade_Medida.ID;
            }
        }

        /// <summary>
        /// Codigo, Descricao and Fantasia are filled only by _Carregar_Campos from the
        /// fiit_prod_bar__code, fiit_prod_desc and fiit_prod_alia columns. Salvar passes none of
        /// them to the database.
        /// </summary>
        public string Codigo { get; set; } = string.Empty;

        public string Descricao { get; set; } = string.Empty;

        public string Fantasia { get; set; } = string.Empty;


        private clsProduto myProduto = null;
        private string myFiit_prod_fkey = string.Empty;
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && myFiit_prod_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myFiit_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myFiit_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
            set
            {
                myProduto = value;
                // Unlike most setters here, a null product is accepted and clears the key, so the
                // getter then returns null without querying.
                if (value != null)
                    myFiit_prod_fkey = myProduto.Pkey;
                else
                    myFiit_prod_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Loaded from the sequ column and not sent by Salvar.
        /// </summary>
        public int Sequencia { get; set; } = 0;

        public int Kard_Pkey { get; } = 0;
        public bool Movimentou_Estoque
        {
            get
            {
                // Movimentou_Estoque is true only when Kard_Pkey is positive.
                return Kard_Pkey > 0;
            }
        }

        // ----------------

        private decimal _Unitario = 0;
        /// <summary>
        /// Computed on every read and never stored. Math.Round on decimal uses banker's rounding,
        /// so 3 × 1.235 = 3.705 becomes 3.70, not 3.71.
        /// </summary>
        public decimal Total_Produto
        {
            get
            {
                return Math.Round(Quantidade * Unitario, 2);
            }
        }
        public decimal Unitario { get => _Unitario; set => _Unitario = value; }

        private decimal _Quantidade = 0;
        public decimal Quantidade { get => _Quantidade; set => _Quantidade = value; }

        // ----------------

        private clsTipo_Movimento myTipoMovimento = null;
        private string myFiit_moty_fkey = string.Empty;
        /// <summary>
        /// The movement type is looked up by Pkey. Salvar always sends TipoMovimento.Pkey, so a
        /// movement type must be set or loadable before saving.
        /// </summary>
        public clsTipo_Movimento TipoMovimento
        {
            get
            {
                if (myTipoMovimento == null && myFiit_moty_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipoMovimento = new clsTipo_Movimento(mySessao, myConexao);
                        myTipoMovimento.Pkey = myFiit_moty_fkey;
                        myTipoMovimento.Carregar();
                    }
                    else
                    {
                        myTipoMovimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipoMovimento.Pkey = myFiit_moty_fkey;
                        myTipoMovimento.Carregar();
                        myTipoMovimento.Conexao.Fechar();
                    }
                }
                return myTipoMovimento;
            }
            set
            {
                myTipoMovimento = value;
                myFiit_moty_fkey = myTipoMovimento.Pkey;
            }
        }

        private clsCFOP myCFOP = null;
        private string myFiit_clas_fkey = string.Empty;
        public clsCFOP CFOPP
        {
            get
            {
                if (myCFOP == null && myFiit_clas_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCFOP = new clsCFOP(mySessao, myConexao);
                        myCFOP.ID = myFiit_clas_fkey;
                        myCFOP.Carregar();
                    }
                    else
                    {
                        myCFOP = new clsCFOP(mySessao, myConexao.String_Conexao);
                        myCFOP.ID = myFiit_clas_fkey;
                        myCFOP.Carregar();
                        myCFOP.Conexao.Fechar();
                    }
                }
                return myCFOP;
            }
            set
            {
                myCFOP = value;
                myFiit_clas_fkey = myCFOP.ID;
            }
        }

        private clsCST_ICMS_Origem myCST_ICMS_Origem = null;
        private string myFiit_prod_trib_situ_a = string.Empty;
        /// <summary>
        /// The ICMS origin code is kept under the fiit_prod_trib_situ_a key, and the ICMS situation
        /// code below uses fiit_prod_trib_situ. Salvar reads both IDs through these getters, so a
        /// load can happen during a save.
        /// </summary>
        public clsCST_ICMS_Origem CST_ICMS_Origem
        {
            get
            {
                if (myCST_ICMS_Origem == null && myFiit_prod_trib_situ_a != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_ICMS_Origem = new clsCST_ICMS_Origem(mySessao, myConexao);
                        myCST_ICMS_Origem.ID = myFiit_prod_trib_situ_a;
                        myCST_ICMS_Origem.Carregar();
                    }
                    else
                    {
                        myCST_ICMS_Origem = new clsCST_ICMS_Origem(mySessao, myConexao.String_Conexao);
                        myCST_ICMS_Origem.ID = myFiit_prod_trib_situ_a;
                        myCST_ICMS_Origem.Carregar();
                        myCST_ICMS_Origem.Conexao.Fechar();
                    }
                }
                return myCST_ICMS_Origem;
            }
            set
            {
                myCST_ICMS_Origem = value;
                myFiit_prod_trib_situ_a = myCST_ICMS_Origem.ID;
            }
        }

        private clsCST_ICMS myCST_ICMS = null;
        private string myFiit_prod_trib_situ = string.Empty;
        /// <summary>
        /// Lazy-loads from the trimmed fiit_prod_trib_situ key. Its ID is sent back to the same
        /// column by Salvar.
        /// </summary>
        public clsCST_ICMS CST_ICMS
        {
            get
            {
                if (myCST_ICMS == null && myFiit_prod_trib_situ != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_ICMS = new clsCST_ICMS(mySessao, myConexao);
                        myCST_ICMS.ID = myFiit_prod_trib_situ;
                        myCST_ICMS.Carregar();
                    }
                    else
                    {
                        myCST_ICMS = new clsCST_ICMS(mySessao, myConexao.String_Conexao);
                        myCST_ICMS.ID = myFiit_prod_trib_situ;
                        myCST_ICMS.Carregar();
                        myCST_ICMS.Conexao.Fechar();
                    }
                }
                return myCST_ICMS;
            }
            set
            {
                myCST_ICMS = value;
                myFiit_prod_trib_situ = myCST_ICMS.ID;
            }
        }

        private decimal _ICMS_BC = 0;
        /// <summary>
        /// ICMS base, credit base, rate, credit rate, value and credit value are plain stored
        /// numbers. Nothing here recalculates one from another, so callers must keep them
        /// consistent.
        /// </summary>
        public decimal ICMS_BC { get => _ICMS_BC; set => _ICMS_BC = value; }

        private decimal _ICMS_CREDITO_BC = 0;
        public decimal ICMS_CREDITO_BC { get => _ICMS_CREDITO_BC; set => _ICMS_CREDITO_BC = value; }

        private decimal _ICMS_Aliquota = 0;
        public decimal ICMS_Aliquota { get => _ICMS_Aliquota; set => _ICMS_Aliquota = value; }

        private decimal _ICMS_BC_Percentual = 0;
        /// <summary>
        /// Kept as the share of the base that is taxed, while the database column holds the
        /// reduction. Salvar sends 100 − ICMS_BC_Percentual and _Carregar_Campos reverses it, so 80
        /// is stored as 20 and read back as 80.
        /// </summary>
        public decimal ICMS_BC_Percentual { get => _ICMS_BC_Percentual; set => _ICMS_BC_Percentual = value; }

        private decimal _ICMS_CREDITO_Aliquota = 0;
        public decimal ICMS_CREDITO_Aliquota { get => _ICMS_CREDITO_Aliquota; set => _ICMS_CREDITO_Aliquota = value; }

        private decimal _ICMS_Valor = 0;
        public decimal ICMS_Valor { get => _ICMS_Valor; set => _ICMS_Valor = value; }

        private decimal _ICMS_CREDITO_Valor = 0;
        public decimal ICMS_CREDITO_Valor { get => _ICMS_CREDITO_Valor; set => _ICMS_CREDITO_Valor = value; }

        private decimal _ICMS_BC_ST = 0;
        /// <summary>
        /// Substitution-tax fields map to differently named columns. ICMS_BC_ST goes to
        /// fiit_valor_base_icms_st, ICMS_Aliquota_ST to fiit_perc_iva and ICMS_Valor_ST to
        /// fiit_subst_trib_rate, and the two amounts are typed as Money.
        /// </summary>
        public decimal ICMS_BC_ST { get => _ICMS_BC_ST; set => _ICMS_BC_ST = value; }

        private decimal _ICMS_Aliquota_ST = 0;
        public decimal ICMS_Aliquota_ST { get => _ICMS_Aliquota_ST; set => _ICMS_Aliquota_ST = value; }

        private decimal _ICMS_Valor_ST = 0;
        public decimal ICMS_Valor_ST { get => _ICMS_Valor_ST; set => _ICMS_Valor_ST = value; }

        private clsCST_IPI myCST_IPI = null;
        private string myFiit_csti_fkey = string.Empty;
        /// <summary>
        /// Loaded from fiit_csti_fkey without trimming, unlike the ICMS and CFOP keys. Any padding
        /// in the column therefore stays in the key used for lookup and for saving.
        /// </summary>
        public clsCST_IPI CST_IPI
        {
            get
            {
                if (myCST_IPI == null && myFiit_csti_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_IPI = new clsCST_IPI(mySessao, myConexao);
                        myCST_IPI.ID = myFiit_csti_fkey;
                        myCST_IPI.Carregar();
                    }
                    else
                    {
                        myCST_IPI = new clsCST_IPI(mySessao, myConexao.String_Conexao);
                        myCST_IPI.ID = myFiit_csti_fkey;
                        myCST_IPI.Carregar();
                        myCST_IPI.Conexao.Fechar();
                    }
                }
                return myCST_IPI;
            }
            set
            {
                myCST_IPI = value;
                myFiit_csti_fkey = myCST_IPI.ID;
            }
        }

        private decimal _IPI_BC = 0;
        /// <summary>
        /// IPI base and value are sent as Money, and rates as Decimal. The base rate goes to
        /// fiit_tax2_rate.
        /// </summary>
        public decimal IPI_BC { get => _IPI_BC; set => _IPI_BC = value; }

        private decimal _IPI_CREDITO_BC = 0;
        public decimal IPI_CREDITO_BC { get => _IPI_CREDITO_BC; set => _IPI_CREDITO_BC = value; }

        private decimal _IPI_Aliquota = 0;
        public decimal IPI_Aliquota { get => _IPI_Aliquota; set => _IPI_Aliquota = value; }

        private decimal _IPI_CREDITO_Aliquota = 0;
        public decimal IPI_CREDITO_Aliquota { get => _IPI_CREDITO_Aliquota; set => _IPI_CREDITO_Aliquota = value; }

        private decimal _IPI_Valor = 0;
        public decimal IPI_Valor { get => _IPI_Valor; set => _IPI_Valor = value; }

        private decimal _IPI_CREDITO_Valor = 0;
        public decimal IPI_CREDITO_Valor { get => _IPI_CREDITO_Valor; set => _IPI_CREDITO_Valor = value; }

        // ----------------

        private clsCST_PIS myCST_PIS = null;
        private string myFiit_cstp_fkey = string.Empty;
        public clsCST_PIS CST_PIS
        {
            get
            {
                if (myCST_PIS == null && myFiit_cstp_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_PIS = new clsCST_PIS(mySessao, myConexao);
                        myCST_PIS.ID = myFiit_cstp_fkey;
                        myCST_PIS.Carregar();
                    }
                    else
                    {
                        myCST_PIS = new clsCST_PIS(mySessao, myConexao.String_Conexao);
                        myCST_PIS.ID = myFiit_cstp_fkey;
                        myCST_PIS.Carregar();
                        myCST_PIS.Conexao.Fechar();
                    }
                }
                return myCST_PIS;
            }
            set
            {
                myCST_PIS = value;
                myFiit_cstp_fkey = myCST_PIS.ID;
            }
        }

        private decimal _PIS_BC = 0;
        public decimal PIS_BC { get => _PIS_BC; set => _PIS_BC = value; }

        private decimal _PIS_CREDITO_BC = 0;
        public decimal PIS_CREDITO_BC { get => _PIS_CREDITO_BC; set => _PIS_CREDITO_BC = value; }

        private decimal _PIS_Aliquota = 0;
        public decimal PIS_Aliquota { get => _PIS_Aliquota; set => _PIS_Aliquota = value; }

        private decimal _PIS_CREDITO_Aliquota = 0;
        public decimal PIS_CREDITO_Aliquota { get => _PIS_CREDITO_Aliquota; set => _PIS_CREDITO_Aliquota = value; }

        private decimal _PIS_Valor = 0;
        public decimal PIS_Valor { get => _PIS_Valor; set => _PIS_Valor = value; }

        private decimal _PIS_CREDITO_Valor = 0;
        public decimal PIS_CREDITO_Valor { get => _PIS_CREDITO_Valor; set => _PIS_CREDITO_Valor = value; }

        private clsCST_COFINS myCST_COFINS = null;
        private string myFiit_cstc_fkey = string.Empty;
        /// <summary>
        /// The COFINS situation follows the same untrimmed key and lazy-load rules as CST_PIS and
        /// CST_IPI.
        /// </summary>
        public clsCST_COFINS CST_COFINS
        {
            get
            {
                if (myCST_COFINS == null && myFiit_cstc_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_COFINS = new clsCST_COFINS(mySessao, myConexao);
                        myCST_COFINS.ID = myFiit_cstc_fkey;
                        myCST_COFINS.Carregar();
                    }
                    else
                    {
                        myCST_COFINS = new clsCST_COFINS(mySessao, myConexao.String_Conexao);
                        myCST_COFINS.ID = myFiit_cstc_fkey;
                        myCST_COFINS.Carregar();
                        myCST_COFINS.Conexao.Fechar();
                    }
                }
                return myCST_COFINS;
            }
            set
            {
                myCST_COFINS = value;
                myFiit_cstc_fkey = myCST_COFINS.ID;
            }
        }

        private decimal _COFINS_BC = 0;
        public decimal COFINS_BC { get => _COFINS_BC; set => _COFINS_BC = value; }

        private decimal _COFINS_CREDITO_BC = 0;
        public decimal COFINS_CREDITO_BC { get => _COFINS_CREDITO_BC; set => _COFINS_CREDITO_BC = value; }

        private decimal _COFINS_Aliquota = 0;
        public decimal COFINS_Aliquota { get => _COFINS_Aliquota; set => _COFINS_Aliquota = value; }

        private decimal _COFINS_CREDITO_Aliquota = 0;
        public decimal COFINS_CREDITO_Aliquota { get => _COFINS_CREDITO_Aliquota; set => _COFINS_CREDITO_Aliquota = value; }

        private decimal _COFINS_Valor = 0;
        public decimal COFINS_Valor { get => _COFINS_Valor; set => _COFINS_Valor = value; }

        private decimal _COFINS_CREDITO_Valor = 0;
        public decimal COFINS_CREDITO_Valor { get => _COFINS_CREDITO_Valor; set => _COFINS_CREDITO_Valor = value; }

        private decimal _Desconto_Rateado = 0;
        /// <summary>
        /// The apportioned amounts map as follows: discount to fiit_desc_rate, freight to
        /// fiit_fret_rate, accessory expenses to fiit_fina_rate and insurance to fiit_segu_rate.
        /// All four are saved on both insert and update.
        /// </summary>
        public decimal Desconto_Rateado { get => _Desconto_Rateado; set => _Desconto_Rateado = value; }

        private decimal _Frete_Rateado = 0;
        public decimal Frete_Rateado { get => _Frete_Rateado; set => _Frete_Rateado = value; }

        private decimal _Despesas_Acessorias_Rateado = 0;
        public decimal Despesas_Acessorias_Rateado { get => _Despesas_Acessorias_Rateado; set => _Despesas_Acessorias_Rateado = value; }

        private decimal _Seguro_Rateado = 0;
        public decimal Seguro_Rateado { get => _Seguro_Rateado; set => _Seguro_Rateado = value; }

        private decimal _Diferenca_ICMS_Percentual = 0;
        /// <summary>
        /// Saved to and loaded from fiit_diferenca_icms with no conversion.
        /// </summary>
        public decimal Diferenca_ICMS_Percentual { get => _Diferenca_ICMS_Percentual; set => _Diferenca_ICMS_Percentual = value; }


        private decimal _Custo_Unitario = 0;
        /// <summary>
        /// Sent as Money to fiit_unit_cust.
        /// </summary>
        public decimal Custo_Unitario { get => _Custo_Unitario; set => _Custo_Unitario = value; }

        /// <summary>
        /// Only _Carregar_Campos sets this, to true when fiit_upda_cust equals 1 and false for any
        /// other value. Salvar never sends it.
        /// </summary>
        public bool Custo_Atualizado_no_Cadastro { get; private set; } = false;

        private decimal _Peso_Liquido_Unitario = 0;
        /// <summary>
        /// Sent and read as fiit_peso_liquido_unitario, per unit and not multiplied by Quantidade.
        /// </summary>
        public decimal Peso_Liquido_Unitario { get => _Peso_Liquido_Unitario; set => _Peso_Liquido_Unitario = value; }

        /// <summary>
        /// Guid.Empty means no FCI number. Salvar turns it into DBNull and _Carregar_Campos turns
        /// DBNull back into Guid.Empty.
        /// </summary>
        public Guid FCI { get; set; } = Guid.Empty;

        /// <summary>
        /// ID do Det do DFe; caso esteja vazio, o ítem não foi importado a partir do DFe
        /// </summary>
        public string Pre_DFe_NFe_Det_ID { get; set; } = string.Empty;

        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;
        private string myFiit_fiin_fkey = string.Empty;
        /// <summary>
        /// The parent invoice is looked up by Pkey from fiit_fiin_fkey. Salvar reads its Pkey only
        /// on insert, so an item must be given its invoice before the first save.
        /// </summary>
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            get
            {
                if (myNota_Fiscal_Terceiros == null && myFiit_fiin_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao);
                        myNota_Fiscal_Terceiros.Pkey = myFiit_fiin_fkey;
                        myNota_Fiscal_Terceiros.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Terceiros.Pkey = myFiit_fiin_fkey;
                        myNota_Fiscal_Terceiros.Carregar();
                        myNota_Fiscal_Terceiros.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Terceiros;
            }
            set
            {
                myNota_Fiscal_Terceiros = value;
                myFiit_fiin_fkey = myNota_Fiscal_Terceiros.Pkey;
            }
        }

        private string myFiit_mttsf_id = string.Empty;
        private clsTipo_Movimento_Sufixo myTipo_Movimento_Sufixo = null;
        /// <summary>
        /// The suffix key is tested with IsNullOrWhiteSpace, so a blank or whitespace key neither
        /// loads nor is saved. Salvar reads myFiit_mttsf_id directly instead of this getter, so
        /// saving never triggers a suffix load.
        /// </summary>
        public clsTipo_Movimento_Sufixo Tipo_Movimento_Sufixo
        {
            get
            {
                if (myTipo_Movimento_Sufixo == null && !myFiit_mttsf_id.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTipo_Movimento_Sufixo = new clsTipo_Movimento_Sufixo(mySessao, myConexao);
                        myTipo_Movimento_Sufixo.ID = myFiit_mttsf_id;
                        myTipo_Movimento_Sufixo.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento_Sufixo = new clsTipo_Movimento_Sufixo(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento_Sufixo.ID = myFiit_mttsf_id;
                        myTipo_Movimento_Sufixo.Carregar();
                        myTipo_Movimento_Sufixo.Conexao.Fechar();
                    }
                }
                return myTipo_Movimento_Sufixo;
            }
            set
            {
                myTipo_Movimento_Sufixo = value;
                // A null suffix clears the key, which makes Salvar send DBNull for @fiit_mttsf_id.
                if (value != null)
                    myFiit_mttsf_id = myTipo_Movimento_Sufixo.ID;
                else
                    myFiit_mttsf_id = string.Empty;
            }
        }

        // ----------------

        public clsNota_Fiscal_Terceiros_Item(clsSessao objSessao) : base (objSessao)
        {
        }

        /// <summary>
        /// Used when the item should work from a connection string. The lazy getters still branch
        /// on whether myConexao reports an open state.
        /// </summary>
        public clsNota_Fiscal_Terceiros_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Shares an existing connection, so related objects read while it is open load on that
        /// same connection.
        /// </summary>
        public clsNota_Fiscal_Terceiros_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Salva o ítem de Nota Fiscal Terceiros.
        /// </summary>
        public void Salvar()
        {
            // One procedure object is built either for insert or for update. The long parameter
            // list after the branch is shared by both.
            Stored_Procedure sp;
            // An empty or whitespace Pkey means the item has never been saved. The same test after
            // execution decides whether to read back the new key.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                sp = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Item_Inserir");
                // The return parameter receives the new item's key, up to 38 characters, which is
                // copied into Pkey after execution.
                sp.Adicionar_Parametro_Retorno("@chave", SqlDbType.Char, 38);
                // Invoice, product, quantity and unit price are sent only on insert. Changing them
                // on a saved item and calling Salvar again does not pass them to the update
                // procedure.
                sp.Adicionar_Parametro("@fiit_fiin_fkey", SqlDbType.Char, Nota_Fiscal_Terceiros.Pkey);
                sp.Adicionar_Parametro("@fiit_prod_fkey", SqlDbType.Char, Produto.Pkey);
                sp.Adicionar_Parametro("@fiit_qty", SqlDbType.Decimal, Quantidade);
                sp.Adicionar_Parametro("@fiit_unit_pric", SqlDbType.Decimal, Unitario);
                // The DFe detail ID is a string here but goes as Int. An empty value becomes
                // DBNull, matching how _Carregar_Campos reads DBNull as an empty string.
                if (!Pre_DFe_NFe_Det_ID.IsNullOrWhiteSpace())
                    sp.Adicionar_Parametro("@fiit_pdnfe_det_id", SqlDbType.Int, Pre_DFe_NFe_Det_ID);
                else
                    sp.Adicionar_Parametro("@fiit_pdnfe_det_id", SqlDbType.Int, DBNull.Value);
            }
            else
            {
                sp = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Item_Atualizar");
                // On update the existing Pkey identifies the row.
                sp.Adicionar_Parametro("@fiit_pkey", SqlDbType.Char, Pkey);
            }
            // These ID reads go through the lazy getters. Each one may run a load when only the
            // key is present, and each requires its key or object to be set.
            sp.Adicionar_Parametro("@fiit_clas_fkey", SqlDbType.VarChar, CFOPP.ID);
            sp.Adicionar_Parametro("@fiit_prod_trib_situ_a", SqlDbType.Char, CST_ICMS_Origem.ID);
            sp.Adicionar_Parametro("@fiit_prod_trib_situ", SqlDbType.Char, CST_ICMS.ID);
            sp.Adicionar_Parametro("@fiit_tax1_rate", SqlDbType.Decimal, ICMS_Aliquota);
            sp.Adicionar_Parametro("@fiit_tax2_rate", SqlDbType.Decimal, IPI_Aliquota);
            // Stores the reduction, not the taxed share. For example, ICMS_BC_Percentual 60 is
            // sent as 40.
            sp.Adicionar_Parametro("@fiit_tax1_redu", SqlDbType.Decimal, ((Decimal)100 - ICMS_BC_Percentual));
            sp.Adicionar_Parametro("@fiit_fret_rate", SqlDbType.Decimal, Frete_Rateado);
            sp.Adicionar_Parametro("@fiit_fina_rate", SqlDbType.Decimal, Despesas_Acessorias_Rateado);
            sp.Adicionar_Parametro("@fiit_segu_rate", SqlDbType.Decimal, Seguro_Rateado);
            sp.Adicionar_Parametro("@fiit_desc_rate", SqlDbType.Decimal, Desconto_Rateado);
            sp.Adicionar_Parametro("@fiit_diferenca_icms", SqlDbType.Decimal, Diferenca_ICMS_Percentual);
            sp.Adicionar_Parametro("@fiit_subst_trib_rate", SqlDbType.Money, ICMS_Valor_ST);
            sp.Adicionar_Parametro("@fiit_valor_base_icms_st", SqlDbType.Money, ICMS_BC_ST);
            sp.Adicionar_Parametro("@fiit_perc_iva", SqlDbType.Decimal, ICMS_Aliquota_ST);
            sp.Adicionar_Parametro("@fiit_unit_cust", SqlDbType.Money, Custo_Unitario);
            sp.Adicionar_Parametro("@fiit_peso_liquido_unitario", SqlDbType.Decimal, Peso_Liquido_Unitario);
            sp.Adicionar_Parametro("@fiit_icms_valor", SqlDbType.Money, ICMS_Valor);
            sp.Adicionar_Parametro("@fiit_icms_valor_base", SqlDbType.Money, ICMS_BC);
            sp.Adicionar_Parametro("@fiit_icms_credito_valor", SqlDbType.Money, ICMS_CREDITO_Valor);
            sp.Adicionar_Parametro("@fiit_icms_credito_valor_base", SqlDbType.Money, ICMS_CREDITO_BC);
            sp.Adicionar_Parametro("@fiit_ipi_valor", SqlDbType.Money, IPI_Valor);
            sp.Adicionar_Parametro("@fiit_ipi_valor_base", SqlDbType.Money, IPI_BC);
            sp.Adicionar_Parametro("@fiit_ipi_credito_valor", SqlDbType.Money, IPI_CREDITO_Valor);
            sp.Adicionar_Parametro("@fiit_ipi_credito_valor_base", SqlDbType.Money, IPI_CREDITO_BC);
            sp.Adicionar_Parametro("@fiit_csti_fkey", SqlDbType.VarChar, CST_IPI.ID);
            sp.Adicionar_Parametro("@fiit_cstp_fkey", SqlDbType.VarChar, CST_PIS.ID);
            sp.Adicionar_Parametro("@fiit_cstc_fkey", SqlDbType.VarChar, CST_COFINS.ID);
            sp.Adicionar_Parametro("@fiit_pis_aliquota", SqlDbType.Decimal, PIS_Aliquota);
            sp.Adicionar_Parametro("@fiit_cofins_aliquota", SqlDbType.Decimal, COFINS_Aliquota);
            sp.Adicionar_Parametro("@fiit_pis_credito_valor", SqlDbType.Money, PIS_CREDITO_Valor);
            sp.Adicionar_Parametro("@fiit_pis_credito_base_valor", SqlDbType.Money, PIS_CREDITO_BC);
            sp.Adicionar_Parametro("@fiit_cofins_credito_valor", SqlDbType.Money, COFINS_CREDITO_Valor);
            sp.Adicionar_Parametro("@fiit_cofins_credito_base_valor", SqlDbType.Money, COFINS_CREDITO_BC);
            // Movement type is sent by Pkey, while the tax code objects above are sent by ID.
            sp.Adicionar_Parametro("@fiit_moty_fkey", SqlDbType.Char, TipoMovimento.Pkey);
            // Guid.Empty is never written as a value. It becomes DBNull so the column stays empty.
            if (FCI != Guid.Empty)
                sp.Adicionar_Parametro("@fiit_numero_fci", SqlDbType.UniqueIdentifier, FCI);
            else
                sp.Adicionar_Parametro("@fiit_numero_fci", SqlDbType.UniqueIdentifier, DBNull.Value);
            if (!myFiit_mttsf_id.IsNullOrWhiteSpace())
                sp.Adicionar_Parametro("@fiit_mttsf_id", SqlDbType.VarChar, myFiit_mttsf_id);
            else
                sp.Adicionar_Parametro("@fiit_mttsf_id", SqlDbType.VarChar, DBNull.Value);
            sp.Adicionar_Parametro("@fiit_icms_credito_aliquota", SqlDbType.Decimal, ICMS_CREDITO_Aliquota);
            sp.Adicionar_Parametro("@fiit_ipi_credito_aliquota", SqlDbType.Decimal, IPI_CREDITO_Aliquota);
            sp.Adicionar_Parametro("@fiit_pis_credito_aliquota", SqlDbType.Decimal, PIS_CREDITO_Aliquota);
            sp.Adicionar_Parametro("@fiit_cofins_credito_aliquota", SqlDbType.Decimal, COFINS_CREDITO_Aliquota);
            try
            {
                // Any failure is passed to Erros.Traduzir_Erro and its result is thrown. Pkey is
                // not changed on failure, so a retry still takes the insert path.
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (Exception esp)
            {
                throw Erros.Traduzir_Erro(esp);
            }
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                // Runs only for an insert, since an update leaves Pkey as it was. The key is
                // copied from the procedure's return value and ID keeps its old value.
                Pkey = sp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        
        /// <summary>
        /// Carregar os dados do ítem de Nota Fiscal
        /// </summary>
        /// <returns>true caso dados encotrados.</returns>
        public bool Carregar()
        {
            // A non-negative ID or a non-blank Pkey is required. With ID at its default of
            // int.MinValue and Pkey empty, the call throws before any query.
            if (string.IsNullOrWhiteSpace(Pkey) && ID < 0)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            Stored_Procedure sp;
            // ID wins when both identifiers are present. ID 0 counts as valid because the test is
            // >= 0.
            if (ID >= 0)
            {
                sp = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Item_Carregar_ID");
                sp.Adicionar_Parametro("@fiit_id", SqlDbType.Int, ID);
            }
            else
            {
                // Loads by Pkey through a different procedure, whose parameter is @ID of type
                // Char.
                sp = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Item_Carregar_ID");
                sp.Adicionar_Parametro("@ID", SqlDbType.Char, Pkey);
            }
            try
            {
                // The result is requested as a DataSet. Query errors are passed through
                // Erros.Traduzir_Erro just like in Salvar.
                myConexao.Carregar_Stored_Procedure(sp, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception esp)
            {
                throw Erros.Traduzir_Erro(esp);
            }
            //Alimentando os campos:
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Fields change only when a row comes back. With no row, every property keeps its
                // previous value and the method returns false.
                _Carregar_Campos(sp.Retorno_DataSet);
            }
            bool bCarregou = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The row count is taken before the DataSet is disposed, because the return value
            // depends on it.
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return bCarregou;
        }

        /// <summary>
        /// Reads only the first row of the first table. Each key is reassigned and its cached
        /// object set to null, so an object loaded for a previous key is not reused. Numeric
        /// columns are converted with Convert.ToDecimal or Convert.ToInt32, which throw on DBNull.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // The base flag is set before any conversion. If a later conversion throws, the flag
            // stays set and the fields are only partly filled.
            myCarregado = true;
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiit_id"]);
            Pkey = dsQry.Tables[0].Rows[0]["fiit_pkey"].ToString();
            Codigo = dsQry.Tables[0].Rows[0]["fiit_prod_bar__code"].ToString().Trim();
            Descricao = dsQry.Tables[0].Rows[0]["fiit_prod_desc"].ToString().Trim();
            Fantasia = dsQry.Tables[0].Rows[0]["fiit_prod_alia"].ToString().Trim();
            // Unit, product, movement type, CFOP and ICMS keys are trimmed before use. The IPI,
            // PIS, COFINS, invoice and suffix keys further down are not.
            myFiit_prod_unit = dsQry.Tables[0].Rows[0]["fiit_prod_unit"].ToString().Trim();
            myUnidade_Medida = null;
            myFiit_prod_fkey = dsQry.Tables[0].Rows[0]["fiit_prod_fkey"].ToString().Trim();
            myProduto = null;
            Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_unit_pric"]);
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_qty"]);
            Sequencia = Convert.ToInt32(dsQry.Tables[0].Rows[0]["sequ"]);
            myFiit_moty_fkey = dsQry.Tables[0].Rows[0]["fiit_moty_fkey"].ToString().Trim();
            myTipoMovimento = null;
            myFiit_clas_fkey = dsQry.Tables[0].Rows[0]["fiit_clas_fkey"].ToString().Trim();
            myCFOP = null;
            myFiit_prod_trib_situ_a = dsQry.Tables[0].Rows[0]["fiit_prod_trib_situ_a"].ToString().Trim();
            myCST_ICMS_Origem = null;
            myFiit_prod_trib_situ = dsQry.Tables[0].Rows[0]["fiit_prod_trib_situ"].ToString().Trim();
            myCST_ICMS = null;
            ICMS_BC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_icms_valor_base"]);
            // Converts the stored reduction back into the taxed share. A column value of 20 gives
            // ICMS_BC_Percentual 80.
            ICMS_BC_Percentual = (Decimal)100 - Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_tax1_redu"]);
            ICMS_CREDITO_BC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_icms_credito_valor_base"]);
            ICMS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_tax1_rate"]);
            ICMS_CREDITO_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_icms_credito_aliquota"]);
            ICMS_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_icms_valor"]);
            ICMS_CREDITO_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_icms_credito_valor"]);
            ICMS_BC_ST = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_valor_base_icms_st"]);
            ICMS_Aliquota_ST = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_perc_iva"]);
            ICMS_Valor_ST = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_subst_trib_rate"]);
            myFiit_csti_fkey = dsQry.Tables[0].Rows[0]["fiit_csti_fkey"].ToString();
            myCST_IPI = null;
            IPI_BC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_ipi_valor_base"]);
            IPI_CREDITO_BC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_ipi_credito_valor_base"]);
            IPI_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_tax2_rate"]);
            IPI_CREDITO_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_ipi_credito_aliquota"]);
            IPI_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_ipi_valor"]);
            IPI_CREDITO_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_ipi_credito_valor"]);
            myFiit_cstp_fkey = dsQry.Tables[0].Rows[0]["fiit_cstp_fkey"].ToString();
            myCST_PIS = null;
            PIS_BC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_pis_credito_base_valor"]);
            PIS_CREDITO_BC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_pis_credito_base_valor"]);
            PIS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_pis_aliquota"]);
            PIS_CREDITO_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_pis_credito_aliquota"]);
            PIS_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_pis_credito_valor"]);
            PIS_CREDITO_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_pis_credito_valor"]);
            myFiit_cstc_fkey = dsQry.Tables[0].Rows[0]["fiit_cstc_fkey"].ToString();
            myCST_COFINS = null;
            COFINS_BC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_cofins_credito_base_valor"]);
            COFINS_CREDITO_BC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_cofins_credito_base_valor"]);
            COFINS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_cofins_aliquota"]);
            COFINS_CREDITO_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_cofins_credito_aliquota"]);
            COFINS_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_cofins_credito_valor"]);
            COFINS_CREDITO_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_cofins_credito_valor"]);
            Desconto_Rateado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_desc_rate"]);
            Frete_Rateado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_fret_rate"]);
            Despesas_Acessorias_Rateado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_fina_rate"]);
            Seguro_Rateado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_segu_rate"]);
            Diferenca_ICMS_Percentual = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_diferenca_icms"]);
            Custo_Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_unit_cust"]);
            // Only the exact value 1 sets the flag. A value of 2 or 0 leaves it false.
            if (Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiit_upda_cust"]) == 1)
                Custo_Atualizado_no_Cadastro = true;
            else
                Custo_Atualizado_no_Cadastro = false;
            Peso_Liquido_Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiit_peso_liquido_unitario"]);
            // DBNull maps to Guid.Empty. Any other value is cast straight to Guid.
            FCI = dsQry.Tables[0].Rows[0]["fiit_numero_fci"] == DBNull.Value ? Guid.Empty : (Guid)dsQry.Tables[0].Rows[0]["fiit_numero_fci"];
            myNota_Fiscal_Terceiros = null;
            myFiit_fiin_fkey = dsQry.Tables[0].Rows[0]["fiit_fiin_fkey"].ToString();
            // DBNull.ToString returns an empty string, so a missing DFe detail ID reads as empty
            // and Salvar later sends DBNull again.
            Pre_DFe_NFe_Det_ID = dsQry.Tables[0].Rows[0]["fiit_pdnfe_det_id"].ToString();
            // The suffix key is read untrimmed and its cached object cleared. A whitespace-only
            // value is treated as empty by both the getter and Salvar.
            myFiit_mttsf_id = dsQry.Tables[0].Rows[0]["fiit_mttsf_id"].ToString();
            myTipo_Movimento_Sufixo = null;
        }
    }
}
