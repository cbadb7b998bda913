namespace CALTARIX.Exceptions.Idiomas {
    /// <summary>
    ///   Uma classe de recurso fortemente tipado para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Mensagens {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Mensagens() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALTARIX.Exceptions.Std.Idiomas.Mensagens", typeof(Mensagens).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos usando esta classe de recurso fortemente tipada.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a O formulário &apos;{0}&apos; já estabelecido na aplicação foi substituído por outra cópia pelo usuário.
        /// </summary>
        internal static string EVRANOCadastro_SetarFormConflito {
            get {
                return ResourceManager.GetString("EVRANOCadastro_SetarFormConflito", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Campo não preenchido: {0}.
        /// </summary>
        internal static string CampoNaoPreenchido_Exception {
            get {
                return ResourceManager.GetString("CampoNaoPreenchido_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a A aplicação está tentando recuperar uma Linha de dados de trabalho que não existe..
        /// </summary>
        internal static string CampoPresente_Exception {
            get {
                return ResourceManager.GetString("CampoPresente_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Chave duplicada: {0}.
        /// </summary>
        internal static string ChaveDuplicada_Exception {
            get {
                return ResourceManager.GetString("ChaveDuplicada_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Conexão com a base de dados inválida: {0}.
        /// </summary>
        internal static string CrystalReports_ConexaoInvalida {
            get {
                return ResourceManager.GetString("CrystalReports_ConexaoInvalida", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Fórmula inexistente ({0}) no relatório..
        /// </summary>
        internal static string CrystalReports_FormulaInexistente {
            get {
                return ResourceManager.GetString("CrystalReports_FormulaInexistente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a A aplicação Crystal Reports não pôde ser carregada ({0})..
        /// </summary>
        internal static string CrystalReports_NaoCarregado {
            get {
                return ResourceManager.GetString("CrystalReports_NaoCarregado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Não foi possível localizar o relatório &apos;{0}&apos;.
        /// </summary>
        internal static string CrystalReports_RelatorioNaoEncontrado {
            get {
                return ResourceManager.GetString("CrystalReports_RelatorioNaoEncontrado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Documento inválido: {0}.
        /// </summary>
        internal static string DocumentoInvalido_Exception {
            get {
                return ResourceManager.GetString("DocumentoInvalido_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a &apos;{0}&apos; é diferente do arquivo &apos;{1}&apos;.
        /// </summary>
        internal static string FCI_ArquivoRetornoDivergenteEnvio_Exception {
            get {
                return ResourceManager.GetString("FCI_ArquivoRetornoDivergenteEnvio_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a O formato do Camininho está incorreto: {0}.
        /// </summary>
        internal static string IO_CaminhoFormatoInvalido_Exception {
            get {
                return ResourceManager.GetString("IO_CaminhoFormatoInvalido_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a O Camininho informado não existe: {0}.
        /// </summary>
        internal static string IO_CaminhoInexistente_Exception {
            get {
                return ResourceManager.GetString("IO_CaminhoInexistente_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a O caminho informado não está vazio: {0}.
        /// </summary>
        internal static string IO_CaminhoNaoVazio_Exception {
            get {
                return ResourceManager.GetString("IO_CaminhoNaoVazio_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a A Unidade do sistema informada não existe: {0}. Verifique seu Gerenciador de dispositivos..
        /// </summary>
        internal static string IO_UnidadeInexistente_Exception {
            get {
                return ResourceManager.GetString("IO_UnidadeInexistente_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Parâmetro inválido: {0}.
        /// </summary>
        internal static string ParametroInvalido_Exception {
            get {
                return ResourceManager.GetString("ParametroInvalido_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Registro não encontrado: {0}.
        /// </summary>
        internal static string RegistroNaoEncontrado_Exception {
            get {
                return ResourceManager.GetString("RegistroNaoEncontrado_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Registro em modo de consulta: {0}.
        /// </summary>
        internal static string SomenteLeitura_Exception {
            get {
                return ResourceManager.GetString("SomenteLeitura_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres traduzida semelhante a Tabela já existe na base de dados..
        /// </summary>
        internal static string TabelaJaExistente_Exception {
            get {
                return ResourceManager.GetString("TabelaJaExistente_Exception", resourceCulture);
            }
        }
    }
}
