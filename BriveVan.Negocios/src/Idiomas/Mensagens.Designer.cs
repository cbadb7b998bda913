namespace BriveVan.Negocios.Idiomas {
    /// <summary>
    ///   Uma classe de recurso de tipo de alta segurança, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como a ResGen ou o Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str ou recrie com o VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Mensagens {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Mensagens() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache utilizada por esta classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BriveVan.Negocios.Idiomas.Mensagens", typeof(Mensagens).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos, usando esta classe de recurso de tipo de alta segurança.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Compras_Msg_00001 {
            get {
                return ResourceManager.GetString("Compras_Msg_00001", resourceCulture);
            }
        }
        
        public static string Compras_Msg_00002 {
            get {
                return ResourceManager.GetString("Compras_Msg_00002", resourceCulture);
            }
        }
        
        public static string Compras_Msg_00003 {
            get {
                return ResourceManager.GetString("Compras_Msg_00003", resourceCulture);
            }
        }
        
        public static string Compras_Msg_00004 {
            get {
                return ResourceManager.GetString("Compras_Msg_00004", resourceCulture);
            }
        }
        
        public static string Compras_Msg_00005 {
            get {
                return ResourceManager.GetString("Compras_Msg_00005", resourceCulture);
            }
        }
        
        public static string Compras_Msg_00006 {
            get {
                return ResourceManager.GetString("Compras_Msg_00006", resourceCulture);
            }
        }
        
        public static string Compras_Msg_00007 {
            get {
                return ResourceManager.GetString("Compras_Msg_00007", resourceCulture);
            }
        }
        
        public static string Compras_Msg_00008 {
            get {
                return ResourceManager.GetString("Compras_Msg_00008", resourceCulture);
            }
        }
        
        public static string Compras_Msg_00009 {
            get {
                return ResourceManager.GetString("Compras_Msg_00009", resourceCulture);
            }
        }
        
        public static string Compras_Msg_00010 {
            get {
                return ResourceManager.GetString("Compras_Msg_00010", resourceCulture);
            }
        }
        
        public static string Compras_Msg_00011 {
            get {
                return ResourceManager.GetString("Compras_Msg_00011", resourceCulture);
            }
        }
        
        public static string Compras_Msg_00012 {
            get {
                return ResourceManager.GetString("Compras_Msg_00012", resourceCulture);
            }
        }
        
        public static string Compras_Msg_00013 {
            get {
                return ResourceManager.GetString("Compras_Msg_00013", resourceCulture);
            }
        }
        
        public static string DFe_XML_Warning_001 {
            get {
                return ResourceManager.GetString("DFe_XML_Warning_001", resourceCulture);
            }
        }
        
        public static string DFe_XML_Warning_002 {
            get {
                return ResourceManager.GetString("DFe_XML_Warning_002", resourceCulture);
            }
        }
        
        public static string DFe_XML_Warning_003 {
            get {
                return ResourceManager.GetString("DFe_XML_Warning_003", resourceCulture);
            }
        }
        
        public static string DFe_XML_Warning_004 {
            get {
                return ResourceManager.GetString("DFe_XML_Warning_004", resourceCulture);
            }
        }
        
        public static string DFe_XML_Warning_Abertura {
            get {
                return ResourceManager.GetString("DFe_XML_Warning_Abertura", resourceCulture);
            }
        }
        
        public static string DFe_XML_Warning_Cancelamento {
            get {
                return ResourceManager.GetString("DFe_XML_Warning_Cancelamento", resourceCulture);
            }
        }
        
        public static string Msg_00001 {
            get {
                return ResourceManager.GetString("Msg_00001", resourceCulture);
            }
        }
        
        public static string Msg_00002 {
            get {
                return ResourceManager.GetString("Msg_00002", resourceCulture);
            }
        }
        
        public static string Msg_00003 {
            get {
                return ResourceManager.GetString("Msg_00003", resourceCulture);
            }
        }
        
        public static string Msg_00004 {
            get {
                return ResourceManager.GetString("Msg_00004", resourceCulture);
            }
        }
        
        public static string Ordem_Producao_Msg_00001 {
            get {
                return ResourceManager.GetString("Ordem_Producao_Msg_00001", resourceCulture);
            }
        }
        
        public static string Ordem_Producao_Msg_00002 {
            get {
                return ResourceManager.GetString("Ordem_Producao_Msg_00002", resourceCulture);
            }
        }
        
        public static string Ordem_Producao_Msg_00003 {
            get {
                return ResourceManager.GetString("Ordem_Producao_Msg_00003", resourceCulture);
            }
        }
        
        public static string Ordem_Producao_Msg_00004 {
            get {
                return ResourceManager.GetString("Ordem_Producao_Msg_00004", resourceCulture);
            }
        }
        
        public static string Ordem_Producao_Msg_00005 {
            get {
                return ResourceManager.GetString("Ordem_Producao_Msg_00005", resourceCulture);
            }
        }
        
        public static string Ordem_Producao_Programacao__GridCol_Coletor_Bloqueado_NAO {
            get {
                return ResourceManager.GetString("Ordem_Producao_Programacao__GridCol_Coletor_Bloqueado_NAO", resourceCulture);
            }
        }
        
        public static string Ordem_Producao_Programacao__GridCol_Coletor_Bloqueado_SIM {
            get {
                return ResourceManager.GetString("Ordem_Producao_Programacao__GridCol_Coletor_Bloqueado_SIM", resourceCulture);
            }
        }
        
        public static string Ordem_Producao_Programacao__GridCol_Posicao__Cancelado {
            get {
                return ResourceManager.GetString("Ordem_Producao_Programacao__GridCol_Posicao__Cancelado", resourceCulture);
            }
        }
        
        public static string Ordem_Producao_Programacao__GridCol_Posicao__Concluido {
            get {
                return ResourceManager.GetString("Ordem_Producao_Programacao__GridCol_Posicao__Concluido", resourceCulture);
            }
        }
        
        public static string Ordem_Producao_Programacao__GridCol_Posicao__Produzindo {
            get {
                return ResourceManager.GetString("Ordem_Producao_Programacao__GridCol_Posicao__Produzindo", resourceCulture);
            }
        }
        
        public static string Ordem_Producao_Programacao__GridCol_Posicao__Programado {
            get {
                return ResourceManager.GetString("Ordem_Producao_Programacao__GridCol_Posicao__Programado", resourceCulture);
            }
        }
        
        public static string Ordem_Producao_Programacao__GridCol_Tipo_Descritivo__Desconhecido {
            get {
                return ResourceManager.GetString("Ordem_Producao_Programacao__GridCol_Tipo_Descritivo__Desconhecido", resourceCulture);
            }
        }
        
        public static string Ordem_Producao_Programacao__GridCol_Tipo_Descritivo__Por_Romaneio {
            get {
                return ResourceManager.GetString("Ordem_Producao_Programacao__GridCol_Tipo_Descritivo__Por_Romaneio", resourceCulture);
            }
        }
        
        public static string Ordem_Producao_Programacao__GridCol_Tipo_Descritivo__Por_Saldo {
            get {
                return ResourceManager.GetString("Ordem_Producao_Programacao__GridCol_Tipo_Descritivo__Por_Saldo", resourceCulture);
            }
        }
        
        public static string Ordem_Producao_Programacao__GridCol_Tipo_Descritivo__Por_Saldo_Retrabalho {
            get {
                return ResourceManager.GetString("Ordem_Producao_Programacao__GridCol_Tipo_Descritivo__Por_Saldo_Retrabalho", resourceCulture);
            }
        }
        
        public static string Pedido_Compra_Itens_Msg_00001 {
            get {
                return ResourceManager.GetString("Pedido_Compra_Itens_Msg_00001", resourceCulture);
            }
        }
        
        public static string Pedido_Compra_Itens_Msg_00002 {
            get {
                return ResourceManager.GetString("Pedido_Compra_Itens_Msg_00002", resourceCulture);
            }
        }
        
        public static string Pedido_Compra_Itens_Msg_00003 {
            get {
                return ResourceManager.GetString("Pedido_Compra_Itens_Msg_00003", resourceCulture);
            }
        }
        
        public static string Integracao_Configuracao_Sem_Resposta {
            get {
                return ResourceManager.GetString("Integracao_Configuracao_Sem_Resposta", resourceCulture);
            }
        }
        
        public static string Integracao_Detalhe_Tecnico {
            get {
                return ResourceManager.GetString("Integracao_Detalhe_Tecnico", resourceCulture);
            }
        }
        
        public static string SIQ_Etapa_Produto {
            get {
                return ResourceManager.GetString("SIQ_Etapa_Produto", resourceCulture);
            }
        }
        
        public static string SIQ_Etapa_Fornecedor {
            get {
                return ResourceManager.GetString("SIQ_Etapa_Fornecedor", resourceCulture);
            }
        }
        
        public static string SIQ_Etapa_Cliente {
            get {
                return ResourceManager.GetString("SIQ_Etapa_Cliente", resourceCulture);
            }
        }
        
        public static string SIQ_Etapa_Pedido_Compra {
            get {
                return ResourceManager.GetString("SIQ_Etapa_Pedido_Compra", resourceCulture);
            }
        }
        
        public static string SIQ_Etapa_Recebimento {
            get {
                return ResourceManager.GetString("SIQ_Etapa_Recebimento", resourceCulture);
            }
        }
        
        public static string SIQ_Etapa_Decisao_Uso_Recebimento {
            get {
                return ResourceManager.GetString("SIQ_Etapa_Decisao_Uso_Recebimento", resourceCulture);
            }
        }
        
        public static string SIQ_Decisao_Adiada {
            get {
                return ResourceManager.GetString("SIQ_Decisao_Adiada", resourceCulture);
            }
        }
        
        public static string SIQ_Decisao_Adiada_Lote_Anterior {
            get {
                return ResourceManager.GetString("SIQ_Decisao_Adiada_Lote_Anterior", resourceCulture);
            }
        }
        
        public static string SIQ_Decisao_Sem_Almoxarifado_Reprovado {
            get {
                return ResourceManager.GetString("SIQ_Decisao_Sem_Almoxarifado_Reprovado", resourceCulture);
            }
        }
        
        public static string SIQ_Decisao_Erro_Operacao {
            get {
                return ResourceManager.GetString("SIQ_Decisao_Erro_Operacao", resourceCulture);
            }
        }
        
        public static string SIQ_Decisao_Erro_Lote_Vazio {
            get {
                return ResourceManager.GetString("SIQ_Decisao_Erro_Lote_Vazio", resourceCulture);
            }
        }
        
        public static string SIQ_Decisao_Erro_Quantidade {
            get {
                return ResourceManager.GetString("SIQ_Decisao_Erro_Quantidade", resourceCulture);
            }
        }
        
        public static string SIQ_Decisao_Erro_Lote_Nao_Localizado {
            get {
                return ResourceManager.GetString("SIQ_Decisao_Erro_Lote_Nao_Localizado", resourceCulture);
            }
        }
        
        public static string SIQ_Decisao_Erro_Lote_Estornado {
            get {
                return ResourceManager.GetString("SIQ_Decisao_Erro_Lote_Estornado", resourceCulture);
            }
        }
        
        public static string SIQ_Decisao_Erro_Sem_Saldo {
            get {
                return ResourceManager.GetString("SIQ_Decisao_Erro_Sem_Saldo", resourceCulture);
            }
        }
        
        public static string SIQ_Etapa_Espelho {
            get {
                return ResourceManager.GetString("SIQ_Etapa_Espelho", resourceCulture);
            }
        }
        
        public static string Quarentena_Quantidade_Invalida {
            get {
                return ResourceManager.GetString("Quarentena_Quantidade_Invalida", resourceCulture);
            }
        }
        
        public static string Quarentena_Lote_Nao_Encontrado {
            get {
                return ResourceManager.GetString("Quarentena_Lote_Nao_Encontrado", resourceCulture);
            }
        }
        
        public static string Quarentena_Pendente_Insuficiente {
            get {
                return ResourceManager.GetString("Quarentena_Pendente_Insuficiente", resourceCulture);
            }
        }
        
        public static string Quarentena_Destino_Invalido {
            get {
                return ResourceManager.GetString("Quarentena_Destino_Invalido", resourceCulture);
            }
        }
        
        public static string Quarentena_Lote_Em_Uso {
            get {
                return ResourceManager.GetString("Quarentena_Lote_Em_Uso", resourceCulture);
            }
        }
        
        public static string Quarentena_Exclusiva_SIQ {
            get {
                return ResourceManager.GetString("Quarentena_Exclusiva_SIQ", resourceCulture);
            }
        }
        
        public static string Quarentena_Estorno_Motivo {
            get {
                return ResourceManager.GetString("Quarentena_Estorno_Motivo", resourceCulture);
            }
        }
        
        public static string Quarentena_Estorno_Nao_Encontrado {
            get {
                return ResourceManager.GetString("Quarentena_Estorno_Nao_Encontrado", resourceCulture);
            }
        }
        
        public static string Quarentena_Estorno_Saldo_Destino {
            get {
                return ResourceManager.GetString("Quarentena_Estorno_Saldo_Destino", resourceCulture);
            }
        }
        
        public static string Quarentena_Estorno_Observacao {
            get {
                return ResourceManager.GetString("Quarentena_Estorno_Observacao", resourceCulture);
            }
        }
        
        public static string Recebimento_Lotes_Fornecedor_Excedem_Item {
            get {
                return ResourceManager.GetString("Recebimento_Lotes_Fornecedor_Excedem_Item", resourceCulture);
            }
        }
        
        public static string Quarentena_Tipo_Movimento_Saida_Indefinido {
            get {
                return ResourceManager.GetString("Quarentena_Tipo_Movimento_Saida_Indefinido", resourceCulture);
            }
        }
        
        public static string Quarentena_Tipo_Movimento_Entrada_Indefinido {
            get {
                return ResourceManager.GetString("Quarentena_Tipo_Movimento_Entrada_Indefinido", resourceCulture);
            }
        }
        
        public static string Quarentena_Tipo_Movimento_Saida_Invalido {
            get {
                return ResourceManager.GetString("Quarentena_Tipo_Movimento_Saida_Invalido", resourceCulture);
            }
        }
        
        public static string Quarentena_Tipo_Movimento_Entrada_Invalido {
            get {
                return ResourceManager.GetString("Quarentena_Tipo_Movimento_Entrada_Invalido", resourceCulture);
            }
        }
        
        public static string Quarentena_Requisito_Inspecao_Pendente {
            get {
                return ResourceManager.GetString("Quarentena_Requisito_Inspecao_Pendente", resourceCulture);
            }
        }
        
        public static string Quarentena_Requisito_Inspecao_Sem_Pendencia {
            get {
                return ResourceManager.GetString("Quarentena_Requisito_Inspecao_Sem_Pendencia", resourceCulture);
            }
        }
        
        public static string Pedido_Compra_Inspecao_Recebido_Nao_Altera {
            get {
                return ResourceManager.GetString("Pedido_Compra_Inspecao_Recebido_Nao_Altera", resourceCulture);
            }
        }
        
        public static string Pedido_Compra_Item_Indicador_Preco_Invalido {
            get {
                return ResourceManager.GetString("Pedido_Compra_Item_Indicador_Preco_Invalido", resourceCulture);
            }
        }
        
        public static string Pedido_Compra_Item_Quantidade_Menor_Entregue {
            get {
                return ResourceManager.GetString("Pedido_Compra_Item_Quantidade_Menor_Entregue", resourceCulture);
            }
        }
    }
}
