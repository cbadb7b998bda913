#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Utils.Svg;
using static BriveVan.Componentes.SQL_Editor.SQLRun;
#endregion

namespace BriveVan.Componentes.SQL_Editor
{
    /// <summary>
    /// Exibe os resultados da pesquisa efetuada pelo usuário.
    /// </summary>
    [ToolboxItem(false)]
    public partial class uscSQL_Editor_Query_Result : UserControl
    {
        #region Propriedades
        /// <summary>
        /// Retorna ou atribui a indicação de exibição da aba do tipo Resultado Tabela.
        /// </summary>
        public bool CALTARIX_Exibir_Tab_Resultado_Tabela
        {
            // PageVisible hides only the tab header. The page and its output control remain and
            // keep their data.
            get { return xtraTabPage_Saida_Tabelas.PageVisible; }
            set { xtraTabPage_Saida_Tabelas.PageVisible = value; }
        }

        /// <summary>
        /// Retorna ou atribui a indicação de exibição da aba do tipo Resultado Mensagens.
        /// </summary>
        public bool CALTARIX_Exibir_Tab_Resultado_Mensagens
        {
            get { return xtraTabPage_Saida_Mensagens.PageVisible; }
            set { xtraTabPage_Saida_Mensagens.PageVisible = value; }
        }

        /// <summary>
        /// Retorna ou atribui a indicação de exibição da aba do erro.
        /// </summary>
        public bool CALTARIX_Exibir_Tab_Erro
        {
            get { return xtraTabPage_Erros.PageVisible; }
            set { xtraTabPage_Erros.PageVisible = value; }
        }

        /// <summary>
        /// Retorna ou atribui a indicação de exibição da aba de execução.
        /// </summary>
        public bool CALTARIX_Exibir_Tab_Execucao
        {
            get { return xtraTabPage_Execucao.PageVisible; }
            set { xtraTabPage_Execucao.PageVisible = value; }
        }

        /// <summary>
        /// Retorna ou atribui tbe selecinada.
        /// </summary>
        public eTab CALTARIX_Selecionar_Tab
        {
            // Compares the selected page against each known page. If none matches, including when
            // no page is selected, Indefinido is returned.
            get
            {
                if (xtraTabControl_Principal.SelectedTabPage == xtraTabPage_Saida_Tabelas)
                    return eTab.Resultado_Tabela;

                if (xtraTabControl_Principal.SelectedTabPage == xtraTabPage_Saida_Mensagens)
                    return eTab.Resultado_Mensagens;

                if (xtraTabControl_Principal.SelectedTabPage == xtraTabPage_Erros)
                    return eTab.Erro;

                if (xtraTabControl_Principal.SelectedTabPage == xtraTabPage_Execucao)
                    return eTab.Execucao;

                return eTab.Indefinido;
            }
            set
            {
                // Indefinido and any value outside the four named tabs fall through the switch and
                // leave the current selection unchanged.
                switch (value)
                {
                    case eTab.Resultado_Tabela:
                        xtraTabControl_Principal.SelectedTabPage = xtraTabPage_Saida_Tabelas;
                        break;
                    case eTab.Resultado_Mensagens:
                        xtraTabControl_Principal.SelectedTabPage = xtraTabPage_Saida_Mensagens;
                        break;
                    case eTab.Erro:
                        xtraTabControl_Principal.SelectedTabPage = xtraTabPage_Erros;
                        break;
                    case eTab.Execucao:
                        xtraTabControl_Principal.SelectedTabPage = xtraTabPage_Execucao;
                        break;
                }
            }
        }

        #endregion

        #region Eventos
        /// <summary>
        /// Evento que indica que foi invocado o comando ir para uma determinada linha.
        /// </summary>
        public event EventHandler<int> CALTARIX_Ir_Para_Linha;
        #endregion

        #region Campos
        /// <summary>
        /// Each output control is created with the panel and added to exactly one tab page. The
        /// public methods below only forward to these instances.
        /// </summary>
        private uscSQL_Editor_Query_Result_Tabela mySaida_Tabela = new uscSQL_Editor_Query_Result_Tabela();
        private uscSQL_Editor_Query_Result_Mensagem mySaida_Mensagem = new uscSQL_Editor_Query_Result_Mensagem();
        private uscSQL_Editor_Query_Result_Execucao mySaida_Execucao = new uscSQL_Editor_Query_Result_Execucao();
        private uscSQL_Editor_Query_Result_Erros mySaida_Erros = new uscSQL_Editor_Query_Result_Erros();
        #endregion

