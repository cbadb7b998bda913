/*
 * Collects the settings for one MRP run from the form, runs the run and hands the new process ID
 * back to the caller. The constructor wires the control events and calls Inicializar_Componentes,
 * which loads the warehouses and passes Salvar and Fechar to the UI helper as the confirm and
 * cancel actions. Salvar validates, locks the inputs, turns the controls into a clsMRP_Parametros,
 * runs clsMRP.Processar while showing its progress events, stores ID and closes with OK. The
 * ignored-orders list is shared by the add, remove and copy actions and by Salvar, and Copiar can
 * prefill it from an earlier run.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos.Processamentos.MRP;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Producao.MRP_1
{
    public partial class frmMRP_Novo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set only after Processar returns without throwing; it stays null when the user cancels
        /// or the run fails.
        /// </summary>
        public string ID { get; private set; }
        /// <summary>
        /// Orders to leave out of the demand. The add dialog and Copiar replace it as a whole, the
        /// remove button trims it, and Salvar reads it. The PV grid is bound to whichever list
        /// instance this field holds.
        /// </summary>
        private List<clsFiltro_Pedido> myPedidos_Ignorados = new List<clsFiltro_Pedido>();

        public frmMRP_Novo()
        {
            InitializeComponent();

            simpleButton_PV_Adicionar.Click += SimpleButton_PV_Adicionar_Click;
            simpleButton_PV_Remover.Click += SimpleButton_PV_Remover_Click;
            // Keeps the depth option tied to the explosion option. Unchecking explosion also
            // clears and disables depth, and checking it turns depth on and enables it. This
            // matches the designer's starting state, where explosion is unchecked and depth is
            // disabled.
            checkEdit_Explosao.CheckedChanged += (s, e) =>
            {
                if (checkEdit_Explosao.Checked == false)
                {
                    checkEdit_Profundidade.Checked = false;
                    checkEdit_Profundidade.Enabled = false;
                }
                else
                {
                    checkEdit_Profundidade.Checked = true;
                    checkEdit_Profundidade.Enabled = true;
                }
            };

            simpleButton_Almx_Marcar.Click += (s, e) => { checkedListBoxControl_Almoxarifados.CheckAll(); };
            simpleButton_Almx_Desmarcar.Click += (s, e) => { checkedListBoxControl_Almoxarifados.UnCheckAll(); };

            // Runs last, after every handler is attached.
            Inicializar_Componentes();
        }

        private void SimpleButton_PV_Remover_Click(object sender, EventArgs e)
        {
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma remoção?") == DialogResult.No) return;

            // Selected rows come from the checkbox selection set up in Inicializar_Componentes.
            // Their values are read from the ID column, which is not shown. All IDs are gathered
            // before anything is removed, so the row handles are read against the unchanged list.
            int[] myRowHandles = this.gridView_PV_Ignorados.GetSelectedRows();
            List<string> myIDs = new List<string>();
            for (int i = 0; i < myRowHandles.Length; i++)
                myIDs.Add(this.gridView_PV_Ignorados.GetRowCellValue(myRowHandles[i], "ID").ToString());

            // Each selected ID removes at most one entry, the first match, because of the break.
            // If the same ID is in the list twice, one copy stays.
            foreach (string sID in myIDs)
            {
                for (int i = 0; i < myPedidos_Ignorados.Count; i++)
                {
                    if (myPedidos_Ignorados[i].ID == sID)
                    {
                        myPedidos_Ignorados.Remove(myPedidos_Ignorados[i]);
                        break;
                    }
                }
            }
            // List<T> raises no change notifications, so the grid is rebound and refreshed to show
            // the removals.
            gridView_PV_Ignorados.ClearSelection();
            gridControl_PV_Ignorados.DataSource = myPedidos_Ignorados;
            this.gridControl_PV_Ignorados.RefreshDataSource();
        }

        private void SimpleButton_PV_Adicionar_Click(object sender, EventArgs e)
        {
            using (frmMRP_Parametros_Pedidos myFrm = new frmMRP_Parametros_Pedidos())
            {
                if (myFrm.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's selection replaces the list; it is not merged with it. Entries
                    // added earlier or loaded by Copiar are lost unless the dialog returns them.
                    // Cancelling leaves the list as it was.
                    myPedidos_Ignorados = myFrm.Pedidos_Selecionados;
                    gridControl_PV_Ignorados.DataSource = myPedidos_Ignorados;
                }
                myFrm.Close();
            }
        }

        private void Inicializar_Componentes()
        {
            Util.Guidelines.Ajustar_UI_Tela_Alreraa(this, Guidelines.eTamanho_Imagem_Botao.Imagem_16, Guidelines.eTipo_Acao_Confirmacao.Processar, Guidelines.eTipo_Acao_Desistencia.Fechar
                , () => { Salvar(); }
                , () => { Fechar(); }
            );

            // Default run name, the current date and time in dd/MM/yyyy HH:mm format, for example
            // "MEU PROCESSAMENTO - 05/03/2024 14:30". The user can edit it; Salvar trims it.
            textEdit_Nome.Text = "MEU PROCESSAMENTO - " + DateTime.Now.ToString("dd/MM/yyyy HH:mm");

            // A short-lived connection, closed right after the warehouse list is filled.
            // Third-party warehouses are excluded, quarantine warehouses are allowed, and every
            // loaded warehouse starts checked.
            var myConn = new ConexaoSqlClient(Logon.String_Conexao);
            var myFiltros = new Objetos.clsAlmoxarifado.clsFiltros();
            myFiltros.De_Quarentena = Objetos.clsAlmoxarifado.eObr_Almx.Indiferente;
            myFiltros.De_Terceiros = Objetos.clsAlmoxarifado.eObr_Almx.Proibido;
            _Componentes._Util._CheckedListBoxControl.Carregar_Almoxarifados(myConn, checkedListBoxControl_Almoxarifados, myFiltros, _Componentes._Util._CheckedListBoxControl.eCarregar_Almoxarifados.Marcar_Todos);
            myConn.Fechar();

            // Both grids get the same read-only look. Exibir_Checkbox_Selecao gives the multi-row
            // selection that the remove button reads through GetSelectedRows.
            var c = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_PV_Ignorados, c);
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Demandas_Previstas, c);

            ExtSimpleButton.CALTARIX_Ajustar_Icone(simpleButton_PV_Adicionar, CALTARIX.Resources.Icones_32.Adicionar, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            ExtSimpleButton.CALTARIX_Ajustar_Icone(simpleButton_PV_Remover, CALTARIX.Resources.Icones_32.Remover, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            ExtSimpleButton.CALTARIX_Ajustar_Icone(simpleButton_Demanda_Adicionar, CALTARIX.Resources.Icones_32.Adicionar, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            ExtSimpleButton.CALTARIX_Ajustar_Icone(simpleButton_Demanda_Remover, CALTARIX.Resources.Icones_32.Remover, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);

            // The progress bar and the step label stay hidden until Salvar shows them for the run.
            layoutControlItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_Etapa.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            ExtSimpleButton.CALTARIX_Ajustar_Icone(simpleButton_Almx_Marcar, CALTARIX.Resources.Icones_16.Marcar_Todos, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            ExtSimpleButton.CALTARIX_Ajustar_Icone(simpleButton_Almx_Desmarcar, CALTARIX.Resources.Icones_16.Desmarcar_Todos, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
        }

        /// <summary>
        /// Returns true as soon as one checked warehouse is found. An empty or fully unchecked list
        /// shows a warning and returns false.
        /// </summary>
        private bool Validar()
        {
            bool bResult = false;
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem myItem in this.checkedListBoxControl_Almoxarifados.Items)
            {
                if (myItem.CheckState == CheckState.Checked)
                {
                    bResult = true;
                    break;
                }
            }

            if (!bResult)
            {
                Util.Mensagem.Exibir_Aviso("O menos um almoxarifado deve ser selecionado.");
            }

            return bResult;
        }

        private void Salvar()
        {
            // Order: validate, ask for confirmation, then start the busy state. Returning at
            // either of the first two steps leaves the form untouched.
            if (!Validar()) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Processamento?") == DialogResult.No) return;

            Util.Trabalho.Iniciar(true);

            // Locks every input while the run goes on. The confirm and cancel buttons are not
            // fields of this form, so they are found by name through Controls.Find, and the first
            // match is used.
            layoutControlItem_Nome.Enabled = false;
            layoutControlGroup_Alvo.Enabled = false;
            layoutControlGroup_Almox.Enabled = false;
            layoutControlGroup_Param.Enabled = false;
            layoutControlGroup_PV.Enabled = false;
            layoutControlGroup_Demanda.Enabled = false;
            ((DevExpress.XtraEditors.SimpleButton)Controls.Find("simpleButton_Confirmar", true)[0]).Enabled = false;
            ((DevExpress.XtraEditors.SimpleButton)Controls.Find("simpleButton_Desistir", true)[0]).Enabled = false;

            layoutControlItem_Progresso.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            layoutControlItem_Etapa.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            BriveVan.Objetos.Processamentos.MRP.clsMRP_Parametros myParametros = new BriveVan.Objetos.Processamentos.MRP.clsMRP_Parametros();
            // Maps the radio values set in the designer. Any value other than MAXIMO or MINIMO
            // falls through to Demanda.
            if (radioGroup_Alvo.EditValue.ToString() == "MAXIMO")
                myParametros.Alvo_Reposicao = BriveVan.Objetos.Processamentos.MRP.clsMRP_Parametros.eAlvo.Estoque_Maximo;
            else if (radioGroup_Alvo.EditValue.ToString() == "MINIMO")
                myParametros.Alvo_Reposicao = BriveVan.Objetos.Processamentos.MRP.clsMRP_Parametros.eAlvo.Estoque_Minimo;
            else
                myParametros.Alvo_Reposicao = BriveVan.Objetos.Processamentos.MRP.clsMRP_Parametros.eAlvo.Demanda;

            myParametros.Nome = textEdit_Nome.Text.Trim();
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem myItem in checkedListBoxControl_Almoxarifados.Items)
            {
                // Only checked warehouses go into the run, each one identified by its item Value
                // used as Pkey.
                if (myItem.CheckState == CheckState.Checked) myParametros.Almoxarifados.Add(new BriveVan.Objetos.clsAlmoxarifado(null) { Pkey = myItem.Value.ToString() });
            }

            // Each ignored order goes in by ID alone.
            foreach (clsFiltro_Pedido myPV in myPedidos_Ignorados)
            {
                myParametros.Pedidos_Ignorar_Demanda.Add(new BriveVan.Objetos.clsPedido_Venda(null) { Pkey = myPV.ID });
            }

            myParametros.Calcular_Empenho_Indireto = checkEdit_Explosao.Checked;
            myParametros.Calcular_Profundidade_Estruturas = checkEdit_Profundidade.Checked;
            myParametros.Considerar_Apenas_Abaixo_do_Minimo = checkEdit_Abaixo_Minimo.Checked;
            myParametros.WorkingDays_Itens_Fabricados = checkEdit_WorkingDay_OP.Checked;
            // An empty string is used when no current branch is set.
            myParametros.Filial = Util.Logon.Filial_Atual?.ID ?? String.Empty;

            var myConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
            BriveVan.Objetos.Processamentos.MRP.clsMRP myProcessamento = new BriveVan.Objetos.Processamentos.MRP.clsMRP(Util.Sessao.Sessao_Atual, myConn);
            // Processar is called on this thread, so Application.DoEvents lets the label and bar
            // repaint between events. Maximum is set before EditValue so the value always falls
            // inside the new range, for example 40 of 120.
            myProcessamento.CALTARIX_Profundidade_Ficha_Tecnica_Progresso += (object s, clsMRP_Progresso_EventArgs e) =>
            {
                labelControl_Etapa.Text = "ETAPA " + e.Etapa_Atual.ToString("N0") + " de " + e.Etapa_Total.ToString("N0") + " - " + e.Etapa_Descricao;
                layoutControlItem_Progresso.Text = "PROGRESSO " + e.Progresso_Atual.ToString("N0") + " de " + e.Progresso_Total.ToString("N0") + " - " + e.Progresso_Descricao;
                progressBarControl_Progresso.Properties.Maximum = e.Progresso_Total;
                progressBarControl_Progresso.EditValue = e.Progresso_Atual;

                Application.DoEvents();
            };

            myProcessamento.Processar(myParametros);
            // The run's ID is read back from the parameters object after Processar returns.
            ID = myParametros.ID_MRP_Processo;
            }
            catch
            {
                // On failure the inputs and both buttons are unlocked again and the exception is
                // rethrown. The progress items stay visible with their last text.
                layoutControlItem_Nome.Enabled = true;
                layoutControlGroup_Alvo.Enabled = true;
                layoutControlGroup_Almox.Enabled = true;
                layoutControlGroup_Param.Enabled = true;
                layoutControlGroup_PV.Enabled = true;
                layoutControlGroup_Demanda.Enabled = true;
                ((DevExpress.XtraEditors.SimpleButton)Controls.Find("simpleButton_Confirmar", true)[0]).Enabled = true;
                ((DevExpress.XtraEditors.SimpleButton)Controls.Find("simpleButton_Desistir", true)[0]).Enabled = true;
                throw;
            }
            finally
            {
                // Runs on both success and failure: it closes the connection and ends the busy
                // state. The OK result below is reached only when Processar succeeded, and setting
                // DialogResult closes the modal form.
                myConn.Fechar();
                myConn = null;

                Util.Trabalho.Descansar();
            }
            DialogResult = DialogResult.OK;
        }

        private void Fechar()
        {
            // Setting Cancel closes the modal form and leaves ID null.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Copies only the ignored orders of an earlier process into this form; the other settings
        /// keep their current values. It reads the first result table, expecting columns ID,
        /// Pedido, Emissao and Cliente. Convert.ToDateTime throws on a null Emissao. Call it after
        /// construction, when the grid already exists.
        /// </summary>
        public void Copiar(string sMrppr_id)
        {
            var myConn = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure mySP = new Stored_Procedure("sp_frmMRP_Novo_Copiar");
            mySP.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, sMrppr_id);
            myConn.Carregar_Stored_Procedure(mySP);

            // A new list replaces the old one, so orders picked earlier on this form are dropped.
            myPedidos_Ignorados = new List<clsFiltro_Pedido>();
            foreach (DataRow myRow in mySP.Retorno_DataSet.Tables[0].Rows)
            {
                myPedidos_Ignorados.Add(new clsFiltro_Pedido() { ID = myRow["ID"].ToString(), Numero = myRow["Pedido"].ToString(), Emissao = Convert.ToDateTime(myRow["Emissao"]), Cliente = myRow["Cliente"].ToString() });
            }
            gridControl_PV_Ignorados.DataSource = myPedidos_Ignorados;

            myConn.Fechar();
        }
    }
}
