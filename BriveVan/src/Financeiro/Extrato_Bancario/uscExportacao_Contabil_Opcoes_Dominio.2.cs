/*
 * Options panel for the Domínio accounting export: Carregar copies company code, user and date
 * choice from Exportacao_Contabil into the editors, and Aplicar writes the trimmed values back.
 * Radio value 0 is the bank movement date and 1 the title issue date, mapped to Data_Pela_Emissao.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    public partial class uscExportacao_Contabil_Opcoes_Dominio : XtraUserControl, IExportacao_Contabil_Opcoes
    {
        public uscExportacao_Contabil_Opcoes_Dominio()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
        }

        public void Carregar(BriveVan.Negocios.Financeiro.Extrato_Bancario.Exportacao_Contabil objExportacao, BriveVan.Negocios.Financeiro.Extrato_Bancario.Exportacao_Contabil.eLeiaute Leiaute)
        {
            textEdit_Codigo_Empresa.Text = objExportacao.Dominio_Codigo_Empresa;
            textEdit_Usuario.Text = objExportacao.Dominio_Usuario;
            radioGroup_Data.EditValue = (objExportacao.Data_Pela_Emissao ? 1 : 0);

            // Company code is editable only in the Dominio_Fixo layout; in other layouts its
            // loaded text stays but is disabled.
            textEdit_Codigo_Empresa.Enabled = (Leiaute == BriveVan.Negocios.Financeiro.Extrato_Bancario.Exportacao_Contabil.eLeiaute.Dominio_Fixo);
        }

        public void Aplicar(BriveVan.Negocios.Financeiro.Extrato_Bancario.Exportacao_Contabil objExportacao)
        {
            objExportacao.Dominio_Codigo_Empresa = textEdit_Codigo_Empresa.Text.Trim();
            objExportacao.Dominio_Usuario = textEdit_Usuario.Text.Trim();
            // Any radio value other than 1 sets Data_Pela_Emissao to false.
            objExportacao.Data_Pela_Emissao = Convert.ToInt32(radioGroup_Data.EditValue) == 1;
        }
    }
}
