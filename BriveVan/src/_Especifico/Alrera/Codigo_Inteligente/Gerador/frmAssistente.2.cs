/*
 * Runs a step-by-step wizard that builds a product item from an ordered set of attributes. Novo
 * shows a rubber/PU choice; the choice triggers Inicializar, which loads that group's attribute
 * rows, cuts the given tag into one suggested segment per attribute, and creates one generic step
 * control per row. Proximo and Anterior move iPasso_Atual over that shared list, clearing
 * selections beyond the current step, and the index past the last attribute shows a final control.
 * The final control's Salvar produces the results exposed through the public properties. Novo must
 * run before the form is used or Processar_TAG_Borracha is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALTARIX.Resources.StdResources;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador
{
    public partial class frmAssistente : DevExpress.XtraEditors.XtraForm
    {
        #region Propriedades

        /// <summary>
        /// One item per attribute row, in scatr_ordem order. The same list object is handed to
        /// every step control and to the progress panel, so each step can read the selections made
        /// before it. It stays null until a type is chosen.
        /// </summary>
        private List<UtilStepItem> listItensSelecionados = null;
        /// <summary>
        /// This property and the three below are assigned together only when Salvar returns no
        /// exception, right before DialogResult becomes OK; otherwise they keep these initial
        /// values.
        /// </summary>
        public BriveVan.Objetos.clsProduto CALTARIX_Produto_Gerado { get; set; } = null;
        public DateTime CALTARIX_Prazo_Sugerido { get; set; } = DateTime.MinValue;
        public UtilFichaTecnicaItem CALTARIX_Manta_Gerada { get; set; } = null;
        private List<UtilFichaTecnicaItem> CALTARIX_Ficha_Tecnica_Gerada { get; set; } = null;
        #endregion

        #region Atributos
        /// <summary>
        /// Holds -1 before the first attribute step, 0 to Count-1 on attribute steps, and Count on
        /// the final step. Example with 3 attributes: Proximo moves it -1, 0, 1, 2, and then 3
        /// shows the final control.
        /// </summary>
        private int iPasso_Atual = -1;
        private UtilGerador.eTipo_Borr_PU myTipoGerador = UtilGerador.eTipo_Borr_PU.Indefinido;
        /// <summary>
        /// Set by Novo; when true, concluding skips the confirmation question, which
        /// Processar_TAG_Borracha needs so it does not stop on a dialog.
        /// </summary>
        private bool myModo_Silencioso = false;
        private uscProgresso_Vertical myProgresso_Vertical = new uscProgresso_Vertical();
        /// <summary>
        /// Created by Novo and used again by Processar_TAG_Borracha to feed a scanned tag.
        /// </summary>
        private uscStep_Borracha_PU myStep_Selecao_Borracha_PU;
        #endregion

        #region Construtor
        public frmAssistente()
        {
            this.InitializeComponent();
            this.Inicializar_Componentes();
            simpleButton_Cancelar.Click += (s, e) => { this.Close(); };
            simpleButton_Proximo.Click += SimpleButton_Proximo_Click;
            simpleButton_Anterior.Click += (s, e) => { this.Anterior(); };
        }
        #endregion

        #region Ações

        /// <summary>
        /// Handler for the Next/Conclude button, acting on whichever control is in the step
        /// container. On a generic step it only calls Selecionar; the form moves forward when that
        /// step raises CALTARIX_Selecionou, which MyStep_CALTARIX_Selecionou turns into Proximo.
        /// </summary>
        private void SimpleButton_Proximo_Click(object sender, EventArgs e)
        {
            if (xtraUserControl_Step.Controls[0] == null) return;
            if (xtraUserControl_Step.Controls[0] is uscStep_Generico)
            {
                uscStep_Generico myStepGenerico = xtraUserControl_Step.Controls[0] as uscStep_Generico;
                myStepGenerico.Selecionar();
            }
            else if (xtraUserControl_Step.Controls[0] is uscStep_Final)
            {
                // Answering No returns with the final step still shown, so the user can go back or
                // try again.
                if(!myModo_Silencioso)
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma criação do item conforme os atributos selecionados?", this) == System.Windows.Forms.DialogResult.No) return;

                uscStep_Final myStepFinal = xtraUserControl_Step.Controls[0] as uscStep_Final;
                BriveVan.Objetos.clsProduto ProdutoGerado;
                UtilFichaTecnicaItem MantaGerada;
                List<UtilFichaTecnicaItem> FichaTecnicaGerada;
                DateTime PrazoSugerido;
                Exception ex;

                // A special item needs the generic access permission
                // "DRTV_ALRERA_GERADOR_EDITAR_ESPECIAL". If validation fails, nothing is saved and
                // the form stays open.
                if (myStepFinal.CALTARIX_Eh_Item_Especial)
                {
                    BriveVan._Util.Seguranca.clsRestricoes myRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
                    myRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_ALRERA_GERADOR_EDITAR_ESPECIAL");
                    if (!myRestricoes.Validar(string.Empty, string.Empty, $"{this.GetType().FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()", "", null))
                    {
                        return;
                    }
                }

                // Salvar reports failure as a returned exception rather than throwing.
                // DialogResult is set to OK before Close so the caller, and
                // Processar_TAG_Borracha, can tell a saved item from a cancelled one. On failure
                // the form stays on the final step.
                ex = myStepFinal.Salvar(myTipoGerador, out ProdutoGerado, out MantaGerada, out FichaTecnicaGerada, out PrazoSugerido);
                if (ex == null)
                {
                    this.CALTARIX_Produto_Gerado = ProdutoGerado;
                    this.CALTARIX_Manta_Gerada = MantaGerada;
                    this.CALTARIX_Ficha_Tecnica_Gerada = FichaTecnicaGerada;
                    this.CALTARIX_Prazo_Sugerido = PrazoSugerido;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
                else
                {
                    Util.Erros.Processar_Erro(ex, null);
                }
            }
        }


        #endregion


        #region Procedimentos

        /// <summary>
        /// Runs from the constructor after InitializeComponent, because the progress container must
        /// already exist.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(false);
            myProgresso_Vertical.Dock = DockStyle.Fill;
            xtraUserControl_Progresso.Controls.Add(myProgresso_Vertical);
        }


        /// <summary>
        /// Modo Silencioso não pede confirmação ao concluir o produto
        /// </summary>
        /// <param name="bModo_Silencioso"></param>
        public void Novo(bool bModo_Silencioso = false)
        {
            myModo_Silencioso = bModo_Silencioso;

            /// Preparer Progresso, vai ser exibido após escolha de controle.
            layoutControlItem_Progresso.Visibility = LayoutVisibility.Never;

            /// Preparar Botões
            simpleButton_Anterior.Enabled = false;
            // Both buttons stay off while the type is being chosen; the selection control moves
            // forward through its own event instead of the Next button.
            simpleButton_Proximo.Enabled = false;

            /// Instanciar Controle de Seleção Borracha/PU
            myStep_Selecao_Borracha_PU = new uscStep_Borracha_PU();
            myStep_Selecao_Borracha_PU.Dock = DockStyle.Fill;
            // The step list is built first, then the progress panel is filled from it and made
            // visible, and then Proximo moves from step -1 to the first attribute.
            myStep_Selecao_Borracha_PU.CALTARIX_Selecionou += (s, e) =>
            {
                if (e.Tipo == uscStep_Borracha_PU.CALTARIX_SelecionadoEventArgs.eTipo.Borracha)
                {
                    this.Inicializar(UtilGerador.eTipo_Borr_PU.Borracha, e.TAG);
                }
                else if (e.Tipo == uscStep_Borracha_PU.CALTARIX_SelecionadoEventArgs.eTipo.PU)
                {
                    this.Inicializar(UtilGerador.eTipo_Borr_PU.PU, e.TAG);
                }
                myProgresso_Vertical.Inicializar(listItensSelecionados);
                layoutControlItem_Progresso.Visibility = LayoutVisibility.Always;

                this.Proximo();
            };
            /// Carregar Controle de Seleção Borracha/PU
            xtraUserControl_Step.Controls.Clear();
            xtraUserControl_Step.Controls.Add(myStep_Selecao_Borracha_PU);
        }

        /// <summary>
        /// Reads the attributes of the chosen group. scatr_ordem fixes both the order of the steps
        /// and the order in which the tag is cut.
        /// </summary>
        private void Inicializar(UtilGerador.eTipo_Borr_PU tipo, string tag)
        {
            /// Setar Tipo Gerador
            myTipoGerador = tipo;

            /// Consultar Atributos
            CALTARIX.ConexaoSqlClient conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * ");
            builder.Append("FROM Alrera_Atributos ");
            if (tipo == UtilGerador.eTipo_Borr_PU.Borracha)
                builder.Append("WHERE scatr_grupo = 'CS_Borracha' ");
            else if (tipo == UtilGerador.eTipo_Borr_PU.PU)
                builder.Append("WHERE scatr_grupo = 'CS_PU' ");
            builder.Append("ORDER BY scatr_ordem ");
            DataSet DsAtributos = conn.Carregar_DataSet(builder.ToString());
            // The connection is closed as soon as the DataSet is filled; all further work uses the
            // in-memory rows.
            conn.Fechar();

            /// Instanciar Steps "Genéricos"
            listItensSelecionados = new List<UtilStepItem>();
            // The tag is consumed from the left, with each attribute taking scatr_tag_tamanho
            // characters. A segment that is too short is not consumed. Example: tag "AB12X" with
            // sizes 2, 2, 3, 1 gives "AB", "12", "" and then "X".
            string resto_tag = tag;
            foreach (DataRow rAtributo in DsAtributos.Tables[0].Rows)
            {
                int iTag_Tamanho = Convert.ToInt32(rAtributo["scatr_tag_tamanho"]);
                UtilStepItem myUtilStepItem = new UtilStepItem();
                myUtilStepItem.Tipo = myTipoGerador;
                myUtilStepItem.Selecionado_scatr_id = rAtributo["scatr_id"].ToString();
                myUtilStepItem.Selecionado_scatr_nome = rAtributo["scatr_nome"].ToString();
                myUtilStepItem.Selecionado_scatr_apelido = rAtributo["scatr_apelido"].ToString();
                if (resto_tag.Length >= iTag_Tamanho)
                {
                    myUtilStepItem.TAG_Sugerida = resto_tag.Substring(0, iTag_Tamanho);
                    resto_tag = resto_tag.Substring(iTag_Tamanho);
                }
                else myUtilStepItem.TAG_Sugerida = string.Empty;
                // Each attribute owns one step control, which is reused when the user moves back
                // and forth; its selection event leads to Proximo.
                myUtilStepItem.Control_Step = new uscStep_Generico();
                myUtilStepItem.Control_Step.Dock = System.Windows.Forms.DockStyle.Fill;
                myUtilStepItem.Control_Step.CALTARIX_Selecionou += MyStep_CALTARIX_Selecionou;
                listItensSelecionados.Add(myUtilStepItem);
            }
        }

        /// <summary>
        /// Later selections are cleared before the index is incremented, so the choice just made is
        /// kept. Example: leaving step 1 clears items 2 and beyond, then shows step 2.
        /// </summary>
        private void Proximo()
        {
            /// Desabilitar Botões
            simpleButton_Anterior.Enabled = false;
            simpleButton_Proximo.Enabled = false;

            /// Remova Controle Atual
            xtraUserControl_Step.Controls.Clear();

            /// Limpar Atributos Futuros
            this.Limpar_Atributos_Futuros();

            /// Instanciar o próximo Passo
            iPasso_Atual++;
            if (iPasso_Atual < listItensSelecionados.Count)
            {
                uscStep_Generico control = listItensSelecionados[iPasso_Atual].Control_Step;
                control.CALTARIX_ListItensSelecionados = listItensSelecionados;
                control.Inicializar(iPasso_Atual);
                xtraUserControl_Step.Controls.Add(control);
            }
            else
            {
                // A new final control is created on each arrival, so it is always built from the
                // current selections.
                uscStep_Final control = new uscStep_Final(myTipoGerador);
                control.CALTARIX_ListItensSelecionados = listItensSelecionados;
                control.Inicializar();
                control.Dock = DockStyle.Fill;
                xtraUserControl_Step.Controls.Add(control);
            }

            /// Atualizar indicadores
            this.Atualizar_Indicadores_Visuais();
        }

        /// <summary>
        /// Anterior decrements first and then clears the items beyond the new index, which drops
        /// the selection of the step being left. Example: going from step 2 back to 1 clears item
        /// 2. Carregar reloads the existing control instead of calling Inicializar.
        /// </summary>
        private void Anterior()
        {
            /// Desabilitar Botões
            simpleButton_Anterior.Enabled = false;
            simpleButton_Proximo.Enabled = false;

            /// Remova Controle Atual
            xtraUserControl_Step.Controls.Clear();

            if (iPasso_Atual > 0)
            {
                /// Diminuir passo
                iPasso_Atual--;

                /// Limpar Atributos Futuros
                this.Limpar_Atributos_Futuros();

                /// Carregar o Passo Anterior
                uscStep_Generico control = listItensSelecionados[iPasso_Atual].Control_Step;
                control.CALTARIX_ListItensSelecionados = listItensSelecionados;
                control.Carregar();
                xtraUserControl_Step.Controls.Add(control);
            }

            /// Atualizar indicadores
            this.Atualizar_Indicadores_Visuais();
        }

        /// <summary>
        /// Buttons are re-enabled from the index alone. Back is enabled only above 0, Next is
        /// enabled up to Count, and at Count the button reads "Concluir".
        /// </summary>
        private void Atualizar_Indicadores_Visuais()
        {
            if (iPasso_Atual > 0) simpleButton_Anterior.Enabled = true;
            if (iPasso_Atual <= listItensSelecionados.Count) simpleButton_Proximo.Enabled = true;
            if (iPasso_Atual == listItensSelecionados.Count) simpleButton_Proximo.Text = "Concluir";
            else simpleButton_Proximo.Text = "Próximo";
            myProgresso_Vertical.Atualizar_Indicadores(iPasso_Atual);


        }

        /// <summary>
        /// Clears every item after iPasso_Atual; the current item and earlier ones are kept.
        /// </summary>
        private void Limpar_Atributos_Futuros()
        {
            for(int i = iPasso_Atual + 1; i < listItensSelecionados.Count; i++)
            {
                listItensSelecionados[i].Limpar();
            }
        }

        #endregion

        #region Eventos

        private void MyStep_CALTARIX_Selecionou(object sender, EventArgs e)
        {
            this.Proximo();
        }


        /// <summary>
        /// Para pistola usar este.
        /// </summary>
        /// <param name="sTAG"></param>
        /// <returns></returns>
        public System.Exception Processar_TAG_Borracha(string sTAG)
        {
            try
            {
                myStep_Selecao_Borracha_PU.Processar_TAG_Borracha(sTAG);
                System.Diagnostics.Stopwatch oCronometro = new System.Diagnostics.Stopwatch();
                oCronometro.Start();
                do
                {
                    Application.DoEvents();
                    if (xtraUserControl_Step.Controls[0] is uscStep_Final)
                    {
                        this.SimpleButton_Proximo_Click(this, null);
                        // Only a successful save sets DialogResult to OK, so anything else, such
                        // as a No answer or a failed Salvar, is reported as an item that was not
                        // created.
                        if (this.DialogResult != System.Windows.Forms.DialogResult.OK)
                        {
                            oCronometro.Stop();
                            return new Exception("Item não foi criado.");
                        }
                        break;
                    }
                    else if (oCronometro.ElapsedMilliseconds > 5000)
                    {
                        oCronometro.Stop();
                        return new Exception("TIMEOUT");
                    }
                } while (! (xtraUserControl_Step.Controls[0] is uscStep_Final));
                oCronometro.Stop();

                /// Retorno sem falhas
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }




        #endregion

    }
}
