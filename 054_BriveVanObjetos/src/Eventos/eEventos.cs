/*
 * Lists the event descriptors that are looked up in the event table, each a public static eEventos
 * carrying a numeric ID, an event type, a level, a related table name and a description. The
 * instances are built when the type initialises, and their properties have private setters in the
 * base class. Evento_Enumeration.GetAll<eEventos>() finds them by reflection over the public
 * static fields declared here, so adding a field adds an entry to that list with no other
 * registration. ToString gives the description, and CompareTo orders entries by ID.
 */
namespace BriveVan.Objetos.Eventos
{

    /// <summary>
    /// Eventos que podem ser registrado e consultados através da classe clsCALTARIX_Evento e da tabela CALTARIX_Event
    /// Atenção: O numero do evento está sendo controlado na base. Os enums devem ser utilizados apenas para consultar na tabela.
    /// Para registrar um evento, deve-se utilizar clsCALTARIX_Evento.Criar, passando o ID numerico. 
    /// </summary>
    public class eEventos : Evento_Enumeration
    {
        /// <summary>
        /// Each entry fixes its ID, type, level, table and description once, when the type is
        /// initialised. Per the summary, the ID is the value matched against CALTARIX_Event, so
        /// renumbering an entry changes which stored rows it finds. Equals and CompareTo in
        /// Evento_Enumeration look only at the ID.
        /// </summary>
        public eEventos(int ID,  clsCALTARIX_Evento.eTipo_Evento Tipo_Evento, clsCALTARIX_Evento.eNivel Nivel, string Tabela, string Descricao) : 
            base(ID, Tipo_Evento, Nivel, Tabela ,Descricao) { }

        // 1 a 10, Faixa Reservada: CALTARIX-Admin e Gerencia TI
        // 1 a 3, Faixa Reservada: Parametriz
        public static eEventos Seguranca_Parametro_Alterado = new eEventos(1, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Critico, "CALTARIX_Setting","Parâmetro Alterado");

        // 10 a 19, Faixa Reservada: Segurança 
        public static eEventos Seguranca_Restricao_Autorizada = new eEventos(10, clsCALTARIX_Evento.eTipo_Evento.Autenticacao, clsCALTARIX_Evento.eNivel.Seguranca, string.Empty,"Restrição Autorizada");

        // 50 a 99, Faixa Reservada: Direitos de Usuário
        // 50 a 54, Faixa Reservada: clsUsuario
        public static eEventos Seguranca_Diretiva_Habilitada = new eEventos(50, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Seguranca, "sp_clsUsuario_Conceder_Acesso_Diretiva", "Diretiva de Acesso Habilitada");
        /// <summary>
        /// Pairs with ID 50. Here Tabela holds the name of the stored procedure that removes an
        /// access directive, just as 50 names the one that grants it.
        /// </summary>
        public static eEventos Seguranca_Diretiva_Desabilitada = new eEventos(51, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Seguranca, "sp_clsUsuario_Excluir_Acesso_Diretiva", "Diretiva de Acesso Desabilitada");

