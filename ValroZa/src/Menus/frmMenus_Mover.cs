/*
 * Shows a modal dialog in which the user picks the group a menu should move to, from a tree built
 * out of the menus table. The constructor works out the menu's current parent, builds the tree
 * through Montar, and routes the Move button, double-click and Enter to Escolher. Montar keeps
 * only rows without a page, leaves out the moved menu and everything under it, and hangs each row
 * under the node of its parent classification. Escolher refuses the current parent group;
 * otherwise it stores the focused node's Tag in Grupo_Escolhido and closes with OK, so callers
 * should read that property only after an OK result.
 */
#nullable disable
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Util;

namespace ValroZa.Menus
{
    /// <summary>
    /// Seletor do grupo de destino de um menu. A estrutura de menus é desenhada
    /// num TreeList em árvore. Os itens com página não aparecem - não são grupo.
    /// </summary>
    public class frmMenus_Mover : XtraForm
    {
        // Tag do nó "(Primeiro nível)"
        private const string cntPrimeiro_Nivel = "";

        /// <summary>
        /// Parent classification of the menu being moved, which Escolher compares against the
        /// chosen Tag so the user cannot pick the group the menu is already in.
        /// </summary>
        private readonly string myPai_Atual;

        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControl_Pergunta;
        private TreeList treeList_Grupos;
        private TreeListColumn treeListColumn_Nome;
        private TreeListColumn treeListColumn_Classificacao;
        private PanelControl panelControl_Botoes;
        private SimpleButton simpleButton_Mover;
        private SimpleButton simpleButton_Cancelar;

        internal string Grupo_Escolhido { get; private set; }

