/*
 * Provides shared WinForms helpers built on DevExpress. It holds two image collections of 16 and
 * 32 pixel icons whose positions are named by eIcones_ImageIndex_16_32, and ribbon builders that
 * create pages, groups and buttons pointing at those positions. It also holds modal dialogs for
 * webcam capture and for text, date and list input, plus message and error boxes. For grids there
 * are helpers that read key values, ribbon buttons that drive a GridView, and automatic header
 * height, and a global wait-cursor switch rounds it out. The index enum only means something once
 * both collections are attached to a RibbonControl's Images and LargeImages, so
 * Montar_RibbonControl and BotoesGridHelper install them before creating buttons. The Formularios
 * dialogs show their form modally, copy results back only when it closes with OK, and dispose it.
 */
using EVRANO.Funcoes;
using CALTARIX.Exceptions;
using CALTARIX.Winforms.Idiomas;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace CALTARIX.Winforms
{
    /// <summary>
    /// Static container only; the nested static classes group the helpers by area, and the image
    /// enum declared below is shared by every ribbon-building member, so changes to icon order
    /// ripple through all of them.
    /// </summary>
    public static class Util
    {
        #region DevExpress

        /// <summary>
        /// Builds a new 16x16 ImageCollection on every call and fills it in a fixed order. The
        /// first image added (Buscar) sits at index 0 and the last (Dividir_1) at index 223, giving
        /// 224 images. eIcones_ImageIndex_16_32 depends entirely on this order. Inserting or
        /// removing a line anywhere but the end shifts every later index, and buttons across the
        /// program then show the wrong icon. The sequence must stay identical to
        /// Criar_ImageCollection_32, because one enum value is used for both ImageIndex and
        /// LargeImageIndex.
        /// </summary>
        public static DevExpress.Utils.ImageCollection Criar_ImageCollection_16()
        {
            DevExpress.Utils.ImageCollection objImageCollection_16 = new DevExpress.Utils.ImageCollection();
            objImageCollection_16.ImageSize = new Size(16, 16);
            // Index 0, matched by eIcones_ImageIndex_16_32.Buscar; every following AddImage takes
            // the next index.
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Buscar);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Editar);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Fechar);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Novo);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Salvar);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Salvar_Como);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Salvar_e_Fechar);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Excluir);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Grid_Colunas);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Atualizar);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Processar);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Impressao_Visualizar);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Detalhar);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Copiar);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Seta_Esquerda);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Seta_Direita);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Adicionar);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Desfazer);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Remover);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Play);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Play_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Stop);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Foto);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Ok);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Marcar_Todos);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Imprimir);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Cancelar);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.OK_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pasta_Aberta);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Limpar_Filtros);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Log);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Usuario_Senha);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Desmarcar_Todos);
            // Index 33; the enum spells this position ATMOS_1. The link is purely positional, so
            // differing spelling or case between resource and enum member has no effect.
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Atmos_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pasta_Fechada);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Lista_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Usuario);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Usuario_Adicionar);
            // Index 38; the enum calls this position Usuario_Inativar while the resource is
            // Usuario_Inativo, which works only because matching is by position.
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Usuario_Inativo);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Usuario_Chat);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Usuario_Grupo);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Favorito_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Dinheiro_Cifrao);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Moeda);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Moeda_Adicionar);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Moeda_Saco);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Dinheiro_Dolar_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Dinheiro_Dolar_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Dinheiro_Dolar_3);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Dinheiro_Euro);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Chat);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Funcionario);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Grafico_Barras);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Grafico_Pizza);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Seta_Direita_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Grafico_Barras_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Grafico_Pizza_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Grafico_Linhas);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Grafico_Linhas_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Moeda_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Postit_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Postit_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Configuracoes);
            // Index 63, named MS_Access in the enum.
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.MSAccess);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Erro);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Adobe);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Repositorio_Unidade_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Limpar_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Disco_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Filial);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.OK_3);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Lista_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Facepalm);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Webcam_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Webcam_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Webcam_3);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Wizard_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Merge);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Split);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Shutdown);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Tela_Cheia_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Tela_Cheia_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Filtro_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Filtro_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Exportar_CSV);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Exportar_HTML);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Exportar_IMG);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Exportar_MHT);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Exportar_PDF);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Exportar_RTF);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Exportar_TXT);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Exportar_XLS);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Exportar_XML);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.PivotTable);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.SQL_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Processar_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Layout);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Layout_Excluir);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Layout_Editar);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Layout_Link);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Layout_Ok);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Tabela_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pasta_Adicionar);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pasta_Remover);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Menu_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Usuario_Admin);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Cheque_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Tabela_Sintetico);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Tabela_Analitico);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Favorito_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Revisao_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Revisao_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Revisao_Cima_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Revisao_Baixo_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Revisao_Cima_Baixo_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Sinal_Verde_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Sinal_Verde_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Sinal_Amarelo_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Sinal_Amarelo_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Sinal_Vermelho_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Sinal_Vermelho_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Transferir_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Seta_Direita_3);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Processar_3);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Objeto);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Processar_4);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Processar_5);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Grafico_Gantt);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Atualizar_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Atualizar_3);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Fechar_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.OK_4);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Adicionar_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Remover_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Seta_Esquerda_3);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Seta_Direita_4);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Buscar_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Atualizar_4);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Atualizar_5);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Favorito_3);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Favorito_4);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Configuracoes_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Configuracoes_3);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Token_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Prioridade_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Outlook_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Template_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Erro_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Informacao_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Exclamacao_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Interrogacao_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Portal_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Relogio_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Grafico_Barras_3);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Log_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Seta_Baixo_5);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Seta_Cima_5);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Seta_Esquerda_5);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Seta_Direita_5);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Email_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Email_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Like_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Unlike_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Escudo_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pais_Brasil);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pais_Espanha);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pais_EUA);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Processar_OP);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Processar_PC);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Cadeado_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Cadeado_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Arquivo_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pasta_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pasta_2);
            // Index 175, the Vazio position; it is a real image in the collection, unlike
            // SEM_IMAGEM, which is -1 and points at nothing.
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Vazio);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Cadeado_3);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Sino_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Tela_Cheia_3);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Caixa_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Entrega_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Caminhao_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Invoice_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Colar_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Configuracoes_4);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Estrutura_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_2);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_3);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_4);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_5);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_6);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_7);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_8);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_9);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_10);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_11);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_12);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_13);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_14);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_15);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_16);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_17);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_18);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_19);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_20);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_21);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_22);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_23);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_24);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Pino_25);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Circulo_Azul_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Circulo_Verde_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Circulo_Cinza_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Circulo_Laranja_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Circulo_Amarelo_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Circulo_Vermelho_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Vendedor_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Fornecedor_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Supremo);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Favorito_5);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Repositorio_Projeto);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Renomear_1);
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Anexo_1);
            // Last entry, index 223. A new icon belongs after this line, after the matching line
            // in Criar_ImageCollection_32, and as enum value 224, so that all three lists grow
            // together.
            objImageCollection_16.AddImage(CALTARIX.Resources.Icones_16.Dividir_1);

            // The collection is not cached; each caller receives its own instance, so two ribbons
            // built from separate calls hold separate copies of all 224 images.
            return objImageCollection_16;
        }
        /// <summary>
        /// Twin of Criar_ImageCollection_16 for 32x32 icons taken from Icones_32. It adds the same
        /// 224 resources in exactly the same order, so a single eIcones_ImageIndex_16_32 value
        /// selects the matching small and large picture. For example, Fechar is index 2 in both,
        /// which is what lets Montar_RibbonControl assign the same number to ImageIndex and
        /// LargeImageIndex.
        /// </summary>
        public static DevExpress.Utils.ImageCollection Criar_ImageCollection_32()
        {
            DevExpress.Utils.ImageCollection objImageCollection_32 = new DevExpress.Utils.ImageCollection();
            objImageCollection_32.ImageSize = new Size(32, 32);
            // Index 0 here as in the 16 pixel collection; each line below must sit at the same
            // position as its counterpart there.
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Buscar);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Editar);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Fechar);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Novo);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Salvar);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Salvar_Como);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Salvar_e_Fechar);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Excluir);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Grid_Colunas);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Atualizar);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Processar);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Impressao_Visualizar);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Detalhar);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Copiar);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Seta_Esquerda);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Seta_Direita);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Adicionar);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Desfazer);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Remover);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Play);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Play_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Stop);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Foto);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Ok);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Marcar_Todos);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Imprimir);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Cancelar);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.OK_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pasta_Aberta);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Limpar_Filtros);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Log);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Usuario_Senha);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Desmarcar_Todos);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Atmos_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pasta_Fechada);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Lista_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Usuario);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Usuario_Adicionar);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Usuario_Inativo);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Usuario_Chat);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Usuario_Grupo);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Favorito_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Dinheiro_Cifrao);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Moeda);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Moeda_Adicionar);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Moeda_Saco);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Dinheiro_Dolar_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Dinheiro_Dolar_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Dinheiro_Dolar_3);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Dinheiro_Euro);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Chat);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Funcionario);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Grafico_Barras);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Grafico_Pizza);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Seta_Direita_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Grafico_Barras_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Grafico_Pizza_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Grafico_Linhas);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Grafico_Linhas_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Moeda_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Postit_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Postit_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Configuracoes);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.MSAccess);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Erro);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Adobe);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Repositorio_Unidade_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Limpar_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Disco_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Filial);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.OK_3);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Lista_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Facepalm);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Webcam_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Webcam_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Webcam_3);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Wizard_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Merge);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Split);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Shutdown);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Tela_Cheia_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Tela_Cheia_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Filtro_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Filtro_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Exportar_CSV);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Exportar_HTML);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Exportar_IMG);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Exportar_MHT);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Exportar_PDF);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Exportar_RTF);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Exportar_TXT);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Exportar_XLS);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Exportar_XML);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.PivotTable);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.SQL_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Processar_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Layout);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Layout_Excluir);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Layout_Editar);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Layout_Link);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Layout_Ok);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Tabela_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pasta_Adicionar);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pasta_Remover);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Menu_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Usuario_Admin);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Cheque_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Tabela_Sintetico);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Tabela_Analitico);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Favorito_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Revisao_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Revisao_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Revisao_Cima_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Revisao_Baixo_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Revisao_Cima_Baixo_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Sinal_Verde_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Sinal_Verde_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Sinal_Amarelo_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Sinal_Amarelo_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Sinal_Vermelho_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Sinal_Vermelho_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Transferir_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Seta_Direita_3);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Processar_3);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Objeto);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Processar_4);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Processar_5);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Grafico_Gantt);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Atualizar_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Atualizar_3);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Fechar_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.OK_4);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Adicionar_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Remover_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Seta_Esquerda_3);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Seta_Direita_4);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Buscar_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Atualizar_4);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Atualizar_5);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Favorito_3);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Favorito_4);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Configuracoes_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Configuracoes_3);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Token_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Prioridade_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Outlook_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Template_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Erro_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Informacao_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Exclamacao_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Interrogacao_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Portal_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Relogio_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Grafico_Barras_3);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Log_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Seta_Baixo_5);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Seta_Cima_5);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Seta_Esquerda_5);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Seta_Direita_5);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Email_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Email_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Like_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Unlike_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Escudo_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pais_Brasil);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pais_Espanha);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pais_EUA);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Processar_OP);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Processar_PC);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Cadeado_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Cadeado_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Arquivo_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pasta_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pasta_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Vazio);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Cadeado_3);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Sino_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Tela_Cheia_3);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Caixa_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Entrega_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Caminhao_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Invoice_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Colar_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Configuracoes_4);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Estrutura_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_2);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_3);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_4);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_5);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_6);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_7);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_8);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_9);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_10);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_11);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_12);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_13);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_14);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_15);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_16);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_17);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_18);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_19);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_20);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_21);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_22);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_23);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_24);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Pino_25);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Circulo_Azul_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Circulo_Verde_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Circulo_Cinza_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Circulo_Laranja_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Circulo_Amarelo_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Circulo_Vermelho_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Vendedor_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Fornecedor_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Supremo);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Favorito_5);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Repositorio_Projeto);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Renomear_1);
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Anexo_1);
            // Index 223, the last image; it must stay aligned with the final AddImage of
            // Criar_ImageCollection_16 and with Dividir_1 = 223 in the enum.
            objImageCollection_32.AddImage(CALTARIX.Resources.Icones_32.Dividir_1);

            return objImageCollection_32;
        }

        /// <summary>
        /// Names positions inside the collections built by Criar_ImageCollection_16 and
        /// Criar_ImageCollection_32. Values 0 to 223 follow the AddImage order one for one. Buttons
        /// receive these values cast to int as ImageIndex or LargeImageIndex, so a value is only
        /// meaningful once the ribbon's Images or LargeImages holds one of those collections.
        /// </summary>
        public enum eIcones_ImageIndex_16_32
        {
            /// <summary>
            /// Sentinel, not a position: Criar_Botao, Criar_BarCheckItem and Criar_BarSubItem
            /// compare against it and leave the corresponding index untouched when they see it.
            /// </summary>
            SEM_IMAGEM = -1,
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
            Anexo_1 = 222,
            /// <summary>
            /// Highest value; the collections hold 224 images, so any value above 223 cast to int
            /// would point past the end of both.
            /// </summary>
            Dividir_1 = 223
        }

        /// <summary>
        /// Monta uma RibbonControl padrão do sistema, para ser utilizada em uma janela de edição normal.
        /// A RibbonControl conterá apenas uma pagina base com os botões de edição (Novo, Editar, Excluir, Salvar, Fechar)
        /// </summary>
        /// <param name="objRibbonControl">RibbonControl pai</param>
        /// <exception cref="Exception">Caso seja passado uma RibbonControl inválida. (Vazia)</exception>
        public static void Montar_RibbonControl(RibbonControl objRibbonControl)
        {
            // Rejects null with a plain Exception rather than ArgumentNullException, so callers
            // that catch only argument exceptions will not intercept it.
            if (objRibbonControl == null) throw new Exception("RibbonControl Inválido!");

            // Two fresh collections are built on every call and replace whatever Images and
            // LargeImages the control had. Any items already on the ribbon keep their numeric
            // indexes, which from now on refer to these collections.
            DevExpress.Utils.ImageCollection objImageControl_16 = Criar_ImageCollection_16();
            DevExpress.Utils.ImageCollection objImageControl_32 = Criar_ImageCollection_32();

            objRibbonControl.Images = objImageControl_16;
            objRibbonControl.LargeImages = objImageControl_32;

            RibbonPage objRibbonPage_Base;
            // An existing first page is reused and renamed to the registration title instead of
            // adding a second page. Only an empty ribbon gets a new page.
            if (objRibbonControl.Pages.Count > 0)
            {
                objRibbonPage_Base = objRibbonControl.Pages[0];
                objRibbonPage_Base.Text = Idioma.Titulo_Pagina_Cadastro;
            }
            else
                objRibbonPage_Base = new RibbonPage(Idioma.Titulo_Pagina_Cadastro);

            // The Name is derived from the localized title, so it differs by language. Spaces are
            // kept here, so a title such as "Cadastro Geral" gives "RibbonPage_Cadastro Geral",
            // unlike _Iniciar, which replaces spaces with underscores.
            objRibbonPage_Base.Name = $"RibbonPage_{Idioma.Titulo_Pagina_Cadastro}";

            // For a reused Pages[0] this test is true and nothing is added; only a page created
            // just above gets appended, which avoids listing the same page twice.
            if (!objRibbonControl.Pages.Contains(objRibbonPage_Base))
                objRibbonControl.Pages.Add(objRibbonPage_Base);

            // The groups are appended to the page's existing groups without checking for earlier
            // ones, so calling Montar_RibbonControl twice on the same control leaves two CRUD
            // groups and two close groups.
            RibbonPageGroup objRibbonPageGroup_Editar_Grupo_Editar = new RibbonPageGroup(Idioma.Titulo_Pagina_Cadastro_Grupo_CRUD);
            objRibbonPageGroup_Editar_Grupo_Editar.Name = $"RibbonPageGroup_{Idioma.Titulo_Pagina_Cadastro_Grupo_CRUD}";
            // With text clipping disabled, DevExpress widens the group to fit its caption instead
            // of truncating it.
            objRibbonPageGroup_Editar_Grupo_Editar.AllowTextClipping = false;
            objRibbonPage_Base.Groups.Add(objRibbonPageGroup_Editar_Grupo_Editar);

            // CreateButton registers the item in the ribbon's Items collection, and the
            // ItemLinks.Add that follows places it in the group. These buttons get no Name and no
            // ItemClick handler here, so any behaviour has to be attached by the caller through
            // the ribbon's items.
            BarButtonItem objBotao_Novo = objRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Novo);
            // The same enum value serves both sizes because the two collections share one order;
            // Novo is index 3 in each.
            objBotao_Novo.ImageIndex = (int)eIcones_ImageIndex_16_32.Novo;
            objBotao_Novo.LargeImageIndex = (int)eIcones_ImageIndex_16_32.Novo;
            objRibbonPageGroup_Editar_Grupo_Editar.ItemLinks.Add(objBotao_Novo);

            BarButtonItem objBotao_Editar = objRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Editar);
            objBotao_Editar.ImageIndex = (int)eIcones_ImageIndex_16_32.Editar;
            objBotao_Editar.LargeImageIndex = (int)eIcones_ImageIndex_16_32.Editar;
            objRibbonPageGroup_Editar_Grupo_Editar.ItemLinks.Add(objBotao_Editar);

            BarButtonItem objBotao_Salvar = objRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Salvar);
            objBotao_Salvar.ImageIndex = (int)eIcones_ImageIndex_16_32.Salvar;
            objBotao_Salvar.LargeImageIndex = (int)eIcones_ImageIndex_16_32.Salvar;
            objRibbonPageGroup_Editar_Grupo_Editar.ItemLinks.Add(objBotao_Salvar);

            BarButtonItem objBotao_Excluir = objRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Excluir);
            objBotao_Excluir.ImageIndex = (int)eIcones_ImageIndex_16_32.Excluir;
            objBotao_Excluir.LargeImageIndex = (int)eIcones_ImageIndex_16_32.Excluir;
            objRibbonPageGroup_Editar_Grupo_Editar.ItemLinks.Add(objBotao_Excluir);

            // Second group, holding only the close button, so it appears visually separate from
            // the four editing buttons.
            RibbonPageGroup objRibbonPageGroup_Navegar_Grupo_Fechar = new RibbonPageGroup(Idioma.Titulo_Pagina_Cadastro_Grupo_Fechar);
            objRibbonPageGroup_Navegar_Grupo_Fechar.Name = $"RibbonPageGroup_{Idioma.Titulo_Pagina_Cadastro_Grupo_Fechar}";
            objRibbonPageGroup_Navegar_Grupo_Fechar.AllowTextClipping = false;
            objRibbonPage_Base.Groups.Add(objRibbonPageGroup_Navegar_Grupo_Fechar);

            // Fechar is index 2 in both collections; as with the other buttons, closing behaviour
            // is not wired here.
            BarButtonItem objBotao_Fechar = objRibbonControl.Items.CreateButton(Idioma.Titulo_Botao_Fechar);
            objBotao_Fechar.ImageIndex = (int)eIcones_ImageIndex_16_32.Fechar;
            objBotao_Fechar.LargeImageIndex = (int)eIcones_ImageIndex_16_32.Fechar;
            objRibbonPageGroup_Navegar_Grupo_Fechar.ItemLinks.Add(objBotao_Fechar);
        }

        private static void Adicionar_BarButtonItem(RibbonPageGroup objRibbonPageGroup, string Caption)
        {

        }

        /// <summary>
        /// Single-photo capture that keeps the image in memory only. It passes bSalvar_Arquivo =
        /// false and mode Foto_Unica, then takes the first element of the returned list. On false,
        /// objFoto is null. objErro is set only when reading or saving after an OK threw; a
        /// cancelled dialog also returns false but with objErro null.
        /// </summary>
        public static bool Capturar_WebCam(out Bitmap objFoto, out Exception objErro)
        {
            string sCaminho;
            List<string> sArquivos;
            List<Bitmap> objFotos;
            bool Ret = _Capturar_WebCam(out sCaminho, out sArquivos, out objFotos, out objErro, false, frmCapturar_Video.eModo_Captura.Foto_Unica);

            // Only the true path indexes objFotos, because _Capturar_WebCam sets it to null
            // whenever it returns false.
            if (Ret)
                objFoto = objFotos[0];
            else
                objFoto = null;

            return Ret;
        }

        /// <summary>
        /// Single photo that is also written to disk as a JPEG. sArquivo receives only the
        /// generated file name, and the full path is sCaminho followed by sArquivo, for example the
        /// temp folder "C:\Temp\" plus "&lt;guid&gt;.jpg". On failure sArquivo becomes an empty
        /// string and objFoto null.
        /// </summary>
        public static bool Capturar_WebCam(out string sCaminho, out string sArquivo, out Bitmap objFoto, out Exception objErro)
        { 
            List<string> sArquivos;
            List<Bitmap> objFotos;
            bool Ret = _Capturar_WebCam(out sCaminho, out sArquivos, out objFotos, out objErro, true, frmCapturar_Video.eModo_Captura.Foto_Unica);

            if (Ret)
            {
                objFoto = objFotos[0];
                sArquivo = sArquivos[0];
            }
            else
            {
                objFoto = null;
                sArquivo = string.Empty;
            }

            return Ret;
        }

        /// <summary>
        /// Saves a single photo and returns only its location (folder plus name); the bitmap itself
        /// is not handed back to the caller.
        /// </summary>
        public static bool Capturar_WebCam(out string sCaminho, out string sArquivo, out Exception objErro){
            List<string> sArquivos;
            List<Bitmap> objFotos;
            bool Ret = _Capturar_WebCam(out sCaminho, out sArquivos, out objFotos, out objErro, true, frmCapturar_Video.eModo_Captura.Foto_Unica);

            // sArquivos[0] exists here because with saving enabled every photo returned adds one
            // name to that list.
            if (Ret)            
                sArquivo = sArquivos[0];                           
            else            
                sArquivo = string.Empty;            

            return Ret;
        }

        /// <summary>
        /// Capturar as imagens da camera
        /// </summary>
        /// <param name="objFotos">Todas as fotos capturadas</param>
        /// <param name="objErro">Erro durante o processo</param>
        /// <returns>True ou False</returns>
        public static bool Capturar_WebCam(out List<Bitmap> objFotos, out Exception objErro)
        {
            string sCaminho;
            List<string> sArquivos;
            // sCaminho and sArquivos are still filled by the core routine (the folder and an empty
            // list) but are discarded here.
            return _Capturar_WebCam(out sCaminho, out sArquivos, out objFotos, out objErro, false, frmCapturar_Video.eModo_Captura.Varias_Fotos);
        }

        /// <summary>
        /// Multi-photo capture that saves every photo. sArquivos holds one generated name per
        /// bitmap in the same order as objFotos, all relative to sCaminho.
        /// </summary>
        public static bool Capturar_WebCam(out string sCaminho, out List<string> sArquivos, out List<Bitmap> objFotos, out Exception objErro)
        {
            return _Capturar_WebCam(out sCaminho, out sArquivos, out objFotos, out objErro, true, frmCapturar_Video.eModo_Captura.Varias_Fotos);
        }

        /// <summary>
        /// Multi-photo capture that saves to disk and returns only folder and names; the bitmaps
        /// are dropped after saving.
        /// </summary>
        public static bool Capturar_WebCam(out string sCaminho, out List<string> sArquivos, out Exception objErro)
        {           
            List<Bitmap> objFotos;
            return _Capturar_WebCam(out sCaminho, out sArquivos, out objFotos, out objErro, true, frmCapturar_Video.eModo_Captura.Varias_Fotos);
        }

        /// <summary>
        /// Shared core of every Capturar_WebCam overload. It resolves a target folder, shows
        /// frmCapturar_Video modally in the requested mode, and on OK reads the form's Fotos and
        /// optionally saves each one as a JPEG with a fresh GUID name. Its out values follow three
        /// cases. On success it returns true with the photos and, when saving, one name per photo.
        /// When anything throws after OK, it returns false with the exception in objErro and the
        /// folder cleared. When the dialog is not OK, it returns false with objErro null and
        /// objFotos null.
        /// </summary>
        private static bool _Capturar_WebCam(out string sCaminho, out List<string> sArquivos, out List<Bitmap> objFotos, out Exception objErro, bool bSalvar_Arquivo, frmCapturar_Video.eModo_Captura eModo_Captura)
        {
            // Created up front so the list is never null, even when the dialog is cancelled or
            // saving is turned off.
            sArquivos = new List<string>();
            // Uses the "temp" environment variable. Directory.Exists returns false both for a
            // missing folder and for a null value, so either case falls back to the folder holding
            // the executing assembly.
            sCaminho = Environment.GetEnvironmentVariable("temp");
            if (!Directory.Exists(sCaminho))
                sCaminho = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // File paths are later built by plain string concatenation, so a trailing backslash is
            // appended when Texto.Pegar_Direita(sCaminho, 1) is not one; "C:\Temp" becomes
            // "C:\Temp\", while "C:\Temp\" is left as is.
            if (Texto.Pegar_Direita(sCaminho, 1) != "\\")
            {
                sCaminho = $"{sCaminho}\\";
            }

            // Stays null unless the catch below runs; a cancelled dialog therefore reports false
            // with no error object.
            objErro = null;

            frmCapturar_Video objFormulario = new frmCapturar_Video();
            // The mode must be set before ShowDialog so the form opens in single or multiple photo
            // capture.
            objFormulario.Modo_Captura = eModo_Captura;
            // ShowDialog blocks until the user closes the form; the outcome is read afterwards
            // from the form's DialogResult property.
            objFormulario.ShowDialog();

            if (objFormulario.DialogResult == DialogResult.OK)
            {
                try
                {                    
                    // Read before the form is disposed, since the photos come from the form
                    // instance itself.
                    objFotos = objFormulario.Fotos;

                    if (bSalvar_Arquivo)
                    {
                        foreach(var objFoto in objFotos)
                        {
                            // A new GUID per photo gives each image its own name, so repeated
                            // captures into the same temp folder do not overwrite each other.
                            string sArquivo = $"{Guid.NewGuid().ToString()}.jpg";
                            sArquivos.Add(sArquivo);

                            // Saved with the JPEG encoder to folder plus name; an I/O or encoder
                            // failure jumps to the catch below.
                            objFoto.Save($"{sCaminho}{sArquivo}", ImageFormat.Jpeg);
                        }
                    }                    
                    // Disposal happens only after the photos are read and saved, and only on this
                    // successful path.
                    objFormulario.Dispose();

                    return true;
                }
                catch (Exception ex)
                {
                    // All outputs are reset on failure. Any photos saved before the failing one
                    // stay on disk, but their names are no longer reported, because sArquivos is
                    // replaced with an empty list.
                    objFotos = null;
                    sCaminho = string.Empty;
                    sArquivos = new List<string>();
                    objErro = ex;
                    return false;
                }
            }
            else
            {
                // Cancel path: sCaminho keeps the resolved folder and sArquivos remains the empty
                // list created at the start, while objFotos becomes null.
                objFormulario.Dispose();
                objFotos = null;
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Generic modal input dialogs. Each helper creates its form, copies the caller's title,
        /// instructions, mandatory flag and starting value into it, and shows it with ShowDialog.
        /// It writes the value back through the ref parameter only when the form closes with OK,
        /// then disposes the form. The bool result tells the caller whether the ref value was
        /// replaced.
        /// </summary>
        public static class Formularios
        {
            /// <summary>
            /// Janela generica para edição de texto, multiplas linhas
            /// </summary>
            /// <param name="sTiulo_Janela">Titulo da janela</param>
            /// <param name="sInstrucoes">Orientação para preenchimento</param>
            /// <param name="bPreenchimento_Obrigatorio">Preenchimento obrigatório?, isso reativar o botão de OK quando for preenchido, caso esteja como True</param>
            /// <param name="sObservacoes">Texto digitado, passado por referencia, se o usuario aceitar o texto será modificado</param>
            /// <returns>True: Usuario precionou o botão OK, False: Não precionou o botão OK</returns>
            public static bool Exibir_Janela_MemoEdit(string sTiulo_Janela, string sInstrucoes, bool bPreenchimento_Obrigatorio, ref string sObservacoes)
            {
                // Starts false, so any close other than OK (cancel button, window close box)
                // reports false and leaves the caller's text as it was.
                bool Ret = false;

                frmGenerico_MemoEdit objFormulario_Genrico = new frmGenerico_MemoEdit();
                objFormulario_Genrico.Text = sTiulo_Janela;
                objFormulario_Genrico.Instrucoes = sInstrucoes;
                objFormulario_Genrico.Preenchimento_Obrigatorio = bPreenchimento_Obrigatorio;
                objFormulario_Genrico.Observacoes = sObservacoes;

                objFormulario_Genrico.ShowDialog();

                // Only an OK result overwrites sObservacoes; otherwise the caller keeps the string
                // it passed in, including null.
                if (objFormulario_Genrico.DialogResult == DialogResult.OK)
                {
                    sObservacoes = objFormulario_Genrico.Observacoes;
                    Ret = true;
                }
                // The form is disposed in both outcomes, after its Observacoes value has been
                // read.
                objFormulario_Genrico.Dispose();
                objFormulario_Genrico = null;

                return Ret;
            }

            /// <summary>
            /// Janela generica para edição de texto, linha unica
            /// </summary>
            /// <param name="sTiulo_Janela">Titulo da janela</param>
            /// <param name="sInstrucoes">Orientação para preenchimento</param>
            /// <param name="bPreenchimento_Obrigatorio">Preenchimento obrigatório?, isso reativar o botão de OK quando for preenchido, caso esteja como True</param>
            /// <param name="sTexto_Digitado">Texto digitado, passado por referencia, se o usuario aceitar o texto será modificado</param>
            /// <returns>True: Usuario precionou o botão OK, False: Não precionou o botão OK</returns>
            public static bool Exibir_Janela_TextEdit(string sTiulo_Janela, string sInstrucoes, bool bPreenchimento_Obrigatorio, ref string sTexto_Digitado)
            {
                bool Ret = false;

                frmGenerico_TextEdit objFormulario_Genrico = new frmGenerico_TextEdit();
                objFormulario_Genrico.Text = sTiulo_Janela;
                objFormulario_Genrico.Instrucoes = sInstrucoes;
                objFormulario_Genrico.Preenchimento_Obrigatorio = bPreenchimento_Obrigatorio;
                objFormulario_Genrico.Texto = sTexto_Digitado;

                objFormulario_Genrico.ShowDialog();

                // Same contract as the multi-line version: Texto is copied back only on OK, and
                // the caller's string stays untouched on cancel.
                if (objFormulario_Genrico.DialogResult == DialogResult.OK)
                {
                    sTexto_Digitado = objFormulario_Genrico.Texto;
                    Ret = true;
                }
                objFormulario_Genrico.Dispose();
                objFormulario_Genrico = null;

                return Ret;
            }

            /// <summary>
            /// Janela generica para solicitar uma data
            /// </summary>
            /// <param name="sTiulo_Janela">Titulo da janela</param>
            /// <param name="sInstrucoes">Orientação para seleção</param>
            /// <param name="bPreenchimento_Obrigatorio">Preenchimento obrigatório?, isso reativar o botão de OK quando for preenchido, caso esteja como True</param>
            /// <param name="dData_Sugerida">Data sugerida a carregar ao abrir a tela</param>
            /// <returns>True: Usuario precionou o botão OK, False: Não precionou o botão OK</returns>
            public static bool Exibir_Janela_DateEdit(string sTiulo_Janela, string sInstrucoes, bool bPreenchimento_Obrigatorio, ref DateTime dData_Sugerida)
            {
                bool Ret = false;

                frmGenerico_DateEdit objFormulario_Genrico = new frmGenerico_DateEdit();
                objFormulario_Genrico.Text = sTiulo_Janela;
                objFormulario_Genrico.Instrucoes = sInstrucoes;
                objFormulario_Genrico.Preenchimento_Obrigatorio = bPreenchimento_Obrigatorio;
                // The incoming date seeds the editor, so this ref parameter is both the suggestion
                // and, after OK, the chosen date; on cancel it keeps the suggested value.
                objFormulario_Genrico.Data = dData_Sugerida;

                objFormulario_Genrico.ShowDialog();

                if (objFormulario_Genrico.DialogResult == DialogResult.OK)
                {
                    dData_Sugerida = objFormulario_Genrico.Data;
                    Ret = true;
                }
                objFormulario_Genrico.Dispose();
                objFormulario_Genrico = null;

                return Ret;
            }

            /// <summary>
            /// Janela generica para selecionar somente um item dentre a lista
            /// </summary>
            /// <param name="sTiulo_Janela">Titulo da janela</param>
            /// <param name="sInstrucoes">Orientação para selecionar</param>
            /// <param name="bPreenchimento_Obrigatorio">Preenchimento obrigatório?, isso reativar o botão de OK quando for selecionado, caso esteja como True</param>
            /// <param name="sItens">Lista de itens para exibir na combo</param>
            /// <param name="sItem_Selecionado">Item selecionado a bai ser retornado</param>
            /// <returns>True: Usuario precionou o botão OK, False: Não precionou o botão OK</returns>
            public static bool Exibir_Janela_ComboBoxEdit(string sTiulo_Janela, string sInstrucoes, bool bPreenchimento_Obrigatorio, string[] sItens, ref string sItem_Selecionado)
            {
                bool Ret = false;

                frmGenerico_ComboBoxEdit objFormulario_Genrico = new frmGenerico_ComboBoxEdit();
                objFormulario_Genrico.Text = sTiulo_Janela;
                objFormulario_Genrico.Instrucoes = sInstrucoes;
                objFormulario_Genrico.Preenchimento_Obrigatorio = bPreenchimento_Obrigatorio;
                // Only the list of items is passed to the form. The incoming value of
                // sItem_Selecionado is not given to the form as a preselection; it is only
                // overwritten with the form's Item_Selecionado after OK.
                objFormulario_Genrico.Itens = sItens;

                objFormulario_Genrico.ShowDialog();

                if (objFormulario_Genrico.DialogResult == DialogResult.OK)
                {
                    sItem_Selecionado = objFormulario_Genrico.Item_Selecionado;
                    Ret = true;
                }
                objFormulario_Genrico.Dispose();
                objFormulario_Genrico = null;

                return Ret;
            }
        }

        /// <summary>
        /// Thin wrappers over XtraMessageBox so every message uses the DevExpress skinned box.
        /// XtraMessageBox.Show takes the text first and the caption second, the reverse of these
        /// methods' parameters, which is why the arguments are swapped in each call.
        /// </summary>
        public static class Mensagem
        {
            /// <summary>
            /// Warning icon with only an OK button; the result is ignored because there is nothing
            /// to decide.
            /// </summary>
            public static void Exibir_Aviso(string sTitulo_Janela, string sMensagem)
            {
                XtraMessageBox.Show(sMensagem, sTitulo_Janela, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            public static void Exibir_Informacao(string sTitulo_Janela, string sMensagem)
            {
                // MessageBoxIcon.Asterisk has the same value as MessageBoxIcon.Information, so
                // this shows the information icon.
                XtraMessageBox.Show(sMensagem, sTitulo_Janela, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            public static void Exibir_Erro(string sTitulo_Janela, string sMensagem)
            {
                XtraMessageBox.Show(sMensagem, sTitulo_Janela, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            /// <summary>
            /// Yes and No buttons with a question icon; the caller compares the result with
            /// DialogResult.Yes or DialogResult.No.
            /// </summary>
            public static System.Windows.Forms.DialogResult Exibir_Pergunta_Sim_Nao(string sTitulo_Janela, string sMensagem)
            {
                return XtraMessageBox.Show(sMensagem, sTitulo_Janela, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }

            /// <summary>
            /// Shows the dedicated error form modally instead of a message box, passing either an
            /// exception rendered as text or a raw error string, optionally with a friendlier
            /// message.
            /// </summary>
            public static class Erros
            {                
                public static void Exibir_Tela_Erro(Exception ex)
                {
                    frmErro objErro = new frmErro();
                    // Exception.ToString includes the exception type, message, stack trace and any
                    // inner exceptions, so the form receives the full diagnostic text. A null ex
                    // throws at this call, before the form is shown.
                    objErro.Carregar_Erro(ex.ToString());
                    objErro.ShowDialog();
                }
                public static void Exibir_Tela_Erro(Exception ex, string sMensagem)
                {
                    frmErro objErro = new frmErro();
                    // Same as the single-argument overload, plus sMensagem handed to the form
                    // alongside the exception text.
                    objErro.Carregar_Erro(ex.ToString(), sMensagem);
                    objErro.ShowDialog();
                }

                public static void Exibir_Tela_Erro(string sErro)
                { 
                    // For errors that exist only as text, with no exception object to render.
                    frmErro objErro = new frmErro();
                    objErro.Carregar_Erro(sErro);
                    objErro.ShowDialog();
                }

                public static void Exibir_Tela_Erro(string sErro, string sMensagem)
                {
                    frmErro objErro = new frmErro();
                    objErro.Carregar_Erro(sErro, sMensagem);
                    objErro.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Helpers for DevExpress GridView: reading key column values of checked, selected or
        /// focused rows, ribbon buttons that drive common grid actions, and automatic column header
        /// height.
        /// </summary>
        public static class Funcoes_GridView
        {
            /// <summary>
            /// Values start at 1 and are stored boxed in each generated button's Tag. _Iniciar and
            /// objBotao_ItemClick both branch on them, so a new value needs a branch in each, or
            /// its button gets the "!ERRO!" caption and does nothing when clicked.
            /// </summary>
            public enum eBotoes
            {
                Btn_Customizar_Colunas = 1,
                Btn_Visualizar_Impressao = 2,
                Btn_Recolher_Grupos = 3,
                Btn_Expandir_Grupos = 4,
            }           

            /// <summary>
            /// Obtem lista com todas as linhas marcadas com a chave desejada, ou a chave da linha selecionada
            /// </summary>
            /// <param name="objGridView">Grid alvo</param>
            /// <param name="sCampo_Selecao_FieldName">Nome do campo, que é utilizado como "Seleção de linhas na tela". Caso seja nulo, somente as linhas selecionadas/focadas serão retornadas</param>
            /// <param name="sCampo_Chave_FieldName">Nome do campo, que é chave, normalmente é uma recorrencia dele que esta oculto nas colunas em tela</param>
            /// <returns>Lista com as chaves selecionadas</returns>
            public static List<string> Pegar_Chaves(DevExpress.XtraGrid.Views.Grid.GridView objGridView, string sCampo_Selecao_FieldName, string sCampo_Chave_FieldName)
            {
                List<string> Ret = new List<string>();

                //Verificar se no grid tem algum campo para cada os itens foram selecionados
                if (!string.IsNullOrWhiteSpace(sCampo_Selecao_FieldName))
                {
                    try
                    {

                        // Visits data row handles 0 through DataRowCount - 1; group rows carry
                        // negative handles in DevExpress and are never visited.
                        for (int i = 0; i <= objGridView.DataRowCount - 1; i++)
                        {
                            //Verificar se tem o campo de controle de selecao
                            if ((bool)objGridView.GetRowCellValue(i, sCampo_Selecao_FieldName))
                            {
                                // Keys are returned as text via ToString, so numeric keys come
                                // back as strings; a null key cell throws here.
                                Ret.Add(objGridView.GetRowCellValue(i, sCampo_Chave_FieldName).ToString());
                            }
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }                    
                }

                // The fallback runs only when nothing was collected above, so checked rows always
                // take priority over the focused row.
                if (Ret.Count == 0)
                {
                    // A negative FocusedRowHandle means no data row has focus (for example a group
                    // row or an empty grid), and the result then stays empty.
                    if (objGridView.FocusedRowHandle >= 0)
                    {
                        Ret.Add(objGridView.GetFocusedRowCellValue(sCampo_Chave_FieldName).ToString());
                    }
                }

                return Ret;
            }
            /// <summary>
            /// Pegar a chave do item selecionado
            /// </summary>
            /// <param name="objGridView">Grid a ser utilizado para capturar</param>
            /// <param name="sCampo_Chave_FieldName">Campo de refencia a ser capturada a chave</param>
            /// <returns>Lista de itens selecionados</returns>
            public static List<string> Pegar_Chaves(DevExpress.XtraGrid.Views.Grid.GridView objGridView, string sCampo_Chave_FieldName)
            {
                List<string> Ret = new List<string>();

                //Verificar se no grid tem algum campo para cada os itens foram selecionados
                int[] objSelecionados = objGridView.GetSelectedRows();
                foreach (int i in objSelecionados)
                {
                    Ret.Add(objGridView.GetRowCellValue(i, sCampo_Chave_FieldName).ToString());
                }

                // Same focused-row fallback as the other overload; with no selection and no
                // focused data row an empty list is returned.
                if (Ret.Count == 0)
                {
                    if (objGridView.FocusedRowHandle >= 0)
                    {
                        Ret.Add(objGridView.GetFocusedRowCellValue(sCampo_Chave_FieldName).ToString());
                    }
                }

                return Ret;
            }

            /// <summary>
            /// Passed to CliqueBotao subscribers before the helper's built-in action runs. It
            /// identifies the clicked bar item and its eBotoes value. A subscriber that sets
            /// Cancelar to true stops the default grid action for that click.
            /// </summary>
            public class BotoesGridEventArgs : EventArgs
            {
                private eBotoes myTipo_Botao;
                /// <summary>
                /// Defaults to false, so the built-in action runs unless some handler opts out.
                /// </summary>
                private bool myCancelar = false;
                private DevExpress.XtraBars.BarItem myBotao = null;
                public BotoesGridEventArgs(DevExpress.XtraBars.BarItem objBotao, eBotoes eTipo_Botao)
                {
                    myBotao = objBotao;
                    myTipo_Botao = eTipo_Botao;
                }
                public eBotoes Tipo_Botao
                {
                    get
                    {
                        return myTipo_Botao;
                    }
                }
                public DevExpress.XtraBars.BarItem Botao
                {
                    get
                    {
                        return myBotao;
                    }
                }
                /// <summary>
                /// Read by objBotao_ItemClick right after the event returns; because all handlers
                /// share one args object, the last value written by any of them decides.
                /// </summary>
                public bool Cancelar
                {
                    get
                    {
                        return myCancelar;
                    }
                    set
                    {
                        myCancelar = value;
                    }
                }

            }

            /// <summary>
            /// Adds grid utility buttons to a RibbonControl and routes their clicks to a GridView.
            /// After construction (which makes sure the ribbon has image collections), one of the
            /// Iniciar overloads builds a page or reuses the first page, creates groups and one
            /// button per requested eBotoes value. Each click raises CliqueBotao first and then,
            /// unless cancelled, runs column customization, print preview, collapse or expand on
            /// whichever grid is stored at that moment.
            /// </summary>
            public class BotoesGridHelper
            {
                #region Eventos

                /// <summary>
                /// Raised synchronously inside the ribbon's click handling, before the default
                /// action.
                /// </summary>
                public event EventHandler<BotoesGridEventArgs> CliqueBotao;
                /// <summary>
                /// The null-conditional invoke makes a click with no subscribers go straight to the
                /// default action.
                /// </summary>
                protected void OnCliqueBotaoEvent(BotoesGridEventArgs e) => CliqueBotao?.Invoke(this, e);


                #endregion

                #region Variaveis locais

                /// <summary>
                /// Botões default
                /// </summary>
                eBotoes[] Botoes_Default = { eBotoes.Btn_Customizar_Colunas, eBotoes.Btn_Visualizar_Impressao, eBotoes.Btn_Recolher_Grupos, eBotoes.Btn_Expandir_Grupos };

                /// <summary>
                /// Read at click time, not at build time, so replacing it through
                /// GridView_Controlado redirects existing buttons to another grid; null makes every
                /// button do nothing.
                /// </summary>
                DevExpress.XtraGrid.Views.Grid.GridView myGridView_Controlado;
                DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;


                #endregion

                #region Propriedades


                /// <summary>
                /// Atribuir em tempo de execução o grid que será impacto com essa classe
                /// </summary>
                public DevExpress.XtraGrid.Views.Grid.GridView GridView_Controlado
                {
                    // Write-only; the new grid takes effect on the next click, and the
                    // column-chooser toggle flag is not reset by the swap.
                    set { myGridView_Controlado = value; }
                }

                #endregion

                /// <summary>
                /// Método Construtor
                /// </summary>
                public BotoesGridHelper(DevExpress.XtraGrid.Views.Grid.GridView objGridView, DevExpress.XtraBars.Ribbon.RibbonControl objRibbonControl, DevExpress.Utils.ImageCollection objImageCollection_16, DevExpress.Utils.ImageCollection objImageCollection_32)
                {
                    // The supplied collections replace the ribbon's images unconditionally. They
                    // must follow the eIcones_ImageIndex_16_32 order, because the buttons created
                    // later use those index values.
                    myGridView_Controlado = objGridView;
                    myRibbonControl = objRibbonControl;

                    myRibbonControl.Images = objImageCollection_16;
                    myRibbonControl.LargeImages = objImageCollection_32;
                }
                /// <summary>
                /// Método Construtor
                /// </summary>
                public BotoesGridHelper(DevExpress.XtraGrid.Views.Grid.GridView objGridView, DevExpress.XtraBars.Ribbon.RibbonControl objRibbonControl)
                {
                    // Keeps existing collections when the ribbon already has both, so a form that
                    // set up its own images is not overwritten.
                    myGridView_Controlado = objGridView;
                    myRibbonControl = objRibbonControl; 
                    // If either collection is missing, both are replaced with fresh defaults. A
                    // ribbon that had only Images set therefore loses that collection too.
                    if(myRibbonControl.Images == null ||  myRibbonControl.LargeImages == null)
                    {
                        myRibbonControl.Images = Criar_ImageCollection_16();
                        myRibbonControl.LargeImages = Criar_ImageCollection_32();
                    }
                }
                /// <summary>
                /// Iniciar a montagem dos botões
                /// </summary>
                public void Iniciar()
                {
                    // Default layout: a separate page, with the two grouping buttons in their own
                    // group apart from customize and print preview.
                    _Iniciar(true, true, Botoes_Default);
                }
                /// <summary>
                /// Iniciar somente com a opção do grupo default, ou seja, a pagina de agrupamentos
                /// </summary>
                /// <param name="bEmPaginaSeparada">Iniciar em uma pagina isolada?</param>
                public void Iniciar(bool bEmPaginaSeparada)
                {
                    // All four default buttons in one group; bEmPaginaSeparada false reuses the
                    // ribbon's first page when one exists.
                    _Iniciar(bEmPaginaSeparada, false, Botoes_Default);
                }
                /// <summary>
                /// Iniciar com as opções desejadas
                /// </summary>
                /// <param name="Botoes">Botões para adicionar</param>
                public void Iniciar(bool bEmPaginaSeparada, params eBotoes[] Botoes)
                {
                    // Only the requested buttons, in the order given, all in the default group. An
                    // empty array still creates the group, just with no buttons.
                    _Iniciar(bEmPaginaSeparada, false, Botoes);
                }

                /// <summary>
                /// Builds the ribbon UI for the requested buttons. It first picks the target page,
                /// then always creates the default group and, when requested, a grouping group.
                /// Each eBotoes value is mapped to caption, icon and parent group, and one button
                /// per value is created with the value in its Tag and the shared click handler
                /// attached. Nothing prevents repeated calls, so each call adds another page or
                /// group and another set of buttons.
                /// </summary>
                private void _Iniciar(bool bEmPaginaSeparada, bool bEmGruposSeparados, params eBotoes[] Botoes)
                {
                    //Obter a pagina base onde sera inserido os botões
                    RibbonPage objRibbonPage_Base;
                    
                    //Nome base da pagina
                    string sRibbonPage_Base = $"RibbonPage_{Idioma.Titulo_Pagina_Grid_Funcoes.ToString().Replace(" ", "_")}";

                    //Verificar se tem um base para ser utilizado
                    if (myRibbonControl.Pages.Count > 0 && !bEmPaginaSeparada)
                    {
                        objRibbonPage_Base = myRibbonControl.Pages[0];
                    }
                    else
                    {
                        // Criar_Pagina appends, so the new page goes after any existing ones.
                        objRibbonPage_Base = Funcoes_RibbonControl.Criar_Pagina(myRibbonControl, Idioma.Titulo_Pagina_Grid_Funcoes.ToString(), sRibbonPage_Base);
                    }


                    // Created every time, even when all requested buttons end up in the grouping
                    // group, which can leave this group empty.
                    RibbonPageGroup objRibbonPageGroup_Default = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage_Base, Idioma.Titulo_Pagina_Grid_Funcoes, $"RibbonPageGroup_{Idioma.Titulo_Pagina_Grid_Funcoes.ToString().Replace(" ", "_")}");
                    RibbonPageGroup objRibbonPageGroup_Agrupamento = null;
                    //Verificar se os grupos ficaram separados ou não               
                    if (bEmGruposSeparados)
                    {
                        // Stays null otherwise; the two grouping branches below read it only when
                        // bEmGruposSeparados is true, so the null is never used as a parent.
                        objRibbonPageGroup_Agrupamento = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage_Base, Idioma.Titulo_Pagina_Grid_Agrupamentos, $"RibbonPageGroup_{Idioma.Titulo_Pagina_Grid_Agrupamentos.ToString().Replace(" ", "_")}");
                    }

                    foreach (eBotoes objBotao in Botoes)
                    {
                        eIcones_ImageIndex_16_32 eImageIndice;
                        RibbonPageGroup objRibbonPageGroup_Parent;
                        string Caption;
                        if (objBotao == eBotoes.Btn_Customizar_Colunas)
                        {
                            Caption = Idioma.Titulo_Botao_Grid_Customizar_Colunas;
                            eImageIndice = eIcones_ImageIndex_16_32.Grid_Colunas;
                            objRibbonPageGroup_Parent = objRibbonPageGroup_Default;
                        }
                        else if (objBotao == eBotoes.Btn_Visualizar_Impressao)
                        {
                            Caption = Idioma.Titulo_Botao_Imprimir_Visualizar;
                            eImageIndice = eIcones_ImageIndex_16_32.Impressao_Visualizar;
                            objRibbonPageGroup_Parent = objRibbonPageGroup_Default;
                        }
                        else if (objBotao == eBotoes.Btn_Recolher_Grupos)
                        {
                            Caption = Idioma.Titulo_Botao_Recolher_Grupos;
                            eImageIndice = eIcones_ImageIndex_16_32.Seta_Esquerda;
                            // Recolher and Expandir are the only buttons that move to the grouping
                            // group when groups are separated; the other two always stay in the
                            // default group.
                            objRibbonPageGroup_Parent = bEmGruposSeparados ? objRibbonPageGroup_Agrupamento : objRibbonPageGroup_Default;
                        }
                        else if (objBotao == eBotoes.Btn_Expandir_Grupos)
                        {
                            Caption = Idioma.Titulo_Botao_Expandir_Grupos;
                            eImageIndice = eIcones_ImageIndex_16_32.Seta_Direita;
                            objRibbonPageGroup_Parent = bEmGruposSeparados ? objRibbonPageGroup_Agrupamento : objRibbonPageGroup_Default;
                        }
                        else
                        {
                            // Reached for a value outside the enum, such as (eBotoes)5. The button
                            // is created captioned "!ERRO!" with no image, and on click it raises
                            // CliqueBotao but matches none of the four default actions.
                            Caption = "!ERRO!";
                            eImageIndice = eIcones_ImageIndex_16_32.SEM_IMAGEM;
                            objRibbonPageGroup_Parent = objRibbonPageGroup_Default;
                        }


                        // The chosen icon is passed in the large-image slot and SEM_IMAGEM in the
                        // small one, so only LargeImageIndex is set. The eBotoes value travels in
                        // Tag, and the click handler relies on that to know which action to run.
                        BarButtonItem objBarButton = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Parent, Caption, String.Empty, eImageIndice, eIcones_ImageIndex_16_32.SEM_IMAGEM, objBotao);
                        // All buttons share one handler; it tells them apart by the Tag set just
                        // above, not by caption or name.
                        objBarButton.ItemClick += objBotao_ItemClick;

                    }

                    // Forces a redraw so the new page, groups and buttons appear immediately.
                    myRibbonControl.Refresh();
                }
                /// <summary>
                /// Evento generico para tratar os cliques do botões desse grupo
                /// </summary>
                private void objBotao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
                {
                    // Unboxes the eBotoes value stored by _Iniciar; any item wired to this handler
                    // must carry an eBotoes in its Tag, or the cast throws.
                    eBotoes objBotao = (eBotoes)e.Item.Tag;

                    BotoesGridEventArgs objArgs = new BotoesGridEventArgs(e.Item, objBotao);

                    // Subscribers run here and may set Cancelar to replace or suppress the
                    // built-in action for this click.
                    OnCliqueBotaoEvent(objArgs);

                    // The four tests are independent ifs, but since one value can match only one
                    // of them, at most one action runs per click.
                    if (!objArgs.Cancelar)
                    {
                        if (objBotao == eBotoes.Btn_Customizar_Colunas)
                            _Botao_Customizar_Colunas();
                        if (objBotao == eBotoes.Btn_Visualizar_Impressao)
                            _Botao_Visualizar_Impressao();
                        if (objBotao == eBotoes.Btn_Recolher_Grupos)
                            _Botao_Recolher_Grupos();
                        if (objBotao == eBotoes.Btn_Expandir_Grupos)
                            _Botao_Expandir_Grupos();
                    }
                }

                /// <summary>
                /// Remembers whether the last click through this helper opened the column chooser.
                /// It alternates on every click, so odd clicks open it and even clicks close it.
                /// </summary>
                private bool myGrid_Coluna_Visivel = false;
                /// <summary>
                /// Evento interno do botão
                /// </summary>
                private void _Botao_Customizar_Colunas()
                {
                    // The flag changes only when a grid is present, so clicks with no grid do not
                    // disturb the open/close alternation.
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
                /// Evento intero do botão
                /// </summary>
                private void _Botao_Visualizar_Impressao()
                {
                    // Opens the DevExpress ribbon-style print preview for the current grid; does
                    // nothing when no grid is set.
                    if (myGridView_Controlado != null)
                        myGridView_Controlado.ShowRibbonPrintPreview();
                }
                /// <summary>
                /// Evento intero do botão
                /// </summary>
                private void _Botao_Recolher_Grupos()
                {
                    // Collapses every group row of the grid; on an ungrouped grid there is nothing
                    // to collapse.
                    if (myGridView_Controlado != null)
                        myGridView_Controlado.CollapseAllGroups();
                }
                /// <summary>
                /// Evento intero do botão
                /// </summary>
                private void _Botao_Expandir_Grupos()
                {
                    // Expands every group row, the inverse of _Botao_Recolher_Grupos.
                    if (myGridView_Controlado != null)
                        myGridView_Controlado.ExpandAllGroups();
                }

            }

            /// <summary>
            /// Keeps a GridView's column header row tall enough for its tallest header. It measures
            /// each visible column's caption and header elements and assigns the maximum to
            /// ColumnPanelRowHeight. The measurement is repeated whenever a column width changes or
            /// the grid control is resized, because wrapped captions need more lines as columns get
            /// narrower.
            /// </summary>
            public class AutoHeightHelper
            {
                /// <summary>
                /// The view whose header height is managed; its GridControl must exist, since the
                /// Resize subscription goes through it.
                /// </summary>
                GridView view;

                public AutoHeightHelper(GridView view)
                {
                    this.view = view;
                    // Auto height is switched on as part of construction, so creating the helper
                    // is enough; the initial height is set at once, not on the first resize.
                    EnableColumnPanelAutoHeight();
                }
                /// <summary>
                /// Public and repeatable, but each call subscribes both handlers again. After two
                /// calls every change recalculates twice, and one DisableColumnPanelAutoHeight
                /// removes only one subscription of each.
                /// </summary>
                public void EnableColumnPanelAutoHeight()
                {
                    SetColumnPanelHeight();
                    SubscribeToEvents();
                }
                void SubscribeToEvents()
                {
                    // Width changes alter caption wrapping, and a grid resize can change widths of
                    // auto-width columns; both therefore trigger a new measurement.
                    view.ColumnWidthChanged += OnColumnWidthChanged;
                    view.GridControl.Resize += OnGridControlResize;
                }
                void OnGridControlResize(object sender, EventArgs e)
                {
                    SetColumnPanelHeight();
                }
                void OnColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
                {
                    SetColumnPanelHeight();
                }
                /// <summary>
                /// Takes the largest best height over all visible columns. With three columns
                /// measuring 20, 34 and 22 pixels the header row becomes 34. With no visible
                /// columns the loop never runs and 0 is assigned.
                /// </summary>
                void SetColumnPanelHeight()
                {
                    // The layout information comes from the current view info, so measurements
                    // reflect the columns as currently arranged.
                    GridViewInfo viewInfo = view.GetViewInfo() as GridViewInfo;
                    int height = 0;
                    for (int i = 0; i < view.VisibleColumns.Count; i++)
                        height = Math.Max(GetColumnBestHeight(viewInfo, view.VisibleColumns[i]), height);
                    view.ColumnPanelRowHeight = height;
                }

                int GetColumnBestHeight(GridViewInfo viewInfo, DevExpress.XtraGrid.Columns.GridColumn column)
                {
                    // A column with no entry in the view info contributes 0 and cannot lower the
                    // maximum computed by SetColumnPanelHeight.
                    var colInfo = viewInfo.ColumnsInfo[column];
                    if (colInfo == null) return 0;
                    // Measuring happens outside a paint pass, so a temporary graphics cache is
                    // created, attached to the column info for the measurement and released before
                    // returning.
                    var cacheService = new DevExpress.Utils.Drawing.GraphicsInfo();
                    cacheService.AddGraphics(null);
                    colInfo.Cache = cacheService.Cache;
                    bool inMenu = true;
                    // The caption is measured against the width of its caption rectangle, so long
                    // text wraps and reports the height of several lines.
                    var captionSize = CalcCaptionTextSize(cacheService.Cache, colInfo, column.GetCaption());
                    // Minimum size of the header's inner elements, such as glyphs drawn beside the
                    // caption; inMenu is passed by reference as the DevExpress call requires.
                    var size = colInfo.InnerElements.CalcMinSize(cacheService.Graphics, ref inMenu);
                    // Caption and inner elements share the header, so height is the taller of the
                    // two while widths add. For instance, a caption of 29 pixels (28 measured plus
                    // 1) next to 16-pixel elements gives 29.
                    size.Height = Math.Max(size.Height, captionSize.Height);
                    size.Width += captionSize.Width;
                    // The column painter converts that content size into full header bounds,
                    // adding the header's own frame, and that outer height is what the row needs.
                    size = viewInfo.Painter.ElementsPainter.Column.CalcBoundsByClientRectangle(colInfo, new Rectangle(Point.Empty, size)).Size;
                    // Releases the graphics acquired by AddGraphics(null); the cache assigned to
                    // colInfo.Cache is not used after this point.
                    cacheService.ReleaseGraphics();
                    return size.Height;
                }
                Size CalcCaptionTextSize(DevExpress.Utils.Drawing.GraphicsCache cache, DevExpress.Utils.Drawing.HeaderObjectInfoArgs ee, string caption)
                {
                    // Appearance.CalcTextSize returns a floating size; one pixel is added to each
                    // dimension after the integer conversion so rounding does not make the text
                    // clip.
                    Size res = ee.Appearance.CalcTextSize(cache, caption, ee.CaptionRect.Width).ToSize();
                    res.Height += 1;
                    res.Width += 1;
                    return res;
                }

                /// <summary>
                /// Stops reacting to width and resize changes; the last assigned
                /// ColumnPanelRowHeight stays in place rather than being reset.
                /// </summary>
                public void DisableColumnPanelAutoHeight()
                {
                    UnsubscribeFromEvents();
                }
                void UnsubscribeFromEvents()
                {
                    view.ColumnWidthChanged -= OnColumnWidthChanged;
                    view.GridControl.Resize -= OnGridControlResize;
                }
            }
        }

        /// <summary>
        /// Small factory methods for ribbon pages, groups and items. They apply the shared naming,
        /// the unclipped group captions and the eIcones_ImageIndex_16_32 rules, so image indexes
        /// are only set when the value is not SEM_IMAGEM and the matching collection exists.
        /// </summary>
        public static class Funcoes_RibbonControl
        {
            /// <summary>
            /// Appends a new page at the end of the ribbon; no check is made for an existing page
            /// with the same Name, so repeated calls create duplicates.
            /// </summary>
            public static RibbonPage Criar_Pagina(RibbonControl objRibbonControl_Pai, string sTitulo, string sNome)
            {
                RibbonPage objRibbonPage_Nova = new RibbonPage(sTitulo);
                objRibbonPage_Nova.Name = sNome;
                objRibbonControl_Pai.Pages.Add(objRibbonPage_Nova);

                return objRibbonPage_Nova;
            }

            /// <summary>
            /// Groups get AllowTextClipping = false, the same setting Montar_RibbonControl uses, so
            /// captions widen the group rather than being cut.
            /// </summary>
            public static RibbonPageGroup Criar_Grupo(RibbonPage objRibbonPage_Pai, string sTitulo, string sNome)
            {
                RibbonPageGroup objRibbonPageGroup_Novo = new RibbonPageGroup(sTitulo);
                objRibbonPageGroup_Novo.Name = sNome;
                objRibbonPageGroup_Novo.AllowTextClipping = false;
                objRibbonPage_Pai.Groups.Add(objRibbonPageGroup_Novo);
                return objRibbonPageGroup_Novo;
            }

            /// <summary>
            /// Shorthand for a text-only button: both image slots are SEM_IMAGEM, Tag stays null
            /// and the button is added to the group.
            /// </summary>
            public static BarButtonItem Criar_Botao(RibbonPageGroup objPageGroup_Pai, string sTitulo, string sNome)
            {
                return Criar_Botao(objPageGroup_Pai, sTitulo, sNome, eIcones_ImageIndex_16_32.SEM_IMAGEM, eIcones_ImageIndex_16_32.SEM_IMAGEM);
            }

            /// <summary>
            /// Note the parameter order: the large image comes before the small one. A value is
            /// applied only when it is not SEM_IMAGEM and the corresponding collection is present,
            /// so a ribbon without LargeImages silently gets no large icon. With
            /// bAdicionar_Ao_Grupo false the button exists in the ribbon's Items but is not linked
            /// into the group.
            /// </summary>
            public static BarButtonItem Criar_Botao(RibbonPageGroup objPageGroup_Pai, string sTitulo, string sNome, eIcones_ImageIndex_16_32 eImagem32, eIcones_ImageIndex_16_32 eImagem16, Object Tag = null, bool bAdicionar_Ao_Grupo = true, bool bBegin_Group = false)
            {
                // The button is created through the group's Ribbon, so the group must already
                // belong to a page that sits in a RibbonControl.
                BarButtonItem objBotao = objPageGroup_Pai.Ribbon.Items.CreateButton(sTitulo);
                objBotao.Name = sNome;
                if (eImagem16 != eIcones_ImageIndex_16_32.SEM_IMAGEM)
                    if (objPageGroup_Pai.Ribbon.Images != null)
                        objBotao.ImageIndex = (int)eImagem16;

                if (eImagem32 != eIcones_ImageIndex_16_32.SEM_IMAGEM)
                    if (objPageGroup_Pai.Ribbon.LargeImages != null)
                        objBotao.LargeImageIndex = (int)eImagem32;

                objBotao.Tag = Tag;

                // ItemLinks.Add returns the new link, and BeginGroup on it draws a separator
                // before this button inside the group.
                if (bAdicionar_Ao_Grupo)
                    objPageGroup_Pai.ItemLinks.Add(objBotao).BeginGroup = bBegin_Group;

                return objBotao;

            }

            /// <summary>
            /// Same image and Tag rules as Criar_Botao, but creates a check item with its initial
            /// state from bChecked and always links it into the group.
            /// </summary>
            public static BarCheckItem Criar_BarCheckItem(RibbonPageGroup objPageGroup_Pai, string sTitulo, string sNome, bool bChecked, eIcones_ImageIndex_16_32 eImagem32, eIcones_ImageIndex_16_32 eImagem16, Object Tag = null)
            {
                BarCheckItem objBotao = objPageGroup_Pai.Ribbon.Items.CreateCheckItem(sTitulo, bChecked);
                objBotao.Name = sNome;
                if (eImagem16 != eIcones_ImageIndex_16_32.SEM_IMAGEM)
                    if (objPageGroup_Pai.Ribbon.Images != null)
                        objBotao.ImageIndex = (int)eImagem16;

                if (eImagem32 != eIcones_ImageIndex_16_32.SEM_IMAGEM)
                    if (objPageGroup_Pai.Ribbon.LargeImages != null)
                        objBotao.LargeImageIndex = (int)eImagem32;
                objBotao.Tag = Tag;
                objPageGroup_Pai.ItemLinks.Add(objBotao);
                return objBotao;
            }

            public static BarSubItem Criar_BarSubItem(RibbonPageGroup objPageGroup_Pai, string sTitulo, string sNome, eIcones_ImageIndex_16_32 eImagem32, eIcones_ImageIndex_16_32 eImagem16, params BarItem[] Itens)
            {
                // CreateMenu builds a drop-down whose entries are the given items, in the given
                // order; unlike the other factories, no Tag parameter is offered.
                BarSubItem objBotao = objPageGroup_Pai.Ribbon.Items.CreateMenu(sTitulo, Itens);
                objBotao.Name = sNome;
                if (eImagem16 != eIcones_ImageIndex_16_32.SEM_IMAGEM)
                    if (objPageGroup_Pai.Ribbon.Images != null)
                        objBotao.ImageIndex = (int)eImagem16;

                if (eImagem32 != eIcones_ImageIndex_16_32.SEM_IMAGEM)
                    if (objPageGroup_Pai.Ribbon.LargeImages != null)
                        objBotao.LargeImageIndex = (int)eImagem32;

                objPageGroup_Pai.ItemLinks.Add(objBotao);

                return objBotao;
            }

            /// <summary>
            /// Criar um grupo default para uma pagina passada, com um botão "Fechar"
            /// </summary>
            public static BarButtonItem Criar_Botao_Fechar(RibbonPage objRibbonPage_Pai)
            {

                // The group caption reuses the close button's text, and the group and button Names
                // are fixed strings, so calling this twice on one page gives two groups with the
                // same Name.
                RibbonPageGroup objRibbonPageGroup_Fechar = Criar_Grupo(objRibbonPage_Pai, Idioma.Titulo_Botao_Fechar, "ribbonPageGroup_Fechar");


                // Only the large image is set (Fechar, index 2); no click handler is attached, so
                // the caller wires the actual close behaviour.
                return Criar_Botao(objRibbonPageGroup_Fechar, Idioma.Titulo_Botao_Fechar, "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.SEM_IMAGEM);
            }
        }

        /// <summary>
        /// Process-wide busy indicator: a static flag plus the application wait cursor. It is a
        /// single flag, not a counter, so two Iniciar calls followed by one Descansar leave the
        /// application idle.
        /// </summary>
        public static class Trabalho
        {

            /// <summary>
            /// Shared across all forms through the static class; Trabalhando exposes it read-only.
            /// </summary>
            private static bool myTrabalhando = false;

            /// <summary>
            /// Verifica se está trabalhando ou não
            /// </summary>
            public static bool Trabalhando
            {
                get
                {
                    return myTrabalhando;
                }
            }

            /// <summary>
            /// Trabalhar
            /// </summary>
            public static void Iniciar()
            {
                // The flag is raised before the cursor changes and before DoEvents, so any handler
                // run by DoEvents already sees Trabalhando as true.
                myTrabalhando = true;
                Application.UseWaitCursor = true;
                Cursor.Current = Cursors.WaitCursor;
                // DoEvents processes pending messages so the wait cursor is drawn before a long
                // task blocks the UI thread. Any queued user input is also handled at this point.
                Application.DoEvents();
            }
            /// <summary>
            /// Descansar
            /// </summary>
            public static void Descansar()
            {
                // Turning off UseWaitCursor restores normal cursors on all open forms.
                Application.UseWaitCursor = false;
                Application.DoEvents();
                // The flag is cleared only after DoEvents, so handlers processed during that call
                // still see the application as busy.
                myTrabalhando = false;
            }

        }

        /// <summary>
        /// Modo de Ajustar Largura
        /// </summary>
        public enum eTipo_BestFit
        {
            /// <summary>
            /// Nenhum Ajuste
            /// </summary>
            BestFit_Nenhum_Ajuste = 2,
            /// <summary>
            /// Somente o primeiro campo
            /// </summary>
            BestFit_Primeiro_Campo = 0,
            /// <summary>
            /// Todos os campos
            /// </summary>
            BestFit_Todos_Campos = 1,
        }

        /// <summary>
        /// Estado para guiar a envolver da view de Cadastro: Cadastro_Usuario
        /// </summary>
        private enum eEstado
        {
            Parado = 0,
            Carregado = 1,
            Editando = 2
        }
    }

}
