/*
 * Builds a fixed catalogue of event descriptors as public static instances of eEventos. Each
 * instance passes an integer ID, an event type and a level from clsCALTARIX_Evento, a table-style
 * name and a Portuguese description straight to the Evento_Enumeration base. The class holds no
 * other state and has no methods of its own, so anything read back from an instance comes from the
 * base. IDs sit in numeric bands by functional area: security and configuration below 100,
 * registries from 101, then bands of hundreds from 1001 up to 2902, and prefixed groups from
 * 99001. C# runs the field initializers in textual order when the type is initialized. No
 * initializer reads another field, so that order does not affect the values.
 */
namespace BriveVan.Objetos.Eventos
{
    /// <summary>
    /// Adds only a constructor and the static instances to Evento_Enumeration. Each field keeps the
    /// single object created for it during type initialization, so every reference to a given field
    /// yields that same object.
    /// </summary>
    public class eEventos : Evento_Enumeration
    {
        /// <summary>
        /// Forwards all five arguments unchanged and in the same order to the base constructor, and
        /// does nothing else. Any checking or storing of ID, type, level, table and description
        /// therefore happens in the base. Because the constructor is public, other code can build
        /// events that no field here exposes, for example new eEventos(3000, ...).
        /// </summary>
        public eEventos(int ID, clsCALTARIX_Evento.eTipo_Evento Tipo_Evento, clsCALTARIX_Evento.eNivel Nivel, string Tabela, string Descricao)
             : base(ID, Tipo_Evento, Nivel, Tabela, Descricao)
        {

        }

        /// <summary>
        /// Among IDs 1 to 58, only this entry and Modelo_Impressao_Excluido carry level Critico;
        /// the rest of that range use Seguranca or Aviso. The table argument names
        /// CALTARIX_Setting, and the type is Parametrizacao like most of the range.
        /// </summary>
        public static eEventos Seguranca_Parametro_Alterado = new eEventos(
            1,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Critico,
            "CALTARIX_Setting",
            "Parâmetro Alterado");

        /// <summary>
        /// Typed Autenticacao rather than Parametrizacao, which sets it apart from the Seguranca
        /// entries at 50 to 55. It and Requisicao_Consumo_Autorizada_Outro_Usuario at 2104 are the
        /// two entries in the catalogue with that type. The table argument is string.Empty.
        /// </summary>
        public static eEventos Seguranca_Restricao_Autorizada = new eEventos(
            10,
            clsCALTARIX_Evento.eTipo_Evento.Autenticacao,
            clsCALTARIX_Evento.eNivel.Seguranca,
            string.Empty,
            "Restrição Autorizada");

        /// <summary>
        /// Entries 50 and 51 form an enable and disable pair with identical type and level. Unlike
        /// most entries, their table argument holds a name beginning with sp_ instead of a table
        /// name, and entry 52 does the same.
        /// </summary>
        public static eEventos Seguranca_Diretiva_Habilitada = new eEventos(
            50,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Seguranca,
            "sp_clsUsuario_Conceder_Acesso_Diretiva",
            "Diretiva de Acesso Habilitada");

        /// <summary>
        /// Shares type Parametrizacao and level Seguranca with entry 50, so a filter on type or
        /// level returns the grant and the removal together. Only the ID, the sp_ name and the
        /// description separate them.
        /// </summary>
        public static eEventos Seguranca_Diretiva_Desabilitada = new eEventos(
            51,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Seguranca,
            "sp_clsUsuario_Excluir_Acesso_Diretiva",
            "Diretiva de Acesso Desabilitada");

        /// <summary>
        /// Third and last entry whose table argument names an sp_ object. It stays at level
        /// Seguranca like 50 and 51.
        /// </summary>
        public static eEventos Seguranca_Importacao_Direitos = new eEventos(
            52,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Seguranca,
            "sp_clsUsuario_Importar_Direitos",
            "Importação de Direitos de Usuário");

        /// <summary>
        /// Entries 53 to 55 cover include, alter and delete on Restricao_Visibilidade, all with
        /// type Parametrizacao and level Seguranca. The delete is not typed Exclusao as in the
        /// Cliente group, so a filter by type places all three with configuration changes.
        /// </summary>
        public static eEventos Seguranca_Restricao_Visibilidade_Incluida = new eEventos(
            53,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Seguranca,
            "Restricao_Visibilidade",
            "Restrição de Visibilidade Incluída");

        public static eEventos Seguranca_Restricao_Visibilidade_Alterada = new eEventos(
            54,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Seguranca,
            "Restricao_Visibilidade",
            "Restrição de Visibilidade Alterada");

        public static eEventos Seguranca_Restricao_Visibilidade_Excluida = new eEventos(
            55,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Seguranca,
            "Restricao_Visibilidade",
            "Restrição de Visibilidade Excluída");

        /// <summary>
        /// Print-template entries 56 to 58 share the table CALTARIX_Custom_Report and the type
        /// Parametrizacao. Include and alter are Aviso, while the deletion at 58 is raised to
        /// Critico.
        /// </summary>
        public static eEventos Modelo_Impressao_Incluido = new eEventos(
            56,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "CALTARIX_Custom_Report",
            "Modelo de Impressão Incluído");

        public static eEventos Modelo_Impressao_Alterado = new eEventos(
            57,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "CALTARIX_Custom_Report",
            "Modelo de Impressão Alterado");

        public static eEventos Modelo_Impressao_Excluido = new eEventos(
            58,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Critico,
            "CALTARIX_Custom_Report",
            "Modelo de Impressão Excluído");

        /// <summary>
        /// For Tipo_Movimento, Cliente, Produto and Fornecedor, the IDs follow a pattern of one
        /// tens block per registry. Unit digit 1 is creation (Inclusao, Informativo), 2 is change
        /// (Alteracao, Aviso), and 3, where present, a further action. For example, Cliente uses
        /// 111, 112 and 113, and Produto uses 121, 122 and 123.
        /// </summary>
        public static eEventos Tipo_Movimento_Criado = new eEventos(
            101,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Moviment_Type",
            "Tipo de Movimento Criado");

        /// <summary>
        /// Keeps the 101 and 102 pair at Informativo and Aviso. The financial movement types at
        /// 2313 and 2314 are Critico for the same two actions.
        /// </summary>
        public static eEventos Tipo_Movimento_Alterado = new eEventos(
            102,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Moviment_Type",
            "Tipo de Movimento Alterado");

        /// <summary>
        /// The table argument Customer is shared by 111 to 113 and by
        /// Financeiro_Credito_Situacao_Alterada at 2339. The table name alone therefore does not
        /// show which area raised an event.
        /// </summary>
        public static eEventos Cliente_Criado = new eEventos(
            111,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Customer",
            "Cliente Criado");

        public static eEventos Cliente_Alterado = new eEventos(
            112,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Customer",
            "Cliente Alterado");

        /// <summary>
        /// Typed Exclusao at level Aviso, the same level as the change at 112. Many later deletions
        /// are raised to Critico, so a Critico filter does not include this one.
        /// </summary>
        public static eEventos Cliente_Excluir = new eEventos(
            113,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Customer",
            "Cliente Excluído");

        /// <summary>
        /// Product is the table argument for a wide set of entries beyond 121 to 123. These include
        /// Ficha_Tecnica_Gravar_Peso_Cadastro, the offline cost results 2000 to 2002, and
        /// Gerador_Produto_Gerado.
        /// </summary>
        public static eEventos Produto_Criado = new eEventos(
            121,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Product",
            "Produto Criado");

        public static eEventos Produto_Alterado = new eEventos(
            122,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Product",
            "Produto Alterado");

        public static eEventos Produto_Ativo_Inativo_Alterado = new eEventos(
            123,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Product",
            "Produto Ativo/Inativo Alterado");

        /// <summary>
        /// Type, level and table match Produto_Ativo_Inativo_Alterado. The description says the
        /// change came through the importer.
        /// </summary>
        public static eEventos Produto_Alterado_via_Importador = new eEventos(
            123,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Product",
            "Produto Alterado via Importador");

        /// <summary>
        /// Fornecedor entries 131 and 132 name the table Distributor, while the supplier Pix key
        /// change at 2348 names Fornecedor_Pix.
        /// </summary>
        public static eEventos Fornecedor_Criado = new eEventos(
            131,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Distributor",
            "Fornecedor Criado");

        public static eEventos Fornecedor_Alterado = new eEventos(
            132,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Distributor",
            "Fornecedor Alterado");

        /// <summary>
        /// Collector dictionary entries name Custom_Attributes. The edit of recorded dictionary
        /// values at 1304 names Custom_Attributes_Values instead.
        /// </summary>
        public static eEventos Dicionario_de_Coletor_Criado = new eEventos(
            140,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Custom_Attributes",
            "Criado Dicionário de Coletor na Operação");

        public static eEventos Dicionario_de_Coletor_Alterado = new eEventos(
            141,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Custom_Attributes",
            "Alterado Dicionário de Coletor na Operação");

        /// <summary>
        /// The deletion in this group is raised to Critico, while creation is Informativo and
        /// change is Aviso. A Critico filter therefore catches the delete but not the other two.
        /// </summary>
        public static eEventos Dicionario_de_Coletor_Excluido = new eEventos(
            140,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Custom_Attributes",
            "Excluído Dicionário de Coletor na Operação");

        /// <summary>
        /// Entries 1001 to 1006 cover BI Explorer actions, all against table SQL_Qry. Only the
        /// rights assignment at 1001 is at Seguranca. Creation is Inclusao at Informativo and
        /// editing is Alteracao at Aviso. The three executions at 1004 to 1006 are Processo at
        /// Informativo.
        /// </summary>
        public static eEventos BI_Exlorer_Atribuir_Direitos = new eEventos(
            1001,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Seguranca,
            "SQL_Qry",
            "Atribuição de Direitos de Acesso no BI Explorer");