        // 100 a 149, Faixa Reservada: Compartilhado
        // 101 a 109, Faixa Reservada: ERP
        // 101 a 110, Tipos de Movimento
        public static eEventos Tipo_Movimento_Criado = new eEventos(101, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Informativo, "Moviment_Type", "Tipo de Movimento Criado");
        /// <summary>
        /// Movement types, customers, products and suppliers follow one pattern: Inclusao at
        /// Informativo for the ID ending in 1 and Alteracao at Aviso for the ID ending in 2, both
        /// on the same table.
        /// </summary>
        public static eEventos Tipo_Movimento_Alterado = new eEventos(102, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Moviment_Type", "Tipo de Movimento Alterado");

        // 110 a 120, Clientes/Prospects.
        public static eEventos Cliente_Criado = new eEventos(111, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Informativo, "Customer", "Cliente Criado");
        /// <summary>
        /// Customer entries 111 and 112 sit inside the 110 to 120 block and use the Customer table.
        /// </summary>
        public static eEventos Cliente_Alterado = new eEventos(112, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Customer", "Cliente Alterado");

        // 121 a 130, Produto.
        public static eEventos Produto_Criado = new eEventos(121, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Informativo, "Product", "Produto Criado");
        /// <summary>
        /// Product change; it pairs with 121 on the Product table.
        /// </summary>
        public static eEventos Produto_Alterado = new eEventos(122, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Product", "Produto Alterado");

        // 131 a 140, Fornecedor
        public static eEventos Fornecedor_Criado = new eEventos(131, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Informativo, "Distributor", "Fornecedor Criado");
        /// <summary>
        /// Supplier entries use the Distributor table.
        /// </summary>
        public static eEventos Fornecedor_Alterado = new eEventos(132, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Distributor", "Fornecedor Alterado");

        // 1001 a 1199 - Faixa Protegida.
        // 1001 a 1009 - BI Explorer
        public static eEventos BI_Exlorer_Atribuir_Direitos = new eEventos(1001, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Seguranca, "SQL_Qry", "Atribuição de Direitos de Acesso no BI Explorer");
        /// <summary>
        /// IDs 1001 to 1006 all point at SQL_Qry. Only 1001, the rights assignment, is at level
        /// Seguranca; the rest are Informativo or Aviso.
        /// </summary>
        public static eEventos BI_Exlorer_Criar_Consulta = new eEventos(1002, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Informativo, "SQL_Qry", "Criação de Nova Consulta no BI Explorer");
        public static eEventos BI_Exlorer_Editar_Consulta = new eEventos(1003, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "SQL_Qry", "Edição de Consulta no BI Explorer");
        /// <summary>
        /// Running a query, a report and a mail merge are separate Processo entries, 1004 to 1006,
        /// so lookups can tell them apart by ID.
        /// </summary>
        public static eEventos BI_Exlorer_Executar_Consulta = new eEventos(1004, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Informativo, "SQL_Qry", "Execução de Consulta no BI Explorer");
        public static eEventos BI_Exlorer_Executar_Relatorio = new eEventos(1005, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Informativo, "SQL_Qry", "Execução de Relatório (RPT) no BI Explorer");
        public static eEventos BI_Exlorer_Executar_Mala_Direta = new eEventos(1006, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Informativo, "SQL_Qry", "Execução de Mala Direta no BI Explorer");

        // Eventos iniciais
        public static eEventos GR_Vendas_Preparar_Repositorio = new eEventos(1101, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Informativo, string.Empty, "Preparação de Repositório no GR Vendas");
        /// <summary>
        /// An adjustment is logged at Aviso against GR_Vendas_Ajuste, while repository preparation
        /// at 1101 carries an empty table name.
        /// </summary>
        public static eEventos GR_Vendas_Lancar_Ajuste = new eEventos(1102, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Aviso, "GR_Vendas_Ajuste", "Lançamento de Ajuste no GR Vendas");

        // Orçamentos / Budgets
        public static eEventos GR_Vendas_Orcamento_Alterar_Posicao = new eEventos(1103, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Informativo, "Sell_Order_Budget", "Posição do Orçamento Alterada no GR Vendas");
        /// <summary>
        /// IDs 1103 to 1105 record changes to a budget's position, expected closing date and
        /// closing probability, all on Sell_Order_Budget at Informativo.
        /// </summary>
        public static eEventos GR_Vendas_Orcamento_Alterar_Previsao_Fechamento = new eEventos(1104, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Informativo, "Sell_Order_Budget", "Previsão de Fechamento Alterada no GR Vendas");
        public static eEventos GR_Vendas_Orcamento_Alterar_Probabilidade_Fechamento = new eEventos(1105, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Informativo, "Sell_Order_Budget", "Probabilidade de Fechamento Alterada no GR Vendas");

        // OEE
        public static eEventos OEE_Preparar_Repositorio = new eEventos(1151, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Informativo, "OEE_Mapa", "Repositório OEE Processado");

        // Prospecção
        public static eEventos Visita_Excluido = new eEventos(1156, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Informativo, "Seller_Inspection", "Visita Excluída");

        // Controle de Separação
        public static eEventos Controle_Separacao_Excluir_Separacao = new eEventos(1161, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Aviso, "Separacao_Itens", "Exclusão de Separação de Item");
        /// <summary>
        /// Removing a separation (1161) and removing a delivery (1162) share the Separacao_Itens
        /// table and the Aviso level; only the ID and description tell them apart.
        /// </summary>
        public static eEventos Controle_Separacao_Excluir_Entrega = new eEventos(1162, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Aviso, "Separacao_Itens", "Exclusão de Entrega de Item");

        // 1200 a 1299  - Controle de Produção
        public static eEventos Ficha_Tecnica_Adicionar_Item = new eEventos(1200, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Aviso, "Product_Mount_Iten", "Alteração de Estrutura - Inclusão de Componente");
        public static eEventos Ficha_Tecnica_Remover_Item = new eEventos(1201, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Aviso, "Product_Mount_Iten", "Alteração de Estrutura - Exclusão de Componente");
        public static eEventos Ficha_Tecnica_Alterar_Qtde = new eEventos(1201, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Product_Mount_Iten", "Alteração de Estrutura - Alteração de Quantidade");

        /// <summary>
        /// IDs 1300 to 1303 cover production time entries. Editing is Aviso on the detail-times
        /// table, deleting is Critico on the detail table, and suspending or releasing the
        /// collector is Informativo on the movement table.
        /// </summary>
        public static eEventos Apontamento_Editar_Detalhe = new eEventos(1300, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Production_Order_Moviment_Detail_Times", "Alteração de Apontamento - Ajuste de Tempo");
        /// <summary>
        /// One of four Critico entries, together with 1, 1404 and 1405.
        /// </summary>
        public static eEventos Apontamento_Excluir = new eEventos(1301, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Critico, "Production_Order_Moviment_Detail", "Exclusão de Apontamento");
        public static eEventos Apontamento_Coletor_Suspender = new eEventos(1302, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Informativo, "Production_Order_Moviment", "Coletor de Apontamentos - Suspensão");
        /// <summary>
        /// Undoes the suspension recorded by 1302; both are typed Parametrizacao rather than
        /// Alteracao.
        /// </summary>
        public static eEventos Apontamento_Coletor_Liberar = new eEventos(1303, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Informativo, "Production_Order_Moviment", "Coletor de Apontamentos - Cancelamento de Suspensão");




        /// <summary>
        /// IDs 1400 to 1405 are production order events. Attaching and detaching a sales order are
        /// both Alteracao at Aviso on Production_Order.
        /// </summary>
        public static eEventos OP_Atrelamento_PV_Incluir = new eEventos(1400, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Production_Order", "OP - Pedido de Venda Atrelado");
        public static eEventos OP_Atrelamento_PV_Remover = new eEventos(1401, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Production_Order", "OP - Pedido de Venda Desatrelado");
        /// <summary>
        /// Extending delivery is an Alteracao, logged at Aviso like the attach and detach entries.
        /// </summary>
        public static eEventos OP_Entrega_Prorrogar = new eEventos(1402, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Production_Order", "OP - Prorrogação de Entrega");
        public static eEventos OP_Componente_Adicionar = new eEventos(1403, clsCALTARIX_Evento.eTipo_Evento.Inclusao, clsCALTARIX_Evento.eNivel.Aviso, "Production_Order_Moviment_Itens", "OP - Inclusão Manual de Componente");
        /// <summary>
        /// Removing a component is Critico, while adding one at 1403 is Aviso; both use
        /// Production_Order_Moviment_Itens.
        /// </summary>
        public static eEventos OP_Componente_Excluir = new eEventos(1404, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Critico, "Production_Order_Moviment_Itens", "OP - Exclusão Manual de Compoennte");
        /// <summary>
        /// Deleting the whole production order is also Critico.
        /// </summary>
        public static eEventos OP_Excluir = new eEventos(1405, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Critico, "Production_Order", "OP - Exclusão");


        // 1500 a 1599 Evenos do Buy_Order
        public static eEventos PC_Recebimento_Manual = new eEventos(1500, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Aviso, "Buy_Order", "PC - Recebimento Manual de Item");
        /// <summary>
        /// IDs 1500 to 1504 are purchase order events, all typed Processo and tied to Buy_Order;
        /// cancelling an item is Aviso.
        /// </summary>
        public static eEventos PC_Cancelamento = new eEventos(1501, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Aviso, "Buy_Order", "PC - Cancelamento de Item");

        /// <summary>
        /// The original and current delivery dates of an item have their own IDs, 1502 and 1503,
        /// both Processo at Aviso.
        /// </summary>
        public static eEventos PC_Alteracao_Data_Entrega_Original = new eEventos(1502, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Aviso, "Buy_Order", "PC - Alteração da Data de Entrega Original do Item");
        public static eEventos PC_Alteracao_Data_Entrega_Atual = new eEventos(1503, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Aviso, "Buy_Order", "PC - Alteração da Data de Entrega Atual do Item");

        /// <summary>
        /// The only Informativo entry in the purchase order block.
        /// </summary>
        public static eEventos PC_Geracao_Email_Interno = new eEventos(1504, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Informativo, "Buy_Order", "PC - Geração de Email Interno para Envio");

        /// <summary>
        /// Five-digit IDs in the 99000 range stand apart from the rest, so sorting through
        /// CompareTo places them after every lower-numbered entry.
        /// </summary>
        public static eEventos Cod_Inteligente_Valor_Atributo_Alterado = new eEventos(99001, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Product_Attribute_Definition_Values", "Código Inteligente: Valor de Atributo Alterado");
        public static eEventos Cod_Inteligente_Valor_Atributo_Inativado = new eEventos(99002, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Product_Attribute_Definition_Values", "Código Inteligente: Valor de Atributo Inativado");
        /// <summary>
        /// Deleting a combination or permission, and deleting an exception to one, are
        /// Parametrizacao at Aviso, each with its own restriction table.
        /// </summary>
        public static eEventos Cod_Inteligente_Combinacao_Permissao_Excluida = new eEventos(99003, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Aviso, "Product_Attribute_Definition_Values_Restriction", "Combinação/Permissão de Codigo Inteligente Excluída");
        public static eEventos Cod_Inteligente_Excecao_Combinacao_Permissao_Excluida = new eEventos(99004, clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, clsCALTARIX_Evento.eNivel.Aviso, "Product_Attribute_Definition_Values_Restriction_Ex", "Exceção de Combinação/Permissão de Codigo Inteligente Excluída");

        public static eEventos Cod_Inteligente_Salvar_Produto_Inserir = new eEventos(99001, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Informativo, "Product_Mount", "Tela Quick System: Comando para Salvar (Inserir)");
        public static eEventos Cod_Inteligente_Salvar_Produto_Alterar = new eEventos(99001, clsCALTARIX_Evento.eTipo_Evento.Processo, clsCALTARIX_Evento.eNivel.Informativo, "Product_Mount", "Tela Quick System: Comando para Salvar (Alterar)");

        /// <summary>
        /// IDs 99101 and 99102 form the block for the Fenvetor tables.
        /// </summary>
        public static eEventos FENVETOR_uMovMe_Agenda_Exclusao = new eEventos(99101, clsCALTARIX_Evento.eTipo_Evento.Exclusao, clsCALTARIX_Evento.eNivel.Informativo, "Fenvetor_Umov_Agenda", "uMovme - Exclusão na Agenda");
        /// <summary>
        /// Second entry of the 99101 to 99102 block; a delivery change is Alteracao at Aviso on
        /// Fenvetor_Disponivel_Entrega.
        /// </summary>
        public static eEventos FENVETOR_Disponivel_Entrega_Alterar_Entrega_PC = new eEventos(99102, clsCALTARIX_Evento.eTipo_Evento.Alteracao, clsCALTARIX_Evento.eNivel.Aviso, "Fenvetor_Disponivel_Entrega", "Disponível Entrega - Alteração Entrega PC");
    }

}
