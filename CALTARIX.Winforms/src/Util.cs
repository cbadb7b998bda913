/*
 * Builds the DevExpress ribbon and grid plumbing shared by the WinForms screens. It provides two
 * image collections whose positions are addressed by eIcones_ImageIndex_16_32, ribbon page, group
 * and button factories, a helper that adds common grid buttons and routes their clicks, a
 * column-header auto-height helper, and modal message and input dialogs. The image collections are
 * built and assigned to a RibbonControl's Images and LargeImages before buttons are created, and
 * every button then stores only an integer index, so the enum and the AddImage order must stay
 * aligned. Grid buttons carry their eBotoes value in Tag, which the shared click handler reads
 * back to raise CliqueBotao and, unless cancelled, run the grid action. The webcam overloads all
 * go through one private routine that shows a capture form and can save JPEG files, and Trabalho
 * holds a process-wide busy flag tied to the wait cursor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using CALTARIX.Resources;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils.Drawing;
using CALTARIX.Funcoes;
using CALTARIX.Winforms.Idiomas;

namespace CALTARIX.Winforms
{
    /// <summary>
    /// Aqui estão as classes para ajudar a criar as telas do Sistema
    /// </summary>
    public static class Util
    {
        #region Enumeradores...

        /// <summary>
        /// Estes enum's servirão para controlar as imagens que aparecem nos RibbonPage...
        /// </summary>
        public enum eIcones_ImageIndex_16_32 : int
        {
            /// <summary>
            /// SEM_IMAGEM is -1 so it never collides with a real image position; the factories in
            /// Funcoes_RibbonControl test for it and then leave ImageIndex or LargeImageIndex
            /// untouched, and _Iniciar uses it for an eBotoes value it does not recognise.
            /// </summary>
            SEM_IMAGEM = -1,

            /// <summary>
            /// Each value from here on is the zero-based position of an image in the collections
            /// built by Criar_ImageCollection_16 and Criar_ImageCollection_32, which add their
            /// images in this same order; Grid_Colunas = 8, for example, is the ninth AddImage call
            /// in each. Inserting or reordering a member without moving the matching AddImage lines
            /// in both builders shifts the icon of every later button.
            /// </summary>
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
            /// <summary>
            /// Este ícone pode ser usado quando um processo for executado...
            /// </summary>
            /// <remarks>
            /// Exemplo: Altera todos os selecionados...
            /// </remarks>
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
            Anexo_1 = 222,
            /// <summary>
            /// Dividir_1 = 223 is the last member, so each collection holds 224 images; a new icon
            /// would take 224 and has to be appended as the last AddImage call in both builders.
            /// </summary>
            Dividir_1 = 223,
        }

        public enum eTipo_BestFit : int
        {
            BestFit_Primeiro_Campo = 0,
            BestFit_Todos_Campos = 1,
            BestFit_Nenhum_Ajuste = 2,
        }

        #endregion // Enumeradores...

        #region Funcionalidades...

        /// <summary>
        /// Builds a new 16x16 ImageCollection from the Icones_16 resources, meant for a
        /// RibbonControl's Images property, which small button images read through ImageIndex. Each
        /// call creates a fresh collection and adds all 224 images again; nothing is cached between
        /// calls.
        /// </summary>
        public static DevExpress.Utils.ImageCollection Criar_ImageCollection_16()
        {
            // The first AddImage below becomes index 0, matching Buscar = 0 in the enum, and each
            // following call takes the next index.
            ImageCollection objIcos = new ImageCollection() { ImageSize = new Size(16, 16) };

            objIcos.AddImage(Icones_16.Buscar);
            objIcos.AddImage(Icones_16.Editar);
            objIcos.AddImage(Icones_16.Fechar);
            objIcos.AddImage(Icones_16.Novo);
            objIcos.AddImage(Icones_16.Salvar);
            objIcos.AddImage(Icones_16.Salvar_Como);
            objIcos.AddImage(Icones_16.Salvar_e_Fechar);
            objIcos.AddImage(Icones_16.Excluir);
            objIcos.AddImage(Icones_16.Grid_Colunas);
            objIcos.AddImage(Icones_16.Atualizar);
            objIcos.AddImage(Icones_16.Processar);
            objIcos.AddImage(Icones_16.Impressao_Visualizar);
            objIcos.AddImage(Icones_16.Detalhar);
            objIcos.AddImage(Icones_16.Copiar);
            objIcos.AddImage(Icones_16.Seta_Esquerda);
            objIcos.AddImage(Icones_16.Seta_Direita);
            objIcos.AddImage(Icones_16.Adicionar);
            objIcos.AddImage(Icones_16.Desfazer);
            objIcos.AddImage(Icones_16.Remover);
            objIcos.AddImage(Icones_16.Play);
            objIcos.AddImage(Icones_16.Play_2);
            objIcos.AddImage(Icones_16.Stop);
            objIcos.AddImage(Icones_16.Foto);
            // Some resource names here and below are spelled differently from their enum members
            // (Ok, Atmos_1, Usuario_Inativo, MSAccess, Layout_Ok); the link between resource and
            // enum is the position in this sequence, not the name.
            objIcos.AddImage(Icones_16.Ok);
            objIcos.AddImage(Icones_16.Marcar_Todos);
            objIcos.AddImage(Icones_16.Imprimir);
            objIcos.AddImage(Icones_16.Cancelar);
            objIcos.AddImage(Icones_16.OK_2);
            objIcos.AddImage(Icones_16.Pasta_Aberta);
            objIcos.AddImage(Icones_16.Limpar_Filtros);
            objIcos.AddImage(Icones_16.Log);
            objIcos.AddImage(Icones_16.Usuario_Senha);
            objIcos.AddImage(Icones_16.Desmarcar_Todos);
            objIcos.AddImage(Icones_16.Atmos_1);
            objIcos.AddImage(Icones_16.Pasta_Fechada);
            objIcos.AddImage(Icones_16.Lista_1);
            objIcos.AddImage(Icones_16.Usuario);
            objIcos.AddImage(Icones_16.Usuario_Adicionar);
            objIcos.AddImage(Icones_16.Usuario_Inativo);
            objIcos.AddImage(Icones_16.Usuario_Chat);
            objIcos.AddImage(Icones_16.Usuario_Grupo);
            objIcos.AddImage(Icones_16.Favorito_1);
            objIcos.AddImage(Icones_16.Dinheiro_Cifrao);
            objIcos.AddImage(Icones_16.Moeda);
            objIcos.AddImage(Icones_16.Moeda_Adicionar);
            objIcos.AddImage(Icones_16.Moeda_Saco);
            objIcos.AddImage(Icones_16.Dinheiro_Dolar_1);
            objIcos.AddImage(Icones_16.Dinheiro_Dolar_2);
            objIcos.AddImage(Icones_16.Dinheiro_Dolar_3);
            objIcos.AddImage(Icones_16.Dinheiro_Euro);
            objIcos.AddImage(Icones_16.Chat);
            objIcos.AddImage(Icones_16.Funcionario);
            objIcos.AddImage(Icones_16.Grafico_Barras);
            objIcos.AddImage(Icones_16.Grafico_Pizza);
            objIcos.AddImage(Icones_16.Seta_Direita_2);
            objIcos.AddImage(Icones_16.Grafico_Barras_2);
            objIcos.AddImage(Icones_16.Grafico_Pizza_2);
            objIcos.AddImage(Icones_16.Grafico_Linhas);
            objIcos.AddImage(Icones_16.Grafico_Linhas_2);
            objIcos.AddImage(Icones_16.Moeda_2);
            objIcos.AddImage(Icones_16.Postit_1);
            objIcos.AddImage(Icones_16.Postit_2);
            objIcos.AddImage(Icones_16.Configuracoes);
            objIcos.AddImage(Icones_16.MSAccess);
            objIcos.AddImage(Icones_16.Erro);
            objIcos.AddImage(Icones_16.Adobe);
            objIcos.AddImage(Icones_16.Repositorio_Unidade_1);
            objIcos.AddImage(Icones_16.Limpar_1);
            objIcos.AddImage(Icones_16.Disco_1);
            objIcos.AddImage(Icones_16.Filial);
            objIcos.AddImage(Icones_16.OK_3);
            objIcos.AddImage(Icones_16.Lista_2);
            objIcos.AddImage(Icones_16.Facepalm);
            objIcos.AddImage(Icones_16.Webcam_1);
            objIcos.AddImage(Icones_16.Webcam_2);
            objIcos.AddImage(Icones_16.Webcam_3);
            objIcos.AddImage(Icones_16.Wizard_1);
            objIcos.AddImage(Icones_16.Merge);
            objIcos.AddImage(Icones_16.Split);
            objIcos.AddImage(Icones_16.Shutdown);
            objIcos.AddImage(Icones_16.Tela_Cheia_1);
            objIcos.AddImage(Icones_16.Tela_Cheia_2);
            objIcos.AddImage(Icones_16.Filtro_1);
            objIcos.AddImage(Icones_16.Filtro_2);
            objIcos.AddImage(Icones_16.Exportar_CSV);
            objIcos.AddImage(Icones_16.Exportar_HTML);
            objIcos.AddImage(Icones_16.Exportar_IMG);
            objIcos.AddImage(Icones_16.Exportar_MHT);
            objIcos.AddImage(Icones_16.Exportar_PDF);
            objIcos.AddImage(Icones_16.Exportar_RTF);
            objIcos.AddImage(Icones_16.Exportar_TXT);
            objIcos.AddImage(Icones_16.Exportar_XLS);
            objIcos.AddImage(Icones_16.Exportar_XML);
            objIcos.AddImage(Icones_16.PivotTable);
            objIcos.AddImage(Icones_16.SQL_1);
            objIcos.AddImage(Icones_16.Processar_2);
            objIcos.AddImage(Icones_16.Layout);
            objIcos.AddImage(Icones_16.Layout_Excluir);
            objIcos.AddImage(Icones_16.Layout_Editar);
            objIcos.AddImage(Icones_16.Layout_Link);
            objIcos.AddImage(Icones_16.Layout_Ok);
            objIcos.AddImage(Icones_16.Tabela_1);
            objIcos.AddImage(Icones_16.Pasta_Adicionar);
            objIcos.AddImage(Icones_16.Pasta_Remover);
            objIcos.AddImage(Icones_16.Menu_1);
            objIcos.AddImage(Icones_16.Usuario_Admin);
            objIcos.AddImage(Icones_16.Cheque_1);
            objIcos.AddImage(Icones_16.Tabela_Sintetico);
            objIcos.AddImage(Icones_16.Tabela_Analitico);
            objIcos.AddImage(Icones_16.Favorito_2);
            objIcos.AddImage(Icones_16.Revisao_1);
            objIcos.AddImage(Icones_16.Revisao_2);
            objIcos.AddImage(Icones_16.Revisao_Cima_1);
            objIcos.AddImage(Icones_16.Revisao_Baixo_1);
            objIcos.AddImage(Icones_16.Revisao_Cima_Baixo_1);
            objIcos.AddImage(Icones_16.Sinal_Verde_1);
            objIcos.AddImage(Icones_16.Sinal_Verde_2);
            objIcos.AddImage(Icones_16.Sinal_Amarelo_1);
            objIcos.AddImage(Icones_16.Sinal_Amarelo_2);
            objIcos.AddImage(Icones_16.Sinal_Vermelho_1);
            objIcos.AddImage(Icones_16.Sinal_Vermelho_2);
            objIcos.AddImage(Icones_16.Transferir_1);
            objIcos.AddImage(Icones_16.Seta_Direita_3);
            objIcos.AddImage(Icones_16.Pino_1);
            objIcos.AddImage(Icones_16.Processar_3);
            objIcos.AddImage(Icones_16.Objeto);
            objIcos.AddImage(Icones_16.Processar_4);
            objIcos.AddImage(Icones_16.Processar_5);
            objIcos.AddImage(Icones_16.Grafico_Gantt);
            objIcos.AddImage(Icones_16.Atualizar_2);
            objIcos.AddImage(Icones_16.Atualizar_3);
            objIcos.AddImage(Icones_16.Fechar_2);
            objIcos.AddImage(Icones_16.OK_4);
            objIcos.AddImage(Icones_16.Adicionar_2);
            objIcos.AddImage(Icones_16.Remover_2);
            objIcos.AddImage(Icones_16.Seta_Esquerda_3);
            objIcos.AddImage(Icones_16.Seta_Direita_4);
            objIcos.AddImage(Icones_16.Buscar_2);
            objIcos.AddImage(Icones_16.Atualizar_4);
            objIcos.AddImage(Icones_16.Atualizar_5);
            objIcos.AddImage(Icones_16.Favorito_3);
            objIcos.AddImage(Icones_16.Favorito_4);
            objIcos.AddImage(Icones_16.Configuracoes_2);
            objIcos.AddImage(Icones_16.Configuracoes_3);
            objIcos.AddImage(Icones_16.Token_1);
            objIcos.AddImage(Icones_16.Prioridade_1);
            objIcos.AddImage(Icones_16.Outlook_1);
            objIcos.AddImage(Icones_16.Template_1);
            objIcos.AddImage(Icones_16.Erro_1);
            objIcos.AddImage(Icones_16.Informacao_1);
            objIcos.AddImage(Icones_16.Exclamacao_1);
            objIcos.AddImage(Icones_16.Interrogacao_1);
            objIcos.AddImage(Icones_16.Portal_1);
            objIcos.AddImage(Icones_16.Relogio_1);
            objIcos.AddImage(Icones_16.Grafico_Barras_3);
            objIcos.AddImage(Icones_16.Log_2);
            objIcos.AddImage(Icones_16.Seta_Baixo_5);
            objIcos.AddImage(Icones_16.Seta_Cima_5);
            objIcos.AddImage(Icones_16.Seta_Esquerda_5);
            objIcos.AddImage(Icones_16.Seta_Direita_5);
            objIcos.AddImage(Icones_16.Email_1);
            objIcos.AddImage(Icones_16.Email_2);
            objIcos.AddImage(Icones_16.Like_1);
            objIcos.AddImage(Icones_16.Unlike_1);
            objIcos.AddImage(Icones_16.Escudo_1);
            objIcos.AddImage(Icones_16.Pais_Brasil);
            objIcos.AddImage(Icones_16.Pais_Espanha);
            objIcos.AddImage(Icones_16.Pais_EUA);
            objIcos.AddImage(Icones_16.Processar_OP);
            objIcos.AddImage(Icones_16.Processar_PC);
            objIcos.AddImage(Icones_16.Cadeado_1);
            objIcos.AddImage(Icones_16.Cadeado_2);
            objIcos.AddImage(Icones_16.Arquivo_1);
            objIcos.AddImage(Icones_16.Pasta_1);
            objIcos.AddImage(Icones_16.Pasta_2);
            objIcos.AddImage(Icones_16.Vazio);
            objIcos.AddImage(Icones_16.Cadeado_3);
            objIcos.AddImage(Icones_16.Sino_1);
            objIcos.AddImage(Icones_16.Tela_Cheia_3);
            objIcos.AddImage(Icones_16.Caixa_1);
            objIcos.AddImage(Icones_16.Entrega_1);
            objIcos.AddImage(Icones_16.Caminhao_1);
            objIcos.AddImage(Icones_16.Invoice_1);
            objIcos.AddImage(Icones_16.Colar_1);
            objIcos.AddImage(Icones_16.Configuracoes_4);
            objIcos.AddImage(Icones_16.Estrutura_1);
            objIcos.AddImage(Icones_16.Pino_2);
            objIcos.AddImage(Icones_16.Pino_3);
            objIcos.AddImage(Icones_16.Pino_4);
            objIcos.AddImage(Icones_16.Pino_5);
            objIcos.AddImage(Icones_16.Pino_6);
            objIcos.AddImage(Icones_16.Pino_7);
            objIcos.AddImage(Icones_16.Pino_8);
            objIcos.AddImage(Icones_16.Pino_9);
            objIcos.AddImage(Icones_16.Pino_10);
            objIcos.AddImage(Icones_16.Pino_11);
            objIcos.AddImage(Icones_16.Pino_12);
            objIcos.AddImage(Icones_16.Pino_13);
            objIcos.AddImage(Icones_16.Pino_14);
            objIcos.AddImage(Icones_16.Pino_15);
            objIcos.AddImage(Icones_16.Pino_16);
            objIcos.AddImage(Icones_16.Pino_17);
            objIcos.AddImage(Icones_16.Pino_18);
            objIcos.AddImage(Icones_16.Pino_19);
            objIcos.AddImage(Icones_16.Pino_20);
            objIcos.AddImage(Icones_16.Pino_21);
            objIcos.AddImage(Icones_16.Pino_22);
            objIcos.AddImage(Icones_16.Pino_23);
            objIcos.AddImage(Icones_16.Pino_24);
            objIcos.AddImage(Icones_16.Pino_25);
            objIcos.AddImage(Icones_16.Circulo_Azul_1);
            objIcos.AddImage(Icones_16.Circulo_Verde_1);
            objIcos.AddImage(Icones_16.Circulo_Cinza_1);
            objIcos.AddImage(Icones_16.Circulo_Laranja_1);
            objIcos.AddImage(Icones_16.Circulo_Amarelo_1);
            objIcos.AddImage(Icones_16.Circulo_Vermelho_1);
            objIcos.AddImage(Icones_16.Vendedor_1);
            objIcos.AddImage(Icones_16.Fornecedor_1);
            objIcos.AddImage(Icones_16.Supremo);
            objIcos.AddImage(Icones_16.Favorito_5);
            objIcos.AddImage(Icones_16.Repositorio_Projeto);
            objIcos.AddImage(Icones_16.Renomear_1);
            objIcos.AddImage(Icones_16.Anexo_1);
            objIcos.AddImage(Icones_16.Dividir_1);

            return objIcos;
        }

        /// <summary>
        /// The 32x32 counterpart, meant for LargeImages and read through LargeImageIndex. It
        /// repeats the same 224-entry sequence from Icones_32, so a single eIcones_ImageIndex_16_32
        /// value picks the matching icon in either size.
        /// </summary>
        public static DevExpress.Utils.ImageCollection Criar_ImageCollection_32()
        {
            ImageCollection objIcos = new ImageCollection() { ImageSize = new Size(32, 32) };

            objIcos.AddImage(Icones_32.Buscar);
            objIcos.AddImage(Icones_32.Editar);
            objIcos.AddImage(Icones_32.Fechar);
            objIcos.AddImage(Icones_32.Novo);
            objIcos.AddImage(Icones_32.Salvar);
            objIcos.AddImage(Icones_32.Salvar_Como);
            objIcos.AddImage(Icones_32.Salvar_e_Fechar);
            objIcos.AddImage(Icones_32.Excluir);
            objIcos.AddImage(Icones_32.Grid_Colunas);
            objIcos.AddImage(Icones_32.Atualizar);
            objIcos.AddImage(Icones_32.Processar);
            objIcos.AddImage(Icones_32.Impressao_Visualizar);
            objIcos.AddImage(Icones_32.Detalhar);
            objIcos.AddImage(Icones_32.Copiar);
            objIcos.AddImage(Icones_32.Seta_Esquerda);
            objIcos.AddImage(Icones_32.Seta_Direita);
            objIcos.AddImage(Icones_32.Adicionar);
            objIcos.AddImage(Icones_32.Desfazer);
            objIcos.AddImage(Icones_32.Remover);
            objIcos.AddImage(Icones_32.Play);
            objIcos.AddImage(Icones_32.Play_2);
            objIcos.AddImage(Icones_32.Stop);
            objIcos.AddImage(Icones_32.Foto);
            objIcos.AddImage(Icones_32.Ok);
            objIcos.AddImage(Icones_32.Marcar_Todos);
            objIcos.AddImage(Icones_32.Imprimir);
            objIcos.AddImage(Icones_32.Cancelar);
            objIcos.AddImage(Icones_32.OK_2);
            objIcos.AddImage(Icones_32.Pasta_Aberta);
            objIcos.AddImage(Icones_32.Limpar_Filtros);
            objIcos.AddImage(Icones_32.Log);
            objIcos.AddImage(Icones_32.Usuario_Senha);
            objIcos.AddImage(Icones_32.Desmarcar_Todos);
            objIcos.AddImage(Icones_32.Atmos_1);
            objIcos.AddImage(Icones_32.Pasta_Fechada);
            objIcos.AddImage(Icones_32.Lista_1);
            objIcos.AddImage(Icones_32.Usuario);
            objIcos.AddImage(Icones_32.Usuario_Adicionar);
            objIcos.AddImage(Icones_32.Usuario_Inativo);
            objIcos.AddImage(Icones_32.Usuario_Chat);
            objIcos.AddImage(Icones_32.Usuario_Grupo);
            objIcos.AddImage(Icones_32.Favorito_1);
            objIcos.AddImage(Icones_32.Dinheiro_Cifrao);
            objIcos.AddImage(Icones_32.Moeda);
            objIcos.AddImage(Icones_32.Moeda_Adicionar);
            objIcos.AddImage(Icones_32.Moeda_Saco);
            objIcos.AddImage(Icones_32.Dinheiro_Dolar_1);
            objIcos.AddImage(Icones_32.Dinheiro_Dolar_2);
            objIcos.AddImage(Icones_32.Dinheiro_Dolar_3);
            objIcos.AddImage(Icones_32.Dinheiro_Euro);
            objIcos.AddImage(Icones_32.Chat);
            objIcos.AddImage(Icones_32.Funcionario);
            objIcos.AddImage(Icones_32.Grafico_Barras);
            objIcos.AddImage(Icones_32.Grafico_Pizza);
            objIcos.AddImage(Icones_32.Seta_Direita_2);
            objIcos.AddImage(Icones_32.Grafico_Barras_2);
            objIcos.AddImage(Icones_32.Grafico_Pizza_2);
            objIcos.AddImage(Icones_32.Grafico_Linhas);
            objIcos.AddImage(Icones_32.Grafico_Linhas_2);
            objIcos.AddImage(Icones_32.Moeda_2);
            objIcos.AddImage(Icones_32.Postit_1);
            objIcos.AddImage(Icones_32.Postit_2);
            objIcos.AddImage(Icones_32.Configuracoes);
            objIcos.AddImage(Icones_32.MSAccess);
            objIcos.AddImage(Icones_32.Erro);
            objIcos.AddImage(Icones_32.Adobe);
            objIcos.AddImage(Icones_32.Repositorio_Unidade_1);
            objIcos.AddImage(Icones_32.Limpar_1);
            objIcos.AddImage(Icones_32.Disco_1);
            objIcos.AddImage(Icones_32.Filial);
            objIcos.AddImage(Icones_32.OK_3);
            objIcos.AddImage(Icones_32.Lista_2);
            objIcos.AddImage(Icones_32.Facepalm);
            objIcos.AddImage(Icones_32.Webcam_1);
            objIcos.AddImage(Icones_32.Webcam_2);
            objIcos.AddImage(Icones_32.Webcam_3);
            objIcos.AddImage(Icones_32.Wizard_1);
            objIcos.AddImage(Icones_32.Merge);
            objIcos.AddImage(Icones_32.Split);
            objIcos.AddImage(Icones_32.Shutdown);
            objIcos.AddImage(Icones_32.Tela_Cheia_1);
            objIcos.AddImage(Icones_32.Tela_Cheia_2);
            objIcos.AddImage(Icones_32.Filtro_1);
            objIcos.AddImage(Icones_32.Filtro_2);
            objIcos.AddImage(Icones_32.Exportar_CSV);
            objIcos.AddImage(Icones_32.Exportar_HTML);
            objIcos.AddImage(Icones_32.Exportar_IMG);
            objIcos.AddImage(Icones_32.Exportar_MHT);
            objIcos.AddImage(Icones_32.Exportar_PDF);
            objIcos.AddImage(Icones_32.Exportar_RTF);
            objIcos.AddImage(Icones_32.Exportar_TXT);
            objIcos.AddImage(Icones_32.Exportar_XLS);
            objIcos.AddImage(Icones_32.Exportar_XML);
            objIcos.AddImage(Icones_32.PivotTable);
            objIcos.AddImage(Icones_32.SQL_1);
            objIcos.AddImage(Icones_32.Processar_2);
            objIcos.AddImage(Icones_32.Layout);
            objIcos.AddImage(Icones_32.Layout_Excluir);
            objIcos.AddImage(Icones_32.Layout_Editar);
            objIcos.AddImage(Icones_32.Layout_Link);
            objIcos.AddImage(Icones_32.Layout_Ok);
            objIcos.AddImage(Icones_32.Tabela_1);
            objIcos.AddImage(Icones_32.Pasta_Adicionar);
            objIcos.AddImage(Icones_32.Pasta_Remover);
            objIcos.AddImage(Icones_32.Menu_1);
            objIcos.AddImage(Icones_32.Usuario_Admin);
            objIcos.AddImage(Icones_32.Cheque_1);
            objIcos.AddImage(Icones_32.Tabela_Sintetico);
            objIcos.AddImage(Icones_32.Tabela_Analitico);
            objIcos.AddImage(Icones_32.Favorito_2);
            objIcos.AddImage(Icones_32.Revisao_1);
            objIcos.AddImage(Icones_32.Revisao_2);
            objIcos.AddImage(Icones_32.Revisao_Cima_1);
            objIcos.AddImage(Icones_32.Revisao_Baixo_1);
            objIcos.AddImage(Icones_32.Revisao_Cima_Baixo_1);
            objIcos.AddImage(Icones_32.Sinal_Verde_1);
            objIcos.AddImage(Icones_32.Sinal_Verde_2);
            objIcos.AddImage(Icones_32.Sinal_Amarelo_1);
            objIcos.AddImage(Icones_32.Sinal_Amarelo_2);
            objIcos.AddImage(Icones_32.Sinal_Vermelho_1);
            objIcos.AddImage(Icones_32.Sinal_Vermelho_2);
            objIcos.AddImage(Icones_32.Transferir_1);
            objIcos.AddImage(Icones_32.Seta_Direita_3);
            objIcos.AddImage(Icones_32.Pino_1);
            objIcos.AddImage(Icones_32.Processar_3);
            objIcos.AddImage(Icones_32.Objeto);
            objIcos.AddImage(Icones_32.Processar_4);
            objIcos.AddImage(Icones_32.Processar_5);
            objIcos.AddImage(Icones_32.Grafico_Gantt);
            objIcos.AddImage(Icones_32.Atualizar_2);
            objIcos.AddImage(Icones_32.Atualizar_3);
            objIcos.AddImage(Icones_32.Fechar_2);
            objIcos.AddImage(Icones_32.OK_4);
            objIcos.AddImage(Icones_32.Adicionar_2);
            objIcos.AddImage(Icones_32.Remover_2);
            objIcos.AddImage(Icones_32.Seta_Esquerda_3);
            objIcos.AddImage(Icones_32.Seta_Direita_4);
            objIcos.AddImage(Icones_32.Buscar_2);
            objIcos.AddImage(Icones_32.Atualizar_4);
            objIcos.AddImage(Icones_32.Atualizar_5);
            objIcos.AddImage(Icones_32.Favorito_3);
            objIcos.AddImage(Icones_32.Favorito_4);
            objIcos.AddImage(Icones_32.Configuracoes_2);
            objIcos.AddImage(Icones_32.Configuracoes_3);
            objIcos.AddImage(Icones_32.Token_1);
            objIcos.AddImage(Icones_32.Prioridade_1);
            objIcos.AddImage(Icones_32.Outlook_1);
            objIcos.AddImage(Icones_32.Template_1);
            objIcos.AddImage(Icones_32.Erro_1);
            objIcos.AddImage(Icones_32.Informacao_1);
            objIcos.AddImage(Icones_32.Exclamacao_1);
            objIcos.AddImage(Icones_32.Interrogacao_1);
            objIcos.AddImage(Icones_32.Portal_1);
            objIcos.AddImage(Icones_32.Relogio_1);
            objIcos.AddImage(Icones_32.Grafico_Barras_3);
            objIcos.AddImage(Icones_32.Log_2);
            objIcos.AddImage(Icones_32.Seta_Baixo_5);
            objIcos.AddImage(Icones_32.Seta_Cima_5);
            objIcos.AddImage(Icones_32.Seta_Esquerda_5);
            objIcos.AddImage(Icones_32.Seta_Direita_5);
            objIcos.AddImage(Icones_32.Email_1);
            objIcos.AddImage(Icones_32.Email_2);
            objIcos.AddImage(Icones_32.Like_1);
            objIcos.AddImage(Icones_32.Unlike_1);
            objIcos.AddImage(Icones_32.Escudo_1);
            objIcos.AddImage(Icones_32.Pais_Brasil);
            objIcos.AddImage(Icones_32.Pais_Espanha);
            objIcos.AddImage(Icones_32.Pais_EUA);
            objIcos.AddImage(Icones_32.Processar_OP);
            objIcos.AddImage(Icones_32.Processar_PC);
            objIcos.AddImage(Icones_32.Cadeado_1);
            objIcos.AddImage(Icones_32.Cadeado_2);
            objIcos.AddImage(Icones_32.Arquivo_1);
            objIcos.AddImage(Icones_32.Pasta_1);
            objIcos.AddImage(Icones_32.Pasta_2);
            objIcos.AddImage(Icones_32.Vazio);
            objIcos.AddImage(Icones_32.Cadeado_3);
            objIcos.AddImage(Icones_32.Sino_1);
            objIcos.AddImage(Icones_32.Tela_Cheia_3);
            objIcos.AddImage(Icones_32.Caixa_1);
            objIcos.AddImage(Icones_32.Entrega_1);
            objIcos.AddImage(Icones_32.Caminhao_1);
            objIcos.AddImage(Icones_32.Invoice_1);
            objIcos.AddImage(Icones_32.Colar_1);
            objIcos.AddImage(Icones_32.Configuracoes_4);
            objIcos.AddImage(Icones_32.Estrutura_1);
            objIcos.AddImage(Icones_32.Pino_2);
            objIcos.AddImage(Icones_32.Pino_3);
            objIcos.AddImage(Icones_32.Pino_4);
            objIcos.AddImage(Icones_32.Pino_5);
            objIcos.AddImage(Icones_32.Pino_6);
            objIcos.AddImage(Icones_32.Pino_7);
            objIcos.AddImage(Icones_32.Pino_8);
            objIcos.AddImage(Icones_32.Pino_9);
            objIcos.AddImage(Icones_32.Pino_10);
            objIcos.AddImage(Icones_32.Pino_11);
            objIcos.AddImage(Icones_32.Pino_12);
            objIcos.AddImage(Icones_32.Pino_13);
            objIcos.AddImage(Icones_32.Pino_14);
            objIcos.AddImage(Icones_32.Pino_15);
            objIcos.AddImage(Icones_32.Pino_16);
            objIcos.AddImage(Icones_32.Pino_17);
            objIcos.AddImage(Icones_32.Pino_18);
            objIcos.AddImage(Icones_32.Pino_19);
            objIcos.AddImage(Icones_32.Pino_20);
            objIcos.AddImage(Icones_32.Pino_21);
            objIcos.AddImage(Icones_32.Pino_22);
            objIcos.AddImage(Icones_32.Pino_23);
            objIcos.AddImage(Icones_32.Pino_24);
            objIcos.AddImage(Icones_32.Pino_25);
            objIcos.AddImage(Icones_32.Circulo_Azul_1);
            objIcos.AddImage(Icones_32.Circulo_Verde_1);
            objIcos.AddImage(Icones_32.Circulo_Cinza_1);
            objIcos.AddImage(Icones_32.Circulo_Laranja_1);
            objIcos.AddImage(Icones_32.Circulo_Amarelo_1);
            objIcos.AddImage(Icones_32.Circulo_Vermelho_1);
            objIcos.AddImage(Icones_32.Vendedor_1);
            objIcos.AddImage(Icones_32.Fornecedor_1);
            objIcos.AddImage(Icones_32.Supremo);
            objIcos.AddImage(Icones_32.Favorito_5);
            objIcos.AddImage(Icones_32.Repositorio_Projeto);
            objIcos.AddImage(Icones_32.Renomear_1);
            objIcos.AddImage(Icones_32.Anexo_1);
            objIcos.AddImage(Icones_32.Dividir_1);

            return objIcos;
        }

        /// <summary>
        /// Este método monta automaticamente o RibbonControl de cada formulário de Cadastro...
        /// </summary>
        /// <param name="objRibbonControl">O objeto ribbon control aonde será montado o formulário...</param>
        public static void Montar_RibbonControl(DevExpress.XtraBars.Ribbon.RibbonControl objRibbonControl)
        {
            // Builds the standard register page: a CRUD group with Novo, Editar, Salvar and
            // Excluir buttons, and a separate group with a Fechar button. A null control is
            // rejected with a plain Exception before anything is changed.
            if (objRibbonControl == null)
            {
                throw new Exception("RibbonControl Inválido!"); /* Aviso */
            }

            // Both collections are rebuilt and assigned to the control, replacing whatever Images
            // and LargeImages it had, so the indices set below resolve against the enum's order.
            ImageCollection objIcos16 = Criar_ImageCollection_16();
            ImageCollection objIcos32 = Criar_ImageCollection_32();

            // Primeira coisa é atualizar as imagens do RibbonControl:
            objRibbonControl.Images = objIcos16;
            objRibbonControl.LargeImages = objIcos32;

            RibbonPage objPagina;

            // Verificar se já existe alguma página...
            if (objRibbonControl.Pages.Count > 0)
            {
                // An existing first page is reused and retitled rather than a second page being
                // added; groups it already holds stay, and the new groups are appended after them.
                objPagina = objRibbonControl.Pages[0];
                objPagina.Text = Idioma.Titulo_Pagina_Cadastro;
            }
            else
            {
                objPagina = new RibbonPage(Idioma.Titulo_Pagina_Cadastro);
            }

            // The page name is "RibbonPage_" followed by the localized title as it is, spaces
            // included; _Iniciar, by contrast, replaces spaces with underscores when it builds its
            // page name.
            objPagina.Name = string.Format("RibbonPage_{0}", Idioma.Titulo_Pagina_Cadastro);
            // The Contains check keeps a reused page from being added a second time, so only a
            // newly constructed page is added here.
            if (!objRibbonControl.Pages.Contains(objPagina))
                objRibbonControl.Pages.Add(objPagina);

            // Vou criar os grupos de botões...
            // Grupo 1: Botoes CRUD....
            RibbonPageGroup objGrupo1 = new RibbonPageGroup(Idioma.Titulo_Pagina_Cadastro_Grupo_CRUD);
            // The groups and buttons from here on are created on every call, so running this
            // method twice on the same control leaves two CRUD groups and two Fechar groups on the
            // first page.
            objGrupo1.Name = string.Format("RibbonPageGroup_{0}", Idioma.Titulo_Pagina_Cadastro_Grupo_CRUD);
            // AllowTextClipping false keeps the group caption from being cut off, so the group
            // widens to fit the localized text.
            objGrupo1.AllowTextClipping = false;
            objPagina.Groups.Add(objGrupo1);

            // Agora vou criar os Botões CRUD:
            // Botao CRUD 1 - Novo:
            BarButtonItem objBotao_Cadastro_CRUD_Novo = objRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Novo);
            // The same enum value goes to ImageIndex and LargeImageIndex because both collections
            // share one order; Novo = 3 shows the fourth image of the 16-pixel set in small mode
            // and of the 32-pixel set in large mode.
            objBotao_Cadastro_CRUD_Novo.ImageIndex = (int)eIcones_ImageIndex_16_32.Novo;
            objBotao_Cadastro_CRUD_Novo.LargeImageIndex = (int)eIcones_ImageIndex_16_32.Novo;
            // Items.CreateButton registers the item with the ribbon, and adding it to ItemLinks is
            // what makes it appear in the group. No ItemClick handler and no Name are attached to
            // these buttons here.
            objGrupo1.ItemLinks.Add(objBotao_Cadastro_CRUD_Novo);

            // Botao CRUD 2 - Editar:
            BarButtonItem objBotao_Cadastro_CRUD_Editar = objRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Editar);
            objBotao_Cadastro_CRUD_Editar.ImageIndex = (int)eIcones_ImageIndex_16_32.Editar;
            objBotao_Cadastro_CRUD_Editar.LargeImageIndex = (int)eIcones_ImageIndex_16_32.Editar;
            objGrupo1.ItemLinks.Add(objBotao_Cadastro_CRUD_Editar);

            // Botao CRUD 3 - Salvar:
            BarButtonItem objBotao_Cadastro_CRUD_Salvar = objRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Salvar);
            objBotao_Cadastro_CRUD_Salvar.ImageIndex = (int)eIcones_ImageIndex_16_32.Salvar;
            objBotao_Cadastro_CRUD_Salvar.LargeImageIndex = (int)eIcones_ImageIndex_16_32.Salvar;
            objGrupo1.ItemLinks.Add(objBotao_Cadastro_CRUD_Salvar);

            // Botao CRUD 4 - Excluir:
            BarButtonItem objBotao_Cadastro_CRUD_Excluir = objRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Excluir);
            objBotao_Cadastro_CRUD_Excluir.ImageIndex = (int)eIcones_ImageIndex_16_32.Excluir;
            objBotao_Cadastro_CRUD_Excluir.LargeImageIndex = (int)eIcones_ImageIndex_16_32.Excluir;
            objGrupo1.ItemLinks.Add(objBotao_Cadastro_CRUD_Excluir);

            // Grupo 2: Botao Fechar
            RibbonPageGroup objGrupo2 = new RibbonPageGroup(Idioma.Titulo_Pagina_Cadastro_Grupo_Fechar);
            // Fechar gets its own group so it sits apart from the CRUD buttons on the same page.
            objGrupo2.Name = string.Format("RibbonPageGroup_{0}", Idioma.Titulo_Pagina_Cadastro_Grupo_Fechar);
            objGrupo2.AllowTextClipping = false;
            objPagina.Groups.Add(objGrupo2);

            // Agora vou criar o Botão Fechar
            BarButtonItem objBotao_Cadastro_Fechar = objRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Fechar);
            objBotao_Cadastro_Fechar.ImageIndex = (int)eIcones_ImageIndex_16_32.Fechar;
            objBotao_Cadastro_Fechar.LargeImageIndex = (int)eIcones_ImageIndex_16_32.Fechar;
            objGrupo2.ItemLinks.Add(objBotao_Cadastro_Fechar);
        }

        private static void Adicionar_BarButtonItem(RibbonPageGroup objRibbonPageGroup, string Caption)
        {
            
        }

        /// <summary>
        /// Groups the grid helpers: key extraction from checked or selected rows, the ribbon button
        /// helper for common grid actions, and the column-header auto-height helper.
        /// </summary>
        public static class Funcoes_GridView
        {
            /// <summary>
            /// Identifies each grid action; every button BotoesGridHelper creates stores its value
            /// in Tag and objBotao_ItemClick casts it back. A new value needs a branch in both
            /// _Iniciar and objBotao_ItemClick; without them its button gets the "!ERRO!" caption
            /// and a click runs no grid action.
            /// </summary>
            public enum eBotoes
            {
                Btn_Customizar_Colunas = 1,
                Btn_Visualizar_Impressao = 2,
                Btn_Recolher_Grupos = 3,
                Btn_Expandir_Grupos = 4
            }

            /// <summary>
            /// Pega a chaves dos registros marcados no campo de seleção de um grid...
            /// </summary>
            /// <param name="objGridView">Objeto GridView</param>
            /// <param name="sCampo_Selecao_FieldName">Campo que é bool no grid e mostrado para o Usário selecionar os itens...</param>
            /// <param name="sCampo_Chave_FieldName">Campo com a chave do objeto...</param>
            /// <returns>Retorna uma lista de Chaves dos itens que estão selecionados...</returns>
            public static List<string> Pegar_Chaves(GridView objGridView, string sCampo_Selecao_FieldName, string sCampo_Chave_FieldName)
            {
                // Collects keys as strings, through ToString, from rows whose boolean selection
                // column is true; when no row is checked it falls back to the focused row.
                List<string> objRetorno = new List<string>();

                // An empty or whitespace selection field name returns the empty list at once,
                // without the focused-row fallback further down.
                if (string.IsNullOrWhiteSpace(sCampo_Selecao_FieldName)) return objRetorno;
                if (!string.IsNullOrWhiteSpace(sCampo_Selecao_FieldName))
                {
                    try
                    {
                        // Seleciona os Reg
                        for (int RowHandle = 0; RowHandle <= objGridView.DataRowCount - 1; RowHandle++)
                        {
                            // The loop walks row handles 0 to DataRowCount - 1, the data rows of
                            // the view. The cast unboxes the cell directly to bool, so a null or
                            // DBNull cell throws instead of counting as false. Example: checks
                            // false, true, true on three rows give the keys of rows 1 and 2.
                            if ((bool)objGridView.GetRowCellValue(RowHandle, sCampo_Selecao_FieldName))
                                objRetorno.Add(objGridView.GetRowCellValue(RowHandle, sCampo_Chave_FieldName).ToString());
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

                // With nothing checked, a non-negative FocusedRowHandle, meaning a data row rather
                // than a group row or no focus, supplies one key, so the action still applies to
                // the row the user is on; nothing checked with row 4 focused gives a list holding
                // row 4's key.
                if ((objRetorno.Count == 0) && (objGridView.FocusedRowHandle >= 0))
                {
                    objRetorno.Add(objGridView.GetFocusedRowCellValue(sCampo_Chave_FieldName).ToString());
                }
                return objRetorno;
            }

            /// <summary>
            /// Pega a chaves dos registros selecionados de um grid
            /// </summary>
            /// <param name="objGridView">Objeto GridView</param>
            /// <param name="sCampo_Chave_FieldName">Campo com a chave do objeto...</param>
            /// <returns>Retorna uma lista de Chaves dos itens que estão selecionados...</returns>
            public static List<string> Pegar_Chaves(GridView objGridView, string sCampo_Chave_FieldName)
            {
                // Same result shape as the checkbox overload, but driven by the grid's own row
                // selection through GetSelectedRows.
                List<string> objRetorno = new List<string>();

                // Seleciona os Reg
                foreach (var iRowHandle in objGridView.GetSelectedRows())
                {
                    // ToString is called on the key cell, so a null key on any selected row throws
                    // here.
                    objRetorno.Add(objGridView.GetRowCellValue(iRowHandle, sCampo_Chave_FieldName).ToString());
                }
                // Same fallback as the checkbox overload: an empty selection with a focused data
                // row returns that row's key, and with no focused row the list stays empty.
                if ((objRetorno.Count == 0) && (objGridView.FocusedRowHandle >= 0))
                {
                    objRetorno.Add(objGridView.GetFocusedRowCellValue(sCampo_Chave_FieldName).ToString());
                }
                return objRetorno;
            }

            /// <summary>
            /// Event data for BotoesGridHelper.CliqueBotao: which action (Tipo_Botao) and which
            /// ribbon item (Botao) were clicked, plus Cancelar, which a handler sets to true to
            /// suppress the helper's built-in action.
            /// </summary>
            public class BotoesGridEventArgs : EventArgs
            {
                /// <summary>
                /// Starts false, so the built-in action runs unless a subscriber changes it; all
                /// subscribers share one instance, so with several handlers the last write wins.
                /// </summary>
                bool myCancelar = false;
                readonly BarItem myBotao;
                readonly eBotoes myTipo_Botao;

                public BotoesGridEventArgs(BarItem objBotao, eBotoes eTipo_Botao)
                {
                    myBotao = objBotao;
                    myTipo_Botao = eTipo_Botao;
                }

                public eBotoes Tipo_Botao
                {
                    get { return myTipo_Botao; }
                }

                public BarItem Botao
                {
                    get { return myBotao; }
                }

                public bool Cancelar
                {
                    get { return myCancelar; }
                    set { myCancelar = value; }
                }
            }

            /// <summary>
            /// Puts ribbon buttons for column customization, print preview and collapsing or
            /// expanding groups on a RibbonControl, and applies them to one GridView. Order of use:
            /// construct with grid and ribbon, optionally subscribe to CliqueBotao, then call one
            /// Iniciar overload; the buttons exist only after Iniciar.
            /// </summary>
            public class BotoesGridHelper
            {
                /// <summary>
                /// The grid every button action works on; a null value turns each action into a
                /// no-op, because every private action checks it first.
                /// </summary>
                DevExpress.XtraGrid.Views.Grid.GridView myGridView_Controlado;
                DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
                /// <summary>
                /// Remembers whether the last customization click opened the column chooser, so the
                /// same button alternates between ColumnsCustomization and DestroyCustomization; it
                /// starts false, so the first click opens it.
                /// </summary>
                bool myGrid_Coluna_Visivel = false;
                /// <summary>
                /// Write-only, so the owner can point the existing buttons at another GridView and
                /// the next click uses the new one; the customization toggle flag is not reset by
                /// the switch.
                /// </summary>
                public DevExpress.XtraGrid.Views.Grid.GridView GridView_Controlado
                {
                    set { myGridView_Controlado = value; }
                }
                /// <summary>
                /// Raised on every button click before the built-in action, with the same
                /// BotoesGridEventArgs instance that is checked for Cancelar afterwards.
                /// </summary>
                public event EventHandler<BotoesGridEventArgs> CliqueBotao;

                /// <summary>
                /// The null-conditional invoke means a click with no subscribers goes straight to
                /// the built-in action.
                /// </summary>
                protected void OnCliqueBotaoEvent(BotoesGridEventArgs e)
                {
                    CliqueBotao?.Invoke(this, e);
                }

                /// <summary>
                /// The four actions, in the order their buttons are created by the overloads that
                /// take no button list.
                /// </summary>
                eBotoes[] Botoes_Default = new eBotoes[] {
                    eBotoes.Btn_Customizar_Colunas,
                    eBotoes.Btn_Visualizar_Impressao,
                    eBotoes.Btn_Recolher_Grupos,
                    eBotoes.Btn_Expandir_Grupos
                };

                /// <summary>
                /// Replaces the ribbon's Images and LargeImages unconditionally with the given
                /// collections; these must follow the eIcones_ImageIndex_16_32 order, because the
                /// buttons created later store only indices into them. A null ribbon throws here.
                /// </summary>
                public BotoesGridHelper(DevExpress.XtraGrid.Views.Grid.GridView objGridView, DevExpress.XtraBars.Ribbon.RibbonControl objRibbonControl, DevExpress.Utils.ImageCollection objImageCollection_16, DevExpress.Utils.ImageCollection objImageCollection_32)
                {
                    myGridView_Controlado = objGridView;
                    myRibbonControl = objRibbonControl;
                    myRibbonControl.Images = objImageCollection_16;
                    myRibbonControl.LargeImages = objImageCollection_32;
                }

                /// <summary>
                /// Keeps the ribbon's collections when both are already set; if either is missing,
                /// both are replaced by freshly built Util collections so the enum indices resolve.
                /// </summary>
                public BotoesGridHelper(DevExpress.XtraGrid.Views.Grid.GridView objGridView, DevExpress.XtraBars.Ribbon.RibbonControl objRibbonControl)
                {
                    myGridView_Controlado = objGridView;
                    myRibbonControl = objRibbonControl;
                    if ((myRibbonControl.Images == null) || (myRibbonControl.LargeImages == null))
                    {
                        myRibbonControl.Images = Util.Criar_ImageCollection_16();
                        myRibbonControl.LargeImages = Util.Criar_ImageCollection_32();
                    }
                }

                /// <summary>
                /// Default layout: a separate page, with the column and print buttons in one group
                /// and the collapse and expand buttons in a second group; this is the only public
                /// overload that splits the groups.
                /// </summary>
                public void Iniciar()
                {
                    _Iniciar(true, true, Botoes_Default);
                }

                /// <summary>
                /// Este método cria os botões de opções do Grid automaticamente, com parametros default...
                /// </summary>
                /// <param name="bEmPaginaSeparada">Se passar false, será adicionado na primeira página do RibbonControl, se for true, cria uma página separada...</param>
                public void Iniciar(bool bEmPaginaSeparada)
                {
                    // Uses all four default buttons in a single group; passing false places them
                    // on the ribbon's first page when one exists.
                    _Iniciar(bEmPaginaSeparada, false, Botoes_Default);
                }

                public void Iniciar(bool bEmPaginaSeparada, params eBotoes[] Botoes)
                {
                    // Takes a custom button list, created in the order given and always in one
                    // group; repeated values create repeated buttons, and an empty list leaves a
                    // group with no buttons.
                    _Iniciar(bEmPaginaSeparada, false, Botoes);
                }

                /// <summary>
                /// Este método cria os botões de opções do Grid automaticamente, com parametros default...
                /// </summary>
                /// <param name="bEmPaginaSeparada">Se passar false, será adicionado na primeira página do RibbonControl, se for true, cria uma página separada...</param>
                /// <param name="bEmGruposSeparados">Se passar true, cria um grupo separado para os botões de agrupar/organizar.</param>
                private void _Iniciar(bool bEmPaginaSeparada, bool bEmGruposSeparados, params eBotoes[] Botoes)
                {
                    // Creates or reuses the page, adds the groups, then one button per eBotoes
                    // value, each wired to objBotao_ItemClick.
                    RibbonPage objPagina;

                    // The name is "RibbonPage_" plus the localized title with spaces turned into
                    // underscores, so a title such as "Grid Funcoes" gives
                    // "RibbonPage_Grid_Funcoes"; only the name changes, the visible caption keeps
                    // its spaces.
                    string sRibbonPage_Name = string.Format("RibbonPage_{0}", Idioma.Titulo_Pagina_Grid_Funcoes.ToString().Replace(" ", "_"));
                    // The first page is reused only when it exists and no separate page was asked
                    // for; a ribbon without pages always gets a new page, and every call with
                    // bEmPaginaSeparada true adds one more page.
                    if ((myRibbonControl.Pages.Count > 0) && (!bEmPaginaSeparada))
                    {
                        objPagina = myRibbonControl.Pages[0];
                    }
                    else
                    {
                        objPagina = Funcoes_RibbonControl.Criar_Pagina(myRibbonControl, Idioma.Titulo_Pagina_Grid_Funcoes.ToString(), sRibbonPage_Name);
                    }

                    // A new functions group is added on every call, even when the page is reused.
                    RibbonPageGroup objGrupo_Funcoes = Funcoes_RibbonControl.Criar_Grupo(objPagina, Idioma.Titulo_Pagina_Grid_Funcoes, string.Format("RibbonPageGroup_{0}", Idioma.Titulo_Pagina_Grid_Funcoes.ToString().Replace(" ", "_")));

                    // Stays null unless the groups are split; the collapse and expand branches
                    // choose it only under the same bEmGruposSeparados condition, so a null group
                    // never reaches Criar_Botao.
                    RibbonPageGroup objGrupo_Organizar = null;
                    if (bEmGruposSeparados)
                    {
                        objGrupo_Organizar = Funcoes_RibbonControl.Criar_Grupo(objPagina, Idioma.Titulo_Pagina_Grid_Agrupamentos, string.Format("RibbonPageGroup_{0}", Idioma.Titulo_Pagina_Grid_Agrupamentos.ToString().Replace(" ", "_")));
                    }

                    // Each value is mapped to a caption, an image and a target group; an
                    // unrecognised value gets the "!ERRO!" caption, no image, and the functions
                    // group.
                    foreach (var eBotao in Botoes)
                    {
                        string sCaption;
                        eIcones_ImageIndex_16_32 eImagem;
                        RibbonPageGroup objGrupo_botao;
                        if (eBotao == eBotoes.Btn_Customizar_Colunas)
                        {
                            sCaption = Idioma.Titulo_Botao_Grid_Customizar_Colunas;
                            eImagem = eIcones_ImageIndex_16_32.Grid_Colunas;
                            objGrupo_botao = objGrupo_Funcoes;
                        }
                        else if (eBotao == eBotoes.Btn_Visualizar_Impressao)
                        {
                            sCaption = Idioma.Titulo_Botao_Imprimir_Visualizar;
                            eImagem = eIcones_ImageIndex_16_32.Impressao_Visualizar;
                            objGrupo_botao = objGrupo_Funcoes;
                        }
                        else if (eBotao == eBotoes.Btn_Recolher_Grupos)
                        {
                            sCaption = Idioma.Titulo_Botao_Recolher_Grupos;
                            eImagem = eIcones_ImageIndex_16_32.Seta_Esquerda;
                            objGrupo_botao = bEmGruposSeparados ? objGrupo_Organizar : objGrupo_Funcoes;
                        }
                        else if (eBotao == eBotoes.Btn_Expandir_Grupos)
                        {
                            sCaption = Idioma.Titulo_Botao_Expandir_Grupos;
                            eImagem = eIcones_ImageIndex_16_32.Seta_Direita;
                            objGrupo_botao = bEmGruposSeparados ? objGrupo_Organizar : objGrupo_Funcoes;
                        }
                        else
                        {
                            sCaption = "!ERRO!";
                            eImagem = eIcones_ImageIndex_16_32.SEM_IMAGEM;
                            objGrupo_botao = objGrupo_Funcoes;
                        }

                        // eImagem lands in the eImagem32 parameter and SEM_IMAGEM in eImagem16, so
                        // these buttons get a LargeImageIndex only. Tag receives the boxed eBotoes
                        // value that objBotao_ItemClick casts back, and the item name is empty.
                        Funcoes_RibbonControl.Criar_Botao(objGrupo_botao, sCaption, string.Empty, eImagem, eIcones_ImageIndex_16_32.SEM_IMAGEM, eBotao).ItemClick += objBotao_ItemClick;
                    }

                    // Refresh repaints the ribbon so the new page, groups and buttons show at
                    // once.
                    myRibbonControl.Refresh();
                }

                /// <summary>
                /// Shared by every button: reads the action from the clicked item's Tag, lets
                /// CliqueBotao subscribers see it first, then runs the matching action unless
                /// Cancelar was set to true.
                /// </summary>
                private void objBotao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
                {
                    // Talvez o formulário que está consumindo esta classe queira fazer alguma coisa antes de replicar (executar) o que cada botão faz.
                    eBotoes eTipo_Botao = (eBotoes)e.Item.Tag;
                    BotoesGridEventArgs objBotoesGridEventArgs = new BotoesGridEventArgs(e.Item, eTipo_Botao);
                    OnCliqueBotaoEvent(objBotoesGridEventArgs);
                    if (!objBotoesGridEventArgs.Cancelar)
                    {
                        if (eTipo_Botao == eBotoes.Btn_Customizar_Colunas)
                        {
                            _Botao_Customizar_Colunas();
                        }
                        else if (eTipo_Botao == eBotoes.Btn_Visualizar_Impressao)
                        {
                            _Botao_Visualizar_Impressao();
                        }
                        else if (eTipo_Botao == eBotoes.Btn_Recolher_Grupos)
                        {
                            _Botao_Recolher_Grupos();
                        }
                        else if (eTipo_Botao == eBotoes.Btn_Expandir_Grupos)
                        {
                            _Botao_Expandir_Grupos();
                        }
                    }
                }

                /// <summary>
                /// The first click opens the column chooser through ColumnsCustomization and the
                /// next one destroys it; the flag flips after each call so it follows the button
                /// presses. With no grid attached the flag does not change.
                /// </summary>
                private void _Botao_Customizar_Colunas()
                {
                    if (myGridView_Controlado != null)
                    {
                        if (!myGrid_Coluna_Visivel)
                        {
                            myGridView_Controlado.ColumnsCustomization();
                        }
                        else
                        {
                            myGridView_Controlado.DestroyCustomization();
                        }
                        myGrid_Coluna_Visivel = !myGrid_Coluna_Visivel;
                    }
                }

                /// <summary>
                /// ShowRibbonPrintPreview opens the DevExpress print preview of the attached view
                /// in a ribbon-style window.
                /// </summary>
                private void _Botao_Visualizar_Impressao()
                {
                    if (myGridView_Controlado != null)
                    {
                        myGridView_Controlado.ShowRibbonPrintPreview();
                    }
                }

                /// <summary>
                /// Este botão recolhe todos os grupos do grid
                /// </summary>
                private void _Botao_Recolher_Grupos()
                {
                    // Runs only while a grid is attached; a view without grouping has no group
                    // rows, so collapsing changes nothing there.
                    if (myGridView_Controlado != null)
                    {
                        myGridView_Controlado.CollapseAllGroups();
                    }
                }

                /// <summary>
                /// Counterpart of _Botao_Recolher_Grupos, with the same rule for a missing grid.
                /// </summary>
                private void _Botao_Expandir_Grupos()
                {
                    if (myGridView_Controlado != null)
                    {
                        myGridView_Controlado.ExpandAllGroups();
                    }
                }
            }

            /// <summary>
            /// Keeps a GridView's column header row tall enough for its tallest caption: it
            /// measures each visible header with the view's own painter and writes the maximum into
            /// ColumnPanelRowHeight. Measuring starts in the constructor and repeats on column
            /// width changes and grid control resizes until DisableColumnPanelAutoHeight is called.
            /// </summary>
            public class AutoHeightHelper
            {
                /// <summary>
                /// Fixed at construction; its GridControl must already be set, because subscribing
                /// reaches view.GridControl.Resize.
                /// </summary>
                GridView view;

                public AutoHeightHelper(GridView view)
                {
                    this.view = view;
                    // Enabling from the constructor means a new helper is active at once; calling
                    // EnableColumnPanelAutoHeight again adds a second pair of subscriptions, after
                    // which each event recomputes twice and one Disable call still leaves one pair
                    // attached.
                    this.EnableColumnPanelAutoHeight();
                }

                /// <summary>
                /// Turna on the auto-height functionality for a grid view column panel.
                /// </summary>
                public void EnableColumnPanelAutoHeight()
                {
                    // The height is set once right away so the header fits before any resize or
                    // width change happens.
                    this.SetColumnPanelHeight();
                    this.SubscribeToEvents();
                }

                /// <summary>
                /// Subscribes to view events. This helps process column changes and the grid control size changes
                /// </summary>
                private void SubscribeToEvents()
                {
                    // Process column size changes
                    view.ColumnWidthChanged += this.OnColumnWidthChanged;

                    // Process changes of the GridControl size (for calculations with column wordwrap feature)
                    view.GridControl.Resize += this.OnGridControlResize;
                }

                /// <summary>
                /// A resize can change column widths and with them how captions wrap, so the height
                /// is measured again.
                /// </summary>
                private void OnGridControlResize(object sender, EventArgs e)
                {
                    this.SetColumnPanelHeight();
                }

                /// <summary>
                /// A narrower column can wrap its caption onto more lines, so the height is
                /// recalculated over all visible columns, not only e.Column.
                /// </summary>
                private void OnColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
                {
                    this.SetColumnPanelHeight();
                }

                /// <summary>
                /// Takes the largest best height over VisibleColumns, e.g. 20, 34 and 27 give 34.
                /// Starting from 0 means that with no visible columns, or none with header info,
                /// the panel height is set to 0.
                /// </summary>
                private void SetColumnPanelHeight()
                {
                    // The view info holds the current layout of each header (caption rectangle,
                    // appearance, inner elements), which the measurements below read.
                    var viewInfo = this.view.GetViewInfo() as GridViewInfo;

                    var maxHeight = 0;
                    for (int i = 0; i < this.view.VisibleColumns.Count; i++)
                    {
                        maxHeight = Math.Max(this.GetColumnBestHeight(viewInfo, this.view.VisibleColumns[i]), maxHeight);
                    }

                    this.view.ColumnPanelRowHeight = maxHeight;
                }

                /// <summary>
                /// Returns 0 for a column without header info, so such a column does not raise the
                /// maximum.
                /// </summary>
                private Int32 GetColumnBestHeight(GridViewInfo viewInfo, GridColumn column)
                {
                    var colInfo = viewInfo.ColumnsInfo[column];
                    if (colInfo == null)
                        return 0;

                    // AddGraphics(null) gives a measuring Graphics and GraphicsCache when none is
                    // passed in; the ReleaseGraphics call at the end pairs with it.
                    var infoArgs = new DevExpress.Utils.Drawing.GraphicsInfo();
                    infoArgs.AddGraphics(null);

                    // Attaching the cache to the header info lets the measurements that follow use
                    // it.
                    colInfo.Cache = infoArgs.Cache;

                    var finalFixed = true;
                    // The caption is measured against the current caption rectangle width, so a
                    // narrower column wraps the text and yields a taller caption.
                    var captionSize = this.CalcCaptionTextSize(infoArgs.Cache, colInfo, column.GetCaption());
                    // CalcMinSize measures the header's inner elements, such as sort and filter
                    // glyphs and padding, at their minimum size.
                    var innerElementsSize = colInfo.InnerElements.CalcMinSize(infoArgs.Graphics, ref finalFixed);

                    // get the caption elements best size (padding, filter button etc.)
                    innerElementsSize.Height = Math.Max(innerElementsSize.Height, captionSize.Height);
                    // Caption and glyphs sit side by side, so the height is the larger of the two
                    // and the widths add; a 60x15 caption with 20x16 elements gives 80x16.
                    innerElementsSize.Width = innerElementsSize.Width + captionSize.Width;

                    // CalcBoundsByClientRectangle turns that client size into full header bounds
                    // by adding the painter's borders and padding; if these add 3 pixels above and
                    // below, a height of 16 becomes 22.
                    innerElementsSize = viewInfo.Painter.ElementsPainter.Column.CalcBoundsByClientRectangle(colInfo,
                        new Rectangle(Point.Empty, innerElementsSize)).Size;

                    infoArgs.ReleaseGraphics();

                    return innerElementsSize.Height;
                }

                /// <summary>
                /// Calculates best size of the caption. This is a super-simple variant that ignores the sorting positioning etc.
                /// </summary>
                /// <param name="cache">Grapchics object to calculate text size</param>
                /// <param name="ee">HeaderObjectInfoArgs object</param>
                /// <param name="caption">Col caption</param>
                /// <returns></returns>
                private Size CalcCaptionTextSize(GraphicsCache cache, HeaderObjectInfoArgs ee, String caption)
                {
                    // CalcTextSize yields a SizeF and ToSize truncates it; the extra pixel on each
                    // side makes up for the lost fraction, e.g. 14.6 truncates to 14 and becomes
                    // 15.
                    var size = ee.Appearance.CalcTextSize(cache, caption, ee.CaptionRect.Width).ToSize();
                    size.Height += 1;
                    size.Width += 1;
                    return size;
                }

                /// <summary>
                /// Turnas off the auto-height functionality
                /// </summary>
                public void DisableColumnPanelAutoHeight()
                {
                    // Only the subscriptions are removed; the last computed ColumnPanelRowHeight
                    // stays on the view.
                    this.UnsubscribeFromEvents();
                }

                /// <summary>
                /// Removes event subscriptions
                /// </summary>
                private void UnsubscribeFromEvents()
                {
                    // Process column size changes
                    view.ColumnWidthChanged -= this.OnColumnWidthChanged;

                    // Process changes of the GridControl size (for calculations with column wordwrap feature)
                    view.GridControl.Resize -= this.OnGridControlResize;
                }
            }
        }

        /// <summary>
        /// Small factories that create a ribbon element, give it a Name, attach it to its parent
        /// and return it; the item factories translate eIcones_ImageIndex_16_32 values into
        /// ImageIndex and LargeImageIndex.
        /// </summary>
        public static class Funcoes_RibbonControl
        {
            /// <summary>
            /// Appends the page at the end of the ribbon's Pages with no check for an existing page
            /// of the same name, so repeated calls add more pages.
            /// </summary>
            public static DevExpress.XtraBars.Ribbon.RibbonPage Criar_Pagina(DevExpress.XtraBars.Ribbon.RibbonControl objRibbonControl_Pai, string sTitulo, string sNome)
            {
                DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage(sTitulo);
                objRibbonPage.Name = sNome;
                objRibbonControl_Pai.Pages.Add(objRibbonPage);
                return objRibbonPage;
            }

            /// <summary>
            /// AllowTextClipping false, as in Montar_RibbonControl, keeps the localized caption
            /// whole; the group is appended at the end of the page's Groups.
            /// </summary>
            public static DevExpress.XtraBars.Ribbon.RibbonPageGroup Criar_Grupo(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage_Pai, string sTitulo, string sNome)
            {
                DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup(sTitulo);
                objRibbonPageGroup.Name = sNome;
                objRibbonPageGroup.AllowTextClipping = false;
                objRibbonPage_Pai.Groups.Add(objRibbonPageGroup);
                return objRibbonPageGroup;
            }

            /// <summary>
            /// A button without images: both image arguments are SEM_IMAGEM, so neither index is
            /// set, Tag stays null and the button is linked into the group.
            /// </summary>
            public static BarButtonItem Criar_Botao(DevExpress.XtraBars.Ribbon.RibbonPageGroup objPageGroup_Pai, string sTitulo, string sNome)
            {
                return Criar_Botao(objPageGroup_Pai, sTitulo, sNome, eIcones_ImageIndex_16_32.SEM_IMAGEM, eIcones_ImageIndex_16_32.SEM_IMAGEM);
            }

            public static BarButtonItem Criar_Botao(DevExpress.XtraBars.Ribbon.RibbonPageGroup objPageGroup_Pai, string sTitulo, string sNome, eIcones_ImageIndex_16_32 eImagem32, eIcones_ImageIndex_16_32 eImagem16, object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
            {
                // The ribbon is reached through the group, so the group must already sit on a page
                // that belongs to a RibbonControl; the item is registered in that ribbon's Items.
                BarButtonItem objRetorno = objPageGroup_Pai.Ribbon.Items.CreateButton(sTitulo);

                objRetorno.Name = sNome;
                // Note the parameter order, eImagem32 before eImagem16. An index is written only
                // for a real image and only when the ribbon has a collection to look it up in;
                // otherwise the item keeps its default.
                if ((eImagem16 != eIcones_ImageIndex_16_32.SEM_IMAGEM) && (objPageGroup_Pai.Ribbon.Images != null))
                {
                    objRetorno.ImageIndex = (int)eImagem16;
                }

                if ((eImagem32 != eIcones_ImageIndex_16_32.SEM_IMAGEM) && (objPageGroup_Pai.Ribbon.LargeImages != null))
                {
                    objRetorno.LargeImageIndex = (int)eImagem32;
                }

                // Tag is stored as given; BotoesGridHelper puts an eBotoes value here and reads it
                // back on click.
                objRetorno.Tag = Tag;
                // With bAdicionar_Ao_Grupo false the item exists only in the ribbon's Items and
                // can be placed elsewhere, for example passed in Itens to Criar_BarSubItem.
                // BeginGroup on the link draws a separator before this button inside the group.
                if (bAdicionar_Ao_Grupo)
                {
                    objPageGroup_Pai.ItemLinks.Add(objRetorno).BeginGroup = bBegin_Group;
                }
                return objRetorno;
            }

            /// <summary>
            /// Same pattern for a toggle item: bChecked is the initial state handed to
            /// CreateCheckItem, and the item is always linked into the group.
            /// </summary>
            public static BarCheckItem Criar_BarCheckItem(DevExpress.XtraBars.Ribbon.RibbonPageGroup objPageGroup_Pai, string sTitulo, string sNome, bool bChecked, eIcones_ImageIndex_16_32 eImagem32, eIcones_ImageIndex_16_32 eImagem16, object Tag = null)
            {
                BarCheckItem objRetorno = objPageGroup_Pai.Ribbon.Items.CreateCheckItem(sTitulo, bChecked);

                objRetorno.Name = sNome;
                if ((eImagem16 != eIcones_ImageIndex_16_32.SEM_IMAGEM) && (objPageGroup_Pai.Ribbon.Images != null))
                {
                    objRetorno.ImageIndex = (int)eImagem16;
                }

                if ((eImagem32 != eIcones_ImageIndex_16_32.SEM_IMAGEM) && (objPageGroup_Pai.Ribbon.LargeImages != null))
                {
                    objRetorno.LargeImageIndex = (int)eImagem32;
                }

                objRetorno.Tag = Tag;
                objPageGroup_Pai.ItemLinks.Add(objRetorno);
                return objRetorno;
            }

            /// <summary>
            /// Creates a drop-down item whose entries are the given items, through CreateMenu;
            /// unlike the other item factories it takes no Tag, and the menu itself is always
            /// linked into the group.
            /// </summary>
            public static BarSubItem Criar_BarSubItem(DevExpress.XtraBars.Ribbon.RibbonPageGroup objPageGroup_Pai, string sTitulo, string sNome, eIcones_ImageIndex_16_32 eImagem32, eIcones_ImageIndex_16_32 eImagem16, params BarItem[] Itens)
            {
                BarSubItem objRetorno = objPageGroup_Pai.Ribbon.Items.CreateMenu(sTitulo, Itens);

                objRetorno.Name = sNome;

                if ((eImagem16 != eIcones_ImageIndex_16_32.SEM_IMAGEM) && (objPageGroup_Pai.Ribbon.Images != null))
                {
                    objRetorno.ImageIndex = (int)eImagem16;
                }

                if ((eImagem32 != eIcones_ImageIndex_16_32.SEM_IMAGEM) && (objPageGroup_Pai.Ribbon.LargeImages != null))
                {
                    objRetorno.LargeImageIndex = (int)eImagem32;
                }

                objPageGroup_Pai.ItemLinks.Add(objRetorno);

                return objRetorno;
            }

            /// <summary>
            /// Cria um grupo com o botão Fechar na página informada
            /// </summary>
            /// <param name="objRibbonPage_Pai">Página onde o grupo será criado</param>
            /// <returns>Retorna o botão Fechar criado</returns>
            public static BarButtonItem Criar_Botao_Fechar(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage_Pai)
            {
                // The group title and the button caption both use Titulo_Botao_Fechar, and the
                // names are fixed strings, so two calls on the same ribbon produce items with the
                // same Name.
                RibbonPageGroup objGrupo_Fechar = Criar_Grupo(objRibbonPage_Pai, Idioma.Titulo_Botao_Fechar, "ribbonPageGroup_Fechar");
                // Fechar is passed in the eImagem32 slot only, so the button gets a large image
                // and no small one.
                return Criar_Botao(objGrupo_Fechar, Idioma.Titulo_Botao_Fechar, "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.SEM_IMAGEM);
            }
        }

        #endregion Funcionalidades...

        #region Classes...

        /// <summary>
        /// Wrappers over XtraMessageBox and the frmErro form, so screens show messages with a
        /// consistent icon and button set.
        /// </summary>
        public static class Mensagem
        {
            public static class Erros
            {
                /// <summary>
                /// Each overload opens a new modal frmErro. The Exception overloads pass
                /// ex.ToString(), which carries the type, message and stack trace, so a null ex
                /// throws before the form is shown.
                /// </summary>
                public static void Exibir_Tela_Erro(Exception ex)
                {
                    frmErro objMsg = new frmErro();
                    objMsg.Carregar_Erro(ex.ToString());
                    objMsg.ShowDialog();
                }
                /// <summary>
                /// sMensagem is passed to Carregar_Erro as a second argument alongside the
                /// exception text.
                /// </summary>
                public static void Exibir_Tela_Erro(Exception ex, string sMensagem)
                {
                    frmErro objMsg = new frmErro();
                    objMsg.Carregar_Erro(ex.ToString(), sMensagem);
                    objMsg.ShowDialog();
                }
                public static void Exibir_Tela_Erro(string sErro)
                {
                    frmErro objMsg = new frmErro();
                    objMsg.Carregar_Erro(sErro);
                    objMsg.ShowDialog();
                }
                public static void Exibir_Tela_Erro(string sErro, string sMensagem)
                {
                    frmErro objMsg = new frmErro();
                    objMsg.Carregar_Erro(sErro, sMensagem);
                    objMsg.ShowDialog();
                }

            }

            /// <summary>
            /// These helpers take the window title first, while XtraMessageBox.Show takes the text
            /// first, hence the swapped order in each call.
            /// </summary>
            public static void Exibir_Aviso(string sTitulo_Janela, string sMensagem)
            {
                XtraMessageBox.Show(sMensagem, sTitulo_Janela, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            public static void Exibir_Informacao(string sTitulo_Janela, string sMensagem)
            {
                XtraMessageBox.Show(sMensagem, sTitulo_Janela, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            public static void Exibir_Erro(string sTitulo_Janela, string sMensagem)
            {
                XtraMessageBox.Show(sMensagem, sTitulo_Janela, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            /// <summary>
            /// Only Yes and No buttons are offered, so callers compare the result with
            /// DialogResult.Yes.
            /// </summary>
            public static DialogResult Exibir_Pergunta_Sim_Nao(string sTitulo_Janela, string sMensagem)
            {
                return XtraMessageBox.Show(sMensagem, sTitulo_Janela, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
        }
        /// <summary>
        /// Modal input dialogs sharing one pattern: create the generic form, pass title,
        /// instructions, the required flag and a starting value, show it, and copy the edited value
        /// back only when it closed with OK.
        /// </summary>
        public static class Formularios
        {
            /// <summary>
            /// Returns true and overwrites sObservacoes only on OK; on any other close the ref
            /// argument keeps the caller's value and false is returned. The form is disposed either
            /// way.
            /// </summary>
            public static bool Exibir_Janela_MemoEdit(string sTiulo_Janela, string sInstrucoes, bool bPreenchimento_Obrigatorio, ref string sObservacoes)
            {
                bool bRetorno = false;
                frmGenerico_MemoEdit objFrm = new frmGenerico_MemoEdit();
                objFrm.Text = sTiulo_Janela;
                objFrm.Instrucoes = sInstrucoes;
                objFrm.Preenchimento_Obrigatorio = bPreenchimento_Obrigatorio;
                objFrm.Observacoes = sObservacoes;
                objFrm.ShowDialog();
                // After ShowDialog the form's DialogResult holds the same value ShowDialog
                // returns, so reading the property here is equivalent.
                if (objFrm.DialogResult == DialogResult.OK)
                {
                    sObservacoes = objFrm.Observacoes;
                    bRetorno = true;
                }
                objFrm.Dispose();
                objFrm = null;
                return bRetorno;
            }

            /// <summary>
            /// Same contract as the memo dialog, for single-line text exchanged through Texto.
            /// </summary>
            public static bool Exibir_Janela_TextEdit(string sTiulo_Janela, string sInstrucoes, bool bPreenchimento_Obrigatorio, ref string sTexto_Digitado)
            {
                bool bRetorno = false;
                frmGenerico_TextEdit objFrm = new frmGenerico_TextEdit();
                objFrm.Text = sTiulo_Janela;
                objFrm.Instrucoes = sInstrucoes;
                objFrm.Preenchimento_Obrigatorio = bPreenchimento_Obrigatorio;
                objFrm.Texto = sTexto_Digitado;
                objFrm.ShowDialog();
                if (objFrm.DialogResult == DialogResult.OK)
                {
                    sTexto_Digitado = objFrm.Texto;
                    bRetorno = true;
                }
                objFrm.Dispose();
                objFrm = null;
                return bRetorno;
            }

            /// <summary>
            /// dData_Sugerida seeds the date shown and receives the chosen date only on OK.
            /// </summary>
            public static bool Exibir_Janela_DateEdit(string sTiulo_Janela, string sInstrucoes, bool bPreenchimento_Obrigatorio, ref DateTime dData_Sugerida)
            {
                bool bRetorno = false;
                frmGenerico_DateEdit objFrm = new frmGenerico_DateEdit();
                objFrm.Text = sTiulo_Janela;
                objFrm.Instrucoes = sInstrucoes;
                objFrm.Preenchimento_Obrigatorio = bPreenchimento_Obrigatorio;
                objFrm.Data = dData_Sugerida;
                objFrm.ShowDialog();
                if (objFrm.DialogResult == DialogResult.OK)
                {
                    dData_Sugerida = objFrm.Data;
                    bRetorno = true;
                }
                objFrm.Dispose();
                objFrm = null;
                return bRetorno;
            }

            /// <summary>
            /// Only sItens is handed to the form; the incoming sItem_Selecionado is not, so its
            /// value matters only as what remains when the dialog is not confirmed.
            /// </summary>
            public static bool Exibir_Janela_ComboBoxEdit(string sTiulo_Janela, string sInstrucoes, bool bPreenchimento_Obrigatorio, string[] sItens, ref string sItem_Selecionado)
            {
                bool bRetorno = false;
                frmGenerico_ComboBoxEdit objFrm = new frmGenerico_ComboBoxEdit();
                objFrm.Text = sTiulo_Janela;
                objFrm.Instrucoes = sInstrucoes;
                objFrm.Preenchimento_Obrigatorio = bPreenchimento_Obrigatorio;
                objFrm.Itens = sItens;
                objFrm.ShowDialog();
                if (objFrm.DialogResult == DialogResult.OK)
                {
                    sItem_Selecionado = objFrm.Item_Selecionado;
                    bRetorno = true;
                }
                objFrm.Dispose();
                objFrm = null;
                return bRetorno;
            }
        }

        #endregion Classes...

        /// <summary>
        /// Um enumerador para guardar os estados: Parado, Carregado, Editando
        /// </summary>
        private enum eEstado { Parado, Carregado, Editando }

        /// <summary>
        /// Evento que faz a busca pela WebCam que estiver disponível...
        /// </summary>
        /// <param name="objFotos">Retorna uma coleção de fotos, só vai retornar foto se o "Modo Varias Fotos" estiver ativado.</param>
        /// <param name="objErro">Caso alguma coisa de errado pode ser acessado por este objeto.</param>
        /// <returns>Retorna true/false, significando se ouve ou não sucesso na execução...</returns>
        public static bool Capturar_WebCam(out System.Collections.Generic.List<System.Drawing.Bitmap> objFotos, out Exception objErro)
        {
            // Multi-photo capture kept in memory: bSalvar_Arquivo is false, so no files are
            // written and the path and file-name outputs are discarded.
            string sCaminho;
            List<string> sArquivos;
            return _Capturar_WebCam(out sCaminho, out sArquivos, out objFotos, out objErro, false, frmCapturar_Video.eModo_Captura.Varias_Fotos);
        }

        /// <summary>
        /// Evento que faz a busca pela WebCam que estiver disponível e salva a foto em algum local para utilização...
        /// </summary>
        /// <returns>Retorna o caminho da imagem e os nomes dos arquivos...</returns>
        public static bool Capturar_WebCam(out string sCaminho, out System.Collections.Generic.List<string> sArquivos, out System.Collections.Generic.List<System.Drawing.Bitmap> objFotos, out Exception objErro)
        {
            // Multi-photo capture that writes every photo as a JPEG into sCaminho and also returns
            // the bitmaps.
            return _Capturar_WebCam(out sCaminho, out sArquivos, out objFotos, out objErro, true, frmCapturar_Video.eModo_Captura.Varias_Fotos);
        }

        /// <summary>
        /// Evento que faz a busca pela WebCam que estiver disponível e salva a foto em algum local para utilização...
        /// </summary>
        /// <returns>Retorna o caminho da imagem e os nomes dos arquivos...</returns>
        public static bool Capturar_WebCam(out string sCaminho, out System.Collections.Generic.List<string> sArquivos, out Exception objErro)
        {
            // Multi-photo capture with the files saved; the bitmap list is produced but not handed
            // back.
            List<System.Drawing.Bitmap> objFotos;
            return _Capturar_WebCam(out sCaminho, out sArquivos, out objFotos, out objErro, true, frmCapturar_Video.eModo_Captura.Varias_Fotos);
        }

        /// <summary>
        /// Evento que faz a busca pela WebCam que estiver disponível e salva a foto em algum local para utilização...
        /// </summary>
        /// <returns>Retorna o caminho da imagem e os nomes dos arquivos...</returns>
        private static bool _Capturar_WebCam(out string sCaminho,
                                             out System.Collections.Generic.List<string> sArquivos,
                                             out System.Collections.Generic.List<System.Drawing.Bitmap> objFotos,
                                             out Exception objErro,
                                             bool bSalvar_Arquivo,
                                             frmCapturar_Video.eModo_Captura eModo_Captura)
        {
            // sArquivos starts as an empty list so callers get a non-null list on cancel as well;
            // objFotos is assigned on every path because it is an out parameter.
            sArquivos = new List<string>();
            // The folder comes from the temp environment variable; when it is unset or the folder
            // is missing (Directory.Exists returns false for null), the folder of the executing
            // assembly is used.
            sCaminho = System.Environment.GetEnvironmentVariable("temp");
            if (!System.IO.Directory.Exists(sCaminho))
            {
                sCaminho = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            }
            // Unless Texto.Pegar_Direita(sCaminho, 1) yields a backslash, one is appended, so the
            // plain concatenation of folder and file name below forms a path; a folder "Temp"
            // becomes "Temp\".
            if (Texto.Pegar_Direita(sCaminho, 1) != @"\")
            {
                sCaminho = string.Format(@"{0}\", sCaminho);
            }
            objErro = null;
            frmCapturar_Video objFrm = new frmCapturar_Video();
            // Modo_Captura is set before ShowDialog; the list overloads pass Varias_Fotos and the
            // single-photo overloads pass Foto_Unica.
            objFrm.Modo_Captura = eModo_Captura;
            objFrm.ShowDialog();
            bool bRetorno;
            if (objFrm.DialogResult == DialogResult.OK)
            {
                try
                {
                    // Fotos is read after the dialog has closed and before the form is disposed.
                    objFotos = objFrm.Fotos;
                    if (bSalvar_Arquivo)
                    {
                        foreach (var objFoto in objFotos)
                        {
                            // A new Guid per photo keeps file names from colliding with each other
                            // and with earlier captures in the same folder; sArquivos holds bare
                            // names such as "<guid>.jpg", and the full path is sCaminho plus the
                            // name.
                            Guid guid = Guid.NewGuid();
                            string sArquivo = string.Format("{0}.jpg", guid.ToString());
                            sArquivos.Add(sArquivo);

                            // A failure while saving any photo jumps to the catch, so files saved
                            // before it stay on disk while the outputs are cleared.
                            objFoto.Save(string.Format("{0}{1}", sCaminho, sArquivo), System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                    }
                    objFrm.Dispose();
                    bRetorno = true;
                }
                catch (Exception ex)
                {
                    // On an exception every output is reset, the exception is handed back in
                    // objErro and false is returned instead of throwing.
                    objFotos = null;
                    sCaminho = string.Empty;
                    sArquivos = new List<string>();
                    objErro = ex;
                    bRetorno = false;
                }
            }
            else
            {
                // Cancel path: objErro stays null, sArquivos is empty and sCaminho keeps the
                // computed folder, so a false result with a null objErro means the user did not
                // confirm.
                objFrm.Dispose();
                objFotos = null;
                bRetorno = false;
            }
            return bRetorno;
        }

        /// <summary>
        /// Evento que faz a busca pela WebCam que estiver disponível...
        /// </summary>
        /// <param name="objFoto">Retorna uma foto, só vai retornar foto se o "Modo Varias Fotos" estiver desativado.</param>
        /// <param name="objErro">Caso alguma coisa de errado pode ser acessado por este objeto.</param>
        /// <returns>Retorna true/false, significando se ouve ou não sucesso na execução...</returns>
        public static bool Capturar_WebCam(out System.Drawing.Bitmap objFoto, out Exception objErro)
        {
            string sCaminho;
            List<string> sArquivos;
            List<System.Drawing.Bitmap> objFotos;
            // Single-photo capture without saving; on success the first bitmap of the list is
            // returned.
            bool bRetorno = _Capturar_WebCam(out sCaminho, out sArquivos, out objFotos, out objErro, false, frmCapturar_Video.eModo_Captura.Foto_Unica);
            if (bRetorno)
            {
                // Only the first element is taken; an empty list here would make the indexer throw
                // ArgumentOutOfRangeException.
                objFoto = objFotos[0];
                return bRetorno;
            }
            else
            {
                objFoto = null;
                return bRetorno;
            }
        }

        /// <summary>
        /// Evento que faz a busca pela WebCam que estiver disponível e salva a foto em algum local para utilização...
        /// </summary>
        /// <returns>Retorna o caminho da imagem e os nomes dos arquivos...</returns>
        public static bool Capturar_WebCam(out string sCaminho, out string sArquivo, out System.Drawing.Bitmap objFoto, out Exception objErro)
        {
            List<string> objArquivos;
            List<System.Drawing.Bitmap> objFotos;
            // Single-photo capture saved to disk; the first bitmap and the first file name belong
            // to the same photo, because names are added in the same loop that saves each photo.
            bool bRetorno = _Capturar_WebCam(out sCaminho, out objArquivos, out objFotos, out objErro, true, frmCapturar_Video.eModo_Captura.Foto_Unica);
            if (bRetorno)
            {
                objFoto = objFotos[0];
                sArquivo = objArquivos[0];
                return bRetorno;
            }
            else
            {
                objFoto = null;
                sArquivo = string.Empty;
                return bRetorno;
            }
        }

        /// <summary>
        /// Evento que faz a busca pela WebCam que estiver disponível e salva a foto em algum local para utilização...
        /// </summary>
        /// <returns>Retorna o caminho da imagem e os nomes dos arquivos...</returns>
        public static bool Capturar_WebCam(out string sCaminho, out string sArquivo, out Exception objErro)
        {
            List<string> objArquivos;
            List<System.Drawing.Bitmap> objFotos;
            // Saved single-photo capture returning only the file name, which the caller combines
            // with sCaminho to reach the file.
            bool bRetorno = _Capturar_WebCam(out sCaminho, out objArquivos, out objFotos, out objErro, true, frmCapturar_Video.eModo_Captura.Foto_Unica);
            if (bRetorno)
            {
                sArquivo = objArquivos[0];
                return bRetorno;
            }
            else
            {
                sArquivo = string.Empty;
                return bRetorno;
            }
        }

        /// <summary>
        /// Process-wide busy flag paired with the wait cursor: call Iniciar before a long operation
        /// on the UI thread and Descansar after it.
        /// </summary>
        public static class Trabalho
        {
            /// <summary>
            /// A plain bool, not a counter: two Iniciar calls followed by one Descansar already
            /// report not working.
            /// </summary>
            private static bool myTrabalhando;
            public static bool Trabalhando { get { return myTrabalhando; } }

            public static void Iniciar()
            {
                myTrabalhando = true;
                // UseWaitCursor shows the wait cursor over all open forms, and setting
                // Cursor.Current changes it immediately.
                System.Windows.Forms.Application.UseWaitCursor = true;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // DoEvents processes pending messages so the cursor change is painted before the
                // caller blocks the UI thread with its work.
                System.Windows.Forms.Application.DoEvents();
            }

            /// <summary>
            /// Clears UseWaitCursor and pumps messages so the normal cursor comes back, and clears
            /// the flag last, so Trabalhando still reads true while DoEvents runs.
            /// </summary>
            public static void Descansar()
            {
                System.Windows.Forms.Application.UseWaitCursor = false;
                System.Windows.Forms.Application.DoEvents();
                myTrabalhando = false;
            }
        }
    }
}