        public static eEventos BI_Exlorer_Criar_Consulta = new eEventos(
            1002,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "SQL_Qry",
            "Criação de Nova Consulta no BI Explorer");

        public static eEventos BI_Exlorer_Editar_Consulta = new eEventos(
            1003,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "SQL_Qry",
            "Edição de Consulta no BI Explorer");

        public static eEventos BI_Exlorer_Executar_Consulta = new eEventos(
            1004,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Informativo,
            "SQL_Qry",
            "Execução de Consulta no BI Explorer");

        public static eEventos BI_Exlorer_Executar_Relatorio = new eEventos(
            1005,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Informativo,
            "SQL_Qry",
            "Execução de Relatório (RPT) no BI Explorer");

        public static eEventos BI_Exlorer_Executar_Mala_Direta = new eEventos(
            1006,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Informativo,
            "SQL_Qry",
            "Execução de Mala Direta no BI Explorer");

        /// <summary>
        /// In the GR Vendas range 1101 to 1105, the repository preparation passes string.Empty as
        /// table. The adjustment at 1102 names GR_Vendas_Ajuste, and the three budget edits name
        /// Sell_Order_Budget.
        /// </summary>
        public static eEventos GR_Vendas_Preparar_Repositorio = new eEventos(
            1101,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Informativo,
            string.Empty,
            "Preparação de Repositório no GR Vendas");

        /// <summary>
        /// The adjustment is the only Aviso entry in 1101 to 1105; the others are Informativo.
        /// </summary>
        public static eEventos GR_Vendas_Lancar_Ajuste = new eEventos(
            1102,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Aviso,
            "GR_Vendas_Ajuste",
            "Lançamento de Ajuste no GR Vendas");

        /// <summary>
        /// Entries 1103 to 1105 use the same table, type and level as the budget edits in the 2600
        /// range, for example Orcamento_Posicao_Alterada at 2606. The ID, not the table, tells
        /// which range logged the change.
        /// </summary>
        public static eEventos GR_Vendas_Orcamento_Alterar_Posicao = new eEventos(
            1103,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order_Budget",
            "Posição do Orçamento Alterada no GR Vendas");

        public static eEventos GR_Vendas_Orcamento_Alterar_Previsao_Fechamento = new eEventos(
            1104,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order_Budget",
            "Previsão de Fechamento Alterada no GR Vendas");

        public static eEventos GR_Vendas_Orcamento_Alterar_Probabilidade_Fechamento = new eEventos(
            1105,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order_Budget",
            "Probabilidade de Fechamento Alterada no GR Vendas");

        /// <summary>
        /// OEE processing at 1151 is a Processo entry at Informativo against OEE_Mapa. Its
        /// description reports a finished run.
        /// </summary>
        public static eEventos OEE_Preparar_Repositorio = new eEventos(
            1151,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Informativo,
            "OEE_Mapa",
            "Repositório OEE Processado");

        /// <summary>
        /// ID 1156 stands alone between the OEE entry and the separation range. Unlike most
        /// Exclusao entries, it is only Informativo.
        /// </summary>
        public static eEventos Visita_Excluido = new eEventos(
            1156,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Seller_Inspection",
            "Visita Excluída");

        /// <summary>
        /// Entries 1161 and 1162 are both Exclusao at Aviso against Separacao_Itens. Only the ID
        /// and description tell a separation deletion from a delivery deletion.
        /// </summary>
        public static eEventos Controle_Separacao_Excluir_Separacao = new eEventos(
            1161,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Separacao_Itens",
            "Exclusão de Separação de Item");

        public static eEventos Controle_Separacao_Excluir_Entrega = new eEventos(
            1162,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Separacao_Itens",
            "Exclusão de Entrega de Item");

        /// <summary>
        /// The technical-sheet range runs from 1200 to 1203. Component add, remove and quantity
        /// change name Product_Mount_Iten at Aviso, typed Inclusao, Exclusao and Alteracao in that
        /// order. Entry 1203 writes the structure weight to the product record and names Product.
        /// </summary>
        public static eEventos Ficha_Tecnica_Adicionar_Item = new eEventos(
            1200,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Product_Mount_Iten",
            "Alteração de Estrutura - Inclusão de Componente");

        public static eEventos Ficha_Tecnica_Remover_Item = new eEventos(
            1201,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Product_Mount_Iten",
            "Alteração de Estrutura - Exclusão de Componente");

        public static eEventos Ficha_Tecnica_Alterar_Qtde = new eEventos(
            1202,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Product_Mount_Iten",
            "Alteração de Estrutura - Alteração de Quantidade");

        public static eEventos Ficha_Tecnica_Gravar_Peso_Cadastro = new eEventos(
            1203,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Product",
            "Ficha Técnica - Peso da Estrutura Gravado no Cadastro do Produto");

        /// <summary>
        /// The recording range 1300 to 1306 spreads over several tables. The time adjustment at
        /// 1300 names the detail-times table, and deletion at 1301 names the detail table at
        /// Critico. The collector pair at 1302 and 1303 names the movement table, 1304 names
        /// Custom_Attributes_Values, and the after-operation pair at 1305 and 1306 names
        /// Process_Flow_Report.
        /// </summary>
        public static eEventos Apontamento_Editar_Detalhe = new eEventos(
            1300,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Production_Order_Moviment_Detail_Times",
            "Alteração de Apontamento - Ajuste de Tempo");

        /// <summary>
        /// The only Critico entry in the recording range; the time adjustment at 1300 and the
        /// dictionary value edit at 1304 are Aviso.
        /// </summary>
        public static eEventos Apontamento_Excluir = new eEventos(
            1301,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Production_Order_Moviment_Detail",
            "Exclusão de Apontamento");

        /// <summary>
        /// Suspend and release at 1302, 1303, 1305 and 1306 are typed Parametrizacao at
        /// Informativo. A grouping by type places them with configuration changes, not with edits.
        /// </summary>
        public static eEventos Apontamento_Coletor_Suspender = new eEventos(
            1302,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Production_Order_Moviment",
            "Coletor de Apontamentos - Suspensão");

        public static eEventos Apontamento_Coletor_Liberar = new eEventos(
            1303,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Production_Order_Moviment",
            "Coletor de Apontamentos - Cancelamento de Suspensão");

        /// <summary>
        /// Edits to recorded dictionary values name Custom_Attributes_Values at Aviso. They are
        /// kept apart from the dictionary definitions at 140 and 141.
        /// </summary>
        public static eEventos Apontamento_Editar_Dicionario = new eEventos(
            1304,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Custom_Attributes_Values",
            "Alteração de Dicionário de Apontamento - Ajuste de Valor");

        public static eEventos Apontamento_Coletor_Suspender_Operacao_Apos = new eEventos(
            1305,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Process_Flow_Report",
            "Ficha Cirulante - Suspensão de Apontamento Após Operação X");

        public static eEventos Apontamento_Coletor_Liberar_Operacao_Apos = new eEventos(
            1306,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Process_Flow_Report",
            "Ficha Cirulante - Cancelamento de Suspensão de Apontamento Após Operação X");

        /// <summary>
        /// Most of the OP range 1400 to 1410 names Production_Order. Linking and unlinking a sales
        /// order at 1400 and 1401 are both Alteracao at Aviso.
        /// </summary>
        public static eEventos OP_Atrelamento_PV_Incluir = new eEventos(
            1400,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Production_Order",
            "OP - Pedido de Venda Atrelado");

        public static eEventos OP_Atrelamento_PV_Remover = new eEventos(
            1401,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Production_Order",
            "OP - Pedido de Venda Desatrelado");

        public static eEventos OP_Entrega_Prorrogar = new eEventos(
            1402,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Production_Order",
            "OP - Prorrogação de Entrega");

        /// <summary>
        /// Manual component changes on an OP name Production_Order_Moviment_Itens. Adding is
        /// Inclusao at Aviso, while deleting at 1404 is Exclusao at Critico.
        /// </summary>
        public static eEventos OP_Componente_Adicionar = new eEventos(
            1403,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Production_Order_Moviment_Itens",
            "OP - Inclusão Manual de Componente");

        public static eEventos OP_Componente_Excluir = new eEventos(
            1404,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Production_Order_Moviment_Itens",
            "OP - Exclusão Manual de Componente");

        /// <summary>
        /// Deleting a whole OP is Exclusao at Critico. Map deletion at 1409 is typed Alteracao at
        /// Aviso even though its description says deletion, so a type filter places 1409 with
        /// edits.
        /// </summary>
        public static eEventos OP_Excluir = new eEventos(
            1405,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Production_Order",
            "OP - Exclusão");

        /// <summary>
        /// Sequence ID edit, component reset, map opening and map deletion at 1406 to 1409 are all
        /// Alteracao at Aviso on Production_Order.
        /// </summary>
        public static eEventos OP_Editar_Sequencia = new eEventos(
            1406,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Production_Order",
            "OP - Edição de ID de Sequência");

        public static eEventos OP_Reset_Componentes = new eEventos(
            1407,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Production_Order",
            "OP - Reset de Componentes");

        public static eEventos OP_Abrir_Mapa = new eEventos(
            1408,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Production_Order",
            "OP - Abertura de Mapa de Unidades");

        public static eEventos OP_Excluir_Mapa = new eEventos(
            1409,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Production_Order",
            "OP - Exclusão de Mapa de Unidades");

        /// <summary>
        /// Cascade generation at 1410 is Inclusao at Informativo on Production_Order, a lower level
        /// than the manual component inclusion at 1403.
        /// </summary>
        public static eEventos OP_Gerada_Cascata = new eEventos(
            1410,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Production_Order",
            "OP - Gerada em Cascata");

        /// <summary>
        /// The purchase-order range 1500 to 1510 names Buy_Order, except the approver pair at 1505
        /// and 1506. That pair names Buy_Order_Approvers and is typed Parametrizacao.
        /// </summary>
        public static eEventos PC_Recebimento_Manual = new eEventos(
            1500,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Buy_Order",
            "PC - Recebimento Manual de Item");

