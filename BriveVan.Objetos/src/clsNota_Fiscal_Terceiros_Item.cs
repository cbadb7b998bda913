/*
 * Holds one item of a fiscal note (product, quantity, unit price, tax situation codes, ICMS, IPI,
 * PIS and COFINS bases, rates and values, apportioned freight, insurance, expenses and discount,
 * and unit cost and weight) and moves it to and from the database through stored procedures.
 * Related records are kept as string keys and become objects only when their getter is first read.
 * The getter reuses the item's connection when it is open, or opens one of its own and closes it
 * after loading. Carregar fetches one row by ID or Pkey and passes it to _Carregar_Campos, which
 * fills every field and drops the cached related objects so they reload from the new keys. Salvar
 * inserts when Pkey is blank and then keeps the returned key, and otherwise updates. It reads the
 * related objects through their getters, so each of them must resolve before saving.
 */
#region Bibliotecas

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

#endregion Bibliotecas

namespace BriveVan.Objetos
{
    /// <summary>
    /// Business object for a single note item. The ClasseBase members used here (mySessao,
    /// myConexao, myCarregado) carry the session, the shared connection and the loaded flag that
    /// every lazy getter and persistence method relies on.
    /// </summary>
    public class clsNota_Fiscal_Terceiros_Item : ClasseBase
    {
        #region Atributos

        /// <summary>
        /// Key of the unit of measure. Like the other myFiit_ fields below, it is the source of
        /// truth for the relation: the matching object field is only a cache built from it on
        /// demand.
        /// </summary>
        private string myFiit_prod_unit = string.Empty;

        /// <summary>
        /// Product key read by the Produto getter and written by its setter. It is empty when no
        /// product is set, which makes the getter return null.
        /// </summary>
        private string myFiit_prod_fkey = string.Empty;

        /// <summary>
        /// Movement type key. It feeds the TipoMovimento getter, and Salvar sends it through
        /// TipoMovimento.Pkey.
        /// </summary>
        private string myFiit_moty_fkey = string.Empty;

        /// <summary>
        /// CFOP key. It is stored in the column named fiit_clas_fkey and resolved through
        /// clsCFOP.ID, not Pkey.
        /// </summary>
        private string myFiit_clas_fkey = string.Empty;

        /// <summary>
        /// ICMS origin situation code, paired with the CST_ICMS_Origem property and the
        /// fiit_prod_trib_situ_a column.
        /// </summary>
        private string myFiit_prod_trib_situ_a = string.Empty;

        /// <summary>
        /// ICMS tax situation code, paired with the CST_ICMS property and the fiit_prod_trib_situ
        /// column.
        /// </summary>
        private string myFiit_prod_trib_situ = string.Empty;

        /// <summary>
        /// IPI situation key for CST_IPI. It is loaded without trimming, unlike most keys above.
        /// </summary>
        private string myFiit_csti_fkey = string.Empty;

        /// <summary>
        /// PIS situation key for CST_PIS. It is loaded without trimming.
        /// </summary>
        private string myFiit_cstp_fkey = string.Empty;

        /// <summary>
        /// COFINS situation key for CST_COFINS. It is loaded without trimming.
        /// </summary>
        private string myFiit_cstc_fkey = string.Empty;

        /// <summary>
        /// Key of the owning note. Salvar sends it only on insert, through the
        /// Nota_Fiscal_Terceiros getter.
        /// </summary>
        private string myFiit_fiin_fkey = string.Empty;
        #endregion Atributos

        #region Propriedades

        #region Nota_Fiscal_Terceiros

        /// <summary>
        /// The note this item belongs to, loaded lazily from myFiit_fiin_fkey the first time it is
        /// read.
        /// </summary>
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
        {
            // Returns the cached note if present. Otherwise, with a non-empty key, it builds and
            // loads one; with an empty key it returns null. When the item's connection is open the
            // note shares it. When it is not, the note gets only the connection string and its own
            // connection is closed right after Carregar, so nothing is left open.
            get
            {
                if (myNota_Fiscal_Terceiros == null)
                {
                    if (myFiit_fiin_fkey != string.Empty)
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
                }
                return myNota_Fiscal_Terceiros;
            }
            // Keeps the key in step with the object by reading value.Pkey, so the value must not
            // be null. Assigning null here fails instead of clearing the relation.
            set
            {
                myNota_Fiscal_Terceiros = value;
                myFiit_fiin_fkey = myNota_Fiscal_Terceiros.Pkey;
            }
        }

        #endregion Nota_Fiscal_Terceiros

        /// <summary>
        /// True only when Kard_Pkey is greater than zero.
        /// </summary>
        public bool Movimentou_Estoque
        {
            get
            {
                return (Kard_Pkey > 0);
            }
        }

        /// <summary>
        /// Line total as Quantidade times Unitario, rounded to two places with Math.Round's default
        /// midpoint-to-even rule. For example, 3 × 1.255 = 3.765 becomes 3.76, and 3 × 1.235 =
        /// 3.705 becomes 3.70, because the kept digit rounds toward even.
        /// </summary>
        public decimal Total_Produto
        {
            get
            {
                return Math.Round(Quantidade * Unitario, 2);
            }
        }
        
        /// <summary>
        /// Unitário do item
        /// </summary>
        public decimal Unitario
        {
            // Saved only when the item is first inserted, because the update call sends no unit
            // price.
            get;
            set;
        }

