using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas.Frente_Loja
{
    /// <summary>
    /// Parâmetros do perfil de Frente de Loja, lidos dos parâmetros do sistema.
    /// </summary>
    public class Frente_Loja_Perfil
    {
        public const string cntERP_FL_PREFIXO_DOC_PV = "ERP_FL_PREFIXO_DOC_PV";
        public const string cntERP_FL_PREFIXO_DOC_ORC = "ERP_FL_PREFIXO_DOC_ORC";
        public const string cntERP_FL_SERIE_DEFAULT = "ERP_FL_SERIE_DEFAULT";
        public const string cntSELLPOINT_DEFAULT_TALL = "SELLPOINT_DEFAULT_TALL";
        public const string cntSELO_SEBU_MOTY_DEFAULT = "SELO_SEBU_MOTY_DEFAULT";
        public const string cntERP_FL_TRANSPORTADORA_PADRAO = "ERP_FL_TRANSPORTADORA_PADRAO";
        public const string cntSELLPOINT_QTDE = "SELLPOINT_QTDE";
        public const string cntSELLPOINT_FOCO_DESCONTO = "SELLPOINT_FOCO_DESCONTO";
        public const string cntERP_FL_SRC_PROD_DEFAULT = "ERP_FL_SRC_PROD_DEFAULT";
        public const string cntSELLPOINT_MAX_DESCONTO = "SELLPOINT_MAX_DESCONTO";
        public const string cntERP_FL_ORCAMENTO_DESLIGADO = "ERP_FL_ORCAMENTO_DESLIGADO";
        public const string cntERP_FL_LISTA_PRECO_TRAVADA = "ERP_FL_LISTA_PRECO_TRAVADA";
        public const string cntERP_FL_EXCLUIR_DESLIGADO = "ERP_FL_EXCLUIR_DESLIGADO";

        /// <summary>
        /// Código do Cliente CONSUMIDOR.
        /// </summary>
        public const string cntCLIENTE_CONSUMIDOR = "01000000";

        public string Prefixo_Pedido { get; private set; } = string.Empty;
        public string Prefixo_Orcamento { get; private set; } = string.Empty;
        public string Serie { get; private set; } = string.Empty;
        public string Condicao_Pagamento { get; private set; } = string.Empty;
        public string Tipo_Movimento { get; private set; } = string.Empty;

        /// <summary>
        /// Transportadora padrão (ERP_FL_TRANSPORTADORA_PADRAO).
        /// </summary>
        public string Transportadora { get; private set; } = string.Empty;

        /// <summary>
        /// Qtde inicial da tela de frente de loja: 1 quando SELLPOINT_QTDE = "1", senão 0.
        /// </summary>
        public decimal Quantidade_Inicial { get; private set; }

        public bool Foco_Desconto { get; private set; }
        public bool F3_Busca_Produto { get; private set; }

        /// <summary>
        /// Parâmetro ESTOQUE_MODO_NUM_SERIE ligado.
        /// </summary>
        public bool Modo_Serie { get; private set; }

        /// <summary>
        /// ERP_FL_ORCAMENTO_DESLIGADO == "1": o atendimento faz só pedido de venda.
        /// </summary>
        public bool Orcamento_Desligado { get; private set; }

        /// <summary>
        /// ERP_FL_LISTA_PRECO_TRAVADA == "1": a lista de preço não pode ser trocada.
        /// </summary>
        public bool Lista_Travada { get; private set; }

        /// <summary>
        /// Código do vendedor fixo da Loja. Vazio = sem vendedor fixo.
        /// </summary>
        public string Vendedor_Fixo_ID { get; private set; } = string.Empty;

        // ERP_FL_EXCLUIR_DESLIGADO == "1": o botão Excluir fica apagado.
        public bool Excluir_Desligado { get; private set; }

        /// <summary>
        /// Aviso quando SELLER_CARRIER_NOT_OPTIONAL está ligado e o perfil não tem
        /// ERP_FL_TRANSPORTADORA_PADRAO. Vazio = nada a avisar.
        /// </summary>
        public string Aviso_Transportadora
        {
            // Driven by Transportadora_Dispensada, which Carregar sets once, so the message is
            // fixed for the life of the instance.
            get
            {
                if (Transportadora_Dispensada)
                {
                    return "A transportadora é obrigatória no pedido "
                        + "(SELLER_CARRIER_NOT_OPTIONAL ligado), mas a frente de loja não tem "
                        + "transportadora padrão. Os pedidos do balcão vão gravar sem transportadora. "
                        + "Para gravar com ela, informe o código da transportadora no parâmetro "
                        + "ERP_FL_TRANSPORTADORA_PADRAO.";
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// True quando SELLER_CARRIER_NOT_OPTIONAL está ligado e o perfil não tem transportadora padrão.
        /// </summary>
        public bool Transportadora_Dispensada { get; private set; }

        /// <summary>
        /// Almoxarifado padrão da filial, guardado por filial após a primeira leitura.
        /// </summary>
        public string Almoxarifado_Padrao(string sFilial_ID, ConexaoSqlClient objConexao)
        {
            // A blank branch returns empty without touching the cache or the database.
            string sFilial = (sFilial_ID ?? string.Empty).Trim();

            if (sFilial == string.Empty)
            {
                return string.Empty;
            }

            string sAlmoxarifado;

            // The lookup ignores case, so "f01" and "F01" share one entry.
            if (myAlmoxarifados.TryGetValue(sFilial, out sAlmoxarifado))
            {
                return sAlmoxarifado;
            }

            clsFilial oFilial = new clsFilial(GlobalUtil.Sessao.Sessao_Atual, objConexao);

            oFilial.ID = sFilial;

            // A branch that fails to load, or has no warehouse, is cached as empty. It is not read
            // again for this instance.
            sAlmoxarifado = oFilial.Carregar() ? (oFilial.Almoxarifado_Padrao_ID ?? string.Empty).Trim() : string.Empty;
            myAlmoxarifados[sFilial] = sAlmoxarifado;

            return sAlmoxarifado;
        }

        /// <summary>
        /// Instances come only from Carregar.
        /// </summary>
        private Frente_Loja_Perfil()
        {
        }

        /// <summary>
        /// perfil is created before the parameters are read. If a read throws, the exception is
        /// returned and perfil holds a partly filled instance.
        /// </summary>
        public static Exception Carregar(out Frente_Loja_Perfil perfil, ConexaoSqlClient objConexao = null)
        {
            perfil = null;

            bool bConexao_Criada = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bConexao_Criada = true;
                }

                perfil = new Frente_Loja_Perfil();

                // Each parameter value is trimmed. The flags below are on only for exactly "1"
                // after trimming, and any other value turns them off.
                perfil.Prefixo_Pedido = _Parametro(objConexao, cntERP_FL_PREFIXO_DOC_PV);
                perfil.Prefixo_Orcamento = _Parametro(objConexao, cntERP_FL_PREFIXO_DOC_ORC);
                perfil.Serie = _Parametro(objConexao, cntERP_FL_SERIE_DEFAULT);
                perfil.Condicao_Pagamento = _Parametro(objConexao, cntSELLPOINT_DEFAULT_TALL);
                perfil.Tipo_Movimento = _Parametro(objConexao, cntSELO_SEBU_MOTY_DEFAULT);
                perfil.Transportadora = _Parametro(objConexao, cntERP_FL_TRANSPORTADORA_PADRAO);
                // Any value other than "1", including blank, gives an initial quantity of 0.
                perfil.Quantidade_Inicial = _Parametro(objConexao, cntSELLPOINT_QTDE) == "1" ? 1M : 0M;
                perfil.Foco_Desconto = _Parametro(objConexao, cntSELLPOINT_FOCO_DESCONTO) == "1";
                perfil.F3_Busca_Produto = _Parametro(objConexao, cntERP_FL_SRC_PROD_DEFAULT) == "1";
                perfil.Modo_Serie = _Parametro(objConexao, "ESTOQUE_MODO_NUM_SERIE") == "1";
                perfil.Orcamento_Desligado = _Parametro(objConexao, cntERP_FL_ORCAMENTO_DESLIGADO) == "1";
                perfil.Lista_Travada = _Parametro(objConexao, cntERP_FL_LISTA_PRECO_TRAVADA) == "1";
                perfil.Excluir_Desligado = _Parametro(objConexao, cntERP_FL_EXCLUIR_DESLIGADO) == "1";
                // && short-circuits, so SELLER_CARRIER_NOT_OPTIONAL is read only when there is no
                // default carrier.
                perfil.Transportadora_Dispensada = perfil.Transportadora == string.Empty
                    && _Parametro(objConexao, "SELLER_CARRIER_NOT_OPTIONAL") == "1";
                // Read last, on the same connection, while it is still open.
                perfil.Vendedor_Fixo_ID = _Vendedor_Fixo(objConexao);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (bConexao_Criada && objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Código do vendedor logado quando ele está cadastrado e está inativo ou não tem a permissão
        /// de lançar PV em nome de qualquer vendedor na frente de loja; nos demais casos, vazio.
        /// </summary>
        private static string _Vendedor_Fixo(ConexaoSqlClient objConexao)
        {
            clsVendedor oLogado = GlobalUtil.Logon.Vendedor_Logado;
            string sLogado = oLogado == null ? string.Empty : (oLogado.ID ?? string.Empty).Trim();

            if (sLogado == string.Empty)
            {
                // Sessão sem vendedor.
                return string.Empty;
            }

            clsVendedor oVendedor = new clsVendedor(GlobalUtil.Sessao.Sessao_Atual, objConexao) { ID = sLogado };

            // A logged-in seller that cannot be loaded gives no fixed seller.
            if (!oVendedor.Carregar())
            {
                return string.Empty;
            }

            // The logged-in seller becomes fixed when inactive or when lacking the permission. A
            // seller with the permission leaves it empty.
            return oVendedor.Inativo || !oVendedor.Restricoes.Permitir_PV_Em_Nome_Qualquer_Vendedor_Frente_Loja
                ? sLogado
                : string.Empty;
        }

        private static string _Parametro(ConexaoSqlClient objConexao, string sParametro)
        {
            // The value is converted to text and trimmed before any comparison.
            return clsParametro.Pegar(objConexao, sParametro, "").Valor.ToString().Trim();
        }

        // Filial -> almoxarifado padrão, resolvido uma vez por instância do perfil.
        private readonly Dictionary<string, string> myAlmoxarifados = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }
}