        /// <summary>
        /// Item cancellation at 1501 is a Processo at Aviso rather than type Cancelamento.
        /// Cancelamento appears only at 2371, 2401 and 2500.
        /// </summary>
        public static eEventos PC_Cancelamento = new eEventos(
            1501,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Buy_Order",
            "PC - Cancelamento de Item");

        /// <summary>
        /// Entries 1502 and 1503, and 1507 and 1508, are two pairs of date changes. Each pair is
        /// split into original and current date, and the second pair covers the supplier's date.
        /// All four are Processo at Aviso.
        /// </summary>
        public static eEventos PC_Alteracao_Data_Entrega_Original = new eEventos(
            1502,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Buy_Order",
            "PC - Alteração da Data de Entrega Original do Item");

        public static eEventos PC_Alteracao_Data_Entrega_Atual = new eEventos(
            1503,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Buy_Order",
            "PC - Alteração da Data de Entrega Atual do Item");

        /// <summary>
        /// Generating an internal purchase email at 1504 is the one Informativo entry in 1500 to
        /// 1510.
        /// </summary>
        public static eEventos PC_Geracao_Email_Interno = new eEventos(
            1504,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Buy_Order",
            "PC - Geração de Email Interno para Envio");

        /// <summary>
        /// Adding and removing an approver are both Parametrizacao at Aviso. Only the ID and
        /// description separate inclusion from removal.
        /// </summary>
        public static eEventos PC_Aprovador_Inserido = new eEventos(
            1505,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Buy_Order_Approvers",
            "PC - Inclusão de Aprovador de Pedido");

        public static eEventos PC_Aprovador_Removido = new eEventos(
            1506,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Buy_Order_Approvers",
            "PC - Exclusão de Aprovador de Pedido");

        public static eEventos PC_Alteracao_Data_Entrega_Fornecedor_Original = new eEventos(
            1507,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Buy_Order",
            "PC - Alteração da Data de Entrega Fornecedor Original do Item");

        public static eEventos PC_Alteracao_Data_Entrega_Fornecedor_Atual = new eEventos(
            1508,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Buy_Order",
            "PC - Alteração da Data de Entrega Fornecedor Atual do Item");

        /// <summary>
        /// Deleting a purchase order at 1509 is typed Processo, not Exclusao, at Critico. A type
        /// filter for deletions therefore leaves it out, and the same holds for the requisition
        /// unlink at 1510.
        /// </summary>
        public static eEventos PC_Excluir = new eEventos(
            1509,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Critico,
            "Buy_Order",
            "PC - Exclusão");

        public static eEventos PC_Desvinculacao_Requisicao = new eEventos(
            1510,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Critico,
            "Buy_Order",
            "PC - Devinculação de Requisição");

        /// <summary>
        /// ID 1600 is the single OS entry. It names table OS and is Exclusao at Critico.
        /// </summary>
        public static eEventos OS_Excluir = new eEventos(
            1600,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "OS",
            "OS - Exclusão");

        /// <summary>
        /// The 1700 range is not in create, alter, delete order. Fiscal series use 1700 for delete,
        /// 1704 for include and 1705 for alter, with the cash-desk stations at 1701 and 1702 and
        /// the procedure editor at 1703 in between. All three fiscal series actions are Critico.
        /// </summary>
        public static eEventos Serie_Fiscal_Excluir = new eEventos(
            1700,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Fiscal_Series",
            "Série Fiscal - Exclusão");

        public static eEventos Serie_Fiscal_Incluir = new eEventos(
            1704,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Fiscal_Series",
            "Série Fiscal - Inclusão");

        public static eEventos Serie_Fiscal_Alterar = new eEventos(
            1705,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Fiscal_Series",
            "Série Fiscal - Alteração");

        /// <summary>
        /// Adding a cash-desk station is Informativo, while removing one at 1702 is Critico. Both
        /// name CashDesk_Account_Specific.
        /// </summary>
        public static eEventos Estacoes_Caixa_Adicionar = new eEventos(
            1701,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "CashDesk_Account_Specific",
            "Estações de Caixa - Inclusão");

        public static eEventos Estacoes_Caixa_Excluir = new eEventos(
            1702,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "CashDesk_Account_Specific",
            "Estações de Caixa - Exclusão");

        /// <summary>
        /// Stored procedure edits are logged at Seguranca with string.Empty as table. The
        /// description is therefore the only text naming the subject.
        /// </summary>
        public static eEventos Procedure_Alterada_Pelo_Editor = new eEventos(
            1703, 
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao, 
            clsCALTARIX_Evento.eNivel.Seguranca,
            string.Empty,
            "Stored Procedure Alterada pelo Editor");

        /// <summary>
        /// ID 1900 is the single contract entry. It names table Contrato and is Alteracao at Aviso.
        /// </summary>
        public static eEventos Contrato_Cliente_Alterado = new eEventos(
            1900, 
            clsCALTARIX_Evento.eTipo_Evento.Alteracao, 
            clsCALTARIX_Evento.eNivel.Aviso,
            "Contrato",
            "Contrato - Cliente Alterado");

        /// <summary>
        /// Offline cost update results 2000 to 2002 are typed Processo_Fim against Product, and the
        /// level rises by outcome. Concluded is Informativo, not performed is Aviso, and error is
        /// Critico.
        /// </summary>
        public static eEventos Custo_Atualizacao_Concluida = new eEventos(
            2000, 
            clsCALTARIX_Evento.eTipo_Evento.Processo_Fim, 
            clsCALTARIX_Evento.eNivel.Informativo,
            "Product",
            "Atualização de Custo Off-Line - Concluída");

        public static eEventos Custo_Atualizacao_Nao_Realizada = new eEventos(
            2001, 
            clsCALTARIX_Evento.eTipo_Evento.Processo_Fim, 
            clsCALTARIX_Evento.eNivel.Aviso,
            "Product",
            "Atualização de Custo Off-Line - Não Realizada");

        public static eEventos Custo_Atualizacao_Erro = new eEventos(
            2002, 
            clsCALTARIX_Evento.eTipo_Evento.Processo_Fim, 
            clsCALTARIX_Evento.eNivel.Critico,
            "Product",
            "Atualização de Custo Off-Line - Erro");

        /// <summary>
        /// Inventory processing results 2100 to 2103 use the same Processo_Fim pattern as 2000 to
        /// 2002, but concluded is Aviso instead of Informativo. Only the error at 2102 is Critico,
        /// and interrupted at 2103 is Aviso.
        /// </summary>
        public static eEventos Inventario_Processamento_Concluido = new eEventos(
            2100, 
            clsCALTARIX_Evento.eTipo_Evento.Processo_Fim, 
            clsCALTARIX_Evento.eNivel.Aviso,
            "Inventory",
            "Processamento de Inventário - Concluído");

        public static eEventos Inventario_Processamento_Nao_Realizado = new eEventos(
            2101, 
            clsCALTARIX_Evento.eTipo_Evento.Processo_Fim, 
            clsCALTARIX_Evento.eNivel.Aviso,
            "Inventory",
            "Processamento de Inventário - Não Realizado");

        public static eEventos Inventario_Processamento_Erro = new eEventos(
            2102, 
            clsCALTARIX_Evento.eTipo_Evento.Processo_Fim, 
            clsCALTARIX_Evento.eNivel.Critico,
            "Inventory",
            "Processamento de Inventário - Erro");

        public static eEventos Inventario_Processamento_Interrompido = new eEventos(
            2103, 
            clsCALTARIX_Evento.eTipo_Evento.Processo_Fim, 
            clsCALTARIX_Evento.eNivel.Aviso,
            "Inventory",
            "Processamento de Inventário - Interrompido");

        /// <summary>
        /// ID 2104 sits in the inventory number range but names Requisicao_Consumo. With entry 10,
        /// it is one of the two Autenticacao entries and is logged at Seguranca.
        /// </summary>
        public static eEventos Requisicao_Consumo_Autorizada_Outro_Usuario = new eEventos(2104,
            clsCALTARIX_Evento.eTipo_Evento.Autenticacao,
            clsCALTARIX_Evento.eNivel.Seguranca,
            "Requisicao_Consumo",
            "Requisição de Consumo - Ação Autorizada por Outro Usuário");

        /// <summary>
        /// The serial-number inventory pair is 2105 and 2106. Keeping a serial with a justification
        /// is Alteracao at Seguranca, while removing it from the count is Exclusao at only Aviso.
        /// </summary>
        public static eEventos Inventario_Serie_Mantida = new eEventos(2105,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Seguranca,
            "Inventory",
            "Inventário por Número de Série - Série Mantida com Justificativa");

        /// <summary>
        /// Removal from the count is Exclusao at Aviso, below the Seguranca level used at 2105 for
        /// keeping a serial.
        /// </summary>
        public static eEventos Inventario_Serie_Removida = new eEventos(2106,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Inventory",
            "Inventário por Número de Série - Série Removida da Contagem");

        /// <summary>
        /// The generator range 2200 to 2230 spreads over tables by subject. The generator names
        /// Gerador_Produto, attributes name Gerador_Produto_Atributo, options name
        /// Gerador_Produto_Atributo_Valor, route rules name Gerador_Produto_Rota_Regra and routes
        /// name Rota_Fabricacao. IDs are not grouped by subject: attribute creation is 2204 but
        /// attribute deletion is 2226.
        /// </summary>
        public static eEventos Gerador_Criado = new eEventos(2200,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Gerador_Produto",
            "Gerador - Criação");

        public static eEventos Gerador_Alterado = new eEventos(2201,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Gerador_Produto",
            "Gerador - Alteração");

        /// <summary>
        /// Changing the code-building formula is Critico, while the description formula change at
        /// 2203 is only Aviso.
        /// </summary>
        public static eEventos Gerador_Formula_Codigo_Alterada = new eEventos(2202,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Gerador_Produto",
            "Gerador - Alteração da Fórmula de Formação de Código");