        /// <summary>
        /// Quantidade do item
        /// </summary>
        public decimal Quantidade
        {
            // Like Unitario, sent only on insert. Total_Produto is derived from it.
            get;
            set;
        }
        
        #region Unidade_Medida

        /// <summary>
        /// Unidades de medida do produto
        /// </summary>
        public clsUnidade_Medida Unidade_Medida
        {
            // Lazy load of the unit of measure by ID, following the same open-or-own-connection
            // pattern as the other relations. This check uses IsNullOrEmpty, so a null key is also
            // treated as "no unit" and the getter returns null.
            get
            {
                 if (myUnidade_Medida == null)
                 {
                     if (!string.IsNullOrEmpty(myFiit_prod_unit))
                     {
                         if (myConexao.Estado_Conexao == ConnectionState.Open)
                         {
                             myUnidade_Medida = new clsUnidade_Medida(mySessao, myConexao);
                             myUnidade_Medida.ID = myFiit_prod_unit;
                             myUnidade_Medida.Carregar();
                         }
                         else
                         {
                             myUnidade_Medida = new clsUnidade_Medida(mySessao, myConexao.String_Conexao);
                             myUnidade_Medida.ID = myFiit_prod_unit;
                             myUnidade_Medida.Carregar();
                             myUnidade_Medida.Conexao.Fechar();
                         }
                     }
                 }
                return myUnidade_Medida;
            }
            // Reads value.ID to refresh the key, so a null value is not accepted.
            set
            {
                myUnidade_Medida = value;
                myFiit_prod_unit = myUnidade_Medida.ID;
            }
        }

        #endregion Unidade_Medida

        #region Produto

        /// <summary>
        /// Produto que o item se refere
        /// </summary>
        public clsProduto Produto
        {
            // Builds and loads the product from myFiit_prod_fkey on first read. An empty key
            // yields null, and the Salvar insert path reads Produto.Pkey, so a product must be
            // present before inserting.
            get
            {
                if (myProduto == null)
                {
                    if (myFiit_prod_fkey != string.Empty)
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
                }
                return myProduto;
            }
            // Unlike most relation setters here, this one accepts null and clears the key. The
            // next read then returns null instead of reloading the old product.
            set
            {
                myProduto = value;
                if (value != null)
                {
                    myFiit_prod_fkey = myProduto.Pkey;
                }
                else
                {
                    myFiit_prod_fkey = string.Empty;
                }
            }
        }

        #endregion Produto

        /// <summary>
        /// Posição do item na grid
        /// </summary>
        public int Sequencia
        {
            // Grid position. It is filled from the "sequ" column on load and is not sent by
            // Salvar.
            get;
            set;
        }

        public int Kard_Pkey { get; }
        #region TipoMovimento

        /// <summary>
        /// Movimento que o item gera no estoque
        /// </summary>
        public clsTipo_Movimento TipoMovimento
        {
            // Movement type loaded by Pkey on first read. Salvar always reads TipoMovimento.Pkey,
            // so this must resolve to an object before saving.
            get
            {
                if (myTipoMovimento == null)
                {
                    if (myFiit_moty_fkey != string.Empty)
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
                }
                return myTipoMovimento;
            }
            // Reads value.Pkey, so the value must not be null.
            set
            {
                myTipoMovimento = value;
                myFiit_moty_fkey = myTipoMovimento.Pkey;
            }
        }

        #endregion TipoMovimento

        #region CFOP

        /// <summary>
        /// CFOP aplicado ao item
        /// </summary>
        public clsCFOP CFOPP
        {
            // CFOP loaded by ID on first read. Salvar reads CFOPP.ID for both insert and update,
            // so an empty key (which makes this return null) prevents saving.
            get
            {
                if (myCFOP == null)
                {
                    if (myFiit_clas_fkey != string.Empty)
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
                }
                return myCFOP;
            }
            // Reads value.ID to keep myFiit_clas_fkey in step, so a null value is not accepted.
            set
            {
                myCFOP = value;
                myFiit_clas_fkey = myCFOP.ID;
            }
        }

        #endregion CFOP

        #region CST_ICMS_Origem

        /// <summary>
        /// CST ICMS origem do estoque
        /// </summary>
        public clsCST_ICMS_Origem CST_ICMS_Origem
        {
            // ICMS origin code object, resolved from myFiit_prod_trib_situ_a by ID. Salvar
            // requires it to be non-null.
            get
            {
                if (myCST_ICMS_Origem == null)
                {
                    if (myFiit_prod_trib_situ_a != string.Empty)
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
                }
                return myCST_ICMS_Origem;
            }
            // Reads value.ID, so a null value is not accepted.
            set
            {
                myCST_ICMS_Origem = value;
                myFiit_prod_trib_situ_a = myCST_ICMS_Origem.ID;
            }
        }

        #endregion CST_ICMS_Origem

        #region CST_ICMS

        /// <summary>
        /// CST ICMS que o item gera
        /// </summary>
        public clsCST_ICMS CST_ICMS
        {
            // ICMS situation object, resolved from myFiit_prod_trib_situ by ID. It is needed by
            // Salvar for both insert and update.
            get
            {
                if (myCST_ICMS == null)
                {
                    if (myFiit_prod_trib_situ != string.Empty)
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
                }
                return myCST_ICMS;
            }
            // Reads value.ID, so a null value is not accepted.
            set
            {
                myCST_ICMS = value;
                myFiit_prod_trib_situ = myCST_ICMS.ID;
            }
        }

        #endregion CST_ICMS

