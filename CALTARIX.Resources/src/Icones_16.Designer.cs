namespace CALTARIX.Resources {
    
    
    /// <summary>
    ///   Uma classe de recurso fortemente tipada, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Icones_16 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Icones_16() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALTARIX.Resources.Icones_16", typeof(Icones_16).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso fortemente tipada.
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
        
        public static System.Drawing.Bitmap Adicionar {
            get {
                object obj = ResourceManager.GetObject("Adicionar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Adicionar_2 {
            get {
                object obj = ResourceManager.GetObject("Adicionar_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Adobe {
            get {
                object obj = ResourceManager.GetObject("Adobe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Anexo_1 {
            get {
                object obj = ResourceManager.GetObject("Anexo_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Arquivo_1 {
            get {
                object obj = ResourceManager.GetObject("Arquivo_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Atmos_1 {
            get {
                object obj = ResourceManager.GetObject("Atmos_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Atualizar {
            get {
                object obj = ResourceManager.GetObject("Atualizar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Atualizar_2 {
            get {
                object obj = ResourceManager.GetObject("Atualizar_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Atualizar_3 {
            get {
                object obj = ResourceManager.GetObject("Atualizar_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Atualizar_4 {
            get {
                object obj = ResourceManager.GetObject("Atualizar_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Atualizar_5 {
            get {
                object obj = ResourceManager.GetObject("Atualizar_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Buscar {
            get {
                object obj = ResourceManager.GetObject("Buscar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Buscar_2 {
            get {
                object obj = ResourceManager.GetObject("Buscar_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Cadeado_1 {
            get {
                object obj = ResourceManager.GetObject("Cadeado_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Cadeado_2 {
            get {
                object obj = ResourceManager.GetObject("Cadeado_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Cadeado_3 {
            get {
                object obj = ResourceManager.GetObject("Cadeado_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Caixa_1 {
            get {
                object obj = ResourceManager.GetObject("Caixa_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Caminhao_1 {
            get {
                object obj = ResourceManager.GetObject("Caminhao_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Cancelar {
            get {
                object obj = ResourceManager.GetObject("Cancelar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Chat {
            get {
                object obj = ResourceManager.GetObject("Chat", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Cheque_1 {
            get {
                object obj = ResourceManager.GetObject("Cheque_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Circulo_Amarelo_1 {
            get {
                object obj = ResourceManager.GetObject("Circulo_Amarelo_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Circulo_Azul_1 {
            get {
                object obj = ResourceManager.GetObject("Circulo_Azul_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Circulo_Cinza_1 {
            get {
                object obj = ResourceManager.GetObject("Circulo_Cinza_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Circulo_Laranja_1 {
            get {
                object obj = ResourceManager.GetObject("Circulo_Laranja_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Circulo_Verde_1 {
            get {
                object obj = ResourceManager.GetObject("Circulo_Verde_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Circulo_Vermelho_1 {
            get {
                object obj = ResourceManager.GetObject("Circulo_Vermelho_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Colar_1 {
            get {
                object obj = ResourceManager.GetObject("Colar_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Configuracoes {
            get {
                object obj = ResourceManager.GetObject("Configuracoes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Configuracoes_2 {
            get {
                object obj = ResourceManager.GetObject("Configuracoes_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Configuracoes_3 {
            get {
                object obj = ResourceManager.GetObject("Configuracoes_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Configuracoes_4 {
            get {
                object obj = ResourceManager.GetObject("Configuracoes_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Copiar {
            get {
                object obj = ResourceManager.GetObject("Copiar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Desfazer {
            get {
                object obj = ResourceManager.GetObject("Desfazer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Desmarcar_Todos {
            get {
                object obj = ResourceManager.GetObject("Desmarcar_Todos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Detalhar {
            get {
                object obj = ResourceManager.GetObject("Detalhar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Dinheiro_Cifrao {
            get {
                object obj = ResourceManager.GetObject("Dinheiro_Cifrao", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Dinheiro_Dolar_1 {
            get {
                object obj = ResourceManager.GetObject("Dinheiro_Dolar_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Dinheiro_Dolar_2 {
            get {
                object obj = ResourceManager.GetObject("Dinheiro_Dolar_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Dinheiro_Dolar_3 {
            get {
                object obj = ResourceManager.GetObject("Dinheiro_Dolar_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Dinheiro_Euro {
            get {
                object obj = ResourceManager.GetObject("Dinheiro_Euro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Disco_1 {
            get {
                object obj = ResourceManager.GetObject("Disco_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Disparador {
            get {
                object obj = ResourceManager.GetObject("Disparador", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Dividir_1 {
            get {
                object obj = ResourceManager.GetObject("Dividir_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Editar {
            get {
                object obj = ResourceManager.GetObject("Editar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Email_1 {
            get {
                object obj = ResourceManager.GetObject("Email_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Email_2 {
            get {
                object obj = ResourceManager.GetObject("Email_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Entrega_1 {
            get {
                object obj = ResourceManager.GetObject("Entrega_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Erro {
            get {
                object obj = ResourceManager.GetObject("Erro", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Erro_1 {
            get {
                object obj = ResourceManager.GetObject("Erro_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Escudo_1 {
            get {
                object obj = ResourceManager.GetObject("Escudo_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Estrutura_1 {
            get {
                object obj = ResourceManager.GetObject("Estrutura_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Exclamacao_1 {
            get {
                object obj = ResourceManager.GetObject("Exclamacao_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Excluir {
            get {
                object obj = ResourceManager.GetObject("Excluir", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Exportar_CSV {
            get {
                object obj = ResourceManager.GetObject("Exportar_CSV", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Exportar_HTML {
            get {
                object obj = ResourceManager.GetObject("Exportar_HTML", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Exportar_IMG {
            get {
                object obj = ResourceManager.GetObject("Exportar_IMG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Exportar_MHT {
            get {
                object obj = ResourceManager.GetObject("Exportar_MHT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Exportar_PDF {
            get {
                object obj = ResourceManager.GetObject("Exportar_PDF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Exportar_RTF {
            get {
                object obj = ResourceManager.GetObject("Exportar_RTF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Exportar_TXT {
            get {
                object obj = ResourceManager.GetObject("Exportar_TXT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Exportar_XLS {
            get {
                object obj = ResourceManager.GetObject("Exportar_XLS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Exportar_XML {
            get {
                object obj = ResourceManager.GetObject("Exportar_XML", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Facepalm {
            get {
                object obj = ResourceManager.GetObject("Facepalm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Favorito_1 {
            get {
                object obj = ResourceManager.GetObject("Favorito_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Favorito_2 {
            get {
                object obj = ResourceManager.GetObject("Favorito_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Favorito_3 {
            get {
                object obj = ResourceManager.GetObject("Favorito_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Favorito_4 {
            get {
                object obj = ResourceManager.GetObject("Favorito_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Favorito_5 {
            get {
                object obj = ResourceManager.GetObject("Favorito_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Fechar {
            get {
                object obj = ResourceManager.GetObject("Fechar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Fechar_2 {
            get {
                object obj = ResourceManager.GetObject("Fechar_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Filial {
            get {
                object obj = ResourceManager.GetObject("Filial", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Filtro_1 {
            get {
                object obj = ResourceManager.GetObject("Filtro_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Filtro_2 {
            get {
                object obj = ResourceManager.GetObject("Filtro_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Fornecedor_1 {
            get {
                object obj = ResourceManager.GetObject("Fornecedor_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Foto {
            get {
                object obj = ResourceManager.GetObject("Foto", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Funcionario {
            get {
                object obj = ResourceManager.GetObject("Funcionario", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Grafico_Barras {
            get {
                object obj = ResourceManager.GetObject("Grafico_Barras", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Grafico_Barras_2 {
            get {
                object obj = ResourceManager.GetObject("Grafico_Barras_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Grafico_Barras_3 {
            get {
                object obj = ResourceManager.GetObject("Grafico_Barras_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Grafico_Gantt {
            get {
                object obj = ResourceManager.GetObject("Grafico_Gantt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Grafico_Linhas {
            get {
                object obj = ResourceManager.GetObject("Grafico_Linhas", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Grafico_Linhas_2 {
            get {
                object obj = ResourceManager.GetObject("Grafico_Linhas_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Grafico_Pizza {
            get {
                object obj = ResourceManager.GetObject("Grafico_Pizza", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Grafico_Pizza_2 {
            get {
                object obj = ResourceManager.GetObject("Grafico_Pizza_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Grid_Colunas {
            get {
                object obj = ResourceManager.GetObject("Grid_Colunas", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Impressao_Visualizar {
            get {
                object obj = ResourceManager.GetObject("Impressao_Visualizar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Imprimir {
            get {
                object obj = ResourceManager.GetObject("Imprimir", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Informacao_1 {
            get {
                object obj = ResourceManager.GetObject("Informacao_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Interrogacao_1 {
            get {
                object obj = ResourceManager.GetObject("Interrogacao_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Invoice_1 {
            get {
                object obj = ResourceManager.GetObject("Invoice_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Layout {
            get {
                object obj = ResourceManager.GetObject("Layout", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Layout_Editar {
            get {
                object obj = ResourceManager.GetObject("Layout_Editar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Layout_Excluir {
            get {
                object obj = ResourceManager.GetObject("Layout_Excluir", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Layout_Link {
            get {
                object obj = ResourceManager.GetObject("Layout_Link", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Layout_Ok {
            get {
                object obj = ResourceManager.GetObject("Layout_Ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Like_1 {
            get {
                object obj = ResourceManager.GetObject("Like_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Limpar_1 {
            get {
                object obj = ResourceManager.GetObject("Limpar_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Limpar_Filtros {
            get {
                object obj = ResourceManager.GetObject("Limpar_Filtros", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Lista_1 {
            get {
                object obj = ResourceManager.GetObject("Lista_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Lista_2 {
            get {
                object obj = ResourceManager.GetObject("Lista_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Log {
            get {
                object obj = ResourceManager.GetObject("Log", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Log_2 {
            get {
                object obj = ResourceManager.GetObject("Log_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Marcar_Todos {
            get {
                object obj = ResourceManager.GetObject("Marcar_Todos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Menu_1 {
            get {
                object obj = ResourceManager.GetObject("Menu_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Merge {
            get {
                object obj = ResourceManager.GetObject("Merge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Moeda {
            get {
                object obj = ResourceManager.GetObject("Moeda", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Moeda_2 {
            get {
                object obj = ResourceManager.GetObject("Moeda_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Moeda_Adicionar {
            get {
                object obj = ResourceManager.GetObject("Moeda_Adicionar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Moeda_Saco {
            get {
                object obj = ResourceManager.GetObject("Moeda_Saco", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MSAccess {
            get {
                object obj = ResourceManager.GetObject("MSAccess", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Novo {
            get {
                object obj = ResourceManager.GetObject("Novo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Objeto {
            get {
                object obj = ResourceManager.GetObject("Objeto", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Ok {
            get {
                object obj = ResourceManager.GetObject("Ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OK_2 {
            get {
                object obj = ResourceManager.GetObject("OK_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OK_3 {
            get {
                object obj = ResourceManager.GetObject("OK_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap OK_4 {
            get {
                object obj = ResourceManager.GetObject("OK_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Outlook_1 {
            get {
                object obj = ResourceManager.GetObject("Outlook_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pais_Brasil {
            get {
                object obj = ResourceManager.GetObject("Pais_Brasil", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pais_Espanha {
            get {
                object obj = ResourceManager.GetObject("Pais_Espanha", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pais_EUA {
            get {
                object obj = ResourceManager.GetObject("Pais_EUA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pasta_1 {
            get {
                object obj = ResourceManager.GetObject("Pasta_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pasta_2 {
            get {
                object obj = ResourceManager.GetObject("Pasta_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pasta_Aberta {
            get {
                object obj = ResourceManager.GetObject("Pasta_Aberta", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pasta_Adicionar {
            get {
                object obj = ResourceManager.GetObject("Pasta_Adicionar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pasta_Fechada {
            get {
                object obj = ResourceManager.GetObject("Pasta_Fechada", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pasta_Remover {
            get {
                object obj = ResourceManager.GetObject("Pasta_Remover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_1 {
            get {
                object obj = ResourceManager.GetObject("Pino_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_10 {
            get {
                object obj = ResourceManager.GetObject("Pino_10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_11 {
            get {
                object obj = ResourceManager.GetObject("Pino_11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_12 {
            get {
                object obj = ResourceManager.GetObject("Pino_12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_13 {
            get {
                object obj = ResourceManager.GetObject("Pino_13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_14 {
            get {
                object obj = ResourceManager.GetObject("Pino_14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_15 {
            get {
                object obj = ResourceManager.GetObject("Pino_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_16 {
            get {
                object obj = ResourceManager.GetObject("Pino_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_17 {
            get {
                object obj = ResourceManager.GetObject("Pino_17", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_18 {
            get {
                object obj = ResourceManager.GetObject("Pino_18", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_19 {
            get {
                object obj = ResourceManager.GetObject("Pino_19", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_2 {
            get {
                object obj = ResourceManager.GetObject("Pino_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_20 {
            get {
                object obj = ResourceManager.GetObject("Pino_20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_21 {
            get {
                object obj = ResourceManager.GetObject("Pino_21", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_22 {
            get {
                object obj = ResourceManager.GetObject("Pino_22", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_23 {
            get {
                object obj = ResourceManager.GetObject("Pino_23", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_24 {
            get {
                object obj = ResourceManager.GetObject("Pino_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_25 {
            get {
                object obj = ResourceManager.GetObject("Pino_25", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_3 {
            get {
                object obj = ResourceManager.GetObject("Pino_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_4 {
            get {
                object obj = ResourceManager.GetObject("Pino_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_5 {
            get {
                object obj = ResourceManager.GetObject("Pino_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_6 {
            get {
                object obj = ResourceManager.GetObject("Pino_6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_7 {
            get {
                object obj = ResourceManager.GetObject("Pino_7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_8 {
            get {
                object obj = ResourceManager.GetObject("Pino_8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Pino_9 {
            get {
                object obj = ResourceManager.GetObject("Pino_9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap PivotTable {
            get {
                object obj = ResourceManager.GetObject("PivotTable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Play {
            get {
                object obj = ResourceManager.GetObject("Play", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Play_2 {
            get {
                object obj = ResourceManager.GetObject("Play_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Portal_1 {
            get {
                object obj = ResourceManager.GetObject("Portal_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Postit_1 {
            get {
                object obj = ResourceManager.GetObject("Postit_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Postit_2 {
            get {
                object obj = ResourceManager.GetObject("Postit_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Prioridade_1 {
            get {
                object obj = ResourceManager.GetObject("Prioridade_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Processar {
            get {
                object obj = ResourceManager.GetObject("Processar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Processar_2 {
            get {
                object obj = ResourceManager.GetObject("Processar_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Processar_3 {
            get {
                object obj = ResourceManager.GetObject("Processar_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Processar_4 {
            get {
                object obj = ResourceManager.GetObject("Processar_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Processar_5 {
            get {
                object obj = ResourceManager.GetObject("Processar_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Processar_OP {
            get {
                object obj = ResourceManager.GetObject("Processar_OP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Processar_PC {
            get {
                object obj = ResourceManager.GetObject("Processar_PC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Relogio_1 {
            get {
                object obj = ResourceManager.GetObject("Relogio_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Remover {
            get {
                object obj = ResourceManager.GetObject("Remover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Remover_2 {
            get {
                object obj = ResourceManager.GetObject("Remover_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Renomear_1 {
            get {
                object obj = ResourceManager.GetObject("Renomear_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Repositorio_Projeto {
            get {
                object obj = ResourceManager.GetObject("Repositorio_Projeto", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Repositorio_Unidade_1 {
            get {
                object obj = ResourceManager.GetObject("Repositorio_Unidade_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Revisao_1 {
            get {
                object obj = ResourceManager.GetObject("Revisao_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Revisao_2 {
            get {
                object obj = ResourceManager.GetObject("Revisao_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Revisao_Baixo_1 {
            get {
                object obj = ResourceManager.GetObject("Revisao_Baixo_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Revisao_Cima_1 {
            get {
                object obj = ResourceManager.GetObject("Revisao_Cima_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Revisao_Cima_Baixo_1 {
            get {
                object obj = ResourceManager.GetObject("Revisao_Cima_Baixo_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Revisao_Meio_1 {
            get {
                object obj = ResourceManager.GetObject("Revisao_Meio_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Revisao_Primeira_1 {
            get {
                object obj = ResourceManager.GetObject("Revisao_Primeira_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Revisao_Ultima_1 {
            get {
                object obj = ResourceManager.GetObject("Revisao_Ultima_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Salvar {
            get {
                object obj = ResourceManager.GetObject("Salvar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Salvar_Como {
            get {
                object obj = ResourceManager.GetObject("Salvar_Como", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Salvar_e_Fechar {
            get {
                object obj = ResourceManager.GetObject("Salvar_e_Fechar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Seta_Baixo_5 {
            get {
                object obj = ResourceManager.GetObject("Seta_Baixo_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Seta_Cima_5 {
            get {
                object obj = ResourceManager.GetObject("Seta_Cima_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Seta_Direita {
            get {
                object obj = ResourceManager.GetObject("Seta_Direita", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Seta_Direita_2 {
            get {
                object obj = ResourceManager.GetObject("Seta_Direita_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Seta_Direita_3 {
            get {
                object obj = ResourceManager.GetObject("Seta_Direita_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Seta_Direita_4 {
            get {
                object obj = ResourceManager.GetObject("Seta_Direita_4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Seta_Direita_5 {
            get {
                object obj = ResourceManager.GetObject("Seta_Direita_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Seta_Esquerda {
            get {
                object obj = ResourceManager.GetObject("Seta_Esquerda", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Seta_Esquerda_2 {
            get {
                object obj = ResourceManager.GetObject("Seta_Esquerda_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Seta_Esquerda_3 {
            get {
                object obj = ResourceManager.GetObject("Seta_Esquerda_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Seta_Esquerda_5 {
            get {
                object obj = ResourceManager.GetObject("Seta_Esquerda_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Shutdown {
            get {
                object obj = ResourceManager.GetObject("Shutdown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Sinal_Amarelo_1 {
            get {
                object obj = ResourceManager.GetObject("Sinal_Amarelo_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Sinal_Amarelo_2 {
            get {
                object obj = ResourceManager.GetObject("Sinal_Amarelo_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Sinal_Verde_1 {
            get {
                object obj = ResourceManager.GetObject("Sinal_Verde_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Sinal_Verde_2 {
            get {
                object obj = ResourceManager.GetObject("Sinal_Verde_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Sinal_Vermelho_1 {
            get {
                object obj = ResourceManager.GetObject("Sinal_Vermelho_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Sinal_Vermelho_2 {
            get {
                object obj = ResourceManager.GetObject("Sinal_Vermelho_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Sino_1 {
            get {
                object obj = ResourceManager.GetObject("Sino_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Split {
            get {
                object obj = ResourceManager.GetObject("Split", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SQL_1 {
            get {
                object obj = ResourceManager.GetObject("SQL_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Stop {
            get {
                object obj = ResourceManager.GetObject("Stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Supremo {
            get {
                object obj = ResourceManager.GetObject("Supremo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Tabela_1 {
            get {
                object obj = ResourceManager.GetObject("Tabela_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Tabela_Analitico {
            get {
                object obj = ResourceManager.GetObject("Tabela_Analitico", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Tabela_Sintetico {
            get {
                object obj = ResourceManager.GetObject("Tabela_Sintetico", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Tela_Cheia_1 {
            get {
                object obj = ResourceManager.GetObject("Tela_Cheia_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Tela_Cheia_2 {
            get {
                object obj = ResourceManager.GetObject("Tela_Cheia_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Tela_Cheia_3 {
            get {
                object obj = ResourceManager.GetObject("Tela_Cheia_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Template_1 {
            get {
                object obj = ResourceManager.GetObject("Template_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Token_1 {
            get {
                object obj = ResourceManager.GetObject("Token_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Transferir_1 {
            get {
                object obj = ResourceManager.GetObject("Transferir_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Unlike_1 {
            get {
                object obj = ResourceManager.GetObject("Unlike_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Usuario {
            get {
                object obj = ResourceManager.GetObject("Usuario", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Usuario_Adicionar {
            get {
                object obj = ResourceManager.GetObject("Usuario_Adicionar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Usuario_Admin {
            get {
                object obj = ResourceManager.GetObject("Usuario_Admin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Usuario_Chat {
            get {
                object obj = ResourceManager.GetObject("Usuario_Chat", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Usuario_Grupo {
            get {
                object obj = ResourceManager.GetObject("Usuario_Grupo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Usuario_Inativo {
            get {
                object obj = ResourceManager.GetObject("Usuario_Inativo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Usuario_Senha {
            get {
                object obj = ResourceManager.GetObject("Usuario_Senha", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Vazio {
            get {
                object obj = ResourceManager.GetObject("Vazio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Vendedor_1 {
            get {
                object obj = ResourceManager.GetObject("Vendedor_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Webcam_1 {
            get {
                object obj = ResourceManager.GetObject("Webcam_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Webcam_2 {
            get {
                object obj = ResourceManager.GetObject("Webcam_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Webcam_3 {
            get {
                object obj = ResourceManager.GetObject("Webcam_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Wizard_1 {
            get {
                object obj = ResourceManager.GetObject("Wizard_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