        public static eEventos Gerador_Formula_Descricao_Alterada = new eEventos(2203,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Gerador_Produto",
            "Gerador - Alteração da Fórmula de Formação de Descrição");

        /// <summary>
        /// Attribute creation, change and numeric-entry change at 2204 to 2206 all name
        /// Gerador_Produto_Atributo. Creation is Informativo and both changes are Aviso.
        /// </summary>
        public static eEventos Gerador_Atributo_Criado = new eEventos(2204,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Gerador_Produto_Atributo",
            "Gerador - Criação de Atributo");

        public static eEventos Gerador_Atributo_Alterado = new eEventos(2205,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Gerador_Produto_Atributo",
            "Gerador - Alteração de Atributo");

        public static eEventos Gerador_Atributo_Numerico_Alterado = new eEventos(2206,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Gerador_Produto_Atributo",
            "Gerador - Alteração da Digitação Numérica do Atributo");

        /// <summary>
        /// Option deletion at 2207 is Exclusao at Critico, while inactivation and reactivation at
        /// 2208 and 2209 are both Alteracao at Aviso. Type separates deletion from the other two,
        /// but only the ID separates inactivation from reactivation.
        /// </summary>
        public static eEventos Gerador_Opcao_Excluida = new eEventos(2207,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Gerador_Produto_Atributo_Valor",
            "Gerador - Exclusão de Opção de Atributo");

        public static eEventos Gerador_Opcao_Inativada = new eEventos(2208,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Gerador_Produto_Atributo_Valor",
            "Gerador - Inativação de Opção de Atributo");

        public static eEventos Gerador_Opcao_Reativada = new eEventos(2209,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Gerador_Produto_Atributo_Valor",
            "Gerador - Reativação de Opção de Atributo");

        /// <summary>
        /// A TAG change on an option is Critico, the same level as option deletion. The general
        /// option change at 2211 is Aviso.
        /// </summary>
        public static eEventos Gerador_Opcao_TAG_Alterada = new eEventos(2210,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Gerador_Produto_Atributo_Valor",
            "Gerador - Alteração de TAG de Opção");

        public static eEventos Gerador_Opcao_Alterada = new eEventos(2211,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Gerador_Produto_Atributo_Valor",
            "Gerador - Alteração de Opção de Atributo");

        /// <summary>
        /// Poka-Yoke rule entries 2212 to 2216 pass string.Empty as table, while the later rule
        /// change at 2227 names Gerador_Produto_PokaYoke_Regra. Code reading the table from these
        /// five entries gets an empty string.
        /// </summary>
        public static eEventos Gerador_PokaYoke_Regra_Criada = new eEventos(2212,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            string.Empty,
            "Gerador - Criação de Regra de Poka-Yoke");

        public static eEventos Gerador_PokaYoke_Regra_Excluida = new eEventos(2213,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            string.Empty,
            "Gerador - Exclusão de Regra de Poka-Yoke");

        public static eEventos Gerador_PokaYoke_Regra_Inativada = new eEventos(2214,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            string.Empty,
            "Gerador - Inativação de Regra de Poka-Yoke");

        public static eEventos Gerador_PokaYoke_Regra_Reativada = new eEventos(2215,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            string.Empty,
            "Gerador - Reativação de Regra de Poka-Yoke");

        public static eEventos Gerador_PokaYoke_Condicoes_Alteradas = new eEventos(2216,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            string.Empty,
            "Gerador - Alteração das Condições de Regra de Poka-Yoke");

        /// <summary>
        /// Entry 2217 records a product produced by the generator, so it names Product rather than
        /// a generator table, at Informativo.
        /// </summary>
        public static eEventos Gerador_Produto_Gerado = new eEventos(2217,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Product",
            "Gerador - Produto Gerado");

        /// <summary>
        /// Matrix mark and unmark at 2218 and 2219, and the reapplied route at 2225, name
        /// Rota_Fabricacao. The route rules at 2220 to 2224 name Gerador_Produto_Rota_Regra.
        /// </summary>
        public static eEventos Gerador_Rota_Matriz_Marcada = new eEventos(2218,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Rota_Fabricacao",
            "Gerador - Rota Marcada como Matriz");

        public static eEventos Gerador_Rota_Matriz_Desmarcada = new eEventos(2219,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Rota_Fabricacao",
            "Gerador - Rota Desmarcada como Matriz");

        /// <summary>
        /// Route rule entries run in ID order as create, alter, delete, inactivate and reactivate.
        /// Only creation is Informativo, and deletion at 2222 stays at Aviso rather than Critico.
        /// </summary>
        public static eEventos Gerador_Rota_Regra_Criada = new eEventos(2220,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Gerador_Produto_Rota_Regra",
            "Gerador - Criação de Regra de Rota");

        public static eEventos Gerador_Rota_Regra_Alterada = new eEventos(2221,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Gerador_Produto_Rota_Regra",
            "Gerador - Alteração de Regra de Rota");

        public static eEventos Gerador_Rota_Regra_Excluida = new eEventos(2222,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Gerador_Produto_Rota_Regra",
            "Gerador - Exclusão de Regra de Rota");

        public static eEventos Gerador_Rota_Regra_Inativada = new eEventos(2223,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Gerador_Produto_Rota_Regra",
            "Gerador - Inativação de Regra de Rota");

        public static eEventos Gerador_Rota_Regra_Reativada = new eEventos(2224,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Gerador_Produto_Rota_Regra",
            "Gerador - Reativação de Regra de Rota");

        public static eEventos Gerador_Rota_Reaplicada = new eEventos(2225,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Rota_Fabricacao",
            "Gerador - Rota Reaplicada");

        /// <summary>
        /// Attribute deletion at 2226 comes after the route entries, not beside attribute create
        /// and change at 2204 to 2206. It is Critico like option deletion at 2207.
        /// </summary>
        public static eEventos Gerador_Atributo_Excluido = new eEventos(2226,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Gerador_Produto_Atributo",
            "Gerador - Exclusão de Atributo");

        /// <summary>
        /// This Poka-Yoke change names a table, unlike 2212 to 2216. Its description differs from
        /// 2216, which covers the rule's conditions.
        /// </summary>
        public static eEventos Gerador_PokaYoke_Regra_Alterada = new eEventos(2227,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Gerador_Produto_PokaYoke_Regra",
            "Gerador - Alteração de Regra de Poka-Yoke");

        /// <summary>
        /// Duplicating a generator for revision is typed Inclusao at Aviso. Activation and
        /// inactivation at 2229 and 2230 are both Alteracao at Critico.
        /// </summary>
        public static eEventos Gerador_Duplicado = new eEventos(2228, 
            clsCALTARIX_Evento.eTipo_Evento.Inclusao, 
            clsCALTARIX_Evento.eNivel.Aviso,
            "Gerador_Produto",
            "Gerador - Duplicação para Revisão");

        public static eEventos Gerador_Ativado = new eEventos(2229, 
            clsCALTARIX_Evento.eTipo_Evento.Alteracao, 
            clsCALTARIX_Evento.eNivel.Critico,
            "Gerador_Produto",
            "Gerador - Ativação");

        public static eEventos Gerador_Inativado = new eEventos(2230, 
            clsCALTARIX_Evento.eTipo_Evento.Alteracao, 
            clsCALTARIX_Evento.eNivel.Critico,
            "Gerador_Produto",
            "Gerador - Inativação");

        /// <summary>
        /// The financial range 2300 to 2379 is the largest. Deletions of movements, titles,
        /// borderôs and groupings are mostly Exclusao at Critico. Payable and receivable sides
        /// usually take consecutive IDs with mirrored tables, for example 2311 names Account_ToPay
        /// and 2312 names Account_ToReceive.
        /// </summary>
        public static eEventos Financeiro_Movimento_Pagar_Excluido = new eEventos(2300,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Account_ToPay_Moviment",
            "Financeiro - Exclusão de Movimento de Título a Pagar");

        public static eEventos Financeiro_Movimento_Bancario_Excluido = new eEventos(2301,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Bank_Account_Moviment",
            "Financeiro - Exclusão de Movimento Bancário Avulso");

        /// <summary>
        /// Correcting the account of a bank movement is Critico, while changing its document or
        /// history text at 2303 is Informativo. Both name Bank_Account_Moviment.
        /// </summary>
        public static eEventos Financeiro_Movimento_Bancario_Conta_Corrigida = new eEventos(2302,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Bank_Account_Moviment",
            "Financeiro - Correção de Conta de Movimento Bancário");

        public static eEventos Financeiro_Movimento_Bancario_Texto_Alterado = new eEventos(2303,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Bank_Account_Moviment",
            "Financeiro - Alteração de Documento ou Histórico de Movimento Bancário");

        /// <summary>
        /// The accounting export at 2304 is a Processo at Informativo. It names
        /// Bank_Account_Moviment, the same table as the movement deletion and edits at 2301 to
        /// 2303.
        /// </summary>
        public static eEventos Financeiro_Exportacao_Contabil_Gerada = new eEventos(2304,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Bank_Account_Moviment",
            "Financeiro - Exportação Contábil do Extrato");

        /// <summary>
        /// Borderô entries name EVRANO tables: the whole borderô at 2305 and a single title removed
        /// from one at 2306. Both are Exclusao at Critico.
        /// </summary>
        public static eEventos Financeiro_Bordero_Excluido = new eEventos(2305,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "EVRANO_Bordero",
            "Financeiro - Exclusão de Borderô de Pagamento");

        public static eEventos Financeiro_Bordero_Titulo_Removido = new eEventos(2306,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "EVRANO_Bordero_Titulos",
            "Financeiro - Remoção de Título de Borderô de Pagamento");

        public static eEventos Financeiro_Movimento_Receber_Excluido = new eEventos(2307,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Account_ToReceive_Moviment",
            "Financeiro - Exclusão de Movimento de Título a Receber");

