namespace CALTARIX.Winforms.Idiomas {
    /// <summary>
    ///   Uma classe de recurso fortemente tipado, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Idioma {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Idioma() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALTARIX.Winforms.Idiomas.Idioma", typeof(Idioma).Assembly);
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
        ///   Consulta uma cadeia de caracteres localizada semelhante a Já existe um registro com esse Código.
        /// </summary>
        internal static string EVRANOCadastro_Mensagem_Codigo_Repetido {
            get {
                return ResourceManager.GetString("EVRANOCadastro_Mensagem_Codigo_Repetido", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Há dados que não foram salvos. Tem certeza que deseja fechar o Cadastro?.
        /// </summary>
        internal static string EVRANOCadastro_Mensagem_Fechar {
            get {
                return ResourceManager.GetString("EVRANOCadastro_Mensagem_Fechar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Registro excluído com Sucesso.
        /// </summary>
        internal static string EVRANOCadastro_Mensagem_Registro_Excluido {
            get {
                return ResourceManager.GetString("EVRANOCadastro_Mensagem_Registro_Excluido", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Registro não foi excluído.
        /// </summary>
        internal static string EVRANOCadastro_Mensagem_Registro_Nao_Excluido {
            get {
                return ResourceManager.GetString("EVRANOCadastro_Mensagem_Registro_Nao_Excluido", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Registro não foi salvo.
        /// </summary>
        internal static string EVRANOCadastro_Mensagem_Registro_Nao_Salvo {
            get {
                return ResourceManager.GetString("EVRANOCadastro_Mensagem_Registro_Nao_Salvo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Preencha os campos e depois clique em Salvar.
        /// </summary>
        internal static string EVRANOCadastro_Mensagem_Registro_Novo {
            get {
                return ResourceManager.GetString("EVRANOCadastro_Mensagem_Registro_Novo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Registro Salvo com Sucesso.
        /// </summary>
        internal static string EVRANOCadastro_Mensagem_Registro_Salvo {
            get {
                return ResourceManager.GetString("EVRANOCadastro_Mensagem_Registro_Salvo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Clique em Novo para criar um registro.
        /// </summary>
        internal static string EVRANOCadastro_Mensagem_Registro_Validar {
            get {
                return ResourceManager.GetString("EVRANOCadastro_Mensagem_Registro_Validar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Clique em Novo, Editar ou Duplicar para salvar.
        /// </summary>
        internal static string EVRANOCadastro_Mensagem_Registro_Validar_Salvar {
            get {
                return ResourceManager.GetString("EVRANOCadastro_Mensagem_Registro_Validar_Salvar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O campo {0} deverá ser preenchido.
        /// </summary>
        internal static string EVRANOCadastro_Msg_Validacao_Campo {
            get {
                return ResourceManager.GetString("EVRANOCadastro_Msg_Validacao_Campo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Clique aqui para exibir os dados do grid em uma tela cheia de visualização.
        /// </summary>
        internal static string EVRANOOpcoesGridView_Ampliar {
            get {
                return ResourceManager.GetString("EVRANOOpcoesGridView_Ampliar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Padrão.
        /// </summary>
        internal static string EVRANOOpcoesGridView_comboBoxEdit_Layout_Padrao {
            get {
                return ResourceManager.GetString("EVRANOOpcoesGridView_comboBoxEdit_Layout_Padrao", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a O arquivo foi salvo em:
        ///
        ///{0}.
        /// </summary>
        internal static string EVRANOOpcoesGridView_Exportcao_Mensagem {
            get {
                return ResourceManager.GetString("EVRANOOpcoesGridView_Exportcao_Mensagem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Exportação de Grid.
        /// </summary>
        internal static string EVRANOOpcoesGridView_Exportcao_Titulo {
            get {
                return ResourceManager.GetString("EVRANOOpcoesGridView_Exportcao_Titulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Retorna para a visualização normal do grid.
        /// </summary>
        internal static string EVRANOOpcoesGridView_Reduzir {
            get {
                return ResourceManager.GetString("EVRANOOpcoesGridView_Reduzir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Buscar.
        /// </summary>
        internal static string CALTARIXPesistencia_Simples_Botao_Buscar_Tooltip {
            get {
                return ResourceManager.GetString("CALTARIXPesistencia_Simples_Botao_Buscar_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Registros Localizados.
        /// </summary>
        internal static string CALTARIXPesistencia_Simples_Registros_Localizados {
            get {
                return ResourceManager.GetString("CALTARIXPesistencia_Simples_Registros_Localizados", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Dispositivo de captura de vídeo não selecionado.
        /// </summary>
        internal static string frmCapturar_Video__DeviceNaoSelecionado {
            get {
                return ResourceManager.GetString("frmCapturar_Video__DeviceNaoSelecionado", resourceCulture);
            }
        }

        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a No device found.
        /// </summary>
        internal static string frmCapturar_Video__NoDevices {
            get {
                return ResourceManager.GetString("frmCapturar_Video__NoDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Anterior.
        /// </summary>
        internal static string Titulo_Botao_Anterior {
            get {
                return ResourceManager.GetString("Titulo_Botao_Anterior", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Desfazer.
        /// </summary>
        internal static string Titulo_Botao_Desfazer {
            get {
                return ResourceManager.GetString("Titulo_Botao_Desfazer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Duplicar.
        /// </summary>
        internal static string Titulo_Botao_Duplicar {
            get {
                return ResourceManager.GetString("Titulo_Botao_Duplicar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Editar.
        /// </summary>
        internal static string Titulo_Botao_Editar {
            get {
                return ResourceManager.GetString("Titulo_Botao_Editar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Excluir.
        /// </summary>
        internal static string Titulo_Botao_Excluir {
            get {
                return ResourceManager.GetString("Titulo_Botao_Excluir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Expandir grupos.
        /// </summary>
        internal static string Titulo_Botao_Expandir_Grupos {
            get {
                return ResourceManager.GetString("Titulo_Botao_Expandir_Grupos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Fechar.
        /// </summary>
        internal static string Titulo_Botao_Fechar {
            get {
                return ResourceManager.GetString("Titulo_Botao_Fechar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Customizar.
        /// </summary>
        internal static string Titulo_Botao_Grid_Customizar_Colunas {
            get {
                return ResourceManager.GetString("Titulo_Botao_Grid_Customizar_Colunas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Imprimir.
        /// </summary>
        internal static string Titulo_Botao_Imprimir {
            get {
                return ResourceManager.GetString("Titulo_Botao_Imprimir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Imprimir/Visualizar.
        /// </summary>
        internal static string Titulo_Botao_Imprimir_Visualizar {
            get {
                return ResourceManager.GetString("Titulo_Botao_Imprimir_Visualizar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Novo.
        /// </summary>
        internal static string Titulo_Botao_Novo {
            get {
                return ResourceManager.GetString("Titulo_Botao_Novo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Primeiro.
        /// </summary>
        internal static string Titulo_Botao_Primeiro {
            get {
                return ResourceManager.GetString("Titulo_Botao_Primeiro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Procurar.
        /// </summary>
        internal static string Titulo_Botao_Procurar {
            get {
                return ResourceManager.GetString("Titulo_Botao_Procurar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Próximo.
        /// </summary>
        internal static string Titulo_Botao_Proximo {
            get {
                return ResourceManager.GetString("Titulo_Botao_Proximo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Recolher grupos.
        /// </summary>
        internal static string Titulo_Botao_Recolher_Grupos {
            get {
                return ResourceManager.GetString("Titulo_Botao_Recolher_Grupos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Salvar.
        /// </summary>
        internal static string Titulo_Botao_Salvar {
            get {
                return ResourceManager.GetString("Titulo_Botao_Salvar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Último.
        /// </summary>
        internal static string Titulo_Botao_Ultimo {
            get {
                return ResourceManager.GetString("Titulo_Botao_Ultimo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Cadastro.
        /// </summary>
        internal static string Titulo_Pagina_Cadastro {
            get {
                return ResourceManager.GetString("Titulo_Pagina_Cadastro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Ações.
        /// </summary>
        internal static string Titulo_Pagina_Cadastro_Grupo_CRUD {
            get {
                return ResourceManager.GetString("Titulo_Pagina_Cadastro_Grupo_CRUD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Fechar.
        /// </summary>
        internal static string Titulo_Pagina_Cadastro_Grupo_Fechar {
            get {
                return ResourceManager.GetString("Titulo_Pagina_Cadastro_Grupo_Fechar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Navegação.
        /// </summary>
        internal static string Titulo_Pagina_Cadastro_Grupo_Navegacao {
            get {
                return ResourceManager.GetString("Titulo_Pagina_Cadastro_Grupo_Navegacao", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Agrupamentos.
        /// </summary>
        internal static string Titulo_Pagina_Grid_Agrupamentos {
            get {
                return ResourceManager.GetString("Titulo_Pagina_Grid_Agrupamentos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Funções.
        /// </summary>
        internal static string Titulo_Pagina_Grid_Funcoes {
            get {
                return ResourceManager.GetString("Titulo_Pagina_Grid_Funcoes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consulta uma cadeia de caracteres localizada semelhante a Limpar Layout.
        /// </summary>
        internal static string uscConsulta_Pivot_Tabela_Dinamica_Limpar_Layout {
            get {
                return ResourceManager.GetString("uscConsulta_Pivot_Tabela_Dinamica_Limpar_Layout", resourceCulture);
            }
        }
    }
}
