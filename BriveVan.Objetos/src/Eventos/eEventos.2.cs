/*
 * Defines a fixed catalogue of audit event kinds as public static instances of eEventos, so
 * callers refer to an event by field name instead of repeating its settings. Each instance bundles
 * a numeric ID, an event type from clsCALTARIX_Evento.eTipo_Evento, a level from
 * clsCALTARIX_Evento.eNivel, a Tabela string and a Portuguese description, and all of them are
 * handed unchanged to the Evento_Enumeration constructor. Entries are grouped in ID bands, one
 * band per functional area, running from security settings near 1 up to facial-recognition
 * consumption near 99301.
 */
using BriveVan.Objetos.Eventos;
using static BriveVan.Objetos.Eventos.clsCALTARIX_Evento;

namespace BriveVan.Objetos.Eventos
{
    /// <summary>
    /// Adds only a constructor and the static instances to Evento_Enumeration, so any other member
    /// used on an eEventos value is inherited from that base type.
    /// </summary>
    public class eEventos : Evento_Enumeration
    {
        /// <summary>
        /// Forwards all five arguments to the base constructor in the same order and does no
        /// checking of its own. The constructor is public, so code outside this class can also
        /// build eEventos values beyond the listed fields. The parameter type eNivel is written
        /// unqualified and resolves through the using static import of clsCALTARIX_Evento, while
        /// Tipo_Evento spells out the nested type in full; both name the same nested types.
        /// </summary>
        public eEventos(int ID, clsCALTARIX_Evento.eTipo_Evento Tipo_Evento, eNivel Nivel, string Tabela, string Descricao)
                : base(ID, Tipo_Evento, Nivel, Tabela, Descricao)
        { }

        /// <summary>
        /// Static field initializers run in declaration order during type initialization, so every
        /// instance below exists before any of them is read. In the 1–58 band, this entry and
        /// Modelo_Impressao_Excluido (58) are the only two at level Critico; the rest are Seguranca
        /// or Aviso.
        /// </summary>
        public static eEventos Seguranca_Parametro_Alterado = new eEventos(1, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Critico, "CALTARIX_Setting", "Parâmetro Alterado");
        /// <summary>
        /// Typed Autenticacao at level Seguranca, and it passes string.Empty rather than null as
        /// Tabela, as do 1101, 1703 and the Poka-Yoke entries 2212–2216.
        /// </summary>
        public static eEventos Seguranca_Restricao_Autorizada = new eEventos(10, clsCALTARIX_Evento.eTipo_Evento.Autenticacao, clsCALTARIX_Evento.eNivel.Seguranca, string.Empty, "Restrição Autorizada");
        /// <summary>
        /// Entries 50–55 all use type Parametrizacao and level Seguranca; 50 and 51 form an
        /// enable/disable pair, and each of them, like 52, has its own Tabela value.
        /// </summary>
        public static eEventos Seguranca_Diretiva_Habilitada = new eEventos(50, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Seguranca, "sp_clsUsuario_Conceder_Acesso_Diretiva", "Diretiva de Acesso Habilitada");
        public static eEventos Seguranca_Diretiva_Desabilitada = new eEventos(51, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Seguranca, "sp_clsUsuario_Excluir_Acesso_Diretiva", "Diretiva de Acesso Desabilitada");
        public static eEventos Seguranca_Importacao_Direitos = new eEventos(52, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Seguranca, "sp_clsUsuario_Importar_Direitos", "Importação de Direitos de Usuário");
        /// <summary>
        /// Entries 53–55 share the Tabela Restricao_Visibilidade, type and level, and differ only
        /// in ID and description, so only those two values tell inclusion, change and deletion
        /// apart.
        /// </summary>
        public static eEventos Seguranca_Restricao_Visibilidade_Incluida = new eEventos(53, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Seguranca, "Restricao_Visibilidade", "Restrição de Visibilidade Incluída");
        public static eEventos Seguranca_Restricao_Visibilidade_Alterada = new eEventos(54, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Seguranca, "Restricao_Visibilidade", "Restrição de Visibilidade Alterada");
        public static eEventos Seguranca_Restricao_Visibilidade_Excluida = new eEventos(55, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Seguranca, "Restricao_Visibilidade", "Restrição de Visibilidade Excluída");

        /// <summary>
        /// Print-model entries 56–58: inclusion and change are at Aviso, while deletion (58) is
        /// raised to Critico, a pattern several later bands repeat for their deletions.
        /// </summary>
        public static eEventos Modelo_Impressao_Incluido = new eEventos(56, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Aviso, "CALTARIX_Custom_Report", "Modelo de Impressão Incluído");
        public static eEventos Modelo_Impressao_Alterado = new eEventos(57, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Aviso, "CALTARIX_Custom_Report", "Modelo de Impressão Alterado");
        public static eEventos Modelo_Impressao_Excluido = new eEventos(58, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Critico, "CALTARIX_Custom_Report", "Modelo de Impressão Excluído");

