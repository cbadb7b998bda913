/*
 * Hosts a four-page tab control and places one output view on each page: tables, messages,
 * execution log and errors. The views are created as fields. Callers clear all views together,
 * then feed each view through its own pass-through method. Table and execution output arrive one
 * item at a time and are shown by a separate load or refresh call, while errors arrive as a whole
 * list. Double-clicking an error row is raised on this control as CALTARIX_Ir_Para_Linha with that
 * row's line number.
 */
using BriveVan.Componentes.Extensoes;
using CALTARIXObjetosStd;
using DevExpress.XtraEditors;
using SQLRun;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Componentes.Util.UI;

namespace BriveVan.Componentes.SQL_Editor
{
    [ToolboxItem(false)]
    public partial class uscSQL_Editor_Query_Result : UserControl
    {
        #region Propriedades
        public bool CALTARIX_Exibir_Tab_Resultado_Tabela { get { return xtraTabPage_Saida_Tabelas.PageVisible; } set { xtraTabPage_Saida_Tabelas.PageVisible = value; } }
        public bool CALTARIX_Exibir_Tab_Resultado_Mensagens { get { return xtraTabPage_Saida_Mensagens.PageVisible; } set { xtraTabPage_Saida_Mensagens.PageVisible = value; } }
        public bool CALTARIX_Exibir_Tab_Erro { get { return xtraTabPage_Erros.PageVisible; } set { xtraTabPage_Erros.PageVisible = value; } }
        public bool CALTARIX_Exibir_Tab_Execucao { get { return xtraTabPage_Execucao.PageVisible; } set { xtraTabPage_Execucao.PageVisible = value; } }

        /// <summary>
        /// Maps by page reference, not by index, so the enum numbers need not match the tab order:
        /// Erro is 2, but the Erros page is added fourth. The getter returns Indefinido when none
        /// of the four pages is selected. Setting Indefinido matches no branch and leaves the
        /// selection unchanged.
        /// </summary>
        public eTab CALTARIX_Selecionar_Tab { get { if (xtraTabControl_Principal.SelectedTabPage == xtraTabPage_Saida_Tabelas) return eTab.Resultado_Tabela; else if (xtraTabControl_Principal.SelectedTabPage == xtraTabPage_Saida_Mensagens) return eTab.Resultado_Mensagens;else if (xtraTabControl_Principal.SelectedTabPage == xtraTabPage_Erros)  return eTab.Erro; else if (xtraTabControl_Principal.SelectedTabPage == xtraTabPage_Execucao) return eTab.Execucao; else return eTab.Indefinido;  } set { if (value == eTab.Resultado_Tabela) xtraTabControl_Principal.SelectedTabPage = xtraTabPage_Saida_Tabelas; else if (value == eTab.Resultado_Mensagens) xtraTabControl_Principal.SelectedTabPage = xtraTabPage_Saida_Mensagens; else if (value == eTab.Erro) xtraTabControl_Principal.SelectedTabPage = xtraTabPage_Erros; else if (value == eTab.Execucao) xtraTabControl_Principal.SelectedTabPage = xtraTabPage_Execucao;} }
        #endregion
        #region Método - Construtor(es)
        public uscSQL_Editor_Query_Result()
        {
            // Must run first, because it creates the tab pages that Inicializar_Componentes adds
            // the output views to; the views already exist from the field initializers.
            InitializeComponent();
            Inicializar_Componentes();
        }
        #endregion

        #region Métodos - Eventos Privados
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
            // Re-raises the error view's line request with this control as sender, so hosts
            // subscribe here instead of reaching the inner view.
            mySaida_Erros.CALTARIX_Ir_Para_Linha += (s, iLinha) => { CALTARIX_Ir_Para_Linha?.Invoke(this, iLinha); };
        }
        #endregion

        #region Métodos - Privados
        #endregion

        #region Métodos - Públicos
        public void CALTARIX_Limpar_Todas_Saidas()
        { 
            mySaida_Tabela.CALTARIX_Limpar();
            // The message view is emptied by assigning an empty string rather than by a clear
            // call.
            mySaida_Mensagem.CALTARIX_Mensagem = string.Empty;
            mySaida_Execucao.CALTARIX_Limpar();
            mySaida_Erros.CALTARIX_Limpar();
        }

        public void CALTARIX_Adicionar_Resultado_Mensagem(string sMensagem) { mySaida_Mensagem.CALTARIX_Mensagem = sMensagem; }

        public void CALTARIX_Carregar_Resultado_Erros(List<SQLRun_Erros> erros) { mySaida_Erros.CALTARIX_Carregar(erros); }

        /// <summary>
        /// Execution entries are added one at a time; CALTARIX_Atualizar_Resultado_Execucao is the
        /// separate call that passes the update on to the view.
        /// </summary>
        public void CALTARIX_Adicionar_Resultado_Execucao(string sScript, string sMensagem, bool bSucesso) { mySaida_Execucao.CALTARIX_Adicionar(sScript, sMensagem, bSucesso); }
        public void CALTARIX_Atualizar_Resultado_Execucao() { mySaida_Execucao.CALTARIX_Atualizar(); }

        /// <summary>
        /// Tables likewise build up through repeated Adicionar calls, and
        /// CALTARIX_Carregar_Resultado_Tabelas triggers the view's load step.
        /// </summary>
        public void CALTARIX_Adicionar_Resultado_Tabela(DataTable dtTable) { mySaida_Tabela.CALTARIX_Adicionar(dtTable); }
        public void CALTARIX_Carregar_Resultado_Tabelas() { mySaida_Tabela.CALTARIX_Carregar(); }

        public event EventHandler<int> CALTARIX_Ir_Para_Linha;
        #endregion

        private uscSQL_Editor_Query_Result_Tabela mySaida_Tabela = new uscSQL_Editor_Query_Result_Tabela();
        private uscSQL_Editor_Query_Result_Mensagem mySaida_Mensagem = new uscSQL_Editor_Query_Result_Mensagem();
        private uscSQL_Editor_Query_Result_Execucao mySaida_Execucao = new uscSQL_Editor_Query_Result_Execucao();
        private uscSQL_Editor_Query_Result_Erros mySaida_Erros = new uscSQL_Editor_Query_Result_Erros();

        #region Enums Internos
        /// <summary>
        /// Indefinido (-1) is only returned by the getter, when the selected page is none of the
        /// four.
        /// </summary>
        public enum eTab { Indefinido = -1, Resultado_Tabela = 0, Resultado_Mensagens = 1, Erro = 2, Execucao = 3 }
        #endregion
    }
}
