/*
 * Builds or rebuilds a product from a generator definition. Novo and Carregar open the generator
 * form. Gerar_Produto turns an Info_Produto into a saved clsProduto: it fills the code and
 * description from profile templates, sets fixed and tax fields, rebuilds the technical sheet from
 * the definition's items, records the generation and sets the price. Info_Produto_Item does most
 * of its work in setters: assigning Crpgmp_ID queries the database and sets quantity and prices,
 * and assigning Crpgmp_tag_unidade recomputes UND and MTS. The static branch in sFilial_Pedido is
 * shared by both classes, so the connector entry points set it before any form opens.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan._Especifico.FenbeVo.Gerador
{
    /// <summary>
    /// Static entry points for the generator, plus the product-building routine the form relies on.
    /// </summary>
    public class Util_FenbeVo
    {
        #region Variáveis

        /// <summary>
        /// Process-wide branch code, null until a connector method assigns it. While unset, every
        /// branch comparison in Info_Produto_Item fails and falls to its default case.
        /// </summary>
        private static string sFilial_Pedido;
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Retorna a filial selecionada para emissão do Pedido.
        /// </summary>
        /// <returns></returns>
        public static string Pegar_Filial_Pedido()
        {
            // Returns null if neither connector method has run yet.
            return sFilial_Pedido;
        }

        /// <summary>
        /// Método para criar um novo produto de acordo com o gerador.
        /// </summary>
        /// <returns></returns>
        public static clsProduto Novo()
        {
            // Stays null when the dialog is closed with any result other than OK, so callers treat
            // null as cancelled.
            clsProduto objProduto = null;
            frmZALTAZO_Gerador objForm = new frmZALTAZO_Gerador();
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                objProduto = objForm.CALTARIX_Produto_Gerado;
            }
            // The form is closed whatever the dialog result was, after the generated product, if
            // any, has been read.
            objForm.Close();
            return objProduto;
        }

        /// <summary>
        /// Método para exibir o formulário de gerador de acordo com o produto informado.
        /// </summary>
        /// <param name="sProd_Pkey"></param>
        public static Exception Carregar(string sProd_Pkey)
        {
            // The catch rethrows, so any exception from loading or showing the form reaches the
            // caller. The returned Exception is null when the call succeeds.
            try
            {
                frmZALTAZO_Gerador objForm = new frmZALTAZO_Gerador();
                // The product is loaded before ShowDialog so the modal form opens already filled.
                objForm.Carregar(sProd_Pkey);
                objForm.ShowDialog();
                objForm.Close();
                return null;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Método para gerar o produto.
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="def"></param>
        /// <param name="objProduto"></param>
        public static void Gerar_Produto(ConexaoSqlClient objConexao, Info_Produto def, ref clsProduto objProduto)
        {
            // A null product means a new one is registered, with a generated code and a new
            // technical sheet. Otherwise the existing product is updated and its sheet items are
            // replaced.
            bool bRegistrando = (objProduto == null);
            clsProduto_Ficha_Tecnica objFicha_Tecnica;
            decimal decSubTotal_Itens = 0;
            // Sheet item order starts at 1 and advances only for items that are actually inserted.
            int iOrdem = 1;

            if (bRegistrando)
            {
                // The placeholder height is the sum of both plates, for example 1.200 + 0.800
                // gives 2.000.
                decimal decAltura = def.Chapa_1_Altura + def.Chapa_2_Altura;

                string sDescricao = def.Perfil_Padrao_Descricao;
                // The number is formatted with three decimals and stripped of both '.' and ',', so
                // only digits remain whatever the culture. For example, 2.5 gives "2.500" or
                // "2,500", which becomes "2500", and 1234.5 gives "1234500".
                sDescricao = sDescricao.Replace("[COMPR]", def.Chapa_1_Comprimento.ToString("N3").Replace(".", "").Replace(",", ""));
                sDescricao = sDescricao.Replace("[ALTURA]", decAltura.ToString("N3").Replace(".", "").Replace(",", ""));
                string sCodigo_Final = def.Perfil_Padrao_Codigo;
                sCodigo_Final = sCodigo_Final.Replace("[COMPR]", def.Chapa_1_Comprimento.ToString("N3").Replace(".", "").Replace(",", ""));
                sCodigo_Final = sCodigo_Final.Replace("[ALTURA]", decAltura.ToString("N3").Replace(".", "").Replace(",", ""));
                // Keeps the part of the code before the "[SEQ(" placeholder. That prefix is used
                // both for the count query and as the start of the final code.
                sCodigo_Final = sCodigo_Final.CALTARIX_Pegar_Esquerda(sCodigo_Final.IndexOf("[SEQ("));

                objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                objProduto.Descricao = sDescricao;
                objProduto.Descricao_Tecnica_PT = sDescricao;
                objProduto.Apelido = sDescricao;

                // Counts existing bar codes that start with the prefix, with single quotes
                // doubled. The next sequence is that count plus one: three matches give 4, which
                // becomes "0004" under [SEQ(4).
                string sSQL_Cod = $"(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '{sCodigo_Final.Replace("'", "''")}%')";
                int iSeq = Convert.ToInt32(objConexao.Pegar_Campo(sSQL_Cod)) + 1;
                string sSeq = string.Empty;
                // Only widths 4 to 8 are recognised, checked in that order. Any other width, or no
                // placeholder at all, leaves sSeq empty, so the code is the prefix alone.
                if (def.Perfil_Padrao_Codigo.IndexOf("[SEQ(4)") >= 0) { sSeq = ExtString.CALTARIX_Preencher_Zeros(iSeq.ToString(), 4); }
                else if (def.Perfil_Padrao_Codigo.IndexOf("[SEQ(5)") >= 0) { sSeq = ExtString.CALTARIX_Preencher_Zeros(iSeq.ToString(), 5); }
                else if (def.Perfil_Padrao_Codigo.IndexOf("[SEQ(6)") >= 0) { sSeq = ExtString.CALTARIX_Preencher_Zeros(iSeq.ToString(), 6); }
                else if (def.Perfil_Padrao_Codigo.IndexOf("[SEQ(7)") >= 0) { sSeq = ExtString.CALTARIX_Preencher_Zeros(iSeq.ToString(), 7); }
                else if (def.Perfil_Padrao_Codigo.IndexOf("[SEQ(8)") >= 0) { sSeq = ExtString.CALTARIX_Preencher_Zeros(iSeq.ToString(), 8); }
                objProduto.Codigo = sCodigo_Final + sSeq;
            }

            // The fields from here on are applied on every call, so regenerating an existing
            // product resets its unit, family, maker, tax codes and rates to the definition's
            // values.
            objProduto.Unidade_Medida = new clsUnidade_Medida(null) { ID = "PC" };
            objProduto.Familia_Nivel_3 = new clsFamilia_Nivel_3(null) { ID = def.Perfil_fal3_fkey };
            objProduto.Fabricante = new clsFabricante(null) { ID = def.Perfil_fact_fkey };
            objProduto.SPED_Tipo_Item = new Objetos.SPED.clsSPED_Tipo_Item(null) { ID = "04" };
            objProduto.Eh_Servico = false;
            objProduto.Ativo = true;
            objProduto.NCM = def.Perfil_NCM;
            objProduto.CST_Origem = new clsCST_ICMS_Origem(null) { ID = def.Perfil_CST_origem };
            objProduto.CST_ICMS = new clsCST_ICMS(null) { ID = def.Perfil_CST_ICMS };
            objProduto.ICMS_Aliquota = def.Perfil_Aliquota_ICMS;
            objProduto.ICMS_Base_Calculo = 100;
            objProduto.CST_PIS = new clsCST_PIS(null) { ID = def.Perfil_CST_PIS };
            objProduto.PIS_Aliquota = def.Perfil_Aliquota_PIS;
            objProduto.CST_COFINS = new clsCST_COFINS(null) { ID = def.Perfil_CST_COFINS };
            objProduto.COFINS_Aliquota = def.Perfil_Aliquota_COFINS;
            objProduto.CST_IPI = new clsCST_IPI(null) { ID = def.Perfil_CST_IPI };
            objProduto.IPI_Aliquota = def.Perfil_Aliquota_IPI;

            // The save, the sheet and its items all run inside this transaction.
            // _Registrar_Criacao then opens and commits its own transaction on the same connection
            // before the outer commit runs.
            objConexao.Transacao_Begin();
            objProduto.Salvar();
            if (bRegistrando)
            {
                // A new, non-phantom sheet is inserted first so it exists when it is linked to the
                // product.
                objFicha_Tecnica = new clsProduto_Ficha_Tecnica(Util.Sessao.Sessao_Atual, objConexao);
                objFicha_Tecnica.Fantasma = false;
                objFicha_Tecnica.Inserir();

                objProduto.Associar_Ficha_Tecnica(objFicha_Tecnica);
            }
            else
            {
                // For an existing product, all sheet items are deleted and then re-created from
                // def.Itens, so none of the old items survive.
                objFicha_Tecnica = objProduto.Ficha_Tecnica;
                objFicha_Tecnica.Excluir_Itens();
            }

            // Items with a blank prod_Pkey are skipped without using an order number or adding to
            // the subtotal. For example, items A, blank, B get orders 1 and 2.
            foreach (Info_Produto_Item item in def.Itens)
            {
                if (!item.prod_Pkey.IsNullOrWhiteSpace())
                {
                    _Registrar_MP(objConexao, objFicha_Tecnica, item, iOrdem);
                    decSubTotal_Itens += item.SubTotal;
                    iOrdem++;
                }
            }

            _Registrar_Criacao(objConexao, def, objProduto, string.Empty);

            objConexao.Transacao_Commit(false);

            // The price is updated after the commit, so it is outside the transaction. The
            // subtotal is rounded to two places away from zero, so 10.005 becomes 10.01.
            objProduto.Atualizar_Preco(1, Math.Round(decSubTotal_Itens, 2, MidpointRounding.AwayFromZero), "Util_FenbeVo.Gerar_Produto()", "CR Portas Gerador de Produtos", Util.Sessao.Sessao_Atual.Build);
        }

        /// <summary>
        /// Registrar Matéria Prima
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="Produto_Ficha_Tecnica"></param>
        /// <param name="item"></param>
        /// <param name="iOrdem"></param>
        private static void _Registrar_MP(ConexaoSqlClient objConexao, clsProduto_Ficha_Tecnica Produto_Ficha_Tecnica, Info_Produto_Item item, int iOrdem)
        {
            // Copies one definition item into a technical-sheet line. The Coringa slots hold the
            // unit tag, the group ID, UND, MTS and the markup and discount percentages.
            clsProduto_Ficha_Tecnica_Item objItem = new clsProduto_Ficha_Tecnica_Item(Util.Sessao.Sessao_Atual, objConexao);
            objItem.Ordem = iOrdem;
            objItem.Produto_Ficha_Tecnica = Produto_Ficha_Tecnica;
            // The raw material is referenced only by its key. Largura takes Altura_01, the first
            // height.
            objItem.Produto = new clsProduto(null) { Pkey = item.prod_Pkey };
            objItem.Quantidade = item.Quantidade;
            objItem.Comprimento = item.Comprimento_01;
            objItem.Largura = item.Altura_01;
            objItem.Preco_Venda_Unitario = item.Unitario;
            objItem.Coringa_Texto_01 = item.Crpgmp_tag_unidade;
            objItem.Coringa_Texto_02 = item.Crpgmp_ID;
            objItem.Coringa_Numero_01 = item.UND;
            objItem.Coringa_Numero_02 = item.MTS;
            objItem.Coringa_Numero_03 = item.Acrescimo_Perc;
            objItem.Coringa_Numero_04 = item.Desconto_Perc;

            objItem.Inserir();
        }

        /// <summary>
        /// Registra no banco de dados a criação do produto
        /// </summary>
        /// <param name="objConexao"></param>
        /// <param name="produto"></param>
        private static void _Registrar_Criacao(ConexaoSqlClient objConexao, Info_Produto def, clsProduto produto, string sTAG)
        {
            // Deletes earlier rows for this product before inserting, so each product keeps a
            // single generation record holding the latest dimensions.
            objConexao.Transacao_Begin();

            // Excluindo gerações anteriores
            objConexao.Executar_Sql($"DELETE FROM FenbeVo_Gerador_Produto WHERE crgerador_prod_fkey = '{produto.Pkey?.Replace("'", "''")}'");

            // Registrando criação
            SQLEdit sql = new SQLEdit();
            // The row stores the session ID, the server time through the GETDATE() expression, the
            // profile ID and both plates' dimensions.
            sql.AddNew("FenbeVo_Gerador_Produto", SQLEdit.eType.INSERT);
            sql.Fd("crgerador_prod_fkey", produto.Pkey, SQLEdit.eSQLEdit_DataType.STRING);
            sql.Fd("crgerador_sessa_id", Global.GlobalUtil.Sessao.Sessao_Atual.ID);
            sql.Fd("crgerador_data", "GETDATE()", SQLEdit.eSQLEdit_DataType.EXPRESSION);
            sql.Fd("crgerador_crpgpf_id", def.Crpgpf_ID, SQLEdit.eSQLEdit_DataType.STRING);
            sql.Fd("crgerador_chapa01_comprimento", def.Chapa_1_Comprimento);
            sql.Fd("crgerador_chapa01_altura", def.Chapa_1_Altura);
            sql.Fd("crgerador_chapa02_comprimento", def.Chapa_2_Comprimento);
            sql.Fd("crgerador_chapa02_altura", def.Chapa_2_Altura);
            // CreateSQL has to run before sql.SQL is read for execution.
            sql.CreateSQL();
            objConexao.Executar_Sql(sql.SQL);

            objConexao.Transacao_Commit(false);
        }
        #endregion 

        #region Métodos Conector

        /// <summary>
        /// Método para exibir o Gerador para criar um novo conteúdo
        /// </summary>
        /// <param name="sSQL_Banco_Dados"></param>
        /// <param name="sSQL_Servidor"></param>
        /// <param name="sSQL_Usuario"></param>
        /// <param name="sSQL_Senha"></param>
        /// <param name="sCuse_Pkey"></param>
        /// <param name="sProd_Pkey"></param>
        /// <returns></returns>
        public static Exception Conector_Exibir_Gerador(string sSQL_Banco_Dados, string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha, string sCuse_Pkey, string sFilial, out string sProd_Pkey)
        {
            // Nothing runs until the logon succeeds. On failure the out key is empty and an
            // Exception is returned rather than thrown.
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true))
            {
                sProd_Pkey = string.Empty;
                return new Exception("Não foi possível registrar logon no conector.");
            }

            // The branch is stored before the dialog opens because the item setters read it to
            // choose prices and multipliers.
            sFilial_Pedido = sFilial;

            clsProduto objProduto = Novo();

            // A cancelled dialog also returns null, so callers tell success from cancellation by
            // whether the key is empty.
            if (objProduto != null)
            {
                sProd_Pkey = objProduto.Pkey;
                return null;
            }
            else
            {
                sProd_Pkey = string.Empty;
                return null;
            }
        }

        /// <summary>
        /// Método para exibir o Gerador para carregar um produto.
        /// </summary>
        /// <param name="sSQL_Banco_Dados"></param>
        /// <param name="sSQL_Servidor"></param>
        /// <param name="sSQL_Usuario"></param>
        /// <param name="sSQL_Senha"></param>
        /// <param name="sCuse_Pkey"></param>
        /// <param name="sFilial"></param>
        /// <param name="sProd_Pkey"></param>
        /// <returns></returns>
        public static Exception Conector_Carregar_Gerador(string sSQL_Banco_Dados, string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha, string sCuse_Pkey, string sFilial, string sProd_Pkey)
        {
            if (!Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true))
            {
                sProd_Pkey = string.Empty;
                return new Exception("Não foi possível registrar logon no conector.");
            }

            // Same branch rule as Conector_Exibir_Gerador: it is set before Carregar opens the
            // form.
            sFilial_Pedido = sFilial;

            return Carregar(sProd_Pkey);
        }
        #endregion 
    }

    /// <summary>
    /// Input for Gerar_Produto: the profile's templates and tax data, both plates' dimensions and
    /// the raw-material items.
    /// </summary>
    public class Info_Produto
    {
        #region Variáveis

        public decimal Perfil_Aliquota_ICMS { get; set; }
        public decimal Perfil_Aliquota_IPI { get; set; }
        public decimal Perfil_Aliquota_PIS { get; set; }
        public decimal Perfil_Aliquota_COFINS { get; set; }

        public decimal Chapa_1_Comprimento { get; set; }
        public decimal Chapa_1_Altura { get; set; }
        /// <summary>
        /// Area of plate 1, for example 2.5 × 1.2 = 3.00.
        /// </summary>
        public decimal M2_1 { get { return Chapa_1_Comprimento * Chapa_1_Altura; } }

        public decimal Chapa_2_Comprimento { get; set; }
        public decimal Chapa_2_Altura { get; set; }
        public decimal M2_2 { get { return Chapa_2_Comprimento * Chapa_2_Altura; } }
        #endregion 

        #region Properties

        /// <summary>
        /// The strings default to empty so the Replace and IndexOf calls in Gerar_Produto have a
        /// value to work on unless a caller assigns null.
        /// </summary>
        public string Crpgpf_ID { get; set; } = string.Empty;
        public string Perfil_Nome { get; set; } = string.Empty;
        /// <summary>
        /// A template that may contain [COMPR], [ALTURA] and [SEQ(n) placeholders, read by
        /// Gerar_Produto.
        /// </summary>
        public string Perfil_Padrao_Codigo { get; set; } = string.Empty;
        public string Perfil_Padrao_Descricao { get; set; } = string.Empty;
        public string Perfil_fact_fkey { get; set; } = string.Empty;
        public string Perfil_fal3_fkey { get; set; } = string.Empty;

        public string Perfil_NCM { get; set; } = string.Empty;
        public string Perfil_CST_origem { get; set; } = string.Empty;
        public string Perfil_CST_ICMS { get; set; } = string.Empty;
        public string Perfil_CST_IPI { get; set; } = string.Empty;
        public string Perfil_CST_PIS { get; set; } = string.Empty;
        public string Perfil_CST_COFINS { get; set; } = string.Empty;
        public string Perfil_CSOSN { get; set; } = string.Empty;

        public List<Info_Produto_Item> Itens { get; set; } = new List<Info_Produto_Item>();
        #endregion
    }

    /// <summary>
    /// One raw-material line of the generator. Setting Crpgmp_ID loads the material and suggests
    /// its quantity and prices.
    /// </summary>
    public class Info_Produto_Item
    {
        #region Variáveis

        public string Perfil_Nome { get; set; } = string.Empty;

        public decimal Comprimento_01 { get; set; }
        public decimal Altura_01 { get; set; }
        public decimal M2_01 { get { return Comprimento_01 * Altura_01; } }

        public decimal Comprimento_02 { get; set; }
        public decimal Altura_02 { get; set; }
        public decimal M2_02 { get { return Comprimento_02 * Altura_02; } }

        public string Grupo_Crppgr_ID { get; set; } = string.Empty;
        public string Grupo_Nome { get; set; } = string.Empty;

        private string myCrpgmp_ID = string.Empty;
        /// <summary>
        /// Quantity is computed once, when the ID is set, from the dimensions and Perfil_Nome
        /// already present. Those must be assigned first, and changing them later does not
        /// recompute the quantity.
        /// </summary>
        public string Crpgmp_ID
        {
            get { return this.myCrpgmp_ID; }
            set
            {
                decimal decMultiplicador = 0;
                // The multiplier is 0.083 for branch "001" or for any profile other than the two
                // exact, case-sensitive automatic names. It is 0.078 only for those names on other
                // branches.
                if (Util_FenbeVo.Pegar_Filial_Pedido() == "001" || (Perfil_Nome != "Porta Automática" && Perfil_Nome != "Porta Automática duas Chapas"))
                {
                    decMultiplicador = 0.083m;
                }
                else
                {
                    decMultiplicador = 0.078m;
                }

                this.myCrpgmp_ID = value;

                // A blank ID clears the line. Preco_Tabela is zeroed before Desconto_Perc and
                // Unitario, so the discount setter does nothing and Unitario is stored as 0. The
                // empty tag then triggers Calcular_Unidades, which matches no tag and leaves UND
                // and MTS as they were.
                if (this.myCrpgmp_ID.IsNullOrWhiteSpace())
                {
                    this.prod_Pkey = string.Empty;
                    this.Descricao = string.Empty;
                    this.UN = string.Empty;
                    this.Quantidade = 0;
                    this.Preco_Tabela = 0;
                    this.Desconto_Perc = 0;
                    this.Unitario = 0;
                    this.Crpgmp_tag_unidade = string.Empty;
                }
                else
                {
                    // Joins the group material to its product and filters by ID, with single
                    // quotes doubled.
                    System.Text.StringBuilder sSQL = new System.Text.StringBuilder();
                    sSQL.Append("SELECT");
                    sSQL.Append("    RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code,");
                    sSQL.Append("    prod_desc,");
                    sSQL.Append("    prod_unit,");
                    sSQL.Append("    prod_sell_price,");
                    sSQL.Append("    prod_sell_pric2,");
                    sSQL.Append("    prod_sell_pric3,");
                    sSQL.Append("    prod_sell_pric4,");
                    sSQL.Append("    prod_sell_pric5,");
                    sSQL.Append("    prod_peso_liquido,");
                    sSQL.Append("    FenbeVo_Gerador_Perfil_Grupo_MP.* ");
                    sSQL.Append("FROM FenbeVo_Gerador_Perfil_Grupo_MP ");
                    sSQL.Append("INNER JOIN Product ON crpgmp_prod_fkey = prod_pkey ");
                    sSQL.Append("WHERE crpgmp_id = '" + this.myCrpgmp_ID.Replace("'", "''") + "' ");
                    sSQL.Append("ORDER BY prod_bar__code");

                    // Each assignment opens its own connection from Util.Logon.String_Conexao, so
                    // a logon must already be registered.
                    ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    DataSet dsDados = objConexao.Carregar_DataSet(sSQL.ToString());
                    objConexao.Fechar();
                    // Only the first row is used. An ID with no matching row makes Rows[0] throw.
                    DataRow dr = dsDados.Tables[0].Rows[0];

                    this.Descricao = dr["prod_desc"].ToString();
                    this.UN = dr["prod_unit"].ToString();

                    // crpgmp_qtde_sugerida selects the quantity formula. Any value not listed
                    // gives a quantity of 1.
                    if (dr["crpgmp_qtde_sugerida"].ToString() == "COMPRIMENTO")
                    {
                        this.Quantidade = Comprimento_01;
                    }
                    else if (dr["crpgmp_qtde_sugerida"].ToString() == "COMPRIMENTO_1")
                    {
                        this.Quantidade = Comprimento_01;
                    }
                    else if (dr["crpgmp_qtde_sugerida"].ToString() == "COMPRIMENTO_2")
                    {
                        this.Quantidade = Comprimento_02;
                    }
                    else if (dr["crpgmp_qtde_sugerida"].ToString() == "ALTURA")
                    {
                        // ALTURA uses the combined height of both plates.
                        this.Quantidade = this.Quantidade = Altura_01 + Altura_02;
                    }
                    else if (dr["crpgmp_qtde_sugerida"].ToString() == "ALTURA_1")
                    {
                        this.Quantidade = Altura_01;
                    }
                    else if (dr["crpgmp_qtde_sugerida"].ToString() == "ALTURA_2")
                    {
                        this.Quantidade = Altura_02;
                    }
                    else if (dr["crpgmp_qtde_sugerida"].ToString() == "M2")
                    {
                        this.Quantidade = M2_01 + M2_02;
                    }
                    else if (dr["crpgmp_qtde_sugerida"].ToString() == "M2_1")
                    {
                        this.Quantidade = M2_01;
                    }
                    else if (dr["crpgmp_qtde_sugerida"].ToString() == "M2_2")
                    {
                        this.Quantidade = M2_02;
                    }
                    else if (dr["crpgmp_qtde_sugerida"].ToString() == "GUIA")
                    {
                        // Two guides run the full height. For a profile whose name contains both
                        // MANUAL and DUAS, only the first height counts: heights 2.0 and 1.5 give
                        // 4.0 instead of 7.0.
                        if (Perfil_Nome.ToUpper().Contains("MANUAL") && Perfil_Nome.ToUpper().Contains("DUAS"))
                        {
                            this.Quantidade = Altura_01 * 2;
                        }
                        else
                        {
                            this.Quantidade = (Altura_01 + Altura_02) * 2;
                        }
                    }
                    else if (dr["crpgmp_qtde_sugerida"].ToString() == "BORRACHA_GUIA")
                    {
                        // Four rubber strips along the combined height, for example (2.0 + 1.0) ×
                        // 4 = 12.
                        this.Quantidade = (Altura_01 + Altura_02) * 4;
                    }
                    else if (dr["crpgmp_qtde_sugerida"].ToString() == "TRAVA_LAMINA")
                    {
                        // The count of slats is truncated, not rounded: (2.0 + 1.0) / 0.083 =
                        // 36.14 gives 36.
                        this.Quantidade = Math.Truncate((Altura_01 + Altura_02) / decMultiplicador);
                    }
                    else if (dr["crpgmp_qtde_sugerida"].ToString() == "PINTURA")
                    {
                        // Painted area divided by 2.3, for example 4.6 m² gives 2.
                        this.Quantidade = (M2_01 + M2_02) / 2.3m;
                    }
                    else if (dr["crpgmp_qtde_sugerida"].ToString() == "FITA")
                    {
                        this.Quantidade = Altura_01 * 4;
                    }
                    else if (dr["crpgmp_qtde_sugerida"].ToString() == "EIXO_1" || dr["crpgmp_qtde_sugerida"].ToString() == "EIXO")
                    {
                        this.Quantidade = Comprimento_01;
                    }
                    else if (dr["crpgmp_qtde_sugerida"].ToString() == "EIXO_2")
                    {
                        this.Quantidade = Comprimento_02;
                    }
                    else
                    {
                        this.Quantidade = 1;
                    }

                    // Convert.ToDecimal throws if the column is DBNull.
                    this.Peso_Liquido = Convert.ToDecimal(dr["prod_peso_liquido"]);
                    // These two assignments run before the new prices are set. The three
                    // assignments below then put the same value in Pre_Preco_Tabela, Preco_Tabela
                    // and Unitario, so both percentages read 0 afterwards.
                    this.Acrescimo_Perc = 0;
                    this.Desconto_Perc = 0;
                    // The branch picks the price column: "001" uses prod_sell_price, "002"
                    // prod_sell_pric3, "003" prod_sell_pric4, "004" prod_sell_pric5, and any other
                    // value, including unset, prod_sell_price.
                    if (Util_FenbeVo.Pegar_Filial_Pedido() == "001")
                    {
                        this.Pre_Preco_Tabela = Convert.ToDecimal(dr["prod_sell_price"]);
                        this.Preco_Tabela = Convert.ToDecimal(dr["prod_sell_price"]);
                        this.Unitario = Convert.ToDecimal(dr["prod_sell_price"]);
                    }
                    else if (Util_FenbeVo.Pegar_Filial_Pedido() == "002")
                    {
                        this.Pre_Preco_Tabela = Convert.ToDecimal(dr["prod_sell_pric3"]);
                        this.Preco_Tabela = Convert.ToDecimal(dr["prod_sell_pric3"]);
                        this.Unitario = Convert.ToDecimal(dr["prod_sell_pric3"]);
                    }
                    else if (Util_FenbeVo.Pegar_Filial_Pedido() == "003")
                    {
                        this.Pre_Preco_Tabela = Convert.ToDecimal(dr["prod_sell_pric4"]);
                        this.Preco_Tabela = Convert.ToDecimal(dr["prod_sell_pric4"]);
                        this.Unitario = Convert.ToDecimal(dr["prod_sell_pric4"]);
                    }
                    else if (Util_FenbeVo.Pegar_Filial_Pedido() == "004")
                    {
                        this.Pre_Preco_Tabela = Convert.ToDecimal(dr["prod_sell_pric5"]);
                        this.Preco_Tabela = Convert.ToDecimal(dr["prod_sell_pric5"]);
                        this.Unitario = Convert.ToDecimal(dr["prod_sell_pric5"]);
                    }
                    else
                    {
                        this.Pre_Preco_Tabela = Convert.ToDecimal(dr["prod_sell_price"]);
                        this.Preco_Tabela = Convert.ToDecimal(dr["prod_sell_price"]);
                        this.Unitario = Convert.ToDecimal(dr["prod_sell_price"]);
                    }
                    // The key comes from the group row's product link. Gerar_Produto skips items
                    // whose key is blank.
                    this.prod_Pkey = dr["crpgmp_prod_fkey"].ToString();
                    // The tag is assigned last because its setter runs Calcular_Unidades, and the
                    // QUANTIDADE and FITA tags read the Quantidade just computed.
                    this.Crpgmp_tag_unidade = dr["crpgmp_tag_unidade"].ToString();
                }
            }
        }
        public decimal Quantidade { get; set; }
        public decimal Pre_Preco_Tabela { get; set; }
        public decimal Peso_Liquido { get; set; }
        /// <summary>
        /// Total weight is quantity times unit net weight, for example 12 × 0.5 = 6.
        /// </summary>
        public decimal Peso_Total { get { return Quantidade * Peso_Liquido; } }
        public string prod_Pkey { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        public string UN { get; set; } = string.Empty;
        /// <summary>
        /// Markup of Preco_Tabela over Pre_Preco_Tabela, for example 100 against 110 reads as 10.
        /// Setting it with a positive base and a non-negative value recomputes Preco_Tabela, so 10
        /// on a base of 100 gives 110.00. The discount is then re-applied so Unitario follows the
        /// new table price.
        /// </summary>
        public decimal Acrescimo_Perc
        {
            get
            {
                if (Pre_Preco_Tabela == 0)
                    return 0;

                return (Preco_Tabela / Pre_Preco_Tabela - 1) * 100;
            }
            set
            {
                if (Pre_Preco_Tabela > 0 && value >= 0)
                {
                    // The discount is read before Preco_Tabela changes, because its getter is
                    // derived from Unitario / Preco_Tabela and would give a different percentage
                    // afterwards.
                    decimal decDesc = Desconto_Perc;
                    Preco_Tabela = Math.Round(Pre_Preco_Tabela * (1 + value / 100), 2, MidpointRounding.AwayFromZero);
                    Desconto_Perc = decDesc;
                }                    
            }
        }
        public decimal Preco_Tabela { get; set; }
        /// <summary>
        /// Discount of Unitario below Preco_Tabela, for example 110 and 99 read as 10. The setter
        /// works only when Preco_Tabela is positive, and the result passes through the Unitario
        /// setter, so a positive value ends with Unitario equal to Preco_Tabela.
        /// </summary>
        public decimal Desconto_Perc 
        { 
            get 
            {
                if (Preco_Tabela == 0)
                    return 0;

                return (1 - Unitario / Preco_Tabela) * 100;
            } 
            set
            {
                if (Preco_Tabela > 0)
                {
                    Unitario = Math.Round(Preco_Tabela * (1 - value / 100), 2, MidpointRounding.AwayFromZero);
                }                    
            } 
        }
        private decimal myUnitario;
        /// <summary>
        /// When Preco_Tabela is positive, any value below it is raised to Preco_Tabela. With a zero
        /// table price the value is stored as given.
        /// </summary>
        public decimal Unitario
        {
            get { return this.myUnitario; }
            set
            {
                if (Preco_Tabela > 0 && value < Preco_Tabela)
                    this.myUnitario = Preco_Tabela;
                else
                    this.myUnitario = value;
            }
        }
        /// <summary>
        /// Rounded to two places away from zero, for example 3.333 × 12.00 = 39.996 gives 40.00.
        /// </summary>
        public decimal SubTotal { get { return Math.Round(Quantidade * Unitario, 2, MidpointRounding.AwayFromZero); } }
        private string myCrpgmp_tag_unidade = "";
        /// <summary>
        /// Every assignment recomputes UND and MTS from the current dimensions and quantity.
        /// </summary>
        public string Crpgmp_tag_unidade
        {
            get { return myCrpgmp_tag_unidade; }
            set
            {
                myCrpgmp_tag_unidade = value;
                Calcular_Unidades();
            }
        }
        /// <summary>
        /// UND and MTS are stored in the sheet item's Coringa number slots by _Registrar_MP.
        /// </summary>
        public decimal UND { get; set; }
        public decimal MTS { get; set; }

        /// <summary>
        /// Método para o cálculo das unidades.
        /// </summary>
        private void Calcular_Unidades()
        {
            // Same multiplier rule as the Crpgmp_ID setter: 0.083 unless the branch is not "001"
            // and the profile is one of the two automatic names.
            decimal decMultiplicador = 0;
            if (Util_FenbeVo.Pegar_Filial_Pedido() == "001" || (Perfil_Nome != "Porta Automática" && Perfil_Nome != "Porta Automática duas Chapas"))
            {
                decMultiplicador = 0.083m;
            }
            else
            {
                decMultiplicador = 0.078m;
            }

            // A tag that matches none of the cases leaves UND and MTS unchanged. Math.Round
            // without a mode rounds halves to even.
            if (myCrpgmp_tag_unidade == "CHAPA_1")
            {
                // Plate-1 units at 0.075 per unit, for example a height of 1.0 gives 13.33, which
                // rounds to 13.
                UND = Math.Round(Altura_01 / 0.075m);
                MTS = Comprimento_01 + Comprimento_02;
            }
            else if (myCrpgmp_tag_unidade == "CHAPA_1_AUTO")
            {
                UND = Math.Round(Altura_01 / decMultiplicador);
                MTS = Comprimento_01;
            }
            else if (myCrpgmp_tag_unidade == "CHAPA_1_MAN")
            {
                UND = Math.Round(Altura_01 / 0.1m);
                MTS = Comprimento_01;
            }
            else if (myCrpgmp_tag_unidade == "CHAPA_2")
            {
                // CHAPA_2 uses a fixed 0.078, whatever the branch or profile.
                UND = Math.Round(Altura_02 / 0.078m);
                MTS = Comprimento_01 + Comprimento_02;
            }
            else if (myCrpgmp_tag_unidade == "CHAPA_2_AUTO")
            {
                UND = Math.Round(Altura_02 / decMultiplicador);
                MTS = Comprimento_01;
            }
            else if (myCrpgmp_tag_unidade == "CHAPA_2_MAN")
            {
                UND = Math.Round(Altura_02 / 0.1m);
                // The manual plate-2 length uses Comprimento_02, whereas CHAPA_2 and CHAPA_2_AUTO
                // use other lengths.
                MTS = Comprimento_02;
            }
            else if (myCrpgmp_tag_unidade == "CHAPA_AUTO")
            {
                // Combined height over the multiplier, for example 3.0 / 0.083 = 36.14, which
                // rounds to 36.
                UND = Math.Round((Altura_01 + Altura_02) / decMultiplicador);
                MTS = Comprimento_01;
            }
            else if (myCrpgmp_tag_unidade == "GUIA")
            {
                UND = 2;
                // Matches the GUIA quantity rule: two guides, using only the first height for a
                // profile with MANUAL and DUAS in its name.
                if (Perfil_Nome.ToUpper().Contains("MANUAL") && Perfil_Nome.ToUpper().Contains("DUAS"))
                {
                    MTS = Altura_01; 
                }
                else
                {
                    MTS = Altura_01 + Altura_02;
                }
            }
            else if (myCrpgmp_tag_unidade == "BORRACHA_GUIA")
            {
                UND = 1;
                MTS = (Altura_01 + Altura_02) * 4;
            }
            else if (myCrpgmp_tag_unidade == "QUANTIDADE")
            {
                // Uses Quantidade as it stands when the tag is assigned.
                UND = Quantidade;
                MTS = 0;
            }
            else if (myCrpgmp_tag_unidade == "FITA")
            {
                UND = 1;
                MTS = Quantidade;
            }
            else if (myCrpgmp_tag_unidade == "EIXO_1")
            {
                UND = 1;
                MTS = Comprimento_01;
            }
            else if (myCrpgmp_tag_unidade == "EIXO_2")
            {
                UND = 1;
                MTS = Comprimento_02;
            }
            else if (myCrpgmp_tag_unidade == "EIXO")
            {
                UND = 1;
                MTS = Comprimento_01;
            }
            else if (myCrpgmp_tag_unidade == "PINTURA")
            {
                UND = 1;
                MTS = M2_01 + M2_02;
            }
            else if (myCrpgmp_tag_unidade == "TRAVA_LAMINA")
            {
                // Truncated like the TRAVA_LAMINA quantity, so UND equals that quantity for the
                // same dimensions and multiplier.
                UND = Math.Truncate((Altura_01 + Altura_02) / decMultiplicador);
                MTS = 0;
            }
        }
        #endregion 
    }

    /// <summary>
    /// Event data that carries a single UserControl in Proximo_Control.
    /// </summary>
    public class ProximoEventArgs : EventArgs
    {
        #region Variáveis

        public System.Windows.Forms.UserControl Proximo_Control { get; set; }
        #endregion 
    }
}