        /// <summary>
        /// Undoing a title grouping at 2308 and 2309 is Exclusao at Critico and names the
        /// renegotiation tables. Creating a renegotiation at 2324 and 2325 names the title tables
        /// instead.
        /// </summary>
        public static eEventos Financeiro_Agrupamento_Pagar_Desfeito = new eEventos(2308,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Account_ToPay_Renegotiation",
            "Financeiro - Desfazer Agrupamento de Títulos a Pagar");

        public static eEventos Financeiro_Agrupamento_Receber_Desfeito = new eEventos(2309,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Account_ToReceive_Renegotiation",
            "Financeiro - Desfazer Agrupamento de Títulos a Receber");

        /// <summary>
        /// CNAB parameter changes at 2310 are Critico and name Bank_Account_CNABParameters. They
        /// are typed Alteracao, not Parametrizacao.
        /// </summary>
        public static eEventos Financeiro_Parametro_CNAB_Alterado = new eEventos(2310,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Bank_Account_CNABParameters",
            "Financeiro - Alteração de Parâmetro CNAB da Conta");

        /// <summary>
        /// Title deletions at 2311 and 2312 are Critico. Bulk changes to the same tables at 2317
        /// and 2318 are only Aviso.
        /// </summary>
        public static eEventos Financeiro_Titulo_Pagar_Excluido = new eEventos(2311,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Account_ToPay",
            "Financeiro - Exclusão de Título a Pagar");

        public static eEventos Financeiro_Titulo_Receber_Excluido = new eEventos(2312,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Account_ToReceive",
            "Financeiro - Exclusão de Título a Receber");

        /// <summary>
        /// Financial movement types use Critico for both include and alter. The stock
        /// Tipo_Movimento pair at 101 and 102 uses Informativo and Aviso.
        /// </summary>
        public static eEventos Financeiro_Tipo_Movimento_Financeiro_Incluido = new eEventos(2313,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Moviment_Finance_Type",
            "Financeiro - Inclusão de Tipo de Movimento Financeiro");

        public static eEventos Financeiro_Tipo_Movimento_Financeiro_Alterado = new eEventos(2314,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Moviment_Finance_Type",
            "Financeiro - Alteração de Tipo de Movimento Financeiro");

        /// <summary>
        /// Five pairs are all Inclusao at Aviso: repetition (2315, 2316), splitting (2319, 2320),
        /// launch-and-settle (2321, 2322), renegotiation (2324, 2325) and model generation (2327,
        /// 2328). Each pair names Account_ToPay first and Account_ToReceive second.
        /// </summary>
        public static eEventos Financeiro_Titulo_Pagar_Repetido = new eEventos(2315,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Account_ToPay",
            "Financeiro - Repetição de Título a Pagar");

        public static eEventos Financeiro_Titulo_Receber_Repetido = new eEventos(2316,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Account_ToReceive",
            "Financeiro - Repetição de Título a Receber");

        public static eEventos Financeiro_Titulo_Pagar_Alterado_Massa = new eEventos(2317,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Account_ToPay",
            "Financeiro - Alteração em Massa de Título a Pagar");

        public static eEventos Financeiro_Titulo_Receber_Alterado_Massa = new eEventos(2318,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Account_ToReceive",
            "Financeiro - Alteração em Massa de Título a Receber");

        public static eEventos Financeiro_Titulo_Pagar_Parcelado = new eEventos(2319,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Account_ToPay",
            "Financeiro - Título a Pagar Parcelado");

        public static eEventos Financeiro_Titulo_Receber_Parcelado = new eEventos(2320,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Account_ToReceive",
            "Financeiro - Título a Receber Parcelado");

        public static eEventos Financeiro_Titulo_Pagar_Lancado_Baixado = new eEventos(2321,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Account_ToPay",
            "Financeiro - Título a Pagar Lançado e Baixado");

        public static eEventos Financeiro_Titulo_Receber_Lancado_Baixado = new eEventos(2322,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Account_ToReceive",
            "Financeiro - Título a Receber Lançado e Baixado");

        /// <summary>
        /// Moves within the management chart of accounts are Alteracao at Aviso. An account moved
        /// at 2323 names Cash_Flow, and a group moved at 2326 names Cash_Flow_Group.
        /// </summary>
        public static eEventos Financeiro_Plano_Contas_Conta_Movida = new eEventos(2323,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Cash_Flow",
            "Financeiro - Conta do Plano de Contas Gerencial Movida de Grupo");

        public static eEventos Financeiro_Titulo_Pagar_Renegociado = new eEventos(2324,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Account_ToPay",
            "Financeiro - Renegociação de Títulos a Pagar");

        public static eEventos Financeiro_Titulo_Receber_Renegociado = new eEventos(2325,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Account_ToReceive",
            "Financeiro - Renegociação de Títulos a Receber");

        public static eEventos Financeiro_Plano_Contas_Grupo_Movido = new eEventos(2326,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Cash_Flow_Group",
            "Financeiro - Grupo do Plano de Contas Gerencial Movido");

        public static eEventos Financeiro_Titulo_Pagar_Gerado_Modelo = new eEventos(2327,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Account_ToPay",
            "Financeiro - Títulos a Pagar Gerados por Modelo");

        public static eEventos Financeiro_Titulo_Receber_Gerado_Modelo = new eEventos(2328,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Account_ToReceive",
            "Financeiro - Títulos a Receber Gerados por Modelo");

        /// <summary>
        /// Payment types at 2329 to 2331 and title portfolios at 2332 to 2334 each run include,
        /// alter, delete in ID order, all at Critico.
        /// </summary>
        public static eEventos Financeiro_Tipo_Pagamento_Incluido = new eEventos(2329,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Account_Payment_Type",
            "Financeiro - Inclusão de Tipo de Pagamento");

        public static eEventos Financeiro_Tipo_Pagamento_Alterado = new eEventos(2330,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Account_Payment_Type",
            "Financeiro - Alteração de Tipo de Pagamento");

        public static eEventos Financeiro_Tipo_Pagamento_Excluido = new eEventos(2331,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Account_Payment_Type",
            "Financeiro - Exclusão de Tipo de Pagamento");

        public static eEventos Financeiro_Carteira_Titulo_Incluida = new eEventos(2332,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Account_Position",
            "Financeiro - Inclusão de Carteira de Títulos");

        public static eEventos Financeiro_Carteira_Titulo_Alterada = new eEventos(2333,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Account_Position",
            "Financeiro - Alteração de Carteira de Títulos");

        public static eEventos Financeiro_Carteira_Titulo_Excluida = new eEventos(2334,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Account_Position",
            "Financeiro - Exclusão de Carteira de Títulos");

        /// <summary>
        /// The title discount process uses 2335 to open it and 2336 to change one title's situation
        /// against Desconto_Titulo_Item. Entry 2337 undoes the process and is typed Exclusao. All
        /// three are Critico.
        /// </summary>
        public static eEventos Financeiro_Desconto_Titulo_Aberto = new eEventos(2335,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Desconto_Titulo",
            "Financeiro - Abertura de Processo de Desconto de Títulos");

        public static eEventos Financeiro_Desconto_Titulo_Situacao_Alterada = new eEventos(2336,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Desconto_Titulo_Item",
            "Financeiro - Situação de Título em Processo de Desconto");

        public static eEventos Financeiro_Desconto_Titulo_Desfeito = new eEventos(2337,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Desconto_Titulo",
            "Financeiro - Processo de Desconto de Títulos Desfeito");

        /// <summary>
        /// Credit control covers 2338 to 2342. Limit and customer situation changes are Critico,
        /// while the overdue rule, payment forms and movement types are Aviso. Each entry names a
        /// table beginning with Customer.
        /// </summary>
        public static eEventos Financeiro_Credito_Limite_Alterado = new eEventos(2338,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Customer_Credit_Limit",
            "Financeiro - Alteração de Limite de Crédito do Cliente");

        public static eEventos Financeiro_Credito_Situacao_Alterada = new eEventos(2339,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Customer",
            "Financeiro - Alteração de Situação do Cliente pelo Controle de Crédito");

        public static eEventos Financeiro_Credito_Regra_Atraso_Alterada = new eEventos(2340,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Customer_Credit_Control",
            "Financeiro - Alteração de Regra de Duplicata Vencida do Cliente");

        public static eEventos Financeiro_Credito_Tipo_Pagamento_Alterado = new eEventos(2341,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Customer_Account_Payment_Type",
            "Financeiro - Alteração de Formas de Pagamento do Cliente");

        public static eEventos Financeiro_Credito_Tipo_Movimento_Alterado = new eEventos(2342,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Customer_Moviment_Type",
            "Financeiro - Alteração de Tipos de Movimento do Cliente");

        /// <summary>
        /// Financial history entries 2343 to 2345 run include, alter, delete at Critico, all
        /// against Historicos_Financeiros.
        /// </summary>
        public static eEventos Financeiro_Historico_Financeiro_Incluido = new eEventos(2343,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Historicos_Financeiros",
            "Financeiro - Inclusão de Histórico Financeiro");

        public static eEventos Financeiro_Historico_Financeiro_Alterado = new eEventos(2344,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Historicos_Financeiros",
            "Financeiro - Alteração de Histórico Financeiro");

        public static eEventos Financeiro_Historico_Financeiro_Excluido = new eEventos(2345,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Historicos_Financeiros",
            "Financeiro - Exclusão de Histórico Financeiro");

        /// <summary>
        /// Entry 2346 names Titulo_Pagar_Pagamento, and its description refers to the barcode of a
        /// payable title. It is Alteracao at Critico.
        /// </summary>
        public static eEventos Financeiro_Titulo_Pagar_Pagamento_Alterado = new eEventos(2346,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Titulo_Pagar_Pagamento",
            "Financeiro - Alteração do Código de Barras do Título a Pagar");

