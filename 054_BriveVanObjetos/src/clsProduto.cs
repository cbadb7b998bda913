/*
 * Maps one product row onto an object that is read and written only through stored procedures.
 * Scalar columns become auto-properties. Each related record is held as a key string plus a cached
 * object: its property loads the object on first read, and its setter keeps the key in step. Every
 * Carregar variant runs a procedure and, when a row returns, passes the DataSet to
 * _Carregar_Campos, which fills the fields, sets myCarregado and clears each cache so the next
 * read reloads from the new key. Salvar picks insert or update by whether ID is blank, while the
 * Atualizar methods write narrow column sets directly.
 */
using CALTARIX.SPED;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using CALTARIX.Std.Extensions;
using EVRANO.Funcoes;
using CALTARIX.Exceptions;
using CALTARIX.SPED.Enumerados;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Binds the class to table Product with key column prod_pkey through the metadata attribute.
    /// mySessao, myUsuario, myConexao and myCarregado are not declared here and come from
    /// ClasseBaseV2&lt;clsProduto&gt;. myCarregado is the flag several methods test to decide
    /// whether the fields already hold a loaded row.
    /// </summary>
    [CALTARIX_TabelaMetadado("Product", "prod_pkey", true)]
    public class clsProduto : ClasseBaseV2<clsProduto>
    {

        #region Atributos

        /// <summary>
        /// Key of the technical sheet, read from prod_prmo_fkey by _Carregar_Campos, the only place
        /// that assigns it. Ficha_Tecnica uses it as the sheet ID. Atualizar_Ficha_Tecnica and
        /// Associar_Ficha_Tecnica change the database link but leave this value and the cached
        /// sheet as they were, so a Carregar is needed to see the new sheet here.
        /// </summary>
        public String Prod_Prmo_Fkey { get; private set; } = string.Empty;
        /// <summary>
        /// Read trimmed from prod_cest on a full load and not sent by Salvar. Pesquisar_Codigo_CEST
        /// returns it when it is non-blank and only otherwise falls back to the CEST stored on the
        /// product's NCM record.
        /// </summary>
        public String Codigo_CEST { get; set; } = string.Empty;
        /// <summary>
        /// Key behind CST_Origem. From here on each related record follows the same pair: a key
        /// string that Salvar sends and _Carregar_Campos fills, and a cached object that starts
        /// null. A getter loads the object only while the cache is null and the key is set. Code
        /// that changes a key directly must therefore also null the cache, as _Carregar_Campos
        /// does, or the old object keeps being returned.
        /// </summary>
        String myProd_Trib_Situ_A = string.Empty;
        clsCST_ICMS_Origem myCST_Origem = null;

        /// <summary>
        /// The three technical descriptions map to prod_desc_tecn, prod_desc_tecn_en and
        /// prod_desc_tecn_es. They are loaded trimmed and all sent by Salvar, while
        /// Atualizar_Descricao writes only the Portuguese one.
        /// </summary>
        [CALTARIX_CampometaDado("prod_desc_tecn")]
        public String Descricao_Tecnica_PT { get; set; } = string.Empty;
        [CALTARIX_CampometaDado("prod_desc_tecn_en")]
        public String Descricao_Tecnica_EN { get; set; } = string.Empty;
        [CALTARIX_CampometaDado("prod_desc_tecn_es")]
        public String Descricao_Tecnica_ES { get; set; } = string.Empty;

        

        /// <summary>
        /// Not read from the row: _Carregar_Campos assigns it the constant 99 on every full load
        /// and Salvar does not send it, so a value set by a caller is replaced on the next load.
        /// </summary>
        public Double Percentual_Gas_Natural { get; set; } = 0;
        public Double COFINS_Aliquota { get; set; } = 0;
        public Double PIS_Aliquota { get; set; } = 0;
        public Double IPI_Aliquota { get; set; } = 0;
        public Double IVA { get; set; } = 0;
        public Double ICMS_Base_Calculo { get; set; } = 0;
        /// <summary>
        /// Stored as prod_alia. Salvar sends it, and Atualizar_Descricao can overwrite it in the
        /// database through its sFantasia argument.
        /// </summary>
        public String Apelido { get; set; } = string.Empty;
        public String Codigo_Conta_Contabil_Analitica_Creditada_Debitada { get; set; } = string.Empty;
        public Double ICMS_Aliquota { get; set; } = 0;
        /// <summary>
        /// Private setter: only _Carregar_Campos assigns it, from prod_buy__pric.
        /// Atualizar_Custo_Reposicao writes a new cost to the database but leaves this property at
        /// its old value, and Salvar does not send it. Pegar_Custo_Reposicao reads the current
        /// stored value instead of this snapshot.
        /// </summary>
        [CALTARIX_CampometaDado("prod_buy__pric")]
        public Double Custo_Reposicao { get; private set; } = 0;
        /// <summary>
        /// _Carregar_Campos loads this with a direct (bool) cast, which throws if prod_service is
        /// NULL. Carregar_Para_Movimentacao_Estoque reads the same column with Convert.ToBoolean.
        /// </summary>
        [CALTARIX_CampometaDado("prod_service")]
        public Boolean Eh_Servico { get; set; } = false;

        #region CST's
        String myProd_Unit = string.Empty;
        clsUnidade_Medida myUnidade_Medida = null;

        /// <summary>
        /// Family key. _Carregar_Campos trims it, but Carregar_Para_Movimentacao_Estoque stores it
        /// untrimmed. Eh_Produto_Descartavel compares it by exact string equality, so padding
        /// changes the outcome.
        /// </summary>
        String myProd_Fal3_Fkey = string.Empty;
        clsFamilia_Nivel_3 myFamilia_Nivel_3 = null;

        /// <summary>
        /// Unlike most keys here, the SPED_Tipo_Item getter treats a whitespace-only key as absent,
        /// because it tests IsNullOrWhiteSpace instead of comparing with string.Empty.
        /// </summary>
        SPED.clsSPED_Tipo_Item mySPED_Tipo_Item = null;
        String myProd_spti_fkey = string.Empty;

        /// <summary>
        /// Mirror of prod_atualizacao_atributo_bloqueado, set only by _Carregar_Campos.
        /// Inserir_Atributos writes a new flag to the database without touching this field, so it
        /// always reflects the last full load.
        /// </summary>
        Boolean myAtualizacao_Atributo_Bloqueado = false;

        /// <summary>
        /// When blank, the ANP, IPI CST, CSOSN and SPED IPI framing keys are sent to Salvar's
        /// procedure as DBNull. The PIS and COFINS CST keys, like the family, manufacturer, unit
        /// and SPED item keys, are sent as they are, empty string included.
        /// </summary>
        String myProd_anp = string.Empty;
        clsCodigo_ANP myCodigo_ANP = null;

        String myProd_trib_situ = string.Empty;
        clsCST_ICMS myCST_ICMS = null;

        String myProd_csti_fkey = string.Empty;
        clsCST_IPI myCST_IPI = null;

        String myProd_cstp_fkey = string.Empty;
        clsCST_PIS myCST_PIS = null;

        String myProd_cstc_fkey = string.Empty;
        clsCST_COFINS myCST_COFINS = null;

        String myProd_cson_fkey = string.Empty;
        clsCSOSN myCSOSN = null;

        String myProd_Fact_Fkey = string.Empty;
        clsFabricante myFabricante = null;

        /// <summary>
        /// Has no key field of its own. Ficha_Tecnica loads it from Prod_Prmo_Fkey, and
        /// _Carregar_Campos nulls it whenever that key is reloaded.
        /// </summary>
        clsProduto_Ficha_Tecnica myFicha_Tecnica;

        #endregion

        public String Codigo_GTIN { get; set; } = string.Empty;

        /// <summary>
        /// The loader fills it by passing prod_fisc_clas through Texto.Pegar_Numeros. Atualizar_NCM
        /// assigns its argument unchanged, without that pass. Pesquisar_Codigo_CEST uses this value
        /// as the NCM record ID.
        /// </summary>
        [CALTARIX_CampometaDado("prod_fisc_clas")]
        public String NCM { get; set; } = string.Empty;

        [CALTARIX_CampometaDado("prod_desc")]
        public String Descricao { get; set; } = string.Empty;

        public String Descricao_SAT_ECF { get; set; } = string.Empty;

        /// <summary>
        /// Product code in prod_bar__code. Salvar sends it only in the insert branch, so changing
        /// it on an existing product is not stored by Salvar. It is the search value for
        /// Carregar_Por_Codigo, the directional loader and Existe_Codigo.
        /// </summary>
        [CALTARIX_CampometaDado("prod_bar__code")]
        public String Codigo { get; set; } = string.Empty;
        /// <summary>
        /// Blank means a product not yet in the database: Salvar inserts and then fills this from
        /// the procedure's return value. Each Atualizar method throws CampoNaoPreenchido_Exception
        /// while it is blank.
        /// </summary>
        public String ID { get; set; } = string.Empty;
        /// <summary>
        /// Zero stands for none. The loader sets 0 when prod_codigo_resumido is empty, and
        /// Carregar_Por_Codigo_Resumido rejects any value not greater than 0. Salvar does not send
        /// it.
        /// </summary>
        public Int32 Codigo_Resumido { get; set; } = 0;

        /// <summary>
        /// Loja_Virtual_Enviar and the send date go through Salvar, where DateTime.MinValue becomes
        /// NULL. Loja_Virtual_Situacao is written only by Atualiza_Loja_Virtual_Situacao.
        /// </summary>
        public Boolean Loja_Virtual_Enviar { get; set; } = false;
        public DateTime Loja_Virtual_Data_Envio { get; set; } = DateTime.MinValue;
        public String Loja_Virtual_Situacao { get; set; } = string.Empty;

        /// <summary>
        /// The only price with a public setter, and the only one with a NULL check on load (NULL
        /// becomes 0). Salvar sends none of the ten prices. Prices change through Atualizar_Preco,
        /// which does not update these properties.
        /// </summary>
        [CALTARIX_CampometaDado("prod_sell_price")]
        public Double Preco_01 { get; set; } = 0;

        [CALTARIX_CampometaDado("prod_sell_pric2")]
        public Double Preco_02 { get; private set; } = 0;
        [CALTARIX_CampometaDado("prod_sell_pric3")]
        public Double Preco_03 { get; private set; } = 0;
        [CALTARIX_CampometaDado("prod_sell_pric4")]
        public Double Preco_04 { get; private set; } = 0;
        [CALTARIX_CampometaDado("prod_sell_pric5")]
        public Double Preco_05 { get; private set; } = 0;
        [CALTARIX_CampometaDado("prod_sell_pric6")]
        public Double Preco_06 { get; private set; } = 0;
        [CALTARIX_CampometaDado("prod_sell_pric7")]
        public Double Preco_07 { get; private set; } = 0;
        [CALTARIX_CampometaDado("prod_sell_pric8")]
        public Double Preco_08 { get; private set; } = 0;
        [CALTARIX_CampometaDado("prod_sell_pric9")]
        public Double Preco_09 { get; private set; } = 0;
        [CALTARIX_CampometaDado("prod_sell_pric10")]
        public Double Preco_10 { get; private set; } = 0;

        public Double Mark_Up_Lista_01 { get; set; } = 0;
        public Double Mark_Up_Lista_02 { get; set; } = 0;
        public Double Mark_Up_Lista_03 { get; set; } = 0;
        public Double Mark_Up_Lista_04 { get; set; } = 0;
        public Double Mark_Up_Lista_05 { get; set; } = 0;
        public Double Mark_Up_Lista_06 { get; set; } = 0;
        public Double Mark_Up_Lista_07 { get; set; } = 0;
        public Double Mark_Up_Lista_08 { get; set; } = 0;
        public Double Mark_Up_Lista_09 { get; set; } = 0;
        public Double Mark_Up_Lista_10 { get; set; } = 0;

        /// <summary>
        /// Loaded from prod_loja_virtual_imagem and written only by Atualiza_Loja_Virtual_Situacao,
        /// not by Salvar.
        /// </summary>
        public Boolean Loja_Virtual_Imagem { get; set; } = false;
        /// <summary>
        /// Salvar sends all cubage and dimension measures as Decimal values, and the loader reads
        /// each of them back without a NULL check.
        /// </summary>
        public Double Cubagem_Altura { get; set; } = 0;
        public Double Cubagem_Largura { get; set; } = 0;
        public Double Cubagem_Comprimento { get; set; } = 0;
        public Double Dimensoes_Altura { get; set; } = 0;
        public Double Dimensoes_Largura { get; set; } = 0;
        public Double Dimensoes_Comprimento { get; set; } = 0;

        /// <summary>
        /// Unit of the dimensions. The loader turns a NULL column into an empty string, and Salvar
        /// sends the value as it stands, empty string included.
        /// </summary>
        String myProd_dimensoes_un = string.Empty;
        clsUnidade_Medida myDimensoes_Unidade_Medida = null;
        /// <summary>
        /// Loaded from prod_localizacao but not sent by Salvar. Atualizar_Localizacao writes the
        /// column without updating this property.
        /// </summary>
        [CALTARIX_CampometaDado("prod_localizacao")]
        public String Localizacao { get; set; } = string.Empty;
        /// <summary>
        /// Servico_Cod_Atividade and Codigo_Fabricante are loaded untrimmed. Only Codigo_Fabricante
        /// is sent by Salvar.
        /// </summary>
        public String Servico_Cod_Atividade { get; set; } = string.Empty;
        public String Codigo_Fabricante { get; set; } = string.Empty;
        /// <summary>
        /// The weights become 0 when their columns are NULL. Salvar sends neither.
        /// Atualizar_Peso_Liquido writes the net weight and then copies it here.
        /// </summary>
        public Double Peso_Liquido { get; set; } = 0;
        public Double Peso_Bruto { get; set; } = 0;
        /// <summary>
        /// Backed by prod_type: the loaders set true only when the trimmed value is "2". Salvar
        /// sends a type code derived from it only when inserting, so toggling it on an existing
        /// product is not stored by Salvar.
        /// </summary>
        public Boolean Ativo { get; set; } = true;
        /// <summary>
        /// The classification and purchased/manufactured flags are sent as Bit values and loaded
        /// with Convert.ToBoolean, which throws on a NULL column.
        /// </summary>
        public Boolean Classificacao_Consumo_Proprio { get; set; } = false;
        public Boolean Classificacao_Produto_Acabado { get; set; } = false;
        public Boolean Classificacao_Materia_Prima { get; set; } = false;
        public Boolean Classificacao_Importado { get; set; } = false;
        public Boolean Comprado { get; set; } = false;
        public Boolean Fabricado { get; set; } = false;
        /// <summary>
        /// Salvar sends minimum and maximum stock. Atualizar_Estoque_Minimo and
        /// Atualizar_Estoque_Maximo write them directly without updating these properties.
        /// </summary>
        [CALTARIX_CampometaDado("prod_min__qty")]
        public Double Estoque_Minimo { get; set; } = 0;
        [CALTARIX_CampometaDado("prod_max__qty")]
        public Double Estoque_Maximo { get; set; } = 0;
        public String Dimensoes { get; set; } = string.Empty;
        public String Acabamento { get; set; } = string.Empty;
        public String Designer { get; set; } = string.Empty;
        /// <summary>
        /// Key behind SPED_Codigo_Enquadramento_IPI, loaded untrimmed and sent as DBNull when
        /// blank.
        /// </summary>
        String myProd_spcei_id = string.Empty;
        SPED.clsSPED_Codigo_Enquadramento_IPI mySPED_Codigo_Enquadramento_IPI = null;
        public Double Lei_Transparencia_Aliquota { get; set; } = 0;
        /// <summary>
        /// Saved as "0" only when it is exactly string.Empty. A whitespace value is sent unchanged,
        /// and the loader does not trim it, so it round-trips as stored.
        /// </summary>
        public String Aliquota_ECF { get; set; } = string.Empty;
        public Double ISSQN_Aliquota { get; set; } = 0;
        /// <summary>
        /// Loaded from prod_list_pric, with NULL becoming 0. Salvar does not send it.
        /// </summary>
        public Double Preco_Tabela { get; set; } = 0;

        /// <summary>
        /// Loaded from prod_cust_exte with no NULL check. Salvar does not send it.
        /// </summary>
        public Double Custo_Moeda_Estrangeira { get; set; } = 0;
        public Double Percentual_Nacionalizacao { get; set; } = 0;
        /// <summary>
        /// Line key kept as text. Salvar sends it as the value of an Int parameter, or NULL when
        /// blank. Atualizar_Linha_Produto writes a numeric ID directly without changing this key.
        /// </summary>
        String mylnprd_id = string.Empty;
        clsLinha_Produto myLinha_Produto = null;
        /// <summary>
        /// Loaded untrimmed and not sent by Salvar.
        /// </summary>
        public String Diferenciador_Fiscal { get; set; } = string.Empty;
        public String Observacoes_Gerais { get; set; } = string.Empty;
        public String Observacoes_OP { get; set; } = string.Empty;
        public String Observacoes_Alerta { get; set; } = string.Empty;

        /// <summary>
        /// Salvar sends safety stock, lead time and the two demand figures. The automatic demand
        /// calculation date is only loaded, with a NULL column becoming DateTime.MinValue.
        /// </summary>
        public Double Estoque_Seguranca { get; set; } = 0;
        public Double Lead_Time_Reposicao { get; set; } = 0;
        public Double Demanda_Media_Mensal { get; set; } = 0;
        public Double Demanda_Media_Mensal_Meses_Calculado { get; set; } = 0;
        public DateTime Demanda_Media_Mensal_Data_Calculo_Automatico { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Currency key, sent as DBNull when blank. Its getter skips whitespace-only keys.
        /// </summary>
        String myProd_mone_fkey = string.Empty;
        clsMoeda myMoeda_Origem = null;

        /// <summary>
        /// Stock turnover type key. Like the line key it travels as an Int parameter and is NULL
        /// when blank.
        /// </summary>
        String myProd_tpgir_id = string.Empty;
        clsTipo_Giro_Estoque myTipo_Giro_Estoque = null;

        /// <summary>
        /// Key behind Tipo_Produto. Salvar reads it through the property, so a set key with an
        /// empty cache makes Tipo_Produto load from the database during the save just to supply its
        /// ID.
        /// </summary>
        String myProd_Tipr_Fkey = string.Empty;
        clsTipo_Produto myTipo_Produto = null;

        /// <summary>
        /// Key behind Lista_Servico, loaded from prod_lisv_Fkey but not sent by Salvar.
        /// </summary>
        String myProd_Lisv_Fkey = string.Empty;
        clsLista_Servicos myLista_Servico = null;

        /// <summary>
        /// Private setter. _Carregar_Campos sets it from prod_atualizacao_atributo, or to new
        /// DateTime(), which equals DateTime.MinValue, when the column text is empty.
        /// </summary>
        public DateTime Data_Atualizacao_Atributo
        {
            get;
            private set;
        }

        /// <summary>
        /// Session key behind Atualizacao_Atributo_Sessao. The loader reads it, and only
        /// Inserir_Atributos writes it to the database, from the current session.
        /// </summary>
        String myProd_atualizacao_atributo_sessa_id = string.Empty;
        clsSessao myAtualizacao_Atributo_Sessao = null;

        public enum eProd_Carregar_Codigo_Direcional
        {
            Primeiro,
            Ultimo,
            Anterior,
            Proximo
        }

        #endregion
        #region Propriedades
        /// <summary>
        /// Lazily loaded SPED IPI framing record. The getter loads only when the cache is null and
        /// the key is not string.Empty. Once loaded, the same object is returned until a setter or
        /// a new load replaces it.
        /// </summary>
        public BriveVan.Objetos.SPED.clsSPED_Codigo_Enquadramento_IPI SPED_Codigo_Enquadramento_IPI
        {
            get
            {
                if (mySPED_Codigo_Enquadramento_IPI == null && myProd_spcei_id != string.Empty)
                {
                    // With the shared connection open, the related object is built on it and
                    // loaded through it. Otherwise it is built from the connection string, and its
                    // own Conexao is closed right after Carregar so no extra connection stays
                    // open. Every lazy property below repeats this branch.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySPED_Codigo_Enquadramento_IPI = new BriveVan.Objetos.SPED.clsSPED_Codigo_Enquadramento_IPI(mySessao, myConexao);
                        mySPED_Codigo_Enquadramento_IPI.ID = myProd_spcei_id;
                        mySPED_Codigo_Enquadramento_IPI.Carregar();
                    }
                    else
                    {
                        mySPED_Codigo_Enquadramento_IPI = new BriveVan.Objetos.SPED.clsSPED_Codigo_Enquadramento_IPI(mySessao, myConexao.String_Conexao);
                        mySPED_Codigo_Enquadramento_IPI.ID = myProd_spcei_id;
                        mySPED_Codigo_Enquadramento_IPI.Carregar();
                        mySPED_Codigo_Enquadramento_IPI.Conexao.Fechar();
                    }
                }

                return mySPED_Codigo_Enquadramento_IPI;
            }
            // Keeps the key in step with the object. Assigning an object copies its ID. Assigning
            // null empties the key, which Salvar then sends as DBNull for this field.
            set
            {
                mySPED_Codigo_Enquadramento_IPI = value;
                if (value != null)
                    myProd_spcei_id = mySPED_Codigo_Enquadramento_IPI.ID;
                else
                    myProd_spcei_id = string.Empty;
            }

        }


        /// <summary>
        /// Read-only session that last stamped the attribute update. It is built with myUsuario
        /// rather than mySessao, and its key is set only by _Carregar_Campos.
        /// </summary>
        public clsSessao Atualizacao_Atributo_Sessao
        {
            get
            {
                if (myAtualizacao_Atributo_Sessao == null && myProd_atualizacao_atributo_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myAtualizacao_Atributo_Sessao = new clsSessao(myUsuario, myConexao);
                        myAtualizacao_Atributo_Sessao.ID = myProd_atualizacao_atributo_sessa_id;
                        myAtualizacao_Atributo_Sessao.Carregar();
                    }
                    else
                    {
                        myAtualizacao_Atributo_Sessao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        myAtualizacao_Atributo_Sessao.ID = myProd_atualizacao_atributo_sessa_id;
                        myAtualizacao_Atributo_Sessao.Carregar();
                        myAtualizacao_Atributo_Sessao.Conexao.Fechar();
                    }
                }
                return myAtualizacao_Atributo_Sessao;
            }
        }

        /// <summary>
        /// Manufacturer, loaded lazily from myProd_Fact_Fkey. Salvar sends that key as it stands,
        /// so setting null sends an empty string rather than NULL.
        /// </summary>
        public BriveVan.Objetos.clsFabricante Fabricante
        {
            get
            {
                if (myFabricante == null && myProd_Fact_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFabricante = new BriveVan.Objetos.clsFabricante(mySessao, myConexao);
                        myFabricante.ID = myProd_Fact_Fkey;
                        myFabricante.Carregar();
                    }
                    else
                    {
                        myFabricante = new BriveVan.Objetos.clsFabricante(mySessao, myConexao.String_Conexao);
                        myFabricante.ID = myProd_Fact_Fkey;
                        myFabricante.Carregar();
                        myFabricante.Conexao.Fechar();
                    }
                }
                return myFabricante;
            }
            set
            {
                myFabricante = value;
                if (value != null)
                    myProd_Fact_Fkey = myFabricante.ID;
                else
                    myProd_Fact_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// CSOSN record, loaded lazily from myProd_cson_fkey. Salvar sends its key as DBNull when
        /// blank.
        /// </summary>
        public clsCSOSN CSOSN
        {
            get
            {
                if (myCSOSN == null && myProd_cson_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCSOSN = new clsCSOSN(mySessao, myConexao);
                        myCSOSN.ID = myProd_cson_fkey;
                        myCSOSN.Carregar();
                    }
                    else
                    {
                        myCSOSN = new clsCSOSN(mySessao, myConexao.String_Conexao);
                        myCSOSN.ID = myProd_cson_fkey;
                        myCSOSN.Carregar();
                        myCSOSN.Conexao.Fechar();
                    }
                }
                return myCSOSN;
            }
            set
            {
                myCSOSN = value;
                if (value != null)
                    myProd_cson_fkey = myCSOSN.ID;
                else
                    myProd_cson_fkey = string.Empty;
            }
        }

        /// <summary>
        /// COFINS situation record. Salvar sends its key without a blank-to-NULL conversion, so
        /// clearing it sends an empty string.
        /// </summary>
        public clsCST_COFINS CST_COFINS
        {
            get
            {
                if (myCST_COFINS == null && myProd_cstc_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_COFINS = new clsCST_COFINS(mySessao, myConexao);
                        myCST_COFINS.ID = myProd_cstc_fkey;
                        myCST_COFINS.Carregar();
                    }
                    else
                    {
                        myCST_COFINS = new clsCST_COFINS(mySessao, myConexao.String_Conexao);
                        myCST_COFINS.ID = myProd_cstc_fkey;
                        myCST_COFINS.Carregar();
                        myCST_COFINS.Conexao.Fechar();
                    }
                }
                return myCST_COFINS;
            }
            set
            {
                myCST_COFINS = value;
                if (value != null)
                    myProd_cstc_fkey = myCST_COFINS.ID;
                else
                    myProd_cstc_fkey = string.Empty;
            }
        }

        /// <summary>
        /// PIS counterpart of CST_COFINS, with the same key handling in Salvar.
        /// </summary>
        public clsCST_PIS CST_PIS
        {
            get
            {
                if (myCST_PIS == null && myProd_cstp_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_PIS = new clsCST_PIS(mySessao, myConexao);
                        myCST_PIS.ID = myProd_cstp_fkey;
                        myCST_PIS.Carregar();
                    }
                    else
                    {
                        myCST_PIS = new clsCST_PIS(mySessao, myConexao.String_Conexao);
                        myCST_PIS.ID = myProd_cstp_fkey;
                        myCST_PIS.Carregar();
                        myCST_PIS.Conexao.Fechar();
                    }
                }
                return myCST_PIS;
            }
            set
            {
                myCST_PIS = value;
                if (value != null)
                    myProd_cstp_fkey = myCST_PIS.ID;
                else
                    myProd_cstp_fkey = string.Empty;
            }
        }

        /// <summary>
        /// IPI situation record. Unlike the PIS and COFINS keys, its key is sent as DBNull when
        /// blank.
        /// </summary>
        public clsCST_IPI CST_IPI
        {
            get
            {
                if (myCST_IPI == null && myProd_csti_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_IPI = new clsCST_IPI(mySessao, myConexao);
                        myCST_IPI.ID = myProd_csti_fkey;
                        myCST_IPI.Carregar();
                    }
                    else
                    {
                        myCST_IPI = new clsCST_IPI(mySessao, myConexao.String_Conexao);
                        myCST_IPI.ID = myProd_csti_fkey;
                        myCST_IPI.Carregar();
                        myCST_IPI.Conexao.Fechar();
                    }
                }

                return myCST_IPI;
            }
            set
            {
                myCST_IPI = value;
                if (value != null)
                    myProd_csti_fkey = myCST_IPI.ID;
                else
                    myProd_csti_fkey = string.Empty;
            }
        }

        public clsCST_ICMS CST_ICMS
        {
            get
            {
                if (myCST_ICMS == null && myProd_trib_situ != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_ICMS = new clsCST_ICMS(mySessao, myConexao);
                        myCST_ICMS.ID = myProd_trib_situ;
                        myCST_ICMS.Carregar();
                    }
                    else
                    {
                        myCST_ICMS = new clsCST_ICMS(mySessao, myConexao.String_Conexao);
                        myCST_ICMS.ID = myProd_trib_situ;
                        myCST_ICMS.Carregar();
                        myCST_ICMS.Conexao.Fechar();
                    }
                }
                return myCST_ICMS;
            }
            set
            {
                myCST_ICMS = value;
                if (value != null)
                    myProd_trib_situ = myCST_ICMS.ID;
                else
                    myProd_trib_situ = string.Empty;
            }
        }

        /// <summary>
        /// ANP code record. Salvar sends its key as DBNull when blank.
        /// </summary>
        public clsCodigo_ANP Codigo_ANP
        {
            get
            {
                if (myCodigo_ANP == null && myProd_anp != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCodigo_ANP = new clsCodigo_ANP(mySessao, myConexao);
                        myCodigo_ANP.ID = myProd_anp;
                        myCodigo_ANP.Carregar();
                    }
                    else
                    {
                        myCodigo_ANP = new clsCodigo_ANP(mySessao, myConexao.String_Conexao);
                        myCodigo_ANP.ID = myProd_anp;
                        myCodigo_ANP.Carregar();
                        myCodigo_ANP.Conexao.Fechar();
                    }
                }

                return myCodigo_ANP;
            }
            set
            {
                myCodigo_ANP = value;
                if (value != null)
                    myProd_anp = myCodigo_ANP.ID;
                else
                    myProd_anp = string.Empty;
            }
        }

        /// <summary>
        /// Read-only. It reports the lock flag from the last full load, not any change made since
        /// by Inserir_Atributos.
        /// </summary>
        public Boolean Atualizacao_Atributo_Bloqueado
        {
            get
            {
                return myAtualizacao_Atributo_Bloqueado;
            }
        }

        /// <summary>
        /// SPED item type, loaded only for a key with visible characters. Salvar sends the key as
        /// it is.
        /// </summary>
        public SPED.clsSPED_Tipo_Item SPED_Tipo_Item
        {
            get
            {
                if (mySPED_Tipo_Item == null && !string.IsNullOrWhiteSpace(myProd_spti_fkey))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item(mySessao, myConexao);
                        mySPED_Tipo_Item.ID = myProd_spti_fkey;
                        mySPED_Tipo_Item.Carregar();
                    }
                    else
                    {
                        mySPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item(mySessao, myConexao.String_Conexao);
                        mySPED_Tipo_Item.ID = myProd_spti_fkey;
                        mySPED_Tipo_Item.Carregar();
                        mySPED_Tipo_Item.Conexao.Fechar();
                    }
                }

                return mySPED_Tipo_Item;
            }
            set
            {
                mySPED_Tipo_Item = value;
                if (value != null)
                    myProd_spti_fkey = mySPED_Tipo_Item.ID;
                else
                    myProd_spti_fkey = string.Empty;
            }
        }

        /// <summary>
        /// Level 3 family. The setter changes the key that Eh_Produto_Descartavel tests whenever
        /// myCarregado is true.
        /// </summary>
        public clsFamilia_Nivel_3 Familia_Nivel_3
        {
            get
            {
                if (myFamilia_Nivel_3 == null && myProd_Fal3_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFamilia_Nivel_3 = new clsFamilia_Nivel_3(mySessao, myConexao);
                        myFamilia_Nivel_3.ID = myProd_Fal3_Fkey;
                        myFamilia_Nivel_3.Carregar();
                    }
                    else
                    {
                        myFamilia_Nivel_3 = new clsFamilia_Nivel_3(mySessao, myConexao.String_Conexao);
                        myFamilia_Nivel_3.ID = myProd_Fal3_Fkey;
                        myFamilia_Nivel_3.Carregar();
                        myFamilia_Nivel_3.Conexao.Fechar();
                    }
                }
                return myFamilia_Nivel_3;
            }
            set
            {
                myFamilia_Nivel_3 = value;
                if (value != null)
                    myProd_Fal3_Fkey = myFamilia_Nivel_3.ID;
                else
                    myProd_Fal3_Fkey = string.Empty;
            }
        }

        /// <summary>
        /// Raw unit key, read without a database round trip. It shares the prod_unit column mapping
        /// with Unidade_Medida.
        /// </summary>
        [CALTARIX_CampometaDado("prod_unit")]
        public string Unidade_Medida_ID
        {
            get => myProd_Unit;
        }

        /// <summary>
        /// Unit object. Carregar_Para_Persistencia reads this property on purpose, to load the unit
        /// right after changing the key.
        /// </summary>
        [CALTARIX_CampometaDado("prod_unit")]
        public BriveVan.Objetos.clsUnidade_Medida Unidade_Medida
        {
            get
            {
                if (myUnidade_Medida == null && myProd_Unit != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUnidade_Medida = new clsUnidade_Medida(mySessao, myConexao);
                        myUnidade_Medida.ID = myProd_Unit;
                        myUnidade_Medida.Carregar();
                    }
                    else
                    {
                        myUnidade_Medida = new clsUnidade_Medida(mySessao, myConexao.String_Conexao);
                        myUnidade_Medida.ID = myProd_Unit;
                        myUnidade_Medida.Carregar();
                        myUnidade_Medida.Conexao.Fechar();
                    }
                }
                return myUnidade_Medida;
            }
            set
            {
                myUnidade_Medida = value;
                if (value != null)
                    myProd_Unit = myUnidade_Medida.ID;
                else
                    myProd_Unit = string.Empty;
            }
        }

        /// <summary>
        /// Read-only technical sheet loaded from Prod_Prmo_Fkey. To change the link, use
        /// Atualizar_Ficha_Tecnica or Associar_Ficha_Tecnica and then reload.
        /// </summary>
        public clsProduto_Ficha_Tecnica Ficha_Tecnica
        {
            get
            {
                if (myFicha_Tecnica == null && Prod_Prmo_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFicha_Tecnica = new clsProduto_Ficha_Tecnica(mySessao, myConexao);
                        myFicha_Tecnica.ID = Prod_Prmo_Fkey;
                        myFicha_Tecnica.Carregar();
                    }
                    else
                    {
                        myFicha_Tecnica = new clsProduto_Ficha_Tecnica(mySessao, myConexao.String_Conexao);
                        myFicha_Tecnica.ID = Prod_Prmo_Fkey;
                        myFicha_Tecnica.Carregar();
                        myFicha_Tecnica.Conexao.Fechar();
                    }
                }
                return myFicha_Tecnica;
            }
        }

        public BriveVan.Objetos.clsCST_ICMS_Origem CST_Origem
        {
            get
            {
                if (myCST_Origem == null && myProd_Trib_Situ_A != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCST_Origem = new clsCST_ICMS_Origem(mySessao, myConexao);
                        myCST_Origem.ID = myProd_Trib_Situ_A;
                        myCST_Origem.Carregar();
                    }
                    else
                    {
                        myCST_Origem = new clsCST_ICMS_Origem(mySessao, myConexao.String_Conexao);
                        myCST_Origem.ID = myProd_Trib_Situ_A;
                        myCST_Origem.Carregar();
                        myCST_Origem.Conexao.Fechar();
                    }
                }
                return myCST_Origem;
            }
            set
            {
                myCST_Origem = value;
                if (value != null)
                    myProd_Trib_Situ_A = myCST_Origem.ID;
                else
                    myProd_Trib_Situ_A = string.Empty;
            }
        }

        /// <summary>
        /// Tells whether the product's family key equals the fixed value 01999999. It answers from
        /// memory when myCarregado is true. Otherwise it asks the database by ID, so it also works
        /// on an object that only has its ID set.
        /// </summary>
        public Boolean Eh_Produto_Descartavel
        {
            get
            {
                if (myCarregado)
                {
                    // A loaded product with no family is an error here, not false. Partial loaders
                    // also set myCarregado, and Carregar_Para_Persistencia does not read the
                    // family, so after it this test uses whatever family key the object already
                    // held.
                    if (string.IsNullOrWhiteSpace(myProd_Fal3_Fkey))
                    {
                        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Familia_Nivel_3)));
                    }
                   
                    // Exact comparison. _Carregar_Campos trims the key, but
                    // Carregar_Para_Movimentacao_Estoque stores it untrimmed, so padded text would
                    // give false.
                    if (myProd_Fal3_Fkey == "01999999")
                        return true;
                    else
                        return false;
                }
                else
                {
                    // Not loaded, and without an ID there is nothing to look up.
                    if(string.IsNullOrWhiteSpace(ID))
                    {
                        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Prod_Pkey"));
                    }

                    // Reads prod_fal3_fkey from the procedure's first row. The object's own fields
                    // and myCarregado are not changed by this path.
                    var spEh_Produto_Descartavel = new EVRANO.Stored_Procedure("sp_EVRANO_clsProduto_Eh_Produto_Descartavel");
                    spEh_Produto_Descartavel.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, ID);
                    myConexao.Carregar_Stored_Procedure(spEh_Produto_Descartavel, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                    // No row means the ID does not exist, which is reported as
                    // RegistroNaoEncontrado_Exception with the ID in the message.
                    if (spEh_Produto_Descartavel.Retorno_DataSet.Tables[0].Rows.Count == 0)
                    {
                        throw Erros.Traduzir_Erro(new RegistroNaoEncontrado_Exception($"{nameof(clsProduto)}: ID = '{ID}'"));
                    }

                    // Here the column value is compared as the procedure returns it, without
                    // trimming.
                    if (spEh_Produto_Descartavel.Retorno_DataSet.Tables[0].Rows[0]["prod_fal3_fkey"].ToString() == "01999999")
                        return true;
                    else
                        return false;
                }
            }
        }

        /// <summary>
        /// Product line, loaded only for a key with visible characters, through the
        /// IsNullOrWhiteSpace extension.
        /// </summary>
        public BriveVan.Objetos.clsLinha_Produto Linha_Produto
        {
            get
            {
                if (myLinha_Produto == null && mylnprd_id.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myLinha_Produto = new clsLinha_Produto(mySessao, myConexao);
                        myLinha_Produto.ID = mylnprd_id;
                        myLinha_Produto.Carregar();
                    }
                    else
                    {
                        myLinha_Produto = new clsLinha_Produto(mySessao, myConexao.String_Conexao);
                        myLinha_Produto.ID = mylnprd_id;
                        myLinha_Produto.Carregar();
                        myLinha_Produto.Conexao.Fechar();
                    }
                }
                return myLinha_Produto;
            }
            set
            {
                myLinha_Produto = value;
                if (value != null)
                    mylnprd_id = myLinha_Produto.ID;
                else
                    mylnprd_id = string.Empty;
            }

        }

        /// <summary>
        /// Separate unit record for the dimensions, independent of Unidade_Medida even though both
        /// are clsUnidade_Medida.
        /// </summary>
        public clsUnidade_Medida Dimensoes_Unidade_Medida
        {
            get
            {
                if (myDimensoes_Unidade_Medida == null && myProd_dimensoes_un.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myDimensoes_Unidade_Medida = new clsUnidade_Medida(mySessao, myConexao);
                        myDimensoes_Unidade_Medida.ID = myProd_dimensoes_un;
                        myDimensoes_Unidade_Medida.Carregar();
                    }
                    else
                    {
                        myDimensoes_Unidade_Medida = new clsUnidade_Medida(mySessao, myConexao.String_Conexao);
                        myDimensoes_Unidade_Medida.ID = myProd_dimensoes_un;
                        myDimensoes_Unidade_Medida.Carregar();
                        myDimensoes_Unidade_Medida.Conexao.Fechar();
                    }
                }
                return myDimensoes_Unidade_Medida;
            }
            set
            {
                myDimensoes_Unidade_Medida = value;
                if (value != null)
                    myProd_dimensoes_un = myDimensoes_Unidade_Medida.ID;
                else
                    myProd_dimensoes_un = string.Empty;
            }

        }

        /// <summary>
        /// Product type record. Salvar reads this property, so it can be loaded during a save.
        /// </summary>
        public clsTipo_Produto Tipo_Produto
        {
            get
            {
                if (myTipo_Produto == null && myProd_Tipr_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Produto = new clsTipo_Produto(mySessao, myConexao);
                        myTipo_Produto.ID = myProd_Tipr_Fkey;
                        myTipo_Produto.Carregar();
                    }
                    else
                    {
                        myTipo_Produto = new clsTipo_Produto(mySessao, myConexao.String_Conexao);
                        myTipo_Produto.ID = myProd_Tipr_Fkey;
                        myTipo_Produto.Carregar();
                        myTipo_Produto.Conexao.Fechar();
                    }
                }
                return myTipo_Produto;
            }
            set
            {
                myTipo_Produto = value;
                if (value != null)
                    myProd_Tipr_Fkey = myTipo_Produto.ID;
                else
                    myProd_Tipr_Fkey = string.Empty;
            }

        }

        /// <summary>
        /// Service list record. Its key is read on load, but Salvar sends neither the key nor the
        /// object.
        /// </summary>
        public clsLista_Servicos Lista_Servico
        {
            get
            {
                if (myLista_Servico == null && myProd_Lisv_Fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myLista_Servico = new clsLista_Servicos(mySessao, myConexao);
                        myLista_Servico.ID = myProd_Lisv_Fkey;
                        myLista_Servico.Carregar();
                    }
                    else
                    {
                        myLista_Servico = new clsLista_Servicos(mySessao, myConexao.String_Conexao);
                        myLista_Servico.ID = myProd_Lisv_Fkey;
                        myLista_Servico.Carregar();
                        myLista_Servico.Conexao.Fechar();
                    }
                }
                return myLista_Servico;
            }
            set
            {
                myLista_Servico = value;
                if (value != null)
                    myProd_Lisv_Fkey = myLista_Servico.ID;
                else
                    myProd_Lisv_Fkey = string.Empty;
            }

        }

        /// <summary>
        /// Origin currency record, skipped for whitespace-only keys. Salvar sends its key as DBNull
        /// when blank.
        /// </summary>
        public clsMoeda Moeda_Origem
        {
            get
            {
                if (myMoeda_Origem == null && myProd_mone_fkey.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myMoeda_Origem = new clsMoeda(mySessao, myConexao);
                        myMoeda_Origem.ID = myProd_mone_fkey;
                        myMoeda_Origem.Carregar();
                    }
                    else
                    {
                        myMoeda_Origem = new clsMoeda(mySessao, myConexao.String_Conexao);
                        myMoeda_Origem.ID = myProd_mone_fkey;
                        myMoeda_Origem.Carregar();
                        myMoeda_Origem.Conexao.Fechar();
                    }
                }
                return myMoeda_Origem;
            }
            set
            {
                myMoeda_Origem = value;
                if (value != null)
                    myProd_mone_fkey = myMoeda_Origem.ID;
                else
                    myProd_mone_fkey = string.Empty;
            }

        }

        /// <summary>
        /// Stock turnover type record, with the same whitespace rule as Moeda_Origem.
        /// </summary>
        public clsTipo_Giro_Estoque Tipo_Giro_Estoque
        {
            get
            {
                if (myTipo_Giro_Estoque == null && myProd_tpgir_id.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myTipo_Giro_Estoque = new clsTipo_Giro_Estoque(mySessao, myConexao);
                        myTipo_Giro_Estoque.ID = myProd_tpgir_id;
                        myTipo_Giro_Estoque.Carregar();
                    }
                    else
                    {
                        myTipo_Giro_Estoque = new clsTipo_Giro_Estoque(mySessao, myConexao.String_Conexao);
                        myTipo_Giro_Estoque.ID = myProd_tpgir_id;
                        myTipo_Giro_Estoque.Carregar();
                        myTipo_Giro_Estoque.Conexao.Fechar();
                    }
                }
                return myTipo_Giro_Estoque;
            }
            set
            {
                myTipo_Giro_Estoque = value;
                if (value != null)
                    myProd_tpgir_id = myTipo_Giro_Estoque.ID;
                else
                    myProd_tpgir_id = string.Empty;
            }

        }
        #endregion

        #region Construtor
        /// <summary>
        /// The three constructors only choose how the base class gets its connection. It can come
        /// from the session alone, from a connection string, or from an existing connection that
        /// the lazy properties share while it is open.
        /// </summary>
        public clsProduto(clsSessao objSessao) : base(objSessao)
        {

        }
        public clsProduto(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsProduto(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region Rotinas de Dados

        #region Salvar

        /// <summary>
        /// Persiste alterações na base de dados para depois, com os dados antes e depois da alteração, chamar a Atualização SAW.
        /// 13/12/2023: Se o produto não tiver chave entende como um novo registro e não executa sp para capturar 'antes'! 
        /// </summary>
        public void Salvar(out System.Data.DataSet dsAntes, out System.Data.DataSet dsDepois)
        {

            // New product: there is no earlier row to capture, so both snapshots stay null even
            // after Salvar assigns the new ID.
            if (ID.IsNullOrWhiteSpace() == true)
            {
                //Consulta de 'Antes' não necessária, pois ainda não existe produto.
                dsAntes = null;
                dsDepois = null;

                // Salvar runs the insert and fills ID. The caller gets no 'after' DataSet on this
                // path.
                Salvar();

                return;
            }

            //SAW - Preparar consulta 'ANTES'
            var spAntes = new EVRANO.Stored_Procedure("sp_EVRANO_clsProduto_Carregar_ID");
            // The 'before' snapshot uses the same procedure as Carregar, so dsAntes holds the row
            // as a full load would see it.
            spAntes.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, this.ID);

            //Repasse dos registros 'ANTES' do primeiro DataSet para esta função.
            try
            {
                // The snapshot must be taken before Salvar runs. If this read fails, nothing has
                // been written yet.
                myConexao.Carregar_Stored_Procedure(spAntes, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                dsAntes = spAntes.Retorno_DataSet;
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            //SAVER - Executar persistência
            Salvar();

            //SAW - Preparar consulta 'DEPOIS'
            var spDepois = new EVRANO.Stored_Procedure("sp_EVRANO_clsProduto_Carregar_ID");
            // Same procedure and key as 'before', so dsAntes and dsDepois can be compared column
            // by column. If this read fails, the save has already run and only the snapshot is
            // lost.
            spDepois.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, this.ID);

            //Repasse dos registros 'DEPOIS' do segundo DataSet para esta função.
            try
            {
                myConexao.Carregar_Stored_Procedure(spDepois, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // Both DataSets are handed to the caller, who owns them; nothing here disposes
                // them.
                dsDepois = spDepois.Retorno_DataSet;
            }
            catch (Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

        }

        /// <summary>
        /// 13/12/2023: Antes de efetuar a persistência da alteração verifica:
        ///     Primeiro: se o produto não tiver chave entende como um novo registro e executa sp específica para este cenário!
        ///     Segundo:  se houver chave então entende como um registro já existente e com alterações desde a última persistência e executa sp específica para este cenário!
        /// </summary>
        public void Salvar()
        {
            // Chooses one of two procedures by whether ID is blank, then adds the long list of
            // shared parameters to whichever one was chosen.
            EVRANO.Stored_Procedure sp;

            if (string.IsNullOrWhiteSpace(ID))
            {
                //SAW - Preparar persistência 'INSERT'
                sp = new EVRANO.Stored_Procedure("sp_clsProduto_Salvar_Inserir_V3");
                // Return parameter that receives the new 16-character key. It is read back after
                // execution when ID was blank.
                sp.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Char, 16);
                // Code and active state are sent only on insert. The update procedure receives
                // neither, so Codigo and Ativo changes on an existing product are not stored here.
                sp.Adicionar_Parametro("@prod_bar__code", System.Data.SqlDbType.Char, this.Codigo);
                // The loaders rebuild Ativo by testing the trimmed prod_type against "2", so any
                // other stored code reads back as inactive.
                sp.Adicionar_Parametro("@prod_type", System.Data.SqlDbType.Char, this.Ativo == true ? "2" : "4"); //Se produto ativo 2 senão 4 (inativo);
            }
            else
            {
                //SAW - Preparar persistência 'UPDATE'
                sp = new EVRANO.Stored_Procedure("sp_clsProduto_Salvar_Atualizar_V3");
                // The update path is keyed only by ID. The key is sent as VarChar here, while the
                // loaders send it as Char.
                sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.VarChar, this.ID);
            }

            //Campos do 'INSERT' ou campos do 'UPDATE'
            sp.Adicionar_Parametro("@prod_codigo_gtin", System.Data.SqlDbType.VarChar, Codigo_GTIN);
            // All foreign keys except the product type are sent from the backing fields rather
            // than through the properties, so these lines never trigger a lazy load.
            sp.Adicionar_Parametro("@prod_fal3_fkey", System.Data.SqlDbType.Char, myProd_Fal3_Fkey);
            sp.Adicionar_Parametro("@prod_fact_fkey", System.Data.SqlDbType.Char, myProd_Fact_Fkey);
            sp.Adicionar_Parametro("@prod_desc", System.Data.SqlDbType.VarChar, Descricao);
            sp.Adicionar_Parametro("@prod_desc_ecf", System.Data.SqlDbType.VarChar, Descricao_SAT_ECF);
            sp.Adicionar_Parametro("@prod_alia", System.Data.SqlDbType.VarChar, Apelido);
            sp.Adicionar_Parametro("@prod_unit", System.Data.SqlDbType.Char, myProd_Unit);
            sp.Adicionar_Parametro("@prod_fisc_clas", System.Data.SqlDbType.VarChar, NCM);
            sp.Adicionar_Parametro("@prod_service", System.Data.SqlDbType.Bit, Eh_Servico);
            sp.Adicionar_Parametro("@prod_defa_tax1", System.Data.SqlDbType.Decimal, ICMS_Aliquota);
            sp.Adicionar_Parametro("@prod_defa_tax1_base", System.Data.SqlDbType.Decimal, ICMS_Base_Calculo);
            sp.Adicionar_Parametro("@prod_defa_tax2", System.Data.SqlDbType.Decimal, IPI_Aliquota);
            sp.Adicionar_Parametro("@prod_aliquota_pis", System.Data.SqlDbType.Decimal, PIS_Aliquota);
            sp.Adicionar_Parametro("@prod_aliquota_cofins", System.Data.SqlDbType.Decimal, COFINS_Aliquota);
            sp.Adicionar_Parametro("@prod_trib_situ_a", System.Data.SqlDbType.Char, myProd_Trib_Situ_A);
            sp.Adicionar_Parametro("@prod_trib_situ", System.Data.SqlDbType.Char, myProd_trib_situ);
            // The optional keys handled this way become DBNull when blank, so the database gets
            // NULL instead of an empty string.
            if (string.IsNullOrWhiteSpace(myProd_csti_fkey))
                sp.Adicionar_Parametro("@prod_csti_fkey", System.Data.SqlDbType.VarChar, System.DBNull.Value);
            else
                sp.Adicionar_Parametro("@prod_csti_fkey", System.Data.SqlDbType.VarChar, myProd_csti_fkey);
            // The PIS and COFINS situation keys have no such conversion and go out as empty
            // strings when blank.
            sp.Adicionar_Parametro("@prod_cstp_fkey", System.Data.SqlDbType.VarChar, myProd_cstp_fkey);
            sp.Adicionar_Parametro("@prod_cstc_fkey", System.Data.SqlDbType.VarChar, myProd_cstc_fkey);
            sp.Adicionar_Parametro("@prod_perc_iva", System.Data.SqlDbType.Decimal, IVA);
            if (string.IsNullOrWhiteSpace(myProd_cson_fkey))
                sp.Adicionar_Parametro("@prod_cson_fkey", System.Data.SqlDbType.VarChar, System.DBNull.Value);
            else
                sp.Adicionar_Parametro("@prod_cson_fkey", System.Data.SqlDbType.VarChar, myProd_cson_fkey);
            sp.Adicionar_Parametro("@prod_spti_fkey", System.Data.SqlDbType.VarChar, myProd_spti_fkey);
            sp.Adicionar_Parametro("@prod_cc_bloco_h", System.Data.SqlDbType.VarChar, Codigo_Conta_Contabil_Analitica_Creditada_Debitada);
            if (string.IsNullOrWhiteSpace(myProd_anp))
                sp.Adicionar_Parametro("@prod_anp", System.Data.SqlDbType.VarChar, System.DBNull.Value);
            else
                sp.Adicionar_Parametro("@prod_anp", System.Data.SqlDbType.VarChar, myProd_anp);
            // The user recorded for the save is the instance's myUsuario, not a value stored on
            // the product.
            sp.Adicionar_Parametro("@prod_cuse_fkey", System.Data.SqlDbType.VarChar, myUsuario.ID);
            sp.Adicionar_Parametro("@prod_desc_tecn", System.Data.SqlDbType.VarChar, Descricao_Tecnica_PT);
            sp.Adicionar_Parametro("@prod_desc_tecn_en", System.Data.SqlDbType.VarChar, Descricao_Tecnica_EN);
            sp.Adicionar_Parametro("@prod_desc_tecn_es", System.Data.SqlDbType.VarChar, Descricao_Tecnica_ES);
            sp.Adicionar_Parametro("@prod_loja_virtual_enviar", System.Data.SqlDbType.Bit, this.Loja_Virtual_Enviar);
            // DateTime.MinValue is the in-memory marker for no send date. It becomes NULL here,
            // and the loader turns NULL back into MinValue.
            if (this.Loja_Virtual_Data_Envio != DateTime.MinValue)
                sp.Adicionar_Parametro("@prod_loja_virtual_data_envio", System.Data.SqlDbType.DateTime, this.Loja_Virtual_Data_Envio);
            else
                sp.Adicionar_Parametro("@prod_loja_virtual_data_envio", System.Data.SqlDbType.DateTime, System.DBNull.Value);
            sp.Adicionar_Parametro("@prod_cubagem_altura", System.Data.SqlDbType.Decimal, Cubagem_Altura);
            sp.Adicionar_Parametro("@prod_cubagem_largura", System.Data.SqlDbType.Decimal, Cubagem_Largura);
            sp.Adicionar_Parametro("@prod_cubagem_comprimento", System.Data.SqlDbType.Decimal, Cubagem_Comprimento);
            sp.Adicionar_Parametro("@prod_consumo_proprio", System.Data.SqlDbType.Bit, Classificacao_Consumo_Proprio);
            sp.Adicionar_Parametro("@prod_acabado", System.Data.SqlDbType.Bit, Classificacao_Produto_Acabado);
            sp.Adicionar_Parametro("@prod_materia_prima", System.Data.SqlDbType.Bit, Classificacao_Materia_Prima);
            sp.Adicionar_Parametro("@prod_importado", System.Data.SqlDbType.Bit, Classificacao_Importado);
            sp.Adicionar_Parametro("@prod_comprado", System.Data.SqlDbType.Bit, Comprado);
            sp.Adicionar_Parametro("@prod_fabricado", System.Data.SqlDbType.Bit, Fabricado);
            sp.Adicionar_Parametro("@prod_min__qty", System.Data.SqlDbType.Decimal, Estoque_Minimo);
            sp.Adicionar_Parametro("@prod_max__qty", System.Data.SqlDbType.Decimal, Estoque_Maximo);
            sp.Adicionar_Parametro("@prod_dimensoes", System.Data.SqlDbType.VarChar, Dimensoes);
            sp.Adicionar_Parametro("@prod_acabamento", System.Data.SqlDbType.VarChar, Acabamento);
            sp.Adicionar_Parametro("@prod_designer", System.Data.SqlDbType.VarChar, Designer);
            if (string.IsNullOrWhiteSpace(myProd_spcei_id))
                sp.Adicionar_Parametro("@prod_spcei_id", System.Data.SqlDbType.VarChar, System.DBNull.Value);
            else
                sp.Adicionar_Parametro("@prod_spcei_id", System.Data.SqlDbType.VarChar, myProd_spcei_id);
            sp.Adicionar_Parametro("@prod_aliquota_transparencia", System.Data.SqlDbType.Decimal, Lei_Transparencia_Aliquota);
            // Only an exact empty string becomes "0". Any other value, whitespace included, is
            // sent as held.
            if (Aliquota_ECF == string.Empty)
                sp.Adicionar_Parametro("@prod_aliquota_ecf_bematech", System.Data.SqlDbType.VarChar, "0");
            else
                sp.Adicionar_Parametro("@prod_aliquota_ecf_bematech", System.Data.SqlDbType.VarChar, Aliquota_ECF);
            sp.Adicionar_Parametro("@prod_defa_tax3", System.Data.SqlDbType.Decimal, ISSQN_Aliquota);
            // Reading Tipo_Produto here may load the type record from the database when its key is
            // set and the cache is empty, just to send back the same ID.
            if (Tipo_Produto != null)
                sp.Adicionar_Parametro("@prod_tipr_fkey", System.Data.SqlDbType.Char, Tipo_Produto.ID);
            else
                sp.Adicionar_Parametro("@prod_tipr_fkey", System.Data.SqlDbType.Char, System.DBNull.Value);
            // The line key string is passed as the value of an Int parameter, or NULL when blank.
            // @prod_tpgir_id below is handled the same way.
            if (string.IsNullOrWhiteSpace(mylnprd_id) == false)
                sp.Adicionar_Parametro("@prod_lnprd_id", System.Data.SqlDbType.Int, mylnprd_id);
            else
                sp.Adicionar_Parametro("@prod_lnprd_id", System.Data.SqlDbType.Int, System.DBNull.Value);
            sp.Adicionar_Parametro("@prod_memo", System.Data.SqlDbType.VarChar, Observacoes_Gerais);
            sp.Adicionar_Parametro("@prod_memo_producao", System.Data.SqlDbType.VarChar, Observacoes_OP);
            sp.Adicionar_Parametro("@prod_memo_alerta", System.Data.SqlDbType.VarChar, Observacoes_Alerta);
            sp.Adicionar_Parametro("@prod_estoque_seguranca", System.Data.SqlDbType.Decimal, Estoque_Seguranca);
            sp.Adicionar_Parametro("@prod_lead_time", System.Data.SqlDbType.Decimal, Lead_Time_Reposicao);
            sp.Adicionar_Parametro("@prod_demanda_mensal", System.Data.SqlDbType.Decimal, Demanda_Media_Mensal);
            sp.Adicionar_Parametro("@prod_demanda_mensal_meses", System.Data.SqlDbType.Decimal, Demanda_Media_Mensal_Meses_Calculado);
            if (string.IsNullOrWhiteSpace(myProd_mone_fkey))
                sp.Adicionar_Parametro("@prod_mone_fkey", System.Data.SqlDbType.Char, System.DBNull.Value);
            else
                sp.Adicionar_Parametro("@prod_mone_fkey", System.Data.SqlDbType.Char, myProd_mone_fkey);
            if (string.IsNullOrWhiteSpace(myProd_tpgir_id))
                sp.Adicionar_Parametro("@prod_tpgir_id", System.Data.SqlDbType.Int, System.DBNull.Value);
            else
                sp.Adicionar_Parametro("@prod_tpgir_id", System.Data.SqlDbType.Int, myProd_tpgir_id);

            //LISTAS FIXAS
            sp.Adicionar_Parametro("@prod_gain_perc", System.Data.SqlDbType.Decimal, this.Mark_Up_Lista_01);
            sp.Adicionar_Parametro("@prod_gain_per2", System.Data.SqlDbType.Decimal, this.Mark_Up_Lista_02);
            sp.Adicionar_Parametro("@prod_gain_per3", System.Data.SqlDbType.Decimal, this.Mark_Up_Lista_03);
            sp.Adicionar_Parametro("@prod_gain_per4", System.Data.SqlDbType.Decimal, this.Mark_Up_Lista_04);
            sp.Adicionar_Parametro("@prod_gain_per5", System.Data.SqlDbType.Decimal, this.Mark_Up_Lista_05);
            sp.Adicionar_Parametro("@prod_gain_per6", System.Data.SqlDbType.Decimal, this.Mark_Up_Lista_06);
            sp.Adicionar_Parametro("@prod_gain_per7", System.Data.SqlDbType.Decimal, this.Mark_Up_Lista_07);
            sp.Adicionar_Parametro("@prod_gain_per8", System.Data.SqlDbType.Decimal, this.Mark_Up_Lista_08);
            sp.Adicionar_Parametro("@prod_gain_per9", System.Data.SqlDbType.Decimal, this.Mark_Up_Lista_09);
            sp.Adicionar_Parametro("@prod_gain_per10", System.Data.SqlDbType.Decimal, this.Mark_Up_Lista_10);

            // The dimensions unit key is sent as it stands, empty string included. Preco_01 to
            // Preco_10, Custo_Reposicao, Localizacao, the weights and Codigo_CEST are not part of
            // this call at all.
            sp.Adicionar_Parametro("@prod_dimensoes_largura", SqlDbType.Decimal, this.Dimensoes_Largura);
            sp.Adicionar_Parametro("@prod_dimensoes_comprimento", SqlDbType.Decimal, this.Dimensoes_Comprimento);
            sp.Adicionar_Parametro("@prod_dimensoes_altura", SqlDbType.Decimal, this.Dimensoes_Altura);
            sp.Adicionar_Parametro("@prod_dimensoes_un", SqlDbType.VarChar, this.myProd_dimensoes_un);
            sp.Adicionar_Parametro("@prod_codigo_fabricante", SqlDbType.VarChar, this.Codigo_Fabricante);

            //Executar persistência
            try
            {
                // Any failure is rethrown through Erros.Traduzir_Erro. ID stays blank in that
                // case, so a retry still takes the insert path.
                myConexao.Executar_Stored_Procedure(sp);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            // ID is still blank only on the insert path, so this is where the key returned in
            // @chave becomes the object's ID. myCarregado is set even though no row is read back.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = sp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        #endregion

        #region Carregar

        /// <summary>
        /// Full load by ID. It returns whether a row was found. With no row, the object keeps its
        /// previous field values and myCarregado is not changed.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_EVRANO_clsProduto_Carregar_ID");
            sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, this.ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            // _Carregar_Campos reads only the first row of the first table.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }


            var tblRetorno_Ok = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed once its values have been copied into the fields; no
            // reference to it is kept.
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return tblRetorno_Ok;
        }

        /// <summary>
        /// Full load by code, with the same shape as Carregar. On success ID is replaced with the
        /// key of the found row, overwriting any ID set before.
        /// </summary>
        public Boolean Carregar_Por_Codigo()
        {
            if (string.IsNullOrWhiteSpace(Codigo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Codigo)));
            }
            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_EVRANO_clsProduto_Carregar_Codigo");
            sp.Adicionar_Parametro("@Codigo", System.Data.SqlDbType.VarChar, Codigo);
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }

            var tblRetorno_Ok = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            sp.Retorno_DataSet.Dispose();
            sp = null;
            return tblRetorno_Ok;
        }

        public bool Carregar_Por_Codigo(eProd_Carregar_Codigo_Direcional Direcao)
        {
            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_clsProduto_Carregar_Codigo_Direcional");
            sp.Adicionar_Parametro("@Codigo", System.Data.SqlDbType.Char, Codigo);
            sp.Adicionar_Parametro("@Direcao", System.Data.SqlDbType.TinyInt, Convert.ToInt16(Direcao));
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }

            var tblRetorno_Ok = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            sp.Retorno_DataSet.Dispose();
            sp = null;
            return tblRetorno_Ok;
        }

        /// <summary>
        /// Loads by the short numeric code. Zero or a negative value is rejected before any
        /// database call.
        /// </summary>
        public Boolean Carregar_Por_Codigo_Resumido()
        {
            if (!(Codigo_Resumido > 0))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(string.Format("Codigo Resumido")));
            }
            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_clsProduto_Carregar_Por_Codigo_Resumido");
            sp.Adicionar_Parametro("@prod_codigo_resumido", System.Data.SqlDbType.Int, this.Codigo_Resumido);

            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }

            var tblRetorno_Ok = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            sp.Retorno_DataSet.Dispose();
            sp = null;
            return tblRetorno_Ok;

        }

        /// <summary>
        /// Loads by GTIN. If several rows come back, only the first one is used.
        /// </summary>
        public Boolean Carregar_Por_Codigo_GTIN()
        {
            if (string.IsNullOrWhiteSpace(Codigo_GTIN))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception($"Codigo GTIN"));
            }
            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_clsProduto_Carregar_Por_Codigo_GTIN");
            sp.Adicionar_Parametro("@prod_codigo_gtin", System.Data.SqlDbType.VarChar, Codigo_GTIN);

            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(sp.Retorno_DataSet);
            }

            var tblRetorno_Ok = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            sp.Retorno_DataSet.Dispose();
            sp = null;
            return tblRetorno_Ok;

        }

        /// <summary>
        /// Light load before persistence, by ID or by code. It fills only ID, Codigo, Descricao,
        /// Ativo and the unit key, then loads the unit object. For an enum value other than ID or
        /// Codigo, no check runs and neither key parameter is added.
        /// </summary>
        public Boolean Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por eCampo_Origem)
        {

            if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.ID)
            {
                if (String.IsNullOrWhiteSpace(ID))
                {
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
                }
            }
            else if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.Codigo)
            {
                if (string.IsNullOrWhiteSpace(Codigo))
                {
                    throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Codigo)));
                }
            }

            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_clsProduto_Carregar_Descricao");
            if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.ID)
            {
                sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, this.ID);
                sp.Adicionar_Parametro("@prod_bar__code", System.Data.SqlDbType.Char, System.DBNull.Value);
            }
            else if (eCampo_Origem == ClasseBase.eCarregar_Persistencia_Por.Codigo)
            {
                sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, System.DBNull.Value);
                sp.Adicionar_Parametro("@prod_bar__code", System.Data.SqlDbType.Char, this.Codigo);
            }

            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // myCarregado becomes true although most fields are untouched. Methods that trust
                // that flag, such as Eh_Produto_Descartavel and Pesquisar_Codigo_CEST, then work
                // with whatever those fields already held.
                myCarregado = true;

                this.ID = sp.Retorno_DataSet.Tables[0].Rows[0]["prod_pkey"].ToString();
                this.Codigo = sp.Retorno_DataSet.Tables[0].Rows[0]["prod_bar__code"].ToString().Trim();
                this.Descricao = sp.Retorno_DataSet.Tables[0].Rows[0]["prod_desc"].ToString().Trim();
                this.Ativo = sp.Retorno_DataSet.Tables[0].Rows[0]["prod_type"].ToString().Trim() == "2";
                // The unit key and the cleared cache go together, so the next read cannot return a
                // unit from a previous product.
                this.myProd_Unit = sp.Retorno_DataSet.Tables[0].Rows[0]["prod_unit"].ToString().Trim();
                myUnidade_Medida = null;

                // Reading the property forces the unit record to load now. The local only shadows
                // the property name and is discarded.
                var Unidade_Medida = this.Unidade_Medida;
            }
            //Se 0 = False ou 1 = True

            var retorno = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            sp.Retorno_DataSet.Dispose();
            sp = null;

            return retorno;
        }

        /// <summary>
        /// Light load for stock movements. It fills code, description, active state, family key and
        /// service flag, without reassigning ID or any other field.
        /// </summary>
        public Boolean Carregar_Para_Movimentacao_Estoque()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure sp = new EVRANO.Stored_Procedure("sp_clsProduto_Carregar_Para_Movimentacao_Estoque");
            sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, this.ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }

            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                myCarregado = true;

                this.Codigo = sp.Retorno_DataSet.Tables[0].Rows[0]["prod_bar__code"].ToString().Trim();
                this.Descricao = sp.Retorno_DataSet.Tables[0].Rows[0]["prod_desc"].ToString().Trim();
                this.Ativo = sp.Retorno_DataSet.Tables[0].Rows[0]["prod_type"].ToString().Trim() == "2";
                this.myProd_Fal3_Fkey = sp.Retorno_DataSet.Tables[0].Rows[0]["prod_fal3_fkey"].ToString();
                myFamilia_Nivel_3 = null;
                this.Eh_Servico = Convert.ToBoolean(sp.Retorno_DataSet.Tables[0].Rows[0]["prod_service"]);
            }
            //Se 0 = False ou 1 = True

            var retorno = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;


            sp.Retorno_DataSet.Dispose();
            sp = null;

            return retorno;

        }

        /// <summary>
        /// Returns the client mask DataSet itself, so the caller owns it and must dispose it. This
        /// call, like the supplier and quotation ones below, has no try/catch, so database errors
        /// arrive without Erros.Traduzir_Erro.
        /// </summary>
        public System.Data.DataSet Carregar_Mascaras_Cliente()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_clsProduto_Carregar_Mascaras_Cliente");
            sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, this.ID);
            myConexao.Carregar_Stored_Procedure(sp);
            return sp.Retorno_DataSet;
        }

        /// <summary>
        /// Supplier counterpart of Carregar_Mascaras_Cliente, with the same ownership of the
        /// returned DataSet.
        /// </summary>
        public System.Data.DataSet Carregar_Mascaras_Fornecedor()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_clsProduto_Carregar_Mascaras_Fornecedor");
            sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, this.ID);
            myConexao.Carregar_Stored_Procedure(sp);
            return sp.Retorno_DataSet;
        }

        /// <summary>
        /// Quotations for this product, returned as the procedure's DataSet for the caller to use
        /// and dispose.
        /// </summary>
        public System.Data.DataSet Carregar_Cotacoes()
        {
            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_clsProduto_Carregar_Cotacoes");
            sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, this.ID);
            myConexao.Carregar_Stored_Procedure(sp);
            return sp.Retorno_DataSet;
        }

        #endregion

        #region Funções de Persistência

        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;

            ID = dsQry.Tables[0].Rows[0]["prod_pkey"].ToString();

            myProd_Trib_Situ_A = dsQry.Tables[0].Rows[0]["prod_trib_situ_a"].ToString();
            myCST_Origem = null;

            this.Prod_Prmo_Fkey = dsQry.Tables[0].Rows[0]["prod_prmo_fkey"].ToString();
            myFicha_Tecnica = null;

            this.Codigo = dsQry.Tables[0].Rows[0]["prod_bar__code"].ToString().Trim();
            this.Descricao = dsQry.Tables[0].Rows[0]["prod_desc"].ToString().Trim();
            this.Descricao_SAT_ECF = dsQry.Tables[0].Rows[0]["prod_desc_ecf"].ToString().Trim();
            myProd_Unit = dsQry.Tables[0].Rows[0]["prod_unit"].ToString().Trim();
            myUnidade_Medida = null;
            this.Codigo_GTIN = dsQry.Tables[0].Rows[0]["prod_codigo_gtin"].ToString().Trim();
            // NCM is stored after passing the column text through Texto.Pegar_Numeros, so the
            // property can differ from the raw column value.
            this.NCM = EVRANO.Funcoes.Texto.Pegar_Numeros(dsQry.Tables[0].Rows[0]["prod_fisc_clas"].ToString());
            this.Eh_Servico = (bool)dsQry.Tables[0].Rows[0]["prod_service"];
            Custo_Reposicao = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_buy__pric"]);

            myProd_Fal3_Fkey = dsQry.Tables[0].Rows[0]["prod_fal3_fkey"].ToString().Trim();
            myFamilia_Nivel_3 = null;
            ICMS_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_defa_tax1"]);

            //Atualização Atributos
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prod_atualizacao_atributo"].ToString()))
                Data_Atualizacao_Atributo = (System.DateTime)dsQry.Tables[0].Rows[0]["prod_atualizacao_atributo"];
            else
                Data_Atualizacao_Atributo = new DateTime();
            // The update date above treats empty text as missing, since DBNull.ToString() returns
            // an empty string. The lock flag here uses a direct cast and needs a non-NULL column.
            myAtualizacao_Atributo_Bloqueado = (bool)dsQry.Tables[0].Rows[0]["prod_atualizacao_atributo_bloqueado"];

            // These keys are taken untrimmed, unlike the CST keys below. The lazy getters then
            // look up exactly the text read here.
            myProd_spti_fkey = dsQry.Tables[0].Rows[0]["prod_spti_fkey"].ToString();
            mySPED_Tipo_Item = null;

            this.Codigo_Conta_Contabil_Analitica_Creditada_Debitada = dsQry.Tables[0].Rows[0]["prod_cc_bloco_h"].ToString();
            myProd_anp = dsQry.Tables[0].Rows[0]["prod_anp"].ToString();
            myCodigo_ANP = null;

            this.Apelido = dsQry.Tables[0].Rows[0]["prod_alia"].ToString().Trim();

            myProd_trib_situ = dsQry.Tables[0].Rows[0]["prod_trib_situ"].ToString().Trim();
            myCST_ICMS = null;

            myProd_csti_fkey = dsQry.Tables[0].Rows[0]["prod_csti_fkey"].ToString().Trim();
            myCST_IPI = null;

            myProd_cstp_fkey = dsQry.Tables[0].Rows[0]["prod_cstp_fkey"].ToString().Trim();
            myCST_PIS = null;

            myProd_cstc_fkey = dsQry.Tables[0].Rows[0]["prod_cstc_fkey"].ToString().Trim();
            myCST_COFINS = null;

            ICMS_Base_Calculo = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_defa_tax1_base"]);
            IVA = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_perc_iva"]);

            myProd_cson_fkey = dsQry.Tables[0].Rows[0]["prod_cson_fkey"].ToString().Trim();
            myCSOSN = null;

            IPI_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_defa_tax2"]);
            PIS_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_aliquota_pis"]);
            COFINS_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_aliquota_cofins"]);

            myProd_Fact_Fkey = dsQry.Tables[0].Rows[0]["prod_fact_fkey"].ToString().Trim();
            myFabricante = null;

            Percentual_Gas_Natural = 99;

            Descricao_Tecnica_PT = dsQry.Tables[0].Rows[0]["prod_desc_tecn"].ToString().Trim();
            Descricao_Tecnica_EN = dsQry.Tables[0].Rows[0]["prod_desc_tecn_en"].ToString().Trim();
            Descricao_Tecnica_ES = dsQry.Tables[0].Rows[0]["prod_desc_tecn_es"].ToString().Trim();

            // Empty text, which is also what a NULL column yields through ToString, becomes 0 for
            // the short code.
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prod_codigo_resumido"].ToString()))
                this.Codigo_Resumido = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prod_codigo_resumido"]);
            else
                this.Codigo_Resumido = 0;

            this.Codigo_CEST = dsQry.Tables[0].Rows[0]["prod_cest"].ToString().Trim();
            this.Loja_Virtual_Enviar = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_loja_virtual_enviar"]);
            if (!string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["prod_loja_virtual_data_envio"].ToString()))
                this.Loja_Virtual_Data_Envio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prod_loja_virtual_data_envio"]);
            else
                this.Loja_Virtual_Data_Envio = DateTime.MinValue;
            this.Loja_Virtual_Situacao = dsQry.Tables[0].Rows[0]["prod_loja_virtual_situacao"].ToString().Trim();
            // Only the first price checks for DBNull. Prices 2 to 10 below convert directly.
            if (dsQry.Tables[0].Rows[0]["prod_sell_price"] != System.DBNull.Value)
                this.Preco_01 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_sell_price"]);
            else
                this.Preco_01 = 0;
            this.Preco_02 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_sell_pric2"]);
            this.Preco_03 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_sell_pric3"]);
            this.Preco_04 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_sell_pric4"]);
            this.Preco_05 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_sell_pric5"]);
            this.Preco_06 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_sell_pric6"]);
            this.Preco_07 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_sell_pric7"]);
            this.Preco_08 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_sell_pric8"]);
            this.Preco_09 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_sell_pric9"]);
            this.Preco_10 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_sell_pric10"]);
            this.Mark_Up_Lista_01 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_gain_perc"]);
            this.Mark_Up_Lista_02 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_gain_per2"]);
            this.Mark_Up_Lista_03 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_gain_per3"]);
            this.Mark_Up_Lista_04 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_gain_per4"]);
            this.Mark_Up_Lista_05 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_gain_per5"]);
            this.Mark_Up_Lista_06 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_gain_per6"]);
            this.Mark_Up_Lista_07 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_gain_per7"]);
            this.Mark_Up_Lista_08 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_gain_per8"]);
            this.Mark_Up_Lista_09 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_gain_per9"]);
            this.Mark_Up_Lista_10 = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_gain_per10"]);
            this.Loja_Virtual_Imagem = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_loja_virtual_imagem"]);
            this.Cubagem_Altura = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_cubagem_altura"]);
            this.Cubagem_Largura = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_cubagem_largura"]);
            this.Cubagem_Comprimento = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_cubagem_comprimento"]);
            myTipo_Produto = null;
            myProd_Tipr_Fkey = dsQry.Tables[0].Rows[0]["prod_tipr_Fkey"].ToString();

            myLista_Servico = null;
            myProd_Lisv_Fkey = dsQry.Tables[0].Rows[0]["prod_lisv_Fkey"].ToString();
            this.Classificacao_Consumo_Proprio = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_consumo_proprio"]);
            this.Localizacao = dsQry.Tables[0].Rows[0]["prod_localizacao"].ToString();
            this.Servico_Cod_Atividade = dsQry.Tables[0].Rows[0]["prod_servico_cod_atividade"].ToString();
            this.Codigo_Fabricante = dsQry.Tables[0].Rows[0]["prod_codigo_fabricante"].ToString();
            // Both weights use Equals(DBNull.Value) and fall back to 0, so NULL and zero look the
            // same in memory.
            if (dsQry.Tables[0].Rows[0]["prod_peso_liquido"].Equals(System.DBNull.Value))
                this.Peso_Liquido = 0;
            else
                this.Peso_Liquido = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_peso_liquido"]);
            if (dsQry.Tables[0].Rows[0]["prod_peso_bruto"].Equals(System.DBNull.Value))
                Peso_Bruto = 0;
            else
                Peso_Bruto = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_peso_bruto"]);
            myProd_atualizacao_atributo_sessa_id = dsQry.Tables[0].Rows[0]["prod_atualizacao_atributo_sessa_id"].ToString();
            myAtualizacao_Atributo_Sessao = null;

            this.Ativo = dsQry.Tables[0].Rows[0]["prod_type"].ToString().Trim() == "2";
            this.Classificacao_Produto_Acabado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_acabado"]);
            this.Classificacao_Materia_Prima = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_materia_prima"]);
            this.Classificacao_Importado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_importado"]);
            this.Comprado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_comprado"]);
            this.Fabricado = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prod_fabricado"]);
            this.Estoque_Minimo = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_min__qty"]);
            this.Estoque_Maximo = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_max__qty"]);
            this.Dimensoes = dsQry.Tables[0].Rows[0]["prod_dimensoes"].ToString();
            this.Acabamento = dsQry.Tables[0].Rows[0]["prod_acabamento"].ToString();
            this.Designer = dsQry.Tables[0].Rows[0]["prod_designer"].ToString();
            myProd_spcei_id = dsQry.Tables[0].Rows[0]["prod_spcei_id"].ToString();
            mySPED_Codigo_Enquadramento_IPI = null;
            this.Lei_Transparencia_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_aliquota_transparencia"]);
            this.Aliquota_ECF = dsQry.Tables[0].Rows[0]["prod_aliquota_ecf_bematech"].ToString();
            this.ISSQN_Aliquota = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_defa_tax3"]);
            if (!dsQry.Tables[0].Rows[0]["prod_list_pric"].Equals(System.DBNull.Value))
                this.Preco_Tabela = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_list_pric"]);
            else
                this.Preco_Tabela = 0;
            this.Custo_Moeda_Estrangeira = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_cust_exte"]);
            this.Percentual_Nacionalizacao = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_defa_tax3"]);
            mylnprd_id = dsQry.Tables[0].Rows[0]["prod_lnprd_id"].ToString();
            myLinha_Produto = null;
            this.Diferenciador_Fiscal = dsQry.Tables[0].Rows[0]["prod_diferenciador_fiscal"].ToString();
            this.Observacoes_Gerais = dsQry.Tables[0].Rows[0]["prod_memo"].ToString();
            this.Observacoes_OP = dsQry.Tables[0].Rows[0]["prod_memo_producao"].ToString();
            this.Observacoes_Alerta = dsQry.Tables[0].Rows[0]["prod_memo_alerta"].ToString();
            this.Estoque_Seguranca = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_estoque_seguranca"]);
            this.Lead_Time_Reposicao = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_lead_time"]);
            this.Demanda_Media_Mensal = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_demanda_mensal"]);
            this.Demanda_Media_Mensal_Meses_Calculado = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_demanda_mensal_meses"]);
            // A NULL calculation date becomes DateTime.MinValue, the same marker used for the send
            // date.
            if (dsQry.Tables[0].Rows[0]["prod_demanda_mensal_ult_updt"].Equals(System.DBNull.Value))
                this.Demanda_Media_Mensal_Data_Calculo_Automatico = DateTime.MinValue;
            else
                this.Demanda_Media_Mensal_Data_Calculo_Automatico = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["prod_demanda_mensal_ult_updt"]);
            myProd_mone_fkey = dsQry.Tables[0].Rows[0]["prod_mone_fkey"].ToString();
            myMoeda_Origem = null;
            myProd_tpgir_id = dsQry.Tables[0].Rows[0]["prod_tpgir_id"].ToString();
            myTipo_Giro_Estoque = null;

            this.Dimensoes_Altura = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_dimensoes_altura"]);
            this.Dimensoes_Largura = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_dimensoes_largura"]);
            this.Dimensoes_Comprimento = Convert.ToDouble(dsQry.Tables[0].Rows[0]["prod_dimensoes_comprimento"]);
            // NULL becomes an empty string here, so a later Salvar sends an empty dimensions unit
            // rather than NULL.
            if (dsQry.Tables[0].Rows[0]["prod_dimensoes_un"].Equals(System.DBNull.Value))
                myProd_dimensoes_un = string.Empty;
            else
                myProd_dimensoes_un = dsQry.Tables[0].Rows[0]["prod_dimensoes_un"].ToString();
            myDimensoes_Unidade_Medida = null;
        }

        /// <summary>
        /// Replaces the product's attribute set in one transaction. It deletes every attribute row,
        /// inserts one row per pair, then stamps the server date, the lock flag and the session ID.
        /// An empty list still clears all attributes and stamps the date. Any exception rolls
        /// everything back and is rethrown unchanged. The in-memory date, lock flag and session
        /// keep their loaded values until the next load.
        /// </summary>
        public void Inserir_Atributos(System.Collections.Generic.List<BriveVan.Objetos.clsProduto_Atributo_Valor_Atributo> objAtributo_Valor_Atributo, Boolean bBloquear_Alteracoes)
        {
            this.myConexao.Transacao_Begin();
            try
            {

            // Deletion runs on the same connection after Transacao_Begin, so a failure in a later
            // insert also brings the removed rows back.
            Excluir_Atributos();

            foreach (var Atributo_Valor in objAtributo_Valor_Atributo)
            {
                var spAtributoValor = new EVRANO.Stored_Procedure("sp_EVRANO_clsProduto_Inserir_Atributos");
                spAtributoValor.Adicionar_Parametro("@prat_prod_fkey", System.Data.SqlDbType.Char, this.ID);
                // Attribute and value IDs are strings parsed into Guid. new Guid throws
                // FormatException on a malformed value, which the catch turns into a rollback.
                spAtributoValor.Adicionar_Parametro("@prat_patd_fkey", SqlDbType.UniqueIdentifier, new Guid(Atributo_Valor.Atributo.ID));
                spAtributoValor.Adicionar_Parametro("@prat_padv_fkey", SqlDbType.UniqueIdentifier, new Guid(Atributo_Valor.Valor_Atributo.ID));

                myConexao.Executar_Stored_Procedure(spAtributoValor);
            }

            EVRANO.Stored_Procedure spAtributoData;
            spAtributoData = new EVRANO.Stored_Procedure("sp_EVRANO_clsProduto_Inserir_Atributos_Data");
            spAtributoData.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, this.ID);
            // The timestamp comes from the database server, not the local clock.
            spAtributoData.Adicionar_Parametro("@prod_atualizacao_atributo", SqlDbType.DateTime, myConexao.Pegar_Data_Servidor());
            spAtributoData.Adicionar_Parametro("@prod_atualizacao_atributo_bloqueado", SqlDbType.Bit, bBloquear_Alteracoes);
            // mySessao.ID is sent as an Int session key. _Carregar_Campos later reads it back into
            // the key behind Atualizacao_Atributo_Sessao.
            spAtributoData.Adicionar_Parametro("@prod_atualizacao_atributo_sessa_id", SqlDbType.Int, mySessao.ID);

            myConexao.Executar_Stored_Procedure(spAtributoData);

            // Commit is reached only if every call above succeeds; any failure rolls the
            // transaction back.
            this.myConexao.Transacao_Commit(false);
            }
            catch
            {
                // Rollback runs before the rethrow, so the caller sees the original exception with
                // the transaction already undone.
                this.myConexao.Transacao_Rollback();
                throw;
            }
        }

        /// <summary>
        /// Deletes every attribute row of this product in one call. It has no ID check and no
        /// transaction of its own. Called alone it takes effect at once; inside Inserir_Atributos
        /// it is part of that transaction.
        /// </summary>
        public void Excluir_Atributos()
        {
            var spAtributoValor = new EVRANO.Stored_Procedure("sp_EVRANO_clsProduto_Excluir_Atributos");
            spAtributoValor.Adicionar_Parametro("@prat_prod_fkey", System.Data.SqlDbType.Char, this.ID);

            myConexao.Executar_Stored_Procedure(spAtributoValor);
        }

        /// <summary>
        /// Writes a new replacement cost together with the user, the source, the build and the
        /// notes. The Custo_Reposicao property is not changed, so it keeps the old cost until the
        /// next load.
        /// </summary>
        public void Atualizar_Custo_Reposicao(Double dCusto, String sLOG_Fonte_Alteracao, String sLOG_Observacoes, String sLOG_Compilacao)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }
            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_clsProduto_Atualizar_Custo_Reposicao");
            sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, this.ID);
            sp.Adicionar_Parametro("@prod_buy__pric", System.Data.SqlDbType.Decimal, dCusto);
            sp.Adicionar_Parametro("@prclg_cuse_fkey", System.Data.SqlDbType.Char, myUsuario.ID);
            sp.Adicionar_Parametro("@prclg_fonte", System.Data.SqlDbType.VarChar, sLOG_Fonte_Alteracao);
            sp.Adicionar_Parametro("@prclg_build", System.Data.SqlDbType.VarChar, sLOG_Compilacao);
            sp.Adicionar_Parametro("@prclg_observacoes", System.Data.SqlDbType.VarChar, sLOG_Observacoes);

            myConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// Updates description, alias and Portuguese technical description in one call with the
        /// values passed in. The matching properties keep their current values.
        /// </summary>
        public void Atualizar_Descricao(String sDescricao, String sFantasia, String sDescricao_Tecnica_PT)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }
            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_clsProduto_Atualizar_Descricao");
            sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, this.ID);
            sp.Adicionar_Parametro("@prod_desc", System.Data.SqlDbType.VarChar, sDescricao);
            sp.Adicionar_Parametro("@prod_alia", System.Data.SqlDbType.VarChar, sFantasia);
            sp.Adicionar_Parametro("@prod_desc_tecn", System.Data.SqlDbType.VarChar, sDescricao_Tecnica_PT);

            myConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// Sets the product line by numeric ID directly in the database. The line key and the
        /// cached Linha_Produto keep their loaded values.
        /// </summary>
        public void Atualizar_Linha_Produto(int iID)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }
            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_clsProduto_Atualizar_Linha_Produto");
            sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, this.ID);
            sp.Adicionar_Parametro("@prod_lnprd_id", System.Data.SqlDbType.Int, iID);

            myConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// Writes one of the ten fixed price lists. iLista_Fixa must be 1 to 10, so 0 or 11 is
        /// rejected before any database call. The matching Preco_ property keeps its loaded value.
        /// </summary>
        public void Atualizar_Preco(int iLista_Fixa, Double dNovo_Preco, String sLOG_Fonte_Alteracao, String sLOG_Observacoes, String sLOG_Compilacao)
        {

            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            if (iLista_Fixa < 1 || iLista_Fixa > 10)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("iLista deve estar entre 1 e 10"));
            }

            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_EVRANO_clsProduto_Atualizar_Preco");
            sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, this.ID);
            sp.Adicionar_Parametro("@lista", System.Data.SqlDbType.TinyInt, iLista_Fixa);
            sp.Adicionar_Parametro("@novo_preco", System.Data.SqlDbType.Decimal, dNovo_Preco);
            sp.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, myUsuario.ID);
            sp.Adicionar_Parametro("@prplg_fonte", System.Data.SqlDbType.VarChar, sLOG_Fonte_Alteracao);
            // The build text is always prefixed with the library name, so "1.2" is logged as
            // "BriveVan.Objetos - 1.2".
            sp.Adicionar_Parametro("@prplg_build", System.Data.SqlDbType.VarChar, "BriveVan.Objetos - " + sLOG_Compilacao);
            sp.Adicionar_Parametro("@prplg_observacoes", System.Data.SqlDbType.VarChar, sLOG_Observacoes);

            myConexao.Executar_Stored_Procedure(sp);


        }

        /// <summary>
        /// Writes a price to a dynamic list identified by lista.ID, with no range check. A null
        /// lista throws NullReferenceException when its ID is read. The build text gets the same
        /// prefix as in the fixed-list overload.
        /// </summary>
        public void Atualizar_Preco(BriveVan.Objetos.clsLista_Preco lista, Double dNovo_Preco, String sLOG_Fonte_Alteracao, String sLOG_Observacoes, String sLOG_Compilacao)
        {

            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_clsProduto_Atualizar_Preco_Dinamica");
            sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, this.ID);
            sp.Adicionar_Parametro("@prolp_id", System.Data.SqlDbType.Int, lista.ID);
            sp.Adicionar_Parametro("@novo_preco", System.Data.SqlDbType.Decimal, dNovo_Preco);
            sp.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, myUsuario.ID);
            sp.Adicionar_Parametro("@prplg_fonte", System.Data.SqlDbType.VarChar, sLOG_Fonte_Alteracao);
            sp.Adicionar_Parametro("@prplg_build", System.Data.SqlDbType.VarChar, "BriveVan.Objetos - " + sLOG_Compilacao);
            sp.Adicionar_Parametro("@prplg_observacoes", System.Data.SqlDbType.VarChar, sLOG_Observacoes);

            myConexao.Executar_Stored_Procedure(sp);


        }

        /// <summary>
        /// Sends the current Loja_Virtual_Data_Envio as held, so the property must be set first.
        /// Unlike Salvar, this method does not turn DateTime.MinValue into NULL.
        /// </summary>
        public void Atualiza_Loja_Virtual_Data_Envio()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure sp_Atualizar_Loja_Virtual_Data_Envio;
            sp_Atualizar_Loja_Virtual_Data_Envio = new EVRANO.Stored_Procedure("sp_EVRANO_clsProduto_Atualizar_Virtual_Data_Envio");
            sp_Atualizar_Loja_Virtual_Data_Envio.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, this.ID);
            sp_Atualizar_Loja_Virtual_Data_Envio.Adicionar_Parametro("@prod_loja_virtual_data_envio", System.Data.SqlDbType.DateTime, this.Loja_Virtual_Data_Envio);
            myConexao.Executar_Stored_Procedure(sp_Atualizar_Loja_Virtual_Data_Envio);
        }

        /// <summary>
        /// Writes the current situation text and the image flag together, so both properties must
        /// hold the intended values before the call.
        /// </summary>
        public void Atualiza_Loja_Virtual_Situacao()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure sp_Atualizar_Loja_Virtual_Situacao;
            sp_Atualizar_Loja_Virtual_Situacao = new EVRANO.Stored_Procedure("sp_EVRANO_clsProduto_Atualizar_Virtual_Situacao");
            sp_Atualizar_Loja_Virtual_Situacao.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, ID);
            sp_Atualizar_Loja_Virtual_Situacao.Adicionar_Parametro("@prod_loja_virtual_situacao", System.Data.SqlDbType.VarChar, Loja_Virtual_Situacao);
            sp_Atualizar_Loja_Virtual_Situacao.Adicionar_Parametro("@prod_loja_virtual_imagem", System.Data.SqlDbType.Bit, Loja_Virtual_Imagem);
            myConexao.Executar_Stored_Procedure(sp_Atualizar_Loja_Virtual_Situacao);
        }

        /// <summary>
        /// Stores minimum stock together with the average monthly demand and the number of months
        /// used to compute it. The months go into a TinyInt parameter, which holds 0 to 255. None
        /// of the matching properties is updated.
        /// </summary>
        public void Atualizar_Estoque_Minimo(Double dEstoque_Minimo, Double dDemanda_Media_Mensal, int iMeses_Calculo_Demanda_Media)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure sp_Atualizar_Estoque_Minimo;
            sp_Atualizar_Estoque_Minimo = new EVRANO.Stored_Procedure("sp_clsProduto_Atualiar_Estoque_Minimo");
            sp_Atualizar_Estoque_Minimo.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, ID);
            sp_Atualizar_Estoque_Minimo.Adicionar_Parametro("@prod_min__qty", System.Data.SqlDbType.Decimal, dEstoque_Minimo);
            sp_Atualizar_Estoque_Minimo.Adicionar_Parametro("@prod_demanda_mensal", System.Data.SqlDbType.Decimal, dDemanda_Media_Mensal);
            sp_Atualizar_Estoque_Minimo.Adicionar_Parametro("@prod_demanda_mensal_meses", System.Data.SqlDbType.TinyInt, iMeses_Calculo_Demanda_Media);

            myConexao.Executar_Stored_Procedure(sp_Atualizar_Estoque_Minimo);
        }

        /// <summary>
        /// Stores only the maximum stock. Estoque_Maximo is not updated.
        /// </summary>
        public void Atualizar_Estoque_Maximo(Double dEstoque_Maximo)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure sp_Atualizar_Estoque_Maximo;
            sp_Atualizar_Estoque_Maximo = new EVRANO.Stored_Procedure("sp_clsProduto_Atualiar_Estoque_Maximo");
            sp_Atualizar_Estoque_Maximo.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, ID);
            sp_Atualizar_Estoque_Maximo.Adicionar_Parametro("@prod_max__qty", System.Data.SqlDbType.Decimal, dEstoque_Maximo);

            myConexao.Executar_Stored_Procedure(sp_Atualizar_Estoque_Maximo);
        }

        /// <summary>
        /// Replaces the small picture. A non-null image is converted by Imagens.Converter with
        /// ImageFormat.Jpeg, and null sends DBNull, clearing the stored picture.
        /// </summary>
        public void Atualizar_Imagem_1(System.Drawing.Image objImagem)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }
            EVRANO.Stored_Procedure sp_Atualizar_Imagem;
            sp_Atualizar_Imagem = new EVRANO.Stored_Procedure("sp_clsProduto_Atualiar_Imagem_1");
            sp_Atualizar_Imagem.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, ID);

            if (objImagem != null)
                sp_Atualizar_Imagem.Adicionar_Parametro("@prod_picture_small", SqlDbType.Image, EVRANO.Funcoes.Imagens.Converter(objImagem, ImageFormat.Jpeg));
            else
                sp_Atualizar_Imagem.Adicionar_Parametro("@prod_picture_small", SqlDbType.Image, System.DBNull.Value);

            myConexao.Executar_Stored_Procedure(sp_Atualizar_Imagem);
        }

        /// <summary>
        /// Records the new location with the user ID taken from mySessao.Usuario rather than
        /// myUsuario. The Localizacao property is not changed.
        /// </summary>
        public void Atualizar_Localizacao(String sLocalizacao)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }
            EVRANO.Stored_Procedure sp_Atualizar_Localizacao;
            sp_Atualizar_Localizacao = new EVRANO.Stored_Procedure("sp_clsProduto_Atualizar_Localizacao");
            sp_Atualizar_Localizacao.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, mySessao.Usuario.ID);
            sp_Atualizar_Localizacao.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, ID);
            sp_Atualizar_Localizacao.Adicionar_Parametro("@prod_localizacao", System.Data.SqlDbType.VarChar, sLocalizacao);

            myConexao.Executar_Stored_Procedure(sp_Atualizar_Localizacao);
        }

        /// <summary>
        /// Links a technical sheet by its Guid ID. A null sheet or one with a blank ID is rejected,
        /// so this method cannot unlink. Prod_Prmo_Fkey and the cached Ficha_Tecnica are not
        /// changed.
        /// </summary>
        public void Atualizar_Ficha_Tecnica(clsProduto_Ficha_Tecnica objFicha_Tecnica)
        {

            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }
            if (objFicha_Tecnica == null || objFicha_Tecnica.ID.IsNullOrWhiteSpace())
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception(nameof(Ficha_Tecnica)));
            }
            EVRANO.Stored_Procedure spAtualizar_Ficha_Tecnica;
            spAtualizar_Ficha_Tecnica = new EVRANO.Stored_Procedure("sp_clsProduto_Atualizar_Ficha_Tecnica");
            spAtualizar_Ficha_Tecnica.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, ID);
            spAtualizar_Ficha_Tecnica.Adicionar_Parametro("@prmo_pkey", System.Data.SqlDbType.UniqueIdentifier, new Guid(objFicha_Tecnica.ID));

            myConexao.Executar_Stored_Procedure(spAtualizar_Ficha_Tecnica);
        }

        /// <summary>
        /// Writes the NCM as given and only afterwards copies it to the property, so a database
        /// exception leaves NCM unchanged.
        /// </summary>
        public void Atualizar_NCM(String sNCM)
        {

            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure spNCM;
            spNCM = new EVRANO.Stored_Procedure("sp_clsProduto_Atualiar_NCM");
            spNCM.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, ID);
            spNCM.Adicionar_Parametro("@prod_fisc_clas", System.Data.SqlDbType.VarChar, sNCM);
            myConexao.Executar_Stored_Procedure(spNCM);

            NCM = sNCM;

        }

        /// <summary>
        /// Same order as Atualizar_NCM: the database write comes first, so Peso_Liquido changes
        /// only when that write did not throw.
        /// </summary>
        public void Atualizar_Peso_Liquido(Double dPeso_Liquidp)
        {

            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure spPeso;

            spPeso = new EVRANO.Stored_Procedure("sp_clsProduto_Atualiar_Peso_Liquido");
            spPeso.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, ID);
            spPeso.Adicionar_Parametro("@prod_peso_liquido", System.Data.SqlDbType.Decimal, dPeso_Liquidp);
            myConexao.Executar_Stored_Procedure(spPeso);

            Peso_Liquido = dPeso_Liquidp;

        }

        /// <summary>
        /// Cost of the latest Kardex entry, discarding the entry reference. Both public overloads
        /// share the private worker.
        /// </summary>
        public Double Pegar_Custo_Ultima_Entrada_Kardex()
        {
            BriveVan.Objetos.Complexos.clsKardex objKardex;
            return this._Pegar_Custo_Ultima_Entrada_Kardex(out objKardex);
        }

        public Double Pegar_Custo_Ultima_Entrada_Kardex(out BriveVan.Objetos.Complexos.clsKardex objKardex)
        {
            return this._Pegar_Custo_Ultima_Entrada_Kardex(out objKardex);
        }

        /// <summary>
        /// Returns kard_custo from the first row and a clsKardex built with a null session that
        /// holds only the entry's ID. With no row, the result is 0.0 and the out value is null.
        /// </summary>
        private Double _Pegar_Custo_Ultima_Entrada_Kardex(out BriveVan.Objetos.Complexos.clsKardex objKardex)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Custo_Ultima_Entrada_Kardex");
            sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, this.ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            var tblRetorno_Ok = 0.0;
            objKardex = null;
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                tblRetorno_Ok = Convert.ToDouble(sp.Retorno_DataSet.Tables[0].Rows[0]["kard_custo"]);
                objKardex = new BriveVan.Objetos.Complexos.clsKardex(null);
                objKardex.ID = sp.Retorno_DataSet.Tables[0].Rows[0]["kard_pkey"].ToString();
            }
            else
            {
                tblRetorno_Ok = 0.0;
                objKardex = null;
            }
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return tblRetorno_Ok;
        }

        /// <summary>
        /// Unit cost of the last purchase, without the invoice item reference.
        /// </summary>
        public Double Pegar_Custo_Ultima_Compra()
        {
            BriveVan.Objetos.clsNota_Fiscal_Terceiros_Item objNota_Fiscal_Terceiros_Item;
            return _Pegar_Custo_Ultima_Compra(out objNota_Fiscal_Terceiros_Item);
        }

        public Double Pegar_Custo_Ultima_Compra(out BriveVan.Objetos.clsNota_Fiscal_Terceiros_Item objNota_Fiscal_Terceiros_Item)
        {
            return _Pegar_Custo_Ultima_Compra(out objNota_Fiscal_Terceiros_Item);
        }
        /// <summary>
        /// Returns fiit_unit_cust and an invoice item created with a null session that holds only
        /// its Pkey. With no purchase, the result is 0.0 and the item is null; only the null out
        /// value tells that case apart from a zero-cost purchase.
        /// </summary>
        private Double _Pegar_Custo_Ultima_Compra(out BriveVan.Objetos.clsNota_Fiscal_Terceiros_Item objNota_Fiscal_Terceiros_Item)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Custo_Ultima_Compra");
            sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, this.ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            var tblRetorno_Ok = 0.0;
            objNota_Fiscal_Terceiros_Item = null;
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                tblRetorno_Ok = Convert.ToDouble(sp.Retorno_DataSet.Tables[0].Rows[0]["fiit_unit_cust"]);
                objNota_Fiscal_Terceiros_Item = new BriveVan.Objetos.clsNota_Fiscal_Terceiros_Item(null);
                objNota_Fiscal_Terceiros_Item.Pkey = sp.Retorno_DataSet.Tables[0].Rows[0]["fiit_pkey"].ToString();
            }
            else
            {
                tblRetorno_Ok = 0.0;
                objNota_Fiscal_Terceiros_Item = null;
            }
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return tblRetorno_Ok;
        }

        /// <summary>
        /// Reads the stored replacement cost fresh from the database, so it reflects
        /// Atualizar_Custo_Reposicao calls made since the last load. Returns 0.0 when no row comes
        /// back.
        /// </summary>
        public Double Pegar_Custo_Reposicao()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Custo_Reposicao");
            sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, this.ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            var tblRetorno_Ok = 0.0;
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                tblRetorno_Ok = Convert.ToDouble(sp.Retorno_DataSet.Tables[0].Rows[0]["prod_buy__pric"]);
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return tblRetorno_Ok;
        }

        /// <summary>
        /// Returns the trimmed reference this product has for a given client, or an empty string
        /// when none exists. objCliente must not be null, since its ID is read without a check.
        /// </summary>
        public String Pegar_Mascara_Cliente(BriveVan.Objetos.clsCliente objCliente)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Mascara_Cliente");
            sp.Adicionar_Parametro("@cusp_prod_fkey", System.Data.SqlDbType.Char, this.ID);
            sp.Adicionar_Parametro("@cusp_cust_fkey", System.Data.SqlDbType.Char, objCliente.ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            var tblRetorno_Ok = String.Empty;
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                tblRetorno_Ok = sp.Retorno_DataSet.Tables[0].Rows[0]["cusp_refe"].ToString().Trim();
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return tblRetorno_Ok;
        }
        /// <summary>
        /// Supplier counterpart of Pegar_Mascara_Cliente, returning an empty string when no mapping
        /// exists.
        /// </summary>
        public String Pegar_Mascara_Fornecedor(BriveVan.Objetos.clsFornecedor objFornecedor)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Mascara_Fornecedor");
            sp.Adicionar_Parametro("@disp_prod_fkey", System.Data.SqlDbType.Char, this.ID);
            sp.Adicionar_Parametro("@disp_dist_fkey", System.Data.SqlDbType.Char, objFornecedor.ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            var tblRetorno_Ok = String.Empty;
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                tblRetorno_Ok = sp.Retorno_DataSet.Tables[0].Rows[0]["disp_refe"].ToString().Trim();
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return tblRetorno_Ok;
        }

        /// <summary>
        /// Safety stock in units as the procedure returns it in column Etoque_Seguranca_Unidades,
        /// or 0.0 when no row comes back.
        /// </summary>
        public Double Pegar_Estoque_Seguranca_Unidades()
        {

            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Estoque_Seguranca_Unidades");
            sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, this.ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            var tblRetorno_Ok = 0.0;
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                tblRetorno_Ok = Convert.ToDouble(sp.Retorno_DataSet.Tables[0].Rows[0]["Etoque_Seguranca_Unidades"]);
            sp.Retorno_DataSet.Dispose();
            sp = null;
            return tblRetorno_Ok;
        }
        /// <summary>
        /// Date of the last cost change, or DateTime.MinValue when no row comes back. A returned
        /// row with a NULL Data_Custo would make Convert.ToDateTime throw.
        /// </summary>
        public DateTime Pegar_Data_Ultima_Alteracao_Custo()
        {

            if (String.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }
            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_clsProduto_Pegar_Data_Ultima_Alteracao_Custo");
            sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, this.ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            var tblRetorno_Ok = DateTime.MinValue;
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                tblRetorno_Ok = Convert.ToDateTime(sp.Retorno_DataSet.Tables[0].Rows[0]["Data_Custo"]);
            }
            return tblRetorno_Ok;
        }

        /// <summary>
        /// Checks whether Codigo exists. On a match it sets ID to the found key, without loading
        /// other fields or setting myCarregado. On no match, ID keeps its previous value.
        /// </summary>
        public Boolean Existe_Codigo()
        {

            if (string.IsNullOrWhiteSpace(Codigo))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(Codigo)));
            }
            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_EVRANO_clsProduto_Carregar_Por_Codigo");
            sp.Adicionar_Parametro("@prod_bar__code", System.Data.SqlDbType.Char, this.Codigo);
            try
            {
                myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (System.Exception err)
            {
                throw Erros.Traduzir_Erro(err);
            }
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this.ID = sp.Retorno_DataSet.Tables[0].Rows[0]["prod_pkey"].ToString();
            }

            //Se 0 = False ou 1 = True
            var retorno = sp.Retorno_DataSet.Tables[0].Rows.Count > 0;

            sp.Retorno_DataSet.Dispose();
            sp = null;

            return retorno;
        }

        /// <summary>
        /// Joga na rotina original, vou colocar ela aqui apenas por segurança, até saber o que faremos em relação a rotinas estáticas
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="sCodigo"></param>
        /// <returns></returns>
        public static bool Existe_Codigo(EVRANO.ConexaoSqlClient objConexao, String sCodigo)
        {
            // Builds a throwaway instance with a null session on the given connection purely to
            // run the instance check. Only true or false comes back; the found ID is not returned.
            clsProduto clsProduto = new clsProduto(null, objConexao);
            clsProduto.Codigo = sCodigo;
            return clsProduto.Existe_Codigo();
        }

        /// <summary>
        /// Asks the database to copy this product under sNovo_Codigo and returns a new instance
        /// holding only the new 16-character key. Call Carregar on it to read its fields. The new
        /// instance is created from the session alone, not from this object's connection.
        /// </summary>
        public BriveVan.Objetos.clsProduto Duplicar(String sNovo_Codigo)
        {
            BriveVan.Objetos.clsProduto objNovo_Produto;
            objNovo_Produto = new BriveVan.Objetos.clsProduto(this.mySessao);


            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_EVRANO_clsProduto_Duplicar");
            sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, this.ID);
            sp.Adicionar_Parametro("@Novo_Codigo", System.Data.SqlDbType.Char, sNovo_Codigo);
            sp.Adicionar_Parametro("@prod_cuse_fkey", System.Data.SqlDbType.Char, myUsuario.ID);
            sp.Adicionar_Parametro_Retorno("@Nova_Chave", System.Data.SqlDbType.Char, 16);
            myConexao.Executar_Stored_Procedure(sp);

            objNovo_Produto.ID = sp.Retorno_Valor.ToString();


            return objNovo_Produto;
        }

        /// <summary>
        /// Builds the next supplies code from two parameters, a prefix and a sequence length. The
        /// procedure returns the next sequence number, which Texto.Preencher_Zeros pads to that
        /// length before it is appended to the prefix.
        /// </summary>
        public String Pegar_Proximo_Codigo_Suprimentos()
        {

            var prefixo = clsParametro.Pegar(myConexao, "ERP_PROD_CONS_COD_PREFIX", "").Valor;
            // The length is converted before either check runs, so a blank or non-numeric
            // parameter value throws from Convert.ToInt16 instead of raising
            // ParametroInvalido_Exception.
            int tamanho_sequencial = Convert.ToInt16(clsParametro.Pegar(myConexao, "ERP_PROD_CONS_COD_LEN", "").Valor);
            string Proximo;

            if (prefixo.IsNullOrWhiteSpace())
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("ERP_PROD_CONS_COD_PREFIX"));
            }
            // Zero or a negative length is rejected. The accepted value is then sent as a TinyInt.
            if (tamanho_sequencial <= 0)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.ParametroInvalido_Exception("ERP_PROD_CONS_COD_LEN"));
            }

            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_EVRANO_clsProduto_Pegar_Proximo_Codigo_Suprimentos");
            sp.Adicionar_Parametro("@Prefixo", SqlDbType.VarChar, prefixo);
            sp.Adicionar_Parametro("@Tamanho_Sequencial", SqlDbType.TinyInt, tamanho_sequencial);

            myConexao.Carregar_Stored_Procedure(sp, EVRANO.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            // The first row is read without a row-count check, so the procedure is expected to
            // return at least one row.
            Proximo = sp.Retorno_DataSet.Tables[0].Rows[0]["Proximo"].ToString();
            Proximo = prefixo + EVRANO.Funcoes.Texto.Preencher_Zeros(Proximo, tamanho_sequencial);



            return Proximo;
        }

        /// <summary>
        /// Finds the CEST for this product: its own code when set, otherwise the one on the NCM
        /// record whose ID equals NCM. With bSomente_Numeros the result goes through
        /// Texto.Pegar_Numeros. An empty result stays empty either way.
        /// </summary>
        public String Pesquisar_Codigo_CEST(Boolean bSomente_Numeros)
        {
            var sCEST = String.Empty;

            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            // The full load runs only when nothing was loaded, and its result is ignored. After a
            // partial loader has set myCarregado, Codigo_CEST and NCM keep whatever that loader
            // left.
            if (!myCarregado) //Se ainda não foi carregado nenhum registro carrega o registro.
                Carregar();

            if (!String.IsNullOrWhiteSpace(this.Codigo_CEST)) //Codigo CEST especificado no produto.
                sCEST = this.Codigo_CEST;
            else //Codigo CEST especificado na NCM.
            {
                var objNCM = new clsNCM(this.mySessao, this.myConexao);

                objNCM.ID = this.NCM;
                // When no NCM record is found, the result stays empty rather than raising an
                // error.
                if (objNCM.Carregar())
                    sCEST = objNCM.Codigo_CEST;
            }

            if (bSomente_Numeros)
                return EVRANO.Funcoes.Texto.Pegar_Numeros(sCEST);
            else
                return sCEST;

        }

        /// <summary>
        /// Sets or clears the technical sheet link: a sheet sends its Guid ID, and null sends
        /// DBNull. As with Atualizar_Ficha_Tecnica, Prod_Prmo_Fkey and the cached sheet keep their
        /// loaded values.
        /// </summary>
        public void Associar_Ficha_Tecnica(BriveVan.Objetos.clsProduto_Ficha_Tecnica objFicha_Tecnica)
        {

            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }


            EVRANO.Stored_Procedure sp;
            sp = new EVRANO.Stored_Procedure("sp_clsProduto_Associar_Ficha_Tecnica");
            sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, ID);
            if (objFicha_Tecnica != null)
                sp.Adicionar_Parametro("@prod_prmo_fkey", System.Data.SqlDbType.UniqueIdentifier, new Guid(objFicha_Tecnica.ID));
            else
                sp.Adicionar_Parametro("@prod_prmo_fkey", System.Data.SqlDbType.UniqueIdentifier, System.DBNull.Value);
            myConexao.Executar_Stored_Procedure(sp);
        }
        #endregion

        #endregion

    }
}
