using System;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Resources;
using CALTARIX.Resources.Packs;

namespace BriveVan.Componentes.CALTARIXResources
{
    //======================================
    // Componente dos IMAGES COLLECTIONS ...
    // --------------------------------------
    public class CALTARIXResources : System.ComponentModel.Component
    {

        #region ESTRUTURAS E ENUMERS //////////////////////////////////////////

        /// <summary>
        /// Enumerator com as imagens CALTARIX_Icons
        /// </summary>
        public enum CALTARIX_Icones_Comuns
        {
            //-----------
            SEM_IMAGEM = -1,
            //-----------
            Buscar = 0,
            Editar = 1,
            Fechar = 2,
            Novo = 3,
            Salvar = 4,
            Salvar_Como = 5,
            Salvar_e_Fechar = 6,
            Excluir = 7,
            Grid_Colunas = 8,
            Atualizar = 9,
            Processar = 10,
            Impressao_Visualizar = 11,
            Detalhar = 12,
            Copiar = 13,
            Seta_Esquerda = 14,
            Seta_Direita = 15,
            Adicionar = 16,
            Desfazer = 17,
            Remover = 18,
            Play = 19,
            Play_2 = 20,
            Stop = 21,
            Foto = 22,
            OK = 23,
            Marcar_Todos = 24,
            Imprimir = 25,
            Cancelar = 26,
            OK_2 = 27,
            Pasta_Aberta = 28,
            Limpar_Filtros = 29,
            Log = 30,
            Usuario_Senha = 31,
            Desmarcar_Todos = 32,
            ATMOS_1 = 33,
            Pasta_Fechada = 34,
            Lista_1 = 35,
            Usuario = 36,
            Usuario_Adicionar = 37,
            Usuario_Inativar = 38,
            Usuario_Chat = 39,
            Usuario_Grupo = 40,
            Favorito_1 = 41,
            Dinheiro_Cifrao = 42,
            Moeda = 43,
            Moeda_Adicionar = 44,
            Moeda_Saco = 45,
            Dinheiro_Dolar_1 = 46,
            Dinheiro_Dolar_2 = 47,
            Dinheiro_Dolar_3 = 48,
            Dinheiro_Euro = 49,
            Chat = 50,
            Funcionario = 51,
            Grafico_Barras = 52,
            Grafico_Pizza = 53,
            Seta_Direita_2 = 54,
            Grafico_Barras_2 = 55,
            Grafico_Pizza_2 = 56,
            Grafico_Linhas = 57,
            Grafico_Linhas_2 = 58,
            Moeda_2 = 59,
            Postit_1 = 60,
            Postit_2 = 61,
            Configuracoes = 62,
            MS_Access = 63,
            Erro = 64,
            Adobe = 65,
            Repositorio_Unidade_1 = 66,
            Limpar_1 = 67,
            Disco_1 = 68,
            Filial = 69,
            OK_3 = 70,
            Lista_2 = 71,
            Facepalm = 72,
            Webcam_1 = 73,
            Webcam_2 = 74,
            Webcam_3 = 75,
            Wizard_1 = 76,
            Merge = 77,
            Split = 78,
            Shutdown = 79,
            Tela_Cheia_1 = 80,
            Tela_Cheia_2 = 81,
            Filtro_1 = 82,
            Filtro_2 = 83,
            Exportar_CSV = 84,
            Exportar_HTML = 85,
            Exportar_IMG = 86,
            Exportar_MHT = 87,
            Exportar_PDF = 88,
            Exportar_RTF = 89,
            Exportar_TXT = 90,
            Exportar_XLS = 91,
            Exportar_XML = 92,
            PivotTable = 93,
            SQL_1 = 94,
            Processar_2 = 95,
            Layout = 96,
            Layout_Excluir = 97,
            Layout_Editar = 98,
            Layout_Link = 99,
            Layout_OK = 100,
            Tabela_1 = 101,
            Pasta_Adicionar = 102,
            Pasta_Remover = 103,
            Menu_1 = 104,
            Usuario_Admin = 105,
            Cheque_1 = 106,
            Tabela_Sintetico = 107,
            Tabela_Analitico = 108,
            Favorito_2 = 109,
            Revisao_1 = 110,
            Revisao_2 = 111,
            Revisao_Cima_1 = 112,
            Revisao_Baixo_1 = 113,
            Revisao_Cima_Baixo_1 = 114,
            Sinal_Verde_1 = 115,
            Sinal_Verde_2 = 116,
            Sinal_Amarelo_1 = 117,
            Sinal_Amarelo_2 = 118,
            Sinal_Vermelho_1 = 119,
            Sinal_Vermelho_2 = 120,
            Transferir_1 = 121,
            Seta_Direita_3 = 122,
            Pino_1 = 123,
            Processar_3 = 124,
            Objeto = 125,
            Processar_4 = 126,
            Processar_5 = 127,
            Grafico_Gantt = 128,
            Atualizar_2 = 129,
            Atualizar_3 = 130,
            Fechar_2 = 131,
            OK_4 = 132,
            Adicionar_2 = 133,
            Remover_2 = 134,
            Seta_Esquerda_3 = 135,
            Seta_Direita_4 = 136,
            Buscar_2 = 137,
            Atualizar_4 = 138,
            Atualizar_5 = 139,
            Favorito_3 = 140,
            Favorito_4 = 141,
            Configuracoes_2 = 142,
            Configuracoes_3 = 143,
            Token_1 = 144,
            Prioridade_1 = 145,
            Outlook_1 = 146,
            Template_1 = 147,
            Erro_1 = 148,
            Informacao_1 = 149,
            Exclamacao_1 = 150,
            Interrogacao_1 = 151,
            Portal_1 = 152,
            Relogio_1 = 153,
            Grafico_Barras_3 = 154,
            Log_2 = 155,
            Seta_Baixo_5 = 156,
            Seta_Cima_5 = 157,
            Seta_Esquerda_5 = 158,
            Seta_Direita_5 = 159,
            Email_1 = 160,
            Email_2 = 161,
            Like_1 = 162,
            Unlike_1 = 163,
            Escudo_1 = 164,
            Pais_Brasil = 165,
            Pais_Espanha = 166,
            Pais_EUA = 167,
            Processar_OP = 168,
            Processar_PC = 169,
            Cadeado_1 = 170,
            Cadeado_2 = 171,
            Arquivo_1 = 172,
            Pasta_1 = 173,
            Pasta_2 = 174,
            Vazio = 175,
            Cadeado_3 = 176,
            Sino_1 = 177,
            Tela_Cheia_3 = 178,
            Caixa_1 = 179,
            Entrega_1 = 180,
            Caminhao_1 = 181,
            Invoice_1 = 182,
            Colar_1 = 183,
            Configuracoes_4 = 184,
            Estrutura_1 = 185,
            Pino_2 = 186,
            Pino_3 = 187,
            Pino_4 = 188,
            Pino_5 = 189,
            Pino_6 = 190,
            Pino_7 = 191,
            Pino_8 = 192,
            Pino_9 = 193,
            Pino_10 = 194,
            Pino_11 = 195,
            Pino_12 = 196,
            Pino_13 = 197,
            Pino_14 = 198,
            Pino_15 = 199,
            Pino_16 = 200,
            Pino_17 = 201,
            Pino_18 = 202,
            Pino_19 = 203,
            Pino_20 = 204,
            Pino_21 = 205,
            Pino_22 = 206,
            Pino_23 = 207,
            Pino_24 = 208,
            Pino_25 = 209,
            Circulo_Azul_1 = 210,
            Circulo_Verde_1 = 211,
            Circulo_Cinza_1 = 212,
            Circulo_Laranja_1 = 213,
            Circulo_Amarelo_1 = 214,
            Circulo_Vermelho_1 = 215,
            Vendedor_1 = 216,
            Fornecedor_1 = 217,
            Supremo = 218,
            Favorito_5 = 219,
            Repositorio_Projeto = 220,
            Renomear_1 = 221,
            Anexo_Monocromatico = 222,
            Anexo_Colorido = 223
        }

