/*
 * Runs an emergency update as a dialog in three steps: contracts load when the form is shown,
 * Conferir Pacotes checks the packages for the chosen contract from the chosen date and keeps the
 * result as a plan, and Gerar Script writes a .sql file from that plan with a typed reason.
 * myPlano is the state these steps share. Gerar works only on a plan from a successful check, and
 * editing the contract or date, or finishing a script, clears it. Registering the pasted return
 * line does not use the plan.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Resources;
using Util;

namespace ValroZa.Updater;

/// <summary>
/// Atualização Emergencial pelo CALTARIX Diag - para quando o servidor do cliente NÃO roda o
/// BrinoBex. Gera um script .sql que o consultor executa no SSMS; depois o retorno do
/// script é colado de volta e registrado.
/// </summary>
public class frmUpdater_Emergencial : XtraForm
{
    /// <summary>
    /// Plan from the last successful Montar. It is set only in Montar and cleared by
    /// Descartar_Plano or Montar's catch, so it is non-null exactly while Gerar is enabled.
    /// </summary>
    private clsUpdater_Emergencial_Plano myPlano;

    private IContainer components;
    private PanelControl panelControl_Topo;
    private LabelControl labelControl_Contrato;
    private LookUpEdit lookUpEdit_Contrato;
    private LabelControl labelControl_Data;
    private DateEdit dateEdit_Data;
    private LabelControl labelControl_Motivo;
    private MemoEdit memoEdit_Motivo;
    private SimpleButton simpleButton_Montar;
    private SimpleButton simpleButton_Gerar;
    private MemoEdit memoEdit_Resumo;
    private PanelControl panelControl_Retorno;
    private LabelControl labelControl_Retorno;
    private MemoEdit memoEdit_Retorno;
    private SimpleButton simpleButton_Registrar;
    private SimpleButton simpleButton_Fechar;

    public frmUpdater_Emergencial()
    {
        InitializeComponent();
        // Places the close icon above the text, centered in the button.
        ExtSimpleButton.CALTARIX_Ajustar_Icone(simpleButton_Fechar, Icones_16.Fechar,
            DevExpress.XtraEditors.ImageLocation.TopCenter,
            DevExpress.XtraEditors.ImageAlignToText.LeftCenter);

        // Esc also reaches this button, because InitializeComponent makes it the form's
        // CancelButton.
        simpleButton_Fechar.Click += (s, e) => Close();
        simpleButton_Montar.Click += (s, e) => Montar();
        simpleButton_Gerar.Click += (s, e) => Gerar();
        simpleButton_Registrar.Click += (s, e) => Registrar_Retorno();
        // Changing the contract or the date drops the checked plan, so Gerar never writes a script
        // for a pair that was not checked.
        lookUpEdit_Contrato.EditValueChanged += (s, e) => Descartar_Plano();
        dateEdit_Data.EditValueChanged += (s, e) => Descartar_Plano();

        // This fires Descartar_Plano through the handler above. That is harmless here because no
        // plan exists yet.
        dateEdit_Data.DateTime = DateTime.Today.AddDays(-30);
        // Gerar stays disabled until Montar succeeds.
        simpleButton_Gerar.Enabled = false;
        // Instructions shown until a check succeeds. After that the plan summary replaces them,
        // and a failed check clears the box.
        memoEdit_Resumo.Text =
            "Escolha o contrato e a data do primeiro pacote, escreva o motivo e clique em Conferir Pacotes."
            + Environment.NewLine + Environment.NewLine
            + "Use só quando o servidor do cliente não roda o BrinoBex (sem o .NET Framework 4.8). "
            + "O script sai para um contrato só e confere a licença da base antes de aplicar.";

        // Contracts load on Shown rather than in the constructor, so the wait state and any error
        // dialog have a visible owner.
        Shown += (s, e) => Carregar_Contratos();
    }

    private void Carregar_Contratos()
    {
        // Starts the busy state that the finally block ends, whether the load succeeds or throws.
        this.CALTARIX_Trabalho_Iniciar();

        try
        {
            // The returned table must have the columns Contrato, Cliente and conts_id, because the
            // lookup below binds to those names.
            var dt = clsUpdater_Emergencial.Listar_Contratos();

            lookUpEdit_Contrato.Properties.Columns.Clear();
            lookUpEdit_Contrato.Properties.Columns.AddRange(new[] {
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Contrato"),
                new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Cliente")
            });
            // The data source is bound after the columns are defined, so the dropdown shows only
            // Contrato and Cliente.
            lookUpEdit_Contrato.Properties.DataSource = dt;
            lookUpEdit_Contrato.Properties.DisplayMember = "Cliente";
            // EditValue holds this conts_id, and Montar converts it with Convert.ToInt32.
            lookUpEdit_Contrato.Properties.ValueMember = "conts_id";
        }
        catch (Exception ex)
        {
            // The wait state ends before the modal error is shown.
            this.CALTARIX_Trabalho_Descansar();
            // The backend's exception text is appended to the message, so the user sees the actual
            // cause.
            Mensagem.Exibir_Erro("Não foi possível carregar os contratos do CALTARIX Admin. " + ex.Message, this);
        }
        finally
        {
            this.CALTARIX_Trabalho_Descansar();
        }
    }

    /// Qualquer mudança na escolha descarta o plano já montado.
    private void Descartar_Plano()
    {
        // Clearing the reference and disabling the button together keeps both in agreement.
        myPlano = null;
        simpleButton_Gerar.Enabled = false;
    }

    private void Montar()
    {
        // Discarding first means a failed or rejected check leaves Gerar disabled.
        Descartar_Plano();

        // The lookup can hold DBNull instead of null, so both count as no choice.
        if (lookUpEdit_Contrato.EditValue == null || lookUpEdit_Contrato.EditValue == DBNull.Value)
        {
            // Returns with the plan already discarded, so Gerar stays off until a valid check.
            Mensagem.Exibir_Aviso("Escolha o contrato.", this);
            return;
        }
        if (dateEdit_Data.EditValue == null)
        {
            Mensagem.Exibir_Aviso("Informe a data do primeiro pacote.", this);
            return;
        }

        this.CALTARIX_Trabalho_Iniciar();
        try
        {
            // The backend check runs inside the Operacao scope, which is disposed whether Montar
            // returns or throws.
            using (ValroZa.Sessao.clsBloqueio_Sessao.Operacao())
            {
                // The contract id comes from the lookup's ValueMember, and the date is passed as
                // the editor's DateTime.
                myPlano = clsUpdater_Emergencial.Montar(
                    Convert.ToInt32(lookUpEdit_Contrato.EditValue),
                    dateEdit_Data.DateTime);
            }
            // Gerar is enabled only after Resumo has also succeeded.
            memoEdit_Resumo.Text = myPlano.Resumo();
            // From here Gerar may run, until the contract or date changes.
            simpleButton_Gerar.Enabled = true;
        }
        catch (Exception ex)
        {
            // On failure no plan remains, even one returned before Resumo threw.
            myPlano = null;
            memoEdit_Resumo.Text = string.Empty;
            this.CALTARIX_Trabalho_Descansar();
            Mensagem.Exibir_Erro("Não foi possível conferir os pacotes. " + ex.Message, this);
        }
        finally
        {
            this.CALTARIX_Trabalho_Descansar();
        }
    }

    private void Gerar()
    {
        // Extra guard in case the handler runs while no plan exists.
        if (myPlano == null)
            return;

        // The trimmed text is both the value checked and the value sent to the backend.
        string motivo = memoEdit_Motivo.Text.Trim();
        // Length is counted after Trim, so "  teste  " counts as 5 and is refused. MaxLength caps
        // the reason at 500.
        if (motivo.Length < 10)
        {
            Mensagem.Exibir_Aviso(
                "Escreva o motivo da atualização emergencial (pelo menos 10 letras). "
                + "Ele vai para o registro e para o cabeçalho do script.", this);
            return;
        }

        string caminho;
        using (var dlg = new System.Windows.Forms.SaveFileDialog())
        {
            dlg.Filter = "Script SQL (*.sql)|*.sql";
            // With AddExtension, a name typed without an extension gets .sql appended.
            dlg.AddExtension = true;
            // The name has minute precision. Two scripts for the same contract in the same minute
            // get the same suggested name.
            dlg.FileName = string.Format("Emergencial_{0}_{1:yyyyMMdd_HHmm}.sql",
                myPlano.Contrato_Numero, DateTime.Now);
            // Cancelling keeps the plan, so the user can try again without a new check.
            if (dlg.ShowDialog(this) != DialogResult.OK)
                return;
            // The path is copied out before the using block disposes the dialog.
            caminho = dlg.FileName;
        }

        this.CALTARIX_Trabalho_Iniciar();
        // Generation number returned by the backend and reported in the success message.
        int lote;
        try
        {
            using (ValroZa.Sessao.clsBloqueio_Sessao.Operacao())
            {
                // The backend receives the checked plan, the trimmed reason and the chosen path,
                // and writes the script file there.
                lote = clsUpdater_Emergencial.Gerar(myPlano, motivo, caminho);
            }
        }
        catch (Exception ex)
        {
            // On failure the method returns before Descartar_Plano, so the plan survives and the
            // user can retry without checking again.
            this.CALTARIX_Trabalho_Descansar();
            Mensagem.Exibir_Erro("O script não foi gerado. " + ex.Message, this);
            return;
        }
        finally
        {
            this.CALTARIX_Trabalho_Descansar();
        }

        // After a successful write the plan is dropped, and a second script needs a new check.
        Descartar_Plano();

        // The 72 hours and the marker name are message text only. This method does not enforce
        // them.
        Mensagem.Exibir_Informacao(
            string.Format("Script da geração nº {0} gravado em:\n{1}\n\n", lote, caminho)
            + string.Format("Ele vale por {0} horas. Instruções no cabeçalho do arquivo. "
                + "No fim da execução, cole aqui a linha {1} do resumo e clique em Registrar Retorno.",
                72, "BRINOBEX_EMERGENCIAL"),
            this);
    }

    /// <summary>
    /// Sends the pasted summary line to the backend. It works whether or not a plan is held.
    /// </summary>
    private void Registrar_Retorno()
    {
        // Blank or whitespace-only text is refused before the backend is called.
        if (string.IsNullOrWhiteSpace(memoEdit_Retorno.Text))
        {
            Mensagem.Exibir_Aviso("Cole a linha BRINOBEX_EMERGENCIAL do resumo do script.", this);
            return;
        }

        this.CALTARIX_Trabalho_Iniciar();
        string mensagem;
        try
        {
            // The pasted text is passed without trimming, and the backend returns the text shown
            // on success.
            mensagem = clsUpdater_Emergencial.Registrar_Retorno(memoEdit_Retorno.Text);
        }
        catch (Exception ex)
        {
            this.CALTARIX_Trabalho_Descansar();
            Mensagem.Exibir_Erro("O retorno não foi registrado. " + ex.Message, this);
            return;
        }
        finally
        {
            this.CALTARIX_Trabalho_Descansar();
        }

        // The field is cleared only on success, so a rejected paste stays on screen for
        // correction.
        memoEdit_Retorno.Text = string.Empty;
        // The confirmation text comes from the backend, not from this form.
        Mensagem.Exibir_Informacao(mensagem, this);
    }

    protected override void Dispose(bool disposing)
    {
        // Releases the designer container when it exists, then lets the base form dispose its
        // controls.
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. memoEdit_Resumo is added to Controls before the two docked panels, so
    /// WinForms docks the top and bottom panels first and the Fill memo takes only the space left
    /// between them. Adding it last would let it sit under the panels.
    /// </summary>
    private void InitializeComponent()
    {
        panelControl_Topo = new PanelControl();
        simpleButton_Gerar = new SimpleButton();
        simpleButton_Montar = new SimpleButton();
        memoEdit_Motivo = new MemoEdit();
        labelControl_Motivo = new LabelControl();
        dateEdit_Data = new DateEdit();
        labelControl_Data = new LabelControl();
        lookUpEdit_Contrato = new LookUpEdit();
        labelControl_Contrato = new LabelControl();
        memoEdit_Resumo = new MemoEdit();
        panelControl_Retorno = new PanelControl();
        simpleButton_Fechar = new SimpleButton();
        simpleButton_Registrar = new SimpleButton();
        memoEdit_Retorno = new MemoEdit();
        labelControl_Retorno = new LabelControl();
        ((ISupportInitialize)panelControl_Topo).BeginInit();
        panelControl_Topo.SuspendLayout();
        ((ISupportInitialize)memoEdit_Motivo.Properties).BeginInit();
        ((ISupportInitialize)dateEdit_Data.Properties).BeginInit();
        ((ISupportInitialize)dateEdit_Data.Properties.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)lookUpEdit_Contrato.Properties).BeginInit();
        ((ISupportInitialize)memoEdit_Resumo.Properties).BeginInit();
        ((ISupportInitialize)panelControl_Retorno).BeginInit();
        panelControl_Retorno.SuspendLayout();
        ((ISupportInitialize)memoEdit_Retorno.Properties).BeginInit();
        SuspendLayout();
        //
        // panelControl_Topo
        //
        panelControl_Topo.Controls.Add(simpleButton_Gerar);
        panelControl_Topo.Controls.Add(simpleButton_Montar);
        panelControl_Topo.Controls.Add(memoEdit_Motivo);
        panelControl_Topo.Controls.Add(labelControl_Motivo);
        panelControl_Topo.Controls.Add(dateEdit_Data);
        panelControl_Topo.Controls.Add(labelControl_Data);
        panelControl_Topo.Controls.Add(lookUpEdit_Contrato);
        panelControl_Topo.Controls.Add(labelControl_Contrato);
        panelControl_Topo.Dock = DockStyle.Top;
        panelControl_Topo.Location = new Point(0, 0);
        panelControl_Topo.Name = "panelControl_Topo";
        panelControl_Topo.Size = new Size(900, 150);
        panelControl_Topo.TabIndex = 0;
        //
        // labelControl_Contrato
        //
        labelControl_Contrato.Location = new Point(12, 15);
        labelControl_Contrato.Name = "labelControl_Contrato";
        labelControl_Contrato.Size = new Size(45, 13);
        labelControl_Contrato.TabIndex = 0;
        labelControl_Contrato.Text = "Contrato:";
        //
        // lookUpEdit_Contrato
        //
        lookUpEdit_Contrato.Location = new Point(90, 12);
        lookUpEdit_Contrato.Name = "lookUpEdit_Contrato";
        lookUpEdit_Contrato.Properties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        lookUpEdit_Contrato.Properties.NullText = "";
        lookUpEdit_Contrato.Size = new Size(450, 20);
        lookUpEdit_Contrato.TabIndex = 1;
        //
        // labelControl_Data
        //
        labelControl_Data.Location = new Point(560, 15);
        labelControl_Data.Name = "labelControl_Data";
        labelControl_Data.Size = new Size(105, 13);
        labelControl_Data.TabIndex = 2;
        labelControl_Data.Text = "Pacotes a partir de:";
        //
        // dateEdit_Data
        //
        dateEdit_Data.EditValue = null;
        dateEdit_Data.Location = new Point(675, 12);
        dateEdit_Data.Name = "dateEdit_Data";
        dateEdit_Data.Properties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
        });
        dateEdit_Data.Size = new Size(110, 20);
        dateEdit_Data.TabIndex = 3;
        //
        // labelControl_Motivo
        //
        labelControl_Motivo.Location = new Point(12, 45);
        labelControl_Motivo.Name = "labelControl_Motivo";
        labelControl_Motivo.Size = new Size(36, 13);
        labelControl_Motivo.TabIndex = 4;
        labelControl_Motivo.Text = "Motivo:";
        //
        // memoEdit_Motivo
        //
        memoEdit_Motivo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        memoEdit_Motivo.Location = new Point(90, 42);
        memoEdit_Motivo.Name = "memoEdit_Motivo";
        memoEdit_Motivo.Properties.MaxLength = 500;
        memoEdit_Motivo.Size = new Size(798, 60);
        memoEdit_Motivo.TabIndex = 5;
        //
        // simpleButton_Montar
        //
        simpleButton_Montar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        simpleButton_Montar.Location = new Point(642, 112);
        simpleButton_Montar.Name = "simpleButton_Montar";
        simpleButton_Montar.Size = new Size(120, 26);
        simpleButton_Montar.TabIndex = 6;
        simpleButton_Montar.Text = "Conferir Pacotes";
        //
        // simpleButton_Gerar
        //
        simpleButton_Gerar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        simpleButton_Gerar.Location = new Point(768, 112);
        simpleButton_Gerar.Name = "simpleButton_Gerar";
        simpleButton_Gerar.Size = new Size(120, 26);
        simpleButton_Gerar.TabIndex = 7;
        simpleButton_Gerar.Text = "Gerar Script...";
        //
        // memoEdit_Resumo
        //
        memoEdit_Resumo.Dock = DockStyle.Fill;
        memoEdit_Resumo.Location = new Point(0, 150);
        memoEdit_Resumo.Name = "memoEdit_Resumo";
        memoEdit_Resumo.Properties.ReadOnly = true;
        memoEdit_Resumo.Size = new Size(900, 280);
        memoEdit_Resumo.TabIndex = 1;
        memoEdit_Resumo.TabStop = false;
        //
        // panelControl_Retorno
        //
        panelControl_Retorno.Controls.Add(simpleButton_Fechar);
        panelControl_Retorno.Controls.Add(simpleButton_Registrar);
        panelControl_Retorno.Controls.Add(memoEdit_Retorno);
        panelControl_Retorno.Controls.Add(labelControl_Retorno);
        panelControl_Retorno.Dock = DockStyle.Bottom;
        panelControl_Retorno.Location = new Point(0, 430);
        panelControl_Retorno.Name = "panelControl_Retorno";
        panelControl_Retorno.Size = new Size(900, 130);
        panelControl_Retorno.TabIndex = 2;
        //
        // labelControl_Retorno
        //
        labelControl_Retorno.Location = new Point(12, 10);
        labelControl_Retorno.Name = "labelControl_Retorno";
        labelControl_Retorno.Size = new Size(420, 13);
        labelControl_Retorno.TabIndex = 0;
        labelControl_Retorno.Text = "Retorno do script: cole aqui a linha BRINOBEX_EMERGENCIAL do resumo do SSMS";
        //
        // memoEdit_Retorno
        //
        memoEdit_Retorno.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        memoEdit_Retorno.Location = new Point(12, 30);
        memoEdit_Retorno.Name = "memoEdit_Retorno";
        memoEdit_Retorno.Size = new Size(750, 88);
        memoEdit_Retorno.TabIndex = 1;
        //
        // simpleButton_Registrar
        //
        simpleButton_Registrar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        simpleButton_Registrar.Location = new Point(768, 30);
        simpleButton_Registrar.Name = "simpleButton_Registrar";
        simpleButton_Registrar.Size = new Size(120, 26);
        simpleButton_Registrar.TabIndex = 2;
        simpleButton_Registrar.Text = "Registrar Retorno";
        //
        // simpleButton_Fechar
        //
        simpleButton_Fechar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        simpleButton_Fechar.DialogResult = DialogResult.Cancel;
        simpleButton_Fechar.Location = new Point(768, 92);
        simpleButton_Fechar.Name = "simpleButton_Fechar";
        simpleButton_Fechar.Size = new Size(120, 26);
        simpleButton_Fechar.TabIndex = 3;
        simpleButton_Fechar.Text = "Fechar";
        //
        // frmUpdater_Emergencial
        //
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = simpleButton_Fechar;
        ClientSize = new Size(900, 560);
        Controls.Add(memoEdit_Resumo);
        Controls.Add(panelControl_Retorno);
        Controls.Add(panelControl_Topo);
        MinimizeBox = false;
        MinimumSize = new Size(820, 520);
        Name = "frmUpdater_Emergencial";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Atualização Emergencial (script para o SSMS)";
        ((ISupportInitialize)panelControl_Topo).EndInit();
        panelControl_Topo.ResumeLayout(false);
        panelControl_Topo.PerformLayout();
        ((ISupportInitialize)memoEdit_Motivo.Properties).EndInit();
        ((ISupportInitialize)dateEdit_Data.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)dateEdit_Data.Properties).EndInit();
        ((ISupportInitialize)lookUpEdit_Contrato.Properties).EndInit();
        ((ISupportInitialize)memoEdit_Resumo.Properties).EndInit();
        ((ISupportInitialize)panelControl_Retorno).EndInit();
        panelControl_Retorno.ResumeLayout(false);
        panelControl_Retorno.PerformLayout();
        ((ISupportInitialize)memoEdit_Retorno.Properties).EndInit();
        ResumeLayout(false);
    }
}