        #region Construtor
        /// <summary>
        /// Construtor da classe UserControl uscSQL_Editor_Query_Result.cs
        /// </summary>
        public uscSQL_Editor_Query_Result()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the tab pages it fills are created there
            // and are null before that call.
            Inicializar_Componentes();
        }
        #endregion

        #region Metodos
        private void Inicializar_Componentes()
        {
            mySaida_Tabela.Dock = DockStyle.Fill;
            xtraTabPage_Saida_Tabelas.Controls.Add(mySaida_Tabela);

            mySaida_Mensagem.Dock = DockStyle.Fill;
            xtraTabPage_Saida_Mensagens.Controls.Add(mySaida_Mensagem);

            mySaida_Execucao.Dock = DockStyle.Fill;
            xtraTabPage_Execucao.Controls.Add(mySaida_Execucao);

            mySaida_Erros.Dock = DockStyle.Fill;
            xtraTabPage_Erros.Controls.Add(mySaida_Erros);
            // Re-raises the error grid's request with this panel as sender, so callers subscribe
            // here instead of to the inner control. The line number is passed on unchanged.
            mySaida_Erros.CALTARIX_Ir_Para_Linha += (s, iLinha) => { CALTARIX_Ir_Para_Linha?.Invoke(this, iLinha); };
        }

        /// <summary>
        /// Limpa todos os dados das saidas.
        /// </summary>
        public void CALTARIX_Limpar_Todas_Saidas()
        {
            mySaida_Tabela.CALTARIX_Limpar();
            // The message output holds a single text value, so clearing it means assigning an
            // empty string.
            mySaida_Mensagem.CALTARIX_Mensagem = string.Empty;
            mySaida_Execucao.CALTARIX_Limpar();
            mySaida_Erros.CALTARIX_Limpar();
        }

        /// <summary>
        /// Adiciona uma mensagem na saída de Resultado Mensagem.
        /// </summary>
        /// <param name="sMensagem"></param>
        public void CALTARIX_Adicionar_Resultado_Mensagem(string sMensagem)
        {
            mySaida_Mensagem.CALTARIX_Mensagem = sMensagem;
        }

        /// <summary>
        /// Carrega a saída de Erros.
        /// </summary>
        /// <param name="erros"></param>
        public void CALTARIX_Carregar_Resultado_Erros(List<SQLRun_Erros> erros)
        {
            mySaida_Erros.CALTARIX_Carregar(erros);
        }

        /// <summary>
        /// Adiciona uma mensagem para a saída Execução.
        /// </summary>
        /// <param name="sScript">Script executado.</param>
        /// <param name="sMensagem">Mensagem a exibir.</param>
        /// <param name="bSucesso">Indica que o comando foi executado com sucesso.</param>
        public void CALTARIX_Adicionar_Resultado_Execucao(string sScript, string sMensagem, bool bSucesso)
        {
            mySaida_Execucao.CALTARIX_Adicionar(sScript, sMensagem, bSucesso);
        }

        /// <summary>
        /// Atualiza o resultado da Execução.
        /// </summary>
        public void CALTARIX_Atualizar_Resultado_Execucao()
        {
            // Pairs with CALTARIX_Adicionar_Resultado_Execucao. Call it after adding entries so
            // the execution log shows them.
            mySaida_Execucao.CALTARIX_Atualizar();
        }

        /// <summary>
        /// Adiciona um datatable para a saída de Resultado Tabela.
        /// </summary>
        /// <param name="dtTable"></param>
        public void CALTARIX_Adicionar_Resultado_Tabela(DataTable dtTable)
        {
            mySaida_Tabela.CALTARIX_Adicionar(dtTable);
        }

        /// <summary>
        /// Carrega os dados adicionados para a saída de Resultado Tabela.
        /// </summary>
        public void CALTARIX_Carregar_Resultado_Tabelas()
        {
            // Loads the tables added so far into the output. Call it after the last
            // CALTARIX_Adicionar_Resultado_Tabela.
            mySaida_Tabela.CALTARIX_Carregar();
        }
        #endregion
        
        #region Enum
        /// <summary>
        /// The numeric values are not tab positions. The control orders pages Tabelas, Mensagens,
        /// Execucao, Erros, so Erro = 2 sits at index 3. Map by name, as CALTARIX_Selecionar_Tab
        /// does.
        /// </summary>
        public enum eTab { Indefinido = -1, Resultado_Tabela = 0, Resultado_Mensagens = 1, Erro = 2, Execucao = 3 }
        #endregion
    }
}
