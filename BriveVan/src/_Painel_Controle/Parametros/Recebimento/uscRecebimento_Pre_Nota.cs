/*
 * Lets the user edit the receiving pre-note parameters and the per-company severity of each
 * pre-note critique. The constructor first loads the stored parameter values into the check boxes,
 * the email template lookup and the collect-type combo. Only then does it attach the change
 * handlers that save each control through UtilParametros. The critiques grid is filled by a stored
 * procedure, keeps only critiques in use, and shows each one's lock reason. The severity buttons
 * follow the focused row. The myCarregando flag stops the save logic from running while code, not
 * the user, is setting values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace BriveVan._Painel_Controle.Parametros.Recebimento
{
    /// <summary>
    /// Tela para configurações do Recebimento - Pré-Nota
    /// </summary>
    public partial class uscRecebimento_Pre_Nota : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Esta variável é para saber se a tela esta sendo carregada ou não
        /// </summary>
        private bool myCarregando;

        /// <summary>
        /// Inicializar a classe da tela controle para configurar o módulo do recebimento
        /// </summary>
        public uscRecebimento_Pre_Nota()
        {
            // Designer controls must exist before Inicializar_Componentes sets their Tag and
            // values.
            InitializeComponent();

            // Values are loaded here, before any handler below is attached, so the initial
            // assignments in Carregar trigger none of these saves.
            this.Inicializar_Componentes();

            this.checkEdit_ERP_RECEB_PRENOTA_PORTARIA_DESAB.CheckedChanged += (s, e) =>
            {
                // Skips saving while values are being set by code.
                if (myCarregando) { return; }
                UtilParametros.Alterar_CheckEdit(s);
            };

            this.caltarixFiltro_Email_Template_Reportar_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                if (myCarregando) { return; }
                UtilParametros.Alterar_CALTARIXFiltro_Email_Template(this.caltarixFiltro_Email_Template_Reportar_searchLookUpEdit);
            };

            // Unlike the other handlers, this one has no myCarregando check, so every index change
            // is saved.
            comboBoxEdit_ERP_RECEB_PRENOTA_TIPO_COLETA.SelectedIndexChanged += (s, e) =>
            {
                UtilParametros.Alterar_ComboBoxEdit(comboBoxEdit_ERP_RECEB_PRENOTA_TIPO_COLETA);
            };

            // A named handler is used because it may reset the check box itself after the user
            // refuses the confirmation.
            checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA.CheckedChanged += CheckEdit_ERP_PRE_NFE_MOTOR_ENTRADA_CheckedChanged;

            // Runs last, so the critiques grid is loaded after the parameter controls.
            Inicializar_Criticas();
        }

        #region Críticas da Pré-Nota

        /// <summary>
        /// Configura a grade das críticas, liga os botões de severidade e do Log e carrega a grade.
        /// </summary>
        private void Inicializar_Criticas()
        {
            // Applies the shared grid look and behaviour before any data is bound.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Criticas, new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = true,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true,
            });

            // Each focus change re-evaluates which severity buttons apply to the new row.
            this.gridView_Criticas.FocusedRowChanged += (s, e) => { this.Gerenciar_Botoes_Criticas(); };
            this.simpleButton_Tornar_Critica.Click += (s, e) => { this.Alterar_Severidade(BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador_Criticas.eSeveridade.Critica); };
            this.simpleButton_Tornar_Alerta.Click += (s, e) => { this.Alterar_Severidade(BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador_Criticas.eSeveridade.Alerta); };
            this.simpleButton_Tornar_Informativa.Click += (s, e) => { this.Alterar_Severidade(BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador_Criticas.eSeveridade.Informativa); };

            // The Log button only opens the log form and is never enabled or disabled by
            // Gerenciar_Botoes_Criticas.
            this.simpleButton_Log_Criticas.Click += (s, e) =>
            {
                using (frmPre_Nota_Criticas_Log objfrm = new frmPre_Nota_Criticas_Log(string.Empty))
                {
                    objfrm.ShowDialog(this);
                }
            };

            // int.MinValue is the "no selection" marker, so the first load does not try to refocus
            // a row.
            this.Atualizar_Criticas(int.MinValue);
        }

        /// <summary>
        /// Carrega a grade de críticas e, se informado, posiciona o foco na crítica selecionada.
        /// </summary>
        private void Atualizar_Criticas(int iID_Selecionado)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_uscRecebimento_Pre_Nota_Criticas_Atualizar_Grid");
                objConexao.Carregar_Stored_Procedure(objStored_Procedure);

                // o que não está em uso é tirado da lista
                System.Data.DataTable dt = objStored_Procedure.Retorno_DataSet.Tables[0];
                // The lock column is not returned by the procedure. It is added here and filled
                // per row, matching the FieldName of gridColumn_Trava.
                dt.Columns.Add("GridCol_Trava", typeof(string));
                // dt.Select() returns a separate array of rows, so removing rows from dt.Rows
                // inside the loop does not disturb the iteration.
                foreach (System.Data.DataRow Linha in dt.Select())
                {
                    int iID_Critica = Convert.ToInt32(Linha["GridCol_ID"]);
                    if (!BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador_Severidade.Em_Uso(iID_Critica))
                    {
                        dt.Rows.Remove(Linha);
                        continue;
                    }

                    // A critique whose Motivo returns text is one the grid instructions say cannot
                    // go below Crítica.
                    Linha["GridCol_Trava"] = BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador_Severidade.Motivo(iID_Critica);
                }

                this.gridControl_Criticas.DataSource = dt;

                // After a severity change, the grid is rebuilt and focus returns to the same
                // critique by matching GridCol_ID across row handles 0 to RowCount-1. If no row
                // matches, focus is left where the new binding puts it.
                if (iID_Selecionado != int.MinValue)
                {
                    for (int i = 0; i < this.gridView_Criticas.RowCount; i++)
                    {
                        if (Convert.ToInt32(this.gridView_Criticas.GetRowCellValue(i, "GridCol_ID")) == iID_Selecionado)
                        {
                            this.gridView_Criticas.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex) { new BriveVan.Componentes.CALTARIXErro.caltarixErro().CALTARIX_Processar_Erro(ex, this); }
            finally
            {
                // The connection is closed only if it reached the open state.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) { objConexao.Fechar(); }
                // Button state is refreshed even when loading fails, so the buttons match whatever
                // row is now focused.
                this.Gerenciar_Botoes_Criticas();
            }
        }

        /// <summary>
        /// Returns the GridCol_ID of the focused data row, or int.MinValue when no row is focused,
        /// the handle is negative (such as a group row), or the cell is null or DBNull.
        /// </summary>
        private int ID_Critica_Focada()
        {
            if (this.gridView_Criticas.FocusedRowHandle < 0) { return int.MinValue; }
            object oValor = this.gridView_Criticas.GetFocusedRowCellValue("GridCol_ID");
            if (oValor == null || oValor == DBNull.Value) { return int.MinValue; }
            return Convert.ToInt32(oValor);
        }

        /// <summary>
        /// Habilita só os botões das severidades diferentes da atual e não abaixo da mínima da crítica.
        /// </summary>
        private void Gerenciar_Botoes_Criticas()
        {
            int iID = this.ID_Critica_Focada();
            // With no critique focused, all three severity buttons are disabled.
            if (iID == int.MinValue)
            {
                this.simpleButton_Tornar_Critica.Enabled = false;
                this.simpleButton_Tornar_Alerta.Enabled = false;
                this.simpleButton_Tornar_Informativa.Enabled = false;
                return;
            }

            // GridCol_Severidade_ID is read from the bound row even though no grid column shows
            // it.
            int iAtual = Convert.ToInt32(this.gridView_Criticas.GetFocusedRowCellValue("GridCol_Severidade_ID"));
            int iMinima = (int)BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador_Severidade.Minima(iID);

            // Crítica is limited only by the current value, never by the minimum. If the current
            // severity is Alerta, Alerta is disabled, Crítica is enabled, and Informativa is
            // enabled only when its numeric value is at least Minima(iID).
            this.simpleButton_Tornar_Critica.Enabled = iAtual != (int)BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador_Criticas.eSeveridade.Critica;
            this.simpleButton_Tornar_Alerta.Enabled = iAtual != (int)BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador_Criticas.eSeveridade.Alerta && (int)BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador_Criticas.eSeveridade.Alerta >= iMinima;
            this.simpleButton_Tornar_Informativa.Enabled = iAtual != (int)BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador_Criticas.eSeveridade.Informativa && (int)BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador_Criticas.eSeveridade.Informativa >= iMinima;
        }

        /// <summary>
        /// Altera a severidade da crítica focada nesta empresa, pedindo o motivo, que fica no Log.
        /// </summary>
        private void Alterar_Severidade(BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador_Criticas.eSeveridade Nova)
        {
            int iID = this.ID_Critica_Focada();
            // The buttons can only be clicked with a critique focused, but the ID is checked again
            // here so nothing is changed without one.
            if (iID == int.MinValue) { return; }

            string Nova_Descricao = BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador_Severidade.Descricao(Nova);
            string Atual_Descricao = Convert.ToString(this.gridView_Criticas.GetFocusedRowCellValue("GridCol_Severidade"));

            string Motivo = string.Empty;
            BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios objformulario = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
            // If the reason dialog returns false, nothing is changed and the grid is not reloaded.
            if (!objformulario.CALTARIX_Exibir_Janela_MemoEdit("Severidade da Crítica " + iID.ToString(), "A crítica " + iID + " passa de " + Atual_Descricao + " para " + Nova_Descricao + " nesta empresa, nas próximas análises de pré-nota. Informe o motivo: ele fica no Log.", true, ref Motivo))
            {
                return;
            }

            Exception exErro = null;
            try
            {
                // Iniciar and Descansar bracket the save. Descansar is in finally, so it runs even
                // if the call throws.
                Util.Trabalho.Iniciar(true);
                // Alterar_Severidade returns an exception instead of throwing. Both that returned
                // error and a thrown one end up in exErro and are handled the same way below.
                exErro = BriveVan.Negocios.DFe.Pre_DFe.Pre_DFe_NFe_Validador_Severidade.Alterar_Severidade(iID, Nova, Motivo, null);
            }
            catch (Exception ex)
            {
                exErro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (exErro != null)
            {
                // On error the grid is not reloaded and keeps showing the old severity.
                Util.Erros.Processar_Erro(exErro, null);
                return;
            }

            // Reloads from the database and refocuses the changed critique, so the new severity
            // and button state come from stored data.
            this.Atualizar_Criticas(iID);
        }

        #endregion

        #region motor da entrada
        private void CheckEdit_ERP_PRE_NFE_MOTOR_ENTRADA_CheckedChanged(object sender, EventArgs e)
        {
            // Also stops the revert below from prompting again when it re-raises CheckedChanged.
            if (myCarregando) { return; }

            string Texto = checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA.Checked
                ? "As notas geradas pela pré-nota passarão a ser gravadas e recebidas pela nova Entrada de Documentos, numa transação só."
                : "As notas geradas pela pré-nota voltarão a ser gravadas pelo caminho anterior.";

            BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios objformulario = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
            // The message describes the state the user just chose, so declining means undoing that
            // change.
            if (!objformulario.CALTARIX_Exibir_Confirmacao_Critica("Pré-Nota pela Entrada de Documentos", Texto))
            {
                // The check box is flipped back under myCarregando. The re-raised CheckedChanged
                // then returns at once, with no second prompt and no save.
                myCarregando = true;
                checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA.Checked = !checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA.Checked;
                myCarregando = false;
                return;
            }

            // The value is saved only after confirmation.
            UtilParametros.Alterar_CheckEdit(sender);
        }
        #endregion
        
        #region Metódos
        /// <summary>
        /// Inicializar os controles setando o correto valor buscando do banco de dados
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;
            // Kept true during the whole load, so handler code that checks it does not save values
            // that came from the database.
            myCarregando = true;
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // Each Tag holds the parameter name that Carregar reads with clsParametro.Pegar, and
            // each of these controls is later handed to UtilParametros.
            this.checkEdit_ERP_RECEB_PRENOTA_PORTARIA_DESAB.Tag = "ERP_RECEB_PRENOTA_PORTARIA_DESAB";
            this.checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA.Tag = "ERP_PRE_NFE_MOTOR_ENTRADA";
            this.caltarixFiltro_Email_Template_Reportar_searchLookUpEdit.Tag = "ERP_RECEB_PRENOTA_EMAIL_REPORT_TEMPLATE";
            this.caltarixFiltro_Email_Template_Reportar_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            // The template list is loaded before Carregar selects the stored template in it.
            this.caltarixFiltro_Email_Template_Reportar_searchLookUpEdit.CALTARIX_Carregar(objConexao);
            
            this.comboBoxEdit_ERP_RECEB_PRENOTA_TIPO_COLETA.Tag = "ERP_RECEB_PRENOTA_TIPO_COLETA";
            // The combo items are filled before Carregar selects the stored collect type.
            BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Carregar_DFe_NFe_Tipo_Coleta(this.comboBoxEdit_ERP_RECEB_PRENOTA_TIPO_COLETA, objConexao, true, "<NÃO DEFINIDO>");

            Carregar(objConexao);
            
            // The connection is closed only after every control has loaded through it.
            objConexao.Fechar();
            myCarregando = false;
        }

        /// <summary>
        /// Método para buscar do banco de dados as informações de cada controle e exibir na tela carregada
        /// </summary>
        /// <param name="objConexao">Conexão do banco que deve ser usada</param>
        private void Carregar(CALTARIX.ConexaoSqlClient objConexao)
        {
            // The stored text, defaulting to "0", is converted to an integer and then to a
            // boolean. "0" leaves the box unchecked and "1" checks it.
            this.checkEdit_ERP_RECEB_PRENOTA_PORTARIA_DESAB.Checked = Convert.ToBoolean(Convert.ToInt32(BriveVan.Objetos.clsParametro.Pegar(objConexao, this.checkEdit_ERP_RECEB_PRENOTA_PORTARIA_DESAB.Tag.ToString(), "0").Valor));
            UtilParametros.Carregar_Email_Template(objConexao, this.caltarixFiltro_Email_Template_Reportar_searchLookUpEdit);
            UtilParametros.Carregar_ComboBoxEdit(objConexao, this.comboBoxEdit_ERP_RECEB_PRENOTA_TIPO_COLETA, -1);

            // sem valor gravado vale "0": a pré-nota segue o caminho anterior
            this.checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA.Checked = BriveVan.Objetos.clsParametro.Pegar(objConexao, this.checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA.Tag.ToString(), "0").Valor.Trim() == "1";
        }
        #endregion
    }
}