        /// <summary>
        /// Base de cálculo do ICMS
        /// </summary>
        public decimal ICMS_BC
        {
            get;
            set;
        }

        /// <summary>
        /// Base de cálculo do ICMS CRÉDITO
        /// </summary>
        public decimal ICMS_CREDITO_BC
        {
            get;
            set;
        }

        /// <summary>
        /// Alíquota do ICMS NORMAL
        /// </summary>
        public decimal ICMS_Aliquota
        {
            get;
            set;
        }

        /// <summary>
        /// Redução da base de cálculo do ICMS NORMAL
        /// </summary>
        public decimal ICMS_BC_Percentual
        {
            // Percentage of the base that is kept. The database holds the reduction instead, as
            // 100 minus this value. For example, keeping 80 stores 20 in fiit_tax1_redu, and
            // loading 20 gives back 80. The default 0 therefore saves a full 100 reduction.
            get;
            set;
        }

        /// <summary>
        /// Alíquota do ICMS CRÉDITO
        /// </summary>
        public decimal ICMS_CREDITO_Aliquota
        {
            get;
            set;
        }

        /// <summary>
        /// Valor do ICMS
        /// </summary>
        public decimal ICMS_Valor
        {
            get;
            set;
        }

        /// <summary>
        /// Valor do ICMS CRÉDITO
        /// </summary>
        public decimal ICMS_CREDITO_Valor
        {
            get;
            set;
        }

        /// <summary>
        /// Base de cálculo do ICMS ST
        /// </summary>
        public decimal ICMS_BC_ST
        {
            // Saved to the column fiit_valor_base_icms_st.
            get;
            set;
        }

        /// <summary>
        /// Alíquota do ICMS ST
        /// </summary>
        public decimal ICMS_Aliquota_ST
        {
            // Saved to and loaded from the column fiit_perc_iva.
            get;
            set;
        }

        /// <summary>
        /// Valor do ICMS ST
        /// </summary>
        public decimal ICMS_Valor_ST
        {
            // Saved to and loaded from the column fiit_subst_trib_rate, as Money.
            get;
            set;
        }
        #region CST_IPI

        /// <summary>
        /// CST IPI que o item gera
        /// </summary>
        public clsCST_IPI CST_IPI
        {
            // IPI situation object, resolved from myFiit_csti_fkey by ID. Salvar reads CST_IPI.ID,
            // so it must resolve.
            get
            {
                if (myCST_IPI == null)
                {
                    if (myFiit_csti_fkey != string.Empty)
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
                }
                return myCST_IPI;
            }
            // Reads value.ID, so a null value is not accepted.
            set
            {
                myCST_IPI = value;
                myFiit_csti_fkey = myCST_IPI.ID;
            }
        }

        #endregion CST_IPI

        /// <summary>
        /// Base de cálculo do IPI
        /// </summary>
        public decimal IPI_BC
        {
            get;
            set;
        }

        /// <summary>
        /// Base de cálculo do IPI CRÉDITO
        /// </summary>
        public decimal IPI_CREDITO_BC
        {
            get;
            set;
        }

        /// <summary>
        /// Alíquota do IPI
        /// </summary>
        public decimal IPI_Aliquota
        {
            get;
            set;
        }

        /// <summary>
        /// Alíquota do IPI CRÉDITO
        /// </summary>
        public decimal IPI_CREDITO_Aliquota
        {
            get;
            set;
        }

        /// <summary>
        /// Valor do IPI
        /// </summary>
        public decimal IPI_Valor
        {
            get;
            set;
        }

        /// <summary>
        /// Valor do IPI CRÉDITO
        /// </summary>
        public decimal IPI_CREDITO_Valor
        {
            get;
            set;
        }
        #region CST_PIS

        /// <summary>
        /// CST PIS que o item gera
        /// </summary>
        public clsCST_PIS CST_PIS
        {
            // PIS situation object, resolved from myFiit_cstp_fkey by ID. Salvar reads CST_PIS.ID,
            // so it must resolve.
            get
            {
                if (myCST_PIS == null)
                {
                    if (myFiit_cstp_fkey != string.Empty)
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
                }
                return myCST_PIS;
            }
            // Reads value.ID, so a null value is not accepted.
            set
            {
                myCST_PIS = value;
                myFiit_cstp_fkey = myCST_PIS.ID;
            }
        }

        #endregion CST_PIS

        /// <summary>
        /// Base de cálculo do PIS
        /// </summary>
        public decimal PIS_BC
        {
            get;
            set;
        }

        /// <summary>
        /// Base de cálculo do PIS CRÉDITO
        /// </summary>
        public decimal PIS_CREDITO_BC
        {
            get;
            set;
        }

        /// <summary>
        /// Alíquota do PIS
        /// </summary>
        public decimal PIS_Aliquota
        {
            get;
            set;
        }

        /// <summary>
        /// Alíquota do PIS CRÉDITO
        /// </summary>
        public decimal PIS_CREDITO_Aliquota
        {
            get;
            set;
        }

        /// <summary>
        /// Valor do PIS
        /// </summary>
        public decimal PIS_Valor
        {
            get;
            set;
        }

        /// <summary>
        /// Valor do PIS CRÉDITO
        /// </summary>
        public decimal PIS_CREDITO_Valor
        {
            get;
            set;
        }
        #region CST_COFINS