        /// <summary>
        /// Master-data band 101–132: creations use Inclusao with Informativo and changes use
        /// Alteracao with Aviso, and the tens digit follows the entity (10x movement types, 11x
        /// customers, 12x products, 13x suppliers).
        /// </summary>
        public static eEventos Tipo_Movimento_Criado = new eEventos(101, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Informativo, "Moviment_Type", "Tipo de Movimento Criado");
        public static eEventos Tipo_Movimento_Alterado = new eEventos(102, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Moviment_Type", "Tipo de Movimento Alterado");
        /// <summary>
        /// Customer entries 111–113 follow the creation, change and deletion shape; the deletion is
        /// typed Exclusao but stays at Aviso, the same level as the change.
        /// </summary>
        public static eEventos Cliente_Criado = new eEventos(111, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Informativo, "Customer", "Cliente Criado");
        public static eEventos Cliente_Alterado = new eEventos(112, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Customer", "Cliente Alterado");
        public static eEventos Cliente_Excluir = new eEventos(113, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Aviso, "Customer", "Cliente Excluído");

        /// <summary>
        /// Product entries run against Tabela Product, which the cost-update entries 2000–2002 and
        /// the generator's Gerador_Produto_Gerado also use.
        /// </summary>
        public static eEventos Produto_Criado = new eEventos(121, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Informativo, "Product", "Produto Criado");
        public static eEventos Produto_Alterado = new eEventos(122, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Product", "Produto Alterado");
        /// <summary>
        /// Toggling a product between active and inactive is logged as an Alteracao at Aviso, not
        /// as an inclusion or an exclusion.
        /// </summary>
        public static eEventos Produto_Ativo_Inativo_Alterado = new eEventos(123, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Product", "Produto Ativo/Inativo Alterado");
        public static eEventos Produto_Alterado_via_Importador = new eEventos(123, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Product", "Produto Alterado via Importador");

        /// <summary>
        /// Supplier entries on Distributor cover only creation (131) and change (132).
        /// </summary>
        public static eEventos Fornecedor_Criado = new eEventos(131, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Informativo, "Distributor", "Fornecedor Criado");
        public static eEventos Fornecedor_Alterado = new eEventos(132, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Distributor", "Fornecedor Alterado");

        /// <summary>
        /// Collector-dictionary entries use Tabela Custom_Attributes; creation is Informativo,
        /// change is Aviso, and the excluded entry is typed Exclusao at Critico.
        /// </summary>
        public static eEventos Dicionario_de_Coletor_Criado = new eEventos(140, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Informativo, "Custom_Attributes", "Criado Dicionário de Coletor na Operação");
        public static eEventos Dicionario_de_Coletor_Alterado = new eEventos(141, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Custom_Attributes", "Alterado Dicionário de Coletor na Operação");
        public static eEventos Dicionario_de_Coletor_Excluido = new eEventos(140, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Critico, "Custom_Attributes", "Excluído Dicionário de Coletor na Operação");

        /// <summary>
        /// BI Explorer band 1001–1006, all on SQL_Qry: 1001 assigns access rights as Parametrizacao
        /// at Seguranca, 1002 and 1003 create and edit queries, and 1004–1006 are runs typed
        /// Processo at Informativo.
        /// </summary>
        public static eEventos BI_Exlorer_Atribuir_Direitos = new eEventos(1001, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Seguranca, "SQL_Qry", "Atribuição de Direitos de Acesso no BI Explorer");
        public static eEventos BI_Exlorer_Criar_Consulta = new eEventos(1002, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Informativo, "SQL_Qry", "Criação de Nova Consulta no BI Explorer");
        public static eEventos BI_Exlorer_Editar_Consulta = new eEventos(1003, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "SQL_Qry", "Edição de Consulta no BI Explorer");
        /// <summary>
        /// Query, report (RPT) and mail-merge runs are separate entries, 1004, 1005 and 1006, so
        /// each kind of run keeps its own ID.
        /// </summary>
        public static eEventos BI_Exlorer_Executar_Consulta = new eEventos(1004, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Informativo, "SQL_Qry", "Execução de Consulta no BI Explorer");
        public static eEventos BI_Exlorer_Executar_Relatorio = new eEventos(1005, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Informativo, "SQL_Qry", "Execução de Relatório (RPT) no BI Explorer");
        public static eEventos BI_Exlorer_Executar_Mala_Direta = new eEventos(1006, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Informativo, "SQL_Qry", "Execução de Mala Direta no BI Explorer");

        /// <summary>
        /// GR Vendas band 1101–1105: repository preparation passes an empty Tabela, adjustments go
        /// to GR_Vendas_Ajuste at Aviso, and three budget fields (position, expected closing date
        /// and closing probability) each have their own Alteracao entry on Sell_Order_Budget.
        /// </summary>
        public static eEventos GR_Vendas_Preparar_Repositorio = new eEventos(1101, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Informativo, string.Empty, "Preparação de Repositório no GR Vendas");
        public static eEventos GR_Vendas_Lancar_Ajuste = new eEventos(1102, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Aviso, "GR_Vendas_Ajuste", "Lançamento de Ajuste no GR Vendas");
        public static eEventos GR_Vendas_Orcamento_Alterar_Posicao = new eEventos(1103, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Informativo, "Sell_Order_Budget", "Posição do Orçamento Alterada no GR Vendas");
        public static eEventos GR_Vendas_Orcamento_Alterar_Previsao_Fechamento = new eEventos(1104, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Informativo, "Sell_Order_Budget", "Previsão de Fechamento Alterada no GR Vendas");
        public static eEventos GR_Vendas_Orcamento_Alterar_Probabilidade_Fechamento = new eEventos(1105, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Informativo, "Sell_Order_Budget", "Probabilidade de Fechamento Alterada no GR Vendas");

        /// <summary>
        /// The bands leave numbers unused between them; OEE takes 1151 and visits take 1156 in the
        /// space after GR Vendas.
        /// </summary>
        public static eEventos OEE_Preparar_Repositorio = new eEventos(1151, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Informativo, "OEE_Mapa", "Repositório OEE Processado");

        /// <summary>
        /// One of only two entries typed Exclusao at Informativo; the other is the uMovMe agenda
        /// deletion at 99101.
        /// </summary>
        public static eEventos Visita_Excluido = new eEventos(1156, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Informativo, "Seller_Inspection", "Visita Excluída");

        /// <summary>
        /// Both separation-control deletions share Tabela Separacao_Itens and level Aviso, so only
        /// the ID and description tell item separation (1161) from item delivery (1162).
        /// </summary>
        public static eEventos Controle_Separacao_Excluir_Separacao = new eEventos(1161, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Aviso, "Separacao_Itens", "Exclusão de Separação de Item");
        public static eEventos Controle_Separacao_Excluir_Entrega = new eEventos(1162, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Aviso, "Separacao_Itens", "Exclusão de Entrega de Item");

        /// <summary>
        /// Technical-sheet entries on Product_Mount_Iten record component changes to a product
        /// structure: adding is Inclusao, removing is Exclusao and changing a quantity is
        /// Alteracao, all three at Aviso.
        /// </summary>
        public static eEventos Ficha_Tecnica_Adicionar_Item = new eEventos(1200, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Aviso, "Product_Mount_Iten", "Alteração de Estrutura - Inclusão de Componente");
        public static eEventos Ficha_Tecnica_Remover_Item = new eEventos(1201, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Aviso, "Product_Mount_Iten", "Alteração de Estrutura - Exclusão de Componente");
        public static eEventos Ficha_Tecnica_Alterar_Qtde = new eEventos(1201, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Product_Mount_Iten", "Alteração de Estrutura - Alteração de Quantidade");

        /// <summary>
        /// Production-time entries 1300–1306 point at different Tabela values: time adjustments
        /// target Production_Order_Moviment_Detail_Times, and deleting a whole entry (1301) targets
        /// Production_Order_Moviment_Detail at Critico.
        /// </summary>
        public static eEventos Apontamento_Editar_Detalhe = new eEventos(1300, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Production_Order_Moviment_Detail_Times", "Alteração de Apontamento - Ajuste de Tempo");
        public static eEventos Apontamento_Excluir = new eEventos(1301, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Critico, "Production_Order_Moviment_Detail", "Exclusão de Apontamento");
        /// <summary>
        /// The collector suspend and release pairs, 1302/1303 here and 1305/1306 below, are all
        /// Parametrizacao at Informativo.
        /// </summary>
        public static eEventos Apontamento_Coletor_Suspender = new eEventos(1302, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Informativo, "Production_Order_Moviment", "Coletor de Apontamentos - Suspensão");
        public static eEventos Apontamento_Coletor_Liberar = new eEventos(1303, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Informativo, "Production_Order_Moviment", "Coletor de Apontamentos - Cancelamento de Suspensão");
        /// <summary>
        /// Dictionary value edits use Custom_Attributes_Values, while the dictionary definitions in
        /// the 140s use Custom_Attributes.
        /// </summary>
        public static eEventos Apontamento_Editar_Dicionario = new eEventos(1304, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Custom_Attributes_Values", "Alteração de Dicionário de Apontamento - Ajuste de Valor");
        /// <summary>
        /// This suspend-after-operation pair uses Process_Flow_Report rather than the
        /// Production_Order_Moviment used by 1302 and 1303.
        /// </summary>
        public static eEventos Apontamento_Coletor_Suspender_Operacao_Apos = new eEventos(1305, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Informativo, "Process_Flow_Report", "Ficha Cirulante - Suspensão de Apontamento Após Operação X");
        public static eEventos Apontamento_Coletor_Liberar_Operacao_Apos = new eEventos(1306, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Informativo, "Process_Flow_Report", "Ficha Cirulante - Cancelamento de Suspensão de Apontamento Após Operação X");

        /// <summary>
        /// Production-order band 1400–1409 uses Production_Order, except component add and remove
        /// (1403/1404) on Production_Order_Moviment_Itens; removing a component and deleting an
        /// order are Critico, and the other entries are at Aviso.
        /// </summary>
        public static eEventos OP_Atrelamento_PV_Incluir = new eEventos(1400, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Production_Order", "OP - Pedido de Venda Atrelado");
        public static eEventos OP_Atrelamento_PV_Remover = new eEventos(1401, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Production_Order", "OP - Pedido de Venda Desatrelado");
        public static eEventos OP_Entrega_Prorrogar = new eEventos(1402, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Production_Order", "OP - Prorrogação de Entrega");
        public static eEventos OP_Componente_Adicionar = new eEventos(1403, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Aviso, "Production_Order_Moviment_Itens", "OP - Inclusão Manual de Componente");
        public static eEventos OP_Componente_Excluir = new eEventos(1404, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Critico, "Production_Order_Moviment_Itens", "OP - Exclusão Manual de Componente");
        public static eEventos OP_Excluir = new eEventos(1405, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Critico, "Production_Order", "OP - Exclusão");
        public static eEventos OP_Editar_Sequencia = new eEventos(1406, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Production_Order", "OP - Edição de ID de Sequência");
        public static eEventos OP_Reset_Componentes = new eEventos(1407, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Production_Order", "OP - Reset de Componentes");
        public static eEventos OP_Abrir_Mapa = new eEventos(1408, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Production_Order", "OP - Abertura de Mapa de Unidades");
        /// <summary>
        /// Deleting the units map is typed Alteracao at Aviso, matching the map opening at 1408
        /// rather than the order deletion at 1405.
        /// </summary>
        public static eEventos OP_Excluir_Mapa = new eEventos(1409, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Production_Order", "OP - Exclusão de Mapa de Unidades");

        /// <summary>
        /// Purchase-order band 1500–1510 mostly uses type Processo; only the approver entries 1505
        /// and 1506 use Parametrizacao with Buy_Order_Approvers.
        /// </summary>
        public static eEventos PC_Recebimento_Manual = new eEventos(1500, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Aviso, "Buy_Order", "PC - Recebimento Manual de Item");
        public static eEventos PC_Cancelamento = new eEventos(1501, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Aviso, "Buy_Order", "PC - Cancelamento de Item");
        /// <summary>
        /// Original and current delivery dates each have their own entry, both for the item date
        /// (1502/1503) and for the supplier date (1507/1508), so a log can show which of the four
        /// dates changed.
        /// </summary>
        public static eEventos PC_Alteracao_Data_Entrega_Original = new eEventos(1502, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Aviso, "Buy_Order", "PC - Alteração da Data de Entrega Original do Item");
        public static eEventos PC_Alteracao_Data_Entrega_Atual = new eEventos(1503, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Aviso, "Buy_Order", "PC - Alteração da Data de Entrega Atual do Item");
        /// <summary>
        /// The only entry at Informativo in the purchase-order band; every other entry in it is
        /// Aviso or Critico.
        /// </summary>
        public static eEventos PC_Geracao_Email_Interno = new eEventos(1504, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Informativo, "Buy_Order", "PC - Geração de Email Interno para Envio");
        public static eEventos PC_Aprovador_Inserido = new eEventos(1505, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Aviso, "Buy_Order_Approvers", "PC - Inclusão de Aprovador de Pedido");
        public static eEventos PC_Aprovador_Removido = new eEventos(1506, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Aviso, "Buy_Order_Approvers", "PC - Exclusão de Aprovador de Pedido");
        public static eEventos PC_Alteracao_Data_Entrega_Fornecedor_Original = new eEventos(1507, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Aviso, "Buy_Order", "PC - Alteração da Data de Entrega Fornecedor Original do Item");
        public static eEventos PC_Alteracao_Data_Entrega_Fornecedor_Atual = new eEventos(1508, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Aviso, "Buy_Order", "PC - Alteração da Data de Entrega Fornecedor Atual do Item");
        /// <summary>
        /// Deleting a purchase order, like unlinking a requisition (1510), is typed Processo rather
        /// than Exclusao, and both are at Critico.
        /// </summary>
        public static eEventos PC_Excluir = new eEventos(1509, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Critico, "Buy_Order", "PC - Exclusão");
        public static eEventos PC_Desvinculacao_Requisicao = new eEventos(1510, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Critico, "Buy_Order", "PC - Devinculação de Requisição");

        /// <summary>
        /// Single-entry bands: 1600 for OS deletion and 1700 for fiscal-series deletion, both
        /// Exclusao at Critico.
        /// </summary>
        public static eEventos OS_Excluir = new eEventos(1600, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Critico, "OS", "OS - Exclusão");

        public static eEventos Serie_Fiscal_Excluir = new eEventos(1700, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Critico, "Fiscal_Series", "Série Fiscal - Exclusão");

        /// <summary>
        /// Cash-desk station entries 1701 and 1702 follow 1700 in the same hundred; inclusion is
        /// Informativo and exclusion Critico.
        /// </summary>
        public static eEventos Estacoes_Caixa_Adicionar = new eEventos(1701, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Informativo, "CashDesk_Account_Specific", "Estações de Caixa - Inclusão");
        public static eEventos Estacoes_Caixa_Excluir = new eEventos(1702, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Critico, "CashDesk_Account_Specific", "Estações de Caixa - Exclusão");
        /// <summary>
        /// Changing a stored procedure from the editor is Parametrizacao at Seguranca with an empty
        /// Tabela.
        /// </summary>
        public static eEventos Procedure_Alterada_Pelo_Editor = new eEventos(1703, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Seguranca, string.Empty, "Stored Procedure Alterada pelo Editor");

        /// <summary>
        /// Contract band 1900 holds one entry, for a change of customer on a Contrato, typed
        /// Alteracao at Aviso.
        /// </summary>
        public static eEventos Contrato_Cliente_Alterado = new eEventos(1900, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Contrato", "Contrato - Cliente Alterado");

        /// <summary>
        /// Offline cost update (2000–2002) and inventory processing (2100–2103) use type
        /// Processo_Fim with one entry per outcome; in both, the error outcome is the only one at
        /// Critico, and completion is Informativo for costs but Aviso for inventory.
        /// </summary>
        public static eEventos Custo_Atualizacao_Concluida = new eEventos(2000, clsCALTARIX_Evento.eTipo_Evento.Processo_Fim, clsCALTARIX_Evento.eNivel.Informativo, "Product", "Atualização de Custo Off-Line - Concluída");
        public static eEventos Custo_Atualizacao_Nao_Realizada = new eEventos(2001, clsCALTARIX_Evento.eTipo_Evento.Processo_Fim, clsCALTARIX_Evento.eNivel.Aviso, "Product", "Atualização de Custo Off-Line - Não Realizada");
        public static eEventos Custo_Atualizacao_Erro = new eEventos(2002, clsCALTARIX_Evento.eTipo_Evento.Processo_Fim, clsCALTARIX_Evento.eNivel.Critico, "Product", "Atualização de Custo Off-Line - Erro");

        public static eEventos Inventario_Processamento_Concluido = new eEventos(2100, clsCALTARIX_Evento.eTipo_Evento.Processo_Fim, clsCALTARIX_Evento.eNivel.Aviso, "Inventory", "Processamento de Inventário - Concluído");
        public static eEventos Inventario_Processamento_Nao_Realizado = new eEventos(2101, clsCALTARIX_Evento.eTipo_Evento.Processo_Fim, clsCALTARIX_Evento.eNivel.Aviso, "Inventory", "Processamento de Inventário - Não Realizado");
        /// <summary>
        /// Inventory has a fourth outcome, interruption (2103), at Aviso, which the cost band does
        /// not have.
        /// </summary>
        public static eEventos Inventario_Processamento_Erro = new eEventos(2102, clsCALTARIX_Evento.eTipo_Evento.Processo_Fim, clsCALTARIX_Evento.eNivel.Critico, "Inventory", "Processamento de Inventário - Erro");
        public static eEventos Inventario_Processamento_Interrompido = new eEventos(2103, clsCALTARIX_Evento.eTipo_Evento.Processo_Fim, clsCALTARIX_Evento.eNivel.Aviso, "Inventory", "Processamento de Inventário - Interrompido");

        /// <summary>
        /// Approval of a consumption requisition by another user sits in the inventory hundred but
        /// is typed Autenticacao at Seguranca, the same pair as ID 10.
        /// </summary>
        public static eEventos Requisicao_Consumo_Autorizada_Outro_Usuario = new eEventos(2104, clsCALTARIX_Evento.eTipo_Evento.Autenticacao, clsCALTARIX_Evento.eNivel.Seguranca, "Requisicao_Consumo", "Requisição de Consumo - Ação Autorizada por Outro Usuário");

        /// <summary>
        /// Generator band 2200–2217 covers generators (Gerador_Produto), their attributes
        /// (Gerador_Produto_Atributo) and attribute options (Gerador_Produto_Atributo_Valor);
        /// creations are Informativo and most changes Aviso.
        /// </summary>
        public static eEventos Gerador_Criado = new eEventos(2200, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Informativo, "Gerador_Produto", "Gerador - Criação");
        public static eEventos Gerador_Alterado = new eEventos(2201, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Gerador_Produto", "Gerador - Alteração");
        /// <summary>
        /// A change to the code-building formula is Critico, while the matching description-formula
        /// change (2203) stays at Aviso.
        /// </summary>
        public static eEventos Gerador_Formula_Codigo_Alterada = new eEventos(2202, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Critico, "Gerador_Produto", "Gerador - Alteração da Fórmula de Formação de Código");
        public static eEventos Gerador_Formula_Descricao_Alterada = new eEventos(2203, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Gerador_Produto", "Gerador - Alteração da Fórmula de Formação de Descrição");
        public static eEventos Gerador_Atributo_Criado = new eEventos(2204, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Informativo, "Gerador_Produto_Atributo", "Gerador - Criação de Atributo");
        public static eEventos Gerador_Atributo_Alterado = new eEventos(2205, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Gerador_Produto_Atributo", "Gerador - Alteração de Atributo");
        public static eEventos Gerador_Atributo_Numerico_Alterado = new eEventos(2206, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Gerador_Produto_Atributo", "Gerador - Alteração da Digitação Numérica do Atributo");
        /// <summary>
        /// Options have separate entries for deletion (Exclusao at Critico) and for inactivation
        /// and reactivation (Alteracao at Aviso), so inactivating an option is logged as a change,
        /// not a removal.
        /// </summary>
        public static eEventos Gerador_Opcao_Excluida = new eEventos(2207, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Critico, "Gerador_Produto_Atributo_Valor", "Gerador - Exclusão de Opção de Atributo");
        public static eEventos Gerador_Opcao_Inativada = new eEventos(2208, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Gerador_Produto_Atributo_Valor", "Gerador - Inativação de Opção de Atributo");
        public static eEventos Gerador_Opcao_Reativada = new eEventos(2209, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Gerador_Produto_Atributo_Valor", "Gerador - Reativação de Opção de Atributo");
        /// <summary>
        /// A change to an option's TAG is Critico, while other option changes (2211) are Aviso.
        /// </summary>
        public static eEventos Gerador_Opcao_TAG_Alterada = new eEventos(2210, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Critico, "Gerador_Produto_Atributo_Valor", "Gerador - Alteração de TAG de Opção");
        public static eEventos Gerador_Opcao_Alterada = new eEventos(2211, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Gerador_Produto_Atributo_Valor", "Gerador - Alteração de Opção de Atributo");
        /// <summary>
        /// Poka-Yoke rule entries 2212–2216 pass string.Empty as Tabela; creation is Inclusao at
        /// Informativo, deletion is Exclusao at Aviso, and inactivation, reactivation and condition
        /// changes are Alteracao at Aviso.
        /// </summary>
        public static eEventos Gerador_PokaYoke_Regra_Criada = new eEventos(2212, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Informativo, string.Empty, "Gerador - Criação de Regra de Poka-Yoke");
        public static eEventos Gerador_PokaYoke_Regra_Excluida = new eEventos(2213, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Aviso, string.Empty, "Gerador - Exclusão de Regra de Poka-Yoke");
        public static eEventos Gerador_PokaYoke_Regra_Inativada = new eEventos(2214, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, string.Empty, "Gerador - Inativação de Regra de Poka-Yoke");
        public static eEventos Gerador_PokaYoke_Regra_Reativada = new eEventos(2215, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, string.Empty, "Gerador - Reativação de Regra de Poka-Yoke");
        public static eEventos Gerador_PokaYoke_Condicoes_Alteradas = new eEventos(2216, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, string.Empty, "Gerador - Alteração das Condições de Regra de Poka-Yoke");
        /// <summary>
        /// A product produced by a generator is logged against Product, the Tabela also used by the
        /// product master-data and cost entries.
        /// </summary>
        public static eEventos Gerador_Produto_Gerado = new eEventos(2217, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Informativo, "Product", "Gerador - Produto Gerado");

        /// <summary>
        /// Finance band 2300–2318: every Exclusao entry in it is Critico, covering payable,
        /// receivable and bank movements, borderôs and their titles, ungrouping and payable and
        /// receivable titles.
        /// </summary>
        public static eEventos Financeiro_Movimento_Pagar_Excluido = new eEventos(2300, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Critico, "Account_ToPay_Moviment", "Financeiro - Exclusão de Movimento de Título a Pagar");
        public static eEventos Financeiro_Movimento_Bancario_Excluido = new eEventos(2301, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Critico, "Bank_Account_Moviment", "Financeiro - Exclusão de Movimento Bancário Avulso");
        /// <summary>
        /// Correcting the account of a bank movement is Critico, while editing only its document or
        /// history text (2303) is Informativo.
        /// </summary>
        public static eEventos Financeiro_Movimento_Bancario_Conta_Corrigida = new eEventos(2302, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Critico, "Bank_Account_Moviment", "Financeiro - Correção de Conta de Movimento Bancário");
        public static eEventos Financeiro_Movimento_Bancario_Texto_Alterado = new eEventos(2303, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Informativo, "Bank_Account_Moviment", "Financeiro - Alteração de Documento ou Histórico de Movimento Bancário");
        /// <summary>
        /// The accounting export of the statement is a Processo entry on Bank_Account_Moviment at
        /// Informativo.
        /// </summary>
        public static eEventos Financeiro_Exportacao_Contabil_Gerada = new eEventos(2304, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Informativo, "Bank_Account_Moviment", "Financeiro - Exportação Contábil do Extrato");
        public static eEventos Financeiro_Bordero_Excluido = new eEventos(2305, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Critico, "EVRANO_Bordero", "Financeiro - Exclusão de Borderô de Pagamento");
        public static eEventos Financeiro_Bordero_Titulo_Removido = new eEventos(2306, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Critico, "EVRANO_Bordero_Titulos", "Financeiro - Remoção de Título de Borderô de Pagamento");
        public static eEventos Financeiro_Movimento_Receber_Excluido = new eEventos(2307, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Critico, "Account_ToReceive_Moviment", "Financeiro - Exclusão de Movimento de Título a Receber");
        /// <summary>
        /// Undoing a grouping of titles is typed Exclusao against the renegotiation objects, with
        /// one entry for payables and one for receivables.
        /// </summary>
        public static eEventos Financeiro_Agrupamento_Pagar_Desfeito = new eEventos(2308, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Critico, "Account_ToPay_Renegotiation", "Financeiro - Desfazer Agrupamento de Títulos a Pagar");
        public static eEventos Financeiro_Agrupamento_Receber_Desfeito = new eEventos(2309, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Critico, "Account_ToReceive_Renegotiation", "Financeiro - Desfazer Agrupamento de Títulos a Receber");
        /// <summary>
        /// The CNAB parameter change here and the inclusion or change of finance movement types
        /// (2313/2314) are Critico even though they are not deletions.
        /// </summary>
        public static eEventos Financeiro_Parametro_CNAB_Alterado = new eEventos(2310, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Critico, "Bank_Account_CNABParameters", "Financeiro - Alteração de Parâmetro CNAB da Conta");
        public static eEventos Financeiro_Titulo_Pagar_Excluido = new eEventos(2311, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Critico, "Account_ToPay", "Financeiro - Exclusão de Título a Pagar");
        public static eEventos Financeiro_Titulo_Receber_Excluido = new eEventos(2312, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Critico, "Account_ToReceive", "Financeiro - Exclusão de Título a Receber");
        public static eEventos Financeiro_Tipo_Movimento_Financeiro_Incluido = new eEventos(2313, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Critico, "Moviment_Finance_Type", "Financeiro - Inclusão de Tipo de Movimento Financeiro");
        public static eEventos Financeiro_Tipo_Movimento_Financeiro_Alterado = new eEventos(2314, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Critico, "Moviment_Finance_Type", "Financeiro - Alteração de Tipo de Movimento Financeiro");
        /// <summary>
        /// Repeating a title is Inclusao at Aviso and bulk changes (2317/2318) are Alteracao at
        /// Aviso, each with a payable and a receivable form.
        /// </summary>
        public static eEventos Financeiro_Titulo_Pagar_Repetido = new eEventos(2315, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Aviso, "Account_ToPay", "Financeiro - Repetição de Título a Pagar");
        public static eEventos Financeiro_Titulo_Receber_Repetido = new eEventos(2316, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Aviso, "Account_ToReceive", "Financeiro - Repetição de Título a Receber");
        public static eEventos Financeiro_Titulo_Pagar_Alterado_Massa = new eEventos(2317, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Account_ToPay", "Financeiro - Alteração em Massa de Título a Pagar");
        public static eEventos Financeiro_Titulo_Receber_Alterado_Massa = new eEventos(2318, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Account_ToReceive", "Financeiro - Alteração em Massa de Título a Receber");

        /// <summary>
        /// From here on IDs have five digits, unlike the bands above; the smart-code entries cover
        /// attribute values and combination/permission restrictions on the
        /// Product_Attribute_Definition_Values objects.
        /// </summary>
        public static eEventos Cod_Inteligente_Valor_Atributo_Alterado = new eEventos(99001, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Product_Attribute_Definition_Values", "Código Inteligente: Valor de Atributo Alterado");
        /// <summary>
        /// Inactivating an attribute value has the same type and level, Alteracao at Aviso, as
        /// changing it.
        /// </summary>
        public static eEventos Cod_Inteligente_Valor_Atributo_Inativado = new eEventos(99002, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Product_Attribute_Definition_Values", "Código Inteligente: Valor de Atributo Inativado");
        /// <summary>
        /// Deleting a combination/permission and deleting an exception to one are both
        /// Parametrizacao at Aviso, each on its own restriction object.
        /// </summary>
        public static eEventos Cod_Inteligente_Combinacao_Permissao_Excluida = new eEventos(99003, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Aviso, "Product_Attribute_Definition_Values_Restriction", "Combinação/Permissão de Codigo Inteligente Excluída");
        public static eEventos Cod_Inteligente_Excecao_Combinacao_Permissao_Excluida = new eEventos(99004, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Aviso, "Product_Attribute_Definition_Values_Restriction_Ex", "Exceção de Combinação/Permissão de Codigo Inteligente Excluída");
        /// <summary>
        /// The two save-command entries on Product_Mount are Processo at Informativo and differ
        /// from each other only in the Inserir or Alterar wording of the description.
        /// </summary>
        public static eEventos Cod_Inteligente_Salvar_Produto_Inserir = new eEventos(99001, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Informativo, "Product_Mount", "Tela Quick System: Comando para Salvar (Inserir)");
        public static eEventos Cod_Inteligente_Salvar_Produto_Alterar = new eEventos(99001, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Informativo, "Product_Mount", "Tela Quick System: Comando para Salvar (Alterar)");

        /// <summary>
        /// Entries 99101–99105 carry the FENVETOR prefix and point at the uMovMe agenda object as
        /// well as Buy_Order, Account_ToPay, Buy_Order_Iten and Sell_Order.
        /// </summary>
        public static eEventos FENVETOR_uMovMe_Agenda_Exclusao = new eEventos(99101, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Informativo, "Fenvetor_Umov_Agenda", "uMovme - Exclusão na Agenda");
        public static eEventos FENVETOR_Disponivel_Entrega_Alterar_Entrega_PC = new eEventos(99102, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Buy_Order", "Disponível Entrega - Alteração Entrega PC");
        /// <summary>
        /// Royalty settlement has two entries, 99103 for the write-off in finance on Account_ToPay
        /// and 99104 for the purchase-order item, both Processo at Aviso.
        /// </summary>
        public static eEventos FENVETOR_Royaltie_Baixa_Financeiro = new eEventos(99103, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Aviso, "Account_ToPay", "Royaltie - Baixa no Financeiro (Carteira)");
        public static eEventos FENVETOR_Royaltie_Baixa_PC = new eEventos(99104, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Aviso, "Buy_Order_Iten", "Royaltie - Baixa do PC");
        public static eEventos FENVETOR_Disponivel_Entrega_Alterar_Emissao = new eEventos(99105, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Sell_Order", "Disponível Entrega - Alteração Emissão");

        //iDFace
        public static eEventos IDFace_EPI_Consumo_Liberado = new eEventos(99301, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Seguranca, "Requisicao_Consumo_Item", "iDFace EPI - Consumo de EPI Liberado por Reconhecimento Facial");
        /// <summary>
        /// Both facial-recognition consumption entries are Processo at Seguranca on
        /// Requisicao_Consumo_Item; 99302 covers a release signed by hand without recognition and
        /// keeps the same level as the recognised release at 99301.
        /// </summary>
        public static eEventos IDFace_EPI_Consumo_Assinatura_Manual = new eEventos(99302, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Seguranca, "Requisicao_Consumo_Item", "iDFace EPI - Consumo de EPI com Assinatura Manual, sem Reconhecimento Facial");
    }
}