        /// <summary>
        /// Changes to bank API credentials at 2347 and to a supplier Pix key at 2348 are Alteracao
        /// at Critico, each naming its own table.
        /// </summary>
        public static eEventos Financeiro_Banco_API_Credencial_Alterada = new eEventos(2347,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Banco_API_Credencial",
            "Financeiro - Alteração de Credencial de API Bancária");

        public static eEventos Financeiro_Fornecedor_Pix_Alterado = new eEventos(2348,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Fornecedor_Pix",
            "Financeiro - Alteração da Chave Pix do Fornecedor");

        /// <summary>
        /// Unlinking a receivable from its invoice is Critico. Entry 2368 records a payable left
        /// without its source invoice, but only at Aviso.
        /// </summary>
        public static eEventos Financeiro_Titulo_Receber_Desatrelado_Nota = new eEventos(2349,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Account_ToReceive",
            "Financeiro - Título a Receber Desatrelado da Nota Fiscal");

        /// <summary>
        /// Entries 2350 and 2351 are Processo at Aviso, for a settlement that uses credit belonging
        /// to another supplier or customer.
        /// </summary>
        public static eEventos Financeiro_Titulo_Pagar_Baixa_Credito_Terceiro = new eEventos(2350,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Account_ToPay",
            "Financeiro - Título a Pagar Baixado com Crédito de Outro Fornecedor");

        public static eEventos Financeiro_Titulo_Receber_Baixa_Credito_Terceiro = new eEventos(2351,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Account_ToReceive",
            "Financeiro - Título a Receber Baixado com Crédito de Outro Cliente");

        /// <summary>
        /// Card registries run in threes of include, alter, delete, all at Critico. Cards at 2352
        /// to 2354 use Bank_Account_Card, brands at 2355 to 2357 use CreditCard_Admin, and
        /// administrators at 2358 to 2360 use CreditCard_Manager.
        /// </summary>
        public static eEventos Financeiro_Cartao_Incluido = new eEventos(2352,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Bank_Account_Card",
            "Financeiro - Inclusão de Cartão");

        public static eEventos Financeiro_Cartao_Alterado = new eEventos(2353,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Bank_Account_Card",
            "Financeiro - Alteração de Cartão");

        public static eEventos Financeiro_Cartao_Excluido = new eEventos(2354,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Bank_Account_Card",
            "Financeiro - Exclusão de Cartão");

        public static eEventos Financeiro_Bandeira_Cartao_Incluida = new eEventos(2355,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "CreditCard_Admin",
            "Financeiro - Inclusão de Bandeira de Cartão");

        public static eEventos Financeiro_Bandeira_Cartao_Alterada = new eEventos(2356,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "CreditCard_Admin",
            "Financeiro - Alteração de Bandeira de Cartão");

        public static eEventos Financeiro_Bandeira_Cartao_Excluida = new eEventos(2357,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "CreditCard_Admin",
            "Financeiro - Exclusão de Bandeira de Cartão");

        public static eEventos Financeiro_Administradora_Cartao_Incluida = new eEventos(2358,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "CreditCard_Manager",
            "Financeiro - Inclusão de Administradora de Cartão");

        public static eEventos Financeiro_Administradora_Cartao_Alterada = new eEventos(2359,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "CreditCard_Manager",
            "Financeiro - Alteração de Administradora de Cartão");

        public static eEventos Financeiro_Administradora_Cartao_Excluida = new eEventos(2360,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "CreditCard_Manager",
            "Financeiro - Exclusão de Administradora de Cartão");

        /// <summary>
        /// Card-expense integration at 2361 to 2366 is all Informativo, including the undo at 2366
        /// typed Exclusao. The import names an _Importacao table, and 2363 names the De-Para table.
        /// The other four name Integracao_Despesa_Cartao.
        /// </summary>
        public static eEventos Financeiro_Despesa_Cartao_Importada = new eEventos(2361,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Integracao_Despesa_Cartao_Importacao",
            "Financeiro - Importação de Despesas de Cartão");

        public static eEventos Financeiro_Despesa_Cartao_Atribuida = new eEventos(2362,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Integracao_Despesa_Cartao",
            "Financeiro - Atribuição em Despesas de Cartão");

        public static eEventos Financeiro_Despesa_Cartao_Depara_Alterado = new eEventos(2363,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Integracao_Despesa_Cartao_Depara_Tipo",
            "Financeiro - Alteração de De-Para de Despesas de Cartão");

        public static eEventos Financeiro_Despesa_Cartao_Titulos_Gerados = new eEventos(2364,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Integracao_Despesa_Cartao",
            "Financeiro - Geração de Títulos de Despesas de Cartão");

        public static eEventos Financeiro_Despesa_Cartao_Transferencias_Geradas = new eEventos(2365,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Integracao_Despesa_Cartao",
            "Financeiro - Geração de Transferências de Despesas de Cartão");

        public static eEventos Financeiro_Despesa_Cartao_Geracao_Desfeita = new eEventos(2366,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Integracao_Despesa_Cartao",
            "Financeiro - Desfazer Geração de Despesas de Cartão");

        /// <summary>
        /// The payroll import at 2367 follows the card import pattern, with its own _Importacao
        /// table at Informativo.
        /// </summary>
        public static eEventos Financeiro_Folha_Pagamento_Importada = new eEventos(2367,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Integracao_Folha_Pagamento_Importacao",
            "Financeiro - Importação de Folha de Pagamento");

        /// <summary>
        /// Typed Alteracao on Account_ToPay at Aviso. The receivable unlink from its invoice at
        /// 2349 is Critico.
        /// </summary>
        public static eEventos Financeiro_Titulo_Pagar_Nota_Origem_Excluida = new eEventos(2368,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Account_ToPay",
            "Financeiro - Título a Pagar sem Nota de Origem");

        /// <summary>
        /// Changing a bank account registration is Critico and names Bank_Account.
        /// </summary>
        public static eEventos Financeiro_Conta_Bancaria_Alterada = new eEventos(2369,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Bank_Account",
            "Financeiro - Alteração de Cadastro de Conta Bancária");

        /// <summary>
        /// Credit vouchers cover 2370 to 2372. Issuing is Inclusao at Informativo, cancelling uses
        /// type Cancelamento at Critico, and transferring to another customer is Alteracao at
        /// Critico.
        /// </summary>
        public static eEventos Financeiro_Vale_Credito_Emitido = new eEventos(2370,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Vale_Credito",
            "Financeiro - Vale Crédito Emitido");

        public static eEventos Financeiro_Vale_Credito_Cancelado = new eEventos(2371,
            clsCALTARIX_Evento.eTipo_Evento.Cancelamento,
            clsCALTARIX_Evento.eNivel.Critico,
            "Vale_Credito",
            "Financeiro - Vale Crédito Cancelado");

        public static eEventos Financeiro_Vale_Credito_Transferido = new eEventos(2372,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Vale_Credito",
            "Financeiro - Vale Crédito Transferido para Outro Cliente");

        /// <summary>
        /// Cost centre events target Account, and rateio profiles target EVRANO_Centro_Custo_Perfil.
        /// Numbers do not follow include/alter/delete order: 2376 include, 2377 alter, 2374 delete,
        /// 2373 move. Profiles use 2378 include, 2379 alter, 2375 delete.
        /// </summary>
        public static eEventos Financeiro_Centro_Custo_Movido = new eEventos(2373,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Account",
            "Financeiro - Centro de Custo Movido");

        /// <summary>
        /// In the cost-centre group, only the include entries (2376, 2378) are Informativo. Move,
        /// alter and delete are all Aviso, so these deletions are not raised to Critico as most
        /// other financial deletions are.
        /// </summary>
        public static eEventos Financeiro_Centro_Custo_Excluido = new eEventos(2374,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Account",
            "Financeiro - Centro de Custo Excluído");

        public static eEventos Financeiro_Centro_Custo_Perfil_Excluido = new eEventos(2375,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "EVRANO_Centro_Custo_Perfil",
            "Financeiro - Perfil de Rateio de Centro de Custo Excluído");

        public static eEventos Financeiro_Centro_Custo_Incluido = new eEventos(2376,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Account",
            "Financeiro - Centro de Custo Incluído");

        public static eEventos Financeiro_Centro_Custo_Alterado = new eEventos(2377,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Account",
            "Financeiro - Centro de Custo Alterado");

        public static eEventos Financeiro_Centro_Custo_Perfil_Incluido = new eEventos(2378,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "EVRANO_Centro_Custo_Perfil",
            "Financeiro - Perfil de Rateio de Centro de Custo Incluído");

        public static eEventos Financeiro_Centro_Custo_Perfil_Alterado = new eEventos(2379,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "EVRANO_Centro_Custo_Perfil",
            "Financeiro - Perfil de Rateio de Centro de Custo Alterado");

        /// <summary>
        /// Billing covers 2400 to 2404. Vouchers name Buyer_Account, except closing at 2404, which
        /// names Fiscal_Document_Out like the billed order at 2402. Cancellation at 2401 is the
        /// only Critico entry and uses type Cancelamento.
        /// </summary>
        public static eEventos Faturamento_Vale_Alterado = new eEventos(2400,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Buyer_Account",
            "Faturamento - Vale Alterado");

        public static eEventos Faturamento_Vale_Cancelado = new eEventos(2401,
            clsCALTARIX_Evento.eTipo_Evento.Cancelamento,
            clsCALTARIX_Evento.eNivel.Critico,
            "Buyer_Account",
            "Faturamento - Vale Cancelado");

        public static eEventos Faturamento_Pedido_Faturado = new eEventos(2402,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Fiscal_Document_Out",
            "Faturamento - Pedido Faturado");

        public static eEventos Faturamento_Vale_Gerado = new eEventos(2403,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Buyer_Account",
            "Faturamento - Vale Gerado");

        /// <summary>
        /// Closing a voucher is typed Inclusao against Fiscal_Document_Out at Informativo, the same
        /// type, table and level as Faturamento_Pedido_Faturado.
        /// </summary>
        public static eEventos Faturamento_Vale_Fechado = new eEventos(2404,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Fiscal_Document_Out",
            "Faturamento - Vale Fechado");

