namespace BriveVan.Negocios.Idiomas {
    /// <summary>
    ///   Uma classe de recurso fortemente tipado, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str, ou recrie o projeto do VS.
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
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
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
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas
        ///   as pesquisas de recursos que usam essa classe de recurso fortemente tipado.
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
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Informe o nome do arquivo que deseja carregar.
        /// </summary>
        public static string Msg_00001 {
            get {
                return ResourceManager.GetString("Msg_00001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Informe se o arquivo que deseja carregar possui a primeira linha de cabeçalho..
        /// </summary>
        public static string Msg_00002 {
            get {
                return ResourceManager.GetString("Msg_00002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a A rotina que deseja executar não pertence ao banco &apos;{0}&apos;.
        /// </summary>
        public static string Msg_00003 {
            get {
                return ResourceManager.GetString("Msg_00003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Procura uma cadeia de caracteres localizada semelhante a Processando linha {0} de {1} total..
        /// </summary>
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
        /// <summary>
        ///   Para inserir um ou mais pedidos no cabeçalho, selecione ao menos um pedido na lista à esquerda e move-lo para a direita..
        /// </summary>
        public static string Pedido_Compra_Itens_Msg_00001 {
            get {
                return ResourceManager.GetString("Pedido_Compra_Itens_Msg_00001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Para inserir um ou mais romaneios no cabeçalho, selecione ao menos um romaneio na lista à esquerda e move-lo para a direita..
        /// </summary>
        public static string Pedido_Compra_Itens_Msg_00002 {
            get {
                return ResourceManager.GetString("Pedido_Compra_Itens_Msg_00002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   O pedido já fora inserido no cabeçalho da nota, voltando para a lista..
        /// </summary>
        public static string Pedido_Compra_Itens_Msg_00003 {
            get {
                return ResourceManager.GetString("Pedido_Compra_Itens_Msg_00003", resourceCulture);
            }
        }
    }
}
