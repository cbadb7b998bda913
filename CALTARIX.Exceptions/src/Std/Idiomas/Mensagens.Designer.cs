namespace CALTARIX.Exceptions.Std.Idiomas {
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
        ///   Retorna a instância de ResourceManager armazenado em cache usada por essa classe.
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
        ///   pesquisas de recursos que usam essa classe de recurso fortemente tipado.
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
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Não é possível setar o form {0} pois o mesmo já possui dados definidos..
        /// </summary>
        internal static string EVRANOCadastro_SetarFormConflito {
            get {
                return ResourceManager.GetString("EVRANOCadastro_SetarFormConflito", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Campo não preenchido: {0}.
        /// </summary>
        internal static string CampoNaoPreenchido_Exception {
            get {
                return ResourceManager.GetString("CampoNaoPreenchido_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Já existe um registro com identificação, {0}..
        /// </summary>
        internal static string CampoPresente_Exception {
            get {
                return ResourceManager.GetString("CampoPresente_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Já existe um registro com identificação, {0}..
        /// </summary>
        internal static string ChaveDuplicada_Exception {
            get {
                return ResourceManager.GetString("ChaveDuplicada_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Não foi possível conectar a Base de dados para aquisição dos dados. Detalhes: {0}.
        /// </summary>
        internal static string CrystalReports_ConexaoInvalida {
            get {
                return ResourceManager.GetString("CrystalReports_ConexaoInvalida", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Formula não existente: {0}.
        /// </summary>
        internal static string CrystalReports_FormulaInexistente {
            get {
                return ResourceManager.GetString("CrystalReports_FormulaInexistente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a O relatório não foi carregado: {0}.
        /// </summary>
        internal static string CrystalReports_NaoCarregado {
            get {
                return ResourceManager.GetString("CrystalReports_NaoCarregado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a O relatório não foi encontrado: {0}.
        /// </summary>
        internal static string CrystalReports_RelatorioNaoEncontrado {
            get {
                return ResourceManager.GetString("CrystalReports_RelatorioNaoEncontrado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Documento Inválido. Detalhes: {0}.
        /// </summary>
        internal static string DocumentoInvalido_Exception {
            get {
                return ResourceManager.GetString("DocumentoInvalido_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a O arquivo de retorno é divergente do arquivo de envio. Detalhes: {0}.
        /// </summary>
        internal static string FCI_ArquivoRetornoDivergenteEnvio_Exception {
            get {
                return ResourceManager.GetString("FCI_ArquivoRetornoDivergenteEnvio_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Formato do caminho informado incorreto. Detalhes: {0}.
        /// </summary>
        internal static string IO_CaminhoFormatoInvalido_Exception {
            get {
                return ResourceManager.GetString("IO_CaminhoFormatoInvalido_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Diretório ou arquivo não localizado. Detalhes: {0}.
        /// </summary>
        internal static string IO_CaminhoInexistente_Exception {
            get {
                return ResourceManager.GetString("IO_CaminhoInexistente_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Caminho informado não está vazio. Detalhes: {0}.
        /// </summary>
        internal static string IO_CaminhoNaoVazio_Exception {
            get {
                return ResourceManager.GetString("IO_CaminhoNaoVazio_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Unidade a qual o diretório pertence não encontrada: {0}.
        /// </summary>
        internal static string IO_UnidadeInexistente_Exception {
            get {
                return ResourceManager.GetString("IO_UnidadeInexistente_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Parâmetro fornecido é invalido. Detalhes: {0}.
        /// </summary>
        internal static string ParametroInvalido_Exception {
            get {
                return ResourceManager.GetString("ParametroInvalido_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Registro não encontrado: {0}.
        /// </summary>
        internal static string RegistroNaoEncontrado_Exception {
            get {
                return ResourceManager.GetString("RegistroNaoEncontrado_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Somente Leitura. Detalhes: {0}.
        /// </summary>
        internal static string SomenteLeitura_Exception {
            get {
                return ResourceManager.GetString("SomenteLeitura_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A tabela para cadastro de bens (VPD603) ainda não foi criada, primeiro efetue a configuração do sped (Registro 0600).
        /// </summary>
        internal static string TabelaJaExistente_Exception {
            get {
                return ResourceManager.GetString("TabelaJaExistente_Exception", resourceCulture);
            }
        }
    }
}