        #endregion ESTRUTURAS E ENUMERS

        #region COMPONENT DESIGN //////////////////////////////////////////////

        private System.ComponentModel.IContainer components = null;

        public CALTARIXResources()
        {
            this.InitializeComponent();
        }

        public CALTARIXResources(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion COMPONENT DESIGN

        #region PROPS /////////////////////////////////////////////////////////

        public System.Drawing.Image CALTARIX_Imagem_Vazia { get; } = Icones_16.Vazio;

        #endregion PROPS

        #region METHODS ///////////////////////////////////////////////////////

        /// <summary>
        /// Método que cria o ImageCollection de 16x16 de tamanho.
        /// </summary>
        public static ImageCollection CALTARIX_Pegar_ImageCollection_16()
        {
            System.Drawing.Image CALTARIX_Image_Vazia = null;
            ImageCollection CALTARIX_Collection_Icones = new ImageCollection();
            CALTARIX_Collection_Icones.ImageSize = new System.Drawing.Size(16, 16);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Buscar);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Editar);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Fechar);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Novo);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Salvar);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Salvar_Como);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Salvar_e_Fechar);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Excluir);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Grid_Colunas);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Atualizar);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Processar);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Impressao_Visualizar);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Detalhar);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Copiar);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Seta_Esquerda);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Seta_Direita);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Adicionar);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Desfazer);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Remover);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Play);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Play_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Stop);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Foto);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Ok);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Marcar_Todos);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Imprimir);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Cancelar);
            CALTARIX_Collection_Icones.AddImage(Icones_16.OK_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pasta_Aberta);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Limpar_Filtros);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Log);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Usuario_Senha);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Desmarcar_Todos);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Atmos_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pasta_Fechada);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Lista_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Usuario);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Usuario_Adicionar);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Usuario_Inativo);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Usuario_Chat);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Usuario_Grupo);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Favorito_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Dinheiro_Cifrao);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Moeda);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Moeda_Adicionar);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Moeda_Saco);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Dinheiro_Dolar_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Dinheiro_Dolar_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Dinheiro_Dolar_3);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Dinheiro_Euro);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Chat);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Funcionario);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Grafico_Barras);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Grafico_Pizza);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Seta_Direita_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Grafico_Barras_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Grafico_Pizza_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Grafico_Linhas);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Grafico_Linhas_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Moeda_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Postit_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Postit_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Configuracoes);
            CALTARIX_Collection_Icones.AddImage(Icones_16.MSAccess);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Erro);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Adobe);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Repositorio_Unidade_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Limpar_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Disco_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Filial);
            CALTARIX_Collection_Icones.AddImage(Icones_16.OK_3);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Lista_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Facepalm);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Webcam_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Webcam_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Webcam_3);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Wizard_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Merge);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Split);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Shutdown);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Tela_Cheia_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Tela_Cheia_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Filtro_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Filtro_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Exportar_CSV);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Exportar_HTML);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Exportar_IMG);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Exportar_MHT);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Exportar_PDF);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Exportar_RTF);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Exportar_TXT);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Exportar_XLS);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Exportar_XML);
            CALTARIX_Collection_Icones.AddImage(Icones_16.PivotTable);
            CALTARIX_Collection_Icones.AddImage(Icones_16.SQL_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Processar_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Layout);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Layout_Excluir);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Layout_Editar);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Layout_Link);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Layout_Ok);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Tabela_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pasta_Adicionar);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pasta_Remover);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Menu_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Usuario_Admin);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Cheque_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Tabela_Sintetico);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Tabela_Analitico);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Favorito_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Revisao_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Revisao_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Revisao_Cima_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Revisao_Baixo_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Revisao_Cima_Baixo_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Sinal_Verde_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Sinal_Verde_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Sinal_Amarelo_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Sinal_Amarelo_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Sinal_Vermelho_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Sinal_Vermelho_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Transferir_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Seta_Direita_3);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Processar_3);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Objeto);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Processar_4);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Processar_5);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Grafico_Gantt);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Atualizar_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Atualizar_3);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Fechar_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.OK_4);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Adicionar_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Remover_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Seta_Esquerda_3);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Seta_Direita_4);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Buscar_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Atualizar_4);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Atualizar_5);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Favorito_3);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Favorito_4);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Configuracoes_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Configuracoes_3);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Token_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Prioridade_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Outlook_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Template_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Erro_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Informacao_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Exclamacao_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Interrogacao_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Portal_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Relogio_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Grafico_Barras_3);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Log_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Seta_Baixo_5);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Seta_Cima_5);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Seta_Esquerda_5);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Seta_Direita_5);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Email_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Email_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Like_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Unlike_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Escudo_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pais_Brasil);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pais_Espanha);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pais_EUA);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Processar_OP);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Processar_PC);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Cadeado_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Cadeado_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Arquivo_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pasta_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pasta_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Vazio);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Cadeado_3);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Sino_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Tela_Cheia_3);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Caixa_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Entrega_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Caminhao_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Invoice_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Colar_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Configuracoes_4);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Estrutura_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_2);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_3);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_4);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_5);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_6);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_7);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_8);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_9);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_10);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_11);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_12);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_13);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_14);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_15);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_16);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_17);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_18);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_19);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_20);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_21);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_22);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_23);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_24);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Pino_25);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Circulo_Azul_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Circulo_Verde_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Circulo_Cinza_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Circulo_Laranja_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Circulo_Amarelo_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Circulo_Vermelho_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Vendedor_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Fornecedor_1);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Supremo);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Favorito_5);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Repositorio_Projeto);
            CALTARIX_Collection_Icones.AddImage(Icones_16.Renomear_1);
            CALTARIX_Collection_Icones.AddImage(CALTARIX_Image_Vazia.CALTARIX_FromSVG(Icones_SVG.Anexo_1, 16, 16));
            CALTARIX_Collection_Icones.AddImage(CALTARIX_Image_Vazia.CALTARIX_FromSVG(_148705_Essential_Collection_SVG._148705_attachment, 16, 16));
            return CALTARIX_Collection_Icones;
        }

        /// <summary>
        /// Método que cria o ImageCollection de 32x32 de tamanho.
        /// </summary>
        public static ImageCollection CALTARIX_Pegar_ImageCollection_32()
        {
            System.Drawing.Image CALTARIX_Image_Vazia = null;
            ImageCollection CALTARIX_Collection_Icones = new ImageCollection();
            CALTARIX_Collection_Icones.ImageSize = new System.Drawing.Size(32, 32);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Buscar);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Editar);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Fechar);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Novo);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Salvar);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Salvar_Como);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Salvar_e_Fechar);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Excluir);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Grid_Colunas);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Atualizar);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Processar);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Impressao_Visualizar);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Detalhar);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Copiar);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Seta_Esquerda);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Seta_Direita);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Adicionar);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Desfazer);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Remover);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Play);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Play_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Stop);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Foto);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Ok);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Marcar_Todos);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Imprimir);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Cancelar);
            CALTARIX_Collection_Icones.AddImage(Icones_32.OK_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pasta_Aberta);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Limpar_Filtros);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Log);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Usuario_Senha);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Desmarcar_Todos);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Atmos_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pasta_Fechada);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Lista_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Usuario);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Usuario_Adicionar);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Usuario_Inativo);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Usuario_Chat);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Usuario_Grupo);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Favorito_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Dinheiro_Cifrao);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Moeda);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Moeda_Adicionar);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Moeda_Saco);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Dinheiro_Dolar_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Dinheiro_Dolar_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Dinheiro_Dolar_3);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Dinheiro_Euro);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Chat);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Funcionario);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Grafico_Barras);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Grafico_Pizza);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Seta_Direita_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Grafico_Barras_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Grafico_Pizza_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Grafico_Linhas);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Grafico_Linhas_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Moeda_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Postit_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Postit_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Configuracoes);
            CALTARIX_Collection_Icones.AddImage(Icones_32.MSAccess);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Erro);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Adobe);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Repositorio_Unidade_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Limpar_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Disco_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Filial);
            CALTARIX_Collection_Icones.AddImage(Icones_32.OK_3);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Lista_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Facepalm);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Webcam_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Webcam_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Webcam_3);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Wizard_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Merge);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Split);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Shutdown);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Tela_Cheia_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Tela_Cheia_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Filtro_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Filtro_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Exportar_CSV);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Exportar_HTML);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Exportar_IMG);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Exportar_MHT);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Exportar_PDF);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Exportar_RTF);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Exportar_TXT);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Exportar_XLS);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Exportar_XML);
            CALTARIX_Collection_Icones.AddImage(Icones_32.PivotTable);
            CALTARIX_Collection_Icones.AddImage(Icones_32.SQL_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Processar_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Layout);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Layout_Excluir);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Layout_Editar);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Layout_Link);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Layout_Ok);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Tabela_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pasta_Adicionar);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pasta_Remover);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Menu_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Usuario_Admin);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Cheque_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Tabela_Sintetico);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Tabela_Analitico);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Favorito_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Revisao_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Revisao_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Revisao_Cima_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Revisao_Baixo_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Revisao_Cima_Baixo_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Sinal_Verde_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Sinal_Verde_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Sinal_Amarelo_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Sinal_Amarelo_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Sinal_Vermelho_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Sinal_Vermelho_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Transferir_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Seta_Direita_3);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Processar_3);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Objeto);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Processar_4);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Processar_5);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Grafico_Gantt);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Atualizar_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Atualizar_3);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Fechar_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.OK_4);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Adicionar_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Remover_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Seta_Esquerda_3);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Seta_Direita_4);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Buscar_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Atualizar_4);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Atualizar_5);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Favorito_3);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Favorito_4);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Configuracoes_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Configuracoes_3);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Token_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Prioridade_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Outlook_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Template_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Erro_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Informacao_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Exclamacao_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Interrogacao_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Portal_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Relogio_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Grafico_Barras_3);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Log_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Seta_Baixo_5);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Seta_Cima_5);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Seta_Esquerda_5);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Seta_Direita_5);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Email_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Email_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Like_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Unlike_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Escudo_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pais_Brasil);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pais_Espanha);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pais_EUA);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Processar_OP);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Processar_PC);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Cadeado_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Cadeado_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Arquivo_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pasta_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pasta_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Vazio);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Cadeado_3);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Sino_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Tela_Cheia_3);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Caixa_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Entrega_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Caminhao_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Invoice_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Colar_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Configuracoes_4);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Estrutura_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_2);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_3);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_4);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_5);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_6);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_7);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_8);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_9);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_10);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_11);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_12);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_13);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_14);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_15);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_16);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_17);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_18);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_19);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_20);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_21);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_22);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_23);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_24);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Pino_25);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Circulo_Azul_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Circulo_Verde_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Circulo_Cinza_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Circulo_Laranja_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Circulo_Amarelo_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Circulo_Vermelho_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Vendedor_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Fornecedor_1);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Supremo);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Favorito_5);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Repositorio_Projeto);
            CALTARIX_Collection_Icones.AddImage(Icones_32.Renomear_1);
            CALTARIX_Collection_Icones.AddImage(CALTARIX_Image_Vazia.CALTARIX_FromSVG(Icones_SVG.Anexo_1, 32, 32));
            CALTARIX_Collection_Icones.AddImage(CALTARIX_Image_Vazia.CALTARIX_FromSVG(_148705_Essential_Collection_SVG._148705_attachment, 32, 32));
            return CALTARIX_Collection_Icones;
        }

        #endregion METHODS
    }
}
