/*
 * Turns an incoming document description (Entrada_Documento with its items, instalments and lots)
 * into the objects that are saved: a third-party invoice header, its items and payable titles. It
 * also offers lookups that suggest fiscal codes, price, NCM/reference and automatic lot data for
 * an item, each through a stored procedure. Montar_Nota and Montar_Item_Base both build objects on
 * the caller's connection and current session, and Montar_Item builds on Montar_Item_Base.
 * Resolver_Lotes turns each item's lot lines into final lot numbers. It loads the lot rule once
 * through Regra_Lote_Automatico and keeps one running sequence across all items of the document.
 * The public lookups open their own connection only when none is passed, and close only that one.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.NFe;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

#pragma warning disable CS1591

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    /// <summary>
    /// Classe responsável por executar a entrada de documentos no sistema(integração)
    /// </summary>
    public static partial class Motor_Entrada_Documentos
    {

        #region Funções Privadas

        /// <summary>
        /// Copies the header of the incoming document onto a new invoice object tied to the current
        /// session and the given connection. Key fields are trimmed. Optional text fields are
        /// turned into empty strings when null, so the invoice never holds null for them.
        /// </summary>
        private static clsNota_Fiscal_Terceiros Montar_Nota(Entrada_Documento objEntrada, ConexaoSqlClient objConexao)
        {
            clsNota_Fiscal_Terceiros objNota = new clsNota_Fiscal_Terceiros(GlobalUtil.Sessao.Sessao_Atual, objConexao);

            // Only one emitter side is set and the other is cleared to null, so the invoice points
            // to either a client or a supplier, never both.
            if (objEntrada.Emitente_Tipo == Entrada_Documento.eEmitente.Cliente)
            {
                objNota.Emitente.Cliente = new clsCliente { ID = objEntrada.Emitente_Pkey.Trim() };
                objNota.Emitente.Fornecedor = null;
            }
            else
            {
                objNota.Emitente.Cliente = null;
                objNota.Emitente.Fornecedor = new clsFornecedor { ID = objEntrada.Emitente_Pkey.Trim() };
            }

            objNota.Filial = new clsFilial { ID = objEntrada.Filial.Trim() };
            objNota.Almoxarifado = new clsAlmoxarifado { Pkey = objEntrada.Almoxarifado_Pkey.Trim() };
            objNota.Modelo = new clsModelo_Fiscal { ID = objEntrada.Modelo.Trim() };
            objNota.Tipo_Movimento = new clsTipo_Movimento { Pkey = objEntrada.Tipo_Movimento_Pkey.Trim() };
            objNota.Serie = (objEntrada.Serie ?? string.Empty).Trim();
            objNota.Numero = objEntrada.Numero;
            objNota.Data_Emissao = objEntrada.Data_Emissao;
            objNota.Data_Entrada = objEntrada.Data_Entrada;
            // A blank or whitespace access key leaves Chave_Acesso null instead of an object with
            // an empty key.
            objNota.Chave_Acesso = !string.IsNullOrWhiteSpace(objEntrada.Chave_Acesso) ? new clsChave_Acesso() { Chave_Acesso = objEntrada.Chave_Acesso.Trim() } : null;
            objNota.Local_Arquivamento = (objEntrada.ID_Arquivo ?? string.Empty).Trim();
            objNota.Observacoes = objEntrada.Observacoes ?? string.Empty;
            objNota.Total_Produtos_Servicos = objEntrada.Total_Produtos;
            objNota.Total_Nota = objEntrada.Total_Nota;
            objNota.ICMS_BC = objEntrada.ICMS_Base;
            objNota.ICMS_Valor = objEntrada.ICMS_Valor;
            objNota.ICMS_BC_ST = objEntrada.ICMS_ST_Base;
            objNota.ICMS_Valor_ST = objEntrada.ICMS_ST_Valor;
            objNota.IPI_BC = objEntrada.IPI_Base;
            objNota.IPI_Valor = objEntrada.IPI_Valor;
            // ISS base and value are always zeroed here; nothing from the incoming document feeds
            // them.
            objNota.ISS_BC = 0;
            objNota.ISS_Valor = 0;
            objNota.Frete = objEntrada.Frete;
            objNota.Seguro = objEntrada.Seguro;
            objNota.Despesas_Acessorias = objEntrada.Despesas;
            objNota.Desconto = objEntrada.Desconto;
            objNota.Frete_Embutido = objEntrada.Frete_Destacado_na_Nota;
            objNota.Frete_na_Base_ICMS = objEntrada.Frete_na_Base_ICMS;
            objNota.Seguro_na_Base_ICMS = objEntrada.Seguro_na_Base_ICMS;
            objNota.Despesas_Acessorias_na_Base_ICMS = objEntrada.Despesas_na_Base_ICMS;
            objNota.IPI_na_Base_ICMS = objEntrada.IPI_na_Base_ICMS;
            objNota.Frete_na_Base_IPI = objEntrada.Frete_na_Base_IPI;
            objNota.Possui_Certificado_Qualidade_Atrelado = objEntrada.Certificado_Qualidade;
            objNota.Requer_Inspecao_Qualidade = objEntrada.Inspecao;
            objNota.SPED_Fiscal_Validado = objEntrada.Fiscal_Validado;
            // CTe is optional: when it is null, both municipality codes become empty strings
            // instead of throwing.
            objNota.SPED_D100_CTe_Cod_IBGE_Municio_Origem = (objEntrada.CTe?.Municipio_Origem_IBGE ?? string.Empty).Trim();
            objNota.SPED_D100_CTe_Cod_IBGE_Municio_Destino = (objEntrada.CTe?.Municipio_Destino_IBGE ?? string.Empty).Trim();

            // Runs only after every header field has been filled, so it works on the fully built
            // note.
            Montar_Energia(objEntrada, objNota, objConexao);

            return objNota;
        }

        /// <summary>
        /// Builds an item through Montar_Item_Base, then lets the item's own PIS/COFINS figures and
        /// movement suffix override the base values.
        /// </summary>
        private static clsNota_Fiscal_Terceiros_Item Montar_Item(Entrada_Documento_Item objItem, clsNota_Fiscal_Terceiros objNota, ConexaoSqlClient objConexao)
        {
            clsNota_Fiscal_Terceiros_Item objItemNF = Montar_Item_Base(objItem, objNota, objConexao);

            // The block runs only when at least one PIS figure is positive. Example: base 0, rate
            // 1.65, value 0 still copies all three figures. All three zero keeps the rate that
            // Montar_Item_Base took from PIS_Credito and leaves PIS_BC/PIS_Valor untouched.
            if (objItem.PIS.Base > 0 || objItem.PIS.Aliquota > 0 || objItem.PIS.Valor > 0)
            {
                objItemNF.PIS_BC = objItem.PIS.Base;
                objItemNF.PIS_Aliquota = objItem.PIS.Aliquota;
                objItemNF.PIS_Valor = objItem.PIS.Valor;
            }

            // Same rule as PIS: any positive COFINS base, rate or value replaces the three COFINS
            // fields set by Montar_Item_Base.
            if (objItem.COFINS.Base > 0 || objItem.COFINS.Aliquota > 0 || objItem.COFINS.Valor > 0)
            {
                objItemNF.COFINS_BC = objItem.COFINS.Base;
                objItemNF.COFINS_Aliquota = objItem.COFINS.Aliquota;
                objItemNF.COFINS_Valor = objItem.COFINS.Valor;
            }

            // The suffix is optional; a blank ID leaves Tipo_Movimento_Sufixo as the item object
            // set it.
            if (!string.IsNullOrWhiteSpace(objItem.Tipo_Movimento_Sufixo_ID))
            {
                objItemNF.Tipo_Movimento_Sufixo = new clsTipo_Movimento_Sufixo { ID = objItem.Tipo_Movimento_Sufixo_ID.Trim() };
            }

            return objItemNF;
        }

        /// <summary>
        /// Creates the item on the same session and connection and links it to its parent note. It
        /// then copies quantities, tax codes, tax figures, credit figures, prorated charges and
        /// cost data from the incoming item.
        /// </summary>
        private static clsNota_Fiscal_Terceiros_Item Montar_Item_Base(Entrada_Documento_Item objItem, clsNota_Fiscal_Terceiros objNota, ConexaoSqlClient objConexao)
        {
            clsNota_Fiscal_Terceiros_Item objItemNF = new clsNota_Fiscal_Terceiros_Item(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            objItemNF.Nota_Fiscal_Terceiros = objNota;

            objItemNF.Produto = new clsProduto { Pkey = objItem.Produto_Pkey.Trim() };
            objItemNF.TipoMovimento = new clsTipo_Movimento { Pkey = objItem.Tipo_Movimento_Pkey.Trim() };
            objItemNF.CFOPP = new clsCFOP { ID = objItem.CFOP.Trim() };

            objItemNF.Quantidade = objItem.Quantidade;
            objItemNF.Unitario = objItem.Unitario;

            // Each CST code is wrapped even when missing: a null code becomes an object with an
            // empty ID, not a null reference.
            objItemNF.CST_ICMS_Origem = new clsCST_ICMS_Origem { ID = (objItem.CST_ICMS_Origem ?? string.Empty).Trim() };
            objItemNF.CST_ICMS = new clsCST_ICMS { ID = (objItem.CST_ICMS ?? string.Empty).Trim() };
            objItemNF.CST_IPI = new clsCST_IPI { ID = (objItem.CST_IPI ?? string.Empty).Trim() };
            objItemNF.CST_PIS = new clsCST_PIS { ID = (objItem.CST_PIS ?? string.Empty).Trim() };
            objItemNF.CST_COFINS = new clsCST_COFINS { ID = (objItem.CST_COFINS ?? string.Empty).Trim() };
            objItemNF.ICMS_BC = objItem.ICMS.Base;
            objItemNF.ICMS_Aliquota = objItem.ICMS.Aliquota;
            objItemNF.ICMS_Valor = objItem.ICMS.Valor;
            // The incoming value is a reduction, while the item stores the share of the base that
            // remains. Example: a 33.33 reduction gives a 66.67 percentage; no reduction (0) gives
            // 100.
            objItemNF.ICMS_BC_Percentual = 100 - objItem.ICMS_Reducao_Base;

            objItemNF.ICMS_CREDITO_BC = objItem.ICMS_Credito.Base;
            objItemNF.ICMS_CREDITO_Aliquota = objItem.ICMS_Credito.Aliquota;
            objItemNF.ICMS_CREDITO_Valor = objItem.ICMS_Credito.Valor;
            objItemNF.ICMS_BC_ST = objItem.ICMS_ST.Base;
            objItemNF.ICMS_Valor_ST = objItem.ICMS_ST.Valor;
            // The ST rate field receives the item's ICMS_ST_IVA value, not a rate taken from the
            // ICMS_ST figures.
            objItemNF.ICMS_Aliquota_ST = objItem.ICMS_ST_IVA;
            objItemNF.IPI_BC = objItem.IPI.Base;
            objItemNF.IPI_Aliquota = objItem.IPI.Aliquota;
            objItemNF.IPI_Valor = objItem.IPI.Valor;

            objItemNF.IPI_CREDITO_BC = objItem.IPI_Credito.Base;
            objItemNF.IPI_CREDITO_Aliquota = objItem.IPI_Credito.Aliquota;
            objItemNF.IPI_CREDITO_Valor = objItem.IPI_Credito.Valor;

            // PIS_Aliquota is seeded from the credit rate here. Montar_Item replaces it only when
            // the item has a positive PIS base, rate or value.
            objItemNF.PIS_Aliquota = objItem.PIS_Credito.Aliquota;
            objItemNF.PIS_CREDITO_BC = objItem.PIS_Credito.Base;
            objItemNF.PIS_CREDITO_Aliquota = objItem.PIS_Credito.Aliquota;
            objItemNF.PIS_CREDITO_Valor = objItem.PIS_Credito.Valor;

            // COFINS_Aliquota follows the same seeding as PIS: credit rate first, possibly
            // replaced later in Montar_Item.
            objItemNF.COFINS_Aliquota = objItem.COFINS_Credito.Aliquota;
            objItemNF.COFINS_CREDITO_BC = objItem.COFINS_Credito.Base;
            objItemNF.COFINS_CREDITO_Aliquota = objItem.COFINS_Credito.Aliquota;
            objItemNF.COFINS_CREDITO_Valor = objItem.COFINS_Credito.Valor;

            objItemNF.Frete_Rateado = objItem.Frete_Rateado;
            objItemNF.Seguro_Rateado = objItem.Seguro_Rateado;
            objItemNF.Despesas_Acessorias_Rateado = objItem.Despesas_Rateado;
            objItemNF.Desconto_Rateado = objItem.Desconto_Rateado;

            objItemNF.Diferenca_ICMS_Percentual = objItem.Diferenca_ICMS_Percentual;

            objItemNF.Custo_Unitario = objItem.Custo_Unitario;
            objItemNF.Peso_Liquido_Unitario = objItem.Peso_Liquido_Unitario;

            objItemNF.FCI = objItem.FCI;

            // A missing pre-note item ID is stored as an empty string; otherwise its string form
            // is kept.
            objItemNF.Pre_DFe_NFe_Det_ID = objItem.Pre_Nota_Item_ID == null ? string.Empty : objItem.Pre_Nota_Item_ID.ToString();

            return objItemNF;
        }

        /// <summary>
        /// Builds one payable title for one instalment of the document. Header data comes from the
        /// entry and the note, amount and due date from the instalment, and the movement type from
        /// sTipo_Financeiro.
        /// </summary>
        private static clsTitulo_Pagar Montar_Titulo(Entrada_Documento objEntrada, Entrada_Documento_Duplicata objDuplicata, clsNota_Fiscal_Terceiros objNota, string sTipo_Financeiro, ConexaoSqlClient objConexao)
        {
            clsTitulo_Pagar objTitulo = new clsTitulo_Pagar(GlobalUtil.Sessao.Sessao_Atual, objConexao)
            {
                Auditado = false
                , Nota_Fiscal_Terceiro = objNota
                , Centros_Custo_Rateio = (objEntrada.Centros_Custo_Rateio ?? new List<clsCentro_Custo_Receita_Rateio>()).ToList()
                , Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa { ID = objEntrada.Conta_Fluxo_Caixa_ID.Trim() }
                , Data_Emissao = objEntrada.Data_Emissao
                , Descricao = "DUPLICATA À PAGAR"
                , Documento = string.IsNullOrWhiteSpace(objDuplicata.Documento) ? string.Format("{0}/{1}", objEntrada.Numero.Trim(), objDuplicata.Parcela) : objDuplicata.Documento.Trim()
                , Filial = new clsFilial { ID = objEntrada.Filial.Trim() }
                , Fornecedor = new clsFornecedor { ID = objEntrada.Emitente_Pkey.Trim() }
                , Numero_Parcela = objDuplicata.Parcela
                , Tipo_Movimento_Financeiro_Emissao = new clsTipo_Movimento_Financeiro { ID = sTipo_Financeiro }
                , Valor_Emissao = objDuplicata.Valor
                , Vencimento_Atual = objDuplicata.Vencimento
                , Observacoes = objDuplicata.Observacao ?? string.Empty
            };

            // Payment type, project and wallet are optional; each is set only when its ID is
            // non-blank.
            if (!string.IsNullOrWhiteSpace(objDuplicata.Tipo_Pagamento))
            {
                objTitulo.Tipo_Pagamento = new clsTipo_Pagamento { ID = objDuplicata.Tipo_Pagamento.Trim() };
            }

            if (!string.IsNullOrWhiteSpace(objEntrada.Projeto_ID))
            {
                objTitulo.Projeto = new clsProjeto { ID = objEntrada.Projeto_ID.Trim() };
            }

            if (!string.IsNullOrWhiteSpace(objDuplicata.Carteira))
            {
                objTitulo.Carteira = new clsCarteira_Titulo { ID = objDuplicata.Carteira.Trim() };
                // The wallet entry date comes from the database server's clock, so it needs an
                // open connection at this point.
                objTitulo.Data_Entrada_Carteira = objConexao.Pegar_Data_Servidor();
            }

            return objTitulo;
        }

        /// <summary>
        /// Runs an optional stored procedure after the document has been processed, passing the
        /// session ID and the given ID. The procedure name comes from a system parameter. A blank
        /// parameter means no call and a null result.
        /// </summary>
        private static Exception Executar_Interceptacao_Apos(int iFiin_ID, ConexaoSqlClient objConexao)
        {
            try
            {
                string sSP = clsParametro.Pegar(objConexao, cntERP_SP_INTERCEPTACAO_FLUXO_FIIN_APOS, string.Empty).Valor.Trim();

                if (sSP == string.Empty)
                {
                    return null;
                }

                Stored_Procedure objSP = new Stored_Procedure(sSP);
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID);
                objSP.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID);

                objConexao.Executar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception Ex)
            {
                return Ex;
            }
        }

        #endregion

        #region Funções Públicas

        /// <summary>
        /// Função resposável por sugerir o código fiscal, sendo executado após altearar o produto e tipo movimento no item da nota
        /// </summary>
        /// <param name="sProduto_Pkey"></param>
        /// <param name="sTipo_Movimento_Pkey"></param>
        /// <param name="sFilial"></param>
        /// <param name="Emitente_Tipo"></param>
        /// <param name="sEmitente_Pkey"></param>
        /// <param name="objSugestao"></param>
        /// <param name="objConexao"></param>
        /// <returns></returns>
        public static Exception Sugerir_Item(string sProduto_Pkey, string sTipo_Movimento_Pkey, string sFilial, Entrada_Documento.eEmitente Emitente_Tipo, string sEmitente_Pkey, out Entrada_Documento_Item_Sugestao objSugestao, ConexaoSqlClient objConexao = null)
        {
            // The out value is reset first, so every early return leaves objSugestao null.
            objSugestao = null;

            // Without a product there is nothing to look up; the method returns null without
            // touching the database.
            if (string.IsNullOrWhiteSpace(sProduto_Pkey))
            {
                return null;
            }

            // True only when this method creates the connection itself; the finally block uses it
            // so a caller's connection is never closed here.
            bool bAbrir_Fechar = false;

            // There is no catch: database errors propagate to the caller. The returned Exception
            // is always null.
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbrir_Fechar = true;
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Item_Sugestao");
                objSP.Adicionar_Parametro("@moty_pkey", SqlDbType.Char, (sTipo_Movimento_Pkey ?? string.Empty).Trim());
                objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProduto_Pkey.Trim());
                objSP.Adicionar_Parametro("@site_site", SqlDbType.Char, (sFilial ?? string.Empty).Trim());
                // The bit is true only for a client emitter; a supplier emitter sends false.
                objSP.Adicionar_Parametro("@Emitente_Cliente", SqlDbType.Bit, Emitente_Tipo == Entrada_Documento.eEmitente.Cliente);
                objSP.Adicionar_Parametro("@Emitente_Pkey", SqlDbType.Char, (sEmitente_Pkey ?? string.Empty).Trim());

                objConexao.Carregar_Stored_Procedure(objSP);

                // No row means no suggestion: the method returns null with objSugestao still null.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return null;
                }

                // Only the first row is read when the procedure returns several.
                DataRow dr = objSP.Retorno_DataSet.Tables[0].Rows[0];

                objSugestao = new Entrada_Documento_Item_Sugestao
                {
                    CFOP = dr["CFOP"].ToString().Trim()
                    , CST_ICMS_Origem = dr["CST_ICMS_Origem"].ToString().Trim()
                    , CST_ICMS = dr["CST_ICMS"].ToString().Trim()
                    , CST_IPI = dr["CST_IPI"].ToString().Trim()
                    , CST_PIS = dr["CST_PIS"].ToString().Trim()
                    , CST_COFINS = dr["CST_COFINS"].ToString().Trim()
                    , ICMS_Reducao_Base = Convert.ToDecimal(dr["ICMS_Reducao_Base"])
                    , IPI_Aliquota = Convert.ToDecimal(dr["IPI_Aliquota"])
                };

                return null;
            }
            finally
            {
                // Closes only a connection this method opened, and only if it is still open. A
                // connection passed in stays in whatever state it had.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bAbrir_Fechar)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Função resposável por sugerir o preço, sendo executado após altearar o produto 
        /// </summary>
        /// <param name="sProduto_Pkey">Pkey do produto(Obrigatório)</param>
        /// <param name="Criterio">Critério para sugestão do preço(Obrigatório)</param>
        /// <param name="sEmitente_Pkey">Pkey do emitente para ranquear com base nas compras e serviços anteriores realizados(Opcional)</param>
        /// <param name="dPreco">Preço sugerido</param>
        /// <param name="objConexao">Objeto de conexão(Opcional)</param>
        /// <returns></returns>
        public static Exception Sugerir_Preco(string sProduto_Pkey, eCriterio_Preco_Sugerido Criterio, string sEmitente_Pkey, out decimal dPreco, ConexaoSqlClient objConexao = null)
        {
            // The price starts at zero, which is also what a blank product returns.
            dPreco = default(decimal);

            if (string.IsNullOrWhiteSpace(sProduto_Pkey))
            {
                return null;
            }

            bool bAbrir_Fechar = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbrir_Fechar = true;
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Item_Preco_Sugerido");
                objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProduto_Pkey.Trim());
                // The criterion is sent as the numeric value of the enum.
                objSP.Adicionar_Parametro("@Criterio", SqlDbType.TinyInt, (int)Criterio);
                // A null emitter key is sent as an empty string, the same way as the other
                // optional keys.
                objSP.Adicionar_Parametro("@dist_pkey", SqlDbType.Char, (sEmitente_Pkey ?? string.Empty).Trim());

                objConexao.Carregar_Stored_Procedure(objSP);
                // Reads the first row directly, with no row-count check as in the other lookups.
                // An empty result raises an exception that reaches the caller, since there is no
                // catch.
                dPreco = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Preco"]);

                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bAbrir_Fechar)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Função resposável por pegar informações do item como NCM e Referencia, sendo executado após altearar o produto
        /// </summary>
        /// <param name="sProduto_Pkey"></param>
        /// <param name="Emitente_Tipo"></param>
        /// <param name="sEmitente_Pkey"></param>
        /// <param name="sNCM"></param>
        /// <param name="sReferencia"></param>
        /// <param name="objConexao"></param>
        /// <returns></returns>
        public static Exception Pegar_Informacoes_Item(string sProduto_Pkey, Entrada_Documento.eEmitente Emitente_Tipo, string sEmitente_Pkey, out string sNCM, out string sReferencia, ConexaoSqlClient objConexao = null)
        {
            // Both outputs start empty, so a blank product or an empty result returns empty
            // strings.
            sNCM = string.Empty;
            sReferencia = string.Empty;

            if (string.IsNullOrWhiteSpace(sProduto_Pkey))
            {
                return null;
            }

            bool bAbrir_Fechar = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbrir_Fechar = true;
                }

                Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Item_Informacoes");
                objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, sProduto_Pkey.Trim());
                objSP.Adicionar_Parametro("@Emitente_Cliente", SqlDbType.Bit, Emitente_Tipo == Entrada_Documento.eEmitente.Cliente);
                objSP.Adicionar_Parametro("@Emitente_Pkey", SqlDbType.Char, (sEmitente_Pkey ?? string.Empty).Trim());
                // The emitter filter is switched off only when the logged-in company's
                // customization ID matches the given text, ignoring case.
                objSP.Adicionar_Parametro("@Sem_Filtro_Emitente", SqlDbType.Bit, string.Equals(GlobalUtil.Logon.Empresa.ID_Customizacao, "EVRANO_WELVAREL", StringComparison.OrdinalIgnoreCase));

                objConexao.Carregar_Stored_Procedure(objSP);

                // Values are copied as returned, without trimming, unlike the codes in
                // Sugerir_Item.
                if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    sNCM = objSP.Retorno_DataSet.Tables[0].Rows[0]["NCM"].ToString();
                    sReferencia = objSP.Retorno_DataSet.Tables[0].Rows[0]["Referencia"].ToString();
                }

                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bAbrir_Fechar)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Carrega os dados da regra de geração automática de lotes (parâmetro FIIN_LOTE_AUTO)
        /// </summary>
        public static Exception Pegar_Lote_Automatico(out Entrada_Documento_Lote_Automatico objLote_Automatico, ConexaoSqlClient objConexao = null)
        {
            // Reports the current automatic-lot rule together with the last lot generated under
            // it, so a caller can show what comes next.
            objLote_Automatico = null;

            bool bAbrir_Fechar = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bAbrir_Fechar = true;
                }

                Entrada_Documento_Lote_Automatico objRegra = Regra_Lote_Automatico(objConexao);

                // With generation switched off, the rule is returned without querying the last
                // lot, so Ultimo_Lote and Ultimo_Lote_Origem keep their defaults.
                if (objRegra.Modo != Entrada_Documento_Lote_Automatico.eModo.Desligado)
                {
                    Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Motor_Entrada_Documentos_Lote_Ultimo_Automatico");
                    objSP.Adicionar_Parametro("@Modo", SqlDbType.TinyInt, (int)objRegra.Modo);
                    objSP.Adicionar_Parametro("@Sigla", SqlDbType.VarChar, objRegra.Sigla);

                    objConexao.Carregar_Stored_Procedure(objSP);

                    if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = objSP.Retorno_DataSet.Tables[0].Rows[0];
                        // Null columns become empty strings. When no row comes back, both fields
                        // stay as the rule object set them.
                        objRegra.Ultimo_Lote = dr["Lote"] == DBNull.Value ? string.Empty : dr["Lote"].ToString().Trim();
                        objRegra.Ultimo_Lote_Origem = dr["Origem"] == DBNull.Value ? string.Empty : dr["Origem"].ToString().Trim();
                    }
                }

                objLote_Automatico = objRegra;
                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bAbrir_Fechar)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        /// <summary>
        /// Reads the lot parameter, treating a missing one as "0". "1" selects Nota_Ano, "2"
        /// selects Sigla_Sequencia, and any other value, such as "0" or "3", turns generation off.
        /// </summary>
        private static Entrada_Documento_Lote_Automatico Regra_Lote_Automatico(ConexaoSqlClient objConexao)
        {
            string sModo = clsParametro.Pegar(objConexao, cntFIIN_LOTE_AUTO, "0").Valor.Trim();
            Entrada_Documento_Lote_Automatico objRegra = new Entrada_Documento_Lote_Automatico
            {
                Modo = sModo == "1" ? Entrada_Documento_Lote_Automatico.eModo.Nota_Ano
                    : sModo == "2" ? Entrada_Documento_Lote_Automatico.eModo.Sigla_Sequencia
                    : Entrada_Documento_Lote_Automatico.eModo.Desligado,
                Um_Por_Unidade = string.Equals(GlobalUtil.Logon.Empresa.ID_Customizacao, "EVRANO_WELVAREL", StringComparison.OrdinalIgnoreCase)
            };

            // The prefix parameter is read only for Sigla_Sequencia; in the other modes Sigla is
            // not set here.
            if (objRegra.Modo == Entrada_Documento_Lote_Automatico.eModo.Sigla_Sequencia)
            {
                objRegra.Sigla = clsParametro.Pegar(objConexao, cntFIIN_LOTE_AUTO_SIGLA, string.Empty).Valor.Trim();
            }

            return objRegra;
        }

        /// <summary>
        /// Resolve todos os lotes da entrada: trata os itens com lote manual e gera os automáticos, na ordem dos itens
        /// </summary>
        private static Dictionary<Entrada_Documento_Item, List<Nota_Fiscal_Terceiros_Recebimento_Lote>> Resolver_Lotes(Entrada_Documento objEntrada, ConexaoSqlClient objConexao)
        {
            // Maps each incoming item that has lot lines to its final lot list; items without lots
            // get no entry.
            Dictionary<Entrada_Documento_Item, List<Nota_Fiscal_Terceiros_Recebimento_Lote>> objResultado = new Dictionary<Entrada_Documento_Item, List<Nota_Fiscal_Terceiros_Recebimento_Lote>>();

            // Items are handled in Sequencia order, so automatic sequence numbers increase in item
            // order across the whole document.
            List<Entrada_Documento_Item> objItens = objEntrada.Itens.Where(i => i.Lotes != null && i.Lotes.Count > 0).OrderBy(i => i.Sequencia).ToList();

            if (objItens.Count == 0)
            {
                return objResultado;
            }

            // The rule and the running sequence are shared by every item. The rule is loaded at
            // most once, and only when the first automatic lot is met; the sequence is fetched
            // once and then kept.
            Entrada_Documento_Lote_Automatico objRegra = null;
            long? lSequencia = null;

            foreach (Entrada_Documento_Item objItem in objItens)
            {
                List<Nota_Fiscal_Terceiros_Recebimento_Lote> objLotes = new List<Nota_Fiscal_Terceiros_Recebimento_Lote>();

                foreach (Entrada_Documento_Item_Lote objLoteEntrada in objItem.Lotes)
                {
                    // Manual lots are kept as typed, trimmed, and need no rule or database access.
                    if (!objLoteEntrada.Automatico)
                    {
                        objLotes.Add(new Nota_Fiscal_Terceiros_Recebimento_Lote
                        {
                            Numero = objLoteEntrada.Numero.Trim()
                            , Quantidade = objLoteEntrada.Quantidade
                            , Automatico = false
                        });
                        continue;
                    }

                    if (objRegra == null)
                    {
                        objRegra = Regra_Lote_Automatico(objConexao);
                    }

                    // Asking for an automatic lot while generation is off raises an informative
                    // error, which stops resolution for the whole document.
                    if (objRegra.Modo == Entrada_Documento_Lote_Automatico.eModo.Desligado)
                    {
                        throw new MensagemInformativa_Exception("A geração automática de lotes não está habilitada nas configurações do sistema.");
                    }

                    // This branch is checked before the mode, so under that customization it
                    // applies whatever mode is active.
                    if (objRegra.Um_Por_Unidade)
                    {
                        //// um lote por unidade, formato 00001234IB (sequência+filial)

                        string sIB = (objEntrada.Filial ?? string.Empty).Trim();
                        // The suffix is the last two characters of the branch ID, or the ID
                        // left-padded with zeros. Example: "001" gives "01", and "5" gives "05".
                        sIB = sIB.Length >= 2 ? sIB.Substring(sIB.Length - 2) : sIB.PadLeft(2, '0');

                        if (lSequencia == null)
                        {
                            // The last used number is fetched once and then advanced in memory for
                            // every unit of every later item.
                            lSequencia = Ultimo_Numero_Lote(3, string.Empty, sIB, objConexao);
                        }

                        // Only whole units produce lots: a quantity of 3.7 gives three lots of 1,
                        // and below 1 gives none. Example: last number 1233 with suffix "01"
                        // yields "0000123401", "0000123501" and "0000123601".
                        for (int iUnidade = 0; iUnidade < (int)Math.Floor(objLoteEntrada.Quantidade); iUnidade++)
                        {
                            lSequencia = (lSequencia ?? 0) + 1;
                            objLotes.Add(new Nota_Fiscal_Terceiros_Recebimento_Lote
                            {
                                Numero = lSequencia.Value.ToString().PadLeft(8, '0') + sIB
                                , Quantidade = 1
                                , Automatico = true
                            });
                        }
                    }
                    else if (objRegra.Modo == Entrada_Documento_Lote_Automatico.eModo.Nota_Ano)
                    {
                        // A numeric note number loses its leading zeros through the round trip to
                        // long: "000123" becomes "123". A non-numeric value such as "A12" is kept
                        // as is.
                        string sNumero = (objEntrada.Numero ?? string.Empty).Trim();
                        if (long.TryParse(sNumero, out long lNumero))
                        {
                            sNumero = lNumero.ToString();
                        }

                        // The lot is the note number, a slash and the two-digit year of the server
                        // date. Every automatic lot of the same note gets the same number, and the
                        // grouping below merges them.
                        objLotes.Add(new Nota_Fiscal_Terceiros_Recebimento_Lote
                        {
                            Numero = sNumero + "/" + objConexao.Pegar_Data_Servidor().ToString("yy")
                            , Quantidade = objLoteEntrada.Quantidade
                            , Automatico = true
                        });
                    }
                    else
                    {
                        // The prefix branch starts from the last number stored for its prefix and
                        // then increments in memory. Example: prefix "LT" and last number 41 give
                        // "LT42", then "LT43" for the next automatic lot.
                        if (lSequencia == null)
                        {
                            lSequencia = Ultimo_Numero_Lote(2, objRegra.Sigla, string.Empty, objConexao);
                        }

                        lSequencia = (lSequencia ?? 0) + 1;

                        objLotes.Add(new Nota_Fiscal_Terceiros_Recebimento_Lote
                        {
                            Numero = objRegra.Sigla + lSequencia.Value.ToString()
                            , Quantidade = objLoteEntrada.Quantidade
                            , Automatico = true
                        });
                    }
                }

                //// unifica lotes com o mesmo número (inclui entre manual e automático)
                objResultado[objItem] = objLotes
                    .GroupBy(l => l.Numero.Trim(), StringComparer.OrdinalIgnoreCase)
                    .Select(g => new Nota_Fiscal_Terceiros_Recebimento_Lote { Numero = g.Key, Quantidade = g.Sum(l => l.Quantidade), Automatico = g.Any(l => l.Automatico) })
                    .ToList();
            }

            return objResultado;
        }

        #endregion
    }
}
#pragma warning restore CS1591
