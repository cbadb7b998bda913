/*
 * Models one line item of an issued fiscal note: it loads a database row through stored procedures
 * into dozens of tax, price and reference fields, and writes cost and separation results back
 * through more stored procedures. Related records (product, tax codes, unit, parent note, stock
 * movement) are held as string or int keys and loaded on first access by their properties, using
 * the inherited session and connection. An item is filled either by Carregar, which reads the row
 * and then its import declarations, export details and IBS/CBS record, or by Preencher_Em_Memoria,
 * which sets keys without touching the database. Every cost, lot and separation method needs a
 * non-empty Pkey, so one of those two paths, or a Pkey assigned directly, has to come first.
 * Apurar_Custo picks the stock location and chooses between costing the item directly and costing
 * it through its attached production order.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Objetos.NFe;
using BriveVan.Objetos.Complexos;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Each lookup property pairs a private key field with a cached object; the key is the source
    /// of truth, and the cache is rebuilt from it whenever it is null.
    /// </summary>
    public class clsNota_Fiscal_Propria_Item : ClasseBase
    {
        #region Campos

        /// <summary>
        /// Cached lookup objects; each is set back to null whenever its key is replaced, in
        /// _Carregar_Campos or Preencher_Em_Memoria, so the next getter call loads the record for
        /// the new key.
        /// </summary>
        private clsProduto myProduto;
        private clsCFOP myCFOP;
        private clsUnidade_Medida myUnidade_Medida;
        /// <summary>
        /// Stays Guid.Empty until a row with a non-empty FCI column is loaded or the property is
        /// set.
        /// </summary>
        private Guid myNumero_FCI;


        /// <summary>
        /// Stock movement key kept as an int; 0 means the item has no movement, which both Kardex
        /// and Movimentou_Estoque rely on.
        /// </summary>
        private int myFiot_kard_fkey;
        private Objetos.Complexos.clsKardex myKardex;
        /// <summary>
        /// String keys start empty, and an empty key makes the matching getter return null without
        /// any database call.
        /// </summary>
        private string myFiot_prod_fkey = string.Empty;
        private string myFiot_clas_fkey = string.Empty;
        private string myFiot_prod_unit = string.Empty;
        private clsCST_ICMS_Origem myCST_ICMS_Origem;
        private string myfiot_prod_trib_situ_a = string.Empty;
        private clsCST_ICMS myCST_ICMS;
        private string myfiot_prod_trib_situ = string.Empty;
        private clsCST_IPI myCST_IPI;
        private string myFiot_csti_fkey = string.Empty;
        private string myFiot_cstp_fkey = string.Empty;
        private string myFiot_cstc_fkey = string.Empty;
        private clsTipo_Movimento myTipo_Movimento;
        /// <summary>
        /// Read from the fiou_moty_fkey column rather than a fiot_ column, so the item load
        /// procedure's result set has to carry this value next to the item columns.
        /// </summary>
        private string myFiou_moty_fkey = string.Empty;
        

        private clsCST_COFINS myCST_COFINS;
        private clsCST_PIS myCST_PIS;
        private clsCSOSN myCSOSN;
        private string myFiot_cson_fkey = string.Empty;
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria;
        /// <summary>
        /// Parent note key; Nota_Fiscal_Propria loads it, and the retroactive average cost uses it
        /// to look up the note's emission date.
        /// </summary>
        private string myFiot_fiou_fkey = string.Empty;
        private clsMascara_Unidade myMascara_Unidade;
        /// <summary>
        /// Unit mask key; becomes empty when Mascara_Unidade is set to null.
        /// </summary>
        private string myFiot_pumc_fkey = string.Empty;
        /// <summary>
        /// The user part can be set from outside; the system part is set only by loading or by
        /// Preencher_Em_Memoria, and NFE_infAdProd_Total joins the two.
        /// </summary>
        private string myNFE_infAdProd_Usuario = string.Empty;
        private string myNFE_infAdProd_Sistema = string.Empty;
        #endregion

        #region Propriedades
        /// <summary>
        /// These ID accessors return the stored key without loading the lookup object, so reading
        /// them costs no database call even when the cache is empty.
        /// </summary>
        public string Unidade_Medida_ID
        {
            get { return myFiot_prod_unit; }
        }
        public string CFOP_ID
        {
            get { return myFiot_clas_fkey; }
        }
        public string CST_ICMS_Origem_ID
        {
            get { return myfiot_prod_trib_situ_a; }
        }
        public string CST_ICMS_ID
        {
            get { return myfiot_prod_trib_situ; }
        }
        public string CSOSN_ID
        {
            get { return myFiot_cson_fkey; }
        }
        public string CST_IPI_ID
        {
            get { return myFiot_csti_fkey; }
        }
        public string CST_PIS_ID
        {
            get { return myFiot_cstp_fkey; }
        }
        public string CST_COFINS_ID
        {
            get { return myFiot_cstc_fkey; }
        }

        /// <summary>
        /// Plain tax amounts filled by _Carregar_Campos from their fiot_ columns; nothing in this
        /// class recalculates them.
        /// </summary>
        public decimal ICMS_vBCSTRet { get; set; }
        public decimal ICMS_pST { get; set; }
        public decimal ICMS_vICMSSTRet { get; set; }
        public decimal ICMS_pICMSST { get; set; }
        public decimal ICMS_vBCFCP { get; set; }
        public decimal ICMS_pFCP { get; set; }
        public decimal ICMS_vFCP { get; set; }
        public decimal ICMS_vBCFCPST { get; set; }
        public decimal ICMS_pFCPST { get; set; }
        public decimal ICMS_vFCPST { get; set; }
        public decimal PISST_vBC { get; set; }
        public decimal PISST_vPIS { get; set; }
        public decimal COFINSST_vBC { get; set; }
        public decimal COFINSST_vCOFINS { get; set; }
        /// <summary>
        /// Line total times the percentage rate, rounded to cents away from zero; for example,
        /// Quantidade 3 and Valor_Unitario 10.05 with a rate of 4.5 give 30.15 × 4.5 / 100 =
        /// 1.35675, which becomes 1.36.
        /// </summary>
        public decimal Lei_Transparencia_Valor_Municipal
        {
            get { return Math.Round(Quantidade * Valor_Unitario * Lei_Transparencia_Aliquota_Municipal / 100, 2, MidpointRounding.AwayFromZero); }
        }
        /// <summary>
        /// Same formula as the municipal amount, using the state rate.
        /// </summary>
        public decimal Lei_Transparencia_Valor_Estadual
        {
            get { return Math.Round(Quantidade * Valor_Unitario * Lei_Transparencia_Aliquota_Estadual / 100, 2, MidpointRounding.AwayFromZero); }
        }
        /// <summary>
        /// Same formula as the municipal amount, using the federal rate.
        /// </summary>
        public decimal Lei_Transparencia_Valor_Federal
        {
            get { return Math.Round(Quantidade * Valor_Unitario * Lei_Transparencia_Aliquota_Federal / 100, 2, MidpointRounding.AwayFromZero); }
        }
        /// <summary>
        /// Percentage rates that only _Carregar_Campos and Preencher_Em_Memoria assign; the three
        /// amount properties above read them on every access.
        /// </summary>
        public decimal Lei_Transparencia_Aliquota_Municipal { get; private set; }
        public decimal Lei_Transparencia_Aliquota_Estadual { get; private set; }
        public decimal Lei_Transparencia_Aliquota_Federal { get; private set; }
        /// <summary>
        /// Loaded on demand by ID; the other lookup properties below follow this same pattern,
        /// varying only in which key they use and whether the lookup is loaded by ID or by Pkey.
        /// </summary>
        public clsMascara_Unidade Mascara_Unidade
        {
            get
            {
                // A load happens only while the cache is null and the key is non-empty; after one
                // attempt the object stays cached, and its Carregar result is not checked, so
                // later reads return it as it is.
                if(myMascara_Unidade == null && myFiot_pumc_fkey != string.Empty)
                {
                    // With the shared connection open, the lookup reuses it and leaves it open;
                    // otherwise the lookup builds its own connection from the connection string
                    // and closes it right after loading, so the getter leaves no extra connection
                    // open.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMascara_Unidade = new clsMascara_Unidade(mySessao, myConexao);
                        myMascara_Unidade.ID = myFiot_pumc_fkey;
                        myMascara_Unidade.Carregar();
                    }
                    else
                    {
                        myMascara_Unidade = new clsMascara_Unidade(mySessao, myConexao.String_Conexao);
                        myMascara_Unidade.ID = myFiot_pumc_fkey;
                        myMascara_Unidade.Carregar();
                        myMascara_Unidade.Conexao.Fechar();
                    }
                }
                return myMascara_Unidade;
            }

            set
            {
                myMascara_Unidade = value;
                // Accepts null: the key then becomes empty, so the getter keeps returning null
                // instead of reloading the old mask.
                myFiot_pumc_fkey = myMascara_Unidade?.ID ?? string.Empty;
            }

        }
        /// <summary>
        /// Values for the destination-state ICMS split, read straight from the fiot_icms_ columns.
        /// </summary>
        public decimal ICMS_DIFAL_vBCUFDest { get; set; }
        public decimal ICMS_DIFAL_pFCPUFDest { get; set; }
        public decimal ICMS_DIFAL_pICMSUFDest { get; set; }
        public decimal ICMS_DIFAL_pICMSInter { get; set; }
        public decimal ICMS_DIFAL_pICMSInterPart { get; set; }
        public decimal ICMS_DIFAL_vFCPUFDest { get; set; }
        public decimal ICMS_DIFAL_vICMSUFDest { get; set; }
        public decimal ICMS_DIFAL_vICMSUFRemet { get; set; }
        /// <summary>
        /// Parent note, loaded by Pkey in the same way as Mascara_Unidade.
        /// </summary>
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                if(myNota_Fiscal_Propria == null && myFiot_fiou_fkey != string.Empty)
                {
                    if(myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao);
                        myNota_Fiscal_Propria.Pkey = myFiot_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                    }
                    else
                    {
                        myNota_Fiscal_Propria = new clsNota_Fiscal_Propria(mySessao, myConexao.String_Conexao);
                        myNota_Fiscal_Propria.Pkey = myFiot_fiou_fkey;
                        myNota_Fiscal_Propria.Carregar();
                        myNota_Fiscal_Propria.Conexao.Fechar();
                    }
                }
                return myNota_Fiscal_Propria;
            }

            set
            {
                myNota_Fiscal_Propria = value;
                // Copies the note's Pkey into the key, so a later cache reset reloads the same
                // note; the value's Pkey is read here, so a non-null note is expected.
                myFiot_fiou_fkey = myNota_Fiscal_Propria.Pkey;
            }

        }
        /// <summary>
        /// Import amounts read from the fiot_ii_ columns; no logic here derives them.
        /// </summary>
        public decimal II_Valor_IOF { get; set; }
        public decimal II_Valor_Despesas_Aduaneiras { get; set; }
        public decimal II_Valor { get; set; }
        public decimal II_BC_Valor { get; set; }
        public decimal II_Valor_Aduaneiro { get; set; }
        public decimal ICMS_Reducao_Aliquota { get; set; }
        public decimal IVA { get; set; }
        /// <summary>
        /// Loaded by ID from myFiot_cson_fkey; the setter keeps key and cache in step.
        /// </summary>
        public clsCSOSN CSOSN
        {
            get
            {
                if(myCSOSN == null && myFiot_cson_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCSOSN = new clsCSOSN(mySessao, myConexao);
                        myCSOSN.ID = myFiot_cson_fkey;
                        myCSOSN.Carregar();
                    }
                    else
                    {
                        myCSOSN = new clsCSOSN(mySessao, myConexao.String_Conexao);
                        myCSOSN.ID = myFiot_cson_fkey;
                        myCSOSN.Carregar();
                        myCSOSN.Conexao.Fechar();
                    }
                }
                return myCSOSN;
            }

            set
            {
                myCSOSN = value;
                myFiot_cson_fkey = myCSOSN.ID;
            }
        }

        /// <summary>
        /// Sum of the three amounts that are already rounded, so it can differ from rounding once:
        /// on a 100.00 line with rates 1.005, 2.005 and 3.005, the parts become 1.01 + 2.01 + 3.01
        /// = 6.03, whereas 6.015 rounded once would be 6.02.
        /// </summary>
        public decimal Lei_Transparencia_Valor_Total
        {
            get { return Lei_Transparencia_Valor_Municipal + Lei_Transparencia_Valor_Estadual + Lei_Transparencia_Valor_Federal; }
        }
        /// <summary>
        /// Tax bases, rates and amounts as stored; the only derived one is IPI_BC_Valor, filled in
        /// _Carregar_Campos when the stored base is zero.
        /// </summary>
        public decimal COFINS_BC_Valor { get; set; }
        public decimal COFINS_Aliquota { get; set; }
        public decimal COFINS_Valor { get; set; }
        public decimal PIS_BC_Valor { get; set; }
        public decimal PIS_Aliquota { get; set; }
        public decimal PIS_Valor { get; set; }
        public decimal IPI_BC_Valor { get; set; }
        public decimal IPI_Aliquota { get; set; }
        public decimal IPI_Valor { get; set; }
        public decimal ICMS_ST_Valor { get; set; }
        public decimal ICMS_ST_Aliquota { get; set; }
        public decimal ICMS_ST_BC_Valor { get; set; }
        public decimal ICMS_Valor { get; set; }
        public decimal ICMS_Aliquota { get; set; }
        public decimal ICMS_BC_Valor { get; set; }
        /// <summary>
        /// Loaded by Pkey from the key read out of the fiou_moty_fkey column.
        /// </summary>
        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if(myTipo_Movimento == null && myFiou_moty_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        myTipo_Movimento.Pkey = myFiou_moty_fkey;
                        myTipo_Movimento.Carregar();
                    }
                    else
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao.String_Conexao);
                        myTipo_Movimento.Pkey = myFiou_moty_fkey;
                        myTipo_Movimento.Carregar();
                        myTipo_Movimento.Conexao.Fechar();
                    }
                }
                return myTipo_Movimento;
            }

            set
            {
                myTipo_Movimento = value;
                myFiou_moty_fkey = myTipo_Movimento.Pkey;
            }
        }
        /// <summary>
        /// Loaded by ID; the setter reads the value's ID, so it expects a non-null object.
        /// </summary>
        public clsCST_COFINS CST_COFINS
        {
            get
            {
                if(myCST_COFINS == null && myFiot_cstc_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_COFINS = new clsCST_COFINS(mySessao, myConexao);
                        myCST_COFINS.ID = myFiot_cstc_fkey;
                        myCST_COFINS.Carregar();
                    }
                    else
                    {
                        myCST_COFINS = new clsCST_COFINS(mySessao, myConexao.String_Conexao);
                        myCST_COFINS.ID = myFiot_cstc_fkey;
                        myCST_COFINS.Carregar();
                        myCST_COFINS.Conexao.Fechar();
                    }
                }
                return myCST_COFINS;
            }

            set
            {
                myCST_COFINS = value;
                myFiot_cstc_fkey = myCST_COFINS.ID;
            }
        }
        /// <summary>
        /// Loaded by ID in the same way as CST_COFINS.
        /// </summary>
        public clsCST_PIS CST_PIS
        {
            get
            {
                if (myCST_PIS == null && myFiot_cstp_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_PIS = new clsCST_PIS(mySessao, myConexao);
                        myCST_PIS.ID = myFiot_cstp_fkey;
                        myCST_PIS.Carregar();
                    }
                    else
                    {
                        myCST_PIS = new clsCST_PIS(mySessao, myConexao.String_Conexao);
                        myCST_PIS.ID = myFiot_cstp_fkey;
                        myCST_PIS.Carregar();
                        myCST_PIS.Conexao.Fechar();
                    }
                }
                return myCST_PIS;
            }

            set
            {
                myCST_PIS = value;
                myFiot_cstp_fkey = myCST_PIS.ID;
            }
        }
        /// <summary>
        /// Loaded by ID in the same way as CST_COFINS.
        /// </summary>
        public clsCST_IPI CST_IPI
        {
            get
            {
                if(myCST_IPI == null && myFiot_csti_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_IPI = new clsCST_IPI(mySessao, myConexao);
                        myCST_IPI.ID = myFiot_csti_fkey;
                        myCST_IPI.Carregar();
                    }
                    else
                    {
                        myCST_IPI = new clsCST_IPI(mySessao, myConexao.String_Conexao);
                        myCST_IPI.ID = myFiot_csti_fkey;
                        myCST_IPI.Carregar();
                        myCST_IPI.Conexao.Fechar();
                    }
                }
                return myCST_IPI;
            }

            set
            {
                myCST_IPI = value;
                myFiot_csti_fkey = myCST_IPI.ID;
            }
        }
        /// <summary>
        /// Loaded by ID; its key comes from fiot_prod_trib_situ.
        /// </summary>
        public clsCST_ICMS CST_ICMS
        {
            get
            {
                if(myCST_ICMS == null && myfiot_prod_trib_situ != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_ICMS = new clsCST_ICMS(mySessao, myConexao);
                        myCST_ICMS.ID = myfiot_prod_trib_situ;
                        myCST_ICMS.Carregar();
                    }
                    else
                    {
                        myCST_ICMS = new clsCST_ICMS(mySessao, myConexao.String_Conexao);
                        myCST_ICMS.ID = myfiot_prod_trib_situ;
                        myCST_ICMS.Carregar();
                        myCST_ICMS.Conexao.Fechar();
                    }
                }
                return myCST_ICMS;
            }

            set
            {
                myCST_ICMS = value;
                myfiot_prod_trib_situ = myCST_ICMS.ID;
            }
        }
        /// <summary>
        /// Loaded by ID; its key comes from fiot_prod_trib_situ_a.
        /// </summary>
        public clsCST_ICMS_Origem CST_ICMS_Origem
        {
            get
            {
                if(myCST_ICMS_Origem == null && myfiot_prod_trib_situ_a != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_ICMS_Origem = new clsCST_ICMS_Origem(mySessao, myConexao);
                        myCST_ICMS_Origem.ID = myfiot_prod_trib_situ_a;
                        myCST_ICMS_Origem.Carregar();
                    }
                    else
                    {
                        myCST_ICMS_Origem = new clsCST_ICMS_Origem(mySessao, myConexao.String_Conexao);
                        myCST_ICMS_Origem.ID = myfiot_prod_trib_situ_a;
                        myCST_ICMS_Origem.Carregar();
                        myCST_ICMS_Origem.Conexao.Fechar();
                    }
                }
                return myCST_ICMS_Origem;
            }

            set
            {
                myCST_ICMS_Origem = value;
                myfiot_prod_trib_situ_a = myCST_ICMS_Origem.ID;
            }
        }
        /// <summary>
        /// Read-only: the int key is turned into a string ID for the Kardex object, and a key of 0
        /// gives null.
        /// </summary>
        public Complexos.clsKardex Kardex
        {
            get
            {
                if(myKardex == null && myFiot_kard_fkey != 0)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myKardex = new Complexos.clsKardex(mySessao, myConexao);
                        myKardex.ID = myFiot_kard_fkey.ToString();
                        myKardex.Carregar();
                    }
                    else
                    {
                        myKardex = new Complexos.clsKardex(mySessao, myConexao.String_Conexao);
                        myKardex.ID = myFiot_kard_fkey.ToString();
                        myKardex.Carregar();
                        myKardex.Conexao.Fechar();
                    }
                }
                return myKardex;
            }
        }
        /// <summary>
        /// True only for a positive Kardex key; a blank kard column loads as 0, so the item then
        /// counts as not having moved stock.
        /// </summary>
        public bool Movimentou_Estoque
        {
            get { return myFiot_kard_fkey > 0; }
        }
        /// <summary>
        /// Apportioned discount and item sequence, both read by _Carregar_Campos.
        /// </summary>
        public decimal Desconto_Rateado { get; set; }
        public int Sequencia { get; set; }
        public Guid Numero_FCI
        {
            get { return myNumero_FCI; }
            set { myNumero_FCI = value; }
        }
        public bool Item_Entra_Total_Nota { get; set; }
        /// <summary>
        /// Line total rounded to cents away from zero; for example, 3 × 1.255 = 3.765 becomes 3.77.
        /// </summary>
        public decimal Total_Produto_Servico
        {
            get { return Math.Round(Quantidade * Valor_Unitario, 2, MidpointRounding.AwayFromZero); }
        }
        public decimal Valor_Unitario { get; set; }
        /// <summary>
        /// Identity of the row: Pkey starts empty and ID starts at int.MinValue, and Carregar uses
        /// whichever of the two is set, preferring ID.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;
        public int ID { get; set; } = int.MinValue;
        public decimal Quantidade { get; set; }
        /// <summary>
        /// Loaded by ID from the unit key, which _Carregar_Campos and Preencher_Em_Memoria trim.
        /// </summary>
        public clsUnidade_Medida Unidade_Medida
        {
            get
            {
                if (myUnidade_Medida == null && myFiot_prod_unit != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUnidade_Medida = new clsUnidade_Medida(mySessao, myConexao);
                        myUnidade_Medida.ID = myFiot_prod_unit;
                        myUnidade_Medida.Carregar();
                    }
                    else
                    {
                        myUnidade_Medida = new clsUnidade_Medida(mySessao, myConexao.String_Conexao);
                        myUnidade_Medida.ID = myFiot_prod_unit;
                        myUnidade_Medida.Carregar();
                        myUnidade_Medida.Conexao.Fechar();
                    }
                }
                return myUnidade_Medida;
            }

            set
            {
                myUnidade_Medida = value;
                myFiot_prod_unit = myUnidade_Medida.ID;
            }
        }
        /// <summary>
        /// CFOP lookup loaded by ID; its key is also exposed as CFOP_ID.
        /// </summary>
        public clsCFOP CFOPP
        {
            get
            {
                if (myCFOP == null && myFiot_clas_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCFOP = new clsCFOP(mySessao, myConexao);
                        myCFOP.ID = myFiot_clas_fkey;
                        myCFOP.Carregar();
                    }
                    else
                    {
                        myCFOP = new clsCFOP(mySessao, myConexao.String_Conexao);
                        myCFOP.ID = myFiot_clas_fkey;
                        myCFOP.Carregar();
                        myCFOP.Conexao.Fechar();
                    }
                }
                return myCFOP;
            }

            set
            {
                myCFOP = value;
                myFiot_clas_fkey = myCFOP.ID;
            }
        }
        /// <summary>
        /// No setter: the product comes either from Preencher_Em_Memoria or from a load by Pkey
        /// when the cache is null.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && myFiot_prod_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myProduto = new clsProduto(mySessao, myConexao);
                        myProduto.Pkey = myFiot_prod_fkey;
                        myProduto.Carregar();
                    }
                    else
                    {
                        myProduto = new clsProduto(mySessao, myConexao.String_Conexao);
                        myProduto.Pkey = myFiot_prod_fkey;
                        myProduto.Carregar();
                        myProduto.Conexao.Fechar();
                    }
                }
                return myProduto;
            }
        }
        public decimal COFINS_Valor_Desoneracao { get; set; }
        public decimal PIS_Valor_Desoneracao { get; set; }
        public decimal ICMS_Valor_Desoneracao { get; set; }
        /// <summary>
        /// Text fields start empty so that callers can concatenate or compare them without null
        /// checks.
        /// </summary>
        public string Descricao_Tecnica { get; set; } = string.Empty;
        public decimal ISS_Aliquota { get; set; }
        public string CEST { get; set; } = string.Empty;
        public string indEscala { get; set; } = string.Empty;
        public string CNPJFab { get; set; } = string.Empty;
        public string cBenef { get; set; } = string.Empty;
        public string NFE_infAdProd_Usuario
        {
            get { return myNFE_infAdProd_Usuario; }
            set { myNFE_infAdProd_Usuario = value; }
        }
        /// <summary>
        /// Read-only from outside; it changes only through a load or Preencher_Em_Memoria.
        /// </summary>
        public string NFE_infAdProd_Sistema
        {
            get { return myNFE_infAdProd_Sistema; }
        }
        /// <summary>
        /// Joins system and user text with one space and trims the ends, so an empty part leaves no
        /// stray space; for example, "" and "Lote 5" give "Lote 5".
        /// </summary>
        public string NFE_infAdProd_Total
        {
            get { return (myNFE_infAdProd_Sistema + " " + myNFE_infAdProd_Usuario).Trim(); }
        }
        public decimal IPI_qUnid { get; set; }
        public decimal IPI_vUnid { get; set; }
        public decimal ImpostoDevol_pDevol { get; set; }
        public decimal ImpostoDevol_vIPIDevol { get; set; }
        public decimal ICMS_Diferimento_vICMSOp { get; set; }
        public decimal ICMS_Diferimento_pDif { get; set; }
        public decimal ICMS_Diferimento_vICMSDif { get; set; }
        public decimal ICMS_Diferimento_pFCPDif { get; set; }
        public decimal ICMS_Diferimento_vFCPDif { get; set; }
        public string CENQ_IPI { get; set; } = string.Empty;
        /// <summary>
        /// Replaced by a new list on every load, so references kept by callers to the old list do
        /// not see the reloaded items.
        /// </summary>
        public List<clsNota_Fiscal_Propria_Item_Exportacao> Informacoes_Exportacao { get; set; } = new List<clsNota_Fiscal_Propria_Item_Exportacao>();
        public string Descricao { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public List<clsNota_Fiscal_Propria_Item_DI> Declaracoes_Importacao { get; set; } = new List<clsNota_Fiscal_Propria_Item_DI>();
        public string Posicao_Pedido_Compra_Cliente { get; set; } = string.Empty;
        public string Descricao_Mascarada { get; set; } = string.Empty;
        public string Numero_Pedido_Cliente { get; set; } = string.Empty;
        public string DFe_Referenciado_Chave_Acesso { get; set; } = string.Empty;
        /// <summary>
        /// int.MinValue marks that no referenced document item exists; _Carregar_Campos sets it
        /// back to this before each read.
        /// </summary>
        public int DFe_Referenciado_nItem { get; set; } = int.MinValue;

        /// <summary>
        /// These two defaults hold until _Carregar_Campos replaces them with the column text.
        /// </summary>
        public string NFE_motDesICMS { get; set; } = "9";

        public string ICMS_Diferimento_modBC { get; set; } = "3";
        /// <summary>
        /// Null when no IBS/CBS record exists for this item's ID.
        /// </summary>
        public clsNota_Fiscal_Propria_Item_IBS_CBS IBS_CBS { get; set; }

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor padrão, criar um novo objeto
        /// </summary>
        /// <param name="objSessao">Objeto de sessão do usuário</param>
        public clsNota_Fiscal_Propria_Item(clsSessao objSessao) : base(objSessao)
        {
        }
        /// <summary>
        /// Construtor padrão, criar um novo objeto com string de conexão
        /// </summary>
        /// <param name="objSessao">Objeto de sessão do usuário</param>
        /// <param name="sString_Conexao">String de conexão com banco de dados</param>
        public clsNota_Fiscal_Propria_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        /// <summary>
        /// Construtor para reutilizar conexão já existente
        /// </summary>
        /// <param name="objSessao">Objeto de sessão do usuário</param>
        /// <param name="objConexao">Já é uma conexão com banco de dados pronta para uso</param> 
        public clsNota_Fiscal_Propria_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos

        public void Salvar()
        {

        }
        /// <summary>
        /// Caso exista, carregar o item de acordo com ID ou Pkey, caso não exista retorna Falso
        /// </summary>
        /// <returns>Retornar verdadeiro se carregou ou falso caso não encontre</returns>
        public bool Carregar()
        {
            // At least one identity is needed: a blank Pkey together with a negative ID, such as
            // the default int.MinValue, is rejected before any database call.
            if (string.IsNullOrWhiteSpace(Pkey) && ID < 0) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            Stored_Procedure spSql;
            // ID wins whenever it is set: an item with ID 0 and a Pkey is loaded by ID, and Pkey
            // is used only while ID is negative.
            if (ID >= 0)
            {
                spSql = new Stored_Procedure("sp_clsNota_Fiscal_Propria_item_Carregar_ID");
                spSql.Adicionar_Parametro("@fiot_id", SqlDbType.Int, ID);
            }
            else
            {
                spSql = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Item_Carregar_Pkey");
                spSql.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            }
            // Any failure of the procedure call is passed through Erros.Traduzir_Erro before it is
            // rethrown, so callers receive the translated exception.
            try
            {
                myConexao.Carregar_Stored_Procedure(spSql);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
            // Fields are filled only when a row exists; with no row, the object keeps its earlier
            // values and the method returns false.
            if (spSql.Retorno_DataSet.Tables[0].Rows.Count > 0) { _Carregar_Campos(spSql.Retorno_DataSet); }
            bool bRetorno = spSql.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed after its row count has been read into bRetorno, so the
            // count is never read from a disposed set.
            spSql.Retorno_DataSet.Dispose();
            spSql = null;
            return bRetorno;
        }
        /// <summary>
        /// Preenche os campos dos objeto a partir de um dataSet
        /// </summary>
        /// <param name="dsQry">Dataset com os dados</param>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Marked as loaded before any field is read, so a conversion failure partway through
            // still leaves the object counted as loaded.
            myCarregado = true;
            // Only the first row is read; any further rows in the result set are ignored.
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiot_id"]);
            Pkey = dsQry.Tables[0].Rows[0]["fiot_pkey"].ToString() ?? "";
            myFiot_prod_fkey = dsQry.Tables[0].Rows[0]["fiot_prod_fkey"].ToString() ?? "";
            // Each key assignment is followed by clearing its cache, so a reload never returns a
            // lookup that belongs to the previous key.
            myProduto = null;
            ICMS_Valor_Desoneracao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_desoneracao_icms"]);
            PIS_Valor_Desoneracao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_desoneracao_pis"]);
            COFINS_Valor_Desoneracao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_desoneracao_cofins"]);
            Numero_Pedido_Cliente = dsQry.Tables[0].Rows[0]["fiot_cust_invo"].ToString().Trim();
            Descricao_Mascarada = dsQry.Tables[0].Rows[0]["fiot_prod_desc_mascara"].ToString().Trim();
            myFiot_clas_fkey = dsQry.Tables[0].Rows[0]["fiot_clas_fkey"].ToString().Trim();
            myCFOP = null;
            myFiot_prod_unit = dsQry.Tables[0].Rows[0]["fiot_prod_unit"].ToString().Trim();
            myUnidade_Medida = null;
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_qty"]);
            Valor_Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_unit_pric"]);
            // A direct cast, so the column has to hold a bool; a DBNull value would throw
            // InvalidCastException.
            Item_Entra_Total_Nota = (bool)dsQry.Tables[0].Rows[0]["fiot_entra_total_nf"];
            Posicao_Pedido_Compra_Cliente = dsQry.Tables[0].Rows[0]["fiot_num_item_pc"].ToString().Trim();
            // An empty FCI column leaves myNumero_FCI unchanged; non-empty text has to parse as a
            // Guid, or a FormatException is thrown.
            if (dsQry.Tables[0].Rows[0]["fiot_numero_fci"].ToString() != string.Empty)
            {
                myNumero_FCI = Guid.Parse(dsQry.Tables[0].Rows[0]["fiot_numero_fci"].ToString());
            }
            // Converted through Int16, so sequence values outside -32768 to 32767 throw an
            // OverflowException.
            Sequencia = Convert.ToInt16(dsQry.Tables[0].Rows[0]["fiot_sequ"].ToString());
            Codigo = dsQry.Tables[0].Rows[0]["fiot_prod_bar__code"].ToString().Trim();
            Descricao = dsQry.Tables[0].Rows[0]["fiot_prod_desc"].ToString().Trim();
            Desconto_Rateado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_desconto_rateado_valor"]);
            // A DBNull kard column becomes empty text, which is why blank is tested before
            // converting; blank is stored as 0, meaning no stock movement.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiot_kard_fkey"].ToString()))
            {
                myFiot_kard_fkey = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiot_kard_fkey"]);
            }
            else
            {
                myFiot_kard_fkey = 0;
            }
            myKardex = null;
            myfiot_prod_trib_situ_a = dsQry.Tables[0].Rows[0]["fiot_prod_trib_situ_a"].ToString();
            myCST_ICMS_Origem = null;
            myfiot_prod_trib_situ = dsQry.Tables[0].Rows[0]["fiot_prod_trib_situ"].ToString();
            myCST_ICMS = null;
            myFiot_csti_fkey = dsQry.Tables[0].Rows[0]["fiot_csti_fkey"].ToString();
            myCST_IPI = null;
            CENQ_IPI = dsQry.Tables[0].Rows[0]["fiot_spcei_id"].ToString();
            myFiot_cstp_fkey = dsQry.Tables[0].Rows[0]["fiot_cstp_fkey"].ToString();
            myCST_PIS = null;
            myFiot_cstc_fkey = dsQry.Tables[0].Rows[0]["fiot_cstc_fkey"].ToString();
            myCST_COFINS = null;
            myFiou_moty_fkey = dsQry.Tables[0].Rows[0]["fiou_moty_fkey"].ToString();
            myTipo_Movimento = null;
            ICMS_BC_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_valor_base"]);
            ICMS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_tax1_rate"]);
            ICMS_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_valor"]);
            ICMS_ST_BC_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_valor_base_subst_trib"]);
            // ICMS_ST_Aliquota and ICMS_pICMSST further down are both read from the same
            // fiot_icms_pICMSST column.
            ICMS_ST_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_pICMSST"]);
            ICMS_ST_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_valor_subst_trib"]);
            // When an IPI amount exists but its stored base is zero, the base is derived as
            // quantity times unit price without rounding; for example, 2 × 12.345 gives 24.690.
            // This relies on Quantidade and Valor_Unitario having been read earlier in this
            // method.
            if (Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_ipi_valor"]) > 0 && Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_ipi_valor_bc"]) == 0)
            {
                IPI_BC_Valor = (Quantidade * Valor_Unitario);
            }
            else
            {
                IPI_BC_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_ipi_valor_bc"]);
            }
            IPI_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_tax2_rate"]);
            IPI_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_ipi_valor"]);
            PIS_BC_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_pis_valor_bc"]);
            PIS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_pis_aliq"]);
            PIS_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_pis_valor"]);
            IPI_qUnid = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_ipi_qUnid"]);
            IPI_vUnid = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_ipi_vUnid"]);
            COFINS_BC_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_cofins_valor_bc"]);
            COFINS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_cofins_aliq"]);
            COFINS_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_cofins_valor"]);
            IVA = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_perc_iva"]);
            ICMS_Reducao_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_tax1_redu"]);
            II_BC_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_ii_valor_base_calculo"]);
            II_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_ii_valor"]);
            II_Valor_Despesas_Aduaneiras = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_ii_valor_desp_aduaneiras"]);
            II_Valor_IOF = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_ii_valor_iof"]);
            II_Valor_Aduaneiro = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_ii_valor_aduaneiro"]);
            // CSOSN and parent note keys are reset with their caches, in the same way as the other
            // lookups.
            myFiot_cson_fkey = dsQry.Tables[0].Rows[0]["fiot_cson_fkey"].ToString();
            myCSOSN = null;
            myFiot_fiou_fkey = dsQry.Tables[0].Rows[0]["fiot_fiou_fkey"].ToString();
            myNota_Fiscal_Propria = null;
            ICMS_DIFAL_vBCUFDest = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_vBCUFDest"]);
            ICMS_DIFAL_pFCPUFDest = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_pFCPUFDest"]);
            ICMS_DIFAL_pICMSUFDest = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_pICMSUFDest"]);
            ICMS_DIFAL_pICMSInter = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_pICMSInter"]);
            ICMS_DIFAL_pICMSInterPart = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_pICMSInterPart"]);
            ICMS_DIFAL_vFCPUFDest = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_vFCPUFDest"]);
            ICMS_DIFAL_vICMSUFDest = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_vICMSUFDest"]);
            ICMS_DIFAL_vICMSUFRemet = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_vICMSUFRemet"]);
            CEST = (dsQry.Tables[0].Rows[0]["fiot_cest"]).ToString();
            indEscala = dsQry.Tables[0].Rows[0]["fiot_indEscala"].ToString();
            CNPJFab = dsQry.Tables[0].Rows[0]["fiot_CNPJFab"].ToString();
            cBenef = dsQry.Tables[0].Rows[0]["fiot_cBenef"].ToString();
            ISS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_tax3_rate"]);
            Descricao_Tecnica = dsQry.Tables[0].Rows[0]["fiot_prod_desc_tecn"].ToString() ?? string.Empty;
            myFiot_pumc_fkey = dsQry.Tables[0].Rows[0]["fiot_pumc_fkey"].ToString() ?? string.Empty;
            // The transparency rates are loaded here so that the computed amount properties work
            // right after a load.
            Lei_Transparencia_Aliquota_Federal = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_aliquota_transparencia_federal"]);
            Lei_Transparencia_Aliquota_Estadual = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_aliquota_transparencia_estadual"]);
            Lei_Transparencia_Aliquota_Municipal = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_aliquota_transparencia_municipal"]);
            myNFE_infAdProd_Usuario = (dsQry.Tables[0].Rows[0]["fiot_nfe_inf_adic_user"]).ToString() ?? string.Empty;
            myNFE_infAdProd_Sistema = (dsQry.Tables[0].Rows[0]["fiot_nfe_inf_adic"]).ToString() ?? string.Empty;
            ICMS_vBCSTRet = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_vBCSTRet"]);
            ICMS_pST = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_pST"]);
            ICMS_vICMSSTRet = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_vICMSSTRet"]);
            ICMS_pICMSST = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_pICMSST"]);
            ICMS_vBCFCP = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_vBCFCP"]);
            ICMS_pFCP = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_pFCP"]);
            ICMS_vFCP = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_vFCP"]);
            ICMS_vBCFCPST = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_vBCFCPST"]);
            ICMS_pFCPST = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_pFCPST"]);
            ICMS_vFCPST = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_vFCPST"]);
            PISST_vBC = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_pisst_vBC"]);
            PISST_vPIS = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_pisst_vPIS"]);
            COFINSST_vBC = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_cofinsst_vBC"]);
            COFINSST_vCOFINS = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_cofinsst_vCOFINS"]);
            ImpostoDevol_pDevol = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_pDevol"]);
            ImpostoDevol_vIPIDevol = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_vIPIDevol"]);
            // Reset before the optional read, so a reload from a result set without these columns
            // does not keep values from an earlier row.
            DFe_Referenciado_Chave_Acesso = string.Empty;
            DFe_Referenciado_nItem = int.MinValue;
            // The referenced document columns are optional in the result set; nItem is read only
            // when it is not DBNull, and otherwise stays at int.MinValue.
            if (dsQry.Tables[0].Columns.Contains("fiotdr_chave_acesso"))
            {
                DFe_Referenciado_Chave_Acesso = dsQry.Tables[0].Rows[0]["fiotdr_chave_acesso"].ToString().Trim();
                if (!dsQry.Tables[0].Rows[0]["fiotdr_nitem"].Equals(DBNull.Value))
                {
                    DFe_Referenciado_nItem = System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiotdr_nitem"]);
                }
            }
            NFE_motDesICMS = dsQry.Tables[0].Rows[0]["fiot_motDesICMS"].ToString() ?? "9";
            ICMS_Diferimento_modBC = dsQry.Tables[0].Rows[0]["fiot_icms_dif_modBC"].ToString() ?? "3";
            ICMS_Diferimento_vICMSOp = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_dif_vICMSOp"]);
            ICMS_Diferimento_pDif = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_dif_pDif"]);
            ICMS_Diferimento_vICMSDif = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_dif_vICMSDif"]);
            ICMS_Diferimento_pFCPDif = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_dif_pFCPDif"]);
            ICMS_Diferimento_vFCPDif = System.Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_dif_vFCPDif"]);
            // Child records are loaded last because they look up by the Pkey and ID set above;
            // each one is a separate call on the same connection.
            _Carregar_Declaracoes_Importacao();
            _Carregar_Informacoes_Exportacao();
            _Carregar_IBS_CBS();
        }
        /// <summary>
        /// Remover a máscara da unidade
        /// </summary>
        public void Limpar_Mascara()
        {
            // Clears the mask only in the database; myFiot_pumc_fkey and the cached mask stay as
            // they were until the item is loaded again.
            Stored_Procedure spSql = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Limpar_Mascara");
            spSql.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            myConexao.Executar_Stored_Procedure(spSql);
        }
        /// <summary>
        /// Carrega a declaração de importação se existir
        /// </summary>
        private void _Carregar_Declaracoes_Importacao()
        {
            // Finds the import declarations by the item's Pkey and then loads each one through its
            // own Carregar, which costs one extra call per declaration.
            Stored_Procedure spSql = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item__Carregar_Declaracoes_Importacao");
            spSql.Adicionar_Parametro("@ftdi_fiot_fkey", SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(spSql);
            // A fresh list replaces the old one, so repeated loads do not duplicate entries.
            Declaracoes_Importacao = new List<clsNota_Fiscal_Propria_Item_DI>();
            foreach (DataRow lnhMedio in spSql.Retorno_DataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Propria_Item_DI objMedio = new clsNota_Fiscal_Propria_Item_DI(mySessao, myConexao);
                objMedio.ID = lnhMedio["ftdi_pkey"].ToString();
                objMedio.Carregar();
                Declaracoes_Importacao.Add(objMedio);
            }
            spSql.Retorno_DataSet.Dispose();
            spSql = null;
        }
        /// <summary>
        /// Carrega as informações de exportação
        /// </summary>
        private void _Carregar_Informacoes_Exportacao()
        {
            // Export details are built straight from the returned columns, with no per-row load,
            // unlike the import declarations.
            Stored_Procedure spSql = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item__Carregar_Informacoes_Exportacao");
            spSql.Adicionar_Parametro("@itexp_fiot_fkey", SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(spSql);
            Informacoes_Exportacao = new List<clsNota_Fiscal_Propria_Item_Exportacao>();
            foreach (DataRow lnhMedio in spSql.Retorno_DataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Propria_Item_Exportacao objMedio = new clsNota_Fiscal_Propria_Item_Exportacao(mySessao, myConexao);

                objMedio.Numero_Drawback = lnhMedio["itexp_numero_drawback"].ToString();
                objMedio.Numero_Registro_Exportacao = lnhMedio["itexp_expor_indireta_numero_registro"].ToString();
                // A new access key object is created for each row before its text is assigned.
                objMedio.Chave_Acesso_Referenciada = new clsChave_Acesso();
                objMedio.Chave_Acesso_Referenciada.Chave_Acesso = lnhMedio["itexp_expor_indireta_chave_nfe_recebida"].ToString();
                // Convert.ToDecimal on this column throws if the column holds DBNull.
                objMedio.Quantidade_Exportado = Convert.ToDecimal(lnhMedio["itexp_expor_indireta_qtde"]);

                Informacoes_Exportacao.Add(objMedio);
            }
            spSql.Retorno_DataSet.Dispose();
            spSql = null;
        }

        /// <summary>
        /// Carrega as informações da IBS/CBS
        /// </summary>
        private void _Carregar_IBS_CBS()
        {
            // The IBS/CBS record is found by the item's numeric ID, not by Pkey, so this needs the
            // ID set by _Carregar_Campos.
            clsNota_Fiscal_Propria_Item_IBS_CBS objIBS_CBS = new clsNota_Fiscal_Propria_Item_IBS_CBS(this.mySessao,this.myConexao);
            objIBS_CBS.ID = this.ID;
            // When nothing is found, IBS_CBS is set to null, so a value from an earlier load does
            // not survive a reload.
            if (objIBS_CBS.Carregar())
                IBS_CBS = objIBS_CBS;
            else
                IBS_CBS = null;
        }

        public void Atualizar_Informacao_Adicional_Item(string sInformacao)
        {
            // Writes the fiot_nfe_inf_adic column, which is the one _Carregar_Campos reads into
            // the system part; the in-memory NFE_infAdProd_Sistema keeps its old text until the
            // next load.
            Stored_Procedure spSql = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Atualizar_Inf_Ad");
            spSql.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            spSql.Adicionar_Parametro("@fiot_nfe_inf_adic", SqlDbType.VarChar, sInformacao);
            myConexao.Executar_Stored_Procedure(spSql);
        }
        /// <summary>
        /// Fills keys and transparency rates without a database call, so the lookup properties and
        /// computed amounts work on an item that was never loaded.
        /// </summary>
        public void Preencher_Em_Memoria(clsProduto objProduto, string sUnidade, string sCFOP, string sCST_Origem, string sCST_ICMS, string sCSOSN, string sCST_IPI, string sCST_PIS, string sCST_COFINS, string sInfAdProd_Sistema, decimal dLei_Municipal, decimal dLei_Estadual, decimal dLei_Federal)
        {
            // The product object is stored as given, so Produto returns it without a load; a null
            // product leaves the key empty.
            myProduto = objProduto;
            myFiot_prod_fkey = objProduto?.Pkey ?? string.Empty;
            // Null arguments become empty keys, and non-null ones are trimmed, so the lookup
            // getters skip a load for missing values.
            myFiot_prod_unit = (sUnidade ?? string.Empty).Trim();
            myFiot_clas_fkey = (sCFOP ?? string.Empty).Trim();
            myfiot_prod_trib_situ_a = (sCST_Origem ?? string.Empty).Trim();
            myfiot_prod_trib_situ = (sCST_ICMS ?? string.Empty).Trim();
            myFiot_cson_fkey = (sCSOSN ?? string.Empty).Trim();
            myFiot_csti_fkey = (sCST_IPI ?? string.Empty).Trim();
            myFiot_cstp_fkey = (sCST_PIS ?? string.Empty).Trim();
            myFiot_cstc_fkey = (sCST_COFINS ?? string.Empty).Trim();
            myNFE_infAdProd_Sistema = (sInfAdProd_Sistema ?? string.Empty).Trim();
            Lei_Transparencia_Aliquota_Municipal = dLei_Municipal;
            Lei_Transparencia_Aliquota_Estadual = dLei_Estadual;
            Lei_Transparencia_Aliquota_Federal = dLei_Federal;
            // Clearing the caches makes each getter load the record for the new key on its next
            // access; the product cache is not cleared because it was just assigned.
            myCFOP = null;
            myUnidade_Medida = null;
            myCST_ICMS_Origem = null;
            myCST_ICMS = null;
            myCST_IPI = null;
            myCST_PIS = null;
            myCST_COFINS = null;
            myCSOSN = null;
        }
        /// <summary>
        /// Apura os custos solicitados do item
        /// </summary>
        public void Apurar_Custo(bool bCusto_Medio_Retroativo, bool bCusto_Medio_Atual, bool bCusto_Reposicao_Atual, bool bCusto_Ultima_Entrada, bool bExplodir_Ordem_Producao)
        {
            // Costing writes by Pkey, so a Pkey is required even though Carregar itself could run
            // with an ID alone.
            if (string.IsNullOrWhiteSpace(Pkey)) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            // At least one of the four cost kinds has to be requested; asking only to use the
            // production order is rejected.
            if (!bCusto_Medio_Retroativo && !bCusto_Medio_Atual && !bCusto_Reposicao_Atual && !bCusto_Ultima_Entrada) { throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Nenhum tipo de custo informado para apuração")); }
            // Loads the row when the item is not marked as loaded; the result of Carregar is not
            // checked here.
            if (!Carregado) { Carregar(); }
            clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);
            // The stock location comes from the item's own stock movement when it has one.
            if (Kardex != null)
            {
                objAlmoxarifado.Pkey = Kardex.Almoxarifado.Pkey;
            }
            else
            {
                // Without a stock movement, a fixed location key is used.
                objAlmoxarifado.Pkey = "11111111-1111-1111-1111-111111111111";
            }
            // Without the production order option, each requested cost is worked out from the item
            // itself.
            if (!bExplodir_Ordem_Producao)
            {
                _Apurar_Custo_Sem_Explosao_OP(objAlmoxarifado, bCusto_Medio_Retroativo, bCusto_Medio_Atual, bCusto_Reposicao_Atual, bCusto_Ultima_Entrada);
            }
            else
            {
                if (bExplodir_Ordem_Producao)
                {
                    clsOrdem_Producao objOrdemProducao;
                    // The production order path is taken only when a technical sheet is found for
                    // the item; the sheet itself is only tested against null.
                    if (Pegar_Ficha_Tecnica() != null)
                    {
                        objOrdemProducao = Pegar_Ordem_Producao_Atrelada();
                        if (objOrdemProducao != null)
                        {
                            // Pegar_Ordem_Producao_Atrelada builds the order with the session
                            // only, so the order gets this item's connection before it computes
                            // costs.
                            objOrdemProducao.Conexao = myConexao;
                            // The order computes each requested cost, and the lines below copy
                            // those results onto the item, linked to the order's key.
                            objOrdemProducao.Apurar_Custo(bCusto_Medio_Retroativo, bCusto_Medio_Atual, bCusto_Reposicao_Atual, bCusto_Ultima_Entrada);
                            // Cost kinds are written in the same order as in
                            // _Apurar_Custo_Sem_Explosao_OP: replacement, current average,
                            // retroactive average and then last entry.
                            if (bCusto_Reposicao_Atual) { _Apurar_Custo_Reposicao_Atual_Atualizar_Apuracao(objOrdemProducao.Apuracao_Custo_Reposicao_Atual, objOrdemProducao); }
                            if (bCusto_Medio_Atual) { _Apurar_Custo_Medio_Atual_Atualizar_Apuracao(objOrdemProducao.Apuracao_Custo_Medio_Atual, null, objOrdemProducao); }
                            if (bCusto_Medio_Retroativo) { _Apurar_Custo_Medio_Retroativo_Atualizar_Apuracao(objOrdemProducao.Apuracao_Custo_Medio_Retroativo, null, objOrdemProducao); }
                            if (bCusto_Ultima_Entrada) { _Apurar_Custo_Ultima_Entrada_Atualizar_Apuracao(objOrdemProducao.Apuracao_Custo_Ultima_Entrada, null, null, objOrdemProducao); }
                        }
                        else
                        {
                            //Não tem op e forçaram explodir.............
                            _Apurar_Custo_Sem_Explosao_OP(objAlmoxarifado, bCusto_Medio_Retroativo, bCusto_Medio_Atual, bCusto_Reposicao_Atual, bCusto_Ultima_Entrada);
                        }
                    }
                    else
                    {
                        //Não tem ficha ou ficha nao é do mesmo produto da OP..................
                        _Apurar_Custo_Sem_Explosao_OP(objAlmoxarifado, bCusto_Medio_Retroativo, bCusto_Medio_Atual, bCusto_Reposicao_Atual, bCusto_Ultima_Entrada);
                    }
                }
            }
        }

        /// <summary>
        /// Executa o apuramento de custo quando a OP não foi explodida
        /// </summary>
        /// <param name="objAlmoxarifado"></param>
        /// <param name="bCusto_Medio_Retroativo"></param>
        /// <param name="bCusto_Medio_Atual"></param>
        /// <param name="bCusto_Reposicao_Atual"></param>
        /// <param name="bCusto_Ultima_Entrada"></param>
        private void _Apurar_Custo_Sem_Explosao_OP(clsAlmoxarifado objAlmoxarifado, bool bCusto_Medio_Retroativo, bool bCusto_Medio_Atual, bool bCusto_Reposicao_Atual, bool bCusto_Ultima_Entrada)
        {
            // Each flag runs its own procedure call on its own, so requesting several cost kinds
            // issues several writes in a fixed order.
            if (bCusto_Reposicao_Atual)
            {
                // Replacement cost passes only the item key; the procedure works out the value
                // itself, whereas the production order path passes a computed cost.
                _Apurar_Custo_Reposicao_Atual();
            }
            if (bCusto_Medio_Atual)
            {
                _Apurar_Custo_Medio_Atual(objAlmoxarifado);
            }
            if (bCusto_Medio_Retroativo)
            {
                _Apurar_Custo_Medio_Retroativo(objAlmoxarifado);
            }
            if (bCusto_Ultima_Entrada)
            {
                _Apurar_Custo_Ultima_Entrada();
            }
        }
        /// <summary>
        /// Pegar custo da última entrada
        /// </summary>
        private void _Apurar_Custo_Ultima_Entrada()
        {
            // Last entry cost is looked up from a new product object that carries only the item's
            // product key.
            clsNota_Fiscal_Terceiros_Item objItem;
            clsProduto objProduto = new clsProduto(mySessao, myConexao);
            objProduto.Pkey = myFiot_prod_fkey;
            // First choice is the last purchase on a third-party note; the item found is written
            // alongside the cost.
            decimal dCusto = objProduto.Pegar_Custo_Ultima_Compra(out objItem);
            if (objItem != null)
            {
                _Apurar_Custo_Ultima_Entrada_Atualizar_Apuracao(dCusto, objItem, null, null);
            }
            else
            {
                // Without a purchase, the last stock entry in Kardex is used instead; the object
                // created here is replaced by the out argument.
                Complexos.clsKardex objKardex = new Complexos.clsKardex(null);
                dCusto = objProduto.Pegar_Custo_Ultima_Entrada_Kardex(out objKardex);
                if (objKardex != null)
                {
                    _Apurar_Custo_Ultima_Entrada_Atualizar_Apuracao(dCusto, null, objKardex, null);
                }
                else
                {
                    // With neither source found, a cost of 0 is written with all references null.
                    _Apurar_Custo_Ultima_Entrada_Atualizar_Apuracao(0, null, null, null);
                }
            }
        }

        /// <summary>
        /// Writes the last entry cost, and each optional source that is null is sent as DBNull, so
        /// the procedure receives at most the sources that were given.
        /// </summary>
        private void _Apurar_Custo_Ultima_Entrada_Atualizar_Apuracao(decimal dCusto, clsNota_Fiscal_Terceiros_Item objItem, Complexos.clsKardex objKardex, clsOrdem_Producao objOrdem_Producao)
        {
            Stored_Procedure spSql = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Apurar_Custo_Ultima_Entrada_Atualizar_Apuracao");
            spSql.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            spSql.Adicionar_Parametro("@custo", SqlDbType.Decimal, dCusto);
            if (objItem != null)
            {
                spSql.Adicionar_Parametro("@fiit_pkey", SqlDbType.Char, objItem.Pkey);
            }
            else
            {
                spSql.Adicionar_Parametro("@fiit_pkey", SqlDbType.Char, DBNull.Value);
            }
            if (objKardex != null)
            {
                spSql.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, objKardex.ID);
            }
            else
            {
                spSql.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, DBNull.Value);
            }
            if (objOrdem_Producao != null)
            {
                // The order's Pkey has to be Guid text; anything else throws a FormatException
                // before the procedure call.
                spSql.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao.Pkey));
            }
            else
            {
                spSql.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            }
            myConexao.Executar_Stored_Procedure(spSql);
        }

        /// <summary>
        /// Pegar custo médio retroativo
        /// </summary>
        private void _Apurar_Custo_Medio_Retroativo(clsAlmoxarifado objAlmoxarifado)
        {
            // Retroactive average cost: the cost recorded on the item's own stock movement when it
            // has one, or otherwise the average as of the note's emission date.
            Complexos.clsKardex objKardex = null;
            decimal dCusto = 0;
            if (Kardex != null)
            {
                objKardex = Kardex;
                // Taken directly from the item's stock movement, with no new average calculation.
                dCusto = Kardex.Custo_Movimento;
            }
            else
            {
                // A note object keyed by the parent key is used only to fetch its emission date.
                clsNota_Fiscal_Propria objNotaFiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
                objNotaFiscal.Pkey = myFiot_fiou_fkey;
                DateTime dtDataMovimento = objNotaFiscal.Pegar_Data_Emissao();
                objKardex = new Complexos.clsKardex(null);
                clsProduto objProduto = new clsProduto(null);
                objProduto.Pkey = myFiot_prod_fkey;
                // The stock location's average as of that date; the Kardex entry returned through
                // the out argument is written with the cost.
                dCusto = objAlmoxarifado.Pegar_Custo_Medio(dtDataMovimento, objProduto, out objKardex);
            }
            _Apurar_Custo_Medio_Retroativo_Atualizar_Apuracao(dCusto, objKardex, null);
        }

        /// <summary>
        /// Writes the retroactive average with the optional Kardex and order references, sending
        /// DBNull for each one that is null.
        /// </summary>
        private void _Apurar_Custo_Medio_Retroativo_Atualizar_Apuracao(decimal dCusto, Complexos.clsKardex objKardex, clsOrdem_Producao objOrdem_Producao)
        {
            Stored_Procedure spSql = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Apurar_Custo_Medio_Retroativo");
            spSql.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            spSql.Adicionar_Parametro("@custo", System.Data.SqlDbType.Decimal, dCusto);
            if (objKardex != null)
            {
                spSql.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, objKardex.ID);
            }
            else
            {
                spSql.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, DBNull.Value);
            }
            if (objOrdem_Producao != null)
            {
                spSql.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao.Pkey));
            }
            else
            {
                spSql.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            }
            myConexao.Executar_Stored_Procedure(spSql);
        }

        /// <summary>
        /// Pegar custo médio atual
        /// </summary>
        private void _Apurar_Custo_Medio_Atual(clsAlmoxarifado objAlmoxarifado)
        {
            Complexos.clsKardex objKardex = new Complexos.clsKardex(null);
            clsProduto objProduto = new clsProduto(null);
            // The current average is taken as of the database server's date, not the local
            // machine's clock.
            DateTime dtDataMovimento = myConexao.Pegar_Data_Servidor();
            decimal dCusto = 0;
            objProduto.Pkey = myFiot_prod_fkey;
            // Same average lookup as the retroactive one, only with the server date in place of
            // the emission date.
            dCusto = objAlmoxarifado.Pegar_Custo_Medio(dtDataMovimento, objProduto, out objKardex);
            _Apurar_Custo_Medio_Atual_Atualizar_Apuracao(dCusto, objKardex, null);
        }

        /// <summary>
        /// Same parameter layout as the retroactive writer, but a different procedure.
        /// </summary>
        private void _Apurar_Custo_Medio_Atual_Atualizar_Apuracao(decimal dCusto, Complexos.clsKardex objKardex, clsOrdem_Producao objOrdem_Producao)
        {
            Stored_Procedure spSql = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Apurar_Custo_Medio_Atual_Atualizar_Apuracao");
            spSql.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            spSql.Adicionar_Parametro("@custo", System.Data.SqlDbType.Decimal, dCusto);
            if (objKardex != null)
            {
                spSql.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, objKardex.ID);
            }
            else
            {
                spSql.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, DBNull.Value);
            }
            if (objOrdem_Producao != null)
            {
                spSql.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao.Pkey));
            }
            else
            {
                spSql.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            }
            myConexao.Executar_Stored_Procedure(spSql);
        }

        /// <summary>
        /// Pegar custo de reposição atual
        /// </summary>
        private void _Apurar_Custo_Reposicao_Atual()
        {
            // Replacement cost taken from the product's registered data; no cost value is passed.
            Stored_Procedure spSql = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Apurar_Custo_Reposicao_Atual_Cadastro");
            spSql.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            myConexao.Executar_Stored_Procedure(spSql);
        }

        /// <summary>
        /// Used only on the production order path; it writes the cost that the order computed.
        /// </summary>
        private void _Apurar_Custo_Reposicao_Atual_Atualizar_Apuracao(decimal dCusto, clsOrdem_Producao objOrdem_Producao)
        {
            Stored_Procedure spSql = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Apurar_Custo_Reposicao_Atual_Atualizar_Apuracao");
            spSql.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            spSql.Adicionar_Parametro("@custo", SqlDbType.Decimal, dCusto);
            // There is no null branch here, so this expects a production order whose Pkey is Guid
            // text.
            spSql.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao.Pkey));
            myConexao.Executar_Stored_Procedure(spSql);
        }

        /// <summary>
        /// Retorna a Ordem de Produção que deu entrada no item da Nota Fiscal
        /// </summary>
        /// <returns>Ordem de Produção</returns>
        public clsOrdem_Producao Pegar_Ordem_Producao_Atrelada()
        {
            // All database lookups from here on key on Pkey and reject a blank one before calling
            // the database.
            if (Pkey.Trim() == string.Empty) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            Stored_Procedure spSql = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Pegar_Ordem_Producao_Atrelada");
            spSql.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(spSql);
            if (spSql.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Only Pkey is set, and the order is built without a connection, so callers must
                // give it one before loading or costing.
                clsOrdem_Producao objOrdemProducao = new clsOrdem_Producao(mySessao);
                objOrdemProducao.Pkey = spSql.Retorno_DataSet.Tables[0].Rows[0]["podp_pror_fkey"].ToString();
                return objOrdemProducao;
            }
            else
            {
                // Null means no production order is linked to this item.
                return null;
            }
        }
        /// <summary>
        /// Retorna a Ordem de Produção mais recente fechada no período cujo produto seja o mesmo em questão
        /// não importando se a mesma foi atrelada a um documento fiscal
        /// </summary>
        /// <returns>Ordem de Produção</returns>
        public clsOrdem_Producao Pegar_Ultima_Ordem_Producao()
        {
            // Same shape as Pegar_Ordem_Producao_Atrelada, but the key is read from the pror_pkey
            // column.
            if (Pkey.Trim() == string.Empty) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            Stored_Procedure spSql = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Pegar_Ultima_Ordem_Producao");
            spSql.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(spSql);
            if (spSql.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsOrdem_Producao objOrdemProducao = new clsOrdem_Producao(mySessao);
                objOrdemProducao.Pkey = spSql.Retorno_DataSet.Tables[0].Rows[0]["pror_pkey"].ToString();
                return objOrdemProducao;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Pegar a ficha técnica atrelada
        /// </summary>
        /// <returns></returns>
        public clsProduto_Ficha_Tecnica Pegar_Ficha_Tecnica()
        {
            if (Pkey.Trim() == string.Empty) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            Stored_Procedure spSql = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Pegar_Ficha_Tecnica");
            spSql.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(spSql);
            if (spSql.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsProduto_Ficha_Tecnica objFichaTecnica = new clsProduto_Ficha_Tecnica(mySessao);
                // Only the sheet's ID is set from prod_prmo_fkey; the sheet is not loaded here.
                objFichaTecnica.ID = spSql.Retorno_DataSet.Tables[0].Rows[0]["prod_prmo_fkey"].ToString();
                return objFichaTecnica;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the text in the Lotes column of the first row, or an empty string when the
        /// procedure returns no rows.
        /// </summary>
        public string Pegar_Resumo_Lotes()
        {
            if (Pkey.Trim() == string.Empty) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            Stored_Procedure spSql = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Item_Pegar_Resumo_Lotes");
            spSql.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            myConexao.Carregar_Stored_Procedure(spSql);
            if (spSql.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                return spSql.Retorno_DataSet.Tables[0].Rows[0]["Lotes"].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        public void Registrar_Separacao(decimal dQuantidade, string sLocalizacao = "", string sObservacoes = "")
        {
            if (Pkey.Trim() == string.Empty) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            Stored_Procedure spSql = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Item_Registrar_Separacao");
            // The session ID is sent with each separation.
            spSql.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
            spSql.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            spSql.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, dQuantidade);
            // Location and notes default to empty strings and are passed as VarChar.
            spSql.Adicionar_Parametro("@Localizacao", SqlDbType.VarChar, sLocalizacao);
            spSql.Adicionar_Parametro("@Observacoes", SqlDbType.VarChar, sObservacoes);
            myConexao.Executar_Stored_Procedure(spSql);
        }
        public decimal Pegar_Qtde_Pendente_Separacao()
        {
            if (Pkey.Trim() == string.Empty) { throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")); }
            Stored_Procedure spSql = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Item_Pegar_Qtde_Pendente_Separacao");
            spSql.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            // The pending quantity comes back through a return parameter rather than a result set,
            // and is read from Retorno_Valor once the procedure has run.
            spSql.Adicionar_Parametro_Retorno("@Quantidade", SqlDbType.Decimal);
            myConexao.Executar_Stored_Procedure(spSql);
            return Convert.ToDecimal(spSql.Retorno_Valor);
        }
        #endregion
    }
}