        /// <summary>
        /// CST COFINS que o item gera
        /// </summary>
        public clsCST_COFINS CST_COFINS
        {
            // COFINS situation object, resolved from myFiit_cstc_fkey by ID. Salvar reads
            // CST_COFINS.ID, so it must resolve.
            get
            {
                if (myCST_COFINS == null)
                {
                    if (myFiit_cstc_fkey != string.Empty)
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
                }
                return myCST_COFINS;
            }
            // Reads value.ID, so a null value is not accepted.
            set
            {
                myCST_COFINS = value;
                myFiit_cstc_fkey = myCST_COFINS.ID;
            }
        }

        #endregion CST_COFINS

        /// <summary>
        /// Base de cálculo do COFINS
        /// </summary>
        public decimal COFINS_BC
        {
            get;
            set;
        }

        /// <summary>
        /// Base de cálculo do COFINS CRÉDITO
        /// </summary>
        public decimal COFINS_CREDITO_BC
        {
            get;
            set;
        }

        /// <summary>
        /// Alíquota do COFINS
        /// </summary>
        public decimal COFINS_Aliquota
        {
            get;
            set;
        }

        /// <summary>
        /// Alíquota do COFINS CRÉDITO
        /// </summary>
        public decimal COFINS_CREDITO_Aliquota
        {
            get;
            set;
        }

        /// <summary>
        /// Valor do COFINS
        /// </summary>
        public decimal COFINS_Valor
        {
            get;
            set;
        }

        /// <summary>
        /// Valor do COFINS CRÉDITO
        /// </summary>
        public decimal COFINS_CREDITO_Valor
        {
            get;
            set;
        }

        #region Desconto_Rateado

        /// <summary>
        /// Desconto rateado no item
        /// </summary>
        public decimal Desconto_Rateado
        {
            // Saved to and loaded from fiit_desc_rate.
            get;
            set;
        }

        #endregion Desconto_Rateado

        #region Frete_Rateado

        /// <summary>
        /// Frete rateado no item
        /// </summary>
        public decimal Frete_Rateado
        {
            // Saved to and loaded from fiit_fret_rate.
            get;
            set;
        }

        #endregion Frete_Rateado

        #region Despesas_Acessorias_Rateado

        /// <summary>
        /// Despesas acessórias rateadas no item
        /// </summary>
        public decimal Despesas_Acessorias_Rateado
        {
            // Saved to and loaded from fiit_fina_rate.
            get;
            set;
        }

        #endregion Despesas_Acessorias_Rateado

        #region Seguro_Rateado

        /// <summary>
        /// Seguro rateado no item
        /// </summary>
        public decimal Seguro_Rateado
        {
            // Saved to and loaded from fiit_segu_rate.
            get;
            set;
        }

        #endregion Seguro_Rateado

        #region Diferenca_ICMS_Percentual

        /// <summary>
        /// Percentual da diferença do ICMS
        /// </summary>
        public decimal Diferenca_ICMS_Percentual
        {
            // Saved to and loaded from fiit_diferenca_icms.
            get;
            set;
        }

        #endregion Diferenca_ICMS_Percentual

        #region Custo_Unitario

        /// <summary>
        /// Custo unitário do item
        /// </summary>
        public decimal Custo_Unitario
        {
            // Saved as Money in fiit_unit_cust.
            get;
            set;
        }

        #endregion Custo_Unitario

        #region Custo_Atualizado_no_Cadastro

        /// <summary>
        /// Só pode ser preenchido caso o custo tenha sido atualziado no cadastro
        /// </summary>
        public bool Custo_Atualizado_no_Cadastro
        {
            // Has a private setter. It is set only by _Carregar_Campos, true exactly when
            // fiit_upda_cust equals 1, and Salvar never sends it.
            get;
            private set;
        }

        #endregion Custo_Atualizado_no_Cadastro

        #region Peso_Unitario

        /// <summary>
        /// Peso cálculo unitário do item para estimar o peso líquido da nota
        /// </summary>
        public decimal Peso_Liquido_Unitario
        {
            // Saved to and loaded from fiit_peso_liquido_unitario.
            get;
            set;
        }

        #endregion Peso_Unitario
        #endregion Propriedades

        #region Atributos

        /// <summary>
        /// ID do item
        /// </summary>
        public int ID
        {
            // Starts at int.MinValue. Carregar treats any negative ID as "not set" and falls back
            // to Pkey; any ID of zero or more takes priority over Pkey.
            get;
            set;
        } = int.MinValue;

