// Written from its caller uscGerador_ZALVEREN_Transporte_04_Sanfona_02 (Resumo button): shows the
// conveyor belt's definition as Definicao_Transporte.Pegar_Descricao_Tecnica writes it. The slat's
// pattern name is read from the database, so a connection is opened only when a slat is chosen.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;

namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    public class frmGerador_ZALVEREN_Resumo : XtraForm
    {
        private MemoEdit memoEdit_Resumo;
        private SimpleButton simpleButton_Fechar;

        public frmGerador_ZALVEREN_Resumo()
        {
            this.Text = "Resumo";
            this.Size = new Size(700, 500);
            this.StartPosition = FormStartPosition.CenterParent;

            memoEdit_Resumo = new MemoEdit();
            memoEdit_Resumo.Dock = DockStyle.Fill;
            memoEdit_Resumo.Properties.ReadOnly = true;
            memoEdit_Resumo.Font = new Font(FontFamily.GenericMonospace, 9F);

            simpleButton_Fechar = new SimpleButton();
            simpleButton_Fechar.Dock = DockStyle.Bottom;
            simpleButton_Fechar.Text = "Fechar";
            simpleButton_Fechar.Click += (s, e) => this.Close();

            this.Controls.Add(memoEdit_Resumo);
            this.Controls.Add(simpleButton_Fechar);
        }

        /// <summary>
        /// bConfirmar: the button confirms (OK) instead of only closing the summary.
        /// </summary>
        public void Carregar(Util_Gerador.Definicao_Transporte def, bool bConfirmar)
        {
            if (bConfirmar)
            {
                simpleButton_Fechar.Text = "Confirmar";
                simpleButton_Fechar.DialogResult = DialogResult.OK;
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                if (def.Pegar_MP_Talisca() != null)
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                memoEdit_Resumo.Text = def.Pegar_Descricao_Tecnica(objConexao);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
        }
    }
}
