/*
 * Hosts a quality-record user control that fills the form and binds the save action to it. Saving
 * validates first, then saves; on success the record's ID is copied into ID and the form closes
 * with OK. Carregar loads whatever ID holds, so callers set ID before calling it.
 */
#region Using directives
using BriveVan.Componentes.Extensoes;
using System;
using System.Windows.Forms;
using static BriveVan.Util;
#endregion

namespace BriveVan.Qualidade.Registro_Qualidade;

public partial class frmRegistro_Qualidade : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Stays empty until a caller sets it or a successful save fills it.
    /// </summary>
    public String ID { get; set; } = String.Empty;

    uscRegistro_Qualidade myUscRegistro_Qualidade = new uscRegistro_Qualidade();

    public frmRegistro_Qualidade()
    {
        InitializeComponent();
        Inicializar_Componentes();
    }

    private void Inicializar_Componentes()
    {
        this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);

        myUscRegistro_Qualidade.Dock = DockStyle.Fill;
        xtraUserControl_Main.Controls.Add(myUscRegistro_Qualidade);
    }

    public void Preencher_Origem_OP_Direto(Int32 iPror_ID)
    {
        myUscRegistro_Qualidade.Preencher_Origem_OP_Direto(iPror_ID);
    }

    private void Salvar()
    {
        // A failed validation returns early and leaves the form open.
        if (!myUscRegistro_Qualidade.Validar())
        {
            return;
        }

        Exception? oErro = myUscRegistro_Qualidade.Salvar();
        if (oErro is null)
        {
            ID = myUscRegistro_Qualidade.Registro_Qualidade.ID;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        else
        {
            // On a save error the form stays open.
            Erros.Processar_Erro(oErro);
        }
    }

    public void Carregar(Boolean bBloquear_Edicao = false)
    {
        myUscRegistro_Qualidade.Carregar(ID);

        if (bBloquear_Edicao)
        {
            myUscRegistro_Qualidade.Bloquear_Edicao();
            // The confirmation button is disabled as well as the control's fields.
            this.CALTARIX_Pegar_Botao_Confirmacao().Enabled = false;
        }
    }
}