        /// <summary>
        /// Pkey do item
        /// </summary>
        public string Pkey
        {
            // A blank or whitespace value means the row does not exist yet, so Salvar inserts and
            // then stores the key the procedure returns.
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Código do produto
        /// </summary>
        public string Codigo
        {
            // Loaded from fiit_prod_bar__code and trimmed. Salvar does not send it.
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Descrição do produto
        /// </summary>
        public string Descricao
        {
            // Loaded from fiit_prod_desc and trimmed. Salvar does not send it.
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Nome fantasia do produto
        /// </summary>
        public string Fantasia
        {
            // Loaded from fiit_prod_alia and trimmed. Salvar does not send it.
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// FCI do item
        /// </summary>
        public Guid FCI
        {
            // Guid.Empty stands for "no FCI": Salvar then sends a database null instead of the
            // empty GUID.
            get;
            set;
        } = Guid.Empty;

        /// <summary>
        /// Chave do Pre-DFe
        /// </summary>
        public string Pre_DFe_NFe_Det_ID
        {
            // Sent only on insert. A blank or whitespace value is written as a database null. On
            // load it is read with ToString, so a null column becomes an empty string.
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Suffix key behind Tipo_Movimento_Sufixo. Salvar sends a blank value as a database null.
        /// </summary>
        private string myFiit_mttsf_id = string.Empty;
        #endregion Atributos

        #region Construtores

        /// <summary>
        /// Session-only constructor. How the base class sets up the connection in this case is
        /// decided there, and the lazy getters rely on myConexao being usable.
        /// </summary>
        public clsNota_Fiscal_Terceiros_Item(clsSessao objSessao) : base(objSessao)
        {
        }

        /// <summary>
        /// Builds the item with its own connection string. The lazy getters pass String_Conexao to
        /// related objects when this connection is not open.
        /// </summary>
        public clsNota_Fiscal_Terceiros_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        /// <summary>
        /// Shares an existing connection. While that connection is open, every related object
        /// loaded by a getter reuses it.
        /// </summary>
        public clsNota_Fiscal_Terceiros_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion Construtores
        /// <summary>
        /// Inserts the item when Pkey is blank and otherwise updates it, through one stored
        /// procedure whose common parameters are added after the branch. Reading CFOPP,
        /// CST_ICMS_Origem, CST_ICMS, CST_IPI, CST_PIS, CST_COFINS and TipoMovimento may load them
        /// from the database, and each must resolve to an object or the call fails before reaching
        /// the database.
        /// </summary>
        public void Salvar()
        {
            Stored_Procedure mySP;
            // Non tiene Pkey
            if (string.IsNullOrWhiteSpace(value: Pkey) == true)
            {
                // The insert returns the new key through a 38-character Char return parameter,
                // which is read after execution.
                mySP = new Stored_Procedure(Nome: "sp_clsNota_Fiscal_Terceiros_Item_Inserir");
                mySP.Adicionar_Parametro_Retorno(Nome: "@chave", Tipo: SqlDbType.Char, Tamanho: 38);
                // Note, product, quantity and unit price are sent only here, so an update cannot
                // change them. The note and product getters must resolve, so their keys must be
                // set before the first save.
                mySP.Adicionar_Parametro(Nome: "@fiit_fiin_fkey", Tipo: SqlDbType.Char, Valor: Nota_Fiscal_Terceiros.Pkey, Limpar_Vazio: false);
                mySP.Adicionar_Parametro(Nome: "@fiit_prod_fkey", Tipo: SqlDbType.Char, Valor: Produto.Pkey, Limpar_Vazio: false);
                mySP.Adicionar_Parametro(Nome: "@fiit_qty", Tipo: SqlDbType.Decimal, Valor: Quantidade, Limpar_Vazio: false);
                mySP.Adicionar_Parametro(Nome: "@fiit_unit_pric", Tipo: SqlDbType.Decimal, Valor: Unitario, Limpar_Vazio: false);

                // A blank pre-DFe detail ID is written as a database null instead of an empty
                // string.
                if (Pre_DFe_NFe_Det_ID.IsNullOrWhiteSpace() == false)
                {
                    mySP.Adicionar_Parametro(Nome: "@fiit_pdnfe_det_id", Tipo: SqlDbType.Int, Valor: Pre_DFe_NFe_Det_ID, Limpar_Vazio: false);
                }
                else
                {
                    mySP.Adicionar_Parametro(Nome: "@fiit_pdnfe_det_id", Tipo: SqlDbType.Int, Valor: DBNull.Value, Limpar_Vazio: false);
                }
            }
            else
            {
                // The update sends only the key, and the shared parameters below overwrite the
                // tax, apportionment and cost columns of that row.
                mySP = new Stored_Procedure(Nome: "sp_clsNota_Fiscal_Terceiros_Item_Atualizar");
                mySP.Adicionar_Parametro(Nome: "@fiit_pkey", Tipo: SqlDbType.Char, Valor: Pkey, Limpar_Vazio: false);
            }
            // The code parameters take IDs from the related objects, not the raw key fields, so
            // each getter's lazy load runs here if it has not already.
            mySP.Adicionar_Parametro(Nome: "@fiit_clas_fkey", Tipo: SqlDbType.VarChar, Valor: CFOPP.ID, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_prod_trib_situ_a", Tipo: SqlDbType.Char, Valor: CST_ICMS_Origem.ID, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_prod_trib_situ", Tipo: SqlDbType.Char, Valor: CST_ICMS.ID, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_tax1_rate", Tipo: SqlDbType.Decimal, Valor: ICMS_Aliquota, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_tax2_rate", Tipo: SqlDbType.Decimal, Valor: IPI_Aliquota, Limpar_Vazio: false);
            // Inverts the kept percentage into a reduction. For example, ICMS_BC_Percentual 70 is
            // sent as 30; _Carregar_Campos reverses it.
            mySP.Adicionar_Parametro(Nome: "@fiit_tax1_redu", Tipo: SqlDbType.Decimal, Valor: 100 - ICMS_BC_Percentual, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_fret_rate", Tipo: SqlDbType.Decimal, Valor: Frete_Rateado, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_fina_rate", Tipo: SqlDbType.Decimal, Valor: Despesas_Acessorias_Rateado, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_segu_rate", Tipo: SqlDbType.Decimal, Valor: Seguro_Rateado, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_desc_rate", Tipo: SqlDbType.Decimal, Valor: Desconto_Rateado, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_diferenca_icms", Tipo: SqlDbType.Decimal, Valor: Diferenca_ICMS_Percentual, Limpar_Vazio: false);
            
            // Column names differ from property names here: ICMS ST value goes to
            // fiit_subst_trib_rate, and ICMS ST rate goes to fiit_perc_iva.
            mySP.Adicionar_Parametro(Nome: "@fiit_subst_trib_rate", Tipo: SqlDbType.Money, Valor: ICMS_Valor_ST, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_valor_base_icms_st", Tipo: SqlDbType.Money, Valor: ICMS_BC_ST, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_perc_iva", Tipo: SqlDbType.Decimal, Valor: ICMS_Aliquota_ST, Limpar_Vazio: false);
            
            mySP.Adicionar_Parametro(Nome: "@fiit_unit_cust", Tipo: SqlDbType.Money, Valor: Custo_Unitario, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_peso_liquido_unitario", Tipo: SqlDbType.Decimal, Valor: Peso_Liquido_Unitario, Limpar_Vazio: false);

            mySP.Adicionar_Parametro(Nome: "@fiit_icms_valor", Tipo: SqlDbType.Money, Valor: ICMS_Valor, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_icms_valor_base", Tipo: SqlDbType.Money, Valor: ICMS_BC, Limpar_Vazio: false);

            mySP.Adicionar_Parametro(Nome: "@fiit_icms_credito_valor", Tipo: SqlDbType.Money, Valor: ICMS_CREDITO_Valor, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_icms_credito_valor_base", Tipo: SqlDbType.Money, Valor: ICMS_CREDITO_BC, Limpar_Vazio: false);

            mySP.Adicionar_Parametro(Nome: "@fiit_ipi_valor", Tipo: SqlDbType.Money, Valor: IPI_Valor, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_ipi_valor_base", Tipo: SqlDbType.Money, Valor: IPI_BC, Limpar_Vazio: false);

            mySP.Adicionar_Parametro(Nome: "@fiit_ipi_credito_valor", Tipo: SqlDbType.Money, Valor: IPI_CREDITO_Valor, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_ipi_credito_valor_base", Tipo: SqlDbType.Money, Valor: IPI_CREDITO_BC, Limpar_Vazio: false);

            mySP.Adicionar_Parametro(Nome: "@fiit_csti_fkey", Tipo: SqlDbType.VarChar, Valor: CST_IPI.ID, Limpar_Vazio: false);

            mySP.Adicionar_Parametro(Nome: "@fiit_cstp_fkey", Tipo: SqlDbType.VarChar, Valor: CST_PIS.ID, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_cstc_fkey", Tipo: SqlDbType.VarChar, Valor: CST_COFINS.ID, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_pis_aliquota", Tipo: SqlDbType.Decimal, Valor: PIS_Aliquota, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_cofins_aliquota", Tipo: SqlDbType.Decimal, Valor: COFINS_Aliquota, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_pis_credito_valor", Tipo: SqlDbType.Money, Valor: PIS_CREDITO_Valor, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_pis_credito_base_valor", Tipo: SqlDbType.Money, Valor: PIS_CREDITO_BC, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_cofins_credito_valor", Tipo: SqlDbType.Money, Valor: COFINS_CREDITO_Valor, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_cofins_credito_base_valor", Tipo: SqlDbType.Money, Valor: COFINS_CREDITO_BC, Limpar_Vazio: false);

            // The movement type is sent by Pkey, while the other codes are sent by ID.
            mySP.Adicionar_Parametro(Nome: "@fiit_moty_fkey", Tipo: SqlDbType.Char, Valor: TipoMovimento.Pkey, Limpar_Vazio: false);
            // Guid.Empty is the "absent" marker and is stored as a database null.
            if (FCI != Guid.Empty)
            {
                mySP.Adicionar_Parametro(Nome: "@fiit_numero_fci", Tipo: SqlDbType.UniqueIdentifier, Valor: FCI, Limpar_Vazio: false);
            }
            else
            {
                mySP.Adicionar_Parametro(Nome: "@fiit_numero_fci", Tipo: SqlDbType.UniqueIdentifier, Valor: DBNull.Value, Limpar_Vazio: false);
            }
            // The suffix is sent as a database null when no key is set, including after the setter
            // is given null.
            if (myFiit_mttsf_id.IsNullOrWhiteSpace() == false)
            {
                mySP.Adicionar_Parametro(Nome: "@fiit_mttsf_id", Tipo: SqlDbType.VarChar, Valor: myFiit_mttsf_id, Limpar_Vazio: false);
            }
            else
            {
                mySP.Adicionar_Parametro(Nome: "@fiit_mttsf_id", Tipo: SqlDbType.VarChar, Valor: DBNull.Value, Limpar_Vazio: false);
            }
            mySP.Adicionar_Parametro(Nome: "@fiit_icms_credito_aliquota", Tipo: SqlDbType.Decimal, Valor: ICMS_CREDITO_Aliquota, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_ipi_credito_aliquota", Tipo: SqlDbType.Decimal, Valor: IPI_CREDITO_Aliquota, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_pis_credito_aliquota", Tipo: SqlDbType.Decimal, Valor: PIS_CREDITO_Aliquota, Limpar_Vazio: false);
            mySP.Adicionar_Parametro(Nome: "@fiit_cofins_credito_aliquota", Tipo: SqlDbType.Decimal, Valor: COFINS_CREDITO_Aliquota, Limpar_Vazio: false);
            // Any failure of the procedure is passed through Erros.Traduzir_Erro and thrown as the
            // translated exception. Pkey is then left unchanged, so a retry still inserts.
            try
            {
                myConexao.Executar_Stored_Procedure(myStored_Procedure: mySP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(myException: ex);
            }

            // Same test as the branch above, so this runs only after a successful insert. It
            // stores the returned key so that the next Salvar updates the same row instead of
            // inserting again.
            if (string.IsNullOrWhiteSpace(value: Pkey) == true)
            {
                Pkey = mySP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }
        /// <summary>
        /// Loads the item's row and returns true if one was found. With no row it returns false and
        /// leaves every field as it was.
        /// </summary>
        public bool Carregar()
        {
            // At least one identifier is required. A blank Pkey with a negative ID, such as the
            // default int.MinValue, raises a translated "field not filled" error for "ID".
            if (string.IsNullOrWhiteSpace(value: Pkey) == true && ID < 0)
            {
                throw Erros.Traduzir_Erro(myException: new CampoNaoPreenchido_Exception(Campo: "ID"));
            }

            Stored_Procedure mySP;
            // ID wins whenever it is zero or more, even if Pkey is also set.
            if (ID >= 0)
            {
                mySP = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Item_Carregar_ID");
                mySP.Adicionar_Parametro(Nome: "@fiit_id", Tipo: SqlDbType.Int, Valor: ID, Limpar_Vazio: false);
            }
            else
            {
                // Lookup by key uses a different procedure that takes the Pkey through a Char @ID
                // parameter.
                mySP = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Terceiros_Item_Carregar_ID");
                mySP.Adicionar_Parametro(Nome: "@ID", Tipo: SqlDbType.Char, Valor: Pkey, Limpar_Vazio: false);
            }
            try
            {
                // Asks the connection for a table result. Database errors are translated and
                // rethrown like in Salvar.
                myConexao.Carregar_Stored_Procedure(myStored_Procedure: mySP, myTipo_Retorno: ConexaoSqlClient.eTipo_Retorno_SP.TABLE);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(myException: ex);
            }
            // Only the first row of the first table is used. Extra rows are ignored.
            if (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(dsQry: mySP.Retorno_DataSet);
            }
            var voltar = (mySP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            // The DataSet is disposed here, after the row count has been captured, so nothing
            // later in this method may read it.
            mySP.Retorno_DataSet.Dispose();
            mySP = null;
            return voltar;
        }

        /// <summary>
        /// Copies the first row of the first table into the item and marks it loaded. Every
        /// Convert.ToDecimal and Convert.ToInt32 column read here must hold a value, because
        /// Convert throws on DBNull. Each relation key is followed by clearing its cached object,
        /// so the getters reload from the new key instead of returning an object from before the
        /// load.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marked as loaded before any column is read, so a conversion error partway through
            // leaves the flag set with a partly filled item.
            myCarregado = true;

            // ID and Pkey are both refreshed from the row, so either can be used by a later
            // Carregar.
            ID = Convert.ToInt32(value: dsQry.Tables[0].Rows[0][columnName: "fiit_id"]);
            Pkey = dsQry.Tables[0].Rows[0][columnName: "fiit_pkey"].ToString();
            // The text fields and most keys are trimmed because Char columns come back padded with
            // spaces, and the lazy getters compare keys with string.Empty.
            Codigo = dsQry.Tables[0].Rows[0][columnName: "fiit_prod_bar__code"].ToString().Trim();
            Descricao = dsQry.Tables[0].Rows[0][columnName: "fiit_prod_desc"].ToString().Trim();
            Fantasia = dsQry.Tables[0].Rows[0][columnName: "fiit_prod_alia"].ToString().Trim();
            // Setting a key and then nulling the matching cache is the pattern followed for every
            // relation below.
            myFiit_prod_unit = dsQry.Tables[0].Rows[0][columnName: "fiit_prod_unit"].ToString().Trim();
            myUnidade_Medida = null;
            myFiit_prod_fkey = dsQry.Tables[0].Rows[0][columnName: "fiit_prod_fkey"].ToString().Trim();
            myProduto = null;
            Unitario = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_unit_pric"]);
            Quantidade = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_qty"]);
            Sequencia = Convert.ToInt32(value: dsQry.Tables[0].Rows[0][columnName: "sequ"]);
            myFiit_moty_fkey = dsQry.Tables[0].Rows[0][columnName: "fiit_moty_fkey"].ToString().Trim();
            myTipoMovimento = null;
            myFiit_clas_fkey = dsQry.Tables[0].Rows[0][columnName: "fiit_clas_fkey"].ToString().Trim();
            myCFOP = null;
            myFiit_prod_trib_situ_a = dsQry.Tables[0].Rows[0][columnName: "fiit_prod_trib_situ_a"].ToString().Trim();
            myCST_ICMS_Origem = null;
            myFiit_prod_trib_situ = dsQry.Tables[0].Rows[0][columnName: "fiit_prod_trib_situ"].ToString().Trim();
            myCST_ICMS = null;
            ICMS_BC = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_icms_valor_base"]);
            // Undoes the inversion done by Salvar. For example, fiit_tax1_redu 25 becomes a kept
            // percentage of 75.
            ICMS_BC_Percentual = 100 - Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_tax1_redu"]);

            ICMS_CREDITO_BC = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_icms_credito_valor_base"]);
            ICMS_Aliquota = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_tax1_rate"]);
            ICMS_CREDITO_Aliquota = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_icms_credito_aliquota"]);
            ICMS_Valor = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_icms_valor"]);
            ICMS_CREDITO_Valor = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_icms_credito_valor"]);

            ICMS_BC_ST = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_valor_base_icms_st"]);
            ICMS_Aliquota_ST = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_perc_iva"]);
            ICMS_Valor_ST = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_subst_trib_rate"]);

            // The IPI, PIS and COFINS keys are read without Trim, so any padding from the column
            // is kept in the key.
            myFiit_csti_fkey = dsQry.Tables[0].Rows[0][columnName: "fiit_csti_fkey"].ToString();
            myCST_IPI = null;
            IPI_BC = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_ipi_valor_base"]);
            IPI_CREDITO_BC = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_ipi_credito_valor_base"]);
            IPI_Aliquota = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_tax2_rate"]);
            IPI_CREDITO_Aliquota = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_ipi_credito_aliquota"]);
            IPI_Valor = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_ipi_valor"]);
            IPI_CREDITO_Valor = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_ipi_credito_valor"]);

            myFiit_cstp_fkey = dsQry.Tables[0].Rows[0][columnName: "fiit_cstp_fkey"].ToString();
            myCST_PIS = null;
            PIS_BC = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_pis_credito_base_valor"]);
            PIS_CREDITO_BC = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_pis_credito_base_valor"]);
            PIS_Aliquota = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_pis_aliquota"]);
            PIS_CREDITO_Aliquota = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_pis_credito_aliquota"]);
            PIS_Valor = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_pis_credito_valor"]);
            PIS_CREDITO_Valor = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_pis_credito_valor"]);

            myFiit_cstc_fkey = dsQry.Tables[0].Rows[0][columnName: "fiit_cstc_fkey"].ToString();
            myCST_COFINS = null;
            COFINS_BC = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_cofins_credito_base_valor"]);
            COFINS_CREDITO_BC = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_cofins_credito_base_valor"]);
            COFINS_Aliquota = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_cofins_aliquota"]);
            COFINS_CREDITO_Aliquota = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_cofins_credito_aliquota"]);
            COFINS_Valor = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_cofins_credito_valor"]);
            COFINS_CREDITO_Valor = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_cofins_credito_valor"]);

            Desconto_Rateado = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_desc_rate"]);
            Frete_Rateado = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_fret_rate"]);
            Despesas_Acessorias_Rateado = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_fina_rate"]);
            Seguro_Rateado = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_segu_rate"]);
            Diferenca_ICMS_Percentual = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_diferenca_icms"]);
            Custo_Unitario = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_unit_cust"]);
            // Only the exact value 1 counts as true. Any other number, such as 0 or 2, gives
            // false.
            if (Convert.ToInt32(value: dsQry.Tables[0].Rows[0][columnName: "fiit_upda_cust"]) == 1)
            {
                Custo_Atualizado_no_Cadastro = true;
            }
            else
            {
                Custo_Atualizado_no_Cadastro = false;
            }
            Peso_Liquido_Unitario = Convert.ToDecimal(value: dsQry.Tables[0].Rows[0][columnName: "fiit_peso_liquido_unitario"]);
            // Clears the cached note so the next read reloads it from fiit_fiin_fkey.
            myNota_Fiscal_Terceiros = null;
            myFiit_fiin_fkey = dsQry.Tables[0].Rows[0][columnName: "fiit_fiin_fkey"].ToString();

            // ToString turns a database null into an empty string, which Salvar then sends back as
            // null on insert.
            Pre_DFe_NFe_Det_ID = dsQry.Tables[0].Rows[0][columnName: "fiit_pdnfe_det_id"].ToString();
            myFiit_mttsf_id = dsQry.Tables[0].Rows[0][columnName: "fiit_mttsf_id"].ToString();
            // Clears the cached suffix so it is rebuilt from the freshly loaded myFiit_mttsf_id.
            myTipo_Movimento_Sufixo = null;
        }

        /// <summary>
        /// Cached related objects. Each one stays null until its getter loads it, or until a setter
        /// or _Carregar_Campos resets it.
        /// </summary>
        private clsUnidade_Medida myUnidade_Medida;
        private clsProduto myProduto;
        private clsTipo_Movimento myTipoMovimento;
        private clsCFOP myCFOP;
        private clsCST_ICMS_Origem myCST_ICMS_Origem;
        private clsCST_ICMS myCST_ICMS;
        private clsCST_IPI myCST_IPI;
        private clsCST_PIS myCST_PIS;
        private clsCST_COFINS myCST_COFINS;
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros;
        #region Tipo_Movimento_Sufixo

        /// <summary>
        /// Sufixo para a partida contábil do item
        /// </summary>
        public clsTipo_Movimento_Sufixo Tipo_Movimento_Sufixo
        {
            // Loads the suffix by ID only when nothing is cached and the key is not blank or
            // whitespace. Otherwise it returns the cache, which may be null. It uses the same
            // connection handling as the other relations.
            get
            {
                if (myTipo_Movimento_Sufixo == null && myFiit_mttsf_id.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
            // Accepts null. A null value clears myFiit_mttsf_id, so Salvar then sends a database
            // null for the suffix.
            set
            {
                myTipo_Movimento_Sufixo = value;
                if (value != null)
                {
                    myFiit_mttsf_id = myTipo_Movimento_Sufixo.ID;
                }
                else
                {
                    myFiit_mttsf_id = String.Empty;
                }
            }
        }
        /// <summary>
        /// Cached suffix object, reset by _Carregar_Campos and by the setter.
        /// </summary>
        private clsTipo_Movimento_Sufixo myTipo_Movimento_Sufixo;
        #endregion Tipo_Movimento_Sufixo
    }
}