        internal frmMenus_Mover(DataTable dtMenus, string sClassificacao, string sNome)
        {
            InitializeComponent();

            myPai_Atual = clsMenus.Classificacao_Pai(sClassificacao);

            labelControl_Pergunta.Text =
                string.Format("Escolha o grupo para onde vai o menu \"{0}\". A classificação será a próxima livre no grupo, e a gravação pede a confirmação de sempre.", sNome);

            Montar(dtMenus, sClassificacao);

            simpleButton_Mover.Click += (s, e) => Escolher();
            treeList_Grupos.DoubleClick += (s, e) => Escolher();
            treeList_Grupos.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.Handled = true;
                    Escolher();
                }
            };
        }

        private void Montar(DataTable dtMenus, string sClassificacao)
        {
            treeList_Grupos.Nodes.Clear();
            // Every AppendNode call in Montar sits between this call and EndUnboundLoad.
            treeList_Grupos.BeginUnboundLoad();

            TreeListNode rootPrimeiroNivel = treeList_Grupos.AppendNode(
                new object[] { "(Primeiro nível do esquema)", string.Empty }, null);
            rootPrimeiroNivel.Tag = cntPrimeiro_Nivel;

            Dictionary<string, TreeListNode> nodesPorClassificacao = new();

            foreach (DataRow dr in dtMenus.Rows)
            {
                string sePagina = dr["atmnu_pagina"].ToString();
                if (!string.IsNullOrWhiteSpace(sePagina))
                {
                    continue;       // com página é item, não grupo
                }

                string sClassif = dr["atmnu_classificacao"].ToString().Trim();
                // o próprio menu movido e o que está sob ele não são destino
                if (sClassificacao.Length > 0 &&
                    (sClassif == sClassificacao || sClassif.StartsWith(sClassificacao + ".")))
                {
                    // The "." suffix keeps similar prefixes apart: when moving "2.1", the rows
                    // "2.1" and "2.1.3" are skipped, but "2.10" stays.
                    continue;
                }

                TreeListNode parente;
                // The dictionary only holds nodes added earlier in this loop, so a parent row must
                // come before its children to nest them. A child of a skipped row (one with a
                // page, or the moved menu) also falls back to the root.
                if (!nodesPorClassificacao.TryGetValue(clsMenus.Classificacao_Pai(sClassif), out parente))
                {
                    parente = rootPrimeiroNivel;    // grupo sem pai na árvore cai no 1º nível
                }

                TreeListNode node = treeList_Grupos.AppendNode(
                    new object[] { dr["atmnu_pt_BR"].ToString(), sClassif }, parente);
                node.Tag = sClassif;
                // The indexer overwrites entries, so with duplicate classifications the later
                // children attach to the last node added.
                nodesPorClassificacao[sClassif] = node;
            }

            treeList_Grupos.EndUnboundLoad();

            rootPrimeiroNivel.Expanded = true;
            treeList_Grupos.FocusedNode = rootPrimeiroNivel;
        }

        private void Escolher()
        {
            // When no node is focused, or its Tag is not a string, nothing happens and the dialog
            // stays open.
            if (treeList_Grupos.FocusedNode?.Tag is not string sClassif)
            {
                return;
            }

            if (sClassif == myPai_Atual)
            {
                Mensagem.Exibir_Aviso("O menu já está neste grupo. Escolha outro.", this);
                return;
            }

            Grupo_Escolhido = sClassif;
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControl_Pergunta = new LabelControl();
            this.treeList_Grupos = new TreeList();
            this.treeListColumn_Nome = new TreeListColumn();
            this.treeListColumn_Classificacao = new TreeListColumn();
            this.panelControl_Botoes = new PanelControl();
            this.simpleButton_Mover = new SimpleButton();
            this.simpleButton_Cancelar = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Grupos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl_Pergunta
            // 
            this.labelControl_Pergunta.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl_Pergunta.Dock = DockStyle.Top;
            this.labelControl_Pergunta.Location = new Point(0, 0);
            this.labelControl_Pergunta.Name = "labelControl_Pergunta";
            this.labelControl_Pergunta.Padding = new Padding(8);
            this.labelControl_Pergunta.Size = new Size(480, 29);
            this.labelControl_Pergunta.TabIndex = 2;
            this.labelControl_Pergunta.Text = "Escolha o grupo para onde o menu vai:";
            // 
            // treeList_Grupos
            // 
            this.treeList_Grupos.Columns.AddRange(new TreeListColumn[] {
                this.treeListColumn_Nome,
                this.treeListColumn_Classificacao});
            this.treeList_Grupos.Dock = DockStyle.Fill;
            this.treeList_Grupos.Location = new Point(0, 29);
            this.treeList_Grupos.Name = "treeList_Grupos";
            this.treeList_Grupos.OptionsBehavior.Editable = false;
            this.treeList_Grupos.OptionsFind.AllowIncrementalSearch = true;
            this.treeList_Grupos.OptionsFind.ExpandNodesOnIncrementalSearch = true;
            this.treeList_Grupos.OptionsView.ShowIndicator = false;
            this.treeList_Grupos.Size = new Size(480, 431);
            this.treeList_Grupos.TabIndex = 0;
            // 
            // treeListColumn_Nome
            // 
            this.treeListColumn_Nome.Caption = "Grupo";
            this.treeListColumn_Nome.FieldName = "Nome";
            this.treeListColumn_Nome.Name = "treeListColumn_Nome";
            this.treeListColumn_Nome.Visible = true;
            this.treeListColumn_Nome.VisibleIndex = 0;
            this.treeListColumn_Nome.Width = 360;
            // 
            // treeListColumn_Classificacao
            // 
            this.treeListColumn_Classificacao.Caption = "Classificação";
            this.treeListColumn_Classificacao.FieldName = "Classificacao";
            this.treeListColumn_Classificacao.Name = "treeListColumn_Classificacao";
            this.treeListColumn_Classificacao.Visible = true;
            this.treeListColumn_Classificacao.VisibleIndex = 1;
            this.treeListColumn_Classificacao.Width = 100;
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Mover);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Cancelar);
            this.panelControl_Botoes.Dock = DockStyle.Bottom;
            this.panelControl_Botoes.Location = new Point(0, 460);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Size = new Size(480, 40);
            this.panelControl_Botoes.TabIndex = 1;
            // 
            // simpleButton_Mover
            // 
            this.simpleButton_Mover.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.simpleButton_Mover.Location = new Point(262, 8);
            this.simpleButton_Mover.Name = "simpleButton_Mover";
            this.simpleButton_Mover.Size = new Size(110, 24);
            this.simpleButton_Mover.TabIndex = 0;
            this.simpleButton_Mover.Text = "Mover para cá";
            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.simpleButton_Cancelar.DialogResult = DialogResult.Cancel;
            this.simpleButton_Cancelar.Location = new Point(378, 8);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new Size(90, 24);
            this.simpleButton_Cancelar.TabIndex = 1;
            this.simpleButton_Cancelar.Text = "Cancelar";
            // 
            // frmMenus_Mover
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancelar;
            this.ClientSize = new Size(480, 500);
            this.Controls.Add(this.treeList_Grupos);
            this.Controls.Add(this.labelControl_Pergunta);
            this.Controls.Add(this.panelControl_Botoes);
            this.MinimizeBox = false;
            this.Name = "frmMenus_Mover";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Mover Menu";
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Grupos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
