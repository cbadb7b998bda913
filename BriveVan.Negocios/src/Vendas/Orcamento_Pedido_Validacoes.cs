/*
 * Checks a sales quote or sales order against business rules and adds each failure to a
 * caller-supplied list as a clsRestricoes_Item, sometimes with a directive key that names the
 * release needed. The caller fills the public properties, directly or through Carregar from a
 * quote or order row, and then calls one of the Validar entry points. Validar and
 * Validar_Limites_Desconto first run a stored procedure that loads one row of lookup data into
 * myDados. Validar then runs the header rules and, when Documento_Completo is set, the document
 * rules, which cover discount limits, duplicates and customer credit. Exceptions are returned to
 * the caller instead of thrown, restrictions already added stay in the list, and soft warnings go
 * to a separate string list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Global;

namespace BriveVan.Negocios.Vendas
{
    /// <summary>
    /// Regras de validação centralizadas para Orçamento (SEBU) e Pedido de Venda (SELO):
    /// cliente bloqueado, limite de desconto (total e por item), desconto por condição de pagamento,
    /// transportadora obrigatória e série obrigatória na inclusão.
    /// </summary>
    internal class Orcamento_Pedido_Validacoes : ClasseBaseConexao
    {
        /// <summary>
        /// Selects which column prefix Carregar reads and which per-type rules apply. For
        /// Desconhecido, Carregar reads only the customer and type columns, and rules that test for
        /// Orcamento or Pedido are skipped, while rules that test for neither still run.
        /// </summary>
        public enum eTipoDoc
        {
            Desconhecido = 0,
            Orcamento = 1,
            Pedido = 2
        }

        /// <summary>
        /// Directive keys attached by _Validar_Limites_Desconto to Nao_Permitido restrictions for
        /// excess discount. The quote or order key is picked by document type.
        /// </summary>
        public const string cntDRTV_ORC_LIBERAR_DESCONTO_EXCEDIDO = "DRTV_ORC_LIBERAR_DESCONTO_EXCEDIDO";
        public const string cntDRTV_PV_LIBERAR_DESCONTO_EXCEDIDO = "DRTV_PV_LIBERAR_DESCONTO_EXCEDIDO";

        /// <summary>
        /// Directive keys attached to the blocked-customer restriction (either document type) and
        /// to the order-only rule that the movement type is not allowed for the customer.
        /// </summary>
        public const string cntDRTV_VENDAS_LIBERAR_CLIENTE_BLOQUEADO = "DRTV_VENDAS_LIBERAR_CLIENTE_BLOQUEADO";
        public const string cntDRTV_PV_LIBERAR_MOVIMENTO_NAO_PERMITIDO = "DRTV_PV_LIBERAR_MOVIMENTO_NAO_PERMITIDO";


        /// <summary>
        /// Diretiva de liberação para parcelas abaixo do valor mínimo.
        /// </summary>
        public const string cntDRTV_VENDAS_LIBERAR_PARCELA_ABAIXO_MINIMO = "DRTV_VENDAS_LIBERAR_PARCELA_ABAIXO_MINIMO";

        public const string cntDRTV_ORC_ALTERAR_CLIENTE = "DRTV_ORC_ALTERAR_CLIENTE";
        public const string cntDRTV_ORC_ALTERAR_IMPRESSO = "DRTV_ORC_ALTERAR_IMPRESSO";

        /// <summary>
        /// Liberação de pedido bloqueado por crédito do cliente (estouro de limite ou títulos em atraso).
        /// </summary>

        public const string cntDRTV_PV_LIBERAR_CREDITO_ESTOURADO = "DRTV_PV_LIBERAR_CREDITO_ESTOURADO";
        /// <summary>
        /// Attached by _Validar_Credito when the customer has overdue receivables. The
        /// credit-exceeded key above serves both the blocked-credit case and the over-available
        /// case.
        /// </summary>
        public const string cntDRTV_PV_LIBERAR_TITULO_ATRASO = "DRTV_PV_LIBERAR_TITULO_ATRASO";
        public const string cntDRTV_PV_ALTERAR_CLIENTE = "DRTV_PV_ALTERAR_CLIENTE";

        public const string cntDRTV_PV_LIBERAR_EDICAO = "DRTV_PV_LIBERAR_EDICAO";
        public const string cntDRTV_PV_LIBERAR_ORCAMENTO_VENCIDO = "DRTV_PV_LIBERAR_ORCAMENTO_VENCIDO";
        public const string cntDRTV_PV_GERAR_PEDIDO_DO_ORCAMENTO = "DRTV_PV_GERAR_PEDIDO_DO_ORCAMENTO";
        public const string cntDRTV_PV_EXCLUIR = "DRTV_PV_EXCLUIR";
        public const string cntDRTV_PV_CANCELAR = "DRTV_PV_CANCELAR";
        public const string cntDRTV_PV_GERAR_DOCUMENTO_INTEGRAL = "DRTV_PV_GERAR_DOCUMENTO_INTEGRAL";
        public const string cntDRTV_VENDAS_DESCONTO_LOTE = "DRTV_VENDAS_DESCONTO_LOTE";
        public const string cntDRTV_FAT_PERMITE_LIBERAR_PV = "DRTV_FAT_PERMITE_LIBERAR_PV";

        public const string cntDRTV_PV_LIBERAR_SEM_SALDO_FISICO = "DRTV_PV_LIBERAR_SEM_SALDO_FISICO";

        /// <summary>
        /// The single row returned by sp_Negocios_Orcamento_Pedido_Validacoes_Carregar_Dados. The
        /// header, document, discount, duplicate and ISS rules index it directly, so
        /// _Carregar_Dados must run before any of them.
        /// </summary>
        private DataRow myDados;

        /// <summary>
        /// Set by Carregar or by the caller. It drives the column prefixes, the parameter keys
        /// (SEBU/ORC versus SELO/PV) and which rules run.
        /// </summary>
        public eTipoDoc Tipo_Documento { get; set; }
        /// <summary>
        /// Trimmed document number. When it is not blank, _Adicionar prefixes every restriction
        /// text with it.
        /// </summary>
        public string Numero { get; set; } = string.Empty;
        public string Cust_Pkey { get; set; } = string.Empty;

        public string Sebu_Pkey { get; set; }
        public string Cust_Status { get; set; }
        public string Cust_Status_Desc { get; set; }
        public string Cust_Cuty_Fkey { get; set; }
        /// <summary>
        /// Whether the customer's type may be used on quotes and on orders. Both default to false,
        /// so a customer with a type whose flags were never loaded fails the matching rule.
        /// </summary>
        public bool Cuty_Orcamento { get; set; }
        public bool Cuty_Pedido { get; set; }
        public bool stfrt_uso_restrito_pv { get; set; }             // Tipo de frete restrito exige diretiva de liberação no Pedido
        public string stfrt_nome { get; set; }
        public bool ptran_transp_redesp_obrigatoria { get; set; }   // Transação/Finalidade exige transportadora de redespacho no Orçamento/PV
        public string Moty_Pkey { get; set; } = string.Empty;
        public string Carr_Pkey { get; set; } = string.Empty;
        public string Cana_Pkey { get; set; } = string.Empty;
        public string Referencia_Cliente { get; set; } = string.Empty;
        public string Tipo_Frete { get; set; } = string.Empty;
        public string ptran_id { get; set; } = string.Empty;
        public string Redespacho_carr_fkey { get; set; } = string.Empty;
        public string Filial_ID { get; set; } = string.Empty;
        public string Vendedor_1_ID { get; set; } = string.Empty;
        public string Serie_ID { get; set; } = string.Empty;
        public string Condicao_Pagamento_ID { get; set; } = string.Empty;
        /// <summary>
        /// Documento completo (Orçamento/Pedido) exige cadastro completo do cliente e validações de itens e duplicatas.
        /// </summary>
        public bool Documento_Completo { get; set; }
        /// <summary>
        /// Nome da forma de pagamento informado no Orçamento: dispensa a definição de duplicatas.
        /// </summary>
        public string Condicao_Pagamento_Personalizada { get; set; } = string.Empty;
        public string Conta_Fluxo_Caixa_ID { get; set; } = string.Empty;
        public string Entrega_Logradouro { get; set; } = string.Empty;
        public string Entrega_Numero { get; set; } = string.Empty;
        public string Entrega_Cidade { get; set; } = string.Empty;
        public string Entrega_UF { get; set; } = string.Empty;
        public string Entrega_Pais { get; set; } = string.Empty;
        /// <summary>
        /// Document total before ISS retention. _Validar_Duplicatas subtracts ISS_Retido, or the
        /// computed retention when that is null, and compares the result with the sum of the
        /// duplicates.
        /// </summary>
        public decimal Valor_Total { get; set; }

        /// <summary>
        /// ISS Retido no documento (já calculado no cabeçalho); quando informado, sobrepõe o cálculo da retenção.
        /// </summary>
        public decimal? ISS_Retido { get; set; }

        /// <summary>
        /// Desconto de cabeçalho do documento (percentual): entra no desconto consolidado para aplicar o limite máximo por documento.
        /// </summary>
        public decimal Desconto_Cabecalho { get; set; }

        /// <summary>
        /// Items and installments supplied by the caller, both starting empty. An empty item list
        /// raises the no-products restriction and also makes the discount checks return early.
        /// </summary>
        public List<Item_Validacao> Itens { get; set; } = new List<Item_Validacao>();
        public List<Duplicata_Validacao> Duplicatas { get; set; } = new List<Duplicata_Validacao>();

        /// <summary>
        /// Itens gravados no documento: quando informados, o limite de desconto do documento
        /// só é aplicado se o desconto foi ampliado em relação ao gravado.
        /// </summary>
        public List<Item_Validacao> Itens_Gravados { get; set; }

        /// <summary>
        /// Desconto de cabeçalho gravado no documento (mesma regra dos itens gravados).
        /// </summary>
        public decimal Desconto_Cabecalho_Gravado { get; set; }

        /// <summary>
        /// Chave do parâmetro consultado para o desconto máximo permitido por item (percentual).
        /// </summary>
        public string Desconto_Maximo_Item_Parametro { get; set; } = string.Empty;

        /// <summary>
        /// Dispensa a exigência de transportadora no Pedido (SELLER_CARRIER_NOT_OPTIONAL).
        /// </summary>
        public bool Transportadora_Dispensada { get; set; }

        /// <summary>
        /// O desconto máximo do vendedor, quando menor, limita o desconto máximo por item.
        /// </summary>
        public bool Desconto_Maximo_Item_Do_Vendedor { get; set; }

        /// <summary>
        /// Tipo de Pagamento definido no fechamento: dispensa a exigência do Tipo de Pagamento nas duplicatas
        /// (SEBU_FORCAR_TIPO_PAGAMENTO / SELO_FORCAR_TIPO_PAGAMENTO).
        /// </summary>
        public bool Tipo_Pagamento_No_Fechamento { get; set; }

        /// <summary>
        /// Each constructor passes the session, and optionally a connection string or an open
        /// connection, to ClasseBaseConexao. The inherited myConexao and myUsuario are used when no
        /// connection is given to the Validar methods.
        /// </summary>
        public Orcamento_Pedido_Validacoes(clsSessao objSessao) : base(objSessao) { }
        public Orcamento_Pedido_Validacoes(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Orcamento_Pedido_Validacoes(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        /// <summary>
        /// Copies header fields from a quote (sebu_*) or order (selo_*) row, plus the joined
        /// customer, customer-type, freight-type and transaction columns. The row must contain
        /// every column read for its type, or the DataRow indexer throws.
        /// </summary>
        public void Carregar(eTipoDoc tipo, DataRow dr)
        {
            Tipo_Documento = tipo;

            if (tipo == eTipoDoc.Orcamento)
            {
                Cust_Pkey = dr["sebu_cust_fkey"].ToString();
                Numero = dr["sebu_docu_numb"].ToString().Trim();
                Moty_Pkey = dr["sebu_moty_fkey"].ToString().Trim();
                Carr_Pkey = dr["sebu_carr_fkey"].ToString().Trim();
                Cana_Pkey = dr["sebu_cana_fkey"].ToString().Trim();
                Referencia_Cliente = dr["sebu_orca_refe"].ToString().Trim();
                Tipo_Frete = dr["sebu_carr_paid"].ToString().Trim();
                ptran_id = dr["sebu_ptran_id"].ToString().Trim();
                Redespacho_carr_fkey = dr["sebu_redespacho_carr_fkey"].ToString().Trim();
            }
            else if (tipo == eTipoDoc.Pedido)
            {
                Cust_Pkey = dr["selo_cust_fkey"].ToString();
                Numero = dr["selo_docu_numb"].ToString().Trim();
                Moty_Pkey = dr["selo_moty_fkey"].ToString().Trim();
                Carr_Pkey = dr["selo_carr_fkey"].ToString().Trim();
                Cana_Pkey = dr["selo_cana_fkey"].ToString().Trim();
                Referencia_Cliente = dr["selo_pedi_refe"].ToString().Trim();
                Tipo_Frete = dr["selo_carr_paid"].ToString().Trim();
                ptran_id = dr["selo_ptran_id"].ToString().Trim();
                Redespacho_carr_fkey = dr["selo_redespacho_carr_fkey"].ToString().Trim();
            }

            // These customer columns are read for every type, including Desconhecido.
            Cust_Status = dr["cust_status"].ToString().Trim();
            Cust_Status_Desc = dr["cust_status_desc"].ToString().Trim();
            Cust_Cuty_Fkey = dr["cust_cuty_fkey"].ToString().Trim();

            // Boolean flags are assigned only when the column is not DBNull, so a null keeps the
            // property's current value (false on a fresh instance).
            if (!dr["cuty_pedido"].Equals(DBNull.Value))
            {
                Cuty_Pedido = Convert.ToBoolean(dr["cuty_pedido"]);
            }
            if (!dr["cuty_orcamento"].Equals(DBNull.Value))
            {
                Cuty_Orcamento = Convert.ToBoolean(dr["cuty_orcamento"]);
            }
            if (!dr["stfrt_uso_restrito_pv"].Equals(DBNull.Value))
            {
                stfrt_uso_restrito_pv = Convert.ToBoolean(dr["stfrt_uso_restrito_pv"]);
            }
            stfrt_nome = dr["stfrt_nome"].ToString().Trim();

            if (!dr["ptran_transp_redesp_obrigatoria"].Equals(DBNull.Value))
            {
                ptran_transp_redesp_obrigatoria = Convert.ToBoolean(dr["ptran_transp_redesp_obrigatoria"]);
            }
        }

        /// <summary>
        /// Convenience overload that collects warnings into a list the caller never sees.
        /// </summary>
        public Exception Validar(ref List<clsRestricoes_Item> restricoes, ConexaoSqlClient objConexao = null)
        {
            List<string> lAlertas = new List<string>();
            return Validar(ref restricoes, ref lAlertas, objConexao);
        }

        /// <summary>
        /// Full validation entry point. It loads the lookup data, runs the header rules, and runs
        /// the document rules only when Documento_Completo is true.
        /// </summary>
        public Exception Validar(ref List<clsRestricoes_Item> restricoes, ref List<string> alertas, ConexaoSqlClient objConexao = null)
        {
            // Falls back to the inherited myConexao when the caller passes no connection.
            if (objConexao == null)
            {
                objConexao = myConexao;
            }

            try
            {
                // Must come first. Every later rule reads myDados, and for complete documents this
                // call also refreshes the customer fields that Carregar set.
                _Carregar_Dados(objConexao);

                _Validar_Cabecalho(restricoes, objConexao);

                if (Documento_Completo)
                {
                    _Validar_Documento(restricoes, alertas, objConexao);
                }

                return null;
            }
            catch (Exception ex)
            {
                // Errors are returned rather than thrown. Restrictions added before the failure
                // remain in the list, so callers should check the returned value before treating
                // the list as complete.
                return ex;
            }
        }

        /// <summary>
        /// Runs only the discount rules, after loading myDados, which they need for tase_discount.
        /// The quote flag comes from Tipo_Documento, so Desconhecido gets the order parameters and
        /// directive.
        /// </summary>
        public Exception Validar_Limites_Desconto(ref List<clsRestricoes_Item> restricoes, ConexaoSqlClient objConexao = null)
        {
            if (objConexao == null)
            {
                objConexao = myConexao;
            }

            try
            {
                _Carregar_Dados(objConexao);
                _Validar_Limites_Desconto(restricoes, Tipo_Documento == eTipoDoc.Orcamento, objConexao);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Runs only the credit rules and loads no lookup data, because _Validar_Credito uses its
        /// own stored procedure and the Duplicatas list. It does nothing unless the document is an
        /// order with a customer.
        /// </summary>
        public Exception Validar_Credito(ref List<clsRestricoes_Item> restricoes, ConexaoSqlClient objConexao = null)
        {
            if (objConexao == null)
            {
                objConexao = myConexao;
            }

            try
            {
                _Validar_Credito(restricoes, objConexao);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Calls the lookup procedure with each filter as a trimmed value, or DBNull when blank,
        /// and keeps the first row of the first result table. An empty result makes Rows[0] throw,
        /// and Validar turns that into a returned exception.
        /// </summary>
        private void _Carregar_Dados(ConexaoSqlClient objConexao)
        {
            Stored_Procedure clsSP = new Stored_Procedure("sp_Negocios_Orcamento_Pedido_Validacoes_Carregar_Dados");

            clsSP.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, _Nulo(Cust_Pkey));
            clsSP.Adicionar_Parametro("@moty_pkey", SqlDbType.Char, _Nulo(Moty_Pkey));
            clsSP.Adicionar_Parametro("@tall_pkey", SqlDbType.Char, _Nulo(Condicao_Pagamento_ID));
            clsSP.Adicionar_Parametro("@seri", SqlDbType.Char, _Nulo(Serie_ID));
            clsSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, _Nulo(Vendedor_1_ID));
            clsSP.Adicionar_Parametro("@carr_paid", SqlDbType.Char, _Nulo(Tipo_Frete));
            int iTransacao;
            // The transaction ID is sent only when it parses as a positive integer. For example,
            // "12" becomes 12, while "", "0" or "abc" become DBNull.
            clsSP.Adicionar_Parametro("@ptran_id", SqlDbType.Int, int.TryParse(ptran_id, out iTransacao) && iTransacao > 0 ? iTransacao : (object)DBNull.Value);
            clsSP.Adicionar_Parametro("@site", SqlDbType.Char, _Nulo(Filial_ID));
            clsSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, _Nulo(myUsuario?.ID));

            objConexao.Carregar_Stored_Procedure(clsSP);

            myDados = clsSP.Retorno_DataSet.Tables[0].Rows[0];

            // For complete documents, the procedure's values overwrite what Carregar or the caller
            // set, so the customer status and type flags come from this query.
            if (Documento_Completo)
            {
                Cust_Status = myDados["cust_status"].ToString().Trim();
                Cust_Status_Desc = myDados["cust_status_desc"].ToString().Trim();
                Cust_Cuty_Fkey = myDados["cust_cuty_fkey"].ToString().Trim();
                Cuty_Orcamento = _Bool(myDados["cuty_orcamento"]);
                Cuty_Pedido = _Bool(myDados["cuty_pedido"]);
                stfrt_uso_restrito_pv = _Bool(myDados["stfrt_uso_restrito_pv"]);
                stfrt_nome = myDados["stfrt_nome"].ToString().Trim();
                ptran_transp_redesp_obrigatoria = _Bool(myDados["ptran_transp_redesp_obrigatoria"]);
            }
        }

        private void _Validar_Cabecalho(List<clsRestricoes_Item> restricoes, ConexaoSqlClient objConexao)
        {
            // Used only for quotes: a value of "1" waives the inactive-customer rule there.
            string sOrcamentoClientesInativos = clsParametro.Pegar(objConexao, "ERP_SEBU_PERMITE_CLI_INATIVO", "").Valor.ToString().Trim();

            //No Orçamento, a regra do Cliente Bloqueado pode ser dispensada por parâmetro do sistema.
            bool bValidarClienteInativo = (Tipo_Documento == eTipoDoc.Pedido) ||
                                          (Tipo_Documento == eTipoDoc.Orcamento && sOrcamentoClientesInativos != "1");

            // Orders always check the customer status. A Desconhecido document checks it for
            // neither type.
            if (bValidarClienteInativo)
            {
                // Any status other than "2" adds a Nao_Permitido restriction naming the status
                // description. A blank customer is skipped here and, for complete documents,
                // reported by _Validar_Documento.
                if (!Cust_Pkey.IsNullOrWhiteSpace() && Cust_Status != "2")
                {
                    _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                        $"O Cliente selecionado encontra-se com status: {Cust_Status_Desc}.",
                        cntDRTV_VENDAS_LIBERAR_CLIENTE_BLOQUEADO);
                }
            }

            // Order-only rule. A restriction is added when cutm_total is above zero and cutm_moty
            // is zero; with cutm_total at zero it never fires.
            if (Tipo_Documento == eTipoDoc.Pedido && Convert.ToInt32(myDados["cutm_total"]) > 0 && Convert.ToInt32(myDados["cutm_moty"]) == 0)
            {
                _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                    "O Tipo de Movimento utilizado não é permitido para este cliente.",
                    cntDRTV_PV_LIBERAR_MOVIMENTO_NAO_PERMITIDO);
            }

            // Applies to every document type and adds a Requer_Autorizacao restriction with no
            // directive when mtyu_total is above zero and mtyu_usuario is zero.
            if (Convert.ToInt32(myDados["mtyu_total"]) > 0 && Convert.ToInt32(myDados["mtyu_usuario"]) == 0)
            {
                _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                    "O Tipo de Movimento utilizado não é permitido para seu usuário.");
            }

            // Applies to orders only, and only when Transportadora_Dispensada is false and
            // SELLER_CARRIER_NOT_OPTIONAL is "1". Because && short-circuits, the parameter is read
            // only when the earlier conditions hold.
            if (Tipo_Documento == eTipoDoc.Pedido && !Transportadora_Dispensada && clsParametro.Pegar(objConexao, "SELLER_CARRIER_NOT_OPTIONAL", "").Valor.ToString().Trim() == "1" && Carr_Pkey.IsNullOrWhiteSpace())
            {
                _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, "Transportadora no Pedido é obrigatória.");
            }

            // The channel and customer-reference requirements each use a separate ORC or PV
            // parameter. Only the value "1" makes the field mandatory.
            if (Tipo_Documento == eTipoDoc.Orcamento)
            {
                if (clsParametro.Pegar(objConexao, "ERP_VENDAS_ORC_CANAL_OBRG", "").Valor.ToString().Trim() == "1" && Cana_Pkey.IsNullOrWhiteSpace())
                {
                    _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, "Canal de Relacionamento no Orçamento é obrigatório.");
                }
            }
            else if (Tipo_Documento == eTipoDoc.Pedido && clsParametro.Pegar(objConexao, "ERP_VENDAS_PV_CANAL_OBRG", "").Valor.ToString().Trim() == "1" && Cana_Pkey.IsNullOrWhiteSpace())
            {
                _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, "Canal de Relacionamento no Pedido é obrigatório.");
            }

            if (Tipo_Documento == eTipoDoc.Orcamento)
            {
                if (clsParametro.Pegar(objConexao, "ERP_VENDAS_ORC_REFCLI_OBRG", "").Valor.ToString().Trim() == "1" && Referencia_Cliente.IsNullOrWhiteSpace())
                {
                    _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, "Referência do Cliente no Orçamento é obrigatório.");
                }
            }
            else if (Tipo_Documento == eTipoDoc.Pedido && clsParametro.Pegar(objConexao, "ERP_VENDAS_PV_REFCLI_OBRG", "").Valor.ToString().Trim() == "1" && Referencia_Cliente.IsNullOrWhiteSpace())
            {
                _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, "Referência do Cliente no Pedido é obrigatório.");
            }

            // A customer with no type is never rejected here. Otherwise the Cuty_Orcamento or
            // Cuty_Pedido flag for the document type must be true.
            if (Tipo_Documento == eTipoDoc.Orcamento)
            {
                if (!Cust_Cuty_Fkey.IsNullOrWhiteSpace() && !Cuty_Orcamento)
                {
                    _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, "O cliente está classificado com um Tipo de Cliente que não pode ser utilizado em Orçamento.");
                }
            }
            else if (Tipo_Documento == eTipoDoc.Pedido && !Cust_Cuty_Fkey.IsNullOrWhiteSpace() && !Cuty_Pedido)
            {
                _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, "O cliente está classificado com um Tipo de Cliente que não pode ser utilizado em Pedidos de Venda.");
            }

            // Only orders with a freight type set check the restriction flag loaded for that
            // freight type.
            if (Tipo_Documento == eTipoDoc.Pedido && !Tipo_Frete.IsNullOrWhiteSpace() && stfrt_uso_restrito_pv)
            {
                _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                    $"O Tipo de Frete selecionado [{stfrt_nome}] requer autorização de uso no Pedido de Venda.",
                    "DRTV_LIBERAR_RESTRICAO_TIPO_FRETE");
            }

            // Runs for every document type. When a transaction is set and it demands a redispatch
            // carrier, an empty redispatch carrier is reported, and any non-quote is called Pedido
            // de Venda in the message.
            if (!ptran_id.IsNullOrWhiteSpace() && ptran_transp_redesp_obrigatoria && Redespacho_carr_fkey.IsNullOrWhiteSpace())
            {
                _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                    $"A transportadora de redespacho é obrigatória no {(Tipo_Documento == eTipoDoc.Orcamento ? "Orçamento" : "Pedido de Venda")}.");
            }
        }

        /// <summary>
        /// Rules for complete documents, run after the header rules. In order, they check missing
        /// fields, discount limits, payment type, cash-flow account, delivery address, the
        /// salesperson's branch permission, duplicates and, for orders, credit.
        /// </summary>
        private void _Validar_Documento(List<clsRestricoes_Item> restricoes, List<string> alertas, ConexaoSqlClient objConexao)
        {
            bool bOrcamento = Tipo_Documento == eTipoDoc.Orcamento;

            if (Cust_Pkey.IsNullOrWhiteSpace())
            {
                _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, "Definição de Cliente é obrigatória.");
            }
            if (Vendedor_1_ID.IsNullOrWhiteSpace())
            {
                _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, "Definição do Vendedor 1 é obrigatória.");
            }
            if (Moty_Pkey.IsNullOrWhiteSpace())
            {
                _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, "Definição do Tipo de Movimento é obrigatória.");
            }
            if (Serie_ID.IsNullOrWhiteSpace())
            {
                _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, "Definição da Série é obrigatória.");
            }
            if (Tipo_Frete.IsNullOrWhiteSpace())
            {
                _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, "Definição do Tipo de Frete é obrigatória.");
            }
            if (Itens.Count == 0)
            {
                _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao, "A inclusão de um ou mais produtos é obrigatória.");
            }
            // A payment condition flagged tall_security is reported as Nao_Permitido with no
            // directive key.
            if (!Condicao_Pagamento_ID.IsNullOrWhiteSpace() && _Bool(myDados["tall_security"]))
            {
                _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                    "A Condição de Pagamento utilizada exige liberação.");
            }

            // Called here for complete documents. Validar_Limites_Desconto reaches the same method
            // directly.
            _Validar_Limites_Desconto(restricoes, bOrcamento, objConexao);

            // A payment type on each duplicate is demanded only when the SEBU or SELO parameter is
            // "1" and Tipo_Pagamento_No_Fechamento is false. With no duplicates, Any is false and
            // nothing is added.
            if (clsParametro.Pegar(objConexao, bOrcamento ? "SEBU_FORCAR_TIPO_PAGAMENTO" : "SELO_FORCAR_TIPO_PAGAMENTO",
                    "").Valor.ToString().Trim() == "1" && !Tipo_Pagamento_No_Fechamento)
            {
                if (Duplicatas.Any(d => d.Tipo_Pagamento_ID.IsNullOrWhiteSpace()))
                {
                    _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                               "A indicação do Tipo de Pagamento nas duplicatas é obrigatória.");
                }
            }

            if (Conta_Fluxo_Caixa_ID.IsNullOrWhiteSpace())
            {
                _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                    "O campo de Conta Fluxo de Caixa padrão para uso nas duplicatas não foi informado.");
            }

            // Orders always require the full delivery address. A quote follows cuty_obrg_adrr when
            // that column is not null, and otherwise also requires it. Each missing part adds its
            // own restriction, so a blank address yields five.
            bool bObriga_Endereco = true;
            if (bOrcamento && !myDados["cuty_obrg_adrr"].Equals(DBNull.Value))
            {
                bObriga_Endereco = Convert.ToBoolean(myDados["cuty_obrg_adrr"]);
            }
            if (bObriga_Endereco)
            {
                if (Entrega_Logradouro.IsNullOrWhiteSpace())
                {
                    _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                        "Endereço de Entrega é obrigatório.");
                }
                if (Entrega_Numero.IsNullOrWhiteSpace())
                {
                    _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                        "Número do Endereço de Entrega é obrigatório.");
                }
                if (Entrega_Cidade.IsNullOrWhiteSpace())
                {
                    _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                        "Cidade do Endereço de Entrega é obrigatória.");
                }
                if (Entrega_Pais.IsNullOrWhiteSpace())
                {
                    _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                        "País do Endereço de Entrega é obrigatório.");
                }
                if (Entrega_UF.IsNullOrWhiteSpace())
                {
                    _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                        "UF do Endereço de Entrega é obrigatória.");
                }
            }

            // Both customer and salesperson must be set. sera_total above zero with sera_ramo at
            // zero adds the restriction, and sera_total at zero skips it.
            if (!Cust_Pkey.IsNullOrWhiteSpace() && !Vendedor_1_ID.IsNullOrWhiteSpace() &&
                Convert.ToInt32(myDados["sera_total"]) > 0 && Convert.ToInt32(myDados["sera_ramo"]) == 0)
            {
                _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                    "O cliente escolhido pertence a um ramo de atividade cujo vendedor selecionado não possui permissão para vender.");
            }

            // Duplicates are checked before credit. The credit rule reads the same Duplicatas list
            // to find the amount sold on term.
            _Validar_Duplicatas(restricoes, alertas, objConexao, bOrcamento);
            _Validar_Credito(restricoes, objConexao);
        }

        /// <summary>
        /// Crédito do cliente: bloqueio/estouro de limite (somente valores a prazo) e títulos em atraso.
        /// Só se aplica ao Pedido de Venda.
        /// </summary>
        private void _Validar_Credito(List<clsRestricoes_Item> restricoes, ConexaoSqlClient objConexao)
        {
            // Quotes, Desconhecido documents and documents without a customer skip the credit
            // check entirely.
            if (Tipo_Documento != eTipoDoc.Pedido || Cust_Pkey.IsNullOrWhiteSpace())
            {
                return;
            }

            Stored_Procedure clsSP = new Stored_Procedure("sp_Negocios_Orcamento_Pedido_Validacoes_Credito");
            clsSP.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, _Nulo(Cust_Pkey));
            clsSP.Adicionar_Parametro("@moty_pkey", SqlDbType.Char, _Nulo(Moty_Pkey));

            objConexao.Carregar_Stored_Procedure(clsSP);

            // No row from the credit procedure means there is nothing to check.
            if (clsSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
                return;
            }

            DataRow dr = clsSP.Retorno_DataSet.Tables[0].Rows[0];

            // Only duplicates with Dias above zero count as sold on term. For example, 200 at 0
            // days plus 500 at 30 days gives 500.
            decimal dDocumentoAPrazo = Duplicatas.Where(d => d.Dias > 0).Sum(d => d.Valor);

            // Overdue receivables are reported when both flags are set, unless
            // Atraso_Liberar_A_Vista is set and nothing is sold on term. This runs even when the
            // limit checks below are skipped.
            if (_Bool(dr["Atraso_Conferir"]) && _Bool(dr["Atraso_Vencido"]))
            {
                if (!_Bool(dr["Atraso_Liberar_A_Vista"]) || dDocumentoAPrazo != 0)
                {
                    DateTime dtMaisAntigo = Convert.ToDateTime(dr["Atraso_Menor_Vencimento"]);

                    _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                        $"O cliente tem títulos a receber em atraso (o mais antigo venceu em {dtMaisAntigo:dd/MM/yyyy}), e a venda precisa de liberação de crédito.",
                        cntDRTV_PV_LIBERAR_TITULO_ATRASO);
                }
            }

            // The limit checks stop when the limit is turned off, nothing is sold on term, or the
            // limit is null or not positive.
            if (_Bool(dr["Limite_Desligado"]) || dDocumentoAPrazo <= 0 || dr["Limite"].Equals(DBNull.Value) ||
                Convert.ToDecimal(dr["Limite"]) <= 0)
            {
                return;
            }

            decimal dLimite = Convert.ToDecimal(dr["Limite"]);

            // A blocked situation reports the whole term amount and returns without comparing it
            // with the available credit, so at most one credit-exceeded restriction is added.
            if (dr["Situacao"].ToString().Trim() == "Bloqueado")
            {
                _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                    $"O crédito do cliente está bloqueado (limite de {dLimite:C2}), e esta venda tem {dDocumentoAPrazo:C2} a prazo.",
                    cntDRTV_PV_LIBERAR_CREDITO_ESTOURADO);

                return;
            }

            // A null available balance counts as zero, so any term amount then exceeds it.
            decimal dDisponivel = dr["Disponivel"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dr["Disponivel"]);

            // Strictly greater is required. For example, 500 on term against 400 available adds
            // the restriction, while 400 against 400 does not.
            if (dDocumentoAPrazo > dDisponivel)
            {
                _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                    $"Esta venda tem {dDocumentoAPrazo:C2} a prazo, e o crédito disponível do cliente é {dDisponivel:C2} (limite {dLimite:C2}, em aberto {Convert.ToDecimal(dr["Em_Aberto"]):C2}, descontados a vencer {Convert.ToDecimal(dr["Descontado_A_Vencer"]):C2}).",

                    cntDRTV_PV_LIBERAR_CREDITO_ESTOURADO);
            }
        }

        /// <summary>
        /// Checks the installment list against the movement type, the document total after ISS, and
        /// the general and movement-type minimum installment values.
        /// </summary>
        private void _Validar_Duplicatas(List<clsRestricoes_Item> restricoes, List<string> alertas, ConexaoSqlClient objConexao, bool bOrcamento)
        {
            if (Duplicatas.Count == 0)
            {
                // With no duplicates, a movement type that generates duplicates adds a
                // restriction. Otherwise SELLER_BLOQ_SEM_DUPL decides, and if that is not "1",
                // only a warning goes to alertas.
                if (_Bool(myDados["moty_gera_dupl"]))
                {
                    _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                        "Definição de duplicatas é obrigatória segundo o Tipo de Movimento utilizado.");
                }
                else if (clsParametro.Pegar(objConexao, "SELLER_BLOQ_SEM_DUPL", "").Valor.ToString().Trim() == "1")
                {
                    // For orders this setting always requires duplicates. A quote escapes only
                    // when Condicao_Pagamento_Personalizada is filled.
                    if (!bOrcamento || Condicao_Pagamento_Personalizada.IsNullOrWhiteSpace())
                    {
                        _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                            bOrcamento
                                ? "Definição de duplicatas ou nomeação de forma de pagamento é obrigatório."
                                : "Definição de duplicatas é obrigatória.");
                    }
                }
                else
                {
                    alertas.Add("Nenhuma duplicata foi definida.");
                }
            }
            else
            {
                // Totals are compared within ±0.02. For example, Valor_Total 1000 with a computed
                // ISS retention of 20 gives 980, so duplicates summing from 979.98 to 980.02 pass
                // and 979.97 fails.
                decimal dTotalDuplicatas = (from d in Duplicatas select d.Valor).Sum();
                decimal dTolerancia = new decimal(0.02);
                // An explicit ISS_Retido wins, including zero. Only null triggers
                // _Pegar_Retencao_ISS, which queries each item.
                decimal dTotalDocumento = Valor_Total - (ISS_Retido ?? _Pegar_Retencao_ISS(objConexao));

                if (dTotalDuplicatas < (dTotalDocumento - dTolerancia) || dTotalDuplicatas > (dTotalDocumento + dTolerancia))
                {
                    _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao,
                        "Total das Duplicatas não bate com Total do Documento.");
                }

                // General minimum installment parameter. A blank or unparseable value yields 0 and
                // disables the check.
                decimal dMinima = _Decimal(clsParametro.Pegar(objConexao, "FATURAMENTO_PARCELA_MINIMA", "").Valor.ToString());
                if (dMinima > 0 && Duplicatas.Any(d => d.Valor < dMinima))
                {
                    _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                        $"Uma ou mais parcelas estão abaixo do valor mínimo de {dMinima:C2}.",
                        cntDRTV_VENDAS_LIBERAR_PARCELA_ABAIXO_MINIMO);
                }

                //Valor mínimo de parcela do tipo de movimento, com diretiva de liberação
                decimal dMinima_Moty = Convert.ToDecimal(myDados["moty_duplicata_valor_minimo"]);

                // The movement-type minimum is checked only when there are more duplicates than
                // moty_duplicata_valor_minimo_ini_parc, and then every duplicate is compared with
                // the minimum. For example, with 2 stored there, three duplicates are checked and
                // two are not.
                if (dMinima_Moty > 0 && Duplicatas.Count > Convert.ToInt32(myDados["moty_duplicata_valor_minimo_ini_parc"]) && Duplicatas.Any(d => d.Valor < dMinima_Moty))
                {
                    _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                        $"Uma ou mais parcelas estão abaixo do valor mínimo de {dMinima_Moty:C2} definido para este tipo de movimento.",
                        cntDRTV_VENDAS_LIBERAR_PARCELA_ABAIXO_MINIMO);
                }

            }
        }

        /// <summary>
        /// Computes ISS withheld on service items. It returns 0 without querying unless the
        /// customer withholds ISS and the branch rate is positive.
        /// </summary>
        private decimal _Pegar_Retencao_ISS(ConexaoSqlClient objConexao)
        {
            if (!_Bool(myDados["cust_retem_issqn"]))
            {
                return 0;
            }

            decimal dAliquota = Convert.ToDecimal(myDados["site_aliquota_issqn"]);
            if (dAliquota <= 0)
            {
                return 0;
            }

            decimal dBase = 0;

            // Makes one procedure call per item to find out whether the product is a service.
            // Items whose lookup returns no row are left out of the base.
            foreach (Item_Validacao item in Itens)
            {
                Stored_Procedure clsSP = new Stored_Procedure("sp_Negocios_Orcamento_Pedido_Validacoes_Produto_Servico");
                clsSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, item.Produto_ID);
                objConexao.Carregar_Stored_Procedure(clsSP);

                if (clsSP.Retorno_DataSet.Tables[0].Rows.Count > 0 && _Bool(clsSP.Retorno_DataSet.Tables[0].Rows[0]["prod_service"]))
                {
                    // Each service line is rounded to cents before summing. For example, 3 ×
                    // 33.335 = 100.005 rounds to 100.01, and at a 5% rate the retention is 5.0005,
                    // rounded to 5.00.
                    dBase += Math.Round(item.Unitario * item.Quantidade, 2, MidpointRounding.AwayFromZero);
                }
            }

            return Math.Round((dBase * dAliquota) / 100, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Applies three independent discount limits and adds at most one restriction for each. All
        /// are Nao_Permitido with the quote or order excess-discount directive, and an empty item
        /// list adds none.
        /// </summary>
        private void _Validar_Limites_Desconto(List<clsRestricoes_Item> restricoes, bool bOrcamento, ConexaoSqlClient objConexao)
        {
            if (Itens.Count == 0)
            {
                return;
            }

            string sDiretiva = bOrcamento ? cntDRTV_ORC_LIBERAR_DESCONTO_EXCEDIDO : cntDRTV_PV_LIBERAR_DESCONTO_EXCEDIDO;
            // This 0.5 percentage-point slack applies only to the payment-condition limit.
            decimal dTolerancia = new decimal(0.5);

            // Only items flagged Preco_Alterado with a positive original price are measured per
            // item. The document limit below uses all items instead.
            List<Item_Validacao> lComDesconto = Itens
                .Where(i => i.Preco_Alterado && i.Preco_Original > 0)
                .ToList();

            //Desconto por condição de pagamento (com diretiva para liberar excesso)
            if (!Condicao_Pagamento_ID.IsNullOrWhiteSpace() && lComDesconto.Count > 0)
            {
                // A null tase_discount means a 100% ceiling. With a ceiling of 10, an item at
                // 10.4% passes and one at 10.6% fails.
                decimal dMaximo = !myDados["tase_discount"].Equals(DBNull.Value)
                    ? Convert.ToDecimal(myDados["tase_discount"])
                    : 100;

                if (lComDesconto.Any(i => Venda_Desconto.Percentual_Item(i.Preco_Original, i.Unitario) > dMaximo + dTolerancia))
                {
                    _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                        $"Um ou mais produtos excede o limite máximo de desconto de {dMaximo}% + 0,5% Tolerância.",
                        sDiretiva);
                }
            }

            // Zero from _Desconto_Maximo_Item disables the per-item limit.
            decimal dMax_Item = _Desconto_Maximo_Item(bOrcamento, objConexao);
            if (dMax_Item > 0)
            {
                List<Item_Validacao> lExcesso = lComDesconto
                    .Where(i => Venda_Desconto.Percentual_Item(i.Preco_Original, i.Unitario) > dMax_Item)
                    .ToList();

                if (lExcesso.Count > 0)
                {
                    // The message gives the count and names the item with the largest discount as
                    // measured by Venda_Desconto.Percentual_Item.
                    Item_Validacao pior = lExcesso.OrderByDescending(i => Venda_Desconto.Percentual_Item(i.Preco_Original, i.Unitario)).First();

                    _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                        $"{lExcesso.Count} produto(s) com desconto acima do máximo por item de {dMax_Item:N2}% (o maior: {pior.Produto_Codigo.Trim()}, com {Venda_Desconto.Percentual_Item(pior.Preco_Original, pior.Unitario):N2}%).",
                        sDiretiva);
                }
            }

            //Desconto máximo por documento somado ao desconto de cabeçalho, deduzindo a tolerância configurada.
            decimal dMax_Documento = _Decimal(clsParametro.Pegar(objConexao,
                bOrcamento ? "ERP_VENDAS_ORC_DESC_MAX_DOC" : "ERP_VENDAS_PV_DESC_MAX_DOC", "0").Valor.ToString().Trim());
            if (dMax_Documento > 0)
            {
                // The header tolerance comes from the ORC or PV parameter, floored at zero, and is
                // subtracted from the header discount before the document percentage is computed.
                decimal dTolerancia_Cabecalho = Math.Max(0, _Decimal(clsParametro.Pegar(objConexao,
                    bOrcamento ? "ERP_VENDAS_ORC_DESC_TOLER_CAB" : "ERP_VENDAS_PV_DESC_TOLER_CAB", "0").Valor.ToString().Trim()));
                decimal dPercentualEfetivo = _Percentual_Documento(Itens, Desconto_Cabecalho, dTolerancia_Cabecalho);

                // With Itens_Gravados null, every excess is reported. Otherwise it is reported
                // only when the new percentage is strictly greater than the stored one computed
                // the same way. For example, with a 15% maximum and 18% stored, a new 17% adds
                // nothing while 19% is reported.
                bool bDescontoDocumentoAmpliado = Itens_Gravados == null || dPercentualEfetivo > _Percentual_Documento(Itens_Gravados, Desconto_Cabecalho_Gravado, dTolerancia_Cabecalho);

                if (dPercentualEfetivo > dMax_Documento)
                {
                    if (bDescontoDocumentoAmpliado)
                    {
                        _Adicionar(restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido,
                            $"O desconto do documento ({dPercentualEfetivo:N2}%) passa do máximo de {dMax_Documento:N2}%.",
                            sDiretiva);
                    }
                }
            }
        }

        /// <summary>
        /// Desconto máximo por item - ordem: parâmetro da filial, parâmetro geral e, depois, o limite do vendedor (se habilitado).
        /// </summary>
        private decimal _Desconto_Maximo_Item(bool bOrcamento, ConexaoSqlClient objConexao)
        {
            // Without a custom parameter key, the fixed ORC or PV item-limit parameter is returned
            // as is and the salesperson limit is not considered.
            if (Desconto_Maximo_Item_Parametro.IsNullOrWhiteSpace())
            {
                return _Decimal(clsParametro.Pegar(objConexao, bOrcamento ? "ERP_VENDAS_ORC_DESC_MAX_ITEM" : "ERP_VENDAS_PV_DESC_MAX_ITEM", "0").Valor.ToString().Trim());
            }

            string sChave = Desconto_Maximo_Item_Parametro.Trim();

            decimal dMax = 0;

            // The branch-scoped value is tried first when a branch is set. A zero, blank or
            // unparseable value falls back to the general value of the same key.
            if (!Filial_ID.IsNullOrWhiteSpace())
            {
                dMax = _Decimal(clsParametro.Pegar(objConexao, sChave, new clsFilial((clsSessao)null) { ID = Filial_ID.Trim() }, "0").Valor.ToString().Trim());
            }

            if (dMax <= 0)
            {
                dMax = _Decimal(clsParametro.Pegar(objConexao, sChave, "0").Valor.ToString().Trim());
            }

            if (dMax <= 0)
            {
                return 0;
            }

            // The salesperson is loaded through GlobalUtil.Sessao.Sessao_Atual and the given
            // connection. Only a positive limit lower than the parameter, after a successful
            // Carregar, replaces it: a parameter of 12 with a salesperson limit of 8 gives 8, and
            // with 15 stays 12.
            if (Desconto_Maximo_Item_Do_Vendedor && !Vendedor_1_ID.IsNullOrWhiteSpace())
            {
                clsVendedor objVendedor = new clsVendedor(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = Vendedor_1_ID.Trim() };

                if (objVendedor.Carregar() && objVendedor.Desconto_Maximo > 0 && objVendedor.Desconto_Maximo < dMax)
                {
                    dMax = objVendedor.Desconto_Maximo;
                }
            }

            return dMax;
        }

        /// <summary>
        /// Maps items to Venda_Desconto.Item, using the original price as the list price, and
        /// passes the header discount minus tolerance floored at zero. For example, header 3 with
        /// tolerance 5 passes 0.
        /// </summary>
        private static decimal _Percentual_Documento(List<Item_Validacao> itens, decimal dDesconto_Cabecalho, decimal dTolerancia)
        {
            return Venda_Desconto.Percentual_Documento(
                itens.Select(i => new Venda_Desconto.Item
                {
                    Quantidade = i.Quantidade,
                    Lista = i.Preco_Original,
                    Unitario = i.Unitario
                }),
                Math.Max(0, dDesconto_Cabecalho - dTolerancia));
        }

        /// <summary>
        /// Builds one restriction and appends it, with the directive defaulting to an empty string.
        /// With Numero "1050", the text becomes "1050 | message".
        /// </summary>
        private void _Adicionar(List<clsRestricoes_Item> restricoes, clsRestricoes_Item.eRestricoes_Item_Tipo situacao, string sDescricao, string sDiretiva = "")
        {
            clsRestricoes_Item clsItem = new clsRestricoes_Item();

            clsItem.Situacao = situacao;
            clsItem.Diretiva = sDiretiva;
            clsItem.Descricao = Numero.IsNullOrWhiteSpace() ? sDescricao : $"{Numero} | {sDescricao}";

            restricoes.Add(clsItem);
        }

        /// <summary>
        /// Turns blank strings into DBNull for procedure parameters and trims the rest.
        /// </summary>
        private static object _Nulo(string valor)
        {
            return valor.IsNullOrWhiteSpace() ? (object)DBNull.Value : valor.Trim();
        }

        /// <summary>
        /// Treats null and DBNull as false and converts anything else with Convert.ToBoolean.
        /// </summary>
        private static bool _Bool(object valor)
        {
            return valor != null && !valor.Equals(DBNull.Value) && Convert.ToBoolean(valor);
        }

        /// <summary>
        /// Parses parameter text culture-independently after turning commas into points, so "12,5"
        /// and "12.5" both give 12.5. Text that cannot be parsed gives 0, which callers treat as
        /// not configured.
        /// </summary>
        private static decimal _Decimal(string valor)
        {
            decimal d;
            return decimal.TryParse(valor.Replace(",", "."), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        /// <summary>
        /// Item line supplied for validation. Preco_Alterado defaults to true, so items take part
        /// in the per-item discount checks unless the caller clears it.
        /// </summary>
        public class Item_Validacao
        {
            public string Produto_ID { get; set; } = string.Empty;
            public string Produto_Codigo { get; set; } = string.Empty;
            public decimal Quantidade { get; set; }
            /// <summary>
            /// Preço unitário efetivo do item.
            /// </summary>
            public decimal Unitario { get; set; }
            /// <summary>
            /// Preço de referência para medir o desconto do item (preço bruto da tabela).
            /// </summary>
            public decimal Preco_Original { get; set; }
            /// <summary>
            /// Indica se o preço do item foi alterado em relação à tabela (sujeito à validação de desconto).
            /// </summary>
            public bool Preco_Alterado { get; set; } = true;
        }

        /// <summary>
        /// Installment supplied for validation. Valor is summed against the document total and
        /// checked against the minimums, and Dias above zero marks it as a term amount for the
        /// credit check.
        /// </summary>
        public class Duplicata_Validacao
        {
            public decimal Valor { get; set; }
            public int Dias { get; set; }
            public string Tipo_Pagamento_ID { get; set; } = string.Empty;
        }
    }
}
