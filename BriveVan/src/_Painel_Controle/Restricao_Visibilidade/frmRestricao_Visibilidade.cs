/*
 * Edits a single visibility restriction rule. Carregar fills the editors from one stored-procedure
 * DataSet: its first table holds the access groups and the later tables hold the item lists. It
 * then either sets defaults for a new rule or loads the saved rule. Each time the rule type
 * changes, the grid is rebuilt from a copy of the matching list table with an added "Marcado"
 * column, and the checked keys become the rule's values. The myCarregando flag silences the type
 * and group change handlers while Carregar sets editor values, and Carregar's finally block runs
 * their work once loading ends. Salvar validates the input, writes the rule inside a transaction
 * and closes the form with OK, leaving the saved key in ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using static BriveVan.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors.Controls;
using static BriveVan.Objetos.clsRestricao_Visibilidade;

namespace BriveVan._Painel_Controle.Restricao_Visibilidade
{
    public partial class frmRestricao_Visibilidade : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// int.MinValue marks a new rule; Carregar and Salvar both test for it, and Salvar replaces
        /// it with the ID read back after saving.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// True only while Carregar runs. Mudou_Tipo and Atualizar_Atinge return early while it is
        /// set, so the EditValue assignments made during loading neither rebuild the grid nor
        /// recompute the reach text.
        /// </summary>
        private bool myCarregando;

        // Grupos de acesso e listas de cada seção, carregados em uma única consulta
        private DataSet myListas;

        // Itens do tipo corrente, com a coluna "Marcado" acrescentada
        private DataTable myItens;

        // Tipo para o qual a grade foi montada; usado para decidir se a troca de tipo mantém as marcas ou reinicia a grade
        private eTipo? myTipo_Itens;

        // Quantos usuários estão ativos hoje, para o texto "Atinge"
        private int myUsuarios_Ativos;

        public frmRestricao_Visibilidade()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it adds items and handlers to the controls
            // created there.
            Inicializar_Componentes();
            // Focus is requested on Shown because a control cannot take focus before its form is
            // visible.
            Shown += (s, e) => textEdit_Descricao.Focus();
        }

        private void Inicializar_Componentes()
        {
            // Hands Salvar to the form extension together with the eTP_Conf.Salvar option, so
            // saving starts from there; no handler in this class calls Salvar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Descricao);
            // This first run passes false; Salvar later calls it without arguments and stops if it
            // returns false.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            // Itens do combo de regra: vêm da enum
            foreach (eTipo eItem in Enum.GetValues(typeof(eTipo)))
                imageComboBoxEdit_Tipo.Properties.Items.Add(new ImageComboBoxItem(Descrever_Tipo(eItem), (int)eItem));

            // The values 0 and 1 are what Carregar, Atualizar_Atinge and Salvar compare against: 1
            // means Exceto_Membros is true and the rule applies to everyone outside the group.
            imageComboBoxEdit_Para_Quem.Properties.Items.Add(new ImageComboBoxItem("Membros do grupo", 0));
            imageComboBoxEdit_Para_Quem.Properties.Items.Add(new ImageComboBoxItem("Todos, exceto os membros do grupo (o grupo é o dos liberados)", 1));

            gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
                                          {
                                              Editavel = DevExpress.Utils.DefaultBoolean.True,
                                              Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                                              Quebrar_Linha_Row = false,
                                              Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                                              Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                                              Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                                              Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                                              Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                                              Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                                              Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                                              Exibir_Checkbox_Selecao = false,
                                              Exibir_Foco_Na_Selecao = false,
                                              Exibir_Painel_Busca = true,
                                              Permitir_Filtrar_Coluna = true
                                          });
            gridView_Itens.CALTARIX_Definir_Campos_Editaveis("Marcado");

            // Marca/desmarca com um clique só: confirma o editor assim que o valor muda
            gridView_Itens.CellValueChanging += (s, e) =>
                                                {
                                                    // PostEditor commits the checkbox to the bound
                                                    // DataTable immediately, which raises
                                                    // myItens.ColumnChanged and refreshes the count
                                                    // without waiting for the cell to lose focus.
                                                    if (e.Column.FieldName == "Marcado")
                                                        gridView_Itens.PostEditor();
                                                };

            // Only a type change rebuilds the grid; the other two editors affect just the reach
            // text.
            imageComboBoxEdit_Tipo.EditValueChanged += (s, e) => Mudou_Tipo();
            imageComboBoxEdit_Para_Quem.EditValueChanged += (s, e) => Atualizar_Atinge();
            imageComboBoxEdit_Grupo.EditValueChanged += (s, e) => Atualizar_Atinge();
        }

        public bool Carregar()
        {
            // Set before any EditValue is assigned, so the change handlers stay silent for the
            // whole load.
            myCarregando = true;
            ConexaoSqlClient clsConexao = null;

            try
            {
                clsConexao = new ConexaoSqlClient(Logon.String_Conexao);

                // Listas dos editores + grupos de acesso em um único round-trip
                Stored_Procedure clsSP_Listas = new Stored_Procedure("sp_frmRestricao_Visibilidade_Carregar_Listas");
                clsConexao.Carregar_Stored_Procedure(clsSP_Listas);
                myListas = clsSP_Listas.Retorno_DataSet;

                // Grupos de acesso, com o número de membros ativos em cada um; o total de usuários ativos é lido da primeira linha
                DataTable clsGrupo = myListas.Tables[0];
                // An empty group table leaves the total at 0 instead of indexing a missing row.
                myUsuarios_Ativos = clsGrupo.Rows.Count > 0 ? Convert.ToInt32(clsGrupo.Rows[0]["Usuarios_Ativos"]) : 0;
                // Item values are upper-cased keys, the same form used when selecting the saved
                // group and when looking a group up in Atualizar_Atinge, so a key stored in other
                // casing still matches.
                foreach (DataRow rowGrupo in clsGrupo.Rows)
                    imageComboBoxEdit_Grupo.Properties.Items.Add(new ImageComboBoxItem(string.Format("{0} ({1} membro(s) ativo(s))", rowGrupo["cgrp_name"], rowGrupo["Membros"]),
                                                                                       rowGrupo["cgrp_pkey"].ToString().ToUpper()));

                // ---- Nova ----
                if(ID == int.MinValue)
                {
                    checkEdit_Ativo.Checked = true;
                    imageComboBoxEdit_Tipo.EditValue = (int)eTipo.Titulo_Pagar_Plano_Contas;
                    // The group is left null here, so the combo shows its NullText prompt and
                    // Salvar refuses to continue until one is chosen.
                    imageComboBoxEdit_Para_Quem.EditValue = 0;

                    // Primeira montagem da grade
                    Montar_Itens(eTipo.Titulo_Pagar_Plano_Contas, new List<string>());

                    // Returning inside try still runs finally, which clears myCarregando, shows
                    // the grid and sets the reach text to "Escolha o grupo".
                    return true;
                }

                // ---- Editar ----
                clsRestricao_Visibilidade clsRegra = new clsRestricao_Visibilidade(Sessao.Sessao_Atual, clsConexao);
                clsRegra.ID = ID;
                // On failure the method returns false, but finally still runs with the editors
                // only partly filled.
                if (!clsRegra.Carregar())
                    return false;

                textEdit_Descricao.Text = clsRegra.Descricao;
                checkEdit_Ativo.Checked = clsRegra.Ativo;
                imageComboBoxEdit_Tipo.EditValue = (int)clsRegra.Tipo;
                // Only a true Exceto_Membros selects item 1; any other value selects 0.
                imageComboBoxEdit_Para_Quem.EditValue = clsRegra.Exceto_Membros == true ? 1 : 0;

                // O grupo gravado pode não estar mais na lista; acrescenta o item para não perder a seleção
                string sGrupo = clsRegra.Grupo_ID.ToUpper();
                if (!imageComboBoxEdit_Grupo.Properties.Items.Cast<ImageComboBoxItem>().Any(i => i.Value.ToString() == sGrupo))
                    imageComboBoxEdit_Grupo.Properties.Items.Add(new ImageComboBoxItem(clsRegra.Grupo_Nome + " (inativo)", sGrupo));
                imageComboBoxEdit_Grupo.EditValue = sGrupo;

                // Called directly because Mudou_Tipo is silenced during loading; this is the only
                // path that marks the rule's saved values.
                Montar_Itens(clsRegra.Tipo, clsRegra.Valores);

                return true;
            }
            finally
            {
                // The connection is closed only if it is open, whichever return or exception ends
                // the try.
                if (clsConexao != null && clsConexao.Estado_Conexao == ConnectionState.Open)
                    clsConexao.Fechar();

                // Libera as trocas do usuário e ajusta a tela ao que foi carregado
                myCarregando = false;
                // These run here because their handlers were silenced; they set the grid
                // visibility and the reach text once for the loaded state.
                Ajustar_Itens();
                Atualizar_Atinge();
            }
        }

        private eTipo Tipo()
        {
            // A null value reads as Titulo_Pagar_Plano_Contas, the same default a new rule gets.
            return imageComboBoxEdit_Tipo.EditValue == null ? eTipo.Titulo_Pagar_Plano_Contas : (eTipo)Convert.ToInt32(imageComboBoxEdit_Tipo.EditValue);
        }

        // Monta a grade na seção do tipo, já com as marcas
        private void Montar_Itens(eTipo eTipo, List<string> listMarcados)
        {
            // Tipo sem lista de valores: grade vazia
            if (!Tipo_Usa_Valores(eTipo))
            {
                // Clearing myItens makes Marcados return an empty list, so the label reads 0 and
                // Salvar sends no values.
                myItens = null;
                myTipo_Itens = eTipo;
                gridControl_Itens.DataSource = null;
                Atualizar_Marcados();
                return;
            }

            // Tables[0] holds the groups. Titulo_Pagar_Plano_Contas reads section 1, Titulo_Pagar_Tipo_Fornecedor reads section 2,
            // and any other list type reads section 3.
            int iSecao = eTipo == eTipo.Titulo_Pagar_Plano_Contas ? 1 : (eTipo == eTipo.Titulo_Pagar_Tipo_Fornecedor ? 2 : 3);
            // Copy keeps the Marcado column out of myListas, whose tables are reused on every
            // later type change.
            DataTable clsItens = myListas.Tables[iSecao].Copy();
            clsItens.Columns.Add("Marcado", typeof(bool));
            // A key such as "12  " in Chave matches a saved "12" after Trim; the match is exact
            // and case-sensitive otherwise.
            foreach (DataRow rowItem in clsItens.Rows)
                rowItem["Marcado"] = listMarcados.Contains(rowItem["Chave"].ToString().Trim());

            // marcados no topo
            clsItens.DefaultView.Sort = "Marcado DESC, Descricao ASC";
            // ToTable materialises the sorted order into a new table, so checking or unchecking
            // rows afterwards does not reorder them.
            myItens = clsItens.DefaultView.ToTable();

            // Recontar os marcados a cada marca/desmarca
            myItens.ColumnChanged += (s, e) =>
                                     {
                                         if (e.Column.ColumnName == "Marcado")
                                             Atualizar_Marcados();
                                     };

            myTipo_Itens = eTipo;
            gridControl_Itens.DataSource = myItens;
            // Section 1 and section 3 get their own captions; section 2 hides the column, so the
            // "Complemento" caption is never shown.
            gridColumn_Complemento.Caption = iSecao == 1 ? "Grupo do plano de contas" : (iSecao == 3 ? "Contas" : "Complemento");
            gridColumn_Complemento.Visible = iSecao != 2;

            Atualizar_Marcados();
        }

        private void Mudou_Tipo()
        {
            // Ignored during Carregar, which builds the grid itself with the saved marks.
            if (myCarregando)
                return;

            eTipo eNovo = Tipo();

            // Trocar entre esses dois tipos só guarda o novo tipo, a grade anterior fica parada;
            // qualquer outra troca monta uma grade nova, já sem marcas
            if (myTipo_Itens.HasValue && (myTipo_Itens == eTipo.Conta_Corrente_Somente_Bancos || myTipo_Itens == eTipo.Conta_Corrente_Esconder_Bancos) &&
                (eNovo == eTipo.Conta_Corrente_Somente_Bancos || eNovo == eTipo.Conta_Corrente_Esconder_Bancos))
                myTipo_Itens = eNovo;
            else
                Montar_Itens(eNovo, new List<string>());

            // Runs on both branches so the grid and the count label are shown or hidden to match
            // the new type.
            Ajustar_Itens();
        }

        // Esconde a grade e o contador de marcados quando o tipo não usa lista de valores
        private void Ajustar_Itens()
        {
            bool bMostrar = Tipo_Usa_Valores(Tipo());
            layoutControlItem_Itens.Visibility = bMostrar ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_Marcados.Visibility = bMostrar ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        private List<string> Marcados()
        {
            // myItens is null when the type has no value list.
            if (myItens == null)
                return new List<string>();

            // DBNull cells count as unchecked, and keys are trimmed the same way Montar_Itens
            // trims them when marking, so saved values round-trip.
            return myItens.Rows.Cast<DataRow>().Where(r => r["Marcado"] != DBNull.Value && Convert.ToBoolean(r["Marcado"])).Select(r => r["Chave"].ToString().Trim()).ToList();
        }

        private void Atualizar_Marcados()
        {
            labelControl_Marcados.Text = string.Format("{0} item(ns) marcado(s)", Marcados().Count);
        }

        // Quantos usuários esbarram hoje na regra desse jeito
        private void Atualizar_Atinge()
        {
            // Carregar calls this once at the end instead.
            if (myCarregando)
                return;

            // Covers a group not yet chosen and lists not yet loaded.
            if (imageComboBoxEdit_Grupo.EditValue == null || myListas == null)
            {
                textEdit_Atinge.Text = "Escolha o grupo";
                return;
            }

            string sGrupo = imageComboBoxEdit_Grupo.EditValue.ToString();
            // A group added by Carregar as "(inativo)" has no row here, so it counts as 0 members.
            DataRow rowGrupo = myListas.Tables[0].Rows.Cast<DataRow>().FirstOrDefault(r => r["cgrp_pkey"].ToString().ToUpper() == sGrupo);
            int iMembros = rowGrupo == null ? 0 : Convert.ToInt32(rowGrupo["Membros"]);
            bool bExceto = imageComboBoxEdit_Para_Quem.EditValue != null && Convert.ToInt32(imageComboBoxEdit_Para_Quem.EditValue) == 1;

            // Example: with 40 active users and a group of 7 members, the except mode shows 33 and
            // the members mode shows 7.
            textEdit_Atinge.Text = bExceto ? string.Format("{0} usuário(s) ativo(s), todos fora do grupo", myUsuarios_Ativos - iMembros)
                                           : string.Format("{0} usuário(s) ativo(s), os membros do grupo", iMembros);
        }

        private void Salvar()
        {
            // Confirma a célula que está em edição
            gridView_Itens.PostEditor();

            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            eTipo eTP = Tipo();
            List<string> listMarcados = Marcados();

            // Regra de lista precisa de pelo menos um item marcado
            if (Tipo_Usa_Valores(eTP) && listMarcados.Count == 0)
            {
                Mensagem.Exibir_Aviso("Marque pelo menos um item na lista da regra.");
                return;
            }

            if (imageComboBoxEdit_Grupo.EditValue == null)
            {
                Mensagem.Exibir_Aviso("Escolha o grupo de usuários da regra.");
                return;
            }

            // A new rule passes an empty string to the question and an existing rule passes its
            // ID.
            if (Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(ID == int.MinValue ? String.Empty : ID.ToString()) == System.Windows.Forms.DialogResult.No)
                return;
            
            ConexaoSqlClient clsConexao = null;
            bool bTransacao = false;

            try
            {
                clsConexao = new ConexaoSqlClient(Logon.String_Conexao);
                clsConexao.Transacao_Begin();
                // bTransacao marks that a rollback is due on error; it is cleared right after the
                // commit, so a failure after that point does not roll back.
                bTransacao = true;

                clsRestricao_Visibilidade clsRegra = new clsRestricao_Visibilidade(Sessao.Sessao_Atual, clsConexao);
                clsRegra.ID = ID;
                clsRegra.Descricao = textEdit_Descricao.Text;
                clsRegra.Ativo = checkEdit_Ativo.Checked;
                clsRegra.Tipo = eTP;
                clsRegra.Valores = listMarcados;
                clsRegra.Exceto_Membros = imageComboBoxEdit_Para_Quem.EditValue != null && Convert.ToInt32(imageComboBoxEdit_Para_Quem.EditValue) == 1;
                clsRegra.Grupo_ID = imageComboBoxEdit_Grupo.EditValue.ToString();
                clsRegra.Salvar(new clsCALTARIX_Evento_Params_Simples(this.Name));
                clsConexao.Transacao_Commit(false);
                bTransacao = false;

                // Read back from the rule object, so a caller sees the key assigned to a new rule.
                ID = clsRegra.ID;

                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception exErro)
            {
                // An exception thrown before Transacao_Begin completes leaves bTransacao false, so
                // no rollback is attempted.
                if (bTransacao)
                    clsConexao.Transacao_Rollback();

                // Errors are handed to Erros.Processar_Erro instead of propagating, and the form
                // stays open.
                Erros.Processar_Erro(exErro);
            }
            finally
            {
                // Closes the connection on success, on error and on the early exits alike.
                if (clsConexao != null && clsConexao.Estado_Conexao == ConnectionState.Open)
                    clsConexao.Fechar();
            }
        }
    }
}
