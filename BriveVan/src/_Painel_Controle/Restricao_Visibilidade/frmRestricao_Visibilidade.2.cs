/*
 * Edits one visibility restriction rule: description, active flag, rule type, a checkable list of
 * items for the types that use values, whether the rule applies to the group's members or to
 * everyone else, and the user group. Carregar reads the groups and item sources from one stored
 * procedure into myListas. It then either sets defaults for a new rule (ID at int.MinValue) or
 * loads the saved one, and Montar_Itens turns the matching source table into the checkable grid.
 * While myCarregando is set, the type and reach handlers do nothing, and the finally block of
 * Carregar refreshes both once loading ends. Salvar checks the input, asks for confirmation and
 * writes the rule inside a transaction, then closes with DialogResult.OK and the saved ID.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Standard;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIXLib;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan._Painel_Controle.Restricao_Visibilidade
{
    public partial class frmRestricao_Visibilidade : XtraForm
    {
        //---------------------------------------------------------------------
        public int ID { get; set; } = int.MinValue;
        //---------------------------------------------------------------------
        private bool myCarregando = false;
        /// <summary>
        /// Table 0 holds the groups, with Usuarios_Ativos, Membros, cgrp_pkey and cgrp_name; tables
        /// 1 to 3 are the item sources that Montar_Itens picks by rule type.
        /// </summary>
        private DataSet myListas = null;
        /// <summary>
        /// Sorted copy bound to the grid, or null when the type uses no values; Marcados reads the
        /// checks from it.
        /// </summary>
        private DataTable myItens = null;
        /// <summary>
        /// Type for which myItens was last built; Mudou_Tipo compares it with the new type to
        /// decide whether to rebuild. It is null until the first build.
        /// </summary>
        private clsRestricao_Visibilidade.eTipo? myTipo_Itens = null;
        /// <summary>
        /// Total of active users; the reach of an "all except the group" rule is this minus the
        /// group's members.
        /// </summary>
        private int myUsuarios_Ativos = 0;
        //---------------------------------------------------------------------
        public frmRestricao_Visibilidade()
        {
            InitializeComponent();

            // Must follow InitializeComponent because it fills and wires the designer's controls.
            Inicializar_Componentes();

            Shown += (s, e) => textEdit_Descricao.Focus();
        }
        //---------------------------------------------------------------------
        private void Inicializar_Componentes()
        {
            // Binds Salvar to the save-and-close button.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar_Fechar, Salvar);

            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Descricao);
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            // One item per enum value, stored as its int so that Tipo() can cast it back.
            foreach (clsRestricao_Visibilidade.eTipo eTipo in Enum.GetValues(typeof(clsRestricao_Visibilidade.eTipo)))
                imageComboBoxEdit_Tipo.Properties.Items.Add(new ImageComboBoxItem(clsRestricao_Visibilidade.Descrever_Tipo(eTipo), (int)eTipo, -1));

            // The values 0 and 1 are what Salvar and Atualizar_Atinge read as Exceto_Membros false
            // and true.
            imageComboBoxEdit_Para_Quem.Properties.Items.Add(new ImageComboBoxItem("Membros do grupo", 0, -1));
            imageComboBoxEdit_Para_Quem.Properties.Items.Add(new ImageComboBoxItem("Todos, exceto os membros do grupo (o grupo é o dos liberados)", 1, -1));

            gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });

            // Only the Marcado column can be edited. Posting the editor on every change writes the
            // checkbox into the DataTable at once, so ColumnChanged fires and the count label
            // updates without leaving the cell.
            gridView_Itens.CALTARIX_Definir_Campos_Editaveis("Marcado");
            gridView_Itens.CellValueChanging += (s, e) => {
                if (e.Column.FieldName == "Marcado")
                    gridView_Itens.PostEditor();
            };

            // Mudou_Tipo and Atualizar_Atinge return early while myCarregando is true, so these
            // handlers are silent during Carregar.
            imageComboBoxEdit_Tipo.EditValueChanged += (s, e) => {
                Mudou_Tipo();
            };
            imageComboBoxEdit_Para_Quem.EditValueChanged += (s, e) => {
                Atualizar_Atinge();
            };
            imageComboBoxEdit_Grupo.EditValueChanged += (s, e) => {
                Atualizar_Atinge();
            };
        }
        //---------------------------------------------------------------------
        public bool Carregar()
        {
            // Without this flag, setting the type below would fire Mudou_Tipo, which rebuilds the
            // list with nothing checked and so loses the saved marks.
            myCarregando = true;

            ConexaoSqlClient oCon = null;
            try
            {
                oCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure oSP = new Stored_Procedure("sp_frmRestricao_Visibilidade_Carregar_Listas");
                oCon.Carregar_Stored_Procedure(oSP);
                myListas = oSP.Retorno_DataSet;

                DataTable tGrupos = myListas.Tables[0];
                // Taken from the first group row only; if no group row comes back it stays 0.
                myUsuarios_Ativos = tGrupos.Rows.Count > 0 ? Convert.ToInt32(tGrupos.Rows[0]["Usuarios_Ativos"]) : 0;

                // Keys are upper-cased here so that the lookups in Carregar and Atualizar_Atinge,
                // which also upper-case, match.
                foreach (DataRow dr in tGrupos.Rows)
                    imageComboBoxEdit_Grupo.Properties.Items.Add(new ImageComboBoxItem($"{dr["cgrp_name"]} ({dr["Membros"]} membro(s) ativo(s))", dr["cgrp_pkey"].ToString().ToUpper(), -1));

                // For a new rule, the defaults are active, type CP and members of the group. The
                // early return still runs the finally block.
                if (ID == int.MinValue)
                {
                    checkEdit_Ativo.Checked = true;
                    imageComboBoxEdit_Tipo.EditValue = (int)clsRestricao_Visibilidade.eTipo.CP;
                    imageComboBoxEdit_Para_Quem.EditValue = 0;

                    Montar_Itens(clsRestricao_Visibilidade.eTipo.CP, new List<string>());

                    return true;
                }

                clsRestricao_Visibilidade oRegra = new clsRestricao_Visibilidade(Util.Sessao.Sessao_Atual, oCon);
                oRegra.ID = ID;
                // On failure the method returns false; the finally block still closes the
                // connection and clears the flag.
                if (!oRegra.Carregar())
                    return false;

                textEdit_Descricao.Text = oRegra.Descricao;
                checkEdit_Ativo.Checked = oRegra.Ativo;
                imageComboBoxEdit_Tipo.EditValue = (int)oRegra.Tipo;
                imageComboBoxEdit_Para_Quem.EditValue = oRegra.Exceto_Membros ? 1 : 0;

                string sGrupo = oRegra.Grupo_ID.ToUpper();
                // If the saved group is not among the returned groups, an item labelled inactive
                // is added so the combo can still show it.
                if (!imageComboBoxEdit_Grupo.Properties.Items.Cast<ImageComboBoxItem>().Any(i => ((i.Value)).ToString() == sGrupo))
                    imageComboBoxEdit_Grupo.Properties.Items.Add(new ImageComboBoxItem(oRegra.Grupo_Nome + " (inativo)", sGrupo, -1));
                imageComboBoxEdit_Grupo.EditValue = sGrupo;

                // Builds the list with the saved values checked.
                Montar_Itens(oRegra.Tipo, oRegra.Valores);
            }
            finally
            {
                if (oCon != null && oCon.Estado_Conexao == ConnectionState.Open)
                    oCon.Fechar();

                myCarregando = false;
                // Runs here, after the flag is cleared, because the handlers that would normally
                // call these steps were suppressed during loading.
                Ajustar_Itens();
                Atualizar_Atinge();
            }

            return true;
        }
        //---------------------------------------------------------------------
        private clsRestricao_Visibilidade.eTipo Tipo()
        {
            // A null selection falls back to CP.
            return (clsRestricao_Visibilidade.eTipo)(imageComboBoxEdit_Tipo.EditValue == null ? (int)clsRestricao_Visibilidade.eTipo.CP : Convert.ToInt32(imageComboBoxEdit_Tipo.EditValue));
        }
        //---------------------------------------------------------------------
        private void Montar_Itens(clsRestricao_Visibilidade.eTipo eTipo, List<string> listMarcados)
        {
            // Types without values clear the grid but still record the type, so Mudou_Tipo can
            // compare against it later.
            if (!clsRestricao_Visibilidade.Tipo_Usa_Valores(eTipo))
            {
                myItens = null;
                myTipo_Itens = eTipo;
                gridControl_Itens.DataSource = null;
                Atualizar_Marcados();

                return;
            }

            // CP uses table 1, Banco table 2 and every other value type table 3. Contas and
            // Conta_Raiz therefore share table 3, which is why Mudou_Tipo keeps their marks.
            int iIndice = eTipo == clsRestricao_Visibilidade.eTipo.CP ? 1 : (eTipo == clsRestricao_Visibilidade.eTipo.Banco ? 2 : 3);
            DataTable tOrigem = myListas.Tables[iIndice];

            // The copy keeps the added Marcado column out of myListas, whose tables are reused on
            // every later rebuild.
            DataTable tItens = tOrigem.Copy();
            tItens.Columns.Add("Marcado", typeof(bool));

            foreach (DataRow dr in tItens.Rows)
                dr["Marcado"] = listMarcados.Contains(dr["Chave"].ToString().Trim());

            tItens.DefaultView.Sort = "Marcado DESC, Descricao ASC";
            // ToTable fixes the order with checked rows first. Because the grid binds to this new
            // table, checking a row later does not move it.
            myItens = tItens.DefaultView.ToTable();

            // Each rebuild makes a new table, so the handler is attached to that new one.
            myItens.ColumnChanged += (s, e) => {
                if (e.Column.ColumnName == "Marcado")
                    Atualizar_Marcados();
            };

            myTipo_Itens = eTipo;
            gridControl_Itens.DataSource = myItens;

            // The caption follows the source table; for Banco (table 2) the column is hidden.
            gridColumn_Complemento.Caption = iIndice == 1 ? "Grupo do plano de contas" : (iIndice == 3 ? "Contas" : "Complemento");
            gridColumn_Complemento.Visible = iIndice != 2;

            Atualizar_Marcados();
        }
        //---------------------------------------------------------------------
        private void Mudou_Tipo()
        {
            if (myCarregando)
                return;

            clsRestricao_Visibilidade.eTipo eTipo = Tipo();

            // Se o tipo novo pede uma fonte diferente, remonta os itens (sem marcar nada).
            // Se é a mesma fonte (Contas/Raiz), preserva a marcação.
            bool bMesmaFonte = myTipo_Itens.HasValue && (myTipo_Itens == clsRestricao_Visibilidade.eTipo.Contas || myTipo_Itens == clsRestricao_Visibilidade.eTipo.Conta_Raiz) && (eTipo == clsRestricao_Visibilidade.eTipo.Contas || eTipo == clsRestricao_Visibilidade.eTipo.Conta_Raiz);

            if (!bMesmaFonte)
                Montar_Itens(eTipo, new List<string>());
            else
                myTipo_Itens = eTipo;

            Ajustar_Itens();
        }
        //---------------------------------------------------------------------
        private void Ajustar_Itens()
        {
            // Shows the grid and the count label only for types that use values.
            bool bMostrar = clsRestricao_Visibilidade.Tipo_Usa_Valores(Tipo());
            layoutControlItem_Itens.Visibility = bMostrar ? LayoutVisibility.Always : LayoutVisibility.Never;
            layoutControlItem_Marcados.Visibility = bMostrar ? LayoutVisibility.Always : LayoutVisibility.Never;
        }
        //---------------------------------------------------------------------
        private List<string> Marcados()
        {
            if (myItens == null)
                return new List<string>();

            // A DBNull value counts as unchecked; the keys are trimmed as in Montar_Itens.
            return myItens.Rows.Cast<DataRow>().Where(r => r["Marcado"] != DBNull.Value && Convert.ToBoolean(r["Marcado"])).Select(r => r["Chave"].ToString().Trim()).ToList();
        }
        //---------------------------------------------------------------------
        private void Atualizar_Marcados()
        {
            labelControl_Marcados.Text = $"{Marcados().Count} item(ns) marcado(s)";
        }
        //---------------------------------------------------------------------
        private void Atualizar_Atinge()
        {
            if (myCarregando)
                return;

            // There is no group chosen, or the lists are not loaded yet.
            if (imageComboBoxEdit_Grupo.EditValue == null || myListas == null)
            {
                textEdit_Atinge.Text = "Escolha o grupo";

                return;
            }

            string sGrupo = imageComboBoxEdit_Grupo.EditValue.ToString();
            // Compared against the combo value, which was already upper-cased when the items were
            // added.
            DataRow[] aGrupo = myListas.Tables[0].Rows.Cast<DataRow>().Where(r => r["cgrp_pkey"].ToString().ToUpper() == sGrupo).ToArray();

            // A group missing from table 0, such as one added as inactive, counts 0 members.
            int iMembros = aGrupo.Length == 0 ? 0 : Convert.ToInt32(aGrupo[0]["Membros"]);

            bool bExceto = imageComboBoxEdit_Para_Quem.EditValue != null && Convert.ToInt32(imageComboBoxEdit_Para_Quem.EditValue) == 1;
            // For example, with 40 active users and a group of 12, "except" shows 28 and "members"
            // shows 12.
            textEdit_Atinge.Text = bExceto ? $"{(myUsuarios_Ativos - iMembros)} usuário(s) ativo(s), todos fora do grupo" : $"{iMembros} usuário(s) ativo(s), os membros do grupo";
        }
        //---------------------------------------------------------------------
        private void Salvar()
        {
            // Commits a checkbox still being edited before the marks are read.
            gridView_Itens.PostEditor();

            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            clsRestricao_Visibilidade.eTipo eTipo = Tipo();
            List<string> listMarcados = Marcados();

            // A type that uses values must have at least one item checked.
            if (clsRestricao_Visibilidade.Tipo_Usa_Valores(eTipo) && listMarcados.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Marque pelo menos um item na lista da regra.");

                return;
            }

            if (imageComboBoxEdit_Grupo.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Escolha o grupo de usuários da regra.");

                return;
            }

            // Passes the ID for an existing rule, or an empty string for a new one.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(ID == int.MinValue ? string.Empty : ID.ToString()) == DialogResult.No)
                return;

            ConexaoSqlClient oCon = null;
            bool lTransAberta = false;
            try
            {
                oCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The rule is written inside a transaction so that a failure can roll back
                // everything it wrote.
                oCon.Transacao_Begin();
                lTransAberta = true;

                clsRestricao_Visibilidade oRegra = new clsRestricao_Visibilidade(Util.Sessao.Sessao_Atual, oCon);
                oRegra.ID = ID;
                oRegra.Descricao = textEdit_Descricao.Text;
                oRegra.Ativo = checkEdit_Ativo.Checked;
                oRegra.Tipo = eTipo;
                oRegra.Valores = listMarcados;
                oRegra.Exceto_Membros = imageComboBoxEdit_Para_Quem.EditValue != null && Convert.ToInt32(imageComboBoxEdit_Para_Quem.EditValue) == 1;
                oRegra.Grupo_ID = imageComboBoxEdit_Grupo.EditValue.ToString();
                oRegra.Salvar(new clsCALTARIX_Evento_Params_Simples(Name, ""));

                oCon.Transacao_Commit(false);
                lTransAberta = false;

                // Takes the ID from the saved rule, so a new rule hands its generated ID back to
                // the caller.
                ID = oRegra.ID;
                DialogResult = DialogResult.OK;

                Close();
            }
            catch (Exception ex)
            {
                // Rolls back only if the failure came before the commit.
                if (lTransAberta)
                    oCon.Transacao_Rollback();

                // After the error is handled, the form stays open with the user's input intact.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (oCon != null && oCon.Estado_Conexao == ConnectionState.Open)
                    oCon.Fechar();
            }
        }
    }
}
