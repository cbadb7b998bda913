/*
 * Represents one line of an own invoice. The line is loaded from a stored procedure into tax,
 * price and descriptive properties, and related entities are kept as keys that are loaded on first
 * read. Carregar picks the procedure by ID or by Pkey. _Carregar_Campos copies the row, resets
 * each cached related object, and then loads the import declarations, export data and IBS/CBS data
 * of the line. Apurar_Custo works on a loaded item and stores up to four cost figures, either from
 * stock and purchase data or, when asked, from a linked production order. The remaining methods
 * query or update single facts of the line by Pkey.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos.NFe;

namespace BriveVan.Objetos
{
	    /// <summary>
	    /// All database work runs on myConexao from ClasseBase. Related objects share that
	    /// connection when it is open, and otherwise get their own from its connection string.
	    /// </summary>
	    public class clsNota_Fiscal_Propria_Item : ClasseBase
        {

        #region Variáveis Privadas
        /// <summary>
        /// Stays Guid.Empty until a non-empty fiot_numero_fci value is loaded.
        /// </summary>
        private Guid myNumero_FCI;
        /// <summary>
        /// Product key, written only by _Carregar_Campos because Produto has no setter. The costing
        /// methods also use it to build bare product objects.
        /// </summary>
        private string myFiot_prod_fkey = string.Empty;
        private clsProduto myProduto = null;
        /// <summary>
        /// Each string key here is paired with the cached object after it. The key is what gets
        /// stored, and the object is filled only when its property is first read.
        /// </summary>
        private string myFiot_clas_fkey = string.Empty;
        private clsCFOP myCFOP = null;
        private string myFiot_prod_unit = string.Empty;
        private clsUnidade_Medida myUnidade_Medida = null;
        /// <summary>
        /// Zero means no stock movement. A positive value is the kardex ID used both by the lazy
        /// load and by Movimentou_Estoque.
        /// </summary>
        private int myFiot_kard_fkey = 0;
        private BriveVan.Objetos.Complexos.clsKardex myKardex = null;
        private string myfiot_prod_trib_situ_a = string.Empty;
        private clsCST_ICMS_Origem myCST_ICMS_Origem = null;
        private string myfiot_prod_trib_situ = string.Empty;
        private clsCST_ICMS myCST_ICMS = null;
        private string myFiot_csti_fkey = string.Empty;
        private clsCST_IPI myCST_IPI = null;
        private string myFiot_cstp_fkey = string.Empty;
        private clsCST_PIS myCST_PIS = null;
        private string myFiot_cstc_fkey = string.Empty;
        private clsCST_COFINS myCST_COFINS = null;
        /// <summary>
        /// Movement type key, read from the fiou_moty_fkey column of the item row.
        /// </summary>
        private string myFiou_moty_fkey = string.Empty;
        private clsTipo_Movimento myTipo_Movimento = null;
        private string myFiot_cson_fkey = string.Empty;
        private clsCSOSN myCSOSN = null;
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;
        /// <summary>
        /// Invoice key. The retroactive cost method also uses it to build an invoice and ask for
        /// its issue date.
        /// </summary>
        private string myFiot_fiou_fkey = string.Empty;
        /// <summary>
        /// Mask key. Unlike the other keys, it can become null through the Mascara_Unidade setter.
        /// </summary>
        private string myFiot_pumc_fkey = string.Empty;
        private clsMascara_Unidade myMascara_Unidade = null;
        /// <summary>
        /// User and system additional texts. Only the user part has a public setter, and
        /// NFE_infAdProd_Total joins the two.
        /// </summary>
        private string myNFE_infAdProd_Usuario = string.Empty;
        private string myNFE_infAdProd_Sistema = string.Empty;
        #endregion

        #region Propriedades Públicas

        /// <summary>
        /// Text key used by nearly every procedure in this class. Carregar overwrites it from the
        /// row even when the lookup was by ID.
        /// </summary>
        public string Pkey { get; set; } = string.Empty;                

        /// <summary>
        /// int.MinValue means unset. Carregar treats any value above -1 as a lookup key, so 0
        /// counts as set.
        /// </summary>
        public int ID{ get; set;} = int.MinValue;

        /// <summary>
        /// These *_ID properties return the raw stored keys without loading the related object, so
        /// reading them never touches the database.
        /// </summary>
        public string Unidade_Medida_ID
        {
            get
            {
                return myFiot_prod_unit;
            }
        }

        public string CFOP_ID
        {
            get
            {
                return myFiot_clas_fkey;
            }
        }

        public string CST_ICMS_Origem_ID
        {
            get
            {
                return myfiot_prod_trib_situ_a;
            }
        }

        public string CST_ICMS_ID
        {
            get
            {
                return myfiot_prod_trib_situ;
            }
        }

        public string CSOSN_ID
        {
            get 
            {
                return myFiot_cson_fkey;
            }
        }

        public string CST_IPI_ID
        {
            get
            {
                return myFiot_csti_fkey;
            }
        }

        public string CST_PIS_ID
        {
            get
            {
                return myFiot_cstp_fkey;
            }
        }

        public string CST_COFINS_ID
        {
            get
            {
                return myFiot_cstc_fkey;
            }
        }

        /// <summary>
        /// These ICMS, PIS and COFINS fields are copied from the row by _Carregar_Campos as stored,
        /// with no rounding or cross-checks.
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

        public decimal Lei_Transparencia_Valor_Municipal
        {
            get
            {
                // Each transparency amount is rounded to two places on its own, away from zero.
                // With quantity 3, unit price 10.05 and a rate of 4.5, 30.15 x 4.5 / 100 = 1.35675
                // becomes 1.36.
                return Math.Round((Quantidade * Valor_Unitario * Lei_Transparencia_Aliquota_Municipal) / 100, 2, MidpointRounding.AwayFromZero);
            }
        }

        public decimal Lei_Transparencia_Valor_Estadual
        {
            get
            {
                // Uses the municipal formula with the state rate. With quantity 2, unit price 10
                // and a rate of 13.45, 20 x 13.45 / 100 gives 2.69.
                return Math.Round((Quantidade * Valor_Unitario * Lei_Transparencia_Aliquota_Estadual) / 100, 2, MidpointRounding.AwayFromZero);
            }
        }

        public decimal Lei_Transparencia_Valor_Federal
        {
            get
            {
                // With quantity 1, unit price 99.99 and a rate of 7.5, 99.99 x 7.5 / 100 =
                // 7.49925, which rounds to 7.50.
                return Math.Round((Quantidade * Valor_Unitario * Lei_Transparencia_Aliquota_Federal) / 100, 2, MidpointRounding.AwayFromZero);
            }
        }
        
        /// <summary>
        /// The three rates have private setters and are written only by _Carregar_Campos. They stay
        /// 0 on an object that was never loaded, and every transparency value is then 0.
        /// </summary>
        public decimal Lei_Transparencia_Aliquota_Municipal { get; private set; }

        public decimal Lei_Transparencia_Aliquota_Estadual { get; private set; }

        public decimal Lei_Transparencia_Aliquota_Federal { get; private set; }

        public clsMascara_Unidade Mascara_Unidade
        {
            get
            {
                // The related object is loaded lazily and only when its key is not empty. Once
                // built, it is cached until _Carregar_Campos resets it to null.
                if (myMascara_Unidade == null && myFiot_pumc_fkey != string.Empty)
                {
                    // With the connection already open, the child shares it and is left open for
                    // the caller. Otherwise the child gets its own connection from the connection
                    // string and closes it right after loading.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                // The null-conditional keeps a null assignment from throwing, but the key then
                // becomes null instead of empty. The getter's != string.Empty test is true for
                // null, so the next read builds an object with a null ID.
                myFiot_pumc_fkey = myMascara_Unidade?.ID;
            }
        }

        /// <summary>
        /// The DIFAL fields are loaded from the row as stored. Nothing here derives one of them
        /// from another.
        /// </summary>
        public decimal ICMS_DIFAL_vBCUFDest { get; set; }
        public decimal ICMS_DIFAL_pFCPUFDest { get; set; }
        public decimal ICMS_DIFAL_pICMSUFDest { get; set; }
        public decimal ICMS_DIFAL_pICMSInter { get; set; }
        public decimal ICMS_DIFAL_pICMSInterPart { get; set; }
        public decimal ICMS_DIFAL_vFCPUFDest { get; set; }
        public decimal ICMS_DIFAL_vICMSUFDest { get; set; }
        public decimal ICMS_DIFAL_vICMSUFRemet { get; set; }

        public clsNota_Fiscal_Propria Nota_Fiscal_Propria
        {
            get
            {
                // The invoice is looked up by its text Pkey, not by a numeric ID.
                if (myNota_Fiscal_Propria == null && myFiot_fiou_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                // Unlike Mascara_Unidade, this setter dereferences the value, so assigning null
                // throws. The same holds for the other entity setters below.
                myFiot_fiou_fkey = myNota_Fiscal_Propria.Pkey;
            }
        }

        /// <summary>
        /// Import duty fields, copied from the row without change.
        /// </summary>
        public decimal II_Valor_IOF { get; set; }

        public decimal II_Valor_Despesas_Aduaneiras { get; set; }

        public decimal II_Valor { get; set; }

        public decimal II_BC_Valor { get; set; }

        public decimal ICMS_Reducao_Aliquota { get; set; }

        public decimal IVA { get; set; }

        /// <summary>
        /// CSOSN and the CST properties below use the same lazy load as Mascara_Unidade, each
        /// setting the related object's ID from its text key.
        /// </summary>
        public clsCSOSN CSOSN
        {
            get
            {
                if (myCSOSN == null && myFiot_cson_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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

        public decimal Lei_Transparencia_Valor_Total
        {
            get
            {
                // The total adds the three values after each has been rounded, so it can differ by
                // a cent from rounding the sum of the raw amounts.
                return Lei_Transparencia_Valor_Municipal + Lei_Transparencia_Valor_Estadual + Lei_Transparencia_Valor_Federal;
            }
        }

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

        public clsTipo_Movimento Tipo_Movimento
        {
            get
            {
                if (myTipo_Movimento == null && myFiou_moty_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myTipo_Movimento = new clsTipo_Movimento(mySessao, myConexao);
                        // Tipo_Movimento, Produto and Nota_Fiscal_Propria are looked up by Pkey.
                        // The CST, CSOSN, CFOP, unit and mask objects are looked up by ID instead.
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

        public clsCST_COFINS CST_COFINS
        {
            get
            {
                if (myCST_COFINS == null && myFiot_cstc_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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

        public clsCST_PIS CST_PIS
        {
            get
            {
                if (myCST_PIS == null && myFiot_cstp_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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

        public clsCST_IPI CST_IPI
        {
            get
            {
                if (myCST_IPI == null && myFiot_csti_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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

        public clsCST_ICMS CST_ICMS
        {
            get
            {
                if (myCST_ICMS == null && myfiot_prod_trib_situ != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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

        public clsCST_ICMS_Origem CST_ICMS_Origem
        {
            get
            {
                if (myCST_ICMS_Origem == null && myfiot_prod_trib_situ_a != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
        /// Read-only: the kardex is reached only through the key written by _Carregar_Campos.
        /// Apurar_Custo reads it, which can trigger this load and the database calls it brings.
        /// </summary>
        public BriveVan.Objetos.Complexos.clsKardex Kardex
        {
            get
            {
                // The kardex key is an int, and zero means no stock movement, so no lazy load is
                // tried.
                if (myKardex == null && myFiot_kard_fkey!=0)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myKardex = new BriveVan.Objetos.Complexos.clsKardex(mySessao, myConexao);
                        // The int key is turned into text because the kardex object's ID is a
                        // string.
                        myKardex.ID = myFiot_kard_fkey.ToString();
                        myKardex.Carregar();
                    }
                    else
                    {
                        myKardex = new BriveVan.Objetos.Complexos.clsKardex(mySessao, myConexao.String_Conexao);
                        myKardex.ID = myFiot_kard_fkey.ToString();
                        myKardex.Carregar();
                        myKardex.Conexao.Fechar();
                    }
                }
                return myKardex;
            }
        }

        public bool Movimentou_Estoque
        {
            get
            {
                // Only a positive kardex key counts as a stock movement. Zero is written by
                // _Carregar_Campos when the column is empty.
                return myFiot_kard_fkey > 0;
            }
        }

        /// <summary>
        /// Discount share of this line, loaded as stored. Total_Produto_Servico does not subtract
        /// it.
        /// </summary>
        public decimal Desconto_Rateado  { get; set; }


        public Guid Numero_FCI
        {
            get
            {
                return myNumero_FCI;
            }
            set
            {
                myNumero_FCI = value;
            }
        }

        public decimal Total_Produto_Servico
        {
            get
            {
                // Rounded to two places away from zero, so 3 x 1.335 = 4.005 becomes 4.01.
                return Math.Round(Quantidade * Valor_Unitario, 2, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Valor_Unitario and Quantidade feed Total_Produto_Servico and the transparency values.
        /// _Carregar_Campos also uses them to rebuild a missing IPI base, which is why they are
        /// loaded before that step.
        /// </summary>
        public decimal Valor_Unitario { get; set; }

        public decimal Quantidade { get; set; }

        public clsUnidade_Medida Unidade_Medida
        {
            get
            {
                if (myUnidade_Medida == null && myFiot_prod_unit != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
        /// Loads the CFOP on first read from myFiot_clas_fkey, the same key that CFOP_ID returns.
        /// </summary>
        public clsCFOP CFOPP
        {
            get
            {
                if (myCFOP == null && myFiot_clas_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
        /// Read-only: the product key changes only in _Carregar_Campos, which also clears this
        /// cache.
        /// </summary>
        public clsProduto Produto
        {
            get
            {
                if (myProduto == null && myFiot_prod_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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

        public decimal ISS_Aliquota { get; set; }

        /// <summary>
        /// The setter changes only the in-memory text. Nothing in this class writes the user text
        /// back to the database.
        /// </summary>
        public string NFE_infAdProd_Usuario 
        {
            get
            {
                return myNFE_infAdProd_Usuario;
            }
            set
            {
                myNFE_infAdProd_Usuario = value;
            }
        }

        /// <summary>
        /// Has no setter. Atualizar_Informacao_Adicional_Item changes the stored value, but this
        /// property shows the new text only after the next Carregar.
        /// </summary>
        public string NFE_infAdProd_Sistema 
        {
            get
            {
                return myNFE_infAdProd_Sistema;
            }            
        }

        public string NFE_infAdProd_Total
        {
            get
            {
                // The system text comes first and the user text second. Trim drops the joining
                // space when either part is empty, so two empty parts give an empty string.
                return (myNFE_infAdProd_Sistema + " " + myNFE_infAdProd_Usuario).Trim();
            }
        }

        public decimal IPI_qUnid { get; set; }
        public decimal IPI_vUnid { get; set; }
        public decimal ImpostoDevol_pDevol { get; set; }
        public decimal ImpostoDevol_vIPIDevol { get; set; }

        /// <summary>
        /// The string fields below are copied from the row. CEST, indEscala, CNPJFab and cBenef are
        /// taken without Trim.
        /// </summary>
        public string Descricao_Tecnica { get; set; } = string.Empty;
        public string CEST { get; set; } = string.Empty;
        public string indEscala { get; set; } = string.Empty;
        public string CNPJFab { get; set; } = string.Empty;
        public string cBenef { get; set; } = string.Empty;

        /// <summary>
        /// _Carregar_Informacoes_Exportacao replaces this list with a new instance on every load. A
        /// reference taken before Carregar keeps the old list.
        /// </summary>
        public List<clsNota_Fiscal_Propria_Item_Exportacao> Informacoes_Exportacao { get; set; } = new List<clsNota_Fiscal_Propria_Item_Exportacao>();
        public string CENQ_IPI { get; set; } = string.Empty;

        /// <summary>
        /// These defaults hold only until Carregar runs, which overwrites both from the row, even
        /// with empty text.
        /// </summary>
        public string NFE_motDesICMS { get; set; } = "9";
        public string ICMS_Diferimento_modBC { get; set; } = "3";
        public decimal ICMS_Diferimento_vICMSOp { get; set; }
        public decimal ICMS_Diferimento_pDif { get; set; }
        public decimal ICMS_Diferimento_vICMSDif { get; set; }
        public decimal ICMS_Diferimento_pFCPDif { get; set; }
        public decimal ICMS_Diferimento_vFCPDif { get; set; }

        /// <summary>
        /// Rebuilt on each load by _Carregar_Declaracoes_Importacao, with one entry per returned
        /// row, each loaded with its own query.
        /// </summary>
        public List<clsNota_Fiscal_Propria_Item_DI> Declaracoes_Importacao { get; set; } = new List<clsNota_Fiscal_Propria_Item_DI>();
        public string Posicao_Pedido_Compra_Cliente { get; set; } = string.Empty;
        /// <summary>
        /// Set only from the row. Total_Produto_Servico and the transparency values are computed
        /// whether it is true or false.
        /// </summary>
        public bool Item_Entra_Total_Nota { get; set; } = false;

        public string Descricao_Mascarada { get; set; } = string.Empty;
        public string Numero_Pedido_Cliente { get; set; } = string.Empty;

        public string Descricao { get; set; } = string.Empty;
        public string Codigo { get; set; } = string.Empty;
        public int Sequencia { get; set; } = 0;

        /// <summary>
        /// Null both before any load and after a load that finds no IBS/CBS record for this ID.
        /// </summary>
        public clsNota_Fiscal_Propria_Item_IBS_CBS IBS_CBS { get; set; } = null;

        #endregion



        #region Construtores

        /// <summary>
        /// The constructors differ only in what ClasseBase receives: the session alone, a
        /// connection string, or an existing connection object that child objects can then share.
        /// </summary>
        public clsNota_Fiscal_Propria_Item(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsNota_Fiscal_Propria_Item(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsNota_Fiscal_Propria_Item(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos Públicos

        public void Salvar()
        {
            
        }
        
        #region Carregar
        /// <summary>
        /// Carrega as propriedades com base na informação da chavê do indivíduo
        /// </summary>
        /// <returns>
        /// true - Registro encontrado e carregado
        /// false - Registro não encontrado
        /// </returns>
        /// <exception cref="CampoNaoPreenchido_Exception">
        /// Campos Obrigatórios não preenchidos. Maiores informações: CodigoErro do DBSys
        /// </exception>
        /// <exception cref="CALTARIXException">
        /// Erro Genérico sem tratamento pela API. Provavelmente advindo do banco de dados, DB Sys
        /// </exception>
        public bool Carregar()
        {
            // A record can be found either by ID or by Pkey. ID starts at int.MinValue, so any
            // negative ID means the ID was not set.
            if(string.IsNullOrWhiteSpace(Pkey) && ID < 0)
            {
                // The error names ID even when Pkey was the other accepted key.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            
            Stored_Procedure objTrans;
            // ID takes precedence. When both are set, Pkey is ignored and the ID procedure is
            // used.
            if(ID > -1)
            {
                objTrans = new Stored_Procedure("sp_clsNota_Fiscal_Propria_item_Carregar_ID");
                
                objTrans.Adicionar_Parametro("@fiot_id", SqlDbType.Int, ID);
            }
            else
            {
                // The Pkey lookup uses a differently named procedure. Both procedures must return
                // the full column set that _Carregar_Campos reads, or it throws on a missing
                // column.
                objTrans = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Carregar_ID");

                objTrans.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            }
            try
            {
                // Only failures of this query are translated. Errors raised later in
                // _Carregar_Campos or in the child loads reach the caller untranslated.
                myConexao.Carregar_Stored_Procedure(objTrans);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);                
            }

            // No row means not found, and the fields keep their current values. Only the first row
            // is read, even when the procedure returns more.
            if (objTrans.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objTrans.Retorno_DataSet);
            }

            // The count is read again after the copy. The child loads use their own result sets,
            // so this table is unchanged by them.
            bool bRetorno = objTrans.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objTrans.Retorno_DataSet.Dispose();
            objTrans = null;
            
            return bRetorno;
        }
        
        /// <summary>
        /// Copies row 0 of table 0 column by column. Every Convert.ToDecimal and Convert.ToInt32
        /// and the bool cast here throw on DBNull, so those columns must come back filled.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // The item is marked as loaded before any field is read. If a conversion below throws,
            // Carregado stays true with the fields only partly filled.
            myCarregado = true;

            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiot_id"]);
            // Pkey is replaced from the row even after a lookup by ID, and the child loads at the
            // end depend on this value.
            Pkey = dsQry.Tables[0].Rows[0]["fiot_pkey"].ToString();
            myFiot_prod_fkey = dsQry.Tables[0].Rows[0]["fiot_prod_fkey"].ToString();
            // Each cached related object is cleared right after its key changes, so the next read
            // reloads it for the new key.
            myProduto = null;
            ICMS_Valor_Desoneracao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_desoneracao_icms"]);
            PIS_Valor_Desoneracao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_desoneracao_pis"]);
            COFINS_Valor_Desoneracao = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_desoneracao_cofins"]);
            
            // The customer order fields, descriptions, CFOP key and unit key are trimmed. The tax
            // situation keys further down are taken as returned.
            Numero_Pedido_Cliente = dsQry.Tables[0].Rows[0]["fiot_cust_invo"].ToString().Trim();
            Descricao_Mascarada = dsQry.Tables[0].Rows[0]["fiot_prod_desc_mascara"].ToString().Trim();
            myFiot_clas_fkey = dsQry.Tables[0].Rows[0]["fiot_clas_fkey"].ToString().Trim();
            myCFOP = null;
            myFiot_prod_unit = dsQry.Tables[0].Rows[0]["fiot_prod_unit"].ToString().Trim();
            myUnidade_Medida = null;
            Quantidade = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_qty"]);
            Valor_Unitario = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_unit_pric"]);
            // A direct cast, so fiot_entra_total_nf must hold a bit value; DBNull here throws
            // InvalidCastException.
            Item_Entra_Total_Nota = (bool)dsQry.Tables[0].Rows[0]["fiot_entra_total_nf"];
            Posicao_Pedido_Compra_Cliente = dsQry.Tables[0].Rows[0]["fiot_num_item_pc"].ToString().Trim();

            // An empty FCI column leaves myNumero_FCI at its previous value, Guid.Empty on a fresh
            // object, and does not clear it. Any non-empty text must parse as a Guid or Guid.Parse
            // throws.
            if(dsQry.Tables[0].Rows[0]["fiot_numero_fci"].ToString() != string.Empty)
            {
                myNumero_FCI = Guid.Parse(dsQry.Tables[0].Rows[0]["fiot_numero_fci"].ToString());
            }

            // The sequence goes through Int16, so a value above 32767 throws OverflowException
            // even though Sequencia is an int.
            Sequencia = Convert.ToInt16(dsQry.Tables[0].Rows[0]["fiot_sequ"].ToString());
            Codigo = dsQry.Tables[0].Rows[0]["fiot_prod_bar__code"].ToString().Trim();
            Descricao = dsQry.Tables[0].Rows[0]["fiot_prod_desc"].ToString().Trim();
            Desconto_Rateado = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_desconto_rateado_valor"]);

            // A DBNull kardex key becomes an empty string through ToString, which maps to 0,
            // meaning no stock movement.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["fiot_kard_fkey"].ToString()))
                myFiot_kard_fkey = Convert.ToInt32(dsQry.Tables[0].Rows[0]["fiot_kard_fkey"]); 
            else
                myFiot_kard_fkey = 0;
            myKardex = null;

            myfiot_prod_trib_situ_a = dsQry.Tables[0].Rows[0]["fiot_prod_trib_situ_a"].ToString();
            myCST_ICMS_Origem = null;
            myfiot_prod_trib_situ = dsQry.Tables[0].Rows[0]["fiot_prod_trib_situ"].ToString();
            myCST_ICMS = null;
            myFiot_csti_fkey = dsQry.Tables[0].Rows[0]["fiot_csti_fkey"].ToString();
            myCST_IPI = null;
            // CENQ_IPI is read from the fiot_spcei_id column.
            CENQ_IPI = dsQry.Tables[0].Rows[0]["fiot_spcei_id"].ToString();
            myFiot_cstp_fkey = dsQry.Tables[0].Rows[0]["fiot_cstp_fkey"].ToString();
            myCST_PIS = null;
            myFiot_cstc_fkey = dsQry.Tables[0].Rows[0]["fiot_cstc_fkey"].ToString();
            myCST_COFINS = null;
            myFiou_moty_fkey = dsQry.Tables[0].Rows[0]["fiou_moty_fkey"].ToString();
            myTipo_Movimento = null;

            // Tax bases, rates and amounts are taken as stored. None is recalculated from the
            // others, except the IPI base in the case below.
            ICMS_BC_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_valor_base"]);
            ICMS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_tax1_rate"]);
            ICMS_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_valor"]);
            ICMS_ST_BC_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_valor_base_subst_trib"]);
            // ICMS_ST_Aliquota and ICMS_pICMSST both read fiot_icms_pICMSST, so after a load they
            // always hold the same value.
            ICMS_ST_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_pICMSST"]);
            ICMS_ST_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_valor_subst_trib"]);
            
            if (Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_ipi_valor"]) > 0 && Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_ipi_valor_bc"]) == 0)
            {
                // When the stored IPI value is positive but its base is zero, the base is rebuilt
                // as Quantidade * Valor_Unitario without rounding, so 3 x 1.335 gives 4.005 rather
                // than the 4.01 of Total_Produto_Servico. Quantidade and Valor_Unitario must
                // already be loaded above this line or the base comes out zero.
                IPI_BC_Valor = this.Quantidade * this.Valor_Unitario;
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
            ICMS_Reducao_Aliquota = Convert.ToDecimal( dsQry.Tables[0].Rows[0]["fiot_tax1_redu"]);
            II_BC_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_ii_valor_base_calculo"]);
            II_Valor = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_ii_valor"]);
            II_Valor_Despesas_Aduaneiras = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_ii_valor_desp_aduaneiras"]);
            II_Valor_IOF = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_ii_valor_iof"]);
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

            CEST = dsQry.Tables[0].Rows[0]["fiot_cest"].ToString();
            indEscala = dsQry.Tables[0].Rows[0]["fiot_indEscala"].ToString();
            CNPJFab = dsQry.Tables[0].Rows[0]["fiot_CNPJFab"].ToString();
            cBenef = dsQry.Tables[0].Rows[0]["fiot_cBenef"].ToString();
            
            // ISS_Aliquota reads fiot_tax3_rate. The ICMS and IPI rates come from fiot_tax1_rate
            // and fiot_tax2_rate above.
            ISS_Aliquota = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_tax3_rate"]);
            Descricao_Tecnica = dsQry.Tables[0].Rows[0]["fiot_prod_desc_tecn"].ToString();

            // The mask object is not reset here, so a Mascara_Unidade already cached stays in
            // place even if this key changed.
            myFiot_pumc_fkey = dsQry.Tables[0].Rows[0]["fiot_pumc_fkey"].ToString();
            
            Lei_Transparencia_Aliquota_Federal = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_aliquota_transparencia_federal"]);
            Lei_Transparencia_Aliquota_Estadual = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_aliquota_transparencia_estadual"]);
            Lei_Transparencia_Aliquota_Municipal = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_aliquota_transparencia_municipal"]);
            // Both additional texts are stored raw. NFE_infAdProd_Total does the only trimming,
            // when it joins them.
            myNFE_infAdProd_Usuario = dsQry.Tables[0].Rows[0]["fiot_nfe_inf_adic_user"].ToString();
            myNFE_infAdProd_Sistema = dsQry.Tables[0].Rows[0]["fiot_nfe_inf_adic"].ToString();
            
            ICMS_vBCSTRet = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_vBCSTRet"]);
            ICMS_pST = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_pST"]);
            ICMS_vICMSSTRet = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_vICMSSTRet"]);
            ICMS_pICMSST = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_pICMSST"]);
            ICMS_vBCFCP = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_vBCFCP"]);
            ICMS_pFCP = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_pFCP"]);
            ICMS_vFCP = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_vFCP"]);
            ICMS_vBCFCPST = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_vBCFCPST"]);
            ICMS_pFCPST = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_pFCPST"]);
            ICMS_vFCPST = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_vFCPST"]);
            PISST_vBC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_pisst_vBC"]);
            PISST_vPIS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_pisst_vPIS"]);
            COFINSST_vBC = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_cofinsst_vBC"]);
            COFINSST_vCOFINS = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_cofinsst_vCOFINS"]);

            ImpostoDevol_pDevol = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_pDevol"]);
            ImpostoDevol_vIPIDevol = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_vIPIDevol"]);

            NFE_motDesICMS = dsQry.Tables[0].Rows[0]["fiot_motDesICMS"].ToString();
            ICMS_Diferimento_modBC = dsQry.Tables[0].Rows[0]["fiot_icms_dif_modBC"].ToString();            
            ICMS_Diferimento_vICMSOp = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_dif_vICMSOp"]);
            ICMS_Diferimento_pDif = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_dif_pDif"]);
            ICMS_Diferimento_vICMSDif = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_dif_vICMSDif"]);
            ICMS_Diferimento_pFCPDif = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_dif_pFCPDif"]);
            ICMS_Diferimento_vFCPDif = Convert.ToDecimal(dsQry.Tables[0].Rows[0]["fiot_icms_dif_vFCPDif"]);

            // The child loads query by Pkey or ID, so they must run after both have been set from
            // the row above. They also run only when a row was found.
            _Carregar_Declaracoes_Importacao();
            // Each child load runs its own queries on the same connection, one after the other,
            // with no transaction of its own.
            _Carregar_Informacoes_Exportacao();
            // Runs last and uses ID, which fiot_id set at the start of this method.
            _Carregar_IBS_CBS();
        }

        /// <summary>
        /// Runs the procedure for the stored row by Pkey. Neither myFiot_pumc_fkey nor a cached
        /// Mascara_Unidade changes in memory, and Carregar does not clear the cached mask object
        /// either.
        /// </summary>
        public void Limpar_Mascara()
        {
            Stored_Procedure objTrans = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Limpar_Mascara");

            objTrans.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            
            myConexao.Executar_Stored_Procedure(objTrans);
        }

        /// <summary>
        /// The procedure returns the declaration keys for this line's Pkey. Each declaration is
        /// then loaded with its own Carregar on the shared connection, so n declarations cost n + 1
        /// queries.
        /// </summary>
        private void _Carregar_Declaracoes_Importacao()
        {
            Stored_Procedure objTrans = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item__Carregar_Declaracoes_Importacao");

            objTrans.Adicionar_Parametro("@ftdi_fiot_fkey", SqlDbType.Char, Pkey);

            myConexao.Carregar_Stored_Procedure(objTrans);
         
            // The list is rebuilt from scratch, so an empty result gives an empty list rather than
            // keeping the earlier entries.
            Declaracoes_Importacao = new List<clsNota_Fiscal_Propria_Item_DI>();
            
            foreach (DataRow objRow in objTrans.Retorno_DataSet.Tables[0].Rows)
            {
               clsNota_Fiscal_Propria_Item_DI objDI = new clsNota_Fiscal_Propria_Item_DI(mySessao, myConexao);
               objDI.ID = objRow["ftdi_pkey"].ToString();
               objDI.Carregar();
               
               Declaracoes_Importacao.Add(objDI);
            }

            objTrans.Retorno_DataSet.Dispose();
            objTrans = null;

        }

        /// <summary>
        /// Unlike the declarations, the export entries are built straight from the returned
        /// columns, with no further query per row.
        /// </summary>
        private void _Carregar_Informacoes_Exportacao()
        {
            Stored_Procedure objTrans = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item__Carregar_Informacoes_Exportacao");

            objTrans.Adicionar_Parametro("@itexp_fiot_fkey", SqlDbType.Char, Pkey);

            myConexao.Carregar_Stored_Procedure(objTrans);

            Informacoes_Exportacao = new List<clsNota_Fiscal_Propria_Item_Exportacao>();

            foreach (DataRow objRow in objTrans.Retorno_DataSet.Tables[0].Rows)
            {
                clsNota_Fiscal_Propria_Item_Exportacao objItemExportacao = new clsNota_Fiscal_Propria_Item_Exportacao(mySessao, myConexao);
                objItemExportacao.Numero_Drawback = objRow["itexp_numero_drawback"].ToString();
                objItemExportacao.Numero_Registro_Exportacao = objRow["itexp_expor_indireta_numero_registro"].ToString();
                // Each entry gets a new clsChave_Acesso that holds only the access key text of the
                // received invoice.
                objItemExportacao.Chave_Acesso_Referenciada = new clsChave_Acesso();
                objItemExportacao.Chave_Acesso_Referenciada.Chave_Acesso = objRow["itexp_expor_indireta_chave_nfe_recebida"].ToString();
                // Convert.ToDecimal throws on a DBNull quantity, which aborts the rest of the item
                // load.
                objItemExportacao.Quantidade_Exportado = Convert.ToDecimal(objRow["itexp_expor_indireta_qtde"]);                

                Informacoes_Exportacao.Add(objItemExportacao);
            }

            objTrans.Retorno_DataSet.Dispose();
            objTrans = null;            

        }

        private void _Carregar_IBS_CBS()
        {
            // The IBS/CBS record is looked up by the numeric ID, not by Pkey. Missing data leaves
            // IBS_CBS null rather than an empty object.
            clsNota_Fiscal_Propria_Item_IBS_CBS objNFPI_IBS_CBS = new clsNota_Fiscal_Propria_Item_IBS_CBS(mySessao, myConexao);
            // ID has already been set from fiot_id by _Carregar_Campos when this runs.
            objNFPI_IBS_CBS.ID = this.ID;
            if (objNFPI_IBS_CBS.Carregar())
                IBS_CBS = objNFPI_IBS_CBS;
            else
                IBS_CBS = null;
        }



        #endregion

        #region Atualizar Informacao Adicional Item

        public void Atualizar_Informacao_Adicional_Item(string sInformacao)
        {
            Stored_Procedure objTrans = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Atualizar_Inf_Ad");
            
            objTrans.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            objTrans.Adicionar_Parametro("@fiot_nfe_inf_adic", SqlDbType.VarChar, sInformacao);
            
            myConexao.Executar_Stored_Procedure(objTrans);

        }

        #endregion

        #region Apurar Custo

        /// <summary>
        /// Stores cost figures for this line through stored procedures. Nothing is returned, and
        /// the item's own properties are not changed.
        /// </summary>
        public void Apurar_Custo(bool bCusto_Medio_Retroativo, bool bCusto_Medio_Atual, bool bCusto_Reposicao_Atual, bool bCusto_Ultima_Entrada, bool bExplodir_Ordem_Producao)
        {
            // Only Pkey is checked here, although Carregar below could also work from ID alone.
            if (string.IsNullOrWhiteSpace(Pkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }
            // At least one costing method must be requested. bExplodir_Ordem_Producao alone is not
            // enough.
            if (!bCusto_Medio_Retroativo && !bCusto_Medio_Atual && !bCusto_Reposicao_Atual && !bCusto_Ultima_Entrada)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Nenhum tipo de custo informado para apuração"));
            }

            // Loading fills the kardex and product keys that the costing below relies on.
            if (!Carregado)
                Carregar();

            // The warehouse object carries only a key. It is passed only to the two average-cost
            // methods.
            clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(mySessao, myConexao);
            // When there is no stock movement, a fixed placeholder warehouse key is used so the
            // average-cost lookups still have a warehouse.
            if (this.Kardex != null)
                objAlmoxarifado.Pkey = this.Kardex.Almoxarifado.Pkey;
            else
                objAlmoxarifado.Pkey = "11111111-1111-1111-1111-111111111111";

            // When the bill of materials or the linked production order is missing, the code falls
            // back to costing without exploding the order.
            if (!bExplodir_Ordem_Producao) // realiza a apuração sem explosão de ordem de produção
            {
                // Without explosion, the costs come from the product's own purchase, kardex and
                // registry data.
                _Apurar_Custo_Sem_Explosao_OP(objAlmoxarifado, bCusto_Medio_Retroativo, bCusto_Medio_Atual, bCusto_Reposicao_Atual, bCusto_Ultima_Entrada);
            }
            else if (bExplodir_Ordem_Producao) // realiza a apuração e explodindo a ordem de produção
            {
                // The bill of materials is only tested against null. Its content is not read.
                clsProduto_Ficha_Tecnica objProducaoFichaTecnica = this.Pegar_Ficha_Tecnica();
                if (objProducaoFichaTecnica != null)
                {
                    // The linked order is fetched only after a bill of materials is found. A
                    // product with an order but no bill of materials is therefore costed directly.
                    clsOrdem_Producao objOrdem_Producao = this.Pegar_Ordem_Producao_Atrelada();

                    if (objOrdem_Producao != null)
                    {
                        // The order was created without a connection in
                        // Pegar_Ordem_Producao_Atrelada, so it is given this item's connection
                        // before its costing runs.
                        objOrdem_Producao.Conexao = myConexao;
                        // The order computes every requested method first. Its Apuracao_* results
                        // are then written onto this line one by one, in the same order as
                        // _Apurar_Custo_Sem_Explosao_OP uses.
                        objOrdem_Producao.Apurar_Custo(bCusto_Medio_Retroativo, bCusto_Medio_Atual, bCusto_Reposicao_Atual, bCusto_Ultima_Entrada);

                        if (bCusto_Reposicao_Atual)
                        {
                            // Each requested method stores the cost the production order
                            // calculated, with the order key and no kardex or purchase item.
                            _Apurar_Custo_Reposicao_Atual_Atualizar_Apuracao(objOrdem_Producao.Apuracao_Custo_Reposicao_Atual, objOrdem_Producao);
                        }

                        if (bCusto_Medio_Atual)
                        {
                            _Apurar_Custo_Medio_Atual_Atualizar_Apuracao(objOrdem_Producao.Apuracao_Custo_Medio_Atual, null, objOrdem_Producao);
                        }

                        if (bCusto_Medio_Retroativo)
                        {
                            _Apurar_Custo_Medio_Retroativo_Atualizar_Apuracao(objOrdem_Producao.Apuracao_Custo_Medio_Retroativo, null, objOrdem_Producao);
                        }

                        if (bCusto_Ultima_Entrada)
                        {
                            _Apurar_Custo_Ultima_Entrada_Atualizar_Apuracao(objOrdem_Producao.Apuracao_Custo_Ultima_Entrada, null, null, objOrdem_Producao);
                        }
                    }
                    else // caso o produto não tenha ordem de produção, realiza a apuração sem explodir a Ordem de Produção
                    {
                        _Apurar_Custo_Sem_Explosao_OP(objAlmoxarifado, bCusto_Medio_Retroativo, bCusto_Medio_Atual, bCusto_Reposicao_Atual, bCusto_Ultima_Entrada);
                    }
                }
                else // caso o produto não tenha ficha técnica realiza a apuração sem explodir a Ordem de Produção
                {
                    _Apurar_Custo_Sem_Explosao_OP(objAlmoxarifado, bCusto_Medio_Retroativo, bCusto_Medio_Atual, bCusto_Reposicao_Atual, bCusto_Ultima_Entrada);
                }
            }

        }

        /// <summary>
        /// The methods run in a fixed order: replacement, current average, retroactive average,
        /// last entry. Each one writes its own stored procedure call.
        /// </summary>
        private void _Apurar_Custo_Sem_Explosao_OP(clsAlmoxarifado objAlmoxarifado,  bool bCusto_Medio_Retroativo, bool bCusto_Medio_Atual, bool bCusto_Reposicao_Atual, bool bCusto_Ultima_Entrada)
        {
            if (bCusto_Reposicao_Atual)
                _Apurar_Custo_Reposicao_Atual();

            if (bCusto_Medio_Atual)
                _Apurar_Custo_Medio_Atual(objAlmoxarifado);

            if (bCusto_Medio_Retroativo)
                _Apurar_Custo_Medio_Retroativo(objAlmoxarifado);

            if (bCusto_Ultima_Entrada)
                _Apurar_Custo_Ultima_Entrada();
        }

        /// <summary>
        /// Works out the last-entry cost from myFiot_prod_fkey alone. The item's own Kardex is not
        /// consulted.
        /// </summary>
        private void _Apurar_Custo_Ultima_Entrada()
        {
            clsNota_Fiscal_Terceiros_Item objNotaTerceiroItem;
            
            // The product gets only its key and is not loaded before the cost lookups run.
            clsProduto objProduto = new clsProduto(mySessao, myConexao);
            objProduto.Pkey = myFiot_prod_fkey;

            // The out argument reports which purchase item supplied the cost. That reference, not
            // the returned amount, chooses the branch below.
            decimal dCustoNotaItem = objProduto.Pegar_Custo_Ultima_Compra(out objNotaTerceiroItem);
            // The last purchase invoice item is preferred. When there is none, the last kardex
            // entry is used, and when neither exists, a cost of 0 is stored with every reference
            // null.
            if (objNotaTerceiroItem != null)
            {
                _Apurar_Custo_Ultima_Entrada_Atualizar_Apuracao(dCustoNotaItem, objNotaTerceiroItem, null, null);
            }
            else
            {
                BriveVan.Objetos.Complexos.clsKardex objKardexUltimaEntrada = new BriveVan.Objetos.Complexos.clsKardex(null);
                
                // Same pattern for the kardex: the returned cost is stored only when an entry was
                // reported through the out argument.
                decimal dCusto = objProduto.Pegar_Custo_Ultima_Entrada_Kardex(out objKardexUltimaEntrada);
                if (objKardexUltimaEntrada != null)
                {
                    _Apurar_Custo_Ultima_Entrada_Atualizar_Apuracao(dCusto, null, objKardexUltimaEntrada, null);
                }
                else
                {
                    _Apurar_Custo_Ultima_Entrada_Atualizar_Apuracao(0, null, null, null);
                }
            }
        }

        /// <summary>
        /// Exactly one of the invoice item, kardex or production order is normally set. Null
        /// references are sent as DBNull.
        /// </summary>
        private void _Apurar_Custo_Ultima_Entrada_Atualizar_Apuracao(decimal dCusto, clsNota_Fiscal_Terceiros_Item objItem, BriveVan.Objetos.Complexos.clsKardex objKardex, clsOrdem_Producao objOrdem_Producao)
        {
            // All four parameters are always sent. The source of the cost shows in which reference
            // is not DBNull.
            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Apurar_Custo_Ultima_Entrada_Atualizar_Apuracao");

            objStored.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            objStored.Adicionar_Parametro("@custo", SqlDbType.Decimal, dCusto);
            
            if (objItem != null)
                objStored.Adicionar_Parametro("@fiit_pkey", SqlDbType.Char, objItem.Pkey);
            else
                objStored.Adicionar_Parametro("@fiit_pkey", SqlDbType.Char, DBNull.Value);

            if (objKardex != null)
                objStored.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, objKardex.ID);
            else
                objStored.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, DBNull.Value);
            
            if (objOrdem_Producao != null)
                objStored.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao.Pkey));
            else
                objStored.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);

            myConexao.Executar_Stored_Procedure(objStored);
        }

        /// <summary>
        /// Takes the cost from this item's own kardex movement when there is one, and otherwise
        /// from the warehouse average on the issue date.
        /// </summary>
        private void _Apurar_Custo_Medio_Retroativo(clsAlmoxarifado objAlmoxarifado)
        {
            BriveVan.Objetos.Complexos.clsKardex objKardex;
            decimal dCusto = 0;

            // With a stock movement, the retroactive cost is the cost recorded on that movement.
            // Without one, it is the warehouse average on the invoice issue date.
            if (this.Kardex != null)
            {
                objKardex = this.Kardex;
                dCusto = this.Kardex.Custo_Movimento;
            }
            else
            {
                clsNota_Fiscal_Propria objNotaFiscal = new clsNota_Fiscal_Propria(mySessao, myConexao);
                // The invoice carries only its key. Pegar_Data_Emissao is called without loading
                // the invoice first.
                objNotaFiscal.Pkey = myFiot_fiou_fkey;
                DateTime dData = objNotaFiscal.Pegar_Data_Emissao();

                objKardex = new BriveVan.Objetos.Complexos.clsKardex(null);
                clsProduto objProduto = new clsProduto(null);
                objProduto.Pkey = myFiot_prod_fkey;

                // Pegar_Custo_Medio also reports, through the out argument, the kardex the average
                // came from, and that kardex is stored with the cost.
                dCusto = objAlmoxarifado.Pegar_Custo_Medio(dData, objProduto, out objKardex);
            }

            _Apurar_Custo_Medio_Retroativo_Atualizar_Apuracao(dCusto, objKardex, null);
        }

        private void _Apurar_Custo_Medio_Retroativo_Atualizar_Apuracao(decimal dCusto, BriveVan.Objetos.Complexos.clsKardex objKardex, clsOrdem_Producao objOrdem_Producao)
        {
            // Same parameter layout as the last-entry writer, without the purchase item.
            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Apurar_Custo_Medio_Retroativo");

            objStored.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            objStored.Adicionar_Parametro("@custo", SqlDbType.Decimal, dCusto);

            if (objKardex != null)
                objStored.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, objKardex.ID);
            else
                objStored.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, DBNull.Value);

            if (objOrdem_Producao != null)
                objStored.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao.Pkey));
            else
                objStored.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);

            myConexao.Executar_Stored_Procedure(objStored);
        }

        /// <summary>
        /// Unlike the retroactive method, this always asks the warehouse, even when the item has
        /// its own kardex movement.
        /// </summary>
        private void _Apurar_Custo_Medio_Atual(clsAlmoxarifado objAlmoxarifado)
        {
            BriveVan.Objetos.Complexos.clsKardex objKardex = new BriveVan.Objetos.Complexos.clsKardex(null);
            clsProduto objProduto = new clsProduto(null);
            // The current average uses the database server's date, not the invoice date, which is
            // what sets it apart from the retroactive method.
            DateTime dData = myConexao.Pegar_Data_Servidor();
            decimal dCusto = 0;

            objProduto.Pkey = myFiot_prod_fkey;

            // The kardex reported through the out argument is stored with the cost, or DBNull is
            // sent when none is reported.
            dCusto = objAlmoxarifado.Pegar_Custo_Medio(dData, objProduto, out objKardex);

            _Apurar_Custo_Medio_Atual_Atualizar_Apuracao(dCusto, objKardex, null);
        }

        private void _Apurar_Custo_Medio_Atual_Atualizar_Apuracao(decimal dCusto, BriveVan.Objetos.Complexos.clsKardex objKardex, clsOrdem_Producao objOrdem_Producao)
        {
            // Sends the same three parameters as the retroactive writer, to a different procedure.
            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Apurar_Custo_Medio_Atual_Atualizar_Apuracao");

            objStored.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            objStored.Adicionar_Parametro("@custo", SqlDbType.Decimal, dCusto);

            if (objKardex != null)
                objStored.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, objKardex.ID);
            else
                objStored.Adicionar_Parametro("@kard_pkey", SqlDbType.Int, DBNull.Value);

            if (objOrdem_Producao != null)
                objStored.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao.Pkey));
            else
                objStored.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);

            myConexao.Executar_Stored_Procedure(objStored);
        }

        /// <summary>
        /// Outside production-order costing, the replacement cost is calculated entirely by the
        /// stored procedure from the product registry, so no value is passed in.
        /// </summary>
        private void _Apurar_Custo_Reposicao_Atual()
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Apurar_Custo_Reposicao_Atual_Cadastro");

            objStored.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            
            myConexao.Executar_Stored_Procedure(objStored);

        }

        private void _Apurar_Custo_Reposicao_Atual_Atualizar_Apuracao(decimal dCusto, clsOrdem_Producao objOrdem_Producao)
        {
            // Uses a different procedure from _Apurar_Custo_Reposicao_Atual and sends no kardex
            // parameter.
            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Apurar_Custo_Reposicao_Atual_Atualizar_Apuracao");

            objStored.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            objStored.Adicionar_Parametro("@custo", SqlDbType.Decimal, dCusto);
            // This overload is called only from the production-order branch. A null order throws
            // here.
            objStored.Adicionar_Parametro("@pror_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objOrdem_Producao.Pkey));

            myConexao.Executar_Stored_Procedure(objStored);
        }

        /// <summary>
        /// Returns an order that carries only its key and is not loaded, using the first row only.
        /// Returns null when no order is linked.
        /// </summary>
        public clsOrdem_Producao Pegar_Ordem_Producao_Atrelada()
        {
            // Trim throws when Pkey is null, so this check guards only against empty or blank
            // keys.
            if (this.Pkey.Trim() == string.Empty)
            {
                // The message names ID although the check is on Pkey, as in the other Pkey checks
                // of this class.
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Pegar_Ordem_Producao_Atrelada");
            
            objStored.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);

            // Exceptions from this query reach the caller untranslated.
            myConexao.Carregar_Stored_Procedure(objStored);

            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsOrdem_Producao objOrdem = new clsOrdem_Producao(mySessao);
                // The order key comes from podp_pror_fkey. The cost writers later parse it as a
                // GUID, so it must be GUID text for Apurar_Custo.
                objOrdem.Pkey = objStored.Retorno_DataSet.Tables[0].Rows[0]["podp_pror_fkey"].ToString();
                return objOrdem;
            }
            else
                return null;
        }

        /// <summary>
        /// Same lookup pattern, but it reads pror_pkey from a different procedure. The order
        /// returned is likewise created with the session only and is not loaded.
        /// </summary>
        public clsOrdem_Producao Pegar_Ultima_Ordem_Producao()
        {
            if (this.Pkey.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Pegar_Ultima_Ordem_Producao");

            objStored.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);

            myConexao.Carregar_Stored_Procedure(objStored);

            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsOrdem_Producao objOrdem = new clsOrdem_Producao(mySessao);
                objOrdem.Pkey = objStored.Retorno_DataSet.Tables[0].Rows[0]["pror_pkey"].ToString();
                return objOrdem;
            }
            else
                return null;
        }

        /// <summary>
        /// Returns a bill of materials identified only by ID and not loaded, or null when the
        /// product has none.
        /// </summary>
        public clsProduto_Ficha_Tecnica Pegar_Ficha_Tecnica()
        {
            if (this.Pkey.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_EVRANO_clsNota_Fiscal_Propria_Item_Pegar_Ficha_Tecnica");

            objStored.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);

            myConexao.Carregar_Stored_Procedure(objStored);

            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                clsProduto_Ficha_Tecnica objFichaTecnica = new clsProduto_Ficha_Tecnica(mySessao);
                // ID is the prod_prmo_fkey value of the first row. Apurar_Custo only tests the
                // result against null.
                objFichaTecnica.ID = objStored.Retorno_DataSet.Tables[0].Rows[0]["prod_prmo_fkey"].ToString();
                return objFichaTecnica;
            }
            else
                return null;
        }

        #endregion

        /// <summary>
        /// Returns the Lotes text of the first row as the procedure formats it, or an empty string
        /// when no row comes back.
        /// </summary>
        public string Pegar_Resumo_Lotes()
        {
            if (this.Pkey.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Item_Pegar_Resumo_Lotes");

            objStored.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);

            myConexao.Carregar_Stored_Procedure(objStored);

            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                return objStored.Retorno_DataSet.Tables[0].Rows[0]["Lotes"].ToString();
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// The quantity is passed through unchecked. Any validation of zero, negative or excess
        /// amounts is left to the stored procedure, and the session ID is recorded with the
        /// picking.
        /// </summary>
        public void Registrar_Separacao(decimal dQuantidade, string sLocalizacao = "", string sObservacoes = "")
        {
            if (this.Pkey.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Item_Registrar_Separacao");

            // The session ID is the only value taken from the session, and it is sent first.
            objStored.Adicionar_Parametro("@sessa_id", SqlDbType.Int, mySessao.ID);
            objStored.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            objStored.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, dQuantidade);
            objStored.Adicionar_Parametro("@Localizacao", SqlDbType.VarChar, sLocalizacao);
            objStored.Adicionar_Parametro("@Observacoes", SqlDbType.VarChar, sObservacoes);

            myConexao.Executar_Stored_Procedure(objStored);
        }

        /// <summary>
        /// Asks the procedure for the quantity of this line still to be picked. Registrar_Separacao
        /// records pickings against the same Pkey.
        /// </summary>
        public decimal Pegar_Qtde_Pendente_Separacao()
        {
            if (this.Pkey.Trim() == string.Empty)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objStored = new Stored_Procedure("sp_clsNota_Fiscal_Propria_Item_Pegar_Qtde_Pendente_Separacao");

            objStored.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, Pkey);
            objStored.Adicionar_Parametro_Retorno("@Quantidade", SqlDbType.Decimal);
            
            myConexao.Executar_Stored_Procedure(objStored);

            // The pending quantity comes from the procedure's return parameter, not from a result
            // set.
            return Convert.ToDecimal(objStored.Retorno_Valor);

        }

        #endregion
    }
}