        /// <summary>
        /// The own-invoice range 2500 to 2550 uses tens to separate subjects. The 2500s cover
        /// cancellation and issue, 2510 recalculation, the 2520s duplicates and links, 2530 XML,
        /// 2540 manual inclusion and 2550 number reuse. Cancellation is Cancelamento at Critico.
        /// </summary>
        public static eEventos Nota_Fiscal_Propria_Cancelada = new eEventos(2500,
            clsCALTARIX_Evento.eTipo_Evento.Cancelamento,
            clsCALTARIX_Evento.eNivel.Critico,
            "Fiscal_Document_Out",
            "Nota Fiscal Própria - Cancelamento");

        /// <summary>
        /// Issue on a series without protocol at 2501 is Alteracao at Informativo on
        /// Fiscal_Document_Out.
        /// </summary>
        public static eEventos Nota_Fiscal_Propria_Emitida_Serie_Interna = new eEventos(2501,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Fiscal_Document_Out",
            "Nota Fiscal Própria - Emissão de Série sem Protocolo");

        public static eEventos Nota_Fiscal_Propria_Recalculada = new eEventos(2510,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Fiscal_Document_Out",
            "Nota Fiscal Própria - Recálculo");

        /// <summary>
        /// Duplicate entries 2520 to 2522 name Account_ToReceive, the table used by the financial
        /// receivable entries. The due-date change is Aviso, while redefinition and deletion are
        /// Critico.
        /// </summary>
        public static eEventos Nota_Fiscal_Propria_Duplicata_Vencimento = new eEventos(2520,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Account_ToReceive",
            "Nota Fiscal Própria - Vencimento de Duplicata");

        public static eEventos Nota_Fiscal_Propria_Duplicatas_Redefinidas = new eEventos(2521,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Account_ToReceive",
            "Nota Fiscal Própria - Duplicatas Redefinidas");

        public static eEventos Nota_Fiscal_Propria_Duplicata_Excluida = new eEventos(2522,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Account_ToReceive",
            "Nota Fiscal Própria - Duplicata Excluída");

        /// <summary>
        /// Romaneio link and reversal at 2523 and 2524 name Production_Order_Moviment. Entries 2803
        /// and 2804 repeat the same pair for third-party invoices, with the same types and levels.
        /// </summary>
        public static eEventos Nota_Fiscal_Propria_Romaneio_Vinculado = new eEventos(2523,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Production_Order_Moviment",
            "Nota Fiscal Própria - Romaneio de OP Vinculado");

        public static eEventos Nota_Fiscal_Propria_Romaneio_Estornado = new eEventos(2524,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Production_Order_Moviment",
            "Nota Fiscal Própria - Romaneio de OP Estornado");

        /// <summary>
        /// Forced stock movement names Kardex and is Inclusao at Critico.
        /// RALNEREL_Custo_Importacao_Recalculado at 99401 also names Kardex, with an own-invoice
        /// description.
        /// </summary>
        public static eEventos Nota_Fiscal_Propria_Estoque_Forcado = new eEventos(2525,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Kardex",
            "Nota Fiscal Própria - Movimentação de Estoque Forçada");

        /// <summary>
        /// Unlinking a sales order from an own invoice names Fiscal_Document_Out_Sell_Order and is
        /// Exclusao at Critico. The OP-side unlink at 1401 is only Alteracao at Aviso.
        /// </summary>
        public static eEventos Nota_Fiscal_Propria_Pedido_Desatrelado = new eEventos(2526,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Fiscal_Document_Out_Sell_Order",
            "Nota Fiscal Própria - Pedido de Venda Desatrelado");

        /// <summary>
        /// Editing the XML before sending is Critico, while recalculation at 2510 is Aviso.
        /// </summary>
        public static eEventos Nota_Fiscal_Propria_XML_Editado = new eEventos(2530,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Fiscal_Document_Out",
            "Nota Fiscal Própria - XML Editado antes do Envio");

        /// <summary>
        /// Manual inclusion of an own invoice is Inclusao at Aviso, above the Informativo used when
        /// an order is billed at 2402.
        /// </summary>
        public static eEventos Nota_Fiscal_Propria_Incluida = new eEventos(2540,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Fiscal_Document_Out",
            "Nota Fiscal Própria - Inclusão Manual");

        /// <summary>
        /// Reusing a skipped number at 2550 is Alteracao at Aviso on Fiscal_Document_Out.
        /// </summary>
        public static eEventos Nota_Fiscal_Propria_Numero_Reaproveitado = new eEventos(2550,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Fiscal_Document_Out",
            "Nota Fiscal Própria - Número Saltado Reaproveitado");

        /// <summary>
        /// The budget range 2600 to 2610 names Sell_Order_Budget, except the position registry at
        /// 2607, which names Budget_Position and is typed Parametrizacao. By their descriptions,
        /// 2602 is logged on the source budget as Alteracao and 2603 on the new revision as
        /// Inclusao.
        /// </summary>
        public static eEventos Orcamento_Incluido = new eEventos(2600,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order_Budget",
            "Orçamento - Inclusão");

        public static eEventos Orcamento_Alterado = new eEventos(2601,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order_Budget",
            "Orçamento - Alteração");

        public static eEventos Orcamento_Revisado = new eEventos(2602,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Sell_Order_Budget",
            "Orçamento - Revisão Gerada a partir deste");

        public static eEventos Orcamento_Revisao_Incluida = new eEventos(2603,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Sell_Order_Budget",
            "Orçamento - Inclusão de Revisão");

        /// <summary>
        /// Inclusion by copy at 2604 is Informativo, while inclusion of a revision at 2603 is
        /// Aviso.
        /// </summary>
        public static eEventos Orcamento_Copia_Incluida = new eEventos(2604,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order_Budget",
            "Orçamento - Inclusão por Cópia");

        /// <summary>
        /// Generating a sales order from a budget is a Processo at Aviso against the budget table.
        /// The order itself has its own entries in the 2700 range.
        /// </summary>
        public static eEventos Orcamento_Pedido_Gerado = new eEventos(2605,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Sell_Order_Budget",
            "Orçamento - Pedido de Venda Gerado");

        public static eEventos Orcamento_Posicao_Alterada = new eEventos(2606,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order_Budget",
            "Orçamento - Posição Alterada");

        public static eEventos Orcamento_Posicao_Cadastro = new eEventos(2607,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Budget_Position",
            "Orçamento - Cadastro de Posição");

        public static eEventos Orcamento_Anexo_Incluido = new eEventos(2608,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order_Budget",
            "Orçamento - Anexo Incluído");

        /// <summary>
        /// Attachment inclusion at 2608 is Informativo, while attachment deletion at 2609 is
        /// Exclusao at Aviso.
        /// </summary>
        public static eEventos Orcamento_Anexo_Excluido = new eEventos(2609,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Sell_Order_Budget",
            "Orçamento - Anexo Excluído");

        public static eEventos Orcamento_Desconto_Lote = new eEventos(2610,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Sell_Order_Budget",
            "Orçamento - Desconto em Lote nos Itens");

        /// <summary>
        /// The sales order range is 2700 to 2720. Order-level entries name Sell_Order, item entries
        /// 2702 to 2704 name Sell_Order_Iten, and installment entries 2718 and 2719 name
        /// Sell_Order_ToReceive.
        /// </summary>
        public static eEventos Pedido_Venda_Incluido = new eEventos(
            2700,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order",
            "Pedido de Venda - Inclusão");

        public static eEventos Pedido_Venda_Alterado = new eEventos(
            2701,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order",
            "Pedido de Venda - Alteração");

        public static eEventos Pedido_Venda_Item_Incluido = new eEventos(
            2702,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order_Iten",
            "Pedido de Venda - Item Incluído");

        public static eEventos Pedido_Venda_Item_Alterado = new eEventos(
            2703,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order_Iten",
            "Pedido de Venda - Item Alterado");

        /// <summary>
        /// Item deletion and order deletion at 2704 and 2705 are Exclusao at Aviso, not Critico.
        /// </summary>
        public static eEventos Pedido_Venda_Item_Excluido = new eEventos(
            2704,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Sell_Order_Iten",
            "Pedido de Venda - Item Excluído");

        public static eEventos Pedido_Venda_Excluido = new eEventos(
            2705,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Sell_Order",
            "Pedido de Venda - Exclusão");

        /// <summary>
        /// Cancellation at 2706 is typed Alteracao, not Cancelamento as the voucher and invoice
        /// cancellations are. A grouping by type therefore places it with edits.
        /// </summary>
        public static eEventos Pedido_Venda_Cancelado = new eEventos(
            2706,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Sell_Order",
            "Pedido de Venda - Cancelamento");

        /// <summary>
        /// Entries 2707 to 2716 are all Processo, and all at Informativo except the release
        /// cancellation at 2708, which is Aviso.
        /// </summary>
        public static eEventos Pedido_Venda_Liberado_Faturamento = new eEventos(
            2707,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order",
            "Pedido de Venda - Liberação para Faturamento");

        public static eEventos Pedido_Venda_Liberacao_Cancelada = new eEventos(
            2708,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Sell_Order",
            "Pedido de Venda - Cancelamento da Liberação");

        public static eEventos Pedido_Venda_OP_Gerada = new eEventos(
            2709,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order",
            "Pedido de Venda - Ordem de Produção Gerada");

        public static eEventos Pedido_Venda_Requisicao_Gerada = new eEventos(
            2710,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order",
            "Pedido de Venda - Requisição de Compra Gerada");

        public static eEventos Pedido_Venda_Almoxarifado_Alterado = new eEventos(
            2711,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order",
            "Pedido de Venda - Almoxarifado do Item Alterado");

        public static eEventos Pedido_Venda_Tipo_Alterado = new eEventos(
            2712,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order",
            "Pedido de Venda - Tipo Alterado");

