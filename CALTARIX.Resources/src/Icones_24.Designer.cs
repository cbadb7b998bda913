namespace CALTARIX.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Icones_24 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Icones_24() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALTARIX.Resources.Icones_24", typeof(Icones_24).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static System.Drawing.Bitmap Adobe {
            get {
                object obj = ResourceManager.GetObject("Adobe", resourceCulture);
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
        
        public static System.Drawing.Bitmap Configuracoes_4 {
            get {
                object obj = ResourceManager.GetObject("Configuracoes_4", resourceCulture);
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
        
        public static System.Drawing.Bitmap Exclamacao_1 {
            get {
                object obj = ResourceManager.GetObject("Exclamacao_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Favorito_1 {
            get {
                object obj = ResourceManager.GetObject("Favorito_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Filtro_1 {
            get {
                object obj = ResourceManager.GetObject("Filtro_1", resourceCulture);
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
        
        public static System.Drawing.Bitmap Log_2 {
            get {
                object obj = ResourceManager.GetObject("Log_2", resourceCulture);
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
        
        public static System.Drawing.Bitmap Objeto {
            get {
                object obj = ResourceManager.GetObject("Objeto", resourceCulture);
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

        public static System.Drawing.Bitmap Proximo_1 {
            get {
                object obj = ResourceManager.GetObject("Proximo_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Relogio_1 {
            get {
                object obj = ResourceManager.GetObject("Relogio_1", resourceCulture);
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
        
        public static System.Drawing.Bitmap Seta_Direita_2 {
            get {
                object obj = ResourceManager.GetObject("Seta_Direita_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Seta_Direita_5 {
            get {
                object obj = ResourceManager.GetObject("Seta_Direita_5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Seta_Esquerda_2 {
            get {
                object obj = ResourceManager.GetObject("Seta_Esquerda_2", resourceCulture);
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
        
        public static System.Drawing.Bitmap Supremo {
            get {
                object obj = ResourceManager.GetObject("Supremo", resourceCulture);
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
        
        public static System.Drawing.Bitmap Vazio {
            get {
                object obj = ResourceManager.GetObject("Vazio", resourceCulture);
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
