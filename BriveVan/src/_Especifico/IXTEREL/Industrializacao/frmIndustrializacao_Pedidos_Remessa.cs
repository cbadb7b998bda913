/*
 * Collects the data shared by a multi-item remittance: supplier, outgoing and incoming movement
 * types, an optional service product and the expected return date. Exibir builds the dialog with
 * the process count, then Carregar loads the movement lists and preselects defaults on a
 * short-lived connection, and only then is the modal dialog shown. Save runs Processar, which
 * validates the fields, fills myDados and closes with OK. Exibir hands myDados to the caller only
 * on OK, and returns null on a load failure or a cancel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Dominio;
using CALTARIX.Exceptions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan._Especifico.IXTEREL.Industrializacao
{
    /// <summary>
    /// Pede os dados comuns (fornecedor, movimentos, serviço e previsão de
    /// retorno) para gerar as remessas de vários itens de uma vez.
    /// </summary>
    public class frmIndustrializacao_Pedidos_Remessa : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Stays null until Processar passes every check. Exibir returns it only when the dialog
        /// closes with OK.
        /// </summary>
        private clsIndustrializacao_Pedido_Item.Dados_Remessa myDados;

        /// <summary>
        /// Only builds the controls. The int overload chains here first, so every control exists
        /// before it adjusts buttons, label text and filters.
        /// </summary>
        public frmIndustrializacao_Pedidos_Remessa()
        {
            InitializeComponent();
        }

        public frmIndustrializacao_Pedidos_Remessa(int iQuantidade_Processos) 
            : this()
        {
            // Cancel runs Cancelar and Save runs Processar.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
                ExtXtraForm.eTP_Des.Cancelar, new Action(Cancelar), 
                ExtXtraForm.eTP_Conf.Salvar, new Action(Processar));

            labelControl_Informacao.CALTARIX_Estilo_Informativo(
                ExtLabelControl.eTipo_Informativo.Informacao,
                ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);

            // Replaces the designer text so the message shows the real number of processes.
            labelControl_Informacao.Text = 
                $"Serão criados {iQuantidade_Processos} processos de " +
                "industrialização, um por item marcado, em Envio Pendente e " +
                "todos num lote novo. Os dados abaixo valem para todos. Peso " +
                "e preço por kg do serviço são informados depois, em cada " +
                "processo.";

            // Cada movimento lista só os do seu sentido que geram nota, sem a
            // opção Todos
            caltarixFiltro_Movimento_Saida.CALTARIX_Permitir_Opcao_Todos = false;
            // Set in the constructor, so the filters are already in place when Exibir calls
            // Carregar to load the lists.
            caltarixFiltro_Movimento_Saida.CALTARIX_Filtros.Tipo = 
                Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro
                    .eMV_Tipo.Saida;
            caltarixFiltro_Movimento_Saida.CALTARIX_Filtros.Gera_Nota =
                Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro
                    .eMV_Boolean.Sim;

            // Runs after InitializeComponent, so false overrides the designer's
            // CALTARIX_Permitir_Opcao_Todos = true for both movement filters.
            caltarixFiltro_Movimento_Entrada.CALTARIX_Permitir_Opcao_Todos = false;
            caltarixFiltro_Movimento_Entrada.CALTARIX_Filtros.Tipo =
                Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro
                    .eMV_Tipo.Entrada;
            caltarixFiltro_Movimento_Entrada.CALTARIX_Filtros.Gera_Nota =
                Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro
                    .eMV_Boolean.Sim;
        }

        /// <summary>
        /// Devolve null quando o carregamento falha ou o usuário cancela: quem
        /// chama então nem dispara a geração.
        /// </summary>
        public static clsIndustrializacao_Pedido_Item.Dados_Remessa Exibir(
            IWin32Window owner, int iQuantidade_Processos)
        {
            // myDados is read inside the using block, before the form is disposed. The returned
            // object is separate from the form.
            using (frmIndustrializacao_Pedidos_Remessa frm = 
                   new frmIndustrializacao_Pedidos_Remessa(iQuantidade_Processos))
            {
                // On failure Carregar has already shown the error, so the dialog is never opened.
                if (!frm.Carregar())
                {
                    return null;
                }

                // Closing through the window's close box also yields a result other than OK, so it
                // behaves like Cancel.
                if (frm.ShowDialog(owner) != DialogResult.OK)
                {
                    return null;
                }

                return frm.myDados;
            }
        }

        /// <summary>
        /// Pré-carrega os movimentos padrão e o último serviço usado, antes de
        /// exibir a tela.
        /// </summary>
        private bool Carregar()
        {
            // Declared outside try so finally can reach it. It stays null if the constructor
            // throws, which is why finally tests for null.
            ConexaoSqlClient objConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                // This connection belongs to the dialog and is closed in finally, only if it is
                // open.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Both lists load before the parameter defaults below are assigned to them.
                caltarixFiltro_Movimento_Saida.CALTARIX_Carregar(objConexao, false);
                caltarixFiltro_Movimento_Entrada.CALTARIX_Carregar(objConexao, false);

                // O movimento padrão de cada ponta vem dos parâmetros
                string sSaida = 
                    clsParametro.Pegar(objConexao, "INDU_OUT_MOTY_FKEY", "")
                        .Valor.Trim();

                string sEntrada = 
                    clsParametro.Pegar(objConexao, "INDU_IN_MOTY_FKEY", "")
                        .Valor.Trim();

                // A blank parameter leaves no preselection. Otherwise only the Pkey is set, and
                // the object is not loaded here.
                caltarixFiltro_Movimento_Saida.CALTARIX_Tipo_Movimento =
                    string.IsNullOrWhiteSpace(sSaida) ? null :
                        new clsTipo_Movimento(null) { Pkey = sSaida };

                caltarixFiltro_Movimento_Entrada.CALTARIX_Tipo_Movimento =
                    string.IsNullOrWhiteSpace(sEntrada) ? null :
                        new clsTipo_Movimento(null) { Pkey = sEntrada };

                // Shares the dialog's connection, so the lookup of the last service runs before
                // finally closes it.
                clsIndustrializacao_Pedido_Item objItem = 
                    new clsIndustrializacao_Pedido_Item(Util.Sessao.Sessao_Atual, 
                        objConexao);

                // sServico is a product Pkey. When it is blank there was no earlier service, and
                // the service field stays empty.
                Exception erroUltimo = objItem.Pegar_Ultimo_Servico(
                    out string sServico);

                if (erroUltimo != null)
                {
                    // Pegar_Ultimo_Servico returns its error instead of throwing it. Rethrowing
                    // sends it to the same catch as other load errors.
                    throw erroUltimo;
                }

                if (!string.IsNullOrWhiteSpace(sServico))
                {
                    // Only the Pkey is set here. Carregar fills in the rest and reports whether
                    // the product was found.
                    clsProduto objProduto = new clsProduto(
                        Util.Sessao.Sessao_Atual, objConexao) 
                        { Pkey = sServico };

                    // The last service is preselected only if the product still loads. If it does
                    // not, the field stays empty.
                    if (objProduto.Carregar())
                    {
                        caltarixFiltro_Produto_Servico.CALTARIX_Produto = objProduto;
                    }
                }

                // True lets Exibir go on to ShowDialog.
                return true;
            }
            catch (Exception ex)
            {
                // Ends the busy state before the error is shown. finally calls Descansar again.
                Util.Trabalho.Descansar();
                // After the error is shown, false makes Exibir return null without opening the
                // dialog.
                Util.Erros.Processar_Erro(ex, null);
                return false;
            }
            finally
            {
                Util.Trabalho.Descansar();

                // A connection that never opened is skipped, so finally does not fail on it.
                if (objConexao != null && objConexao.Estado_Conexao ==
                    ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        private void Processar()
        {
            // With no supplier selected, the null-conditional yields an empty string, and the
            // first check below catches that.
            string sFornecedorID = 
                caltarixFiltro_Fornecedor.CALTARIX_Fornecedor?.ID ?? string.Empty;

            string sSaidaID = 
                caltarixFiltro_Movimento_Saida.CALTARIX_Tipo_Movimento?.Pkey 
                    ?? string.Empty;

            string sEntradaID = 
                caltarixFiltro_Movimento_Entrada.CALTARIX_Tipo_Movimento?.Pkey 
                    ?? string.Empty;

            // Date drops the time, so a date of today picked at any hour equals DateTime.Today and
            // is accepted.
            DateTime? dtPrevista = dateEdit_Previsao_Retorno.EditValue == null
                ? (DateTime?)null
                : dateEdit_Previsao_Retorno.DateTime.Date;

            // Each failed check warns and returns without setting DialogResult, so the dialog
            // stays open for a fix.
            if (string.IsNullOrWhiteSpace(sFornecedorID))
            {
                Util.Mensagem.Exibir_Aviso(
                    "Informe o fornecedor que vai executar a industrialização.");
                return;
            }

            // One message covers either movement missing. Both are required before myDados is
            // built.
            if (string.IsNullOrWhiteSpace(sSaidaID) ||
                string.IsNullOrWhiteSpace(sEntradaID))
            {
                Util.Mensagem.Exibir_Aviso(
                    "Informe os movimentos de saída e de entrada da " +
                    "industrialização.");
                return;
            }

            // A previsão de retorno é obrigatória e não pode ser passada
            if (!dtPrevista.HasValue)
            {
                Util.Mensagem.Exibir_Aviso(
                    "Informe a previsão de retorno: a data em que o " +
                    "fornecedor deve devolver os produtos industrializados.");
                return;
            }

            // For example, yesterday's date is rejected and today's date is accepted, because both
            // sides are compared without a time part.
            if (dtPrevista.Value < DateTime.Today)
            {
                Util.Mensagem.Exibir_Aviso(
                    $"A previsão de retorno ({dtPrevista.Value:dd/MM/yyyy}) " +
                    "não pode ser anterior a hoje.");
                return;
            }

            // The service is optional and becomes an empty string when not chosen. The warehouse
            // comes from the current branch, and is empty when there is no branch.
            myDados = new clsIndustrializacao_Pedido_Item.Dados_Remessa
            {
                Fornecedor_ID = sFornecedorID,
                Movimento_Saida_ID = sSaidaID,
                Movimento_Entrada_ID = sEntradaID,
                Servico_ID = caltarixFiltro_Produto_Servico.CALTARIX_Produto?.Pkey 
                    ?? string.Empty,
                Data_Prevista_Retorno = dtPrevista,
                Almoxarifado_ID = 
                    Util.Logon.Filial_Atual?.Almoxarifado_Padrao_ID 
                        ?? string.Empty
            };

            // OK makes ShowDialog in Exibir return OK, so myDados reaches the caller.
            DialogResult = DialogResult.OK;
            // DialogResult is set before Close, so ShowDialog in Exibir sees OK.
            Close();
        }

        /// <summary>
        /// Leaves myDados as it is. Exibir ignores it because the result is not OK.
        /// </summary>
        private void Cancelar()
        {
            // Exibir returns null for any result other than OK.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// No component is added to it in InitializeComponent, so it stays null and Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels sit at x = 12 and editors at x = 140 with width 488, in a 640 by 212 fixed
        /// dialog. The informative text set here is replaced by the int constructor. The DateEdit
        /// property BeginInit calls are matched by EndInit calls before layout resumes.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl_Informacao = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Fornecedor = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Fornecedor = new global::BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single();
            this.labelControl_Movimento_Saida = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Movimento_Saida = new global::BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            this.labelControl_Movimento_Entrada = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Movimento_Entrada = new global::BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            this.labelControl_Servico = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Produto_Servico = new global::BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            this.labelControl_Previsao_Retorno = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_Previsao_Retorno = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Previsao_Retorno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Previsao_Retorno.Properties.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Informacao
            // 
            this.labelControl_Informacao.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Informacao.Name = "labelControl_Informacao";
            this.labelControl_Informacao.Size = new System.Drawing.Size(616, 13);
            this.labelControl_Informacao.TabIndex = 0;
            this.labelControl_Informacao.Text = "Serão criados os processos de industrialização, um por item marcado.";
            // 
            // labelControl_Fornecedor
            // 
            this.labelControl_Fornecedor.Location = new System.Drawing.Point(12, 68);
            this.labelControl_Fornecedor.Name = "labelControl_Fornecedor";
            this.labelControl_Fornecedor.Size = new System.Drawing.Size(59, 13);
            this.labelControl_Fornecedor.TabIndex = 1;
            this.labelControl_Fornecedor.Text = "Fornecedor:";
            // 
            // caltarixFiltro_Fornecedor
            // 
            this.caltarixFiltro_Fornecedor.CALTARIX_Fornecedor = null;
            this.caltarixFiltro_Fornecedor.Location = new System.Drawing.Point(140, 65);
            this.caltarixFiltro_Fornecedor.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Fornecedor.Name = "caltarixFiltro_Fornecedor";
            this.caltarixFiltro_Fornecedor.Size = new System.Drawing.Size(488, 20);
            this.caltarixFiltro_Fornecedor.TabIndex = 2;
            // 
            // labelControl_Movimento_Saida
            // 
            this.labelControl_Movimento_Saida.Location = new System.Drawing.Point(12, 96);
            this.labelControl_Movimento_Saida.Name = "labelControl_Movimento_Saida";
            this.labelControl_Movimento_Saida.Size = new System.Drawing.Size(99, 13);
            this.labelControl_Movimento_Saida.TabIndex = 3;
            this.labelControl_Movimento_Saida.Text = "Movimento de saída:";
            // 
            // caltarixFiltro_Movimento_Saida
            // 
            this.caltarixFiltro_Movimento_Saida.CALTARIX_Opcao_Selecionada = global::BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Nao_Selecionado;
            this.caltarixFiltro_Movimento_Saida.CALTARIX_Permitir_Opcao_Buscar = true;
            this.caltarixFiltro_Movimento_Saida.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Movimento_Saida.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Movimento_Saida.CALTARIX_Tipo_Movimento = null;
            this.caltarixFiltro_Movimento_Saida.Location = new System.Drawing.Point(140, 93);
            this.caltarixFiltro_Movimento_Saida.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Movimento_Saida.Name = "caltarixFiltro_Movimento_Saida";
            this.caltarixFiltro_Movimento_Saida.Size = new System.Drawing.Size(488, 20);
            this.caltarixFiltro_Movimento_Saida.TabIndex = 4;
            // 
            // labelControl_Movimento_Entrada
            // 
            this.labelControl_Movimento_Entrada.Location = new System.Drawing.Point(12, 124);
            this.labelControl_Movimento_Entrada.Name = "labelControl_Movimento_Entrada";
            this.labelControl_Movimento_Entrada.Size = new System.Drawing.Size(111, 13);
            this.labelControl_Movimento_Entrada.TabIndex = 5;
            this.labelControl_Movimento_Entrada.Text = "Movimento de entrada:";
            // 
            // caltarixFiltro_Movimento_Entrada
            // 
            this.caltarixFiltro_Movimento_Entrada.CALTARIX_Opcao_Selecionada = global::BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Nao_Selecionado;
            this.caltarixFiltro_Movimento_Entrada.CALTARIX_Permitir_Opcao_Buscar = true;
            this.caltarixFiltro_Movimento_Entrada.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Movimento_Entrada.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Movimento_Entrada.CALTARIX_Tipo_Movimento = null;
            this.caltarixFiltro_Movimento_Entrada.Location = new System.Drawing.Point(140, 121);
            this.caltarixFiltro_Movimento_Entrada.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Movimento_Entrada.Name = "caltarixFiltro_Movimento_Entrada";
            this.caltarixFiltro_Movimento_Entrada.Size = new System.Drawing.Size(488, 20);
            this.caltarixFiltro_Movimento_Entrada.TabIndex = 6;
            // 
            // labelControl_Servico
            // 
            this.labelControl_Servico.Location = new System.Drawing.Point(12, 152);
            this.labelControl_Servico.Name = "labelControl_Servico";
            this.labelControl_Servico.Size = new System.Drawing.Size(39, 13);
            this.labelControl_Servico.TabIndex = 7;
            this.labelControl_Servico.Text = "Serviço:";
            // 
            // caltarixFiltro_Produto_Servico
            // 
            this.caltarixFiltro_Produto_Servico.CALTARIX_Produto = null;
            this.caltarixFiltro_Produto_Servico.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Produto_Servico.Location = new System.Drawing.Point(140, 149);
            this.caltarixFiltro_Produto_Servico.Name = "caltarixFiltro_Produto_Servico";
            this.caltarixFiltro_Produto_Servico.Size = new System.Drawing.Size(488, 21);
            this.caltarixFiltro_Produto_Servico.TabIndex = 8;
            // 
            // labelControl_Previsao_Retorno
            // 
            this.labelControl_Previsao_Retorno.Location = new System.Drawing.Point(12, 181);
            this.labelControl_Previsao_Retorno.Name = "labelControl_Previsao_Retorno";
            this.labelControl_Previsao_Retorno.Size = new System.Drawing.Size(103, 13);
            this.labelControl_Previsao_Retorno.TabIndex = 9;
            this.labelControl_Previsao_Retorno.Text = "Previsão de retorno:";
            // 
            // dateEdit_Previsao_Retorno
            // 
            this.dateEdit_Previsao_Retorno.EditValue = null;
            this.dateEdit_Previsao_Retorno.Location = new System.Drawing.Point(140, 178);
            this.dateEdit_Previsao_Retorno.Name = "dateEdit_Previsao_Retorno";
            this.dateEdit_Previsao_Retorno.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Previsao_Retorno.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Previsao_Retorno.Size = new System.Drawing.Size(132, 20);
            this.dateEdit_Previsao_Retorno.TabIndex = 10;
            // 
            // frmIndustrializacao_Pedidos_Remessa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 212);
            this.Controls.Add(this.labelControl_Informacao);
            this.Controls.Add(this.labelControl_Fornecedor);
            this.Controls.Add(this.caltarixFiltro_Fornecedor);
            this.Controls.Add(this.labelControl_Movimento_Saida);
            this.Controls.Add(this.caltarixFiltro_Movimento_Saida);
            this.Controls.Add(this.labelControl_Movimento_Entrada);
            this.Controls.Add(this.caltarixFiltro_Movimento_Entrada);
            this.Controls.Add(this.labelControl_Servico);
            this.Controls.Add(this.caltarixFiltro_Produto_Servico);
            this.Controls.Add(this.labelControl_Previsao_Retorno);
            this.Controls.Add(this.dateEdit_Previsao_Retorno);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIndustrializacao_Pedidos_Remessa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gerar Remessa de Vários Itens";
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Previsao_Retorno.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Previsao_Retorno.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Its text and style are overwritten in the int constructor, which gives the message the
        /// real process count.
        /// </summary>
        private LabelControl labelControl_Informacao;
        private LabelControl labelControl_Fornecedor;
        /// <summary>
        /// Processar reads the supplier's ID, not its Pkey.
        /// </summary>
        private CALTARIXFiltro_Fornecedor_Persistencia_Single caltarixFiltro_Fornecedor;
        private LabelControl labelControl_Movimento_Saida;
        /// <summary>
        /// Processar reads only the Pkey of the chosen movement. An unloaded object carrying just
        /// the Pkey, as preselected in Carregar, is enough.
        /// </summary>
        private CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Movimento_Saida;
        private LabelControl labelControl_Movimento_Entrada;
        private CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Movimento_Entrada;
        private LabelControl labelControl_Servico;
        /// <summary>
        /// Optional. Carregar may preselect the last service used, and Processar sends an empty
        /// string when it is blank.
        /// </summary>
        private CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Servico;
        private LabelControl labelControl_Previsao_Retorno;
        /// <summary>
        /// EditValue starts as null, so Processar keeps asking for a date until the user picks one.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEdit_Previsao_Retorno;
    }
}