        public static eEventos Pedido_Venda_Posicao_Alterada = new eEventos(
            2713,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order",
            "Pedido de Venda - Posição Alterada");

        public static eEventos Pedido_Venda_Aceite_Alterado = new eEventos(
            2714,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order",
            "Pedido de Venda - Aceite Alterado");

        /// <summary>
        /// Entry 2715 sits inside the sales order range but names Sell_Order_Budget and describes a
        /// budget acceptance change. It is the budget counterpart of 2714.
        /// </summary>
        public static eEventos Orcamento_Aceite_Alterado = new eEventos(
            2715,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order_Budget",
            "Orçamento - Aceite Alterado");

        public static eEventos Pedido_Venda_Check_List_Gravado = new eEventos(
            2716,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order",
            "Pedido de Venda - Análise Crítica Gravada");

        /// <summary>
        /// The batch discount on order items at 2717 mirrors the budget batch discount at 2610.
        /// Both are Alteracao at Aviso.
        /// </summary>
        public static eEventos Pedido_Venda_Desconto_Lote = new eEventos(
            2717,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Sell_Order",
            "Pedido de Venda - Desconto em Lote nos Itens");

        /// <summary>
        /// Installment change and payment condition redefinition are Alteracao at Aviso on
        /// Sell_Order_ToReceive.
        /// </summary>
        public static eEventos Pedido_Venda_Parcela_Alterada = new eEventos(
            2718,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Sell_Order_ToReceive",
            "Pedido de Venda - Parcela Alterada");

        public static eEventos Pedido_Venda_Condicao_Redefinida = new eEventos(
            2719,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Sell_Order_ToReceive",
            "Pedido de Venda - Condição de Pagamento Redefinida");

        /// <summary>
        /// Receiving a down payment is Inclusao at Informativo against Sell_Order.
        /// </summary>
        public static eEventos Pedido_Venda_Sinal_Recebido = new eEventos(
            2720,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Sell_Order",
            "Pedido de Venda - Sinal Recebido");

        /// <summary>
        /// The third-party invoice range is 2800 to 2806, and the invoice itself names
        /// Fiscal_Document_In. Deletion at 2800 is Critico, while a change at 2802 is only
        /// Informativo.
        /// </summary>
        public static eEventos Nota_Fiscal_Terceiros_Excluida = new eEventos(
            2800,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Fiscal_Document_In",
            "Nota Fiscal de Terceiros - Exclusão");

        /// <summary>
        /// Entry 2801 is a Processo at Informativo whose description refers to the previous screen.
        /// </summary>
        public static eEventos Nota_Fiscal_Terceiros_Novo_Legado = new eEventos(
            2801,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Fiscal_Document_In",
            "Nota Fiscal de Terceiros - Novo pela tela anterior");

        public static eEventos Nota_Fiscal_Terceiros_Alterada = new eEventos(
            2802,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Fiscal_Document_In",
            "Nota Fiscal de Terceiros - Alteração");

        public static eEventos Nota_Fiscal_Terceiros_Romaneio_Vinculado = new eEventos(
            2803,
            clsCALTARIX_Evento.eTipo_Evento.Inclusao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Production_Order_Moviment",
            "Nota Fiscal de Terceiros - Romaneio de OP Vinculado");

        public static eEventos Nota_Fiscal_Terceiros_Romaneio_Estornado = new eEventos(
            2804,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Production_Order_Moviment",
            "Nota Fiscal de Terceiros - Romaneio de OP Estornado");

        /// <summary>
        /// For pre-invoices, changing a check's severity at 2805 is Parametrizacao at Aviso against
        /// Pre_DFe_NFe_Validacoes. Deleting a pre-invoice at 2806 is Critico against Pre_DFe_NFe.
        /// </summary>
        public static eEventos Pre_Nota_Critica_Severidade_Alterada = new eEventos(
            2805,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Pre_DFe_NFe_Validacoes",
            "Pré-Nota - Severidade de Crítica Alterada");

        public static eEventos Pre_Nota_Excluida = new eEventos(
            2806,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Pre_DFe_NFe",
            "Pré-Nota - Excluída");

        /// <summary>
        /// The chat range 2900 to 2902 is all at Seguranca. Reading a conversation as administrator
        /// is Processo, and blocking and unblocking a user are Parametrizacao.
        /// </summary>
        public static eEventos Chat_Conversa_Lida_Administrador = new eEventos(
            2900,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Seguranca,
            "Chat_Conversa",
            "Chat - Conversa Lida pelo Administrador");

        public static eEventos Chat_Usuario_Bloqueado = new eEventos(
            2901,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Seguranca,
            "Chat_Usuario",
            "Chat - Usuário Bloqueado");

        public static eEventos Chat_Usuario_Desbloqueado = new eEventos(
            2902,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Seguranca,
            "Chat_Usuario",
            "Chat - Usuário Desbloqueado");

        /// <summary>
        /// From 99001 the IDs leave the functional ranges and are grouped by prefix.
        /// Cod_Inteligente uses 99001 to 99004, FENVETOR 99101 to 99105, IDFace 99301 and 99302,
        /// and RALNEREL 99401.
        /// </summary>
        public static eEventos Cod_Inteligente_Valor_Atributo_Alterado = new eEventos(99001,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Product_Attribute_Definition_Values",
            "Código Inteligente: Valor de Atributo Alterado");

        public static eEventos Cod_Inteligente_Valor_Atributo_Inativado = new eEventos(99002,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Product_Attribute_Definition_Values",
            "Código Inteligente: Valor de Atributo Inativado");

        /// <summary>
        /// Deleting a combination or permission rule at 99003, and its exception at 99004, is
        /// Parametrizacao at Aviso rather than Exclusao.
        /// </summary>
        public static eEventos Cod_Inteligente_Combinacao_Permissao_Excluida = new eEventos(99003,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Product_Attribute_Definition_Values_Restriction",
            "Combinação/Permissão de Codigo Inteligente Excluída");

        public static eEventos Cod_Inteligente_Excecao_Combinacao_Permissao_Excluida = new eEventos(99004,
            clsCALTARIX_Evento.eTipo_Evento.Parametrizacao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Product_Attribute_Definition_Values_Restriction_Ex",
            "Exceção de Combinação/Permissão de Codigo Inteligente Excluída");

        /// <summary>
        /// The two save commands name Product_Mount and are Processo at Informativo. Their
        /// description text tells insert from alter.
        /// </summary>
        public static eEventos Cod_Inteligente_Salvar_Produto_Inserir = new eEventos(99001,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Product_Mount",
            "Tela Quick System: Comando para Salvar (Inserir)");

        public static eEventos Cod_Inteligente_Salvar_Produto_Alterar = new eEventos(99001,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Product_Mount",
            "Tela Quick System: Comando para Salvar (Alterar)");

        /// <summary>
        /// FENVETOR entries name tables used elsewhere in the catalogue, such as Buy_Order,
        /// Sell_Order and Account_ToPay. The exception is the agenda deletion at 99101, which names
        /// Fenvetor_Umov_Agenda at Informativo.
        /// </summary>
        public static eEventos FENVETOR_uMovMe_Agenda_Exclusao = new eEventos(99101,
            clsCALTARIX_Evento.eTipo_Evento.Exclusao,
            clsCALTARIX_Evento.eNivel.Informativo,
            "Fenvetor_Umov_Agenda",
            "uMovme - Exclusão na Agenda");

        /// <summary>
        /// Delivery-availability changes at 99102 and 99105 are Alteracao at Aviso. The first names
        /// Buy_Order and the second names Sell_Order.
        /// </summary>
        public static eEventos FENVETOR_Disponivel_Entrega_Alterar_Entrega_PC = new eEventos(99102,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Buy_Order",
            "Disponível Entrega - Alteração Entrega PC");

        /// <summary>
        /// The royalty pair settles in two places: 99103 against Account_ToPay and 99104 against
        /// Buy_Order_Iten. Both are Processo at Aviso.
        /// </summary>
        public static eEventos FENVETOR_Royaltie_Baixa_Financeiro = new eEventos(99103,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Account_ToPay",
            "Royaltie - Baixa no Financeiro (Carteira)");

        public static eEventos FENVETOR_Royaltie_Baixa_PC = new eEventos(99104,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Buy_Order_Iten",
            "Royaltie - Baixa do PC");

        public static eEventos FENVETOR_Disponivel_Entrega_Alterar_Emissao = new eEventos(99105,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Aviso,
            "Sell_Order",
            "Disponível Entrega - Alteração Emissão");

        /// <summary>
        /// IDFace entries 99301 and 99302 are Processo at Seguranca against
        /// Requisicao_Consumo_Item. The description separates release by facial recognition from
        /// manual signature.
        /// </summary>
        public static eEventos IDFace_EPI_Consumo_Liberado = new eEventos(99301,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Seguranca,
            "Requisicao_Consumo_Item",
            "iDFace EPI - Consumo de EPI Liberado por Reconhecimento Facial");

        public static eEventos IDFace_EPI_Consumo_Assinatura_Manual = new eEventos(99302,
            clsCALTARIX_Evento.eTipo_Evento.Processo,
            clsCALTARIX_Evento.eNivel.Seguranca,
            "Requisicao_Consumo_Item",
            "iDFace EPI - Consumo de EPI com Assinatura Manual, sem Reconhecimento Facial");

        /// <summary>
        /// Entry 99401 is Alteracao at Critico against Kardex. Its description uses the Nota Fiscal
        /// Própria wording of the 2500 range.
        /// </summary>
        public static eEventos RALNEREL_Custo_Importacao_Recalculado = new eEventos(99401,
            clsCALTARIX_Evento.eTipo_Evento.Alteracao,
            clsCALTARIX_Evento.eNivel.Critico,
            "Kardex",
            "Nota Fiscal Própria - Custo de Importação Recalculado");
    }
}
